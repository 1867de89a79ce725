/*
 * Inserts a memo skeleton at the caret: a bold, centred "Memorandum" heading, then left-aligned
 * To, From, Date and Subject lines with placeholders and today's date. A placeholder for the memo
 * text follows. Each part is written through the selection, then reselected for formatting, and
 * the caret is restored to where it started.
 */
using System;
using System.Text;
using TXTextControl;

namespace VelteVel.Views.Templates
{
	public class MemoTemplate : TemplateBase
	{
		public MemoTemplate()
		{
			m_strName = "Memo";
            m_strDescription = "The Memo Template provides a general memo format for all of your brief correspondences.";
		}

        public override void PerformTask(TXTextControl.TextControl txtctrl)
        {
            base.PerformTask(txtctrl);

            int intOriginalPosition = txtctrl.InputPosition.TextPosition;
            int intTextPosition = txtctrl.InputPosition.TextPosition;

            StringBuilder sbMemoInfo = new StringBuilder();

            string strRecipient = 
                "[Recipient Name]";
            string strAuthor = 
                "[Author Name]";
            string strTopic = "[Topic/Subject Summary]";
            // Short date format of the current culture.
            string strDate = DateTime.Today.ToShortDateString();

            string strTitle = "Memorandum\n";

            // Write the heading
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strTitle.ToString();
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strTitle.Length;
            txtctrl.Selection.Bold = true;
            // Sizes are in twips, so adding 40 makes the heading 2 pt larger than the size read
            // from the selection.
            txtctrl.Selection.FontSize += 40;
            txtctrl.Selection.ParagraphFormat.Alignment =
                HorizontalAlignment.Center;
            // Moves past "Memorandum\n", 11 characters, so the body is written right after the
            // heading.
            intTextPosition += strTitle.Length;

            // Write the body
            sbMemoInfo.AppendFormat("\n\nTo: {0}\n", strRecipient);
            sbMemoInfo.AppendFormat("From: {0}\n", strAuthor);
            sbMemoInfo.AppendFormat("Date: {0}\n", strDate);
            sbMemoInfo.AppendFormat("Subject: {0}\n", strTopic);
            sbMemoInfo.Append("\n\n[Memo text]");

            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = sbMemoInfo.ToString();
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = sbMemoInfo.Length;
            // Bold is cleared on the whole body block so it does not share the heading's bold.
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.ParagraphFormat.Alignment =
                HorizontalAlignment.Left;

            // Restores the caret to the start of the inserted memo.
            txtctrl.InputPosition = new InputPosition(intOriginalPosition);

        }

	}
}
