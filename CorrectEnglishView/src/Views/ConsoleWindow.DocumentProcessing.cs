/*
 * Prepares, checks and lays out the text held in the txtScratch editor of ConsoleWindow.
 * LoadDataFromWord reads a positional object array from Tag and loads its RTF into the editor. It
 * also queues SetupPageSizeAndMarginsFromWordData on the thread pool, which builds m_PageSettings
 * from printer defaults and passes it to SetPageSettings and PrinterSetupComplete on the UI
 * thread; GetPageSettings converts the other way, from editor to printer settings. ProcessText
 * locks the editor and queues AsyncProcess, which calls the word choice, grammar and advise
 * services in turn and posts ProcessComplete to unlock it. A check is skipped while its performed
 * point equals m_intTextUpdatedPoint, so unchanged text reuses results kept from an earlier run.
 */
namespace VelteVel.Views
{
    using System;
    using System.IO;
    using System.Web;
    using System.Net;
    using System.Text;
    using System.Xml.Xsl;
    using System.Net.Sockets;
    using System.Xml.XPath;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Threading;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Data;
    using System.Resources;
    using System.Security;

    using log4net;

    using TXTextControl;

    using VelteVel;
    using VelteVel.Update;
    using VelteVel.Services;
    using VelteVel.ConnectionHelper;

    public partial class ConsoleWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the style combo from txtScratch.ParagraphStyles and preselects the entry that
        /// matches the selection's FormattingStyle. A style matches only when its lowercased name
        /// equals that value exactly. If several match, the last one wins. With no selection or no
        /// match, no index is set here, and the combo stays without a selection after Items.Clear.
        /// </summary>
        private void PopulateStyles()
        {
            // Stays -1 when no style matches, which skips the selection step after the loop.
            int set = -1;
            int current = 0;

            // BeginUpdate and EndUpdate hold back repainting while the list is emptied and
            // refilled one item at a time.
            cboTextStyles.BeginUpdate();
            cboTextStyles.Items.Clear();
            string strCurrentStyle = null;
            if (txtScratch.Selection != null)
            {
                strCurrentStyle = txtScratch.Selection.FormattingStyle;
            }

            foreach (ParagraphStyle style in txtScratch.ParagraphStyles)
            {
                cboTextStyles.Items.Add(style.Name);
                if (style.Name.ToLower() == strCurrentStyle)
                {
                    set = current;
                }
                current++;
            }
            cboTextStyles.EndUpdate();

            if (set != -1)
            {
                // The flag is lowered only while the index is assigned, so code that reads
                // m_blnApplyParagraphStyle can tell this programmatic selection from a user's
                // choice. It is raised again straight after.
                m_blnApplyParagraphStyle = false;
                cboTextStyles.SelectedIndex = set;
                m_blnApplyParagraphStyle = true;
            }
        }

