namespace VelteVel.Views
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Layout half of BLDResultViewer.
	/// </summary>
	public partial class BLDResultViewer
	{
		/// <summary>
		/// Rebuilds the layout from Concepts (BLDData items): per concept its gloss and part of
		/// speech, then one line per translation with its copy label, then a gap. Bounds are in
		/// content coordinates; the scroll bar moves the content by pixels. Repaints.
		/// </summary>
		public void UpdateData()
		{
			m_lstConceptData.Clear();
			m_itemMouseOver = null;
			m_itemCopyTextMouseOver = null;
			int intY = START_OFFSET_Y;
			// The fonts do not exist yet while InitializeComponent sizes the control.
			if (m_lstConcepts != null && m_fntItem != null)
			{
				Graphics g = this.CreateGraphics();
				Font fntLiteral = new Font(m_fntItem, FontStyle.Regular);
				int intWidth = Math.Max(1, this.ClientSize.Width - this.vscroll.Width - START_OFFSET_X - END_OFFSET_X);
				Size szCopy = Size.Ceiling(g.MeasureString(ResMisc.GetString("COPY_TEXT"), fntLiteral));
				for (int i = 0; i < m_lstConcepts.Count; i++)
				{
					ConceptData cdata = new ConceptData();
					cdata.Data = m_lstConcepts[i] as BLDData;
					cdata.Gloss = String.Format("{0} {1}", cdata.Data.Gloss, cdata.Data.POS);
					cdata.Bounds = new Rectangle(START_OFFSET_X, intY, intWidth, Size.Ceiling(g.MeasureString(cdata.Gloss, this.Font, intWidth)).Height);
					intY = cdata.Bounds.Bottom;
					for (int j = 0; j < cdata.Data.Translations.Count; j++)
					{
						Item item = new Item();
						item.Translation = cdata.Data.Translations[j] as BLDData.Translation;
						item.Text = item.Translation.Text;
						Size szItem = Size.Ceiling(g.MeasureString(item.Text, m_fntItem, Math.Max(1, intWidth - szCopy.Width)));
						item.ItemBounds = new Rectangle(START_OFFSET_X, intY, szItem.Width, Math.Max(ITEM_HEIGHT, szItem.Height));
						item.ItemCopyTextBounds = new Rectangle(item.ItemBounds.Right, intY, szCopy.Width, ITEM_HEIGHT);
						cdata.Items.Add(item);
						intY = item.ItemBounds.Bottom;
					}
					m_lstConceptData.Add(cdata);
					intY += GAP_BETWEEN_CONCEPTS;
				}
				fntLiteral.Dispose();
				g.Dispose();
			}
			int intHidden = Math.Max(0, intY + END_OFFSET_Y - this.ClientSize.Height);
			if (this.vscroll.Value > intHidden)
			{
				this.vscroll.Value = intHidden;
			}
			this.vscroll.Maximum = intHidden + this.vscroll.LargeChange - 1;
			this.vscroll.Enabled = intHidden > 0;
			this.Invalidate();
		}
	}
}
