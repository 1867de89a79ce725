/*
 * Displays a scrollable list of concept groups, each with a text line, a gloss line and a set of
 * synonym items that each carry a copy label, and lets the user copy or paste those synonyms with
 * the mouse. Setting Concepts and resizing the control both call UpdateData, and the bounds stored
 * in m_lstConceptData are what painting and hit testing read. Those bounds are in unscrolled
 * content coordinates: OnPaint subtracts vscroll.Value before drawing, and the mouse handlers add
 * it to the pointer Y before testing. Hovering is tracked in two fields that OnPaint uses to pick
 * colours. A single click on a copy label puts the synonym on the clipboard, and a double click on
 * an item also raises RequestItemPaste.
 */
#region Imports
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Security.Permissions;
#endregion

namespace VelteVel.Views
{
  public partial class McnResultViewer : System.Windows.Forms.UserControl
  {
    #region Constants
    
    private const int START_OFFSET_X     = 8;  // item left offset from UserControl
    private const int START_OFFSET_Y     = 8;  // first item top offset from UserControl
    
    private const int END_OFFSET_X       = 8;  // last item right offset from UserControl
    private const int END_OFFSET_Y       = 8;  // last item bottom offset from UserControl
    
    private const int ITEM_HEIGHT        = 15; // // a  single item box height
    
    private const int GAP_BETWEEN_CONCEPTS = 20; // gap between two lists

    private const int TOOLTIP_MAXHEIGHT  = 340; // maximum height of an tooltip 
    
    #endregion
    #region Members
    /// <summary>
    /// Manages access to embedded resources.
    /// </summary>
    private ResourceManager ResMisc = new ResourceManager( "VelteVel.Views.Resources.MiscUILabels", Assembly.GetExecutingAssembly() );

    /// <summary>
    /// These three fonts are derived from the control's Font, rebuilt by OnFontChanged and disposed
    /// in Dispose, so replacing one elsewhere must dispose the old instance.
    /// </summary>
    Font m_fntItem;
    Font m_fntGloss;
    Font m_fntTooltip;
    
    Brush m_brushTooltip    = new SolidBrush( Color.FromArgb(230, Color.Silver) );
    /// <summary>
    /// Item text is drawn with this brush unless the item is the hovered one, which is drawn in
    /// black.
    /// </summary>
    Brush m_brushLiteral    = new SolidBrush( Color.FromArgb(51, 173, 219) );

    //for search MCN if the editor doesn't response
    string m_strQueryText   = null;
    
    // added to change color of item.
    Item   m_itemMouseOver     = null;
    /// <summary>
    /// After OnMouseMove finds a hit, at most one of these two fields is non-null, because each
    /// branch clears the other before setting its own.
    /// </summary>
    Item   m_itemCopyTextMouseOver  = null;

    #endregion
    #region Properties      
    /// <summary>
    /// Assigning a list calls UpdateData straight away, so the displayed layout follows each
    /// assignment; the getter returns the same reference that was assigned.
    /// </summary>
    public IList Concepts
    {
      get
      {
        return m_lstConcepts;
      }
      set
      {
        m_lstConcepts = value;
        UpdateData();
      }
    }
    /// <summary>
    /// The flag is only stored here; nothing in this control reads it besides the getter.
    /// </summary>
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
    public string QueryText
    {
      get
      {
        return m_strQueryText;
      }
      set
      {
        m_strQueryText = value;
      }
    }
    #endregion
    #region Events
    /// <summary>
    /// RequestItemPaste is raised from OnMouseDown on a double click over an item's bounds, and
    /// only when at least one handler is attached.
    /// </summary>
    public delegate void RequestItemPasteEventHandler( object sender, RequestItemEventArgs re );    
    public event RequestItemPasteEventHandler RequestItemPaste;
    #endregion
    #region Classes
    /// <summary>
    /// Holds one concept's display data; TextBounds, GlossBounds and the bounds of each entry in
    /// Items are kept in unscrolled content coordinates.
    /// </summary>
    private class ConceptData
    {
      public McnConcept Concept;
      public string Text;
      public string Gloss;
      public Rectangle TextBounds;
      public Rectangle GlossBounds;
      public ArrayList Items = new ArrayList();
      
      public ConceptData()
      {
      }
    }
    /// <summary>
    /// One synonym entry: ItemBounds is the clickable word area and ItemCopyTextBounds is the
    /// separate copy label area, both in content coordinates.
    /// </summary>
    private class Item
    {
      public string Text;
      public Rectangle ItemBounds;
      public Rectangle ItemCopyTextBounds;
      public McnConcept.Synonym Synonym;
      
