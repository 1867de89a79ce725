/*
 * Inserts a fill-in-the-blanks curriculum vitae into a TX Text Control editor at the caret, one
 * block of placeholder text at a time. PerformTask keeps a running text position: each block is
 * written through the selection at that position, then reselected to set bold, italic, size,
 * spacing and alignment, and the position is moved past the block by its length. Section titles go
 * through WriteHeading, which does the same for a centred, coloured heading and returns the
 * advanced position. Every step starts from the position left by the one before, so blocks must be
 * written in order and each length added must equal the characters actually inserted. When all
 * sections are written the caret is moved back to where the template began.
 */
using System.Drawing;
using TXTextControl;

namespace VelteVel.Views.Templates
{
    public class CVTemplate : TemplateBase
    {
        #region Constructors
        /// <summary>
        /// Only sets the inherited name and description strings; nothing is written to a document
        /// until PerformTask runs.
        /// </summary>
        public CVTemplate()
        {
            m_strName = "CV";
            m_strDescription = "Template provides a general structure and format for developing your CV without guidebooks and manuals. All of the necessary information is defined for you to fill in. Copy and paste the entry fields as many times as you have entries. Use with the CV instructional module to create a dynamic, effective CV.";
        }
        #endregion

        #region Methods

        /// <summary>
        /// Builds the whole CV at the caret after the base PerformTask has run. Every insertion
        /// happens at intTextPosition, which starts at the caret and moves on by each string's
        /// length or by the value WriteHeading returns. The starting caret position is kept
        /// separately in intOriginalPos so it can be restored at the end.
        /// </summary>
        public override void PerformTask(TXTextControl.TextControl txtctrl)
        {
            base.PerformTask (txtctrl);

            int intOriginalPos =txtctrl.InputPosition.TextPosition;
            int intTextPosition = txtctrl.InputPosition.TextPosition;

            // Font size at the caret before anything is written. It is put back after the name
            // block so the address lines do not keep the larger name size.
            int originalFontSize = txtctrl.Selection.FontSize;

            string strTitle;
            string strIdentity;
            string strArea;
            string strEducation;
            string strBooks;

            string strArticles;
            string strArticles2;
            string strConferences;

            string strOrganization;

            string strSkills;

            bool blnFlag = false;

            //Check to see if a page break is needed
            if (blnFlag == true)
            {
                //Write the page break
                txtctrl.Selection.Start = intTextPosition;
                txtctrl.Selection.Text = "\f";

                intTextPosition = txtctrl.InputPosition.TextPosition;
            }

            //Write the title
            intTextPosition = WriteHeading("Curriculum Vitae\n", intTextPosition, txtctrl);
            
            //Write the contact information
            strTitle = "\n\n[Full Name]" + "\n\n";

            // Five address and contact placeholder lines. The last line break ends the e-mail
            // line, and the two after it leave blank lines before the next heading.
            strIdentity = "[Street Address]" + "\n" +
                "[Address line 2]" + "\n" +
                "[Address line 3]" + "\n" +
                "[Contact Phone #]" + "\n" +
                "[Contact e-mail]" + "\n" +
                "\n\n";

            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = 0;
            // Collapsing the selection and setting the size before writing lets the inserted name
            // take the larger size. TX Text Control sizes are in twips, so 280 is 14 pt.
            txtctrl.Selection.FontSize = 280;
            txtctrl.Selection.Text = strTitle;
            // After insertion the whole name block, surrounding line breaks included, is
            // reselected by start and length and made bold.
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strTitle.Length;
            txtctrl.Selection.Bold = true;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            // strTitle is two line breaks, the 11-character "[Full Name]" and two more line
            // breaks. The position therefore moves on by 15, to just past the block.
            intTextPosition += strTitle.Length;

            // The selection is collapsed just after the title. Resetting bold
            // and size here means the address block inserted next is written plain at the original
            // size.
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = 0;
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.FontSize = originalFontSize;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;

            // Written at the collapsed selection, so it takes the plain, original-size formatting
            // just set. The position then moves past all of it, trailing blank lines included.
            txtctrl.Selection.Text = strIdentity;
            intTextPosition += strIdentity.Length;

            //Write heading
            intTextPosition = WriteHeading("Areas of Specialty\n", intTextPosition, txtctrl);

            //write the contents
            strArea = "[list research and professional interests and strengths]" +"\n\n\n";

            // Same steps as every content block below: insert at the tracked position, then
            // reselect exactly the inserted characters by start and length. Next the formatting is
            // set, and finally the length is added to the position. Bold is cleared so the block
            // does not share the heading's bold.
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strArea;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strArea.Length;
            txtctrl.Selection.Bold = false;
            // TX Text Control line spacing is a percentage, so 100 is single spacing.
            txtctrl.Selection.ParagraphFormat.LineSpacing = 100;
            // WriteHeading centres its paragraph, so each content block sets left alignment on
            // itself rather than relying on what came before.
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;

            intTextPosition += strArea.Length;

            //Str for education
            strEducation = "[School name]. [Degree awarded]"+", [date]" +
                "\n\t[Additional information: minors, honors, theses," +
                " dissertation]";

            //Write the heading
            intTextPosition = WriteHeading("Education\n", intTextPosition, 
                txtctrl);

            // Wrapped after the heading is written. The heading already ends in a line break, so
            // the leading break leaves a blank line under it, and the trailing one ends the entry.
            strEducation = "\n" + strEducation + "\n";

            //Write the content
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strEducation;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strEducation.Length;
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strEducation.Length;

            // The same entry is written a second time with two more line breaks, giving two
            // placeholder entries followed by blank space. It is this longer string's length that
            // is added to the position.
            strEducation = strEducation + "\n\n";
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strEducation;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strEducation.Length;
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strEducation.Length;

            //Write employment heading
            intTextPosition = WriteHeading("Employment History\n", 
                intTextPosition, txtctrl);
            // Optional italic subsection label. It starts with a line break, which leaves a blank
            // line under the heading.
            string strEmployment = "\n[Subsection heading, if applicable; "+
                "e.g., Teaching experience, Research experience]" + "\n";

            //Write content
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strEmployment;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strEmployment.Length;
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.Italic = true;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strEmployment.Length;

            // Employer name is bold. Italic is cleared explicitly because the label just before it
            // was made italic.
            strEmployment = "[Name of Employer]"+"\n";

            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strEmployment;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strEmployment.Length;
            txtctrl.Selection.Bold = true;
            txtctrl.Selection.Italic = false;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strEmployment.Length;

            // No line break here, so the italic position and the plain date range written next
            // share one line.
            strEmployment = "[Position held]";
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strEmployment;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strEmployment.Length;
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.Italic = true;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strEmployment.Length;

            strEmployment = " - [date started-date ended]"+"\n";
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strEmployment;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strEmployment.Length;
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.Italic = false;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strEmployment.Length;

            // Ends the first employment entry with a blank line. The next four blocks repeat
            // employer, position, dates and description once more. The last description ends in
            // three line breaks, which leave space before the Books heading.
            strEmployment = "[Brief description of responsibilities]"+ "\n\n";
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strEmployment;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strEmployment.Length;
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.Italic = false;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strEmployment.Length;

            strEmployment = "[Name of Employer]"+"\n";
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strEmployment;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strEmployment.Length;
            txtctrl.Selection.Bold = true;
            txtctrl.Selection.Italic = false;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strEmployment.Length;

            strEmployment = "[Position held]";
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strEmployment;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strEmployment.Length;
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.Italic = true;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strEmployment.Length;

            strEmployment = " - [date started-date ended]"+"\n";
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strEmployment;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strEmployment.Length;
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.Italic = false;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strEmployment.Length;

            strEmployment = "[Brief description of responsibilities]"+ "\n\n\n";
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strEmployment;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strEmployment.Length;
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.Italic = false;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strEmployment.Length;

            //Write publications' heading
            intTextPosition = WriteHeading("Books\n", intTextPosition, txtctrl);

            //write the content
            strBooks = "[Bibliographic entries based on appropriate "+
                "documentation style]" + "\n";

            // Books entries are set to single spacing like the other bibliography blocks.
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strBooks;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strBooks.Length;
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.ParagraphFormat.LineSpacing = 100;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strBooks.Length;

            //Write subheading
            intTextPosition = WriteHeading("Other publications\n", intTextPosition, 
                txtctrl);

            // The label and its entries are kept in strArticles and strArticles2 because both are
            // written twice, giving two subsections under Other publications.
            strArticles = "[Subsection heading, if applicable; e.g., Journal "+
                "Articles, Reviews]" + "\n";
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strArticles;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strArticles.Length;
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.Italic = true;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strArticles.Length;

            strArticles2 = "[Bibliographic entries based on appropriate "+
                "documentation style; single-spaced]"+ "\n\n\n";

            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strArticles2;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strArticles2.Length;
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.Italic = false;
            txtctrl.Selection.ParagraphFormat.LineSpacing = 100;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strArticles2.Length;

            //Write subheading
            txtctrl.Selection.Start = intTextPosition;
            // Second copy of the italic label, placed right after the first subsection's entries.
            txtctrl.Selection.Text = strArticles;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strArticles.Length;
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.Italic = true;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strArticles.Length;

            //write content
            txtctrl.Selection.Start = intTextPosition;
            // Second copy of the single-spaced entries; its three trailing line breaks leave space
            // before the next heading.
            txtctrl.Selection.Text = strArticles2;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strArticles2.Length;
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.Italic = false;
            txtctrl.Selection.ParagraphFormat.LineSpacing = 100;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strArticles2.Length;

            //Write Heading
            intTextPosition = WriteHeading("Conferences and Presentations\n", 
                intTextPosition, txtctrl);

            //write content
            strConferences = "[Name, I.] [Title of Presentation]. Paper "+
                "presented at [Name of Conference] in [City, State/Country] "+
                "([Date])\n";

            // Conference citations are written in italic.
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strConferences;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strConferences.Length;
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.Italic = true;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strConferences.Length;

            // Repeats the same citation with two added line breaks. This gives two entries and
            // blank space before the Organizations heading.
            strConferences = strConferences + "\n\n";
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strConferences;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strConferences.Length;
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.Italic = true;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strConferences.Length;

            //Write heading
            intTextPosition = WriteHeading("Organizations\n", intTextPosition, 
                txtctrl);

            //write content
            strOrganization = "\n[List organizations participated in, positions"+
                " held, and date ranges of participation.]" + "\n\n\n";

            // The leading line break leaves a blank line under the heading; the three trailing
            // ones separate this section from Skills.
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strOrganization;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strOrganization.Length;
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.Italic = false;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strOrganization.Length;

            //Write heading
            intTextPosition = WriteHeading("Skills\n", intTextPosition, txtctrl);

            //write content
            strSkills = "\n[List special skills and competencies, such as "+
                "language fluency, computer programs, and professional "+
                "certifications]" + "\n\n";

            // Last content block; its formatting is set the same way as the blocks above.
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Text = strSkills;
            txtctrl.Selection.Start = intTextPosition;
            txtctrl.Selection.Length = strSkills.Length;
            txtctrl.Selection.Bold = false;
            txtctrl.Selection.Italic = false;
            txtctrl.Selection.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            intTextPosition += strSkills.Length;

            // The caret goes back to where the template started, which is now the beginning of the
            // inserted CV rather than its end.
            txtctrl.InputPosition = new InputPosition(intOriginalPos);
        }

