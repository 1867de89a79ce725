#region Imports
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace VelteVel.Views
{
  /// <summary>
  /// Layout half of McnResultViewer.
  /// </summary>
  public partial class McnResultViewer
  {
    /// <summary>
    /// Rebuilds the layout from Concepts (McnConcept items): per concept its part of speech and
    /// gloss, then its synonyms placed like buttons in rows, each word with its copy label under
    /// it, then a gap. Bounds are in content coordinates; the scroll bar moves the content by
    /// pixels. Repaints.
    /// </summary>
    public void UpdateData()
    {
      m_lstConceptData.Clear();
      m_itemMouseOver = null;
      m_itemCopyTextMouseOver = null;
      int nY = START_OFFSET_Y;
      // The fonts do not exist yet while InitializeComponent sizes the control.
      if( m_lstConcepts != null && m_fntItem != null )
      {
        Graphics g = CreateGraphics();
        Font fntItemNormal = new Font(m_fntItem, FontStyle.Regular);
        int nWidth = Math.Max(1, ClientSize.Width - vscroll.Width - START_OFFSET_X - END_OFFSET_X);
        Size szCopy = Size.Ceiling(g.MeasureString(ResMisc.GetString("COPY_TEXT"), fntItemNormal));
        for( int i=0; i<m_lstConcepts.Count; i++ )
        {
          ConceptData cdata = new ConceptData();
          cdata.Concept = m_lstConcepts[i] as McnConcept;
          cdata.Text = cdata.Concept.POS;
          cdata.Gloss = cdata.Concept.Gloss;
          cdata.TextBounds = new Rectangle(START_OFFSET_X, nY, nWidth, Size.Ceiling(g.MeasureString(cdata.Text, Font, nWidth)).Height);
          cdata.GlossBounds = new Rectangle(START_OFFSET_X, cdata.TextBounds.Bottom, nWidth, Size.Ceiling(g.MeasureString(cdata.Gloss, m_fntGloss, nWidth)).Height);
          nY = cdata.GlossBounds.Bottom;
          int nX = START_OFFSET_X;
          int nRowHeight = 0;
          for( int j=0; j<cdata.Concept.Synonyms.Count; j++ )
          {
            Item item = new Item();
            item.Synonym = cdata.Concept.Synonyms[j] as McnConcept.Synonym;
            item.Text = item.Synonym.Text;
            Size szItem = Size.Ceiling(g.MeasureString(item.Text, m_fntItem, nWidth));
            szItem.Height = Math.Max(ITEM_HEIGHT, szItem.Height);
            // A word that does not fit on the row starts the next row.
            if( nX > START_OFFSET_X && nX + szItem.Width > START_OFFSET_X + nWidth )
            {
              nX = START_OFFSET_X;
              nY += nRowHeight;
              nRowHeight = 0;
            }
            item.ItemBounds = new Rectangle(nX, nY, szItem.Width, szItem.Height);
            item.ItemCopyTextBounds = new Rectangle(nX, item.ItemBounds.Bottom, szCopy.Width, szCopy.Height);
            cdata.Items.Add(item);
            nX += Math.Max(szItem.Width, szCopy.Width) + END_OFFSET_X;
            nRowHeight = Math.Max(nRowHeight, szItem.Height + szCopy.Height);
          }
          m_lstConceptData.Add(cdata);
          nY += nRowHeight + GAP_BETWEEN_CONCEPTS;
        }
        fntItemNormal.Dispose();
        g.Dispose();
      }
      int nHidden = Math.Max(0, nY + END_OFFSET_Y - ClientSize.Height);
      if( vscroll.Value > nHidden )
      {
        vscroll.Value = nHidden;
      }
      vscroll.Maximum = nHidden + vscroll.LargeChange - 1;
      vscroll.Enabled = nHidden > 0;
      Invalidate();
    }
  }
}
