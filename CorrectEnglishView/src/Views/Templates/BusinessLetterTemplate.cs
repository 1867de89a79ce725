/*
 * Inserts a plain-text business letter skeleton at the caret: recipient address, today's date,
 * salutation, body placeholders and signature block. PerformTask runs the base task first, builds
 * the whole letter in one StringBuilder, inserts it in one write, left-aligns the inserted range
 * with no indent, then puts the caret back where the insertion began.
 */
using System;
using System.Text;

namespace VelteVel.Views.Templates
{
	public class BusinessLetterTemplate : TemplateBase
	{
		public BusinessLetterTemplate()
		{
			m_strName = "Business Letter";
			m_strDescription = "The Business Letter Template shows you how to properly format a professional business letter, from the inside address to an appropriate signature.";
		}

		public override void PerformTask(TXTextControl.TextControl txtctrl)
		{
			base.PerformTask(txtctrl);
			
			int storedPos = txtctrl.InputPosition.TextPosition; // store input position...

			int intTextPos = txtctrl.InputPosition.TextPosition; // store new input position..

			string strRecipientName = "[Recipient Name]";
			string strStreet = "[Street Address]";
			string strCityStateZip = "[City/town], [ST] [Zip Code]";
			// ToShortDateString uses the current culture, so the order and separators of the date
			// depend on the machine's settings.
			string strDate = DateTime.Today.ToShortDateString();

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.AppendFormat("{0}\n", strRecipientName);
			sb.AppendFormat("{0}\n", strStreet);
			sb.AppendFormat("{0}\n", strCityStateZip);			
			sb.AppendFormat("\n\n{0}\n", strDate);
			sb.Append("\n\nDear [Recipient],\n");
			sb.Append("[Introduction]\n");
			sb.Append("[Body Paragraph(s)]\n");
			sb.Append("[Close]\n");
			sb.Append("\n\nSincerely, \n" );
			sb.Append("[Your Name]\n");
			sb.Append( "\n[Position]\n");
			sb.Append("[Affiliate organization]\n");
			sb.Append("[Contact Phone and/or Address]\n");

			txtctrl.Selection.Start = intTextPos; // select area at new input position		
			txtctrl.Selection.Text = sb.ToString(); // insert information
			// Formatting applies to the inserted range, reselected by its length.
			txtctrl.Selection.Start = intTextPos;
			// The range is the builder's length, one position per character, so it covers exactly
			// the letter; for example, the first line "[Recipient Name]\n" alone is 17 characters.
			txtctrl.Selection.Length = sb.Length;
			txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Left; 
			txtctrl.Selection.ParagraphFormat.LeftIndent = 0;
	
			
			txtctrl.InputPosition = new TXTextControl.InputPosition(storedPos); // retore input position
		}
	}
}
