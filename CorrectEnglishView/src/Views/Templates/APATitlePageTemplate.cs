/*
 * Inserts an APA-style title page with placeholder title, author and affiliation lines at the
 * caret chosen by the base insertion dialog, which defaults to the first page. PerformTask first
 * makes sure an "APA Text" paragraph style is available. If the document lacks it, the style is
 * added from the StyleFactory defaults and StyleUpdated is flagged. The block is written ahead of
 * a page break and centred, and the caret is put back where it stood after the base dialog moved
 * it.
 */
namespace VelteVel.Views.Templates
{
	using System;
    using System.Text;
    using TXTextControl;

    public class APATitlePageTemplate : TemplateBase
    {

        public APATitlePageTemplate()
		{
            this.m_strName = "APA Title page";
            this.m_strDescription = "The APA Title Page Template shows you exactly where to place yourdocument information according to the APA fifth edition (American Psychological Association 2001). Your title pages will be perfectly formatted and include all necessary information.";
            this.m_DefaultTemplatePosition = TemplateInsertionPosition.FirstPage;
        }
        public override void PerformTask(TXTextControl.TextControl txtctrl)
        {
            // This runs first so the caret reflects the chosen insertion position before it is
            // captured below.
            base.PerformTask(txtctrl);
            string strTitle = "Title: SubTitle";
            string strAuthorName = "Author Name";
            string strAffiliation = "Author Affiliation (School, organization, department, course, advisor, etc.";
            string sAPATextStyle = "APA Text";
            bool sAPAStyleExists = false;
            foreach (ParagraphStyle ps in txtctrl.ParagraphStyles)
            {
                if (ps.Name == sAPATextStyle)
                {
                    txtctrl.Selection.FormattingStyle = ps.Name;
                    sAPAStyleExists = true;
                    break;
                }
            }
                
            // If StyleFactory has no "APA Text" style either, the flag stays false and the block
            // is only centred, not styled.
            if (!sAPAStyleExists)
            {
                StyleFactory sf = StyleFactory.CreateInstance();
                ParagraphStyle[] pss = sf.GetDefaultStylesForAPA(txtctrl);
                for (int i = 0; i < pss.Length; i++)
                {
                    ParagraphStyle ps = pss[i];
                    if (ps.Name == sAPATextStyle)
                    {
                        txtctrl.ParagraphStyles.Add(ps);
                        sAPAStyleExists = true;
                        this.m_blnStyleUpdated = true;
                        break;
                    }
                }

            }
            StringBuilder strTitlePage = new StringBuilder();
            strTitlePage.AppendFormat("\n{0}\n", strTitle);
            strTitlePage.AppendFormat("\n{0}\n", strAuthorName);
            strTitlePage.AppendFormat("\n{0}", strAffiliation);

            int position = txtctrl.InputPosition.TextPosition;
            
            int pos_after_title = txtctrl.InputPosition.TextPosition;
            txtctrl.Selection.Length = 0;
            // A page break is added only when the document already holds non-whitespace text, so
            // an empty document gets no break.
            if (txtctrl.Text.Trim().Length != 0)
            {
                txtctrl.Selection.Text = "\f";
            }
            
            string strNewLine = "\n";
            // Eight more newlines on top of the first give nine line breaks, which push the title
            // block down the page.
            for(int i=0;i<8;i++)
            {
                strNewLine += "\n";
            }
            // Inserting at the original start again puts the title block in front of the page
            // break just typed, so existing content follows the break.
            txtctrl.Selection.Start = pos_after_title;
            txtctrl.Selection.Text = strNewLine+strTitlePage.ToString();

            txtctrl.Selection.Start = pos_after_title;
            txtctrl.Selection.Length = strTitlePage.Length;
            if (sAPAStyleExists)
            {
                txtctrl.Selection.FormattingStyle = sAPATextStyle;
            }
            txtctrl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;


            txtctrl.InputPosition = new InputPosition(position);
        }
    }
}
