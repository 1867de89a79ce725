// Stand-in for TX Text Control (commercial, not available here): the selection, either live on a
// TextControl (every setter acts on the document) or a detached pair of numbers.
using System;
using System.Drawing;

namespace TXTextControl
{
	/// <summary>A selection: live when it comes from a TextControl, else just Start and Length.</summary>
	public class Selection
	{
		/// <summary>Character attributes testable with IsCommonValueSelected.</summary>
		public enum Attribute { Bold, Italic, Underline, FontName, FontSize, ForeColor, TextBackColor, StyleName }

		private TextControl m_tc;
		private int m_intStart, m_intLength;
		private ParagraphFormat m_pf;
		private ListFormat m_lf;

		/// <summary>A detached selection (only Start and Length are used).</summary>
		public Selection(int start, int length)
		{
			m_intStart = start;
			m_intLength = length;
		}

		internal Selection(TextControl tc)
		{
			m_tc = tc;
			m_pf = new ParagraphFormat(new ParaAccess(this, null));
			m_lf = new ListFormat(new ParaAccess(this, null));
		}

		#region Range and text
		/// <summary>0-based start; setting it leaves a caret there (length 0), as SelStart does.</summary>
		public int Start
		{
			get { return m_tc == null ? m_intStart : m_tc.Ui(() => m_tc.SelectionStart); }
			set
			{
				if (m_tc == null)
					m_intStart = value;
				else
					m_tc.Ui(() =>
					{
						int intStart = Math.Max(0, Math.Min(value, m_tc.Len));
						m_tc.Select(intStart, 0);
						return 0;
					});
			}
		}

		/// <summary>Length; clamped to the end of the text.</summary>
		public int Length
		{
			get { return m_tc == null ? m_intLength : m_tc.Ui(() => m_tc.SelectionLength); }
			set
			{
				if (m_tc == null)
					m_intLength = value;
				else
					m_tc.Ui(() =>
					{
						int intStart = m_tc.SelectionStart;
						m_tc.Select(intStart, Math.Max(0, Math.Min(value, m_tc.Len - intStart)));
						return 0;
					});
			}
		}

		/// <summary>The selected text; setting it replaces the selection and leaves the caret after the new text.</summary>
		public string Text
		{
			get { return m_tc.Ui(() => m_tc.m_strText.Substring(m_tc.SelectionStart, m_tc.SelectionLength)); }
			set { m_tc.Ui(() => { m_tc.ReplaceSelection(value); return 0; }); }
		}

		/// <summary>Inserts RTF (or plain text, when the data is not RTF) at the selection.</summary>
		public void Load(string data, StringStreamType type)
		{
			if (type == StringStreamType.RichTextFormat && data != null && data.StartsWith("{\\rtf"))
				m_tc.InsertRtf(data);
			else
				m_tc.ReplaceSelection(data);
		}
		#endregion

		#region Character formatting
		/// <summary>Bold.</summary>
		public bool Bold
		{
			get { return (Fmt().Style & FontStyle.Bold) != 0; }
			set { Apply(c => c.With(style: value ? c.Style | FontStyle.Bold : c.Style & ~FontStyle.Bold)); }
		}

		/// <summary>Italic.</summary>
		public bool Italic
		{
			get { return (Fmt().Style & FontStyle.Italic) != 0; }
			set { Apply(c => c.With(style: value ? c.Style | FontStyle.Italic : c.Style & ~FontStyle.Italic)); }
		}

		/// <summary>Underline flags; unknown bits (the red zigzag 0x10000) are kept.</summary>
		public FontUnderlineStyle Underline
		{
			get { return (FontUnderlineStyle)Fmt().Ul; }
			set { Apply(c => c.With(intUl: (int)value)); }
		}

		/// <summary>Font name.</summary>
		public string FontName
		{
			get { return Fmt().Name; }
			set { if (!string.IsNullOrEmpty(value)) Apply(c => c.With(strName: value)); }
		}

		/// <summary>Font size in twips.</summary>
		public int FontSize
		{
			get { return Fmt().Size; }
			set { Apply(c => c.With(intSize: value)); }
		}

		/// <summary>Text colour.</summary>
		public Color ForeColor
		{
			get { return Fmt().ForeColor; }
			set { Apply(c => c.With(intFore: value.IsEmpty ? 0 : value.ToArgb())); }
		}

