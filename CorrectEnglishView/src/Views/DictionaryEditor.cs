/*
 * A dialog over the shared Dictionary.Instance. The constructor lays out the controls and fills
 * the list through LoadWords. The Add and Remove handlers only change the dictionary and then call
 * LoadWords again, so the list always mirrors the dictionary's Entries values rather than being
 * edited itself. An ApplicationException from the dictionary is shown in a message box, and the
 * list is still reloaded afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelteVel.Views
{
	/// <summary>
	/// Edits the custom dictionary (Dictionary.Instance): lists its words, adds the typed word and
	/// removes the selected ones. Every change is saved to the dictionary file at once.
	/// </summary>
	public class DictionaryEditor : System.Windows.Forms.Form
	{
		#region Private Members
		private ListBox lstWords;
		private TextBox txtWord;
		#endregion

		/// <summary>
		/// Builds the dialog and lists the dictionary's words.
		/// </summary>
		public DictionaryEditor()
		{
			Text = "Custom Dictionary";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 300);

			txtWord = new TextBox();
			txtWord.Bounds = new Rectangle(8, 8, 220, 20);
			Button btnAdd = new Button();
			btnAdd.Text = "Add";
			btnAdd.Bounds = new Rectangle(237, 6, 75, 24);
			btnAdd.Click += new EventHandler(btnAdd_Click);
			lstWords = new ListBox();
			// Multi-selection lets one Remove click delete several words.
			lstWords.SelectionMode = SelectionMode.MultiExtended;
			lstWords.Bounds = new Rectangle(8, 38, 220, 254);
			Button btnRemove = new Button();
			btnRemove.Text = "Remove";
			btnRemove.Bounds = new Rectangle(237, 38, 75, 24);
			btnRemove.Click += new EventHandler(btnRemove_Click);
			Button btnClose = new Button();
			btnClose.Text = "Close";
			btnClose.DialogResult = DialogResult.OK;
			btnClose.Bounds = new Rectangle(237, 268, 75, 24);

			Controls.AddRange(new Control[] { txtWord, btnAdd, lstWords, btnRemove, btnClose });
			// Enter in the text box adds the word; Escape closes the dialog through btnClose.
			AcceptButton = btnAdd;
			CancelButton = btnClose;
			LoadWords();
		}

		#region Methods
		private void LoadWords()
		{
			lstWords.BeginUpdate();
			lstWords.Items.Clear();
			foreach (string strWord in Dictionary.Instance.Entries.Values)
			{
				lstWords.Items.Add(strWord);
			}
			lstWords.EndUpdate();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			string strWord = txtWord.Text.Trim();
			// Input that is empty or only whitespace is ignored.
			if (strWord.Length == 0)
			{
				return;
			}
			try
			{
				Dictionary.Instance.AddWord(strWord);
			}
			catch (ApplicationException ex)
			{
				MessageBox.Show(this, ex.Message, Text);
			}
			LoadWords();
			lstWords.SelectedItem = strWord;
			txtWord.Text = string.Empty;
			txtWord.Focus();
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			// The selection is copied to a fixed array first. If RemoveWord throws, the words
			// before it stay removed and the reload shows that state; with nothing selected, only
			// the reload happens.
			object[] objWords = new object[lstWords.SelectedItems.Count];
			lstWords.SelectedItems.CopyTo(objWords, 0);
			try
			{
				foreach (string strWord in objWords)
				{
					Dictionary.Instance.RemoveWord(strWord);
				}
			}
			catch (ApplicationException ex)
			{
				MessageBox.Show(this, ex.Message, Text);
			}
			LoadWords();
		}
		#endregion
	}
}
