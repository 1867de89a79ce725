/*
 * Draws a list of BarData as horizontal score bars. Each bar has a bold title, an optional
 * checkbox image, a drop shadow, a three-part striped fill and centered text. Callers fill BarData
 * and then call UpdateData, which rebuilds the Bar layout list. OnPaint and the mouse handlers
 * only read that list, so changes to the data, the width or TextDisplayMode appear only after the
 * next UpdateData. Mouse moves hot-track bars and titles by changing the cursor and the title
 * colour. Left clicks toggle check state and raise BarCheckChanged, BarTitleClicked or BarClicked.
 */
namespace VelteVel.Views
{
	using System;
	using System.Drawing;
	using System.Drawing.Text;
	using System.Reflection;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	using VelteVel.Views.ResultChart;

	/// <summary>
	/// Summary description for ErrorResultChart.
	/// </summary>
	internal class ErrorResultChart : UserControl
	{
		/// <summary>
		/// Only CheckboxAndText draws check images. IconAndText reserves the same checkbox column
		/// but draws nothing there, although clicks in it still toggle.
		/// </summary>
		public enum TextDisplayModes
		{
			TextOnly = 0,
			CheckboxAndText = 1,
			IconAndText = 2
		}

		public delegate void dlgtBarClicked(object sender, BarEventArgs be);
		public delegate void dlgtBarCheckChanged(object sender, BarEventArgs be);

		/// <summary>
		/// This value only sets the initial capacity of the data list and does not limit the number
		/// of rows.
		/// </summary>
		public const int RESULT_COUNT = 3;

		public const int CHECKBOX_OFFSET_X = 5;
		public const int CHECKBOX_OFFSET_Y = 18;
		/// <summary>
		/// CHECKBOX_HEIGHT also sets the height of the divider lines that DrawBar draws inside the
		/// fill.
		/// </summary>
		public const int CHECKBOX_WIDTH = 11;
		public const int CHECKBOX_HEIGHT = 11;
		
		public const int BAR_HEIGHT = 17;
		public const int BAR_TEXT_OFFSET_X = 3;
		public const int BAR_TEXT_WIDTH = 80;
		public const int BAR_TEXT_HEIGHT = 17;
		public const int BAR_OFFSET_START_X = 5;
		public const int BAR_OFFSET_END_X = 5;
		public const int BAR_OFFSET_Y = 10;
		public const int BAR_SHADOW_OFFSET_X = 5;
		public const int BAR_SHADOW_OFFSET_Y = 5;
		/// <summary>
		/// Rows are stacked by this step, so row n sits 20*n pixels below row 0.
		/// </summary>
		public const int BAR_GAP_Y = 20;

		/// <summary>
		/// These images are loaded once per type in the static constructor and shared by every
		/// instance.
		/// </summary>
		private static readonly Bitmap ImageChecked;
		private static readonly Bitmap ImageUnChecked;
		private static readonly Bitmap ImageIndeterminate;
		private static readonly Bitmap ImageScorebarStrip0;
		private static readonly Bitmap ImageScorebarStrip1;
		private static readonly Bitmap ImageScorebarStrip2;
		
		public event dlgtBarClicked BarClicked;
		public event dlgtBarClicked BarTitleClicked;
		public event dlgtBarCheckChanged BarCheckChanged;

		private Pen m_penBarBorder1 = new Pen(Color.FromArgb(188, 189, 193));
		private Brush m_brushBarBorder2 = new SolidBrush(Color.FromArgb(3, 46, 91));
		private Pen m_penBarBorder3 = new Pen(Color.FromArgb(131, 79, 4));

		private TextDisplayModes m_TextDisplayMode = TextDisplayModes.TextOnly;

		private bool m_blnBarHotTrack = true;
		private bool m_blnBarTitleHotTrack = true;
		private bool m_blnCastShadow = true;
		