		/// <summary>Highlight colour; the window colour means none.</summary>
		public Color TextBackColor
		{
			get { return m_tc.Ui(() => Fmt().Back == 0 ? SystemColors.Window : Color.FromArgb(Fmt().Back)); }
			set
			{
				int intBack = value.IsEmpty || value.ToArgb() == SystemColors.Window.ToArgb() ? 0 : value.ToArgb();
				Apply(c => c.With(intBack: intBack));
			}
		}

		/// <summary>True when every selected character (or paragraph, for StyleName) has the same value.</summary>
		public bool IsCommonValueSelected(Selection.Attribute attribute)
		{
			if (attribute == Attribute.StyleName)
				return Common(p => p.Style);
			Func<CharFmt, object> f;
			switch (attribute)
			{
				case Attribute.Bold: f = c => c.Style & FontStyle.Bold; break;
				case Attribute.Italic: f = c => c.Style & FontStyle.Italic; break;
				case Attribute.Underline: f = c => c.Ul; break;
				case Attribute.FontName: f = c => c.Name; break;
				case Attribute.FontSize: f = c => c.Size; break;
				case Attribute.ForeColor: f = c => c.Fore; break;
				default: f = c => c.Back; break;
			}
			return m_tc.Ui(() =>
			{
				int intStart = m_tc.SelectionStart, intEnd = intStart + m_tc.SelectionLength;
				for (int i = intStart + 1; i < intEnd; i++)
					if (!f(m_tc.m_lstFmt[i]).Equals(f(m_tc.m_lstFmt[intStart])))
						return false;
				return true;
			});
		}

		/// <summary>True when every selected paragraph has the same alignment.</summary>
		public bool IsCommonValueSelected(ParagraphFormat.Attribute attribute)
		{
			return Common(p => p.Align);
		}

		private CharFmt Fmt()
		{
			return m_tc.SelectionLength > 0 ? m_tc.m_lstFmt[m_tc.SelectionStart] : m_tc.CaretFmt(m_tc.SelectionStart);
		}

		private void Apply(Func<CharFmt, CharFmt> f)
		{
			m_tc.Ui(() => { m_tc.FormatSelection(f); return 0; });
		}
		#endregion

		#region Paragraphs
		/// <summary>Name of the paragraph style of the selected paragraphs ("" when they differ); setting applies a style.</summary>
		public string FormattingStyle
		{
			get { return Common(p => p.Style) ? FirstPara().Style ?? TextControl.DefaultStyleName : string.Empty; }
			set
			{
				ParagraphStyle style = m_tc.ParagraphStyles.GetItem(value);
				int k1, k2;
				if (style == null)
					return;
				Paras(out k1, out k2);
				m_tc.ApplyStyle(style, k1, k2, false);
			}
		}

		/// <summary>Paragraph format of the selected paragraphs (live).</summary>
		public ParagraphFormat ParagraphFormat { get { return m_pf; } }

		/// <summary>List format of the selected paragraphs (live).</summary>
		public ListFormat ListFormat { get { return m_lf; } }

		private void Paras(out int k1, out int k2)
		{
			int intStart = m_tc.SelectionStart, intLen = m_tc.SelectionLength;
			k1 = m_tc.ParaIndex(intStart);
			k2 = intLen > 0 ? m_tc.ParaIndex(intStart + intLen - 1) : k1;
		}

		private bool Common<T>(Func<ParaInfo, T> f)
		{
			int k1, k2;
			Paras(out k1, out k2);
			for (int k = k1 + 1; k <= k2; k++)
				if (!Equals(f(m_tc.m_lstPara[k]), f(m_tc.m_lstPara[k1])))
					return false;
			return true;
		}

		internal ParaInfo FirstPara()
		{
			return m_tc.m_lstPara[m_tc.ParaIndex(m_tc.SelectionStart)];
		}

		/// <summary>Changes every selected paragraph and shows the result.</summary>
		internal void ForParas(Action<ParaInfo> a)
		{
			int k1, k2;
			Paras(out k1, out k2);
			for (int k = k1; k <= k2; k++)
				a(m_tc.m_lstPara[k]);
			m_tc.PushParas(k1, k2, true);
		}
		#endregion
	}
}
