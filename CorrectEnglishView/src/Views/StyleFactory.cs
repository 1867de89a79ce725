/*
 * Builds the default paragraph style sets for four citation formats, each returned as a new
 * ParagraphStyle array whose slots run from title through headings to body text and block quote.
 * Every style uses Times New Roman with the same font size and line spacing. The sets differ in
 * which headings they have, in alignment, bold and italic, and in the indents of the text and
 * block quote styles. Those indents are computed from the given TextControl's current page
 * margins, so a set matches the margins at the time of the call and must be rebuilt if they
 * change. A single shared instance is handed out by CreateInstance.
 */
using TXTextControl;

namespace VelteVel.Views 
{
    /// <summary>
    /// Holds no state besides its one instance, so each method's result depends only on the
    /// TextControl passed in.
    /// </summary>
    public class StyleFactory 
    {
        /// <summary>
        /// Created once when the type is initialized; the private constructor keeps other code from
        /// making more.
        /// </summary>
        private static readonly StyleFactory m_Instance = new StyleFactory();

        private StyleFactory() 
        {

        }

        /// <summary>
        /// Despite the name, returns the same shared instance on every call.
        /// </summary>
        public static StyleFactory CreateInstance() 
        {
            return m_Instance;
        }

        /// <summary>
        /// Returns five styles in fixed order: title, heading 1, heading 3, text and block quote,
        /// at indexes 0 to 4; there is no heading 2 in this set. Any caller that picks a style by
        /// index depends on this order.
        /// </summary>
        public ParagraphStyle[] GetDefaultStylesForAPA(TXTextControl.TextControl txtctrl)
        {
            ParagraphStyle[] apaStyles = new ParagraphStyle[5];

            ParagraphStyle apaParaStyle;
            int iLeftIndent = 0;
            int iRightIndent = 0;
         
            // Title
            apaParaStyle = new ParagraphStyle("APA Title");
            // Font name, size and line spacing are the same values in every style this class
            // builds.
            apaParaStyle.FontName = "Times New Roman";
            apaParaStyle.FontSize = 240;
            apaParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Center;
            apaParaStyle.ParagraphFormat.LineSpacing = 200;
            apaStyles[0] = apaParaStyle;

            // Heading 1
            apaParaStyle = new ParagraphStyle("APA Heading 1");
            apaParaStyle.FontName = "Times New Roman";
            apaParaStyle.FontSize = 240;
            apaParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Center;
            apaParaStyle.ParagraphFormat.LineSpacing = 200;
            apaStyles[1] = apaParaStyle;

            // Heading 3
            apaParaStyle = new ParagraphStyle("APA Heading 3");
            apaParaStyle.FontName = "Times New Roman";
            apaParaStyle.FontSize = 240;
            // Heading 3 is the only italic style in the APA set and the only left-aligned heading.
            apaParaStyle.Italic = true;
            apaParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            apaParaStyle.ParagraphFormat.LineSpacing = 200;
            apaStyles[2] = apaParaStyle;

            // Text
            apaParaStyle = new ParagraphStyle("APA Text");
            apaParaStyle.FontName = "Times New Roman";
            apaParaStyle.FontSize = 240;
            apaParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            // PageMargins is treated as hundredths of an inch, turned into inches and then twips,
            // and subtracted from 1440 twips, one inch, so margin plus indent comes to one inch.
            // With a left margin of 75, 0.75 inch is 1080 twips and the indent is 1440 - 1080 =
            // 360.
            iLeftIndent = (1440 - (int)Utility.InchesToTwips(txtctrl.PageMargins.Left / 100f));
            // A margin of one inch or more gives zero or less; then no indent is set and the style
            // keeps its default.
            if (iLeftIndent > 0)
                apaParaStyle.ParagraphFormat.LeftIndent = iLeftIndent;
            iRightIndent = (1440 - (int)Utility.InchesToTwips(txtctrl.PageMargins.Right / 100f));
            if (iRightIndent > 0)
                apaParaStyle.ParagraphFormat.RightIndent = iRightIndent;
            apaParaStyle.ParagraphFormat.LineSpacing = 200;
            apaStyles[3] = apaParaStyle;

            // Block Quote
            apaParaStyle = new ParagraphStyle("APA Block quote");
            apaParaStyle.FontName = "Times New Roman";
            apaParaStyle.FontSize = 240;
            apaParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            // The APA block quote gets the same left and right indents as the APA text style;
            // nothing else sets it apart here.
            iLeftIndent = (1440 - (int)Utility.InchesToTwips(txtctrl.PageMargins.Left / 100f));
            if (iLeftIndent > 0)
                apaParaStyle.ParagraphFormat.LeftIndent = iLeftIndent;
            iRightIndent = (1440 - (int)Utility.InchesToTwips(txtctrl.PageMargins.Right / 100f));
            if (iRightIndent > 0)
                apaParaStyle.ParagraphFormat.RightIndent = iRightIndent;
            apaParaStyle.ParagraphFormat.LineSpacing = 200;
            apaStyles[4] = apaParaStyle;

            return apaStyles;
        }

