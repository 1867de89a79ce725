/*
 * Inserts an MLA-style title page at the caret: a centred title block followed by right-aligned
 * author, course, instructor and date lines. Before writing, it looks for a paragraph style named
 * "MLA Text" among the control's styles. If that style is missing, it adds the matching one from
 * StyleFactory's MLA defaults. When the style is available, it is applied to both blocks. If the
 * document already holds non-blank text, a form feed is written at the caret and the title page is
 * inserted in front of it. Existing text after the caret then starts on a new page. The caret is
 * restored at the end.
 */
using System;
using System.Text;
using TXTextControl;

namespace VelteVel.Views.Templates
{
	public class MLATitlePageTemplate : TemplateBase
	{
		public MLATitlePageTemplate()
		{
			m_strName = "MLA Title page";
            m_strDescription = "The MLA Title Page Template shows you exactly where to place your document information according to the MLA sixth edition (2003). Your title pages will be perfectly formatted and include all necessary information.";
            m_DefaultTemplatePosition = TemplateInsertionPosition.FirstPage;
		}
        public override void PerformTask(TXTextControl.TextControl txtctrl)
        {
            base.PerformTask(txtctrl);

            string strTitle = "[TITLE IN ALL CAPITALS]";
            string strAuthor = "Author Name";
            string strCourse = "Course Name or Number";
            string strInstructor = "Instructor Name";
            // Short date format of the current culture, so the written date depends on the
            // machine's regional settings.
            string strDate = DateTime.Today.ToShortDateString();

            // Check for existence of MLA Format Style
            string strFormatName = "MLA Text";
            bool blnStyleExists = false;

            foreach (TXTextControl.ParagraphStyle ps in
                txtctrl.ParagraphStyles)
            {
                if (ps.Name == strFormatName)
                {
                    // When the style already exists, it is applied to the selection immediately,
                    // as well as to both blocks later.
                    txtctrl.Selection.FormattingStyle = ps.Name;
                    blnStyleExists = true;
                    break;
                }
            }

            if (blnStyleExists == false)
            {
                StyleFactory sf = StyleFactory.CreateInstance();

                TXTextControl.ParagraphStyle[] pStyles = 
                    sf.GetDefaultStylesForMLA(txtctrl);

                for (int i = 0; i < pStyles.Length; i++)
                {
                    TXTextControl.ParagraphStyle ps = pStyles[i];

                    if (ps.Name == strFormatName)
                    {
                        txtctrl.ParagraphStyles.Add(ps);
                        blnStyleExists = true;

                        // Set only when the style had to be added to the control here, not when it
                        // was already present.
                        m_blnStyleUpdated = true;
                        break;
                    }
                }
            }

            // Five line breaks, the title between its own breaks, then five more: thirteen line
            // breaks in all. They push the title down the page and leave space before the author
            // lines.
            StringBuilder sbTitle = new StringBuilder();
            for (int i = 0; i < 5; i++)
            {
                sbTitle.Append("\n");
            }
            sbTitle.AppendFormat("\n{0}\n\n", strTitle);

            for (int i = 0; i < 5; i++)
            {
                sbTitle.Append("\n");
            }

            StringBuilder sbAuthorInfo = new StringBuilder();
            sbAuthorInfo.AppendFormat("\n{0}\n", strAuthor);
            sbAuthorInfo.AppendFormat("\n{0}", strCourse);
            sbAuthorInfo.AppendFormat("\n{0}", strInstructor);
            sbAuthorInfo.AppendFormat("\n{0}", strDate);
			
            int intCurrentPos = txtctrl.InputPosition.TextPosition;
		    int intOriginalPosition = txtctrl.InputPosition.TextPosition;
		    
		    txtctrl.Selection.Length = 0;
		    // Trim makes a document holding only spaces or line breaks count as empty, so no page
		    // break is added in that case.
		    if (txtctrl.Text.Trim().Length != 0 )
		    {
		        txtctrl.Selection.Text = "\f";
		    }

            // The title goes in at the original position, ahead of the form feed just written.
            txtctrl.Selection.Start = intOriginalPosition;
            txtctrl.Selection.Text = sbTitle.ToString();
            txtctrl.Selection.Start = intOriginalPosition;
            txtctrl.Selection.Length = sbTitle.Length;
            if (blnStyleExists == true)
            {
                txtctrl.Selection.FormattingStyle = strFormatName;
            }
            txtctrl.Selection.ParagraphFormat.Alignment =
                HorizontalAlignment.Center;
            // The author block is placed wherever the caret is after the title was selected and
            // formatted, not at a position computed from the title's length.
            intOriginalPosition = txtctrl.InputPosition.TextPosition;

            txtctrl.Selection.Start = intOriginalPosition;
            txtctrl.Selection.Text = sbAuthorInfo.ToString();
            txtctrl.Selection.Start = intOriginalPosition;
            txtctrl.Selection.Length = sbAuthorInfo.Length;
            if (blnStyleExists == true)
            {
                txtctrl.Selection.FormattingStyle = strFormatName;
            }
            txtctrl.Selection.ParagraphFormat.Alignment =
                HorizontalAlignment.Right;

            // Puts the caret back where it was before anything was inserted.
            txtctrl.InputPosition = new InputPosition(intCurrentPos);

        }

	}
}