        /// <summary>
        /// Inserts a section title at intTextPos, makes it bold, non-italic, accent-coloured and
        /// centred, and returns the position just past it. Every title passed in ends with a line
        /// break, so the centring applies to the heading's own paragraph. For example, "Books\n"
        /// written at position 500 returns 506.
        /// </summary>
        private int WriteHeading(string strTitle, int intTextPos, 
            TXTextControl.TextControl txtctrl)
        {
            //Write the heading lines
            txtctrl.Selection.Start = intTextPos;
            txtctrl.Selection.Text = strTitle;
            txtctrl.Selection.Start = intTextPos;
            txtctrl.Selection.Length = strTitle.Length;
            txtctrl.Selection.Bold = true;
            txtctrl.Selection.Italic = false;

            //Line Accent
            Color originalColor = txtctrl.Selection.ForeColor;
            // The colour in effect on the heading is saved first so it can be put back on the
            // following character.
            txtctrl.Selection.ForeColor = Color.FromArgb(155, 45, 31);
            txtctrl.Selection.ParagraphFormat.Alignment =
                HorizontalAlignment.Center;
            // Selects the single character right after the heading and restores the saved colour
            // on it, which keeps the accent on the heading alone.
            txtctrl.Selection.Start = intTextPos + strTitle.Length;
            txtctrl.Selection.Length = 1;
            txtctrl.Selection.ForeColor = originalColor;

            // Returns the start position plus the title length. The parameter is reassigned, but
            // only the returned value reaches the caller.
            return intTextPos = intTextPos + strTitle.Length;
        }
        #endregion
    }
}