        /// <summary>
        /// Returns four styles: title and heading 1 centred, then text and block quote
        /// left-aligned, at indexes 0 to 3.
        /// </summary>
        public ParagraphStyle[] GetDefaultStylesForMLA(TXTextControl.TextControl txtctrl)
        {
            ParagraphStyle[] mlaStyles = new ParagraphStyle[4];

            ParagraphStyle mlaParaStyle;
            int iLeftIndent = 0;
            int iRightIndent = 0;

            // Title
            mlaParaStyle = new ParagraphStyle("MLA Title");
            mlaParaStyle.FontName = "Times New Roman";
            mlaParaStyle.FontSize = 240;
            mlaParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Center;
            mlaParaStyle.ParagraphFormat.LineSpacing = 200;
            mlaStyles[0] = mlaParaStyle;

            // Heading 1
            mlaParaStyle = new ParagraphStyle("MLA Heading 1");
            mlaParaStyle.FontName = "Times New Roman";
            mlaParaStyle.FontSize = 240;
            mlaParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Center;
            mlaParaStyle.ParagraphFormat.LineSpacing = 200;
            mlaStyles[1] = mlaParaStyle;

            // Text
            mlaParaStyle = new ParagraphStyle("MLA Text");
            mlaParaStyle.FontName = "Times New Roman";
            mlaParaStyle.FontSize = 240;
            mlaParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            // Same one-inch rule as the APA text style, applied to both margins.
            iLeftIndent = (1440 - (int)Utility.InchesToTwips(txtctrl.PageMargins.Left / 100f));
            if (iLeftIndent > 0)
                mlaParaStyle.ParagraphFormat.LeftIndent = iLeftIndent;
            iRightIndent = (1440 - (int)Utility.InchesToTwips(txtctrl.PageMargins.Right / 100f));
            if (iRightIndent > 0)
                mlaParaStyle.ParagraphFormat.RightIndent = iRightIndent;
            mlaParaStyle.ParagraphFormat.LineSpacing = 200;
            mlaStyles[2] = mlaParaStyle;

            // Block Quote
            mlaParaStyle = new ParagraphStyle("MLA Block quote");
            mlaParaStyle.FontName = "Times New Roman";
            mlaParaStyle.FontSize = 240;
            mlaParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            // The MLA block quote takes only the left indent; its right edge stays at the default.
            iLeftIndent = (1440 - (int)Utility.InchesToTwips(txtctrl.PageMargins.Left / 100f));
            if (iLeftIndent > 0)
                mlaParaStyle.ParagraphFormat.LeftIndent = iLeftIndent;
            mlaParaStyle.ParagraphFormat.LineSpacing = 200;
            mlaStyles[3] = mlaParaStyle;

            return mlaStyles;
        }

