/*
 * Draws a half-transparent green triangle pointing from a base location to a target point, painted
 * over a snapshot of the screen beneath it. UpdatePointer builds the triangle from BaseLocation,
 * PointingLocation and Orientation. It then moves and resizes the control to the triangle's
 * bounding box, clips it to the triangle with a Region and captures the screen pixels under it.
 * OnPaint draws that snapshot and fills the region over it. Making the control visible through
 * Pointer.Visible starts a timer that repaints it five times at 40 ms intervals.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VelteVel.Views
{
    public class Pointer : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Length of the triangle's base side in pixels; the two base corners sit half of it, 21
        /// pixels, on each side of BaseLocation.
        /// </summary>
        public const int POINTER_BASE_WIDTH = 42;
        /// <summary>
        /// Screen snapshot taken by CaptureBackground at the control's current size, replaced on
        /// every UpdatePointer call and drawn by OnPaint.
        /// </summary>
        public System.Drawing.Bitmap m_bmpScreen;
        /// <summary>
        /// Raster operation passed to BitBlt for a plain copy of source pixels.
        /// </summary>
        private const int SRCCOPY = 0x00CC0020;

        private System.Drawing.Point m_ptBaseLocation;
        private System.Drawing.Point m_ptPointingLocation;
        private AnchorOrientation m_Orientation;

        private System.Windows.Forms.Timer m_timerDisplay = new System.Windows.Forms.Timer();
        /// <summary>
        /// Counts display-timer ticks since the pointer became visible; the timer stops on the
        /// fifth.
        /// </summary>
        private int m_intTimerCount = 0;

        [DllImport("User32.dll")]
        static extern IntPtr GetDC(IntPtr HWND);

        [DllImport("User32.dll")]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("Gdi32.dll")]
        static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        public Pointer()
        {
            // DoubleBuffer with AllPaintingInWmPaint and UserPaint makes OnPaint draw into an
            // off-screen buffer and skips a separate background erase, so the snapshot and the
            // overlay appear in one step.
            SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);

            // 40 ms between repaints; with five ticks, the repainting lasts about 200 ms.
            m_timerDisplay.Interval = 40;
            m_timerDisplay.Tick += new EventHandler(m_timerDisplay_Tick);

            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Pointer));
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = Color.Green;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "Pointer";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
        }
        #endregion

        /// <summary>
        /// The snapshot is drawn at the client origin because it was captured from the client's
        /// screen position. The Region, already in client coordinates, is then filled with green at
        /// alpha 128 so the screen shows through. Since the window is clipped to the Region, only
        /// the triangle appears.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            Rectangle rect = new System.Drawing.Rectangle(Point.Empty, this.Size);

            if (m_bmpScreen != null)
            {
                g.DrawImageUnscaled(m_bmpScreen, 0, 0);
            }

            Color clr = Color.Green;
            Brush b = new SolidBrush(Color.FromArgb(128, clr));

            if (this.Region != null)
            {
                g.FillRegion(b, this.Region);
            }
            
        }

        /// <summary>
        /// BaseLocation, PointingLocation and Orientation are read only by UpdatePointer, which
        /// uses the points in the same coordinates as Bounds; setting them alone changes nothing on
        /// screen.
        /// </summary>
        public Point BaseLocation
        {
            get
            {
                return m_ptBaseLocation;
            }
            set
            {
                m_ptBaseLocation = value;
            }
        }

        public Point PointingLocation
        {
            get
            {
                return m_ptPointingLocation;
            }
            set
            {
                m_ptPointingLocation = value;
            }
        }

        public AnchorOrientation Orientation
        {
            get
            {
                return m_Orientation;
            }
            set
            {
                m_Orientation = value;
            }
        }

        /// <summary>
        /// Hides Control.Visible rather than overriding it, so only calls made through a Pointer
        /// reference run this logic. Show, Hide or a Control-typed reference change visibility
        /// without starting the timer.
        /// </summary>
        public bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                bool blnPrevVisible = base.Visible;
                base.Visible = value;
                // The timer starts only on a change from hidden to visible; setting true again
                // while already visible leaves it alone.
                if (base.Visible && base.Visible != blnPrevVisible) // started visible
                {
                    m_timerDisplay.Start();
                    m_intTimerCount = 0;
                }
                if (base.Visible == false)
                {
                    m_intTimerCount = 0;
                }
            }
        }

        /// <summary>
        /// Recomputes shape, position and snapshot from the three settings, so call it after
        /// changing any of them. Example: base (100, 50), Orientation Top, tip (120, 10) gives
        /// corners (79, 50) and (121, 50), bounds (79, 10, 42, 40), and local points (0, 40), (42,
        /// 40), (41, 0).
        /// </summary>
        public void UpdatePointer()
        {
            Point[] ptArr = new Point[] { new Point(), new Point(), new Point() };            

            // Top and Bottom lay the base side horizontally, Left and Right vertically; any other
            // Orientation value leaves both base corners at (0, 0).
            switch (m_Orientation)
            {
                case AnchorOrientation.Top:
                case AnchorOrientation.Bottom:
                    ptArr[0].X = m_ptBaseLocation.X - (POINTER_BASE_WIDTH / 2);
                    ptArr[0].Y = m_ptBaseLocation.Y;

                    ptArr[1].X = m_ptBaseLocation.X + (POINTER_BASE_WIDTH / 2);
                    ptArr[1].Y = m_ptBaseLocation.Y;
                    break;
                case AnchorOrientation.Left:
                case AnchorOrientation.Right:
                    ptArr[0].X = m_ptBaseLocation.X;
                    ptArr[0].Y = m_ptBaseLocation.Y - (POINTER_BASE_WIDTH / 2);

                    ptArr[1].X = m_ptBaseLocation.X;
                    ptArr[1].Y = m_ptBaseLocation.Y + (POINTER_BASE_WIDTH / 2);
                    break;
            }

            // the pointing point is the same in all cases
            ptArr[2] = m_ptPointingLocation;


            // Bounding box of the three points, starting from the first corner.
            Point ptMin = ptArr[0];
            Point ptMax = ptArr[0];

            for (int i = 0; i < ptArr.Length; i++)
            {
                Point pt = ptArr[i];

                if (pt.X < ptMin.X)
                {
                    ptMin.X = pt.X;
                }
                if (pt.Y < ptMin.Y)
                {
                    ptMin.Y = pt.Y;
                }
                if (pt.X > ptMax.X)
                {
                    ptMax.X = pt.X;
                }
                if (pt.Y > ptMax.Y)
                {
                    ptMax.Y = pt.Y;
                }
            }

            // Setting Bounds first means CaptureBackground sees the new position through
            // PointToScreen and the new size through Width and Height.
            base.Bounds = new Rectangle(ptMin.X, ptMin.Y, ptMax.X - ptMin.X, ptMax.Y - ptMin.Y);

            // Shifts the points into the control's own coordinates, because the Region is relative
            // to the control's top-left corner.
            for (int i = 0; i < ptArr.Length; i++)
            {
                ptArr[i].Offset(-ptMin.X, -ptMin.Y);
            }


            GraphicsPath gp = new GraphicsPath();
            gp.AddLine(ptArr[0].X, ptArr[0].Y, ptArr[1].X, ptArr[1].Y);
            gp.AddLine(ptArr[1].X, ptArr[1].Y, ptArr[2].X, ptArr[2].Y);
            gp.AddLine(ptArr[2].X, ptArr[2].Y, ptArr[0].X, ptArr[0].Y);

            // The Region clips both painting and the visible window area to the triangle.
            base.Region = new Region(gp);

            // Captured after Bounds and Region are set, so the snapshot matches the new area.
            CaptureBackground();

            // Repaints at once only when visible; Update forces the paint instead of waiting for
            // the message queue.
            if(base.Visible)
            {
                Invalidate();
                Update();
            }
        }

        /// <summary>
        /// Copies the screen pixels under the control's client area into m_bmpScreen. The previous
        /// bitmap is disposed first; with zero width or height, no new one is made.
        /// </summary>
        private void CaptureBackground()
        {
            // A zero window handle gives a device context for the whole screen, which is released
            // at the end with ReleaseDC.
            IntPtr hdcDesktop = GetDC(IntPtr.Zero);
            Graphics g = Graphics.FromHdc(hdcDesktop);

            Point ptLoc = base.PointToScreen(Point.Empty);

            if (m_bmpScreen != null)
            {
                m_bmpScreen.Dispose();
            }

            if (this.Width > 0 && this.Height > 0)
            {
                m_bmpScreen = new Bitmap(this.Width, this.Height, g);

                Graphics gBmp = Graphics.FromImage(m_bmpScreen);

                // Both HDCs are released before their Graphics objects are disposed, and the
                // screen DC from GetDC is released only after the Graphics built on it is gone.
                IntPtr hdcScreen = g.GetHdc();
                IntPtr hdcDest = gBmp.GetHdc();

                BitBlt(hdcDest, 0, 0, m_bmpScreen.Width, m_bmpScreen.Height, hdcScreen, ptLoc.X, ptLoc.Y, SRCCOPY);
                g.ReleaseHdc(hdcScreen);
                g.Dispose();

                gBmp.ReleaseHdc(hdcDest);
                gBmp.Dispose();
            }
            else
            {
                g.Dispose();
            }
            ReleaseDC(IntPtr.Zero, hdcDesktop);
        }

        /// <summary>
        /// Refreshes on each tick and stops the timer on the fifth, so the pointer is repainted
        /// five times after it becomes visible.
        /// </summary>
        private void m_timerDisplay_Tick(object sender, EventArgs e)
        {
            m_intTimerCount++;

            if (m_intTimerCount == 5)
            {
                m_timerDisplay.Stop();
            }

            Refresh();
        }
    }
}
