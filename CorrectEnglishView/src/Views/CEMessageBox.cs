using System;
using System.Windows.Forms;

namespace VelteVel.Views
{
	/// <summary>
	/// The application's message box: an OK box with the text and caption, modal to the owner.
	/// </summary>
	public static class CEMessageBox
	{
		/// <summary>
		/// Shows the message and returns how the box was closed.
		/// </summary>
		public static DialogResult Show(IWin32Window owner, string strText, string strCaption)
		{
			return MessageBox.Show(owner, strText, strCaption);
		}
	}
}
