/*
 * Inserts a cover letter skeleton at the caret in two blocks: first the sender's contact details,
 * then the recipient address, date, salutation, body placeholders, closing and enclosure line.
 * Each block is built in a StringBuilder, inserted at the running position intTextPos, reselected
 * by its length and formatted. The first block is justified and the second left-aligned, and both
 * get line spacing 100. The position advances by the first block's length so the second follows it
 * directly, and the caret is then returned to the starting point.
 */
using System;
using System.Text;

namespace VelteVel.Views.Templates
{
	public class CoverLetterTemplate : TemplateBase
	{
		public CoverLetterTemplate()
		{
			m_strName = "Cover Letter";
			m_strDescription = "The Cover Letter Template helps you format and write a compelling cover letter for job applications without being scripted. When used with the Cover Letter Writing & Revision  instruction, the result is a personal cover letter that is professionally formatted and organized.";			
		}

		public override void PerformTask(TXTextControl.TextControl txtctrl)
		{
			base.PerformTask(txtctrl);
			
			int storedPos = txtctrl.InputPosition.TextPosition; // store input position...
			int intTextPos = txtctrl.InputPosition.TextPosition;
			
			// author info
			string strContactName = "[Your Name]";
			string strContactAddr = "[Address line 1]";
			string strContactAddrCityStZip = "[Address line 2]";
			string strContactPhone = "[Contact phone number]";
			string strContactEmail = "[Contact e-mail address]";
			string strRecipientName = "[Recipient Name]";
			string strDate = DateTime.Today.ToShortDateString();
					
			System.Text.StringBuilder sbIntro = new System.Text.StringBuilder();
			sbIntro.AppendFormat("{0}\n", strContactName);
			sbIntro.AppendFormat("{0}\n", strContactAddr);
			sbIntro.AppendFormat("{0}\n", strContactAddrCityStZip);			
			sbIntro.AppendFormat("\n{0}\n", strContactPhone);
			sbIntro.AppendFormat("{0}\n", strContactEmail);

			txtctrl.Selection.Start = intTextPos; // select area at new input position		
			txtctrl.Selection.Text = sbIntro.ToString(); // insert contact information

			
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Length = sbIntro.Length;
			txtctrl.Selection.ParagraphFormat.LineSpacing = 100;
			txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Justify;
			
			// Without this advance the body would be inserted at the same point, ahead of the
			// contact block; for example, a 90-character contact block at 10 puts the body at 100.
			intTextPos += sbIntro.Length; // advance input pos to account for inserted text

			System.Text.StringBuilder sbBody = new System.Text.StringBuilder();
			sbBody.AppendFormat("\n{0}\n", strRecipientName);
			// The recipient address reuses the same two address placeholders as the sender's
			// block.
			sbBody.AppendFormat("{0}\n", strContactAddr);
			sbBody.AppendFormat("{0}\n", strContactAddrCityStZip);			
			sbBody.AppendFormat("\n{0}\n", strDate);
			sbBody.Append("\nDear [Name of Recipient (specific if possible)],\n");
			sbBody.Append("\n[Statement of interest in specific position]. [Statement of personal qualification or other interesting 'hook'].\n");
			sbBody.Append("\n[Body Paragraph(s) that highlight relevant aspects of your experience and relate to the qualifications specified in the job posting.]\n");
			sbBody.Append("\n[Closing paragraph states what you expect the next point of contact to be and thanks the reader]\n");
			sbBody.Append("\nSincerely, \n" );
			sbBody.Append("[Your Name]\n");
			sbBody.Append("\n\nEnclosure: resume\n");

			txtctrl.Selection.Start = intTextPos; // select area at new input position		
			txtctrl.Selection.Text = sbBody.ToString(); // insert address and date information

			
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Length = sbBody.Length;
			// The same line spacing is set on both blocks so the two parts of the letter match.
			txtctrl.Selection.ParagraphFormat.LineSpacing = 100;
			txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
						
			// storedPos is where the contact block starts, so the caret ends at the top of the
			// letter.
			txtctrl.InputPosition = new TXTextControl.InputPosition(storedPos); // retore input position			
		}
	}
}
