/*
 * Draws a borderless, pointer-shaped tooltip control that shows grammar or word-choice feedback
 * for one ErrorRange and lets the user ignore it, replace text, add a word or page through
 * feedback. Setting Range picks the first active feedback for the current ErrorDisplayMode and
 * calls DisplayFeedback. DisplayFeedback fills the title, advice text and suggestion list, then
 * calls ArrangeChildControls to stack the child controls and set Height. Each size change runs
 * OnResize, which rebuilds the title bar image, reshapes the window Region through AdjustRegion
 * and recomputes the eight anchors that GetClosestAnchor searches. User actions are reported to
 * the owner through events that carry the current Feedback.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Collections;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using VelteVel.Services;

namespace VelteVel.Views
{
	/// <summary>
	/// This class creates a borderless form to display error feedback. It also creates anchors on the corners,
	/// and edge centres of the tooltip window which correspond to the mouse pointer capture range.
	/// </summary>
	internal class ErrorTooltip : System.Windows.Forms.UserControl
	{
		#region Constants
		/// <summary>
		/// SRCCOPY is the GDI raster operation that BitBlt uses for a plain pixel copy.
		/// CS_DROPSHADOW is the window class style that CreateParams adds to give the window a
		/// shadow.
		/// </summary>
		private const int SRCCOPY = 0x00CC0020;
		private const int CS_DROPSHADOW = 0x00020000;
		/// <summary>
		/// POINTER_START is both the pointer's inset from the nearer side edge and the height of
		/// the band the pointer takes above or below the body. POINTER_WIDTH is the width of the
		/// pointer's base. With both at 18, a top-left pointer has its tip at (18,0) and its base
		/// from (18,18) to (36,18).
		/// </summary>
		public const int  POINTER_START  = 18;
		public const int  POINTER_WIDTH  = 18;
		public const int  POINTER_HEIGHT = 18;
		#endregion 
		#region Private Members
		/// <summary>
		/// Eight capture points around the edge, in clockwise order from the top-left one.
		/// UpdateAnchors rewrites them in parent client coordinates whenever the size or location
		/// changes.
		/// </summary>
		private Anchor[] m_Anchors;
		private Image m_ImageTopBarBack;
		private ErrorRange m_Range;
		/// <summary>
		/// The feedback now shown. Every button handler passes it to its event and does nothing
		/// while it is null.
		/// </summary>
		private Feedback m_FeedbackCurrent;
		private int m_intVisibleSuggestions;
		private bool m_blnExtendedInformation;
		private bool m_blnAutoPopup;
		private bool m_blnAutoDisplay;
		private bool m_blnDetailedView;
		/// <summary>
		/// The polygon from CreateRegionPoints that AdjustRegion also turns into the window Region.
		/// </summary>
		private GraphicsPath m_BoundingPath;
		private Orientation m_PointerOrientation;
		private string m_strRuleName;
		private StringFormat m_strfmtTitle;
		private Rectangle m_rcButtonClose;
		private Rectangle m_rcButtonPrevious;
		private Rectangle m_rcButtonNext;
		private bool m_blnMouseOverClose;
		private bool m_blnMouseOverPrevious;
		private bool m_blnMouseOverNext;
		/// <summary>
		/// Press point in this control's client coordinates. It is the origin of the drag-threshold
		/// rectangle and also the offset kept between the cursor and the top-left corner while
		/// moving.
		/// </summary>
		private Point m_ptDragMousePosition;
		private bool m_blnDragInit;
		private bool m_blnMoveControl;
		/// <summary>
		/// Title bar area, 28 pixels tall. OnResize sets its width from the control, AdjustRegion
		/// sets its Y from the pointer side, and OnMouseDoubleClick hit-tests against it.
		/// </summary>
		private Rectangle m_rcTitle;
		private Font m_fntTitle;
		private Control m_ctrlAttached;
		private System.Windows.Forms.ListBox lstboxSuggestions;
		private System.Windows.Forms.Label lblSuggestions;
		/// <summary>
		/// Screen copies made by the capture methods; HideTooltip releases m_bmpScreen.
		/// </summary>
		private Bitmap m_bmpScreen;
		private Bitmap m_bmpWindow;
		/// <summary>
		/// 1 selects grammar feedback and 2 selects word-choice feedback in Range and in the Goto
		/// methods. Any other value finds no new feedback.
		/// </summary>
		private int m_intErrorDisplayMode;
		/// <summary>
		/// DisplayFeedback looks this up by RuleClassID; entries that are not Rule objects are
		/// ignored.
		/// </summary>
		public System.Collections.Hashtable Rules;
		private CEButton btnIgnore;
		private CEButton btnIgnoreAll;
		private CEButton btnReplace;
		private CEButton btnReplaceAll;
		private TXTextControl.TextControl txtInfo;
		private CEButton btnDetails;
		private CEButton btnAddWord;
		private System.ComponentModel.Container components;
		#endregion
		#region Win32 Imports
		[DllImport("User32.dll", EntryPoint="GetDC")]
		private static extern IntPtr GetDC(IntPtr HWND);
		[DllImport("Gdi32.dll", EntryPoint="BitBlt")]
		private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
		#endregion
		#region Enumerations
		internal enum Orientation
		{
			TopRight,
			TopLeft,
			BottomRight,
			BottomLeft
		};
		#endregion 
		#region Public Events
		/// <summary>
		/// HideTooltip raises this instead of hiding while the cursor is over the tooltip. Without
		/// a subscriber, the tooltip hides anyway.
		/// </summary>
		public event EventHandler ExtendPopupDuration;
		/// <summary>
		/// Raised after the details toggle has changed the tooltip's location and size.
		/// </summary>
		public event EventHandler BoundsUpdated;
		/// <summary>
		/// Raised by the title bar arrow buttons; the tooltip itself does not change range, so the
		/// owner must do it.
		/// </summary>
		public event EventHandler MoveToPreviousErrorRange;
		public event EventHandler MoveToNextErrorRange;
		public event EventHandler TitlebarDoubleClicked;
		public event EventHandler TooltipPopup;
		public event EventHandler TooltipClosed;
		public event ReplaceSuggestionEventHandler ReplaceSuggestion;
		public event IgnoreFeedbackEventHandler IgnoreFeedback;
		public event AddWordEventHandler AddWord;
		#endregion 
		#region Public Delegates
		public delegate void ReplaceSuggestionEventHandler(object sender, ReplaceEventArgs re);
		public delegate void IgnoreFeedbackEventHandler(object sender, IgnoreEventArgs ie);
		public delegate void AddWordEventHandler(object sender, AddWordEventArgs ae);
		#endregion 
		#region Public Constructors and Destructors
		static ErrorTooltip()
		{
			System.Reflection.Assembly.GetExecutingAssembly();
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public ErrorTooltip()
		{
			// Title bar, its buttons and the anchors, which the first resize already uses.
			m_Anchors = new Anchor[8];
			// The bold title font is first built from the default Font. OnFontChanged replaces it
			// when InitializeComponent sets the resource font.
			m_fntTitle = new Font(this.Font, FontStyle.Bold);
			m_strfmtTitle = new StringFormat();
			m_strfmtTitle.Alignment = StringAlignment.Center;
			m_strfmtTitle.LineAlignment = StringAlignment.Center;
			m_rcTitle.Height = 28;
			// Every title button starts as a 12-pixel square at (9,5). OnResize moves Next and
			// Close to the right edge, and ArrangeChildControls moves all three down when the
			// pointer is on top.
			m_rcButtonPrevious = new Rectangle(9, 5, 12, 12);
			m_rcButtonNext = m_rcButtonClose = m_rcButtonPrevious;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The list shows as many suggestions as its designed height holds.
			m_intVisibleSuggestions = (lstboxSuggestions.Height - 2) / lstboxSuggestions.ItemHeight;
		}
		/// <summary>
		/// Dispose clean up overriden function.
		/// </summary>
		/// <param name="disposing">Specifies the state of the function.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The bold title font is created by this control and replaced in OnFontChanged, so the
			// control releases it here.
			m_fntTitle.Dispose();
			base.Dispose(disposing);
		}
		#endregion
 
		#region Public Properties
		/// <summary>
		/// The AttachedControl this error tooltip is raised for hence, triggers mouse enter and exit on.
		/// </summary>
		public Control AttachedControl
		{
			get
			{
				return( m_ctrlAttached );
			}
			set
			{
				// The inequality tests make reassigning the same control a no-op, so its handlers
				// are never subscribed twice. Assigning null only detaches the old control.
				if(( m_ctrlAttached != null)&&  (m_ctrlAttached != value ) )
				{
					m_ctrlAttached.MouseEnter -= new System.EventHandler(m_ctrlAttached_MouseEnter);
					m_ctrlAttached.MouseLeave -= new System.EventHandler(m_ctrlAttached_MouseLeave);
				}
				if((value != null )&&  ( m_ctrlAttached != value )   )
				{
					value.MouseEnter += new System.EventHandler(m_ctrlAttached_MouseEnter);
					value.MouseLeave += new System.EventHandler(m_ctrlAttached_MouseLeave);				
				}
				m_ctrlAttached = value;
			}
		}
		/// <summary>
		/// This property determines if this tooltip is going to hide itself 
		/// after its attached control is left or not
		/// </summary>
		public bool AutoDisplay
		{
			get
			{
				return ( m_blnAutoDisplay );
			}
			set
			{
				m_blnAutoDisplay = value;
			}
		}
		/// <summary>
		/// This property determines if this tooltip is going to show itself 
		/// after its attached control is entered or not
		/// </summary>
		public bool AutoPopup
		{
			get
			{
				return ( m_blnAutoPopup );
			}
			set
			{
				m_blnAutoPopup = value;
			}
		}
		/// <summary>
		/// The ErrorRange for which this tooltip is raised.
		/// </summary>
		public ErrorRange Range
		{
			get
			{
				return( m_Range );
			}
			set
			{
				// A null range, or one without feedbacks, is stored but leaves the display as it
				// was. For mode 1 or 2, the first active feedback of that kind becomes current;
				// DisplayFeedback returns at once if there is none.
				m_Range = value;
				if (m_Range != null && m_Range.Feedbacks != null)
				{
					switch(this.m_intErrorDisplayMode)
					{
						case 1: 

							this.m_FeedbackCurrent = m_Range.GetFirstActiveGrammarFeedback();
							break;
						case 2: 
							this.m_FeedbackCurrent = m_Range.GetFirstActiveWordChoiceFeedback();
							break;
					}
					
					DisplayFeedback();
				}
			}
		}

		/// <summary>
		/// True if the tooltip is being currently moved, Only valid if the property AutoDisplay is false.
		/// </summary>
		public bool LocationUpdating
		{
			get
			{
				return( m_blnMoveControl );
			}
			set
			{
				m_blnMoveControl = value;
			}
		}
		/// <summary>
		/// Specifies the orientation of the pointer displayed on the top bar of the Popup.
		/// </summary>
		public Orientation PointerOrientation
		{
			get
			{
				return( m_PointerOrientation );
			}
			set
			{
				m_PointerOrientation = value;
				// The region is rebuilt first for the current height. ArrangeChildControls then
				// sets Height, and a changed height runs OnResize, which builds the region again
				// for the final size.
				AdjustRegion();
				ArrangeChildControls();
			}
		}
		
		/// <summary>
		/// The type of errors whose feedback is displayed by the tooltip.
		/// </summary>
		public int ErrorDisplayMode
		{
			get
			{
				return( this.m_intErrorDisplayMode );
			}
			set
			{
				m_intErrorDisplayMode = value;
			}
		}
		#endregion 
		#region Protected Methods
		/// <summary>
		/// Overriden form create parameters, Adds a shadow like effect to the Tooltip.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get 
			{
				CreateParams cpResult = base.CreateParams;
				// CreateParams is read when the window handle is created, so the shadow style is
				// part of the window from its creation.
				cpResult.ClassStyle |= CS_DROPSHADOW;
				return cpResult;
			}
		}

		/// <summary>
		/// This function is overriden to handle tasks such as Painting the top bar, obtaining a screen shot of 
		/// the window behind, resizing the window on resize events, scroll text box control etc.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			Graphics g = e.Graphics;
			
			SolidBrush brush = new SolidBrush(this.BackColor  );

			//Draw Background
			g.FillRegion(brush,this.Region );
			brush.Dispose();

			//Draw Top Bar
			int intYPos;
			// The title bar sits below the pointer band when the pointer is on top, and at the
			// very top otherwise. AdjustRegion and ArrangeChildControls use the same 0 or
			// POINTER_START offset.
			switch (this.m_PointerOrientation)
			{
				case Orientation.BottomLeft:case Orientation.BottomRight:
					intYPos = 0;
					break;
				case Orientation.TopLeft :case Orientation.TopRight :
					intYPos = POINTER_START;
					break;
				default:
					intYPos = 0;
					break;
			}
			g.DrawImageUnscaled (this.m_ImageTopBarBack ,0,intYPos);

			//Draw close button
			
			Rectangle rcTemp = this.m_rcButtonClose;
			// Button images are drawn 2 pixels larger on each side than the hit rectangle, so a
			// 12x12 button at (9,5) is drawn in the 16x16 square at (7,3). The mask image goes
			// over the face, which is highlighted while the cursor is over the button.
			rcTemp.Inflate(2, 2);
			g.DrawImageUnscaled ((this.m_blnMouseOverClose)?Utility.ImageButtonHighlight :Utility.ImageButton,rcTemp);
			g.DrawImageUnscaled (Utility.ImageMaskCross, rcTemp);

			//Draw previous button
			rcTemp = this.m_rcButtonPrevious;
			rcTemp.Inflate(2, 2);
			g.DrawImageUnscaled ((this.m_blnMouseOverPrevious )?Utility.ImageButtonHighlight :Utility.ImageButton,rcTemp);
			g.DrawImageUnscaled (Utility.ImageMaskPrevious, rcTemp);

			//Draw Next button
			rcTemp = this.m_rcButtonNext;
			rcTemp.Inflate(2, 2);
			g.DrawImageUnscaled ((this.m_blnMouseOverNext )?Utility.ImageButtonHighlight :Utility.ImageButton,rcTemp);
			g.DrawImageUnscaled ( Utility.ImageMaskNext,rcTemp);

			//Draw top label
			Rectangle rcLabel = new Rectangle(30,intYPos,this.Width-30,28 );
			g.DrawString(this.m_strRuleName,this.m_fntTitle,Brushes.White ,rcLabel,this.m_strfmtTitle );

			// The outline uses its own inset points so that the one-pixel black line lands on the
			// last row and column inside the region.
			Point[] pts = CreateRegionPointsForBorder();
			GraphicsPath myGraphicsPath = new GraphicsPath();
			myGraphicsPath.AddPolygon(pts);

			g.DrawPath(Pens.Black ,myGraphicsPath );
		}
		/// <summary>
		/// On FontChanged update the m_fntTitle font and repaint the window.
		/// </summary>
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged (e);
			// InitializeComponent sets Font from resources after the constructor has created the
			// bold font, so this is where the title font follows the designed font. The old font
			// is disposed before it is replaced.
			if( m_fntTitle != null )
			{
				m_fntTitle.Dispose();
				m_fntTitle = new Font(this.Font,FontStyle.Bold );
			}
			Refresh();
		}
		/// <summary>
		/// Fire UpdateAnchors if the tooltip is moved by the user.
		/// </summary>
		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged( e );
			// Moving the tooltip, including by dragging, shifts every anchor with it.
			UpdateAnchors();
		}

		/// <summary>
		/// Clode the Tooltip if Escape is pressed.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			// The message type is not checked. Any key message whose wParam equals the Escape key
			// code hides the tooltip and is reported as handled.
			int Code = (int)m.WParam;
			switch (Code)
			{
				case (int)Keys.Escape: 
					this.Hide();
					return true;
				default :
					break;
			}
			return( base.ProcessKeyPreview( ref m ) );
		}

		/// <summary>
		/// Update the location of the anchors if either the location of the tooltip 
		/// or its size changes.
		/// </summary>
		public void UpdateAnchors()
		{
			// Anchors are in the parent's client coordinates because they start from Location, and
			// XDelta keeps the corner anchors 42 pixels in from the side edges. For Location
			// (100,200) and size 300x150, indexes 0 to 7 are (142,200), (250,200), (358,200),
			// (400,275), (358,350), (250,350), (142,350) and (100,275).
			int XDelta= 42;
			m_Anchors[0].Location.X = this.Location.X + XDelta;
			m_Anchors[0].Location.Y = this.Location.Y;
			m_Anchors[0].Orientation = AnchorOrientation.Top;

			m_Anchors[1].Location.X = this.Location.X + this.Width /2;
			m_Anchors[1].Location.Y = this.Location.Y;
			m_Anchors[1].Orientation = AnchorOrientation.Top;

			m_Anchors[2].Location.X = this.Location.X + this.Width - XDelta;
			m_Anchors[2].Location.Y = this.Location.Y;
			m_Anchors[2].Orientation = AnchorOrientation.Top;

			m_Anchors[3].Location.X = this.Location.X + this.Width;
			m_Anchors[3].Location.Y = this.Location.Y + this.Height / 2;
			m_Anchors[3].Orientation = AnchorOrientation.Right;

			m_Anchors[4].Location.X = this.Location.X + this.Width - XDelta ;
			m_Anchors[4].Location.Y = this.Location.Y + this.Height;
			m_Anchors[4].Orientation = AnchorOrientation.Bottom;

			m_Anchors[5].Location.X = this.Location.X + this.Width /2;
			m_Anchors[5].Location.Y = this.Location.Y + this.Height;
			m_Anchors[5].Orientation = AnchorOrientation.Bottom;

			m_Anchors[6].Location.X = this.Location.X + XDelta;
			m_Anchors[6].Location.Y = this.Location.Y + this.Height ;
			m_Anchors[6].Orientation = AnchorOrientation.Bottom;

			m_Anchors[7].Location.X = this.Location.X;
			m_Anchors[7].Location.Y = this.Location.Y + this.Height / 2;
			m_Anchors[7].Orientation = AnchorOrientation.Left;
		}

		/// <summary>
		/// Adjust the region, redraw the bottom bar, update the background screenshot
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			//Width
			if( m_rcTitle.Width != this.Width )
			{
				Graphics g;
				m_rcTitle.Width = this.Width;
				// Next and Close are placed from the right edge while Previous stays at x=9. At
				// width 300, Next starts at x=256 and Close at x=277, each 12 pixels wide.
				m_rcButtonNext.X = this.Width - 44;
				m_rcButtonClose.X = this.Width - 23;
				if( m_ImageTopBarBack != null )
					m_ImageTopBarBack.Dispose();

				// The bar image is built without the window handle: reading it here, before the
				// tooltip has its parent, would make the window outside the form.
				{	
					m_ImageTopBarBack = new Bitmap(m_rcTitle.Width,m_rcTitle.Height );
					g = Graphics.FromImage( m_ImageTopBarBack );
					LinearGradientBrush	myLinearGradientBrush = 
						new LinearGradientBrush(
						m_rcTitle,
						Color.FromArgb (66,50,112),
						Color.FromArgb(21,18,31 ),
						LinearGradientMode.Vertical );
					
					// A factor of 0 gives the first gradient colour and 1 gives the second. The
					// bar therefore shows the first colour at its top and bottom edges and the
					// second at half height.
					Blend myBlend = new Blend(3);
					
					myBlend.Factors[0] = 0f;
					myBlend.Positions[0] = 0f;
					
					myBlend.Factors[1] = 1.0f;
					myBlend.Positions[1] = 0.5f;
					
					myBlend.Factors[2] = 0f;
					myBlend.Positions[2] = 1f;
					myLinearGradientBrush.Blend = myBlend;					

					g.FillRectangle( myLinearGradientBrush, m_rcTitle );
					g.Dispose();
				}
			}
			// The region is reshaped for the new size before repainting, and the anchors follow
			// the new width and height.
			AdjustRegion();
			Refresh();
			UpdateAnchors();
		}

		/// <summary>
		/// Sets the window region, and the title bar location 
		/// based on the value of PointerOrientation.
		/// </summary>
		private	void AdjustRegion()
		{	
			// Painting and mouse input outside the polygon are cut off by Region, so the window
			// takes the pointer's shape.
			Point[] pts = CreateRegionPoints();
			m_BoundingPath = new GraphicsPath();
			m_BoundingPath.AddPolygon ( pts );
			Region = new Region(m_BoundingPath);
			switch (this.m_PointerOrientation)
			{
				case Orientation.BottomLeft : case Orientation.BottomRight :
					// m_rcTitle follows the title bar so that double-click hit tests match what
					// OnPaint draws.
					this.m_rcTitle.Y = 0;
					break;
				case Orientation.TopLeft : case Orientation.TopRight :
					this.m_rcTitle.Y = POINTER_START;
					break;
			}
		}
		/// <summary>
		/// Creates a polygon as a tooltip window, based on the PoniterOrientation
		/// property.
		/// </summary>
		private Point[] CreateRegionPoints()
		{
			// Each shape is the body rectangle plus a right-angled pointer in a band POINTER_START
			// pixels high. Its vertical side is POINTER_START from the near side edge, and its
			// base is POINTER_WIDTH wide. For width 300 and height 150, TopRight puts the tip at
			// (282,0) with base (264,18)-(282,18), and BottomLeft puts the body from y=0 to 132
			// and the tip at (18,150). A value outside the four cases returns null.
			Point[] pts=null;
			switch (m_PointerOrientation)
			{
				case Orientation.TopLeft:
					pts  = new Point[8] 	 
						{	
							new Point(0,POINTER_START),
							new Point(POINTER_START,POINTER_START),
							new Point(POINTER_START,0),
							new Point(POINTER_START + POINTER_WIDTH,POINTER_START),
							new Point(Width,POINTER_START),
							new Point(Width,Height),
							new Point(0,Height),
							new Point(0,POINTER_START)
						};
					break;
				case Orientation.TopRight:
					pts  = new Point[8] 	 
					{
						new Point(0,POINTER_START),
						new Point(Width-POINTER_START-POINTER_WIDTH ,POINTER_START),
						new Point(Width-POINTER_START,0),
						new Point(Width-POINTER_START,POINTER_START),
						new Point(Width,POINTER_START),
						new Point(Width,Height),
						new Point(0,Height),
						new Point(0,POINTER_START)
					};
					break;
				case Orientation.BottomLeft:
					pts  = new Point[8] 	 
					{
						new Point(0,0),
						new Point(0,Height-POINTER_START),
						new Point(POINTER_START,Height-POINTER_START),
						new Point(POINTER_START,Height),
						new Point(POINTER_START+POINTER_WIDTH,Height-POINTER_START),
						new Point(Width,Height-POINTER_START),
						new Point(Width,0),
						new Point(0,0)
					};
					break;
				case Orientation.BottomRight:
					pts  = new Point[8] 	 
					{
						new Point(0,0),
						new Point(0,Height-POINTER_START),
						new Point(Width-POINTER_WIDTH-POINTER_START,Height-POINTER_START),
						new Point(Width-POINTER_START,Height),
						new Point(Width-POINTER_START,Height-POINTER_START),
						new Point(Width,Height-POINTER_START ),
						new Point(Width,0),
						new Point(0,0)
					};
					break;
			}
			return( pts );
		}

		private Point[] CreateRegionPointsForBorder()
		{
			// These are the outlines of CreateRegionPoints with the right and bottom coordinates
			// pulled in by one pixel and the tip moved to y=1 or Height-1. A one-pixel pen on
			// x=Width or y=Height would fall outside the region and be clipped.
			Point[] pts=null;
			switch (m_PointerOrientation)
			{
				case Orientation.TopLeft:
					pts  = new Point[8] 	 
						{	
							new Point(0,POINTER_START),
							new Point(POINTER_START,POINTER_START),
							new Point(POINTER_START,1),
							new Point(POINTER_START + POINTER_WIDTH-1,POINTER_START),
							new Point(Width-1,POINTER_START),
							new Point(Width-1,Height-1),
							new Point(0,Height-1),
							new Point(0,POINTER_START)
						};
					break;
				case Orientation.TopRight:
					pts  = new Point[8] 	 
					{
						new Point(0,POINTER_START),
						new Point(Width-POINTER_START-POINTER_WIDTH ,POINTER_START),
						new Point(Width-POINTER_START-1,1),
						new Point(Width-POINTER_START-1,POINTER_START),
						new Point(Width-1,POINTER_START),
						new Point(Width-1,Height-1),
						new Point(0,Height-1),
						new Point(0,POINTER_START)
					};
					break;
				case Orientation.BottomLeft:
					pts  = new Point[8] 	 
					{
						new Point(0,0),
						new Point(0,Height-POINTER_START-1),
						new Point(POINTER_START,Height-POINTER_START-1),
						new Point(POINTER_START,Height-1),
						new Point(POINTER_START+POINTER_WIDTH,Height-POINTER_START-1),
						new Point(Width-1,Height-POINTER_START-1),
						new Point(Width-1,0),
						new Point(0,0)
					};
					break;
				case Orientation.BottomRight:
					pts  = new Point[8] 	 
					{
						new Point(0,0),
						new Point(0,Height-POINTER_START-1),
						new Point(Width-POINTER_WIDTH-POINTER_START-1,Height-POINTER_START-1),
						new Point(Width-POINTER_START-1,Height-1),
						new Point(Width-POINTER_START-1,Height-POINTER_START-1),
						new Point(Width-1,Height-POINTER_START-1 ),
						new Point(Width-1,0),
						new Point(0,0)
					};
					break;
			}
			return( pts );
		}
		/// <summary>
		/// Hide on escape
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);
			// Escape is also handled here for when the tooltip itself has focus, not a child
			// control.
			if( e.KeyCode == Keys.Escape)
				Hide();
		}
		/// <summary>
		/// Display the Previous feedback available.
		/// </summary>
		private bool GotoPreviousValidFeedback()
		{
			// Returns true only when a previous active feedback of the current mode exists; that
			// feedback then becomes current and is displayed. Otherwise the current feedback stays
			// on screen.
			bool blnError = false;
			if (m_Range != null && m_Range.Feedbacks != null)
			{
				Feedback f = null;
				switch(this.m_intErrorDisplayMode)
				{
					case 1: 
						f = m_Range.GetPreviousActiveGrammarFeedback(this.m_FeedbackCurrent);
						break;
					case 2: 
						f = m_Range.GetPreviousActiveWordChoiceFeedback(this.m_FeedbackCurrent);
						break;
				}
                
				if (f != null)
				{
					blnError = true;
					m_FeedbackCurrent = f;
					DisplayFeedback();
				}
			}
			return( blnError );
		}
		/// <summary>
		/// Display the Next Feedback available.
		/// </summary>
		private bool GotoNextValidFeedback()
		{
			// Mirrors GotoPreviousValidFeedback, stepping forward through the range instead.
			bool blnError = false;
			if (m_Range != null && m_Range.Feedbacks != null)
			{
				Feedback f = null;
				switch(this.m_intErrorDisplayMode)
				{
					case 1: 
						f = m_Range.GetNextActiveGrammarFeedback(this.m_FeedbackCurrent);
						break;
					case 2: 
						f = m_Range.GetNextActiveWordChoiceFeedback(this.m_FeedbackCurrent);
						break;
				}
				
				if (f != null)
				{
					blnError = true;
					m_FeedbackCurrent = f;
					DisplayFeedback();
				}
			}
			return( blnError );
		}

		/// <summary>
		/// Captures the screenshot of the screen area at the parent's location.
		/// </summary>
		private void CaptureParentViewScreen()
		{
			// GetDC with a zero handle gives the whole screen's device context. The BitBlt
			// therefore copies a parent-sized block of screen pixels, starting at the parent's
			// Location, into m_bmpScreen. The bitmap is created from that Graphics so that it
			// takes the screen's resolution.
			Graphics g = Graphics.FromHdc(GetDC(System.IntPtr.Zero ));
			Point pt;

			pt = this.Parent.Location;

			if( m_bmpScreen != null )
				m_bmpScreen.Dispose();

			// This returns before allocating, because a Bitmap cannot be created with zero width
			// or height.
			if(this.Parent.Width == 0 || this.Parent.Height == 0)
			{
				return;
			}

			m_bmpScreen = new Bitmap( this.Parent.Width,this.Parent.Height,g );
			Graphics gmemoryGraphics = Graphics.FromImage(m_bmpScreen);
			// Each Graphics gives up its HDC before it is disposed, and neither can draw while its
			// HDC is held.
			IntPtr hdcSrc = g.GetHdc();
			IntPtr hdcDest=gmemoryGraphics.GetHdc();
			BitBlt(hdcDest,0,0,m_bmpScreen.Width,m_bmpScreen.Height,hdcSrc,pt.X ,pt.Y, SRCCOPY); 
			g.ReleaseHdc( hdcSrc );
			g.Dispose();
			gmemoryGraphics.ReleaseHdc( hdcDest );
			gmemoryGraphics.Dispose();
		}

		/// <summary>
		/// Captures the screenshot of the current window, used for the title bar.
		/// </summary>
		private void CaptureWindow()
		{
			// Does the same screen copy as CaptureParentViewScreen, but sized to this control and
			// stored in m_bmpWindow.
			Graphics g = Graphics.FromHdc(GetDC(System.IntPtr.Zero ));
			Point pt;

			pt = this.Parent.Location;

			if( m_bmpWindow != null )
				m_bmpWindow.Dispose();

			if(this.Width == 0 || this.Height == 0)
			{
				return;
			}

			m_bmpWindow = new Bitmap( this.Width,this.Height,g );
			Graphics gmemoryGraphics = Graphics.FromImage(m_bmpWindow);
			IntPtr hdcSrc = g.GetHdc();
			IntPtr hdcDest=gmemoryGraphics.GetHdc();
			BitBlt(hdcDest,0,0,m_bmpWindow.Width,m_bmpWindow.Height,hdcSrc,pt.X ,pt.Y, SRCCOPY); 
			g.ReleaseHdc( hdcSrc );
			g.Dispose();
			gmemoryGraphics.ReleaseHdc( hdcDest );
			gmemoryGraphics.Dispose();
		}	
		/// <summary>
		/// Handles the mouse movements, highlights the title bar buttons and moves the tooltip.
		/// </summary>
		/// <param name="e">Contains information about mouse movement.</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
			// Each title button's hover flag is set or cleared as the cursor enters or leaves it,
			// and only that button's rectangle is invalidated. Update then repaints those
			// rectangles at once instead of waiting for the next paint message.
			bool blnInvalidated = false;
			if( this.m_rcButtonClose.Contains (e.X,e.Y ) )
			{
				this.m_blnMouseOverClose = true;
				blnInvalidated = true;
				Invalidate(m_rcButtonClose);
			}
			else if( this.m_blnMouseOverClose )
			{
				this.m_blnMouseOverClose = false;
				Invalidate(m_rcButtonClose);
				blnInvalidated = true;
			}

			if( this.m_rcButtonPrevious.Contains (e.X,e.Y ) )
			{
				this.m_blnMouseOverPrevious= true;
				Invalidate(m_rcButtonPrevious);
				blnInvalidated = true;
			}
			else if( this.m_blnMouseOverPrevious )
			{			
				this.m_blnMouseOverPrevious = false;
				Invalidate(m_rcButtonPrevious);
				blnInvalidated = true;
			}

			if( this.m_rcButtonNext.Contains (e.X,e.Y ) )
			{
				this.m_blnMouseOverNext= true;
				Invalidate(m_rcButtonNext);
				blnInvalidated = true;
			}
			else if( this.m_blnMouseOverNext)
			{			
				this.m_blnMouseOverNext = false;
				Invalidate(m_rcButtonNext);
				blnInvalidated = true;
			}
			if (blnInvalidated)
			{
				Update();
			}

			// Set the location if the window is being moved.
			if( MouseButtons.Left == e.Button)
			{
				// A drag starts only after the cursor leaves the system drag rectangle whose
				// top-left corner is m_ptDragMousePosition, so small movements during a press do
				// not move the tooltip.
				if( m_blnDragInit )
				{
					Rectangle rc = new Rectangle( m_ptDragMousePosition,SystemInformation.DragSize  );
					if( ! rc.Contains (e.X,e.Y ) )
					{
						m_blnMoveControl = true;
						m_blnDragInit = false;
					}
				}
				if( m_blnMoveControl )
				{
					// The cursor is converted to parent client coordinates and the grab offset is
					// subtracted, so the grabbed point stays under the cursor. The result is
					// clamped into the parent's client area: for an 800x600 client and a 300x150
					// tooltip, X stays in 0..500 and Y in 0..450. Setting Location runs
					// OnLocationChanged, which moves the anchors.
					Point pt = this.PointToScreen(new Point(e.X,e.Y));
					pt = this.Parent.PointToClient( pt );

					int X;
					int Y;
					X = pt.X - m_ptDragMousePosition.X ;
					Y = pt.Y - m_ptDragMousePosition.Y ;

					int MaxX = this.Parent.ClientSize.Width - this.Width;
					int MaxY = this.Parent.ClientSize.Height - this.Height;
							
					if( X < 0)
						X= 0;
					if( Y < 0)
						Y= 0;
					if( X > MaxX )
						X = MaxX;
					if( Y > MaxY )
						Y = MaxY;
					Location = new Point(X,Y);
				}
			}
		}
		/// <summary>
		/// Handle the MouseUp event, used for moving the Tooltip.
		/// </summary>
		/// <param name="e">Contains information related to the Mouse event.</param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);
			// Ending a drag consumes the release, so a drag that ends over a title button does not
			// press it. Close forces HideTooltip past its cursor-over check, while Previous and
			// Next only raise events for the owner.
			if( this.m_blnMoveControl )
				this.m_blnMoveControl = false;
			else if( this.m_rcButtonClose.Contains (e.X,e.Y ) )
				HideTooltip(true);
			else if( this.m_rcButtonPrevious.Contains (e.X,e.Y ) && MoveToPreviousErrorRange != null )
				MoveToPreviousErrorRange(this,EventArgs.Empty );
			else if( this.m_rcButtonNext.Contains (e.X,e.Y ) && MoveToNextErrorRange != null )
				MoveToNextErrorRange(this,EventArgs.Empty );
		}
		/// <summary>
		/// Raise TitlebarDoubleClicked on a double click in the title bar.
		/// </summary>
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick (e);
			// Only double-clicks inside the title bar rectangle are reported; the rest of the body
			// ignores them.
			if( this.m_rcTitle.Contains (e.X,e.Y ) && TitlebarDoubleClicked != null )
				TitlebarDoubleClicked(this,EventArgs.Empty );
		}
		/// <summary>
		/// Ensures the functionality of different buttons.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
			// Leaving the control ends any drag and clears the hover highlights. The cleared
			// buttons repaint with the next paint cycle, not immediately.
			this.m_blnMoveControl = false;
			if ( this.m_blnMouseOverClose )
			{
				this.m_blnMouseOverClose = false;
				Invalidate(m_rcButtonClose);
			}
			if( this.m_blnMouseOverPrevious)
			{			
				this.m_blnMouseOverPrevious = false;
				Invalidate(m_rcButtonPrevious);
			}
			if( this.m_blnMouseOverNext)
			{			
				this.m_blnMouseOverNext = false;
				Invalidate(m_rcButtonNext);
			}
		}
		#endregion
		#region Form Control Event Handling
		/// <summary>
		/// If AutoPopup is on, raise the tooltip.
		/// </summary>
		/// <param name="sender">Object calling the function.</param>
		/// <param name="e">Parameter specifying the state of the Event Data.</param>
		private void m_ctrlAttached_MouseEnter(object sender, System.EventArgs e)
		{
			// When AutoPopup is on, entering the attached control shows the tooltip.
			if( this.m_blnAutoPopup )
			{
				Show();
			}
		}
		/// <summary>
		/// If AutoDisplay is on, hide the tooltip.
		/// </summary>
		/// <param name="sender">Object calling the function.</param>
		/// <param name="e">Parameter specifying the state of the Event Data.</param>
		private void m_ctrlAttached_MouseLeave(object sender, System.EventArgs e)
		{
			System.Console.Out.WriteLine("Left");
			// When AutoDisplay is on, leaving the attached control hides the tooltip directly,
			// without HideTooltip's checks or events.
			if( m_blnAutoDisplay )
			{
				Hide();
			}
		}
		#endregion
		#region Anchor Code
		/// <summary>
		/// Finds the closest Anchor to a point specified as parameter. This Point 
		/// in general is the mouse pointer position at a particular instance.
		/// </summary>
		/// <param name="pt">The Point to search, nearest Anchor for.</param>
		/// <returns>The Nearest Anchor relative to the Point pt.</returns>
		public Anchor GetClosestAnchor(Point pt)
		{
			// Searches all eight anchors by straight-line distance, and the strict comparison
			// keeps the lower index on ties. With the anchors from the UpdateAnchors example, the
			// point (250,340) is 10 pixels from anchor 5, so anchor 5 is returned. The point must
			// use the same parent client coordinates as the anchors.
			Anchor Closest = m_Anchors[0];
			double ShortestDistance = Double.MaxValue;

			for (int i = 0;i < m_Anchors.Length ; i++ )
			{
				int delX;
				int delY;

				Anchor anchor = m_Anchors[i];
				delX = anchor.Location.X - pt.X;
				delY = anchor.Location.Y - pt.Y;

				delX *=delX;
				delY *=delY;
				
				double temp = Math.Sqrt( delX + delY );
				if( ShortestDistance > temp )
				{
					ShortestDistance = temp;
					Closest = anchor;					
				}
			}
			return( Closest );
		}
		#endregion Anchor Code
		#region Display

		/// <summary>
		/// Delegate event function to show Tooltip
		/// </summary>
		/// <param name="State">Object specifying the State, Not used.</param>
		public void ShowTooltip(object State )
		{
			// TooltipPopup is raised before Show, so a handler can still move or resize the
			// tooltip before it appears. The state argument is ignored.
			if( TooltipPopup != null )
				TooltipPopup(this,EventArgs.Empty );

			Invalidate();
			Show();
		}

		/// <summary>
		/// Raise HideTooltip taking into accound the timeout.
		/// </summary>
		public bool HideTooltip(bool blnForceClose)
		{
			// The mouse position is tested against the control's own client rectangle. When not
			// forced, with the cursor inside and ExtendPopupDuration subscribed, that event is
			// raised and false is returned with the tooltip left up. Otherwise the screen copy is
			// released, the tooltip is hidden, TooltipClosed is raised and true is returned.
			Point pt = this.PointToClient(System.Windows.Forms.Control.MousePosition );
			Rectangle rc = new Rectangle(0,0,this.Bounds.Width , 	this.Bounds.Height );
			if( ! blnForceClose )
				if( rc.Contains(pt ) && this.ExtendPopupDuration != null )
				{
					ExtendPopupDuration(this,EventArgs.Empty );
					return( false );
				}
			if( m_bmpScreen != null )
			{
				m_bmpScreen.Dispose();
				m_bmpScreen = null;
			}

			Hide();
			if( this.TooltipClosed != null )
				TooltipClosed(this,EventArgs.Empty );
			return(true);
		}
		#endregion Display
		#region Mouse Functions Testing

		/// <summary>
		/// Resizes the control based on its Text value.
		/// 
		/// It takes the the Control Text and finds which
		/// font you have set to this control. Winth this data
		/// it mesure the text lenth in pixcels and resize it 
		/// accordingly.
		/// This is very usefull when we resize the Button. 
		/// Since we set button size at Design stage it is not
		/// resized at run time regardless of the length of 
		/// the text in the button.
		/// This function is used to resize the button to dynamically
		/// expand to exactly fit its Text without wasting any space.
		/// </summary>
		/// <param name="ctrl"></param>
		private void ResizeControl(System.Windows.Forms.Control ctrl)
		{
			// Only the width changes: the measured width is truncated and 10 is added, so text
			// measuring 47.6 pixels gives a 57-pixel button.
			Graphics g= ctrl.CreateGraphics();

			//Measures the string width(In pixcels) and height(In pixcels).
			//ctrl.Text - Gets the text.
			//ctrl.Font - Gets the font.
			SizeF SzF= g.MeasureString(ctrl.Text, ctrl.Font);

			//Sets the width of the control.
			ctrl.Width =(int)SzF.Width+10;
		}
		/// <summary>
		/// A helper function which fills up various UI elements
		/// When current feedback is changed.
		/// </summary>
		private void DisplayFeedback()
		{
			ResourceManager myResourceManager = new ResourceManager(typeof(ErrorTooltip));
			// Nothing changes when there is no current feedback; layout is suspended only after
			// this check.
			if( m_FeedbackCurrent == null)
				return;
			this.SuspendLayout();
			// Retrieve the rule information from the m_FeedbackCurrent
			Graphics g;
			g = CreateGraphics();
			// Title and background colour change only when Rules holds a Rule for this
			// RuleClassID; otherwise the previous title and colour stay.
			if( this.Rules != null )
			{
                Rule rule = Rules[ m_FeedbackCurrent.RuleClassID ] as Rule ;
				if( rule != null )
				{
					m_strRuleName = m_FeedbackCurrent.RuleClassLabel;
					BackColor = rule.ColorCode;
				}
			}
			// Each new feedback starts in summary view with the resource label on btnDetails,
			// matching the shortened advice below.
			m_blnDetailedView = false;
			this.btnDetails.Text = myResourceManager.GetString("btnDetails.Text");

			ResizeControl(this.btnDetails);

			// Clip the value of advice to a fixed height based on the advice text.
			string strAdvice = string.Empty;
			
			if ( m_FeedbackCurrent.Advice != null )
			{
				// Unless m_blnExtendedInformation is set, only the text before the first newline
				// is shown. The box height becomes the wrapped text height at the box's current
				// width plus 15. A null advice empties the text and leaves the height as it was.
				int IndexOf =m_FeedbackCurrent.Advice.IndexOf('\n');
				if((! this.m_blnExtendedInformation) &&  ( IndexOf != -1 ) )
				{
					//Display till the new line is found
					strAdvice = m_FeedbackCurrent.Advice.Substring(0,IndexOf );
				}
				else
				{
					//Display whole advice
					strAdvice = m_FeedbackCurrent.Advice;
				}
				SizeF szTemp = g.MeasureString(strAdvice,this.txtInfo.Font,this.txtInfo.Width ) ;
				// 15 chosen a round figure
				txtInfo.Height = (int)szTemp.Height + 15;
			}
			txtInfo.Text = strAdvice ;

			// Fill up the listbox with the value of suggestions.
			if( m_FeedbackCurrent.Suggestions != null && m_FeedbackCurrent.Suggestions.Length > 0)
			{
				// The first suggestion is preselected so that Replace and Replace All have an item
				// to send. The list grows with its items up to m_intVisibleSuggestions rows: with
				// 4 rows of 16 pixels, 2 suggestions give 34 pixels and 7 give 66 with scrolling.
				// With no suggestions the old items stay, but ArrangeChildControls hides the list.
				lstboxSuggestions.BeginUpdate();
				this.lstboxSuggestions.Items.Clear();
				this.lstboxSuggestions.Items.AddRange( m_FeedbackCurrent.Suggestions) ;
				lstboxSuggestions.EndUpdate();
				this.lstboxSuggestions.SelectedIndex = 0;
				//Change the height 
				if( lstboxSuggestions.Items.Count <	m_intVisibleSuggestions)
					lstboxSuggestions.Height = 2 + lstboxSuggestions.Items.Count * lstboxSuggestions.ItemHeight;
				else
					lstboxSuggestions.Height = 2 + m_intVisibleSuggestions * lstboxSuggestions.ItemHeight;
			}
			//Change the tooltip height, and reposition adjacent controls 
			//based on the amount of information regarding certian error.			

			Height += 18;
			// Changing Height runs OnResize, which reshapes the region. ArrangeChildControls then
			// sets the final height for the new content, which resizes once more if the height
			// differs.
			ArrangeChildControls();
			this.ResumeLayout(true);
		}
		/// <summary>
		/// Fiddles with different UI elements to field them properly when at particular events such,
		/// as updated txtInfo etc.
		/// </summary>
		private void ArrangeChildControls()
		{
			
			//Adjust For Height Based On Pointer Orientation
			int intLocationAdjust ;
			// Everything below the title moves down by POINTER_START when the pointer is on top.
			// The title buttons then sit at y=23 instead of 5, and txtInfo at y=53 instead of 35.
			switch (m_PointerOrientation)
			{
				case Orientation.BottomLeft :case Orientation.BottomRight :
					intLocationAdjust = 0;
					break;
				case Orientation.TopLeft : case Orientation.TopRight:
					intLocationAdjust = POINTER_START;
					break;
				default:
					intLocationAdjust = 0;
					break;
			}
			m_rcButtonClose.Y = 5 + intLocationAdjust ;
			m_rcButtonPrevious.Y = 5 + intLocationAdjust;
			m_rcButtonNext.Y = 5 + intLocationAdjust;
			
			//The value 4 is added to counter the anchor size
			this.txtInfo.Location = new Point(txtInfo.Location.X ,4 + 31+ intLocationAdjust );

			int intYItemsEnd = Height - 18;

			// Four layouts follow, chosen by whether there are suggestions and whether the rule
			// class is 22. Rule class 22 reserves two 27-pixel button rows with btnAddWord on the
			// second; the others reserve one. Buttons run left to right from btnIgnore's X with
			// 5-pixel gaps, and btnDetails shares a slot with btnReplaceAll or btnReplace, with at
			// most one of the pair visible.
			if( m_FeedbackCurrent != null && m_FeedbackCurrent.Suggestions != null && m_FeedbackCurrent.Suggestions.Length > 0 )
			{
    
				//Update the locations
				this.lblSuggestions.Location =	new Point(8,this.txtInfo.Location.Y + this.txtInfo.Height );
				this.lstboxSuggestions.Location =
					new Point(8,this.lblSuggestions.Location.Y+this.lblSuggestions.Height );
				if( m_FeedbackCurrent.RuleClassID  == 22 )
				{	
					// The first button row starts 8 pixels below the list, and for rule class 22
					// the second row is 27 pixels below the first.
					intYItemsEnd = this.lstboxSuggestions.Location.Y + this.lstboxSuggestions.Height +8 + 54 ;
					int YPosition = intYItemsEnd - 54; 
					btnIgnore.Location = new Point(btnIgnore.Location.X ,YPosition );
					btnIgnoreAll.Location = new Point(btnIgnore.Location.X + btnIgnore.Width+ 5,YPosition );
					btnReplace.Location = new Point(btnIgnoreAll.Location.X + btnIgnoreAll.Width+ 5,YPosition );
					btnReplaceAll.Location = new Point(btnReplace.Location.X + btnReplace.Width + 5 ,YPosition );

					btnDetails.Location = btnReplaceAll.Location;
					YPosition = intYItemsEnd - 27;
					btnAddWord.Location = new Point(btnAddWord.Location.X ,YPosition );

					btnReplace.Visible= true;
					btnReplaceAll.Visible = true;
					btnDetails.Visible = false;
					btnAddWord.Visible = true;
				}
				else
				{
					intYItemsEnd = this.lstboxSuggestions.Location.Y + this.lstboxSuggestions.Height +8 + 27 ;
					int YPosition = intYItemsEnd - 27; 
					btnIgnore.Location = new Point(btnIgnore.Location.X ,YPosition );
					btnIgnoreAll.Location = new Point(btnIgnore.Location.X + btnIgnore.Width+ 5,YPosition );
					btnReplace.Location = new Point(btnIgnoreAll.Location.X + btnIgnoreAll.Width+ 5,YPosition );
					btnReplaceAll.Location = new Point(btnReplace.Location.X + btnReplace.Width + 5 ,YPosition );

					btnDetails.Location = btnReplaceAll.Location;
					btnReplace.Visible= true;
					btnReplaceAll.Visible = false;
					btnDetails.Visible = true;
					btnAddWord.Visible = false;
				}
				this.lblSuggestions.Visible = true;
				this.lstboxSuggestions.Visible = true;
			}
			else
			{
				// Without suggestions, the button rows start 8 pixels below txtInfo.
				this.lblSuggestions.Visible = false;
				this.lstboxSuggestions.Visible = false;
				if( this.m_FeedbackCurrent != null && this.m_FeedbackCurrent.RuleClassID == 22 )
				{
					intYItemsEnd = this.txtInfo.Location.Y + this.txtInfo.Height +8 + 54 ;
					int YPosition = intYItemsEnd - 54; 
					btnIgnore.Location = new Point(btnIgnore.Location.X ,YPosition );
					btnIgnoreAll.Location = new Point(btnIgnore.Location.X + btnIgnore.Width+ 5,YPosition );
					btnReplace.Location = new Point(btnIgnoreAll.Location.X + btnIgnoreAll.Width+ 5,YPosition );
					btnReplaceAll.Location = new Point(btnReplace.Location.X + btnReplace.Width + 5 ,YPosition );

					btnDetails.Location = new Point( btnReplace.Location.X,YPosition );
					YPosition = intYItemsEnd - 27;

					btnAddWord.Location = new Point(btnAddWord.Location.X ,YPosition );
					btnReplace.Visible= false;
					btnReplaceAll.Visible = false;
					btnDetails.Visible = false;
					btnAddWord.Visible = true;
				}
				else
				{
					intYItemsEnd = this.txtInfo.Location.Y + this.txtInfo.Height +8 + 27 ;
					int YPosition = intYItemsEnd - 27; 
					btnIgnore.Location = new Point(btnIgnore.Location.X ,YPosition );
					btnIgnoreAll.Location = new Point(btnIgnore.Location.X + btnIgnore.Width+ 5,YPosition );
					btnReplace.Location = new Point(btnIgnoreAll.Location.X + btnIgnoreAll.Width+ 5,YPosition );
					btnReplaceAll.Location = new Point(btnReplace.Location.X + btnReplace.Width + 5 ,YPosition );

					btnDetails.Location = new Point( btnReplace.Location.X,YPosition );
					btnReplace.Visible= false;
					btnReplaceAll.Visible = false;
					btnAddWord.Visible = false;
					btnDetails.Visible = true;
			
				}
			}
			// intYItemsEnd is where the body ends. A bottom pointer needs POINTER_START more
			// height below it, while a top pointer's band is already counted in the offsets above.
			// For a 40-pixel txtInfo with no suggestions and another rule class, a top pointer
			// gives 53+40+8+27 = 128 and a bottom pointer 35+40+8+27+18 = 128.
			switch (m_PointerOrientation)
			{
				case Orientation.BottomLeft :case Orientation.BottomRight :
					Height = intYItemsEnd + POINTER_START  ;
					break;
				case Orientation.TopLeft :case Orientation.TopRight :
					Height = intYItemsEnd ;
					break;
				default:
					break;
			}
		}

		private void lstboxSuggestions_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click replaces the feedback's text with the selected suggestion, for this
			// occurrence only. A null or empty selection does nothing.
			string FormattedSuggestion = lstboxSuggestions.SelectedItem as string;
			if( FormattedSuggestion != null && FormattedSuggestion != string.Empty &&  m_FeedbackCurrent != null && ReplaceSuggestion != null )
			{
				ReplaceEventArgs re = new ReplaceEventArgs( m_FeedbackCurrent,FormattedSuggestion, false);
				ReplaceSuggestion(this,re );
			}
		}

		private void btnIgnore_Click(object sender, System.EventArgs e)
		{
			// The second IgnoreEventArgs argument is false here and true in btnIgnoreAll_Click,
			// which otherwise behaves the same.
			if( this.IgnoreFeedback != null && m_FeedbackCurrent != null )
			{
				IgnoreEventArgs ie = new IgnoreEventArgs ( m_FeedbackCurrent,false );
				this.IgnoreFeedback(this,ie);
			}
		}

		private void btnIgnoreAll_Click(object sender, System.EventArgs e)
		{
			if( this.IgnoreFeedback != null && m_FeedbackCurrent != null )
			{
				IgnoreEventArgs ie = new IgnoreEventArgs  ( m_FeedbackCurrent,true );
				this.IgnoreFeedback(this,ie);
			}
		}

		private void btnReplace_Click(object sender, System.EventArgs e)
		{
			if( this.ReplaceSuggestion != null && m_FeedbackCurrent != null )
			{
				// The cast passes null when nothing is selected. The last argument is false here
				// and true for Replace All.
				ReplaceEventArgs re = new ReplaceEventArgs( m_FeedbackCurrent,(string)lstboxSuggestions.SelectedItem,false);
				ReplaceSuggestion(this,re );
			}
		}

		private void btnReplaceAll_Click(object sender, System.EventArgs e)
		{
			if( this.ReplaceSuggestion != null && m_FeedbackCurrent != null )
			{
				ReplaceEventArgs re = new ReplaceEventArgs( m_FeedbackCurrent,(string)lstboxSuggestions.SelectedItem,true);
				ReplaceSuggestion(this,re );
			}
		}

		private void btnDetails_Click(object sender, System.EventArgs e)
		{
			ResourceManager myResourceManager = new ResourceManager(typeof(ErrorTooltip));
			// Detailed view shows the whole advice and grows txtInfo by 50 while moving the
			// tooltip up 50. After ArrangeChildControls adds those 50 pixels to Height, the bottom
			// edge stays where it was. Summary view restores the shortened advice and reverses
			// both steps, and the button label switches between a fixed "Summary" and the resource
			// text.
			if( !m_blnDetailedView)
			{
				if( this.m_FeedbackCurrent.Advice != null )
				{
					this.txtInfo.Text = m_FeedbackCurrent.Advice;
				}
				Location = new Point( Location.X ,Location.Y - 50 );
				this.txtInfo.Height += 50;
				this.btnDetails.Text = "Summary";
				ResizeControl(this.btnDetails);
			}
			else
			{
				string strAdvice = string.Empty;
			
				if ( m_FeedbackCurrent.Advice != null )
				{
					int IndexOf =m_FeedbackCurrent.Advice.IndexOf('\n');
					if((! this.m_blnExtendedInformation) &&  ( IndexOf != -1 ) )
					{
						//Display till the new line is found
						strAdvice = m_FeedbackCurrent.Advice.Substring(0,IndexOf );
					}
					else
					{
						//Display whole advice
						strAdvice = m_FeedbackCurrent.Advice;
					}
				}
				txtInfo.Text = strAdvice ;
				Location = new Point( Location.X , Location.Y + 50 );
				txtInfo.Height -= 50;
				this.btnDetails.Text = myResourceManager.GetString("btnDetails.Text");
				ResizeControl(this.btnDetails);
			}
			// The view flag flips only after either branch has run. BoundsUpdated is raised after
			// the new layout, so handlers see the final location and size.
			m_blnDetailedView = ! m_blnDetailedView;
			ArrangeChildControls();
			if( this.BoundsUpdated != null )
				this.BoundsUpdated(this,EventArgs.Empty );
		}

		private void btnAddWord_Click(object sender, System.EventArgs e)
		{
			if( this.AddWord != null && m_FeedbackCurrent != null )
			{
				// Raises AddWord with the flagged text, then forces the tooltip closed even while
				// the cursor is over it.
				this.AddWord(this,new AddWordEventArgs ( m_FeedbackCurrent.Text ,m_FeedbackCurrent ) );
				this.HideTooltip(true);
			}
		}
		#endregion
		#region Component Designer generated code		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager myResourceManager = new System.Resources.ResourceManager(typeof(ErrorTooltip));
			this.lstboxSuggestions = new System.Windows.Forms.ListBox();
			this.lblSuggestions = new System.Windows.Forms.Label();
			this.btnIgnore = new VelteVel.Views.CEButton();
			this.btnIgnoreAll = new VelteVel.Views.CEButton();
			this.btnReplace = new VelteVel.Views.CEButton();
			this.btnReplaceAll = new VelteVel.Views.CEButton();
			this.txtInfo = new TXTextControl.TextControl();
			this.btnDetails = new VelteVel.Views.CEButton();
			this.btnAddWord = new VelteVel.Views.CEButton();
			this.SuspendLayout();
			// 
			// lstboxSuggestions
			// 
			this.lstboxSuggestions.AccessibleDescription = myResourceManager.GetString("lstboxSuggestions.AccessibleDescription");
			this.lstboxSuggestions.AccessibleName = myResourceManager.GetString("lstboxSuggestions.AccessibleName");
			this.lstboxSuggestions.Anchor = ((System.Windows.Forms.AnchorStyles)(myResourceManager.GetObject("lstboxSuggestions.Anchor")));
			this.lstboxSuggestions.BackgroundImage = ((System.Drawing.Image)(myResourceManager.GetObject("lstboxSuggestions.BackgroundImage")));
			this.lstboxSuggestions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstboxSuggestions.ColumnWidth = ((int)(myResourceManager.GetObject("lstboxSuggestions.ColumnWidth")));
			this.lstboxSuggestions.Dock = ((System.Windows.Forms.DockStyle)(myResourceManager.GetObject("lstboxSuggestions.Dock")));
			this.lstboxSuggestions.Enabled = ((bool)(myResourceManager.GetObject("lstboxSuggestions.Enabled")));
			this.lstboxSuggestions.Font = ((System.Drawing.Font)(myResourceManager.GetObject("lstboxSuggestions.Font")));
			this.lstboxSuggestions.HorizontalExtent = ((int)(myResourceManager.GetObject("lstboxSuggestions.HorizontalExtent")));
			this.lstboxSuggestions.HorizontalScrollbar = ((bool)(myResourceManager.GetObject("lstboxSuggestions.HorizontalScrollbar")));
			this.lstboxSuggestions.ImeMode = ((System.Windows.Forms.ImeMode)(myResourceManager.GetObject("lstboxSuggestions.ImeMode")));
			this.lstboxSuggestions.IntegralHeight = ((bool)(myResourceManager.GetObject("lstboxSuggestions.IntegralHeight")));
			this.lstboxSuggestions.ItemHeight = ((int)(myResourceManager.GetObject("lstboxSuggestions.ItemHeight")));
			this.lstboxSuggestions.Location = ((System.Drawing.Point)(myResourceManager.GetObject("lstboxSuggestions.Location")));
			this.lstboxSuggestions.Name = "lstboxSuggestions";
			this.lstboxSuggestions.RightToLeft = ((System.Windows.Forms.RightToLeft)(myResourceManager.GetObject("lstboxSuggestions.RightToLeft")));
			this.lstboxSuggestions.ScrollAlwaysVisible = ((bool)(myResourceManager.GetObject("lstboxSuggestions.ScrollAlwaysVisible")));
			this.lstboxSuggestions.Size = ((System.Drawing.Size)(myResourceManager.GetObject("lstboxSuggestions.Size")));
			this.lstboxSuggestions.TabIndex = ((int)(myResourceManager.GetObject("lstboxSuggestions.TabIndex")));
			this.lstboxSuggestions.Visible = ((bool)(myResourceManager.GetObject("lstboxSuggestions.Visible")));
			this.lstboxSuggestions.DoubleClick += new System.EventHandler(this.lstboxSuggestions_DoubleClick);
			// 
			// lblSuggestions
			// 
			this.lblSuggestions.AccessibleDescription = myResourceManager.GetString("lblSuggestions.AccessibleDescription");
			this.lblSuggestions.AccessibleName = myResourceManager.GetString("lblSuggestions.AccessibleName");
			this.lblSuggestions.Anchor = ((System.Windows.Forms.AnchorStyles)(myResourceManager.GetObject("lblSuggestions.Anchor")));
			this.lblSuggestions.AutoSize = ((bool)(myResourceManager.GetObject("lblSuggestions.AutoSize")));
			this.lblSuggestions.Dock = ((System.Windows.Forms.DockStyle)(myResourceManager.GetObject("lblSuggestions.Dock")));
			this.lblSuggestions.Enabled = ((bool)(myResourceManager.GetObject("lblSuggestions.Enabled")));
			this.lblSuggestions.Font = ((System.Drawing.Font)(myResourceManager.GetObject("lblSuggestions.Font")));
			this.lblSuggestions.ForeColor = System.Drawing.Color.RoyalBlue;
			this.lblSuggestions.Image = ((System.Drawing.Image)(myResourceManager.GetObject("lblSuggestions.Image")));
			this.lblSuggestions.ImageAlign = ((System.Drawing.ContentAlignment)(myResourceManager.GetObject("lblSuggestions.ImageAlign")));
			this.lblSuggestions.ImageIndex = ((int)(myResourceManager.GetObject("lblSuggestions.ImageIndex")));
			this.lblSuggestions.ImeMode = ((System.Windows.Forms.ImeMode)(myResourceManager.GetObject("lblSuggestions.ImeMode")));
			this.lblSuggestions.Location = ((System.Drawing.Point)(myResourceManager.GetObject("lblSuggestions.Location")));
			this.lblSuggestions.Name = "lblSuggestions";
			this.lblSuggestions.RightToLeft = ((System.Windows.Forms.RightToLeft)(myResourceManager.GetObject("lblSuggestions.RightToLeft")));
			this.lblSuggestions.Size = ((System.Drawing.Size)(myResourceManager.GetObject("lblSuggestions.Size")));
			this.lblSuggestions.TabIndex = ((int)(myResourceManager.GetObject("lblSuggestions.TabIndex")));
			this.lblSuggestions.Text = myResourceManager.GetString("lblSuggestions.Text");
			this.lblSuggestions.TextAlign = ((System.Drawing.ContentAlignment)(myResourceManager.GetObject("lblSuggestions.TextAlign")));
			this.lblSuggestions.Visible = ((bool)(myResourceManager.GetObject("lblSuggestions.Visible")));
			// 
			// btnIgnore
			// 
			this.btnIgnore.AccessibleDescription = myResourceManager.GetString("btnIgnore.AccessibleDescription");
			this.btnIgnore.AccessibleName = myResourceManager.GetString("btnIgnore.AccessibleName");
			this.btnIgnore.Anchor = ((System.Windows.Forms.AnchorStyles)(myResourceManager.GetObject("btnIgnore.Anchor")));
			this.btnIgnore.AutoScroll = ((bool)(myResourceManager.GetObject("btnIgnore.AutoScroll")));
			this.btnIgnore.AutoScrollMargin = ((System.Drawing.Size)(myResourceManager.GetObject("btnIgnore.AutoScrollMargin")));
			this.btnIgnore.AutoScrollMinSize = ((System.Drawing.Size)(myResourceManager.GetObject("btnIgnore.AutoScrollMinSize")));
			this.btnIgnore.BackgroundImage = ((System.Drawing.Image)(myResourceManager.GetObject("btnIgnore.BackgroundImage")));
			this.btnIgnore.Dock = ((System.Windows.Forms.DockStyle)(myResourceManager.GetObject("btnIgnore.Dock")));
			this.btnIgnore.Enabled = ((bool)(myResourceManager.GetObject("btnIgnore.Enabled")));
			this.btnIgnore.Font = ((System.Drawing.Font)(myResourceManager.GetObject("btnIgnore.Font")));
			this.btnIgnore.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(62)), ((System.Byte)(48)), ((System.Byte)(105)));
			this.btnIgnore.ImeMode = ((System.Windows.Forms.ImeMode)(myResourceManager.GetObject("btnIgnore.ImeMode")));
			this.btnIgnore.Location = ((System.Drawing.Point)(myResourceManager.GetObject("btnIgnore.Location")));
			this.btnIgnore.Name = "btnIgnore";
			this.btnIgnore.RightToLeft = ((System.Windows.Forms.RightToLeft)(myResourceManager.GetObject("btnIgnore.RightToLeft")));
			this.btnIgnore.Size = ((System.Drawing.Size)(myResourceManager.GetObject("btnIgnore.Size")));
			this.btnIgnore.TabIndex = ((int)(myResourceManager.GetObject("btnIgnore.TabIndex")));
			this.btnIgnore.Text = myResourceManager.GetString("btnIgnore.Text");
			this.btnIgnore.Visible = ((bool)(myResourceManager.GetObject("btnIgnore.Visible")));
			this.btnIgnore.Click += new System.EventHandler(this.btnIgnore_Click);
			// 
			// btnIgnoreAll
			// 
			this.btnIgnoreAll.AccessibleDescription = myResourceManager.GetString("btnIgnoreAll.AccessibleDescription");
			this.btnIgnoreAll.AccessibleName = myResourceManager.GetString("btnIgnoreAll.AccessibleName");
			this.btnIgnoreAll.Anchor = ((System.Windows.Forms.AnchorStyles)(myResourceManager.GetObject("btnIgnoreAll.Anchor")));
			this.btnIgnoreAll.AutoScroll = ((bool)(myResourceManager.GetObject("btnIgnoreAll.AutoScroll")));
			this.btnIgnoreAll.AutoScrollMargin = ((System.Drawing.Size)(myResourceManager.GetObject("btnIgnoreAll.AutoScrollMargin")));
			this.btnIgnoreAll.AutoScrollMinSize = ((System.Drawing.Size)(myResourceManager.GetObject("btnIgnoreAll.AutoScrollMinSize")));
			this.btnIgnoreAll.BackgroundImage = ((System.Drawing.Image)(myResourceManager.GetObject("btnIgnoreAll.BackgroundImage")));
			this.btnIgnoreAll.Dock = ((System.Windows.Forms.DockStyle)(myResourceManager.GetObject("btnIgnoreAll.Dock")));
			this.btnIgnoreAll.Enabled = ((bool)(myResourceManager.GetObject("btnIgnoreAll.Enabled")));
			this.btnIgnoreAll.Font = ((System.Drawing.Font)(myResourceManager.GetObject("btnIgnoreAll.Font")));
			this.btnIgnoreAll.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(62)), ((System.Byte)(48)), ((System.Byte)(105)));
			this.btnIgnoreAll.ImeMode = ((System.Windows.Forms.ImeMode)(myResourceManager.GetObject("btnIgnoreAll.ImeMode")));
			this.btnIgnoreAll.Location = ((System.Drawing.Point)(myResourceManager.GetObject("btnIgnoreAll.Location")));
			this.btnIgnoreAll.Name = "btnIgnoreAll";
			this.btnIgnoreAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(myResourceManager.GetObject("btnIgnoreAll.RightToLeft")));
			this.btnIgnoreAll.Size = ((System.Drawing.Size)(myResourceManager.GetObject("btnIgnoreAll.Size")));
			this.btnIgnoreAll.TabIndex = ((int)(myResourceManager.GetObject("btnIgnoreAll.TabIndex")));
			this.btnIgnoreAll.Text = myResourceManager.GetString("btnIgnoreAll.Text");
			this.btnIgnoreAll.Visible = ((bool)(myResourceManager.GetObject("btnIgnoreAll.Visible")));
			this.btnIgnoreAll.Click += new System.EventHandler(this.btnIgnoreAll_Click);
			// 
			// btnReplace
			// 
			this.btnReplace.AccessibleDescription = myResourceManager.GetString("btnReplace.AccessibleDescription");
			this.btnReplace.AccessibleName = myResourceManager.GetString("btnReplace.AccessibleName");
			this.btnReplace.Anchor = ((System.Windows.Forms.AnchorStyles)(myResourceManager.GetObject("btnReplace.Anchor")));
			this.btnReplace.AutoScroll = ((bool)(myResourceManager.GetObject("btnReplace.AutoScroll")));
			this.btnReplace.AutoScrollMargin = ((System.Drawing.Size)(myResourceManager.GetObject("btnReplace.AutoScrollMargin")));
			this.btnReplace.AutoScrollMinSize = ((System.Drawing.Size)(myResourceManager.GetObject("btnReplace.AutoScrollMinSize")));
			this.btnReplace.BackgroundImage = ((System.Drawing.Image)(myResourceManager.GetObject("btnReplace.BackgroundImage")));
			this.btnReplace.Dock = ((System.Windows.Forms.DockStyle)(myResourceManager.GetObject("btnReplace.Dock")));
			this.btnReplace.Enabled = ((bool)(myResourceManager.GetObject("btnReplace.Enabled")));
			this.btnReplace.Font = ((System.Drawing.Font)(myResourceManager.GetObject("btnReplace.Font")));
			this.btnReplace.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(62)), ((System.Byte)(48)), ((System.Byte)(105)));
			this.btnReplace.ImeMode = ((System.Windows.Forms.ImeMode)(myResourceManager.GetObject("btnReplace.ImeMode")));
			this.btnReplace.Location = ((System.Drawing.Point)(myResourceManager.GetObject("btnReplace.Location")));
			this.btnReplace.Name = "btnReplace";
			this.btnReplace.RightToLeft = ((System.Windows.Forms.RightToLeft)(myResourceManager.GetObject("btnReplace.RightToLeft")));
			this.btnReplace.Size = ((System.Drawing.Size)(myResourceManager.GetObject("btnReplace.Size")));
			this.btnReplace.TabIndex = ((int)(myResourceManager.GetObject("btnReplace.TabIndex")));
			this.btnReplace.Text = myResourceManager.GetString("btnReplace.Text");
			this.btnReplace.Visible = ((bool)(myResourceManager.GetObject("btnReplace.Visible")));
			this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
			// 
			// btnReplaceAll
			// 
			this.btnReplaceAll.AccessibleDescription = myResourceManager.GetString("btnReplaceAll.AccessibleDescription");
			this.btnReplaceAll.AccessibleName = myResourceManager.GetString("btnReplaceAll.AccessibleName");
			this.btnReplaceAll.Anchor = ((System.Windows.Forms.AnchorStyles)(myResourceManager.GetObject("btnReplaceAll.Anchor")));
			this.btnReplaceAll.AutoScroll = ((bool)(myResourceManager.GetObject("btnReplaceAll.AutoScroll")));
			this.btnReplaceAll.AutoScrollMargin = ((System.Drawing.Size)(myResourceManager.GetObject("btnReplaceAll.AutoScrollMargin")));
			this.btnReplaceAll.AutoScrollMinSize = ((System.Drawing.Size)(myResourceManager.GetObject("btnReplaceAll.AutoScrollMinSize")));
			this.btnReplaceAll.BackgroundImage = ((System.Drawing.Image)(myResourceManager.GetObject("btnReplaceAll.BackgroundImage")));
			this.btnReplaceAll.Dock = ((System.Windows.Forms.DockStyle)(myResourceManager.GetObject("btnReplaceAll.Dock")));
			this.btnReplaceAll.Enabled = ((bool)(myResourceManager.GetObject("btnReplaceAll.Enabled")));
			this.btnReplaceAll.Font = ((System.Drawing.Font)(myResourceManager.GetObject("btnReplaceAll.Font")));
			this.btnReplaceAll.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(62)), ((System.Byte)(48)), ((System.Byte)(105)));
			this.btnReplaceAll.ImeMode = ((System.Windows.Forms.ImeMode)(myResourceManager.GetObject("btnReplaceAll.ImeMode")));
			this.btnReplaceAll.Location = ((System.Drawing.Point)(myResourceManager.GetObject("btnReplaceAll.Location")));
			this.btnReplaceAll.Name = "btnReplaceAll";
			this.btnReplaceAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(myResourceManager.GetObject("btnReplaceAll.RightToLeft")));
			this.btnReplaceAll.Size = ((System.Drawing.Size)(myResourceManager.GetObject("btnReplaceAll.Size")));
			this.btnReplaceAll.TabIndex = ((int)(myResourceManager.GetObject("btnReplaceAll.TabIndex")));
			this.btnReplaceAll.Text = myResourceManager.GetString("btnReplaceAll.Text");
			this.btnReplaceAll.Visible = ((bool)(myResourceManager.GetObject("btnReplaceAll.Visible")));
			this.btnReplaceAll.Click += new System.EventHandler(this.btnReplaceAll_Click);
			// 
			// txtInfo
			// 
			this.txtInfo.AccessibleDescription = myResourceManager.GetString("txtInfo.AccessibleDescription");
			this.txtInfo.AccessibleName = myResourceManager.GetString("txtInfo.AccessibleName");
			this.txtInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(myResourceManager.GetObject("txtInfo.Anchor")));
			this.txtInfo.BackgroundImage = ((System.Drawing.Image)(myResourceManager.GetObject("txtInfo.BackgroundImage")));
			this.txtInfo.Dock = ((System.Windows.Forms.DockStyle)(myResourceManager.GetObject("txtInfo.Dock")));
			this.txtInfo.Enabled = ((bool)(myResourceManager.GetObject("txtInfo.Enabled")));
			this.txtInfo.Font = ((System.Drawing.Font)(myResourceManager.GetObject("txtInfo.Font")));
			this.txtInfo.ImeMode = ((System.Windows.Forms.ImeMode)(myResourceManager.GetObject("txtInfo.ImeMode")));
			this.txtInfo.Location = ((System.Drawing.Point)(myResourceManager.GetObject("txtInfo.Location")));
			this.txtInfo.Name = "txtInfo";
			this.txtInfo.Size = ((System.Drawing.Size)(myResourceManager.GetObject("txtInfo.Size")));
			this.txtInfo.TabIndex = ((int)(myResourceManager.GetObject("txtInfo.TabIndex")));
			this.txtInfo.Text = myResourceManager.GetString("txtInfo.Text");
			this.txtInfo.Visible = ((bool)(myResourceManager.GetObject("txtInfo.Visible")));
			// 
			// btnDetails
			// 
			this.btnDetails.AccessibleDescription = myResourceManager.GetString("btnDetails.AccessibleDescription");
			this.btnDetails.AccessibleName = myResourceManager.GetString("btnDetails.AccessibleName");
			this.btnDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(myResourceManager.GetObject("btnDetails.Anchor")));
			this.btnDetails.AutoScroll = ((bool)(myResourceManager.GetObject("btnDetails.AutoScroll")));
			this.btnDetails.AutoScrollMargin = ((System.Drawing.Size)(myResourceManager.GetObject("btnDetails.AutoScrollMargin")));
			this.btnDetails.AutoScrollMinSize = ((System.Drawing.Size)(myResourceManager.GetObject("btnDetails.AutoScrollMinSize")));
			this.btnDetails.BackgroundImage = ((System.Drawing.Image)(myResourceManager.GetObject("btnDetails.BackgroundImage")));
			this.btnDetails.Dock = ((System.Windows.Forms.DockStyle)(myResourceManager.GetObject("btnDetails.Dock")));
			this.btnDetails.Enabled = ((bool)(myResourceManager.GetObject("btnDetails.Enabled")));
			this.btnDetails.Font = ((System.Drawing.Font)(myResourceManager.GetObject("btnDetails.Font")));
			this.btnDetails.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(62)), ((System.Byte)(48)), ((System.Byte)(105)));
			this.btnDetails.ImeMode = ((System.Windows.Forms.ImeMode)(myResourceManager.GetObject("btnDetails.ImeMode")));
			this.btnDetails.Location = ((System.Drawing.Point)(myResourceManager.GetObject("btnDetails.Location")));
			this.btnDetails.Name = "btnDetails";
			this.btnDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(myResourceManager.GetObject("btnDetails.RightToLeft")));
			this.btnDetails.Size = ((System.Drawing.Size)(myResourceManager.GetObject("btnDetails.Size")));
			this.btnDetails.TabIndex = ((int)(myResourceManager.GetObject("btnDetails.TabIndex")));
			this.btnDetails.Text = myResourceManager.GetString("btnDetails.Text");
			this.btnDetails.Visible = ((bool)(myResourceManager.GetObject("btnDetails.Visible")));
			this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
			// 
			// btnAddWord
			// 
			this.btnAddWord.AccessibleDescription = myResourceManager.GetString("btnAddWord.AccessibleDescription");
			this.btnAddWord.AccessibleName = myResourceManager.GetString("btnAddWord.AccessibleName");
			this.btnAddWord.Anchor = ((System.Windows.Forms.AnchorStyles)(myResourceManager.GetObject("btnAddWord.Anchor")));
			this.btnAddWord.AutoScroll = ((bool)(myResourceManager.GetObject("btnAddWord.AutoScroll")));
			this.btnAddWord.AutoScrollMargin = ((System.Drawing.Size)(myResourceManager.GetObject("btnAddWord.AutoScrollMargin")));
			this.btnAddWord.AutoScrollMinSize = ((System.Drawing.Size)(myResourceManager.GetObject("btnAddWord.AutoScrollMinSize")));
			this.btnAddWord.BackgroundImage = ((System.Drawing.Image)(myResourceManager.GetObject("btnAddWord.BackgroundImage")));
			this.btnAddWord.Dock = ((System.Windows.Forms.DockStyle)(myResourceManager.GetObject("btnAddWord.Dock")));
			this.btnAddWord.Enabled = ((bool)(myResourceManager.GetObject("btnAddWord.Enabled")));
			this.btnAddWord.Font = ((System.Drawing.Font)(myResourceManager.GetObject("btnAddWord.Font")));
			this.btnAddWord.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(62)), ((System.Byte)(48)), ((System.Byte)(105)));
			this.btnAddWord.ImeMode = ((System.Windows.Forms.ImeMode)(myResourceManager.GetObject("btnAddWord.ImeMode")));
			this.btnAddWord.Location = ((System.Drawing.Point)(myResourceManager.GetObject("btnAddWord.Location")));
			this.btnAddWord.Name = "btnAddWord";
			this.btnAddWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(myResourceManager.GetObject("btnAddWord.RightToLeft")));
			this.btnAddWord.Size = ((System.Drawing.Size)(myResourceManager.GetObject("btnAddWord.Size")));
			this.btnAddWord.TabIndex = ((int)(myResourceManager.GetObject("btnAddWord.TabIndex")));
			this.btnAddWord.Text = myResourceManager.GetString("btnAddWord.Text");
			this.btnAddWord.Visible = ((bool)(myResourceManager.GetObject("btnAddWord.Visible")));
			this.btnAddWord.Click += new System.EventHandler(this.btnAddWord_Click);
			// 
			// ErrorTooltip
			// 
			this.AccessibleDescription = myResourceManager.GetString("$this.AccessibleDescription");
			this.AccessibleName = myResourceManager.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(myResourceManager.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(myResourceManager.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(myResourceManager.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(217)), ((System.Byte)(124)));
			this.BackgroundImage = ((System.Drawing.Image)(myResourceManager.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.btnAddWord);
			this.Controls.Add(this.btnDetails);
			this.Controls.Add(this.txtInfo);
			this.Controls.Add(this.btnReplaceAll);
			this.Controls.Add(this.btnReplace);
			this.Controls.Add(this.btnIgnoreAll);
			this.Controls.Add(this.btnIgnore);
			this.Controls.Add(this.lblSuggestions);
			this.Controls.Add(this.lstboxSuggestions);
			this.Enabled = ((bool)(myResourceManager.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(myResourceManager.GetObject("$this.Font")));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ImeMode = ((System.Windows.Forms.ImeMode)(myResourceManager.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(myResourceManager.GetObject("$this.Location")));
			this.Name = "ErrorTooltip";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(myResourceManager.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(myResourceManager.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion
		#region UpdateLanguage
		/// <summary>
		/// Update language strings based on LanguageOption of current thread
		/// </summary>
		public void UpdateLanguage()
		{
			// Passing null makes the overload use the current thread's language option.
			this.UpdateLanguage (null);
		}
		/// <summary>
		/// Update language strings based on supplied LanguageOption
		/// </summary>
		/// <param name="lo"></param>
		public void UpdateLanguage(LanguageOption lo)
		{
			if (lo == null)
			{
				lo = LanguageOption.CreateFromCurrentThread ();
			}
			System.Collections.ArrayList controls = new System.Collections.ArrayList();
			ResourceManager resManager=new ResourceManager(this.GetType());

			// Fonts and texts are applied to the label, buttons and txtInfo; the suggestion list
			// is not in this set. Texts are reloaded from the resource key Name + ".Text", the
			// same keys InitializeComponent reads, so txtInfo is also reset to its resource text.
			controls.Add (this.lblSuggestions);
			controls.Add (this.btnIgnore);
			controls.Add (this.btnIgnoreAll);
			controls.Add (this.btnReplace);
			controls.Add (this.btnReplaceAll);
			controls.Add (this.btnAddWord);
			controls.Add (this.btnDetails);
			controls.Add (this.txtInfo);
			System.Drawing.Font languageFont=lo.GetFont();
			// A null language font leaves all fonts unchanged, but the texts are still reloaded.
			if (languageFont!=null)
			{
				for (int i=0;i<controls.Count;i++)
				{
					if (controls[i] is System.Windows.Forms.Control)
					{
						System.Windows.Forms.Control c=(System.Windows.Forms.Control)controls[i];
						UpdateFont (languageFont,c);
					}
				}
				// Changing the tooltip's own font runs OnFontChanged, which rebuilds the bold
				// title font.
				UpdateFont (languageFont,this);
			}
			for (int i=0;i<controls.Count;i++)
			{
				if (controls[i] is System.Windows.Forms.Control)
				{
					System.Windows.Forms.Control c=(System.Windows.Forms.Control)controls[i];
					String name=c.Name+".Text";
					c.Text = resManager.GetString(name);
				}
			}
			controls.Clear ();
			// Buttons are refitted only after their new text and font are set, because
			// ResizeControl measures both.
			controls.Add (this.btnIgnore);
			controls.Add (this.btnIgnoreAll);
			controls.Add (this.btnReplace);
			controls.Add (this.btnReplaceAll);
			controls.Add (this.btnAddWord);
			controls.Add (this.btnDetails);
			for (int i = 0; i<controls.Count;i++)
			{
				System.Windows.Forms.Control c = controls[i] as System.Windows.Forms.Control;
				this.ResizeControl( c );
			}
		}
		// Each control's size before the first language font was applied.
		private Hashtable m_htDesignFontSizes = new Hashtable();

		/// <summary>
		/// Updates the supplied control's font by using the BIDI font and adjusting the size
		/// </summary>
		/// <param name="fntBase">The font used in the BIDI's language</param>
		/// <param name="ctrl">The Control which should be updated</param>
		private void UpdateFont ( Font fntBase, Control ctrl )
		{
			// The first call for each control records its current size as the design size, and
			// later calls start from it so that repeated language changes do not compound. The new
			// size is the design size plus the language font's size minus 10, so 8.25 with a
			// 12-point language font gives 10.25. The family comes from the language font and the
			// style from the control.
			float sz = ctrl.Font.Size ;
			if ( m_htDesignFontSizes.Contains( ctrl ) ) sz = (float)m_htDesignFontSizes[ ctrl ] ;
			else m_htDesignFontSizes[ ctrl ] = sz ;
			FontStyle style = ctrl.Font.Style ;
			ctrl.Font = new Font(fntBase.FontFamily, (sz + fntBase.Size - 10.0f), style);
		}
		#endregion UpdateLanguage
	}
}
