/*
 * Keeps the formatting toolbar in step with the editor's current selection, and turns toolbar,
 * menu and combo-box actions into edits on the txtScratch text control. UpdateTextToolbar copies
 * the selection's style, colour, font, size, emphasis, alignment, list type and zoom into the
 * controls. It clears m_blnApplyParagraphStyle and m_blnApplyFontName while it sets the combos, so
 * those programmatic changes are not taken as user choices. The file commands share the document
 * path, name and saved-point fields. Printing and preview build a PrintDocument from the editor's
 * page count and orientation, and the zoom combo turns named fits or typed percentages into a
 * clamped zoom factor. The remaining handlers track header and footer editing, fill error tip
 * popups from the feedback attached to items, and stack the side panels' info boxes when those
 * panels resize.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Resources;
using ICSharpCode.SharpZipLib.Zip;
using VelteVel.Services;
using static VelteVel.Services.RevisionTipsService;
using TXTextControl;
using Microsoft.Win32;
using System.ComponentModel;
using log4net;
using System.Drawing.Printing;
using VelteVel;
using System.Windows.Forms.VisualStyles;


namespace VelteVel.Views
{
    public partial class ConsoleWindow : System.Windows.Forms.Form
    {
        private void UpdateTextToolbar()
        {
            // With no selection object there is nothing to mirror, so every toolbar control keeps
            // its current state.
            if (txtScratch.Selection == null)
                return;

            // When the whole selection shares one style, its name is looked up by exact string
            // match. If no item matches, i stays -1 and the combo shows no style.
            if (txtScratch.Selection.IsCommonValueSelected(Selection.Attribute.StyleName))
            {
                int i = -1;
                for (int x = 0; x < cboTextStyles.Items.Count; x++)
                {
                    if ((string)cboTextStyles.Items[x] == txtScratch.Selection.FormattingStyle)
                    {
                        i = x;
                        break;
                    }
                }
                // The apply flag is cleared only while the index is set, so the change this
                // assignment raises is not treated as the user picking a style. It is restored
                // straight after.
                m_blnApplyParagraphStyle = false;
                cboTextStyles.SelectedIndex = i;
                m_blnApplyParagraphStyle = true;
            }
            else
            {
                // Mixed styles in the selection leave the style combo blank.
                m_blnApplyParagraphStyle = false;
                cboTextStyles.SelectedIndex = -1;
                m_blnApplyParagraphStyle = true;
            }

            // One shared colour is shown on the colour patch. Any exception from assigning it is
            // written to the console instead of escaping.
            if (txtScratch.Selection.IsCommonValueSelected(Selection.Attribute.ForeColor))
            {
                try
                {
                    clrpatchTextColor.Color = txtScratch.Selection.ForeColor;
                }
                catch (Exception e)
                {
                    System.Console.Write(e);
                }
            }
            else
            {
                // Mixed colours in the selection show white on the patch.
                try
                {
                    clrpatchTextColor.Color = Color.White;
                }
                catch (Exception e)
                {
                    System.Console.Write(e);
                }
            }

            // If the font is not in the list, the loop finds no match and the previous font
            // selection stays as it was. The font combo's handler applies nothing meanwhile.
            m_blnApplyFontName = false;
            if (txtScratch.Selection.IsCommonValueSelected(Selection.Attribute.FontName))
            {
                string strFontName = txtScratch.Selection.FontName;

                // find font in list
                for (int x = 0; x < cboFonts.Items.Count; x++)
                {
                    if ((string)cboFonts.Items[x] == strFontName)
                    {
                        cboFonts.SelectedIndex = x;
                        break;
                    }
                }
            }
            else
            {
                // Mixed fonts clear the combo. This too happens while the flag is lowered, so
                // cboFonts_SelectedIndexChanged returns at once.
                cboFonts.SelectedIndex = -1;
            }
            m_blnApplyFontName = true;

            if (txtScratch.Selection.IsCommonValueSelected(Selection.Attribute.FontSize))
            {
                // The control stores size in twentieths of a point, so dividing by 20 gives
                // points: 240 shows as 12. Integer division drops any fraction, so 230 shows as
                // 11.
                cboFontSize.Text = (txtScratch.Selection.FontSize / 20).ToString();
            }
            else
            {
                // Mixed sizes leave the size box empty.
                cboFontSize.Text = string.Empty;
            }

            // Bold
            btnFontBold.SetState(txtScratch.Selection.Bold);

            // Italic
            btnFontItalic.SetState(txtScratch.Selection.Italic);

            // Underline
            btnFontUnderline.SetState(txtScratch.Selection.Underline == UnderlineStyle.None ? false : true);
            
            // Alignment
            switch (txtScratch.Selection.ParagraphFormat.Alignment)
            {
                // Each alignment case turns its own button on and turns off each of the other
                // three only if it reports on, so the four act as one exclusive group. An
                // alignment outside these four cases leaves all four buttons untouched.
                case TXTextControl.HorizontalAlignment.Left:
                    btnTextLeft.SetState(true);

                    if (btnTextRight.GetState())
                        btnTextRight.SetState(false);
                    if (btnTextCentered.GetState())
                        btnTextCentered.SetState(false);
                    if (btnTextJustified.GetState())
                        btnTextJustified.SetState(false);
                    break;
                case TXTextControl.HorizontalAlignment.Right:
                    btnTextRight.SetState(true);

                    if (btnTextLeft.GetState())
                        btnTextLeft.SetState(false);
                    if (btnTextCentered.GetState())
                        btnTextCentered.SetState(false);
                    if (btnTextJustified.GetState())
                        btnTextJustified.SetState(false);
                    break;
                case TXTextControl.HorizontalAlignment.Center:
                    btnTextCentered.SetState(true);

                    if (btnTextLeft.GetState())
                        btnTextLeft.SetState(false);
                    if (btnTextRight.GetState())
                        btnTextRight.SetState(false);
                    if (btnTextJustified.GetState())
                        btnTextJustified.SetState(false);
                    break;
                case TXTextControl.HorizontalAlignment.Justify:
                    btnTextJustified.SetState(true);

                    if (btnTextLeft.GetState())
                        btnTextLeft.SetState(false);
                    if (btnTextRight.GetState())
                        btnTextRight.SetState(false);
                    if (btnTextCentered.GetState())
                        btnTextCentered.SetState(false);
                    break;
            }


            // Bullets
            btnBullets.SetState(txtScratch.Selection.ListFormat.Type == ListType.Bullet);

            // Numbering
            btnNumbering.SetState(txtScratch.Selection.ListFormat.Type == ListType.Decimal);

            // The zoom combo ends showing the current factor with a percent sign, for example
            // 100%.
            cboZoom.Text = string.Format("{0}%", txtScratch.ZoomFactor);
        }

        #region ToolbarEventHandlers
        /// <summary>
        /// Runs only for user choices. UpdateTextToolbar lowers m_blnApplyFontName while it sets
        /// the index, and this handler then returns early. Otherwise the chosen name is applied to
        /// the selection and focus goes back to the editor, so typing continues there.
        /// </summary>
        private void cboFonts_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!m_blnApplyFontName) return;
            txtScratch.Selection.FontName = cboFonts.Text;
            txtScratch.Focus();
        }

        /// <summary>
        /// Reads the typed or picked value as whole points and stores it in twentieths, so 12
        /// becomes 240. Any exception, such as Int32.Parse rejecting empty text or 10.5, lands in
        /// the catch. The catch puts the selection's current size back into the box, so 240 shows
        /// as 12.
        /// </summary>
        private void cboFontSize_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                txtScratch.Selection.FontSize = Int32.Parse(cboFontSize.Text) * 20;
                txtScratch.Focus();
            }
            catch
            {
                cboFontSize.Text = (txtScratch.Selection.FontSize / 20).ToString();
            }
        }

        private void cboDocumentType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Picking a header moves the selection down to that field's default task: task i
            // stands i + 1 below the header. If no task is marked default, the offset stays 0 and the
            // selection remains on the header.
            if (cboDocumentType.SelectedItem is RevisionField)
            {
                // then move selection down to next item.
                RevisionField rf = (RevisionField)cboDocumentType.SelectedItem;
                // Example: tasks [A, B, C] with B marked default give navOffset 2, so the combo
                // moves from the header to B, two rows below it. Assigning a different index
                // raises this handler again, now with the default task selected.
                int navOffset = 0;
                for (int i = 0; i < rf.Tasks.Count; i++)
                {
                    RevisionTask rt = (RevisionTask)rf.Tasks[i];
                    if (rt.IsDefault)
                    {
                        navOffset = i + 1;
                        break;
                    }
                }
                cboDocumentType.SelectedIndex = cboDocumentType.SelectedIndex + navOffset;
                return;
            }
            // we should show the revision tips and writing and revision tab
            if (cboDocumentType.SelectedItem is RevisionTask)
            {
                RevisionTask rt = (RevisionTask)cboDocumentType.SelectedItem;
                // m_blnChangeTabWhenTaskSelected gates both the switch to the writing and revision
                // tab and the expansion of the tips box. When it is false, the current tab stays
                // as it is.
                if (m_blnChangeTabWhenTaskSelected)
                {
                    tabbuttonNavigation.ActivateTab(ResMisc.GetString("WRITING & REVISION"));
                    this.infoboxRevisionTips.Expand();
                }
                // if web browser failed, don't load
                if (m_blnRevisionTipsLoaded)
                {
                    revTipsViewer.RevisionTipsURL = rt.Link;

                }
                bool blnPopup = false;
                string strPopupText = string.Empty;
                string strText = rt.Label;
                // The template popup is offered only for a task whose label is exactly Curriculum
                // Vitae; every other task skips it.
                if (strText == "Curriculum Vitae")
                {
                    blnPopup = true;
                    strPopupText = "There is a template available for the task you have selected. Click here to apply this template to your document.";
                }

                if (blnPopup)
                {
                    // The popup from PopupInfo.GetInstance is owned by this form. It is placed 20
                    // pixels in from the right and 50 up from the bottom of the form's size, then
                    // converted to screen coordinates with PointToScreen.
                    PopupInfo popup = PopupInfo.GetInstance();
                    popup.Owner = this;
                    Point ptPopup = new Point(this.Width - popup.Width - 20, this.Height - popup.Height - 50);
                    ptPopup = this.PointToScreen(ptPopup);
                    popup.Location = ptPopup;

                    // PopupInfo_PerformCommand is wired as the command handler before Init and
                    // Show run, and focus returns to the editor once the popup appears.
                    popup.PerformCommand = new EventHandler(PopupInfo_PerformCommand);

                    popup.Init();
                    popup.Text = strPopupText;
                    popup.Show();
                    txtScratch.Focus();
                }
            }
        }

        /// <summary>
        /// Owner-drawn font list: each name is drawn in its own typeface at the form's font size.
        /// The index check returns on -1 or on any index outside the items before Items is read.
        /// </summary>
        private void cboFonts_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= cboFonts.Items.Count)
                return;

            Graphics g = e.Graphics;
            Rectangle r = e.Bounds;

            string strFontName = cboFonts.Items[e.Index] as string;
            // A Font is created for every item drawn and disposed as soon as the name is painted.
            Font font = new Font(strFontName, this.Font.Size);
            g.DrawString(strFontName, font, Brushes.Black, r);
            font.Dispose();
        }
        #endregion

        #region FileMenuEventHandlers
        private void mnuitFile_New_Click(object sender, System.EventArgs e)
        {
            // Unsaved edits exist when m_intTextUpdatedPoint has moved past m_intLastSavedID, and
            // only then is the user asked to save. Example: an updated point of 7 against a last
            // save of 5 prompts; 5 against 5 does not.
            if (m_intTextUpdatedPoint > m_intLastSavedID)
            {
                string strFileName;
                if (m_strDoc_Name != null)
                    strFileName = m_strDoc_Name;
                else
                    strFileName = "Document1";

                // SAVE_CHANGES is a format string from ResMisc, filled with the document name, or
                // with Document1 when no name is set.
                DialogResult result = MessageBox.Show(this, string.Format(ResMisc.GetString("SAVE_CHANGES"), strFileName),
                    "CorrectEnglish", MessageBoxButtons.YesNoCancel);

                switch (result)
                {
                    case DialogResult.Yes:
                        // A document that has never been saved has no path or name, so the user
                        // must choose a file first. Cancelling that dialog, or a failed save,
                        // keeps the document as Cancel does.
                        if (m_strDoc_Path == null || m_strDoc_Name == null)
                        {
                            SaveFileDialog dlgsave = new SaveFileDialog();
                            dlgsave.AddExtension = true;
                            dlgsave.CheckFileExists = false;
                            // This dialog lists PDF, Word and text. AddExtension appends the
                            // chosen type's extension when the typed name has none.
                            dlgsave.Filter = "Acrobat PDF|*.pdf|Microsoft Word Document|*.doc|Markup Text|*.txt";

                            if (dlgsave.ShowDialog(this) != DialogResult.OK || !SaveFile(dlgsave.FileName))
                            {
                                return;
                            }
                        }
                        else if (!SaveFile(System.IO.Path.Combine(m_strDoc_Path, m_strDoc_Name)))
                        {
                            return;
                        }

                        break;

                    // No discards the edits and falls through to the reset below.
                    case DialogResult.No:
                        break;

                    case DialogResult.Cancel:
                        return;
                }
            }

            // Reached after Yes with a successful save, after No, or when nothing was unsaved. The
            // title goes back to the form's resource title, the editor is emptied and ResetSession
            // runs.
            ResourceManager resources = new ResourceManager(typeof(ConsoleWindow));
            this.Text = resources.GetString("$this.Text");
            txtScratch.Text = string.Empty;
            ResetSession();
        }

        private void mnuitFile_Open_Click(object sender, System.EventArgs e)
        {
            OpenFile( null );
        }

        private void mnuitFile_Save_Click(object sender, System.EventArgs e)
        {
            // A document with both a path and a name is saved in place without asking. Otherwise
            // the save dialog runs, and the chosen directory and name are stored after SaveFile,
            // so later saves go straight to that file. This handler does not change the window
            // title.
            if (m_strDoc_Path != null && m_strDoc_Name != null)
                SaveFile(System.IO.Path.Combine(m_strDoc_Path, m_strDoc_Name));
            else
            {
                SaveFileDialog dlgsave = new SaveFileDialog();
                dlgsave.AddExtension = true;
                dlgsave.CheckFileExists = false;
                dlgsave.Filter = "Microsoft Word (*.doc)|*.doc|Rich Text Format (*.rtf)|*.rtf|Plain Text (*.txt)|*.txt|Adobe PDF Files (*.pdf)|*.pdf";

                if (dlgsave.ShowDialog(this) == DialogResult.OK)
                {
                    SaveFile(dlgsave.FileName);
                    m_strDoc_Path = System.IO.Path.GetDirectoryName(dlgsave.FileName);
                    m_strDoc_Name = System.IO.Path.GetFileName(dlgsave.FileName);
                }
            }
        }

        private void mnuitFile_SaveAs_Click(object sender, System.EventArgs e)
        {
            // Always asks for a file name, even for a document already saved. Afterwards the
            // chosen file becomes the current document: its directory and name are stored and the
            // name becomes the window title. Cancelling the dialog changes nothing.
            SaveFileDialog dlgsave = new SaveFileDialog();
            dlgsave.AddExtension = true;
            dlgsave.CheckFileExists = false;
            dlgsave.Filter = "Microsoft Word (*.doc)|*.doc|Rich Text Format (*.rtf)|*.rtf|Plain Text (*.txt)|*.txt|Adobe PDF Files (*.pdf)|*.pdf";

            if (dlgsave.ShowDialog(this) == DialogResult.OK)
            {
                SaveFile(dlgsave.FileName);
                m_strDoc_Path = System.IO.Path.GetDirectoryName(dlgsave.FileName);
                m_strDoc_Name = System.IO.Path.GetFileName(dlgsave.FileName);
                this.Text = m_strDoc_Name;
            }
        }

        private void mnuitFile_PageSetup_Click(object sender, System.EventArgs e)
        {
            // The dialog is given m_PageSettings. On OK, SetPageSettings is called with
            // m_PageSettings; on Cancel, nothing is applied.
            CEPageSetupDialog dlg = new CEPageSetupDialog();
            dlg.DocumentPageSettings = m_PageSettings;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                SetPageSettings(m_PageSettings);
            }
        }

        private void mnuitFile_PrintPreview_Click(object sender, System.EventArgs e)
        {
            // Builds a preview by printing the editor into a PrintDocument driven by
            // PreviewPrintController, then shows that document in a PrintPreviewDialog. Pages 1 to
            // txtScratch.Pages are requested. If the default printer is named Fax, compared
            // without regard to case, the editor is not printed into the document before the
            // preview opens.
            try
            {
                System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument();
                document.DocumentName = m_strDoc_Name;
                document.PrintController = new System.Drawing.Printing.PreviewPrintController();
                document.PrinterSettings.FromPage = 1;
                document.PrinterSettings.ToPage = txtScratch.Pages;

                // A page wider than it is tall switches the document's default settings to
                // landscape.
                if (txtScratch.PageSize.Width > txtScratch.PageSize.Height)
                    document.DefaultPageSettings.Landscape = true;

                // trouble printing to fax
                if (string.Compare(document.PrinterSettings.PrinterName,"Fax",true) != 0)
                    txtScratch.Print(document);

                // The preview window is 600 by 400 pixels and carries the application icon. Any
                // exception while setting up or showing the preview is reported in a message box
                // instead of escaping.
                PrintPreviewDialog prevdlg = new PrintPreviewDialog();
                prevdlg.Document = document;
                prevdlg.Icon = CEApplication.CEIcon;
                prevdlg.Size = new Size(600, 400);

                prevdlg.ShowDialog(this);
            }
            catch (Exception e1)
            {
                MessageBox.Show(this, "Cannot preview print. " + e1.Message);
            }
        }

        private void mnuitFile_Print_Click(object sender, System.EventArgs e)
        {
            // Same setup as the preview, but with StandardPrintController, so output goes to the
            // printer. Printing happens only when the user confirms the PrintDialog, which can
            // change the printer and page range on the same document. Errors are shown in a
            // message box.
            try
            {
                System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument();
                document.DocumentName = m_strDoc_Name;
                document.PrintController = new System.Drawing.Printing.StandardPrintController();
                document.PrinterSettings.FromPage = 1;
                document.PrinterSettings.ToPage = txtScratch.Pages;

                if (txtScratch.PageSize.Width > txtScratch.PageSize.Height)
                    document.DefaultPageSettings.Landscape = true;

                PrintDialog dlg = new PrintDialog();
                dlg.Document = document;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtScratch.Print(document);
            }
            catch ( Exception e1 )
            {
                MessageBox.Show(this, "Cannot print. " + e1.Message);
            }
        }

        private void mnuitFile_Quit_Click(object sender, System.EventArgs e)
        {
            QuitApp();
        }
        #endregion

        #region EditMenuEventHandlers
        /// <summary>
        /// Undo, Redo, Cut and Copy go through the form's own methods, while Paste calls the editor
        /// directly.
        /// </summary>
        private void mnuitEdit_Undo_Click(object sender, System.EventArgs e)
        {
            Undo();
        }

        private void mnuitEdit_Redo_Click(object sender, System.EventArgs e)
        {
            Redo();
        }

        private void mnuitEdit_Cut_Click(object sender, System.EventArgs e)
        {
            Cut();
        }

        private void mnuitEdit_Copy_Click(object sender, System.EventArgs e)
        {
            Copy();
        }

        private void mnuitEdit_Paste_Click(object sender, System.EventArgs e)
        {
            txtScratch.Paste();
        }
        #endregion

        #region ComboBox ZoomEventHandlers
        private void cboZoom_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Handles picks from the zoom list. Blank text does nothing. The three named fits
            // compute a factor from the page size and the control's pixel size, and anything else
            // is read as a percentage.
            string strZoom = cboZoom.Text;

            if (strZoom == null || strZoom.Trim() == string.Empty)
                return;

            if (strZoom == "Page Width")
            {
                // The page width is treated as hundredths of an inch, so multiplying by DpiX and
                // dividing by 100 gives pixels. Example: 850 at 96 dpi is 816 pixels, and a
                // 700-pixel editor gives 700 / 816 = 0.857, floored to zoom 85. A zero width
                // returns before the division.
                Graphics g = this.CreateGraphics();
                float fltPageWidth = txtScratch.PageSize.Width;
                if (fltPageWidth == 0)
                    return;
                fltPageWidth = fltPageWidth * g.DpiX;
                fltPageWidth = fltPageWidth / 100;
                g.Dispose();


                float fltZoomFactor = txtScratch.Width / fltPageWidth;
                txtScratch.ZoomFactor = (int)Math.Floor(fltZoomFactor * 100);
                // Writing the result back replaces the fit's name in the box with the numeric
                // percentage.
                cboZoom.Text = string.Format("{0}%", txtScratch.ZoomFactor);
                return;
            }
            else if (strZoom == "Text Width")
            {
                Graphics g = this.CreateGraphics();
                // Text Width uses the page width less the left and right margins, and takes one
                // percent off the floored result. Example: page 850 with margins of 100 each is
                // 624 pixels at 96 dpi; 700 / 624 gives 112, minus 1 is 111.
                float fltPageWidth = txtScratch.PageSize.Width - txtScratch.PageMargins.Left - txtScratch.PageMargins.Right;
                if (fltPageWidth == 0)
                    return;
                fltPageWidth = fltPageWidth * g.DpiX;
                fltPageWidth = fltPageWidth / 100;
                g.Dispose();

                float fltZoomFactor = txtScratch.Width / fltPageWidth;
                txtScratch.ZoomFactor = ((int)Math.Floor(fltZoomFactor * 100) - 1);
                cboZoom.Text = string.Format("{0}%", txtScratch.ZoomFactor);
                return;
            }
            else if (strZoom == "Whole Page")
            {
                Graphics g = this.CreateGraphics();
                // Whole Page fits the page height into the control's height, scaled with DpiX as
                // well, and also takes one percent off. Example: 1100 at 96 dpi is 1056 pixels,
                // and a 600-pixel editor gives 56 - 1 = 55.
                float fltPageHeight = txtScratch.PageSize.Height;
                if (fltPageHeight == 0)
                    return;
                fltPageHeight = fltPageHeight * g.DpiX;
                fltPageHeight = fltPageHeight / 100;
                g.Dispose();


                float fltZoomFactor = txtScratch.Height / fltPageHeight;
                txtScratch.ZoomFactor = ((int)Math.Floor(fltZoomFactor * 100) - 1);
                cboZoom.Text = string.Format("{0}%", txtScratch.ZoomFactor);
                return;
            }

            // Typed values start from the current factor. If parsing fails, the box is reset to
            // that factor and nothing changes.
            int intZoom = txtScratch.ZoomFactor;

            try
            {
                // The percent sign becomes a space, which Int32.Parse accepts as trailing white
                // space, so 150% and 150 both give 150. Text such as abc or 1.5 throws and is
                // caught below.
                strZoom = strZoom.Replace('%', ' ');
                intZoom = Int32.Parse(strZoom);
            }
            catch
            {
                cboZoom.Text = string.Format("{0}%", txtScratch.ZoomFactor);
                // fail silently, reset to old value.
                return;
            }

            // The factor is clamped to 10 through 400: 5 becomes 10 and 900 becomes 400. This
            // handler does not rewrite the box, so a clamped entry still shows what was typed.
            if (intZoom > 400)
                intZoom = 400;

            if (intZoom < 10)
                intZoom = 10;

            txtScratch.ZoomFactor = intZoom;
        }

        private void cboZoom_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Applies a zoom typed into the box when Enter is pressed, with the same fits, parsing
            // and 10 to 400 clamp as cboZoom_SelectedIndexChanged. Only Enter with no modifier
            // keys matches KeyData. Unlike the list handler, blank text restores the current
            // factor, and the box is rewritten after a typed value, so 900 shows as 400%.
            if (e.KeyData == Keys.Enter)
            {
                string strZoom = cboZoom.Text;

                if (strZoom == null || strZoom.Trim() == string.Empty)
                {
                    cboZoom.Text = string.Format("{0}%", txtScratch.ZoomFactor);
                    return;
                }

                if (strZoom == "Page Width")
                {
                    Graphics g = this.CreateGraphics();
                    float fltPageWidth = txtScratch.PageSize.Width;
                    if (fltPageWidth == 0)
                        return;
                    fltPageWidth = fltPageWidth * g.DpiX;
                    fltPageWidth = fltPageWidth / 100;
                    g.Dispose();

                    float fltZoomFactor = txtScratch.Width / fltPageWidth;
                    txtScratch.ZoomFactor = (int)Math.Floor(fltZoomFactor * 100);
                    cboZoom.Text = string.Format("{0}%", txtScratch.ZoomFactor);
                    return;
                }
                else if (strZoom == "Text Width")
                {
                    Graphics g = this.CreateGraphics();
                    float fltPageWidth = txtScratch.PageSize.Width - txtScratch.PageMargins.Left - txtScratch.PageMargins.Right;
                    if (fltPageWidth == 0)
                        return;
                    fltPageWidth = fltPageWidth * g.DpiX;
                    fltPageWidth = fltPageWidth / 100;
                    g.Dispose();

                    float fltZoomFactor = txtScratch.Width / fltPageWidth;
                    txtScratch.ZoomFactor = ((int)Math.Floor(fltZoomFactor * 100) - 1);
                    cboZoom.Text = string.Format("{0}%", txtScratch.ZoomFactor);
                    return;
                }
                else if (strZoom == "Whole Page")
                {
                    Graphics g = this.CreateGraphics();
                    float fltPageHeight = txtScratch.PageSize.Height;
                    if (fltPageHeight == 0)
                        return;
                    fltPageHeight = fltPageHeight * g.DpiX;
                    fltPageHeight = fltPageHeight / 100;
                    g.Dispose();


                    float fltZoomFactor = txtScratch.Height / fltPageHeight;
                    txtScratch.ZoomFactor = ((int)Math.Floor(fltZoomFactor * 100) - 1);
                    cboZoom.Text = string.Format("{0}%", txtScratch.ZoomFactor);
                    return;
                }


                int intZoom = txtScratch.ZoomFactor;

                try
                {
                    strZoom = strZoom.Replace('%', ' ');
                    intZoom = Int32.Parse(strZoom);
                }
                catch
                {
                    cboZoom.Text = string.Format("{0}%", txtScratch.ZoomFactor);
                    // fail silently, reset to old value.
                    return;
                }

                if (intZoom > 400)
                    intZoom = 400;

                if (intZoom < 10)
                    intZoom = 10;

                txtScratch.ZoomFactor = intZoom;
                cboZoom.Text = string.Format("{0}%", txtScratch.ZoomFactor);
            }
        }
        #endregion

        /// <summary>
        /// Does nothing when the editor reports a zoom change. The combo's text is written by
        /// UpdateTextToolbar and the zoom handlers.
        /// </summary>
        private void txtScratch_Zoomed(object sender, System.EventArgs e)
        {
        }

        private void txtScratch_HeaderFooterActivated(object sender, HeaderFooterEventArgs e)
        {
            // These two handlers keep m_blnEditingHeaderFooter true only between the editor
            // activating and deactivating a header or footer.
            m_blnEditingHeaderFooter = true;
        }

        private void txtScratch_HeaderFooterDeactivated(object sender, HeaderFooterEventArgs e)
        {
            m_blnEditingHeaderFooter = false;
        }

        private void errorinfotipWordChoice_Popup(object sender, ErrorInfoTip.PopupEventArgs pe)
        {
            // Fills the word-choice tip before it opens. The description is cleared first, so a
            // suppressed popup never carries an earlier item's advice. The popup is cancelled when
            // the item's Tag is not a Feedback, or when ConsoleWindow.Rules yields no Rule for its
            // RuleClassID. The rule is only checked, and the text shown is the feedback's Advice.
            ItemContainer.Item item = pe.Item;

            // default client area to nothing
            errorinfotipWordChoice.Description = string.Empty;

            Feedback feedback = item.Tag as Feedback;

            if (feedback == null)
            {
                pe.DisplayPopup = false;
                return;
            }

            Rule rule = ConsoleWindow.Rules[feedback.RuleClassID] as Rule;
            if (rule == null)
            {
                pe.DisplayPopup = false;
                return;
            }

            errorinfotipWordChoice.Description = feedback.Advice;
        }
        private void errorinfotip_Popup(object sender, ErrorInfoTip.PopupEventArgs pe)
        {
            // Same flow for grammar tips, with GrammarFeedback items, showing ruleClassDescription
            // as the description.
            ItemContainer.Item item = pe.Item;

            // default client area to nothing
            errorinfotipGrammar.Description = string.Empty;

            GrammarFeedback feedback = item.Tag as GrammarFeedback;

            if (feedback == null)
            {
                pe.DisplayPopup = false;
                return;
            }

            Rule rule = ConsoleWindow.Rules[feedback.RuleClassID] as Rule;
            if (rule == null)
            {
                pe.DisplayPopup = false;
                return;
            }

            errorinfotipGrammar.Description = feedback.ruleClassDescription;
        }

        private void panelWritingRevision_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the writing statistics box and the revision tips box stacked to fit the panel.
            // The stats panel is set to the panel's width less GAP_BETWEEN_INFO_BOXES. The shared
            // expand size comes from GetInfoBoxExpandSize, with 20 pixels taken off its height.
            panelWritingStats.Width = panelWritingRevision.Width - GAP_BETWEEN_INFO_BOXES;
            Size sz = GetInfoBoxExpandSize(panelWritingRevision, infoboxWritingStats);
            sz.Height -= 20;

            // If the box needed to show the whole stats panel is shorter than that limit, the box
            // is sized to its content; otherwise it is capped at the limit. Example: content
            // needing 150 against a 300 limit is sized to content, while 400 is capped at 300.
            if (infoboxWritingStats.GetExpandSizeForClientArea(panelWritingStats.Size).Height < sz.Height)
                infoboxWritingStats.SetExpandSizeOnClientArea(panelWritingStats.Size);
            else
                infoboxWritingStats.ExpandSize = sz;

            infoboxRevisionTips.ExpandSize = sz;
            // The tips box is moved to start GAP_BETWEEN_INFO_BOXES below the bottom of the stats
            // box, keeping its own X.
            infoboxRevisionTips.Location = new Point(infoboxRevisionTips.Location.X, infoboxWritingStats.Location.Y + infoboxWritingStats.Height + GAP_BETWEEN_INFO_BOXES);
        }

        private void panelWordChoice_SizeChanged(object sender, EventArgs e)
        {
            // Lays out the word-choice panel's three boxes, which share one expand size computed
            // for infoboxMCN.
            Size szExpand = GetInfoBoxExpandSize(panelWordChoice, infoboxMCN);
            infoboxWordChoice.ExpandSize = szExpand;
            infoboxBLD.ExpandSize = infoboxMCN.ExpandSize = szExpand;

            Size sz = infoboxMCN.GetWindowArea();

            // The MCN client area is at least 245 by 275 pixels and grows on each side to the
            // box's window area: a window area of 300 by 200 gives 300 by 275. The inner panel and
            // the box's client area both get that size.
            Size szMCNMinSize = new Size(245, 275);
            if (sz.Width > 245)
                szMCNMinSize.Width = sz.Width;
            if (sz.Height > 275)
                szMCNMinSize.Height = sz.Height;
            panelMCN.Size = szMCNMinSize;
            infoboxMCN.SetClientArea(szMCNMinSize);

            sz = infoboxBLD.GetWindowArea();

            // The BLD box follows the same minimum and growth rule.
            Size szBLDMinSize = new Size(245, 275);
            if (sz.Width > 245)
                szBLDMinSize.Width = sz.Width;
            if (sz.Height > 275)
                szBLDMinSize.Height = sz.Height;
            panelBLD.Size = szBLDMinSize;
            infoboxBLD.SetClientArea(szBLDMinSize);

            sz = infoboxWordChoice.GetWindowArea();
            // The word-choice list is widened to the box's window area, and UpdateData is called
            // before its size is read. The fit test below therefore uses the list's height at that
            // width.
            errorinfoWordChoice.Width = sz.Width;
            errorinfoWordChoice.UpdateData();

            Size sz2 = infoboxWordChoice.GetExpandSizeForClientArea(errorinfoWordChoice.Size);
            // A list that fits within the shared expand height sizes the box to the list. A taller
            // list sets the client area to the list but caps the box at the shared expand size.
            if (sz2.Height < szExpand.Height)
                infoboxWordChoice.SetExpandSizeOnClientArea(errorinfoWordChoice.Size);
            else
            {
                infoboxWordChoice.SetClientArea(errorinfoWordChoice.Size);
                infoboxWordChoice.ExpandSize = szExpand;
            }

            // Stacks BLD under MCN and the word-choice box under BLD, each GAP_BETWEEN_INFO_BOXES
            // below the box above and aligned on MCN's X.
            infoboxBLD.Location = new Point(infoboxMCN.Location.X, infoboxMCN.Location.Y + infoboxMCN.Height + GAP_BETWEEN_INFO_BOXES);
            infoboxWordChoice.Location = new Point(infoboxBLD.Location.X, infoboxBLD.Location.Y + infoboxBLD.Height + GAP_BETWEEN_INFO_BOXES);
        }
    }
}
