/*
 * Shows the HTML passed to the HTML property in a read-only TextControl within a resizable dialog
 * that has one Close button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelteVel.Views
{
	/// <summary>
	/// Dialog that shows a style-guideline description given as HTML.
	/// </summary>
	public class ViewStyleGuideline : System.Windows.Forms.Form
	{
		private TXTextControl.TextControl txtGuideline;

		/// <summary>
		/// Builds the dialog.
		/// </summary>
		public ViewStyleGuideline()
		{
			Text = "Style Guideline";
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 320);

			txtGuideline = new TXTextControl.TextControl();
			txtGuideline.EditMode = TXTextControl.EditMode.ReadOnly;
			txtGuideline.Bounds = new Rectangle(8, 8, 404, 268);
			// Anchored on all sides, the text grows with the dialog while the Close button stays
			// bottom-right.
			txtGuideline.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Button btnClose = new Button();
			btnClose.Text = "Close";
			// Close returns Cancel and is the CancelButton, so Esc closes the dialog too.
			btnClose.DialogResult = DialogResult.Cancel;
			btnClose.Bounds = new Rectangle(337, 286, 75, 24);
			btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			Controls.AddRange(new Control[] { txtGuideline, btnClose });
			CancelButton = btnClose;
		}

		/// <summary>
		/// The HTML shown.
		/// </summary>
		public string HTML
		{
			set
			{
				// Null is loaded as an empty string, which clears the text.
				txtGuideline.Load(value == null ? string.Empty : value, TXTextControl.StringStreamType.HTMLFormat);
			}
		}
	}
}
