/*
 * Custom-drawn scrolling control that lists concept groups, each a gloss followed by translation
 * items with a copy label beside each. Layout rectangles are kept in unscrolled content
 * coordinates: painting shifts them up by the scrollbar value, and hit tests shift the pointer
 * down by the same amount. Mouse movement tracks one hovered item or copy label and repaints only
 * the rectangles that changed. A click on a copy label copies the item's text, and a double-click
 * on the item's text also raises RequestItemPaste.
 */
namespace VelteVel.Views
{
	using System;
	using System.Collections;
	using System.Drawing.Drawing2D;
	using System.Resources;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;

	using System.Text;

	/// <summary>
	/// Summary description for BLDResultViewer.
	/// </summary>
	#region Class BLDResultViewer
	public partial class BLDResultViewer : System.Windows.Forms.UserControl
	{
		#region member variables
		const int START_OFFSET_X = 8;
		const int START_OFFSET_Y = 8;

		/// <summary>
		/// This is the right margin in pixels, where OnPaint ends each concept's separator line.
		/// </summary>
		const int END_OFFSET_X = 8;
		const int END_OFFSET_Y = 8;

		const int ITEM_HEIGHT = 15;
		const int GAP_BETWEEN_CONCEPTS = 20;

		const int TOOLTIP_MAXHEIGHT = 340;

		Brush m_brushTooltip = new SolidBrush (Color.FromArgb(230, Color.Silver));
		Brush m_brushLiteral = new SolidBrush (Color.FromArgb(51,173,219));
		Font m_fntItem;
		Font m_fntTooltip;
		ResourceManager ResMisc = new ResourceManager("VelteVel.Views.Resources.MiscUILabels", System.Reflection.Assembly.GetExecutingAssembly());

		/// <summary>
		/// These track the item whose text is under the pointer and the item whose copy label is
		/// under it. After any mouse move, at most one of the two is set.
		/// </summary>
		Item m_itemMouseOver = null;
		Item m_itemCopyTextMouseOver = null;

		IList m_lstConcepts = null;
		private System.Windows.Forms.VScrollBar vscroll;
		private bool m_blnEnableTooltip = true;

		ArrayList 	m_lstConceptData = new ArrayList ();
		StringFormat m_strfmtText = new StringFormat ();

		private System.ComponentModel.Container components = null;

		public delegate void RequestItemPasteEventHandler(object sender, RequestItemEventArgs re);

		#endregion member variables 
		#region events

		/// <summary>
		/// This is raised on a double-click over an item's text, after the text is on the
		/// clipboard, with Text set to it.
		/// </summary>
		public event RequestItemPasteEventHandler RequestItemPaste;

		#endregion 
		#region properties
		public IList Concepts
		{
			get 
			{ 
				return m_lstConcepts;
			}
			// Storing a list runs UpdateData at once, even if the same list is assigned again.
			set
			{
				m_lstConcepts = value;
				UpdateData ();
			}
		}
		
		public bool EnableTooltip
		{
			get
			{
				return m_blnEnableTooltip;
			}
			set
			{
				m_blnEnableTooltip = value;
			}
		}

		#endregion properties
		#region constructors 
		public BLDResultViewer()
		{
			this.SetStyle(
				ControlStyles.AllPaintingInWmPaint | 
				ControlStyles.UserPaint |
				ControlStyles.SupportsTransparentBackColor |
				ControlStyles.DoubleBuffer,
				true );
			this.TabStop = false;
			InitializeComponent ();

			m_fntItem = new Font (this.Font, FontStyle.Bold);
			m_fntTooltip = new Font (this.Font, FontStyle.Regular);

			m_strfmtText.Trimming = StringTrimming.None;
			// One small step scrolls one tooltip-font line and a page scrolls four, for example 13
			// and 52 pixels for a 13-pixel font.
			this.vscroll.SmallChange = this.m_fntTooltip.Height;
			this.vscroll.LargeChange = this.m_fntTooltip.Height*4;			
		}
		#endregion constructors 

		#region disposer 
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
			m_brushTooltip.Dispose ();
			m_brushLiteral.Dispose ();
			m_fntItem.Dispose ();
			m_fntTooltip.Dispose ();
		}
		#endregion disposer 

