using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using TXTextControl;
using System.Collections.Specialized;

namespace VelteVel.Views
{
    /// <summary>
    /// This class encapsulates the setup of the paragraph styles, including functionality to check the document for style comformance.
    /// </summary>
    public partial class PageAndDocumentSetup : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Item type of the paragraph style list box, pairing a document style with the outcome of
        /// its last guideline check.
        /// </summary>
        private class ParagraphStyleHolder
        {
            public TXTextControl.ParagraphStyle Style;
            public string Info;
            public bool IsValid = true;

            public ParagraphStyleHolder(TXTextControl.ParagraphStyle style, bool isValid)
            {
                this.Style = style;
                this.IsValid = isValid;
            }
        }

        /// <summary>
        /// Formatting rules for one guideline, shown as an item of the document style combo box,
        /// whose text it supplies through ToString.
        /// </summary>
        private class StyleGuideline : IComparable
        {
            public string  StyleName;

            public float   TopMargin;
            public float   BottomMargin;
            public float   LeftMargin;
            public float   RightMargin;
            /// <summary>
            /// Only "single", "1.5" and "double" are checked or fixed; any other value, including
            /// null, leaves line spacing alone.
            /// </summary>
            public string  LineSpacing;

            /// <summary>
            /// Null skips the font check; an empty array, or any empty-string entry, permits every
            /// font; otherwise the name must match an entry exactly.
            /// </summary>
            public string[] FontNames;
            /// <summary>
            /// The -1 default means no bound; bounds are scaled by 20 before being compared with
            /// the style's FontSize.
            /// </summary>
            public float FontMinSize = -1;
            public float FontMaxSize = -1;

            public bool    AllowBulletedLists = true;
            public bool    AllowNumberedLists = true;

            public string  MarginDescription;
            public string  PageNumberDescription;
            public string  LineSpacingDescription;
            public string  FontDescription;
            public string  BulletsAndNumbersDescription;

            /// <summary>
            /// Combo boxes display items through ToString, so the guideline appears by its name.
            /// </summary>
            public override string ToString()
            {
                return this.StyleName;
            }

            /// <summary>
            /// Sorts the "Custom" entry ahead of all others, and orders the rest with
            /// string.Compare on their names. For example, Custom, APA and MLA sort as Custom, APA,
            /// MLA.
            /// </summary>
            public int CompareTo(Object obj)
            {
                if(this.StyleName == "Custom")
                    return -1;

                // Comparing with anything other than a StyleGuideline throws an
                // InvalidCastException here.
                StyleGuideline sg = (StyleGuideline) obj;

                if(sg.StyleName == "Custom")
                    return +1;

                return string.Compare(this.StyleName, sg.StyleName);
            }

        }