        /// <summary>
        /// Returns seven styles: title, headings 1 to 4, text and block quote at indexes 0 to 6;
        /// only the title and heading 1 are centred.
        /// </summary>
        public ParagraphStyle[] GetDefaultStylesForCMS(TXTextControl.TextControl txtctrl)
        {
            ParagraphStyle[] cmsStyles = new ParagraphStyle[7];

            ParagraphStyle cmsParaStyle;
            int iLeftIndent = 0;
            int iRightIndent = 0;

            // Title
            cmsParaStyle = new ParagraphStyle("CMS Title");
            cmsParaStyle.FontName = "Times New Roman";
            cmsParaStyle.FontSize = 240;
            cmsParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Center;
            cmsParaStyle.ParagraphFormat.LineSpacing = 200;
            cmsStyles[0] = cmsParaStyle;

            // Heading 1
            cmsParaStyle = new ParagraphStyle("CMS Heading 1");
            cmsParaStyle.FontName = "Times New Roman";
            cmsParaStyle.FontSize = 240;
            cmsParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Center;
            cmsParaStyle.ParagraphFormat.LineSpacing = 200;
            cmsStyles[1] = cmsParaStyle;

            // Heading 2
            cmsParaStyle = new ParagraphStyle("CMS Heading 2");
            cmsParaStyle.FontName = "Times New Roman";
            cmsParaStyle.FontSize = 240;
            cmsParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            cmsParaStyle.ParagraphFormat.LineSpacing = 200;
            cmsStyles[2] = cmsParaStyle;

            // Heading 3
            cmsParaStyle = new ParagraphStyle("CMS Heading 3");
            cmsParaStyle.FontName = "Times New Roman";
            cmsParaStyle.FontSize = 240;
            cmsParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            cmsParaStyle.ParagraphFormat.LineSpacing = 200;
            cmsStyles[3] = cmsParaStyle;

            // Heading 4
            cmsParaStyle = new ParagraphStyle("CMS Heading 4");
            cmsParaStyle.FontName = "Times New Roman";
            cmsParaStyle.FontSize = 240;
            // Heading 4 is the only italic style in the CMS set.
            cmsParaStyle.Italic = true;
            cmsParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            cmsParaStyle.ParagraphFormat.LineSpacing = 200;
            cmsStyles[4] = cmsParaStyle;

            // Text
            cmsParaStyle = new ParagraphStyle("CMS Text");
            cmsParaStyle.FontName = "Times New Roman";
            cmsParaStyle.FontSize = 240;
            cmsParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            // Again one inch minus the margin on each side, set only when positive.
            iLeftIndent = (1440 - (int)Utility.InchesToTwips(txtctrl.PageMargins.Left / 100f));
            if (iLeftIndent > 0)
                cmsParaStyle.ParagraphFormat.LeftIndent = iLeftIndent;
            iRightIndent = (1440 - (int)Utility.InchesToTwips(txtctrl.PageMargins.Right / 100f));
            if (iRightIndent > 0)
                cmsParaStyle.ParagraphFormat.RightIndent = iRightIndent;
            cmsParaStyle.ParagraphFormat.LineSpacing = 200;
            cmsStyles[5] = cmsParaStyle;

            // Block Quote
            cmsParaStyle = new ParagraphStyle("CMS Block quote");
            cmsParaStyle.FontName = "Times New Roman";
            cmsParaStyle.FontSize = 240;
            cmsParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            // As in the MLA set, the block quote gets a left indent only.
            iLeftIndent = (1440 - (int)Utility.InchesToTwips(txtctrl.PageMargins.Left / 100f));
            if (iLeftIndent > 0)
                cmsParaStyle.ParagraphFormat.LeftIndent = iLeftIndent;
            cmsParaStyle.ParagraphFormat.LineSpacing = 200;
            cmsStyles[6] = cmsParaStyle;

            return cmsStyles;
        }

