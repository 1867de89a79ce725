using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelteVel.Views
{
	/// <summary>
	/// Flat toolbar button that shows its ImageMask (or, without one, its Text) and keeps an
	/// on/off state. A click does not change the state; the owner sets it with SetState.
	/// </summary>
	public class CEButton2 : CEButton
	{
		#region Private Members
		private Image m_imgMask = null;
		private bool m_blnState = false;
		#endregion

		/// <summary>
		/// Creates a button in the off state.
		/// </summary>
		public CEButton2()
		{
		}

		#region Properties
		/// <summary>
		/// The icon drawn centred on the button; null shows the Text instead.
		/// </summary>
		public Image ImageMask
		{
			set
			{
				m_imgMask = value;
				Invalidate();
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Sets the on (pressed-in) state, drawn as a highlighted face.
		/// </summary>
		public void SetState(bool blnState)
		{
			if (m_blnState != blnState)
			{
				m_blnState = blnState;
				Invalidate();
			}
		}

		/// <summary>
		/// Returns the on/off state last set with SetState.
		/// </summary>
		public bool GetState()
		{
			return m_blnState;
		}
		#endregion

		#region Overrides
		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle rc = ClientRectangle;
			using (SolidBrush brush = new SolidBrush(BackColor))
			{
				e.Graphics.FillRectangle(brush, rc);
			}

			// Off and idle it is flat; on, pressed or under the mouse it gets a face and a frame.
			if (Enabled && (m_blnState || m_blnPressed || m_blnHot))
			{
				Rectangle rcFrame = new Rectangle(rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
				if (m_blnState || m_blnPressed)
				{
					using (SolidBrush brush = new SolidBrush(ControlPaint.LightLight(SystemColors.Highlight)))
					{
						e.Graphics.FillRectangle(brush, rcFrame);
					}
				}
				e.Graphics.DrawRectangle(SystemPens.Highlight, rcFrame);
			}

			if (m_imgMask == null)
			{
				DrawContent(e.Graphics, rc);
			}
			else
			{
				int intX = (rc.Width - m_imgMask.Width) / 2;
				int intY = (rc.Height - m_imgMask.Height) / 2;
				if (Enabled)
				{
					e.Graphics.DrawImage(m_imgMask, intX, intY, m_imgMask.Width, m_imgMask.Height);
				}
				else
				{
					ControlPaint.DrawImageDisabled(e.Graphics, m_imgMask, intX, intY, BackColor);
				}
			}
		}
		#endregion
	}
}