        /// <summary>
        /// Tests one style against every rule of the guideline and collects one message per failed
        /// rule. It overwrites the holder's Info and IsValid and returns the same verdict, so a
        /// holder always reflects its latest check.
        /// </summary>
        private bool CheckStyle(ParagraphStyleHolder psh, StyleGuideline sg)
        {
            // With no style or no guideline there is nothing to check, so the holder is left
            // untouched and the style counts as valid.
            if(psh == null || sg == null)
                return true;

            TXTextControl.ParagraphStyle ps = psh.Style;
            bool                isValid     = true;
            StringBuilder       sbInfo      = new StringBuilder();

            // The guideline names map to the LineSpacing values 100, 150 and 200; any other stored
            // value fails the check.
            switch(sg.LineSpacing)
            {
                case "single": 
                    if(ps.ParagraphFormat.LineSpacing != 100)
                    {
                        sbInfo.Append("Line spacing not valid.\n");
                        isValid = false;
                    }
                    break;

                case "1.5": 
                    if(ps.ParagraphFormat.LineSpacing != 150)
                    {
                        sbInfo.Append("Line spacing not valid.\n");
                        isValid = false;
                    }
                    break;

                case "double":
                    if(ps.ParagraphFormat.LineSpacing != 200)
                    {
                        sbInfo.Append("Line spacing not valid.\n");
                        isValid = false;
                    }
                    break;
            }

            // The loop stops at the first empty entry or exact, case-sensitive name match; a name
            // list without either fails the style.
            if(sg.FontNames != null)
            {
                bool    fontOK          = false;

                // validate font name 
                if(sg.FontNames.Length > 0)
                {
                    for(int i = 0; i < sg.FontNames.Length; i++)
                    {
                        if (sg.FontNames[i] == string.Empty)
                        {  // an empty string means, all fonts are permited
                            fontOK = true;
                            break;
                        }

                        if (ps.FontName == sg.FontNames[i])
                        {
                            fontOK  = true;
                            break;
                        }
                    }
                }
                else
                    fontOK = true;
                    
                if(!fontOK)
                {
                    isValid = false;
                    sbInfo.Append("Font not allowed.\n");
                }
            }

            // With FontMinSize 10 the style needs a FontSize of at least 200; with FontMaxSize 12
            // it may be at most 240.
            if (sg.FontMinSize != -1 && ps.FontSize < sg.FontMinSize * 20)
            {
                isValid = false;
                sbInfo.Append("Font size not allowed.\n");
            }

            if (sg.FontMaxSize != -1 && ps.FontSize > sg.FontMaxSize * 20)
            {
                isValid = false;
                sbInfo.Append("Font size not allowed.\n");
            }
            
            // Only the list type is examined; a style with no list formatting passes both checks.
            if(!sg.AllowBulletedLists && ps.ListFormat.Type == ListType.Bulleted)
            {
                isValid = false;
                sbInfo.Append("Bulleted list not allowed.\n");
            }

            if(!sg.AllowNumberedLists && ps.ListFormat.Type == ListType.Numbered)
            {
                isValid = false;
                sbInfo.Append("Numbered list not allowed.\n");
            }

            // Info is empty when every rule passed, which also suppresses the hover tip.
            psh.Info    = sbInfo.ToString();
            psh.IsValid = isValid;

            return isValid;
        }

        private void FixStyle(ParagraphStyleHolder psh, StyleGuideline sg)
        {
            if(psh == null || sg == null)
                return;

            TXTextControl.ParagraphStyle ps = psh.Style;

            switch(sg.LineSpacing)
            {
                case "single":  ps.ParagraphFormat.LineSpacing = 100; break;
                case "1.5":     ps.ParagraphFormat.LineSpacing = 150; break;
                case "double":  ps.ParagraphFormat.LineSpacing = 200; break;
            }
        
            // Whenever a font list is given, the font is set to its first entry, whether or not
            // the current font was already allowed.
            if(sg.FontNames != null && sg.FontNames.Length > 0)
            {
                ps.FontName = sg.FontNames[0];
            }

            // Sizes below the bound are raised to it and sizes above the upper bound are lowered
            // to it; sizes within range keep their value.
            if (sg.FontMinSize != -1 && ps.FontSize < sg.FontMinSize * 20)
            {
                ps.FontSize = (int)sg.FontMinSize * 20;
            }

            if (sg.FontMaxSize != -1 && ps.FontSize > sg.FontMaxSize * 20)
            {
                ps.FontSize = (int)sg.FontMaxSize * 20;
            }

            // if lists aren't used in this style, remove any lists formatting
            if(!sg.AllowBulletedLists && !sg.AllowNumberedLists)
                ps.ListFormat.Type = ListType.None;

            // if bulleted lists are not allowed and style uses bulleted lists, make it a numbered list
            if(!sg.AllowBulletedLists && sg.AllowNumberedLists && ps.ListFormat.Type == ListType.Bulleted)
                ps.ListFormat.Type = ListType.Numbered;

            // if numbered lists are not allowed and style uses numbered lists, make it a bulleted list
            if(sg.AllowBulletedLists && !sg.AllowNumberedLists && ps.ListFormat.Type == ListType.Numbered)
                ps.ListFormat.Type = ListType.Bulleted;

            psh.Info        = string.Empty;
            psh.IsValid     = true;
            
            // Apply pushes the edited style into the document before the list is rebuilt.
            psh.Style.Apply();

            // redraw the paragraph styles list
            PopulateStyles();
        }

        
        /// <summary>
        /// Switches the document to the guideline named by the combo box. It first collects, by
        /// name substring, the styles that belong to the other guidelines and are not used by any
        /// paragraph, and removes them. It then adds the chosen guideline's default styles whose
        /// names are not yet present. Custom only removes styles and adds none.
        /// </summary>
        private void cboDocumentStyle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Without a text control or its style collection there is nothing to switch, and no
            // events are raised.
            if(m_TextControl == null)
                return;