        /// <summary>
        /// Tag must hold an object[] whose slots are read by position: 0 the RTF text, 1 a culture
        /// ID, 2 a name, 3 a custom dictionary path, 4 a path, 5 and 6 two language IDs, 7 a user
        /// name, 8 a paper kind, 9 and 10 width and height, 11 to 14 left, top, right and bottom
        /// margins. Each read is guarded by Length, so a shorter array leaves the later values at
        /// their defaults. The page slots are always passed on as a seven-element array to the
        /// thread pool.
        /// </summary>
        private void LoadDataFromWord()
        {
            // Marks the window as running for a host, and turns off File > Save for this mode.
            m_blnAddInMode = true;

            mnuitFile_Save.Enabled = false;

            int dictSetting = -1;
            int documentLang = -1;

            string strData = null;
            object[] objParams = Tag as object[];

            object objPaperKind = null;
            object objPageWidth = null;
            object objPageHeight = null;
            object objLeftMargin = null;
            object objTopMargin = null;
            object objRightMargin = null;
            object objBottomMargin = null;

            //clear clipboard - we do not need Word data anymore.
            try 
            {
                // EmptyClipboard returns zero on failure, and GetLastError then supplies the Win32
                // code for the log. CloseClipboard runs whether or not emptying succeeded.
                OpenClipboard(Handle);
                int intResult = EmptyClipboard();
                if (intResult == 0)
                {
                    uint errorCode = GetLastError();
                    log.Error(string.Format("Cannot clear clipboard. Error code:{0}", errorCode));
                }
                CloseClipboard();
            }
            catch (Exception ex) {
                log.Error("Cannot clear clipboard", ex);
                // Where user32 is missing the managed clipboard is emptied instead.
                Clipboard.SetDataObject(string.Empty);
            }

            if (objParams.Length > 0)
            {
                // CreateFootnoteTable works on its own reference to the string. Strings are
                // immutable, so any markers it inserts do not reach strData or the text loaded
                // below.
                strData = (string)(objParams[0] as string);
                m_lstFootnoteTable = (System.Collections.ArrayList)CreateFootnoteTable(strData, true);
            }

            if (objParams.Length > 1)
            {
                // These are unboxing casts outside any try block: an element of another type
                // throws InvalidCastException, and a null element throws NullReferenceException,
                // ending the load.
                m_intCultureID = (int)objParams[1];
            }

            if (objParams.Length > 2)
            {
                m_strDoc_Name = (string)(objParams[2] as string);
            }

            if (objParams.Length > 3)
            {
                m_strDoc_CustomDictionaryPath = (string)(objParams[3] as string);
            }

            if (objParams.Length > 4)
            {
                m_strDoc_Path = (string)(objParams[4] as string);
            }

            if (objParams.Length > 5)
            {
                dictSetting = (int)objParams[5];
            }

            if (objParams.Length > 6)
            {
                documentLang = (int)objParams[6];
            }

            if (objParams.Length > 7)
            {
                m_strDoc_UserName = (string)(objParams[7] as string);
            }

            try 
            {
                // The page values are copied as plain objects. Their types are checked later in
                // SetupPageSizeAndMarginsFromWordData, which ignores any slot that is not the
                // expected PaperKind or Int32.
                if (objParams.Length > 8)
                {
                    objPaperKind = objParams[8];
                }
            
                if (objParams.Length > 9)
                {
                    objPageWidth = objParams[9];
                }

                if (objParams.Length > 10)
                {
                    objPageHeight = objParams[10];
                }

                if (objParams.Length > 11)
                {
                    objLeftMargin = objParams[11];
                }

                if (objParams.Length > 12)
                {
                    objTopMargin = objParams[12];
                }
            
                if (objParams.Length > 13)
                {
                    objRightMargin = objParams[13];
                }

                if (objParams.Length > 14)
                {
                    objBottomMargin = objParams[14];
                }
            }
            catch (Exception ex)
            {
                log.Error("Cannot import page dimensions", ex);
                CEMessageBox.Show(this, ResErrMessages.GetString("PAGE_DMSN_IMPORT_FAILED"), "CorrectEnglish");
            }

            //transfer word data to handler thread
            ThreadPool.QueueUserWorkItem(new WaitCallback(SetupPageSizeAndMarginsFromWordData), new object[7] { objPaperKind, objPageWidth, objPageHeight, objLeftMargin, objTopMargin, objRightMargin, objBottomMargin});

            // Cleared first so that a missing RTF slot leaves m_strData null and the load step
            // further down is skipped.
            m_strData = null;

            if (strData != null)
            {
                // m_strData holds its own string instance from here on, and the local is dropped.
                m_strData = string.Copy(strData);
                strData = null;
            }

            // When the option is set, the dictionary at the path from slot 3 is opened and saved
            // straight back. Any failure is swallowed so that loading continues.
            if (ApplicationOptions.CheckWordCustomDictionaryAtStartUp)
            {
                try
                {
                    Dictionary dictionary = Dictionary.Instance;
                    dictionary.OpenDictionary(m_strDoc_CustomDictionaryPath);
                    dictionary.SaveDictionary();
                }
                catch
                {
                }
            }

            // A language ID is accepted only if the CultureInfo constructor accepts it as a
            // culture identifier. Otherwise the exception is swallowed, dictCi stays null and the
            // field keeps its earlier value.
            if (dictSetting != -1)
            {
                System.Globalization.CultureInfo dictCi = null;
                try
                {
                    dictCi = new System.Globalization.CultureInfo(dictSetting);
                }
                catch
                {
                }
                if (dictCi != null)
                {
                    m_intDoc_LanguageID = dictSetting;
                }
            }

            // Slot 6 goes through the same check as slot 5: an ID that CultureInfo rejects leaves
            // the field unchanged.
            if (documentLang != -1)
            {
                System.Globalization.CultureInfo myCi = null;
                try
                {
                    myCi = new System.Globalization.CultureInfo(documentLang);
                }
                catch
                {
                }
                if (myCi != null)
                {
                    m_intDoc_DictionaryLanguageID = documentLang;
                }
            }

            // Null or empty RTF skips loading and checking, but the text version below is still
            // advanced.
            if (m_strData != null && m_strData != string.Empty)
            {
                TXTextControl.LoadSettings loadSettings = new TXTextControl.LoadSettings();
                // Passing a LoadSettings object lets the control report the page size and margins
                // it found in the RTF, which are copied onto the editor just after.
                txtScratch.Load(m_strData, TXTextControl.StringStreamType.RichTextFormat, loadSettings);
                // The page size and margins stored in the RTF replace the editor's values. The
                // page setup queued above is applied on the UI thread and sets them again after
                // this method has returned.
                txtScratch.PageSize = loadSettings.PageSize;
                txtScratch.PageMargins = loadSettings.PageMargins;
                // PreProcessText runs before ProcessText. ProcessText returns at once without a
                // valid licence or while a run is already in progress.
                PreProcessText();
                ProcessText();
            }
            // Advancing m_intTextUpdatedPoint marks a new text version, so each enabled check in
            // AsyncProcess sees a performed point that no longer matches and runs again.
            m_intTextUpdatedPoint++;
        }

