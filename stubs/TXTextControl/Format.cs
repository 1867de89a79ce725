// Stand-in for TX Text Control (commercial, not available here): character and paragraph
// formatting, lists and paragraph styles. The stand-in keeps its own model of them, because
// Mono's RichTextBox cannot hold justify, line spacing, lists, styles or the zigzag underline.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace TXTextControl
{
	#region Internal model
	/// <summary>Immutable, interned formatting of one character. Colours are ARGB, 0 = default.</summary>
	internal sealed class CharFmt
	{
		internal readonly string Name;
		internal readonly int Size;
		internal readonly FontStyle Style;
		internal readonly int Ul;
		internal readonly int Fore, Back;
		private Font m_font;
		private int m_intFontZoom;
		private static readonly Dictionary<CharFmt, CharFmt> s_dicIntern = new Dictionary<CharFmt, CharFmt>();

		private CharFmt(string strName, int intSize, FontStyle style, int intUl, int intFore, int intBack)
		{
			Name = strName; Size = Math.Max(intSize, 20); Style = style & ~FontStyle.Underline;
			Ul = intUl; Fore = intFore; Back = intBack;
		}

		internal static CharFmt Get(string strName, int intSize, FontStyle style, int intUl, int intFore, int intBack)
		{
			CharFmt cf = new CharFmt(strName, intSize, style, intUl, intFore, intBack), cfOld;
			lock (s_dicIntern)
			{
				if (s_dicIntern.TryGetValue(cf, out cfOld))
					return cfOld;
				s_dicIntern[cf] = cf;
			}
			return cf;
		}

		internal static CharFmt FromFont(Font font, Color color)
		{
			return Get(font.Name, (int)Math.Round(font.SizeInPoints * 20), font.Style,
				font.Underline ? 1 : 0, color.IsEmpty ? 0 : color.ToArgb(), 0);
		}

		internal CharFmt With(string strName = null, int intSize = 0, FontStyle? style = null, int? intUl = null, int? intFore = null, int? intBack = null)
		{
			return Get(strName ?? Name, intSize > 0 ? intSize : Size, style ?? Style, intUl ?? Ul, intFore ?? Fore, intBack ?? Back);
		}

		internal Color ForeColor { get { return Fore == 0 ? Color.Black : Color.FromArgb(Fore); } }

		internal Color BackColor { get { return Back == 0 ? Color.Empty : Color.FromArgb(Back); } }

		/// <summary>The font at a zoom in percent (single or double underline shown as underline).</summary>
		internal Font GetFont(int intZoom)
		{
			if (m_font == null || m_intFontZoom != intZoom)
			{
				FontStyle style = Style | ((Ul & 3) != 0 ? FontStyle.Underline : FontStyle.Regular);
				m_font = new Font(Name, Math.Max(1f, Size / 20f * intZoom / 100f), style, GraphicsUnit.Point);
				m_intFontZoom = intZoom;
			}
			return m_font;
		}

		public override bool Equals(object obj)
		{
			CharFmt cf = obj as CharFmt;
			return cf != null && cf.Name == Name && cf.Size == Size && cf.Style == Style && cf.Ul == Ul
				&& cf.Fore == Fore && cf.Back == Back;
		}

		public override int GetHashCode()
		{
			return (Name ?? "").GetHashCode() ^ Size ^ ((int)Style << 12) ^ (Ul << 16) ^ Fore ^ (Back * 7);
		}
	}

	/// <summary>Attributes of one paragraph (lengths in twips, line spacing in percent).</summary>
	internal sealed class ParaInfo
	{
		internal string Style;
		internal HorizontalAlignment Align;
		internal int LineSpacing = 100, Left, Right, Hanging, Top, Bottom, Widow = 2;
		internal bool KeepLines, KeepNext, BreakBefore;
		internal ListType List;
		internal int Level = 1, ListIndent;
		internal NumberFormat NumFmt;
		internal int[] Tabs;
		internal TabType[] TabTypes;

		internal ParaInfo Clone()
		{
			return (ParaInfo)MemberwiseClone();
		}

		/// <summary>The attributes RTF has no standard word for, as one string.</summary>
		internal string Extra()
		{
			return string.Join("|", Style ?? "", (int)List, Level, ListIndent, (int)NumFmt, Widow);
		}

		internal void SetExtra(string str)
		{
			string[] astr = str.Split('|');
			if (astr.Length < 6)
				return;
			Style = astr[0].Length == 0 ? null : astr[0];
			List = (ListType)int.Parse(astr[1]); Level = int.Parse(astr[2]); ListIndent = int.Parse(astr[3]);
			NumFmt = (NumberFormat)int.Parse(astr[4]); Widow = int.Parse(astr[5]);
		}
	}

	/// <summary>Reads and writes paragraph attributes either of a style (a bag) or of the paragraphs of a live selection.</summary>
	internal sealed class ParaAccess
	{
		private Selection m_sel;
		private ParaInfo m_bag;

		internal ParaAccess(Selection sel, ParaInfo bag) { m_sel = sel; m_bag = bag; }

		internal T Get<T>(Func<ParaInfo, T> f)
		{
			return f(m_bag ?? m_sel.FirstPara());
		}

		internal void Set(Action<ParaInfo> a)
		{
			if (m_bag != null)
				a(m_bag);
			else
				m_sel.ForParas(a);
		}
	}
	#endregion

	/// <summary>Paragraph format of a selection (live) or of a paragraph style (a property bag).</summary>
	public class ParagraphFormat
	{
		/// <summary>Attributes testable with Selection.IsCommonValueSelected.</summary>
		public enum Attribute { Alignment }

		internal ParaAccess m_acc;
		internal ParagraphFormat(ParaAccess acc) { m_acc = acc; }

		/// <summary>Alignment.</summary>
		public HorizontalAlignment Alignment { get { return m_acc.Get(p => p.Align); } set { m_acc.Set(p => p.Align = value); } }
		/// <summary>Line spacing in percent (100, 150, 200).</summary>
		public int LineSpacing { get { return m_acc.Get(p => p.LineSpacing); } set { m_acc.Set(p => p.LineSpacing = value); } }
		/// <summary>Left indent in twips.</summary>
		public int LeftIndent { get { return m_acc.Get(p => p.Left); } set { m_acc.Set(p => p.Left = value); } }
		/// <summary>Right indent in twips.</summary>
		public int RightIndent { get { return m_acc.Get(p => p.Right); } set { m_acc.Set(p => p.Right = value); } }
		/// <summary>Hanging indent of the lines after the first, in twips.</summary>
		public int HangingIndent { get { return m_acc.Get(p => p.Hanging); } set { m_acc.Set(p => p.Hanging = value); } }
		/// <summary>Space before the paragraph in twips.</summary>
		public int TopDistance { get { return m_acc.Get(p => p.Top); } set { m_acc.Set(p => p.Top = value); } }
		/// <summary>Space after the paragraph in twips.</summary>
		public int BottomDistance { get { return m_acc.Get(p => p.Bottom); } set { m_acc.Set(p => p.Bottom = value); } }
		/// <summary>Keep the lines of the paragraph on one page.</summary>
		public bool KeepLinesTogether { get { return m_acc.Get(p => p.KeepLines); } set { m_acc.Set(p => p.KeepLines = value); } }
		/// <summary>Keep the paragraph on the page of the next one.</summary>
		public bool KeepWithNext { get { return m_acc.Get(p => p.KeepNext); } set { m_acc.Set(p => p.KeepNext = value); } }
		/// <summary>Start the paragraph on a new page.</summary>
		public bool PageBreakBefore { get { return m_acc.Get(p => p.BreakBefore); } set { m_acc.Set(p => p.BreakBefore = value); } }
		/// <summary>Widow/orphan line count.</summary>
		public int WidowOrphanLines { get { return m_acc.Get(p => p.Widow); } set { m_acc.Set(p => p.Widow = value); } }
		/// <summary>Tab stop positions in twips from the left indent; 0 = unused.</summary>
		public int[] TabPositions { set { m_acc.Set(p => p.Tabs = (int[])value.Clone()); } }
		/// <summary>Alignments of the tab stops, parallel to TabPositions.</summary>
		public TabType[] TabTypes { set { m_acc.Set(p => p.TabTypes = (TabType[])value.Clone()); } }
	}

	/// <summary>List format of a selection (live) or of a paragraph style (a property bag).</summary>
	public class ListFormat
	{
		internal ParaAccess m_acc;
		internal ListFormat(ParaAccess acc) { m_acc = acc; }

		/// <summary>None, bulleted or numbered.</summary>
		public ListType Type { get { return m_acc.Get(p => p.List); } set { m_acc.Set(p => p.List = value); } }
		/// <summary>Outline level (1 = top).</summary>
		public int Level { get { return m_acc.Get(p => p.Level); } set { m_acc.Set(p => p.Level = Math.Max(1, value)); } }
		/// <summary>Indent of the list in twips.</summary>
		public int LeftIndent { get { return m_acc.Get(p => p.ListIndent); } set { m_acc.Set(p => p.ListIndent = value); } }
		/// <summary>Number format of a numbered list.</summary>
		public NumberFormat NumberFormat { get { return m_acc.Get(p => p.NumFmt); } set { m_acc.Set(p => p.NumFmt = value); } }
	}

	/// <summary>A named paragraph style: character attributes plus paragraph and list format.</summary>
	public class ParagraphStyle
	{
		private string m_strName;
		internal ParaInfo m_pi = new ParaInfo();
		internal TextControl m_tc;
		private ParagraphFormat m_pf;
		private ListFormat m_lf;

		/// <summary>New, detached style.</summary>
		public ParagraphStyle(string name)
		{
			m_strName = name;
			m_pi.Style = name;
			m_pf = new ParagraphFormat(new ParaAccess(null, m_pi));
			m_lf = new ListFormat(new ParaAccess(null, m_pi));
			FontName = "Arial";
			FontSize = 240;
			ForeColor = Color.Black;
		}

		/// <summary>Name (case-sensitive); a rename keeps the paragraphs that use the style.</summary>
		public string Name
		{
			get { return m_strName; }
			set
			{
				if (m_tc != null)
					m_tc.m_lstPara.ForEach(p => { if (p.Style == m_strName) p.Style = value; });
				m_pi.Style = value;
				m_strName = value;
			}
		}
		/// <summary>Font name; null keeps the font of the text.</summary>
		public string FontName { get; set; }
		/// <summary>Font size in twips.</summary>
		public int FontSize { get; set; }
		/// <summary>Bold.</summary>
		public bool Bold { get; set; }
		/// <summary>Italic.</summary>
		public bool Italic { get; set; }
		/// <summary>Strikeout.</summary>
		public bool Strikeout { get; set; }
		/// <summary>Underline.</summary>
		public FontUnderlineStyle Underline { get; set; }
		/// <summary>Text colour.</summary>
		public Color ForeColor { get; set; }
		/// <summary>Paragraph format (the same object every time).</summary>
		public ParagraphFormat ParagraphFormat { get { return m_pf; } }
		/// <summary>List format (the same object every time).</summary>
		public ListFormat ListFormat { get { return m_lf; } }

		/// <summary>Re-applies the style to every paragraph that uses it.</summary>
		public void Apply()
		{
			if (m_tc != null)
				m_tc.ApplyStyle(this, 0, m_tc.m_lstPara.Count - 1, true);
		}

		internal CharFmt Map(CharFmt cf)
		{
			FontStyle style = (Bold ? FontStyle.Bold : 0) | (Italic ? FontStyle.Italic : 0) | (Strikeout ? FontStyle.Strikeout : 0);
			return cf.With(FontName, FontSize, style, (cf.Ul & ~3) | (int)Underline, ForeColor.ToArgb());
		}
	}

	/// <summary>The paragraph styles of a TextControl, in the order they were added.</summary>
	public class ParagraphStyleCollection : IEnumerable
	{
		internal List<ParagraphStyle> m_lst = new List<ParagraphStyle>();
		private TextControl m_tc;

		internal ParagraphStyleCollection(TextControl tc) { m_tc = tc; }

		/// <summary>Adds a style; false when the name is taken.</summary>
		public bool Add(ParagraphStyle style)
		{
			if (style == null || GetItem(style.Name) != null)
				return false;
			style.m_tc = m_tc;
			m_lst.Add(style);
			return true;
		}

		/// <summary>The style with this name, or null.</summary>
		public ParagraphStyle GetItem(string name)
		{
			return m_lst.Find(s => s.Name == name);
		}

		/// <summary>Removes a style; false for the default style, styles in use and unknown names.</summary>
		public bool Remove(string name)
		{
			ParagraphStyle style = GetItem(name);
			if (style == null || style == m_lst[0] || m_tc.m_lstPara.Exists(p => p.Style == name))
				return false;
			style.m_tc = null;
			return m_lst.Remove(style);
		}

		/// <summary>Enumerates a snapshot of the styles.</summary>
		public IEnumerator GetEnumerator()
		{
			return m_lst.ToArray().GetEnumerator();
		}
	}
}
