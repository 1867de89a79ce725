// Stand-in for TX Text Control (commercial, not available here): enums, delegates, event
// arguments and the small value classes the console uses. Written from the callers only.
using System;
using System.Drawing;

namespace TXTextControl
{
	#region Enumerations
	/// <summary>Whether the user may edit the text.</summary>
	public enum EditMode { Edit, ReadOnly, ViewOnly }

	/// <summary>Page view or plain view (kept as state).</summary>
	public enum ViewMode { Normal, PageView }

	/// <summary>Options of TextControl.Find; (FindOptions)24 means NoMessageBox | NoHighlight.</summary>
	[Flags]
	public enum FindOptions { Reverse = 4, NoMessageBox = 8, NoHighlight = 16 }

	/// <summary>Underline flags; other bits (the red zigzag 0x10000) are kept per character.</summary>
	[Flags]
	public enum FontUnderlineStyle { None = 0, Single = 1, Doubled = 2 }

	/// <summary>Paragraph alignment; both spellings of centre and justify share a value.</summary>
	public enum HorizontalAlignment { Left, Right, Center, Centered = Center, Justify, Justified = Justify }

	/// <summary>List kind of a paragraph; the aliases share values.</summary>
	public enum ListType { None, Bulleted, Bullet = Bulleted, Numbered, NumberArabic = Numbered, Decimal = Numbered }

	/// <summary>Number format of numbered lists and page numbers.</summary>
	public enum NumberFormat { ArabicNumbers, Decimal = ArabicNumbers, Letters, CapitalLetters, RomanNumbers, CapitalRomanNumbers }

	/// <summary>File formats of Load(path, ...) and Save(path, ...).</summary>
	public enum StreamType { PlainText, PlainAnsiText, RichTextFormat, MSWord, AdobePDF }

	/// <summary>String formats of Load(data, ...) and Save(out data, ...).</summary>
	public enum StringStreamType { PlainText, RichTextFormat, HTMLFormat }

	/// <summary>Kinds of headers and footers.</summary>
	public enum HeaderFooterType { Header, Footer, FirstPageHeader, FirstPageFooter }

	/// <summary>Header and footer options (only None is used).</summary>
	[Flags]
	public enum HeaderFooterStyles { None = 0 }

	/// <summary>Alignment of a tab stop.</summary>
	public enum TabType { LeftAligned, CenterAligned, RightAligned }

	/// <summary>Holds the one underline constant the console names as UnderlineStyle.None.</summary>
	public static class UnderlineStyle
	{
		/// <summary>No underline.</summary>
		public const FontUnderlineStyle None = FontUnderlineStyle.None;
	}
	#endregion

	#region Delegates and event arguments
	/// <summary>Handler of the text field events.</summary>
	public delegate void TextFieldEventHandler(object sender, TextFieldEventArgs e);

	/// <summary>Handler of HypertextLinkClicked.</summary>
	public delegate void HypertextLinkEventHandler(object sender, HypertextLinkEventArgs e);

	/// <summary>Handler of the header/footer activation events.</summary>
	public delegate void HeaderFooterEventHandler(object sender, HeaderFooterEventArgs e);

	/// <summary>Names the field an event is about.</summary>
	public class TextFieldEventArgs : EventArgs
	{
		private TextField m_txtField;
		internal TextFieldEventArgs(TextField txtField) { m_txtField = txtField; }
		/// <summary>The field (the same instance as in the collection).</summary>
		public TextField TextField { get { return m_txtField; } }
	}

	/// <summary>Names the clicked link.</summary>
	public class HypertextLinkEventArgs : EventArgs
	{
		private HypertextLink m_link;
		internal HypertextLinkEventArgs(HypertextLink link) { m_link = link; }
		/// <summary>The clicked link.</summary>
		public HypertextLink HypertextLink { get { return m_link; } }
	}

	/// <summary>Arguments of the header/footer events (no members).</summary>
	public class HeaderFooterEventArgs : EventArgs
	{
	}
	#endregion

	#region Small classes
	/// <summary>Snapshot of a caret position: 0-based text position, 1-based page, line and column.</summary>
	public class InputPosition
	{
		internal int m_intPos = -1, m_intPage, m_intLine, m_intColumn;

		/// <summary>Caret at a 0-based text position.</summary>
		public InputPosition(int textPosition) { m_intPos = textPosition; }

		/// <summary>Caret at a line and column of a 1-based page (line and column 0 = page start).</summary>
		public InputPosition(int page, int line, int column) { m_intPage = page; m_intLine = line; m_intColumn = column; }

