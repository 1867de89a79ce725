// Stand-in for TX Text Control (commercial, not available here): the editor control, built on
// System.Windows.Forms.RichTextBox. The RichTextBox edits and shows the text; this class keeps the
// document model Mono's RichTextBox lacks (per-character formats, paragraph attributes, fields,
// page setup, zoom) and follows every edit by comparing the text before and after it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace TXTextControl
{
	/// <summary>A tracked range of the text (a field or a table cell).</summary>
	internal sealed class Span
	{
		internal int Start, Length;
		internal object Owner;
		internal bool Keep;
		internal int End { get { return Start + Length; } }
	}

	/// <summary>The word processing control.</summary>
	public partial class TextControl : RichTextBox
	{
		#region Members
		internal static readonly Size DefaultPageSize = new Size(850, 1100);
		internal const string DefaultStyleName = "[Normal]";

		internal string m_strText = string.Empty;
		internal List<CharFmt> m_lstFmt = new List<CharFmt>();
		internal List<ParaInfo> m_lstPara = new List<ParaInfo>();
		internal List<Span> m_lstSpans = new List<Span>();
		internal CharFmt m_cfPending;
		internal int m_intPendingPos = -1, m_intBusy, m_intVersion, m_intZoom = 100;
		private CharFmt m_cfDefault;
		private Selection m_sel;
		private ParagraphStyleCollection m_styles;
		private TextFieldCollection m_fields;
		private HypertextLinkCollection m_links;
		private DocumentLinkCollection m_doclinks;
		private DocumentTargetCollection m_targets;
		private TextCharCollection m_chars;
		internal TableCollection m_tables;
		private HeaderFooterCollection m_hf;
		private Size m_sizePage = DefaultPageSize;
		private PageMargins m_margins;
		private ViewMode m_viewMode;
		private bool m_blnIpcQueued, m_blnUndoing;
		private float m_fltDpi;
		private string m_strAction;
		private List<UndoStep> m_lstUndo = new List<UndoStep>(), m_lstRedo = new List<UndoStep>();

		/// <summary>One undoable text change: what was removed and inserted at a position.</summary>
		private sealed class UndoStep
		{
			internal string Name, Removed, Inserted;
			internal int Pos;
			internal List<CharFmt> RemovedFmts, InsertedFmts;
		}
		#endregion

		#region Events
		/// <summary>After every change of the text.</summary>
		public event EventHandler Changed;
		/// <summary>After the caret or the selection moved.</summary>
		public event EventHandler InputPositionChanged;
		/// <summary>After the page size or the margins changed.</summary>
		public event EventHandler PageFormatChanged;
		/// <summary>After ZoomFactor changed.</summary>
		public event EventHandler Zoomed;
		/// <summary>After the user edited the text inside a field.</summary>
		public event TextFieldEventHandler TextFieldChanged;
		/// <summary>After a click inside a field.</summary>
		public event TextFieldEventHandler TextFieldClicked;
		/// <summary>After a field was added.</summary>
		public event TextFieldEventHandler TextFieldCreated;
		/// <summary>After a field left the document.</summary>
		public event TextFieldEventHandler TextFieldDeleted;
		/// <summary>Header/footer editing started (headers are not edited in place here).</summary>
		public event HeaderFooterEventHandler HeaderFooterActivated;
		/// <summary>Header/footer editing ended.</summary>
		public event HeaderFooterEventHandler HeaderFooterDeactivated;
		/// <summary>After a click on a hypertext link, also when read-only.</summary>
		public event HypertextLinkEventHandler HypertextLinkClicked;
		#endregion

		#region Constructor
		/// <summary>An empty document on a Letter page with 1 inch margins.</summary>
		public TextControl()
		{
			m_margins = new PageMargins(100, 100, 100, 100) { m_tc = this };
			m_sel = new Selection(this);
			m_fields = new TextFieldCollection(this);
			m_links = new HypertextLinkCollection(this);
			m_doclinks = new DocumentLinkCollection(this);
			m_targets = new DocumentTargetCollection(this);
			m_chars = new TextCharCollection(this);
			m_tables = new TableCollection(this);
			m_hf = new HeaderFooterCollection();
			m_styles = new ParagraphStyleCollection(this);
			m_styles.Add(new ParagraphStyle(DefaultStyleName) { FontName = Font.Name, FontSize = (int)(Font.SizeInPoints * 20) });
			BackColor = SystemColors.Window;
			DetectUrls = false;
			AcceptsTab = true;
			HideSelection = false;
			ResetModel(m_strText.Length);
		}
		#endregion

		#region Properties
		/// <summary>The live selection.</summary>
		public Selection Selection { get { return m_sel; } }

		/// <summary>A snapshot of the caret position; setting it moves the caret and collapses the selection.</summary>
		public InputPosition InputPosition
		{
			get
			{
				return Ui(() =>
				{
					InputPosition ip = new InputPosition(SelectionStart + SelectionLength);
					GetLayout().Locate(ip.m_intPos, out ip.m_intPage, out ip.m_intLine, out ip.m_intColumn);
					return ip;
				});
			}
			set
			{
				Ui(() =>
				{
					int intPos = value.m_intPos >= 0 ? value.m_intPos : GetLayout().PageStart(value.Page);
					base.Select(Math.Max(0, Math.Min(intPos, Len)), 0);
					return 0;
				});
			}
		}

		/// <summary>The text fields added by the application.</summary>
		public TextFieldCollection TextFields { get { return m_fields; } }
		/// <summary>The hypertext links (from HTML).</summary>
		public HypertextLinkCollection HypertextLinks { get { return m_links; } }
		/// <summary>The document links.</summary>
		public DocumentLinkCollection DocumentLinks { get { return m_doclinks; } }
		/// <summary>The document targets.</summary>
		public DocumentTargetCollection DocumentTargets { get { return m_targets; } }
		/// <summary>Character geometry.</summary>
		public TextCharCollection TextChars { get { return m_chars; } }
		/// <summary>The tables.</summary>
		public TableCollection Tables { get { return m_tables; } }
		/// <summary>The paragraph styles.</summary>
		public ParagraphStyleCollection ParagraphStyles { get { return m_styles; } }
		/// <summary>The paragraph format of the selection.</summary>
		public ParagraphFormat ParagraphFormat { get { return m_sel.ParagraphFormat; } }
		/// <summary>Headers and footers.</summary>
		public HeaderFooterCollection HeadersAndFooters { get { return m_hf; } }

		/// <summary>Edit, or read-only for the user (programmatic changes still work).</summary>
		public EditMode EditMode { set { ReadOnly = value != EditMode.Edit; } }

		/// <summary>Page view or normal view (kept as state).</summary>
		public ViewMode ViewMode { set { m_viewMode = value; } }

		/// <summary>Page size in 1/100 inch.</summary>
		public Size PageSize
		{
			get { return m_sizePage; }
			set
			{
				if (value.Width > 0 && value.Height > 0 && value != m_sizePage)
				{
					m_sizePage = value;
					OnPageFormatChanged();
				}
			}
		}

		/// <summary>Page margins in 1/100 inch (a live object).</summary>
		public PageMargins PageMargins
		{
			get { return m_margins; }
			set
			{
				if (value == null || value == m_margins)
					return;
				PageMargins pm = new PageMargins(value.Left, value.Top, value.Right, value.Bottom);
				pm.m_tc = this;
				m_margins = pm;
				OnPageFormatChanged();
			}
		}

		/// <summary>Number of pages.</summary>
		public int Pages { get { return Ui(() => GetLayout().Pages.Count); } }

		/// <summary>Zoom in percent (10 to 400); fonts are shown scaled.</summary>
		public new int ZoomFactor
		{
			get { return m_intZoom; }
			set
			{
				int intZoom = Math.Max(10, Math.Min(400, value));
				if (intZoom == m_intZoom)
					return;
				m_intZoom = intZoom;
				Push(0, Len);
				PushParas(0, -1, false);
				if (Zoomed != null)
					Zoomed(this, EventArgs.Empty);
			}
		}

		/// <summary>Top-left of the visible area in document twips at 100 % zoom.</summary>
		public Point ScrollLocation
		{
			get
			{
				Point pt = GetPositionFromCharIndex(0);
				return new Point(Twips(-pt.X), Twips(-pt.Y));
			}
			set
			{
				Point pt = GetPositionFromCharIndex(0);
				ScrollBy(Pixels(value.Y) + pt.Y);
			}
		}

		/// <summary>The plain text, one '\n' per paragraph break. Setting it starts a new document.</summary>
		public override string Text
		{
			get { return InvokeRequired ? m_strText : base.Text; }
			set { Ui(() => { SetDocument(Norm(value), null, null); return 0; }); }
		}

		internal int Len { get { return m_strText.Length; } }

		/// <summary>Mono's RichTextBox counts each line end in the selection once more; the selected
		/// text has the true length.</summary>
		public override int SelectionLength
		{
			get { return base.SelectionLength == 0 ? 0 : SelectedText.Length; }
			set { base.SelectionLength = value; }
		}

		internal CharFmt DefaultFmt
		{
			get { return m_cfDefault ?? (m_cfDefault = CharFmt.FromFont(Font, Color.Empty)); }
		}
		#endregion

		#region Editing commands
		/// <summary>Copies the selection (RTF and text) to the clipboard.</summary>
		public new void Copy()
		{
			if (SelectionLength == 0)
				return;
			DataObject data = new DataObject();
			data.SetData(DataFormats.Rtf, WriteRtf(SelectionStart, SelectionLength));
			data.SetData(DataFormats.UnicodeText, SelectedText);
			data.SetData(DataFormats.Text, SelectedText);
			Clipboard.SetDataObject(data, true);
		}

		/// <summary>Moves the selection to the clipboard.</summary>
		public new void Cut()
		{
			if (SelectionLength == 0)
				return;
			Copy();
			m_strAction = "Cut";
			Edit(SelectionStart, SelectionLength, string.Empty, null);
		}

		/// <summary>Inserts the clipboard (RTF if there is any, else text) at the selection.</summary>
		public new void Paste()
		{
			IDataObject data = Clipboard.GetDataObject();
			if (data == null)
				return;
			m_strAction = "Paste";
			string str = data.GetData(DataFormats.Rtf) as string;
			if (str != null && str.StartsWith("{\\rtf"))
				InsertRtf(str);
			else if ((str = (data.GetData(DataFormats.UnicodeText) ?? data.GetData(DataFormats.Text)) as string) != null)
				ReplaceSelection(str);
		}

		/// <summary>Selects the next occurrence after the selection; its 0-based position or -1.</summary>
		public new int Find(string text)
		{
			int intPos = FindText(text, SelectionStart + SelectionLength, 0, false);
			if (intPos >= 0)
				base.Select(intPos, text.Length);
			return intPos;
		}

		/// <summary>Finds text from a 0-based position (backwards before it with Reverse); its position or -1.</summary>
		public int Find(string text, int start, FindOptions options)
		{
			int intPos = FindText(text, start, options, false);
			if (intPos >= 0 && (options & FindOptions.NoHighlight) == 0)
				base.Select(intPos, text.Length);
			if (intPos < 0 && (options & FindOptions.NoMessageBox) == 0)
				MessageBox.Show(this, "The text was not found.", "Find");
			return intPos;
		}

		/// <summary>Undoes the last text change (the stand-in keeps its own history; Mono's mixes up positions).</summary>
		public new void Undo()
		{
			UndoRedo(m_lstUndo, m_lstRedo, false);
		}

		/// <summary>Redoes the last undone change.</summary>
		public new void Redo()
		{
			UndoRedo(m_lstRedo, m_lstUndo, true);
		}

		/// <summary>Forgets the undo and redo history.</summary>
		public new void ClearUndo()
		{
			m_lstUndo.Clear();
			m_lstRedo.Clear();
			base.ClearUndo();
		}

		/// <summary>Name of the next undo step; "" when there is none.</summary>
		public new string UndoActionName { get { return m_lstUndo.Count > 0 ? m_lstUndo[m_lstUndo.Count - 1].Name : string.Empty; } }

		/// <summary>Name of the next redo step; "" when there is none.</summary>
		public new string RedoActionName { get { return m_lstRedo.Count > 0 ? m_lstRedo[m_lstRedo.Count - 1].Name : string.Empty; } }

		private void UndoRedo(List<UndoStep> lstFrom, List<UndoStep> lstTo, bool blnRedo)
		{
			if (lstFrom.Count == 0)
				return;
			UndoStep step = lstFrom[lstFrom.Count - 1];
			lstFrom.RemoveAt(lstFrom.Count - 1);
			string strOld = blnRedo ? step.Removed : step.Inserted, strNew = blnRedo ? step.Inserted : step.Removed;
			List<CharFmt> lstFmt = blnRedo ? step.InsertedFmts : step.RemovedFmts;
			m_blnUndoing = true;
			try
			{
				Edit(step.Pos, strOld.Length, strNew, null);
				for (int i = 0; i < lstFmt.Count && step.Pos + i < Len; i++)
					m_lstFmt[step.Pos + i] = lstFmt[i];
				Push(step.Pos, strNew.Length);
				base.Select(step.Pos + strNew.Length, 0);
			}
			finally
			{
				m_blnUndoing = false;
			}
			lstTo.Add(step);
		}

		internal int FindText(string strFind, int intStart, FindOptions options, bool blnMatchCase)
		{
			if (string.IsNullOrEmpty(strFind))
				return -1;
			StringComparison cmp = blnMatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			if ((options & FindOptions.Reverse) != 0)
			{
				int intFrom = Math.Min(intStart - 1 + strFind.Length - 1, Len - 1);
				return intStart <= 0 || intFrom < 0 ? -1 : m_strText.LastIndexOf(strFind, intFrom, cmp);
			}
			return intStart < 0 || intStart > Len ? -1 : m_strText.IndexOf(strFind, intStart, cmp);
		}
		#endregion

		#region Document model: edits
		/// <summary>Replaces a range of the text; the inserted text gets cf (null: the format at that place).</summary>
		internal void Edit(int intPos, int intRemove, string strInsert, CharFmt cf)
		{
			strInsert = Norm(strInsert);
			if (intRemove == 0 && strInsert.Length == 0)
				return;
			m_intBusy++;
			try
			{
				base.Select(intPos, intRemove);
				SelectedText = strInsert;
			}
			finally
			{
				m_intBusy--;
			}
			Sync(intPos, false, cf);
			base.ClearUndo();
		}

		/// <summary>Replaces the selection (the format of its first character or of the caret goes to the new text).</summary>
		internal void ReplaceSelection(string strText)
		{
			int intPos = SelectionStart, intLen = SelectionLength;
			CharFmt cf = intLen > 0 ? m_lstFmt[intPos] : (m_cfPending != null && m_intPendingPos == intPos ? m_cfPending : null);
			strText = Norm(strText);
			Edit(intPos, intLen, strText, cf);
			if (strText.Length == 0 && cf != null)
			{
				m_cfPending = cf;
				m_intPendingPos = intPos;
			}
			m_intBusy++;
			base.Select(intPos + strText.Length, 0);
			m_intBusy--;
		}

		/// <summary>
		/// Brings the model in line with the RichTextBox text: finds the changed range, moves or
		/// drops fields, paragraph attributes and formats, then raises the events.
		/// </summary>
		internal void Sync(int intHint, bool blnUser, CharFmt cfInsert)
		{
			string strNew = base.Text, strOld = m_strText;
			if (strNew == strOld)
				return;
			int intMax = Math.Min(strOld.Length, strNew.Length), p = 0, s = 0;
			while (p < intMax && strOld[p] == strNew[p])
				p++;
			if (intHint >= 0 && intHint < p)
				p = intHint;
			while (s < intMax - p && strOld[strOld.Length - 1 - s] == strNew[strNew.Length - 1 - s])
				s++;
			int r = strOld.Length - p - s, i = strNew.Length - p - s;
			UndoStep step = m_blnUndoing ? null : Record(p, strOld.Substring(p, r), strNew.Substring(p, i), blnUser);

			// Formats: replaced text passes its format on, else the character before (or after, at a paragraph start).
			bool blnPending = cfInsert == null && m_cfPending != null && m_intPendingPos == p;
			CharFmt cf = cfInsert ?? (blnPending ? m_cfPending : r > 0 ? m_lstFmt[p]
				: p > 0 && strOld[p - 1] != '\n' ? m_lstFmt[p - 1] : p < strOld.Length ? m_lstFmt[p]
				: p > 0 ? m_lstFmt[p - 1] : DefaultFmt);
			m_lstFmt.RemoveRange(p, r);
			m_lstFmt.InsertRange(p, Repeat(cf, i));
			m_cfPending = null;

			// Paragraphs: merged ones go, new ones copy the paragraph they were split from.
			int k = Count(strOld, 0, p), intRemoved = Count(strOld, p, r), intAdded = Count(strNew, p, i);
			m_lstPara.RemoveRange(k + 1, intRemoved);
			for (int j = 0; j < intAdded; j++)
				m_lstPara.Insert(k + 1, m_lstPara[k].Clone());

			// Fields and cells: text inserted at a field's start or end stays outside of it.
			List<TextField> lstDeleted = new List<TextField>(), lstChanged = new List<TextField>();
			foreach (Span sp in m_lstSpans.ToArray())
			{
				int a = sp.Start, b = sp.End;
				int a2 = a < p || (sp.Keep && a == p) ? a : a >= p + r ? a + i - r : p + i;
				int b2 = Math.Max(a2, b < p || (!sp.Keep && b == p) ? b : b >= p + r ? b + i - r : p + i);
				bool blnTouched = (r > 0 && p < b && p + r > a) || (p > a && p < b);
				sp.Start = a2;
				sp.Length = b2 - a2;
				TextField fld = sp.Owner as TextField;
				if (sp.Length == 0 && !sp.Keep && b > a)
				{
					RemoveSpan(sp);
					lstDeleted.Add(fld);
				}
				else if (blnTouched && blnUser && fld != null)
					lstChanged.Add(fld);
			}
			m_strText = strNew;
			m_intVersion++;
			if (step != null)
				step.InsertedFmts.AddRange(m_lstFmt.GetRange(p, i));
			if (i > 0 && (!blnUser || blnPending))
				Push(p, i);
			foreach (TextField fld in lstDeleted)
				RaiseField(TextFieldDeleted, fld);
			foreach (TextField fld in lstChanged)
				RaiseField(TextFieldChanged, fld);
			OnChanged();
		}

		/// <summary>Records a change for Undo; typing right after typing extends the same step.</summary>
		private UndoStep Record(int p, string strRemoved, string strInserted, bool blnUser)
		{
			string strName = !blnUser ? m_strAction ?? "Edit" : strRemoved.Length == 0 ? "Typing" : strInserted.Length == 0 ? "Delete" : "Replace";
			m_strAction = null;
			m_lstRedo.Clear();
			UndoStep last = m_lstUndo.Count > 0 ? m_lstUndo[m_lstUndo.Count - 1] : null;
			if (strName == "Typing" && last != null && last.Name == strName && last.Pos + last.Inserted.Length == p)
			{
				last.Inserted += strInserted;
				return last;
			}
			UndoStep step = new UndoStep { Name = strName, Pos = p, Removed = strRemoved, Inserted = strInserted, RemovedFmts = m_lstFmt.GetRange(p, strRemoved.Length), InsertedFmts = new List<CharFmt>() };
			m_lstUndo.Add(step);
			return step;
		}

		/// <summary>Replaces the whole document (text, formats, paragraphs); fields and tables go.</summary>
		internal void SetDocument(string strText, List<CharFmt> lstFmt, List<ParaInfo> lstPara)
		{
			List<TextField> lstDeleted = new List<TextField>();
			foreach (Span sp in m_lstSpans.ToArray())
			{
				RemoveSpan(sp);
				if (sp.Owner is TextField)
					lstDeleted.Add((TextField)sp.Owner);
			}
			m_tables.m_lst.Clear();
			m_intBusy++;
			try
			{
				base.Text = strText;
				m_strText = base.Text;
				ResetModel(m_strText.Length);
				if (lstFmt != null && lstFmt.Count == Len)
					m_lstFmt = lstFmt;
				if (lstPara != null && lstPara.Count == m_lstPara.Count)
					m_lstPara = lstPara;
				Push(0, Len, true);
				PushParas(0, m_lstPara.Count - 1, false);
				base.Select(0, 0);
			}
			finally
			{
				m_intBusy--;
			}
			m_intVersion++;
			ClearUndo();
			foreach (TextField fld in lstDeleted)
				RaiseField(TextFieldDeleted, fld);
			OnChanged();
		}

		private void ResetModel(int intLen)
		{
			m_lstFmt = new List<CharFmt>(Repeat(DefaultFmt, intLen));
			m_lstPara = new List<ParaInfo>();
			for (int k = Count(m_strText, 0, intLen); k >= 0; k--)
				m_lstPara.Add(new ParaInfo { Style = DefaultStyleName });
			m_cfPending = null;
		}

		/// <summary>Replaces the text of a field or cell; the range then covers exactly the new text.</summary>
		internal void ReplaceSpanText(Span sp, string strText)
		{
			strText = Norm(strText);
			int intStart = sp.Start;
			m_lstSpans.Remove(sp);
			Edit(intStart, sp.Length, strText, sp.Length > 0 ? m_lstFmt[intStart] : null);
			sp.Start = intStart;
			sp.Length = strText.Length;
			m_lstSpans.Add(sp);
		}

		/// <summary>True when a position lies strictly inside a field or in a table.</summary>
		internal bool InsideSpan(int intPos)
		{
			return m_lstSpans.Exists(sp => sp.Keep ? sp.Start <= intPos && intPos <= sp.End : sp.Start < intPos && intPos < sp.End);
		}

		internal TextFieldEventHandler TextFieldCreatedHandler { get { return TextFieldCreated; } }

		internal TextFieldEventHandler TextFieldDeletedHandler { get { return TextFieldDeleted; } }

		internal void RemoveSpan(Span sp)
		{
			m_lstSpans.Remove(sp);
			TextField fld = sp.Owner as TextField;
			if (fld != null)
				fld.m_span = null;
		}

		/// <summary>Applies a change to the formats of the selection, or to the caret format when it is empty.</summary>
		internal void FormatSelection(Func<CharFmt, CharFmt> f)
		{
			int intStart = SelectionStart, intLen = SelectionLength;
			if (intLen == 0)
			{
				m_cfPending = f(CaretFmt(intStart));
				m_intPendingPos = intStart;
				return;
			}
			FormatRange(intStart, intLen, f);
		}

		internal void FormatRange(int intStart, int intLen, Func<CharFmt, CharFmt> f)
		{
			Dictionary<CharFmt, CharFmt> dic = new Dictionary<CharFmt, CharFmt>();
			for (int i = intStart; i < intStart + intLen && i < Len; i++)
			{
				CharFmt cf;
				if (!dic.TryGetValue(m_lstFmt[i], out cf))
					dic[m_lstFmt[i]] = cf = f(m_lstFmt[i]);
				m_lstFmt[i] = cf;
			}
			m_intVersion++;
			Push(intStart, Math.Min(intLen, Len - intStart));
		}

		/// <summary>The format text typed at a caret position would get.</summary>
		internal CharFmt CaretFmt(int intPos)
		{
			if (m_cfPending != null && m_intPendingPos == intPos)
				return m_cfPending;
			if (intPos > 0 && intPos <= Len && m_strText[intPos - 1] != '\n')
				return m_lstFmt[intPos - 1];
			return intPos < Len ? m_lstFmt[intPos] : intPos > 0 ? m_lstFmt[intPos - 1] : DefaultFmt;
		}

		/// <summary>Applies a paragraph style to paragraphs k1..k2 (only those using it when blnOnlyUsers).</summary>
		internal void ApplyStyle(ParagraphStyle style, int k1, int k2, bool blnOnlyUsers)
		{
			int intPos = ParaStart(k1);
			for (int k = k1; k <= k2; k++)
			{
				int intEnd = ParaEnd(k);
				if (!blnOnlyUsers || m_lstPara[k].Style == style.Name)
				{
					m_lstPara[k] = style.m_pi.Clone();
					FormatRange(intPos, intEnd - intPos, style.Map);
					PushParas(k, k, true);
				}
				intPos = intEnd + 1;
			}
		}
		#endregion

		#region Document model: positions and display
		/// <summary>Index of the paragraph holding a text position.</summary>
		internal int ParaIndex(int intPos)
		{
			return Count(m_strText, 0, Math.Max(0, Math.Min(intPos, Len)));
		}

		/// <summary>Position of the first character of paragraph k.</summary>
		internal int ParaStart(int k)
		{
			int intPos = 0;
			for (; k > 0 && intPos <= Len; k--)
				intPos = m_strText.IndexOf('\n', intPos) + 1;
			return intPos;
		}

		/// <summary>Position of the paragraph break ending paragraph k (the text length for the last).</summary>
		internal int ParaEnd(int k)
		{
			int intEnd = m_strText.IndexOf('\n', ParaStart(k));
			return intEnd < 0 ? Len : intEnd;
		}

		/// <summary>
		/// Shows the fonts and colours of a range in the RichTextBox (fonts scaled by the zoom);
		/// blnFresh skips default text just loaded. Highlights are painted by PaintExtras, because
		/// Mono stores but does not paint background colours.
		/// </summary>
		internal void Push(int intStart, int intLen, bool blnFresh = false)
		{
			if (intLen <= 0)
				return;
			Batch(() =>
			{
				for (int i = intStart, j; i < intStart + intLen; i = j)
				{
					CharFmt cf = m_lstFmt[i];
					for (j = i + 1; j < intStart + intLen && m_lstFmt[j] == cf; j++)
					{
					}
					// Mono fails on a selection ending just after a paragraph break.
					int intEnd = j - 1 > i && m_strText[j - 1] == '\n' ? j - 1 : j;
					if ((intEnd == i + 1 && m_strText[i] == '\n') || (blnFresh && cf == DefaultFmt && m_intZoom == 100))
						continue;
					base.Select(i, intEnd - i);
					Font font = cf.GetFont(m_intZoom);
					if (!font.Equals(SelectionFont))
						SelectionFont = font;
					if (SelectionColor.ToArgb() != cf.ForeColor.ToArgb())
						SelectionColor = cf.ForeColor;
				}
			});
		}

		/// <summary>
		/// Shows the alignment of paragraphs k1..k2 (plain ones skipped unless blnAll). Mono's
		/// RichTextBox does not show indents set through its Selection properties, so lists get a
		/// left gutter for their markers instead.
		/// </summary>
		internal void PushParas(int k1, int k2, bool blnAll)
		{
			int intPos = ParaStart(k1);
			Batch(() =>
			{
				for (int k = k1; k <= k2 && k < m_lstPara.Count; k++)
				{
					HorizontalAlignment align = m_lstPara[k].Align;
					System.Windows.Forms.HorizontalAlignment alignRtb = align == HorizontalAlignment.Center ? System.Windows.Forms.HorizontalAlignment.Center
						: align == HorizontalAlignment.Right ? System.Windows.Forms.HorizontalAlignment.Right : System.Windows.Forms.HorizontalAlignment.Left;
					if (blnAll || align != HorizontalAlignment.Left)
					{
						base.Select(intPos, 0);
						if (SelectionAlignment != alignRtb)
							SelectionAlignment = alignRtb;
					}
					int intEnd = m_strText.IndexOf('\n', intPos);
					intPos = intEnd < 0 ? Len : intEnd + 1;
				}
				FieldInfo fiMargin = MonoDocument == null ? null : MonoDocument.GetType().GetField("left_margin", BindingFlags.NonPublic | BindingFlags.Instance);
				int intGutter = m_lstPara.Exists(p => p.List != ListType.None) ? Pixels(480) : 1;
				if (fiMargin != null && (int)fiMargin.GetValue(MonoDocument) != intGutter)
					fiMargin.SetValue(MonoDocument, intGutter);
			});
			m_intVersion++;
		}

		/// <summary>Mono's internal document of the RichTextBox (null elsewhere).</summary>
		private object MonoDocument
		{
			get
			{
				FieldInfo fi = typeof(TextBoxBase).GetField("document", BindingFlags.NonPublic | BindingFlags.Instance);
				return fi == null ? null : fi.GetValue(this);
			}
		}

		/// <summary>Runs display changes with Mono's layout suspended, keeping the selection.</summary>
		private void Batch(Action a)
		{
			int intSelStart = SelectionStart, intSelLen = SelectionLength;
			object objDoc = MonoDocument;
			MethodInfo miSuspend = objDoc == null ? null : objDoc.GetType().GetMethod("SuspendRecalc", BindingFlags.NonPublic | BindingFlags.Instance);
			MethodInfo miResume = objDoc == null ? null : objDoc.GetType().GetMethod("ResumeRecalc", BindingFlags.NonPublic | BindingFlags.Instance);
			m_intBusy++;
			try
			{
				if (miSuspend != null && miResume != null)
					miSuspend.Invoke(objDoc, null);
				try
				{
					a();
				}
				finally
				{
					if (miSuspend != null && miResume != null)
						miResume.Invoke(objDoc, new object[] { true });
				}
				base.Select(intSelStart, intSelLen);
			}
			finally
			{
				m_intBusy--;
			}
			Invalidate();
		}

		private float Dpi
		{
			get
			{
				if (m_fltDpi == 0 && IsHandleCreated)
					using (Graphics g = CreateGraphics())
						m_fltDpi = g.DpiX;
				return m_fltDpi > 0 ? m_fltDpi : 96f;
			}
		}

		/// <summary>Twips at 100 % zoom to screen pixels at the current zoom.</summary>
		internal int Pixels(int intTwips)
		{
			return (int)Math.Round(intTwips * Dpi * m_intZoom / 144000f);
		}

		internal int Twips(int intPixels)
		{
			return (int)Math.Round(intPixels * 144000f / (Dpi * m_intZoom));
		}

		/// <summary>Box of a character: client pixels, or document twips at 100 % zoom.</summary>
		internal Rectangle CharBounds(int intIndex, bool blnPixels)
		{
			intIndex = Math.Max(0, Math.Min(intIndex, Len));
			Point pt = GetPositionFromCharIndex(intIndex);
			CharFmt cf = intIndex < Len ? m_lstFmt[intIndex] : CaretFmt(intIndex);
			Font font = cf.GetFont(m_intZoom);
			int intWidth;
			Point ptNext = intIndex < Len ? GetPositionFromCharIndex(intIndex + 1) : pt;
			if (ptNext.Y == pt.Y && ptNext.X > pt.X)
				intWidth = ptNext.X - pt.X;
			else
				intWidth = intIndex < Len && m_strText[intIndex] != '\n'
					? TextRenderer.MeasureText(m_strText[intIndex].ToString(), font, Size.Empty, TextFormatFlags.NoPadding).Width : 4;
			Rectangle rc = new Rectangle(pt.X, pt.Y, Math.Max(1, intWidth), (int)Math.Ceiling(font.GetHeight(Dpi)));
			if (blnPixels)
				return rc;
			Point ptOrigin = GetPositionFromCharIndex(0);
			return new Rectangle(Twips(rc.X - ptOrigin.X), Twips(rc.Y - ptOrigin.Y), Twips(rc.Width), Twips(rc.Height));
		}

		/// <summary>Scrolls vertically by a number of pixels (Mono keeps its scroll bar in a private field).</summary>
		internal void ScrollBy(int intPixels)
		{
			FieldInfo fi = typeof(TextBoxBase).GetField("vscroll", BindingFlags.NonPublic | BindingFlags.Instance);
			ScrollBar sb = fi == null ? null : fi.GetValue(this) as ScrollBar;
			if (sb == null || intPixels == 0)
				return;
			int intMax = Math.Max(sb.Minimum, sb.Maximum - sb.LargeChange + 1);
			sb.Value = Math.Max(sb.Minimum, Math.Min(intMax, sb.Value + intPixels));
		}

		/// <summary>Scrolls a text position into the middle of the view when it is not visible.</summary>
		internal void ScrollToPosition(int intPos)
		{
			Point pt = GetPositionFromCharIndex(Math.Max(0, Math.Min(intPos, Len)));
			if (pt.Y < 0 || pt.Y > ClientSize.Height - 20)
				ScrollBy(pt.Y - ClientSize.Height / 2);
		}
		#endregion

		#region Overrides and event plumbing
		/// <summary>Follows user edits.</summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (m_intBusy == 0 && m_sel != null)
				Sync(SelectionStart - Math.Max(0, base.Text.Length - m_strText.Length), true, null);
		}

		/// <summary>Raises InputPositionChanged once per burst of selection changes.</summary>
		protected override void OnSelectionChanged(EventArgs e)
		{
			base.OnSelectionChanged(e);
			if (m_intBusy > 0 || m_sel == null || !IsHandleCreated)
				return;
			if (!m_blnIpcQueued)
			{
				m_blnIpcQueued = true;
				BeginInvoke(new MethodInvoker(() =>
				{
					m_blnIpcQueued = false;
					if (InputPositionChanged != null)
						InputPositionChanged(this, EventArgs.Empty);
				}));
			}
		}

		/// <summary>A new control font is the default font of the whole text.</summary>
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			if (m_styles == null)
				return;
			m_cfDefault = null;
			m_lstFmt = new List<CharFmt>(Repeat(DefaultFmt, Len));
			ParagraphStyle style = m_styles.m_lst[0];
			style.FontName = Font.Name;
			style.FontSize = (int)(Font.SizeInPoints * 20);
			m_intVersion++;
			if (m_intZoom != 100)
				Push(0, Len);
		}

		/// <summary>Clipboard and undo keys the application left unhandled go through the model.</summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled)
				return;
			Keys k = e.KeyData;
			bool blnEdit = !ReadOnly;
			if (k == (Keys.Control | Keys.C) || k == (Keys.Control | Keys.Insert))
				Copy();
			else if (blnEdit && (k == (Keys.Control | Keys.X) || k == (Keys.Shift | Keys.Delete)))
				Cut();
			else if (blnEdit && (k == (Keys.Control | Keys.V) || k == (Keys.Shift | Keys.Insert)))
				Paste();
			else if (k == (Keys.Control | Keys.Z) || k == (Keys.Control | Keys.Y))
			{
				if (blnEdit && k == (Keys.Control | Keys.Z))
					Undo();
				else if (blnEdit)
					Redo();
			}
			else
				return;
			e.Handled = true;
		}

		/// <summary>A click in a field raises TextFieldClicked, on a link also HypertextLinkClicked.</summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			TextChar tc = e.Button == MouseButtons.Left ? m_chars.GetItem(e.Location, false) : null;
			if (tc == null)
				return;
			foreach (Span sp in m_lstSpans.ToArray())
			{
				TextField fld = sp.Owner as TextField;
				if (fld != null && sp.Start < tc.Number && tc.Number <= sp.End)
				{
					RaiseField(TextFieldClicked, fld);
					if (fld is HypertextLink && HypertextLinkClicked != null)
						HypertextLinkClicked(this, new HypertextLinkEventArgs((HypertextLink)fld));
					break;
				}
			}
		}

		/// <summary>Mono's window object, which holds the area a paint message repaints: its lookup by handle and that area.</summary>
		private static readonly Type s_typeHwnd = typeof(Control).Assembly.GetType("System.Windows.Forms.Hwnd");
		private static readonly MethodInfo s_methodHwndFromHandle = s_typeHwnd == null ? null : s_typeHwnd.GetMethod("ObjectFromHandle");
		private static readonly PropertyInfo s_propertyHwndInvalid = s_typeHwnd == null ? null : s_typeHwnd.GetProperty("Invalid");

		/// <summary>After painting, draws what Mono's RichTextBox does not: highlights (translucent), underlines, red zigzag underlines and list markers.
		/// They are drawn only inside the area just repainted (Mono keeps it in its window object), so that a
		/// translucent highlight outside it is not laid on twice.</summary>
		protected override void WndProc(ref Message m)
		{
			Rectangle rcInvalid = ClientRectangle;
			if (m.Msg == 0x000F && IsHandleCreated && s_typeHwnd != null)
			{
				object hwnd = s_methodHwndFromHandle.Invoke(null, new object[] { Handle });
				if (hwnd != null)
					rcInvalid = (Rectangle)s_propertyHwndInvalid.GetValue(hwnd, null);
			}
			base.WndProc(ref m);
			if (m.Msg == 0x000F && IsHandleCreated && Len > 0)
			{
				using (Graphics g = CreateGraphics())
				{
					g.SetClip(rcInvalid);
					PaintExtras(g);
				}
			}
		}

		private void PaintExtras(Graphics g)
		{
			int intFirst = GetCharIndexFromPosition(Point.Empty), intLast = GetCharIndexFromPosition(new Point(ClientSize.Width, ClientSize.Height));
			using (Pen pen = new Pen(Color.Red))
			{
				for (int i = Math.Max(0, intFirst - 1); i <= intLast && i < Len; i++)
				{
					CharFmt cf = m_lstFmt[i];
					if ((cf.Ul & 0x10003) == 0 && cf.Back == 0 || m_strText[i] == '\n')
						continue;
					Rectangle rc = CharBounds(i, true);
					if (cf.Back != 0)
						using (Brush brush = new SolidBrush(Color.FromArgb(110, cf.BackColor)))
							g.FillRectangle(brush, rc);
					for (int n = 0; n < (cf.Ul & 3); n++)
						using (Pen penUl = new Pen(cf.ForeColor))
							g.DrawLine(penUl, rc.Left, rc.Bottom - 2 - 2 * n, rc.Right, rc.Bottom - 2 - 2 * n);
					for (int x = rc.Left; (cf.Ul & 0x10000) != 0 && x < rc.Right; x += 2)
						g.DrawLine(pen, x, rc.Bottom - 1 - (x / 2 % 2), x + 2, rc.Bottom - 1 - ((x / 2 + 1) % 2));
				}
			}
			string[] astrMarkers = ListMarkers(m_lstPara);
			for (int k = ParaIndex(intFirst), intPos = ParaStart(k); k < m_lstPara.Count && intPos <= intLast; k++)
			{
				if (astrMarkers[k] != null && intPos < Len)
				{
					Rectangle rc = CharBounds(intPos, true);
					Font font = m_lstFmt[intPos].GetFont(m_intZoom);
					int intWidth = TextRenderer.MeasureText(astrMarkers[k], font).Width;
					TextRenderer.DrawText(g, astrMarkers[k], font, new Point(Math.Max(0, rc.X - intWidth - 2), rc.Y), m_lstFmt[intPos].ForeColor);
				}
				int intEnd = m_strText.IndexOf('\n', intPos);
				intPos = intEnd < 0 ? Len + 1 : intEnd + 1;
			}
		}

		internal void OnPageFormatChanged()
		{
			m_intVersion++;
			if (PageFormatChanged == null)
				return;
			if (InvokeRequired && IsHandleCreated)
				BeginInvoke(new MethodInvoker(() => PageFormatChanged(this, EventArgs.Empty)));
			else
				PageFormatChanged(this, EventArgs.Empty);
		}

		internal void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		internal void RaiseField(TextFieldEventHandler h, TextField fld)
		{
			if (h != null)
				h(this, new TextFieldEventArgs(fld));
		}

		/// <summary>Runs f on the UI thread.</summary>
		internal T Ui<T>(Func<T> f)
		{
			return InvokeRequired && IsHandleCreated ? (T)Invoke(f) : f();
		}
		#endregion

		#region Helpers
		internal static string Norm(string str)
		{
			return (str ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n');
		}

		internal static int Count(string str, int intStart, int intLen)
		{
			int n = 0;
			for (int i = intStart; i < intStart + intLen; i++)
				if (str[i] == '\n')
					n++;
			return n;
		}

		private static IEnumerable<CharFmt> Repeat(CharFmt cf, int n)
		{
			for (int i = 0; i < n; i++)
				yield return cf;
		}

		/// <summary>The list marker of every paragraph (null for none), numbered per level.</summary>
		internal static string[] ListMarkers(List<ParaInfo> lst)
		{
			string[] astr = new string[lst.Count];
			int[] aintCount = new int[10];
			for (int k = 0; k < lst.Count; k++)
			{
				ParaInfo pi = lst[k];
				int intLevel = Math.Min(9, Math.Max(1, pi.Level));
				if (pi.List == ListType.None)
				{
					Array.Clear(aintCount, 0, aintCount.Length);
					continue;
				}
				for (int l = intLevel + 1; l < aintCount.Length; l++)
					aintCount[l] = 0;
				astr[k] = pi.List == ListType.Bulleted ? "\u2022" : FormatNumber(++aintCount[intLevel], pi.NumFmt) + ".";
			}
			return astr;
		}

		internal static string FormatNumber(int n, NumberFormat fmt)
		{
			switch (fmt)
			{
				case NumberFormat.Letters:
				case NumberFormat.CapitalLetters:
					string str = string.Empty;
					for (; n > 0; n = (n - 1) / 26)
						str = (char)('a' + (n - 1) % 26) + str;
					return fmt == NumberFormat.Letters ? str : str.ToUpper();
				case NumberFormat.RomanNumbers:
				case NumberFormat.CapitalRomanNumbers:
					string strRoman = string.Empty;
					int[] aint = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
					string[] astr = { "m", "cm", "d", "cd", "c", "xc", "l", "xl", "x", "ix", "v", "iv", "i" };
					for (int i = 0; i < aint.Length; i++)
						for (; n >= aint[i]; n -= aint[i])
							strRoman += astr[i];
					return fmt == NumberFormat.RomanNumbers ? strRoman : strRoman.ToUpper();
				default:
					return n.ToString();
			}
		}
		#endregion
	}
}