            if(m_TextControl.ParagraphStyles == null)
                return;

            // Raised before GetParagraphRanges moves the document selection;
            // RetrievedTextInformation at the end closes the bracket.
            if (this.RetrievingTextInformation != null)
                this.RetrievingTextInformation.Invoke(this, EventArgs.Empty);

            this.lnkCheckStyle.Enabled = true;

            TXTextControl.ParagraphStyle[] objGuidelinesStyles = null;
           
            // Names are gathered first and removed after the loop, so the collection isn't changed
            // while it is being enumerated.
            StringCollection combStylesUnusedGuidelines = new StringCollection();

            StyleFactory oStyleFactory = StyleFactory.CreateInstance();

            switch(this.cboDocumentStyle.Text)
            {
                // A Custom document drops unused styles of all four guidelines. Style checking is
                // disabled because Custom has no default style set.
                case "Custom":
                    foreach (TXTextControl.ParagraphStyle oPs in m_TextControl.ParagraphStyles)
                    {
                        // if there are APA, MLA, etc. in the style, then add it to the combo of styles we need to get rid of
                        if(oPs.Name.IndexOf("APA") != -1 ||
                           oPs.Name.IndexOf("MLA") != -1 ||
                           oPs.Name.IndexOf("CMS") != -1 ||
                           oPs.Name.IndexOf("CBE") != -1)
                        {
                            // only delete paragraph styles that are not being used - otherwise the 
                            // text will lose its formatting
                            System.Collections.IList listSelections = GetParagraphRanges(oPs.Name);

                            // A null or empty result means no non-blank paragraph uses the style,
                            // so it can be removed without losing formatting.
                            if(listSelections == null || listSelections.Count == 0 )
                                combStylesUnusedGuidelines.Add(oPs.Name);
                        }
                    }
                    this.lnkCheckStyle.Enabled = false;
                    break;

                // Each guideline case gets its default styles from the factory, then marks the
                // other three guidelines' unused styles for removal. Its own styles are kept even
                // when unused.
                case "APA":
                {
                    objGuidelinesStyles = oStyleFactory.GetDefaultStylesForAPA(m_TextControl);

                    foreach(TXTextControl.ParagraphStyle oPs in m_TextControl.ParagraphStyles)
                    {
                        if(oPs.Name.IndexOf("MLA") != -1  ||
                           oPs.Name.IndexOf("CMS") != -1 ||
                           oPs.Name.IndexOf("CBE") != -1)
                        {
                            // only delete paragraph styles that are not being used - otherwise the 
                            // text will lose its formatting
                            System.Collections.IList listSelections = GetParagraphRanges(oPs.Name);

                            if(listSelections == null || listSelections.Count == 0 )
                                combStylesUnusedGuidelines.Add(oPs.Name);
                        }
                    }
                    break;
                }


                case "MLA":
                    objGuidelinesStyles = oStyleFactory.GetDefaultStylesForMLA(m_TextControl);

                    foreach(TXTextControl.ParagraphStyle oPs in m_TextControl.ParagraphStyles)
                    {
                        if(oPs.Name.IndexOf("APA") != -1  ||
                            oPs.Name.IndexOf("CMS") != -1 ||
                            oPs.Name.IndexOf("CBE") != -1)
                        {
                            // only delete paragraph styles that are not being used - otherwise the 
                            // text will lose its formatting
                            System.Collections.IList listSelections = GetParagraphRanges(oPs.Name);

                            if(listSelections == null || listSelections.Count == 0 )
                                combStylesUnusedGuidelines.Add(oPs.Name);
                        }
                    }
                    break;

                case "CMS":
                    objGuidelinesStyles = oStyleFactory.GetDefaultStylesForCMS(m_TextControl);

                    foreach(TXTextControl.ParagraphStyle oPs in m_TextControl.ParagraphStyles)
                    {
                        if(oPs.Name.IndexOf("APA") != -1  ||
                            oPs.Name.IndexOf("MLA") != -1 ||
                            oPs.Name.IndexOf("CBE") != -1)
                        {
                            // only delete paragraph styles that are not being used - otherwise the 
                            // text will lose its formatting
                            System.Collections.IList listSelections = GetParagraphRanges(oPs.Name);

                            if(listSelections == null || listSelections.Count == 0 )
                                combStylesUnusedGuidelines.Add(oPs.Name);
                        }
                    }
                    break;

                case "CBE":
                    objGuidelinesStyles = oStyleFactory.GetDefaultStylesForCBE(m_TextControl);
                    foreach(TXTextControl.ParagraphStyle oPs in m_TextControl.ParagraphStyles)
                    {
                        if(oPs.Name.IndexOf("APA") != -1 ||
                           oPs.Name.IndexOf("MLA") != -1 ||
                           oPs.Name.IndexOf("CMS") != -1)
                        {
                            // only delete paragraph styles that are not being used - otherwise the 
                            // text will lose its formatting
                            System.Collections.IList listSelections = GetParagraphRanges(oPs.Name);

                            if(listSelections == null || listSelections.Count == 0 )
                                combStylesUnusedGuidelines.Add(oPs.Name);
                        }
                    }
                    break;
            } // switch

