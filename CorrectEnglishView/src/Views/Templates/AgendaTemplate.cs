/*
 * Inserts a meeting-agenda skeleton at the caret: a centred block with a placeholder title and
 * company name, today's short date, and the current time shown as both start and end. When the
 * control allows it, an eight-row, three-column table follows, with bold silver header cells and a
 * centred "End at " line after it. Positions are tracked by hand because each insertion moves the
 * caret. At the end the caret returns to where it stood after the base insertion dialog.
 */
namespace VelteVel.Views.Templates
{
	using System;
    using System.Text;
    using TXTextControl;

    public class AgendaTemplate : TemplateBase
    {

        public AgendaTemplate()
		{
            this.m_strName = "Meeting Agenda";
            this.m_strDescription = "The Agenda Template organizes your meeting information and plans in a clean, effective table.";
        }
        public override void PerformTask(TXTextControl.TextControl txtctrl)
        {
            base.PerformTask(txtctrl);

            string strMeetingTitle = "Meeting Title";
            string strCompanyName = "Company Name";
            // Start and end times both come from the current clock, so the range first reads as
            // the same time twice.
            string strMeetingDate = System.DateTime.Today.ToShortDateString();
            string strMeetingStartTime = System.DateTime.Now.ToShortTimeString();
            string strMeetingEndTime = System.DateTime.Now.ToShortTimeString();

            StringBuilder strMeetingInfo = new StringBuilder();
            strMeetingInfo.AppendFormat("\n{0}",strMeetingTitle);
            strMeetingInfo.AppendFormat("\n{0}",strCompanyName);
            strMeetingInfo.AppendFormat("\n{0}",strMeetingDate);
            strMeetingInfo.AppendFormat("\n\n{0} - {1}\n\n", strMeetingStartTime, strMeetingEndTime);                

            
            //set alignment

            int position = txtctrl.InputPosition.TextPosition;
            int pos_after_title = txtctrl.InputPosition.TextPosition;
            int pos_before_title = txtctrl.InputPosition.TextPosition;

            #region alignment
            txtctrl.Selection.Start = pos_after_title;
            txtctrl.Selection.Text = strMeetingInfo.ToString();

            // The inserted text is reselected from after its leading "\n" so only these
            // paragraphs are centred, not the one that holds the caret.
            txtctrl.Selection.Start = pos_after_title + 1;
            txtctrl.Selection.Length = strMeetingInfo.Length - 1;
            txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
            txtctrl.Selection.Length = 0;

            // Moving past the whole block puts the table after it; for example, a caret at 10 with
            // a 40-character block gives 50.
            pos_after_title = pos_after_title + strMeetingInfo.Length;
            txtctrl.InputPosition = new InputPosition(pos_after_title);
            #endregion
            string strEnd;
            // add table
    
            if (txtctrl.Tables.CanAdd)
			{
                pos_before_title = txtctrl.InputPosition.TextPosition;
				txtctrl.Tables.Add(8, 3);
                txtctrl.Selection.Length = 0;

                // Captured after Add, so the "End at " line is inserted and centred wherever the
                // control leaves the caret after the table.
                pos_after_title = txtctrl.InputPosition.TextPosition;

                strEnd = "\n" + "End at ";
                #region alignment
                txtctrl.Selection.Text = strEnd;
                txtctrl.Selection.Start = pos_after_title;
                txtctrl.Selection.Length = strEnd.Length;
                txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
                #endregion
                // The caret returns to the table's start before the lookup below, which is given
                // no table id and so depends on the caret.
                txtctrl.InputPosition = new InputPosition(pos_before_title);

				Table table = txtctrl.Tables.GetItem();
				if(table!= null) 
				{
					// add text to the first cell and set silver background
					TableCell cell = table.Cells.GetItem(1, 1);
                    // Cells are addressed by row then column from 1, so (1,1) to (1,3) form the
                    // header row. Selecting each cell makes the following Bold apply to its text.
                    cell.Text = "Item";
                    cell.CellFormat.BackColor = System.Drawing.Color.Silver;
                    cell.Select();
                    txtctrl.Selection.Bold = true;

					cell = table.Cells.GetItem(1,2);
					cell.Text = "Reponsible";
                    cell.CellFormat.BackColor = System.Drawing.Color.Silver;
                    cell.Select();
                    txtctrl.Selection.Bold = true;

					cell = table.Cells.GetItem(1,3);
					cell.Text = "Time";
                    cell.CellFormat.BackColor = System.Drawing.Color.Silver;
                    cell.Select();
                    txtctrl.Selection.Bold = true;
				}
                txtctrl.InputPosition = new InputPosition(position);
			}
		}
        
	
    }
}
