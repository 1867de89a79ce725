/*
 * Runs as an Office COM add-in inside Word or Outlook and sends the text of the active Word
 * document, or of a mail being written in Outlook's Word-based editor, through a console form.
 * OnConnection records which host loaded it and that host's version, then creates a second
 * application domain. OnStartupComplete uses the version to decide whether to call AddToolbar. The
 * ribbon callback LaunchCE runs the main flow. It gathers document facts through WordHelper and
 * copies the selection or the whole document to the clipboard as RTF. It then shows the console
 * form, created in the second domain, and pastes whatever RTF is on the clipboard after the form
 * closes. OutlookHelper is a stub helper, and AxHostConverter turns embedded bitmaps into ribbon
 * pictures.
 */
using System;
using Extensibility;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;
using Word = Microsoft.Office.Interop.Word;
using System.Reflection;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Office=Microsoft.Office.Core;
using log4net;
using System.Security.Policy;
using log4net.Config;
using System.Drawing.Printing;


namespace VelteVel
{
    /// <summary>
    /// The object for implementing an Add-in.
    /// </summary>
    [Guid("5C7FC015-75F4-442B-9CD7-36D92DA539F3")]
    [ProgId("VelteVel")]
    public partial class CorrectEnglish : Extensibility.IDTExtensibility2, IRibbonExtensibility
    {

        #region private members

        /// <summary>
        /// Type name of the console form, created in the second domain from the assembly
        /// "CorrectEnglishView" by CreateInstanceAndUnwrap.
        /// </summary>
        const string VIEW_TYPE = "VelteVel.Views.ConsoleWindow";
        const string VIEW_TYPE_SPLASH = "VelteVel.Views.SplashView";
        const string LOAD_TYPE = "VelteVel.Views.AppLoader";

        /// <summary>
        /// Clipboard format name used for every read and write of document text, so the copy out of
        /// Word and the paste back into it must agree on it.
        /// </summary>
        internal const string CLIPBOARD_DATA_FORMAT = "Rich Text Format";
        internal const string LogFileName = "CEAddIn.log";
        /// <summary>
        /// Logger named after this class. Its messages go to a file only if the constructor managed
        /// to configure log4net, which is why several calls first check m_blnCanReadWriteAppData.
        /// </summary>
        static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Created in OnConnection and unloaded in OnDisconnection. Stays null if creation failed,
        /// and the click handler's outer catch then reports the failed console creation.
        /// </summary>
        private AppDomain appdomainCorrectEnglish;
        private object applicationObject;
        private object addInInstance;
        String m_strWordVersion;
        String m_strOutlookVersion;
        /// <summary>
        /// Set in OnConnection when Word is the host. The click handler can also replace it with
        /// the application behind an Outlook mail editor, so later Selection calls act on that
        /// editor.
        /// </summary>
        private Word.Application appWord;
        private Outlook.Application appOutlook;
        /// <summary>
        /// Must receive SetApplication and SetCurrentDocument before any of its getters are called
        /// in the click handler.
        /// </summary>
        private WordHelper m_WordHelper;
        #endregion
        #region dll import
        
