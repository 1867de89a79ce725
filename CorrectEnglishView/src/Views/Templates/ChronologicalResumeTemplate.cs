/*
 * Builds a chronological resume skeleton at the caret one block at a time, formatting each block
 * right after it is inserted. A running position, intTextPos, starts at the caret and grows by
 * each block's string length, so every insert lands directly after the one before. WriteHeading
 * joins the same chain: it writes a bold, unindented section title and returns the advanced
 * position. Body blocks are right-aligned with a one-inch left indent, and each block sets its own
 * bold or italic. At the end the indent is reset at the final position and the caret goes back to
 * where insertion started.
 */
using System.Collections.Generic;

namespace VelteVel.Views.Templates
{
	public class ChronologicalResumeTemplate : TemplateBase
	{
		public ChronologicalResumeTemplate()
		{
			m_strName = "Chronological Resume";
			m_strDescription = "The Chronological Resume Template provides a general structure and format for developing a well-organized resume. All of the necessary information is defined for you to fill in. Copy and paste the fields as many times as you have entries. Use with the Resume instructional module to create an ffective resume.";
		}

		public override void PerformTask(TXTextControl.TextControl txtctrl)
		{
			base.PerformTask(txtctrl);

			// storedPos keeps the starting caret for the final restore, and intTextPos is the
			// moving insert point; only intTextPos is advanced.
			int storedPos = txtctrl.InputPosition.TextPosition; // store input position...
			int intTextPos = txtctrl.InputPosition.TextPosition;
			float selectedFontSize = txtctrl.Selection.FontSize;
			
			bool pageBreak = false;

			string strContactName = "[Full Name]\n";
			string strContactAddrCityStZip = "[Street Address]\n[City/Town, ST/Province] [Zip or Postal code]\n";
			string strContactPhone = "[contact phone number]\n";
			string strContactEmail = "[contact e-mail address]\n";
			string strProfObjectives = "[Brief list of professional objectives]\n";			
			string strEdu = 
			    "[Most recent school attended]. [Degree earned], [Date]\n" +
				"[Additional information: minors, honors, theses, dissertations]\n";
					
			// author info			
			if (pageBreak) // multiple documents in one. Insert into its own page
			{
				txtctrl.Selection.Start = intTextPos;
				txtctrl.Selection.Text = "\f";
				intTextPos = txtctrl.InputPosition.TextPosition; 
			}

			// The contact lines are joined so they are inserted and formatted as one right-aligned
			// block; the address already ends in a newline, so the added "\n\n" leaves two empty
			// lines before the phone number.
			string strIntro = strContactName +
							   strContactAddrCityStZip + "\n\n" +
							   strContactPhone +
							   strContactEmail;

			txtctrl.Selection.Start = intTextPos;
			// The selection length is cleared first, so this insert keeps the existing text
			// rather than replacing any of it.
			txtctrl.Selection.Length = 0;
			txtctrl.Selection.Text = strIntro; // insert name and address information

			txtctrl.Selection.Start = intTextPos;
			// Formatting reaches only the new text by reselecting from the insert point for
			// exactly the length of the string just written.
			txtctrl.Selection.Length = strIntro.Length;
			txtctrl.Selection.Bold = false;
			txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
			// Every later Start depends on this sum: if a block's text changes, the advance must
			// still use that block's exact length, or later blocks land inside or before it; for
			// example, a 40-character block inserted at 100 moves the next insert to 140.
			intTextPos += strIntro.Length;

			// professional objectives
			intTextPos = WriteHeading("Objectives\n", intTextPos, txtctrl);

			// The objectives line already ends in a newline, so the two extra newlines leave two
			// empty lines before the next heading.
			strProfObjectives += "\n\n";

			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Text = strProfObjectives; // insert professional objectives
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Length = strProfObjectives.Length;
			txtctrl.Selection.Bold = false;
			// The indent is one inch converted by Utility.InchesToTwips, and the cast to int drops
			// any fractional part.
			txtctrl.Selection.ParagraphFormat.LeftIndent = (int)Utility.InchesToTwips(1);
			txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
			intTextPos += strProfObjectives.Length;

			// education
			intTextPos = WriteHeading("Education\n", intTextPos, txtctrl); // write heading

			// The education placeholder is inserted twice to give two entries; this first copy
			// gains one newline, which leaves one blank line after it.
			strEdu += "\n";
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Text = strEdu; 
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Length = strEdu.Length;
			txtctrl.Selection.Bold = false;
			txtctrl.Selection.ParagraphFormat.LeftIndent = (int)Utility.InchesToTwips(1);
			txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
			intTextPos += strEdu.Length;

			// Appending to the same string means the second copy carries the earlier newline plus
			// two more, ending in four newlines, so three empty lines come before the Work
			// Experience heading.
			strEdu += "\n\n";
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Text = strEdu; 
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Length = strEdu.Length;
			txtctrl.Selection.Bold = false;
			txtctrl.Selection.ParagraphFormat.LeftIndent = (int)Utility.InchesToTwips(1);
			txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
			intTextPos += strEdu.Length;

			// work experience
			intTextPos = WriteHeading("Work Experience\n", intTextPos, txtctrl);

			// Each work entry takes four inserts: a bold name line, the italic position, plain
			// dates on the same line, and plain responsibilities.
			string strEmplName = "Name of Employee\n";
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Text = strEmplName;
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Length = strEmplName.Length;
			txtctrl.Selection.Bold = true;
			txtctrl.Selection.ParagraphFormat.LeftIndent = (int)Utility.InchesToTwips(1);
			txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
			intTextPos += strEmplName.Length;

			// The position text has no newline, so the dates block that follows continues this
			// line.
			string strEmplPos = "[Position held]";
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Text = strEmplPos; // write employee position
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Length = strEmplPos.Length;
			txtctrl.Selection.Bold = false;
			// Italic is set only on this range; the next two blocks clear it explicitly so it
			// stops at the position text.
			txtctrl.Selection.Italic = true;
			txtctrl.Selection.ParagraphFormat.LeftIndent = (int)Utility.InchesToTwips(1);
			txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
			intTextPos += strEmplPos.Length;

			string strEmplDates = " - [date started-date ended]\n";
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Text = strEmplDates; // write employee dates
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Length = strEmplDates.Length;
			txtctrl.Selection.Bold = false;
			txtctrl.Selection.Italic = false;
			txtctrl.Selection.ParagraphFormat.LeftIndent = (int)Utility.InchesToTwips(1);
			txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
			intTextPos += strEmplDates.Length;

			// The two trailing newlines leave a blank line before the second work entry.
			string strEmplResp = "[Brief description of responsibilities]\n\n";
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Text = strEmplResp; // write employee responsibilities
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Length = strEmplResp.Length;
			txtctrl.Selection.Bold = false;
			txtctrl.Selection.Italic = false;
			txtctrl.Selection.ParagraphFormat.LeftIndent = (int)Utility.InchesToTwips(1);
			txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
			intTextPos += strEmplResp.Length;

			// The second work entry repeats the first. Its only difference is the responsibilities
			// text, which ends in three newlines and leaves two empty lines before the Skills
			// heading.
			strEmplName = "Name of Employee\n";
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Text = strEmplName;
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Length = strEmplName.Length;
			txtctrl.Selection.Bold = true;
			txtctrl.Selection.ParagraphFormat.LeftIndent = (int)Utility.InchesToTwips(1);
			txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
			intTextPos += strEmplName.Length;

			strEmplPos = "[Position held]";
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Text = strEmplPos; // write employee position
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Length = strEmplPos.Length;
			txtctrl.Selection.Bold = false;
			txtctrl.Selection.Italic = true;
			txtctrl.Selection.ParagraphFormat.LeftIndent = (int)Utility.InchesToTwips(1);
			txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
			intTextPos += strEmplPos.Length;

			strEmplDates = " - [date started-date ended]\n";
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Text = strEmplDates; // write employee dates
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Length = strEmplDates.Length;
			txtctrl.Selection.Bold = false;
			txtctrl.Selection.Italic = false;
			txtctrl.Selection.ParagraphFormat.LeftIndent = (int)Utility.InchesToTwips(1);
			txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
			intTextPos += strEmplDates.Length;

			strEmplResp = "[Brief description of responsibilities]\n\n\n";
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Text = strEmplResp; // write employee responsibilities
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Length = strEmplResp.Length;
			txtctrl.Selection.Bold = false;
			txtctrl.Selection.Italic = false;
			txtctrl.Selection.ParagraphFormat.LeftIndent = (int)Utility.InchesToTwips(1);
			txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
			intTextPos += strEmplResp.Length;

			// skills and abilities
			intTextPos = WriteHeading("Skills\n", intTextPos, txtctrl); // write heading

			string strSkills = "[List of professional skills, competencies, and certifications: language fluency, computer proficiency, accreditations, etc.]\n\n\n";
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Text = strSkills; // write skills
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Length = strSkills.Length;
			txtctrl.Selection.Bold = false;
			txtctrl.Selection.ParagraphFormat.LeftIndent = (int)Utility.InchesToTwips(1);
			txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
			intTextPos += strSkills.Length;

			// references
			intTextPos = WriteHeading("References\n", intTextPos, txtctrl);

			// The two reference blocks hold the same placeholder text, and each ends with a blank
			// line.
			string strRefs = "[Full name], [Profession/Personal relationship]\n[Address line 1]\n[Address line 2]\n\n";
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Text = strRefs; // write first reference
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Length = strRefs.Length;
			txtctrl.Selection.Bold = false;
			txtctrl.Selection.ParagraphFormat.LeftIndent = (int)Utility.InchesToTwips(1);
			txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
			intTextPos += strRefs.Length;

			strRefs = "[Full name], [Profession/Personal relationship]\n[Address line 1]\n[Address line 2]\n\n";
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Text = strRefs; // write second reference
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Length = strRefs.Length;
			txtctrl.Selection.Bold = false;
			txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
			intTextPos += strRefs.Length;

			// ensure the paragraph formatting is back at zero
			txtctrl.Selection.Start = intTextPos;
			// A one-character range at the position after the last block reaches that paragraph,
			// so its paragraph format can be set.
			txtctrl.Selection.Length = 1;
			txtctrl.Selection.ParagraphFormat.LeftIndent = (int)Utility.InchesToTwips(1);
			txtctrl.Selection.ParagraphFormat.LeftIndent = 0;

			// storedPos is the start of the inserted resume, so the caret ends at its top rather
			// than after it.
			txtctrl.InputPosition = new TXTextControl.InputPosition( storedPos ); // restore input position			
		}

		/// <summary>
		/// This overload writes a heading with justified alignment; every heading in PerformTask
		/// goes through it.
		/// </summary>
		int WriteHeading(string strTitle, int intTextPos, TXTextControl.TextControl txtctrl)
		{
			return WriteHeading(strTitle, intTextPos, txtctrl, TXTextControl.HorizontalAlignment.Justify);
		}

		/// <summary>
		/// Inserts strTitle at intTextPos, reselects it, then sets bold on, italic off, zero indent
		/// and the given alignment, which overrides what the body blocks set. It returns intTextPos
		/// plus the title length; for example, "Objectives\n" written at 100 returns 111.
		/// </summary>
		int WriteHeading(string strTitle, int intTextPos, TXTextControl.TextControl txtctrl, TXTextControl.HorizontalAlignment alignment)
		{	
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Text = strTitle;
			txtctrl.Selection.Start = intTextPos;
			txtctrl.Selection.Length = strTitle.Length;
			txtctrl.Selection.Bold = true;
			txtctrl.Selection.Italic = false;
			txtctrl.Selection.ParagraphFormat.LeftIndent = 0;
			txtctrl.Selection.ParagraphFormat.Alignment = alignment;
			return intTextPos += strTitle.Length;
		}
	}
}
