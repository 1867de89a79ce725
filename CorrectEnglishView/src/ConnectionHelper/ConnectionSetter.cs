using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelteVel.ConnectionHelper
{
	/// <summary>
	/// Dialog around a ConnectionMaker: edits a connection setting, OK hands the edited setting
	/// back in ConnectionSetting.
	/// </summary>
	public class ConnectionSetter : System.Windows.Forms.Form
	{
		private ConnectionMaker ctlConnectionMaker;

		/// <summary>
		/// Builds the dialog.
		/// </summary>
		public ConnectionSetter()
		{
			Text = "Connection Settings";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;

			ctlConnectionMaker = new ConnectionMaker();
			ctlConnectionMaker.Location = new Point(8, 8);
			int intBottom = ctlConnectionMaker.Bottom + 8;
			int intRight = ctlConnectionMaker.Right;
			ClientSize = new Size(intRight + 8, intBottom + 32);
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Bounds = new Rectangle(intRight - 156, intBottom, 75, 24);
			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Bounds = new Rectangle(intRight - 75, intBottom, 75, 24);
			Controls.AddRange(new Control[] { ctlConnectionMaker, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		/// <summary>
		/// The setting shown for editing; read after OK for the edited one.
		/// </summary>
		public ConnectionSetting ConnectionSetting
		{
			get
			{
				return ctlConnectionMaker.ConnectionSetting;
			}
			set
			{
				ctlConnectionMaker.ConnectionSetting = value;
			}
		}
	}
}
