// Stand-in for TX Text Control (commercial, not available here): loading and saving. RTF is read
// and written by the stand-in itself (Mono's RichTextBox loses highlights, justify, spacing and
// page setup); plain text is read with BOM detection; HTML becomes text with hypertext links;
// PDF is written as paginated text and only such PDFs are read back.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace TXTextControl
{
	/// <summary>A document read from a file or string, before it goes into a control.</summary>
	internal sealed class DocData
	{
		internal StringBuilder Text = new StringBuilder();
		internal List<CharFmt> Fmts = new List<CharFmt>();
		internal List<ParaInfo> Paras = new List<ParaInfo>();
		internal Size PageSize = TextControl.DefaultPageSize;
		internal PageMargins Margins = new PageMargins(100, 100, 100, 100);
		internal List<HypertextLink> Links = new List<HypertextLink>();

		internal void Add(string str, CharFmt cf)
		{
			foreach (char c in str)
			{
				if (c == '\n')
					Paras.Add(new ParaInfo { Style = TextControl.DefaultStyleName });
				Text.Append(c);
				Fmts.Add(cf);
			}
		}

		internal static DocData FromText(string str, CharFmt cf)
		{
			DocData d = new DocData();
			d.Add(TextControl.Norm(str), cf);
			d.Paras.Add(new ParaInfo { Style = TextControl.DefaultStyleName });
			return d;
		}
	}

	public partial class TextControl
	{
		#region Load and save
		/// <summary>Loads a file (RTF, .doc saved as RTF, PlainAnsiText in the ANSI code page, PlainText with BOM detection, PDF written by this control).</summary>
		public void Load(string path, StreamType type, LoadSettings settings)
		{
			byte[] ab = File.ReadAllBytes(path);
			Ui(() =>
			{
				DocData d;
				string str = Latin1.GetString(ab);
				// Binary .doc content is refused in this stub, and only RTF text is accepted for
				// StreamType.MSWord, whereas TX Text Control's MSWord filter reads binary Word
				// documents.
				if (type == StreamType.AdobePDF)
					d = ReadPdf(str);
				else if ((type == StreamType.RichTextFormat || type == StreamType.MSWord) && str.StartsWith("{\\rtf"))
					d = ParseRtf(str);
				else if (type == StreamType.MSWord)
					throw new NotSupportedException("Only Word documents saved as RTF can be opened.");
				else if (type == StreamType.PlainAnsiText)
					d = DocData.FromText(Ansi.GetString(ab), DefaultFmt);
				else
					d = DocData.FromText(DecodeText(ab), DefaultFmt);
				LoadDoc(d, settings);
				return 0;
			});
		}

		/// <summary>Loads a document from a string (RTF, HTML or plain text; "" clears).</summary>
		public void Load(string data, StringStreamType type)
		{
			Load(data, type, null);
		}

		/// <summary>Loads a document from a string and reports its page setup.</summary>
		public void Load(string data, StringStreamType type, LoadSettings settings)
		{
			data = data ?? string.Empty;
			Ui(() =>
			{
				LoadDoc(type == StringStreamType.RichTextFormat && data.StartsWith("{\\rtf") ? ParseRtf(data)
					: type == StringStreamType.HTMLFormat ? ParseHtml(data) : DocData.FromText(data, DefaultFmt), settings);
				return 0;
			});
		}

		/// <summary>Saves to a file: RTF (also for .doc), PDF, PlainAnsiText as Windows-1252, PlainText as UTF-16.</summary>
		public void Save(string path, StreamType type)
		{
			byte[] ab = Ui(() =>
			{
				switch (type)
				{
					case StreamType.RichTextFormat:
					// For StreamType.MSWord this stub writes the same RTF text as for
					// RichTextFormat, whereas TX Text Control writes a binary Word document for
					// that stream type.
					case StreamType.MSWord:
						return Encoding.ASCII.GetBytes(WriteRtf(0, Len));
					case StreamType.AdobePDF:
						return Latin1.GetBytes(WritePdf());
					case StreamType.PlainAnsiText:
						return Ansi.GetBytes(m_strText.Replace("\n", "\r\n"));
					default:
						return Concat(Encoding.Unicode.GetPreamble(), Encoding.Unicode.GetBytes(m_strText.Replace("\n", "\r\n")));
				}
			});
			File.WriteAllBytes(path, ab);
		}

		/// <summary>The whole document as an RTF (or plain text) string.</summary>
		public void Save(out string data, StringStreamType type)
		{
			data = Ui(() => type == StringStreamType.RichTextFormat ? WriteRtf(0, Len) : m_strText);
		}

		private void LoadDoc(DocData d, LoadSettings ls)
		{
			SetDocument(d.Text.ToString(), d.Fmts, d.Paras);
			foreach (HypertextLink link in d.Links)
			{
				link.m_tc = this;
				m_lstSpans.Add(link.m_span);
			}
			if (ls != null)
			{
				ls.m_size = d.PageSize;
				ls.m_margins = d.Margins;
			}
		}

		/// <summary>Inserts RTF at the selection with its formats and paragraph attributes.</summary>
		internal void InsertRtf(string strRtf)
		{
			DocData d = ParseRtf(strRtf);
			string str = d.Text.ToString();
			int intPos = SelectionStart, k = ParaIndex(intPos);
			bool blnParaStart = intPos == 0 || m_strText[intPos - 1] == '\n';
			Edit(intPos, SelectionLength, str, null);
			for (int i = 0; i < str.Length; i++)
				m_lstFmt[intPos + i] = d.Fmts[i];
			for (int j = blnParaStart ? 0 : 1; j < d.Paras.Count; j++)
				m_lstPara[k + j] = d.Paras[j];
			Push(intPos, str.Length);
			PushParas(k, k + d.Paras.Count - 1, true);
			m_intBusy++;
			base.Select(intPos + str.Length, 0);
			m_intBusy--;
		}

		private static Encoding Latin1 { get { return Encoding.GetEncoding(28591); } }

		private static Encoding Ansi
		{
			get
			{
				try
				{
					return Encoding.GetEncoding(1252);
				}
				catch (Exception)
				{
					return Latin1;
				}
			}
		}

		private static byte[] Concat(byte[] ab1, byte[] ab2)
		{
			byte[] ab = new byte[ab1.Length + ab2.Length];
			ab1.CopyTo(ab, 0);
			ab2.CopyTo(ab, ab1.Length);
			return ab;
		}

		/// <summary>Decodes plain text: UTF-8/UTF-16 by their BOM, else Windows-1252.</summary>
		private static string DecodeText(byte[] ab)
		{
			if (ab.Length >= 3 && ab[0] == 0xEF && ab[1] == 0xBB && ab[2] == 0xBF)
				return Encoding.UTF8.GetString(ab, 3, ab.Length - 3);
			if (ab.Length >= 2 && ab[0] == 0xFF && ab[1] == 0xFE)
				return Encoding.Unicode.GetString(ab, 2, ab.Length - 2);
			if (ab.Length >= 2 && ab[0] == 0xFE && ab[1] == 0xFF)
				return Encoding.BigEndianUnicode.GetString(ab, 2, ab.Length - 2);
			return Ansi.GetString(ab);
		}
		#endregion

		#region RTF
		/// <summary>Writes a range as RTF with page setup, character formats and paragraph attributes.</summary>
		internal string WriteRtf(int intStart, int intLen)
		{
			List<string> lstFonts = new List<string> { DefaultFmt.Name };
			List<int> lstColors = new List<int>();
			for (int i = intStart; i < intStart + intLen; i++)
			{
				CharFmt cf = m_lstFmt[i];
				if (!lstFonts.Contains(cf.Name))
					lstFonts.Add(cf.Name);
				foreach (int intColor in new int[] { cf.Fore, cf.Back })
					if (intColor != 0 && !lstColors.Contains(intColor))
						lstColors.Add(intColor);
			}
			StringBuilder sb = new StringBuilder("{\\rtf1\\ansi\\ansicpg1252\\deff0{\\fonttbl");
			for (int i = 0; i < lstFonts.Count; i++)
				sb.AppendFormat("{{\\f{0}\\fnil {1};}}", i, Escape(lstFonts[i]));
			sb.Append("}{\\colortbl;");
			foreach (int intColor in lstColors)
			{
				Color color = Color.FromArgb(intColor);
				sb.AppendFormat("\\red{0}\\green{1}\\blue{2};", color.R, color.G, color.B);
			}
			sb.AppendFormat("}}\\paperw{0}\\paperh{1}\\margl{2}\\margr{3}\\margt{4}\\margb{5}\r\n", Tw(m_sizePage.Width), Tw(m_sizePage.Height),
				Tw(m_margins.Left), Tw(m_margins.Right), Tw(m_margins.Top), Tw(m_margins.Bottom));
			int k = ParaIndex(intStart);
			CharFmt cfCur = null;
			WritePara(sb, m_lstPara[k]);
			for (int i = intStart; i < intStart + intLen; i++)
			{
				char c = m_strText[i];
				if (c == '\n')
				{
					sb.Append("\\par\r\n");
					WritePara(sb, m_lstPara[++k]);
					continue;
				}
				CharFmt cf = m_lstFmt[i];
				if (cf != cfCur)
				{
					cfCur = cf;
					sb.AppendFormat("\\plain\\f{0}\\fs{1}", lstFonts.IndexOf(cf.Name), cf.Size / 10);
					sb.Append((cf.Style & FontStyle.Bold) != 0 ? "\\b" : "").Append((cf.Style & FontStyle.Italic) != 0 ? "\\i" : "");
					sb.Append((cf.Style & FontStyle.Strikeout) != 0 ? "\\strike" : "");
					sb.Append((cf.Ul & 0x10000) != 0 ? "\\ulwave" : (cf.Ul & 2) != 0 ? "\\uldb" : (cf.Ul & 1) != 0 ? "\\ul" : "");
					if (cf.Fore != 0)
						sb.Append("\\cf").Append(lstColors.IndexOf(cf.Fore) + 1);
					if (cf.Back != 0)
						sb.Append("\\highlight").Append(lstColors.IndexOf(cf.Back) + 1);
					sb.Append(' ');
				}
				sb.Append(c == '\t' ? "\\tab " : c == '\f' ? "\\page " : Escape(c.ToString()));
			}
			return sb.Append('}').ToString();
		}

		private static void WritePara(StringBuilder sb, ParaInfo pi)
		{
			sb.Append("\\pard").Append(pi.Align == HorizontalAlignment.Center ? "\\qc" : pi.Align == HorizontalAlignment.Right ? "\\qr"
				: pi.Align == HorizontalAlignment.Justify ? "\\qj" : "\\ql");
			sb.AppendFormat("\\li{0}\\fi{1}\\ri{2}\\sb{3}\\sa{4}", pi.Left + pi.Hanging, -pi.Hanging, pi.Right, pi.Top, pi.Bottom);
			if (pi.LineSpacing != 100)
				sb.AppendFormat("\\sl{0}\\slmult1", pi.LineSpacing * 240 / 100);
			sb.Append(pi.KeepLines ? "\\keep" : "").Append(pi.KeepNext ? "\\keepn" : "").Append(pi.BreakBefore ? "\\pagebb" : "");
			for (int t = 0; pi.Tabs != null && t < pi.Tabs.Length; t++)
			{
				TabType type = pi.TabTypes != null && t < pi.TabTypes.Length ? pi.TabTypes[t] : TabType.LeftAligned;
				if (pi.Tabs[t] > 0)
					sb.Append(type == TabType.CenterAligned ? "\\tqc" : type == TabType.RightAligned ? "\\tqr" : "").Append("\\tx").Append(pi.Tabs[t]);
			}
			sb.Append("{\\*\\txpara ").Append(Escape(pi.Extra())).Append('}');
		}

		private static int Tw(int intHundredths)
		{
			return (int)Math.Round(intHundredths * 14.4);
		}

		private static string Escape(string str)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in str)
			{
				if (c == '\\' || c == '{' || c == '}')
					sb.Append('\\').Append(c);
				else if (c < 32 || c > 126)
					sb.Append("\\u").Append((short)c).Append('?');
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		private sealed class RtfState
		{
			internal int Font = -1, Size = 24, Ul, Fore, Back;
			internal bool Bold, Italic, Strike;
			internal RtfState Clone() { return (RtfState)MemberwiseClone(); }
		}

		/// <summary>Reads RTF: text, fonts, colours, character and paragraph attributes, page setup.</summary>
		internal DocData ParseRtf(string strRtf)
		{
			DocData d = new DocData();
			Dictionary<int, string> dicFonts = new Dictionary<int, string>();
			List<int> lstColors = new List<int>();
			Stack<RtfState> stack = new Stack<RtfState>();
			RtfState st = new RtfState();
			ParaInfo pi = new ParaInfo { Style = DefaultStyleName };
			List<int> lstTabs = new List<int>();
			List<TabType> lstTabTypes = new List<TabType>();
			TabType tabType = TabType.LeftAligned;
			int intDeff = 0, intUc = 1, intSkip = 0, intLi = 0, intFi = 0, intSl = 0, intSlMult = 0, i = 0, n = strRtf.Length;
			bool blnGroupStart = false;
			CharFmt cf = null;
			Encoding ansi = Ansi;
			Action<char> emit = c =>
			{
				if (intSkip > 0)
				{
					intSkip--;
					return;
				}
				if (cf == null)
				{
					string strFont;
					if (!dicFonts.TryGetValue(st.Font < 0 ? intDeff : st.Font, out strFont))
						strFont = DefaultFmt.Name;
					cf = CharFmt.Get(strFont, st.Size * 10, (st.Bold ? FontStyle.Bold : 0) | (st.Italic ? FontStyle.Italic : 0) | (st.Strike ? FontStyle.Strikeout : 0),
						st.Ul, st.Fore < lstColors.Count ? lstColors[st.Fore] : 0, st.Back < lstColors.Count ? lstColors[st.Back] : 0);
				}
				if (c == '\n')
				{
					pi.Left = intLi + intFi;
					pi.Hanging = -intFi;
					pi.LineSpacing = intSlMult == 1 && intSl > 0 ? (int)Math.Round(intSl * 100 / 240.0) : 100;
					pi.Tabs = lstTabs.ToArray();
					pi.TabTypes = lstTabTypes.ToArray();
					d.Paras.Add(pi.Clone());
				}
				d.Text.Append(c);
				d.Fmts.Add(cf);
			};
			while (i < n)
			{
				char c = strRtf[i++];
				if (c == '{' || c == '}')
				{
					if (c == '{')
						stack.Push(st.Clone());
					else if (stack.Count > 0)
						st = stack.Pop();
					blnGroupStart = c == '{';
					cf = null;
					continue;
				}
				if (c == '\r' || c == '\n')
					continue;
				if (c != '\\' || i >= n)
				{
					emit(c);
					blnGroupStart = false;
					continue;
				}
				c = strRtf[i++];
				if (!char.IsLetter(c))
				{
					if (c == '\'' && i + 2 <= n)
					{
						emit(ansi.GetString(new byte[] { byte.Parse(strRtf.Substring(i, 2), NumberStyles.HexNumber) })[0]);
						i += 2;
					}
					else if (c == '*')
					{
						int intEnd = GroupEnd(strRtf, i);
						string strGroup = strRtf.Substring(i, intEnd - i - 1).Trim();
						if (strGroup.StartsWith("\\txpara "))
							pi.SetExtra(Regex.Replace(strGroup.Substring(8), @"\\([\\{}])", "$1"));
						i = intEnd;
						st = stack.Pop();
					}
					else if (c == '~')
						emit('\u00A0');
					else if (c == '_')
						emit('-');
					else if (c == '\\' || c == '{' || c == '}')
						emit(c);
					else if (c == '\r' || c == '\n')
						emit('\n');
					blnGroupStart = false;
					continue;
				}
				int intWord = i - 1;
				while (i < n && char.IsLetter(strRtf[i]))
					i++;
				string strWord = strRtf.Substring(intWord, i - intWord);
				int intParam = i;
				if (i < n && (strRtf[i] == '-' || char.IsDigit(strRtf[i])))
					for (i++; i < n && char.IsDigit(strRtf[i]); i++)
					{
					}
				bool blnParam = i > intParam;
				long lng = blnParam ? long.Parse(strRtf.Substring(intParam, i - intParam)) : 1;
				int p = (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, lng));
				if (i < n && strRtf[i] == ' ')
					i++;
				if (blnGroupStart && Regex.IsMatch(strWord, "^(fonttbl|colortbl|stylesheet|info|pict|object|header[lrf]?|footer[lrf]?|footnote|pntext|listtext|pn|fldinst)$"))
				{
					int intEnd = GroupEnd(strRtf, i);
					string strGroup = strRtf.Substring(i, intEnd - i - 1);
					if (strWord == "fonttbl")
					{
						foreach (Match m in Regex.Matches(strGroup, @"\\f(\d+)([^;]*);"))
						{
							string strName = Regex.Replace(Regex.Replace(m.Groups[2].Value, @"\{[^{}]*\}", ""), @"\\[a-z]+-?\d* ?", "").Trim();
							dicFonts[int.Parse(m.Groups[1].Value)] = strName.Length > 0 ? strName : DefaultFmt.Name;
						}
					}
					else if (strWord == "colortbl")
					{
						string[] astr = strGroup.Split(';');
						for (int j = 0; j < astr.Length - 1; j++)
						{
							Match m = Regex.Match(astr[j], @"\\red(\d+)\\green(\d+)\\blue(\d+)");
							lstColors.Add(m.Success ? Color.FromArgb(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value)).ToArgb() : 0);
						}
					}
					i = intEnd;
					st = stack.Pop();
					blnGroupStart = false;
					continue;
				}
				blnGroupStart = false;
				switch (strWord)
				{
					case "par": case "line": case "sect": case "row": emit('\n'); break;
					case "page": emit('\f'); break;
					case "tab": case "cell": emit('\t'); break;
					case "emdash": emit('\u2014'); break;
					case "endash": emit('\u2013'); break;
					case "lquote": emit('\u2018'); break;
					case "rquote": emit('\u2019'); break;
					case "ldblquote": emit('\u201C'); break;
					case "rdblquote": emit('\u201D'); break;
					case "bullet": emit('\u2022'); break;
					case "u": emit((char)(p < 0 ? p + 65536 : p)); intSkip = intUc; break;
					case "uc": intUc = p; break;
					case "deff": intDeff = p; break;
					case "plain": st = new RtfState(); cf = null; break;
					case "f": st.Font = p; cf = null; break;
					case "fs": st.Size = p; cf = null; break;
					case "b": st.Bold = p != 0; cf = null; break;
					case "i": st.Italic = p != 0; cf = null; break;
					case "strike": st.Strike = p != 0; cf = null; break;
					case "ul": st.Ul = p != 0 ? 1 : 0; cf = null; break;
					case "uldb": st.Ul = 2; cf = null; break;
					case "ulwave": st.Ul = 0x10000; cf = null; break;
					case "ulnone": st.Ul = 0; cf = null; break;
					case "cf": st.Fore = p; cf = null; break;
					case "cb": case "highlight": st.Back = p; cf = null; break;
					case "pard":
						pi = new ParaInfo { Style = DefaultStyleName };
						intLi = intFi = intSl = intSlMult = 0;
						lstTabs.Clear();
						lstTabTypes.Clear();
						break;
					case "ql": pi.Align = HorizontalAlignment.Left; break;
					case "qc": pi.Align = HorizontalAlignment.Center; break;
					case "qr": pi.Align = HorizontalAlignment.Right; break;
					case "qj": pi.Align = HorizontalAlignment.Justify; break;
					case "li": intLi = p; break;
					case "fi": intFi = p; break;
					case "ri": pi.Right = p; break;
					case "sb": pi.Top = p; break;
					case "sa": pi.Bottom = p; break;
					case "sl": intSl = p; break;
					case "slmult": intSlMult = p; break;
					case "keep": pi.KeepLines = true; break;
					case "keepn": pi.KeepNext = true; break;
					case "pagebb": pi.BreakBefore = true; break;
					case "tqc": tabType = TabType.CenterAligned; break;
					case "tqr": tabType = TabType.RightAligned; break;
					case "tx": lstTabs.Add(p); lstTabTypes.Add(tabType); tabType = TabType.LeftAligned; break;
					case "paperw": d.PageSize.Width = (int)Math.Round(p / 14.4); break;
					case "paperh": d.PageSize.Height = (int)Math.Round(p / 14.4); break;
					case "margl": d.Margins.Left = (int)Math.Round(p / 14.4); break;
					case "margr": d.Margins.Right = (int)Math.Round(p / 14.4); break;
					case "margt": d.Margins.Top = (int)Math.Round(p / 14.4); break;
					case "margb": d.Margins.Bottom = (int)Math.Round(p / 14.4); break;
				}
			}
			intSkip = 0;
			emit('\n');
			d.Text.Length--;
			d.Fmts.RemoveAt(d.Fmts.Count - 1);
			if (d.Text.Length > 0 && d.Text[d.Text.Length - 1] == '\n')
			{
				d.Text.Length--;
				d.Fmts.RemoveAt(d.Fmts.Count - 1);
				d.Paras.RemoveAt(d.Paras.Count - 1);
			}
			return d;
		}

		/// <summary>Index just after the '}' closing the group whose content starts at i.</summary>
		private static int GroupEnd(string str, int i)
		{
			for (int intDepth = 1; i < str.Length; i++)
			{
				if (str[i] == '\\')
					i++;
				else if (str[i] == '{')
					intDepth++;
				else if (str[i] == '}' && --intDepth == 0)
					return i + 1;
			}
			return str.Length;
		}
		#endregion

		#region HTML and PDF
		/// <summary>Reads simple HTML: text, line breaks, bold, and links that become HypertextLinks.</summary>
		internal DocData ParseHtml(string strHtml)
		{
			DocData d = new DocData();
			// Every HTML run gets Arial at one fixed size, and only bold, line breaks and links
			// are taken from the markup, so this stub drops italics, fonts, colours and other
			// styling that TX Text Control's HTML import keeps.
			CharFmt cfText = CharFmt.Get("Arial", 200, FontStyle.Regular, 0, 0, 0), cfLink = cfText.With(intUl: 1, intFore: Color.Blue.ToArgb());
			bool blnBold = false;
			HypertextLink link = null;
			foreach (Match m in Regex.Matches(strHtml, @"<(/?)(\w+)([^>]*)>|([^<]+)", RegexOptions.Singleline))
			{
				string strTag = m.Groups[2].Value.ToLowerInvariant();
				bool blnClose = m.Groups[1].Length > 0;
				if (m.Groups[4].Success)
				{
					CharFmt cf = link != null ? cfLink : cfText;
					d.Add(WebUtility.HtmlDecode(Regex.Replace(m.Value, @"\s+", " ")), blnBold ? cf.With(style: FontStyle.Bold) : cf);
				}
				else if (strTag == "br" || (blnClose && (strTag == "p" || strTag == "div" || strTag == "li")))
					d.Add("\n", cfText);
				else if (strTag == "b" || strTag == "strong")
					blnBold = !blnClose;
				else if (strTag == "a" && !blnClose)
				{
					link = new HypertextLink { m_strTarget = WebUtility.HtmlDecode(Regex.Match(m.Groups[3].Value, "href\\s*=\\s*[\"']([^\"']*)").Groups[1].Value) };
					link.m_span = new Span { Start = d.Text.Length, Owner = link };
				}
				else if (strTag == "a" && link != null)
				{
					link.m_span.Length = d.Text.Length - link.m_span.Start;
					if (link.m_span.Length > 0)
						d.Links.Add(link);
					link = null;
				}
			}
			d.Paras.Add(new ParaInfo { Style = DefaultStyleName });
			return d;
		}

		/// <summary>Writes the laid-out pages (with headers and footers) as an uncompressed PDF with the standard Helvetica fonts.</summary>
		internal string WritePdf()
		{
			PageLayout lay = GetLayout();
			float fltW = m_sizePage.Width * 0.72f, fltH = m_sizePage.Height * 0.72f;
			List<string> lstObj = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null };
			// This stub draws all text in the four standard Helvetica fonts and maps each document
			// font onto them by bold and italic alone, so the document's own fonts are lost in the
			// PDF; TX Text Control's PDF export embeds the fonts the document uses.
			foreach (string strFont in new string[] { "Helvetica", "Helvetica-Bold", "Helvetica-Oblique", "Helvetica-BoldOblique" })
				lstObj.Add("<< /Type /Font /Subtype /Type1 /BaseFont /" + strFont + " /Encoding /WinAnsiEncoding >>");
			StringBuilder sbKids = new StringBuilder();
			for (int p = 0; p < lay.Pages.Count; p++)
			{
				StringBuilder sb = new StringBuilder();
				foreach (PItem item in PageItems(lay, p))
				{
					Color color = item.Fmt.ForeColor;
					float fltSize = item.Fmt.Size / 20f;
					sb.AppendFormat(CultureInfo.InvariantCulture, "BT /F{0} {1:0.##} Tf {2:0.###} {3:0.###} {4:0.###} rg {5:0.##} {6:0.##} Td (",
						((item.Fmt.Style & FontStyle.Bold) != 0 ? 1 : 0) + ((item.Fmt.Style & FontStyle.Italic) != 0 ? 2 : 0), fltSize,
						color.R / 255f, color.G / 255f, color.B / 255f, item.X, fltH - item.Y - fltSize);
					foreach (byte b in Ansi.GetBytes(item.Text))
						sb.Append(b == '\\' || b == '(' || b == ')' ? "\\" : "").Append((char)b);
					sb.Append(") Tj ET\n");
				}
				lstObj.Add("<< /Length " + sb.Length + " >>\nstream\n" + sb + "endstream");
				lstObj.Add(string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /Font << /F0 3 0 R /F1 4 0 R /F2 5 0 R /F3 6 0 R >> >> /Contents {2} 0 R >>",
					fltW, fltH, lstObj.Count));
				sbKids.Append(lstObj.Count).Append(" 0 R ");
			}
			lstObj[1] = "<< /Type /Pages /Kids [" + sbKids + "] /Count " + lay.Pages.Count + " >>";
			StringBuilder sbPdf = new StringBuilder("%PDF-1.4\n");
			List<int> lstOffsets = new List<int>();
			for (int o = 0; o < lstObj.Count; o++)
			{
				lstOffsets.Add(sbPdf.Length);
				sbPdf.Append(o + 1).Append(" 0 obj\n").Append(lstObj[o]).Append("\nendobj\n");
			}
			int intXref = sbPdf.Length;
			sbPdf.Append("xref\n0 ").Append(lstObj.Count + 1).Append("\n0000000000 65535 f \n");
			foreach (int intOffset in lstOffsets)
				sbPdf.Append(intOffset.ToString("D10")).Append(" 00000 n \n");
			sbPdf.Append("trailer\n<< /Size ").Append(lstObj.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(intXref).Append("\n%%EOF\n");
			return sbPdf.ToString();
		}

		/// <summary>Reads the text of an uncompressed PDF as written by WritePdf (one paragraph per line).</summary>
		private DocData ReadPdf(string strPdf)
		{
			if (!strPdf.StartsWith("%PDF"))
				throw new NotSupportedException("The file is not a PDF document.");
			if (strPdf.Contains("/Filter"))
				throw new NotSupportedException("Compressed PDF documents cannot be opened.");
			StringBuilder sb = new StringBuilder();
			string strLastY = null;
			foreach (Match m in Regex.Matches(strPdf, @"(\nstream\n)|([\d.\-]+)\s+([\d.\-]+)\s+Td\s*\(((?:\\.|[^\\)])*)\)\s*Tj"))
			{
				if (m.Groups[1].Success)
				{
					strLastY = sb.Length > 0 ? "" : null;
					continue;
				}
				if (strLastY != null && strLastY != m.Groups[3].Value)
					sb.Append('\n');
				strLastY = m.Groups[3].Value;
				sb.Append(Ansi.GetString(Latin1.GetBytes(Regex.Replace(m.Groups[4].Value, @"\\(.)", "$1"))));
			}
			return DocData.FromText(sb.ToString(), DefaultFmt);
		}
		#endregion
	}
}