		// array list of VelteVel.Views.ResultChart.BarData items
		private IList m_lstBarData = new ArrayList(RESULT_COUNT);
		/// <summary>
		/// Holds Bar layouts rebuilt by UpdateData in the same order as m_lstBarData, so index i in
		/// events matches both lists.
		/// </summary>
		private IList m_lstBars = new ArrayList();

		private Bar m_barTitleMouseOver = null;
		/// <summary>
		/// The mouse-down targets are set in OnMouseDown and cleared on mouse up or mouse leave.
		/// </summary>
		private Bar m_barTitleMouseDown = null;

		private Bar m_barMouseOver = null;
		private Bar m_barMouseDown = null;

		private StringFormat m_strfmtBarText = null;

		/// <summary>
		/// The Tick handler only stops the timer, so it fires at most once for each Start.
		/// </summary>
		private Timer m_Timer = new Timer();

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		static ErrorResultChart()
		{
			// A resource name that does not match an embedded resource makes the Bitmap
			// constructor throw, so the type cannot initialize and no instance can be created.
			Assembly assembly = Assembly.GetExecutingAssembly();
			
			ImageChecked = new Bitmap(assembly.GetManifestResourceStream(
				"VelteVel.Views.Resources.Checked.png"));
			ImageUnChecked = new Bitmap(assembly.GetManifestResourceStream(
				"VelteVel.Views.Resources.Unchecked.png"));
			ImageIndeterminate = new Bitmap(assembly.GetManifestResourceStream(
				"VelteVel.Views.Resources.Indeterminate.png"));

			ImageScorebarStrip0 = new Bitmap(assembly.GetManifestResourceStream(
				"VelteVel.Views.Resources.Scorebar_Strip0.bmp"));
			ImageScorebarStrip1 = new Bitmap(assembly.GetManifestResourceStream(
				"VelteVel.Views.Resources.Scorebar_Strip1.bmp"));
			ImageScorebarStrip2 = new Bitmap(assembly.GetManifestResourceStream(
				"VelteVel.Views.Resources.Scorebar_Strip2.bmp"));
		}

		public ErrorResultChart()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// Double buffering and painting only in WM_PAINT keep the Invalidate plus Update calls
			// during hot tracking from flickering.
			SetStyle(
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer |
				ControlStyles.UserPaint,
				true);

			m_Timer.Interval = 500;
			m_Timer.Tick += new EventHandler(m_Timer_Tick);

			// This runs after InitializeComponent, so this grey replaces the designer's background
			// colour.
			BackColor = Color.FromArgb(230, 230, 230);

			m_strfmtBarText = new StringFormat();
			// Titles are right-aligned and vertically centered so they end just before the bar
			// track.
			m_strfmtBarText.Alignment = StringAlignment.Far;
			m_strfmtBarText.LineAlignment = StringAlignment.Center;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );

			m_penBarBorder1.Dispose();
			m_brushBarBorder2.Dispose();
			m_penBarBorder3.Dispose();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.BackColor = Color.FromArgb(240, 247, 240);
			// 
			// ErrorResultChart
			// 
			this.Name = "ErrorResultChart";
			this.Size = new System.Drawing.Size(344, 232);
		}
		#endregion

		public IList BarData
		{
			// Returns the live list, not a copy. Items added here are not laid out or drawn until
			// UpdateData runs.
			get { return m_lstBarData; }
		}

		public bool CastShadow
		{
			get { return m_blnCastShadow; }
			set { m_blnCastShadow = value; }
		}

		public bool BarHotTrack
		{
			get { return m_blnBarHotTrack; }
			set { m_blnBarHotTrack = value; }
		}

		public bool BarTitleHotTrack
		{
			get { return m_blnBarTitleHotTrack; }
			set { m_blnBarTitleHotTrack = value; }
		}

		public TextDisplayModes TextDisplayMode
		{
			get { return m_TextDisplayMode; }
			set { m_TextDisplayMode = value; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics dc = e.Graphics;
			Rectangle rcViewPort = new Rectangle(0, 0, Width, Height);

			// A bold title font is created on every paint and disposed at the end.
			Font fntTitle = new Font(Font, FontStyle.Bold);
			Rectangle rc = Rectangle.Empty;
			for(int i=0; i<m_lstBars.Count; i++)
			{
				Bar bar = m_lstBars[i] as Bar;
				// The title under the pointer is drawn blue and the others black.
				if(m_barTitleMouseOver == bar) 
				{
					dc.DrawString(bar.Title, fntTitle, Brushes.Blue,
						bar.TitleBounds, m_strfmtBarText);
				}
				else
				{
					dc.DrawString(bar.Title, fntTitle, Brushes.Black,
						bar.TitleBounds, m_strfmtBarText);
				}

				switch(m_TextDisplayMode)
				{
					case TextDisplayModes.CheckboxAndText:
						switch(bar.Data.CheckState)
						{
							case CheckState.Checked:
								dc.DrawImage(ImageChecked, bar.CheckBounds); 
								break;
							case CheckState.Unchecked:
								dc.DrawImage(ImageUnChecked, bar.CheckBounds); 
								break;
							case CheckState.Indeterminate:
								dc.DrawImage(ImageIndeterminate, bar.CheckBounds); 
								break;
						}
						break;
					case TextDisplayModes.TextOnly:
						break;
					case TextDisplayModes.IconAndText:
						break;
				}

				rc = bar.BarBounds;
				// The shadow is the fill rectangle shifted 5 px right and down. It is drawn before
				// DrawBar so the bar covers most of it, and an empty fill casts no shadow.
				rc.Offset(BAR_SHADOW_OFFSET_X, BAR_SHADOW_OFFSET_Y);
				if(m_blnCastShadow)
				{
					dc.FillRectangle(Brushes.Silver, rc);
				}
				DrawBar(dc, bar, Font);
			}

			fntTitle.Dispose();
		}

		private void DrawBar(Graphics dc, Bar bar, Font fntItem)
		{
            Rectangle rcBounds = bar.Bounds;

			// Borders and stripes are drawn only when the fill has width. With no fill, the text
			// is centered in the unshrunk track.
			if(bar.BarBounds.Width > 0)
			{
			    // w is the fill width minus the three 1 px borders on each side, and cx is one
			    // third of the inner track. Example: a 251 px track and a 188 px fill give w = 182
			    // and cx = 81.
			    int w = bar.BarBounds.Width - 6;
			    int cx = (rcBounds.Width - 6) / 3;
			
			    ControlPaint.DrawBorder(dc, rcBounds, Color.FromArgb(207, 207, 207), 
				    ButtonBorderStyle.Inset);
			    rcBounds.Inflate(-1, -1);
			
			    ControlPaint.DrawBorder(dc, rcBounds, Color.FromArgb(44, 36, 71), 
				    ButtonBorderStyle.Inset);
			    rcBounds.Inflate(-1, -1);
			
			    ControlPaint.DrawBorder(dc, rcBounds, Color.FromArgb(135, 82, 2), 
				    ButtonBorderStyle.Inset);
			    rcBounds.Inflate(-1, -1);
		
			    int x = rcBounds.X;
			    int image;
			    int y = rcBounds.Y;
			
			    Pen divider = new Pen(Color.FromArgb(135, 82, 2));
			    // Each pixel column of the fill gets one draw, placed one pixel right of the
			    // previous one. The strip image is chosen by i / cx: with cx = 81, columns 0-80
			    // use strip 0, 81-161 use strip 1 and 162 onward use strip 2. Any column where i /
			    // cx reaches 3, from rounding, matches no case and draws nothing.
			    for(int i=0; i<w; x++, i++)
			    {
				    image = i / cx;
				    switch(image)
				    {
					    case 0:
						    dc.DrawImageUnscaled(ImageScorebarStrip0, x, y);
						    break;
					    case 1:
						    dc.DrawImageUnscaled(ImageScorebarStrip1, x, y);
						    break;
					    case 2:
						    dc.DrawImageUnscaled(ImageScorebarStrip2, x, y);
						    break;
				    }
			    }

			    // Dividers at one and two thirds of the track are drawn only once the fill reaches
			    // past them. The last divider always sits at the right edge of the inner track,
			    // not at the end of the fill.
			    if(w > cx)
			    {
				    dc.DrawLine(divider, rcBounds.X + cx, y, rcBounds.X + cx, y + CHECKBOX_HEIGHT);
			    }
			
			    if(w > cx * 2)
			    {
				    dc.DrawLine(divider, rcBounds.X + cx*2, y, rcBounds.X + cx*2, y + CHECKBOX_HEIGHT);
			    }
			    dc.DrawLine(divider, rcBounds.X + rcBounds.Width, y, rcBounds.X + rcBounds.Width, y + CHECKBOX_HEIGHT);
			}

			StringFormat strfmt = new StringFormat();
			strfmt.LineAlignment = StringAlignment.Center;
			strfmt.Alignment = StringAlignment.Center;

			if(bar.BarText != null)
			{
				dc.DrawString(bar.BarText, fntItem, Brushes.Black, rcBounds, strfmt);
			}
		}

		protected override void OnMouseMove (MouseEventArgs e)
		{
			base.OnMouseMove (e);

			// Bars are tested before titles. While the pointer is over a fill, the method returns
			// early, so title hover is neither checked nor cleared.
			if(m_blnBarHotTrack)
			{
				Bar barMouseOver = null;

				for(int i=0; i<m_lstBars.Count; i++)
				{
					Bar bar = m_lstBars[i] as Bar;
					if(bar.BarBounds.Contains(e.X, e.Y))
					{
						Cursor = Cursors.Hand;
						barMouseOver = bar;
						break;
					}
				}

				if(barMouseOver == null)
				{
					m_barMouseOver = null;

					// Leaving every fill resets the cursor, which the title test below may set
					// back to Hand.
					m_Timer.Stop();

					Cursor = Cursors.Arrow;
				}
				else if (barMouseOver != m_barMouseOver)
				{
					m_barMouseOver = barMouseOver;
				}
			    
				if(m_barMouseOver != null)
				{
					return;
				}
			}

			if(m_blnBarTitleHotTrack)
			{
				Bar barTitleMouseOver = null;

				for(int i=0; i<m_lstBars.Count; i++)
				{
					Bar bar = m_lstBars[i] as Bar;
					if(bar.TitleBounds.Contains(e.X, e.Y))
					{
						Cursor = Cursors.Hand;
						barTitleMouseOver = bar;
						break;
					}
				}

				if(barTitleMouseOver == null)
				{
					if(m_barTitleMouseOver != null)
					{
						// The title is invalidated before the hover field is cleared so that it
						// repaints black. Update forces that repaint at once instead of waiting
						// for the message queue.
						this.Invalidate(m_barTitleMouseOver.TitleBounds);
						m_barTitleMouseOver = null;
						Cursor = Cursors.Arrow;
							
						this.Update();
					}
				}
				else if(barTitleMouseOver != m_barTitleMouseOver)
				{
					if(m_barTitleMouseOver != null)
					{
						// Both the old and the new title are invalidated so that one turns black
						// and the other blue in the same repaint.
						this.Invalidate(m_barTitleMouseOver.TitleBounds);
					}

					m_barTitleMouseOver = barTitleMouseOver;

					this.Invalidate(m_barTitleMouseOver.TitleBounds);

					this.Update();
				}
			}
		}

		protected override void OnMouseUp (MouseEventArgs e)
		{
			base.OnMouseUp (e);

			m_barMouseDown = null;
		}

		protected override void OnMouseLeave (EventArgs e)
		{
			base.OnMouseLeave (e);

			m_barMouseOver = null;
			m_barMouseDown = null;

			if(m_barTitleMouseOver != null)
			{
				Invalidate(m_barTitleMouseOver.TitleBounds);
				m_barTitleMouseOver = null;
				Cursor = Cursors.Arrow;
							
				Update();
			}

			m_barTitleMouseDown = null;
			Cursor = Cursors.Arrow;
		}

		protected override void OnMouseDown (MouseEventArgs e)
		{
			base.OnMouseDown (e);

			if(e.Button == MouseButtons.Left)
			{
				bool blnCheckBoxClicked = false;
				bool blnTitleClicked = false;
				bool blnBarClicked = false;

				Bar bar = null;
				int intBarIndex = -1;

				// For each row the hit test checks the checkbox, then the title, then the fill,
				// and stops at the first hit, so a click raises at most one event.
				for(int i=0; i<m_lstBars.Count; i++)
				{
					Bar test = m_lstBars[i] as Bar;
                    
					// In TextOnly mode CheckBounds is Rectangle.Empty, which contains no point, so
					// this never matches.
					if (test.CheckBounds.Contains(e.X, e.Y))
					{
						// A click cycles Checked to Unchecked, and Unchecked or Indeterminate to
						// Checked. The state is written back to the caller's BarData.
						switch (test.Data.CheckState)
						{
							case CheckState.Checked:
								test.Data.CheckState = CheckState.Unchecked;
								break;
							case CheckState.Unchecked:
								test.Data.CheckState = CheckState.Checked;
								break;
							case CheckState.Indeterminate:
								test.Data.CheckState = CheckState.Checked;
								break;
						}

						blnCheckBoxClicked = true;
						intBarIndex = i;

						bar = test;

						Invalidate(test.CheckBounds);
						Update();
						break;
					}

					if (test.TitleBounds.Contains(e.X, e.Y))
					{
						m_barTitleMouseDown = test;
						intBarIndex = i;
						blnTitleClicked = true;
						break;
					}

					// Only the filled part counts as the bar, so clicks on the unfilled track
					// raise nothing.
					if (test.BarBounds.Contains(e.X, e.Y))
					{
						m_barMouseDown = test;
						intBarIndex = i;
						blnBarClicked = true;
						break;
					}
				}

				if (blnCheckBoxClicked && BarCheckChanged != null)
				{
					BarCheckChanged(this, new BarEventArgs(bar.Data, intBarIndex, bar.CheckBounds));
				}

				if (blnTitleClicked && BarTitleClicked != null)
				{
					BarTitleClicked(this, new BarEventArgs(m_barTitleMouseDown.Data,
						intBarIndex, m_barTitleMouseDown.TitleBounds));
				}

				if (blnBarClicked && BarClicked != null)
				{
					BarClicked(this, new BarEventArgs(m_barMouseDown.Data,
						intBarIndex, m_barMouseDown.BarBounds));
				}
			}
		}

		/// <summary>
		/// Rebuilds every Bar from the current data and the current control width. It does not call
		/// Invalidate, so the caller must repaint.
		/// </summary>
		public void UpdateData()
		{
			m_lstBars.Clear();
			
			Rectangle rcText = Rectangle.Empty;
			Rectangle rcValue = Rectangle.Empty;
			Rectangle rcBar = Rectangle.Empty;
			Rectangle rcCheckBounds = Rectangle.Empty;
			
			switch(m_TextDisplayMode)
			{
				case TextDisplayModes.TextOnly:
					// In TextOnly mode there is no checkbox column, so the title starts at x = 3
					// and the track at 3 + 80 + 5 = 88. With the default width of 344, the track
					// is 344 - 88 - 5 = 251 px wide.
					rcText = new Rectangle(BAR_TEXT_OFFSET_X, BAR_OFFSET_Y,
						BAR_TEXT_WIDTH, BAR_TEXT_HEIGHT);

					rcValue = new Rectangle(rcText.X + rcText.Width + BAR_OFFSET_START_X,
						BAR_OFFSET_Y, 0, BAR_TEXT_HEIGHT);

					rcBar = new Rectangle(rcText.X + rcText.Width + BAR_OFFSET_START_X,
						BAR_OFFSET_Y, 0, BAR_TEXT_HEIGHT);
						rcBar.Width = Width - rcValue.X - BAR_OFFSET_END_X;
					break;
				case TextDisplayModes.CheckboxAndText:
					// The checkbox column shifts the title to 5 + 11 + 3 = 19, so the track starts
					// at 19 + 80 + 5 = 104.
					rcCheckBounds = new Rectangle(CHECKBOX_OFFSET_X, CHECKBOX_OFFSET_Y,
						CHECKBOX_WIDTH, CHECKBOX_HEIGHT);

					rcText = new Rectangle(rcCheckBounds.X + rcCheckBounds.Width + BAR_TEXT_OFFSET_X, BAR_OFFSET_Y,
						BAR_TEXT_WIDTH, BAR_TEXT_HEIGHT);

					rcValue = new Rectangle(rcText.X + rcText.Width + BAR_OFFSET_START_X,
						BAR_OFFSET_Y, 0, BAR_TEXT_HEIGHT);

					rcBar = new Rectangle(rcText.X + rcText.Width + BAR_OFFSET_START_X,
						BAR_OFFSET_Y, 0, BAR_TEXT_HEIGHT);
						rcBar.Width = Width - rcValue.X - BAR_OFFSET_END_X;
					break;
				case TextDisplayModes.IconAndText:
					rcCheckBounds = new Rectangle(CHECKBOX_OFFSET_X, CHECKBOX_OFFSET_Y,
						CHECKBOX_WIDTH, CHECKBOX_HEIGHT);

					rcText = new Rectangle(rcCheckBounds.X + rcCheckBounds.Width + BAR_TEXT_OFFSET_X, BAR_OFFSET_Y,
						BAR_TEXT_WIDTH, BAR_TEXT_HEIGHT);

					rcValue = new Rectangle(rcText.X + rcText.Width + BAR_OFFSET_START_X,
						BAR_OFFSET_Y, 0, BAR_TEXT_HEIGHT);

					rcBar = new Rectangle(rcText.X + rcText.Width + BAR_OFFSET_START_X,
						BAR_OFFSET_Y, 0, BAR_TEXT_HEIGHT);
						rcBar.Width = Width - rcValue.X - BAR_OFFSET_END_X;
					break;
			}

			for(int i=0; i<m_lstBarData.Count; i++)
			{
				BarData data = m_lstBarData[i] as BarData;

			    double flRatio;

			    // When the range is empty, the bar gets no fill instead of dividing by zero.
			    if(data.MaxRange - data.MinRange == 0) 
				    rcValue.Width = 0;        
			    else
			    {
				    // The ratio is Value minus MinRange over the span.
				    // Example: range 0-4 and Value 3 give 0.75, so a 251 px track fills
				    // round(188.25) = 188 px. Only the upper end is clamped. A Value below MinRange
				    // gives a negative width, and DrawBar then draws no fill.
				    flRatio = (data.Value - data.MinRange) / (data.MaxRange - data.MinRange);
				    if(flRatio > 1) flRatio = 1;
				    rcValue.Width = (int)Math.Round(rcBar.Width * flRatio);
			    }

				// A null title is replaced in the caller's BarData itself so that the bold title
				// can always be drawn.
				if(data.Title == null) data.Title = string.Empty;

				Bar bar = new Bar(
					rcCheckBounds, 
					rcText, 
					rcValue, 
					rcBar, 
					data.Title, 
					data);

				bar.BarText = data.Text;

				m_lstBars.Add(bar);

				// The rectangles are reused across rows and only shifted down by 20 px each time,
				// so every row has the same widths.
				rcValue.Y += BAR_GAP_Y;
				rcBar.Y += BAR_GAP_Y;
				rcText.Y += BAR_GAP_Y;
				rcCheckBounds.Y += BAR_GAP_Y;
			}
		}

		private void m_Timer_Tick(object sender, EventArgs e)
		{
			m_Timer.Stop();
		}
	}
}