            // Removal goes by name; whether Remove succeeds is not checked here.
            for (int index = 0; index < combStylesUnusedGuidelines.Count; index++)
                m_TextControl.ParagraphStyles.Remove(combStylesUnusedGuidelines[index]);


            // Only a guideline case fills objGuidelinesStyles, so StyleUpdated is raised only when
            // a guideline, not Custom, was chosen.
            if(objGuidelinesStyles != null)
            {
                for (int i = 0; i < objGuidelinesStyles.Length; i++)
                {
                    TXTextControl.ParagraphStyle oPSGuideline = objGuidelinesStyles[i];

                    // only add a new style if it doesn't exist
                    if (CheckName(oPSGuideline.Name))
                    {
                        m_TextControl.ParagraphStyles.Add(oPSGuideline);
                    }
                }
                if (this.StyleUpdated != null)
                    this.StyleUpdated.Invoke(this, EventArgs.Empty);
            }
            // The list is rebuilt in every case, so it reflects the removals as well.
            PopulateStyles();
            
            if (this.RetrievedTextInformation != null)
                this.RetrievedTextInformation.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns true when no existing style has exactly this name, so a guideline style is added
        /// only once. The check is a linear scan of the collection.
        /// </summary>
        private bool CheckName(string strName)
        {
            foreach (TXTextControl.ParagraphStyle oPs in m_TextControl.ParagraphStyles)
            {
                if (oPs.Name == strName)
                    return false;
            }
            return true;
        }


        /// <summary>
        /// Shows the info tip with the check messages of the row under the mouse pointer, placed
        /// just below that row or, if there is no room, above it.
        /// </summary>
        private void lstboxParagraphStyles_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ParagraphStyleHolder selection  = null;

            System.Drawing.Rectangle rection   = Rectangle.Empty;
            System.Drawing.Point originPoint   = Point.Empty;
            
