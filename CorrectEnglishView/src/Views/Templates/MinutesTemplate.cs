/*
 * Inserts a centred meeting header at the caret: title and company placeholders and today's date
 * in long form, one per line. The caret is then put back where it started.
 */
using System;
using System.Text;
using TXTextControl;

namespace VelteVel.Views.Templates
{
	public class MinutesTemplate : TemplateBase
	{
		public MinutesTemplate()
		{
            m_strName = "Meeting Minutes";
            m_strDescription = "The Minutes Template organizes your minute notes in a well-documented, easily applied format.";
		}

        public override void PerformTask(TXTextControl.TextControl txtctrl)
        {
            base.PerformTask(txtctrl);

            int intOriginalPosition = txtctrl.InputPosition.TextPosition;
            int intTextPosition = txtctrl.InputPosition.TextPosition;

            string strMeetingTitle = "Meeting Title";
            string strLocation = "Company Name";
            string strDate = DateTime.Today.ToLongDateString();

            StringBuilder sbMeetingInfo = new StringBuilder();
            sbMeetingInfo.AppendFormat("\n{0}", strMeetingTitle);
            sbMeetingInfo.AppendFormat("\n{0}", strLocation);
            sbMeetingInfo.AppendFormat("\n{0}", strDate);
            sbMeetingInfo.Append("\n");

            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = sbMeetingInfo.ToString();
            // Centring skips the leading and trailing line breaks: start one past the insert,
            // length two shorter. With "Meeting Title" (13), "Company Name" (12) and a
            // 20-character date, the block is 49 characters. The 47 selected run from the title to
            // the end of the date.
            txtctrl.Selection.Start = intTextPosition + 1;
            txtctrl.Selection.Length = sbMeetingInfo.Length - 2;
            txtctrl.Selection.ParagraphFormat.Alignment =
                HorizontalAlignment.Center;

            txtctrl.InputPosition = new InputPosition(intOriginalPosition);

        }
	}
}