        /// <summary>
        /// Returns one entry per footnote group. For each "\chftn" found, it locates the next
        /// "{\footnote" and walks characters while counting braces. Null input gives an empty list.
        /// The counter starts at 2 with the opening brace already passed, so for "{\footnote a}}"
        /// it goes 2 to 1 at the first '}' and to 0 at the second. If the text ends before the
        /// count reaches zero, indexing strRTF throws IndexOutOfRangeException. The stored
        /// substring runs from the opening brace to one character past the point where the walk
        /// stopped.
        /// </summary>
        private System.Collections.ArrayList CreateFootnoteTable(string strRTF, bool blnMarkFootnote)
        {
            System.Collections.ArrayList lstFootnotes = new System.Collections.ArrayList();

            string strFindLeft = @"{\footnote";
            string strFootnote = null;

            int index = -1;
            int startIndex = -2;
            int leftCount = 0;
            string strInsert = "[[Test]]";

            if (strRTF == null)
            {
                return lstFootnotes;
            }

            while ((index = strRTF.IndexOf("\\chftn", index + 2)) != -1)
            {
                index = index + 6;
                index = strRTF.IndexOf(strFindLeft, index);

                if (index != -1)
                {
                    leftCount = leftCount + 2;
                    startIndex = index;
                    index = index + 1;
                    while (leftCount > 0)
                    {
                        if (strRTF[index] == '{')
                        {
                            leftCount++;
                        }
                        else if (strRTF[index] == '}')
                        {
                            leftCount--;
                        }
                        index++;
                    }
                    strFootnote = strRTF.Substring(startIndex, index - startIndex + 1);
                    lstFootnotes.Add(strFootnote);
                    if (blnMarkFootnote)
                    {
                        // Insert rebinds only the local strRTF. Later searches in this loop run
                        // over the text with the marker in it, resuming two characters past index.
                        strRTF = strRTF.Insert(index, strInsert);
                    }
                }
            }

            return lstFootnotes;
        }

        /// <summary>
        /// Builds a mark string by decoding the byte pair as UTF-16, then calls txtScratch.Find on
        /// it repeatedly until Find returns -1.
        /// </summary>
        private void MarkFootnotes(System.Collections.IList lstFootnotes)
        {
            byte[] byteMark = { 0, 0x7 };
            string strMark = System.Text.Encoding.Unicode.GetString(byteMark);
            int index = 0;

            do
            {
                index = txtScratch.Find(strMark);
            }
            while (index != -1);
        }

