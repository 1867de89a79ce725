/*
 * A WinForms user control that shows one search result as a status line, a dark Topics bar whose
 * button hides or shows a topic tree, a row of page numbers with previous and next arrows, and the
 * result body rendered from HTML in a read-only text control. Setting Result clears the view,
 * rebuilds the tree and the status text, and loads the HTML. The page row is painted in OnPaint
 * and hit-tested in OnMouseDown against the same geometry, and m_intPageIndexCount is written
 * during painting and read during clicks. Clicks on a page link or a topic node store a URL in
 * RequestResultURL and raise RequestResultNavigation, whose handlers can read that URL. A separate
 * comparer orders ListViewItems by the text of one subitem column.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using TXTextControl;
using VelteVel.Services;

namespace VelteVel.Views
{
	public class iSeekDisplay : System.Windows.Forms.UserControl
	{
		// Constants
		//
		private const int STATUS_TEXT_AREA_HEIGHT = 20;
		private const int PAGE_NAVIGATOR_START_OFFSET_X = 20;
		private const int PAGE_NAVIGATOR_START_OFFSET_Y = 3;
		private const int PAGE_NAVIGATOR_INDEX_WIDTH = 15;
		private const int PAGE_NAVIGATOR_INDEX_HEIGHT = 22;

		// Statics
		//
		static Bitmap ImagePrev;
		static Bitmap ImageNext;
		static Bitmap ImageCollapsed;
		static Bitmap ImageUncollapsed;
		static Bitmap ImageFolderOpen;
		static Bitmap ImageFolderOpenTarget;
		static Bitmap ImageFolderClosed;
		static Bitmap ImageFolderClosedTarget;
		static Bitmap ImageTarget;
		static Bitmap ImageTargetArrow;
		static Bitmap ImageTargetDisabled;

		// Members
		//
		private System.Windows.Forms.TreeView tvwTopics;
		private TXTextControl.TextControl txtResults;

		private System.Windows.Forms.ImageList imglstTopic;
		
		private Brush m_brushTopBar;		
		/// <summary>
		/// Top y of the page-number row, which also fixes where txtResults starts once the tree is
		/// toggled; it is 0 until a resize or a toggle sets it.
		/// </summary>
		private int m_intPageNavigatorY;
		/// <summary>
		/// First page number shown in the row, parsed from the first result page's PageIndex; it is
		/// 1 when there are no pages or parsing fails.
		/// </summary>
		private int m_intStartPageIndex;
		/// <summary>
		/// Number of page cells that fit. DrawPageLinks recomputes it on every paint and
		/// OnMouseDown reads it, so clicks use the layout of the last paint.
		/// </summary>
		private int m_intPageIndexCount;

		/// <summary>
		/// URL chosen by the last click; it is null when a clicked page has no entry in
		/// ResultPages.
		/// </summary>
		private string m_strRequestResultURL;
		private string m_strStatusText;
		
		private Rectangle m_rcPageNavigatorCollapseButton;

		private Font m_fntPageLinks;
		private iSeekSearchResult m_Result;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Backing delegate for RequestResultNavigation; it is null while no handler is attached,
		/// which every raise checks first.
		/// </summary>
		private System.EventHandler RequestResultNavigationHandler;
	
		/// <summary>
		/// Loads every bitmap once for the type from embedded resources, which are looked up by
		/// full manifest name.
		/// </summary>
		static iSeekDisplay()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			
			ImagePrev = new Bitmap (assembly.GetManifestResourceStream("VelteVel.Views.Resources.Nav_Prev.bmp"));
			ImageNext = new Bitmap (assembly.GetManifestResourceStream("VelteVel.Views.Resources.Nav_Next.bmp"));
			ImageCollapsed = new Bitmap (assembly.GetManifestResourceStream("VelteVel.Views.Resources.btnCollapsed.png"));
			ImageUncollapsed = new Bitmap (assembly.GetManifestResourceStream("VelteVel.Views.Resources.btnExpanded.png"));
			ImageFolderOpen = new Bitmap (assembly.GetManifestResourceStream("VelteVel.Views.Resources.icon.folder.open.gif"));
			ImageFolderOpenTarget = new Bitmap (assembly.GetManifestResourceStream("VelteVel.Views.Resources.icon.folder.open.target.gif"));
			ImageFolderClosed = new Bitmap (assembly.GetManifestResourceStream("VelteVel.Views.Resources.icon.folder.closed.gif"));
			ImageFolderClosedTarget = new Bitmap (assembly.GetManifestResourceStream("VelteVel.Views.Resources.icon.folder.closed.target.gif"));
			ImageTarget = new Bitmap (assembly.GetManifestResourceStream("VelteVel.Views.Resources.icon.target.gif"));
			ImageTargetArrow = new Bitmap (assembly.GetManifestResourceStream("VelteVel.Views.Resources.icon.target.arrow.gif"));
			ImageTargetDisabled = new Bitmap (assembly.GetManifestResourceStream("VelteVel.Views.Resources.icon.target.disabled.gif"));

			// Pure magenta pixels in the two arrow bitmaps are made transparent so the arrows
			// blend with the control background.
			ImagePrev.MakeTransparent (Color.FromArgb (255, 0, 255));
			ImageNext.MakeTransparent (Color.FromArgb (255, 0, 255));
		}

		public event EventHandler RequestResultNavigation
		{
			add
			{
				RequestResultNavigationHandler += value;
			}
			remove
			{
				RequestResultNavigationHandler -= value;
			}
		}

		public iSeekDisplay()
		{
			m_brushTopBar = new SolidBrush(SystemColors.ControlDark);
			InitializeComponent();
			m_fntPageLinks = new Font(Font, FontStyle.Bold);
		}

		public iSeekSearchResult Result
		{
			get { return m_Result; }
			set 
			{
				m_Result = value;
				// Any assignment, including null or the same object, rebuilds the whole display
				// through LoadResult.
				LoadResult();				
			}
		}

		public string RequestResultURL
		{
			get { return m_strRequestResultURL; }
		}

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
            
			m_brushTopBar.Dispose();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.txtResults = new TXTextControl.TextControl();
			this.tvwTopics = new System.Windows.Forms.TreeView();
			this.imglstTopic = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// txtResults
			// 
			this.txtResults.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtResults.EditMode = TXTextControl.EditMode.ReadOnly;
			this.txtResults.Font = new System.Drawing.Font("Arial", 10F);
			this.txtResults.Location = new System.Drawing.Point(0, 225);
			this.txtResults.Name = "txtResults";
			this.txtResults.Size = new System.Drawing.Size(360, 415);
			this.txtResults.TabIndex = 0;
			this.txtResults.HypertextLinkClicked += new TXTextControl.HypertextLinkEventHandler(this.txtResults_HypertextLinkClicked);
			// 
			// tvwTopics
			// 
			this.tvwTopics.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.tvwTopics.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tvwTopics.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tvwTopics.ImageList = this.imglstTopic;
			this.tvwTopics.Location = new System.Drawing.Point(0, 45);
			this.tvwTopics.Name = "tvwTopics";
			this.tvwTopics.Size = new System.Drawing.Size(360, 155);
			this.tvwTopics.TabIndex = 1;
			this.tvwTopics.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwTopics_MouseDown);
			this.tvwTopics.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvwTopics_AfterExpand);
			// 
			// imglstTopic
			// 
			this.imglstTopic.ImageSize = new System.Drawing.Size(16, 16);
			this.imglstTopic.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// iSeekDisplay
			// 
			this.Controls.Add(this.tvwTopics);
			this.Controls.Add(this.txtResults);
			this.Name = "iSeekDisplay";
			this.Size = new System.Drawing.Size(360, 640);
			this.ResumeLayout(false);

		}
		#endregion		

		protected override void OnTabStopChanged(System.EventArgs e)
		{
			base.OnTabStopChanged (e);
			// TabStop is set back to false after any change, so the control itself never takes a
			// tab stop, while its child controls keep their own setting.
			TabStop = false;
		}
    
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad (e);
		}

		protected override void OnFontChanged(System.EventArgs e)
		{
			base.OnFontChanged (e);

			// The old bold font is disposed before being replaced, so each Font change rebuilds
			// the page-link font from the new Font.
			m_fntPageLinks.Dispose();
			m_fntPageLinks = new Font (Font, FontStyle.Bold);
		}

		public void SearchInitiated()
		{
			m_strStatusText = "Searching...";
			// Only the strip above the tree is invalidated, and Update paints it at once instead
			// of waiting for the message loop.
			Rectangle rcStatus = new Rectangle (0, 0, Width, tvwTopics.Location.Y);
			Invalidate (rcStatus);
			Update();
		}

		public void ClearResult()
		{
			tvwTopics.Nodes.Clear();
			txtResults.Text = string.Empty;
		}

		private void LoadResult()
		{
			// The height of 20 covers only the area that DrawStatusText uses.
			Rectangle rcStatus = new Rectangle (0, 0, Width, STATUS_TEXT_AREA_HEIGHT);
	
			ClearResult();
	
			if( Result == null)
			{
				m_strStatusText = string.Empty;
				Invalidate (rcStatus);
				return;
			}
	
			// Defaults to 1, and an unparsable PageIndex leaves it at 1 because the catch block
			// swallows the exception.
			m_intStartPageIndex = 1;
			if( Result.ResultPages.Count > 0)
			{
				iSeekSearchResultPage resultPage = Result.ResultPages[0] as iSeekSearchResultPage;
				if (resultPage != null)
				{
					try 
					{
						m_intStartPageIndex = Int32.Parse (resultPage.PageIndex);
					}
					catch
					{
					}
				}
			}
	
			if( Result.TotalResultEntries > 0)
			{
				int resultCount = Result.TotalResultEntries;
		
				// A selected topic's ResultCount replaces the overall total; when several topics
				// are selected, the last one in the list wins.
				for (int index = 0; index < Result.Topics.Count; index++)
				{
					iSeekSearchTopic topic = Result.Topics[index] as iSeekSearchTopic;
					if( topic.Selected )
					{
						resultCount = topic.ResultCount;
					}
				}
				
				// Example: page 3 with 10 entries per page gives startIndex 21 and endIndex 30.
				int startIndex = (Result.CurrentResultPageIndex - 1) * Result.ResultEntriesPerPage;
				startIndex++;
				int endIndex = startIndex + Result.ResultEntriesPerPage - 1;
				m_strStatusText = string.Format ("Viewing {0}-{1} of total {2} results", startIndex, endIndex, resultCount);
			}
			else
			{
				m_strStatusText = "No match found.";				
			}
	
			// PopulateTopics returns the selected node, and its parent is expanded so the
			// selection is visible in the tree.
			TreeNode tnodeSelected = PopulateTopics (Result.Topics, null, 0);
			if( tnodeSelected != null && tnodeSelected.Parent != null)
			{                
				tnodeSelected.Parent.Expand();
			}
	
			SearchResultToHTML convertor = new SearchResultToHTML();
			txtResults.Load (convertor.ConvertToHTML (Result), StringStreamType.HTMLFormat);
			
			// Uses the current m_intPageNavigatorY, so only the row at its present position is
			// repainted.
			Rectangle rcPageNavigator = new Rectangle (0, m_intPageNavigatorY, 
				Width, PAGE_NAVIGATOR_INDEX_HEIGHT);
	
			Invalidate (rcStatus);
			Invalidate (rcPageNavigator);
			Update();
		}

		/// <summary>
		/// Recursively builds tree nodes. At level 0, as called from LoadResult, nodes are created
		/// but not added; their level-1 subtopics become root nodes of tvwTopics and set their
		/// level-0 parent to image 3, and deeper levels go under their parent node. Returns a
		/// selected node found in this list or below it, and later finds replace earlier ones.
		/// </summary>
		private TreeNode PopulateTopics (IList topics, TreeNode nodeParent, int level)
		{
			if( topics == null)
			{
				return null;
			}	
			
			TreeNode nodeNextToLoad = null;
			TreeNode nodeToLoad = null;
	
			for (int index = 0; index < topics.Count; index++)
			{
				iSeekSearchTopic topic = topics[index] as iSeekSearchTopic;
				TreeNode node = new TreeNode (string.Format ("{0} ({1})", 
					topic.Topic, topic.ResultCount));
				node.Tag = topic;
				nodeToLoad = PopulateTopics (topic.SubTopics, node, level + 1);
				if( nodeToLoad != null)
				{
					nodeNextToLoad = nodeToLoad;
				}
				
				// A selected topic gets a Gainsboro background and image 5; otherwise the node
				// gets image 4 when it has results and image 6 when it has none.
				if( topic.Selected)
				{
					nodeNextToLoad = node;
	
					node.BackColor = Color.Gainsboro;
					node.ImageIndex = 5;
					node.SelectedImageIndex = 5;
				}
				else if( topic.ResultCount > 0)
				{
					node.ImageIndex = 4;
					node.SelectedImageIndex = 4;
				}
				else
				{
					node.ImageIndex = 6;
					node.SelectedImageIndex = 6;
				}
				
				if( level == 1)
				{
					nodeParent.ImageIndex = 3;
					nodeParent.SelectedImageIndex = 3;
						
					tvwTopics.Nodes.Add (node);
				}
				else if( nodeParent != null && level > 1)
				{
					nodeParent.Nodes.Add (node);
				}
			}
	
			return nodeNextToLoad;
		}

		/// <summary>
		/// DrawPageLinks runs during every paint and recomputes m_intPageIndexCount, which
		/// OnMouseDown relies on.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint (e);
	
			DrawStatusText (e.Graphics);
			DrawTopicCollapseBar (e.Graphics);
			DrawPageLinks (e.Graphics);
		}
    
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			if( e.Button == MouseButtons.Left)
			{
				// Mirrors the x layout in DrawPageLinks. Example: with width 360, an arrow w
				// pixels wide and 10 listed pages, the first cell starts at 360 - w - 20 - 150 =
				// 190 - w.
				int startIndexX = Width - ImageNext.Width - PAGE_NAVIGATOR_START_OFFSET_X 
					- m_intPageIndexCount * PAGE_NAVIGATOR_INDEX_WIDTH;
				int startIndexY = m_intPageNavigatorY;
				
				if( m_Result != null)
				{
					// Last page number shown, capped at the count of ResultPages.
					int lastPageIndex = m_intStartPageIndex + m_intPageIndexCount - 1;
					if( lastPageIndex > m_Result.ResultPages.Count)
					{
						lastPageIndex = m_Result.ResultPages.Count;
					}

					// The Prev arrow sits just left of the first cell and is only live when the
					// row does not start at page 1.
					if( m_intStartPageIndex > 1)
					{
						Rectangle rcPagePrevLink = new Rectangle (startIndexX - 
							ImagePrev.Width, startIndexY, 
							ImagePrev.Width, ImagePrev.Height);
						
						if( rcPagePrevLink.Contains (e.X, e.Y) && m_Result != null)
						{
							// On click, get result from this URL and update current
							// result page.
							//
							int pageIndex = m_Result.CurrentResultPageIndex 
								- m_intStartPageIndex - 1;

							m_strRequestResultURL = null;
							if( pageIndex >= 0 && pageIndex < m_Result.ResultPages.Count)
							{
								iSeekSearchResultPage resultPage = 
									m_Result.ResultPages[pageIndex] as iSeekSearchResultPage;
								
								m_strRequestResultURL = resultPage.PageLink;
							}
							
							if( RequestResultNavigationHandler != null)
							{
								RequestResultNavigationHandler (this, new EventArgs());
							}
							
							return;
						}
					}
					
					// The Next arrow lies one cell past the last listed cell and is only live
					// while more pages exist beyond the last one shown.
					if( lastPageIndex < m_Result.TotalResultPages)
					{
						Rectangle rcPageNextLink = new Rectangle (startIndexX + 
							(m_intPageIndexCount + 1) * PAGE_NAVIGATOR_INDEX_WIDTH, 
							startIndexY, ImageNext.Width, ImageNext.Height);
						
						if( rcPageNextLink.Contains (e.X, e.Y) && m_Result != null)
						{
							// On click, get result from this URL and update current
							// result page.
							//
							int pageIndex = m_Result.CurrentResultPageIndex 
								- m_intStartPageIndex + 1;

							m_strRequestResultURL = null;
							if( pageIndex >= 0 && pageIndex < m_Result.ResultPages.Count)
							{
								iSeekSearchResultPage resultPage = 
									m_Result.ResultPages[pageIndex] as iSeekSearchResultPage;
								
								m_strRequestResultURL = resultPage.PageLink;
							}
							
							if( RequestResultNavigationHandler != null)
							{
								RequestResultNavigationHandler (this, new EventArgs());
							}
							
							return;
						}
					}
					
					Rectangle rcPageLinks = new Rectangle (startIndexX, startIndexY, 
						m_intPageIndexCount * PAGE_NAVIGATOR_INDEX_WIDTH, 
						PAGE_NAVIGATOR_INDEX_HEIGHT);
	
					if( rcPageLinks.Contains (e.X, e.Y))
					{
						// Walks the cells from left to right, one cell width at a time, until the
						// click falls inside one; that cell's position is used directly as the
						// ResultPages index.
						for (int pageIndex = 0; pageIndex < m_intPageIndexCount; pageIndex++)
						{
							if( e.X >= startIndexX && e.X < 
								(startIndexX + PAGE_NAVIGATOR_INDEX_WIDTH))
							{
								// On click, get result from this URL and update current
								// result page.
								//
								m_strRequestResultURL = null;
								if( pageIndex < m_Result.ResultPages.Count)
								{
									iSeekSearchResultPage resultPage = 
										m_Result.ResultPages[pageIndex] as iSeekSearchResultPage;
									
									m_strRequestResultURL = resultPage.PageLink;
								}
								
								if( RequestResultNavigationHandler != null)
								{
									RequestResultNavigationHandler (this, new EventArgs());
								}
								
								break;
							}
					
							startIndexX += PAGE_NAVIGATOR_INDEX_WIDTH;
						}
					}
				}
				
				// Hiding the tree moves the page row to just below the bar, and showing it moves
				// the row below the tree. Example with the designer layout: the row sits at y 48
				// when hidden or 203 when shown, and txtResults starts at y 70 or 225.
				if( m_rcPageNavigatorCollapseButton.Contains (e.X, e.Y))
				{
					if( tvwTopics.Visible)
					{
						tvwTopics.Visible = false;
						m_intPageNavigatorY = tvwTopics.Location.Y + 
							PAGE_NAVIGATOR_START_OFFSET_Y;
					}
					else
					{
						tvwTopics.Visible = true;
						m_intPageNavigatorY = tvwTopics.Location.Y + tvwTopics.Height +
							PAGE_NAVIGATOR_START_OFFSET_Y;
					}
					
					txtResults.Location = new Point (0, m_intPageNavigatorY + 
						PAGE_NAVIGATOR_INDEX_HEIGHT);
					// txtResults fills the rest of the control, for example 640 - 225 = 415 while
					// the tree is shown.
					txtResults.Height = Height - txtResults.Location.Y;
	
					Invalidate();
					Update();
				}
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
	
			// A collapsed tree keeps the navigator at the tree's position; otherwise the
			// navigator is placed below the tree.
			if( m_intPageNavigatorY != tvwTopics.Location.Y + PAGE_NAVIGATOR_START_OFFSET_Y)
			{
				// On the first resize the value is still 0, so with the designer layout it becomes
				// 45 + 155 + 3 = 203.
				m_intPageNavigatorY = tvwTopics.Location.Y + tvwTopics.Height + 
					PAGE_NAVIGATOR_START_OFFSET_Y;
			}
		}

		private void DrawStatusText(Graphics dc)
		{
			Rectangle rcStatus = new Rectangle (0, 0, Width, STATUS_TEXT_AREA_HEIGHT);
	
			dc.DrawString (m_strStatusText, Font, Brushes.Black, rcStatus);
		}

		/// <summary>
		/// Fills the band between the status line and the top of the tree (y 20 to 45 with the
		/// designer layout), then draws the button image and the "Topics" label at a fixed y of 23
		/// to its right.
		/// </summary>
		private void DrawTopicCollapseBar(Graphics dc)
		{
			Rectangle rcTopicBar = new Rectangle (0, STATUS_TEXT_AREA_HEIGHT, 
				Width, tvwTopics.Location.Y - STATUS_TEXT_AREA_HEIGHT);
	
			dc.FillRectangle (m_brushTopBar, rcTopicBar);
	
			if( tvwTopics.Visible)
			{
				dc.DrawImageUnscaled (ImageUncollapsed, m_rcPageNavigatorCollapseButton);
			}
			else
			{
				dc.DrawImageUnscaled (ImageCollapsed, m_rcPageNavigatorCollapseButton);
			}
			
			dc.DrawString ("Topics", Font, Brushes.WhiteSmoke, 
				m_rcPageNavigatorCollapseButton.Location.X
				+ m_rcPageNavigatorCollapseButton.Width + 2,
				23);
		}

		private void DrawPageLinks(Graphics dc)
		{
			// The links are right-aligned: the total width of the listed page cells and the Next
			// arrow are reserved from the right edge.
			int startIndexX = Width - ImageNext.Width - PAGE_NAVIGATOR_START_OFFSET_X;
	
			int startIndexY = m_intPageNavigatorY;
	
			m_intPageIndexCount = 0;
			
			if( m_Result != null)
			{
				// Every page is listed when the cells fit inside a 20-pixel margin on each side;
				// otherwise as many 15-pixel cells as fit are listed. Example: width 360 leaves
				// 320 pixels, so at most 21 cells are listed.
				if( Width - (2 * PAGE_NAVIGATOR_START_OFFSET_X) - 
					m_Result.ResultPages.Count * PAGE_NAVIGATOR_INDEX_WIDTH > 0)
				{
					m_intPageIndexCount = m_Result.ResultPages.Count;
				}
				else
				{
					m_intPageIndexCount = (int) Math.Floor ((Width - 
						(2 * PAGE_NAVIGATOR_START_OFFSET_X))/(double) PAGE_NAVIGATOR_INDEX_WIDTH);
				}
				startIndexX -= m_intPageIndexCount * PAGE_NAVIGATOR_INDEX_WIDTH;
				
				// Example: start page 3 with 21 cells gives last page 23, reduced to
				// TotalResultPages when there are fewer pages.
				int lastPageIndex = m_intStartPageIndex + m_intPageIndexCount - 1;
				if( lastPageIndex > m_Result.TotalResultPages)
				{
					lastPageIndex = m_Result.TotalResultPages;
				}
				
				if( m_intStartPageIndex > 1)
				{
					dc.DrawImageUnscaled (ImagePrev, 
						startIndexX - ImagePrev.Width, 
						startIndexY);
				}
				
				if( lastPageIndex < m_Result.TotalResultPages)
				{
					dc.DrawImageUnscaled (ImageNext, 
						startIndexX + (m_intPageIndexCount + 1) * PAGE_NAVIGATOR_INDEX_WIDTH,
						startIndexY);
				}
				
				for (int pageIndex = m_intStartPageIndex; pageIndex <= lastPageIndex; 
					pageIndex++)
				{
					// All page numbers are drawn bold, the current page in black and the others in
					// blue.
					if( m_Result.CurrentResultPageIndex == pageIndex)
					{
						dc.DrawString (pageIndex.ToString (), m_fntPageLinks, 
							Brushes.Black, startIndexX, startIndexY);
					}
					else
					{
						dc.DrawString (pageIndex.ToString (), m_fntPageLinks, 
							Brushes.Blue, startIndexX, startIndexY);
					}
	
					startIndexX += PAGE_NAVIGATOR_INDEX_WIDTH;
				}
			}
		}

		/// <summary>
		/// Only absolute http or https targets are opened through Utility.OpenAddress; relative
		/// links and other schemes are ignored.
		/// </summary>
		private void txtResults_HypertextLinkClicked(object sender, TXTextControl.HypertextLinkEventArgs e)
		{
			Uri uri;
			if( Uri.TryCreate (e.HypertextLink.Target, UriKind.Absolute, out uri) &&
				(uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
			{
				Utility.OpenAddress (uri.AbsoluteUri);
			}
		}

		private void tvwTopics_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a double click with the left button counts; nodes without a topic tag and
			// topics with no results do nothing.
			if( e.Button == MouseButtons.Left && e.Clicks == 2)
			{
				TreeNode node = tvwTopics.GetNodeAt (e.X, e.Y);
				if( node != null)
				{
					iSeekSearchTopic topic = node.Tag as iSeekSearchTopic;
					if( topic != null && topic.ResultCount > 0)
					{
						m_strRequestResultURL = topic.QueryURL;
						if( RequestResultNavigationHandler != null)
						{
							RequestResultNavigationHandler (this, new EventArgs());
						}
					}
				}
			}
		}

		/// <summary>
		/// Level-0 topics get image 0 or 1 on a user expand and image 2 or 3 otherwise, depending
		/// on HasChildSelected. Deeper topics get image 5, 4 or 6 by the same rule as in
		/// PopulateTopics. The else branch covers actions other than Expand, such as an expansion
		/// made from code.
		/// </summary>
		private void tvwTopics_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			iSeekSearchTopic topic = e.Node.Tag as iSeekSearchTopic;
			if( topic == null)
			{
				return;
			}
	
			if( e.Action == TreeViewAction.Expand)
			{
				int level = topic.Level;
				switch (level)
				{
					case 0:
						if( topic.HasChildSelected)
						{
							e.Node.ImageIndex = 1;
						}
						else
						{
							e.Node.ImageIndex = 0;
						}
						break;
					default:
						if( topic.Selected)
						{
							e.Node.ImageIndex = 5;
						}
						else if( topic.ResultCount > 0)
						{
							e.Node.ImageIndex = 4;
						}
						else
						{
							e.Node.ImageIndex = 6;
						}
						break;
				}
			}
			else
			{
				int level = topic.Level;
				switch (level)
				{
					case 0:
						if( topic.HasChildSelected)
						{
							e.Node.ImageIndex = 3;
						}
						else
						{
							e.Node.ImageIndex = 2;
						}
						break;
					default:
						if( topic.Selected)
						{
							e.Node.ImageIndex = 5;
						}
						else if( topic.ResultCount > 0)
						{
							e.Node.ImageIndex = 4;
						}
						else
						{
							e.Node.ImageIndex = 6;
						}
						break;
				}
			}
		}
	}	

	#region /*--- ListViewItemComparer ---*/ ...
	/// <summary>
	/// <B>ListViewItemComparer</B> is the comparer between two ListViewItems. This
	/// implements IComparer.
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		// Members
		//
		private int m_intColumnIndex = 0;
        
		public ListViewItemComparer()
		{
		}

		public ListViewItemComparer(int intColumnIndex)
		{
			m_intColumnIndex = intColumnIndex;
		}

		// IComparer interface implementations.
		//
		public int Compare (object x, object y)
		{
			ListViewItem item1, item2;
            
			item1 = x as ListViewItem;
			item2 = y as ListViewItem;
            
			// Uses String.Compare on the text of the chosen column, which is culture-sensitive and
			// case-sensitive; both items need a subitem at that column index.
			return String.Compare (item1.SubItems[m_intColumnIndex].Text, 
				item2.SubItems[m_intColumnIndex].Text);
		}
	}
	#endregion			
}
