// Stand-in for the Word interop (Microsoft.Office.Interop.Word), with only the members the add-in and the
// stand-in host call. Plain C#, no COM. A document keeps its text in a RichTextBox (RTF and plain text) with a
// selection; copy and paste go through the Windows Forms clipboard as "Rich Text Format", as in Word.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
	public enum WdPaperSize
	{
		wdPaper10x14 = 0, wdPaper11x17 = 1, wdPaperLetter = 2, wdPaperLetterSmall = 3, wdPaperLegal = 4,
		wdPaperExecutive = 5, wdPaperA3 = 6, wdPaperA4 = 7, wdPaperA4Small = 8, wdPaperA5 = 9, wdPaperB4 = 10,
		wdPaperB5 = 11, wdPaperCSheet = 12, wdPaperDSheet = 13, wdPaperESheet = 14, wdPaperFanfoldLegalGerman = 15,
		wdPaperFanfoldStdGerman = 16, wdPaperFanfoldUS = 17, wdPaperFolio = 18, wdPaperLedger = 19, wdPaperNote = 20,
		wdPaperQuarto = 21, wdPaperStatement = 22, wdPaperTabloid = 23, wdPaperEnvelope9 = 24, wdPaperEnvelope10 = 25,
		wdPaperEnvelope11 = 26, wdPaperEnvelope12 = 27, wdPaperEnvelope14 = 28, wdPaperEnvelopeB4 = 29,
		wdPaperEnvelopeB5 = 30, wdPaperEnvelopeB6 = 31, wdPaperEnvelopeC3 = 32, wdPaperEnvelopeC4 = 33,
		wdPaperEnvelopeC5 = 34, wdPaperEnvelopeC6 = 35, wdPaperEnvelopeC65 = 36, wdPaperEnvelopeDL = 37,
		wdPaperEnvelopeItaly = 38, wdPaperEnvelopeMonarch = 39, wdPaperEnvelopePersonal = 40, wdPaperCustom = 41
	}

	/// <summary>
	/// Word language IDs (the Windows LCIDs).
	/// </summary>
	public enum WdLanguageID
	{
		wdEnglishUS = 1033
	}

	/// <summary>
	/// The Word program: its open documents (one window each), the active one, and its settings.
	/// </summary>
	public class Application
	{
		private readonly List<Document> m_lstDocuments = new List<Document>();
		private Document m_docActive;

		public readonly string Version;
		public readonly Windows Windows;
		public readonly Dictionaries CustomDictionaries = new Dictionaries();
		public readonly CommandBars CommandBars = new CommandBars();
		public MsoLanguageID Language = MsoLanguageID.msoLanguageIDEnglishUS;
		public string UserName = Environment.UserName;

		/// <summary>
		/// A Word of the given version ("12.0" is Word 2007) with no document open.
		/// </summary>
		public Application(string strVersion)
		{
			Version = strVersion;
			Windows = new Windows(m_lstDocuments);
		}

		public string PathSeparator
		{
			get { return Path.DirectorySeparatorChar.ToString(); }
		}

		/// <summary>
		/// The document in front; throws when none is open, as Word does.
		/// </summary>
		public Document ActiveDocument
		{
			get
			{
				if (m_docActive == null)
				{
					throw new COMException("This command is not available because no document is open.");
				}
				return m_docActive;
			}
		}

		/// <summary>
		/// The selection in the active document.
		/// </summary>
		public Selection Selection
		{
			get { return ActiveDocument.Selection; }
		}

		/// <summary>
		/// Opens an .rtf or .txt file (by its extension) as the active document.
		/// </summary>
		public Document Open(string strFileName)
		{
			Document document = new Document(this, strFileName);
			m_lstDocuments.Add(document);
			m_docActive = document;
			return document;
		}

		internal void Activate(Document document)
		{
			m_docActive = document;
		}
	}

	/// <summary>
	/// The document windows of Word.
	/// </summary>
	public class Windows
	{
		private readonly List<Document> m_lstDocuments;

		internal Windows(List<Document> lstDocuments)
		{
			m_lstDocuments = lstDocuments;
		}

		public int Count
		{
			get { return m_lstDocuments.Count; }
		}
	}

	/// <summary>
	/// A Word document: its text (RTF and plain), selection, page setup and language.
	/// </summary>
	public class Document
	{
		private readonly RichTextBox m_rtbContent = new RichTextBox();
		private readonly WdLanguageID m_LanguageID;

		public readonly Application Application;
		public readonly string Name;
		public readonly string Path;
		public readonly PageSetup PageSetup;
		public readonly object CustomDocumentProperties = new DocumentProperties();
		internal readonly Selection Selection;

		internal Document(Application application, string strFileName)
		{
			Application = application;
			Name = System.IO.Path.GetFileName(strFileName);
			Path = System.IO.Path.GetDirectoryName(strFileName);
			string strContent = File.ReadAllText(strFileName);
			// Made without its window, Mono's RichTextBox makes it when pasted RTF sets a paragraph
			// indent (\li), and that gives all the text its default font.
			m_rtbContent.CreateControl();
			string strRtf = "";
			if (strFileName.EndsWith(".rtf", StringComparison.OrdinalIgnoreCase))
			{
				strRtf = strContent;
				m_rtbContent.Rtf = strContent;
			}
			else
			{
				m_rtbContent.Text = strContent;
			}
			// Page and language come from the RTF header (twips, 20 to the point); without one, Word's
			// defaults: Letter with 1 inch margins, in the program's language.
			PageSetup = new PageSetup();
			PageSetup.PageWidth = ReadRtfValue(strRtf, "paperw", 12240) / 20f;
			PageSetup.PageHeight = ReadRtfValue(strRtf, "paperh", 15840) / 20f;
			PageSetup.LeftMargin = ReadRtfValue(strRtf, "margl", 1440) / 20f;
			PageSetup.RightMargin = ReadRtfValue(strRtf, "margr", 1440) / 20f;
			PageSetup.TopMargin = ReadRtfValue(strRtf, "margt", 1440) / 20f;
			PageSetup.BottomMargin = ReadRtfValue(strRtf, "margb", 1440) / 20f;
			m_LanguageID = (WdLanguageID)ReadRtfValue(strRtf, "deflang", (int)application.Language);
			Selection = new Selection(this);
		}

		private static int ReadRtfValue(string strRtf, string strControlWord, int intDefault)
		{
			Match match = Regex.Match(strRtf, @"\\" + strControlWord + @"(\d+)");
			return match.Success ? int.Parse(match.Groups[1].Value) : intDefault;
		}

		/// <summary>
		/// The plain text.
		/// </summary>
		public string Text
		{
			get { return m_rtbContent.Text; }
		}

		public Words Words
		{
			get { return new Words(Regex.Matches(m_rtbContent.Text, @"\w+").Count); }
		}

		/// <summary>
		/// Selects the whole document.
		/// </summary>
		public void Select()
		{
			Selection.Start = 0;
			Selection.End = m_rtbContent.TextLength;
		}

		/// <summary>
		/// Brings the document in front.
		/// </summary>
		public void Activate()
		{
			Application.Activate(this);
		}

		/// <summary>
		/// The characters from Start up to End.
		/// </summary>
		public Range Range(ref object Start, ref object End)
		{
			return new Range(this, Convert.ToInt32(Start), Convert.ToInt32(End));
		}

		internal WdLanguageID LanguageID
		{
			get { return m_LanguageID; }
		}

		internal string GetRtf(int intStart, int intEnd)
		{
			m_rtbContent.Select(intStart, intEnd - intStart);
			string strRtf = m_rtbContent.SelectedRtf;
			// Mono's RichTextBox ends every selection's RTF with a paragraph mark; one the selection
			// does not hold is dropped, so a copy and paste back does not add an empty line.
			MatchCollection matches = Regex.Matches(strRtf, @"\\par\b");
			if (matches.Count > m_rtbContent.SelectedText.Split('\n').Length - 1)
			{
				strRtf = strRtf.Remove(matches[matches.Count - 1].Index, 4);
			}
			return strRtf;
		}

		/// <summary>
		/// Replaces the characters from start to end with the RTF; the selection then sits after it.
		/// Mono's RichTextBox pastes RTF rightly only at the end of its text, so the text after the
		/// range is kept as RTF and pasted back after the new RTF.
		/// </summary>
		internal void ReplaceRtf(int intStart, int intEnd, string strRtf)
		{
			string strRest = GetRtf(intEnd, m_rtbContent.TextLength);
			m_rtbContent.Select(intStart, m_rtbContent.TextLength - intStart);
			m_rtbContent.SelectedRtf = strRtf;
			Selection.Start = Selection.End = m_rtbContent.TextLength;
			m_rtbContent.Select(Selection.End, 0);
			m_rtbContent.SelectedRtf = strRest;
		}
	}

	/// <summary>
	/// The words of a document.
	/// </summary>
	public class Words
	{
		public readonly int Count;

		internal Words(int intCount)
		{
			Count = intCount;
		}
	}

	/// <summary>
	/// The selection (or caret when Start equals End) in a document.
	/// </summary>
	public class Selection
	{
		private readonly Document m_Document;
		public int Start;
		public int End;

		internal Selection(Document document)
		{
			m_Document = document;
		}

		public Range Range
		{
			get { return new Range(m_Document, Start, End); }
		}

		/// <summary>
		/// Puts the selected text on the clipboard as "Rich Text Format".
		/// </summary>
		public void Copy()
		{
			Clipboard.SetDataObject(new DataObject(DataFormats.Rtf, m_Document.GetRtf(Start, End)));
		}
	}

	/// <summary>
	/// A stretch of a document.
	/// </summary>
	public class Range
	{
		private readonly Document m_Document;
		public readonly int Start;
		public readonly int End;

		internal Range(Document document, int intStart, int intEnd)
		{
			m_Document = document;
			Start = intStart;
			End = intEnd;
		}

		public WdLanguageID LanguageID
		{
			get { return m_Document.LanguageID; }
		}

		/// <summary>
		/// Replaces the range with the clipboard's "Rich Text Format".
		/// </summary>
		public void Paste()
		{
			IDataObject data = Clipboard.GetDataObject();
			string strRtf = data == null ? null : data.GetData(DataFormats.Rtf) as string;
			if (strRtf == null)
			{
				throw new COMException("The clipboard holds no rich text.");
			}
			m_Document.ReplaceRtf(Start, End, strRtf);
		}
	}

	/// <summary>
	/// The page of a document, in points.
	/// </summary>
	public class PageSetup
	{
		// Named paper sizes in points (width, height), either way round.
		private static readonly WdPaperSize[] s_arrPaperSizes = { WdPaperSize.wdPaperLetter, WdPaperSize.wdPaperLegal, WdPaperSize.wdPaperA3, WdPaperSize.wdPaperA4, WdPaperSize.wdPaperA5 };
		private static readonly float[,] s_arrPaperPoints = { { 612, 792 }, { 612, 1008 }, { 842, 1191 }, { 595, 842 }, { 420, 595 } };

		public float PageWidth;
		public float PageHeight;
		public float LeftMargin;
		public float RightMargin;
		public float TopMargin;
		public float BottomMargin;

		/// <summary>
		/// The named size of the page, or wdPaperCustom; setting a named size sets the page to it.
		/// </summary>
		public WdPaperSize PaperSize
		{
			get
			{
				for (int i = 0; i < s_arrPaperSizes.Length; i++)
				{
					float fltShort = s_arrPaperPoints[i, 0], fltLong = s_arrPaperPoints[i, 1];
					if ((Math.Abs(PageWidth - fltShort) < 1 && Math.Abs(PageHeight - fltLong) < 1) || (Math.Abs(PageWidth - fltLong) < 1 && Math.Abs(PageHeight - fltShort) < 1))
					{
						return s_arrPaperSizes[i];
					}
				}
				return WdPaperSize.wdPaperCustom;
			}
			set
			{
				int i = Array.IndexOf(s_arrPaperSizes, value);
				if (i >= 0)
				{
					PageWidth = s_arrPaperPoints[i, 0];
					PageHeight = s_arrPaperPoints[i, 1];
				}
			}
		}
	}

	/// <summary>
	/// Word's custom dictionaries.
	/// </summary>
	public class Dictionaries
	{
		public Dictionary ActiveCustomDictionary;
	}

	/// <summary>
	/// A custom dictionary file.
	/// </summary>
	public class Dictionary
	{
		public readonly string Path;
		public readonly string Name;
		public readonly WdLanguageID LanguageID;

		public Dictionary(string strPath, string strName, WdLanguageID languageID)
		{
			Path = strPath;
			Name = strName;
			LanguageID = languageID;
		}
	}
}
