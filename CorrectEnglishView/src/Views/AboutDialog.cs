/*
 * Builds a fixed-size About box: the application name in large bold type, the version beneath it,
 * and one OK button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelteVel.Views
{
	/// <summary>
	/// About box: application name and version with an OK button.
	/// </summary>
	public class AboutDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds the dialog.
		/// </summary>
		public AboutDialog()
		{
			Text = "About " + CEApplication.APP_NAME;
			Icon = CEApplication.CEIcon;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(300, 120);

			Label lblName = new Label();
			lblName.Text = CEApplication.APP_NAME;
			lblName.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
			lblName.Bounds = new Rectangle(16, 16, 268, 28);
			Label lblVersion = new Label();
			lblVersion.Text = "Version " + CEApplication.APP_VERSION;
			lblVersion.Bounds = new Rectangle(16, 48, 268, 20);
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			// Right edge 209 + 75 = 284 matches the labels' 16 + 268, which leaves a 16-pixel
			// margin in the 300-wide client area.
			btnOK.Bounds = new Rectangle(209, 84, 75, 24);
			Controls.AddRange(new Control[] { lblName, lblVersion, btnOK });
			AcceptButton = btnOK;
			// Escape also clicks OK, so the dialog returns DialogResult.OK either way.
			CancelButton = btnOK;
		}
	}
}