        /// <summary>
        /// Returns six styles: title, headings 1 to 3, text and block quote at indexes 0 to 5. The
        /// headings step down from bold to bold italic to italic, all left-aligned.
        /// </summary>
        public ParagraphStyle[] GetDefaultStylesForCBE(TXTextControl.TextControl txtctrl)
        {
            ParagraphStyle[] cbeStyles = new ParagraphStyle[6];

            ParagraphStyle cbeParaStyle;
            int iLeftIndent = 0;
            int iRightIndent = 0;

            // Title
            cbeParaStyle = new ParagraphStyle("CBE Title");
            cbeParaStyle.FontName = "Times New Roman";
            cbeParaStyle.FontSize = 240;
            cbeParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Center;
            cbeParaStyle.ParagraphFormat.LineSpacing = 200;
            cbeStyles[0] = cbeParaStyle;

            // Heading 1
            cbeParaStyle = new ParagraphStyle("CBE Heading 1");
            cbeParaStyle.FontName = "Times New Roman";
            cbeParaStyle.FontSize = 240;
            cbeParaStyle.Bold = true;
            cbeParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            cbeParaStyle.ParagraphFormat.LineSpacing = 200;
            cbeStyles[1] = cbeParaStyle;

            // Heading 2
            cbeParaStyle = new ParagraphStyle("CBE Heading 2");
            cbeParaStyle.FontName = "Times New Roman";
            cbeParaStyle.FontSize = 240;
            cbeParaStyle.Bold = true;
            cbeParaStyle.Italic = true;
            cbeParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            cbeParaStyle.ParagraphFormat.LineSpacing = 200;
            cbeStyles[2] = cbeParaStyle;

            // Heading 3
            cbeParaStyle = new ParagraphStyle("CBE Heading 3");
            cbeParaStyle.FontName = "Times New Roman";
            cbeParaStyle.FontSize = 240;
            cbeParaStyle.Italic = true;
            cbeParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            cbeParaStyle.ParagraphFormat.LineSpacing = 200;
            cbeStyles[3] = cbeParaStyle;

            // Text
            cbeParaStyle = new ParagraphStyle("CBE Text");
            cbeParaStyle.FontName = "Times New Roman";
            cbeParaStyle.FontSize = 240;
            cbeParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            iLeftIndent = (1440 - (int)Utility.InchesToTwips(txtctrl.PageMargins.Left / 100f));
            if (iLeftIndent > 0)
                cbeParaStyle.ParagraphFormat.LeftIndent = iLeftIndent;
            // The right indent follows the same rule as the left, measured from the right margin.
            iRightIndent = (1440 - (int)Utility.InchesToTwips(txtctrl.PageMargins.Right / 100f));
            if (iRightIndent > 0)
                cbeParaStyle.ParagraphFormat.RightIndent = iRightIndent;
            cbeParaStyle.ParagraphFormat.LineSpacing = 200;
            cbeStyles[4] = cbeParaStyle;

            // Block Quote
            cbeParaStyle = new ParagraphStyle("CBE Block quote");
            cbeParaStyle.FontName = "Times New Roman";
            cbeParaStyle.FontSize = 240;
            cbeParaStyle.ParagraphFormat.Alignment = HorizontalAlignment.Left;
            // Unlike the other sets, the CBE block quote measures from 2880 twips, two inches, so
            // margin plus indent comes to two inches, an inch further in than the CBE text when
            // its margin is under an inch. With a left margin of 100, that is 1440 twips and an
            // indent of 2880 - 1440 = 1440. The indent stays positive for any margin under two
            // inches.
            iLeftIndent = (2880 - (int)Utility.InchesToTwips(txtctrl.PageMargins.Left / 100f));
            if (iLeftIndent > 0)
                cbeParaStyle.ParagraphFormat.LeftIndent = iLeftIndent;
            cbeParaStyle.ParagraphFormat.LineSpacing = 200;
            cbeStyles[5] = cbeParaStyle;

            // Each call returns new style objects, so a caller may change them without affecting
            // later calls.
            return cbeStyles;
        }
    }
}
