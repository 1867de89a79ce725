/*
 * Draws a horizontal strip of text buttons and reports which one the user picks. Callers fill the
 * list returned by Buttons with Button entries and set each entry's Bounds. The control reads
 * Bounds for painting and hit testing but never assigns it. A background bitmap is built in OnLoad
 * and rebuilt in OnResize, and OnPaint copies it before drawing each button. Mouse handlers and
 * ActivateTab set the MouseOver and MouseDown flags on the entries, repaint at once, and raise
 * ButtonClick for a pressed button.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Resources;

namespace VelteVel.Views
{
	public class TabButton : System.Windows.Forms.UserControl
	{
		private const int               BUTTON_WIDTH = 165;
		private static readonly Image   ImageTabButtonRollOver;

		/// <summary>
		/// Runs once per type, so every TabButton instance shares this single rollover image.
		/// </summary>
		static TabButton()
		{
			// we must load the image from this assembly, not the default assembly, if we are handling a user control
			System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
			ImageTabButtonRollOver = new Bitmap (assembly.GetManifestResourceStream ("VelteVel.Views.Resources.TabButton_Rollover.png"));
		}

		/// <summary>
		/// Raised by a left press inside a button and by a successful ActivateTab, each time after
		/// the repaint has completed.
		/// </summary>
		public event ButtonClickInvoker ButtonClick;

		public delegate void ButtonClickInvoker(object sender, ButtonClickEventArgs be);

		#region class Button
		/// <summary>
		/// Holds the state of one button in the strip. Bounds is in client coordinates and drives
		/// both hit testing and drawing; this class does not read Size or Tag.
		/// </summary>
		public class Button
		{
			public string                   Text;
			public Size                     Size;
			public Rectangle                Bounds;
            public object                   Tag;
			/// <summary>
			/// Acts as the selected state, drawn with the light background and black text. It stays
			/// set after the mouse is released and is cleared only by the next press or activation.
			/// </summary>
			public bool                     MouseDown;
			public bool                     MouseOver;

			public Button(string text)
			{
				Text = text;
				MouseDown = false;
				MouseOver = false;			
			}
		}
		#endregion

		#region class ButtonClickEventArgs
		public class ButtonClickEventArgs : EventArgs
		{
			public Button                   Button;	

			public ButtonClickEventArgs(Button button)
			{
				Button = button;
			}
		}
		#endregion

		#region Construction and Destruction
		public TabButton()
		{
			components = null;

			m_buttonMouseOver = null;
			m_lstButtons = new ArrayList();
			// Draws the vertical separator lines at each button's edges. The control owns this pen
			// and disposes it in Dispose.
			m_penButtonBorder = new Pen (Color.FromArgb (74, 106, 193));

			// Double buffering with full user painting lets OnPaint redraw the whole surface on
			// each paint without visible flicker.
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
			
			TabStop = false;
			ResizeRedraw = true;
			
			// Centers each button's text both ways inside its Bounds rectangle.
			m_StringFormat = new StringFormat();
			m_StringFormat.Alignment = StringAlignment.Center;
			m_StringFormat.LineAlignment = StringAlignment.Center;

			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );

			m_penButtonBorder.Dispose();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TabButton));
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "TabButton";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
		}
		#endregion
		#endregion


		#region Operations
		protected override void OnTabStopChanged(EventArgs e)
		{
			base.OnTabStopChanged(e);
			// Resets TabStop whenever anything changes it, so the strip never takes focus through
			// the Tab key.
			TabStop = false;
		}

		/// <summary>
		/// OnPaint draws m_bmpBack, so this bitmap must exist before the first paint. It is created
		/// compatible with the control's screen graphics at the current size.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// create background image
			m_bmpBack = new Bitmap (Width, Height, CreateGraphics ());
			PaintBackground (m_bmpBack);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// Before the handle exists, OnLoad builds the bitmap instead. The old bitmap is
			// disposed before it is replaced.
			if (Created)
			{
				Graphics dc = CreateGraphics ();

				// create background image
				if (m_bmpBack != null)
					m_bmpBack.Dispose ();
				m_bmpBack = new Bitmap (Width, Height, dc);
				PaintBackground (m_bmpBack);
			}
		}

		/// <summary>
		/// Draws the cached background first, then the buttons in list order, so a later button
		/// draws over an earlier one where their bounds overlap.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			
			Graphics dc = e.Graphics;
			dc.SmoothingMode = SmoothingMode.HighQuality;

			dc.DrawImageUnscaled (m_bmpBack, 0, 0);

			for (int i = 0; i < m_lstButtons.Count; i ++)
			{
				Button button = m_lstButtons [i] as Button;
				
				PaintButton (dc, button);
			}
		}

		/// <summary>
		/// Paints fixed pixel rows: border lines on rows 0 to 2, a top-to-bottom gradient on rows 3
		/// to 9, a solid fill on rows 10 to 24, then lines on rows 24 and 25. Only rows 0 to 25 are
		/// drawn, whatever the control's height.
		/// </summary>
		private void PaintBackground (Bitmap image)
		{
			Graphics dc = Graphics.FromImage (image);
			Rectangle rect = new Rectangle (Point.Empty, image.Size);

			// borders
			Pen penBorders = new Pen (Color.FromArgb (99, 95, 125));
			dc.DrawLine (penBorders, 0, 0,  rect.Width, 0);
			penBorders.Color = Color.FromArgb (74, 67, 101);
			dc.DrawLine (penBorders, 0, 1, rect.Width, 1);
			penBorders.Color = Color.FromArgb (152, 153, 177);
			dc.DrawLine (penBorders, 0, 2, rect.Width, 2);

			// upper gradient
			Rectangle rectGradient = new Rectangle (0, 3, rect.Width, 7);
			LinearGradientBrush brushGradient = new LinearGradientBrush (rectGradient, 
			                                                             Color.FromArgb (123, 124, 164), 
			                                                             Color.FromArgb (150, 150, 179),
			                                                             90.0f);
			dc.FillRectangle (brushGradient, rectGradient);

			// lower background
			rectGradient.Y = 10; 
			rectGradient.Height = 15;
			SolidBrush brushBack = new SolidBrush (Color.FromArgb (157, 157, 183));
			dc.FillRectangle (brushBack, rectGradient);

			// lower borders
			penBorders.Color = Color.FromArgb (145, 144, 170);
			dc.DrawLine (penBorders, 0, 24,  rect.Width, 24);
			penBorders.Color = Color.FromArgb (58, 52, 81);
			dc.DrawLine (penBorders, 0, 25, rect.Width, 25);

			// release
			penBorders.Dispose ();
			brushGradient.Dispose ();
			dc.Dispose ();
		}

		/// <summary>
		/// Draws in layers: the rollover image, then the pressed background if any, then the text,
		/// then the separators. A pressed background therefore covers the rollover image.
		/// </summary>
		private void PaintButton (Graphics dc, Button button)
		{
			// set mouse over
			if (button.MouseOver)
			{
				// set image position
				if (ImageTabButtonRollOver != null)
				{
					// Centers the image horizontally and aligns its bottom with the button's
					// bottom. For example, with Bounds X = 100 and Width = 165 and an image 145
					// wide, it lands at x = 100 + (165 - 145) / 2 = 110.
					Point pntImageLocation = new Point 
						(button.Bounds.X + (button.Bounds.Width - ImageTabButtonRollOver.Width) / 2,
						button.Bounds.Y + button.Bounds.Height - ImageTabButtonRollOver.Height);
					dc.DrawImage (ImageTabButtonRollOver, pntImageLocation);
				}
			}

			// set button state
			if (button.MouseDown)
			{
				// A temporary bitmap the size of the button is created on each paint and disposed
				// right after it is drawn.
				Bitmap bmpButton = new Bitmap (button.Bounds.Width, button.Bounds.Height, dc);

				// create background image
				PaintSelectedButtonBackground (bmpButton);
				dc.DrawImageUnscaled (bmpButton, button.Bounds.Location);
				bmpButton.Dispose ();

				// draging text
				dc.DrawString (button.Text, 
					Font, Brushes.Black, button.Bounds, m_StringFormat); 
			} 
			else 
			{
				// draging text
				dc.DrawString (button.Text, 
					Font, Brushes.White, button.Bounds, m_StringFormat); 
			}

			// start/end lines
			dc.DrawLine (m_penButtonBorder, button.Bounds.X, button.Bounds.Y, button.Bounds.X, 
				button.Bounds.Y + button.Bounds.Height);
			// The right line sits at X + Width, the column just past the bounds. When buttons
			// abut, it coincides with the next button's left line.
			dc.DrawLine (m_penButtonBorder, button.Bounds.X + button.Bounds.Width, button.Bounds.Y, button.Bounds.X + button.Bounds.Width, 
				button.Bounds.Y + button.Bounds.Height);
		}

		/// <summary>
		/// Same row layout idea as PaintBackground, shifted by one row: borders on rows 0 to 3,
		/// gradient on rows 4 to 10, and fill on rows 11 to 26.
		/// </summary>
		private void PaintSelectedButtonBackground (Bitmap image)
		{
			Graphics dc = Graphics.FromImage (image);
			Rectangle rect = new Rectangle (Point.Empty, image.Size);

			// borders
			Pen penBorders = new Pen (Color.FromArgb (150, 174, 227));
			dc.DrawLine (penBorders, 0, 0,  rect.Width, 0);
			penBorders.Color = Color.FromArgb (115, 147, 220);
			dc.DrawLine (penBorders, 0, 1, rect.Width, 1);
			penBorders.Color = Color.FromArgb (224, 232, 240);
			dc.DrawLine (penBorders, 0, 2, rect.Width, 2);
			penBorders.Color = Color.FromArgb (179, 189, 220);
			dc.DrawLine (penBorders, 0, 3, rect.Width, 3);

			// upper gradient
			Rectangle rectGradient = new Rectangle (0, 4, rect.Width, 7);
			LinearGradientBrush brushGradient = new LinearGradientBrush (rectGradient, 
				Color.FromArgb (160, 170, 212), 
				Color.FromArgb (216, 224, 236),
				90.0f);
			dc.FillRectangle (brushGradient, rectGradient);

			// lower background
			rectGradient.Y = 11; 
			rectGradient.Height = 16;
			SolidBrush brushBack = new SolidBrush (Color.FromArgb (224, 232, 240));
			dc.FillRectangle (brushBack, rectGradient);

			// release
			penBorders.Dispose ();
			brushGradient.Dispose ();
			dc.Dispose ();
		}


		#region Events
		/// <summary>
		/// Any press clears every button's MouseDown, but only a left press inside a button sets
		/// one again and repaints. If bounds overlap, the last matching button in the list wins.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			// search tab button that is hit
			Button btnHit = null;
			for (int i = 0; i < m_lstButtons.Count; i ++)
			{
				Button button = m_lstButtons [i] as Button;
				button.MouseDown = false;

				if (e.Button == MouseButtons.Left)
				{
					// hit test
					if (button.Bounds.Contains (e.X, e.Y))
						btnHit = button;
				}
			}

			// process ui
			if (btnHit != null) 
			{
				btnHit.MouseDown = true;
				Invalidate();
				// Update forces the repaint to happen now, so the pressed look is visible before
				// the ButtonClick handlers run.
				Update();

				// call click event
				if (null != ButtonClick)
					ButtonClick(this, new ButtonClickEventArgs (btnHit));
			} 
		}

		/// <summary>
		/// Recomputes MouseOver for every button on each move but repaints only when the hovered
		/// button changes. Moving within one button therefore causes no redraw.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			bool blnInvalidate = false;
			Button buttonNewMouseOver = null;

			// search tab button that is hit
			for (int i = 0; i < m_lstButtons.Count; i ++)
			{
				Button button = m_lstButtons [i] as Button;
				button.MouseOver = false;

				// hit test
				if (button.Bounds.Contains (e.X, e.Y)) 
				{
					button.MouseOver = true;
					buttonNewMouseOver = button;
				}
			}

			// process ui
			if (m_buttonMouseOver != buttonNewMouseOver) 
			{
				m_buttonMouseOver = buttonNewMouseOver;
				blnInvalidate = true;
			}

			if (blnInvalidate)
			{
				Invalidate ();
				Update ();
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			// Only the tracked button's flag is cleared here, and the strip is repainted so the
			// rollover image disappears.
			if (m_buttonMouseOver != null) 
			{
				// process ui
				m_buttonMouseOver.MouseOver = false;
				Invalidate ();
				Update ();

				// reset to default
				m_buttonMouseOver = null;
			}
		}

		/// <summary>
		/// select the particular tab.
		/// If no button has the given text, nothing changes and false is returned.
		/// </summary>
		public bool ActivateTab (string strButtonText)
		{
			// search tab button that is hit
			Button btnHit = null;
			// string.Compare with two arguments is case-sensitive and culture-sensitive, and the
			// first match in list order is taken.
			for (int i = 0; i < m_lstButtons.Count; i ++)
			{
				Button button = m_lstButtons [i] as Button;

				// hit test
				if (string.Compare (button.Text, strButtonText) == 0)
				{
					btnHit = button;
					break;
				}
			}

			// process ui
			if (btnHit != null) 
			{
				// Unlike OnMouseDown, existing selections are cleared only when a match is found.
				// An unknown text leaves the current selection as it is.
				for (int i = 0; i < m_lstButtons.Count; i ++)
				{
					Button button = m_lstButtons [i] as Button;
					button.MouseDown = false;
				}

				btnHit.MouseDown = true;
				Invalidate();
				Update();

				// call click event
				if (null != ButtonClick)
					ButtonClick(this, new ButtonClickEventArgs (btnHit));
			} 

			return btnHit != null;
		}
		
		#endregion
		#endregion

		#region Attributes
		/// <summary>
		/// Returns the live list, not a copy. Changes to it take effect on the next paint or mouse
		/// event but trigger no repaint, and every entry must be a Button because entries are cast
		/// and then dereferenced.
		/// </summary>
		public ArrayList Buttons
		{
			get {return m_lstButtons;}
		}
		#endregion

		#region "Local Variables"
		private System.ComponentModel.Container components = null;
		private System.Drawing.StringFormat m_StringFormat;
		/// <summary>
		/// Holds the cached strip background, rebuilt by OnLoad and OnResize.
		/// </summary>
		public System.Drawing.Bitmap    m_bmpBack;
		/// <summary>
		/// The button currently under the pointer, or null when there is none. OnMouseMove compares
		/// against it to skip redundant repaints.
		/// </summary>
		private Button		m_buttonMouseOver;
		private ArrayList		m_lstButtons;
		private Pen             m_penButtonBorder;
		#endregion
	}
}
