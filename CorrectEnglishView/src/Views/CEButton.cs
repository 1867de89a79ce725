using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelteVel.Views
{
	/// <summary>
	/// Push button drawn by hand: a face in BackColor with the Text centred in ForeColor. It
	/// lights up under the mouse, sinks while pressed and raises Click like any control.
	/// </summary>
	public class CEButton : System.Windows.Forms.UserControl
	{
		#region Private Members
		private FlatStyle m_FlatStyle = FlatStyle.Standard;
		/// <summary>
		/// True while the left button is held down over the control.
		/// </summary>
		protected bool m_blnPressed = false;
		/// <summary>
		/// True while the mouse is over the control.
		/// </summary>
		protected bool m_blnHot = false;
		#endregion

		/// <summary>
		/// Creates an empty button.
		/// </summary>
		public CEButton()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		#region Properties
		/// <summary>
		/// Flat draws a one-pixel frame; any other style draws a raised 3-D frame.
		/// </summary>
		public FlatStyle FlatStyle
		{
			get
			{
				return m_FlatStyle;
			}
			set
			{
				m_FlatStyle = value;
				Invalidate();
			}
		}
		#endregion

		#region Overrides
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
			{
				m_blnPressed = true;
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			m_blnPressed = false;
			Invalidate();
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			m_blnHot = true;
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			m_blnHot = false;
			m_blnPressed = false;
			Invalidate();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle rc = ClientRectangle;
			Color clrFace = (m_blnHot && Enabled) ? ControlPaint.Light(BackColor) : BackColor;
			using (SolidBrush brush = new SolidBrush(clrFace))
			{
				e.Graphics.FillRectangle(brush, rc);
			}

			if (m_FlatStyle == FlatStyle.Flat)
			{
				ControlPaint.DrawBorder(e.Graphics, rc, m_blnPressed ? SystemColors.ControlDarkDark : SystemColors.ControlDark, ButtonBorderStyle.Solid);
			}
			else
			{
				ControlPaint.DrawBorder3D(e.Graphics, rc, m_blnPressed ? Border3DStyle.Sunken : Border3DStyle.Raised);
			}

			// The caption moves one pixel down and right while pressed.
			if (m_blnPressed)
			{
				rc.Offset(1, 1);
			}
			DrawContent(e.Graphics, rc);
		}
		#endregion

		/// <summary>
		/// Draws the caption centred in the rectangle, grey when disabled.
		/// </summary>
		protected virtual void DrawContent(Graphics g, Rectangle rc)
		{
			TextRenderer.DrawText(g, Text, Font, rc, Enabled ? ForeColor : SystemColors.GrayText,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
		}
	}
}
