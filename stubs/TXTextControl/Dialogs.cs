// Stand-in for TX Text Control (commercial, not available here): the built-in dialogs (find,
// replace, font, paragraph format, list format), acting on the current selection.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace TXTextControl
{
	public partial class TextControl
	{
		#region Dialogs
		/// <summary>Opens the find dialog.</summary>
		public void Find()
		{
			using (FindDialog dlg = new FindDialog(this, false))
				dlg.ShowDialog(FindForm());
		}

		/// <summary>Opens the find and replace dialog.</summary>
		public void Replace()
		{
			using (FindDialog dlg = new FindDialog(this, true))
				dlg.ShowDialog(FindForm());
		}

		/// <summary>Edits the character format of the selection in a font dialog.</summary>
		public void FontDialog()
		{
			CharFmt cf = SelectionLength > 0 ? m_lstFmt[SelectionStart] : CaretFmt(SelectionStart);
			using (System.Windows.Forms.FontDialog dlg = new System.Windows.Forms.FontDialog())
			{
				dlg.Font = cf.GetFont(100);
				dlg.Color = cf.ForeColor;
				dlg.ShowColor = true;
				if (dlg.ShowDialog(FindForm()) != DialogResult.OK)
					return;
				Font font = dlg.Font;
				int intFore = dlg.Color.ToArgb();
				FormatSelection(c => c.With(font.Name, (int)Math.Round(font.SizeInPoints * 20), font.Style & ~FontStyle.Underline,
					(c.Ul & ~3) | (font.Underline ? 1 : 0), intFore));
			}
		}

		/// <summary>Edits the paragraph format of the selection.</summary>
		public void ParagraphFormatDialog()
		{
			// This stub edits the paragraph attributes in a plain property grid, while TX Text
			// Control opens its own built-in dialog for paragraph formatting.
			EditParagraph("Paragraph", m_sel.ParagraphFormat, pi => new ParagraphFormat(new ParaAccess(null, pi)));
		}

		/// <summary>Edits the list format (none, bulleted, numbered; level, indent, numbering) of the selection.</summary>
		public void ListFormatDialog()
		{
			// This stub also uses the property grid for lists, while TX Text Control opens its own
			// built-in bullets and numbering dialog.
			EditParagraph("Bullets and Numbering", m_sel.ListFormat, pi => new ListFormat(new ParaAccess(null, pi)));
		}

		/// <summary>Shows a copy of the first paragraph's attributes in a property grid and applies what was changed.</summary>
		private void EditParagraph(string strTitle, object objLive, Func<ParaInfo, object> fBag)
		{
			object objOld = fBag(m_sel.FirstPara().Clone()), objNew = fBag(m_sel.FirstPara().Clone());
			using (Form frm = new Form())
			{
				frm.Text = strTitle;
				frm.FormBorderStyle = FormBorderStyle.FixedDialog;
				frm.MinimizeBox = frm.MaximizeBox = frm.ShowInTaskbar = false;
				frm.StartPosition = FormStartPosition.CenterParent;
				frm.ClientSize = new Size(340, 330);
				PropertyGrid grid = new PropertyGrid { SelectedObject = objNew, ToolbarVisible = false, HelpVisible = false, Bounds = new Rectangle(0, 0, 340, 290) };
				Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(170, 298, 75, 24) };
				Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(255, 298, 75, 24) };
				frm.Controls.AddRange(new Control[] { grid, btnOk, btnCancel });
				frm.AcceptButton = btnOk;
				frm.CancelButton = btnCancel;
				if (frm.ShowDialog(FindForm()) != DialogResult.OK)
					return;
			}
			foreach (PropertyInfo prop in objLive.GetType().GetProperties())
			{
				if (prop.CanRead && prop.CanWrite && !Equals(prop.GetValue(objNew, null), prop.GetValue(objOld, null)))
					prop.SetValue(objLive, prop.GetValue(objNew, null), null);
			}
		}
		#endregion
	}

	/// <summary>Find (and replace) dialog working on a TextControl.</summary>
	internal sealed class FindDialog : Form
	{
		private TextControl m_tc;
		private TextBox m_txtFind = new TextBox(), m_txtReplace = new TextBox();
		private CheckBox m_chkCase = new CheckBox { Text = "Match case" };

		internal FindDialog(TextControl tc, bool blnReplace)
		{
			m_tc = tc;
			Text = blnReplace ? "Replace" : "Find";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(370, blnReplace ? 130 : 100);
			m_txtFind.Bounds = new Rectangle(95, 10, 170, 20);
			m_txtFind.Text = tc.SelectedText.IndexOf('\n') < 0 ? tc.SelectedText : string.Empty;
			m_txtReplace.Bounds = new Rectangle(95, 40, 170, 20);
			m_chkCase.Bounds = new Rectangle(10, blnReplace ? 70 : 40, 150, 20);
			Controls.AddRange(new Control[] { new Label { Text = "Find what:", Bounds = new Rectangle(10, 13, 85, 20) }, m_txtFind, m_chkCase });
			if (blnReplace)
				Controls.AddRange(new Control[] { new Label { Text = "Replace with:", Bounds = new Rectangle(10, 43, 85, 20) }, m_txtReplace });
			Button btnFind = AddButton("Find Next", 10, (s, e) => FindNext(true));
			if (blnReplace)
			{
				AddButton("Replace", 40, (s, e) => ReplaceOne());
				AddButton("Replace All", 70, (s, e) => ReplaceAll());
			}
			Button btnClose = AddButton("Close", blnReplace ? 100 : 40, (s, e) => Close());
			AcceptButton = btnFind;
			CancelButton = btnClose;
		}

		private Button AddButton(string strText, int y, EventHandler handler)
		{
			Button btn = new Button { Text = strText, Bounds = new Rectangle(280, y, 80, 24) };
			btn.Click += handler;
			Controls.Add(btn);
			return btn;
		}

		private bool FindNext(bool blnMessage)
		{
			int intPos = m_tc.FindText(m_txtFind.Text, m_tc.SelectionStart + m_tc.SelectionLength, 0, m_chkCase.Checked);
			if (intPos < 0)
			{
				if (blnMessage)
					MessageBox.Show(this, "The text was not found.", Text);
				return false;
			}
			m_tc.Select(intPos, m_txtFind.Text.Length);
			m_tc.ScrollToPosition(intPos);
			return true;
		}

		private bool Matches()
		{
			return string.Equals(m_tc.SelectedText, m_txtFind.Text, m_chkCase.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
		}

		private void ReplaceOne()
		{
			if (m_txtFind.Text.Length > 0 && Matches())
				m_tc.ReplaceSelection(m_txtReplace.Text);
			FindNext(true);
		}

		private void ReplaceAll()
		{
			int intCount = 0;
			m_tc.Select(0, 0);
			while (FindNext(false))
			{
				m_tc.ReplaceSelection(m_txtReplace.Text);
				intCount++;
			}
			MessageBox.Show(this, intCount + " replacement(s) made.", Text);
		}
	}
}
