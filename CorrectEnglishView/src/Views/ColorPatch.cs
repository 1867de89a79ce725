using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelteVel.Views
{
	/// <summary>
	/// Framed colour swatch. When someone listens to ColorChanged, a click opens the colour
	/// dialog so the user can pick a new colour; otherwise it only shows Color.
	/// </summary>
	public class ColorPatch : System.Windows.Forms.UserControl
	{
		private Color m_Color = Color.Black;

		/// <summary>
		/// Raised when Color changes.
		/// </summary>
		public event EventHandler ColorChanged;

		/// <summary>
		/// Creates a black swatch.
		/// </summary>
		public ColorPatch()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		/// <summary>
		/// The colour shown.
		/// </summary>
		public Color Color
		{
			get
			{
				return m_Color;
			}
			set
			{
				if (m_Color == value)
				{
					return;
				}
				m_Color = value;
				Invalidate();
				if (ColorChanged != null)
				{
					ColorChanged(this, EventArgs.Empty);
				}
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (ColorChanged == null)
			{
				return;
			}
			using (ColorDialog dlgColor = new ColorDialog())
			{
				dlgColor.Color = m_Color;
				if (dlgColor.ShowDialog(FindForm()) == DialogResult.OK)
				{
					Color = dlgColor.Color;
				}
			}
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			using (SolidBrush brush = new SolidBrush(Enabled ? m_Color : SystemColors.Control))
			{
				e.Graphics.FillRectangle(brush, ClientRectangle);
			}
			e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
		}
	}
}