        /// <summary>
        /// Runs on a thread-pool thread with the seven page values queued by LoadDataFromWord. It
        /// starts from the default printer's page settings and replaces the paper size only when
        /// slot 0 is a PaperKind that the printer lists. A margin is replaced only when its slot is
        /// a positive Int32. The result is applied to the editor on the UI thread, and
        /// PrinterSetupComplete is posted afterwards.
        /// </summary>
        private void SetupPageSizeAndMarginsFromWordData(object objParam)
        {
            object[] objWordData = objParam as object[];
            int intWidth = -1;
            int intHeight = -1;
            PrintDocument pgprint = new PrintDocument();
            // Reset before the lookup, so a printer query that throws leaves m_PageSettings null;
            // SetPageSettings then returns without changing the editor.
            m_PageSettings = null;

            try
            {
                m_PageSettings = pgprint.DefaultPageSettings;
            }
            catch
            {
            }

            if (objWordData != null)
            {
                // Width and height are read only when a paper kind is present. They matter only
                // for PaperKind.Custom.
                if (objWordData[0] != null && objWordData[0] is PaperKind)
                {
                    if (objWordData[1] != null && objWordData[1] is Int32)
                    {
                        intWidth = (int)objWordData[1];
                    }

                    if (objWordData[2] != null && objWordData[2] is Int32)
                    {
                        intHeight = (int)objWordData[2];
                    }

                    try
                    {
                        PaperKind kind = (PaperKind)objWordData[0];
                        // Only the printer's own list is searched. A kind the printer does not
                        // offer leaves the default paper size in place.
                        foreach (PaperSize pgsize in pgprint.PrinterSettings.PaperSizes)
                        {
                            if (pgsize.Kind == kind)
                            {
                                if (kind == PaperKind.Custom)
                                {
                                    // A custom size needs both dimensions positive. Otherwise the
                                    // loop ends and the default paper size is kept.
                                    if (intWidth <= 0 || intHeight <= 0)
                                    {
                                        break; //invalid argument
                                    }
                                    // PaperSize values are in hundredths of an inch, so a width of
                                    // 850 and a height of 1100 give an 8.5 by 11 inch sheet under
                                    // the printer's custom paper name.
                                    m_PageSettings.PaperSize = new PaperSize(pgsize.PaperName, intWidth, intHeight);
                                }
                                else
                                {
                                    m_PageSettings.PaperSize = pgsize;
                                }
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error("Cannot perform page setup", ex);
                    }
                }

                int intLeftMargin;
                int intTopMargin;
                int intRightMargin;
                int intBottomMargin;

                if (objWordData[3] != null && objWordData[3] is Int32)
                {
                    intLeftMargin = (int)objWordData[3];
                    // Zero or a negative value keeps the printer's default for that side. The same
                    // rule applies to the other three margins.
                    if (intLeftMargin > 0)
                    {
                        m_PageSettings.Margins.Left = intLeftMargin;
                    }
                }

                if (objWordData[4]!= null && objWordData[4] is Int32)
                {
                    intTopMargin = (int)objWordData[4];
                    if (intTopMargin > 0)
                    {
                        m_PageSettings.Margins.Top = intTopMargin;
                    }
                }

                if (objWordData[5] != null && objWordData[5] is Int32)
                {
                    intRightMargin = (int)objWordData[5];
                    if (intRightMargin > 0)
                    {
                        m_PageSettings.Margins.Right = intRightMargin;
                    }
                }

                if (objWordData[6] != null && objWordData[6] is Int32)
                {
                    intBottomMargin = (int)objWordData[6];
                    if (intBottomMargin > 0)
                    {
                        m_PageSettings.Margins.Bottom = intBottomMargin;
                    }
                }
            }
            try
            {
                // Invoke waits until SetPageSettings has run on the UI thread, so the editor holds
                // the new page setup before PrinterSetupComplete is posted. Without a valid handle
                // the call is made directly on this thread. Any exception from either path is
                // swallowed.
                if (m_blnHandleValid)
                {
                    Invoke(new MethodInvoker(delegate { SetPageSettings(m_PageSettings); }));
                }
                else
                {
                    SetPageSettings(m_PageSettings);
                }
            }
            catch
            {
            }

            if (m_blnHandleValid)
            {
                // The object array is the argument list for the delegate, so PrinterSetupComplete
                // receives a single null param.
                BeginInvoke(new WaitCallback(PrinterSetupComplete), new object[] { null });
            }
        }

        /// <summary>
        /// Reads page settings back from the editor through GetPageSettings. On failure the
        /// exception is logged and m_PageSettings keeps its previous value. It then posts
        /// PrinterSetupComplete with the caller's param when the handle is valid.
        /// </summary>
        private void SetupPrinterWithDefaultSettings(object param)
        {
            try
            {
                m_PageSettings = GetPageSettings();
            }
            catch (Exception ex)
            {
                log.Error("Cannot get page settings.", ex);
            }


            if(m_blnHandleValid)
            {
                BeginInvoke(new WaitCallback(PrinterSetupComplete), new object[] { param });
            }

        }

        /// <summary>
        /// Copies printer settings onto the editor without unit conversion. In landscape, width and
        /// height are swapped: a portrait 850 by 1100 paper with Landscape set becomes a page of
        /// 1100 by 850. Margins are passed in left, top, right, bottom order. A null argument
        /// changes nothing, and exceptions are only logged.
        /// </summary>
        private void SetPageSettings(System.Drawing.Printing.PageSettings pgsetting)
        {
            if (pgsetting == null)
            {
                return; //invalid
            }

            try
            {
                if (pgsetting.Landscape)
                {
                    txtScratch.PageSize  = new System.Drawing.Size(pgsetting.PaperSize.Height, pgsetting.PaperSize.Width);
                }
                else
                {
                    txtScratch.PageSize  = new System.Drawing.Size(pgsetting.PaperSize.Width, pgsetting.PaperSize.Height);
                }

                txtScratch.PageMargins  = new PageMargins(pgsetting.Margins.Left, pgsetting.Margins.Top, pgsetting.Margins.Right, pgsetting.Margins.Bottom);
            }
            catch (Exception ex)
            {
                log.Error("Cannot perform page setup", ex);
            }
        }

        /// <summary>
        /// Converts the editor's page into printer settings. The page counts as landscape only when
        /// its width is greater than its height, so a square page is portrait. The printer's paper
        /// sizes are searched for the closest match within tolerance. If none is found, a custom
        /// size is created. Margins are then copied from the editor.
        /// </summary>
        private System.Drawing.Printing.PageSettings GetPageSettings()
        {
            PrintDocument pgprint = new PrintDocument();
            PageSettings pgsetting = pgprint.DefaultPageSettings;
            pgsetting.Landscape = txtScratch.PageSize.Width > txtScratch.PageSize.Height;

            bool blnValid = false;
            // Both tolerances start at 5. Each accepted paper narrows them to its own differences,
            // so a later paper must be strictly closer in both dimensions. For example, after an
            // exact match both are 0 and nothing else can match. deltaHeight bounds the dimension
            // compared first, which is the width in portrait.
            int deltaHeight = 5;
            int deltaWidth = 5;
            foreach (PaperSize pgsize in pgprint.PrinterSettings.PaperSizes)
            {
                if (pgsetting.Landscape)
                {
                    // In landscape the paper's portrait height is compared with the editor's
                    // width, and its portrait width with the editor's height.
                    if (Math.Abs(pgsize.Height - txtScratch.PageSize.Width) < deltaHeight)
                    {
                        if (Math.Abs(pgsize.Width - txtScratch.PageSize.Height) < deltaWidth)
                        {
                            deltaHeight = Math.Abs(pgsize.Height - txtScratch.PageSize.Width);
                            deltaWidth = Math.Abs(pgsize.Width - txtScratch.PageSize.Height);
                            pgsetting.PaperSize = pgsize;
                            blnValid = true;
                        }
                    }
                }
                else
                {
                    if (Math.Abs(pgsize.Width - txtScratch.PageSize.Width) < deltaHeight)
                    {
                        if (Math.Abs(pgsize.Height - txtScratch.PageSize.Height) < deltaWidth)
                        {
                            deltaHeight = Math.Abs(pgsize.Width - txtScratch.PageSize.Width);
                            deltaWidth = Math.Abs(pgsize.Height - txtScratch.PageSize.Height);
                            pgsetting.PaperSize = pgsize;
                            blnValid = true;
                        }
                    }
                }
            }

            if (!blnValid)
            {
                // The custom size is stored in portrait dimensions, so in landscape the editor's
                // width and height are swapped.
                pgsetting.PaperSize = pgsetting.Landscape
                    ? new PaperSize("Custom Paper Size", txtScratch.PageSize.Height, txtScratch.PageSize.Width)
                    : new PaperSize("Custom Paper Size", txtScratch.PageSize.Width, txtScratch.PageSize.Height);
            }

            pgsetting.Margins.Left = txtScratch.PageMargins.Left;
            pgsetting.Margins.Top = txtScratch.PageMargins.Top;
            pgsetting.Margins.Right = txtScratch.PageMargins.Right;
            pgsetting.Margins.Bottom = txtScratch.PageMargins.Bottom;

            return pgsetting;
        }

        /// <summary>
        /// Runs on the UI thread after page setup. It hands m_PageSettings to pagedocsetup, then
        /// calls Initialize and PopulateStyles on it. A bool param is copied into
        /// m_blnTrackTextChanges before the rest runs.
        /// </summary>
        private void PrinterSetupComplete(object param)
        {
            if (param != null)
            {
                if (param is Boolean)
                {
                    m_blnTrackTextChanges = (bool)param;
                }
            }

            pagedocsetup.PageSettings = m_PageSettings;
            pagedocsetup.Initialize();
            pagedocsetup.PopulateStyles();
            // Text change tracking is on once pagedocsetup has been set up.
            m_blnTrackTextChanges = true;

        }

        /// <summary>
        /// Runs off the UI thread. The update timer is stopped first with infinite due time and
        /// period, so it does not fire again during or after this check. A failed check is logged
        /// and leaves m_UpdateInfos as it was. The result is reported through UpdateCheckPerformed
        /// on the UI thread.
        /// </summary>
        private void AutoUpdateCallback(object param)
        {
            if (m_blnHandleValid)
            {
                m_timerAutoUpdate.Change(Timeout.Infinite, Timeout.Infinite);
            }

            AutoUpdater updater = new AutoUpdater();
            // The description language ID is turned into a culture so that its Name, for example
            // "en-US", is sent with the version and the licence key.
            CultureInfo ci = new CultureInfo(ApplicationOptions.DescLangID);
            updater.ConnectionSetting = ApplicationOptions.ConnectionSetting;

            try
            {
                m_UpdateInfos = updater.CheckForUpdates(CEApplication.APP_VERSION, ci.Name, m_strLicenseKey);
            }
            catch (Exception ex)
            {
                log.Error("Cannot retrieve auto update information. " + ex.Message, ex);
            }

            if (m_blnHandleValid)
            {
                BeginInvoke(new WaitCallback(UpdateCheckPerformed), new object[] { null });
            }
        }

        /// <summary>
        /// Runs on the UI thread. Any update entry enables the update button and asks whether to
        /// update now, and Yes starts PerformAutoUpdate. A null or empty result disables the
        /// button.
        /// </summary>
        private void UpdateCheckPerformed(object param)
        {
            if (m_UpdateInfos != null && m_UpdateInfos.Length > 0)
            {
                btnUpdateAvailable.Enabled = true;
                if ( MessageBox.Show(this, ResMisc.GetString("QUERY_UPDATE"), "CorrectEnglish", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.PerformAutoUpdate();
                }
            }
            else
            {
                btnUpdateAvailable.Enabled = false;
            }
        }

        /// <summary>
        /// The UI-thread entry point of a check run. The m_blnProcessing guard allows one
        /// AsyncProcess at a time; ProcessComplete clears it. Text longer than TEXT_LIMIT only
        /// triggers a warning, because the grammar stage splits the text into parts of that size.
        /// The editor is made read-only and the auto backup timer is stopped until ProcessComplete.
        /// </summary>
        private void ProcessText()
        {
            if (m_blnLicenseValid == false)
            {
                return;
            }

            if (m_blnProcessing)
            {
                //do nothing
                return;
            }

            m_blnProcessAborted = false;
            InitializeServices();

            if (txtScratch.Text.Length > TEXT_LIMIT)
            {
                string message = String.Format(ResErrMessages.GetString("TEXT_LENGTH_EXCEED2"), TEXT_LIMIT);

                CEMessageBox.Show(this, message, "CorrectEnglish");
            }

            m_timerAutoBackup.Change(Timeout.Infinite, Timeout.Infinite);

            txtScratch.EditMode = EditMode.ReadOnly;
            barpanel.Text = "Processing text...";
            btnCheckDocument.Enabled = false;
            lnkGrammarErrorReport.Enabled = false;
            lnkTemplates.Enabled = false;

            // The start time is read back by ProcessComplete to show the run's duration.
            m_dtServiceInvoked = DateTime.Now;
            m_blnProcessing = true;
            ShowGrammarErrors(false);
            ShowWordChoiceErrors(false);

            //we need to retain old test statistics, if current edit revokes a
            //call to webservices
            GrammarResult oldGrammarResult = m_SpellGrammarResult;
            ReadabilityResult oldReadabilityResult = m_ReadabilityResult;
            VelteVel.Services.Result oldEssayResult = m_EssayResult;
            IList oldWordChoiceFeedback = m_lstWordChoiceFeedbacks;
            IList oldMergedWordChoiceFeedback = m_lstWordChoiceMergedFeedbacks;

            // Only these five values are put back after ResetDocumentResult. Whatever else that
            // call resets stays reset for this run.
            ResetDocumentResult();

            m_SpellGrammarResult = oldGrammarResult;
            m_ReadabilityResult = oldReadabilityResult;
            m_EssayResult = oldEssayResult;
            m_lstWordChoiceFeedbacks = oldWordChoiceFeedback;
            m_lstWordChoiceMergedFeedbacks = oldMergedWordChoiceFeedback;

            // Cleared before queuing, so the error dialog in ProcessComplete lists only this run's
            // failures.
            m_exhandlerServices.ClearExceptions();
            ThreadPool.QueueUserWorkItem(new WaitCallback(AsyncProcess));
        }

        /// <summary>
        /// Posted to the UI thread at the end of AsyncProcess. It unlocks the editor and buttons,
        /// shows the duration, restarts backups and shows any recorded service errors in a modal
        /// dialog.
        /// </summary>
        private void ProcessComplete()
        {
            m_blnProcessing = false;
            txtScratch.EditMode = EditMode.Edit;

            TimeSpan ts = DateTime.Now.Subtract(m_dtServiceInvoked);

            if (m_blnProcessAborted)
            {
                barpanel.Text = String.Empty;
            }
            else
            {
                // The custom format "#.##" rounds to two decimals and drops a leading zero: 2.345
                // seconds shows as "2.35" and 0.4 as ".4".
                barpanel.Text = String.Format("Processing complete in {0:#.##} seconds", ts.TotalSeconds);
            }

            btnCheckDocument.Enabled = true;
            lnkGrammarErrorReport.Enabled = true;
            lnkTemplates.Enabled = true;

            // Intervals are in milliseconds. An option between 60000 and 7200000, one minute to
            // two hours, is used. Anything else falls back to m_intDefaultBackupInterval. Due time
            // 0 makes the first backup fire at once.
            if (ApplicationOptions.AutoBackupInterval >= 60000 && ApplicationOptions.AutoBackupInterval <= 7200000)
            {
                m_timerAutoBackup.Change(0, ApplicationOptions.AutoBackupInterval);
            }
            else
            {
                m_timerAutoBackup.Change(0, m_intDefaultBackupInterval);
            }

            IList lstExceptions = m_exhandlerServices.GetExceptions();
            if (lstExceptions != null && lstExceptions.Count > 0)
            {
                ErrorDisplay dlg = new ErrorDisplay();
                dlg.Errors = lstExceptions;
                dlg.ApplicationDataPath = m_strApplicationDataPath;
                dlg.ConnectionSetting = ApplicationOptions.ConnectionSetting;
                dlg.TestConnection += new System.Windows.Forms.MethodInvoker(dlg_TestConnection);
                dlg.Owner = this;
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread while the editor is read-only. It copies Rules into
        /// ValidRules and turns CRLF into LF. It then runs three stages in order: word choice,
        /// grammar, advise. A stage is skipped when its option is off or its performed point
        /// already equals m_intTextUpdatedPoint. In that case the results ProcessText restored are
        /// used again. Feedback from both stages is collected in m_lstFeedbacks.
        /// </summary>
        private void AsyncProcess(Object state)
        {
            ValidRules.Clear();
            foreach (DictionaryEntry entry in Rules)
            {
                ValidRules.Add(entry.Key, entry.Value);
            }

            string strTextbuffer = txtScratch.Text;
            strTextbuffer = strTextbuffer.Replace("\r\n", "\n");
            bool blnWordChoiceResult = false;
            bool blnGrammarResult = false;
            bool blnAdviseResult = false;

            bool blnFatal = false;
            m_blnProcessFatalExceptions = false;

            string strCurrentDir = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(strCurrentDir);

            m_lstFeedbacks.Clear();

            WordChoiceService WordChoiceService = null;
            m_dblServiceProcessTime = 0d;

            //sync with web services for word choice results
            if (ApplicationOptions.WordChoiceCheckEnabled && blnFatal == false && m_intWordChoiceCheckPerformedPoint != m_intTextUpdatedPoint)
            {
                // Cleared before the call, so a failed request adds no word choice feedback this
                // run instead of showing the previous run's.
                m_lstWordChoiceFeedbacks = null;
                m_lstWordChoiceMergedFeedbacks = null;

                // The ASCII round trip replaces every non-ASCII character with '?', so "café" is
                // sent as "caf?".
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(strTextbuffer);
                string strEncodedText = System.Text.Encoding.ASCII.GetString(bytes);

                if (strEncodedText != string.Empty)
                {
                    bool blnRetry;
                    // The loop repeats only after a timeout when the proxy comes from an
                    // auto-config URL or auto-discovery. That proxy is marked not valid for the
                    // service URL, and the service is fetched again. Every other failure is
                    // logged, recorded for the error dialog and sets m_blnProcessFatalExceptions.
                    // A cancelled request ends the loop without a record.
                    do
                    {
                        blnRetry = false;
                        try
                        {
                            WordChoiceService = factory.GetService("WORD_CHOICE") as WordChoiceService;

                            if (WordChoiceService != null)
                            {
                                //set proxy information
                                if (Utility.SetServiceConnection(WordChoiceService, ApplicationOptions.ConnectionSetting))
                                {
                                    // The two lists are taken only when exactly two come back, [0]
                                    // the single feedbacks and [1] the merged ones. The call
                                    // counts as a success either way.
                                    IList[] lists = WordChoiceService.getWordChoiceFeedback(strEncodedText);
                                    if (lists != null && lists.Length == 2)
                                    {
                                        m_lstWordChoiceFeedbacks = lists[0];
                                        m_lstWordChoiceMergedFeedbacks = lists[1];
                                    }
                                    blnWordChoiceResult = true;
                                }
                                else
                                {
                                    m_blnProcessFatalExceptions = true;
                                    ConnectionUtility cu = ConnectionUtility.CreateInstance();
                                    // When no connection can be set up, every proxy for the
                                    // service URL is marked valid again before the failure is
                                    // recorded.
                                    cu.MarkAllProxiesValid(WordChoiceService.Url);

                                    log.Error("No valid proxy found.");
                                    m_exhandlerServices.AddException(ResErrMessages.GetString("WORD_CHOICE_FAILED"), "No valid proxy found.", null, ExceptionHandler.SeverityLevel.Error);
                                }
                            }
                            else
                            {
                                m_blnProcessFatalExceptions = true;
                                log.Fatal("Word choice service not available.");
                                m_exhandlerServices.AddException(ResErrMessages.GetString("WORD_CHOICE_FAILED"), "Service not available.", null, ExceptionHandler.SeverityLevel.Error);
                            }
                        }
                        catch (WebException e)
                        {
                            if (e.Status != WebExceptionStatus.RequestCanceled)
                            {
                                ConnectionUtility cUtil = ConnectionUtility.CreateInstance();
                                if (cUtil.ProxySetting != null && e.Status == WebExceptionStatus.Timeout)
                                {
                                    if (cUtil.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL ||
                                        cUtil.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY)
                                    {
                                        blnRetry = true;
                                        cUtil.MarkProxy(WordChoiceService.Url, WordChoiceService.Proxy, false);
                                    }
                                }
                            
                                if (!blnRetry)
                                {
                                    m_blnProcessFatalExceptions = true;
                                    log.Fatal("Web exception while getting Word Choice result", e);

                                    ServiceException ex = ServiceUtility.ProcessWebError(e, "Word Choice");
                                    m_exhandlerServices.AddException(ResErrMessages.GetString("WORD_CHOICE_FAILED"), ex.Advice, e, ExceptionHandler.SeverityLevel.Error);
                                }
                            }
                        }
                        catch (System.Web.Services.Protocols.SoapException e)
                        {
                            blnWordChoiceResult = false;
                            m_blnProcessFatalExceptions = true;
                            log.Fatal("Soap exception while getting Word Choice result", e);
                            ServiceException ex = new ServiceException("Soap exception", e, "Server Error", VelteVel.CException.SeverityLevel.Error, "Word Choice");
                            m_exhandlerServices.AddException(ResErrMessages.GetString("WORD_CHOICE_FAILED"), ex.Advice, e, ExceptionHandler.SeverityLevel.Error);
                        }
                        catch (VelteVel.Services.ServiceException e)
                        {
                            blnWordChoiceResult = false;
                            m_blnProcessFatalExceptions = true;
                            log.Fatal("Service exception while getting Word Choice result", e);
                            m_exhandlerServices.AddException(ResErrMessages.GetString("WORD_CHOICE_FAILED"), e.Advice, e, ExceptionHandler.SeverityLevel.Error);
                        }
                        catch (System.Exception e)
                        {
                            blnWordChoiceResult = false;
                            m_blnProcessFatalExceptions = true;
                            log.Fatal("Untrapped exception while getting Word Choice result", e);
                            m_exhandlerServices.AddException(ResErrMessages.GetString("WORD_CHOICE_FAILED"), e.Message, e, ExceptionHandler.SeverityLevel.Error);
                        }
                    } while (blnRetry);
                }
            }

            if (m_lstWordChoiceFeedbacks != null)
            {
                m_lstFeedbacks.AddRange(m_lstWordChoiceFeedbacks);
            }

            WordChoiceTaskPerformed(blnWordChoiceResult);

            //sync with web services for grammar and spell
            if (ApplicationOptions.GrammarCheckEnabled && blnFatal == false && m_intGrammarCheckPerformedPoint != m_intTextUpdatedPoint)
            {
                m_SpellGrammarResult = null;
                // The check counts as done unless a part with text gets no result.
                blnGrammarResult = true;

                if (strTextbuffer != string.Empty)
                {
                    string strPartition = null;
                    int intStart = 0;
                    GrammarResult SpellGrammarResult = null;

                    ArrayList lstGrammarFeedbacks = new ArrayList();
                    int intLength = strTextbuffer.Length;
                    int intPartitionLength;
                    while (intStart < intLength)
                    {
                        // Splits the text into parts of at most TEXT_LIMIT characters, each sent
                        // with its start offset. If TEXT_LIMIT is 10000, 25000 characters go out
                        // as parts at 0, 10000 and 20000 of lengths 10000, 10000 and 5000.
                        intPartitionLength = intLength - intStart > TEXT_LIMIT ? TEXT_LIMIT : intLength - intStart;
                        strPartition = strTextbuffer.Substring(intStart, intPartitionLength);
                        SpellGrammarResult = (GrammarResult)PerformEditTask(strPartition, intStart);
                        // A part with no result fails the whole check unless it is only
                        // whitespace.
                        blnGrammarResult &= SpellGrammarResult != null || strPartition.Trim() == string.Empty;
                        if (SpellGrammarResult != null && SpellGrammarResult.feedback != null)
                        {
                            for (int i = 0; i < SpellGrammarResult.feedback.Length; i++)
                            {
                                lstGrammarFeedbacks.Add(SpellGrammarResult.feedback[i]);
                            }
                        }

                        intStart = intStart + intPartitionLength;
                    }
                    // Feedback from all parts is merged into one GrammarResult. Empty text leaves
                    // m_SpellGrammarResult null while the check still counts as done.
                    m_SpellGrammarResult = new GrammarResult();
                    m_SpellGrammarResult.feedback = new GrammarFeedback[lstGrammarFeedbacks.Count];
                    for (int i = 0; i < lstGrammarFeedbacks.Count; i++)
                    {
                        GrammarFeedback feedback = lstGrammarFeedbacks[i] as GrammarFeedback;
                        m_SpellGrammarResult.feedback[i] = feedback;
                    }
                }
            }

            if (m_SpellGrammarResult != null && m_SpellGrammarResult.feedback != null)
            {
                for (int i = 0; i < m_SpellGrammarResult.feedback.Length; i++)
                {
                    m_lstFeedbacks.Add(m_SpellGrammarResult.feedback[i]);
                }
            }

            GrammarCheckPerformed(blnGrammarResult);
            // A feedback is marked Ignored when any ignored entry has the same RuleClassID and
            // Text. The flag is only ever set here, never cleared.
            if (m_lstIgnoredFeedbacks.Count > 0)
            {
                //Feedbacks which are stored in ignoredfeedbacks
                for (int i = 0; i < m_lstFeedbacks.Count; i++)
                {
                    Feedback feedback = m_lstFeedbacks[i] as Feedback;
                    for (int j = 0; j < m_lstIgnoredFeedbacks.Count; j++)
                    {
                        Feedback ignoredFB = m_lstIgnoredFeedbacks[j] as Feedback;
                        if (feedback != null && ignoredFB != null && feedback.RuleClassID == ignoredFB.RuleClassID && feedback.Text == ignoredFB.Text)
                        {
                            feedback.Ignored = true;
                        }
                    }
                }
            }
            
            if (m_blnHandleValid)
            {
                // Invoke runs PerformErrorUpdates on the UI thread with the normalized text and
                // waits for it before the advise stage starts.
                Invoke(new WaitCallback(PerformErrorUpdates), new object[] { strTextbuffer });
            }

            //sync with web services for advise results
            if (ApplicationOptions.WritingAndRevisionCheckEnabled && blnFatal == false && m_intRevisionCheckPerformedPoint != m_intTextUpdatedPoint)
            {
                // blnAdviseResult stays false when this stage is skipped.
                blnAdviseResult = PerformAdviseTask(strTextbuffer);
            }
            
            if (m_blnHandleValid)
            {
                // Both BeginInvoke calls go to the same UI queue in order, so AdviseTaskPerformed
                // runs before ProcessComplete.
                BeginInvoke(new WaitCallback(AdviseTaskPerformed), new object[] { blnAdviseResult });
            }

            //spawn the process complete event
            if (m_blnHandleValid)
            {
                BeginInvoke(new MethodInvoker(ProcessComplete));
            }
        }

        /// <summary>
        /// Only a true bool moves m_intGrammarCheckPerformedPoint up to the current text version. A
        /// failed run leaves the two points different, so the next ProcessText repeats the grammar
        /// check. ProcessGrammarErrors runs in every case.
        /// </summary>
        private void GrammarCheckPerformed(object objParam)
        {
            if (objParam is bool)
            {
                bool blnValid = (bool) objParam;
                if (blnValid)
                {
                    m_intGrammarCheckPerformedPoint = m_intTextUpdatedPoint;
                }
            }

            ProcessGrammarErrors();
        }
    }
}