      public Item()
      {
      }
    }
    #endregion
    #region Private Data Members
    /// <summary>
    /// Each entry is cast with 'as' to ConceptData in painting and hit testing and then
    /// dereferenced, so the list is expected to hold only ConceptData objects.
    /// </summary>
    private ArrayList m_lstConceptData= new ArrayList();
    private IList m_lstConcepts = null;
    
    private StringFormat m_strfmtText = new StringFormat();
    private bool m_blnEnableTooltip = true;
    #endregion
    #region Controls
    private VScrollBar vscroll;
    private InfoTip infotip;
    private System.ComponentModel.Container components = null;
    #endregion
    #region Constructors and Destructors

    /// <summary>
    /// The double-buffered user-paint styles make each Invalidate and Update redraw off-screen, so
    /// hover changes do not flicker.
    /// </summary>
    public McnResultViewer()
    {
      SetStyle( ControlStyles.DoubleBuffer |
                ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.SupportsTransparentBackColor,
                true ); 

      TabStop = false;
      InitializeComponent();
      // The fonts are created after InitializeComponent because that call assigns Font from
      // resources. OnFontChanged fires during it while m_fntItem is still null, which is why that
      // handler returns early on null.
      m_fntItem = new Font(Font, FontStyle.Bold);
      m_fntGloss = new Font(Font, FontStyle.Regular);
      m_fntTooltip = new Font(Font, FontStyle.Regular);
            
      m_strfmtText.Trimming = StringTrimming.None;
      // Scroll steps follow the tooltip font: with a 13-pixel font, an arrow click moves 13 and a
      // page click moves 52.
      vscroll.SmallChange = m_fntTooltip.Height;
      vscroll.LargeChange = m_fntTooltip.Height*4;
    }
    /// <summary>
    /// The brushes and fonts are disposed after base.Dispose whatever the value of disposing, so
    /// this runs on both the explicit and the finalizer path.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);

