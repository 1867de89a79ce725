using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VelteVel.Views
{
	/// <summary>
	/// Red arrow pointing up, its tip at the middle of the top edge; placed under a found
	/// character and blinked by toggling Visible. The control is shaped to the arrow.
	/// </summary>
	public class FindArrow : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Creates the arrow.
		/// </summary>
		public FindArrow()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
		}

		private GraphicsPath ArrowPath()
		{
			// Head over the upper half, shaft of a third of the width below it.
			int intW = Width;
			int intH = Height;
			GraphicsPath path = new GraphicsPath();
			path.AddPolygon(new Point[] {
				new Point(intW / 2, 0), new Point(intW, intH / 2), new Point(intW * 2 / 3, intH / 2),
				new Point(intW * 2 / 3, intH), new Point(intW / 3, intH), new Point(intW / 3, intH / 2),
				new Point(0, intH / 2) });
			return path;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (Width > 0 && Height > 0)
			{
				using (GraphicsPath path = ArrowPath())
				{
					Region = new Region(path);
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			using (SolidBrush brush = new SolidBrush(BackColor))
			{
				e.Graphics.FillRectangle(brush, ClientRectangle);
			}
			using (GraphicsPath path = ArrowPath())
			{
				e.Graphics.FillPath(Brushes.Red, path);
			}
		}
	}
}
