/*
 * Offers a choice among available updates: the caller sets UpdateInfos, which adds one row per
 * update and keeps each UpdateInfo in its row's Tag, then shows the dialog. Changing the selection
 * shows that update's description and enables the Update button only while a row is selected. When
 * the dialog returns DialogResult.OK, UpdateInfoSelected reads the chosen update back from the
 * selected row's Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VelteVel.AutoUpdate;

namespace VelteVel.Views
{
	/// <summary>
	/// Lists the updates on offer with the description of the selected one. OK (Update) closes
	/// with DialogResult.OK and the chosen update in UpdateInfoSelected.
	/// </summary>
	public class UpdateViewer : System.Windows.Forms.Form
	{
		#region Private Members
		private ListView lvwUpdates;
		private TextBox txtDescription;
		private Button btnOK;
		#endregion

		/// <summary>
		/// Builds the dialog.
		/// </summary>
		public UpdateViewer()
		{
			Text = "Available Updates";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(480, 320);

			lvwUpdates = new ListView();
			lvwUpdates.View = View.Details;
			lvwUpdates.FullRowSelect = true;
			lvwUpdates.HideSelection = false;
			lvwUpdates.MultiSelect = false;
			lvwUpdates.Bounds = new Rectangle(8, 8, 464, 170);
			lvwUpdates.Columns.Add("Update", 200, HorizontalAlignment.Left);
			lvwUpdates.Columns.Add("Version", 110, HorizontalAlignment.Left);
			lvwUpdates.Columns.Add("Published", 85, HorizontalAlignment.Left);
			lvwUpdates.Columns.Add("Size", 60, HorizontalAlignment.Right);
			lvwUpdates.SelectedIndexChanged += new EventHandler(lvwUpdates_SelectedIndexChanged);

			txtDescription = new TextBox();
			txtDescription.Multiline = true;
			txtDescription.ReadOnly = true;
			txtDescription.ScrollBars = ScrollBars.Vertical;
			txtDescription.Bounds = new Rectangle(8, 186, 464, 90);

			btnOK = new Button();
			btnOK.Text = "Update";
			btnOK.DialogResult = DialogResult.OK;
			// Starts disabled; lvwUpdates_SelectedIndexChanged enables it once a row is selected.
			btnOK.Enabled = false;
			btnOK.Bounds = new Rectangle(316, 286, 75, 24);
			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Bounds = new Rectangle(397, 286, 75, 24);

			Controls.AddRange(new Control[] { lvwUpdates, txtDescription, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		#region Properties
		/// <summary>
		/// The updates to list; the first one is selected.
		/// </summary>
		public UpdateInfo[] UpdateInfos
		{
			set
			{
				// Clearing first makes each assignment replace the list; null leaves it empty.
				lvwUpdates.Items.Clear();
				if (value == null)
				{
					return;
				}
				foreach (UpdateInfo info in value)
				{
					// With whole-number sizes, adding 1023 before dividing by 1024 rounds up: 1024
					// bytes shows 1 KB, 1025 bytes 2 KB, 0 bytes 0 KB.
					ListViewItem item = new ListViewItem(new string[] { info.Name, info.UpdatedVersion, info.PublishDate,
						string.Format("{0} KB", (info.TotalSize + 1023) / 1024) });
					item.Tag = info;
					lvwUpdates.Items.Add(item);
				}
				if (lvwUpdates.Items.Count > 0)
				{
					// Preselects the first row so the dialog opens with a choice made.
					lvwUpdates.Items[0].Selected = true;
				}
			}
		}

		/// <summary>
		/// The selected update, or null.
		/// </summary>
		public UpdateInfo UpdateInfoSelected
		{
			get
			{
				// MultiSelect is off, so at most one row is selected; a Tag that is not an
				// UpdateInfo also yields null.
				return lvwUpdates.SelectedItems.Count > 0 ? lvwUpdates.SelectedItems[0].Tag as UpdateInfo : null;
			}
		}
		#endregion

		#region Event Handlers
		private void lvwUpdates_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateInfo info = UpdateInfoSelected;
			// A null selection clears the description so no stale text stays.
			txtDescription.Text = info == null ? string.Empty : info.Description;
			btnOK.Enabled = info != null;
		}
		#endregion
	}
}