        [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int OpenClipboard(IntPtr hWndNewOwner);

        [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern int EmptyClipboard();

        [DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int CloseClipboard();

        [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern uint GetLastError();
        #endregion
        /// <summary>
        /// Result of PrepareAppDataPath in the constructor. When false, log4net is never configured
        /// and guarded log calls are skipped.
        /// </summary>
        private bool m_blnCanReadWriteAppData = true;
        public CorrectEnglish()
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            string strAppDataPath;
            // The out parameter gives the folder where the log file is placed.
            m_blnCanReadWriteAppData = Utility.PrepareAppDataPath(out strAppDataPath);
            if (m_blnCanReadWriteAppData)
            {
                //Configure log4net
                Stream logConfigStream = myAssembly.GetManifestResourceStream("VelteVel.Resources.LogConfig.xml");
                // The embedded log4net configuration is a template holding a {LogFilePath}
                // placeholder.
                StreamReader reader = new StreamReader(logConfigStream);
                string strLogConfig = reader.ReadToEnd();
                reader.Close();
                string strLogPath = Path.Combine(strAppDataPath, LogFileName);
                // Doubles each backslash before the path is substituted, so C:\a\CEAddIn.log is
                // inserted as C:\\a\\CEAddIn.log.
                strLogPath = strLogPath.Replace("\\", @"\\");
                strLogConfig = strLogConfig.Replace("{LogFilePath}", strLogPath);

                // The argument is only an initial capacity in characters; the stream grows as the
                // writer adds encoded bytes.
                MemoryStream ms = new MemoryStream(strLogConfig.Length);
                StreamWriter writer = new StreamWriter(ms);
                writer.Write(strLogConfig);
                writer.Flush();

                // The writer leaves the position at the end, so without rewinding, Configure would
                // read an empty stream.
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                // A bad configuration is swallowed, so the add-in still loads, just without file
                // logging.
                try
                {
                    log4net.Config.XmlConfigurator.Configure(ms);
                }
                catch (System.Exception)
                {
                }
            }
        }

        #region Implementation of IDTExtensibility2

        /// <summary>
        /// Called by the host on load. The application object decides whether the Word or the
        /// Outlook fields are filled, and the version string kept here is parsed later in
        /// OnStartupComplete.
        /// </summary>
        public void OnConnection(object application, Extensibility.ext_ConnectMode connectMode, object addInInst, ref System.Array custom)
        {
            applicationObject = application;
            addInInstance = addInInst;

            m_WordHelper = new WordHelper();

            if (application is Microsoft.Office.Interop.Word.Application)
            {
                appWord = application as Microsoft.Office.Interop.Word.Application;
                m_strWordVersion = appWord.Version;
                if (m_blnCanReadWriteAppData)
                {
                    log.Info(String.Format("Word version: {0}", appWord.Version));
                }
            }
            if (application is Microsoft.Office.Interop.Outlook.Application)
            {
                appOutlook = application as Microsoft.Office.Interop.Outlook.Application;
                m_strOutlookVersion = appOutlook.Version;
                if (m_blnCanReadWriteAppData)
                {
                    log.Info(String.Format("Outlook version: {0}", appOutlook.Version));
                }
            }
            
            try
            {
                Evidence evidence = AppDomain.CurrentDomain.Evidence;
                Evidence Adevidence = new Evidence(evidence);
                Adevidence.AddAssembly(VIEW_TYPE);
                String appPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // Creates the domain with the add-in's own folder as its base directory, so the
                // view assembly is probed there. A failure only shows a message box and leaves the
                // field null.
                appdomainCorrectEnglish = AppDomain.CreateDomain("View", null, appPath, null, false);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void OnDisconnection(Extensibility.ext_DisconnectMode disconnectMode, ref System.Array custom)
        {
            // Unloading the domain also discards the console form instance that lives in it.
            if (null != appdomainCorrectEnglish)
            {
                AppDomain.Unload(appdomainCorrectEnglish);
            }
        }

        public void OnAddInsUpdate(ref System.Array custom)
        {
        }

        /// <summary>
        /// Takes the major version from the text before the first dot. For example, "11.0" gives
        /// dot position 2, substring "11" and value 11, which is below 12, so AddToolbar runs.
        /// "16.0" gives 16 and no toolbar. A version without a dot or with unparsable digits leaves
        /// the value at 0, which also adds the toolbar.
        /// </summary>
        public void OnStartupComplete(ref System.Array custom)
        {
            int intMajorVersion = 0;
            int intDotPosition = -1;
            if (m_strWordVersion != null)
            {
                intDotPosition = m_strWordVersion.IndexOf('.');
                if (intDotPosition != -1)
                {
                    try
                    {
                        intMajorVersion = int.Parse(m_strWordVersion.Substring(0, intDotPosition));
                    }
                    catch
                    { }
                }
            }
            // Parsed after Word's version, so when both are set the Outlook value decides.
            if (m_strOutlookVersion != null)
            {
                intDotPosition = m_strOutlookVersion.IndexOf('.');
                if (intDotPosition != -1)
                {
                    try
                    {
                        intMajorVersion = int.Parse(m_strOutlookVersion.Substring(0, intDotPosition));
                    }
                    catch
                    { }
                }
            }

            //if MS Office 2007 or above, do not add to Legacy toolbar (Add-in Tab)
            //for MS Office 2003 or below, only add to Legacy toolbar
            if (intMajorVersion < 12)
            {
                AddToolbar();
            }
        }

        public void OnBeginShutdown(ref System.Array custom)
        {
        }

        #endregion

        #region IRibbonExtensibility Members
        /// <summary>
        /// Ribbon button callback. It reuses the legacy toolbar click handler, passing null for the
        /// button.
        /// </summary>
        public void LaunchCE(IRibbonControl control)
        {
            bool CancelDefault=false;
            m_CommandButton_Click(null, ref CancelDefault);
        }
        Microsoft.Office.Core.CommandBarButton m_CommandButton = null;
        System.Windows.Forms.Form frmConsole = null;
        /// <summary>
        /// Main flow: find the target document, fill tagArray, copy the text as RTF, show the
        /// console modally, then paste back the clipboard's RTF at the current selection and clear
        /// the clipboard. It returns early, before any form is shown, when the app data path or the
        /// document cannot be obtained.
        /// </summary>
        private void m_CommandButton_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            string strAppDataPath;
            if (!Utility.PrepareAppDataPath(out strAppDataPath))
            {
                log.Error("Application data path not available.");
                return;
            }
            Microsoft.Office.Interop.Word.Document document = null;
            // In Word the document is taken only when at least one window is open. A failure while
            // reading ActiveDocument is logged and ends the handler.
            if (appWord!=null && appWord.Windows.Count > 0)
            {
                try
                {
                    document = appWord.ActiveDocument;
                    m_WordHelper.SetApplication(appWord);
                }
                catch
                {
                    log.Error("Cannot get active Word document");
                    return;
                }
            }

            if (appOutlook!=null)
            {
                Microsoft.Office.Interop.Outlook.Inspector Insp = appOutlook.ActiveInspector();

                // Only an inspector whose editor is Word yields a document. Otherwise document
                // stays as set above and may still be null.
                if (Insp.IsWordMail())
                {
                    document = Insp.WordEditor as Word.Document;
                    appWord = document.Application;
                    m_WordHelper.SetApplication(document.Application);
                }
            }
            if (document == null)
            {
                log.Error("Cannot get active document");
                return;
            }
            m_WordHelper.SetCurrentDocument(document);

            PageSettings docSettings = m_WordHelper.GetPageSettings();
            
            string clipboardData = null;
            
            // Slots: 0 RTF text, 1 application language, 2 file name, 3 custom dictionary path, 4
            // document directory, 5 document language, 6 dictionary language, 7 null, 8 paper
            // kind, 9–10 paper width and height, 11–14 left, top, right and bottom margins. Each
            // lookup has its own try, so one failure leaves only its own slot null.
            object[] tagArray = new object[15];
            // clipboardData is still null here, so slot 0 stays null unless a later copy succeeds.
            tagArray[0] = clipboardData;
            
            try{
                tagArray[1] = m_WordHelper.GetApplicationLanguageID();
            }
            catch (Exception)
            {
                log.Error("Cannot rerieve Word language.");
            }

            try
            {
                tagArray[2] = m_WordHelper.GetCurrentDocumentFileName();
            }
            catch (Exception)
            {
                log.Error("Cannot rerieve document file name.");
            }
            
            try
            {
                tagArray[3] = m_WordHelper.GetCustomDictionaryPath();
            }
            catch (Exception)
            {
                log.Error("Cannot rerieve custom dictionary path.");
            }

            try
            {
                tagArray[4] = m_WordHelper.GetCurrentDocumentDirectory();
            }
            catch (Exception)
            {
                log.Error("Cannot rerieve current document directory.");
            }
            
            try
            {
                tagArray[5] = m_WordHelper.GetDocumentLanguageID();
            }
            catch (Exception)
            {
                log.Error("Cannot rerieve document language.");
            }

            try
            {
                tagArray[6] = m_WordHelper.GetDictionaryLanguageID();
            }
            catch (Exception)
            {
                log.Error("Cannot retrieve dictionary language.");
            }

            tagArray[7] = null;

            try
            {
                // If GetPageSettings returned null, the first access throws and slots 8–14 stay
                // null. A failure partway keeps the slots already filled.
                tagArray[8] = docSettings.PaperSize.Kind;
                tagArray[9] = docSettings.PaperSize.Width;
                tagArray[10] = docSettings.PaperSize.Height;
                tagArray[11] = docSettings.Margins.Left;
                tagArray[12] = docSettings.Margins.Top;
                tagArray[13] = docSettings.Margins.Right;
                tagArray[14] = docSettings.Margins.Bottom;
            }
            catch (Exception)
            {
                log.Error("Cannot retrieve page settings.");
            }

            int intWordsCount = document.Words.Count;
            // A document of one word or fewer is never copied, so slot 0 stays null and the
            // clipboard is emptied before the form opens.
            if (intWordsCount > 1)
            {
                // An empty selection (Start equal to End) makes the whole document the selection.
                // The later paste at the selection therefore replaces the entire document.
                if (appWord.Selection.Range.End - appWord.Selection.Range.Start == 0)
                {
                    document.Select();
                    appWord.Selection.Copy();
                    IDataObject data = Clipboard.GetDataObject();

                    if (data.GetDataPresent(CLIPBOARD_DATA_FORMAT))
                    {
                        try
                        {
                            clipboardData = data.GetData(CLIPBOARD_DATA_FORMAT) as string;
                            tagArray[0] = clipboardData;
                        }
                        catch (Exception ex)
                        {
                            if (m_blnCanReadWriteAppData)
                            {
                                log.Error("Cannot import data.", ex);
                            }
                            System.Windows.Forms.MessageBox.Show("Cannot import data");
                        }
                    }
                    else
                    {
                        if (m_blnCanReadWriteAppData)
                        {
                            log.Error("Cannot import data. Data type not supported");
                        }
                        System.Windows.Forms.MessageBox.Show("Cannot import data. Data type not supported");
                    }
                }
                else
                {
                    // The non-empty selection is copied as it stands. Unlike the whole-document
                    // branch, a failure to read the RTF here is only logged, without a message
                    // box.
                    appWord.Selection.Copy();
                    IDataObject data = null;

                    try
                    {
                        data = Clipboard.GetDataObject();
                    }
                    catch (Exception ex)
                    {
                        System.Console.Write(ex);
                    }
                    if (data != null)
                    {
                        if (data.GetDataPresent(CLIPBOARD_DATA_FORMAT))
                        {
                            try
                            {
                                clipboardData = data.GetData(CLIPBOARD_DATA_FORMAT) as string;

                                tagArray[0] = clipboardData;
                            }
                            catch (Exception ex)
                            {
                                if (m_blnCanReadWriteAppData)
                                {
                                    log.Error("Cannot import data.", ex);
                                }
                            }
                        }
                        else
                        {
                            if (m_blnCanReadWriteAppData)
                            {
                                log.Error("Cannot import data. Data type not supported");
                            }
                            System.Windows.Forms.MessageBox.Show("Cannot import data. Data type not supported");
                        }
                    }
                }
            }

            String appPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            Evidence evidence = AppDomain.CurrentDomain.Evidence;
            Evidence Adevidence = new Evidence(evidence);
            Adevidence.AddAssembly(VIEW_TYPE);

            try
            {
                // The form lives in the second domain, and the unwrapped proxy is used as a Form.
                // Its Tag carries inputs in and results out.
                frmConsole = (System.Windows.Forms.Form)appdomainCorrectEnglish.CreateInstanceAndUnwrap("CorrectEnglishView", VIEW_TYPE);
                if (null != frmConsole)
                {
                    frmConsole.Tag = tagArray;
                    // With no text to send, the clipboard is replaced by an empty string, so RTF
                    // left over from earlier cannot pass the check below and be pasted after the
                    // form closes.
                    if (tagArray[0] == null)
                    {
                        try
                        {
                            System.Windows.Forms.Clipboard.SetDataObject("");
                        }
                        catch (Exception ex)
                        {
                            log.Error("Cannot empty clipboard", ex);
                        }
                    }
                    // Blocks until the console closes; only then are its results read back.
                    frmConsole.ShowDialog();
                    // The console's domain owns what it put on the clipboard, and under Mono this domain
                    // cannot read that (it waits forever); its Tag holds the same text, put on the
                    // clipboard again from here.
                    object[] objResult = frmConsole.Tag as object[];
                    if (objResult != null && objResult[0] is string)
                    {
                        Clipboard.SetDataObject(new DataObject(CLIPBOARD_DATA_FORMAT, objResult[0]));
                    }
                    // A paste happens only when the clipboard now holds RTF, either put there by
                    // the form or restored from its Tag just above.
                    IDataObject data = Clipboard.GetDataObject();
                    if (data.GetDataPresent(CLIPBOARD_DATA_FORMAT))
                    {
                        try
                        {
                            Word.Range workingRange = null;
                            // Activating the document first makes appWord.Selection belong to it,
                            // so the range built from Start and End lies in the right document.
                            // Pasting replaces that range.
                            document.Activate();
                            object iStart = appWord.Selection.Start;
                            object iEnd = appWord.Selection.End;
                            workingRange = appWord.ActiveDocument.Range(ref iStart, ref iEnd);
                            workingRange.Paste();
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show("Cannot import data. " + ex.Message);
                            log.Error("Cannot import data. ", ex);
                        }
                    }

                    // clear the clipboard to avoid errors when pasting in emails and documents
                    try 
                    { 
                        // Runs whether or not a paste happened, so RTF never stays on the
                        // clipboard after the handler.
                        System.Windows.Forms.Clipboard.SetDataObject(""); 
                    }
                    catch(Exception ex) 
                    { 
                        log.Error("Cannot empty clipboard", ex);
                    }

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Cannot create console");
                }
            }
            catch(Exception ex)
            {
                if (m_blnCanReadWriteAppData)
                {
                    log.Fatal("Operation failed", ex);
                }
                System.Windows.Forms.MessageBox.Show(String.Format("Console operation error. {0}", ex.Message));
            }
        }

        /// <summary>
        /// Puts strData on the clipboard as RTF and pastes it over the current selection of
        /// document. A null or empty string does nothing.
        /// </summary>
        private void ExportRTFData(String strData, Microsoft.Office.Interop.Word.Document document)
        {
            if (strData != null && strData != String.Empty)
            {
                bool blnError = true;
                try
                {
                    // A clipboard failure is rethrown as ApplicationException with the original as
                    // inner exception, so the paste below is never tried.
                    System.Windows.Forms.DataObject data = new System.Windows.Forms.DataObject(CLIPBOARD_DATA_FORMAT, strData);
                    System.Windows.Forms.Clipboard.SetDataObject(data);
                }
                catch(Exception e)
                {
                    blnError = false;
                    throw new ApplicationException("Clipboard error",e);
                }

                if (blnError)
                {
                    if (null != document)
                    {
                        //To avoid paste in middle of ranges, we will need to activate this document first
                        try
                        {
                            Word.Range workingRange = null;
                            // Activation comes before reading the selection so the range is taken
                            // from this document and not from another open one.
                            document.Activate();
                            object iStart = appWord.Selection.Start;
                            object iEnd = appWord.Selection.End;
                            workingRange = appWord.ActiveDocument.Range(ref iStart, ref iEnd);
                            workingRange.Paste();
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Office asks once per ribbon ID. The embedded ribbon XML is returned only for a Word
        /// document and an Outlook compose window; null for any other ID leaves that ribbon
        /// unchanged.
        /// </summary>
        public String GetCustomUI(String RibbonID)
        {
            String strUI = null;
            if (RibbonID == "Microsoft.Outlook.Mail.Compose" || RibbonID == "Microsoft.Word.Document")
            {
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                StreamReader streamReader = new StreamReader(myAssembly.GetManifestResourceStream("VelteVel.Resources.UI.xml"));
                strUI = streamReader.ReadToEnd();
                streamReader.Close();
            }

            return strUI;
        }

        public stdole.IPictureDisp GetAppIcon()
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            // The embedded bitmap is converted to the COM picture type that Office ribbon and
            // toolbar images need.
            return AxHostConverter.ImageToPictureDisp(new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("VelteVel.Resources.CE_Logo_Small.bmp")));
        }

        public stdole.IPictureDisp GetAppIconMask()
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            // Companion mask bitmap loaded the same way as the icon.
            return AxHostConverter.ImageToPictureDisp(new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("VelteVel.Resources.CE_Logo_Small_Mask.bmp")));
        }
        #endregion
        #region RibbonXML
        /// <summary>
        /// Ribbon getImage callback. It returns the same icon whatever control asks.
        /// </summary>
        public stdole.IPictureDisp GetImage(Microsoft.Office.Core.IRibbonControl control)
        {
            return GetAppIcon();
        }
        #endregion
    }
    /// <summary>
    /// Implements IAppHelper with stored fields only. Every getter returns null or 0 and the
    /// setters and export do nothing, so callers using it get empty values.
    /// </summary>
    internal class OutlookHelper : IAppHelper
    {
        #region private members
        private Outlook.Application m_Application;
        private Word.Document m_Document;
        #endregion
        public OutlookHelper()
        {
        }

        #region IAppHelper Members

        public void SetApplication(object App)
        {
            // The as cast leaves the field null when the object is not an Outlook application.
            m_Application = App as Outlook.Application;
        }

        public void SetCurrentDocument(Word.Document Doc)
        {
            m_Document = Doc;
        }

        public String GetCustomDictionaryPath()
        {
            return null;
        }

        public void ExportRTFData(String strRTFData, String strExportDataFormat)
        {
        }

        public object GetDocumentProperty(string strProp)
        {
            return null;
        }

        public void SetDocumentProperty(String strProperty, String strValue)
        {
        }


        public int GetApplicationLanguageID()
        {
            return 0;
        }

        public int GetDocumentLanguageID()
        {
            return 0;
        }

        public int GetDictionaryLanguageID()
        {
            return 0;
        }

        public string GetUserName()
        {
            return null;
        }

        public string GetCurrentDocumentDirectory()
        {
            return null;
        }

        public string GetCurrentDocumentFileName()
        {
            return null;
        }

        public PageSettings GetPageSettings()
        {
            return null;
        }
        #endregion

    }

    /// <summary>
    /// converts an Image to a StdPicture object or a StdPicture object to an Image object.
    /// </summary>
    class AxHostConverter : System.Windows.Forms.AxHost
    {
        private AxHostConverter() : base("") { } // to prevent instantiation of this class

        /// <summary>
        /// converts Image object to a StdPicture object
        /// </summary>
        /// <param name="image">Image object to convert to StdPicture</param>
        /// <returns>An object that must be cast to StdPicture</returns>
        static public stdole.IPictureDisp ImageToPictureDisp(System.Drawing.Image image)
        {
            // Derives from AxHost only to reach its protected static conversion helpers. The
            // private constructor keeps callers on these static methods.
            return (stdole.IPictureDisp)GetIPictureDispFromPicture(image);
        }

        /// <summary>
        /// converts a StdPicture object to an Image object
        /// </summary>
        /// <param name="pictureDisp">object that represents a StdPicture object. It must be a StdPicture object.</param>
        static public System.Drawing.Image PictureDispToImage(stdole.IPictureDisp pictureDisp)
        {

            // Reverse conversion through the same inherited AxHost helper.
            return GetPictureFromIPicture(pictureDisp);
        }

    } // class AxHostConverter

}
