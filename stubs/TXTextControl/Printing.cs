// Stand-in for TX Text Control (commercial, not available here): pagination, printing through a
// PrintDocument, headers and footers with page numbers. The document is laid out in points on
// pages of PageSize minus PageMargins; the same layout gives Pages, the page of the caret, the
// printed pages and the PDF export.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace TXTextControl
{
	#region Layout
	/// <summary>A piece of text placed on a line (points from the left of the text area).</summary>
	internal sealed class LItem
	{
		internal string Text;
		internal CharFmt Fmt;
		internal float X, Width;
		internal int Pos;
	}

	/// <summary>A laid-out line (points from the top of the text area).</summary>
	internal sealed class LLine
	{
		internal float Y, Height, TextHeight, MarkerX;
		internal int Start;
		internal string Marker;
		internal CharFmt MarkerFmt;
		internal List<LItem> Items = new List<LItem>();
	}

	/// <summary>The pages of a document.</summary>
	internal sealed class PageLayout
	{
		internal List<List<LLine>> Pages = new List<List<LLine>>();
		internal int Version;
		private static Graphics s_g;
		private static readonly StringFormat s_fmt;
		private static readonly Dictionary<CharFmt, Dictionary<string, float>> s_dicWidth = new Dictionary<CharFmt, Dictionary<string, float>>();

		static PageLayout()
		{
			s_fmt = (StringFormat)StringFormat.GenericTypographic.Clone();
			s_fmt.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
		}

		internal static StringFormat Format { get { return s_fmt; } }

		internal static float Pt(int intTwips) { return intTwips / 20f; }

		internal static float Height(CharFmt cf)
		{
			return cf.GetFont(100).SizeInPoints * 1.2f;
		}

		internal static float Width(string str, CharFmt cf)
		{
			lock (s_dicWidth)
			{
				Dictionary<string, float> dic;
				float flt;
				if (!s_dicWidth.TryGetValue(cf, out dic))
					s_dicWidth[cf] = dic = new Dictionary<string, float>();
				if (!dic.TryGetValue(str, out flt))
				{
					if (s_g == null)
						s_g = Graphics.FromImage(new Bitmap(1, 1));
					dic[str] = flt = s_g.MeasureString(str, cf.GetFont(100), PointF.Empty, s_fmt).Width * 72f / s_g.DpiX;
				}
				return flt;
			}
		}

		/// <summary>Lays out text with its formats and paragraphs; fltHeight 0 means one endless page.</summary>
		internal static PageLayout Build(string strText, List<CharFmt> lstFmt, List<ParaInfo> lstPara, float fltWidth, float fltHeight)
		{
			PageLayout lay = new PageLayout();
			List<LLine> page = new List<LLine>();
			lay.Pages.Add(page);
			string[] astrMarkers = TextControl.ListMarkers(lstPara);
			float y = 0;
			int intPos = 0;
			for (int k = 0; k < lstPara.Count && intPos <= strText.Length; k++)
			{
				ParaInfo pi = lstPara[k];
				int intEnd = strText.IndexOf('\n', intPos);
				if (intEnd < 0)
					intEnd = strText.Length;
				if (pi.BreakBefore && page.Count > 0 && fltHeight > 0)
				{
					lay.Pages.Add(page = new List<LLine>());
					y = 0;
				}
				float fltLeft = Pt(pi.Left + (pi.List != ListType.None ? pi.ListIndent + 360 : 0)), fltAvail = fltWidth - fltLeft - Pt(pi.Right);
				List<LLine> lstLines = BreakLines(strText, lstFmt, pi, intPos, intEnd, fltAvail, fltLeft);
				if (astrMarkers[k] != null)
				{
					lstLines[0].Marker = astrMarkers[k];
					lstLines[0].MarkerFmt = lstFmt.Count == 0 ? null : lstFmt[Math.Min(intPos, lstFmt.Count - 1)].With(intUl: 0, intBack: 0);
					lstLines[0].MarkerX = Math.Max(0, fltLeft - Pt(360));
				}
				float fltParaHeight = 0;
				foreach (LLine line in lstLines)
					fltParaHeight += line.Height;
				if (fltHeight > 0 && pi.KeepLines && page.Count > 0 && y + fltParaHeight > fltHeight && fltParaHeight <= fltHeight)
				{
					lay.Pages.Add(page = new List<LLine>());
					y = 0;
				}
				y += page.Count > 0 ? Pt(pi.Top) : 0;
				foreach (LLine line in lstLines)
				{
					if (fltHeight > 0 && page.Count > 0 && y + line.Height > fltHeight)
					{
						lay.Pages.Add(page = new List<LLine>());
						y = 0;
					}
					line.Y = y;
					y += line.Height;
					page.Add(line);
					LItem last = line.Items.Count > 0 ? line.Items[line.Items.Count - 1] : null;
					if (last != null && last.Text == "\f" && fltHeight > 0)
					{
						lay.Pages.Add(page = new List<LLine>());
						y = 0;
					}
				}
				y += Pt(pi.Bottom);
				intPos = intEnd + 1;
			}
			return lay;
		}

		/// <summary>Breaks one paragraph into lines: words fill a line, tabs go to the tab stops, '\f' ends the line.</summary>
		private static List<LLine> BreakLines(string strText, List<CharFmt> lstFmt, ParaInfo pi, int intStart, int intEnd, float fltAvail, float fltLeft)
		{
			List<LItem> lstItems = new List<LItem>();
			for (int i = intStart; i < intEnd; )
			{
				int j = i + 1;
				if (strText[i] != '\t' && strText[i] != '\f')
				{
					while (j < intEnd && lstFmt[j] == lstFmt[i] && strText[j] != '\t' && strText[j] != '\f' && !(strText[j - 1] == ' ' && strText[j] != ' '))
						j++;
				}
				string str = strText.Substring(i, j - i);
				lstItems.Add(new LItem { Text = str, Fmt = lstFmt[i], Pos = i, Width = str == "\t" || str == "\f" ? 0 : Width(str, lstFmt[i]) });
				i = j;
			}
			List<LLine> lstLines = new List<LLine>();
			LLine line = new LLine { Start = intStart };
			float x = 0;
			for (int n = 0; n < lstItems.Count; n++)
			{
				LItem item = lstItems[n];
				float fltLineAvail = fltAvail - (lstLines.Count > 0 ? Pt(pi.Hanging) : 0);
				if (item.Text == "\t")
				{
					float fltRest = 0;
					for (int m = n + 1; m < lstItems.Count && lstItems[m].Text != "\t"; m++)
						fltRest += lstItems[m].Width;
					x = NextTab(pi, x, fltRest);
				}
				else if (x + item.Width > fltLineAvail && line.Items.Count > 0 && item.Text.Trim().Length > 0)
				{
					FinishLine(line, pi, lstLines, fltLineAvail, fltLeft, false);
					line = new LLine { Start = item.Pos };
					x = 0;
				}
				item.X = x;
				x += item.Width;
				line.Items.Add(item);
				if (item.Text == "\f" && n < lstItems.Count - 1)
				{
					FinishLine(line, pi, lstLines, fltLineAvail, fltLeft, true);
					line = new LLine { Start = item.Pos + 1 };
					x = 0;
				}
			}
			FinishLine(line, pi, lstLines, fltAvail - (lstLines.Count > 0 ? Pt(pi.Hanging) : 0), fltLeft, true);
			if (line.Items.Count == 0)
				line.TextHeight = Height(intStart < lstFmt.Count ? lstFmt[intStart] : intStart > 0 ? lstFmt[intStart - 1] : CharFmt.Get("Arial", 240, FontStyle.Regular, 0, 0, 0));
			line.Height = line.TextHeight * Math.Max(50, pi.LineSpacing) / 100f;
			return lstLines;
		}

		private static float NextTab(ParaInfo pi, float x, float fltRest)
		{
			if (pi.Tabs != null)
			{
				for (int t = 0; t < pi.Tabs.Length; t++)
				{
					float fltStop = Pt(pi.Tabs[t]);
					TabType type = pi.TabTypes != null && t < pi.TabTypes.Length ? pi.TabTypes[t] : TabType.LeftAligned;
					float fltX = type == TabType.CenterAligned ? fltStop - fltRest / 2 : type == TabType.RightAligned ? fltStop - fltRest : fltStop;
					if (pi.Tabs[t] > 0 && fltX > x)
						return fltX;
				}
			}
			return (float)Math.Floor(x / 36f + 1) * 36f;
		}

		private static void FinishLine(LLine line, ParaInfo pi, List<LLine> lstLines, float fltAvail, float fltLeft, bool blnLast)
		{
			float fltUsed = 0, fltIndent = fltLeft + (lstLines.Count > 0 ? Pt(pi.Hanging) : 0);
			bool blnTabs = false;
			foreach (LItem item in line.Items)
			{
				fltUsed = Math.Max(fltUsed, item.X + Width(item.Text.TrimEnd(' ', '\f'), item.Fmt));
				line.TextHeight = Math.Max(line.TextHeight, Height(item.Fmt));
				blnTabs |= item.Text == "\t";
			}
			float fltExtra = Math.Max(0, fltAvail - fltUsed);
			for (int n = 0; n < line.Items.Count; n++)
			{
				LItem item = line.Items[n];
				if (!blnTabs && pi.Align == HorizontalAlignment.Center)
					item.X += fltExtra / 2;
				else if (!blnTabs && pi.Align == HorizontalAlignment.Right)
					item.X += fltExtra;
				else if (!blnTabs && pi.Align == HorizontalAlignment.Justify && !blnLast && line.Items.Count > 1)
					item.X += fltExtra * n / (line.Items.Count - 1);
				item.X += fltIndent;
			}
			line.Height = line.TextHeight * Math.Max(50, pi.LineSpacing) / 100f;
			lstLines.Add(line);
		}

		/// <summary>1-based page, line on the page and column of a text position.</summary>
		internal void Locate(int intPos, out int intPage, out int intLine, out int intColumn)
		{
			intPage = intLine = intColumn = 1;
			for (int p = 0; p < Pages.Count; p++)
				for (int l = 0; l < Pages[p].Count; l++)
					if (Pages[p][l].Start <= intPos)
					{
						intPage = p + 1;
						intLine = l + 1;
						intColumn = intPos - Pages[p][l].Start + 1;
					}
		}

		/// <summary>Text position of the start of a 1-based page.</summary>
		internal int PageStart(int intPage)
		{
			List<LLine> page = Pages[Math.Max(0, Math.Min(intPage, Pages.Count) - 1)];
			return page.Count > 0 ? page[0].Start : 0;
		}
	}

	/// <summary>A piece of text to draw on a page, in points from the page corner.</summary>
	internal sealed class PItem
	{
		internal string Text;
		internal CharFmt Fmt;
		internal float X, Y, Width, Height;
	}
	#endregion

	public partial class TextControl
	{
		#region Layout and printing
		private PageLayout m_layout;
		private Dictionary<PrintDocument, int> m_dicPrinting = new Dictionary<PrintDocument, int>();

		/// <summary>The layout of the document, rebuilt after changes.</summary>
		internal PageLayout GetLayout()
		{
			if (m_layout == null || m_layout.Version != m_intVersion)
			{
				m_layout = PageLayout.Build(m_strText, m_lstFmt, m_lstPara, (m_sizePage.Width - m_margins.Left - m_margins.Right) * 0.72f,
					(m_sizePage.Height - m_margins.Top - m_margins.Bottom) * 0.72f);
				m_layout.Version = m_intVersion;
			}
			return m_layout;
		}

		/// <summary>Prints the pages (From/ToPage when a range is chosen) with headers and footers through the document.</summary>
		public void Print(PrintDocument document)
		{
			if (!m_dicPrinting.ContainsKey(document))
			{
				document.BeginPrint += (s, e) =>
				{
					m_dicPrinting[document] = document.PrinterSettings.PrintRange == PrintRange.SomePages ? Math.Max(0, document.PrinterSettings.FromPage - 1) : 0;
				};
				document.PrintPage += PrintPageHandler;
			}
			m_dicPrinting[document] = 0;
			document.Print();
		}

		private void PrintPageHandler(object sender, PrintPageEventArgs e)
		{
			PrintDocument document = (PrintDocument)sender;
			PageLayout lay = GetLayout();
			int intPage = m_dicPrinting[document];
			int intLast = document.PrinterSettings.PrintRange == PrintRange.SomePages ? Math.Min(document.PrinterSettings.ToPage, lay.Pages.Count) : lay.Pages.Count;
			Graphics g = e.Graphics;
			// Points to page units, done by hand: libgdiplus places text in device units whatever the
			// PageUnit, points on the printer (where shapes are then drawn in points too, and a font
			// sized in points would come out 96/72 too large) and hundredths of an inch in the preview.
			bool blnPrinter = !document.PrintController.IsPreview;
			if (blnPrinter)
				g.PageUnit = GraphicsUnit.Point;
			GraphicsUnit unit = g.PageUnit;
			float k = unit == GraphicsUnit.Pixel ? g.DpiX / 72f : unit == GraphicsUnit.Point ? 1f : unit == GraphicsUnit.Inch ? 1 / 72f
				: unit == GraphicsUnit.Document ? 300 / 72f : unit == GraphicsUnit.Millimeter ? 25.4f / 72 : 100 / 72f;
			float dx = e.PageSettings.HardMarginX * 0.72f, dy = e.PageSettings.HardMarginY * 0.72f;
			if (intPage < lay.Pages.Count)
			{
				foreach (PItem item in PageItems(lay, intPage))
				{
					float x = (item.X - dx) * k, y = (item.Y - dy) * k, w = item.Width * k, fltBase = y + item.Height * 0.9f * k;
					if (item.Fmt.Back != 0)
						using (Brush brush = new SolidBrush(item.Fmt.BackColor))
							g.FillRectangle(brush, x, y, w, item.Height * k);
					Font font = item.Fmt.GetFont(100);
					using (Font fontDevice = blnPrinter ? new Font(font.FontFamily, font.SizeInPoints, font.Style, GraphicsUnit.Pixel) : null)
					using (Brush brush = new SolidBrush(item.Fmt.ForeColor))
						g.DrawString(item.Text, fontDevice ?? font, brush, x, y, PageLayout.Format);
					if ((item.Fmt.Ul & 2) != 0)
						g.DrawLine(Pens.Black, x, fltBase + 1.5f * k, x + w, fltBase + 1.5f * k);
					for (float f = 0; (item.Fmt.Ul & 0x10000) != 0 && f < item.Width; f += 2)
						g.DrawLine(Pens.Red, x + f * k, fltBase + f % 4 / 2 * k, x + (f + 2) * k, fltBase + (1 - f % 4 / 2) * k);
				}
			}
			m_dicPrinting[document] = ++intPage;
			e.HasMorePages = intPage < intLast;
		}

		/// <summary>What to draw on one page: header, body lines with list markers, footer.</summary>
		internal List<PItem> PageItems(PageLayout lay, int intPage)
		{
			List<PItem> lst = new List<PItem>();
			float fltLeft = m_margins.Left * 0.72f, fltTop = m_margins.Top * 0.72f;
			AddLines(lst, lay.Pages[intPage], fltLeft, fltTop);
			HeaderFooter hdr = m_hf.For(intPage == 0, HeaderFooterType.FirstPageHeader, HeaderFooterType.Header);
			HeaderFooter ftr = m_hf.For(intPage == 0, HeaderFooterType.FirstPageFooter, HeaderFooterType.Footer);
			float fltWidth = (m_sizePage.Width - m_margins.Left - m_margins.Right) * 0.72f;
			if (hdr != null)
			{
				List<LLine> lines = hdr.Lay(intPage + 1, fltWidth);
				AddLines(lst, lines, fltLeft, Math.Max(0, fltTop - 6 - Bottom(lines)));
			}
			if (ftr != null)
				AddLines(lst, ftr.Lay(intPage + 1, fltWidth), fltLeft, (m_sizePage.Height - m_margins.Bottom) * 0.72f + 6);
			return lst;
		}

		private static float Bottom(List<LLine> lines)
		{
			return lines.Count == 0 ? 0 : lines[lines.Count - 1].Y + lines[lines.Count - 1].Height;
		}

		private static void AddLines(List<PItem> lst, List<LLine> lines, float x, float y)
		{
			foreach (LLine line in lines)
			{
				if (line.Marker != null && line.MarkerFmt != null)
					lst.Add(new PItem { Text = line.Marker, Fmt = line.MarkerFmt, X = x + line.MarkerX, Y = y + line.Y, Width = PageLayout.Width(line.Marker, line.MarkerFmt), Height = PageLayout.Height(line.MarkerFmt) });
				foreach (LItem item in line.Items)
				{
					string str = item.Text.TrimEnd('\f');
					if (str.Length > 0 && str != "\t")
						lst.Add(new PItem { Text = str, Fmt = item.Fmt, X = x + item.X, Y = y + line.Y + line.TextHeight - PageLayout.Height(item.Fmt), Width = item.Width, Height = PageLayout.Height(item.Fmt) });
				}
			}
		}
		#endregion
	}

	#region Headers and footers
	/// <summary>The headers and footers of a document.</summary>
	public class HeaderFooterCollection
	{
		private Dictionary<HeaderFooterType, HeaderFooter> m_dic = new Dictionary<HeaderFooterType, HeaderFooter>();

		internal HeaderFooterCollection() { }

		/// <summary>Header/footer options (only None is used; kept as state).</summary>
		public HeaderFooterStyles Styles { set { } }

		/// <summary>Creates an empty header or footer of a kind.</summary>
		public void Add(HeaderFooterType type)
		{
			if (!m_dic.ContainsKey(type))
				m_dic[type] = new HeaderFooter();
		}

		/// <summary>The header or footer of a kind, or null.</summary>
		public HeaderFooter GetItem(HeaderFooterType type)
		{
			HeaderFooter hf;
			return m_dic.TryGetValue(type, out hf) ? hf : null;
		}

		/// <summary>The header or footer of a page: on the first page the first-page kind when it exists.</summary>
		internal HeaderFooter For(bool blnFirstPage, HeaderFooterType typeFirst, HeaderFooterType type)
		{
			return (blnFirstPage ? GetItem(typeFirst) : null) ?? GetItem(type);
		}
	}

	/// <summary>A header or footer: a small text of its own with its own selection.</summary>
	public class HeaderFooter
	{
		private TextControl m_tc = new TextControl();
		private PageNumberFieldCollection m_pages;

		internal HeaderFooter() { m_pages = new PageNumberFieldCollection(m_tc); }

		/// <summary>The selection inside the header or footer.</summary>
		public Selection Selection { get { return m_tc.Selection; } }
		/// <summary>Its characters.</summary>
		public TextCharCollection TextChars { get { return m_tc.TextChars; } }
		/// <summary>Its page-number fields.</summary>
		public PageNumberFieldCollection PageNumberFields { get { return m_pages; } }

		/// <summary>Lays out the text with the page-number fields showing a page number.</summary>
		internal List<LLine> Lay(int intPage, float fltWidth)
		{
			if (m_tc.Len == 0)
				return new List<LLine>();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			List<CharFmt> lstFmt = new List<CharFmt>();
			List<TextField> lstFields = m_pages.Items();
			for (int i = 0; i < m_tc.Len; i++)
			{
				TextField fld = lstFields.Find(f => f.m_span.Start == i);
				if (fld != null && fld.m_span.Length > 0)
				{
					PageNumberField pnf = (PageNumberField)fld;
					string str = TextControl.FormatNumber(pnf.m_intStart + intPage - 1, pnf.m_fmt);
					sb.Append(str);
					for (int j = 0; j < str.Length; j++)
						lstFmt.Add(m_tc.m_lstFmt[i]);
					i += fld.m_span.Length - 1;
					continue;
				}
				sb.Append(m_tc.m_strText[i]);
				lstFmt.Add(m_tc.m_lstFmt[i]);
			}
			return PageLayout.Build(sb.ToString(), lstFmt, m_tc.m_lstPara, fltWidth, 0).Pages[0];
		}
	}
	#endregion
}