      m_brushTooltip.Dispose();
      m_brushLiteral.Dispose();
      m_fntItem.Dispose();
      m_fntGloss.Dispose();
      m_fntTooltip.Dispose();
    }
    #endregion
    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(McnResultViewer));
      this.vscroll = new System.Windows.Forms.VScrollBar();
      this.infotip = new VelteVel.Views.InfoTip();
      this.SuspendLayout();
      // 
      // vscroll
      // 
      this.vscroll.AccessibleDescription = resources.GetString("vscroll.AccessibleDescription");
      this.vscroll.AccessibleName = resources.GetString("vscroll.AccessibleName");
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
      // infotip
      // 
      this.infotip.AccessibleDescription = resources.GetString("infotip.AccessibleDescription");
      this.infotip.AccessibleName = resources.GetString("infotip.AccessibleName");
      this.infotip.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("infotip.Anchor")));
      this.infotip.AutoClose = false;
      this.infotip.AutoScroll = ((bool)(resources.GetObject("infotip.AutoScroll")));
      this.infotip.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("infotip.AutoScrollMargin")));
      this.infotip.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("infotip.AutoScrollMinSize")));
      this.infotip.AutoSize = true;
      this.infotip.BackColor = System.Drawing.SystemColors.Info;
      this.infotip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infotip.BackgroundImage")));
      this.infotip.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("infotip.Dock")));
      this.infotip.Enabled = ((bool)(resources.GetObject("infotip.Enabled")));
      this.infotip.Font = ((System.Drawing.Font)(resources.GetObject("infotip.Font")));
      this.infotip.ForeColor = System.Drawing.SystemColors.InfoText;
      this.infotip.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("infotip.ImeMode")));
      this.infotip.Location = ((System.Drawing.Point)(resources.GetObject("infotip.Location")));
      this.infotip.Name = "infotip";
      this.infotip.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("infotip.RightToLeft")));
      this.infotip.Size = ((System.Drawing.Size)(resources.GetObject("infotip.Size")));
      this.infotip.TabIndex = ((int)(resources.GetObject("infotip.TabIndex")));
      this.infotip.Title = "";
      this.infotip.Visible = ((bool)(resources.GetObject("infotip.Visible")));
      // 
      // McnResultViewer
      // 
      this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.Controls.Add(this.infotip);
      this.Controls.Add(this.vscroll);
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.Name = "McnResultViewer";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
      this.ResumeLayout(false);

    }
    #endregion
    #region Behavior Overrides
    protected override void OnTabStopChanged(EventArgs e)
    {
      base.OnTabStopChanged (e);
    
      // Forces TabStop back to false after any change, so the control stays out of the tab order.
      TabStop = false;
    }
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      
      Graphics g  = e.Graphics;
      Rectangle recFull = new Rectangle( Point.Empty, Size );
      // This is a regular-weight copy of the item font, used only for the copy labels; it is
      // created on each paint and disposed at the end of the method.
      Font fntItemNormal = new Font(m_fntItem, FontStyle.Regular);
      
      // This offset will change as the scoll moves up and down, making bounds dynamically movable!
      int nScrollOffset = vscroll.Value;

      // loop through all concepts in our concepts list
      for( int i=0; i<m_lstConceptData.Count; i++ )
      {
        ConceptData cdata = m_lstConceptData[i] as ConceptData;
        
        Rectangle recTextBounds = cdata.TextBounds;
        // The stored bounds are shifted up by the scroll value. For example, a rectangle at Y=200
        // with the scroll at 50 is drawn at Y=150.
        recTextBounds.Offset( 0, -nScrollOffset );
        g.DrawString( cdata.Text, Font, Brushes.Black, recTextBounds );

        // Draw one concept at a time plus the synonyms contained in that concept
        Rectangle recGlossBounds = cdata.GlossBounds;      
        recGlossBounds.Offset( 0, -nScrollOffset );

        g.DrawString( cdata.Gloss, m_fntGloss, Brushes.Black, recGlossBounds );

        // Starting from the gloss bottom means a concept with no items still gets its separator
        // directly under the gloss.
        int nLastBottom = recGlossBounds.Y + recGlossBounds.Height;
        
        //
        // Loop through items contained in this concept and add each synonym as a button
        //
        for( int j=0; j<cdata.Items.Count; j++ )
        {
          Item item = cdata.Items[j] as Item;
          Rectangle rItemBounds = item.ItemBounds;
          rItemBounds.Offset(0, -nScrollOffset);

          if( item == m_itemMouseOver )
          {            
            // The hovered item is drawn in black, and the others in the literal brush colour.
            g.DrawString(item.Text, m_fntItem, Brushes.Black, (RectangleF)rItemBounds);              
          }
          else
          {
            g.DrawString(item.Text, m_fntItem, m_brushLiteral, (RectangleF)rItemBounds);            
          }
            
          Rectangle rCopyTextBounds = item.ItemCopyTextBounds;
          rCopyTextBounds.Offset(0, -nScrollOffset);
            
          //
          // Display Selected state
          //
          if( item == m_itemCopyTextMouseOver )
          {
            // The hovered copy label is drawn in blue, and the rest in black.
            g.DrawString(ResMisc.GetString("COPY_TEXT"), fntItemNormal, Brushes.Blue, rCopyTextBounds);               
          }
          else
          {
            g.DrawString(ResMisc.GetString("COPY_TEXT"), fntItemNormal, Brushes.Black, rCopyTextBounds);
          }

          // Determine the last concept's bottom; this will serve as the top of separator line
          nLastBottom = rItemBounds.Y + rItemBounds.Height + rCopyTextBounds.Height;
        }
 
        // Draw a concept group separator line (if applicable)
        Point ptStart = new Point(recGlossBounds.X, nLastBottom);
        // The separator runs from the gloss's left edge to Width minus END_OFFSET_X at the last
        // computed bottom.
        Point ptEnd = new Point(Width-END_OFFSET_X, ptStart.Y);
        g.DrawLine(Pens.Silver, ptStart, ptEnd);
      }

      fntItemNormal.Dispose();

      // The border is drawn after all content, across the full client rectangle, so scrolled text
      // cannot cover it.
      ControlPaint.DrawBorder( g, recFull, Color.Black, ButtonBorderStyle.Solid );
    }
    /// <summary>
    /// Finds the item under the pointer, testing each item's copy label before its word bounds, and
    /// moves the highlight there. Only the old and new rectangles are invalidated, and Update
    /// repaints them at once.
    /// </summary>
    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove (e);

      Rectangle recChanged;
      // init use to determine if hit region is a synonym so we can stop looking.
      bool      bSynonymIndicator = false;

      int nScrollOffset = vscroll.Value;
      
      //
      // Always redraw the button if mouse is over them!
      //

      // Loop through all items
      for( int i=0; i<m_lstConceptData.Count; i++ )
      {
        ConceptData cdata = m_lstConceptData[i] as ConceptData;

        for( int j=0; j<cdata.Items.Count; j++ )
        {
          Item item        = cdata.Items[j] as Item;          

          // Adding the scroll offset turns the pointer position into content coordinates. For
          // example, pointer Y=10 with the scroll at 40 is tested as Y=50.
          if( item.ItemCopyTextBounds.Contains( e.X, e.Y + nScrollOffset ) )
          {
            // remove the mouseover highlight on button area
            if( m_itemMouseOver != null )
            {
              recChanged = m_itemMouseOver.ItemBounds;
              recChanged.Offset(0, -nScrollOffset);

              m_itemMouseOver = null;
              Invalidate( recChanged );
            }

            // A different previously hovered label is cleared and repainted. The current item's
            // label is invalidated below in any case.
            if( m_itemCopyTextMouseOver != null && m_itemCopyTextMouseOver != item)
            {
              recChanged = m_itemCopyTextMouseOver.ItemCopyTextBounds;
              recChanged.Offset (0, -nScrollOffset);

              m_itemCopyTextMouseOver = null;
              Invalidate( recChanged );
            }
            
            m_itemCopyTextMouseOver = item;

            recChanged = m_itemCopyTextMouseOver.ItemCopyTextBounds;
            recChanged.Offset(0, -nScrollOffset);
            
            Invalidate( recChanged );
            // Update paints the invalidated regions synchronously instead of waiting for the next
            // paint message.
            Update();
            
            bSynonymIndicator = true;
            break;
          }
          else if( bSynonymIndicator == false && item.ItemBounds.Contains( e.X, e.Y + nScrollOffset ) ) // mouse over the button!
          {
            if( m_itemCopyTextMouseOver != null )
            {
              recChanged = m_itemCopyTextMouseOver.ItemCopyTextBounds;
              recChanged.Offset(0, -nScrollOffset);

              m_itemCopyTextMouseOver = null;
              Invalidate( recChanged );
            }

            if( m_itemMouseOver != null && m_itemMouseOver != item )
            {
              recChanged = m_itemMouseOver.ItemBounds;
              recChanged.Offset(0, -nScrollOffset);

              m_itemMouseOver = null;
              Invalidate( recChanged );
            }
            
            m_itemMouseOver = item;

            recChanged = m_itemMouseOver.ItemBounds;
            recChanged.Offset(0, -nScrollOffset);
            
            Invalidate( recChanged );
            Update();

            bSynonymIndicator = true;
            break;
          }

          if ( bSynonymIndicator == true )
          {
            break;
          }
          
        }

        if ( bSynonymIndicator == true )
        {
          break;
        }

      }

      // Only want to do this if there was no matching item.
      if( bSynonymIndicator == false )
      {
        // not mouse over the button, so remove mouse mouse
        if( m_itemMouseOver != null || m_itemCopyTextMouseOver != null )
        {
          // No item was hit, so both highlights are cleared, their rectangles are invalidated in
          // screen coordinates, and one Update repaints them.
          recChanged = Rectangle.Empty;
          
          if( m_itemMouseOver != null )
          {
            recChanged = m_itemMouseOver.ItemBounds;
            recChanged.Offset(0, -nScrollOffset);

            m_itemMouseOver = null;
            Invalidate( recChanged );
          }
          
          if( m_itemCopyTextMouseOver != null )
          {
            recChanged = m_itemCopyTextMouseOver.ItemCopyTextBounds;
            recChanged.Offset(0, -nScrollOffset);
            
            m_itemCopyTextMouseOver = null;
            Invalidate( recChanged );
          }
          
          Update();
        }

      }
    }
 
    /// <summary>
    /// A single click on a copy label copies the synonym text. A double click on an item's word
    /// bounds copies the text and raises RequestItemPaste; other click counts do nothing.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      
      // init use to determine if hit region is a Synonym so we can stop looking.
      bool      bSynonymIndicator = false;

      int nScrollOffset = vscroll.Value;
      // Windows sends a Clicks==1 press before the Clicks==2 press of a double click, so a double
      // click on a copy label also goes through the single-click path.
      if (e.Clicks == 1)
      {
        // Looking for click on the text (so we can copy text)
        for( int i=0; i<m_lstConceptData.Count; i++ )
        {
          ConceptData cdata = m_lstConceptData[i] as ConceptData;

          for( int j=0; j<cdata.Items.Count; j++ )
          {
            Item item = cdata.Items[j] as Item;
            //
            // Copy text to be pasted on a left single click
            //
            if( item.ItemCopyTextBounds.Contains( e.X, e.Y + nScrollOffset ) )
            {
              Clipboard.SetDataObject(item.Synonym.Text);

              bSynonymIndicator = true;
            }
          }

          // If we found a synonym, exit early to prevent further searches
          if ( bSynonymIndicator == true )
          {
            break;
          }
          
        }      
      }
      else if (e.Clicks == 2)
      {
        //
        // Looking for double click on the button to paste
        //
        
        // Loop through all items
        for( int i=0; i<m_lstConceptData.Count; i++ )
        {
          ConceptData cdata = m_lstConceptData[i] as ConceptData;

          for( int j=0; j<cdata.Items.Count; j++ )
          {
            Item item = cdata.Items[j] as Item;
            //
            // Paste on a double click
            //
         
            if( item.ItemBounds.Contains( e.X, e.Y + nScrollOffset ) ) // mouse over the button!
            {
              // With no handler attached, a double click neither copies nor raises the event, but
              // the search still stops.
              if( RequestItemPaste != null )
              {                
                Clipboard.SetDataObject(item.Synonym.Text);
                
                RequestItemEventArgs re = new RequestItemEventArgs();             
                re.Text = item.Synonym.Text;

                RequestItemPaste( this, re );
              }

              bSynonymIndicator = true;
            }
          }
          // If we found a synonym, exit early to prevent further searches
          if ( bSynonymIndicator == true )
          {
            break;
          }
          
        }           
      }
      
    }
    /// <summary>
    /// Clears both highlights when the pointer leaves, so no item stays coloured as hovered.
    /// </summary>
    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave (e);

      // mouse leaves, so remove mouse mouse
      if( m_itemMouseOver != null || m_itemCopyTextMouseOver != null )
      {
        Rectangle recChanged = Rectangle.Empty;

        // The scroll offset is needed to turn the stored content bounds into the screen rectangles
        // that have to be invalidated.
        int nScrollOffset = vscroll.Value;

        if( m_itemMouseOver != null )
        {
          recChanged = m_itemMouseOver.ItemBounds;
          recChanged.Offset(0, -nScrollOffset);
          
          m_itemMouseOver = null;
          Invalidate( recChanged );
        }

        if( m_itemCopyTextMouseOver != null )
        {
          recChanged = m_itemCopyTextMouseOver.ItemCopyTextBounds;
          recChanged.Offset(0, -nScrollOffset);
          
          m_itemCopyTextMouseOver = null;
          Invalidate( recChanged );
        }
        
        Update();
      }

    }
    protected override void OnResize(EventArgs e)
    {
      base.OnResize (e);
      // The layout is rebuilt on every resize, since item positions depend on the control's width.
      UpdateData();
    }
    protected override void OnFontChanged(EventArgs e)
    {
      base.OnFontChanged (e);
      // This returns during InitializeComponent, when Font is assigned before the constructor has
      // created the fonts.
      if( m_fntItem == null )
        return;
      m_fntItem.Dispose();
      m_fntItem = new Font(Font, FontStyle.Bold);
      m_fntGloss.Dispose();
      m_fntGloss = new Font(Font, FontStyle.Regular);
      m_fntTooltip.Dispose();
      m_fntTooltip = new Font(Font, FontStyle.Regular);

      vscroll.SmallChange = m_fntTooltip.Height;
      vscroll.LargeChange = m_fntTooltip.Height*4;
    }

    #endregion
    #region Event Handlers
    private void vscroll_Scroll(object sender, ScrollEventArgs e)
    {
      // Refresh repaints the whole control right away, and OnPaint reads the new vscroll.Value as
      // its offset.
      Refresh();
    }
    #endregion
    #region OnMouseWheelEventHandler
    /// <summary>
    /// Converts wheel notches into lines and then into pixels of the tooltip font. For example,
    /// Delta=120 with 3 scroll lines gives 3, and at 13 pixels per line the value drops by 39,
    /// scrolling up; Delta=-120 raises it by 39.
    /// </summary>
    protected override void OnMouseWheel(MouseEventArgs e)
    {
      base.OnMouseWheel (e);

      //negative value means moving down with
      int nOffset = SystemInformation.MouseWheelScrollLines * e.Delta / 120;
      nOffset = m_fntTooltip.Height * nOffset;
      
      int nOldValue = vscroll.Value - nOffset;
      
      // A move that would leave Minimum..Maximum is dropped rather than clamped, so near either
      // end a large wheel step leaves the position unchanged, though the control is still
      // refreshed.
      if( nOldValue >= vscroll.Minimum && nOldValue <= vscroll.Maximum )
      {
        vscroll.Value = nOldValue;
      }
      
      Refresh();
    }
    #endregion
  }
}
