/*
 * Sets up the main editor window: the instance constructor prepares the application data folder
 * and the log, loads and corrects the settings, builds error lists from the rule sets, then
 * creates controls, timers, side bar tabs and checks the web connection. The static constructor
 * runs first and loads the shared bitmaps and the help file path from the assembly.
 * CreateErrorSets fills the static Rules table that every window shares, and CheckConfig edits the
 * shared static ApplicationOptions in place. InitializeServices registers the remote and local
 * services with the process-wide factory, only once per window. Order matters: the data path must
 * be set before any path helper or CheckConfig runs, and CheckConfig must run before the timers
 * read the tooltip delay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Timers;
using System.Web;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using VelteVel;
using VelteVel.AutoUpdate;
using TX = TXTextControl;
using log4net;


namespace VelteVel.Views {
	/// <summary>
	/// Main editor console window.
	/// </summary>
	[ComVisible(false)]
	public partial class ConsoleWindow : System.Windows.Forms.Form {
		
		/// <summary>
		/// Named after the declaring type, so every entry carries this class's full name; output
		/// goes to a file only when the constructor attaches the file appender.
		/// </summary>
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region PInvoke Clipboard Functions
        /// <summary>
        /// Win32 clipboard calls through P/Invoke; SetLastError = true keeps the Win32 error code
        /// of a failed call so it can be read afterwards.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern int OpenClipboard(IntPtr hWndNewOwner);
 
        /// <summary>
        /// Clears the clipboard's current contents; Win32 allows this only while the clipboard is
        /// open.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern int EmptyClipboard();
 
        /// <summary>
        /// Releases the clipboard opened by OpenClipboard so other windows can use it again.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern int CloseClipboard();
 
        /// <summary>
        /// Imported straight from kernel32 beside the clipboard calls.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern UInt32 GetLastError();

        /// <summary>
        /// The Win32 message call, here with int wParam and lParam and its result read as a bool.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        #endregion

        #region Text Formatting Message Constants
        public const int FA_UL_PARTIALREDZIGZAG = 0x00020000;
        /// <summary>
        /// Start of the window message range that Windows leaves free for private messages, 0x400 =
        /// 1024.
        /// </summary>
        public const int WM_USER = 0x400;
        /// <summary>
        /// A private message number: 1024 + 130 = 1154.
        /// </summary>
        public const int TX_SETFONTATTR = WM_USER + 130;

        /// <summary>
        /// A single flag bit, 0x10000, in the same value space as the other FA_ constants.
        /// </summary>
        public const int FA_UL_REDZIGZAG = 0x00010000;
        /// <summary>
        /// Flag value kept next to the underline flags above.
        /// </summary>
        public const int FA_ATTRSET = 0x000100FE;

        /// Removes the marking.
        public const int FA_UL_NOREDZIGZAG = 0x00020000;
        #endregion

		#region Data Constants
		// Constants
		private const string TRIAL_KEY = "TRIAL";
        private const int GAP_BETWEEN_INFO_BOXES = 16;
        private const int INFO_BOX_DISTANCE_FROM_BOTTOM = 18;

        /// <summary>
        /// The name under which Windows registers the RTF clipboard format, so data placed or read
        /// with this name is rich text.
        /// </summary>
        private const string CLIPBOARD_DATA_FORMAT = "Rich Text Format";

		// String delimiters in the TXTextControl object
		private const string DELIMITERS = " \t\r\n <>|,.;:-#'+*~^°!\"§$%&/()=?´`²³{[]}\\@€";
		
		/// <summary>
		/// Windows locale ID for English (United States); CheckConfig falls back to it for both the
		/// description language and the dialect.
		/// </summary>
		private const int ENGLISH_US_LCID = 1033;
		
		private const int TEXT_LIMIT = 50000;

        private const string TORSAREN_BUY_URL = "http://store.example/manufacturers.php?manufacturerid=3";

		/// <summary>
		/// Combined with the application data folder by GetConfigFilePath; the constructor loads
		/// settings from that path.
		/// </summary>
		internal const string ConfigurationFileName = "CEConfig.xml";
        /// <summary>
        /// Combined with the application data folder by GetDefaultCustomDictionaryFilePath, which
        /// CheckConfig uses when no dictionary path is set.
        /// </summary>
        internal const string DefaultCustomDictionaryFileName = "CorrectEnglish.dic";

        /// <summary>
        /// The log4net file appender writes to this name inside the application data folder.
        /// </summary>
        internal const string LogFileName = "CEView.log";
		
		/// <summary>
		/// Filled in the constructor with four extensions; it is an instance field, not a constant,
		/// despite its upper case name.
		/// </summary>
		private string[] SUPPORTED_FILE_FORMATS;

		/// <summary>
		/// Shared by every window and loaded once by the static constructor from embedded
		/// resources.
		/// </summary>
		private static readonly Bitmap ImageLogo;
		private static readonly Bitmap ImageIconInfo;
        private static readonly Bitmap ImageFind;
        private static readonly Bitmap ImageReplace;
		private static readonly Bitmap ImageUpdate;
		private static readonly Bitmap ImageBackupsAvailable;
		private static readonly Bitmap ImageShowSidebar;
		private static readonly Bitmap ImageHideSidebar;
		private static readonly Bitmap ImageOptionsBack;
		private static readonly Bitmap ImageHelpBack;
		private static readonly Bitmap ImageAboutBack;
		private static readonly Bitmap ImageInformation;
		private static readonly Bitmap ImageiSeek;
		#endregion
		
		private object m_objTestProcessLock = new object();
		
		
		/// <summary>
		/// Turned true by LoadRevisionTipsViewer once the viewer has been built and placed in its
		/// info box.
		/// </summary>
		private bool m_blnRevisionTipsLoaded = false;
        
        // ------------------------------------------
        // Controlpanel for displaying error messages
        // ------------------------------------------

        private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panelSideViewer;

		private System.Windows.Forms.Panel panelGrammarSpelling;
		private System.Windows.Forms.Panel panelWritingRevision;
        private System.Windows.Forms.Panel panelWordChoice;
        private System.Windows.Forms.Panel panelReference;

        private CEButton btnCheckDocument;
        private System.Windows.Forms.Label lblReference;
		

		private InfoBox infoboxBasicCheck;
		private InfoBox infoboxGrammarAndUsage;
		private InfoBox infoboxStyleChoice;
        

		private ErrorInfo errorinfoBasicCheck;
		private ErrorInfo errorinfoGrammarAndUsage;
		private ErrorInfo errorinfoStyleChoice;

		private InfoBox infoboxWritingStats;

		private InfoBox infoboxRevisionTips;
		private System.Windows.Forms.Panel panelWritingStats;
		private System.Windows.Forms.ListBox lstboxReadability;
		private ErrorResultChart chartEssayScores;
		private FindArrow findarrow;
		
		private System.Windows.Forms.ComboBox cboDocumentType;
		private System.Windows.Forms.StatusBar statusbarConsole;
		private System.Windows.Forms.StatusBarPanel barpanel;
		/// <summary>
		/// Not built with the other controls; LoadRevisionTipsViewer creates it from the form's
		/// resources.
		/// </summary>
		private RevisionTipsViewer revTipsViewer;
		private TabButton tabbuttonNavigation;
		/// <summary>
		/// Index i pairs with caption i of the tab array in the constructor, and each tab button
		/// keeps its panel in Tag.
		/// </summary>
		private System.Windows.Forms.Panel[] m_PanelTabs;
		private System.Windows.Forms.Panel panelTextArea;
		private System.Windows.Forms.Label lblErrorStatus;
		
		// -------------------------
		// Panel text control menu
		// -------------------------
		private System.Windows.Forms.Panel panelTextToolbar;
		private CEContextMenu ctxmnuText;
		private System.Windows.Forms.MenuItem mnuitTextWord;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem mnuitTextCut;
		private System.Windows.Forms.MenuItem mnuitTextCopy;
		private System.Windows.Forms.MenuItem mnuitTextPaste;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem mnuitTextFont;
		private System.Windows.Forms.MenuItem mnuitTextParagraph;
		private System.Windows.Forms.MenuItem mnuitTextBulletsAndNumbering;
		// --------------------------
		// End Panel text menu
		// --------------------------

		private System.Windows.Forms.Splitter splitterControlPanel;

		// ------------------------------
		// Undo/Redo relevent controls
		// ------------------------------
		private TXTextControl.TextControl txtScratch;
		
		/// <summary>
		/// Static, so every window shares one settings object; each new window reloads it and
		/// replaces the reference, and CheckConfig corrects it in place.
		/// </summary>
		internal static CorrectEnglishOptions ApplicationOptions;
		/// <summary>
		/// Folder of the running assembly, set by the static constructor before any instance
		/// exists.
		/// </summary>
		internal static string AssemblyCodePath;

		/// <summary>
		/// The help file path, built by the static constructor from AssemblyCodePath.
		/// </summary>
		internal static string HelpFile;

		private ErrorTooltip tooltipError;
		private AshTooltip tooltipReference;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.ComboBox cboFile;
		private System.Windows.Forms.Label lblEdit;
		private System.Windows.Forms.Label lblDocumentType;
		private System.Windows.Forms.LinkLabel lnkRetrieveTaskList;

        private System.Windows.Forms.ComboBox cboFonts;
        private ColorPatch clrpatchTextColor;

        private System.Windows.Forms.ComboBox cboFontSize;


        // appliation for Outlook.
        private System.Windows.Forms.Application m_appOutlook;
		public System.Windows.Forms.Application OutlookApplication {
			get { return m_appOutlook; }
			set { m_appOutlook = value; }
		}

        #region Menu instances.
        private CEContextMenu ctxmnuFile;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem10;

		private CEMenu ceMenuFile;
		private CEMenu ceMenuEdit;
		
		private CEContextMenu ctxmnuEdit;
		private System.Windows.Forms.MenuItem mnuitFile_Sep00;

		
		private CEMenuItem mnuitFile_Open;
		private CEMenuItem mnuitFile_Save;
		private CEMenuItem mnuitFile_SaveAs;
		private CEMenuItem mnuitFile_Print;
		private CEMenuItem mnuitFile_Quit;

		private CEMenuItem mnuitEdit_Undo;
		private CEMenuItem mnuitEdit_Cut;
		private CEMenuItem mnuitEdit_Copy;
		private CEMenuItem mnuitEdit_Paste;
		#endregion

		
		
		private System.Windows.Forms.PictureBox picBack;
		private CEMenuItem mnuitFile_PageSetup;
		private CEMenuItem mnuitFile_PrintPreview;
		
		#region Initialization
		private System.Windows.Forms.ComboBox cboZoom;
		#endregion

        private BackgroundWorker m_workerTaskList;
		
		#region Error tooltips and information tips.
		private ErrorInfoTip errorinfotipGrammar;
        private ErrorInfoTip errorinfotipWordChoice;

        private System.Windows.Forms.LinkLabel lnkGrammarErrorReport;
        private System.Windows.Forms.LinkLabel lnkTemplates;
		#endregion
		
        private System.Windows.Forms.Panel panelStyles;
        private System.Windows.Forms.Label lblDocumentFormatting;
        private PageAndDocumentSetup pagedocsetup;
		private System.Windows.Forms.Panel panel1;
		private CEButton btniSeekSearch;
		private System.Windows.Forms.LinkLabel lnkiSeek;
		private System.Windows.Forms.Label lbliSeekSearch;
		private iSeekDisplay iSeekResultDisplay;
		private System.Windows.Forms.TextBox txtiSeekSearch;
		private System.Windows.Forms.Label lbliSeek;
        private CEMenuItem mnuitEdit_Redo;
		private System.Windows.Forms.Label lblOptions;
		private System.Windows.Forms.Label lblHelp;
		private System.Windows.Forms.Label lblAbout;
		private InfoBox infoboxMCN;
        private InfoBox infoboxWordChoice;
        private ErrorInfo errorinfoWordChoice;
		private CEContextMenu ctxmnuServiceOptions;
		private System.Windows.Forms.MenuItem mnuitSpellingAndGrammarService;
		private System.Windows.Forms.MenuItem mnuitWritingAndRevisionService;
        private System.Windows.Forms.MenuItem mnuitWordChoiceService;
		private CEButton2 btnHideInformation;
		private CEButton2 btnAutoSave;
		private CEMenuItem mnuitFile_New;
        private CEButton2 btnUpdateAvailable;
		private System.Windows.Forms.StatusBarPanel barpanelVersion;
		private System.Windows.Forms.StatusBarPanel barpanelTextPosition;
		private System.Windows.Forms.StatusBarPanel barpanelError;
		private TXTextControl.RulerBar rulerBar1;
		private System.Windows.Forms.Panel panelRulerBar;
		private System.Windows.Forms.MenuItem mnuitTurnOffAllServices;
		private System.Windows.Forms.ComboBox cboTextStyles;
        private CEButton2 btnFontColor;
        private CEButton2 btnFontBold;
        private CEButton2 btnFontItalic;
        private CEButton2 btnFontUnderline;
        private CEButton2 btnTextLeft;
        private CEButton2 btnTextCentered;
        private CEButton2 btnTextRight;
        private CEButton2 btnTextJustified;
        private CEButton2 btnBullets;
        private CEButton2 btnNumbering;
		private CEButton2 btnFind;
		private CEButton2 btnReplace;
		private CEButton2 btnServiceOptions;
		
		// ------------------------------------
		// Big Picture Library Searching
		// ------------------------------------
		private BLDResultViewer BLDResultViewer1;
		private CEButton btnWordWeb;


		#region Controls for McnManager service.
		private System.Windows.Forms.Label lblMcnSearchWait;
		private McnResultViewer mcnResultViewer1;
		private CEButton btnMcnSearch;
		private System.Windows.Forms.TextBox txtMcnSearch;		
		private System.Windows.Forms.Label lblMcnSearch;

		private System.Windows.Forms.Panel panelMCN;
		#endregion

		#region Controls for BiLingDictionary Service.
		private CEButton btnBLDSearch;
		private System.Windows.Forms.TextBox txtBLDSearch;
		private System.Windows.Forms.Label lblBLS;
		private System.Windows.Forms.Label lblBLSFrom;
		private System.Windows.Forms.ComboBox cboBLDSearchFrom;
		private System.Windows.Forms.ComboBox cboBLDSearchTo;
		private System.Windows.Forms.Label lblBLSTo;
		private System.Windows.Forms.Label lblBLDSearchWait;
		private System.Windows.Forms.Panel panelBLD;
		private InfoBox infoboxBLD;
		#endregion

		#region File attributes
		private int m_intDefaultBackupInterval = 300;
		private bool m_blnCanBackup = false;
		private DateTime m_dtLastModified = DateTime.MinValue;
		
		private DateTime m_dtLastBackup = DateTime.MinValue;
		#endregion

        #region Services related properties and constants
		private bool m_blnProcessTextProperties = true;
		private bool m_blnChangeTabWhenTaskSelected = false;

		private bool m_blnAddInMode = false;

		private bool m_blnDisplayingPopupError = false;
		private bool m_blnAllServicesTurnedOffStatus = false;
		private bool m_blnCanReadWriteAppData = false;
		private bool m_blnProcessFatalExceptions = true;
		// Windows form timer for display popup errors.
		private System.Windows.Forms.Timer m_timerPopupError;
		// Windows form timer for rendering blinking display of grammar errors.
		private System.Windows.Forms.Timer m_timerPopupArrow;
        // Windows form timer for showning the error/information tips..
        private System.Windows.Forms.Timer m_timerTooltipDuration;

		private bool m_blnWebException = false;
		
		/// <summary>
		/// One error set per grammar rule set, in the same order as GrammarRuleSets, built by
		/// CreateErrorSets; null when the options hold no rule sets.
		/// </summary>
		private ErrorSet[] m_GrammarErrors;
		/// <summary>
		/// Same as the grammar errors, built from WordChoiceRuleSets.
		/// </summary>
		private ErrorSet[] m_WordChoiceErrors;
		
		private System.Threading.Timer m_timerAutoBackup;
		private System.Threading.Timer m_timerAutoUpdate;
		private System.Threading.Timer m_timerRetrieveTaskList;
		private System.Collections.Hashtable ValidRules = new Hashtable();

        private double m_dblServiceProcessTime = 0;
		
		private bool m_blnProcessing = false;
		/// <summary>
		/// Read-only view of m_blnProcessing.
		/// </summary>
		public bool IsProcessing { get { return m_blnProcessing; } }
		
		private bool m_blnProcessAborted = false;
		private bool m_blnEditingHeaderFooter = false;
		private bool m_blnApplyParagraphStyle = false;
		private bool m_blnApplyFontName = true;
		
		private DateTime m_dtServiceInvoked = DateTime.MinValue;
		
		/// <summary>
		/// Volatile, so a read from any thread sees the latest write without taking a lock.
		/// </summary>
		private volatile bool m_blnHandleValid = false;
		
		private int m_intErrorDisplayMode = 0;
		private Rectangle m_rcLogoArea = Rectangle.Empty;
		private Point m_ptTooltipLocation;
		/// <summary>
		/// This counter determines how many times the square brackets that blink the 
		/// superscript number on a grammar error have blinked in a sequence.
		/// </summary>
		private int m_intArrowBlinkCount = 0;
		
		private TX.TextField m_txtfldCurrent = null;
		private TX.TextField m_txtfldTooltip = null;
		private TX.TextField m_txtfldMouseOver = null;
		private Color m_clrItemIgnored;
		private Color m_clrItemUpdated;
		private bool m_blnServiceInitialized = false;
		
				
		/// <summary>
		/// Set by InitializeServices to the process-wide factory instance that all services are
		/// registered with.
		/// </summary>
		private VelteVel.Services.ServiceFactory factory;

		#endregion
	
		
		#region Resource strings
		/// <summary>
		/// Created in the constructor from the MiscUILabels resource file; case-insensitive lookup
		/// is turned on there.
		/// </summary>
		private System.Resources.ResourceManager ResMisc;
		/// <summary>
		/// Created in the constructor from the ErrorMessages resource file.
		/// </summary>
		private System.Resources.ResourceManager ResErrMessages;
		#endregion

		#region Load constants
		private int m_intLoadMode = 0;
		#endregion

		// Exception handler.
		private ExceptionHandler m_exhandlerStartUp;
		private ExceptionHandler m_exhandlerServices;
		
		#region A series of information related to properties of the console.
		#region Web connection variables
		/// <summary>
		/// Set once in the constructor from CheckConnection.
		/// </summary>
		private bool m_blnWebConnectionValid = false;
		#endregion
		
		#region Updates informations
		private UpdateInfo[] m_UpdateInfos;
		#endregion

		#region Licensing variables
		/// <summary>
		/// Filled through the out parameter of Utility.GetAppDataPath; the configuration, log,
		/// dictionary and AutoSave paths all derive from it, and until then the path helpers return
		/// bare file names.
		/// </summary>
		private string m_strApplicationDataPath = "";
		
		/// <summary>
		/// The AutoSave folder inside the application data folder; created only when that folder
		/// can be read and written.
		/// </summary>
		private string m_strAutoSaveBaseDirectory = "";

		private string[] m_strProductIDs = null;

		private string m_strLicenseKey = "";
		
		private bool m_blnLicenseValid = false;
		
		private DateTime m_dtExpirationDate;
		#endregion
		
		#region Task List related variables
		private bool m_blnTaskListsRetrieved = false;
		private int m_intTaskListRetrievalInterval = 24;
		#endregion

		#region Document properties
		private string m_strDoc_UserName;

		private string m_strDoc_CustomDictionaryPath;

		private ArrayList m_lstRanges;

		private VelteVel.Services.GrammarResult m_SpellGrammarResult;
		private VelteVel.Services.Result m_EssayResult;
		private VelteVel.Services.ReadabilityResult m_ReadabilityResult;
		private IList m_lstWordChoiceFeedbacks;
        private IList m_lstWordChoiceMergedFeedbacks;

		private ArrayList m_lstFeedbacks;
		private ArrayList m_lstIgnoredFeedbacks;

		private string m_strData;
		private int m_intTextLength;

		private string m_strDoc_Name;
		
		private string m_strDoc_Path;
		private int m_intCultureID;
		private int m_intDoc_LanguageID;
		private int m_intDoc_DictionaryLanguageID;
		private PageSettings m_PageSettings;
		
		private ArrayList m_lstFootnoteTable;
		
		// -------------------------------
		// Undo/Redo relevant properties
		// -------------------------------
		
		private bool m_blnTrackTextChanges;
		private int m_intTextUpdatedPoint;
		private int m_intLastSavedID;
		private int m_intGrammarCheckPerformedPoint;
		private int m_intWordChoiceCheckPerformedPoint;
		private int m_intRevisionCheckPerformedPoint;
		private bool m_blnPerformingUndoRedo;
		private int m_intTextFoundIndex;
		private Hashtable m_htTextFieldsForUndoRedo;
		#endregion
		
		#endregion

		private DateTime m_dtStartTime;
		
		/// <summary>
		/// Every rule from every rule set, keyed by rule ID and filled by CreateErrorSets; static,
		/// so shared by all windows, and a later rule with the same ID replaces the earlier one.
		/// </summary>
		public static readonly Hashtable Rules = new Hashtable();
		
		#region Feedback selectstatus related properties.
		private VelteVel.Services.Feedback[] m_FeedbacksInThisField;
		private VelteVel.Services.Feedback m_feedbackCurrent = null;

		/// <summary>
		/// Copied from ApplicationOptions in the constructor after CheckConfig, so they are the
		/// same arrays the options hold.
		/// </summary>
		private RuleSet[] GrammarRuleSets;
		private RuleSet[] WordChoiceRuleSets;
		#endregion

		#region Constructors and Main function.

		/// <summary>
		/// Builds the window and sets up what the rest of the class reads: the application data
		/// folder and the log, the settings loaded from CEConfig.xml, the resource strings, the
		/// rule sets with their error lists, the timers, the exception handlers, the side bar
		/// tabs and the state of the web connection.
		/// </summary>
		public ConsoleWindow() {
			// Start time of this window, taken before any other set-up step.
			m_dtStartTime = DateTime.Now;
			// Made before InitializeComponent and the timers so that the form timers created with
			// it are released when Dispose disposes it.
			components = new System.ComponentModel.Container();

			// Application data folder, the auto-save folder inside it and the log file.
			m_blnCanReadWriteAppData = Utility.GetAppDataPath(out m_strApplicationDataPath, false);
			// Built even when the folder cannot be used; the directory itself is created only
			// below. With a data path of P this gives P\AutoSave.
			m_strAutoSaveBaseDirectory = Path.Combine(m_strApplicationDataPath, "AutoSave");
			if (m_blnCanReadWriteAppData) {
				// Does nothing when the folder already exists.
				Directory.CreateDirectory(m_strAutoSaveBaseDirectory);
				log4net.Appender.FileAppender appender = new log4net.Appender.FileAppender();
				appender.File = Path.Combine(m_strApplicationDataPath, LogFileName);
				// Each line shows date, thread, level padded to five characters, logger name and
				// message.
				appender.Layout = new log4net.Layout.PatternLayout("%date [%thread] %-5level %logger - %message%newline");
				// Must follow the File and Layout settings, since log4net applies an appender's
				// options only when this is called.
				appender.ActivateOptions();
				// Attaches the appender to the root logger, so the static log above and any other
				// logger write to this file.
				log4net.Config.BasicConfigurator.Configure(appender);
			}
			// Published so other parts of the application use the same folder.
			CEApplication.ApplicationDataPath = m_strApplicationDataPath;

			// Base names must match the embedded .resources names in this assembly exactly.
			ResMisc = new System.Resources.ResourceManager("VelteVel.Views.Resources.MiscUILabels", typeof(ConsoleWindow).Assembly);
			ResErrMessages = new System.Resources.ResourceManager("VelteVel.Views.Resources.ErrorMessages", typeof(ConsoleWindow).Assembly);
			// Rule set names ("Word Choice") are looked up beside tab captions ("WORD CHOICE").
			ResMisc.IgnoreCase = true;

			// Settings: the user's file when there is one, else the defaults with the built-in rules.
			try {
				// A load failure is logged, not thrown. After a failure the static field keeps its
				// earlier value: null for the first window, so the defaults below are used, or the
				// settings of a window opened earlier.
				ApplicationOptions = Utility.LoadSettings(GetConfigFilePath());
			} catch (Exception ex) {
				log.Error("Cannot load configuration", ex);
			}
			// Also covers LoadSettings returning null.
			if (ApplicationOptions == null) {
				ApplicationOptions = new CorrectEnglishOptions();
				ApplicationOptions.GrammarRuleSets = Utility.LoadDefaultGrammarRuleSets();
				ApplicationOptions.WordChoiceRuleSets = Utility.LoadDefaultWordChoiceRuleSets();
			}
			// CheckConfig reads ConnectionSetting.ConnectionTimeout, so it must not be null when
			// CheckConfig runs.
			if (ApplicationOptions.ConnectionSetting == null)
				ApplicationOptions.ConnectionSetting = new VelteVel.ConnectionHelper.ConnectionSetting();
			// The same object is handed out before CheckConfig, so the corrections CheckConfig
			// makes are seen through CEApplication too.
			CEApplication.ApplicationOptions = ApplicationOptions;
			// Must come after the data path is known, for the default dictionary path, and before
			// the timers below read TooltipPopupDelay.
			CheckConfig();

			GrammarRuleSets = ApplicationOptions.GrammarRuleSets;
			WordChoiceRuleSets = ApplicationOptions.WordChoiceRuleSets;
			// A null rule set array yields null, so later code must allow for null error arrays.
			m_GrammarErrors = CreateErrorSets(GrammarRuleSets);
			m_WordChoiceErrors = CreateErrorSets(WordChoiceRuleSets);

			m_lstRanges = new ArrayList();
			m_lstFeedbacks = new ArrayList();
			m_lstIgnoredFeedbacks = new ArrayList();
			m_htTextFieldsForUndoRedo = new Hashtable();
			// Lower-case extensions with their leading dot.
			SUPPORTED_FILE_FORMATS = new string[] { ".rtf", ".doc", ".txt", ".pdf" };
			m_clrItemIgnored = Color.LightGray;
			m_clrItemUpdated = Color.LightGreen;

			// Two handlers with the same listeners, so start-up and service problems are reported
			// the same way but gathered apart.
			m_exhandlerStartUp = new ExceptionHandler();
			m_exhandlerStartUp.ExceptionAdded += new EventHandler(exhandler_ExceptionAdded);
			m_exhandlerStartUp.SevereException += new ExceptionHandler.SevereExceptionHandler(exhandler_SevereException);
			m_exhandlerServices = new ExceptionHandler();
			m_exhandlerServices.ExceptionAdded += new EventHandler(exhandler_ExceptionAdded);
			m_exhandlerServices.SevereException += new ExceptionHandler.SevereExceptionHandler(exhandler_SevereException);

			// Creates the designer controls; everything after this line uses them, and nothing
			// before it does.
			InitializeComponent();

			// The formatting toolbar's font list: every family with a regular face.
			foreach (FontFamily family in FontFamily.Families)
				if (family.IsStyleAvailable(FontStyle.Regular))
					cboFonts.Items.Add(family.Name);

			// The logo at the top left of the banner links to the web site (picBack_MouseDown).
			picBack.Image = ImageLogo;
			// Logo area starts at the form's top left and takes the bitmap's size.
			m_rcLogoArea = new Rectangle(Point.Empty, ImageLogo.Size);

			m_timerPopupError = new System.Windows.Forms.Timer(components);
			// CheckConfig allows a delay of 0, but a Windows Forms timer needs an interval above
			// zero, so 0 becomes 1 ms; 500 stays 500.
			m_timerPopupError.Interval = Math.Max(1, ApplicationOptions.TooltipPopupDelay);
			m_timerPopupError.Tick += new EventHandler(m_timerPopupError_Tick);
			m_timerPopupArrow = new System.Windows.Forms.Timer(components);
			// The grammar arrow blinks every 300 ms.
			m_timerPopupArrow.Interval = 300;
			m_timerPopupArrow.Tick += new EventHandler(m_timerPopupArrow_Tick);
			m_timerTooltipDuration = new System.Windows.Forms.Timer(components);
			// Tips stay up for 5000 ms before this timer's tick fires.
			m_timerTooltipDuration.Interval = 5000;
			m_timerTooltipDuration.Tick += new EventHandler(m_timerPopupDuration_Tick);

			// Side bar tabs, each showing its own panel.
			m_PanelTabs = new System.Windows.Forms.Panel[] { panelStyles, panelGrammarSpelling, panelWritingRevision, panelWordChoice, panelReference };
			// These captions are resource keys; the shown text comes from ResMisc, and a missing
			// key gives a null caption.
			string[] strTabs = new string[] { "DOCUMENT", "GRAMMAR & STYLE", "WRITING & REVISION", "WORD CHOICE", "REFERENCE" };
			// Integer division: a 500 px bar gives five 100 px tabs, and a 503 px bar also gives
			// 100 px tabs, leaving 3 px free at the right.
			int intTabWidth = tabbuttonNavigation.Width / strTabs.Length;
			for (int i = 0; i < strTabs.Length; i++) {
				TabButton.Button button = new TabButton.Button(ResMisc.GetString(strTabs[i]));
				button.Tag = m_PanelTabs[i];
				// Tab i starts at i times the tab width, so with 100 px tabs the third one (i = 2)
				// spans 200 to 300.
				button.Bounds = new Rectangle(i * intTabWidth, 0, intTabWidth, tabbuttonNavigation.Height);
				tabbuttonNavigation.Buttons.Add(button);
			}
			// The grammar panel shows at start, so its tab is pressed and grammar errors are marked.
			tabbuttonNavigation.ActivateTab(ResMisc.GetString("GRAMMAR & STYLE"));

			// The lists and search panels that the side bar's boxes hold.
			infoboxBasicCheck.ContainerControls.Add(errorinfoBasicCheck);
			infoboxGrammarAndUsage.ContainerControls.Add(errorinfoGrammarAndUsage);
			infoboxStyleChoice.ContainerControls.Add(errorinfoStyleChoice);
			infoboxWordChoice.ContainerControls.Add(errorinfoWordChoice);
			infoboxMCN.ContainerControls.Add(panelMCN);
			infoboxBLD.ContainerControls.Add(panelBLD);
			infoboxWritingStats.ContainerControls.Add(panelWritingStats);
			// The essay chart's five bars (overall, organization, focus, content, style) for scores up to 6.
			for (int i = 0; i < 5; i++)
				chartEssayScores.BarData.Add(new VelteVel.Views.ResultChart.BarData(string.Empty, 0f, 6f, 0f));

			// The page and document setup panel raises these around reading text information from
			// the editor.
			pagedocsetup.RetrievingTextInformation += new EventHandler(pagedocsetup_RetrievingTextInformation);
			pagedocsetup.RetrievedTextInformation += new EventHandler(pagedocsetup_RetrievedTextInformation);
			// The style guides (APA, MLA, CMS, CBE, Custom) ship beside the program.
			pagedocsetup.StyleGuideLinesDirectory = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StyleGuidelines");
			// Must run after the directory is set, since it loads the guides from there.
			pagedocsetup.LoadStyleGuideLines();

			string strConnectionMessages;
			// The connection result is kept, and any message is recorded as an Error on the
			// start-up handler, not shown right away.
			m_blnWebConnectionValid = CheckConnection(out strConnectionMessages);
			if (strConnectionMessages != string.Empty)
				m_exhandlerStartUp.AddException(strConnectionMessages, null, null, ExceptionHandler.SeverityLevel.Error);
		}

		/// <summary>
		/// One error set for each rule set, holding one error list for each of its rules. Each rule
		/// is also entered in Rules under its ID.
		/// </summary>
		private static ErrorSet[] CreateErrorSets(RuleSet[] ruleSets) {
			// Null in gives null out, with no error sets and no entries in Rules.
			if (ruleSets == null)
				return null;
			ErrorSet[] errorSets = new ErrorSet[ruleSets.Length];
			for (int i = 0; i < ruleSets.Length; i++) {
				errorSets[i] = new ErrorSet();
				errorSets[i].RuleSet = ruleSets[i];
				// A rule set with no rule array gets an empty error list. For example, sets
				// holding 3 rules and no rules give error lists of 3 and 0.
				int intRuleCount = ruleSets[i].Rules == null ? 0 : ruleSets[i].Rules.Length;
				errorSets[i].Errors = new ErrorData[intRuleCount];
				for (int j = 0; j < intRuleCount; j++) {
					errorSets[i].Errors[j] = new ErrorData();
					// Each error entry points back to its set, so code holding one error can reach
					// its rule set.
					errorSets[i].Errors[j].ErrorSet = errorSets[i];
					errorSets[i].Errors[j].Rule = ruleSets[i].Rules[j];
					// The indexer replaces rather than adds, so a repeated ID keeps only the last
					// rule seen.
					Rules[ruleSets[i].Rules[j].ID] = ruleSets[i].Rules[j];
				}
			}
			// The result has one entry per rule set, in the same order as the input array.
			return errorSets;
		}

		/// <summary>
		/// Runs once per process before the first window is built. A missing resource name yields a
		/// null stream, the Bitmap constructor throws on it, and the type then cannot be used at
		/// all.
		/// </summary>
		static ConsoleWindow() {
			Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
			string FilePath = a.Location;
			// The folder holding the running assembly file.
			AssemblyCodePath = System.IO.Path.GetDirectoryName(FilePath);
            // The help file is expected beside the assembly.
            HelpFile = System.IO.Path.Combine(AssemblyCodePath, "Native English help.chm");
			
			// Names must match the embedded resource names, including their folder prefix and
			// case.
			ImageFind = new Bitmap(a.GetManifestResourceStream("VelteVel.Views.Resources.Find.png"));
			ImageReplace = new Bitmap(a.GetManifestResourceStream("VelteVel.Views.Resources.Replace.png"));
            ImageUpdate = new Bitmap(a.GetManifestResourceStream("VelteVel.Views.Resources.Update.png"));
			ImageBackupsAvailable = new Bitmap(a.GetManifestResourceStream("VelteVel.Views.Resources.Masks.icon.save.png"));
			ImageShowSidebar = new Bitmap(a.GetManifestResourceStream("VelteVel.Views.Resources.Masks.icon.schowInfo.png"));
			ImageHideSidebar = new Bitmap(a.GetManifestResourceStream("VelteVel.Views.Resources.Masks.icon.hideInfo.png"));
			ImageLogo = new Bitmap(a.GetManifestResourceStream("VelteVel.Views.Resources.CE_Logo.png"));
			ImageIconInfo = new Bitmap(a.GetManifestResourceStream("VelteVel.Views.Resources.icon_info.png"));
			ImageOptionsBack = new Bitmap(a.GetManifestResourceStream("VelteVel.Views.Resources.OptionsBack.bmp"));
			ImageHelpBack = new Bitmap(a.GetManifestResourceStream("VelteVel.Views.Resources.HelpBack.bmp"));
			ImageAboutBack = new Bitmap(a.GetManifestResourceStream("VelteVel.Views.Resources.AboutBack.bmp"));
			ImageInformation = new Bitmap(a.GetManifestResourceStream("VelteVel.Views.Resources.information2.png"));
			ImageiSeek = new Bitmap(a.GetManifestResourceStream("VelteVel.Views.Resources.button.iseek.gif"));
		}

		/// <summary>
		/// Each service below is made, given its URL or storage path where one applies, and then
		/// registered under a fixed key.
		/// </summary>
		private void InitializeServices() {
			#region Services and their URL.
			// Runs only once per window: after the first full pass the flag turns later calls into
			// no-ops. The services are registered with the process-wide factory instance, which
			// the field of the same name keeps for every later service call.
			if (m_blnServiceInitialized) return;
			// Every later service call goes through this shared instance.
			factory = VelteVel.Services.ServiceFactory.GetInstance();
			
			// Service URL.
			string[] strURLs = new string[] { "http://service.example/iws/services/Grammar",
                                                      "http://service.example/iws/services/Readability",
                                                      "http://service.example/iws/services/Intellimetric",
                                                      null};
            
            // Spell grammar service.
            VelteVel.Services.SpellGrammarService serviceSG = new VelteVel.Services.SpellGrammarService();
			// Results are stored under the application data folder.
			serviceSG.ResultStoragePath = m_strApplicationDataPath;
			// The window is told when grammar results start arriving.
			serviceSG.ReceivingResult += new EventHandler(serviceSpellGrammar_ReceivingResult);
			// A null entry in the URL array leaves the service's Url as it is; only the fourth
			// entry is null.
			if (strURLs[0] != null)
				serviceSG.Url = strURLs[0];
			
			// Readability service.
            VelteVel.Services.ReadabilityService serviceREa = new VelteVel.Services.ReadabilityService();
			if (strURLs[1] != null)
				serviceREa.Url = strURLs[1];
			
			// Essay service.
			VelteVel.Services.EssayService serviceESS = new VelteVel.Services.EssayService();
			serviceESS.ResultStoragePath = m_strApplicationDataPath;
			if (strURLs[2] != null)
				serviceESS.Url = strURLs[2];

			// Manager deputy.
			VelteVel.Services.McnManagerService serviceMCN = new VelteVel.Services.McnManagerService();
			
			// Big Picture Dictionary.
			VelteVel.Services.BiLingDictService serviceBLD = new VelteVel.Services.BiLingDictService();
			
			// iSeek search.
			VelteVel.Services.iSeekSearchService serviceSEK = new VelteVel.Services.iSeekSearchService();
			
			VelteVel.Services.RevisionTipsService serviceRT = new VelteVel.Services.RevisionTipsService();

            // Word choice service
            VelteVel.Services.WordChoiceService serviceW = new VelteVel.Services.WordChoiceService();
            // The fourth URL is null, so this assignment is skipped.
            if (strURLs[3] != null)
                serviceW.Url = strURLs[3];
		
			// Registering a list of services for GetResults.
			factory.RegisterService("GRAMMAR", serviceSG);
			factory.RegisterService("READABILITY", serviceREa);
			factory.RegisterService("ESSAY_SCORING", serviceESS);
			factory.RegisterService("MCN", serviceMCN);
			factory.RegisterService("BI_LING_DICT", serviceBLD);
			factory.RegisterService("iSEEK_SEARCH", serviceSEK);
			factory.RegisterService("REVISION_TIPS", serviceRT);
            factory.RegisterService("WORD_CHOICE", serviceW);
            // Set only after every registration; if one throws, the flag stays false and a later
            // call starts over.
            m_blnServiceInitialized = true;
			#endregion
		}

		/// <summary>
		/// Needs the info box from InitializeComponent, so it can only run after the constructor.
		/// Each value is read from the form's own resources and cast to its type, so a missing key
		/// ends in an exception when the null is cast to a value type.
		/// </summary>
		private void LoadRevisionTipsViewer() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConsoleWindow));
			revTipsViewer = new RevisionTipsViewer();
			revTipsViewer.AccessibleDescription = resources.GetString("revTipsViewer.AccessibleDescription");
			revTipsViewer.AccessibleName = resources.GetString("revTipsViewer.AccessibleName");
			revTipsViewer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("revTipsViewer.Anchor")));
			revTipsViewer.AutoScroll = ((bool)(resources.GetObject("revTipsViewer.AutoScroll")));
			revTipsViewer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("revTipsViewer.AutoScrollMargin")));
			revTipsViewer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("revTipsViewer.AutoScrollMinSize")));
            revTipsViewer.BackColor = System.Drawing.SystemColors.Control;
			revTipsViewer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("revTipsViewer.BackgroundImage")));
			revTipsViewer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("revTipsViewer.Dock")));
			revTipsViewer.Enabled = ((bool)(resources.GetObject("revTipsViewer.Enabled")));
			revTipsViewer.Font = ((System.Drawing.Font)(resources.GetObject("revTipsViewer.Font")));
			revTipsViewer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("revTipsViewer.ImeMode")));
			revTipsViewer.Location = ((System.Drawing.Point)(resources.GetObject("revTipsViewer.Location")));
			revTipsViewer.Name = "revTipsViewer";
			// No tips address is set here.
			revTipsViewer.RevisionTipsURL = null;
			revTipsViewer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("revTipsViewer.RightToLeft")));
			revTipsViewer.Size = ((System.Drawing.Size)(resources.GetObject("revTipsViewer.Size")));
			revTipsViewer.TabIndex = ((int)(resources.GetObject("revTipsViewer.TabIndex")));
			revTipsViewer.Visible = ((bool)(resources.GetObject("revTipsViewer.Visible")));
			infoboxRevisionTips.ContainerControls.Add(revTipsViewer);
			// The box is added collapsed, so the tips stay hidden until it is opened.
			infoboxRevisionTips.Collapse();
			m_blnRevisionTipsLoaded = true;
		}

        // Check the data in the config object
		private void CheckConfig() {
            // An empty or missing path falls back to the default dictionary file in the
            // application data folder, so the data path must already be set.
            if (ApplicationOptions.CustomDictionaryFilePath == null || 
                                     ApplicationOptions.CustomDictionaryFilePath == string.Empty) {
                // The custom dictionary path is blank.

                // Use the default Custom Dictionary file path.
                ApplicationOptions.CustomDictionaryFilePath = GetDefaultCustomDictionaryFilePath();
            }

			// check for the description culture id
			CultureInfo ci;
			// An ID that gives no culture falls back to English (United States) for both the
			// setting and the culture used below.
			ci = Utility.GetCultureFromID(ApplicationOptions.DescLangID);
			if (ci == null) {
				ApplicationOptions.DescLangID = ENGLISH_US_LCID;
				ci = new CultureInfo(ENGLISH_US_LCID);
			} else {
				#region Asian language support. 
				switch (ApplicationOptions.DescLangID) {
					// chinese (PRC), simplified - 4
					// chinese (Taiwan), traditional - 31748
					// japanese - 17
					// korean - 18
					case 4:
					case 31748:
					case 17:
					case 18:
						// Scans every installed family for the exact name; if none is found the
						// user is warned and the description language goes back to English (United
						// States).
						bool blnFontFound = false;
						foreach(FontFamily ff in FontFamily.Families)
						{
							if(ff.Name == "Arial Unicode MS")
							{
								blnFontFound = true;
								break;
							}
						}

						if(blnFontFound == false)
						{
							MessageBox.Show(this, "Arial Unicode MS font not found. Chinese, Japanese and Korean texts will not render correctly.", "CorrectEnglish");
							ApplicationOptions.DescLangID = ENGLISH_US_LCID;
						}
						break;
				}
				#endregion
			}

			// check for the dialect setting
			// this only applies to UK and US dictionaries
			if (ApplicationOptions.DialectLangID != ENGLISH_US_LCID && ApplicationOptions.DialectLangID != LCID.English_UK) {
				ApplicationOptions.DialectLangID = ENGLISH_US_LCID;
			}

            #region culture settings.
            // set the culture setting
            Thread.CurrentThread.CurrentUICulture = ci;
			// Neutral cultures (Example. "es") cannot be assigned as the main culture.
			if(!ci.IsNeutralCulture) {
				Thread.CurrentThread.CurrentCulture = ci;
			}
            #endregion

            #region Connection settings.
            // Kept only from 10 to 600, both included; 5 or 601 become 300.
            if (ApplicationOptions.ConnectionSetting.ConnectionTimeout < 10 || ApplicationOptions.ConnectionSetting.ConnectionTimeout > 600) {
				ApplicationOptions.ConnectionSetting.ConnectionTimeout = 300;
			}

			// Kept only from 0 to 60000; -1 becomes 500, and 0 is kept (the timer later raises it
			// to 1).
			if(ApplicationOptions.TooltipPopupDelay < 0 || ApplicationOptions.TooltipPopupDelay > 60000) {
				ApplicationOptions.TooltipPopupDelay = 500;
			}

			// Kept only from 60000 to 7200000; 30000 becomes 300000, and 7200000 is kept.
			if(ApplicationOptions.AutoBackupInterval < 60000 || ApplicationOptions.AutoBackupInterval > 7200000) {
				ApplicationOptions.AutoBackupInterval = 300000;
			}
 			#endregion
 		}

        /// <summary>
        /// Before the constructor sets the data path this returns the bare file name, since
        /// combining an empty folder gives the name alone.
        /// </summary>
        public string GetConfigFilePath() {
            return System.IO.Path.Combine(m_strApplicationDataPath, ConfigurationFileName);
        }

        /// <summary>
        /// Like GetConfigFilePath, this depends on the data path set in the constructor.
        /// </summary>
        public string GetDefaultCustomDictionaryFilePath() {
            return System.IO.Path.Combine(m_strApplicationDataPath, DefaultCustomDictionaryFileName);
        }
		#endregion

		/// <summary>
		/// The component container disposes the form timers made with it; the base call disposes
		/// the form's controls.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