		protected override void OnTabStopChanged(EventArgs e)
		{
			base.OnTabStopChanged (e);
			// TabStop is forced back to false whenever it changes, so Tab never lands on this
			// control.
			this.TabStop = false;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			Graphics g = e.Graphics; 

			Rectangle rectBorder = new Rectangle (Point.Empty, this.Size);

			// This is a regular-weight copy of the item font for the copy labels; it is made per
			// paint and disposed at the end.
			Font fntLiteral = new Font (this.m_fntItem, FontStyle.Regular);

			int iVscrollVal = this.vscroll.Value; 			//get the pos of our scrollbar
			for (int i=0; i<this.m_lstConceptData.Count; i++)
			{
				ConceptData cdata = m_lstConceptData[i] as ConceptData;
				Rectangle rectGlossBounds = cdata.Bounds;
				// Stored bounds are unscrolled, so a gloss at Y=120 with a scroll Value of 40 is
				// drawn at Y=80.
				rectGlossBounds.Offset (0, -iVscrollVal);

				g.DrawString (cdata.Gloss, this.Font, Brushes.Black, rectGlossBounds);

				// This tracks the bottom of the last thing drawn, so the separator goes under the
				// final item, or under the gloss when the concept has no items.
				int iNxYPos = rectGlossBounds.Y + rectGlossBounds.Height;

				for (int j=0; j<cdata.Items.Count; j++)
				{
					Item item = cdata.Items[j] as Item;

					Rectangle rectItemBounds = item.ItemBounds;
					rectItemBounds.Offset (0, -iVscrollVal);

					if (item == this.m_itemMouseOver)
					{
						g.DrawString (item.Text, m_fntItem, Brushes.Black, rectItemBounds);
					}
					else
					{
						g.DrawString (item.Text, m_fntItem, m_brushLiteral, rectItemBounds);
					}

					Rectangle rectItemCopyBounds = item.ItemCopyTextBounds;
					rectItemCopyBounds.Offset (0, -iVscrollVal);

					if (item == m_itemCopyTextMouseOver)
					{
						g.DrawString (ResMisc.GetString ("COPY_TEXT"), fntLiteral, Brushes.Blue, rectItemCopyBounds);
					}
					else
					{
						g.DrawString (ResMisc.GetString ("COPY_TEXT"), fntLiteral, Brushes.Black, rectItemCopyBounds);
					}

					iNxYPos = rectItemBounds.Y + rectItemBounds.Height;
				}
				Point ptLineStart = new Point (rectGlossBounds.X, iNxYPos);
				Point ptLineEnd = new Point (this.Width - END_OFFSET_X, ptLineStart.Y);
				g.DrawLine (Pens.Silver, ptLineStart, ptLineEnd);
			}

			fntLiteral.Dispose ();

			// The border is drawn last, so scrolled content cannot cover it.
			ControlPaint.DrawBorder (g, rectBorder, Color.Black, ButtonBorderStyle.Solid);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			Rectangle rectInv;

			bool blnItemBounds = false;
			int vscrollval = this.vscroll.Value;

			//update to let us know there is something in the offing
			for (int i=0; i<this.m_lstConceptData.Count; i++)
			{
				ConceptData cdata = m_lstConceptData[i] as ConceptData;

				for (int j=0; j<cdata.Items.Count; j++)
				{
					Item item = cdata.Items[j] as Item;		//hit test for an active item bounds				

					// The copy label is tested before the item's text, so a point inside both
					// counts as the copy label. Adding the scroll value turns the mouse Y into
					// content coordinates.
					if (item.ItemCopyTextBounds.Contains(e.X, (e.Y+vscrollval)))
					{
						//nullified or not, repaint mouseover bounds
						if (m_itemMouseOver != null)
						{
							// Only one hover may be active, so moving onto a copy label clears the
							// text hover and repaints its old spot.
							rectInv = m_itemMouseOver.ItemBounds;
							rectInv.Offset (0, -vscrollval);
							//refresh the mouseover
							m_itemMouseOver = null;
							this.Invalidate (rectInv);
						}

						if (m_itemCopyTextMouseOver != null &&
							m_itemCopyTextMouseOver != item)
						{
							rectInv = m_itemCopyTextMouseOver.ItemCopyTextBounds;
							rectInv.Offset (0, -vscrollval);
							//refresh the mouseover
							m_itemCopyTextMouseOver = null;
							this.Invalidate (rectInv);
								
						}

						//change the mouse over
						m_itemCopyTextMouseOver = item;
							
						rectInv = m_itemCopyTextMouseOver.ItemCopyTextBounds;
						rectInv.Offset (0, -vscrollval);

						this.Invalidate (rectInv);
						// Update paints the invalidated regions now rather than at the next idle
						// paint.
						this.Update ();

						blnItemBounds = true;
						break;
					}

					// On a text hit, any copy-label hover is cleared, the text hover moves if it
					// was on another item, and the new item is repainted.
					if (!blnItemBounds && item.ItemBounds.Contains (e.X, (e.Y+vscrollval)))
					{
						if (m_itemCopyTextMouseOver != null)
						{
							rectInv = m_itemCopyTextMouseOver.ItemCopyTextBounds;
							rectInv.Offset (0, -vscrollval);
							//refresh the mouseover
							m_itemCopyTextMouseOver = null;
							this.Invalidate (rectInv);
						}

						if (m_itemMouseOver != null &&
							m_itemMouseOver != item)
						{
							rectInv = m_itemMouseOver.ItemBounds;
							rectInv.Offset (0, -vscrollval);
							//refresh the mouseover
							m_itemMouseOver = null;
							this.Invalidate (rectInv);
						}

						//change the mouse over
						m_itemMouseOver = item;

						rectInv = m_itemMouseOver.ItemBounds;
						rectInv.Offset (0, -vscrollval);

						this.Invalidate (rectInv);

						blnItemBounds = true;
						break;
					}

					if (blnItemBounds)
						break;
				}

				if (blnItemBounds)
					break;
			}

			if (!blnItemBounds)
			{
				if (m_itemMouseOver != null || m_itemCopyTextMouseOver != null)
				{
					rectInv = Rectangle.Empty;
					if (m_itemMouseOver != null)
					{
						rectInv = m_itemMouseOver.ItemBounds;
						rectInv.Offset (0, -vscrollval);

						m_itemMouseOver = null;
						this.Invalidate (rectInv);
					}

					if (m_itemCopyTextMouseOver != null)
					{
						rectInv = m_itemCopyTextMouseOver.ItemCopyTextBounds;
						rectInv.Offset (0, -vscrollval);

						m_itemCopyTextMouseOver = null;
						this.Invalidate (rectInv);
					}
					this.Update ();
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			bool blnHit = false;
			int vscrollval = this.vscroll.Value;

			// A single click acts only on copy labels and a double click acts only on item text.
			// After a hit, the rest of that concept's items are still tested before the method
			// returns.
			if (e.Clicks == 1)
			{
				for (int i=0; i<this.m_lstConceptData.Count; i++)
				{
					ConceptData cdata = m_lstConceptData[i] as ConceptData;

					for (int j=0; j<cdata.Items.Count; j++)
					{
						Item item = cdata.Items[j] as Item;		//hit test for an active item bounds				

						if (item.ItemCopyTextBounds.Contains(e.X, (e.Y+vscrollval)))
						{
							Clipboard.SetDataObject (item.Text);
							blnHit = true;
						}
					}

					if (blnHit)
						return;
				}
			}
			else if (e.Clicks == 2)
			{
				for (int i=0; i<this.m_lstConceptData.Count; i++)
				{
					ConceptData cdata = m_lstConceptData[i] as ConceptData;

					for (int j=0; j<cdata.Items.Count; j++)
					{
						Item item = cdata.Items[j] as Item;		//hit test for an active item bounds				

						if (item.ItemBounds.Contains (e.X, (e.Y+vscrollval)))
						{
							// With no handler attached, nothing is copied, yet the hit still ends
							// the scan.
							if (this.RequestItemPaste != null)
							{
								Clipboard.SetDataObject (item.Text);
								RequestItemEventArgs re = new RequestItemEventArgs();
								re.Text = item.Text;
								this.RequestItemPaste(this, re);
							}
							blnHit = true;
						}
					}

					if (blnHit)
						return;
				}
			}
		}

		
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);

			if (this.m_itemMouseOver != null || this.m_itemCopyTextMouseOver != null)
			{
				//refresh the mouseover
				Rectangle rectInv = Rectangle.Empty;
				int	vscrollval = this.vscroll.Value;

				if (this.m_itemMouseOver != null)
				{
					rectInv = this.m_itemMouseOver.ItemBounds;
					rectInv.Offset (0, -vscrollval);
				
					this.m_itemMouseOver = null;
					this.Invalidate (rectInv);
				}

				if (m_itemCopyTextMouseOver != null)
				{
					rectInv = m_itemCopyTextMouseOver.ItemCopyTextBounds;
					rectInv.Offset (0, -vscrollval);
					m_itemCopyTextMouseOver = null;
					this.Invalidate (rectInv);
				}
				this.Update ();
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);

			this.UpdateData ();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged (e);
			// InitializeComponent sets Font before the constructor creates these fonts, so
			// m_fntItem is still null during that first call.
			if (this.m_fntItem == null)
				return;

			this.m_fntItem.Dispose ();
			this.m_fntItem = new Font (this.Font, FontStyle.Bold);
			this.m_fntTooltip.Dispose ();
			this.m_fntTooltip = new Font (this.Font, FontStyle.Regular);

			this.vscroll.SmallChange = this.m_fntTooltip.Height;
			this.vscroll.LargeChange = this.m_fntTooltip.Height*4;
		}

