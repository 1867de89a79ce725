using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelteVel.Views
{
	/// <summary>
	/// Collapsible box of the side panels: a header with an expand glyph, an optional three-state
	/// check box, an optional status colour and the title, above a scrolling window that holds the
	/// ContainerControls. A click on the header toggles collapse and raises CollapseOrExpanded;
	/// a click on the check box raises CheckChanged and leaves CheckState to the owner.
	/// </summary>
	public class InfoBox : System.Windows.Forms.UserControl
	{
		#region Constants
		private const int BORDER = 1;
		private const int BOX_SIZE = 13;
		private const int SPACING = 4;
		#endregion

		#region Private Members
		private Panel m_pnlWindow;
		private string m_strTitle = string.Empty;
		private Color m_clrStatus = Color.Empty;
		private bool m_blnDisplayCheckBox = false;
		private bool m_blnDisplayStatus = false;
		private CheckState m_CheckState = CheckState.Unchecked;
		private bool m_blnCollapsed = false;
		private Size m_szExpand;
		/// <summary>
		/// Set while the box resizes itself, so OnResize does not take that size as ExpandSize.
		/// </summary>
		private bool m_blnResizing = false;
		private Rectangle m_rcCheckBox = Rectangle.Empty;
		private static readonly Color HeaderColor = Color.FromArgb(70, 95, 30);
		#endregion

		#region Events
		/// <summary>
		/// Raised when the user clicks the check box.
		/// </summary>
		public event EventHandler CheckChanged;
		/// <summary>
		/// Raised after the box has collapsed or expanded.
		/// </summary>
		public event EventHandler CollapseOrExpanded;
		#endregion

		/// <summary>
		/// Creates an expanded, empty box.
		/// </summary>
		public InfoBox()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
			m_pnlWindow = new Panel();
			m_pnlWindow.AutoScroll = true;
			Controls.Add(m_pnlWindow);
			m_szExpand = Size;
			LayoutWindow();
		}

		#region Properties
		/// <summary>
		/// Text shown in the header.
		/// </summary>
		public string Title
		{
			set
			{
				m_strTitle = value == null ? string.Empty : value;
				Invalidate();
			}
		}

		/// <summary>
		/// Colour of the status square in the header.
		/// </summary>
		public Color StatusColor
		{
			set
			{
				m_clrStatus = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Shows the check box in the header.
		/// </summary>
		public bool DisplayCheckBox
		{
			set
			{
				m_blnDisplayCheckBox = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Shows the status square in the header.
		/// </summary>
		public bool DisplayStatus
		{
			set
			{
				m_blnDisplayStatus = value;
				Invalidate();
			}
		}

		/// <summary>
		/// State drawn in the header check box. Setting it raises no event.
		/// </summary>
		public CheckState CheckState
		{
			get
			{
				return m_CheckState;
			}
			set
			{
				m_CheckState = value;
				Invalidate();
			}
		}

		/// <summary>
		/// True while only the header is shown.
		/// </summary>
		public bool IsCollapsed
		{
			get
			{
				return m_blnCollapsed;
			}
		}

		/// <summary>
		/// Size of the whole box when expanded; applied at once while expanded.
		/// </summary>
		public Size ExpandSize
		{
			get
			{
				return m_szExpand;
			}
			set
			{
				m_szExpand = value;
				SetOwnSize(m_blnCollapsed ? GetCollapsedSize() : value);
			}
		}

		/// <summary>
		/// Controls shown in the box's window below the header.
		/// </summary>
		public Control.ControlCollection ContainerControls
		{
			get
			{
				return m_pnlWindow.Controls;
			}
		}

		private int HeaderHeight
		{
			get
			{
				return Math.Max(Font.Height, BOX_SIZE) + 2 * SPACING;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Shows only the header and raises CollapseOrExpanded; nothing happens when already
		/// collapsed.
		/// </summary>
		public void Collapse()
		{
			if (m_blnCollapsed)
			{
				return;
			}
			m_blnCollapsed = true;
			SetOwnSize(GetCollapsedSize());
			OnCollapseOrExpanded();
		}

		/// <summary>
		/// Restores ExpandSize and raises CollapseOrExpanded; nothing happens when already
		/// expanded.
		/// </summary>
		public void Expand()
		{
			if (!m_blnCollapsed)
			{
				return;
			}
			m_blnCollapsed = false;
			SetOwnSize(m_szExpand);
			OnCollapseOrExpanded();
		}

		/// <summary>
		/// Size of the box when collapsed: the current width and the header height.
		/// </summary>
		public Size GetCollapsedSize()
		{
			return new Size(m_szExpand.Width, HeaderHeight + BORDER);
		}

		/// <summary>
		/// Visible size of the window at ExpandSize, less room for a vertical scroll bar.
		/// </summary>
		public Size GetWindowArea()
		{
			return new Size(m_szExpand.Width - 2 * BORDER - SystemInformation.VerticalScrollBarWidth,
				m_szExpand.Height - HeaderHeight - BORDER);
		}

		/// <summary>
		/// Box size that shows content of the given size without scrolling vertically.
		/// </summary>
		public Size GetExpandSizeForClientArea(Size szClient)
		{
			return new Size(m_szExpand.Width, szClient.Height + HeaderHeight + BORDER);
		}

		/// <summary>
		/// Sets the size of the content the window scrolls over.
		/// </summary>
		public void SetClientArea(Size szClient)
		{
			m_pnlWindow.AutoScrollMinSize = szClient;
		}

		/// <summary>
		/// Sets the content size and makes ExpandSize just large enough to show it.
		/// </summary>
		public void SetExpandSizeOnClientArea(Size szClient)
		{
			SetClientArea(szClient);
			ExpandSize = GetExpandSizeForClientArea(szClient);
		}

		private void SetOwnSize(Size sz)
		{
			m_blnResizing = true;
			Size = sz;
			m_blnResizing = false;
			LayoutWindow();
		}

		private void LayoutWindow()
		{
			// OnResize can run from the base constructor, before the window exists.
			if (m_pnlWindow == null)
			{
				return;
			}
			m_pnlWindow.Bounds = new Rectangle(BORDER, HeaderHeight, Math.Max(0, Width - 2 * BORDER), Math.Max(0, Height - HeaderHeight - BORDER));
			m_pnlWindow.Visible = !m_blnCollapsed;
		}

		private void OnCollapseOrExpanded()
		{
			Invalidate();
			if (CollapseOrExpanded != null)
			{
				CollapseOrExpanded(this, EventArgs.Empty);
			}
		}
		#endregion

		#region Overrides
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// A size given from outside (designer, anchoring) becomes the expand size; collapsed,
			// only the width is taken.
			if (!m_blnResizing)
			{
				if (m_blnCollapsed)
				{
					m_szExpand.Width = Width;
				}
				else
				{
					m_szExpand = Size;
				}
			}
			LayoutWindow();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			if (m_blnCollapsed)
			{
				SetOwnSize(GetCollapsedSize());
			}
			LayoutWindow();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left || e.Y >= HeaderHeight)
			{
				return;
			}
			if (m_blnDisplayCheckBox && m_rcCheckBox.Contains(e.X, e.Y))
			{
				if (CheckChanged != null)
				{
					CheckChanged(this, EventArgs.Empty);
				}
			}
			else if (m_blnCollapsed)
			{
				Expand();
			}
			else
			{
				Collapse();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			using (SolidBrush brush = new SolidBrush(BackColor))
			{
				g.FillRectangle(brush, ClientRectangle);
			}
			int intHeader = HeaderHeight;
			using (SolidBrush brush = new SolidBrush(HeaderColor))
			{
				g.FillRectangle(brush, 0, 0, Width, intHeader);
			}
			g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);

			// Expand glyph: a triangle pointing right when collapsed, down when expanded.
			int intX = SPACING;
			int intY = (intHeader - BOX_SIZE) / 2;
			Point[] ptGlyph = m_blnCollapsed
				? new Point[] { new Point(intX + 3, intY + 2), new Point(intX + 10, intY + 6), new Point(intX + 3, intY + 11) }
				: new Point[] { new Point(intX + 1, intY + 4), new Point(intX + 11, intY + 4), new Point(intX + 6, intY + 10) };
			g.FillPolygon(Brushes.White, ptGlyph);
			intX += BOX_SIZE + SPACING;

			if (m_blnDisplayCheckBox)
			{
				m_rcCheckBox = new Rectangle(intX, intY, BOX_SIZE, BOX_SIZE);
				if (m_CheckState == CheckState.Indeterminate)
				{
					ControlPaint.DrawMixedCheckBox(g, m_rcCheckBox, ButtonState.Checked | ButtonState.Flat);
				}
				else
				{
					ControlPaint.DrawCheckBox(g, m_rcCheckBox, m_CheckState == CheckState.Checked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
				}
				intX += BOX_SIZE + SPACING;
			}

			if (m_blnDisplayStatus)
			{
				using (SolidBrush brush = new SolidBrush(m_clrStatus))
				{
					g.FillRectangle(brush, intX, intY, BOX_SIZE, BOX_SIZE);
				}
				g.DrawRectangle(Pens.White, intX, intY, BOX_SIZE - 1, BOX_SIZE - 1);
				intX += BOX_SIZE + SPACING;
			}

			Rectangle rcTitle = new Rectangle(intX, 0, Math.Max(0, Width - intX - SPACING), intHeader);
			using (Font fntTitle = new Font(Font, FontStyle.Bold))
			{
				TextRenderer.DrawText(g, m_strTitle, fntTitle, rcTitle, Color.White,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
			}
		}
		#endregion
	}
}
