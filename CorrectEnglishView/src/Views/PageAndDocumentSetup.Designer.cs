namespace VelteVel.Views {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    
    
    public partial class PageAndDocumentSetup : System.Windows.Forms.UserControl {
        
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PageAndDocumentSetup));
            this.panelDocumentStyle = new System.Windows.Forms.Panel();
            this.picInfoFontSettings = new System.Windows.Forms.PictureBox();
            this.picInfoBulletsAndNumbering = new System.Windows.Forms.PictureBox();
            this.picInfoLineSpacing = new System.Windows.Forms.PictureBox();
            this.lstboxParagraphStyles = new System.Windows.Forms.ListBox();
            this.cboLineSpacings = new System.Windows.Forms.ComboBox();
            this.lnkBulletsAndNumbers = new System.Windows.Forms.LinkLabel();
            this.lblLineSpacing = new System.Windows.Forms.Label();
            this.lnkCheckStyle = new System.Windows.Forms.LinkLabel();
            this.lnkAddStyle = new System.Windows.Forms.LinkLabel();
            this.lblDocumentStyle = new System.Windows.Forms.Label();
            this.cboDocumentStyle = new System.Windows.Forms.ComboBox();
            this.panelPageSetup = new System.Windows.Forms.Panel();
            this.lblFooterRight = new System.Windows.Forms.Label();
            this.lblFooterCenter = new System.Windows.Forms.Label();
            this.lblFooterLeft = new System.Windows.Forms.Label();
            this.txtFooterRight = new System.Windows.Forms.TextBox();
            this.txtFooterCenter = new System.Windows.Forms.TextBox();
            this.txtFooterLeft = new System.Windows.Forms.TextBox();
            this.lblHeaderRight = new System.Windows.Forms.Label();
            this.lblHeaderCenter = new System.Windows.Forms.Label();
            this.lblHeaderLeft = new System.Windows.Forms.Label();
            this.txtHeaderRight = new System.Windows.Forms.TextBox();
            this.txtHeaderCenter = new System.Windows.Forms.TextBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblFooter = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeaderLeft = new System.Windows.Forms.TextBox();
            this.nudTopBottomMargin = new System.Windows.Forms.NumericUpDown();
            this.nudLeftRightMargin = new System.Windows.Forms.NumericUpDown();
            this.cboPaperTypes = new System.Windows.Forms.ComboBox();
            this.lblPaperSize = new System.Windows.Forms.Label();
            this.picInfoHeadersAndPageNumbers = new System.Windows.Forms.PictureBox();
            this.picInfoMargins = new System.Windows.Forms.PictureBox();
            this.chkIncludeHeaderFirstPage = new System.Windows.Forms.CheckBox();
            this.lblHeadersAndPageNumbers = new System.Windows.Forms.Label();
            this.lblTopBottomMargin = new System.Windows.Forms.Label();
            this.lblLeftRightMargin = new System.Windows.Forms.Label();
            this.lblMargins = new System.Windows.Forms.Label();
            this.lblDocumentStyles = new System.Windows.Forms.Label();
            this.lblPageSetup = new System.Windows.Forms.Label();
            this.infotip = new VelteVel.Views.InfoTip();
            this.ctxmnuStyle = new System.Windows.Forms.ContextMenu();
            this.mnuitApplyToSelection = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mnuitModify = new System.Windows.Forms.MenuItem();
            this.mnuitRemove = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mnuitFixStyle = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.mnuitUsageCount = new System.Windows.Forms.MenuItem();
            this.panelDocumentStyle.SuspendLayout();
            this.panelPageSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTopBottomMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeftRightMargin)).BeginInit();
            this.SuspendLayout();
            // 
            // panelDocumentStyle
            // 
            this.panelDocumentStyle.AccessibleDescription = resources.GetString("panelDocumentStyle.AccessibleDescription");
            this.panelDocumentStyle.AccessibleName = resources.GetString("panelDocumentStyle.AccessibleName");
            this.panelDocumentStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelDocumentStyle.Anchor")));
            this.panelDocumentStyle.AutoScroll = ((bool)(resources.GetObject("panelDocumentStyle.AutoScroll")));
            this.panelDocumentStyle.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelDocumentStyle.AutoScrollMargin")));
            this.panelDocumentStyle.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelDocumentStyle.AutoScrollMinSize")));
            this.panelDocumentStyle.BackColor = System.Drawing.Color.White;
            this.panelDocumentStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelDocumentStyle.BackgroundImage")));
            this.panelDocumentStyle.Controls.Add(this.picInfoFontSettings);
            this.panelDocumentStyle.Controls.Add(this.picInfoBulletsAndNumbering);
            this.panelDocumentStyle.Controls.Add(this.picInfoLineSpacing);
            this.panelDocumentStyle.Controls.Add(this.lstboxParagraphStyles);
            this.panelDocumentStyle.Controls.Add(this.cboLineSpacings);
            this.panelDocumentStyle.Controls.Add(this.lnkBulletsAndNumbers);
            this.panelDocumentStyle.Controls.Add(this.lblLineSpacing);
            this.panelDocumentStyle.Controls.Add(this.lnkCheckStyle);
            this.panelDocumentStyle.Controls.Add(this.lnkAddStyle);
            this.panelDocumentStyle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelDocumentStyle.Dock")));
            this.panelDocumentStyle.Enabled = ((bool)(resources.GetObject("panelDocumentStyle.Enabled")));
            this.panelDocumentStyle.Font = ((System.Drawing.Font)(resources.GetObject("panelDocumentStyle.Font")));
            this.panelDocumentStyle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelDocumentStyle.ImeMode")));
            this.panelDocumentStyle.Location = ((System.Drawing.Point)(resources.GetObject("panelDocumentStyle.Location")));
            this.panelDocumentStyle.Name = "panelDocumentStyle";
            this.panelDocumentStyle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelDocumentStyle.RightToLeft")));
            this.panelDocumentStyle.Size = ((System.Drawing.Size)(resources.GetObject("panelDocumentStyle.Size")));
            this.panelDocumentStyle.TabIndex = ((int)(resources.GetObject("panelDocumentStyle.TabIndex")));
            this.panelDocumentStyle.Text = resources.GetString("panelDocumentStyle.Text");
            this.panelDocumentStyle.Visible = ((bool)(resources.GetObject("panelDocumentStyle.Visible")));
            // 
            // picInfoFontSettings
            // 
            this.picInfoFontSettings.AccessibleDescription = resources.GetString("picInfoFontSettings.AccessibleDescription");
            this.picInfoFontSettings.AccessibleName = resources.GetString("picInfoFontSettings.AccessibleName");
            this.picInfoFontSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("picInfoFontSettings.Anchor")));
            this.picInfoFontSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picInfoFontSettings.BackgroundImage")));
            this.picInfoFontSettings.Cursor = System.Windows.Forms.Cursors.Default;
            this.picInfoFontSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("picInfoFontSettings.Dock")));
            this.picInfoFontSettings.Enabled = ((bool)(resources.GetObject("picInfoFontSettings.Enabled")));
            this.picInfoFontSettings.Font = ((System.Drawing.Font)(resources.GetObject("picInfoFontSettings.Font")));
            this.picInfoFontSettings.Image = ((System.Drawing.Image)(resources.GetObject("picInfoFontSettings.Image")));
            this.picInfoFontSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("picInfoFontSettings.ImeMode")));
            this.picInfoFontSettings.Location = ((System.Drawing.Point)(resources.GetObject("picInfoFontSettings.Location")));
            this.picInfoFontSettings.Name = "picInfoFontSettings";
            this.picInfoFontSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("picInfoFontSettings.RightToLeft")));
            this.picInfoFontSettings.Size = ((System.Drawing.Size)(resources.GetObject("picInfoFontSettings.Size")));
            this.picInfoFontSettings.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("picInfoFontSettings.SizeMode")));
            this.picInfoFontSettings.TabIndex = ((int)(resources.GetObject("picInfoFontSettings.TabIndex")));
            this.picInfoFontSettings.TabStop = false;
            this.picInfoFontSettings.Text = resources.GetString("picInfoFontSettings.Text");
            this.picInfoFontSettings.Visible = ((bool)(resources.GetObject("picInfoFontSettings.Visible")));
            this.picInfoFontSettings.Click += new System.EventHandler(this.picInfoFontSettings_Click);
            // 
            // picInfoBulletsAndNumbering
            // 
            this.picInfoBulletsAndNumbering.AccessibleDescription = resources.GetString("picInfoBulletsAndNumbering.AccessibleDescription");
            this.picInfoBulletsAndNumbering.AccessibleName = resources.GetString("picInfoBulletsAndNumbering.AccessibleName");
            this.picInfoBulletsAndNumbering.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("picInfoBulletsAndNumbering.Anchor")));
            this.picInfoBulletsAndNumbering.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picInfoBulletsAndNumbering.BackgroundImage")));
            this.picInfoBulletsAndNumbering.Cursor = System.Windows.Forms.Cursors.Default;
            this.picInfoBulletsAndNumbering.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("picInfoBulletsAndNumbering.Dock")));
            this.picInfoBulletsAndNumbering.Enabled = ((bool)(resources.GetObject("picInfoBulletsAndNumbering.Enabled")));
            this.picInfoBulletsAndNumbering.Font = ((System.Drawing.Font)(resources.GetObject("picInfoBulletsAndNumbering.Font")));
            this.picInfoBulletsAndNumbering.Image = ((System.Drawing.Image)(resources.GetObject("picInfoBulletsAndNumbering.Image")));
            this.picInfoBulletsAndNumbering.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("picInfoBulletsAndNumbering.ImeMode")));
            this.picInfoBulletsAndNumbering.Location = ((System.Drawing.Point)(resources.GetObject("picInfoBulletsAndNumbering.Location")));
            this.picInfoBulletsAndNumbering.Name = "picInfoBulletsAndNumbering";
            this.picInfoBulletsAndNumbering.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("picInfoBulletsAndNumbering.RightToLeft")));
            this.picInfoBulletsAndNumbering.Size = ((System.Drawing.Size)(resources.GetObject("picInfoBulletsAndNumbering.Size")));
            this.picInfoBulletsAndNumbering.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("picInfoBulletsAndNumbering.SizeMode")));
            this.picInfoBulletsAndNumbering.TabIndex = ((int)(resources.GetObject("picInfoBulletsAndNumbering.TabIndex")));
            this.picInfoBulletsAndNumbering.TabStop = false;
            this.picInfoBulletsAndNumbering.Text = resources.GetString("picInfoBulletsAndNumbering.Text");
            this.picInfoBulletsAndNumbering.Visible = ((bool)(resources.GetObject("picInfoBulletsAndNumbering.Visible")));
            this.picInfoBulletsAndNumbering.Click += new System.EventHandler(this.picInfoBulletsAndNumbering_Click);
            // 
            // picInfoLineSpacing
            // 
            this.picInfoLineSpacing.AccessibleDescription = resources.GetString("picInfoLineSpacing.AccessibleDescription");
            this.picInfoLineSpacing.AccessibleName = resources.GetString("picInfoLineSpacing.AccessibleName");
            this.picInfoLineSpacing.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("picInfoLineSpacing.Anchor")));
            this.picInfoLineSpacing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picInfoLineSpacing.BackgroundImage")));
            this.picInfoLineSpacing.Cursor = System.Windows.Forms.Cursors.Default;
            this.picInfoLineSpacing.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("picInfoLineSpacing.Dock")));
            this.picInfoLineSpacing.Enabled = ((bool)(resources.GetObject("picInfoLineSpacing.Enabled")));
            this.picInfoLineSpacing.Font = ((System.Drawing.Font)(resources.GetObject("picInfoLineSpacing.Font")));
            this.picInfoLineSpacing.Image = ((System.Drawing.Image)(resources.GetObject("picInfoLineSpacing.Image")));
            this.picInfoLineSpacing.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("picInfoLineSpacing.ImeMode")));
            this.picInfoLineSpacing.Location = ((System.Drawing.Point)(resources.GetObject("picInfoLineSpacing.Location")));
            this.picInfoLineSpacing.Name = "picInfoLineSpacing";
            this.picInfoLineSpacing.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("picInfoLineSpacing.RightToLeft")));
            this.picInfoLineSpacing.Size = ((System.Drawing.Size)(resources.GetObject("picInfoLineSpacing.Size")));
            this.picInfoLineSpacing.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("picInfoLineSpacing.SizeMode")));
            this.picInfoLineSpacing.TabIndex = ((int)(resources.GetObject("picInfoLineSpacing.TabIndex")));
            this.picInfoLineSpacing.TabStop = false;
            this.picInfoLineSpacing.Text = resources.GetString("picInfoLineSpacing.Text");
            this.picInfoLineSpacing.Visible = ((bool)(resources.GetObject("picInfoLineSpacing.Visible")));
            this.picInfoLineSpacing.Click += new System.EventHandler(this.picInfoLineSpacing_Click);
            // 
            // lstboxParagraphStyles
            // 
            this.lstboxParagraphStyles.AccessibleDescription = resources.GetString("lstboxParagraphStyles.AccessibleDescription");
            this.lstboxParagraphStyles.AccessibleName = resources.GetString("lstboxParagraphStyles.AccessibleName");
            this.lstboxParagraphStyles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lstboxParagraphStyles.Anchor")));
            this.lstboxParagraphStyles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lstboxParagraphStyles.BackgroundImage")));
            this.lstboxParagraphStyles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstboxParagraphStyles.ColumnWidth = ((int)(resources.GetObject("lstboxParagraphStyles.ColumnWidth")));
            this.lstboxParagraphStyles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lstboxParagraphStyles.Dock")));
            this.lstboxParagraphStyles.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lstboxParagraphStyles.Enabled = ((bool)(resources.GetObject("lstboxParagraphStyles.Enabled")));
            this.lstboxParagraphStyles.Font = ((System.Drawing.Font)(resources.GetObject("lstboxParagraphStyles.Font")));
            this.lstboxParagraphStyles.HorizontalExtent = ((int)(resources.GetObject("lstboxParagraphStyles.HorizontalExtent")));
            this.lstboxParagraphStyles.HorizontalScrollbar = ((bool)(resources.GetObject("lstboxParagraphStyles.HorizontalScrollbar")));
            this.lstboxParagraphStyles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lstboxParagraphStyles.ImeMode")));
            this.lstboxParagraphStyles.IntegralHeight = ((bool)(resources.GetObject("lstboxParagraphStyles.IntegralHeight")));
            this.lstboxParagraphStyles.ItemHeight = ((int)(resources.GetObject("lstboxParagraphStyles.ItemHeight")));
            this.lstboxParagraphStyles.Location = ((System.Drawing.Point)(resources.GetObject("lstboxParagraphStyles.Location")));
            this.lstboxParagraphStyles.Name = "lstboxParagraphStyles";
            this.lstboxParagraphStyles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lstboxParagraphStyles.RightToLeft")));
            this.lstboxParagraphStyles.ScrollAlwaysVisible = ((bool)(resources.GetObject("lstboxParagraphStyles.ScrollAlwaysVisible")));
            this.lstboxParagraphStyles.Size = ((System.Drawing.Size)(resources.GetObject("lstboxParagraphStyles.Size")));
            this.lstboxParagraphStyles.TabIndex = ((int)(resources.GetObject("lstboxParagraphStyles.TabIndex")));
            this.lstboxParagraphStyles.Visible = ((bool)(resources.GetObject("lstboxParagraphStyles.Visible")));
            this.lstboxParagraphStyles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstboxParagraphStyles_MouseDown);
            this.lstboxParagraphStyles.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.lstboxParagraphStyles_MeasureItem);
            this.lstboxParagraphStyles.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstboxParagraphStyles_MouseMove);
            this.lstboxParagraphStyles.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstboxParagraphStyles_DrawItem);
            // 
            // cboLineSpacings
            // 
            this.cboLineSpacings.AccessibleDescription = resources.GetString("cboLineSpacings.AccessibleDescription");
            this.cboLineSpacings.AccessibleName = resources.GetString("cboLineSpacings.AccessibleName");
            this.cboLineSpacings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboLineSpacings.Anchor")));
            this.cboLineSpacings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboLineSpacings.BackgroundImage")));
            this.cboLineSpacings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboLineSpacings.Dock")));
            this.cboLineSpacings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLineSpacings.Enabled = ((bool)(resources.GetObject("cboLineSpacings.Enabled")));
            this.cboLineSpacings.Font = ((System.Drawing.Font)(resources.GetObject("cboLineSpacings.Font")));
            this.cboLineSpacings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboLineSpacings.ImeMode")));
            this.cboLineSpacings.IntegralHeight = ((bool)(resources.GetObject("cboLineSpacings.IntegralHeight")));
            this.cboLineSpacings.ItemHeight = ((int)(resources.GetObject("cboLineSpacings.ItemHeight")));
            this.cboLineSpacings.Items.AddRange(new object[] {
            resources.GetString("cboLineSpacings.Items"),
            resources.GetString("cboLineSpacings.Items1"),
            resources.GetString("cboLineSpacings.Items2")});
            this.cboLineSpacings.Location = ((System.Drawing.Point)(resources.GetObject("cboLineSpacings.Location")));
            this.cboLineSpacings.MaxDropDownItems = ((int)(resources.GetObject("cboLineSpacings.MaxDropDownItems")));
            this.cboLineSpacings.MaxLength = ((int)(resources.GetObject("cboLineSpacings.MaxLength")));
            this.cboLineSpacings.Name = "cboLineSpacings";
            this.cboLineSpacings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboLineSpacings.RightToLeft")));
            this.cboLineSpacings.Size = ((System.Drawing.Size)(resources.GetObject("cboLineSpacings.Size")));
            this.cboLineSpacings.TabIndex = ((int)(resources.GetObject("cboLineSpacings.TabIndex")));
            this.cboLineSpacings.Text = resources.GetString("cboLineSpacings.Text");
            this.cboLineSpacings.Visible = ((bool)(resources.GetObject("cboLineSpacings.Visible")));
            this.cboLineSpacings.SelectedIndexChanged += new System.EventHandler(this.cboLineSpacings_SelectedIndexChanged);
            // 
            // lnkBulletsAndNumbers
            // 
            this.lnkBulletsAndNumbers.AccessibleDescription = resources.GetString("lnkBulletsAndNumbers.AccessibleDescription");
            this.lnkBulletsAndNumbers.AccessibleName = resources.GetString("lnkBulletsAndNumbers.AccessibleName");
            this.lnkBulletsAndNumbers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkBulletsAndNumbers.Anchor")));
            this.lnkBulletsAndNumbers.AutoSize = ((bool)(resources.GetObject("lnkBulletsAndNumbers.AutoSize")));
            this.lnkBulletsAndNumbers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkBulletsAndNumbers.Dock")));
            this.lnkBulletsAndNumbers.Enabled = ((bool)(resources.GetObject("lnkBulletsAndNumbers.Enabled")));
            this.lnkBulletsAndNumbers.Font = ((System.Drawing.Font)(resources.GetObject("lnkBulletsAndNumbers.Font")));
            this.lnkBulletsAndNumbers.Image = ((System.Drawing.Image)(resources.GetObject("lnkBulletsAndNumbers.Image")));
            this.lnkBulletsAndNumbers.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkBulletsAndNumbers.ImageAlign")));
            this.lnkBulletsAndNumbers.ImageIndex = ((int)(resources.GetObject("lnkBulletsAndNumbers.ImageIndex")));
            this.lnkBulletsAndNumbers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkBulletsAndNumbers.ImeMode")));
            this.lnkBulletsAndNumbers.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkBulletsAndNumbers.LinkArea")));
            this.lnkBulletsAndNumbers.Location = ((System.Drawing.Point)(resources.GetObject("lnkBulletsAndNumbers.Location")));
            this.lnkBulletsAndNumbers.Name = "lnkBulletsAndNumbers";
            this.lnkBulletsAndNumbers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkBulletsAndNumbers.RightToLeft")));
            this.lnkBulletsAndNumbers.Size = ((System.Drawing.Size)(resources.GetObject("lnkBulletsAndNumbers.Size")));
            this.lnkBulletsAndNumbers.TabIndex = ((int)(resources.GetObject("lnkBulletsAndNumbers.TabIndex")));
            this.lnkBulletsAndNumbers.TabStop = true;
            this.lnkBulletsAndNumbers.Text = resources.GetString("lnkBulletsAndNumbers.Text");
            this.lnkBulletsAndNumbers.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkBulletsAndNumbers.TextAlign")));
            this.lnkBulletsAndNumbers.Visible = ((bool)(resources.GetObject("lnkBulletsAndNumbers.Visible")));
            this.lnkBulletsAndNumbers.Resize += new System.EventHandler(this.lnkBulletsAndNumbers_Resize);
            this.lnkBulletsAndNumbers.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBulletsAndNumbers_LinkClicked);
            // 
            // lblLineSpacing
            // 
            this.lblLineSpacing.AccessibleDescription = resources.GetString("lblLineSpacing.AccessibleDescription");
            this.lblLineSpacing.AccessibleName = resources.GetString("lblLineSpacing.AccessibleName");
            this.lblLineSpacing.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLineSpacing.Anchor")));
            this.lblLineSpacing.AutoSize = ((bool)(resources.GetObject("lblLineSpacing.AutoSize")));
            this.lblLineSpacing.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLineSpacing.Dock")));
            this.lblLineSpacing.Enabled = ((bool)(resources.GetObject("lblLineSpacing.Enabled")));
            this.lblLineSpacing.Font = ((System.Drawing.Font)(resources.GetObject("lblLineSpacing.Font")));
            this.lblLineSpacing.Image = ((System.Drawing.Image)(resources.GetObject("lblLineSpacing.Image")));
            this.lblLineSpacing.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLineSpacing.ImageAlign")));
            this.lblLineSpacing.ImageIndex = ((int)(resources.GetObject("lblLineSpacing.ImageIndex")));
            this.lblLineSpacing.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLineSpacing.ImeMode")));
            this.lblLineSpacing.Location = ((System.Drawing.Point)(resources.GetObject("lblLineSpacing.Location")));
            this.lblLineSpacing.Name = "lblLineSpacing";
            this.lblLineSpacing.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLineSpacing.RightToLeft")));
            this.lblLineSpacing.Size = ((System.Drawing.Size)(resources.GetObject("lblLineSpacing.Size")));
            this.lblLineSpacing.TabIndex = ((int)(resources.GetObject("lblLineSpacing.TabIndex")));
            this.lblLineSpacing.Text = resources.GetString("lblLineSpacing.Text");
            this.lblLineSpacing.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLineSpacing.TextAlign")));
            this.lblLineSpacing.Visible = ((bool)(resources.GetObject("lblLineSpacing.Visible")));
            // 
            // lnkCheckStyle
            // 
            this.lnkCheckStyle.AccessibleDescription = resources.GetString("lnkCheckStyle.AccessibleDescription");
            this.lnkCheckStyle.AccessibleName = resources.GetString("lnkCheckStyle.AccessibleName");
            this.lnkCheckStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkCheckStyle.Anchor")));
            this.lnkCheckStyle.AutoSize = ((bool)(resources.GetObject("lnkCheckStyle.AutoSize")));
            this.lnkCheckStyle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkCheckStyle.Dock")));
            this.lnkCheckStyle.Enabled = ((bool)(resources.GetObject("lnkCheckStyle.Enabled")));
            this.lnkCheckStyle.Font = ((System.Drawing.Font)(resources.GetObject("lnkCheckStyle.Font")));
            this.lnkCheckStyle.Image = ((System.Drawing.Image)(resources.GetObject("lnkCheckStyle.Image")));
            this.lnkCheckStyle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkCheckStyle.ImageAlign")));
            this.lnkCheckStyle.ImageIndex = ((int)(resources.GetObject("lnkCheckStyle.ImageIndex")));
            this.lnkCheckStyle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkCheckStyle.ImeMode")));
            this.lnkCheckStyle.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkCheckStyle.LinkArea")));
            this.lnkCheckStyle.Location = ((System.Drawing.Point)(resources.GetObject("lnkCheckStyle.Location")));
            this.lnkCheckStyle.Name = "lnkCheckStyle";
            this.lnkCheckStyle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkCheckStyle.RightToLeft")));
            this.lnkCheckStyle.Size = ((System.Drawing.Size)(resources.GetObject("lnkCheckStyle.Size")));
            this.lnkCheckStyle.TabIndex = ((int)(resources.GetObject("lnkCheckStyle.TabIndex")));
            this.lnkCheckStyle.TabStop = true;
            this.lnkCheckStyle.Text = resources.GetString("lnkCheckStyle.Text");
            this.lnkCheckStyle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkCheckStyle.TextAlign")));
            this.lnkCheckStyle.Visible = ((bool)(resources.GetObject("lnkCheckStyle.Visible")));
            this.lnkCheckStyle.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCheckStyle_LinkClicked);
            // 
            // lnkAddStyle
            // 
            this.lnkAddStyle.AccessibleDescription = resources.GetString("lnkAddStyle.AccessibleDescription");
            this.lnkAddStyle.AccessibleName = resources.GetString("lnkAddStyle.AccessibleName");
            this.lnkAddStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkAddStyle.Anchor")));
            this.lnkAddStyle.AutoSize = ((bool)(resources.GetObject("lnkAddStyle.AutoSize")));
            this.lnkAddStyle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkAddStyle.Dock")));
            this.lnkAddStyle.Enabled = ((bool)(resources.GetObject("lnkAddStyle.Enabled")));
            this.lnkAddStyle.Font = ((System.Drawing.Font)(resources.GetObject("lnkAddStyle.Font")));
            this.lnkAddStyle.Image = ((System.Drawing.Image)(resources.GetObject("lnkAddStyle.Image")));
            this.lnkAddStyle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkAddStyle.ImageAlign")));
            this.lnkAddStyle.ImageIndex = ((int)(resources.GetObject("lnkAddStyle.ImageIndex")));
            this.lnkAddStyle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkAddStyle.ImeMode")));
            this.lnkAddStyle.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkAddStyle.LinkArea")));
            this.lnkAddStyle.Location = ((System.Drawing.Point)(resources.GetObject("lnkAddStyle.Location")));
            this.lnkAddStyle.Name = "lnkAddStyle";
            this.lnkAddStyle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkAddStyle.RightToLeft")));
            this.lnkAddStyle.Size = ((System.Drawing.Size)(resources.GetObject("lnkAddStyle.Size")));
            this.lnkAddStyle.TabIndex = ((int)(resources.GetObject("lnkAddStyle.TabIndex")));
            this.lnkAddStyle.TabStop = true;
            this.lnkAddStyle.Text = resources.GetString("lnkAddStyle.Text");
            this.lnkAddStyle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkAddStyle.TextAlign")));
            this.lnkAddStyle.Visible = ((bool)(resources.GetObject("lnkAddStyle.Visible")));
            this.lnkAddStyle.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAddStyle_LinkClicked);
            // 
            // lblDocumentStyle
            // 
            this.lblDocumentStyle.AccessibleDescription = resources.GetString("lblDocumentStyle.AccessibleDescription");
            this.lblDocumentStyle.AccessibleName = resources.GetString("lblDocumentStyle.AccessibleName");
            this.lblDocumentStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDocumentStyle.Anchor")));
            this.lblDocumentStyle.AutoSize = ((bool)(resources.GetObject("lblDocumentStyle.AutoSize")));
            this.lblDocumentStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(200)))), ((int)(((byte)(68)))));
            this.lblDocumentStyle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDocumentStyle.Dock")));
            this.lblDocumentStyle.Enabled = ((bool)(resources.GetObject("lblDocumentStyle.Enabled")));
            this.lblDocumentStyle.Font = ((System.Drawing.Font)(resources.GetObject("lblDocumentStyle.Font")));
            this.lblDocumentStyle.ForeColor = System.Drawing.Color.Black;
            this.lblDocumentStyle.Image = ((System.Drawing.Image)(resources.GetObject("lblDocumentStyle.Image")));
            this.lblDocumentStyle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDocumentStyle.ImageAlign")));
            this.lblDocumentStyle.ImageIndex = ((int)(resources.GetObject("lblDocumentStyle.ImageIndex")));
            this.lblDocumentStyle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDocumentStyle.ImeMode")));
            this.lblDocumentStyle.Location = ((System.Drawing.Point)(resources.GetObject("lblDocumentStyle.Location")));
            this.lblDocumentStyle.Name = "lblDocumentStyle";
            this.lblDocumentStyle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDocumentStyle.RightToLeft")));
            this.lblDocumentStyle.Size = ((System.Drawing.Size)(resources.GetObject("lblDocumentStyle.Size")));
            this.lblDocumentStyle.TabIndex = ((int)(resources.GetObject("lblDocumentStyle.TabIndex")));
            this.lblDocumentStyle.Text = resources.GetString("lblDocumentStyle.Text");
            this.lblDocumentStyle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDocumentStyle.TextAlign")));
            this.lblDocumentStyle.Visible = ((bool)(resources.GetObject("lblDocumentStyle.Visible")));
            // 
            // cboDocumentStyle
            // 
            this.cboDocumentStyle.AccessibleDescription = resources.GetString("cboDocumentStyle.AccessibleDescription");
            this.cboDocumentStyle.AccessibleName = resources.GetString("cboDocumentStyle.AccessibleName");
            this.cboDocumentStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboDocumentStyle.Anchor")));
            this.cboDocumentStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboDocumentStyle.BackgroundImage")));
            this.cboDocumentStyle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboDocumentStyle.Dock")));
            this.cboDocumentStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDocumentStyle.Enabled = ((bool)(resources.GetObject("cboDocumentStyle.Enabled")));
            this.cboDocumentStyle.Font = ((System.Drawing.Font)(resources.GetObject("cboDocumentStyle.Font")));
            this.cboDocumentStyle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboDocumentStyle.ImeMode")));
            this.cboDocumentStyle.IntegralHeight = ((bool)(resources.GetObject("cboDocumentStyle.IntegralHeight")));
            this.cboDocumentStyle.ItemHeight = ((int)(resources.GetObject("cboDocumentStyle.ItemHeight")));
            this.cboDocumentStyle.Items.AddRange(new object[] {
            resources.GetString("cboDocumentStyle.Items"),
            resources.GetString("cboDocumentStyle.Items1"),
            resources.GetString("cboDocumentStyle.Items2")});
            this.cboDocumentStyle.Location = ((System.Drawing.Point)(resources.GetObject("cboDocumentStyle.Location")));
            this.cboDocumentStyle.MaxDropDownItems = ((int)(resources.GetObject("cboDocumentStyle.MaxDropDownItems")));
            this.cboDocumentStyle.MaxLength = ((int)(resources.GetObject("cboDocumentStyle.MaxLength")));
            this.cboDocumentStyle.Name = "cboDocumentStyle";
            this.cboDocumentStyle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboDocumentStyle.RightToLeft")));
            this.cboDocumentStyle.Size = ((System.Drawing.Size)(resources.GetObject("cboDocumentStyle.Size")));
            this.cboDocumentStyle.TabIndex = ((int)(resources.GetObject("cboDocumentStyle.TabIndex")));
            this.cboDocumentStyle.Text = resources.GetString("cboDocumentStyle.Text");
            this.cboDocumentStyle.Visible = ((bool)(resources.GetObject("cboDocumentStyle.Visible")));
            this.cboDocumentStyle.SelectedIndexChanged += new System.EventHandler(this.cboDocumentStyle_SelectedIndexChanged);
            // 
            // panelPageSetup
            // 
            this.panelPageSetup.AccessibleDescription = resources.GetString("panelPageSetup.AccessibleDescription");
            this.panelPageSetup.AccessibleName = resources.GetString("panelPageSetup.AccessibleName");
            this.panelPageSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelPageSetup.Anchor")));
            this.panelPageSetup.AutoScroll = ((bool)(resources.GetObject("panelPageSetup.AutoScroll")));
            this.panelPageSetup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelPageSetup.AutoScrollMargin")));
            this.panelPageSetup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelPageSetup.AutoScrollMinSize")));
            this.panelPageSetup.BackColor = System.Drawing.Color.White;
            this.panelPageSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelPageSetup.BackgroundImage")));
            this.panelPageSetup.Controls.Add(this.lblFooterRight);
            this.panelPageSetup.Controls.Add(this.lblFooterCenter);
            this.panelPageSetup.Controls.Add(this.lblFooterLeft);
            this.panelPageSetup.Controls.Add(this.txtFooterRight);
            this.panelPageSetup.Controls.Add(this.txtFooterCenter);
            this.panelPageSetup.Controls.Add(this.txtFooterLeft);
            this.panelPageSetup.Controls.Add(this.lblHeaderRight);
            this.panelPageSetup.Controls.Add(this.lblHeaderCenter);
            this.panelPageSetup.Controls.Add(this.lblHeaderLeft);
            this.panelPageSetup.Controls.Add(this.txtHeaderRight);
            this.panelPageSetup.Controls.Add(this.txtHeaderCenter);
            this.panelPageSetup.Controls.Add(this.btnApply);
            this.panelPageSetup.Controls.Add(this.lblFooter);
            this.panelPageSetup.Controls.Add(this.lblHeader);
            this.panelPageSetup.Controls.Add(this.txtHeaderLeft);
            this.panelPageSetup.Controls.Add(this.nudTopBottomMargin);
            this.panelPageSetup.Controls.Add(this.nudLeftRightMargin);
            this.panelPageSetup.Controls.Add(this.cboPaperTypes);
            this.panelPageSetup.Controls.Add(this.lblPaperSize);
            this.panelPageSetup.Controls.Add(this.picInfoHeadersAndPageNumbers);
            this.panelPageSetup.Controls.Add(this.picInfoMargins);
            this.panelPageSetup.Controls.Add(this.chkIncludeHeaderFirstPage);
            this.panelPageSetup.Controls.Add(this.lblHeadersAndPageNumbers);
            this.panelPageSetup.Controls.Add(this.lblTopBottomMargin);
            this.panelPageSetup.Controls.Add(this.lblLeftRightMargin);
            this.panelPageSetup.Controls.Add(this.lblMargins);
            this.panelPageSetup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelPageSetup.Dock")));
            this.panelPageSetup.Enabled = ((bool)(resources.GetObject("panelPageSetup.Enabled")));
            this.panelPageSetup.Font = ((System.Drawing.Font)(resources.GetObject("panelPageSetup.Font")));
            this.panelPageSetup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelPageSetup.ImeMode")));
            this.panelPageSetup.Location = ((System.Drawing.Point)(resources.GetObject("panelPageSetup.Location")));
            this.panelPageSetup.Name = "panelPageSetup";
            this.panelPageSetup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelPageSetup.RightToLeft")));
            this.panelPageSetup.Size = ((System.Drawing.Size)(resources.GetObject("panelPageSetup.Size")));
            this.panelPageSetup.TabIndex = ((int)(resources.GetObject("panelPageSetup.TabIndex")));
            this.panelPageSetup.Text = resources.GetString("panelPageSetup.Text");
            this.panelPageSetup.Visible = ((bool)(resources.GetObject("panelPageSetup.Visible")));
            // 
            // lblFooterRight
            // 
            this.lblFooterRight.AccessibleDescription = resources.GetString("lblFooterRight.AccessibleDescription");
            this.lblFooterRight.AccessibleName = resources.GetString("lblFooterRight.AccessibleName");
            this.lblFooterRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFooterRight.Anchor")));
            this.lblFooterRight.AutoSize = ((bool)(resources.GetObject("lblFooterRight.AutoSize")));
            this.lblFooterRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFooterRight.Dock")));
            this.lblFooterRight.Enabled = ((bool)(resources.GetObject("lblFooterRight.Enabled")));
            this.lblFooterRight.Font = ((System.Drawing.Font)(resources.GetObject("lblFooterRight.Font")));
            this.lblFooterRight.Image = ((System.Drawing.Image)(resources.GetObject("lblFooterRight.Image")));
            this.lblFooterRight.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFooterRight.ImageAlign")));
            this.lblFooterRight.ImageIndex = ((int)(resources.GetObject("lblFooterRight.ImageIndex")));
            this.lblFooterRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFooterRight.ImeMode")));
            this.lblFooterRight.Location = ((System.Drawing.Point)(resources.GetObject("lblFooterRight.Location")));
            this.lblFooterRight.Name = "lblFooterRight";
            this.lblFooterRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFooterRight.RightToLeft")));
            this.lblFooterRight.Size = ((System.Drawing.Size)(resources.GetObject("lblFooterRight.Size")));
            this.lblFooterRight.TabIndex = ((int)(resources.GetObject("lblFooterRight.TabIndex")));
            this.lblFooterRight.Text = resources.GetString("lblFooterRight.Text");
            this.lblFooterRight.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFooterRight.TextAlign")));
            this.lblFooterRight.Visible = ((bool)(resources.GetObject("lblFooterRight.Visible")));
            // 
            // lblFooterCenter
            // 
            this.lblFooterCenter.AccessibleDescription = resources.GetString("lblFooterCenter.AccessibleDescription");
            this.lblFooterCenter.AccessibleName = resources.GetString("lblFooterCenter.AccessibleName");
            this.lblFooterCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFooterCenter.Anchor")));
            this.lblFooterCenter.AutoSize = ((bool)(resources.GetObject("lblFooterCenter.AutoSize")));
            this.lblFooterCenter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFooterCenter.Dock")));
            this.lblFooterCenter.Enabled = ((bool)(resources.GetObject("lblFooterCenter.Enabled")));
            this.lblFooterCenter.Font = ((System.Drawing.Font)(resources.GetObject("lblFooterCenter.Font")));
            this.lblFooterCenter.Image = ((System.Drawing.Image)(resources.GetObject("lblFooterCenter.Image")));
            this.lblFooterCenter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFooterCenter.ImageAlign")));
            this.lblFooterCenter.ImageIndex = ((int)(resources.GetObject("lblFooterCenter.ImageIndex")));
            this.lblFooterCenter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFooterCenter.ImeMode")));
            this.lblFooterCenter.Location = ((System.Drawing.Point)(resources.GetObject("lblFooterCenter.Location")));
            this.lblFooterCenter.Name = "lblFooterCenter";
            this.lblFooterCenter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFooterCenter.RightToLeft")));
            this.lblFooterCenter.Size = ((System.Drawing.Size)(resources.GetObject("lblFooterCenter.Size")));
            this.lblFooterCenter.TabIndex = ((int)(resources.GetObject("lblFooterCenter.TabIndex")));
            this.lblFooterCenter.Text = resources.GetString("lblFooterCenter.Text");
            this.lblFooterCenter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFooterCenter.TextAlign")));
            this.lblFooterCenter.Visible = ((bool)(resources.GetObject("lblFooterCenter.Visible")));
            // 
            // lblFooterLeft
            // 
            this.lblFooterLeft.AccessibleDescription = resources.GetString("lblFooterLeft.AccessibleDescription");
            this.lblFooterLeft.AccessibleName = resources.GetString("lblFooterLeft.AccessibleName");
            this.lblFooterLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFooterLeft.Anchor")));
            this.lblFooterLeft.AutoSize = ((bool)(resources.GetObject("lblFooterLeft.AutoSize")));
            this.lblFooterLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFooterLeft.Dock")));
            this.lblFooterLeft.Enabled = ((bool)(resources.GetObject("lblFooterLeft.Enabled")));
            this.lblFooterLeft.Font = ((System.Drawing.Font)(resources.GetObject("lblFooterLeft.Font")));
            this.lblFooterLeft.Image = ((System.Drawing.Image)(resources.GetObject("lblFooterLeft.Image")));
            this.lblFooterLeft.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFooterLeft.ImageAlign")));
            this.lblFooterLeft.ImageIndex = ((int)(resources.GetObject("lblFooterLeft.ImageIndex")));
            this.lblFooterLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFooterLeft.ImeMode")));
            this.lblFooterLeft.Location = ((System.Drawing.Point)(resources.GetObject("lblFooterLeft.Location")));
            this.lblFooterLeft.Name = "lblFooterLeft";
            this.lblFooterLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFooterLeft.RightToLeft")));
            this.lblFooterLeft.Size = ((System.Drawing.Size)(resources.GetObject("lblFooterLeft.Size")));
            this.lblFooterLeft.TabIndex = ((int)(resources.GetObject("lblFooterLeft.TabIndex")));
            this.lblFooterLeft.Text = resources.GetString("lblFooterLeft.Text");
            this.lblFooterLeft.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFooterLeft.TextAlign")));
            this.lblFooterLeft.Visible = ((bool)(resources.GetObject("lblFooterLeft.Visible")));
            // 
            // txtFooterRight
            // 
            this.txtFooterRight.AccessibleDescription = resources.GetString("txtFooterRight.AccessibleDescription");
            this.txtFooterRight.AccessibleName = resources.GetString("txtFooterRight.AccessibleName");
            this.txtFooterRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtFooterRight.Anchor")));
            this.txtFooterRight.AutoSize = ((bool)(resources.GetObject("txtFooterRight.AutoSize")));
            this.txtFooterRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtFooterRight.BackgroundImage")));
            this.txtFooterRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFooterRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtFooterRight.Dock")));
            this.txtFooterRight.Enabled = ((bool)(resources.GetObject("txtFooterRight.Enabled")));
            this.txtFooterRight.Font = ((System.Drawing.Font)(resources.GetObject("txtFooterRight.Font")));
            this.txtFooterRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtFooterRight.ImeMode")));
            this.txtFooterRight.Location = ((System.Drawing.Point)(resources.GetObject("txtFooterRight.Location")));
            this.txtFooterRight.MaxLength = ((int)(resources.GetObject("txtFooterRight.MaxLength")));
            this.txtFooterRight.Multiline = ((bool)(resources.GetObject("txtFooterRight.Multiline")));
            this.txtFooterRight.Name = "txtFooterRight";
            this.txtFooterRight.PasswordChar = ((char)(resources.GetObject("txtFooterRight.PasswordChar")));
            this.txtFooterRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtFooterRight.RightToLeft")));
            this.txtFooterRight.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtFooterRight.ScrollBars")));
            this.txtFooterRight.Size = ((System.Drawing.Size)(resources.GetObject("txtFooterRight.Size")));
            this.txtFooterRight.TabIndex = ((int)(resources.GetObject("txtFooterRight.TabIndex")));
            this.txtFooterRight.Text = resources.GetString("txtFooterRight.Text");
            this.txtFooterRight.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtFooterRight.TextAlign")));
            this.txtFooterRight.Visible = ((bool)(resources.GetObject("txtFooterRight.Visible")));
            this.txtFooterRight.WordWrap = ((bool)(resources.GetObject("txtFooterRight.WordWrap")));
            // 
            // txtFooterCenter
            // 
            this.txtFooterCenter.AccessibleDescription = resources.GetString("txtFooterCenter.AccessibleDescription");
            this.txtFooterCenter.AccessibleName = resources.GetString("txtFooterCenter.AccessibleName");
            this.txtFooterCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtFooterCenter.Anchor")));
            this.txtFooterCenter.AutoSize = ((bool)(resources.GetObject("txtFooterCenter.AutoSize")));
            this.txtFooterCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtFooterCenter.BackgroundImage")));
            this.txtFooterCenter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFooterCenter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtFooterCenter.Dock")));
            this.txtFooterCenter.Enabled = ((bool)(resources.GetObject("txtFooterCenter.Enabled")));
            this.txtFooterCenter.Font = ((System.Drawing.Font)(resources.GetObject("txtFooterCenter.Font")));
            this.txtFooterCenter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtFooterCenter.ImeMode")));
            this.txtFooterCenter.Location = ((System.Drawing.Point)(resources.GetObject("txtFooterCenter.Location")));
            this.txtFooterCenter.MaxLength = ((int)(resources.GetObject("txtFooterCenter.MaxLength")));
            this.txtFooterCenter.Multiline = ((bool)(resources.GetObject("txtFooterCenter.Multiline")));
            this.txtFooterCenter.Name = "txtFooterCenter";
            this.txtFooterCenter.PasswordChar = ((char)(resources.GetObject("txtFooterCenter.PasswordChar")));
            this.txtFooterCenter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtFooterCenter.RightToLeft")));
            this.txtFooterCenter.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtFooterCenter.ScrollBars")));
            this.txtFooterCenter.Size = ((System.Drawing.Size)(resources.GetObject("txtFooterCenter.Size")));
            this.txtFooterCenter.TabIndex = ((int)(resources.GetObject("txtFooterCenter.TabIndex")));
            this.txtFooterCenter.Text = resources.GetString("txtFooterCenter.Text");
            this.txtFooterCenter.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtFooterCenter.TextAlign")));
            this.txtFooterCenter.Visible = ((bool)(resources.GetObject("txtFooterCenter.Visible")));
            this.txtFooterCenter.WordWrap = ((bool)(resources.GetObject("txtFooterCenter.WordWrap")));
            // 
            // txtFooterLeft
            // 
            this.txtFooterLeft.AccessibleDescription = resources.GetString("txtFooterLeft.AccessibleDescription");
            this.txtFooterLeft.AccessibleName = resources.GetString("txtFooterLeft.AccessibleName");
            this.txtFooterLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtFooterLeft.Anchor")));
            this.txtFooterLeft.AutoSize = ((bool)(resources.GetObject("txtFooterLeft.AutoSize")));
            this.txtFooterLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtFooterLeft.BackgroundImage")));
            this.txtFooterLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFooterLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtFooterLeft.Dock")));
            this.txtFooterLeft.Enabled = ((bool)(resources.GetObject("txtFooterLeft.Enabled")));
            this.txtFooterLeft.Font = ((System.Drawing.Font)(resources.GetObject("txtFooterLeft.Font")));
            this.txtFooterLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtFooterLeft.ImeMode")));
            this.txtFooterLeft.Location = ((System.Drawing.Point)(resources.GetObject("txtFooterLeft.Location")));
            this.txtFooterLeft.MaxLength = ((int)(resources.GetObject("txtFooterLeft.MaxLength")));
            this.txtFooterLeft.Multiline = ((bool)(resources.GetObject("txtFooterLeft.Multiline")));
            this.txtFooterLeft.Name = "txtFooterLeft";
            this.txtFooterLeft.PasswordChar = ((char)(resources.GetObject("txtFooterLeft.PasswordChar")));
            this.txtFooterLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtFooterLeft.RightToLeft")));
            this.txtFooterLeft.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtFooterLeft.ScrollBars")));
            this.txtFooterLeft.Size = ((System.Drawing.Size)(resources.GetObject("txtFooterLeft.Size")));
            this.txtFooterLeft.TabIndex = ((int)(resources.GetObject("txtFooterLeft.TabIndex")));
            this.txtFooterLeft.Text = resources.GetString("txtFooterLeft.Text");
            this.txtFooterLeft.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtFooterLeft.TextAlign")));
            this.txtFooterLeft.Visible = ((bool)(resources.GetObject("txtFooterLeft.Visible")));
            this.txtFooterLeft.WordWrap = ((bool)(resources.GetObject("txtFooterLeft.WordWrap")));
            // 
            // lblHeaderRight
            // 
            this.lblHeaderRight.AccessibleDescription = resources.GetString("lblHeaderRight.AccessibleDescription");
            this.lblHeaderRight.AccessibleName = resources.GetString("lblHeaderRight.AccessibleName");
            this.lblHeaderRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHeaderRight.Anchor")));
            this.lblHeaderRight.AutoSize = ((bool)(resources.GetObject("lblHeaderRight.AutoSize")));
            this.lblHeaderRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHeaderRight.Dock")));
            this.lblHeaderRight.Enabled = ((bool)(resources.GetObject("lblHeaderRight.Enabled")));
            this.lblHeaderRight.Font = ((System.Drawing.Font)(resources.GetObject("lblHeaderRight.Font")));
            this.lblHeaderRight.Image = ((System.Drawing.Image)(resources.GetObject("lblHeaderRight.Image")));
            this.lblHeaderRight.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHeaderRight.ImageAlign")));
            this.lblHeaderRight.ImageIndex = ((int)(resources.GetObject("lblHeaderRight.ImageIndex")));
            this.lblHeaderRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHeaderRight.ImeMode")));
            this.lblHeaderRight.Location = ((System.Drawing.Point)(resources.GetObject("lblHeaderRight.Location")));
            this.lblHeaderRight.Name = "lblHeaderRight";
            this.lblHeaderRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHeaderRight.RightToLeft")));
            this.lblHeaderRight.Size = ((System.Drawing.Size)(resources.GetObject("lblHeaderRight.Size")));
            this.lblHeaderRight.TabIndex = ((int)(resources.GetObject("lblHeaderRight.TabIndex")));
            this.lblHeaderRight.Text = resources.GetString("lblHeaderRight.Text");
            this.lblHeaderRight.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHeaderRight.TextAlign")));
            this.lblHeaderRight.Visible = ((bool)(resources.GetObject("lblHeaderRight.Visible")));
            // 
            // lblHeaderCenter
            // 
            this.lblHeaderCenter.AccessibleDescription = resources.GetString("lblHeaderCenter.AccessibleDescription");
            this.lblHeaderCenter.AccessibleName = resources.GetString("lblHeaderCenter.AccessibleName");
            this.lblHeaderCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHeaderCenter.Anchor")));
            this.lblHeaderCenter.AutoSize = ((bool)(resources.GetObject("lblHeaderCenter.AutoSize")));
            this.lblHeaderCenter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHeaderCenter.Dock")));
            this.lblHeaderCenter.Enabled = ((bool)(resources.GetObject("lblHeaderCenter.Enabled")));
            this.lblHeaderCenter.Font = ((System.Drawing.Font)(resources.GetObject("lblHeaderCenter.Font")));
            this.lblHeaderCenter.Image = ((System.Drawing.Image)(resources.GetObject("lblHeaderCenter.Image")));
            this.lblHeaderCenter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHeaderCenter.ImageAlign")));
            this.lblHeaderCenter.ImageIndex = ((int)(resources.GetObject("lblHeaderCenter.ImageIndex")));
            this.lblHeaderCenter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHeaderCenter.ImeMode")));
            this.lblHeaderCenter.Location = ((System.Drawing.Point)(resources.GetObject("lblHeaderCenter.Location")));
            this.lblHeaderCenter.Name = "lblHeaderCenter";
            this.lblHeaderCenter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHeaderCenter.RightToLeft")));
            this.lblHeaderCenter.Size = ((System.Drawing.Size)(resources.GetObject("lblHeaderCenter.Size")));
            this.lblHeaderCenter.TabIndex = ((int)(resources.GetObject("lblHeaderCenter.TabIndex")));
            this.lblHeaderCenter.Text = resources.GetString("lblHeaderCenter.Text");
            this.lblHeaderCenter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHeaderCenter.TextAlign")));
            this.lblHeaderCenter.Visible = ((bool)(resources.GetObject("lblHeaderCenter.Visible")));
            // 
            // lblHeaderLeft
            // 
            this.lblHeaderLeft.AccessibleDescription = resources.GetString("lblHeaderLeft.AccessibleDescription");
            this.lblHeaderLeft.AccessibleName = resources.GetString("lblHeaderLeft.AccessibleName");
            this.lblHeaderLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHeaderLeft.Anchor")));
            this.lblHeaderLeft.AutoSize = ((bool)(resources.GetObject("lblHeaderLeft.AutoSize")));
            this.lblHeaderLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHeaderLeft.Dock")));
            this.lblHeaderLeft.Enabled = ((bool)(resources.GetObject("lblHeaderLeft.Enabled")));
            this.lblHeaderLeft.Font = ((System.Drawing.Font)(resources.GetObject("lblHeaderLeft.Font")));
            this.lblHeaderLeft.Image = ((System.Drawing.Image)(resources.GetObject("lblHeaderLeft.Image")));
            this.lblHeaderLeft.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHeaderLeft.ImageAlign")));
            this.lblHeaderLeft.ImageIndex = ((int)(resources.GetObject("lblHeaderLeft.ImageIndex")));
            this.lblHeaderLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHeaderLeft.ImeMode")));
            this.lblHeaderLeft.Location = ((System.Drawing.Point)(resources.GetObject("lblHeaderLeft.Location")));
            this.lblHeaderLeft.Name = "lblHeaderLeft";
            this.lblHeaderLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHeaderLeft.RightToLeft")));
            this.lblHeaderLeft.Size = ((System.Drawing.Size)(resources.GetObject("lblHeaderLeft.Size")));
            this.lblHeaderLeft.TabIndex = ((int)(resources.GetObject("lblHeaderLeft.TabIndex")));
            this.lblHeaderLeft.Text = resources.GetString("lblHeaderLeft.Text");
            this.lblHeaderLeft.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHeaderLeft.TextAlign")));
            this.lblHeaderLeft.Visible = ((bool)(resources.GetObject("lblHeaderLeft.Visible")));
            // 
            // txtHeaderRight
            // 
            this.txtHeaderRight.AccessibleDescription = resources.GetString("txtHeaderRight.AccessibleDescription");
            this.txtHeaderRight.AccessibleName = resources.GetString("txtHeaderRight.AccessibleName");
            this.txtHeaderRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtHeaderRight.Anchor")));
            this.txtHeaderRight.AutoSize = ((bool)(resources.GetObject("txtHeaderRight.AutoSize")));
            this.txtHeaderRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtHeaderRight.BackgroundImage")));
            this.txtHeaderRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHeaderRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtHeaderRight.Dock")));
            this.txtHeaderRight.Enabled = ((bool)(resources.GetObject("txtHeaderRight.Enabled")));
            this.txtHeaderRight.Font = ((System.Drawing.Font)(resources.GetObject("txtHeaderRight.Font")));
            this.txtHeaderRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtHeaderRight.ImeMode")));
            this.txtHeaderRight.Location = ((System.Drawing.Point)(resources.GetObject("txtHeaderRight.Location")));
            this.txtHeaderRight.MaxLength = ((int)(resources.GetObject("txtHeaderRight.MaxLength")));
            this.txtHeaderRight.Multiline = ((bool)(resources.GetObject("txtHeaderRight.Multiline")));
            this.txtHeaderRight.Name = "txtHeaderRight";
            this.txtHeaderRight.PasswordChar = ((char)(resources.GetObject("txtHeaderRight.PasswordChar")));
            this.txtHeaderRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtHeaderRight.RightToLeft")));
            this.txtHeaderRight.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtHeaderRight.ScrollBars")));
            this.txtHeaderRight.Size = ((System.Drawing.Size)(resources.GetObject("txtHeaderRight.Size")));
            this.txtHeaderRight.TabIndex = ((int)(resources.GetObject("txtHeaderRight.TabIndex")));
            this.txtHeaderRight.Text = resources.GetString("txtHeaderRight.Text");
            this.txtHeaderRight.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtHeaderRight.TextAlign")));
            this.txtHeaderRight.Visible = ((bool)(resources.GetObject("txtHeaderRight.Visible")));
            this.txtHeaderRight.WordWrap = ((bool)(resources.GetObject("txtHeaderRight.WordWrap")));
            // 
            // txtHeaderCenter
            // 
            this.txtHeaderCenter.AccessibleDescription = resources.GetString("txtHeaderCenter.AccessibleDescription");
            this.txtHeaderCenter.AccessibleName = resources.GetString("txtHeaderCenter.AccessibleName");
            this.txtHeaderCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtHeaderCenter.Anchor")));
            this.txtHeaderCenter.AutoSize = ((bool)(resources.GetObject("txtHeaderCenter.AutoSize")));
            this.txtHeaderCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtHeaderCenter.BackgroundImage")));
            this.txtHeaderCenter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHeaderCenter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtHeaderCenter.Dock")));
            this.txtHeaderCenter.Enabled = ((bool)(resources.GetObject("txtHeaderCenter.Enabled")));
            this.txtHeaderCenter.Font = ((System.Drawing.Font)(resources.GetObject("txtHeaderCenter.Font")));
            this.txtHeaderCenter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtHeaderCenter.ImeMode")));
            this.txtHeaderCenter.Location = ((System.Drawing.Point)(resources.GetObject("txtHeaderCenter.Location")));
            this.txtHeaderCenter.MaxLength = ((int)(resources.GetObject("txtHeaderCenter.MaxLength")));
            this.txtHeaderCenter.Multiline = ((bool)(resources.GetObject("txtHeaderCenter.Multiline")));
            this.txtHeaderCenter.Name = "txtHeaderCenter";
            this.txtHeaderCenter.PasswordChar = ((char)(resources.GetObject("txtHeaderCenter.PasswordChar")));
            this.txtHeaderCenter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtHeaderCenter.RightToLeft")));
            this.txtHeaderCenter.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtHeaderCenter.ScrollBars")));
            this.txtHeaderCenter.Size = ((System.Drawing.Size)(resources.GetObject("txtHeaderCenter.Size")));
            this.txtHeaderCenter.TabIndex = ((int)(resources.GetObject("txtHeaderCenter.TabIndex")));
            this.txtHeaderCenter.Text = resources.GetString("txtHeaderCenter.Text");
            this.txtHeaderCenter.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtHeaderCenter.TextAlign")));
            this.txtHeaderCenter.Visible = ((bool)(resources.GetObject("txtHeaderCenter.Visible")));
            this.txtHeaderCenter.WordWrap = ((bool)(resources.GetObject("txtHeaderCenter.WordWrap")));
            // 
            // btnApply
            // 
            this.btnApply.AccessibleDescription = resources.GetString("btnApply.AccessibleDescription");
            this.btnApply.AccessibleName = resources.GetString("btnApply.AccessibleName");
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnApply.Anchor")));
            this.btnApply.BackColor = System.Drawing.SystemColors.Control;
            this.btnApply.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnApply.BackgroundImage")));
            this.btnApply.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnApply.Dock")));
            this.btnApply.Enabled = ((bool)(resources.GetObject("btnApply.Enabled")));
            this.btnApply.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnApply.FlatStyle")));
            this.btnApply.Font = ((System.Drawing.Font)(resources.GetObject("btnApply.Font")));
            this.btnApply.Image = ((System.Drawing.Image)(resources.GetObject("btnApply.Image")));
            this.btnApply.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnApply.ImageAlign")));
            this.btnApply.ImageIndex = ((int)(resources.GetObject("btnApply.ImageIndex")));
            this.btnApply.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnApply.ImeMode")));
            this.btnApply.Location = ((System.Drawing.Point)(resources.GetObject("btnApply.Location")));
            this.btnApply.Name = "btnApply";
            this.btnApply.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnApply.RightToLeft")));
            this.btnApply.Size = ((System.Drawing.Size)(resources.GetObject("btnApply.Size")));
            this.btnApply.TabIndex = ((int)(resources.GetObject("btnApply.TabIndex")));
            this.btnApply.Text = resources.GetString("btnApply.Text");
            this.btnApply.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnApply.TextAlign")));
            this.btnApply.Visible = ((bool)(resources.GetObject("btnApply.Visible")));
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblFooter
            // 
            this.lblFooter.AccessibleDescription = resources.GetString("lblFooter.AccessibleDescription");
            this.lblFooter.AccessibleName = resources.GetString("lblFooter.AccessibleName");
            this.lblFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFooter.Anchor")));
            this.lblFooter.AutoSize = ((bool)(resources.GetObject("lblFooter.AutoSize")));
            this.lblFooter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFooter.Dock")));
            this.lblFooter.Enabled = ((bool)(resources.GetObject("lblFooter.Enabled")));
            this.lblFooter.Font = ((System.Drawing.Font)(resources.GetObject("lblFooter.Font")));
            this.lblFooter.Image = ((System.Drawing.Image)(resources.GetObject("lblFooter.Image")));
            this.lblFooter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFooter.ImageAlign")));
            this.lblFooter.ImageIndex = ((int)(resources.GetObject("lblFooter.ImageIndex")));
            this.lblFooter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFooter.ImeMode")));
            this.lblFooter.Location = ((System.Drawing.Point)(resources.GetObject("lblFooter.Location")));
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFooter.RightToLeft")));
            this.lblFooter.Size = ((System.Drawing.Size)(resources.GetObject("lblFooter.Size")));
            this.lblFooter.TabIndex = ((int)(resources.GetObject("lblFooter.TabIndex")));
            this.lblFooter.Text = resources.GetString("lblFooter.Text");
            this.lblFooter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFooter.TextAlign")));
            this.lblFooter.Visible = ((bool)(resources.GetObject("lblFooter.Visible")));
            // 
            // lblHeader
            // 
            this.lblHeader.AccessibleDescription = resources.GetString("lblHeader.AccessibleDescription");
            this.lblHeader.AccessibleName = resources.GetString("lblHeader.AccessibleName");
            this.lblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHeader.Anchor")));
            this.lblHeader.AutoSize = ((bool)(resources.GetObject("lblHeader.AutoSize")));
            this.lblHeader.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHeader.Dock")));
            this.lblHeader.Enabled = ((bool)(resources.GetObject("lblHeader.Enabled")));
            this.lblHeader.Font = ((System.Drawing.Font)(resources.GetObject("lblHeader.Font")));
            this.lblHeader.Image = ((System.Drawing.Image)(resources.GetObject("lblHeader.Image")));
            this.lblHeader.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHeader.ImageAlign")));
            this.lblHeader.ImageIndex = ((int)(resources.GetObject("lblHeader.ImageIndex")));
            this.lblHeader.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHeader.ImeMode")));
            this.lblHeader.Location = ((System.Drawing.Point)(resources.GetObject("lblHeader.Location")));
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHeader.RightToLeft")));
            this.lblHeader.Size = ((System.Drawing.Size)(resources.GetObject("lblHeader.Size")));
            this.lblHeader.TabIndex = ((int)(resources.GetObject("lblHeader.TabIndex")));
            this.lblHeader.Text = resources.GetString("lblHeader.Text");
            this.lblHeader.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHeader.TextAlign")));
            this.lblHeader.Visible = ((bool)(resources.GetObject("lblHeader.Visible")));
            // 
            // txtHeaderLeft
            // 
            this.txtHeaderLeft.AccessibleDescription = resources.GetString("txtHeaderLeft.AccessibleDescription");
            this.txtHeaderLeft.AccessibleName = resources.GetString("txtHeaderLeft.AccessibleName");
            this.txtHeaderLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtHeaderLeft.Anchor")));
            this.txtHeaderLeft.AutoSize = ((bool)(resources.GetObject("txtHeaderLeft.AutoSize")));
            this.txtHeaderLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtHeaderLeft.BackgroundImage")));
            this.txtHeaderLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHeaderLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtHeaderLeft.Dock")));
            this.txtHeaderLeft.Enabled = ((bool)(resources.GetObject("txtHeaderLeft.Enabled")));
            this.txtHeaderLeft.Font = ((System.Drawing.Font)(resources.GetObject("txtHeaderLeft.Font")));
            this.txtHeaderLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtHeaderLeft.ImeMode")));
            this.txtHeaderLeft.Location = ((System.Drawing.Point)(resources.GetObject("txtHeaderLeft.Location")));
            this.txtHeaderLeft.MaxLength = ((int)(resources.GetObject("txtHeaderLeft.MaxLength")));
            this.txtHeaderLeft.Multiline = ((bool)(resources.GetObject("txtHeaderLeft.Multiline")));
            this.txtHeaderLeft.Name = "txtHeaderLeft";
            this.txtHeaderLeft.PasswordChar = ((char)(resources.GetObject("txtHeaderLeft.PasswordChar")));
            this.txtHeaderLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtHeaderLeft.RightToLeft")));
            this.txtHeaderLeft.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtHeaderLeft.ScrollBars")));
            this.txtHeaderLeft.Size = ((System.Drawing.Size)(resources.GetObject("txtHeaderLeft.Size")));
            this.txtHeaderLeft.TabIndex = ((int)(resources.GetObject("txtHeaderLeft.TabIndex")));
            this.txtHeaderLeft.Text = resources.GetString("txtHeaderLeft.Text");
            this.txtHeaderLeft.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtHeaderLeft.TextAlign")));
            this.txtHeaderLeft.Visible = ((bool)(resources.GetObject("txtHeaderLeft.Visible")));
            this.txtHeaderLeft.WordWrap = ((bool)(resources.GetObject("txtHeaderLeft.WordWrap")));
            // 
            // nudTopBottomMargin
            // 
            this.nudTopBottomMargin.AccessibleDescription = resources.GetString("nudTopBottomMargin.AccessibleDescription");
            this.nudTopBottomMargin.AccessibleName = resources.GetString("nudTopBottomMargin.AccessibleName");
            this.nudTopBottomMargin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudTopBottomMargin.Anchor")));
            this.nudTopBottomMargin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudTopBottomMargin.DecimalPlaces = 1;
            this.nudTopBottomMargin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudTopBottomMargin.Dock")));
            this.nudTopBottomMargin.Enabled = ((bool)(resources.GetObject("nudTopBottomMargin.Enabled")));
            this.nudTopBottomMargin.Font = ((System.Drawing.Font)(resources.GetObject("nudTopBottomMargin.Font")));
            this.nudTopBottomMargin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudTopBottomMargin.ImeMode")));
            this.nudTopBottomMargin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudTopBottomMargin.Location = ((System.Drawing.Point)(resources.GetObject("nudTopBottomMargin.Location")));
            this.nudTopBottomMargin.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            65536});
            this.nudTopBottomMargin.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudTopBottomMargin.Name = "nudTopBottomMargin";
            this.nudTopBottomMargin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudTopBottomMargin.RightToLeft")));
            this.nudTopBottomMargin.Size = ((System.Drawing.Size)(resources.GetObject("nudTopBottomMargin.Size")));
            this.nudTopBottomMargin.TabIndex = ((int)(resources.GetObject("nudTopBottomMargin.TabIndex")));
            this.nudTopBottomMargin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudTopBottomMargin.TextAlign")));
            this.nudTopBottomMargin.ThousandsSeparator = ((bool)(resources.GetObject("nudTopBottomMargin.ThousandsSeparator")));
            this.nudTopBottomMargin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudTopBottomMargin.UpDownAlign")));
            this.nudTopBottomMargin.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudTopBottomMargin.Visible = ((bool)(resources.GetObject("nudTopBottomMargin.Visible")));
            this.nudTopBottomMargin.ValueChanged += new System.EventHandler(this.nudTopBottomMargin_ValueChanged);
            // 
            // nudLeftRightMargin
            // 
            this.nudLeftRightMargin.AccessibleDescription = resources.GetString("nudLeftRightMargin.AccessibleDescription");
            this.nudLeftRightMargin.AccessibleName = resources.GetString("nudLeftRightMargin.AccessibleName");
            this.nudLeftRightMargin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudLeftRightMargin.Anchor")));
            this.nudLeftRightMargin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudLeftRightMargin.DecimalPlaces = 1;
            this.nudLeftRightMargin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudLeftRightMargin.Dock")));
            this.nudLeftRightMargin.Enabled = ((bool)(resources.GetObject("nudLeftRightMargin.Enabled")));
            this.nudLeftRightMargin.Font = ((System.Drawing.Font)(resources.GetObject("nudLeftRightMargin.Font")));
            this.nudLeftRightMargin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudLeftRightMargin.ImeMode")));
            this.nudLeftRightMargin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudLeftRightMargin.Location = ((System.Drawing.Point)(resources.GetObject("nudLeftRightMargin.Location")));
            this.nudLeftRightMargin.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            65536});
            this.nudLeftRightMargin.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudLeftRightMargin.Name = "nudLeftRightMargin";
            this.nudLeftRightMargin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudLeftRightMargin.RightToLeft")));
            this.nudLeftRightMargin.Size = ((System.Drawing.Size)(resources.GetObject("nudLeftRightMargin.Size")));
            this.nudLeftRightMargin.TabIndex = ((int)(resources.GetObject("nudLeftRightMargin.TabIndex")));
            this.nudLeftRightMargin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudLeftRightMargin.TextAlign")));
            this.nudLeftRightMargin.ThousandsSeparator = ((bool)(resources.GetObject("nudLeftRightMargin.ThousandsSeparator")));
            this.nudLeftRightMargin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudLeftRightMargin.UpDownAlign")));
            this.nudLeftRightMargin.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudLeftRightMargin.Visible = ((bool)(resources.GetObject("nudLeftRightMargin.Visible")));
            this.nudLeftRightMargin.ValueChanged += new System.EventHandler(this.nudLeftRightMargin_ValueChanged);
            // 
            // cboPaperTypes
            // 
            this.cboPaperTypes.AccessibleDescription = resources.GetString("cboPaperTypes.AccessibleDescription");
            this.cboPaperTypes.AccessibleName = resources.GetString("cboPaperTypes.AccessibleName");
            this.cboPaperTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboPaperTypes.Anchor")));
            this.cboPaperTypes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboPaperTypes.BackgroundImage")));
            this.cboPaperTypes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboPaperTypes.Dock")));
            this.cboPaperTypes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPaperTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPaperTypes.Enabled = ((bool)(resources.GetObject("cboPaperTypes.Enabled")));
            this.cboPaperTypes.Font = ((System.Drawing.Font)(resources.GetObject("cboPaperTypes.Font")));
            this.cboPaperTypes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboPaperTypes.ImeMode")));
            this.cboPaperTypes.IntegralHeight = ((bool)(resources.GetObject("cboPaperTypes.IntegralHeight")));
            this.cboPaperTypes.ItemHeight = ((int)(resources.GetObject("cboPaperTypes.ItemHeight")));
            this.cboPaperTypes.Location = ((System.Drawing.Point)(resources.GetObject("cboPaperTypes.Location")));
            this.cboPaperTypes.MaxDropDownItems = ((int)(resources.GetObject("cboPaperTypes.MaxDropDownItems")));
            this.cboPaperTypes.MaxLength = ((int)(resources.GetObject("cboPaperTypes.MaxLength")));
            this.cboPaperTypes.Name = "cboPaperTypes";
            this.cboPaperTypes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboPaperTypes.RightToLeft")));
            this.cboPaperTypes.Size = ((System.Drawing.Size)(resources.GetObject("cboPaperTypes.Size")));
            this.cboPaperTypes.TabIndex = ((int)(resources.GetObject("cboPaperTypes.TabIndex")));
            this.cboPaperTypes.Text = resources.GetString("cboPaperTypes.Text");
            this.cboPaperTypes.Visible = ((bool)(resources.GetObject("cboPaperTypes.Visible")));
            this.cboPaperTypes.SelectedIndexChanged += new System.EventHandler(this.cboPaperTypes_SelectedIndexChanged);
            this.cboPaperTypes.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboPaperTypes_DrawItem);
            // 
            // lblPaperSize
            // 
            this.lblPaperSize.AccessibleDescription = resources.GetString("lblPaperSize.AccessibleDescription");
            this.lblPaperSize.AccessibleName = resources.GetString("lblPaperSize.AccessibleName");
            this.lblPaperSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPaperSize.Anchor")));
            this.lblPaperSize.AutoSize = ((bool)(resources.GetObject("lblPaperSize.AutoSize")));
            this.lblPaperSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPaperSize.Dock")));
            this.lblPaperSize.Enabled = ((bool)(resources.GetObject("lblPaperSize.Enabled")));
            this.lblPaperSize.Font = ((System.Drawing.Font)(resources.GetObject("lblPaperSize.Font")));
            this.lblPaperSize.Image = ((System.Drawing.Image)(resources.GetObject("lblPaperSize.Image")));
            this.lblPaperSize.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPaperSize.ImageAlign")));
            this.lblPaperSize.ImageIndex = ((int)(resources.GetObject("lblPaperSize.ImageIndex")));
            this.lblPaperSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPaperSize.ImeMode")));
            this.lblPaperSize.Location = ((System.Drawing.Point)(resources.GetObject("lblPaperSize.Location")));
            this.lblPaperSize.Name = "lblPaperSize";
            this.lblPaperSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPaperSize.RightToLeft")));
            this.lblPaperSize.Size = ((System.Drawing.Size)(resources.GetObject("lblPaperSize.Size")));
            this.lblPaperSize.TabIndex = ((int)(resources.GetObject("lblPaperSize.TabIndex")));
            this.lblPaperSize.Text = resources.GetString("lblPaperSize.Text");
            this.lblPaperSize.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPaperSize.TextAlign")));
            this.lblPaperSize.Visible = ((bool)(resources.GetObject("lblPaperSize.Visible")));
            // 
            // picInfoHeadersAndPageNumbers
            // 
            this.picInfoHeadersAndPageNumbers.AccessibleDescription = resources.GetString("picInfoHeadersAndPageNumbers.AccessibleDescription");
            this.picInfoHeadersAndPageNumbers.AccessibleName = resources.GetString("picInfoHeadersAndPageNumbers.AccessibleName");
            this.picInfoHeadersAndPageNumbers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("picInfoHeadersAndPageNumbers.Anchor")));
            this.picInfoHeadersAndPageNumbers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picInfoHeadersAndPageNumbers.BackgroundImage")));
            this.picInfoHeadersAndPageNumbers.Cursor = System.Windows.Forms.Cursors.Default;
            this.picInfoHeadersAndPageNumbers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("picInfoHeadersAndPageNumbers.Dock")));
            this.picInfoHeadersAndPageNumbers.Enabled = ((bool)(resources.GetObject("picInfoHeadersAndPageNumbers.Enabled")));
            this.picInfoHeadersAndPageNumbers.Font = ((System.Drawing.Font)(resources.GetObject("picInfoHeadersAndPageNumbers.Font")));
            this.picInfoHeadersAndPageNumbers.Image = ((System.Drawing.Image)(resources.GetObject("picInfoHeadersAndPageNumbers.Image")));
            this.picInfoHeadersAndPageNumbers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("picInfoHeadersAndPageNumbers.ImeMode")));
            this.picInfoHeadersAndPageNumbers.Location = ((System.Drawing.Point)(resources.GetObject("picInfoHeadersAndPageNumbers.Location")));
            this.picInfoHeadersAndPageNumbers.Name = "picInfoHeadersAndPageNumbers";
            this.picInfoHeadersAndPageNumbers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("picInfoHeadersAndPageNumbers.RightToLeft")));
            this.picInfoHeadersAndPageNumbers.Size = ((System.Drawing.Size)(resources.GetObject("picInfoHeadersAndPageNumbers.Size")));
            this.picInfoHeadersAndPageNumbers.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("picInfoHeadersAndPageNumbers.SizeMode")));
            this.picInfoHeadersAndPageNumbers.TabIndex = ((int)(resources.GetObject("picInfoHeadersAndPageNumbers.TabIndex")));
            this.picInfoHeadersAndPageNumbers.TabStop = false;
            this.picInfoHeadersAndPageNumbers.Text = resources.GetString("picInfoHeadersAndPageNumbers.Text");
            this.picInfoHeadersAndPageNumbers.Visible = ((bool)(resources.GetObject("picInfoHeadersAndPageNumbers.Visible")));
            this.picInfoHeadersAndPageNumbers.Click += new System.EventHandler(this.picInfoHeadersAndPageNumbers_Click);
            // 
            // picInfoMargins
            // 
            this.picInfoMargins.AccessibleDescription = resources.GetString("picInfoMargins.AccessibleDescription");
            this.picInfoMargins.AccessibleName = resources.GetString("picInfoMargins.AccessibleName");
            this.picInfoMargins.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("picInfoMargins.Anchor")));
            this.picInfoMargins.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picInfoMargins.BackgroundImage")));
            this.picInfoMargins.Cursor = System.Windows.Forms.Cursors.Default;
            this.picInfoMargins.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("picInfoMargins.Dock")));
            this.picInfoMargins.Enabled = ((bool)(resources.GetObject("picInfoMargins.Enabled")));
            this.picInfoMargins.Font = ((System.Drawing.Font)(resources.GetObject("picInfoMargins.Font")));
            this.picInfoMargins.Image = ((System.Drawing.Image)(resources.GetObject("picInfoMargins.Image")));
            this.picInfoMargins.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("picInfoMargins.ImeMode")));
            this.picInfoMargins.Location = ((System.Drawing.Point)(resources.GetObject("picInfoMargins.Location")));
            this.picInfoMargins.Name = "picInfoMargins";
            this.picInfoMargins.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("picInfoMargins.RightToLeft")));
            this.picInfoMargins.Size = ((System.Drawing.Size)(resources.GetObject("picInfoMargins.Size")));
            this.picInfoMargins.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("picInfoMargins.SizeMode")));
            this.picInfoMargins.TabIndex = ((int)(resources.GetObject("picInfoMargins.TabIndex")));
            this.picInfoMargins.TabStop = false;
            this.picInfoMargins.Text = resources.GetString("picInfoMargins.Text");
            this.picInfoMargins.Visible = ((bool)(resources.GetObject("picInfoMargins.Visible")));
            this.picInfoMargins.Click += new System.EventHandler(this.picInfoMargins_Click);
            // 
            // chkIncludeHeaderFirstPage
            // 
            this.chkIncludeHeaderFirstPage.AccessibleDescription = resources.GetString("chkIncludeHeaderFirstPage.AccessibleDescription");
            this.chkIncludeHeaderFirstPage.AccessibleName = resources.GetString("chkIncludeHeaderFirstPage.AccessibleName");
            this.chkIncludeHeaderFirstPage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkIncludeHeaderFirstPage.Anchor")));
            this.chkIncludeHeaderFirstPage.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkIncludeHeaderFirstPage.Appearance")));
            this.chkIncludeHeaderFirstPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkIncludeHeaderFirstPage.BackgroundImage")));
            this.chkIncludeHeaderFirstPage.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkIncludeHeaderFirstPage.CheckAlign")));
            this.chkIncludeHeaderFirstPage.Checked = true;
            this.chkIncludeHeaderFirstPage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncludeHeaderFirstPage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkIncludeHeaderFirstPage.Dock")));
            this.chkIncludeHeaderFirstPage.Enabled = ((bool)(resources.GetObject("chkIncludeHeaderFirstPage.Enabled")));
            this.chkIncludeHeaderFirstPage.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkIncludeHeaderFirstPage.FlatStyle")));
            this.chkIncludeHeaderFirstPage.Font = ((System.Drawing.Font)(resources.GetObject("chkIncludeHeaderFirstPage.Font")));
            this.chkIncludeHeaderFirstPage.Image = ((System.Drawing.Image)(resources.GetObject("chkIncludeHeaderFirstPage.Image")));
            this.chkIncludeHeaderFirstPage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkIncludeHeaderFirstPage.ImageAlign")));
            this.chkIncludeHeaderFirstPage.ImageIndex = ((int)(resources.GetObject("chkIncludeHeaderFirstPage.ImageIndex")));
            this.chkIncludeHeaderFirstPage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkIncludeHeaderFirstPage.ImeMode")));
            this.chkIncludeHeaderFirstPage.Location = ((System.Drawing.Point)(resources.GetObject("chkIncludeHeaderFirstPage.Location")));
            this.chkIncludeHeaderFirstPage.Name = "chkIncludeHeaderFirstPage";
            this.chkIncludeHeaderFirstPage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkIncludeHeaderFirstPage.RightToLeft")));
            this.chkIncludeHeaderFirstPage.Size = ((System.Drawing.Size)(resources.GetObject("chkIncludeHeaderFirstPage.Size")));
            this.chkIncludeHeaderFirstPage.TabIndex = ((int)(resources.GetObject("chkIncludeHeaderFirstPage.TabIndex")));
            this.chkIncludeHeaderFirstPage.Text = resources.GetString("chkIncludeHeaderFirstPage.Text");
            this.chkIncludeHeaderFirstPage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkIncludeHeaderFirstPage.TextAlign")));
            this.chkIncludeHeaderFirstPage.Visible = ((bool)(resources.GetObject("chkIncludeHeaderFirstPage.Visible")));
            // 
            // lblHeadersAndPageNumbers
            // 
            this.lblHeadersAndPageNumbers.AccessibleDescription = resources.GetString("lblHeadersAndPageNumbers.AccessibleDescription");
            this.lblHeadersAndPageNumbers.AccessibleName = resources.GetString("lblHeadersAndPageNumbers.AccessibleName");
            this.lblHeadersAndPageNumbers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHeadersAndPageNumbers.Anchor")));
            this.lblHeadersAndPageNumbers.AutoSize = ((bool)(resources.GetObject("lblHeadersAndPageNumbers.AutoSize")));
            this.lblHeadersAndPageNumbers.BackColor = System.Drawing.Color.White;
            this.lblHeadersAndPageNumbers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHeadersAndPageNumbers.Dock")));
            this.lblHeadersAndPageNumbers.Enabled = ((bool)(resources.GetObject("lblHeadersAndPageNumbers.Enabled")));
            this.lblHeadersAndPageNumbers.Font = ((System.Drawing.Font)(resources.GetObject("lblHeadersAndPageNumbers.Font")));
            this.lblHeadersAndPageNumbers.ForeColor = System.Drawing.Color.Black;
            this.lblHeadersAndPageNumbers.Image = ((System.Drawing.Image)(resources.GetObject("lblHeadersAndPageNumbers.Image")));
            this.lblHeadersAndPageNumbers.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHeadersAndPageNumbers.ImageAlign")));
            this.lblHeadersAndPageNumbers.ImageIndex = ((int)(resources.GetObject("lblHeadersAndPageNumbers.ImageIndex")));
            this.lblHeadersAndPageNumbers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHeadersAndPageNumbers.ImeMode")));
            this.lblHeadersAndPageNumbers.Location = ((System.Drawing.Point)(resources.GetObject("lblHeadersAndPageNumbers.Location")));
            this.lblHeadersAndPageNumbers.Name = "lblHeadersAndPageNumbers";
            this.lblHeadersAndPageNumbers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHeadersAndPageNumbers.RightToLeft")));
            this.lblHeadersAndPageNumbers.Size = ((System.Drawing.Size)(resources.GetObject("lblHeadersAndPageNumbers.Size")));
            this.lblHeadersAndPageNumbers.TabIndex = ((int)(resources.GetObject("lblHeadersAndPageNumbers.TabIndex")));
            this.lblHeadersAndPageNumbers.Text = resources.GetString("lblHeadersAndPageNumbers.Text");
            this.lblHeadersAndPageNumbers.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHeadersAndPageNumbers.TextAlign")));
            this.lblHeadersAndPageNumbers.Visible = ((bool)(resources.GetObject("lblHeadersAndPageNumbers.Visible")));
            // 
            // lblTopBottomMargin
            // 
            this.lblTopBottomMargin.AccessibleDescription = resources.GetString("lblTopBottomMargin.AccessibleDescription");
            this.lblTopBottomMargin.AccessibleName = resources.GetString("lblTopBottomMargin.AccessibleName");
            this.lblTopBottomMargin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTopBottomMargin.Anchor")));
            this.lblTopBottomMargin.AutoSize = ((bool)(resources.GetObject("lblTopBottomMargin.AutoSize")));
            this.lblTopBottomMargin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTopBottomMargin.Dock")));
            this.lblTopBottomMargin.Enabled = ((bool)(resources.GetObject("lblTopBottomMargin.Enabled")));
            this.lblTopBottomMargin.Font = ((System.Drawing.Font)(resources.GetObject("lblTopBottomMargin.Font")));
            this.lblTopBottomMargin.Image = ((System.Drawing.Image)(resources.GetObject("lblTopBottomMargin.Image")));
            this.lblTopBottomMargin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTopBottomMargin.ImageAlign")));
            this.lblTopBottomMargin.ImageIndex = ((int)(resources.GetObject("lblTopBottomMargin.ImageIndex")));
            this.lblTopBottomMargin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTopBottomMargin.ImeMode")));
            this.lblTopBottomMargin.Location = ((System.Drawing.Point)(resources.GetObject("lblTopBottomMargin.Location")));
            this.lblTopBottomMargin.Name = "lblTopBottomMargin";
            this.lblTopBottomMargin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTopBottomMargin.RightToLeft")));
            this.lblTopBottomMargin.Size = ((System.Drawing.Size)(resources.GetObject("lblTopBottomMargin.Size")));
            this.lblTopBottomMargin.TabIndex = ((int)(resources.GetObject("lblTopBottomMargin.TabIndex")));
            this.lblTopBottomMargin.Text = resources.GetString("lblTopBottomMargin.Text");
            this.lblTopBottomMargin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTopBottomMargin.TextAlign")));
            this.lblTopBottomMargin.Visible = ((bool)(resources.GetObject("lblTopBottomMargin.Visible")));
            // 
            // lblLeftRightMargin
            // 
            this.lblLeftRightMargin.AccessibleDescription = resources.GetString("lblLeftRightMargin.AccessibleDescription");
            this.lblLeftRightMargin.AccessibleName = resources.GetString("lblLeftRightMargin.AccessibleName");
            this.lblLeftRightMargin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLeftRightMargin.Anchor")));
            this.lblLeftRightMargin.AutoSize = ((bool)(resources.GetObject("lblLeftRightMargin.AutoSize")));
            this.lblLeftRightMargin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLeftRightMargin.Dock")));
            this.lblLeftRightMargin.Enabled = ((bool)(resources.GetObject("lblLeftRightMargin.Enabled")));
            this.lblLeftRightMargin.Font = ((System.Drawing.Font)(resources.GetObject("lblLeftRightMargin.Font")));
            this.lblLeftRightMargin.Image = ((System.Drawing.Image)(resources.GetObject("lblLeftRightMargin.Image")));
            this.lblLeftRightMargin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLeftRightMargin.ImageAlign")));
            this.lblLeftRightMargin.ImageIndex = ((int)(resources.GetObject("lblLeftRightMargin.ImageIndex")));
            this.lblLeftRightMargin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLeftRightMargin.ImeMode")));
            this.lblLeftRightMargin.Location = ((System.Drawing.Point)(resources.GetObject("lblLeftRightMargin.Location")));
            this.lblLeftRightMargin.Name = "lblLeftRightMargin";
            this.lblLeftRightMargin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLeftRightMargin.RightToLeft")));
            this.lblLeftRightMargin.Size = ((System.Drawing.Size)(resources.GetObject("lblLeftRightMargin.Size")));
            this.lblLeftRightMargin.TabIndex = ((int)(resources.GetObject("lblLeftRightMargin.TabIndex")));
            this.lblLeftRightMargin.Text = resources.GetString("lblLeftRightMargin.Text");
            this.lblLeftRightMargin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLeftRightMargin.TextAlign")));
            this.lblLeftRightMargin.Visible = ((bool)(resources.GetObject("lblLeftRightMargin.Visible")));
            // 
            // lblMargins
            // 
            this.lblMargins.AccessibleDescription = resources.GetString("lblMargins.AccessibleDescription");
            this.lblMargins.AccessibleName = resources.GetString("lblMargins.AccessibleName");
            this.lblMargins.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMargins.Anchor")));
            this.lblMargins.AutoSize = ((bool)(resources.GetObject("lblMargins.AutoSize")));
            this.lblMargins.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMargins.Dock")));
            this.lblMargins.Enabled = ((bool)(resources.GetObject("lblMargins.Enabled")));
            this.lblMargins.Font = ((System.Drawing.Font)(resources.GetObject("lblMargins.Font")));
            this.lblMargins.Image = ((System.Drawing.Image)(resources.GetObject("lblMargins.Image")));
            this.lblMargins.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMargins.ImageAlign")));
            this.lblMargins.ImageIndex = ((int)(resources.GetObject("lblMargins.ImageIndex")));
            this.lblMargins.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMargins.ImeMode")));
            this.lblMargins.Location = ((System.Drawing.Point)(resources.GetObject("lblMargins.Location")));
            this.lblMargins.Name = "lblMargins";
            this.lblMargins.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMargins.RightToLeft")));
            this.lblMargins.Size = ((System.Drawing.Size)(resources.GetObject("lblMargins.Size")));
            this.lblMargins.TabIndex = ((int)(resources.GetObject("lblMargins.TabIndex")));
            this.lblMargins.Text = resources.GetString("lblMargins.Text");
            this.lblMargins.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMargins.TextAlign")));
            this.lblMargins.Visible = ((bool)(resources.GetObject("lblMargins.Visible")));
            // 
            // lblDocumentStyles
            // 
            this.lblDocumentStyles.AccessibleDescription = resources.GetString("lblDocumentStyles.AccessibleDescription");
            this.lblDocumentStyles.AccessibleName = resources.GetString("lblDocumentStyles.AccessibleName");
            this.lblDocumentStyles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDocumentStyles.Anchor")));
            this.lblDocumentStyles.AutoSize = ((bool)(resources.GetObject("lblDocumentStyles.AutoSize")));
            this.lblDocumentStyles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(200)))), ((int)(((byte)(68)))));
            this.lblDocumentStyles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDocumentStyles.Dock")));
            this.lblDocumentStyles.Enabled = ((bool)(resources.GetObject("lblDocumentStyles.Enabled")));
            this.lblDocumentStyles.Font = ((System.Drawing.Font)(resources.GetObject("lblDocumentStyles.Font")));
            this.lblDocumentStyles.ForeColor = System.Drawing.Color.Black;
            this.lblDocumentStyles.Image = ((System.Drawing.Image)(resources.GetObject("lblDocumentStyles.Image")));
            this.lblDocumentStyles.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDocumentStyles.ImageAlign")));
            this.lblDocumentStyles.ImageIndex = ((int)(resources.GetObject("lblDocumentStyles.ImageIndex")));
            this.lblDocumentStyles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDocumentStyles.ImeMode")));
            this.lblDocumentStyles.Location = ((System.Drawing.Point)(resources.GetObject("lblDocumentStyles.Location")));
            this.lblDocumentStyles.Name = "lblDocumentStyles";
            this.lblDocumentStyles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDocumentStyles.RightToLeft")));
            this.lblDocumentStyles.Size = ((System.Drawing.Size)(resources.GetObject("lblDocumentStyles.Size")));
            this.lblDocumentStyles.TabIndex = ((int)(resources.GetObject("lblDocumentStyles.TabIndex")));
            this.lblDocumentStyles.Text = resources.GetString("lblDocumentStyles.Text");
            this.lblDocumentStyles.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDocumentStyles.TextAlign")));
            this.lblDocumentStyles.Visible = ((bool)(resources.GetObject("lblDocumentStyles.Visible")));
            // 
            // lblPageSetup
            // 
            this.lblPageSetup.AccessibleDescription = resources.GetString("lblPageSetup.AccessibleDescription");
            this.lblPageSetup.AccessibleName = resources.GetString("lblPageSetup.AccessibleName");
            this.lblPageSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPageSetup.Anchor")));
            this.lblPageSetup.AutoSize = ((bool)(resources.GetObject("lblPageSetup.AutoSize")));
            this.lblPageSetup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(200)))), ((int)(((byte)(68)))));
            this.lblPageSetup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPageSetup.Dock")));
            this.lblPageSetup.Enabled = ((bool)(resources.GetObject("lblPageSetup.Enabled")));
            this.lblPageSetup.Font = ((System.Drawing.Font)(resources.GetObject("lblPageSetup.Font")));
            this.lblPageSetup.ForeColor = System.Drawing.Color.Black;
            this.lblPageSetup.Image = ((System.Drawing.Image)(resources.GetObject("lblPageSetup.Image")));
            this.lblPageSetup.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPageSetup.ImageAlign")));
            this.lblPageSetup.ImageIndex = ((int)(resources.GetObject("lblPageSetup.ImageIndex")));
            this.lblPageSetup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPageSetup.ImeMode")));
            this.lblPageSetup.Location = ((System.Drawing.Point)(resources.GetObject("lblPageSetup.Location")));
            this.lblPageSetup.Name = "lblPageSetup";
            this.lblPageSetup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPageSetup.RightToLeft")));
            this.lblPageSetup.Size = ((System.Drawing.Size)(resources.GetObject("lblPageSetup.Size")));
            this.lblPageSetup.TabIndex = ((int)(resources.GetObject("lblPageSetup.TabIndex")));
            this.lblPageSetup.Text = resources.GetString("lblPageSetup.Text");
            this.lblPageSetup.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPageSetup.TextAlign")));
            this.lblPageSetup.Visible = ((bool)(resources.GetObject("lblPageSetup.Visible")));
            // 
            // infotip
            // 
            this.infotip.AccessibleDescription = resources.GetString("infotip.AccessibleDescription");
            this.infotip.AccessibleName = resources.GetString("infotip.AccessibleName");
            this.infotip.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("infotip.Anchor")));
            this.infotip.AutoClose = true;
            this.infotip.AutoScroll = ((bool)(resources.GetObject("infotip.AutoScroll")));
            this.infotip.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("infotip.AutoScrollMargin")));
            this.infotip.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("infotip.AutoScrollMinSize")));
            this.infotip.AutoSize = true;
            this.infotip.BackColor = System.Drawing.SystemColors.Info;
            this.infotip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infotip.BackgroundImage")));
            this.infotip.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("infotip.Dock")));
            this.infotip.Enabled = ((bool)(resources.GetObject("infotip.Enabled")));
            this.infotip.Font = ((System.Drawing.Font)(resources.GetObject("infotip.Font")));
            this.infotip.ForeColor = System.Drawing.SystemColors.InfoText;
            this.infotip.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("infotip.ImeMode")));
            this.infotip.Location = ((System.Drawing.Point)(resources.GetObject("infotip.Location")));
            this.infotip.Name = "infotip";
            this.infotip.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("infotip.RightToLeft")));
            this.infotip.Size = ((System.Drawing.Size)(resources.GetObject("infotip.Size")));
            this.infotip.TabIndex = ((int)(resources.GetObject("infotip.TabIndex")));
            this.infotip.Title = "";
            this.infotip.Visible = ((bool)(resources.GetObject("infotip.Visible")));
            // 
            // ctxmnuStyle
            // 
            this.ctxmnuStyle.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuitApplyToSelection,
            this.menuItem1,
            this.mnuitModify,
            this.mnuitRemove,
            this.menuItem2,
            this.mnuitFixStyle,
            this.menuItem3,
            this.mnuitUsageCount});
            this.ctxmnuStyle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctxmnuStyle.RightToLeft")));
            // 
            // mnuitApplyToSelection
            // 
            this.mnuitApplyToSelection.Enabled = ((bool)(resources.GetObject("mnuitApplyToSelection.Enabled")));
            this.mnuitApplyToSelection.Index = 0;
            this.mnuitApplyToSelection.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitApplyToSelection.Shortcut")));
            this.mnuitApplyToSelection.ShowShortcut = ((bool)(resources.GetObject("mnuitApplyToSelection.ShowShortcut")));
            this.mnuitApplyToSelection.Text = resources.GetString("mnuitApplyToSelection.Text");
            this.mnuitApplyToSelection.Visible = ((bool)(resources.GetObject("mnuitApplyToSelection.Visible")));
            this.mnuitApplyToSelection.Click += new System.EventHandler(this.mnuitApplyToSelection_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Enabled = ((bool)(resources.GetObject("menuItem1.Enabled")));
            this.menuItem1.Index = 1;
            this.menuItem1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem1.Shortcut")));
            this.menuItem1.ShowShortcut = ((bool)(resources.GetObject("menuItem1.ShowShortcut")));
            this.menuItem1.Text = resources.GetString("menuItem1.Text");
            this.menuItem1.Visible = ((bool)(resources.GetObject("menuItem1.Visible")));
            // 
            // mnuitModify
            // 
            this.mnuitModify.Enabled = ((bool)(resources.GetObject("mnuitModify.Enabled")));
            this.mnuitModify.Index = 2;
            this.mnuitModify.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitModify.Shortcut")));
            this.mnuitModify.ShowShortcut = ((bool)(resources.GetObject("mnuitModify.ShowShortcut")));
            this.mnuitModify.Text = resources.GetString("mnuitModify.Text");
            this.mnuitModify.Visible = ((bool)(resources.GetObject("mnuitModify.Visible")));
            this.mnuitModify.Click += new System.EventHandler(this.mnuitModify_Click);
            // 
            // mnuitRemove
            // 
            this.mnuitRemove.Enabled = ((bool)(resources.GetObject("mnuitRemove.Enabled")));
            this.mnuitRemove.Index = 3;
            this.mnuitRemove.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitRemove.Shortcut")));
            this.mnuitRemove.ShowShortcut = ((bool)(resources.GetObject("mnuitRemove.ShowShortcut")));
            this.mnuitRemove.Text = resources.GetString("mnuitRemove.Text");
            this.mnuitRemove.Visible = ((bool)(resources.GetObject("mnuitRemove.Visible")));
            this.mnuitRemove.Click += new System.EventHandler(this.mnuitRemove_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Enabled = ((bool)(resources.GetObject("menuItem2.Enabled")));
            this.menuItem2.Index = 4;
            this.menuItem2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem2.Shortcut")));
            this.menuItem2.ShowShortcut = ((bool)(resources.GetObject("menuItem2.ShowShortcut")));
            this.menuItem2.Text = resources.GetString("menuItem2.Text");
            this.menuItem2.Visible = ((bool)(resources.GetObject("menuItem2.Visible")));
            // 
            // mnuitFixStyle
            // 
            this.mnuitFixStyle.Enabled = ((bool)(resources.GetObject("mnuitFixStyle.Enabled")));
            this.mnuitFixStyle.Index = 5;
            this.mnuitFixStyle.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitFixStyle.Shortcut")));
            this.mnuitFixStyle.ShowShortcut = ((bool)(resources.GetObject("mnuitFixStyle.ShowShortcut")));
            this.mnuitFixStyle.Text = resources.GetString("mnuitFixStyle.Text");
            this.mnuitFixStyle.Visible = ((bool)(resources.GetObject("mnuitFixStyle.Visible")));
            this.mnuitFixStyle.Click += new System.EventHandler(this.mnuitFixStyle_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Enabled = ((bool)(resources.GetObject("menuItem3.Enabled")));
            this.menuItem3.Index = 6;
            this.menuItem3.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem3.Shortcut")));
            this.menuItem3.ShowShortcut = ((bool)(resources.GetObject("menuItem3.ShowShortcut")));
            this.menuItem3.Text = resources.GetString("menuItem3.Text");
            this.menuItem3.Visible = ((bool)(resources.GetObject("menuItem3.Visible")));
            // 
            // mnuitUsageCount
            // 
            this.mnuitUsageCount.Enabled = ((bool)(resources.GetObject("mnuitUsageCount.Enabled")));
            this.mnuitUsageCount.Index = 7;
            this.mnuitUsageCount.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitUsageCount.Shortcut")));
            this.mnuitUsageCount.ShowShortcut = ((bool)(resources.GetObject("mnuitUsageCount.ShowShortcut")));
            this.mnuitUsageCount.Text = resources.GetString("mnuitUsageCount.Text");
            this.mnuitUsageCount.Visible = ((bool)(resources.GetObject("mnuitUsageCount.Visible")));
            // 
            // $this
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(200)))), ((int)(((byte)(68)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.infotip);
            this.Controls.Add(this.panelDocumentStyle);
            this.Controls.Add(this.cboDocumentStyle);
            this.Controls.Add(this.panelPageSetup);
            this.Controls.Add(this.lblDocumentStyles);
            this.Controls.Add(this.lblPageSetup);
            this.Controls.Add(this.lblDocumentStyle);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PageAndDocumentSetup";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.panelDocumentStyle.ResumeLayout(false);
            this.panelPageSetup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudTopBottomMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeftRightMargin)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
