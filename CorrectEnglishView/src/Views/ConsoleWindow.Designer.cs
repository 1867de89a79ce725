namespace VelteVel.Views
{
	partial class ConsoleWindow
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConsoleWindow));
			this.splitterControlPanel = new System.Windows.Forms.Splitter();
			this.txtScratch = new TXTextControl.TextControl();
			this.ctxmnuText = new VelteVel.Views.CEContextMenu();
			this.mnuitTextWord = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.mnuitTextCut = new System.Windows.Forms.MenuItem();
			this.mnuitTextCopy = new System.Windows.Forms.MenuItem();
			this.mnuitTextPaste = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.mnuitTextFont = new System.Windows.Forms.MenuItem();
			this.mnuitTextParagraph = new System.Windows.Forms.MenuItem();
			this.mnuitTextBulletsAndNumbering = new System.Windows.Forms.MenuItem();
			this.tooltipReference = new VelteVel.Views.AshTooltip();
			this.tooltipError = new VelteVel.Views.ErrorTooltip();
			this.panelTextArea = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelSideViewer = new System.Windows.Forms.Panel();
			this.panelWordChoice = new System.Windows.Forms.Panel();
			this.errorinfotipWordChoice = new VelteVel.Views.ErrorInfoTip();
			this.errorinfoWordChoice = new VelteVel.Views.ErrorInfo();
			this.errorinfoBasicCheck = new VelteVel.Views.ErrorInfo();
			this.errorinfoGrammarAndUsage = new VelteVel.Views.ErrorInfo();
			this.errorinfoStyleChoice = new VelteVel.Views.ErrorInfo();
			this.infoboxWordChoice = new VelteVel.Views.InfoBox();
			this.infoboxMCN = new VelteVel.Views.InfoBox();
			this.panelStyles = new System.Windows.Forms.Panel();
			this.pagedocsetup = new VelteVel.Views.PageAndDocumentSetup();
			this.lblDocumentFormatting = new System.Windows.Forms.Label();
			this.panelGrammarSpelling = new System.Windows.Forms.Panel();
			this.errorinfotipGrammar = new VelteVel.Views.ErrorInfoTip();
			this.lnkGrammarErrorReport = new System.Windows.Forms.LinkLabel();
			this.lnkTemplates = new System.Windows.Forms.LinkLabel();
			this.infoboxStyleChoice = new VelteVel.Views.InfoBox();
			this.infoboxGrammarAndUsage = new VelteVel.Views.InfoBox();
			this.infoboxBasicCheck = new VelteVel.Views.InfoBox();
			this.panelWritingRevision = new System.Windows.Forms.Panel();
			this.infoboxRevisionTips = new VelteVel.Views.InfoBox();
			this.infoboxWritingStats = new VelteVel.Views.InfoBox();
			this.panelReference = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.iSeekResultDisplay = new VelteVel.Views.iSeekDisplay();
			this.btniSeekSearch = new VelteVel.Views.CEButton();
			this.lnkiSeek = new System.Windows.Forms.LinkLabel();
			this.txtiSeekSearch = new System.Windows.Forms.TextBox();
			this.lbliSeekSearch = new System.Windows.Forms.Label();
			this.lbliSeek = new System.Windows.Forms.Label();
			this.lblReference = new System.Windows.Forms.Label();
			this.panelRulerBar = new System.Windows.Forms.Panel();
			this.rulerBar1 = new TXTextControl.RulerBar();
			this.panelTextToolbar = new System.Windows.Forms.Panel();
			this.btnFind = new VelteVel.Views.CEButton2();
			this.btnReplace = new VelteVel.Views.CEButton2();
			this.btnUpdateAvailable = new VelteVel.Views.CEButton2();
			this.btnAutoSave = new VelteVel.Views.CEButton2();
			this.btnHideInformation = new VelteVel.Views.CEButton2();
			this.btnServiceOptions = new VelteVel.Views.CEButton2();
			this.cboZoom = new System.Windows.Forms.ComboBox();
			this.ceMenuEdit = new VelteVel.Views.CEMenu();
			this.ctxmnuEdit = new VelteVel.Views.CEContextMenu();
			this.mnuitEdit_Undo = new VelteVel.Views.CEMenuItem();
			this.mnuitEdit_Redo = new VelteVel.Views.CEMenuItem();
			this.mnuitFile_Sep00 = new System.Windows.Forms.MenuItem();
			this.mnuitEdit_Cut = new VelteVel.Views.CEMenuItem();
			this.mnuitEdit_Copy = new VelteVel.Views.CEMenuItem();
			this.mnuitEdit_Paste = new VelteVel.Views.CEMenuItem();
			this.ceMenuFile = new VelteVel.Views.CEMenu();
			this.ctxmnuFile = new VelteVel.Views.CEContextMenu();
			this.mnuitFile_New = new VelteVel.Views.CEMenuItem();
			this.mnuitFile_Open = new VelteVel.Views.CEMenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.mnuitFile_Save = new VelteVel.Views.CEMenuItem();
			this.mnuitFile_SaveAs = new VelteVel.Views.CEMenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.mnuitFile_PageSetup = new VelteVel.Views.CEMenuItem();
			this.mnuitFile_PrintPreview = new VelteVel.Views.CEMenuItem();
			this.mnuitFile_Print = new VelteVel.Views.CEMenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.mnuitFile_Quit = new VelteVel.Views.CEMenuItem();
			this.cboFontSize = new System.Windows.Forms.ComboBox();
			this.btnBullets = new VelteVel.Views.CEButton2();
			this.btnNumbering = new VelteVel.Views.CEButton2();
			this.btnTextJustified = new VelteVel.Views.CEButton2();
			this.btnTextRight = new VelteVel.Views.CEButton2();
			this.btnTextCentered = new VelteVel.Views.CEButton2();
			this.btnTextLeft = new VelteVel.Views.CEButton2();
			this.btnFontUnderline = new VelteVel.Views.CEButton2();
			this.btnFontItalic = new VelteVel.Views.CEButton2();
			this.btnFontBold = new VelteVel.Views.CEButton2();
			this.btnFontColor = new VelteVel.Views.CEButton2();
			this.clrpatchTextColor = new VelteVel.Views.ColorPatch();
			this.cboFonts = new System.Windows.Forms.ComboBox();
			this.lblDocumentType = new System.Windows.Forms.Label();
			this.lnkRetrieveTaskList = new System.Windows.Forms.LinkLabel();
			this.cboTextStyles = new System.Windows.Forms.ComboBox();
			this.lblEdit = new System.Windows.Forms.Label();
			this.lblFile = new System.Windows.Forms.Label();
			this.cboDocumentType = new System.Windows.Forms.ComboBox();
			this.btnCheckDocument = new VelteVel.Views.CEButton();
			this.panelWritingStats = new System.Windows.Forms.Panel();
			this.chartEssayScores = new VelteVel.Views.ErrorResultChart();
			this.lstboxReadability = new System.Windows.Forms.ListBox();
			this.cboFile = new System.Windows.Forms.ComboBox();
			this.tabbuttonNavigation = new VelteVel.Views.TabButton();
			this.lblErrorStatus = new System.Windows.Forms.Label();
			this.findarrow = new VelteVel.Views.FindArrow();
			this.statusbarConsole = new System.Windows.Forms.StatusBar();
			this.barpanel = new System.Windows.Forms.StatusBarPanel();
			this.barpanelVersion = new System.Windows.Forms.StatusBarPanel();
			this.barpanelError = new System.Windows.Forms.StatusBarPanel();
			this.barpanelTextPosition = new System.Windows.Forms.StatusBarPanel();
			this.picBack = new System.Windows.Forms.PictureBox();
			this.lblOptions = new System.Windows.Forms.Label();
			this.lblHelp = new System.Windows.Forms.Label();
			this.lblAbout = new System.Windows.Forms.Label();
			this.ctxmnuServiceOptions = new VelteVel.Views.CEContextMenu();
			this.mnuitTurnOffAllServices = new System.Windows.Forms.MenuItem();
			this.mnuitSpellingAndGrammarService = new System.Windows.Forms.MenuItem();
			this.mnuitWordChoiceService = new System.Windows.Forms.MenuItem();
			this.mnuitWritingAndRevisionService = new System.Windows.Forms.MenuItem();
			this.panelBLD = new System.Windows.Forms.Panel();
			this.cboBLDSearchTo = new System.Windows.Forms.ComboBox();
			this.lblBLSTo = new System.Windows.Forms.Label();
			this.cboBLDSearchFrom = new System.Windows.Forms.ComboBox();
			this.lblBLSFrom = new System.Windows.Forms.Label();
			this.lblBLDSearchWait = new System.Windows.Forms.Label();
			this.BLDResultViewer1 = new VelteVel.Views.BLDResultViewer();
			this.btnBLDSearch = new VelteVel.Views.CEButton();
			this.txtBLDSearch = new System.Windows.Forms.TextBox();
			this.lblBLS = new System.Windows.Forms.Label();
			this.btnWordWeb = new VelteVel.Views.CEButton();
			this.lblMcnSearchWait = new System.Windows.Forms.Label();
			this.mcnResultViewer1 = new VelteVel.Views.McnResultViewer();
			this.btnMcnSearch = new VelteVel.Views.CEButton();
			this.txtMcnSearch = new System.Windows.Forms.TextBox();
			this.lblMcnSearch = new System.Windows.Forms.Label();
			this.panelMCN = new System.Windows.Forms.Panel();
			this.infoboxBLD = new VelteVel.Views.InfoBox();
			this.panelTextArea.SuspendLayout();
			this.panelSideViewer.SuspendLayout();
			this.panelWordChoice.SuspendLayout();
			this.panelStyles.SuspendLayout();
			this.panelGrammarSpelling.SuspendLayout();
			this.panelWritingRevision.SuspendLayout();
			this.panelReference.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelRulerBar.SuspendLayout();
			this.panelTextToolbar.SuspendLayout();
			this.panelWritingStats.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barpanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barpanelVersion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barpanelError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barpanelTextPosition)).BeginInit();
			this.panelBLD.SuspendLayout();
			this.panelMCN.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitterControlPanel
			// 
			this.splitterControlPanel.AccessibleDescription = resources.GetString("splitterControlPanel.AccessibleDescription");
			this.splitterControlPanel.AccessibleName = resources.GetString("splitterControlPanel.AccessibleName");
			this.splitterControlPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitterControlPanel.Anchor")));
			this.splitterControlPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitterControlPanel.BackgroundImage")));
			this.splitterControlPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitterControlPanel.Dock")));
			this.splitterControlPanel.Enabled = ((bool)(resources.GetObject("splitterControlPanel.Enabled")));
			this.splitterControlPanel.Font = ((System.Drawing.Font)(resources.GetObject("splitterControlPanel.Font")));
			this.splitterControlPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitterControlPanel.ImeMode")));
			this.splitterControlPanel.Location = ((System.Drawing.Point)(resources.GetObject("splitterControlPanel.Location")));
			this.splitterControlPanel.MinExtra = ((int)(resources.GetObject("splitterControlPanel.MinExtra")));
			this.splitterControlPanel.MinSize = ((int)(resources.GetObject("splitterControlPanel.MinSize")));
			this.splitterControlPanel.Name = "splitterControlPanel";
			this.splitterControlPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitterControlPanel.RightToLeft")));
			this.splitterControlPanel.Size = ((System.Drawing.Size)(resources.GetObject("splitterControlPanel.Size")));
			this.splitterControlPanel.TabIndex = ((int)(resources.GetObject("splitterControlPanel.TabIndex")));
			this.splitterControlPanel.TabStop = false;
			this.splitterControlPanel.Visible = ((bool)(resources.GetObject("splitterControlPanel.Visible")));
			// 
			// txtScratch
			// 
			this.txtScratch.AccessibleDescription = resources.GetString("txtScratch.AccessibleDescription");
			this.txtScratch.AccessibleName = resources.GetString("txtScratch.AccessibleName");
			this.txtScratch.AllowDrop = true;
			this.txtScratch.Controls.Add(this.findarrow);
			this.txtScratch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtScratch.Anchor")));
			this.txtScratch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtScratch.BackgroundImage")));
			this.txtScratch.ContextMenu = this.ctxmnuText;
			this.txtScratch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtScratch.Dock")));
			this.txtScratch.Enabled = ((bool)(resources.GetObject("txtScratch.Enabled")));
			this.txtScratch.Font = ((System.Drawing.Font)(resources.GetObject("txtScratch.Font")));
			this.txtScratch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtScratch.ImeMode")));
			this.txtScratch.Location = ((System.Drawing.Point)(resources.GetObject("txtScratch.Location")));
			this.txtScratch.Name = "txtScratch";
			this.txtScratch.Size = ((System.Drawing.Size)(resources.GetObject("txtScratch.Size")));
			this.txtScratch.TabIndex = ((int)(resources.GetObject("txtScratch.TabIndex")));
			this.txtScratch.Text = resources.GetString("txtScratch.Text");
			this.txtScratch.ViewMode = TXTextControl.ViewMode.PageView;
			this.txtScratch.Visible = ((bool)(resources.GetObject("txtScratch.Visible")));
			this.txtScratch.Changed += new System.EventHandler(this.txtScratch_Changed);
			this.txtScratch.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtScratch_DragEnter);
			this.txtScratch.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtScratch_DragDrop);
			this.txtScratch.HeaderFooterActivated += new TXTextControl.HeaderFooterEventHandler(this.txtScratch_HeaderFooterActivated);
			this.txtScratch.HeaderFooterDeactivated += new TXTextControl.HeaderFooterEventHandler(this.txtScratch_HeaderFooterDeactivated);
			this.txtScratch.HScroll += new System.EventHandler(this.txtScratch_HScroll);
			this.txtScratch.InputPositionChanged += new System.EventHandler(this.txtScratch_InputPositionChanged);
			this.txtScratch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScratch_KeyDown);
			this.txtScratch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtScratch_MouseDown);
			this.txtScratch.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtScratch_MouseMove);
			this.txtScratch.PageFormatChanged += new System.EventHandler(this.txtScratch_PageFormatChanged);
			this.txtScratch.TextFieldChanged += new TXTextControl.TextFieldEventHandler(this.txtScratch_TextFieldChanged);
			this.txtScratch.TextFieldClicked += new TXTextControl.TextFieldEventHandler(this.txtScratch_TextFieldClicked);
			this.txtScratch.TextFieldCreated += new TXTextControl.TextFieldEventHandler(this.txtScratch_TextFieldCreated);
			this.txtScratch.TextFieldDeleted += new TXTextControl.TextFieldEventHandler(this.txtScratch_TextFieldDeleted);
			this.txtScratch.VScroll += new System.EventHandler(this.txtScratch_VScroll);
			this.txtScratch.Zoomed += new System.EventHandler(this.txtScratch_Zoomed);
			// 
			// ctxmnuText
			// 
			this.ctxmnuText.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctxmnuText.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.mnuitTextWord,
																					   this.menuItem4,
																					   this.mnuitTextCut,
																					   this.mnuitTextCopy,
																					   this.mnuitTextPaste,
																					   this.menuItem5,
																					   this.mnuitTextFont,
																					   this.mnuitTextParagraph,
																					   this.mnuitTextBulletsAndNumbering});
			this.ctxmnuText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctxmnuText.RightToLeft")));
			this.ctxmnuText.Popup += new System.EventHandler(this.ctxmnuText_Popup);
			// 
			// mnuitTextWord
			// 
			this.mnuitTextWord.Enabled = ((bool)(resources.GetObject("mnuitTextWord.Enabled")));
			this.mnuitTextWord.Index = 0;
			this.mnuitTextWord.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitTextWord.Shortcut")));
			this.mnuitTextWord.ShowShortcut = ((bool)(resources.GetObject("mnuitTextWord.ShowShortcut")));
			this.mnuitTextWord.Text = resources.GetString("mnuitTextWord.Text");
			this.mnuitTextWord.Visible = ((bool)(resources.GetObject("mnuitTextWord.Visible")));
			this.mnuitTextWord.Click += new System.EventHandler(this.mnuitTextWord_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Enabled = ((bool)(resources.GetObject("menuItem4.Enabled")));
			this.menuItem4.Index = 1;
			this.menuItem4.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem4.Shortcut")));
			this.menuItem4.ShowShortcut = ((bool)(resources.GetObject("menuItem4.ShowShortcut")));
			this.menuItem4.Text = resources.GetString("menuItem4.Text");
			this.menuItem4.Visible = ((bool)(resources.GetObject("menuItem4.Visible")));
			// 
			// mnuitTextCut
			// 
			this.mnuitTextCut.Enabled = ((bool)(resources.GetObject("mnuitTextCut.Enabled")));
			this.mnuitTextCut.Index = 2;
			this.mnuitTextCut.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitTextCut.Shortcut")));
			this.mnuitTextCut.ShowShortcut = ((bool)(resources.GetObject("mnuitTextCut.ShowShortcut")));
			this.mnuitTextCut.Text = resources.GetString("mnuitTextCut.Text");
			this.mnuitTextCut.Visible = ((bool)(resources.GetObject("mnuitTextCut.Visible")));
			this.mnuitTextCut.Click += new System.EventHandler(this.mnuitTextCut_Click);
			// 
			// mnuitTextCopy
			// 
			this.mnuitTextCopy.Enabled = ((bool)(resources.GetObject("mnuitTextCopy.Enabled")));
			this.mnuitTextCopy.Index = 3;
			this.mnuitTextCopy.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitTextCopy.Shortcut")));
			this.mnuitTextCopy.ShowShortcut = ((bool)(resources.GetObject("mnuitTextCopy.ShowShortcut")));
			this.mnuitTextCopy.Text = resources.GetString("mnuitTextCopy.Text");
			this.mnuitTextCopy.Visible = ((bool)(resources.GetObject("mnuitTextCopy.Visible")));
			this.mnuitTextCopy.Click += new System.EventHandler(this.mnuitTextCopy_Click);
			// 
			// mnuitTextPaste
			// 
			this.mnuitTextPaste.Enabled = ((bool)(resources.GetObject("mnuitTextPaste.Enabled")));
			this.mnuitTextPaste.Index = 4;
			this.mnuitTextPaste.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitTextPaste.Shortcut")));
			this.mnuitTextPaste.ShowShortcut = ((bool)(resources.GetObject("mnuitTextPaste.ShowShortcut")));
			this.mnuitTextPaste.Text = resources.GetString("mnuitTextPaste.Text");
			this.mnuitTextPaste.Visible = ((bool)(resources.GetObject("mnuitTextPaste.Visible")));
			this.mnuitTextPaste.Click += new System.EventHandler(this.mnuitTextPaste_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Enabled = ((bool)(resources.GetObject("menuItem5.Enabled")));
			this.menuItem5.Index = 5;
			this.menuItem5.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem5.Shortcut")));
			this.menuItem5.ShowShortcut = ((bool)(resources.GetObject("menuItem5.ShowShortcut")));
			this.menuItem5.Text = resources.GetString("menuItem5.Text");
			this.menuItem5.Visible = ((bool)(resources.GetObject("menuItem5.Visible")));
			// 
			// mnuitTextFont
			// 
			this.mnuitTextFont.Enabled = ((bool)(resources.GetObject("mnuitTextFont.Enabled")));
			this.mnuitTextFont.Index = 6;
			this.mnuitTextFont.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitTextFont.Shortcut")));
			this.mnuitTextFont.ShowShortcut = ((bool)(resources.GetObject("mnuitTextFont.ShowShortcut")));
			this.mnuitTextFont.Text = resources.GetString("mnuitTextFont.Text");
			this.mnuitTextFont.Visible = ((bool)(resources.GetObject("mnuitTextFont.Visible")));
			this.mnuitTextFont.Click += new System.EventHandler(this.mnuitTextFont_Click);
			// 
			// mnuitTextParagraph
			// 
			this.mnuitTextParagraph.Enabled = ((bool)(resources.GetObject("mnuitTextParagraph.Enabled")));
			this.mnuitTextParagraph.Index = 7;
			this.mnuitTextParagraph.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitTextParagraph.Shortcut")));
			this.mnuitTextParagraph.ShowShortcut = ((bool)(resources.GetObject("mnuitTextParagraph.ShowShortcut")));
			this.mnuitTextParagraph.Text = resources.GetString("mnuitTextParagraph.Text");
			this.mnuitTextParagraph.Visible = ((bool)(resources.GetObject("mnuitTextParagraph.Visible")));
			this.mnuitTextParagraph.Click += new System.EventHandler(this.mnuitTextParagraph_Click);
			// 
			// mnuitTextBulletsAndNumbering
			// 
			this.mnuitTextBulletsAndNumbering.Enabled = ((bool)(resources.GetObject("mnuitTextBulletsAndNumbering.Enabled")));
			this.mnuitTextBulletsAndNumbering.Index = 8;
			this.mnuitTextBulletsAndNumbering.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitTextBulletsAndNumbering.Shortcut")));
			this.mnuitTextBulletsAndNumbering.ShowShortcut = ((bool)(resources.GetObject("mnuitTextBulletsAndNumbering.ShowShortcut")));
			this.mnuitTextBulletsAndNumbering.Text = resources.GetString("mnuitTextBulletsAndNumbering.Text");
			this.mnuitTextBulletsAndNumbering.Visible = ((bool)(resources.GetObject("mnuitTextBulletsAndNumbering.Visible")));
			this.mnuitTextBulletsAndNumbering.Click += new System.EventHandler(this.mnuitTextBulletsAndNumbering_Click);
			// 
			// tooltipReference
			// 
			this.tooltipReference.AccessibleDescription = resources.GetString("tooltipReference.AccessibleDescription");
			this.tooltipReference.AccessibleName = resources.GetString("tooltipReference.AccessibleName");
			this.tooltipReference.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tooltipReference.Anchor")));
			this.tooltipReference.AttachedControl = null;
			this.tooltipReference.AutoDisplay = false;
			this.tooltipReference.AutoPopup = false;
			this.tooltipReference.AutoScroll = ((bool)(resources.GetObject("tooltipReference.AutoScroll")));
			this.tooltipReference.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tooltipReference.AutoScrollMargin")));
			this.tooltipReference.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tooltipReference.AutoScrollMinSize")));
			this.tooltipReference.BackColor = System.Drawing.SystemColors.Info;
			this.tooltipReference.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(225)));
			this.tooltipReference.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tooltipReference.BackgroundImage")));
			this.tooltipReference.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tooltipReference.Dock")));
			this.tooltipReference.Enabled = ((bool)(resources.GetObject("tooltipReference.Enabled")));
			this.tooltipReference.Font = ((System.Drawing.Font)(resources.GetObject("tooltipReference.Font")));
			this.tooltipReference.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tooltipReference.ImeMode")));
			this.tooltipReference.Location = ((System.Drawing.Point)(resources.GetObject("tooltipReference.Location")));
			this.tooltipReference.Name = "tooltipReference";
			this.tooltipReference.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tooltipReference.RightToLeft")));
			this.tooltipReference.Size = ((System.Drawing.Size)(resources.GetObject("tooltipReference.Size")));
			this.tooltipReference.TabIndex = ((int)(resources.GetObject("tooltipReference.TabIndex")));
			this.tooltipReference.TooltipText = "";
			this.tooltipReference.TooltipTitle = "";
			this.tooltipReference.Visible = ((bool)(resources.GetObject("tooltipReference.Visible")));
			// 
			// tooltipError
			// 
			this.tooltipError.AccessibleDescription = resources.GetString("tooltipError.AccessibleDescription");
			this.tooltipError.AccessibleName = resources.GetString("tooltipError.AccessibleName");
			this.tooltipError.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tooltipError.Anchor")));
			this.tooltipError.AttachedControl = null;
			this.tooltipError.AutoDisplay = false;
			this.tooltipError.AutoPopup = false;
			this.tooltipError.AutoScroll = ((bool)(resources.GetObject("tooltipError.AutoScroll")));
			this.tooltipError.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tooltipError.AutoScrollMargin")));
			this.tooltipError.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tooltipError.AutoScrollMinSize")));
			this.tooltipError.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(196)), ((System.Byte)(217)), ((System.Byte)(124)));
			this.tooltipError.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tooltipError.BackgroundImage")));
			this.tooltipError.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tooltipError.Dock")));
			this.tooltipError.Enabled = ((bool)(resources.GetObject("tooltipError.Enabled")));
			this.tooltipError.ErrorDisplayMode = 1;
			this.tooltipError.Font = ((System.Drawing.Font)(resources.GetObject("tooltipError.Font")));
			this.tooltipError.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tooltipError.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tooltipError.ImeMode")));
			this.tooltipError.Location = ((System.Drawing.Point)(resources.GetObject("tooltipError.Location")));
			this.tooltipError.LocationUpdating = false;
			this.tooltipError.Name = "tooltipError";
			this.tooltipError.PointerOrientation = VelteVel.Views.ErrorTooltip.Orientation.BottomLeft;
			this.tooltipError.Range = null;
			this.tooltipError.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tooltipError.RightToLeft")));
			this.tooltipError.Size = ((System.Drawing.Size)(resources.GetObject("tooltipError.Size")));
			this.tooltipError.TabIndex = ((int)(resources.GetObject("tooltipError.TabIndex")));
			this.tooltipError.Visible = ((bool)(resources.GetObject("tooltipError.Visible")));
			this.tooltipError.ReplaceSuggestion += new VelteVel.Views.ErrorTooltip.ReplaceSuggestionEventHandler(this.tooltipError_ReplaceSuggestion);
			this.tooltipError.IgnoreFeedback += new VelteVel.Views.ErrorTooltip.IgnoreFeedbackEventHandler(this.tooltipError_IgnoreFeedback);
			this.tooltipError.TooltipClosed += new System.EventHandler(this.tooltipError_TooltipClosed);
			this.tooltipError.MoveToNextErrorRange += new System.EventHandler(this.tooltipError_MoveToNextErrorRange);
			this.tooltipError.MoveToPreviousErrorRange += new System.EventHandler(this.tooltipError_MoveToPreviousErrorRange);
			this.tooltipError.AddWord += new VelteVel.Views.ErrorTooltip.AddWordEventHandler(this.tooltipError_AddWord);
			this.tooltipError.ExtendPopupDuration += new System.EventHandler(this.tooltipError_ExtendPopupDuration);
			this.tooltipError.MouseEnter += new System.EventHandler(this.tooltipError_MouseEnter);
			this.tooltipError.MouseLeave += new System.EventHandler(this.tooltipError_MouseLeave);
			this.tooltipError.TitlebarDoubleClicked += new System.EventHandler(this.tooltipError_TitlebarDoubleClicked);
			// 
			// panelTextArea
			// 
			this.panelTextArea.AccessibleDescription = resources.GetString("panelTextArea.AccessibleDescription");
			this.panelTextArea.AccessibleName = resources.GetString("panelTextArea.AccessibleName");
			this.panelTextArea.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelTextArea.Anchor")));
			this.panelTextArea.AutoScroll = ((bool)(resources.GetObject("panelTextArea.AutoScroll")));
			this.panelTextArea.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelTextArea.AutoScrollMargin")));
			this.panelTextArea.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelTextArea.AutoScrollMinSize")));
			this.panelTextArea.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTextArea.BackgroundImage")));
			this.panelTextArea.Controls.Add(this.txtScratch);
			this.panelTextArea.Controls.Add(this.splitter1);
			this.panelTextArea.Controls.Add(this.panelSideViewer);
			this.panelTextArea.Controls.Add(this.panelRulerBar);
			this.panelTextArea.Controls.Add(this.panelTextToolbar);
			this.panelTextArea.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelTextArea.Dock")));
			this.panelTextArea.Enabled = ((bool)(resources.GetObject("panelTextArea.Enabled")));
			this.panelTextArea.Font = ((System.Drawing.Font)(resources.GetObject("panelTextArea.Font")));
			this.panelTextArea.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelTextArea.ImeMode")));
			this.panelTextArea.Location = ((System.Drawing.Point)(resources.GetObject("panelTextArea.Location")));
			this.panelTextArea.Name = "panelTextArea";
			this.panelTextArea.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelTextArea.RightToLeft")));
			this.panelTextArea.Size = ((System.Drawing.Size)(resources.GetObject("panelTextArea.Size")));
			this.panelTextArea.TabIndex = ((int)(resources.GetObject("panelTextArea.TabIndex")));
			this.panelTextArea.Text = resources.GetString("panelTextArea.Text");
			this.panelTextArea.Visible = ((bool)(resources.GetObject("panelTextArea.Visible")));
			// 
			// splitter1
			// 
			this.splitter1.AccessibleDescription = resources.GetString("splitter1.AccessibleDescription");
			this.splitter1.AccessibleName = resources.GetString("splitter1.AccessibleName");
			this.splitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter1.Anchor")));
			this.splitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter1.BackgroundImage")));
			this.splitter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter1.Dock")));
			this.splitter1.Enabled = ((bool)(resources.GetObject("splitter1.Enabled")));
			this.splitter1.Font = ((System.Drawing.Font)(resources.GetObject("splitter1.Font")));
			this.splitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter1.ImeMode")));
			this.splitter1.Location = ((System.Drawing.Point)(resources.GetObject("splitter1.Location")));
			this.splitter1.MinExtra = ((int)(resources.GetObject("splitter1.MinExtra")));
			this.splitter1.MinSize = ((int)(resources.GetObject("splitter1.MinSize")));
			this.splitter1.Name = "splitter1";
			this.splitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter1.RightToLeft")));
			this.splitter1.Size = ((System.Drawing.Size)(resources.GetObject("splitter1.Size")));
			this.splitter1.TabIndex = ((int)(resources.GetObject("splitter1.TabIndex")));
			this.splitter1.TabStop = false;
			this.splitter1.Visible = ((bool)(resources.GetObject("splitter1.Visible")));
			// 
			// panelSideViewer
			// 
			this.panelSideViewer.AccessibleDescription = resources.GetString("panelSideViewer.AccessibleDescription");
			this.panelSideViewer.AccessibleName = resources.GetString("panelSideViewer.AccessibleName");
			this.panelSideViewer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelSideViewer.Anchor")));
			this.panelSideViewer.AutoScroll = ((bool)(resources.GetObject("panelSideViewer.AutoScroll")));
			this.panelSideViewer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelSideViewer.AutoScrollMargin")));
			this.panelSideViewer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelSideViewer.AutoScrollMinSize")));
			this.panelSideViewer.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(68)), ((System.Byte)(55)), ((System.Byte)(105)));
			this.panelSideViewer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelSideViewer.BackgroundImage")));
			this.panelSideViewer.Controls.Add(this.panelWordChoice);
			this.panelSideViewer.Controls.Add(this.panelStyles);
			this.panelSideViewer.Controls.Add(this.panelGrammarSpelling);
			this.panelSideViewer.Controls.Add(this.panelWritingRevision);
			this.panelSideViewer.Controls.Add(this.panelReference);
			this.panelSideViewer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelSideViewer.Dock")));
			this.panelSideViewer.Enabled = ((bool)(resources.GetObject("panelSideViewer.Enabled")));
			this.panelSideViewer.Font = ((System.Drawing.Font)(resources.GetObject("panelSideViewer.Font")));
			this.panelSideViewer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelSideViewer.ImeMode")));
			this.panelSideViewer.Location = ((System.Drawing.Point)(resources.GetObject("panelSideViewer.Location")));
			this.panelSideViewer.Name = "panelSideViewer";
			this.panelSideViewer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelSideViewer.RightToLeft")));
			this.panelSideViewer.Size = ((System.Drawing.Size)(resources.GetObject("panelSideViewer.Size")));
			this.panelSideViewer.TabIndex = ((int)(resources.GetObject("panelSideViewer.TabIndex")));
			this.panelSideViewer.Text = resources.GetString("panelSideViewer.Text");
			this.panelSideViewer.Visible = ((bool)(resources.GetObject("panelSideViewer.Visible")));
			this.panelSideViewer.SizeChanged += new System.EventHandler(this.panelSideViewer_SizeChanged);
			// 
			// panelWordChoice
			// 
			this.panelWordChoice.AccessibleDescription = resources.GetString("panelWordChoice.AccessibleDescription");
			this.panelWordChoice.AccessibleName = resources.GetString("panelWordChoice.AccessibleName");
			this.panelWordChoice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelWordChoice.Anchor")));
			this.panelWordChoice.AutoScroll = ((bool)(resources.GetObject("panelWordChoice.AutoScroll")));
			this.panelWordChoice.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelWordChoice.AutoScrollMargin")));
			this.panelWordChoice.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelWordChoice.AutoScrollMinSize")));
			this.panelWordChoice.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(170)), ((System.Byte)(200)), ((System.Byte)(68)));
			this.panelWordChoice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelWordChoice.BackgroundImage")));
			this.panelWordChoice.Controls.Add(this.infoboxBLD);
			this.panelWordChoice.Controls.Add(this.errorinfotipWordChoice);
			this.panelWordChoice.Controls.Add(this.infoboxWordChoice);
			this.panelWordChoice.Controls.Add(this.infoboxMCN);
			this.panelWordChoice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelWordChoice.Dock")));
			this.panelWordChoice.Enabled = ((bool)(resources.GetObject("panelWordChoice.Enabled")));
			this.panelWordChoice.Font = ((System.Drawing.Font)(resources.GetObject("panelWordChoice.Font")));
			this.panelWordChoice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelWordChoice.ImeMode")));
			this.panelWordChoice.Location = ((System.Drawing.Point)(resources.GetObject("panelWordChoice.Location")));
			this.panelWordChoice.Name = "panelWordChoice";
			this.panelWordChoice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelWordChoice.RightToLeft")));
			this.panelWordChoice.Size = ((System.Drawing.Size)(resources.GetObject("panelWordChoice.Size")));
			this.panelWordChoice.TabIndex = ((int)(resources.GetObject("panelWordChoice.TabIndex")));
			this.panelWordChoice.Text = resources.GetString("panelWordChoice.Text");
			this.panelWordChoice.Visible = ((bool)(resources.GetObject("panelWordChoice.Visible")));
			this.panelWordChoice.SizeChanged += new System.EventHandler(this.panelWordChoice_SizeChanged);
			// 
			// errorinfotipWordChoice
			// 
			this.errorinfotipWordChoice.AccessibleDescription = resources.GetString("errorinfotipWordChoice.AccessibleDescription");
			this.errorinfotipWordChoice.AccessibleName = resources.GetString("errorinfotipWordChoice.AccessibleName");
			this.errorinfotipWordChoice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("errorinfotipWordChoice.Anchor")));
			this.errorinfotipWordChoice.AutoScroll = ((bool)(resources.GetObject("errorinfotipWordChoice.AutoScroll")));
			this.errorinfotipWordChoice.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("errorinfotipWordChoice.AutoScrollMargin")));
			this.errorinfotipWordChoice.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("errorinfotipWordChoice.AutoScrollMinSize")));
			this.errorinfotipWordChoice.BackColor = System.Drawing.SystemColors.Info;
			this.errorinfotipWordChoice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("errorinfotipWordChoice.BackgroundImage")));
			this.errorinfotipWordChoice.Description = null;
			this.errorinfotipWordChoice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("errorinfotipWordChoice.Dock")));
			this.errorinfotipWordChoice.Enabled = ((bool)(resources.GetObject("errorinfotipWordChoice.Enabled")));
			this.errorinfotipWordChoice.Font = ((System.Drawing.Font)(resources.GetObject("errorinfotipWordChoice.Font")));
			this.errorinfotipWordChoice.ForeColor = System.Drawing.SystemColors.InfoText;
			this.errorinfotipWordChoice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("errorinfotipWordChoice.ImeMode")));
			this.errorinfotipWordChoice.Location = ((System.Drawing.Point)(resources.GetObject("errorinfotipWordChoice.Location")));
			this.errorinfotipWordChoice.Name = "errorinfotipWordChoice";
			this.errorinfotipWordChoice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("errorinfotipWordChoice.RightToLeft")));
			this.errorinfotipWordChoice.Size = ((System.Drawing.Size)(resources.GetObject("errorinfotipWordChoice.Size")));
			this.errorinfotipWordChoice.TabIndex = ((int)(resources.GetObject("errorinfotipWordChoice.TabIndex")));
			this.errorinfotipWordChoice.Visible = ((bool)(resources.GetObject("errorinfotipWordChoice.Visible")));
			this.errorinfotipWordChoice.Popup += new VelteVel.Views.ErrorInfoTip.PopupEventHandler(this.errorinfotipWordChoice_Popup);
			// 
			// errorinfoWordChoice
			// 
			this.errorinfoWordChoice.AccessibleDescription = resources.GetString("errorinfoWordChoice.AccessibleDescription");
			this.errorinfoWordChoice.AccessibleName = resources.GetString("errorinfoWordChoice.AccessibleName");
			this.errorinfoWordChoice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("errorinfoWordChoice.Anchor")));
			this.errorinfoWordChoice.AutoScroll = ((bool)(resources.GetObject("errorinfoWordChoice.AutoScroll")));
			this.errorinfoWordChoice.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("errorinfoWordChoice.AutoScrollMargin")));
			this.errorinfoWordChoice.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("errorinfoWordChoice.AutoScrollMinSize")));
			this.errorinfoWordChoice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("errorinfoWordChoice.BackgroundImage")));
			this.errorinfoWordChoice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("errorinfoWordChoice.Dock")));
			this.errorinfotipGrammar.SetDoPopup(this.errorinfoWordChoice, false);
			this.errorinfotipWordChoice.SetDoPopup(this.errorinfoWordChoice, true);
			this.errorinfoWordChoice.Enabled = ((bool)(resources.GetObject("errorinfoWordChoice.Enabled")));
			this.errorinfoWordChoice.Font = ((System.Drawing.Font)(resources.GetObject("errorinfoWordChoice.Font")));
			this.errorinfoWordChoice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("errorinfoWordChoice.ImeMode")));
			this.errorinfoWordChoice.Location = ((System.Drawing.Point)(resources.GetObject("errorinfoWordChoice.Location")));
			this.errorinfoWordChoice.MinSize = new System.Drawing.Size(80, 48);
			this.errorinfoWordChoice.Name = "errorinfoWordChoice";
			this.errorinfoWordChoice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("errorinfoWordChoice.RightToLeft")));
			this.errorinfoWordChoice.Size = ((System.Drawing.Size)(resources.GetObject("errorinfoWordChoice.Size")));
			this.errorinfoWordChoice.TabIndex = ((int)(resources.GetObject("errorinfoWordChoice.TabIndex")));
			this.errorinfoWordChoice.Visible = ((bool)(resources.GetObject("errorinfoWordChoice.Visible")));
			this.errorinfoWordChoice.TopicCheckChanged += new VelteVel.Views.ErrorInfo.TopicCheckedEventHandler(this.errorinfoWordChoice_TopicCheckChanged);
			this.errorinfoWordChoice.ItemDoubleClicked += new VelteVel.Views.ItemContainer.ItemEventHandler(this.errorinfoWordChoice_ItemDoubleClicked);
			// 
			// errorinfoBasicCheck
			// 
			this.errorinfoBasicCheck.AccessibleDescription = resources.GetString("errorinfoBasicCheck.AccessibleDescription");
			this.errorinfoBasicCheck.AccessibleName = resources.GetString("errorinfoBasicCheck.AccessibleName");
			this.errorinfoBasicCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("errorinfoBasicCheck.Anchor")));
			this.errorinfoBasicCheck.AutoScroll = ((bool)(resources.GetObject("errorinfoBasicCheck.AutoScroll")));
			this.errorinfoBasicCheck.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("errorinfoBasicCheck.AutoScrollMargin")));
			this.errorinfoBasicCheck.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("errorinfoBasicCheck.AutoScrollMinSize")));
			this.errorinfoBasicCheck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("errorinfoBasicCheck.BackgroundImage")));
			this.errorinfoBasicCheck.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("errorinfoBasicCheck.Dock")));
			this.errorinfotipGrammar.SetDoPopup(this.errorinfoBasicCheck, true);
			this.errorinfotipWordChoice.SetDoPopup(this.errorinfoBasicCheck, false);
			this.errorinfoBasicCheck.Enabled = ((bool)(resources.GetObject("errorinfoBasicCheck.Enabled")));
			this.errorinfoBasicCheck.Font = ((System.Drawing.Font)(resources.GetObject("errorinfoBasicCheck.Font")));
			this.errorinfoBasicCheck.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("errorinfoBasicCheck.ImeMode")));
			this.errorinfoBasicCheck.Location = ((System.Drawing.Point)(resources.GetObject("errorinfoBasicCheck.Location")));
			this.errorinfoBasicCheck.MinSize = new System.Drawing.Size(80, 48);
			this.errorinfoBasicCheck.Name = "errorinfoBasicCheck";
			this.errorinfoBasicCheck.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("errorinfoBasicCheck.RightToLeft")));
			this.errorinfoBasicCheck.Size = ((System.Drawing.Size)(resources.GetObject("errorinfoBasicCheck.Size")));
			this.errorinfoBasicCheck.TabIndex = ((int)(resources.GetObject("errorinfoBasicCheck.TabIndex")));
			this.errorinfoBasicCheck.Visible = ((bool)(resources.GetObject("errorinfoBasicCheck.Visible")));
			this.errorinfoBasicCheck.TopicCheckChanged += new VelteVel.Views.ErrorInfo.TopicCheckedEventHandler(this.errorinfoBasicCheck_TopicCheckChanged);
			this.errorinfoBasicCheck.ItemDoubleClicked += new VelteVel.Views.ItemContainer.ItemEventHandler(this.errorinfoBasicCheck_ItemDoubleClicked);
			// 
			// errorinfoGrammarAndUsage
			// 
			this.errorinfoGrammarAndUsage.AccessibleDescription = resources.GetString("errorinfoGrammarAndUsage.AccessibleDescription");
			this.errorinfoGrammarAndUsage.AccessibleName = resources.GetString("errorinfoGrammarAndUsage.AccessibleName");
			this.errorinfoGrammarAndUsage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("errorinfoGrammarAndUsage.Anchor")));
			this.errorinfoGrammarAndUsage.AutoScroll = ((bool)(resources.GetObject("errorinfoGrammarAndUsage.AutoScroll")));
			this.errorinfoGrammarAndUsage.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("errorinfoGrammarAndUsage.AutoScrollMargin")));
			this.errorinfoGrammarAndUsage.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("errorinfoGrammarAndUsage.AutoScrollMinSize")));
			this.errorinfoGrammarAndUsage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("errorinfoGrammarAndUsage.BackgroundImage")));
			this.errorinfoGrammarAndUsage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("errorinfoGrammarAndUsage.Dock")));
			this.errorinfotipGrammar.SetDoPopup(this.errorinfoGrammarAndUsage, true);
			this.errorinfotipWordChoice.SetDoPopup(this.errorinfoGrammarAndUsage, false);
			this.errorinfoGrammarAndUsage.Enabled = ((bool)(resources.GetObject("errorinfoGrammarAndUsage.Enabled")));
			this.errorinfoGrammarAndUsage.Font = ((System.Drawing.Font)(resources.GetObject("errorinfoGrammarAndUsage.Font")));
			this.errorinfoGrammarAndUsage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("errorinfoGrammarAndUsage.ImeMode")));
			this.errorinfoGrammarAndUsage.Location = ((System.Drawing.Point)(resources.GetObject("errorinfoGrammarAndUsage.Location")));
			this.errorinfoGrammarAndUsage.MinSize = new System.Drawing.Size(80, 48);
			this.errorinfoGrammarAndUsage.Name = "errorinfoGrammarAndUsage";
			this.errorinfoGrammarAndUsage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("errorinfoGrammarAndUsage.RightToLeft")));
			this.errorinfoGrammarAndUsage.Size = ((System.Drawing.Size)(resources.GetObject("errorinfoGrammarAndUsage.Size")));
			this.errorinfoGrammarAndUsage.TabIndex = ((int)(resources.GetObject("errorinfoGrammarAndUsage.TabIndex")));
			this.errorinfoGrammarAndUsage.Visible = ((bool)(resources.GetObject("errorinfoGrammarAndUsage.Visible")));
			this.errorinfoGrammarAndUsage.TopicCheckChanged += new VelteVel.Views.ErrorInfo.TopicCheckedEventHandler(this.errorinfoGrammarAndUsage_TopicCheckChanged);
			this.errorinfoGrammarAndUsage.ItemDoubleClicked += new VelteVel.Views.ItemContainer.ItemEventHandler(this.errorinfoGrammarAndUsage_ItemDoubleClicked);
			// 
			// errorinfoStyleChoice
			// 
			this.errorinfoStyleChoice.AccessibleDescription = resources.GetString("errorinfoStyleChoice.AccessibleDescription");
			this.errorinfoStyleChoice.AccessibleName = resources.GetString("errorinfoStyleChoice.AccessibleName");
			this.errorinfoStyleChoice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("errorinfoStyleChoice.Anchor")));
			this.errorinfoStyleChoice.AutoScroll = ((bool)(resources.GetObject("errorinfoStyleChoice.AutoScroll")));
			this.errorinfoStyleChoice.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("errorinfoStyleChoice.AutoScrollMargin")));
			this.errorinfoStyleChoice.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("errorinfoStyleChoice.AutoScrollMinSize")));
			this.errorinfoStyleChoice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("errorinfoStyleChoice.BackgroundImage")));
			this.errorinfoStyleChoice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("errorinfoStyleChoice.Dock")));
			this.errorinfotipGrammar.SetDoPopup(this.errorinfoStyleChoice, true);
			this.errorinfotipWordChoice.SetDoPopup(this.errorinfoStyleChoice, false);
			this.errorinfoStyleChoice.Enabled = ((bool)(resources.GetObject("errorinfoStyleChoice.Enabled")));
			this.errorinfoStyleChoice.Font = ((System.Drawing.Font)(resources.GetObject("errorinfoStyleChoice.Font")));
			this.errorinfoStyleChoice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("errorinfoStyleChoice.ImeMode")));
			this.errorinfoStyleChoice.Location = ((System.Drawing.Point)(resources.GetObject("errorinfoStyleChoice.Location")));
			this.errorinfoStyleChoice.MinSize = new System.Drawing.Size(80, 48);
			this.errorinfoStyleChoice.Name = "errorinfoStyleChoice";
			this.errorinfoStyleChoice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("errorinfoStyleChoice.RightToLeft")));
			this.errorinfoStyleChoice.Size = ((System.Drawing.Size)(resources.GetObject("errorinfoStyleChoice.Size")));
			this.errorinfoStyleChoice.TabIndex = ((int)(resources.GetObject("errorinfoStyleChoice.TabIndex")));
			this.errorinfoStyleChoice.Visible = ((bool)(resources.GetObject("errorinfoStyleChoice.Visible")));
			this.errorinfoStyleChoice.TopicCheckChanged += new VelteVel.Views.ErrorInfo.TopicCheckedEventHandler(this.errorinfoStyleChoice_TopicCheckChanged);
			this.errorinfoStyleChoice.ItemDoubleClicked += new VelteVel.Views.ItemContainer.ItemEventHandler(this.errorinfoStyleChoice_ItemDoubleClicked);
			// 
			// infoboxWordChoice
			// 
			this.infoboxWordChoice.AccessibleDescription = resources.GetString("infoboxWordChoice.AccessibleDescription");
			this.infoboxWordChoice.AccessibleName = resources.GetString("infoboxWordChoice.AccessibleName");
			this.infoboxWordChoice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("infoboxWordChoice.Anchor")));
			this.infoboxWordChoice.AutoScroll = ((bool)(resources.GetObject("infoboxWordChoice.AutoScroll")));
			this.infoboxWordChoice.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("infoboxWordChoice.AutoScrollMargin")));
			this.infoboxWordChoice.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("infoboxWordChoice.AutoScrollMinSize")));
			this.infoboxWordChoice.BackColor = System.Drawing.Color.White;
			this.infoboxWordChoice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infoboxWordChoice.BackgroundImage")));
			this.infoboxWordChoice.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.infoboxWordChoice.DisplayCheckBox = false;
			this.infoboxWordChoice.DisplayStatus = false;
			this.infoboxWordChoice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("infoboxWordChoice.Dock")));
			this.infoboxWordChoice.Enabled = ((bool)(resources.GetObject("infoboxWordChoice.Enabled")));
			this.infoboxWordChoice.Font = ((System.Drawing.Font)(resources.GetObject("infoboxWordChoice.Font")));
			this.infoboxWordChoice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("infoboxWordChoice.ImeMode")));
			this.infoboxWordChoice.Location = ((System.Drawing.Point)(resources.GetObject("infoboxWordChoice.Location")));
			this.infoboxWordChoice.Name = "infoboxWordChoice";
			this.infoboxWordChoice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("infoboxWordChoice.RightToLeft")));
			this.infoboxWordChoice.Size = ((System.Drawing.Size)(resources.GetObject("infoboxWordChoice.Size")));
			this.infoboxWordChoice.StatusColor = System.Drawing.Color.Azure;
			this.infoboxWordChoice.TabIndex = ((int)(resources.GetObject("infoboxWordChoice.TabIndex")));
			this.infoboxWordChoice.Title = resources.GetString("infoboxWordChoice.Title");
			this.infoboxWordChoice.Visible = ((bool)(resources.GetObject("infoboxWordChoice.Visible")));
			this.infoboxWordChoice.CollapseOrExpanded += new System.EventHandler(this.infoboxWordChoice_CollapseOrExpanded);
			// 
			// infoboxMCN
			// 
			this.infoboxMCN.AccessibleDescription = resources.GetString("infoboxMCN.AccessibleDescription");
			this.infoboxMCN.AccessibleName = resources.GetString("infoboxMCN.AccessibleName");
			this.infoboxMCN.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("infoboxMCN.Anchor")));
			this.infoboxMCN.AutoScroll = ((bool)(resources.GetObject("infoboxMCN.AutoScroll")));
			this.infoboxMCN.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("infoboxMCN.AutoScrollMargin")));
			this.infoboxMCN.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("infoboxMCN.AutoScrollMinSize")));
			this.infoboxMCN.BackColor = System.Drawing.Color.White;
			this.infoboxMCN.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infoboxMCN.BackgroundImage")));
			this.infoboxMCN.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.infoboxMCN.DisplayCheckBox = false;
			this.infoboxMCN.DisplayStatus = false;
			this.infoboxMCN.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("infoboxMCN.Dock")));
			this.infoboxMCN.Enabled = ((bool)(resources.GetObject("infoboxMCN.Enabled")));
			this.infoboxMCN.Font = ((System.Drawing.Font)(resources.GetObject("infoboxMCN.Font")));
			this.infoboxMCN.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("infoboxMCN.ImeMode")));
			this.infoboxMCN.Location = ((System.Drawing.Point)(resources.GetObject("infoboxMCN.Location")));
			this.infoboxMCN.Name = "infoboxMCN";
			this.infoboxMCN.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("infoboxMCN.RightToLeft")));
			this.infoboxMCN.Size = ((System.Drawing.Size)(resources.GetObject("infoboxMCN.Size")));
			this.infoboxMCN.StatusColor = System.Drawing.Color.Azure;
			this.infoboxMCN.TabIndex = ((int)(resources.GetObject("infoboxMCN.TabIndex")));
			this.infoboxMCN.Title = resources.GetString("infoboxMCN.Title");
			this.infoboxMCN.Visible = ((bool)(resources.GetObject("infoboxMCN.Visible")));
			this.infoboxMCN.CollapseOrExpanded += new System.EventHandler(this.infoboxMCN_CollapseOrExpanded);
			// 
			// infoboxBLD
			// 
			this.infoboxBLD.AccessibleDescription = resources.GetString("infoBoxBLD.AccessibleDescription");
			this.infoboxBLD.AccessibleName = resources.GetString("infoBoxBLD.AccessibleName");
			this.infoboxBLD.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("infoBoxBLD.Anchor")));
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
		}
		#endregion
	}
}
