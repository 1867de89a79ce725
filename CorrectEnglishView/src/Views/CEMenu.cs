using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelteVel.Views
{
	#region CEMenu
	/// <summary>
	/// Flat menu header (File, Edit): shows its Text and drops down its ContextMenu under itself
	/// when clicked.
	/// </summary>
	public class CEMenu : System.Windows.Forms.UserControl
	{
		private bool m_blnHot = false;

		/// <summary>
		/// Creates an empty menu header.
		/// </summary>
		public CEMenu()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left && ContextMenu != null)
			{
				ContextMenu.Show(this, new Point(0, Height));
			}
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
			Invalidate();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			using (SolidBrush brush = new SolidBrush(m_blnHot && Enabled ? ControlPaint.Light(BackColor) : BackColor))
			{
				e.Graphics.FillRectangle(brush, ClientRectangle);
			}
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
				TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
		}
	}
	#endregion

	#region CEContextMenu
	/// <summary>
	/// Context menu with a Font; its CEMenuItems draw themselves in that font.
	/// </summary>
	public class CEContextMenu : System.Windows.Forms.ContextMenu
	{
		private Font m_fntMenu = null;

		/// <summary>
		/// Creates an empty menu.
		/// </summary>
		public CEContextMenu()
		{
		}

		/// <summary>
		/// Font of the CEMenuItems in this menu; the system menu font until set.
		/// </summary>
		public Font Font
		{
			get
			{
				return m_fntMenu != null ? m_fntMenu : SystemInformation.MenuFont;
			}
			set
			{
				m_fntMenu = value;
			}
		}
	}
	#endregion

	#region CEMenuItem
	/// <summary>
	/// Menu item drawn in the Font of the CEContextMenu that holds it, with its shortcut at the
	/// right.
	/// </summary>
	public class CEMenuItem : System.Windows.Forms.MenuItem
	{
		private const int MARGIN_LEFT = 20;
		private const int GAP_SHORTCUT = 24;

		/// <summary>
		/// Creates an owner-drawn item.
		/// </summary>
		public CEMenuItem()
		{
			OwnerDraw = true;
		}

		private Font ItemFont
		{
			get
			{
				CEContextMenu menu = Parent as CEContextMenu;
				return menu != null ? menu.Font : SystemInformation.MenuFont;
			}
		}

		private string ShortcutText
		{
			get
			{
				if (!ShowShortcut || Shortcut == Shortcut.None)
				{
					return string.Empty;
				}
				return TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys)Shortcut);
			}
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			Font fnt = ItemFont;
			Size szText = TextRenderer.MeasureText(Text.Replace("&", string.Empty), fnt);
			Size szShortcut = TextRenderer.MeasureText(ShortcutText, fnt);
			e.ItemWidth = MARGIN_LEFT + szText.Width + GAP_SHORTCUT + szShortcut.Width + 8;
			e.ItemHeight = fnt.Height + 6;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			bool blnSelected = (e.State & DrawItemState.Selected) != 0;
			e.Graphics.FillRectangle(blnSelected ? SystemBrushes.Highlight : SystemBrushes.Menu, e.Bounds);
			Color clrText = !Enabled ? SystemColors.GrayText : (blnSelected ? SystemColors.HighlightText : SystemColors.MenuText);
			Rectangle rc = new Rectangle(e.Bounds.X + MARGIN_LEFT, e.Bounds.Y, e.Bounds.Width - MARGIN_LEFT - 4, e.Bounds.Height);
			TextRenderer.DrawText(e.Graphics, Text, ItemFont, rc, clrText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			TextRenderer.DrawText(e.Graphics, ShortcutText, ItemFont, rc, clrText, TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
		}
	}
	#endregion
}
