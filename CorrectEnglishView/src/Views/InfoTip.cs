using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelteVel.Views
{
	/// <summary>
	/// Small info panel shown inside a control: a bold title over multi-line text, sized to fit
	/// them whenever either changes. A close box (ShowButtons) hides it; with AutoClose it also
	/// hides itself when clicked or after a few seconds.
	/// </summary>
	public class InfoTip : System.Windows.Forms.UserControl
	{
		#region Constants
		private const int PADDING = 4;
		private const int CLOSE_SIZE = 9;
		private const int AUTO_CLOSE_INTERVAL = 8000;
		#endregion

		#region Private Members
		private string m_strTitle = string.Empty;
		private bool m_blnAutoClose = false;
		private bool m_blnShowButtons = true;
		private Size m_szContent = Size.Empty;
		private Rectangle m_rcClose = Rectangle.Empty;
		private Timer m_timerClose = new Timer();
		#endregion

		/// <summary>
		/// Creates an empty tip.
		/// </summary>
		public InfoTip()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
			m_timerClose.Interval = AUTO_CLOSE_INTERVAL;
			m_timerClose.Tick += new EventHandler(m_timerClose_Tick);
		}

		#region Properties
		/// <summary>
		/// Bold first line; empty shows none.
		/// </summary>
		public string Title
		{
			set
			{
				m_strTitle = value == null ? string.Empty : value;
				UpdateSize();
			}
		}

		/// <summary>
		/// Hides the tip when it is clicked and a few seconds after it is shown.
		/// </summary>
		public bool AutoClose
		{
			set
			{
				m_blnAutoClose = value;
			}
		}

		/// <summary>
		/// Shows the close box in the top right corner.
		/// </summary>
		public bool ShowButtons
		{
			set
			{
				m_blnShowButtons = value;
				UpdateSize();
			}
		}
		#endregion

		#region Methods
		private Font TitleFont()
		{
			return new Font(Font, FontStyle.Bold);
		}

		private void UpdateSize()
		{
			Size szTitle = Size.Empty;
			if (m_strTitle.Length > 0)
			{
				using (Font fntTitle = TitleFont())
				{
					szTitle = TextRenderer.MeasureText(m_strTitle, fntTitle);
				}
			}
			Size szText = TextRenderer.MeasureText(Text, Font);
			int intButtons = m_blnShowButtons ? CLOSE_SIZE + PADDING : 0;
			m_szContent = new Size(Math.Max(szTitle.Width + intButtons, szText.Width) + 2 * PADDING,
				szTitle.Height + szText.Height + 2 * PADDING);
			Size = m_szContent;
			Invalidate();
		}

		private void m_timerClose_Tick(object sender, EventArgs e)
		{
			Visible = false;
		}
		#endregion

		#region Overrides
		public override Size GetPreferredSize(Size proposedSize)
		{
			return m_szContent.IsEmpty ? Size : m_szContent;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			UpdateSize();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			UpdateSize();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			m_timerClose.Stop();
			if (Visible)
			{
				BringToFront();
				if (m_blnAutoClose)
				{
					m_timerClose.Start();
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (m_blnAutoClose || (m_blnShowButtons && m_rcClose.Contains(e.X, e.Y)))
			{
				Visible = false;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			using (SolidBrush brush = new SolidBrush(BackColor))
			{
				g.FillRectangle(brush, ClientRectangle);
			}
			using (Pen pen = new Pen(ForeColor))
			{
				g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
				if (m_blnShowButtons)
				{
					// The close box is a small cross in the top right corner.
					m_rcClose = new Rectangle(Width - PADDING - CLOSE_SIZE, PADDING, CLOSE_SIZE, CLOSE_SIZE);
					g.DrawLine(pen, m_rcClose.Left, m_rcClose.Top, m_rcClose.Right, m_rcClose.Bottom);
					g.DrawLine(pen, m_rcClose.Left, m_rcClose.Bottom, m_rcClose.Right, m_rcClose.Top);
				}
			}

			int intY = PADDING;
			if (m_strTitle.Length > 0)
			{
				using (Font fntTitle = TitleFont())
				{
					TextRenderer.DrawText(g, m_strTitle, fntTitle, new Point(PADDING, intY), ForeColor);
					intY += TextRenderer.MeasureText(m_strTitle, fntTitle).Height;
				}
			}
			TextRenderer.DrawText(g, Text, Font, new Rectangle(PADDING, intY, Width - 2 * PADDING, Height - intY), ForeColor, TextFormatFlags.Left);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_timerClose.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