            int i;
           
            // The location of the topmost visible row's rectangle serves as an offset for every
            // row rectangle tested below.
            if(this.lstboxParagraphStyles.TopIndex >= 0)
            {
                Rectangle firstRect = this.lstboxParagraphStyles.GetItemRectangle(this.lstboxParagraphStyles.TopIndex);
                originPoint = firstRect.Location;
            }
            
            for(i = 0; i < lstboxParagraphStyles.Items.Count; i++)
            {
                rection = this.lstboxParagraphStyles.GetItemRectangle(i);

                // The first row whose shifted rectangle contains the pointer wins; rection keeps
                // that row's rectangle for placing the tip.
                rection.Offset(originPoint);

                if (rection.Contains(e.X, e.Y)) 
                {
                    selection = this.lstboxParagraphStyles.Items[i] as ParagraphStyleHolder;
                    break;
                }
            }

            if(selection == null)
                return;

            // Rows with no problems, and rows not yet checked, get no tip.
            if(selection.Info == null || selection.Info == string.Empty)
                return;
            
            // The tip names the guideline, so it is skipped when the combo box holds no
            // StyleGuideline.
            StyleGuideline  selStyleGuideline   = this.cboDocumentStyle.SelectedItem as StyleGuideline;

            if(selStyleGuideline == null)
                return;

            infotip.Title = selection.Style.Name;

            infotip.Text = "Problems identified for " + selStyleGuideline.StyleName + ":\n" + selection.Info + "\nClick the help icon for more information";

            // make sure the infotip's location doesn't reside outside of the listbox -
            // if this has happened move the infotip to a better location
            System.Drawing.Point location;

            // For example, a row at Y 100 and 16 high, a tip 60 high and a list 150 high give 176.
            // That exceeds 150, so the tip goes above the row, at 40 in list coordinates and then
            // 8 higher.
            int bottom_y = rection.Y + rection.Height + infotip.Height;
            if(bottom_y > lstboxParagraphStyles.Height)
            {
                // The point goes from list coordinates to screen coordinates and then into the
                // tip's parent, since the tip is positioned within its parent, not within the
                // list.
                location = new System.Drawing.Point(0,rection.Y-infotip.Height);
                location = lstboxParagraphStyles.PointToScreen(location);
                location = infotip.Parent.PointToClient(location);
                location.Y -= (rection.Height / 2);      // cancel mouse pointer
                infotip.Location = location;
            }
            else
            {
                location = new System.Drawing.Point(0,rection.Y+rection.Height);
                location = lstboxParagraphStyles.PointToScreen(location);
                location = infotip.Parent.PointToClient(location);
                location.Y += (rection.Height / 2);      // cancel mouse pointer
                infotip.Location = location;
            }
            