		private void vscroll_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// Every drawn position depends on the scroll value, so the whole control is repainted
			// at once.
			this.Refresh ();
		}

		protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseWheel (e);
			// Delta is 120 per notch, so with 3 lines per notch, one notch up and a 13-pixel font
			// give 39 pixels, taking Value from 100 to 61. A move that would leave
			// Minimum..Maximum is dropped rather than clamped.
			int iClicks = (SystemInformation.MouseWheelScrollLines * e.Delta)/120;
			iClicks = this.m_fntTooltip.Height * iClicks;
			int iProp = this.vscroll.Value - iClicks; 
			if (iProp >= this.vscroll.Minimum && iProp <= this.vscroll.Maximum)
				this.vscroll.Value = iProp;
			this.Refresh();
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BLDResultViewer));
			this.vscroll = new System.Windows.Forms.VScrollBar();
			this.SuspendLayout();
			// 
			// vscroll
			// 
			this.vscroll.AccessibleDescription = ((string)(resources.GetObject("vscroll.AccessibleDescription")));
			this.vscroll.AccessibleName = ((string)(resources.GetObject("vscroll.AccessibleName")));
			this.vscroll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("vscroll.Anchor")));
			this.vscroll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("vscroll.BackgroundImage")));
			this.vscroll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("vscroll.Dock")));
			this.vscroll.Enabled = ((bool)(resources.GetObject("vscroll.Enabled")));
			this.vscroll.Font = ((System.Drawing.Font)(resources.GetObject("vscroll.Font")));
			this.vscroll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("vscroll.ImeMode")));
			this.vscroll.Location = ((System.Drawing.Point)(resources.GetObject("vscroll.Location")));
			this.vscroll.Name = "vscroll";
			this.vscroll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("vscroll.RightToLeft")));
			this.vscroll.Size = ((System.Drawing.Size)(resources.GetObject("vscroll.Size")));
			this.vscroll.TabIndex = ((int)(resources.GetObject("vscroll.TabIndex")));
			this.vscroll.Visible = ((bool)(resources.GetObject("vscroll.Visible")));
			this.vscroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vscroll_Scroll);
			// 
			// BLDResultViewer
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.vscroll);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "BLDResultViewer";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}

		#region private classes
		/// <summary>
		/// This is one gloss group: its text, its bounds in unscrolled coordinates, and its Item
		/// entries.
		/// </summary>
		class ConceptData
		{
			public BLDData Data;
			public string Gloss;
			public Rectangle Bounds;
			public ArrayList Items = new ArrayList ();
		}

		/// <summary>
		/// This is one clickable entry: its text plus the unscrolled bounds of the text and of its
		/// copy label.
		/// </summary>
		class Item
		{
			public string Text;
			public Rectangle ItemBounds;
			public Rectangle ItemCopyTextBounds;
			public string Tooltip;
			public Rectangle TooltipBounds;

			public BLDData.Translation Translation;
		}

		#endregion
	}
	#endregion
}
