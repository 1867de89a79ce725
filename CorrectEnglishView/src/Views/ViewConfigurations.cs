/*
 * A tabbed options dialog whose property setters copy settings straight into its controls. The
 * constructor builds the controls, stretches every link label's clickable area, rescales fonts for
 * the current thread's language, widens and repositions the OK and Cancel buttons, and lists the
 * installed fonts. Callers then assign CorrectEnglishOptions, LicenseKey, ExpirationDate and Mode,
 * each of which writes into controls at once. The CorrectEnglishOptions setter also keeps its own
 * copy of the language entries and fills a tree with the grammar and word-choice rule sets.
 * Setting Mode to CONNECTION_TESTING disables every tab except Connection and brings that tab
 * forward.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

using VelteVel;
using VelteVel.ConnectionHelper;


namespace VelteVel.Views
{
	internal partial class ViewConfigurations : System.Windows.Forms.Form
	{
		#region "member variables"
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ColorDialog coldlg;
		private System.Windows.Forms.ComboBox cboCustomDictionaryUsages;
		private System.Windows.Forms.Label lblCustomDictionaryUsage;
		private System.Windows.Forms.Label lblErrorMarkingType;
		private System.Windows.Forms.ComboBox cboErrorMarkingTypes;
		private System.Windows.Forms.CheckBox chkDisplaySplash;
		private System.Windows.Forms.CheckBox chkMoveOnToNextError;

		private const int TEXT_OFFSET_X = 40;
		
		private CorrectEnglishOptions m_CorrectEnglishOptions;
		/// <summary>
		/// Starts at -1 until a caller assigns CultureID.
		/// </summary>
		private int m_intCultureID = -1;
		/// <summary>
		/// Logging is on unless a caller turns it off.
		/// </summary>
		private bool m_blnEnableLogging = true;
		private string m_strParentAppCustomDictionaryPath;
		private string m_strConfigFilePath;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabpageGeneral;
		private System.Windows.Forms.TabPage tabpageConnection;
		/// <summary>
		/// Copies of the option's language entries, made by the CorrectEnglishOptions setter so
		/// that edits here do not touch the option's own LanguageOption objects.
		/// </summary>
		private LanguageOption[] m_LangOptions = null;
		private LanguageOption m_CurrentLangOption = null;
		private System.Windows.Forms.TabPage tabpageRuleColors;
		private System.Windows.Forms.Label lblRuleColors;
		private System.Windows.Forms.LinkLabel lnkApplyToRules;
		private System.Windows.Forms.Label lblRuleOverlapColor;
		private ColorPatch clrpatchRuleOverlap;
		private System.Windows.Forms.TreeView tvwRuleColors;
		private ColorPatch clrpatchRuleSet;
		private System.Windows.Forms.Label lblRuleSetColor;
		private System.Windows.Forms.TabPage tabpageUpdate;
		private System.Windows.Forms.Label lblTooltipPopupDelay;
		private System.Windows.Forms.NumericUpDown nudTooltipPopupDelay;
		private System.Windows.Forms.Label lblAutoBackupInterval;
		private System.Windows.Forms.NumericUpDown nudAutoBackupInterval;
		private System.Windows.Forms.CheckBox chkEnableAutoBackup;
		private System.Windows.Forms.ComboBox cboDescriptionLanguage;
		private System.Windows.Forms.Label lblDescriptionLanguage;
		private System.Windows.Forms.Label lblWordAddInStatus;
		private System.Windows.Forms.LinkLabel lnkWordAddInFix;
		private System.Windows.Forms.GroupBox grpWordAddIn;
		private System.Windows.Forms.LinkLabel lnkEditCustomDictionary;
		private System.Windows.Forms.CheckBox chkCheckWordCustomDictinaryAtStartUp;
		private System.Windows.Forms.Label lblBackupInterval;
		private System.Windows.Forms.GroupBox grpDictionary;
		private System.Windows.Forms.GroupBox grpTooltip;
		private System.Windows.Forms.LinkLabel lnkTooltipFont;
		private System.Windows.Forms.Label lblAutoUpdateStatus;
		private System.Windows.Forms.Label lblLastUpdated;
		private System.Windows.Forms.GroupBox grpUpdate;
		private System.Windows.Forms.ListBox lstboxRuleColors;
		private System.Windows.Forms.CheckBox chkCheckBackupWhenFileOpens;
		private System.Windows.Forms.TabPage tabpageLicense;
		private System.Windows.Forms.LinkLabel lnkActivateProducts;
		private System.Windows.Forms.TextBox txtKey;
		private System.Windows.Forms.Label lblKey;
		private System.Windows.Forms.GroupBox grpLanguage;
		private System.Windows.Forms.ComboBox cboLangFontsize;
		private System.Windows.Forms.Label lblFont;
		private System.Windows.Forms.Label lblFontSize;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.ComboBox cboLangFonts;
		private System.Windows.Forms.ListBox lstboxRegisteredProducts;
		private System.Windows.Forms.Label lblRegisteredProducts;
		private System.Windows.Forms.LinkLabel lnkRefreshRegisteredProductsList;
		private System.Windows.Forms.LinkLabel lnkAdditonalPackage;
		private System.Windows.Forms.Label lblExpirationDate;
		private System.Windows.Forms.LinkLabel lnkCheckForUpdate;
		private ConnectionMaker connectionMaker1;

		private string m_strLicenseKey;
		private string m_strExpirationDate;
		private string[] m_strRegisteredProductIDs;
		private ViewConfigurations.ConfigurationModes m_Mode = ViewConfigurations.ConfigurationModes.NORMAL;

		private bool m_blnHandleValid = false;

		private System.Drawing.SolidBrush m_ColorPatchBrush = new System.Drawing.SolidBrush(Color.White);
		private System.Drawing.StringFormat m_StringFormat = new System.Drawing.StringFormat();

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Looks up error message strings in the executing assembly's ErrorMessages resource.
		/// </summary>
		private System.Resources.ResourceManager ResErrMessages = new ResourceManager("VelteVel.Views.Resources.ErrorMessages",Assembly.GetExecutingAssembly());
		#endregion

		#region properties
		/// <summary>
		/// The CorrectEnglishOptions to represent the current values
		/// </summary>
		public CorrectEnglishOptions CorrectEnglishOptions
		{
			get
			{
				return m_CorrectEnglishOptions;
			}
			set
			{
				// The field is stored even when the value is null, but the controls are only
				// refreshed for a non-null value.
				m_CorrectEnglishOptions = value;
				if(m_CorrectEnglishOptions != null)
				{
					chkDisplaySplash.Checked = m_CorrectEnglishOptions.DisplayGreeting;
					chkMoveOnToNextError.Checked = m_CorrectEnglishOptions.MoveOnToNextError;
					// Only the two listed usages change the combo; any other value leaves its
					// current selection as it is.
					switch(m_CorrectEnglishOptions.CustomDicUsage)
					{
						case CorrectEnglishOptions.CustomDictionaryUsages.Word:
							cboCustomDictionaryUsages.SelectedIndex = 0;
							break;
						case CorrectEnglishOptions.CustomDictionaryUsages.DocSpecific:
							cboCustomDictionaryUsages.SelectedIndex = 1;
							break;
					}
					switch(m_CorrectEnglishOptions.ErrorMarking)
					{
						case CorrectEnglishOptions.ErrorMarkingTypes.None:
							cboErrorMarkingTypes.SelectedIndex = 0;
							break;
						case CorrectEnglishOptions.ErrorMarkingTypes.ColorCoded:
							cboErrorMarkingTypes.SelectedIndex = 1;
							break;
						case CorrectEnglishOptions.ErrorMarkingTypes.RedUnderline:
							cboErrorMarkingTypes.SelectedIndex = 2;
							break;
					}
					if(m_CorrectEnglishOptions.Languages != null)
					{
						// Every entry is copied field by field, and a new FontData is made
						// whenever the source has a font, so the two arrays share no font objects.
						m_LangOptions = new LanguageOption[m_CorrectEnglishOptions.Languages.Length];
						for(int i=0;i<m_CorrectEnglishOptions.Languages.Length;i++)
						{
							LanguageOption lang = m_CorrectEnglishOptions.Languages[i];
							LanguageOption newLang = new LanguageOption();
							newLang.Language = lang.Language;
							newLang.LangID = lang.LangID;
							if(lang.Font != null)
							{
								newLang.Font = new FontData();
								newLang.Font.FontName = lang.Font.FontName;
								newLang.Font.FontSize = lang.Font.FontSize;
							}
							m_LangOptions[i] = newLang;
						}
					}
					// -1 means the ID has no entry in the combo; the check below then falls back
					// to English (US).
					int idx = -1;
				
					switch(m_CorrectEnglishOptions.DescLangID)
					{
						case LCID.English_US:	// English
							idx = 0;
							break;
						case LCID.German:		// German
							idx = 3;
							break;
						case LCID.Chinese:		// Chinese (Simplified)
							idx = 7;
							break;
						case LCID.English_UK:	// English (UK)
							idx = 1;
							break;
						case LCID.French:	// French
							idx = 2;
							break;
						case LCID.Japanese:	// Japanese
							idx = 4;
							break;
						case LCID.Spanish:	// Spanish
							idx = 5;
							break;
						case LCID.Korean:	// Korean
							idx = 8;
							break;
						case LCID.ChineseTraditional:	// Chinese (Traditional)
							idx = 6;
							break;
						default:
							break;
					}
					// An unmapped ID, or an index past the combo's item count, selects item 0 and
					// rewrites DescLangID on the options object to English_US, so assigning the
					// property can change the object it is given.
					if(idx >= 0 && idx < cboDescriptionLanguage.Items.Count)
					{
						cboDescriptionLanguage.SelectedIndex = idx;
					}
					else
					{
						cboDescriptionLanguage.SelectedIndex = 0;
						m_CorrectEnglishOptions.DescLangID = LCID.English_US;
					}

					chkCheckWordCustomDictinaryAtStartUp.Checked = m_CorrectEnglishOptions.CheckWordCustomDictionaryAtStartUp;
					clrpatchRuleOverlap.Color = m_CorrectEnglishOptions.RuleOverlapColor;
					// BeginUpdate and EndUpdate hold off repainting while the tree is cleared and
					// refilled.
					tvwRuleColors.BeginUpdate();
					tvwRuleColors.Nodes.Clear();
					ResourceManager rm = new ResourceManager("VelteVel.Views.Resources.MiscUILabels",System.Reflection.Assembly.GetExecutingAssembly());
					if(m_CorrectEnglishOptions != null)
					{
						if(m_CorrectEnglishOptions.GrammarRuleSets != null)
						{
							for(int i = 0; i < m_CorrectEnglishOptions.GrammarRuleSets.Length; i++)
							{
								RuleSet ruleSet = m_CorrectEnglishOptions.GrammarRuleSets[i];
								// Grammar rule-set names are keys into the MiscUILabels resources,
								// so the node shows the localized label; word-choice names below
								// are shown exactly as stored.
								TreeNode node = new TreeNode(rm.GetString(ruleSet.Name));
								// The tag keeps the RuleSet object itself, so handlers can reach
								// the rule set from the selected node.
								node.Tag = ruleSet;
								tvwRuleColors.Nodes.Add(node);
							}
						}
						if(m_CorrectEnglishOptions.WordChoiceRuleSets != null)
						{
							for(int i = 0; i < m_CorrectEnglishOptions.WordChoiceRuleSets.Length; i++)
							{
								RuleSet ruleSet = m_CorrectEnglishOptions.WordChoiceRuleSets[i];
								TreeNode node = new TreeNode(ruleSet.Name);
								node.Tag = ruleSet;
								tvwRuleColors.Nodes.Add(node);
							}
						}
					}
					tvwRuleColors.EndUpdate();
					chkEnableAutoBackup.Checked = m_CorrectEnglishOptions.EnableAutoBackup;
					chkCheckBackupWhenFileOpens.Checked = m_CorrectEnglishOptions.CheckAutoBackup;
					// Divides the stored interval by 60000 (milliseconds per minute); for example
					// 300000 shows as 5.
					nudAutoBackupInterval.Value = (decimal)(m_CorrectEnglishOptions.AutoBackupInterval / 60000);
					// The interval and the check-on-open box can only be edited while auto backup
					// is enabled.
					nudAutoBackupInterval.Enabled = chkEnableAutoBackup.Checked;
					chkCheckBackupWhenFileOpens.Enabled = chkEnableAutoBackup.Checked;
					connectionMaker1.ConnectionSetting = m_CorrectEnglishOptions.ConnectionSetting;
					nudTooltipPopupDelay.Value = (decimal)m_CorrectEnglishOptions.TooltipPopupDelay;
				}
			}
		}
		/// <summary>
		/// The CultureID using which resources need to be loaded
		/// </summary>
		public int CultureID
		{
			set
			{
				m_intCultureID = value;
			}
			get
			{
				return m_intCultureID;
			}
		}

		/// <summary>
		/// The path to the configuration file used to store options
		/// </summary>
		public string ConfigFilePath
		{
			set
			{
				m_strConfigFilePath = value;
			}
			get
			{
				return m_strConfigFilePath;
			}
		}

		/// <summary>
		/// Enable or disable logging
		/// </summary>
		public bool EnableLogging
		{
			set
			{
				m_blnEnableLogging = value;
			}
			get
			{
				return m_blnEnableLogging;
			}
		}

		/// <summary>
		/// The path to the custom dictionary of the parent application, if any
		/// </summary>
		public string ParentAppCustomDictionaryPath
		{
			set
			{
				m_strParentAppCustomDictionaryPath = value;
			}
			get
			{
				return m_strParentAppCustomDictionaryPath;
			}
		}
		/// <summary>
		/// The license Key
		/// </summary>
		public string LicenseKey
		{
			get
			{
				return m_strLicenseKey;
			}
			set
			{
				m_strLicenseKey = value;
				// Keeps the key text box in step with the stored key.
				txtKey.Text = m_strLicenseKey;
			}
		}
		
		/// <summary>
		/// The expiration date for trial expiration
		/// </summary>
		public string ExpirationDate
		{
			get
			{
				return m_strExpirationDate;
			}
			set
			{
				m_strExpirationDate = value;
				System.Resources.ResourceManager r = new System.Resources.ResourceManager(typeof(ViewConfigurations));
				// Takes the label's text from this form's resources and adds the date after a
				// space.
				lblExpirationDate.Text = r.GetString("lblExpirationDate.Text")+ " "+ m_strExpirationDate;
			}
		}
		/// <summary>
		/// The Registered Product IDs if some ids are not usable(for trial)
		/// </summary>
		public String[] RegisteredProductIDs
		{
			get
			{
				return m_strRegisteredProductIDs;
			}
		}
		/// <summary>
		/// The configuration Mode NORMAL or CONNECTION_TESTING
		/// </summary>
		public ViewConfigurations.ConfigurationModes Mode
		{
			get
			{
				return m_Mode;
			}
			set
			{
				m_Mode = value;
				// Only CONNECTION_TESTING changes the controls; it disables the other four tabs
				// and selects the Connection tab.
				switch(m_Mode)
				{
					case ViewConfigurations.ConfigurationModes.NORMAL:
						// use default state which is all tabs enabled.
						break;
					case ViewConfigurations.ConfigurationModes.CONNECTION_TESTING:
						tabpageGeneral.Enabled = false;						
						tabpageLicense.Enabled =  false;
						tabpageRuleColors.Enabled = false;
						tabpageUpdate.Enabled = false;
						tabControl1.SelectedTab = tabpageConnection;
						break;
				}
			}
		}
	
		#endregion

		#region methods

		public event EventHandler RequestRegistration;		

		/// <summary>
		/// Walks the control tree depth first and makes each link label's link cover its whole
		/// text. It does not descend into a LinkLabel's own children.
		/// </summary>
		private void FixLink(Control ctrl)
		{
			if(ctrl is LinkLabel)
			{
				(ctrl as LinkLabel).LinkArea = new LinkArea(0 ,ctrl.Text.Length);
				return;
			}
			for(int i = 0; i < ctrl.Controls.Count; i++)
			{
				FixLink(ctrl.Controls[i]);
			}
		}
		private void UpdateFont(Font fntBase, Control ctrl)
		{
			float emSize = ctrl.Font.Size;
			FontStyle style = ctrl.Font.Style;
			// Shifts the control's size by how far the base font is from 10 points and keeps its
			// style; a 12-point base turns an 8.25-point control into 10.25, and a 10-point base
			// leaves it unchanged.
			ctrl.Font = new Font(fntBase.FontFamily, emSize + fntBase.Size - 10, style);
		}
		#endregion

		public ViewConfigurations()
		{
			
			InitializeComponent();
			// Runs after InitializeComponent so the link labels already hold their final text.
			FixLink(this);
			
			// Update the UI font for the controls
			LanguageOption langOption = LanguageOption.CreateFromCurrentThread();
			Font fntUI = langOption.GetFont();
			if(fntUI != null)
			{
				// Only direct children of the form are rescaled here, then the form itself.
				for(int i = 0; i < Controls.Count; i++)
				{
					Control ctrl = Controls[i];
					UpdateFont(fntUI, ctrl);
				}
				UpdateFont(fntUI, this);
			}

			// Update the button sizes
			Graphics g = btnCancel.CreateGraphics();
			SizeF size = g.MeasureString(btnCancel.Text, btnCancel.Font);
			// Cancel gets the measured text width plus 10 pixels, but never less than 75; text
			// measuring 90 gives a width of 100.
			int width = (int)size.Width + 10;
			if(width > 75)
			{
				btnCancel.Width = width;
			}
			else
			{
				btnCancel.Width = 75;
			}
			// Cancel is placed 21 pixels in from the form's right edge, and OK 85 pixels to the
			// left of Cancel, keeping both on their original rows.
			btnCancel.Location = new Point(Width - btnCancel.Width - 21, btnCancel.Location.Y);
			btnOk.Location = new Point(btnCancel.Location.X - 85, btnOk.Location.Y);

			ResourceManager rm = new ResourceManager(typeof(ViewConfigurations));
			this.Icon = CEApplication.CEIcon;
			this.Text = "Options";
			
			cboDescriptionLanguage.BeginUpdate();
			cboDescriptionLanguage.EndUpdate();

			// Fills the language font combo with every installed family that has a regular style.
			foreach(FontFamily fontFamily in FontFamily.Families)
			{
				// Only add fonts that have a regular style
				if(fontFamily.IsStyleAvailable(FontStyle.Regular))
				{
					cboLangFonts.Items.Add(fontFamily.Name);
				}
			}
		}

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit Dispose call, not when called from the
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
