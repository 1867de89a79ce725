// Stand-in for TX Text Control (commercial, not available here): minimal tables. Mono's
// RichTextBox cannot show tables, so a table is one paragraph per row with the cells separated
// by tabs (tab stops spread over the text width); each cell is a tracked range of the text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace TXTextControl
{
	/// <summary>The tables of a document.</summary>
	public class TableCollection : IEnumerable
	{
		internal List<Table> m_lst = new List<Table>();
		private TextControl m_tc;

		internal TableCollection(TextControl tc) { m_tc = tc; }

		/// <summary>False when the input position is inside a table.</summary>
		public bool CanAdd { get { return GetItem() == null; } }

		/// <summary>Inserts an empty table at the input position and leaves the input position after it.</summary>
		public bool Add(int rows, int columns)
		{
			if (!CanAdd || rows < 1 || columns < 1)
				return false;
			int intPos = m_tc.SelectionStart;
			bool blnParaStart = intPos == 0 || m_tc.m_strText[intPos - 1] == '\n';
			m_tc.Select(intPos, 0);
			string strRow = new string('\t', columns - 1) + "\n";
			m_tc.ReplaceSelection((blnParaStart ? "" : "\n") + string.Concat(System.Linq.Enumerable.Repeat(strRow, rows)));
			intPos += blnParaStart ? 0 : 1;
			Table table = new Table();
			int intColWidth = (m_tc.PageSize.Width - m_tc.PageMargins.Left - m_tc.PageMargins.Right) * 1440 / 100 / columns;
			for (int r = 0, k = m_tc.ParaIndex(intPos); r < rows; r++, k++)
			{
				int[] aintTabs = new int[columns - 1];
				for (int c = 0; c < columns; c++)
				{
					TableCell cell = new TableCell(m_tc, new Span { Start = intPos++, Keep = true });
					cell.m_span.Owner = cell;
					m_tc.m_lstSpans.Add(cell.m_span);
					table.m_cells.Add(cell);
					if (c < columns - 1)
						aintTabs[c] = (c + 1) * intColWidth;
				}
				m_tc.m_lstPara[k].Tabs = aintTabs;
				m_tc.m_lstPara[k].TabTypes = null;
			}
			table.m_intColumns = columns;
			m_lst.Add(table);
			m_tc.m_intVersion++;
			return true;
		}

		/// <summary>The table at the input position, or null.</summary>
		public Table GetItem()
		{
			int intPos = m_tc.SelectionStart;
			return m_lst.Find(t => t.m_cells[0].m_span.Start <= intPos && intPos <= t.m_cells[t.m_cells.Count - 1].m_span.End);
		}

		/// <summary>Enumerates the tables.</summary>
		public IEnumerator GetEnumerator()
		{
			return m_lst.ToArray().GetEnumerator();
		}
	}

	/// <summary>A table.</summary>
	public class Table
	{
		internal List<TableCell> m_cells = new List<TableCell>();
		internal int m_intColumns;

		internal Table() { }

		/// <summary>Its cells, row by row.</summary>
		public TableCellCollection Cells { get { return new TableCellCollection(this); } }
	}

	/// <summary>The cells of a table.</summary>
	public class TableCellCollection : IEnumerable
	{
		private Table m_table;
		internal TableCellCollection(Table table) { m_table = table; }

		/// <summary>The cell at a 1-based row and column, or null.</summary>
		public TableCell GetItem(int row, int column)
		{
			int intIndex = (row - 1) * m_table.m_intColumns + column - 1;
			return column >= 1 && column <= m_table.m_intColumns && intIndex >= 0 && intIndex < m_table.m_cells.Count ? m_table.m_cells[intIndex] : null;
		}

		/// <summary>Enumerates the cells row by row.</summary>
		public IEnumerator GetEnumerator()
		{
			return m_table.m_cells.ToArray().GetEnumerator();
		}
	}

	/// <summary>A table cell: a range of the text between cell separators.</summary>
	public class TableCell
	{
		internal TextControl m_tc;
		internal Span m_span;
		private TableCellFormat m_fmt;

		internal TableCell(TextControl tc, Span sp)
		{
			m_tc = tc;
			m_span = sp;
			m_fmt = new TableCellFormat(this);
		}

		/// <summary>1-based position of the first character.</summary>
		public int Start { get { return m_span.Start + 1; } }
		/// <summary>Number of characters.</summary>
		public int Length { get { return m_span.Length; } }
		/// <summary>Replaces the content.</summary>
		public string Text { set { m_tc.ReplaceSpanText(m_span, value); } }
		/// <summary>Cell format.</summary>
		public TableCellFormat CellFormat { get { return m_fmt; } }

		/// <summary>Selects the content.</summary>
		public void Select()
		{
			m_tc.Select(m_span.Start, m_span.Length);
		}
	}

	/// <summary>Format of a table cell.</summary>
	public class TableCellFormat
	{
		private TableCell m_cell;
		internal TableCellFormat(TableCell cell) { m_cell = cell; }

		/// <summary>Shading of the cell (applied to its text).</summary>
		public Color BackColor
		{
			set { m_cell.m_tc.FormatRange(m_cell.m_span.Start, m_cell.m_span.Length, c => c.With(intBack: value.IsEmpty ? 0 : value.ToArgb())); }
		}
	}
}
