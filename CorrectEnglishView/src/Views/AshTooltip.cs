using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelteVel.Views
{
	#region AshTooltipSimple
	/// <summary>
	/// Tooltip panel bound to another control: with AutoPopup it shows while the mouse is over
	/// that control; with AutoDisplay it also shows when that control is clicked. A click on the
	/// tip hides it. The text is drawn word-wrapped over BackgroundColor.
	/// </summary>
	public class AshTooltipSimple : System.Windows.Forms.UserControl
	{
		#region Private Members
		private const int PADDING = 6;
		private Control m_ctrlAttached = null;
		private bool m_blnAutoDisplay = false;
		private bool m_blnAutoPopup = false;
		private Color m_clrBackground = SystemColors.Info;
		private string m_strText = string.Empty;
		/// <summary>
		/// Bold first line; empty draws none.
		/// </summary>
		protected string m_strTitle = string.Empty;
		#endregion

		/// <summary>
		/// Creates an unattached tip.
		/// </summary>
		public AshTooltipSimple()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		#region Properties
		/// <summary>
		/// The control whose mouse-over (AutoPopup) or click (AutoDisplay) shows the tip.
		/// </summary>
		public Control AttachedControl
		{
			set
			{
				if (m_ctrlAttached != null)
				{
					m_ctrlAttached.MouseEnter -= new EventHandler(AttachedControl_MouseEnter);
					m_ctrlAttached.MouseLeave -= new EventHandler(AttachedControl_MouseLeave);
					m_ctrlAttached.Click -= new EventHandler(AttachedControl_Click);
				}
				m_ctrlAttached = value;
				if (m_ctrlAttached != null)
				{
					m_ctrlAttached.MouseEnter += new EventHandler(AttachedControl_MouseEnter);
					m_ctrlAttached.MouseLeave += new EventHandler(AttachedControl_MouseLeave);
					m_ctrlAttached.Click += new EventHandler(AttachedControl_Click);
				}
			}
		}

		/// <summary>
		/// Shows the tip when the attached control is clicked.
		/// </summary>
		public bool AutoDisplay
		{
			set
			{
				m_blnAutoDisplay = value;
			}
		}

		/// <summary>
		/// Shows the tip while the mouse is over the attached control.
		/// </summary>
		public bool AutoPopup
		{
			set
			{
				m_blnAutoPopup = value;
			}
		}

		/// <summary>
		/// Colour of the tip's face, blended over BackColor when it has transparency.
		/// </summary>
		public Color BackgroundColor
		{
			set
			{
				m_clrBackground = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The text shown, wrapped to the tip's width.
		/// </summary>
		public string TooltipText
		{
			set
			{
				m_strText = value == null ? string.Empty : value;
				Invalidate();
			}
		}
		#endregion

		#region Event Handlers
		private void AttachedControl_MouseEnter(object sender, EventArgs e)
		{
			if (m_blnAutoPopup)
			{
				BringToFront();
				Visible = true;
			}
		}

		private void AttachedControl_MouseLeave(object sender, EventArgs e)
		{
			if (m_blnAutoPopup)
			{
				Visible = false;
			}
		}

		private void AttachedControl_Click(object sender, EventArgs e)
		{
			if (m_blnAutoDisplay)
			{
				BringToFront();
				Visible = true;
			}
		}
		#endregion

		#region Overrides
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			Visible = false;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			using (SolidBrush brush = new SolidBrush(BackColor))
			{
				g.FillRectangle(brush, ClientRectangle);
			}
			using (SolidBrush brush = new SolidBrush(m_clrBackground))
			{
				g.FillRectangle(brush, ClientRectangle);
			}
			g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);

			Rectangle rc = new Rectangle(PADDING, PADDING, Width - 2 * PADDING, Height - 2 * PADDING);
			if (m_strTitle.Length > 0)
			{
				using (Font fntTitle = new Font(Font, FontStyle.Bold))
				{
					TextRenderer.DrawText(g, m_strTitle, fntTitle, rc, SystemColors.InfoText, TextFormatFlags.Left | TextFormatFlags.WordBreak);
					int intTitle = TextRenderer.MeasureText(g, m_strTitle, fntTitle, rc.Size, TextFormatFlags.WordBreak).Height + 2;
					rc.Y += intTitle;
					rc.Height -= intTitle;
				}
			}
			TextRenderer.DrawText(g, m_strText, Font, rc, SystemColors.InfoText, TextFormatFlags.Left | TextFormatFlags.WordBreak);
		}
		#endregion
	}
	#endregion

	#region AshTooltip
	/// <summary>
	/// AshTooltipSimple with a bold title above the text.
	/// </summary>
	public class AshTooltip : AshTooltipSimple
	{
		/// <summary>
		/// Creates an unattached tip.
		/// </summary>
		public AshTooltip()
		{
		}

		/// <summary>
		/// The bold title line.
		/// </summary>
		public string TooltipTitle
		{
			set
			{
				m_strTitle = value == null ? string.Empty : value;
				Invalidate();
			}
		}
	}
	#endregion
}
