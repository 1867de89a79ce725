// Stand-in for TX Text Control (commercial, not available here): text fields, links, targets,
// page-number fields and their collections. A field is a tracked range of the text that follows
// every edit; the console's error markers rest on them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace TXTextControl
{
	#region Fields
	/// <summary>A marked range of text with an application-defined ID.</summary>
	public class TextField
	{
		internal Span m_span;
		internal TextControl m_tc;
		internal string m_strText = string.Empty;

		/// <summary>A new field; set Text, then add it to TextControl.TextFields.</summary>
		public TextField() { }

		/// <summary>Application-defined ID.</summary>
		public int ID { get; set; }
		/// <summary>Name (stored only).</summary>
		public string Name { internal get; set; }
		/// <summary>Highlight under the caret (stored only).</summary>
		public bool ShowActivated { internal get; set; }

		/// <summary>1-based position of the first character; negative once the field left the document.</summary>
		public int Start { get { return m_span != null ? m_span.Start + 1 : -1; } }

		/// <summary>Number of characters.</summary>
		public int Length { get { return m_span != null ? m_span.Length : m_strText.Length; } }

		/// <summary>The text: before adding the initial text, afterwards the text in the document.</summary>
		public string Text
		{
			get { return m_span != null ? m_tc.m_strText.Substring(m_span.Start, m_span.Length) : m_strText; }
			set
			{
				if (m_span == null)
					m_strText = TextControl.Norm(value);
				else
					m_tc.ReplaceSpanText(m_span, value);
			}
		}

		/// <summary>Scrolls the field into view.</summary>
		public void ScrollTo()
		{
			if (m_span != null)
				m_tc.ScrollToPosition(m_span.Start);
		}
	}

	/// <summary>A link to a URL.</summary>
	public class HypertextLink : TextField
	{
		internal string m_strTarget;
		/// <summary>The URL.</summary>
		public string Target { get { return m_strTarget; } }
	}

	/// <summary>A link to a target in the document.</summary>
	public class DocumentLink : TextField
	{
	}

	/// <summary>A target of document links.</summary>
	public class DocumentTarget : TextField
	{
	}

	/// <summary>A header/footer field printed as the page number.</summary>
	public class PageNumberField : TextField
	{
		internal int m_intStart;
		internal NumberFormat m_fmt;

		/// <summary>Page numbers counted from startNumber in a number format.</summary>
		public PageNumberField(int startNumber, NumberFormat format)
		{
			m_intStart = startNumber;
			m_fmt = format;
			m_strText = TextControl.FormatNumber(startNumber, format);
		}

		/// <summary>Stored only.</summary>
		public bool DoubledInputPosition { internal get; set; }
	}
	#endregion

	#region Collections
	/// <summary>Common base of the field collections: a snapshot of one kind of field in document order.</summary>
	public class TextFieldCollectionBase : ICollection
	{
		internal TextControl m_tc;
		private Type m_type;

		internal TextFieldCollectionBase(TextControl tc, Type type) { m_tc = tc; m_type = type; }

		internal List<TextField> Items()
		{
			List<TextField> lst = new List<TextField>();
			foreach (Span sp in m_tc.m_lstSpans)
				if (sp.Owner != null && sp.Owner.GetType() == m_type)
					lst.Add((TextField)sp.Owner);
			lst.Sort((a, b) => a.m_span.Start.CompareTo(b.m_span.Start));
			return lst;
		}

		/// <summary>Number of fields.</summary>
		public int Count { get { return Items().Count; } }
		/// <summary>False.</summary>
		public bool IsSynchronized { get { return false; } }
		/// <summary>This collection.</summary>
		public object SyncRoot { get { return this; } }
		/// <summary>Copies the fields into an array.</summary>
		public void CopyTo(Array array, int index) { ((ICollection)Items()).CopyTo(array, index); }
		/// <summary>Enumerates a snapshot in document order.</summary>
		public IEnumerator GetEnumerator() { return Items().GetEnumerator(); }

		internal TextField Find(int intID)
		{
			return Items().Find(f => f.ID == intID);
		}

		/// <summary>Inserts a field with its text at the selection.</summary>
		internal bool AddField(TextField fld)
		{
			if (fld == null || fld.m_span != null)
				return false;
			int intPos = m_tc.SelectionStart;
			m_tc.ReplaceSelection(fld.m_strText);
			fld.m_tc = m_tc;
			fld.m_span = new Span { Start = intPos, Length = fld.m_strText.Length, Owner = fld };
			m_tc.m_lstSpans.Add(fld.m_span);
			m_tc.RaiseField(m_tc.TextFieldCreatedHandler, fld);
			return true;
		}

		/// <summary>Removes a field, keeping its characters or not.</summary>
		internal bool RemoveField(TextField fld, bool blnKeepText)
		{
			if (fld == null || fld.m_span == null || fld.m_tc != m_tc)
				return false;
			Span sp = fld.m_span;
			m_tc.RemoveSpan(sp);
			if (!blnKeepText)
				m_tc.Edit(sp.Start, sp.Length, string.Empty, null);
			m_tc.RaiseField(m_tc.TextFieldDeletedHandler, fld);
			m_tc.OnChanged();
			return true;
		}

		/// <summary>Removes every field of this kind.</summary>
		public void Clear(bool keepText)
		{
			foreach (TextField fld in Items())
				RemoveField(fld, keepText);
		}
	}

	/// <summary>The application's text fields.</summary>
	public class TextFieldCollection : TextFieldCollectionBase
	{
		internal TextFieldCollection(TextControl tc) : base(tc, typeof(TextField)) { }

		/// <summary>False when the input position lies inside a field, link, target or table.</summary>
		public bool CanAdd { get { return !m_tc.InsideSpan(m_tc.SelectionStart); } }

		/// <summary>Inserts the field with its text at the input position.</summary>
		public bool Add(TextField textField) { return AddField(textField); }

		/// <summary>Removes a field.</summary>
		public bool Remove(TextField textField, bool keepText) { return RemoveField(textField, keepText); }

		/// <summary>The field with an ID, or null.</summary>
		public TextField GetItem(int id) { return Find(id); }
	}

	/// <summary>The hypertext links.</summary>
	public class HypertextLinkCollection : TextFieldCollectionBase
	{
		internal HypertextLinkCollection(TextControl tc) : base(tc, typeof(HypertextLink)) { }
		/// <summary>The link with an ID, or null.</summary>
		public HypertextLink GetItem(int id) { return (HypertextLink)Find(id); }
	}

	/// <summary>The document links.</summary>
	public class DocumentLinkCollection : TextFieldCollectionBase
	{
		internal DocumentLinkCollection(TextControl tc) : base(tc, typeof(DocumentLink)) { }
		/// <summary>The link with an ID, or null.</summary>
		public DocumentLink GetItem(int id) { return (DocumentLink)Find(id); }
	}

	/// <summary>The document targets.</summary>
	public class DocumentTargetCollection : TextFieldCollectionBase
	{
		internal DocumentTargetCollection(TextControl tc) : base(tc, typeof(DocumentTarget)) { }
		/// <summary>The target with an ID, or null.</summary>
		public DocumentTarget GetItem(int id) { return (DocumentTarget)Find(id); }
	}

	/// <summary>The page-number fields of a header or footer.</summary>
	public class PageNumberFieldCollection : TextFieldCollectionBase
	{
		internal PageNumberFieldCollection(TextControl tc) : base(tc, typeof(PageNumberField)) { }
		/// <summary>Inserts a page-number field at the header/footer selection.</summary>
		public bool Add(PageNumberField pageNumberField) { return AddField(pageNumberField); }
	}
	#endregion
}