            infotip.Visible = true;            
        }

        /// <summary>
        /// Hit-tests the clicked row. A left double click edits its style in ParagraphStyleViewer;
        /// a right single click prepares and shows the style context menu below the row.
        /// </summary>
        private void lstboxParagraphStyles_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ParagraphStyleHolder selection  = null;
            System.Drawing.Rectangle rection   = Rectangle.Empty;
            System.Drawing.Rectangle rbutton   = Rectangle.Empty;
            System.Drawing.Point originPoint   = Point.Empty;
                        
            if(this.lstboxParagraphStyles.TopIndex >= 0)
            {
                Rectangle firstRect = this.lstboxParagraphStyles.GetItemRectangle(this.lstboxParagraphStyles.TopIndex);
                originPoint = firstRect.Location;
            }

            for(int i = 0; i < lstboxParagraphStyles.Items.Count; i++)
            {
                rection = this.lstboxParagraphStyles.GetItemRectangle(i);

                rection.Offset(originPoint);

                rbutton = rection;
                // The hit rectangle is shifted right by BUTTON_WIDTH, so it starts that far into
                // the row and reaches that far past its right edge.
                rection.Offset(PageAndDocumentSetup.BUTTON_WIDTH, 0);

                rbutton.Width = PageAndDocumentSetup.BUTTON_WIDTH;

                selection = this.lstboxParagraphStyles.Items[i] as ParagraphStyleHolder;

                if (rection.Contains(e.X, e.Y)) 
                {
                    break;
                }

                // Cleared on every miss, so selection stays set only for the row that was hit.
                selection = null;
            }

            if(selection == null)
                return;
            
            // The style is applied and the list rebuilt only when the dialog returns OK.
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                ParagraphStyleViewer dlg        = new ParagraphStyleViewer(m_TextControl);
                dlg.ParagraphStyle = selection.Style;
                if(dlg.ShowDialog(this) == DialogResult.OK)
                {
                    selection.Style.Apply();
                    this.PopulateStyles();
                }
            }

            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                // The menu opens at the lower-left corner of the hit rectangle.
                System.Drawing.Point window_origin   = rection.Location;

                window_origin.Y += rection.Height;

                if(selection != null)
                {
                    // The menu's items act on the list's selected style, so the clicked row is
                    // selected first.
                    lstboxParagraphStyles.SelectedItem = selection;

                    if (this.RetrievingTextInformation != null)
                        this.RetrievingTextInformation.Invoke(this, EventArgs.Empty);

                    // Counts the non-blank paragraphs using the style. The scan moves the document
                    // selection, which is why the two events surround it.
                    System.Collections.IList ReferencePlaceholderSelections = 
                        GetParagraphRanges((selection.Style).Name);

                    if (this.RetrievedTextInformation != null)
                        this.RetrievedTextInformation.Invoke(this, EventArgs.Empty);
                    
                    // The count shown is the number of matching paragraphs, not of characters.
                    if(ReferencePlaceholderSelections.Count > 0)
                    {
                        mnuitUsageCount.Text = string.Format("Used in {0} instances.", ReferencePlaceholderSelections.Count);
                    }
                    else
                    {
                        mnuitUsageCount.Text = "Not used";
                    }

                    StyleGuideline  selStyleGuideline   = this.cboDocumentStyle.SelectedItem as StyleGuideline;

                    // The fix entries need both a guideline and a failed check; otherwise they are
                    // hidden together.
                    if(selStyleGuideline != null && !selection.IsValid)
                    {
                        mnuitFixStyle.Text          = "Fix style for " + selStyleGuideline.StyleName;
                        mnuitFixStyle.Visible       = true;
                        menuItem3.Visible           = true;
                    }
                    else
                    {
                        mnuitFixStyle.Visible       = false;
                        menuItem3.Visible           = false;
                    }
                }

                // Shown relative to the list, so window_origin stays in list client coordinates.
                ctxmnuStyle.Show(lstboxParagraphStyles, window_origin);
            }

        }

        /// <summary>
        /// Checking is rerun only through PopulateStyles, which rebuilds the list.
        /// </summary>
        private void lnkCheckStyle_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            this.PopulateStyles();    
        }

        /// <summary>
        /// Creates a style through ParagraphStyleViewer and adds it to the document when the dialog
        /// returns OK.
        /// </summary>
        private void lnkAddStyle_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ParagraphStyleViewer dlg = new ParagraphStyleViewer(m_TextControl);            
            // A null style puts the dialog in create mode; on OK its ParagraphStyle holds the new
            // style.
            dlg.ParagraphStyle = null;

            if(dlg.ShowDialog(this) == DialogResult.OK)
            {
                TXTextControl.ParagraphStyle newStyle = dlg.ParagraphStyle;
                // The name is not checked against existing styles here, unlike the guideline
                // styles added through CheckName.
                m_TextControl.ParagraphStyles.Add(newStyle);
                this.PopulateStyles();
                if (this.StyleUpdated != null)
                    this.StyleUpdated.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Removes the selected style by name; when the text control refuses, the user is told and
        /// the list is left as it is.
        /// </summary>
        private void lnkRemoveStyle_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ParagraphStyleHolder selection  = this.lstboxParagraphStyles.SelectedItem as ParagraphStyleHolder;
            if(selection != null)
            {
                if(!m_TextControl.ParagraphStyles.Remove(selection.Style.Name))
                {
                    MessageBox.Show(this, "This style cannot be removed.", "Style");
                    return;
                }
                this.PopulateStyles();
            }
        }

        /// <summary>
        /// Returns the paragraph around a text position, bounded by the newline before it and the
        /// newline after it, or by the text's start and end. Length counts End inclusively: with
        /// newlines at 9 and 20, Start is 10, End is 19 and Length is 10.
        /// </summary>
        private Range GetParagraphRange(int intTextPosition)
        {
            Range objRange = new Range();

            // A reverse search from the position finds the newline before it; Start then moves one
            // past it, or becomes 0 at the start of the text.
            objRange.Start =  m_TextControl.Find("\n", intTextPosition, TXTextControl.FindOptions.Reverse | TXTextControl.FindOptions.NoMessageBox | TXTextControl.FindOptions.NoHighlight);

            if(objRange.Start == -1)
                objRange.Start = 0;
            else
                objRange.Start++;

            // A forward search from the same position finds the newline that ends the paragraph.
            objRange.End = m_TextControl.Find("\n", intTextPosition, TXTextControl.FindOptions.NoMessageBox | TXTextControl.FindOptions.NoHighlight);

            // With no newline after it, the paragraph ends with the text.
            if(objRange.End == -1)
                objRange.End = m_TextControl.Text.Length;

            // Stepping back one makes End the last character before the newline, or the last
            // character of the text.
            objRange.End--;
          
            objRange.Length = objRange.End - objRange.Start+1;
            
            return objRange;
        }

        /// <summary>
        /// Walks the whole text paragraph by paragraph, selects each one to read its
        /// FormattingStyle, and returns a Range for each non-blank paragraph in the named style.
        /// The document selection is saved first and restored at the end, even when nothing
        /// matches.
        /// </summary>
        private System.Collections.IList GetParagraphRanges(string strParagraphStyle)
        {
            System.Collections.ArrayList objRanges = new ArrayList();

            // The user's selection is restored at the end, because each loop step overwrites it.
            int selectionposition = m_TextControl.Selection.Start;
            int selectionlength = m_TextControl.Selection.Length;

            int iStartpos = 0;
            int iEndpos = 0;

            // Each match is a newline; the paragraph is the text from iStartpos up to, but not
            // including, that newline. For "ab\n\ncd" the first paragraph is Start 0, End 1,
            // Length 2; the next search starts at 3.
            while ((iEndpos = m_TextControl.Find("\n", iStartpos, TXTextControl.FindOptions.NoMessageBox | TXTextControl.FindOptions.NoHighlight)) != -1)
            {
                m_TextControl.Selection.Start = iStartpos;
                m_TextControl.Selection.Length = iEndpos - iStartpos;

                // The style is read from the selection, so the paragraph must be selected before
                // it can be compared.
                if(m_TextControl.Selection.FormattingStyle ==strParagraphStyle)
                {
                    // Zero length selections lead to an infinite loop
                    if (iEndpos == iStartpos)
                    {
                        iStartpos = iEndpos + 1;
                        continue;
                    }

                    Range objRange  = new Range();
                    objRange.Start = iStartpos;
                    // End is inclusive and Length excludes the newline, so Length equals End -
                    // Start + 1.
                    objRange.End = iEndpos-1;

                    objRange.Length = iEndpos - iStartpos;
                    
                        // skip over empty paragraphs
                    if(m_TextControl.Selection.Text.Trim() != string.Empty)
                        objRanges.Add(objRange);
                }
                iStartpos = iEndpos + 1;
            }
            // Handles text after the last newline, which the loop never reaches. A one-character
            // tail, where iEndpos equals iStartpos, is never added.
            if (iStartpos != m_TextControl.Text.Length)
            {
                iEndpos = m_TextControl.Text.Length - 1;
                m_TextControl.Selection.Start = iStartpos;
                m_TextControl.Selection.Length = iEndpos - iStartpos;
                if (m_TextControl.Selection.FormattingStyle == strParagraphStyle && iEndpos != iStartpos)
                {
                    Range objRange = new Range();
                    objRange.Start = iStartpos;
                    objRange.End = iEndpos - 1;
                    objRange.Length = iEndpos - iStartpos;
                    if (m_TextControl.Selection.Text.Trim() != string.Empty)
                        objRanges.Add(objRange);
                }
            }

            m_TextControl.Selection.Start = selectionposition;
            m_TextControl.Selection.Length = selectionlength;

            return objRanges;
        }

        /// <summary>
        /// Gives the paragraph at the caret the list's selected style, then puts the user's
        /// selection back.
        /// </summary>
        private void mnuitApplyToSelection_Click(object sender, System.EventArgs e)
        {
            ParagraphStyleHolder selection  = this.lstboxParagraphStyles.SelectedItem as ParagraphStyleHolder;

            if(selection == null)
                return;
            
            int selectionposition   = m_TextControl.Selection.Start;
            int selectionlength     = m_TextControl.Selection.Length;

            // The caret position, not the selection, decides which paragraph is restyled.
            Range paragraphRange    = GetParagraphRange(m_TextControl.InputPosition.TextPosition);
            
            if(paragraphRange.Start != -1 && paragraphRange.End != -1)
            {
                m_TextControl.Selection.Start   = paragraphRange.Start;
                m_TextControl.Selection.Length  = paragraphRange.Length; 
            
                // Setting FormattingStyle on the selection applies the named style to the whole
                // paragraph range.
                m_TextControl.Selection.FormattingStyle = selection.Style.Name;

                m_TextControl.Selection.Start   = selectionposition;
                m_TextControl.Selection.Length  = selectionlength;
            }
        }

        /// <summary>
        /// Opens the selected style in ParagraphStyleViewer, like a double click on its row, and
        /// applies it on OK.
        /// </summary>
        private void mnuitModify_Click(object sender, System.EventArgs e)
        {
            ParagraphStyleHolder selection  = this.lstboxParagraphStyles.SelectedItem as ParagraphStyleHolder;

            if(selection == null)
                return;

            ParagraphStyleViewer dlg            = new ParagraphStyleViewer(m_TextControl);
            dlg.ParagraphStyle = selection.Style;
            if(dlg.ShowDialog(this) == DialogResult.OK)
            {
                selection.Style.Apply();
                this.PopulateStyles();
            }
        }

        /// <summary>
        /// Same removal as the Remove link, triggered from the context menu.
        /// </summary>
        private void mnuitRemove_Click(object sender, System.EventArgs e)
        {
            ParagraphStyleHolder selection  = this.lstboxParagraphStyles.SelectedItem as ParagraphStyleHolder;
            if(selection != null)
            {
                if(!m_TextControl.ParagraphStyles.Remove(selection.Style.Name))
                {
                    MessageBox.Show(this, "This style cannot be removed.", "Style");
                    return;
                }
                this.PopulateStyles();
            }
        }

        /// <summary>
        /// Runs FixStyle on the selected style with the chosen guideline; without a StyleGuideline
        /// in the combo box, FixStyle returns without changes.
        /// </summary>
        private void mnuitFixStyle_Click(object sender, EventArgs e)
        {
            ParagraphStyleHolder selection  = this.lstboxParagraphStyles.SelectedItem as ParagraphStyleHolder;
            StyleGuideline       sg         = this.cboDocumentStyle.SelectedItem as StyleGuideline;

            if(selection == null)
                return;

            this.FixStyle(selection, sg);
        }

    }
}