		/// <summary>0-based text position.</summary>
		public int TextPosition { get { return m_intPos; } }
		/// <summary>1-based page.</summary>
		public int Page { get { return m_intPage; } }
		/// <summary>1-based line on the page.</summary>
		public int Line { get { return m_intLine; } }
		/// <summary>1-based column in the line.</summary>
		public int Column { get { return m_intColumn; } }
	}

	/// <summary>Page margins in 1/100 inch; changing a member changes the owning control.</summary>
	public class PageMargins
	{
		private int m_intLeft, m_intTop, m_intRight, m_intBottom;
		internal TextControl m_tc;

		/// <summary>Margins in 1/100 inch.</summary>
		public PageMargins(int left, int top, int right, int bottom)
		{
			m_intLeft = left; m_intTop = top; m_intRight = right; m_intBottom = bottom;
		}

		/// <summary>Left margin.</summary>
		public int Left { get { return m_intLeft; } set { m_intLeft = value; Changed(); } }
		/// <summary>Top margin.</summary>
		public int Top { get { return m_intTop; } set { m_intTop = value; Changed(); } }
		/// <summary>Right margin.</summary>
		public int Right { get { return m_intRight; } set { m_intRight = value; Changed(); } }
		/// <summary>Bottom margin.</summary>
		public int Bottom { get { return m_intBottom; } set { m_intBottom = value; Changed(); } }

		private void Changed()
		{
			if (m_tc != null)
				m_tc.OnPageFormatChanged();
		}
	}

	/// <summary>Receives the page setup of a loaded document.</summary>
	public class LoadSettings
	{
		internal Size m_size = TextControl.DefaultPageSize;
		internal PageMargins m_margins = new PageMargins(100, 100, 100, 100);

		/// <summary>Empty settings (the default page until a document fills them).</summary>
		public LoadSettings() { }
		/// <summary>Page size in 1/100 inch.</summary>
		public Size PageSize { get { return m_size; } }
		/// <summary>Page margins in 1/100 inch.</summary>
		public PageMargins PageMargins { get { return m_margins; } }
	}

	/// <summary>One character: 1-based number and its box in document twips.</summary>
	public class TextChar
	{
		private int m_intNumber;
		private Rectangle m_rcBounds;
		internal TextChar(int intNumber, Rectangle rcBounds) { m_intNumber = intNumber; m_rcBounds = rcBounds; }
		/// <summary>Box in twips at 100 % zoom, in the space of TextControl.ScrollLocation.</summary>
		public Rectangle Bounds { get { return m_rcBounds; } }
		/// <summary>1-based character number.</summary>
		public int Number { get { return m_intNumber; } }
	}

	/// <summary>Character geometry of a TextControl.</summary>
	public class TextCharCollection
	{
		private TextControl m_tc;
		internal TextCharCollection(TextControl tc) { m_tc = tc; }

		/// <summary>Number of characters.</summary>
		public int Count { get { return m_tc.Len; } }

		/// <summary>The character with a 1-based number.</summary>
		public TextChar this[int number]
		{
			get { return new TextChar(number, m_tc.CharBounds(number - 1, false)); }
		}

		/// <summary>The character under a client pixel, or null when none is there.</summary>
		public TextChar GetItem(Point point, bool nearest)
		{
			int intIndex = m_tc.GetCharIndexFromPosition(point);
			// Mono answers the nearest character boundary: over a character's right half, the next character.
			if (intIndex > 0 && m_tc.CharBounds(intIndex - 1, true).Contains(point))
				intIndex--;
			if (intIndex < 0 || intIndex >= m_tc.Len)
				return null;
			Rectangle rc = m_tc.CharBounds(intIndex, true);
			if (!nearest && (m_tc.m_strText[intIndex] == '\n' || !rc.Contains(point)))
				return null;
			return this[intIndex + 1];
		}
	}

	/// <summary>A ruler shown above the text (inches and eighths).</summary>
	public class RulerBar : System.Windows.Forms.Control
	{
		/// <summary>New ruler.</summary>
		public RulerBar()
		{
			SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
		}

		/// <summary>Draws the ticks.</summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);
			float fltDpi = e.Graphics.DpiX;
			using (Pen pen = new Pen(ForeColor))
			using (Brush brush = new SolidBrush(ForeColor))
			{
				for (int i = 0; i * fltDpi / 8 < Width; i++)
				{
					float x = i * fltDpi / 8;
					int intLen = i % 8 == 0 ? Height / 2 : i % 4 == 0 ? Height / 3 : Height / 5;
					e.Graphics.DrawLine(pen, x, Height - 1, x, Height - 1 - intLen);
					if (i % 8 == 0 && i > 0)
						e.Graphics.DrawString((i / 8).ToString(), Font, brush, x + 1, 0);
				}
			}
		}
	}
	#endregion
}

