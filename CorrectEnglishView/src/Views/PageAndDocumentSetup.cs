/*
 * A Windows Forms user control that gathers page setup and document style settings: paper size,
 * margins, headers and footers, line spacing and paragraph styles. The host supplies the
 * TXTextControl and the PageSettings it edits through properties. The control declares events to
 * tell the host when a style changes and when text information is being retrieved. The constructor
 * builds the designer controls, sets ellipsis trimming for paragraph style names, runs the
 * language update, puts one embedded info icon on five hint picture boxes and starts with no
 * document style selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;

namespace VelteVel.Views
{
	public partial class PageAndDocumentSetup : UserControl
	{
		#region Enumeration

		/// <summary>
		/// None has value 0, so the constructor's cast selects the first document style combo item;
		/// the member order must match the combo item order.
		/// </summary>
		private enum enumDocStyles
		{
			None,
			EducationalTopLevelsOfResearchReport,
			EducationalAppendix,
			BusinessReport,
			LegalContract
		}

		#endregion

		#region Constants

		private const int BUTTON_WIDTH = 15;

		#endregion

		#region Events

		public event EventHandler StyleUpdated;

		public event EventHandler RetrievingTextInformation;

		public event EventHandler RetrievedTextInformation;

		#endregion

		#region Properties

		/// <summary>
		/// The getter and setter only store the reference, so a null control is accepted here.
		/// </summary>
		public TXTextControl.TextControl TextControl
		{
			get
			{
				return m_TextControl;
			}
			set
			{
				m_TextControl = value;
			}
		}

		/// <summary>
		/// Page Settings currently used by the text control.
		/// </summary>
		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public PageSettings PageSettings
		{
			get
			{
				return m_PageSettings;
			}
			set
			{
				m_PageSettings = value;
			}
		}

		public string StyleGuideLinesDirectory
		{
			get
			{
				return m_strStyleGuideLinesDirectory;
			}
			set
			{
				m_strStyleGuideLinesDirectory = value;
			}
		}

		// <summary>
		// The paragraph style to be used as active.
		// </summary>  
		public string CurrentParagraphStyleName
		{
			get
			{
				return m_strCurrentParagraphStyle;
			}
			// Refresh runs after the field is set, so the list box repaints with the new active
			// style name.
			set
			{
				m_strCurrentParagraphStyle = value;
				lstboxParagraphStyles.Refresh();
			}
		}

		#endregion


		#region Members

		private TXTextControl.TextControl m_TextControl;

		private PageSettings m_PageSettings;

		private Panel panelDocumentStyle;
		private PictureBox picInfoBulletsAndNumbering;
		private PictureBox picInfoLineSpacing;
		private ListBox lstboxParagraphStyles;
		private ComboBox cboLineSpacings;
		private LinkLabel lnkBulletsAndNumbers;
		private Label lblLineSpacing;
		private Label lblDocumentStyle;
		private ComboBox cboDocumentStyle;
		private Panel panelPageSetup;
		private PictureBox picInfoHeadersAndPageNumbers;
		private PictureBox picInfoMargins;
		private CheckBox chkIncludeHeaderFirstPage;
		private Label lblHeadersAndPageNumbers;
		private Label lblTopBottomMargin;
		private Label lblLeftRightMargin;
		private Label lblMargins;
		private Label lblDocumentStyles;
		private Label lblPageSetup;
		private Label lblPaperSize;
		private ComboBox cboPaperTypes;
		private NumericUpDown nudLeftRightMargin;
		private NumericUpDown nudTopBottomMargin;
		private Label lblHeader;
		private Label lblFooter;
		private Button btnApply;
		private PictureBox picInfoFontSettings;
		private TextBox txtHeaderLeft;
		private Label lblHeaderLeft;
		private TextBox txtHeaderCenter;
		private TextBox txtHeaderRight;
		private Label lblHeaderCenter;
		private Label lblHeaderRight;
		private Label lblFooterRight;
		private Label lblFooterCenter;
		private Label lblFooterLeft;
		private TextBox txtFooterRight;
		private TextBox txtFooterCenter;
		private TextBox txtFooterLeft;
		private InfoTip infotip;
		private LinkLabel lnkCheckStyle;
		private LinkLabel lnkAddStyle;
		private ContextMenu ctxmnuStyle;
		private MenuItem mnuitApplyToSelection;
		private MenuItem menuItem1;
		private MenuItem mnuitModify;
		private MenuItem mnuitRemove;
		private MenuItem menuItem2;
		private MenuItem mnuitUsageCount;
		private MenuItem mnuitFixStyle;
		private MenuItem menuItem3;

		private bool m_blnAcceptMarginChanges = true;

		private bool m_blnAcceptLinespacingChanges = true;

		private bool m_blnAcceptPageSettingsChanges = true;

		/// <summary>
		/// This format is shared for paragraph style text; the constructor sets its trimming so
		/// long names end in an ellipsis.
		/// </summary>
		private StringFormat m_strfmtParagraphStyles = new StringFormat();

		/// <summary>
		/// Null means no paragraph style has been made active yet.
		/// </summary>
		private string m_strCurrentParagraphStyle = null;

		private Container components = null;

		private string m_strStyleGuideLinesDirectory = null;

		#endregion

		public PageAndDocumentSetup()
		{

			InitializeComponent();

			// This must run after InitializeComponent, since the list box that uses this format is
			// created there.
			this.m_strfmtParagraphStyles.Trimming = StringTrimming.EllipsisCharacter;

			UpdateLanguage();

			// Set the picture box images for the different hint buttons.
			Assembly assmCurrentlyExecuting = Assembly.GetExecutingAssembly();
			// The name must match the embedded resource path exactly, or no stream is found and
			// the bitmap cannot be built. All five hint boxes share this one image.
			Image imghelpHint = new Bitmap(assmCurrentlyExecuting.GetManifestResourceStream(
				"VelteVel.Views.Resources.icon_info.png"));
			this.picInfoMargins.Image = imghelpHint;
			this.picInfoHeadersAndPageNumbers.Image = imghelpHint;
			this.picInfoLineSpacing.Image = imghelpHint;
			this.picInfoFontSettings.Image = imghelpHint;
			this.picInfoBulletsAndNumbering.Image = imghelpHint;

			// Set the infotip properties to not show buttons, since we're replacing
			// them with our own hint buttons.
			infotip.ShowButtons = false;

			// Casting None gives index 0, the first entry of the combo box.
			this.cboDocumentStyle.SelectedIndex = (int)enumDocStyles.None;
		}

		#region Dispose

		/// <summary>
		/// The designer component container is disposed only on an explicit dispose; the base class
		/// is called in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
