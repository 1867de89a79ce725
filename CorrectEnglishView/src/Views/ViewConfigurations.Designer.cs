using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VelteVel.ConnectionHelper;

namespace VelteVel.Views
{
    internal partial class ViewConfigurations : System.Windows.Forms.Form
    {

        #region Windows Form Designer generated code
        /// <summary>
        /// Most values come from localized resources; layout stays suspended until every container
        /// is filled.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewConfigurations));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.coldlg = new System.Windows.Forms.ColorDialog();
            this.cboCustomDictionaryUsages = new System.Windows.Forms.ComboBox();
            this.lblCustomDictionaryUsage = new System.Windows.Forms.Label();
            this.lblErrorMarkingType = new System.Windows.Forms.Label();
            this.cboErrorMarkingTypes = new System.Windows.Forms.ComboBox();
            this.chkDisplaySplash = new System.Windows.Forms.CheckBox();
            this.chkMoveOnToNextError = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabpageGeneral = new System.Windows.Forms.TabPage();
            this.grpLanguage = new System.Windows.Forms.GroupBox();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.cboLangFontsize = new System.Windows.Forms.ComboBox();
            this.lblDescriptionLanguage = new System.Windows.Forms.Label();
            this.cboDescriptionLanguage = new System.Windows.Forms.ComboBox();
            this.cboLangFonts = new System.Windows.Forms.ComboBox();
            this.lblFont = new System.Windows.Forms.Label();
            this.chkCheckBackupWhenFileOpens = new System.Windows.Forms.CheckBox();
            this.grpTooltip = new System.Windows.Forms.GroupBox();
            this.lnkTooltipFont = new System.Windows.Forms.LinkLabel();
            this.nudTooltipPopupDelay = new System.Windows.Forms.NumericUpDown();
            this.lblTooltipPopupDelay = new System.Windows.Forms.Label();
            this.grpDictionary = new System.Windows.Forms.GroupBox();
            this.chkCheckWordCustomDictinaryAtStartUp = new System.Windows.Forms.CheckBox();
            this.lnkEditCustomDictionary = new System.Windows.Forms.LinkLabel();
            this.lblBackupInterval = new System.Windows.Forms.Label();
            this.grpWordAddIn = new System.Windows.Forms.GroupBox();
            this.lblWordAddInStatus = new System.Windows.Forms.Label();
            this.lnkWordAddInFix = new System.Windows.Forms.LinkLabel();
            this.chkEnableAutoBackup = new System.Windows.Forms.CheckBox();
            this.nudAutoBackupInterval = new System.Windows.Forms.NumericUpDown();
            this.lblAutoBackupInterval = new System.Windows.Forms.Label();
            this.tabpageUpdate = new System.Windows.Forms.TabPage();
            this.grpUpdate = new System.Windows.Forms.GroupBox();
            this.lblLastUpdated = new System.Windows.Forms.Label();
            this.lblAutoUpdateStatus = new System.Windows.Forms.Label();
            this.lnkCheckForUpdate = new System.Windows.Forms.LinkLabel();
            this.tabpageConnection = new System.Windows.Forms.TabPage();
            this.connectionMaker1 = new VelteVel.ConnectionHelper.ConnectionMaker();
            this.tabpageRuleColors = new System.Windows.Forms.TabPage();
            this.lblRuleColors = new System.Windows.Forms.Label();
            this.lnkApplyToRules = new System.Windows.Forms.LinkLabel();
            this.lblRuleOverlapColor = new System.Windows.Forms.Label();
            this.clrpatchRuleOverlap = new ColorPatch();
            this.tvwRuleColors = new System.Windows.Forms.TreeView();
            this.lstboxRuleColors = new System.Windows.Forms.ListBox();
            this.clrpatchRuleSet = new ColorPatch();
            this.lblRuleSetColor = new System.Windows.Forms.Label();
            this.tabpageLicense = new System.Windows.Forms.TabPage();
            this.lblExpirationDate = new System.Windows.Forms.Label();
            this.lnkAdditonalPackage = new System.Windows.Forms.LinkLabel();
            this.lnkRefreshRegisteredProductsList = new System.Windows.Forms.LinkLabel();
            this.lblRegisteredProducts = new System.Windows.Forms.Label();
            this.lstboxRegisteredProducts = new System.Windows.Forms.ListBox();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.lblKey = new System.Windows.Forms.Label();
            this.lnkActivateProducts = new System.Windows.Forms.LinkLabel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
            this.tabControl1.SuspendLayout();
            this.tabpageGeneral.SuspendLayout();
            this.grpLanguage.SuspendLayout();
            this.grpTooltip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTooltipPopupDelay)).BeginInit();
            this.grpDictionary.SuspendLayout();
            this.grpWordAddIn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAutoBackupInterval)).BeginInit();
            this.tabpageUpdate.SuspendLayout();
            this.grpUpdate.SuspendLayout();
            this.tabpageConnection.SuspendLayout();
            this.tabpageRuleColors.SuspendLayout();
            this.tabpageLicense.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.AccessibleDescription = resources.GetString("btnOk.AccessibleDescription");
            this.btnOk.AccessibleName = resources.GetString("btnOk.AccessibleName");
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOk.Anchor")));
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOk.Dock")));
            this.btnOk.Enabled = ((bool)(resources.GetObject("btnOk.Enabled")));
            this.errorProvider1.SetError(this.btnOk, resources.GetString("btnOk.Error"));
            this.btnOk.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOk.FlatStyle")));
            this.btnOk.Font = ((System.Drawing.Font)(resources.GetObject("btnOk.Font")));
            this.errorProvider1.SetIconAlignment(this.btnOk, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnOk.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnOk, ((int)(resources.GetObject("btnOk.IconPadding"))));
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOk.ImageAlign")));
            this.btnOk.ImageIndex = ((int)(resources.GetObject("btnOk.ImageIndex")));
            this.btnOk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOk.ImeMode")));
            this.btnOk.Location = ((System.Drawing.Point)(resources.GetObject("btnOk.Location")));
            this.btnOk.Name = "btnOk";
            this.btnOk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOk.RightToLeft")));
            this.btnOk.Size = ((System.Drawing.Size)(resources.GetObject("btnOk.Size")));
            this.btnOk.TabIndex = ((int)(resources.GetObject("btnOk.TabIndex")));
            this.btnOk.Text = resources.GetString("btnOk.Text");
            this.btnOk.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOk.TextAlign")));
            this.btnOk.Visible = ((bool)(resources.GetObject("btnOk.Visible")));
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
            this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
            this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
            this.errorProvider1.SetError(this.btnCancel, resources.GetString("btnCancel.Error"));
            this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
            this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
            this.errorProvider1.SetIconAlignment(this.btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnCancel, ((int)(resources.GetObject("btnCancel.IconPadding"))));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
            this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
            this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
            this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
            this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
            this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
            this.btnCancel.Text = resources.GetString("btnCancel.Text");
            this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
            this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
            // 
            // coldlg
            // 
            this.coldlg.FullOpen = true;
            // 
            // cboCustomDictionaryUsages
            // 
            this.cboCustomDictionaryUsages.AccessibleDescription = resources.GetString("cboCustomDictionaryUsages.AccessibleDescription");
            this.cboCustomDictionaryUsages.AccessibleName = resources.GetString("cboCustomDictionaryUsages.AccessibleName");
            this.cboCustomDictionaryUsages.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboCustomDictionaryUsages.Anchor")));
            this.cboCustomDictionaryUsages.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboCustomDictionaryUsages.BackgroundImage")));
            this.cboCustomDictionaryUsages.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboCustomDictionaryUsages.Dock")));
            this.cboCustomDictionaryUsages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustomDictionaryUsages.Enabled = ((bool)(resources.GetObject("cboCustomDictionaryUsages.Enabled")));
            this.errorProvider1.SetError(this.cboCustomDictionaryUsages, resources.GetString("cboCustomDictionaryUsages.Error"));
            this.cboCustomDictionaryUsages.Font = ((System.Drawing.Font)(resources.GetObject("cboCustomDictionaryUsages.Font")));
            this.errorProvider1.SetIconAlignment(this.cboCustomDictionaryUsages, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboCustomDictionaryUsages.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cboCustomDictionaryUsages, ((int)(resources.GetObject("cboCustomDictionaryUsages.IconPadding"))));
            this.cboCustomDictionaryUsages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboCustomDictionaryUsages.ImeMode")));
            this.cboCustomDictionaryUsages.IntegralHeight = ((bool)(resources.GetObject("cboCustomDictionaryUsages.IntegralHeight")));
            this.cboCustomDictionaryUsages.ItemHeight = ((int)(resources.GetObject("cboCustomDictionaryUsages.ItemHeight")));
            this.cboCustomDictionaryUsages.Items.AddRange(new object[] {
            resources.GetString("cboCustomDictionaryUsages.Items"),
            resources.GetString("cboCustomDictionaryUsages.Items1")});
            this.cboCustomDictionaryUsages.Location = ((System.Drawing.Point)(resources.GetObject("cboCustomDictionaryUsages.Location")));
            this.cboCustomDictionaryUsages.MaxDropDownItems = ((int)(resources.GetObject("cboCustomDictionaryUsages.MaxDropDownItems")));
            this.cboCustomDictionaryUsages.MaxLength = ((int)(resources.GetObject("cboCustomDictionaryUsages.MaxLength")));
            this.cboCustomDictionaryUsages.Name = "cboCustomDictionaryUsages";
            this.cboCustomDictionaryUsages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboCustomDictionaryUsages.RightToLeft")));
            this.cboCustomDictionaryUsages.Size = ((System.Drawing.Size)(resources.GetObject("cboCustomDictionaryUsages.Size")));
            this.cboCustomDictionaryUsages.TabIndex = ((int)(resources.GetObject("cboCustomDictionaryUsages.TabIndex")));
            this.cboCustomDictionaryUsages.Text = resources.GetString("cboCustomDictionaryUsages.Text");
            this.cboCustomDictionaryUsages.Visible = ((bool)(resources.GetObject("cboCustomDictionaryUsages.Visible")));
            // 
            // lblCustomDictionaryUsage
            // 
            this.lblCustomDictionaryUsage.AccessibleDescription = resources.GetString("lblCustomDictionaryUsage.AccessibleDescription");
            this.lblCustomDictionaryUsage.AccessibleName = resources.GetString("lblCustomDictionaryUsage.AccessibleName");
            this.lblCustomDictionaryUsage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCustomDictionaryUsage.Anchor")));
            this.lblCustomDictionaryUsage.AutoSize = ((bool)(resources.GetObject("lblCustomDictionaryUsage.AutoSize")));
            this.lblCustomDictionaryUsage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCustomDictionaryUsage.Dock")));
            this.lblCustomDictionaryUsage.Enabled = ((bool)(resources.GetObject("lblCustomDictionaryUsage.Enabled")));
            this.errorProvider1.SetError(this.lblCustomDictionaryUsage, resources.GetString("lblCustomDictionaryUsage.Error"));
            this.lblCustomDictionaryUsage.Font = ((System.Drawing.Font)(resources.GetObject("lblCustomDictionaryUsage.Font")));
            this.errorProvider1.SetIconAlignment(this.lblCustomDictionaryUsage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCustomDictionaryUsage.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblCustomDictionaryUsage, ((int)(resources.GetObject("lblCustomDictionaryUsage.IconPadding"))));
            this.lblCustomDictionaryUsage.Image = ((System.Drawing.Image)(resources.GetObject("lblCustomDictionaryUsage.Image")));
            this.lblCustomDictionaryUsage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCustomDictionaryUsage.ImageAlign")));
            this.lblCustomDictionaryUsage.ImageIndex = ((int)(resources.GetObject("lblCustomDictionaryUsage.ImageIndex")));
            this.lblCustomDictionaryUsage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCustomDictionaryUsage.ImeMode")));
            this.lblCustomDictionaryUsage.Location = ((System.Drawing.Point)(resources.GetObject("lblCustomDictionaryUsage.Location")));
            this.lblCustomDictionaryUsage.Name = "lblCustomDictionaryUsage";
            this.lblCustomDictionaryUsage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCustomDictionaryUsage.RightToLeft")));
            this.lblCustomDictionaryUsage.Size = ((System.Drawing.Size)(resources.GetObject("lblCustomDictionaryUsage.Size")));
            this.lblCustomDictionaryUsage.TabIndex = ((int)(resources.GetObject("lblCustomDictionaryUsage.TabIndex")));
            this.lblCustomDictionaryUsage.Text = resources.GetString("lblCustomDictionaryUsage.Text");
            this.lblCustomDictionaryUsage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCustomDictionaryUsage.TextAlign")));
            this.lblCustomDictionaryUsage.Visible = ((bool)(resources.GetObject("lblCustomDictionaryUsage.Visible")));
            // 
            // lblErrorMarkingType
            // 
            this.lblErrorMarkingType.AccessibleDescription = resources.GetString("lblErrorMarkingType.AccessibleDescription");
            this.lblErrorMarkingType.AccessibleName = resources.GetString("lblErrorMarkingType.AccessibleName");
            this.lblErrorMarkingType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblErrorMarkingType.Anchor")));
            this.lblErrorMarkingType.AutoSize = ((bool)(resources.GetObject("lblErrorMarkingType.AutoSize")));
            this.lblErrorMarkingType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblErrorMarkingType.Dock")));
            this.lblErrorMarkingType.Enabled = ((bool)(resources.GetObject("lblErrorMarkingType.Enabled")));
            this.errorProvider1.SetError(this.lblErrorMarkingType, resources.GetString("lblErrorMarkingType.Error"));
            this.lblErrorMarkingType.Font = ((System.Drawing.Font)(resources.GetObject("lblErrorMarkingType.Font")));
            this.errorProvider1.SetIconAlignment(this.lblErrorMarkingType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblErrorMarkingType.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblErrorMarkingType, ((int)(resources.GetObject("lblErrorMarkingType.IconPadding"))));
            this.lblErrorMarkingType.Image = ((System.Drawing.Image)(resources.GetObject("lblErrorMarkingType.Image")));
            this.lblErrorMarkingType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblErrorMarkingType.ImageAlign")));
            this.lblErrorMarkingType.ImageIndex = ((int)(resources.GetObject("lblErrorMarkingType.ImageIndex")));
            this.lblErrorMarkingType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblErrorMarkingType.ImeMode")));
            this.lblErrorMarkingType.Location = ((System.Drawing.Point)(resources.GetObject("lblErrorMarkingType.Location")));
            this.lblErrorMarkingType.Name = "lblErrorMarkingType";
            this.lblErrorMarkingType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblErrorMarkingType.RightToLeft")));
            this.lblErrorMarkingType.Size = ((System.Drawing.Size)(resources.GetObject("lblErrorMarkingType.Size")));
            this.lblErrorMarkingType.TabIndex = ((int)(resources.GetObject("lblErrorMarkingType.TabIndex")));
            this.lblErrorMarkingType.Text = resources.GetString("lblErrorMarkingType.Text");
            this.lblErrorMarkingType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblErrorMarkingType.TextAlign")));
            this.lblErrorMarkingType.Visible = ((bool)(resources.GetObject("lblErrorMarkingType.Visible")));
            // 
            // cboErrorMarkingTypes
            // 
            this.cboErrorMarkingTypes.AccessibleDescription = resources.GetString("cboErrorMarkingTypes.AccessibleDescription");
            this.cboErrorMarkingTypes.AccessibleName = resources.GetString("cboErrorMarkingTypes.AccessibleName");
            this.cboErrorMarkingTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboErrorMarkingTypes.Anchor")));
            this.cboErrorMarkingTypes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboErrorMarkingTypes.BackgroundImage")));
            this.cboErrorMarkingTypes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboErrorMarkingTypes.Dock")));
            this.cboErrorMarkingTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboErrorMarkingTypes.Enabled = ((bool)(resources.GetObject("cboErrorMarkingTypes.Enabled")));
            this.errorProvider1.SetError(this.cboErrorMarkingTypes, resources.GetString("cboErrorMarkingTypes.Error"));
            this.cboErrorMarkingTypes.Font = ((System.Drawing.Font)(resources.GetObject("cboErrorMarkingTypes.Font")));
            this.errorProvider1.SetIconAlignment(this.cboErrorMarkingTypes, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboErrorMarkingTypes.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cboErrorMarkingTypes, ((int)(resources.GetObject("cboErrorMarkingTypes.IconPadding"))));
            this.cboErrorMarkingTypes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboErrorMarkingTypes.ImeMode")));
            this.cboErrorMarkingTypes.IntegralHeight = ((bool)(resources.GetObject("cboErrorMarkingTypes.IntegralHeight")));
            this.cboErrorMarkingTypes.ItemHeight = ((int)(resources.GetObject("cboErrorMarkingTypes.ItemHeight")));
            this.cboErrorMarkingTypes.Items.AddRange(new object[] {
            resources.GetString("cboErrorMarkingTypes.Items"),
            resources.GetString("cboErrorMarkingTypes.Items1"),
            resources.GetString("cboErrorMarkingTypes.Items2")});
            this.cboErrorMarkingTypes.Location = ((System.Drawing.Point)(resources.GetObject("cboErrorMarkingTypes.Location")));
            this.cboErrorMarkingTypes.MaxDropDownItems = ((int)(resources.GetObject("cboErrorMarkingTypes.MaxDropDownItems")));
            this.cboErrorMarkingTypes.MaxLength = ((int)(resources.GetObject("cboErrorMarkingTypes.MaxLength")));
            this.cboErrorMarkingTypes.Name = "cboErrorMarkingTypes";
            this.cboErrorMarkingTypes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboErrorMarkingTypes.RightToLeft")));
            this.cboErrorMarkingTypes.Size = ((System.Drawing.Size)(resources.GetObject("cboErrorMarkingTypes.Size")));
            this.cboErrorMarkingTypes.TabIndex = ((int)(resources.GetObject("cboErrorMarkingTypes.TabIndex")));
            this.cboErrorMarkingTypes.Text = resources.GetString("cboErrorMarkingTypes.Text");
            this.cboErrorMarkingTypes.Visible = ((bool)(resources.GetObject("cboErrorMarkingTypes.Visible")));
            // 
            // chkDisplaySplash
            // 
            this.chkDisplaySplash.AccessibleDescription = resources.GetString("chkDisplaySplash.AccessibleDescription");
            this.chkDisplaySplash.AccessibleName = resources.GetString("chkDisplaySplash.AccessibleName");
            this.chkDisplaySplash.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkDisplaySplash.Anchor")));
            this.chkDisplaySplash.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkDisplaySplash.Appearance")));
            this.chkDisplaySplash.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkDisplaySplash.BackgroundImage")));
            this.chkDisplaySplash.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDisplaySplash.CheckAlign")));
            this.chkDisplaySplash.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkDisplaySplash.Dock")));
            this.chkDisplaySplash.Enabled = ((bool)(resources.GetObject("chkDisplaySplash.Enabled")));
            this.errorProvider1.SetError(this.chkDisplaySplash, resources.GetString("chkDisplaySplash.Error"));
            this.chkDisplaySplash.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkDisplaySplash.FlatStyle")));
            this.chkDisplaySplash.Font = ((System.Drawing.Font)(resources.GetObject("chkDisplaySplash.Font")));
            this.errorProvider1.SetIconAlignment(this.chkDisplaySplash, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkDisplaySplash.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.chkDisplaySplash, ((int)(resources.GetObject("chkDisplaySplash.IconPadding"))));
            this.chkDisplaySplash.Image = ((System.Drawing.Image)(resources.GetObject("chkDisplaySplash.Image")));
            this.chkDisplaySplash.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDisplaySplash.ImageAlign")));
            this.chkDisplaySplash.ImageIndex = ((int)(resources.GetObject("chkDisplaySplash.ImageIndex")));
            this.chkDisplaySplash.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkDisplaySplash.ImeMode")));
            this.chkDisplaySplash.Location = ((System.Drawing.Point)(resources.GetObject("chkDisplaySplash.Location")));
            this.chkDisplaySplash.Name = "chkDisplaySplash";
            this.chkDisplaySplash.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkDisplaySplash.RightToLeft")));
            this.chkDisplaySplash.Size = ((System.Drawing.Size)(resources.GetObject("chkDisplaySplash.Size")));
            this.chkDisplaySplash.TabIndex = ((int)(resources.GetObject("chkDisplaySplash.TabIndex")));
            this.chkDisplaySplash.Text = resources.GetString("chkDisplaySplash.Text");
            this.chkDisplaySplash.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkDisplaySplash.TextAlign")));
            this.chkDisplaySplash.Visible = ((bool)(resources.GetObject("chkDisplaySplash.Visible")));
            // 
            // chkMoveOnToNextError
            // 
            this.chkMoveOnToNextError.AccessibleDescription = resources.GetString("chkMoveOnToNextError.AccessibleDescription");
            this.chkMoveOnToNextError.AccessibleName = resources.GetString("chkMoveOnToNextError.AccessibleName");
            this.chkMoveOnToNextError.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkMoveOnToNextError.Anchor")));
            this.chkMoveOnToNextError.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkMoveOnToNextError.Appearance")));
            this.chkMoveOnToNextError.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkMoveOnToNextError.BackgroundImage")));
            this.chkMoveOnToNextError.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkMoveOnToNextError.CheckAlign")));
            this.chkMoveOnToNextError.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkMoveOnToNextError.Dock")));
            this.chkMoveOnToNextError.Enabled = ((bool)(resources.GetObject("chkMoveOnToNextError.Enabled")));
            this.errorProvider1.SetError(this.chkMoveOnToNextError, resources.GetString("chkMoveOnToNextError.Error"));
            this.chkMoveOnToNextError.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkMoveOnToNextError.FlatStyle")));
            this.chkMoveOnToNextError.Font = ((System.Drawing.Font)(resources.GetObject("chkMoveOnToNextError.Font")));
            this.errorProvider1.SetIconAlignment(this.chkMoveOnToNextError, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkMoveOnToNextError.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.chkMoveOnToNextError, ((int)(resources.GetObject("chkMoveOnToNextError.IconPadding"))));
            this.chkMoveOnToNextError.Image = ((System.Drawing.Image)(resources.GetObject("chkMoveOnToNextError.Image")));
            this.chkMoveOnToNextError.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkMoveOnToNextError.ImageAlign")));
            this.chkMoveOnToNextError.ImageIndex = ((int)(resources.GetObject("chkMoveOnToNextError.ImageIndex")));
            this.chkMoveOnToNextError.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkMoveOnToNextError.ImeMode")));
            this.chkMoveOnToNextError.Location = ((System.Drawing.Point)(resources.GetObject("chkMoveOnToNextError.Location")));
            this.chkMoveOnToNextError.Name = "chkMoveOnToNextError";
            this.chkMoveOnToNextError.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkMoveOnToNextError.RightToLeft")));
            this.chkMoveOnToNextError.Size = ((System.Drawing.Size)(resources.GetObject("chkMoveOnToNextError.Size")));
            this.chkMoveOnToNextError.TabIndex = ((int)(resources.GetObject("chkMoveOnToNextError.TabIndex")));
            this.chkMoveOnToNextError.Text = resources.GetString("chkMoveOnToNextError.Text");
            this.chkMoveOnToNextError.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkMoveOnToNextError.TextAlign")));
            this.chkMoveOnToNextError.Visible = ((bool)(resources.GetObject("chkMoveOnToNextError.Visible")));
            // 
            // tabControl1
            // 
            this.tabControl1.AccessibleDescription = resources.GetString("tabControl1.AccessibleDescription");
            this.tabControl1.AccessibleName = resources.GetString("tabControl1.AccessibleName");
            this.tabControl1.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControl1.Alignment")));
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControl1.Anchor")));
            this.tabControl1.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControl1.Appearance")));
            this.tabControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControl1.BackgroundImage")));
            this.tabControl1.Controls.Add(this.tabpageGeneral);
            this.tabControl1.Controls.Add(this.tabpageUpdate);
            this.tabControl1.Controls.Add(this.tabpageConnection);
            this.tabControl1.Controls.Add(this.tabpageRuleColors);
            this.tabControl1.Controls.Add(this.tabpageLicense);
            this.tabControl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControl1.Dock")));
            this.tabControl1.Enabled = ((bool)(resources.GetObject("tabControl1.Enabled")));
            this.errorProvider1.SetError(this.tabControl1, resources.GetString("tabControl1.Error"));
            this.tabControl1.Font = ((System.Drawing.Font)(resources.GetObject("tabControl1.Font")));
            this.errorProvider1.SetIconAlignment(this.tabControl1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabControl1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tabControl1, ((int)(resources.GetObject("tabControl1.IconPadding"))));
            this.tabControl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControl1.ImeMode")));
            this.tabControl1.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControl1.ItemSize")));
            this.tabControl1.Location = ((System.Drawing.Point)(resources.GetObject("tabControl1.Location")));
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = ((System.Drawing.Point)(resources.GetObject("tabControl1.Padding")));
            this.tabControl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControl1.RightToLeft")));
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowToolTips = ((bool)(resources.GetObject("tabControl1.ShowToolTips")));
            this.tabControl1.Size = ((System.Drawing.Size)(resources.GetObject("tabControl1.Size")));
            this.tabControl1.TabIndex = ((int)(resources.GetObject("tabControl1.TabIndex")));
            this.tabControl1.Text = resources.GetString("tabControl1.Text");
            this.tabControl1.Visible = ((bool)(resources.GetObject("tabControl1.Visible")));
            // 
            // tabpageGeneral
            // 
            this.tabpageGeneral.AccessibleDescription = resources.GetString("tabpageGeneral.AccessibleDescription");
            this.tabpageGeneral.AccessibleName = resources.GetString("tabpageGeneral.AccessibleName");
            this.tabpageGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabpageGeneral.Anchor")));
            this.tabpageGeneral.AutoScroll = ((bool)(resources.GetObject("tabpageGeneral.AutoScroll")));
            this.tabpageGeneral.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabpageGeneral.AutoScrollMargin")));
            this.tabpageGeneral.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabpageGeneral.AutoScrollMinSize")));
            this.tabpageGeneral.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabpageGeneral.BackgroundImage")));
            this.tabpageGeneral.Controls.Add(this.grpLanguage);
            this.tabpageGeneral.Controls.Add(this.chkCheckBackupWhenFileOpens);
            this.tabpageGeneral.Controls.Add(this.grpTooltip);
            this.tabpageGeneral.Controls.Add(this.grpDictionary);
            this.tabpageGeneral.Controls.Add(this.lblBackupInterval);
            this.tabpageGeneral.Controls.Add(this.grpWordAddIn);
            this.tabpageGeneral.Controls.Add(this.chkEnableAutoBackup);
            this.tabpageGeneral.Controls.Add(this.nudAutoBackupInterval);
            this.tabpageGeneral.Controls.Add(this.lblAutoBackupInterval);
            this.tabpageGeneral.Controls.Add(this.cboErrorMarkingTypes);
            this.tabpageGeneral.Controls.Add(this.chkDisplaySplash);
            this.tabpageGeneral.Controls.Add(this.lblErrorMarkingType);
            this.tabpageGeneral.Controls.Add(this.chkMoveOnToNextError);
            this.tabpageGeneral.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabpageGeneral.Dock")));
            this.tabpageGeneral.Enabled = ((bool)(resources.GetObject("tabpageGeneral.Enabled")));
            this.tabpageGeneral.Font = ((System.Drawing.Font)(resources.GetObject("tabpageGeneral.Font")));
            this.tabpageGeneral.ImageIndex = ((int)(resources.GetObject("tabpageGeneral.ImageIndex")));
            this.tabpageGeneral.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabpageGeneral.ImeMode")));
            this.tabpageGeneral.Location = ((System.Drawing.Point)(resources.GetObject("tabpageGeneral.Location")));
            this.tabpageGeneral.Name = "tabpageGeneral";
            this.tabpageGeneral.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabpageGeneral.RightToLeft")));
            this.tabpageGeneral.Size = ((System.Drawing.Size)(resources.GetObject("tabpageGeneral.Size")));
            this.tabpageGeneral.TabIndex = ((int)(resources.GetObject("tabpageGeneral.TabIndex")));
            this.tabpageGeneral.Text = resources.GetString("tabpageGeneral.Text");
            this.tabpageGeneral.ToolTipText = resources.GetString("tabpageGeneral.ToolTipText");
            this.tabpageGeneral.Visible = ((bool)(resources.GetObject("tabpageGeneral.Visible")));
            // 
            // grpLanguage
            // 
            this.grpLanguage.AccessibleDescription = resources.GetString("grpLanguage.AccessibleDescription");
            this.grpLanguage.AccessibleName = resources.GetString("grpLanguage.AccessibleName");
            this.grpLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpLanguage.Anchor")));
            this.grpLanguage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpLanguage.BackgroundImage")));
            this.grpLanguage.Controls.Add(this.lblFontSize);
            this.grpLanguage.Controls.Add(this.cboLangFontsize);
            this.grpLanguage.Controls.Add(this.lblDescriptionLanguage);
            this.grpLanguage.Controls.Add(this.cboDescriptionLanguage);
            this.grpLanguage.Controls.Add(this.cboLangFonts);
            this.grpLanguage.Controls.Add(this.lblFont);
            this.grpLanguage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpLanguage.Dock")));
            this.grpLanguage.Enabled = ((bool)(resources.GetObject("grpLanguage.Enabled")));
            this.errorProvider1.SetError(this.grpLanguage, resources.GetString("grpLanguage.Error"));
            this.grpLanguage.Font = ((System.Drawing.Font)(resources.GetObject("grpLanguage.Font")));
            this.errorProvider1.SetIconAlignment(this.grpLanguage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpLanguage.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.grpLanguage, ((int)(resources.GetObject("grpLanguage.IconPadding"))));
            this.grpLanguage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpLanguage.ImeMode")));
            this.grpLanguage.Location = ((System.Drawing.Point)(resources.GetObject("grpLanguage.Location")));
            this.grpLanguage.Name = "grpLanguage";
            this.grpLanguage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpLanguage.RightToLeft")));
            this.grpLanguage.Size = ((System.Drawing.Size)(resources.GetObject("grpLanguage.Size")));
            this.grpLanguage.TabIndex = ((int)(resources.GetObject("grpLanguage.TabIndex")));
            this.grpLanguage.TabStop = false;
            this.grpLanguage.Text = resources.GetString("grpLanguage.Text");
            this.grpLanguage.Visible = ((bool)(resources.GetObject("grpLanguage.Visible")));
            // 
            // lblFontSize
            // 
            this.lblFontSize.AccessibleDescription = resources.GetString("lblFontSize.AccessibleDescription");
            this.lblFontSize.AccessibleName = resources.GetString("lblFontSize.AccessibleName");
            this.lblFontSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFontSize.Anchor")));
            this.lblFontSize.AutoSize = ((bool)(resources.GetObject("lblFontSize.AutoSize")));
            this.lblFontSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFontSize.Dock")));
            this.lblFontSize.Enabled = ((bool)(resources.GetObject("lblFontSize.Enabled")));
            this.errorProvider1.SetError(this.lblFontSize, resources.GetString("lblFontSize.Error"));
            this.lblFontSize.Font = ((System.Drawing.Font)(resources.GetObject("lblFontSize.Font")));
            this.errorProvider1.SetIconAlignment(this.lblFontSize, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFontSize.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblFontSize, ((int)(resources.GetObject("lblFontSize.IconPadding"))));
            this.lblFontSize.Image = ((System.Drawing.Image)(resources.GetObject("lblFontSize.Image")));
            this.lblFontSize.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFontSize.ImageAlign")));
            this.lblFontSize.ImageIndex = ((int)(resources.GetObject("lblFontSize.ImageIndex")));
            this.lblFontSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFontSize.ImeMode")));
            this.lblFontSize.Location = ((System.Drawing.Point)(resources.GetObject("lblFontSize.Location")));
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFontSize.RightToLeft")));
            this.lblFontSize.Size = ((System.Drawing.Size)(resources.GetObject("lblFontSize.Size")));
            this.lblFontSize.TabIndex = ((int)(resources.GetObject("lblFontSize.TabIndex")));
            this.lblFontSize.Text = resources.GetString("lblFontSize.Text");
            this.lblFontSize.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFontSize.TextAlign")));
            this.lblFontSize.Visible = ((bool)(resources.GetObject("lblFontSize.Visible")));
            // 
            // cboLangFontsize
            // 
            this.cboLangFontsize.AccessibleDescription = resources.GetString("cboLangFontsize.AccessibleDescription");
            this.cboLangFontsize.AccessibleName = resources.GetString("cboLangFontsize.AccessibleName");
            this.cboLangFontsize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboLangFontsize.Anchor")));
            this.cboLangFontsize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboLangFontsize.BackgroundImage")));
            this.cboLangFontsize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboLangFontsize.Dock")));
            this.cboLangFontsize.Enabled = ((bool)(resources.GetObject("cboLangFontsize.Enabled")));
            this.errorProvider1.SetError(this.cboLangFontsize, resources.GetString("cboLangFontsize.Error"));
            this.cboLangFontsize.Font = ((System.Drawing.Font)(resources.GetObject("cboLangFontsize.Font")));
            this.errorProvider1.SetIconAlignment(this.cboLangFontsize, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboLangFontsize.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cboLangFontsize, ((int)(resources.GetObject("cboLangFontsize.IconPadding"))));
            this.cboLangFontsize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboLangFontsize.ImeMode")));
            this.cboLangFontsize.IntegralHeight = ((bool)(resources.GetObject("cboLangFontsize.IntegralHeight")));
            this.cboLangFontsize.ItemHeight = ((int)(resources.GetObject("cboLangFontsize.ItemHeight")));
            this.cboLangFontsize.Location = ((System.Drawing.Point)(resources.GetObject("cboLangFontsize.Location")));
            this.cboLangFontsize.MaxDropDownItems = ((int)(resources.GetObject("cboLangFontsize.MaxDropDownItems")));
            this.cboLangFontsize.MaxLength = ((int)(resources.GetObject("cboLangFontsize.MaxLength")));
            this.cboLangFontsize.Name = "cboLangFontsize";
            this.cboLangFontsize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboLangFontsize.RightToLeft")));
            this.cboLangFontsize.Size = ((System.Drawing.Size)(resources.GetObject("cboLangFontsize.Size")));
            this.cboLangFontsize.TabIndex = ((int)(resources.GetObject("cboLangFontsize.TabIndex")));
            this.cboLangFontsize.Text = resources.GetString("cboLangFontsize.Text");
            this.cboLangFontsize.Visible = ((bool)(resources.GetObject("cboLangFontsize.Visible")));
            this.cboLangFontsize.Validating += new System.ComponentModel.CancelEventHandler(this.cboLangFontsize_Validating);
            this.cboLangFontsize.Validated += new System.EventHandler(this.cboLangFontsize_Validated);
            this.cboLangFontsize.SelectedIndexChanged += new System.EventHandler(this.cboLangFontsize_SelectedIndexChanged);
            // 
            // lblDescriptionLanguage
            // 
            this.lblDescriptionLanguage.AccessibleDescription = resources.GetString("lblDescriptionLanguage.AccessibleDescription");
            this.lblDescriptionLanguage.AccessibleName = resources.GetString("lblDescriptionLanguage.AccessibleName");
            this.lblDescriptionLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDescriptionLanguage.Anchor")));
            this.lblDescriptionLanguage.AutoSize = ((bool)(resources.GetObject("lblDescriptionLanguage.AutoSize")));
            this.lblDescriptionLanguage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDescriptionLanguage.Dock")));
            this.lblDescriptionLanguage.Enabled = ((bool)(resources.GetObject("lblDescriptionLanguage.Enabled")));
            this.errorProvider1.SetError(this.lblDescriptionLanguage, resources.GetString("lblDescriptionLanguage.Error"));
            this.lblDescriptionLanguage.Font = ((System.Drawing.Font)(resources.GetObject("lblDescriptionLanguage.Font")));
            this.errorProvider1.SetIconAlignment(this.lblDescriptionLanguage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDescriptionLanguage.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblDescriptionLanguage, ((int)(resources.GetObject("lblDescriptionLanguage.IconPadding"))));
            this.lblDescriptionLanguage.Image = ((System.Drawing.Image)(resources.GetObject("lblDescriptionLanguage.Image")));
            this.lblDescriptionLanguage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDescriptionLanguage.ImageAlign")));
            this.lblDescriptionLanguage.ImageIndex = ((int)(resources.GetObject("lblDescriptionLanguage.ImageIndex")));
            this.lblDescriptionLanguage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDescriptionLanguage.ImeMode")));
            this.lblDescriptionLanguage.Location = ((System.Drawing.Point)(resources.GetObject("lblDescriptionLanguage.Location")));
            this.lblDescriptionLanguage.Name = "lblDescriptionLanguage";
            this.lblDescriptionLanguage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDescriptionLanguage.RightToLeft")));
            this.lblDescriptionLanguage.Size = ((System.Drawing.Size)(resources.GetObject("lblDescriptionLanguage.Size")));
            this.lblDescriptionLanguage.TabIndex = ((int)(resources.GetObject("lblDescriptionLanguage.TabIndex")));
            this.lblDescriptionLanguage.Text = resources.GetString("lblDescriptionLanguage.Text");
            this.lblDescriptionLanguage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDescriptionLanguage.TextAlign")));
            this.lblDescriptionLanguage.Visible = ((bool)(resources.GetObject("lblDescriptionLanguage.Visible")));
            // 
            // cboDescriptionLanguage
            // 
            this.cboDescriptionLanguage.AccessibleDescription = resources.GetString("cboDescriptionLanguage.AccessibleDescription");
            this.cboDescriptionLanguage.AccessibleName = resources.GetString("cboDescriptionLanguage.AccessibleName");
            this.cboDescriptionLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboDescriptionLanguage.Anchor")));
            this.cboDescriptionLanguage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboDescriptionLanguage.BackgroundImage")));
            this.cboDescriptionLanguage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboDescriptionLanguage.Dock")));
            this.cboDescriptionLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDescriptionLanguage.Enabled = ((bool)(resources.GetObject("cboDescriptionLanguage.Enabled")));
            this.errorProvider1.SetError(this.cboDescriptionLanguage, resources.GetString("cboDescriptionLanguage.Error"));
            this.cboDescriptionLanguage.Font = ((System.Drawing.Font)(resources.GetObject("cboDescriptionLanguage.Font")));
            this.errorProvider1.SetIconAlignment(this.cboDescriptionLanguage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboDescriptionLanguage.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cboDescriptionLanguage, ((int)(resources.GetObject("cboDescriptionLanguage.IconPadding"))));
            this.cboDescriptionLanguage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboDescriptionLanguage.ImeMode")));
            this.cboDescriptionLanguage.IntegralHeight = ((bool)(resources.GetObject("cboDescriptionLanguage.IntegralHeight")));
            this.cboDescriptionLanguage.ItemHeight = ((int)(resources.GetObject("cboDescriptionLanguage.ItemHeight")));
            this.cboDescriptionLanguage.Items.AddRange(new object[] {
            resources.GetString("cboDescriptionLanguage.Items"),
            resources.GetString("cboDescriptionLanguage.Items1"),
            resources.GetString("cboDescriptionLanguage.Items2"),
            resources.GetString("cboDescriptionLanguage.Items3"),
            resources.GetString("cboDescriptionLanguage.Items4"),
            resources.GetString("cboDescriptionLanguage.Items5"),
            resources.GetString("cboDescriptionLanguage.Items6"),
            resources.GetString("cboDescriptionLanguage.Items7"),
            resources.GetString("cboDescriptionLanguage.Items8")});
            this.cboDescriptionLanguage.Location = ((System.Drawing.Point)(resources.GetObject("cboDescriptionLanguage.Location")));
            this.cboDescriptionLanguage.MaxDropDownItems = ((int)(resources.GetObject("cboDescriptionLanguage.MaxDropDownItems")));
            this.cboDescriptionLanguage.MaxLength = ((int)(resources.GetObject("cboDescriptionLanguage.MaxLength")));
            this.cboDescriptionLanguage.Name = "cboDescriptionLanguage";
            this.cboDescriptionLanguage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboDescriptionLanguage.RightToLeft")));
            this.cboDescriptionLanguage.Size = ((System.Drawing.Size)(resources.GetObject("cboDescriptionLanguage.Size")));
            this.cboDescriptionLanguage.TabIndex = ((int)(resources.GetObject("cboDescriptionLanguage.TabIndex")));
            this.cboDescriptionLanguage.Text = resources.GetString("cboDescriptionLanguage.Text");
            this.cboDescriptionLanguage.Visible = ((bool)(resources.GetObject("cboDescriptionLanguage.Visible")));
            this.cboDescriptionLanguage.SelectedIndexChanged += new System.EventHandler(this.cboDescriptionLanguage_SelectedIndexChanged);
            this.cboDescriptionLanguage.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboDescriptionLanguage_DrawItem);
            // 
            // cboLangFonts
            // 
            this.cboLangFonts.AccessibleDescription = resources.GetString("cboLangFonts.AccessibleDescription");
            this.cboLangFonts.AccessibleName = resources.GetString("cboLangFonts.AccessibleName");
            this.cboLangFonts.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboLangFonts.Anchor")));
            this.cboLangFonts.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboLangFonts.BackgroundImage")));
            this.cboLangFonts.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboLangFonts.Dock")));
            this.cboLangFonts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLangFonts.Enabled = ((bool)(resources.GetObject("cboLangFonts.Enabled")));
            this.errorProvider1.SetError(this.cboLangFonts, resources.GetString("cboLangFonts.Error"));
            this.cboLangFonts.Font = ((System.Drawing.Font)(resources.GetObject("cboLangFonts.Font")));
            this.errorProvider1.SetIconAlignment(this.cboLangFonts, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboLangFonts.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cboLangFonts, ((int)(resources.GetObject("cboLangFonts.IconPadding"))));
            this.cboLangFonts.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboLangFonts.ImeMode")));
            this.cboLangFonts.IntegralHeight = ((bool)(resources.GetObject("cboLangFonts.IntegralHeight")));
            this.cboLangFonts.ItemHeight = ((int)(resources.GetObject("cboLangFonts.ItemHeight")));
            this.cboLangFonts.Location = ((System.Drawing.Point)(resources.GetObject("cboLangFonts.Location")));
            this.cboLangFonts.MaxDropDownItems = ((int)(resources.GetObject("cboLangFonts.MaxDropDownItems")));
            this.cboLangFonts.MaxLength = ((int)(resources.GetObject("cboLangFonts.MaxLength")));
            this.cboLangFonts.Name = "cboLangFonts";
            this.cboLangFonts.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboLangFonts.RightToLeft")));
            this.cboLangFonts.Size = ((System.Drawing.Size)(resources.GetObject("cboLangFonts.Size")));
            this.cboLangFonts.TabIndex = ((int)(resources.GetObject("cboLangFonts.TabIndex")));
            this.cboLangFonts.Text = resources.GetString("cboLangFonts.Text");
            this.cboLangFonts.Visible = ((bool)(resources.GetObject("cboLangFonts.Visible")));
            this.cboLangFonts.SelectedIndexChanged += new System.EventHandler(this.cboLangFonts_SelectedIndexChanged);
            // 
            // lblFont
            // 
            this.lblFont.AccessibleDescription = resources.GetString("lblFont.AccessibleDescription");
            this.lblFont.AccessibleName = resources.GetString("lblFont.AccessibleName");
            this.lblFont.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFont.Anchor")));
            this.lblFont.AutoSize = ((bool)(resources.GetObject("lblFont.AutoSize")));
            this.lblFont.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFont.Dock")));
            this.lblFont.Enabled = ((bool)(resources.GetObject("lblFont.Enabled")));
            this.errorProvider1.SetError(this.lblFont, resources.GetString("lblFont.Error"));
            this.lblFont.Font = ((System.Drawing.Font)(resources.GetObject("lblFont.Font")));
            this.errorProvider1.SetIconAlignment(this.lblFont, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFont.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblFont, ((int)(resources.GetObject("lblFont.IconPadding"))));
            this.lblFont.Image = ((System.Drawing.Image)(resources.GetObject("lblFont.Image")));
            this.lblFont.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFont.ImageAlign")));
            this.lblFont.ImageIndex = ((int)(resources.GetObject("lblFont.ImageIndex")));
            this.lblFont.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFont.ImeMode")));
            this.lblFont.Location = ((System.Drawing.Point)(resources.GetObject("lblFont.Location")));
            this.lblFont.Name = "lblFont";
            this.lblFont.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFont.RightToLeft")));
            this.lblFont.Size = ((System.Drawing.Size)(resources.GetObject("lblFont.Size")));
            this.lblFont.TabIndex = ((int)(resources.GetObject("lblFont.TabIndex")));
            this.lblFont.Text = resources.GetString("lblFont.Text");
            this.lblFont.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFont.TextAlign")));
            this.lblFont.Visible = ((bool)(resources.GetObject("lblFont.Visible")));
            // 
            // chkCheckBackupWhenFileOpens
            // 
            this.chkCheckBackupWhenFileOpens.AccessibleDescription = resources.GetString("chkCheckBackupWhenFileOpens.AccessibleDescription");
            this.chkCheckBackupWhenFileOpens.AccessibleName = resources.GetString("chkCheckBackupWhenFileOpens.AccessibleName");
            this.chkCheckBackupWhenFileOpens.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkCheckBackupWhenFileOpens.Anchor")));
            this.chkCheckBackupWhenFileOpens.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkCheckBackupWhenFileOpens.Appearance")));
            this.chkCheckBackupWhenFileOpens.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkCheckBackupWhenFileOpens.BackgroundImage")));
            this.chkCheckBackupWhenFileOpens.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCheckBackupWhenFileOpens.CheckAlign")));
            this.chkCheckBackupWhenFileOpens.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkCheckBackupWhenFileOpens.Dock")));
            this.chkCheckBackupWhenFileOpens.Enabled = ((bool)(resources.GetObject("chkCheckBackupWhenFileOpens.Enabled")));
            this.errorProvider1.SetError(this.chkCheckBackupWhenFileOpens, resources.GetString("chkCheckBackupWhenFileOpens.Error"));
            this.chkCheckBackupWhenFileOpens.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkCheckBackupWhenFileOpens.FlatStyle")));
            this.chkCheckBackupWhenFileOpens.Font = ((System.Drawing.Font)(resources.GetObject("chkCheckBackupWhenFileOpens.Font")));
            this.errorProvider1.SetIconAlignment(this.chkCheckBackupWhenFileOpens, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkCheckBackupWhenFileOpens.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.chkCheckBackupWhenFileOpens, ((int)(resources.GetObject("chkCheckBackupWhenFileOpens.IconPadding"))));
            this.chkCheckBackupWhenFileOpens.Image = ((System.Drawing.Image)(resources.GetObject("chkCheckBackupWhenFileOpens.Image")));
            this.chkCheckBackupWhenFileOpens.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCheckBackupWhenFileOpens.ImageAlign")));
            this.chkCheckBackupWhenFileOpens.ImageIndex = ((int)(resources.GetObject("chkCheckBackupWhenFileOpens.ImageIndex")));
            this.chkCheckBackupWhenFileOpens.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkCheckBackupWhenFileOpens.ImeMode")));
            this.chkCheckBackupWhenFileOpens.Location = ((System.Drawing.Point)(resources.GetObject("chkCheckBackupWhenFileOpens.Location")));
            this.chkCheckBackupWhenFileOpens.Name = "chkCheckBackupWhenFileOpens";
            this.chkCheckBackupWhenFileOpens.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkCheckBackupWhenFileOpens.RightToLeft")));
            this.chkCheckBackupWhenFileOpens.Size = ((System.Drawing.Size)(resources.GetObject("chkCheckBackupWhenFileOpens.Size")));
            this.chkCheckBackupWhenFileOpens.TabIndex = ((int)(resources.GetObject("chkCheckBackupWhenFileOpens.TabIndex")));
            this.chkCheckBackupWhenFileOpens.Text = resources.GetString("chkCheckBackupWhenFileOpens.Text");
            this.chkCheckBackupWhenFileOpens.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCheckBackupWhenFileOpens.TextAlign")));
            this.chkCheckBackupWhenFileOpens.Visible = ((bool)(resources.GetObject("chkCheckBackupWhenFileOpens.Visible")));
            // 
            // grpTooltip
            // 
            this.grpTooltip.AccessibleDescription = resources.GetString("grpTooltip.AccessibleDescription");
            this.grpTooltip.AccessibleName = resources.GetString("grpTooltip.AccessibleName");
            this.grpTooltip.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpTooltip.Anchor")));
            this.grpTooltip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpTooltip.BackgroundImage")));
            this.grpTooltip.Controls.Add(this.lnkTooltipFont);
            this.grpTooltip.Controls.Add(this.nudTooltipPopupDelay);
            this.grpTooltip.Controls.Add(this.lblTooltipPopupDelay);
            this.grpTooltip.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpTooltip.Dock")));
            this.grpTooltip.Enabled = ((bool)(resources.GetObject("grpTooltip.Enabled")));
            this.errorProvider1.SetError(this.grpTooltip, resources.GetString("grpTooltip.Error"));
            this.grpTooltip.Font = ((System.Drawing.Font)(resources.GetObject("grpTooltip.Font")));
            this.errorProvider1.SetIconAlignment(this.grpTooltip, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpTooltip.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.grpTooltip, ((int)(resources.GetObject("grpTooltip.IconPadding"))));
            this.grpTooltip.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpTooltip.ImeMode")));
            this.grpTooltip.Location = ((System.Drawing.Point)(resources.GetObject("grpTooltip.Location")));
            this.grpTooltip.Name = "grpTooltip";
            this.grpTooltip.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpTooltip.RightToLeft")));
            this.grpTooltip.Size = ((System.Drawing.Size)(resources.GetObject("grpTooltip.Size")));
            this.grpTooltip.TabIndex = ((int)(resources.GetObject("grpTooltip.TabIndex")));
            this.grpTooltip.TabStop = false;
            this.grpTooltip.Text = resources.GetString("grpTooltip.Text");
            this.grpTooltip.Visible = ((bool)(resources.GetObject("grpTooltip.Visible")));
            // 
            // lnkTooltipFont
            // 
            this.lnkTooltipFont.AccessibleDescription = resources.GetString("lnkTooltipFont.AccessibleDescription");
            this.lnkTooltipFont.AccessibleName = resources.GetString("lnkTooltipFont.AccessibleName");
            this.lnkTooltipFont.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkTooltipFont.Anchor")));
            this.lnkTooltipFont.AutoSize = ((bool)(resources.GetObject("lnkTooltipFont.AutoSize")));
            this.lnkTooltipFont.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkTooltipFont.Dock")));
            this.lnkTooltipFont.Enabled = ((bool)(resources.GetObject("lnkTooltipFont.Enabled")));
            this.errorProvider1.SetError(this.lnkTooltipFont, resources.GetString("lnkTooltipFont.Error"));
            this.lnkTooltipFont.Font = ((System.Drawing.Font)(resources.GetObject("lnkTooltipFont.Font")));
            this.errorProvider1.SetIconAlignment(this.lnkTooltipFont, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lnkTooltipFont.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lnkTooltipFont, ((int)(resources.GetObject("lnkTooltipFont.IconPadding"))));
            this.lnkTooltipFont.Image = ((System.Drawing.Image)(resources.GetObject("lnkTooltipFont.Image")));
            this.lnkTooltipFont.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkTooltipFont.ImageAlign")));
            this.lnkTooltipFont.ImageIndex = ((int)(resources.GetObject("lnkTooltipFont.ImageIndex")));
            this.lnkTooltipFont.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkTooltipFont.ImeMode")));
            this.lnkTooltipFont.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkTooltipFont.LinkArea")));
            this.lnkTooltipFont.Location = ((System.Drawing.Point)(resources.GetObject("lnkTooltipFont.Location")));
            this.lnkTooltipFont.Name = "lnkTooltipFont";
            this.lnkTooltipFont.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkTooltipFont.RightToLeft")));
            this.lnkTooltipFont.Size = ((System.Drawing.Size)(resources.GetObject("lnkTooltipFont.Size")));
            this.lnkTooltipFont.TabIndex = ((int)(resources.GetObject("lnkTooltipFont.TabIndex")));
            this.lnkTooltipFont.TabStop = true;
            this.lnkTooltipFont.Text = resources.GetString("lnkTooltipFont.Text");
            this.lnkTooltipFont.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkTooltipFont.TextAlign")));
            this.lnkTooltipFont.Visible = ((bool)(resources.GetObject("lnkTooltipFont.Visible")));
            this.lnkTooltipFont.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTooltipFont_LinkClicked);
            // 
            // nudTooltipPopupDelay
            // 
            this.nudTooltipPopupDelay.AccessibleDescription = resources.GetString("nudTooltipPopupDelay.AccessibleDescription");
            this.nudTooltipPopupDelay.AccessibleName = resources.GetString("nudTooltipPopupDelay.AccessibleName");
            this.nudTooltipPopupDelay.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudTooltipPopupDelay.Anchor")));
            this.nudTooltipPopupDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudTooltipPopupDelay.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudTooltipPopupDelay.Dock")));
            this.nudTooltipPopupDelay.Enabled = ((bool)(resources.GetObject("nudTooltipPopupDelay.Enabled")));
            this.errorProvider1.SetError(this.nudTooltipPopupDelay, resources.GetString("nudTooltipPopupDelay.Error"));
            this.nudTooltipPopupDelay.Font = ((System.Drawing.Font)(resources.GetObject("nudTooltipPopupDelay.Font")));
            this.errorProvider1.SetIconAlignment(this.nudTooltipPopupDelay, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nudTooltipPopupDelay.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.nudTooltipPopupDelay, ((int)(resources.GetObject("nudTooltipPopupDelay.IconPadding"))));
            this.nudTooltipPopupDelay.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudTooltipPopupDelay.ImeMode")));
            this.nudTooltipPopupDelay.Location = ((System.Drawing.Point)(resources.GetObject("nudTooltipPopupDelay.Location")));
            this.nudTooltipPopupDelay.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudTooltipPopupDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTooltipPopupDelay.Name = "nudTooltipPopupDelay";
            this.nudTooltipPopupDelay.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudTooltipPopupDelay.RightToLeft")));
            this.nudTooltipPopupDelay.Size = ((System.Drawing.Size)(resources.GetObject("nudTooltipPopupDelay.Size")));
            this.nudTooltipPopupDelay.TabIndex = ((int)(resources.GetObject("nudTooltipPopupDelay.TabIndex")));
            this.nudTooltipPopupDelay.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudTooltipPopupDelay.TextAlign")));
            this.nudTooltipPopupDelay.ThousandsSeparator = ((bool)(resources.GetObject("nudTooltipPopupDelay.ThousandsSeparator")));
            this.nudTooltipPopupDelay.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudTooltipPopupDelay.UpDownAlign")));
            this.nudTooltipPopupDelay.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudTooltipPopupDelay.Visible = ((bool)(resources.GetObject("nudTooltipPopupDelay.Visible")));
            // 
            // lblTooltipPopupDelay
            // 
            this.lblTooltipPopupDelay.AccessibleDescription = resources.GetString("lblTooltipPopupDelay.AccessibleDescription");
            this.lblTooltipPopupDelay.AccessibleName = resources.GetString("lblTooltipPopupDelay.AccessibleName");
            this.lblTooltipPopupDelay.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTooltipPopupDelay.Anchor")));
            this.lblTooltipPopupDelay.AutoSize = ((bool)(resources.GetObject("lblTooltipPopupDelay.AutoSize")));
            this.lblTooltipPopupDelay.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTooltipPopupDelay.Dock")));
            this.lblTooltipPopupDelay.Enabled = ((bool)(resources.GetObject("lblTooltipPopupDelay.Enabled")));
            this.errorProvider1.SetError(this.lblTooltipPopupDelay, resources.GetString("lblTooltipPopupDelay.Error"));
            this.lblTooltipPopupDelay.Font = ((System.Drawing.Font)(resources.GetObject("lblTooltipPopupDelay.Font")));
            this.errorProvider1.SetIconAlignment(this.lblTooltipPopupDelay, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTooltipPopupDelay.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblTooltipPopupDelay, ((int)(resources.GetObject("lblTooltipPopupDelay.IconPadding"))));
            this.lblTooltipPopupDelay.Image = ((System.Drawing.Image)(resources.GetObject("lblTooltipPopupDelay.Image")));
            this.lblTooltipPopupDelay.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTooltipPopupDelay.ImageAlign")));
            this.lblTooltipPopupDelay.ImageIndex = ((int)(resources.GetObject("lblTooltipPopupDelay.ImageIndex")));
            this.lblTooltipPopupDelay.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTooltipPopupDelay.ImeMode")));
            this.lblTooltipPopupDelay.Location = ((System.Drawing.Point)(resources.GetObject("lblTooltipPopupDelay.Location")));
            this.lblTooltipPopupDelay.Name = "lblTooltipPopupDelay";
            this.lblTooltipPopupDelay.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTooltipPopupDelay.RightToLeft")));
            this.lblTooltipPopupDelay.Size = ((System.Drawing.Size)(resources.GetObject("lblTooltipPopupDelay.Size")));
            this.lblTooltipPopupDelay.TabIndex = ((int)(resources.GetObject("lblTooltipPopupDelay.TabIndex")));
            this.lblTooltipPopupDelay.Text = resources.GetString("lblTooltipPopupDelay.Text");
            this.lblTooltipPopupDelay.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTooltipPopupDelay.TextAlign")));
            this.lblTooltipPopupDelay.Visible = ((bool)(resources.GetObject("lblTooltipPopupDelay.Visible")));
            // 
            // grpDictionary
            // 
            this.grpDictionary.AccessibleDescription = resources.GetString("grpDictionary.AccessibleDescription");
            this.grpDictionary.AccessibleName = resources.GetString("grpDictionary.AccessibleName");
            this.grpDictionary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpDictionary.Anchor")));
            this.grpDictionary.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpDictionary.BackgroundImage")));
            this.grpDictionary.Controls.Add(this.chkCheckWordCustomDictinaryAtStartUp);
            this.grpDictionary.Controls.Add(this.lnkEditCustomDictionary);
            this.grpDictionary.Controls.Add(this.cboCustomDictionaryUsages);
            this.grpDictionary.Controls.Add(this.lblCustomDictionaryUsage);
            this.grpDictionary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpDictionary.Dock")));
            this.grpDictionary.Enabled = ((bool)(resources.GetObject("grpDictionary.Enabled")));
            this.errorProvider1.SetError(this.grpDictionary, resources.GetString("grpDictionary.Error"));
            this.grpDictionary.Font = ((System.Drawing.Font)(resources.GetObject("grpDictionary.Font")));
            this.errorProvider1.SetIconAlignment(this.grpDictionary, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpDictionary.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.grpDictionary, ((int)(resources.GetObject("grpDictionary.IconPadding"))));
            this.grpDictionary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpDictionary.ImeMode")));
            this.grpDictionary.Location = ((System.Drawing.Point)(resources.GetObject("grpDictionary.Location")));
            this.grpDictionary.Name = "grpDictionary";
            this.grpDictionary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpDictionary.RightToLeft")));
            this.grpDictionary.Size = ((System.Drawing.Size)(resources.GetObject("grpDictionary.Size")));
            this.grpDictionary.TabIndex = ((int)(resources.GetObject("grpDictionary.TabIndex")));
            this.grpDictionary.TabStop = false;
            this.grpDictionary.Text = resources.GetString("grpDictionary.Text");
            this.grpDictionary.Visible = ((bool)(resources.GetObject("grpDictionary.Visible")));
            // 
            // chkCheckWordCustomDictinaryAtStartUp
            // 
            this.chkCheckWordCustomDictinaryAtStartUp.AccessibleDescription = resources.GetString("chkCheckWordCustomDictinaryAtStartUp.AccessibleDescription");
            this.chkCheckWordCustomDictinaryAtStartUp.AccessibleName = resources.GetString("chkCheckWordCustomDictinaryAtStartUp.AccessibleName");
            this.chkCheckWordCustomDictinaryAtStartUp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.Anchor")));
            this.chkCheckWordCustomDictinaryAtStartUp.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.Appearance")));
            this.chkCheckWordCustomDictinaryAtStartUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.BackgroundImage")));
            this.chkCheckWordCustomDictinaryAtStartUp.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.CheckAlign")));
            this.chkCheckWordCustomDictinaryAtStartUp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.Dock")));
            this.chkCheckWordCustomDictinaryAtStartUp.Enabled = ((bool)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.Enabled")));
            this.errorProvider1.SetError(this.chkCheckWordCustomDictinaryAtStartUp, resources.GetString("chkCheckWordCustomDictinaryAtStartUp.Error"));
            this.chkCheckWordCustomDictinaryAtStartUp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.FlatStyle")));
            this.chkCheckWordCustomDictinaryAtStartUp.Font = ((System.Drawing.Font)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.Font")));
            this.errorProvider1.SetIconAlignment(this.chkCheckWordCustomDictinaryAtStartUp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.chkCheckWordCustomDictinaryAtStartUp, ((int)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.IconPadding"))));
            this.chkCheckWordCustomDictinaryAtStartUp.Image = ((System.Drawing.Image)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.Image")));
            this.chkCheckWordCustomDictinaryAtStartUp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.ImageAlign")));
            this.chkCheckWordCustomDictinaryAtStartUp.ImageIndex = ((int)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.ImageIndex")));
            this.chkCheckWordCustomDictinaryAtStartUp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.ImeMode")));
            this.chkCheckWordCustomDictinaryAtStartUp.Location = ((System.Drawing.Point)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.Location")));
            this.chkCheckWordCustomDictinaryAtStartUp.Name = "chkCheckWordCustomDictinaryAtStartUp";
            this.chkCheckWordCustomDictinaryAtStartUp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.RightToLeft")));
            this.chkCheckWordCustomDictinaryAtStartUp.Size = ((System.Drawing.Size)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.Size")));
            this.chkCheckWordCustomDictinaryAtStartUp.TabIndex = ((int)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.TabIndex")));
            this.chkCheckWordCustomDictinaryAtStartUp.Text = resources.GetString("chkCheckWordCustomDictinaryAtStartUp.Text");
            this.chkCheckWordCustomDictinaryAtStartUp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.TextAlign")));
            this.chkCheckWordCustomDictinaryAtStartUp.Visible = ((bool)(resources.GetObject("chkCheckWordCustomDictinaryAtStartUp.Visible")));
            // 
            // lnkEditCustomDictionary
            // 
            this.lnkEditCustomDictionary.AccessibleDescription = resources.GetString("lnkEditCustomDictionary.AccessibleDescription");
            this.lnkEditCustomDictionary.AccessibleName = resources.GetString("lnkEditCustomDictionary.AccessibleName");
            this.lnkEditCustomDictionary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkEditCustomDictionary.Anchor")));
            this.lnkEditCustomDictionary.AutoSize = ((bool)(resources.GetObject("lnkEditCustomDictionary.AutoSize")));
            this.lnkEditCustomDictionary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkEditCustomDictionary.Dock")));
            this.lnkEditCustomDictionary.Enabled = ((bool)(resources.GetObject("lnkEditCustomDictionary.Enabled")));
            this.errorProvider1.SetError(this.lnkEditCustomDictionary, resources.GetString("lnkEditCustomDictionary.Error"));
            this.lnkEditCustomDictionary.Font = ((System.Drawing.Font)(resources.GetObject("lnkEditCustomDictionary.Font")));
            this.errorProvider1.SetIconAlignment(this.lnkEditCustomDictionary, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lnkEditCustomDictionary.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lnkEditCustomDictionary, ((int)(resources.GetObject("lnkEditCustomDictionary.IconPadding"))));
            this.lnkEditCustomDictionary.Image = ((System.Drawing.Image)(resources.GetObject("lnkEditCustomDictionary.Image")));
            this.lnkEditCustomDictionary.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkEditCustomDictionary.ImageAlign")));
            this.lnkEditCustomDictionary.ImageIndex = ((int)(resources.GetObject("lnkEditCustomDictionary.ImageIndex")));
            this.lnkEditCustomDictionary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkEditCustomDictionary.ImeMode")));
            this.lnkEditCustomDictionary.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkEditCustomDictionary.LinkArea")));
            this.lnkEditCustomDictionary.Location = ((System.Drawing.Point)(resources.GetObject("lnkEditCustomDictionary.Location")));
            this.lnkEditCustomDictionary.Name = "lnkEditCustomDictionary";
            this.lnkEditCustomDictionary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkEditCustomDictionary.RightToLeft")));
            this.lnkEditCustomDictionary.Size = ((System.Drawing.Size)(resources.GetObject("lnkEditCustomDictionary.Size")));
            this.lnkEditCustomDictionary.TabIndex = ((int)(resources.GetObject("lnkEditCustomDictionary.TabIndex")));
            this.lnkEditCustomDictionary.TabStop = true;
            this.lnkEditCustomDictionary.Text = resources.GetString("lnkEditCustomDictionary.Text");
            this.lnkEditCustomDictionary.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkEditCustomDictionary.TextAlign")));
            this.lnkEditCustomDictionary.Visible = ((bool)(resources.GetObject("lnkEditCustomDictionary.Visible")));
            this.lnkEditCustomDictionary.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkEditCustomDictionary_LinkClicked);
            // 
            // lblBackupInterval
            // 
            this.lblBackupInterval.AccessibleDescription = resources.GetString("lblBackupInterval.AccessibleDescription");
            this.lblBackupInterval.AccessibleName = resources.GetString("lblBackupInterval.AccessibleName");
            this.lblBackupInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBackupInterval.Anchor")));
            this.lblBackupInterval.AutoSize = ((bool)(resources.GetObject("lblBackupInterval.AutoSize")));
            this.lblBackupInterval.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBackupInterval.Dock")));
            this.lblBackupInterval.Enabled = ((bool)(resources.GetObject("lblBackupInterval.Enabled")));
            this.errorProvider1.SetError(this.lblBackupInterval, resources.GetString("lblBackupInterval.Error"));
            this.lblBackupInterval.Font = ((System.Drawing.Font)(resources.GetObject("lblBackupInterval.Font")));
            this.errorProvider1.SetIconAlignment(this.lblBackupInterval, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblBackupInterval.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblBackupInterval, ((int)(resources.GetObject("lblBackupInterval.IconPadding"))));
            this.lblBackupInterval.Image = ((System.Drawing.Image)(resources.GetObject("lblBackupInterval.Image")));
            this.lblBackupInterval.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBackupInterval.ImageAlign")));
            this.lblBackupInterval.ImageIndex = ((int)(resources.GetObject("lblBackupInterval.ImageIndex")));
            this.lblBackupInterval.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBackupInterval.ImeMode")));
            this.lblBackupInterval.Location = ((System.Drawing.Point)(resources.GetObject("lblBackupInterval.Location")));
            this.lblBackupInterval.Name = "lblBackupInterval";
            this.lblBackupInterval.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBackupInterval.RightToLeft")));
            this.lblBackupInterval.Size = ((System.Drawing.Size)(resources.GetObject("lblBackupInterval.Size")));
            this.lblBackupInterval.TabIndex = ((int)(resources.GetObject("lblBackupInterval.TabIndex")));
            this.lblBackupInterval.Text = resources.GetString("lblBackupInterval.Text");
            this.lblBackupInterval.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBackupInterval.TextAlign")));
            this.lblBackupInterval.Visible = ((bool)(resources.GetObject("lblBackupInterval.Visible")));
            // 
            // grpWordAddIn
            // 
            this.grpWordAddIn.AccessibleDescription = resources.GetString("grpWordAddIn.AccessibleDescription");
            this.grpWordAddIn.AccessibleName = resources.GetString("grpWordAddIn.AccessibleName");
            this.grpWordAddIn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpWordAddIn.Anchor")));
            this.grpWordAddIn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpWordAddIn.BackgroundImage")));
            this.grpWordAddIn.Controls.Add(this.lblWordAddInStatus);
            this.grpWordAddIn.Controls.Add(this.lnkWordAddInFix);
            this.grpWordAddIn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpWordAddIn.Dock")));
            this.grpWordAddIn.Enabled = ((bool)(resources.GetObject("grpWordAddIn.Enabled")));
            this.errorProvider1.SetError(this.grpWordAddIn, resources.GetString("grpWordAddIn.Error"));
            this.grpWordAddIn.Font = ((System.Drawing.Font)(resources.GetObject("grpWordAddIn.Font")));
            this.errorProvider1.SetIconAlignment(this.grpWordAddIn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpWordAddIn.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.grpWordAddIn, ((int)(resources.GetObject("grpWordAddIn.IconPadding"))));
            this.grpWordAddIn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpWordAddIn.ImeMode")));
            this.grpWordAddIn.Location = ((System.Drawing.Point)(resources.GetObject("grpWordAddIn.Location")));
            this.grpWordAddIn.Name = "grpWordAddIn";
            this.grpWordAddIn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpWordAddIn.RightToLeft")));
            this.grpWordAddIn.Size = ((System.Drawing.Size)(resources.GetObject("grpWordAddIn.Size")));
            this.grpWordAddIn.TabIndex = ((int)(resources.GetObject("grpWordAddIn.TabIndex")));
            this.grpWordAddIn.TabStop = false;
            this.grpWordAddIn.Text = resources.GetString("grpWordAddIn.Text");
            this.grpWordAddIn.Visible = ((bool)(resources.GetObject("grpWordAddIn.Visible")));
            // 
            // lblWordAddInStatus
            // 
            this.lblWordAddInStatus.AccessibleDescription = resources.GetString("lblWordAddInStatus.AccessibleDescription");
            this.lblWordAddInStatus.AccessibleName = resources.GetString("lblWordAddInStatus.AccessibleName");
            this.lblWordAddInStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblWordAddInStatus.Anchor")));
            this.lblWordAddInStatus.AutoSize = ((bool)(resources.GetObject("lblWordAddInStatus.AutoSize")));
            this.lblWordAddInStatus.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblWordAddInStatus.Dock")));
            this.lblWordAddInStatus.Enabled = ((bool)(resources.GetObject("lblWordAddInStatus.Enabled")));
            this.errorProvider1.SetError(this.lblWordAddInStatus, resources.GetString("lblWordAddInStatus.Error"));
            this.lblWordAddInStatus.Font = ((System.Drawing.Font)(resources.GetObject("lblWordAddInStatus.Font")));
            this.errorProvider1.SetIconAlignment(this.lblWordAddInStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblWordAddInStatus.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblWordAddInStatus, ((int)(resources.GetObject("lblWordAddInStatus.IconPadding"))));
            this.lblWordAddInStatus.Image = ((System.Drawing.Image)(resources.GetObject("lblWordAddInStatus.Image")));
            this.lblWordAddInStatus.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWordAddInStatus.ImageAlign")));
            this.lblWordAddInStatus.ImageIndex = ((int)(resources.GetObject("lblWordAddInStatus.ImageIndex")));
            this.lblWordAddInStatus.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblWordAddInStatus.ImeMode")));
            this.lblWordAddInStatus.Location = ((System.Drawing.Point)(resources.GetObject("lblWordAddInStatus.Location")));
            this.lblWordAddInStatus.Name = "lblWordAddInStatus";
            this.lblWordAddInStatus.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblWordAddInStatus.RightToLeft")));
            this.lblWordAddInStatus.Size = ((System.Drawing.Size)(resources.GetObject("lblWordAddInStatus.Size")));
            this.lblWordAddInStatus.TabIndex = ((int)(resources.GetObject("lblWordAddInStatus.TabIndex")));
            this.lblWordAddInStatus.Text = resources.GetString("lblWordAddInStatus.Text");
            this.lblWordAddInStatus.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWordAddInStatus.TextAlign")));
            this.lblWordAddInStatus.Visible = ((bool)(resources.GetObject("lblWordAddInStatus.Visible")));
            // 
            // lnkWordAddInFix
            // 
            this.lnkWordAddInFix.AccessibleDescription = resources.GetString("lnkWordAddInFix.AccessibleDescription");
            this.lnkWordAddInFix.AccessibleName = resources.GetString("lnkWordAddInFix.AccessibleName");
            this.lnkWordAddInFix.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkWordAddInFix.Anchor")));
            this.lnkWordAddInFix.AutoSize = ((bool)(resources.GetObject("lnkWordAddInFix.AutoSize")));
            this.lnkWordAddInFix.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkWordAddInFix.Dock")));
            this.lnkWordAddInFix.Enabled = ((bool)(resources.GetObject("lnkWordAddInFix.Enabled")));
            this.errorProvider1.SetError(this.lnkWordAddInFix, resources.GetString("lnkWordAddInFix.Error"));
            this.lnkWordAddInFix.Font = ((System.Drawing.Font)(resources.GetObject("lnkWordAddInFix.Font")));
            this.errorProvider1.SetIconAlignment(this.lnkWordAddInFix, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lnkWordAddInFix.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lnkWordAddInFix, ((int)(resources.GetObject("lnkWordAddInFix.IconPadding"))));
            this.lnkWordAddInFix.Image = ((System.Drawing.Image)(resources.GetObject("lnkWordAddInFix.Image")));
            this.lnkWordAddInFix.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkWordAddInFix.ImageAlign")));
            this.lnkWordAddInFix.ImageIndex = ((int)(resources.GetObject("lnkWordAddInFix.ImageIndex")));
            this.lnkWordAddInFix.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkWordAddInFix.ImeMode")));
            this.lnkWordAddInFix.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkWordAddInFix.LinkArea")));
            this.lnkWordAddInFix.Location = ((System.Drawing.Point)(resources.GetObject("lnkWordAddInFix.Location")));
            this.lnkWordAddInFix.Name = "lnkWordAddInFix";
            this.lnkWordAddInFix.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkWordAddInFix.RightToLeft")));
            this.lnkWordAddInFix.Size = ((System.Drawing.Size)(resources.GetObject("lnkWordAddInFix.Size")));
            this.lnkWordAddInFix.TabIndex = ((int)(resources.GetObject("lnkWordAddInFix.TabIndex")));
            this.lnkWordAddInFix.TabStop = true;
            this.lnkWordAddInFix.Text = resources.GetString("lnkWordAddInFix.Text");
            this.lnkWordAddInFix.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkWordAddInFix.TextAlign")));
            this.lnkWordAddInFix.Visible = ((bool)(resources.GetObject("lnkWordAddInFix.Visible")));
            this.lnkWordAddInFix.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWordAddInFix_LinkClicked);
            // 
            // chkEnableAutoBackup
            // 
            this.chkEnableAutoBackup.AccessibleDescription = resources.GetString("chkEnableAutoBackup.AccessibleDescription");
            this.chkEnableAutoBackup.AccessibleName = resources.GetString("chkEnableAutoBackup.AccessibleName");
            this.chkEnableAutoBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkEnableAutoBackup.Anchor")));
            this.chkEnableAutoBackup.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkEnableAutoBackup.Appearance")));
            this.chkEnableAutoBackup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkEnableAutoBackup.BackgroundImage")));
            this.chkEnableAutoBackup.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEnableAutoBackup.CheckAlign")));
            this.chkEnableAutoBackup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkEnableAutoBackup.Dock")));
            this.chkEnableAutoBackup.Enabled = ((bool)(resources.GetObject("chkEnableAutoBackup.Enabled")));
            this.errorProvider1.SetError(this.chkEnableAutoBackup, resources.GetString("chkEnableAutoBackup.Error"));
            this.chkEnableAutoBackup.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkEnableAutoBackup.FlatStyle")));
            this.chkEnableAutoBackup.Font = ((System.Drawing.Font)(resources.GetObject("chkEnableAutoBackup.Font")));
            this.errorProvider1.SetIconAlignment(this.chkEnableAutoBackup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkEnableAutoBackup.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.chkEnableAutoBackup, ((int)(resources.GetObject("chkEnableAutoBackup.IconPadding"))));
            this.chkEnableAutoBackup.Image = ((System.Drawing.Image)(resources.GetObject("chkEnableAutoBackup.Image")));
            this.chkEnableAutoBackup.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEnableAutoBackup.ImageAlign")));
            this.chkEnableAutoBackup.ImageIndex = ((int)(resources.GetObject("chkEnableAutoBackup.ImageIndex")));
            this.chkEnableAutoBackup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkEnableAutoBackup.ImeMode")));
            this.chkEnableAutoBackup.Location = ((System.Drawing.Point)(resources.GetObject("chkEnableAutoBackup.Location")));
            this.chkEnableAutoBackup.Name = "chkEnableAutoBackup";
            this.chkEnableAutoBackup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkEnableAutoBackup.RightToLeft")));
            this.chkEnableAutoBackup.Size = ((System.Drawing.Size)(resources.GetObject("chkEnableAutoBackup.Size")));
            this.chkEnableAutoBackup.TabIndex = ((int)(resources.GetObject("chkEnableAutoBackup.TabIndex")));
            this.chkEnableAutoBackup.Text = resources.GetString("chkEnableAutoBackup.Text");
            this.chkEnableAutoBackup.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEnableAutoBackup.TextAlign")));
            this.chkEnableAutoBackup.Visible = ((bool)(resources.GetObject("chkEnableAutoBackup.Visible")));
            this.chkEnableAutoBackup.CheckedChanged += new System.EventHandler(this.chkEnableAutoBackup_CheckedChanged);
            // 
            // nudAutoBackupInterval
            // 
            this.nudAutoBackupInterval.AccessibleDescription = resources.GetString("nudAutoBackupInterval.AccessibleDescription");
            this.nudAutoBackupInterval.AccessibleName = resources.GetString("nudAutoBackupInterval.AccessibleName");
            this.nudAutoBackupInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudAutoBackupInterval.Anchor")));
            this.nudAutoBackupInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudAutoBackupInterval.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudAutoBackupInterval.Dock")));
            this.nudAutoBackupInterval.Enabled = ((bool)(resources.GetObject("nudAutoBackupInterval.Enabled")));
            this.errorProvider1.SetError(this.nudAutoBackupInterval, resources.GetString("nudAutoBackupInterval.Error"));
            this.nudAutoBackupInterval.Font = ((System.Drawing.Font)(resources.GetObject("nudAutoBackupInterval.Font")));
            this.errorProvider1.SetIconAlignment(this.nudAutoBackupInterval, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nudAutoBackupInterval.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.nudAutoBackupInterval, ((int)(resources.GetObject("nudAutoBackupInterval.IconPadding"))));
            this.nudAutoBackupInterval.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudAutoBackupInterval.ImeMode")));
            this.nudAutoBackupInterval.Location = ((System.Drawing.Point)(resources.GetObject("nudAutoBackupInterval.Location")));
            this.nudAutoBackupInterval.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.nudAutoBackupInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAutoBackupInterval.Name = "nudAutoBackupInterval";
            this.nudAutoBackupInterval.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudAutoBackupInterval.RightToLeft")));
            this.nudAutoBackupInterval.Size = ((System.Drawing.Size)(resources.GetObject("nudAutoBackupInterval.Size")));
            this.nudAutoBackupInterval.TabIndex = ((int)(resources.GetObject("nudAutoBackupInterval.TabIndex")));
            this.nudAutoBackupInterval.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudAutoBackupInterval.TextAlign")));
            this.nudAutoBackupInterval.ThousandsSeparator = ((bool)(resources.GetObject("nudAutoBackupInterval.ThousandsSeparator")));
            this.nudAutoBackupInterval.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudAutoBackupInterval.UpDownAlign")));
            this.nudAutoBackupInterval.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudAutoBackupInterval.Visible = ((bool)(resources.GetObject("nudAutoBackupInterval.Visible")));
            // 
            // lblAutoBackupInterval
            // 
            this.lblAutoBackupInterval.AccessibleDescription = resources.GetString("lblAutoBackupInterval.AccessibleDescription");
            this.lblAutoBackupInterval.AccessibleName = resources.GetString("lblAutoBackupInterval.AccessibleName");
            this.lblAutoBackupInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblAutoBackupInterval.Anchor")));
            this.lblAutoBackupInterval.AutoSize = ((bool)(resources.GetObject("lblAutoBackupInterval.AutoSize")));
            this.lblAutoBackupInterval.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblAutoBackupInterval.Dock")));
            this.lblAutoBackupInterval.Enabled = ((bool)(resources.GetObject("lblAutoBackupInterval.Enabled")));
            this.errorProvider1.SetError(this.lblAutoBackupInterval, resources.GetString("lblAutoBackupInterval.Error"));
            this.lblAutoBackupInterval.Font = ((System.Drawing.Font)(resources.GetObject("lblAutoBackupInterval.Font")));
            this.errorProvider1.SetIconAlignment(this.lblAutoBackupInterval, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblAutoBackupInterval.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblAutoBackupInterval, ((int)(resources.GetObject("lblAutoBackupInterval.IconPadding"))));
            this.lblAutoBackupInterval.Image = ((System.Drawing.Image)(resources.GetObject("lblAutoBackupInterval.Image")));
            this.lblAutoBackupInterval.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAutoBackupInterval.ImageAlign")));
            this.lblAutoBackupInterval.ImageIndex = ((int)(resources.GetObject("lblAutoBackupInterval.ImageIndex")));
            this.lblAutoBackupInterval.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblAutoBackupInterval.ImeMode")));
            this.lblAutoBackupInterval.Location = ((System.Drawing.Point)(resources.GetObject("lblAutoBackupInterval.Location")));
            this.lblAutoBackupInterval.Name = "lblAutoBackupInterval";
            this.lblAutoBackupInterval.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblAutoBackupInterval.RightToLeft")));
            this.lblAutoBackupInterval.Size = ((System.Drawing.Size)(resources.GetObject("lblAutoBackupInterval.Size")));
            this.lblAutoBackupInterval.TabIndex = ((int)(resources.GetObject("lblAutoBackupInterval.TabIndex")));
            this.lblAutoBackupInterval.Text = resources.GetString("lblAutoBackupInterval.Text");
            this.lblAutoBackupInterval.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAutoBackupInterval.TextAlign")));
            this.lblAutoBackupInterval.Visible = ((bool)(resources.GetObject("lblAutoBackupInterval.Visible")));
            // 
            // tabpageUpdate
            // 
            this.tabpageUpdate.AccessibleDescription = resources.GetString("tabpageUpdate.AccessibleDescription");
            this.tabpageUpdate.AccessibleName = resources.GetString("tabpageUpdate.AccessibleName");
            this.tabpageUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabpageUpdate.Anchor")));
            this.tabpageUpdate.AutoScroll = ((bool)(resources.GetObject("tabpageUpdate.AutoScroll")));
            this.tabpageUpdate.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabpageUpdate.AutoScrollMargin")));
            this.tabpageUpdate.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabpageUpdate.AutoScrollMinSize")));
            this.tabpageUpdate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabpageUpdate.BackgroundImage")));
            this.tabpageUpdate.Controls.Add(this.grpUpdate);
            this.tabpageUpdate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabpageUpdate.Dock")));
            this.tabpageUpdate.Enabled = ((bool)(resources.GetObject("tabpageUpdate.Enabled")));
            this.tabpageUpdate.Font = ((System.Drawing.Font)(resources.GetObject("tabpageUpdate.Font")));
            this.tabpageUpdate.ImageIndex = ((int)(resources.GetObject("tabpageUpdate.ImageIndex")));
            this.tabpageUpdate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabpageUpdate.ImeMode")));
            this.tabpageUpdate.Location = ((System.Drawing.Point)(resources.GetObject("tabpageUpdate.Location")));
            this.tabpageUpdate.Name = "tabpageUpdate";
            this.tabpageUpdate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabpageUpdate.RightToLeft")));
            this.tabpageUpdate.Size = ((System.Drawing.Size)(resources.GetObject("tabpageUpdate.Size")));
            this.tabpageUpdate.TabIndex = ((int)(resources.GetObject("tabpageUpdate.TabIndex")));
            this.tabpageUpdate.Text = resources.GetString("tabpageUpdate.Text");
            this.tabpageUpdate.ToolTipText = resources.GetString("tabpageUpdate.ToolTipText");
            this.tabpageUpdate.Visible = ((bool)(resources.GetObject("tabpageUpdate.Visible")));
            // 
            // grpUpdate
            // 
            this.grpUpdate.AccessibleDescription = resources.GetString("grpUpdate.AccessibleDescription");
            this.grpUpdate.AccessibleName = resources.GetString("grpUpdate.AccessibleName");
            this.grpUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpUpdate.Anchor")));
            this.grpUpdate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpUpdate.BackgroundImage")));
            this.grpUpdate.Controls.Add(this.lblLastUpdated);
            this.grpUpdate.Controls.Add(this.lblAutoUpdateStatus);
            this.grpUpdate.Controls.Add(this.lnkCheckForUpdate);
            this.grpUpdate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpUpdate.Dock")));
            this.grpUpdate.Enabled = ((bool)(resources.GetObject("grpUpdate.Enabled")));
            this.errorProvider1.SetError(this.grpUpdate, resources.GetString("grpUpdate.Error"));
            this.grpUpdate.Font = ((System.Drawing.Font)(resources.GetObject("grpUpdate.Font")));
            this.errorProvider1.SetIconAlignment(this.grpUpdate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpUpdate.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.grpUpdate, ((int)(resources.GetObject("grpUpdate.IconPadding"))));
            this.grpUpdate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpUpdate.ImeMode")));
            this.grpUpdate.Location = ((System.Drawing.Point)(resources.GetObject("grpUpdate.Location")));
            this.grpUpdate.Name = "grpUpdate";
            this.grpUpdate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpUpdate.RightToLeft")));
            this.grpUpdate.Size = ((System.Drawing.Size)(resources.GetObject("grpUpdate.Size")));
            this.grpUpdate.TabIndex = ((int)(resources.GetObject("grpUpdate.TabIndex")));
            this.grpUpdate.TabStop = false;
            this.grpUpdate.Text = resources.GetString("grpUpdate.Text");
            this.grpUpdate.Visible = ((bool)(resources.GetObject("grpUpdate.Visible")));
            // 
            // lblLastUpdated
            // 
            this.lblLastUpdated.AccessibleDescription = resources.GetString("lblLastUpdated.AccessibleDescription");
            this.lblLastUpdated.AccessibleName = resources.GetString("lblLastUpdated.AccessibleName");
            this.lblLastUpdated.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLastUpdated.Anchor")));
            this.lblLastUpdated.AutoSize = ((bool)(resources.GetObject("lblLastUpdated.AutoSize")));
            this.lblLastUpdated.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLastUpdated.Dock")));
            this.lblLastUpdated.Enabled = ((bool)(resources.GetObject("lblLastUpdated.Enabled")));
            this.errorProvider1.SetError(this.lblLastUpdated, resources.GetString("lblLastUpdated.Error"));
            this.lblLastUpdated.Font = ((System.Drawing.Font)(resources.GetObject("lblLastUpdated.Font")));
            this.errorProvider1.SetIconAlignment(this.lblLastUpdated, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLastUpdated.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblLastUpdated, ((int)(resources.GetObject("lblLastUpdated.IconPadding"))));
            this.lblLastUpdated.Image = ((System.Drawing.Image)(resources.GetObject("lblLastUpdated.Image")));
            this.lblLastUpdated.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLastUpdated.ImageAlign")));
            this.lblLastUpdated.ImageIndex = ((int)(resources.GetObject("lblLastUpdated.ImageIndex")));
            this.lblLastUpdated.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLastUpdated.ImeMode")));
            this.lblLastUpdated.Location = ((System.Drawing.Point)(resources.GetObject("lblLastUpdated.Location")));
            this.lblLastUpdated.Name = "lblLastUpdated";
            this.lblLastUpdated.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLastUpdated.RightToLeft")));
            this.lblLastUpdated.Size = ((System.Drawing.Size)(resources.GetObject("lblLastUpdated.Size")));
            this.lblLastUpdated.TabIndex = ((int)(resources.GetObject("lblLastUpdated.TabIndex")));
            this.lblLastUpdated.Text = resources.GetString("lblLastUpdated.Text");
            this.lblLastUpdated.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLastUpdated.TextAlign")));
            this.lblLastUpdated.Visible = ((bool)(resources.GetObject("lblLastUpdated.Visible")));
            // 
            // lblAutoUpdateStatus
            // 
            this.lblAutoUpdateStatus.AccessibleDescription = resources.GetString("lblAutoUpdateStatus.AccessibleDescription");
            this.lblAutoUpdateStatus.AccessibleName = resources.GetString("lblAutoUpdateStatus.AccessibleName");
            this.lblAutoUpdateStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblAutoUpdateStatus.Anchor")));
            this.lblAutoUpdateStatus.AutoSize = ((bool)(resources.GetObject("lblAutoUpdateStatus.AutoSize")));
            this.lblAutoUpdateStatus.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblAutoUpdateStatus.Dock")));
            this.lblAutoUpdateStatus.Enabled = ((bool)(resources.GetObject("lblAutoUpdateStatus.Enabled")));
            this.errorProvider1.SetError(this.lblAutoUpdateStatus, resources.GetString("lblAutoUpdateStatus.Error"));
            this.lblAutoUpdateStatus.Font = ((System.Drawing.Font)(resources.GetObject("lblAutoUpdateStatus.Font")));
            this.errorProvider1.SetIconAlignment(this.lblAutoUpdateStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblAutoUpdateStatus.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblAutoUpdateStatus, ((int)(resources.GetObject("lblAutoUpdateStatus.IconPadding"))));
            this.lblAutoUpdateStatus.Image = ((System.Drawing.Image)(resources.GetObject("lblAutoUpdateStatus.Image")));
            this.lblAutoUpdateStatus.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAutoUpdateStatus.ImageAlign")));
            this.lblAutoUpdateStatus.ImageIndex = ((int)(resources.GetObject("lblAutoUpdateStatus.ImageIndex")));
            this.lblAutoUpdateStatus.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblAutoUpdateStatus.ImeMode")));
            this.lblAutoUpdateStatus.Location = ((System.Drawing.Point)(resources.GetObject("lblAutoUpdateStatus.Location")));
            this.lblAutoUpdateStatus.Name = "lblAutoUpdateStatus";
            this.lblAutoUpdateStatus.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblAutoUpdateStatus.RightToLeft")));
            this.lblAutoUpdateStatus.Size = ((System.Drawing.Size)(resources.GetObject("lblAutoUpdateStatus.Size")));
            this.lblAutoUpdateStatus.TabIndex = ((int)(resources.GetObject("lblAutoUpdateStatus.TabIndex")));
            this.lblAutoUpdateStatus.Text = resources.GetString("lblAutoUpdateStatus.Text");
            this.lblAutoUpdateStatus.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAutoUpdateStatus.TextAlign")));
            this.lblAutoUpdateStatus.Visible = ((bool)(resources.GetObject("lblAutoUpdateStatus.Visible")));
            // 
            // lnkCheckForUpdate
            // 
            this.lnkCheckForUpdate.AccessibleDescription = resources.GetString("lnkCheckForUpdate.AccessibleDescription");
            this.lnkCheckForUpdate.AccessibleName = resources.GetString("lnkCheckForUpdate.AccessibleName");
            this.lnkCheckForUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkCheckForUpdate.Anchor")));
            this.lnkCheckForUpdate.AutoSize = ((bool)(resources.GetObject("lnkCheckForUpdate.AutoSize")));
            this.lnkCheckForUpdate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkCheckForUpdate.Dock")));
            this.lnkCheckForUpdate.Enabled = ((bool)(resources.GetObject("lnkCheckForUpdate.Enabled")));
            this.errorProvider1.SetError(this.lnkCheckForUpdate, resources.GetString("lnkCheckForUpdate.Error"));
            this.lnkCheckForUpdate.Font = ((System.Drawing.Font)(resources.GetObject("lnkCheckForUpdate.Font")));
            this.errorProvider1.SetIconAlignment(this.lnkCheckForUpdate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lnkCheckForUpdate.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lnkCheckForUpdate, ((int)(resources.GetObject("lnkCheckForUpdate.IconPadding"))));
            this.lnkCheckForUpdate.Image = ((System.Drawing.Image)(resources.GetObject("lnkCheckForUpdate.Image")));
            this.lnkCheckForUpdate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkCheckForUpdate.ImageAlign")));
            this.lnkCheckForUpdate.ImageIndex = ((int)(resources.GetObject("lnkCheckForUpdate.ImageIndex")));
            this.lnkCheckForUpdate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkCheckForUpdate.ImeMode")));
            this.lnkCheckForUpdate.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkCheckForUpdate.LinkArea")));
            this.lnkCheckForUpdate.Location = ((System.Drawing.Point)(resources.GetObject("lnkCheckForUpdate.Location")));
            this.lnkCheckForUpdate.Name = "lnkCheckForUpdate";
            this.lnkCheckForUpdate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkCheckForUpdate.RightToLeft")));
            this.lnkCheckForUpdate.Size = ((System.Drawing.Size)(resources.GetObject("lnkCheckForUpdate.Size")));
            this.lnkCheckForUpdate.TabIndex = ((int)(resources.GetObject("lnkCheckForUpdate.TabIndex")));
            this.lnkCheckForUpdate.TabStop = true;
            this.lnkCheckForUpdate.Text = resources.GetString("lnkCheckForUpdate.Text");
            this.lnkCheckForUpdate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkCheckForUpdate.TextAlign")));
            this.lnkCheckForUpdate.Visible = ((bool)(resources.GetObject("lnkCheckForUpdate.Visible")));
            this.lnkCheckForUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCheckForUpdate_LinkClicked);
            // 
            // tabpageConnection
            // 
            this.tabpageConnection.AccessibleDescription = resources.GetString("tabpageConnection.AccessibleDescription");
            this.tabpageConnection.AccessibleName = resources.GetString("tabpageConnection.AccessibleName");
            this.tabpageConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabpageConnection.Anchor")));
            this.tabpageConnection.AutoScroll = ((bool)(resources.GetObject("tabpageConnection.AutoScroll")));
            this.tabpageConnection.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabpageConnection.AutoScrollMargin")));
            this.tabpageConnection.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabpageConnection.AutoScrollMinSize")));
            this.tabpageConnection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabpageConnection.BackgroundImage")));
            this.tabpageConnection.Controls.Add(this.connectionMaker1);
            this.tabpageConnection.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabpageConnection.Dock")));
            this.tabpageConnection.Enabled = ((bool)(resources.GetObject("tabpageConnection.Enabled")));
            this.tabpageConnection.Font = ((System.Drawing.Font)(resources.GetObject("tabpageConnection.Font")));
            this.tabpageConnection.ImageIndex = ((int)(resources.GetObject("tabpageConnection.ImageIndex")));
            this.tabpageConnection.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabpageConnection.ImeMode")));
            this.tabpageConnection.Location = ((System.Drawing.Point)(resources.GetObject("tabpageConnection.Location")));
            this.tabpageConnection.Name = "tabpageConnection";
            this.tabpageConnection.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabpageConnection.RightToLeft")));
            this.tabpageConnection.Size = ((System.Drawing.Size)(resources.GetObject("tabpageConnection.Size")));
            this.tabpageConnection.TabIndex = ((int)(resources.GetObject("tabpageConnection.TabIndex")));
            this.tabpageConnection.Text = resources.GetString("tabpageConnection.Text");
            this.tabpageConnection.ToolTipText = resources.GetString("tabpageConnection.ToolTipText");
            this.tabpageConnection.Visible = ((bool)(resources.GetObject("tabpageConnection.Visible")));
            // 
            // connectionMaker1
            // 
            this.connectionMaker1.AccessibleDescription = resources.GetString("connectionMaker1.AccessibleDescription");
            this.connectionMaker1.AccessibleName = resources.GetString("connectionMaker1.AccessibleName");
            this.connectionMaker1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("connectionMaker1.Anchor")));
            this.connectionMaker1.AutoScroll = ((bool)(resources.GetObject("connectionMaker1.AutoScroll")));
            this.connectionMaker1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("connectionMaker1.AutoScrollMargin")));
            this.connectionMaker1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("connectionMaker1.AutoScrollMinSize")));
            this.connectionMaker1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("connectionMaker1.BackgroundImage")));
            this.connectionMaker1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("connectionMaker1.Dock")));
            this.connectionMaker1.Enabled = ((bool)(resources.GetObject("connectionMaker1.Enabled")));
            this.errorProvider1.SetError(this.connectionMaker1, resources.GetString("connectionMaker1.Error"));
            this.connectionMaker1.Font = ((System.Drawing.Font)(resources.GetObject("connectionMaker1.Font")));
            this.errorProvider1.SetIconAlignment(this.connectionMaker1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("connectionMaker1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.connectionMaker1, ((int)(resources.GetObject("connectionMaker1.IconPadding"))));
            this.connectionMaker1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("connectionMaker1.ImeMode")));
            this.connectionMaker1.Location = ((System.Drawing.Point)(resources.GetObject("connectionMaker1.Location")));
            this.connectionMaker1.Name = "connectionMaker1";
            this.connectionMaker1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("connectionMaker1.RightToLeft")));
            this.connectionMaker1.Size = ((System.Drawing.Size)(resources.GetObject("connectionMaker1.Size")));
            this.connectionMaker1.TabIndex = ((int)(resources.GetObject("connectionMaker1.TabIndex")));
            this.connectionMaker1.Visible = ((bool)(resources.GetObject("connectionMaker1.Visible")));
            // 
            // tabpageRuleColors
            // 
            this.tabpageRuleColors.AccessibleDescription = resources.GetString("tabpageRuleColors.AccessibleDescription");
            this.tabpageRuleColors.AccessibleName = resources.GetString("tabpageRuleColors.AccessibleName");
            this.tabpageRuleColors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabpageRuleColors.Anchor")));
            this.tabpageRuleColors.AutoScroll = ((bool)(resources.GetObject("tabpageRuleColors.AutoScroll")));
            this.tabpageRuleColors.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabpageRuleColors.AutoScrollMargin")));
            this.tabpageRuleColors.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabpageRuleColors.AutoScrollMinSize")));
            this.tabpageRuleColors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabpageRuleColors.BackgroundImage")));
            this.tabpageRuleColors.Controls.Add(this.lblRuleColors);
            this.tabpageRuleColors.Controls.Add(this.lnkApplyToRules);
            this.tabpageRuleColors.Controls.Add(this.lblRuleOverlapColor);
            this.tabpageRuleColors.Controls.Add(this.clrpatchRuleOverlap);
            this.tabpageRuleColors.Controls.Add(this.tvwRuleColors);
            this.tabpageRuleColors.Controls.Add(this.lstboxRuleColors);
            this.tabpageRuleColors.Controls.Add(this.clrpatchRuleSet);
            this.tabpageRuleColors.Controls.Add(this.lblRuleSetColor);
            this.tabpageRuleColors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabpageRuleColors.Dock")));
            this.tabpageRuleColors.Enabled = ((bool)(resources.GetObject("tabpageRuleColors.Enabled")));
            this.tabpageRuleColors.Font = ((System.Drawing.Font)(resources.GetObject("tabpageRuleColors.Font")));
            this.tabpageRuleColors.ImageIndex = ((int)(resources.GetObject("tabpageRuleColors.ImageIndex")));
            this.tabpageRuleColors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabpageRuleColors.ImeMode")));
            this.tabpageRuleColors.Location = ((System.Drawing.Point)(resources.GetObject("tabpageRuleColors.Location")));
            this.tabpageRuleColors.Name = "tabpageRuleColors";
            this.tabpageRuleColors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabpageRuleColors.RightToLeft")));
            this.tabpageRuleColors.Size = ((System.Drawing.Size)(resources.GetObject("tabpageRuleColors.Size")));
            this.tabpageRuleColors.TabIndex = ((int)(resources.GetObject("tabpageRuleColors.TabIndex")));
            this.tabpageRuleColors.Text = resources.GetString("tabpageRuleColors.Text");
            this.tabpageRuleColors.ToolTipText = resources.GetString("tabpageRuleColors.ToolTipText");
            this.tabpageRuleColors.Visible = ((bool)(resources.GetObject("tabpageRuleColors.Visible")));
            // 
            // lblRuleColors
            // 
            this.lblRuleColors.AccessibleDescription = resources.GetString("lblRuleColors.AccessibleDescription");
            this.lblRuleColors.AccessibleName = resources.GetString("lblRuleColors.AccessibleName");
            this.lblRuleColors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRuleColors.Anchor")));
            this.lblRuleColors.AutoSize = ((bool)(resources.GetObject("lblRuleColors.AutoSize")));
            this.lblRuleColors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRuleColors.Dock")));
            this.lblRuleColors.Enabled = ((bool)(resources.GetObject("lblRuleColors.Enabled")));
            this.errorProvider1.SetError(this.lblRuleColors, resources.GetString("lblRuleColors.Error"));
            this.lblRuleColors.Font = ((System.Drawing.Font)(resources.GetObject("lblRuleColors.Font")));
            this.errorProvider1.SetIconAlignment(this.lblRuleColors, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRuleColors.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblRuleColors, ((int)(resources.GetObject("lblRuleColors.IconPadding"))));
            this.lblRuleColors.Image = ((System.Drawing.Image)(resources.GetObject("lblRuleColors.Image")));
            this.lblRuleColors.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRuleColors.ImageAlign")));
            this.lblRuleColors.ImageIndex = ((int)(resources.GetObject("lblRuleColors.ImageIndex")));
            this.lblRuleColors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRuleColors.ImeMode")));
            this.lblRuleColors.Location = ((System.Drawing.Point)(resources.GetObject("lblRuleColors.Location")));
            this.lblRuleColors.Name = "lblRuleColors";
            this.lblRuleColors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRuleColors.RightToLeft")));
            this.lblRuleColors.Size = ((System.Drawing.Size)(resources.GetObject("lblRuleColors.Size")));
            this.lblRuleColors.TabIndex = ((int)(resources.GetObject("lblRuleColors.TabIndex")));
            this.lblRuleColors.Text = resources.GetString("lblRuleColors.Text");
            this.lblRuleColors.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRuleColors.TextAlign")));
            this.lblRuleColors.Visible = ((bool)(resources.GetObject("lblRuleColors.Visible")));
            // 
            // lnkApplyToRules
            // 
            this.lnkApplyToRules.AccessibleDescription = resources.GetString("lnkApplyToRules.AccessibleDescription");
            this.lnkApplyToRules.AccessibleName = resources.GetString("lnkApplyToRules.AccessibleName");
            this.lnkApplyToRules.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkApplyToRules.Anchor")));
            this.lnkApplyToRules.AutoSize = ((bool)(resources.GetObject("lnkApplyToRules.AutoSize")));
            this.lnkApplyToRules.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkApplyToRules.Dock")));
            this.lnkApplyToRules.Enabled = ((bool)(resources.GetObject("lnkApplyToRules.Enabled")));
            this.errorProvider1.SetError(this.lnkApplyToRules, resources.GetString("lnkApplyToRules.Error"));
            this.lnkApplyToRules.Font = ((System.Drawing.Font)(resources.GetObject("lnkApplyToRules.Font")));
            this.errorProvider1.SetIconAlignment(this.lnkApplyToRules, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lnkApplyToRules.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lnkApplyToRules, ((int)(resources.GetObject("lnkApplyToRules.IconPadding"))));
            this.lnkApplyToRules.Image = ((System.Drawing.Image)(resources.GetObject("lnkApplyToRules.Image")));
            this.lnkApplyToRules.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkApplyToRules.ImageAlign")));
            this.lnkApplyToRules.ImageIndex = ((int)(resources.GetObject("lnkApplyToRules.ImageIndex")));
            this.lnkApplyToRules.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkApplyToRules.ImeMode")));
            this.lnkApplyToRules.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkApplyToRules.LinkArea")));
            this.lnkApplyToRules.Location = ((System.Drawing.Point)(resources.GetObject("lnkApplyToRules.Location")));
            this.lnkApplyToRules.Name = "lnkApplyToRules";
            this.lnkApplyToRules.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkApplyToRules.RightToLeft")));
            this.lnkApplyToRules.Size = ((System.Drawing.Size)(resources.GetObject("lnkApplyToRules.Size")));
            this.lnkApplyToRules.TabIndex = ((int)(resources.GetObject("lnkApplyToRules.TabIndex")));
            this.lnkApplyToRules.TabStop = true;
            this.lnkApplyToRules.Text = resources.GetString("lnkApplyToRules.Text");
            this.lnkApplyToRules.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkApplyToRules.TextAlign")));
            this.lnkApplyToRules.Visible = ((bool)(resources.GetObject("lnkApplyToRules.Visible")));
            this.lnkApplyToRules.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkApplyToRules_LinkClicked);
            // 
            // lblRuleOverlapColor
            // 
            this.lblRuleOverlapColor.AccessibleDescription = resources.GetString("lblRuleOverlapColor.AccessibleDescription");
            this.lblRuleOverlapColor.AccessibleName = resources.GetString("lblRuleOverlapColor.AccessibleName");
            this.lblRuleOverlapColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRuleOverlapColor.Anchor")));
            this.lblRuleOverlapColor.AutoSize = ((bool)(resources.GetObject("lblRuleOverlapColor.AutoSize")));
            this.lblRuleOverlapColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRuleOverlapColor.Dock")));
            this.lblRuleOverlapColor.Enabled = ((bool)(resources.GetObject("lblRuleOverlapColor.Enabled")));
            this.errorProvider1.SetError(this.lblRuleOverlapColor, resources.GetString("lblRuleOverlapColor.Error"));
            this.lblRuleOverlapColor.Font = ((System.Drawing.Font)(resources.GetObject("lblRuleOverlapColor.Font")));
            this.errorProvider1.SetIconAlignment(this.lblRuleOverlapColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRuleOverlapColor.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblRuleOverlapColor, ((int)(resources.GetObject("lblRuleOverlapColor.IconPadding"))));
            this.lblRuleOverlapColor.Image = ((System.Drawing.Image)(resources.GetObject("lblRuleOverlapColor.Image")));
            this.lblRuleOverlapColor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRuleOverlapColor.ImageAlign")));
            this.lblRuleOverlapColor.ImageIndex = ((int)(resources.GetObject("lblRuleOverlapColor.ImageIndex")));
            this.lblRuleOverlapColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRuleOverlapColor.ImeMode")));
            this.lblRuleOverlapColor.Location = ((System.Drawing.Point)(resources.GetObject("lblRuleOverlapColor.Location")));
            this.lblRuleOverlapColor.Name = "lblRuleOverlapColor";
            this.lblRuleOverlapColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRuleOverlapColor.RightToLeft")));
            this.lblRuleOverlapColor.Size = ((System.Drawing.Size)(resources.GetObject("lblRuleOverlapColor.Size")));
            this.lblRuleOverlapColor.TabIndex = ((int)(resources.GetObject("lblRuleOverlapColor.TabIndex")));
            this.lblRuleOverlapColor.Text = resources.GetString("lblRuleOverlapColor.Text");
            this.lblRuleOverlapColor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRuleOverlapColor.TextAlign")));
            this.lblRuleOverlapColor.Visible = ((bool)(resources.GetObject("lblRuleOverlapColor.Visible")));
            // 
            // clrpatchRuleOverlap
            // 
            this.clrpatchRuleOverlap.AccessibleDescription = resources.GetString("clrpatchRuleOverlap.AccessibleDescription");
            this.clrpatchRuleOverlap.AccessibleName = resources.GetString("clrpatchRuleOverlap.AccessibleName");
            this.clrpatchRuleOverlap.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("clrpatchRuleOverlap.Anchor")));
            this.clrpatchRuleOverlap.AutoScroll = ((bool)(resources.GetObject("clrpatchRuleOverlap.AutoScroll")));
            this.clrpatchRuleOverlap.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("clrpatchRuleOverlap.AutoScrollMargin")));
            this.clrpatchRuleOverlap.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("clrpatchRuleOverlap.AutoScrollMinSize")));
            this.clrpatchRuleOverlap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("clrpatchRuleOverlap.BackgroundImage")));
            this.clrpatchRuleOverlap.Color = System.Drawing.Color.White;
            this.clrpatchRuleOverlap.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("clrpatchRuleOverlap.Dock")));
            this.clrpatchRuleOverlap.Enabled = ((bool)(resources.GetObject("clrpatchRuleOverlap.Enabled")));
            this.errorProvider1.SetError(this.clrpatchRuleOverlap, resources.GetString("clrpatchRuleOverlap.Error"));
            this.clrpatchRuleOverlap.Font = ((System.Drawing.Font)(resources.GetObject("clrpatchRuleOverlap.Font")));
            this.errorProvider1.SetIconAlignment(this.clrpatchRuleOverlap, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("clrpatchRuleOverlap.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.clrpatchRuleOverlap, ((int)(resources.GetObject("clrpatchRuleOverlap.IconPadding"))));
            this.clrpatchRuleOverlap.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("clrpatchRuleOverlap.ImeMode")));
            this.clrpatchRuleOverlap.Location = ((System.Drawing.Point)(resources.GetObject("clrpatchRuleOverlap.Location")));
            this.clrpatchRuleOverlap.Name = "clrpatchRuleOverlap";
            this.clrpatchRuleOverlap.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("clrpatchRuleOverlap.RightToLeft")));
            this.clrpatchRuleOverlap.Size = ((System.Drawing.Size)(resources.GetObject("clrpatchRuleOverlap.Size")));
            this.clrpatchRuleOverlap.TabIndex = ((int)(resources.GetObject("clrpatchRuleOverlap.TabIndex")));
            this.clrpatchRuleOverlap.Visible = ((bool)(resources.GetObject("clrpatchRuleOverlap.Visible")));
            this.clrpatchRuleOverlap.ColorChanged += new System.EventHandler(this.clrpatchRuleOverlap_ColorChanged);
            // 
            // tvwRuleColors
            // 
            this.tvwRuleColors.AccessibleDescription = resources.GetString("tvwRuleColors.AccessibleDescription");
            this.tvwRuleColors.AccessibleName = resources.GetString("tvwRuleColors.AccessibleName");
            this.tvwRuleColors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tvwRuleColors.Anchor")));
            this.tvwRuleColors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tvwRuleColors.BackgroundImage")));
            this.tvwRuleColors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvwRuleColors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tvwRuleColors.Dock")));
            this.tvwRuleColors.Enabled = ((bool)(resources.GetObject("tvwRuleColors.Enabled")));
            this.errorProvider1.SetError(this.tvwRuleColors, resources.GetString("tvwRuleColors.Error"));
            this.tvwRuleColors.Font = ((System.Drawing.Font)(resources.GetObject("tvwRuleColors.Font")));
            this.errorProvider1.SetIconAlignment(this.tvwRuleColors, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tvwRuleColors.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tvwRuleColors, ((int)(resources.GetObject("tvwRuleColors.IconPadding"))));
            this.tvwRuleColors.ImageIndex = ((int)(resources.GetObject("tvwRuleColors.ImageIndex")));
            this.tvwRuleColors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tvwRuleColors.ImeMode")));
            this.tvwRuleColors.Indent = ((int)(resources.GetObject("tvwRuleColors.Indent")));
            this.tvwRuleColors.ItemHeight = ((int)(resources.GetObject("tvwRuleColors.ItemHeight")));
            this.tvwRuleColors.Location = ((System.Drawing.Point)(resources.GetObject("tvwRuleColors.Location")));
            this.tvwRuleColors.Name = "tvwRuleColors";
            this.tvwRuleColors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tvwRuleColors.RightToLeft")));
            this.tvwRuleColors.SelectedImageIndex = ((int)(resources.GetObject("tvwRuleColors.SelectedImageIndex")));
            this.tvwRuleColors.Size = ((System.Drawing.Size)(resources.GetObject("tvwRuleColors.Size")));
            this.tvwRuleColors.TabIndex = ((int)(resources.GetObject("tvwRuleColors.TabIndex")));
            this.tvwRuleColors.Text = resources.GetString("tvwRuleColors.Text");
            this.tvwRuleColors.Visible = ((bool)(resources.GetObject("tvwRuleColors.Visible")));
            this.tvwRuleColors.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwRuleColors_MouseDown);
            // 
            // lstboxRuleColors
            // 
            this.lstboxRuleColors.AccessibleDescription = resources.GetString("lstboxRuleColors.AccessibleDescription");
            this.lstboxRuleColors.AccessibleName = resources.GetString("lstboxRuleColors.AccessibleName");
            this.lstboxRuleColors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lstboxRuleColors.Anchor")));
            this.lstboxRuleColors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lstboxRuleColors.BackgroundImage")));
            this.lstboxRuleColors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstboxRuleColors.ColumnWidth = ((int)(resources.GetObject("lstboxRuleColors.ColumnWidth")));
            this.lstboxRuleColors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lstboxRuleColors.Dock")));
            this.lstboxRuleColors.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstboxRuleColors.Enabled = ((bool)(resources.GetObject("lstboxRuleColors.Enabled")));
            this.errorProvider1.SetError(this.lstboxRuleColors, resources.GetString("lstboxRuleColors.Error"));
            this.lstboxRuleColors.Font = ((System.Drawing.Font)(resources.GetObject("lstboxRuleColors.Font")));
            this.lstboxRuleColors.HorizontalExtent = ((int)(resources.GetObject("lstboxRuleColors.HorizontalExtent")));
            this.lstboxRuleColors.HorizontalScrollbar = ((bool)(resources.GetObject("lstboxRuleColors.HorizontalScrollbar")));
            this.errorProvider1.SetIconAlignment(this.lstboxRuleColors, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lstboxRuleColors.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lstboxRuleColors, ((int)(resources.GetObject("lstboxRuleColors.IconPadding"))));
            this.lstboxRuleColors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lstboxRuleColors.ImeMode")));
            this.lstboxRuleColors.IntegralHeight = ((bool)(resources.GetObject("lstboxRuleColors.IntegralHeight")));
            this.lstboxRuleColors.ItemHeight = ((int)(resources.GetObject("lstboxRuleColors.ItemHeight")));
            this.lstboxRuleColors.Location = ((System.Drawing.Point)(resources.GetObject("lstboxRuleColors.Location")));
            this.lstboxRuleColors.Name = "lstboxRuleColors";
            this.lstboxRuleColors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lstboxRuleColors.RightToLeft")));
            this.lstboxRuleColors.ScrollAlwaysVisible = ((bool)(resources.GetObject("lstboxRuleColors.ScrollAlwaysVisible")));
            this.lstboxRuleColors.Size = ((System.Drawing.Size)(resources.GetObject("lstboxRuleColors.Size")));
            this.lstboxRuleColors.TabIndex = ((int)(resources.GetObject("lstboxRuleColors.TabIndex")));
            this.lstboxRuleColors.Visible = ((bool)(resources.GetObject("lstboxRuleColors.Visible")));
            this.lstboxRuleColors.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstboxRuleColors_MouseDown);
            this.lstboxRuleColors.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstboxRuleColors_DrawItem);
            // 
            // clrpatchRuleSet
            // 
            this.clrpatchRuleSet.AccessibleDescription = resources.GetString("clrpatchRuleSet.AccessibleDescription");
            this.clrpatchRuleSet.AccessibleName = resources.GetString("clrpatchRuleSet.AccessibleName");
            this.clrpatchRuleSet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("clrpatchRuleSet.Anchor")));
            this.clrpatchRuleSet.AutoScroll = ((bool)(resources.GetObject("clrpatchRuleSet.AutoScroll")));
            this.clrpatchRuleSet.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("clrpatchRuleSet.AutoScrollMargin")));
            this.clrpatchRuleSet.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("clrpatchRuleSet.AutoScrollMinSize")));
            this.clrpatchRuleSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("clrpatchRuleSet.BackgroundImage")));
            this.clrpatchRuleSet.Color = System.Drawing.Color.White;
            this.clrpatchRuleSet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("clrpatchRuleSet.Dock")));
            this.clrpatchRuleSet.Enabled = ((bool)(resources.GetObject("clrpatchRuleSet.Enabled")));
            this.errorProvider1.SetError(this.clrpatchRuleSet, resources.GetString("clrpatchRuleSet.Error"));
            this.clrpatchRuleSet.Font = ((System.Drawing.Font)(resources.GetObject("clrpatchRuleSet.Font")));
            this.errorProvider1.SetIconAlignment(this.clrpatchRuleSet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("clrpatchRuleSet.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.clrpatchRuleSet, ((int)(resources.GetObject("clrpatchRuleSet.IconPadding"))));
            this.clrpatchRuleSet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("clrpatchRuleSet.ImeMode")));
            this.clrpatchRuleSet.Location = ((System.Drawing.Point)(resources.GetObject("clrpatchRuleSet.Location")));
            this.clrpatchRuleSet.Name = "clrpatchRuleSet";
            this.clrpatchRuleSet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("clrpatchRuleSet.RightToLeft")));
            this.clrpatchRuleSet.Size = ((System.Drawing.Size)(resources.GetObject("clrpatchRuleSet.Size")));
            this.clrpatchRuleSet.TabIndex = ((int)(resources.GetObject("clrpatchRuleSet.TabIndex")));
            this.clrpatchRuleSet.Visible = ((bool)(resources.GetObject("clrpatchRuleSet.Visible")));
            this.clrpatchRuleSet.ColorChanged += new System.EventHandler(this.clrpatchRuleSet_ColorChanged);
            // 
            // lblRuleSetColor
            // 
            this.lblRuleSetColor.AccessibleDescription = resources.GetString("lblRuleSetColor.AccessibleDescription");
            this.lblRuleSetColor.AccessibleName = resources.GetString("lblRuleSetColor.AccessibleName");
            this.lblRuleSetColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRuleSetColor.Anchor")));
            this.lblRuleSetColor.AutoSize = ((bool)(resources.GetObject("lblRuleSetColor.AutoSize")));
            this.lblRuleSetColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRuleSetColor.Dock")));
            this.lblRuleSetColor.Enabled = ((bool)(resources.GetObject("lblRuleSetColor.Enabled")));
            this.errorProvider1.SetError(this.lblRuleSetColor, resources.GetString("lblRuleSetColor.Error"));
            this.lblRuleSetColor.Font = ((System.Drawing.Font)(resources.GetObject("lblRuleSetColor.Font")));
            this.errorProvider1.SetIconAlignment(this.lblRuleSetColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRuleSetColor.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblRuleSetColor, ((int)(resources.GetObject("lblRuleSetColor.IconPadding"))));
            this.lblRuleSetColor.Image = ((System.Drawing.Image)(resources.GetObject("lblRuleSetColor.Image")));
            this.lblRuleSetColor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRuleSetColor.ImageAlign")));
            this.lblRuleSetColor.ImageIndex = ((int)(resources.GetObject("lblRuleSetColor.ImageIndex")));
            this.lblRuleSetColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRuleSetColor.ImeMode")));
            this.lblRuleSetColor.Location = ((System.Drawing.Point)(resources.GetObject("lblRuleSetColor.Location")));
            this.lblRuleSetColor.Name = "lblRuleSetColor";
            this.lblRuleSetColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRuleSetColor.RightToLeft")));
            this.lblRuleSetColor.Size = ((System.Drawing.Size)(resources.GetObject("lblRuleSetColor.Size")));
            this.lblRuleSetColor.TabIndex = ((int)(resources.GetObject("lblRuleSetColor.TabIndex")));
            this.lblRuleSetColor.Text = resources.GetString("lblRuleSetColor.Text");
            this.lblRuleSetColor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRuleSetColor.TextAlign")));
            this.lblRuleSetColor.Visible = ((bool)(resources.GetObject("lblRuleSetColor.Visible")));
            // 
            // tabpageLicense
            // 
            this.tabpageLicense.AccessibleDescription = resources.GetString("tabpageLicense.AccessibleDescription");
            this.tabpageLicense.AccessibleName = resources.GetString("tabpageLicense.AccessibleName");
            this.tabpageLicense.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabpageLicense.Anchor")));
            this.tabpageLicense.AutoScroll = ((bool)(resources.GetObject("tabpageLicense.AutoScroll")));
            this.tabpageLicense.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabpageLicense.AutoScrollMargin")));
            this.tabpageLicense.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabpageLicense.AutoScrollMinSize")));
            this.tabpageLicense.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabpageLicense.BackgroundImage")));
            this.tabpageLicense.Controls.Add(this.lblExpirationDate);
            this.tabpageLicense.Controls.Add(this.lnkAdditonalPackage);
            this.tabpageLicense.Controls.Add(this.lnkRefreshRegisteredProductsList);
            this.tabpageLicense.Controls.Add(this.lblRegisteredProducts);
            this.tabpageLicense.Controls.Add(this.lstboxRegisteredProducts);
            this.tabpageLicense.Controls.Add(this.txtKey);
            this.tabpageLicense.Controls.Add(this.lblKey);
            this.tabpageLicense.Controls.Add(this.lnkActivateProducts);
            this.tabpageLicense.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabpageLicense.Dock")));
            this.tabpageLicense.Enabled = ((bool)(resources.GetObject("tabpageLicense.Enabled")));
            this.tabpageLicense.Font = ((System.Drawing.Font)(resources.GetObject("tabpageLicense.Font")));
            this.tabpageLicense.ImageIndex = ((int)(resources.GetObject("tabpageLicense.ImageIndex")));
            this.tabpageLicense.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabpageLicense.ImeMode")));
            this.tabpageLicense.Location = ((System.Drawing.Point)(resources.GetObject("tabpageLicense.Location")));
            this.tabpageLicense.Name = "tabpageLicense";
            this.tabpageLicense.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabpageLicense.RightToLeft")));
            this.tabpageLicense.Size = ((System.Drawing.Size)(resources.GetObject("tabpageLicense.Size")));
            this.tabpageLicense.TabIndex = ((int)(resources.GetObject("tabpageLicense.TabIndex")));
            this.tabpageLicense.Text = resources.GetString("tabpageLicense.Text");
            this.tabpageLicense.ToolTipText = resources.GetString("tabpageLicense.ToolTipText");
            this.tabpageLicense.Visible = ((bool)(resources.GetObject("tabpageLicense.Visible")));
            // 
            // lblExpirationDate
            // 
            this.lblExpirationDate.AccessibleDescription = resources.GetString("lblExpirationDate.AccessibleDescription");
            this.lblExpirationDate.AccessibleName = resources.GetString("lblExpirationDate.AccessibleName");
            this.lblExpirationDate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblExpirationDate.Anchor")));
            this.lblExpirationDate.AutoSize = ((bool)(resources.GetObject("lblExpirationDate.AutoSize")));
            this.lblExpirationDate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblExpirationDate.Dock")));
            this.lblExpirationDate.Enabled = ((bool)(resources.GetObject("lblExpirationDate.Enabled")));
            this.errorProvider1.SetError(this.lblExpirationDate, resources.GetString("lblExpirationDate.Error"));
            this.lblExpirationDate.Font = ((System.Drawing.Font)(resources.GetObject("lblExpirationDate.Font")));
            this.errorProvider1.SetIconAlignment(this.lblExpirationDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblExpirationDate.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblExpirationDate, ((int)(resources.GetObject("lblExpirationDate.IconPadding"))));
            this.lblExpirationDate.Image = ((System.Drawing.Image)(resources.GetObject("lblExpirationDate.Image")));
            this.lblExpirationDate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExpirationDate.ImageAlign")));
            this.lblExpirationDate.ImageIndex = ((int)(resources.GetObject("lblExpirationDate.ImageIndex")));
            this.lblExpirationDate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblExpirationDate.ImeMode")));
            this.lblExpirationDate.Location = ((System.Drawing.Point)(resources.GetObject("lblExpirationDate.Location")));
            this.lblExpirationDate.Name = "lblExpirationDate";
            this.lblExpirationDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblExpirationDate.RightToLeft")));
            this.lblExpirationDate.Size = ((System.Drawing.Size)(resources.GetObject("lblExpirationDate.Size")));
            this.lblExpirationDate.TabIndex = ((int)(resources.GetObject("lblExpirationDate.TabIndex")));
            this.lblExpirationDate.Text = resources.GetString("lblExpirationDate.Text");
            this.lblExpirationDate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExpirationDate.TextAlign")));
            this.lblExpirationDate.Visible = ((bool)(resources.GetObject("lblExpirationDate.Visible")));
            // 
            // lnkAdditonalPackage
            // 
            this.lnkAdditonalPackage.AccessibleDescription = resources.GetString("lnkAdditonalPackage.AccessibleDescription");
            this.lnkAdditonalPackage.AccessibleName = resources.GetString("lnkAdditonalPackage.AccessibleName");
            this.lnkAdditonalPackage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkAdditonalPackage.Anchor")));
            this.lnkAdditonalPackage.AutoSize = ((bool)(resources.GetObject("lnkAdditonalPackage.AutoSize")));
            this.lnkAdditonalPackage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkAdditonalPackage.Dock")));
            this.lnkAdditonalPackage.Enabled = ((bool)(resources.GetObject("lnkAdditonalPackage.Enabled")));
            this.errorProvider1.SetError(this.lnkAdditonalPackage, resources.GetString("lnkAdditonalPackage.Error"));
            this.lnkAdditonalPackage.Font = ((System.Drawing.Font)(resources.GetObject("lnkAdditonalPackage.Font")));
            this.errorProvider1.SetIconAlignment(this.lnkAdditonalPackage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lnkAdditonalPackage.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lnkAdditonalPackage, ((int)(resources.GetObject("lnkAdditonalPackage.IconPadding"))));
            this.lnkAdditonalPackage.Image = ((System.Drawing.Image)(resources.GetObject("lnkAdditonalPackage.Image")));
            this.lnkAdditonalPackage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkAdditonalPackage.ImageAlign")));
            this.lnkAdditonalPackage.ImageIndex = ((int)(resources.GetObject("lnkAdditonalPackage.ImageIndex")));
            this.lnkAdditonalPackage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkAdditonalPackage.ImeMode")));
            this.lnkAdditonalPackage.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkAdditonalPackage.LinkArea")));
            this.lnkAdditonalPackage.Location = ((System.Drawing.Point)(resources.GetObject("lnkAdditonalPackage.Location")));
            this.lnkAdditonalPackage.Name = "lnkAdditonalPackage";
            this.lnkAdditonalPackage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkAdditonalPackage.RightToLeft")));
            this.lnkAdditonalPackage.Size = ((System.Drawing.Size)(resources.GetObject("lnkAdditonalPackage.Size")));
            this.lnkAdditonalPackage.TabIndex = ((int)(resources.GetObject("lnkAdditonalPackage.TabIndex")));
            this.lnkAdditonalPackage.TabStop = true;
            this.lnkAdditonalPackage.Text = resources.GetString("lnkAdditonalPackage.Text");
            this.lnkAdditonalPackage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkAdditonalPackage.TextAlign")));
            this.lnkAdditonalPackage.Visible = ((bool)(resources.GetObject("lnkAdditonalPackage.Visible")));
            this.lnkAdditonalPackage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAdditonalPackage_LinkClicked);
            // 
            // lnkRefreshRegisteredProductsList
            // 
            this.lnkRefreshRegisteredProductsList.AccessibleDescription = resources.GetString("lnkRefreshRegisteredProductsList.AccessibleDescription");
            this.lnkRefreshRegisteredProductsList.AccessibleName = resources.GetString("lnkRefreshRegisteredProductsList.AccessibleName");
            this.lnkRefreshRegisteredProductsList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkRefreshRegisteredProductsList.Anchor")));
            this.lnkRefreshRegisteredProductsList.AutoSize = ((bool)(resources.GetObject("lnkRefreshRegisteredProductsList.AutoSize")));
            this.lnkRefreshRegisteredProductsList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkRefreshRegisteredProductsList.Dock")));
            this.lnkRefreshRegisteredProductsList.Enabled = ((bool)(resources.GetObject("lnkRefreshRegisteredProductsList.Enabled")));
            this.errorProvider1.SetError(this.lnkRefreshRegisteredProductsList, resources.GetString("lnkRefreshRegisteredProductsList.Error"));
            this.lnkRefreshRegisteredProductsList.Font = ((System.Drawing.Font)(resources.GetObject("lnkRefreshRegisteredProductsList.Font")));
            this.errorProvider1.SetIconAlignment(this.lnkRefreshRegisteredProductsList, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lnkRefreshRegisteredProductsList.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lnkRefreshRegisteredProductsList, ((int)(resources.GetObject("lnkRefreshRegisteredProductsList.IconPadding"))));
            this.lnkRefreshRegisteredProductsList.Image = ((System.Drawing.Image)(resources.GetObject("lnkRefreshRegisteredProductsList.Image")));
            this.lnkRefreshRegisteredProductsList.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkRefreshRegisteredProductsList.ImageAlign")));
            this.lnkRefreshRegisteredProductsList.ImageIndex = ((int)(resources.GetObject("lnkRefreshRegisteredProductsList.ImageIndex")));
            this.lnkRefreshRegisteredProductsList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkRefreshRegisteredProductsList.ImeMode")));
            this.lnkRefreshRegisteredProductsList.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkRefreshRegisteredProductsList.LinkArea")));
            this.lnkRefreshRegisteredProductsList.Location = ((System.Drawing.Point)(resources.GetObject("lnkRefreshRegisteredProductsList.Location")));
            this.lnkRefreshRegisteredProductsList.Name = "lnkRefreshRegisteredProductsList";
            this.lnkRefreshRegisteredProductsList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkRefreshRegisteredProductsList.RightToLeft")));
            this.lnkRefreshRegisteredProductsList.Size = ((System.Drawing.Size)(resources.GetObject("lnkRefreshRegisteredProductsList.Size")));
            this.lnkRefreshRegisteredProductsList.TabIndex = ((int)(resources.GetObject("lnkRefreshRegisteredProductsList.TabIndex")));
            this.lnkRefreshRegisteredProductsList.TabStop = true;
            this.lnkRefreshRegisteredProductsList.Text = resources.GetString("lnkRefreshRegisteredProductsList.Text");
            this.lnkRefreshRegisteredProductsList.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkRefreshRegisteredProductsList.TextAlign")));
            this.lnkRefreshRegisteredProductsList.Visible = ((bool)(resources.GetObject("lnkRefreshRegisteredProductsList.Visible")));
            this.lnkRefreshRegisteredProductsList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRefreshRegisteredProductsList_LinkClicked);
            // 
            // lblRegisteredProducts
            // 
            this.lblRegisteredProducts.AccessibleDescription = resources.GetString("lblRegisteredProducts.AccessibleDescription");
            this.lblRegisteredProducts.AccessibleName = resources.GetString("lblRegisteredProducts.AccessibleName");
            this.lblRegisteredProducts.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRegisteredProducts.Anchor")));
            this.lblRegisteredProducts.AutoSize = ((bool)(resources.GetObject("lblRegisteredProducts.AutoSize")));
            this.lblRegisteredProducts.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRegisteredProducts.Dock")));
            this.lblRegisteredProducts.Enabled = ((bool)(resources.GetObject("lblRegisteredProducts.Enabled")));
            this.errorProvider1.SetError(this.lblRegisteredProducts, resources.GetString("lblRegisteredProducts.Error"));
            this.lblRegisteredProducts.Font = ((System.Drawing.Font)(resources.GetObject("lblRegisteredProducts.Font")));
            this.errorProvider1.SetIconAlignment(this.lblRegisteredProducts, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRegisteredProducts.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblRegisteredProducts, ((int)(resources.GetObject("lblRegisteredProducts.IconPadding"))));
            this.lblRegisteredProducts.Image = ((System.Drawing.Image)(resources.GetObject("lblRegisteredProducts.Image")));
            this.lblRegisteredProducts.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRegisteredProducts.ImageAlign")));
            this.lblRegisteredProducts.ImageIndex = ((int)(resources.GetObject("lblRegisteredProducts.ImageIndex")));
            this.lblRegisteredProducts.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRegisteredProducts.ImeMode")));
            this.lblRegisteredProducts.Location = ((System.Drawing.Point)(resources.GetObject("lblRegisteredProducts.Location")));
            this.lblRegisteredProducts.Name = "lblRegisteredProducts";
            this.lblRegisteredProducts.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRegisteredProducts.RightToLeft")));
            this.lblRegisteredProducts.Size = ((System.Drawing.Size)(resources.GetObject("lblRegisteredProducts.Size")));
            this.lblRegisteredProducts.TabIndex = ((int)(resources.GetObject("lblRegisteredProducts.TabIndex")));
            this.lblRegisteredProducts.Text = resources.GetString("lblRegisteredProducts.Text");
            this.lblRegisteredProducts.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRegisteredProducts.TextAlign")));
            this.lblRegisteredProducts.Visible = ((bool)(resources.GetObject("lblRegisteredProducts.Visible")));
            // 
            // lstboxRegisteredProducts
            // 
            this.lstboxRegisteredProducts.AccessibleDescription = resources.GetString("lstboxRegisteredProducts.AccessibleDescription");
            this.lstboxRegisteredProducts.AccessibleName = resources.GetString("lstboxRegisteredProducts.AccessibleName");
            this.lstboxRegisteredProducts.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lstboxRegisteredProducts.Anchor")));
            this.lstboxRegisteredProducts.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lstboxRegisteredProducts.BackgroundImage")));
            this.lstboxRegisteredProducts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstboxRegisteredProducts.ColumnWidth = ((int)(resources.GetObject("lstboxRegisteredProducts.ColumnWidth")));
            this.lstboxRegisteredProducts.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lstboxRegisteredProducts.Dock")));
            this.lstboxRegisteredProducts.Enabled = ((bool)(resources.GetObject("lstboxRegisteredProducts.Enabled")));
            this.errorProvider1.SetError(this.lstboxRegisteredProducts, resources.GetString("lstboxRegisteredProducts.Error"));
            this.lstboxRegisteredProducts.Font = ((System.Drawing.Font)(resources.GetObject("lstboxRegisteredProducts.Font")));
            this.lstboxRegisteredProducts.HorizontalExtent = ((int)(resources.GetObject("lstboxRegisteredProducts.HorizontalExtent")));
            this.lstboxRegisteredProducts.HorizontalScrollbar = ((bool)(resources.GetObject("lstboxRegisteredProducts.HorizontalScrollbar")));
            this.errorProvider1.SetIconAlignment(this.lstboxRegisteredProducts, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lstboxRegisteredProducts.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lstboxRegisteredProducts, ((int)(resources.GetObject("lstboxRegisteredProducts.IconPadding"))));
            this.lstboxRegisteredProducts.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lstboxRegisteredProducts.ImeMode")));
            this.lstboxRegisteredProducts.IntegralHeight = ((bool)(resources.GetObject("lstboxRegisteredProducts.IntegralHeight")));
            this.lstboxRegisteredProducts.ItemHeight = ((int)(resources.GetObject("lstboxRegisteredProducts.ItemHeight")));
            this.lstboxRegisteredProducts.Location = ((System.Drawing.Point)(resources.GetObject("lstboxRegisteredProducts.Location")));
            this.lstboxRegisteredProducts.Name = "lstboxRegisteredProducts";
            this.lstboxRegisteredProducts.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lstboxRegisteredProducts.RightToLeft")));
            this.lstboxRegisteredProducts.ScrollAlwaysVisible = ((bool)(resources.GetObject("lstboxRegisteredProducts.ScrollAlwaysVisible")));
            this.lstboxRegisteredProducts.Size = ((System.Drawing.Size)(resources.GetObject("lstboxRegisteredProducts.Size")));
            this.lstboxRegisteredProducts.TabIndex = ((int)(resources.GetObject("lstboxRegisteredProducts.TabIndex")));
            this.lstboxRegisteredProducts.Visible = ((bool)(resources.GetObject("lstboxRegisteredProducts.Visible")));
            // 
            // txtKey
            // 
            this.txtKey.AccessibleDescription = resources.GetString("txtKey.AccessibleDescription");
            this.txtKey.AccessibleName = resources.GetString("txtKey.AccessibleName");
            this.txtKey.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtKey.Anchor")));
            this.txtKey.AutoSize = ((bool)(resources.GetObject("txtKey.AutoSize")));
            this.txtKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtKey.BackgroundImage")));
            this.txtKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtKey.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtKey.Dock")));
            this.txtKey.Enabled = ((bool)(resources.GetObject("txtKey.Enabled")));
            this.errorProvider1.SetError(this.txtKey, resources.GetString("txtKey.Error"));
            this.txtKey.Font = ((System.Drawing.Font)(resources.GetObject("txtKey.Font")));
            this.errorProvider1.SetIconAlignment(this.txtKey, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtKey.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtKey, ((int)(resources.GetObject("txtKey.IconPadding"))));
            this.txtKey.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtKey.ImeMode")));
            this.txtKey.Location = ((System.Drawing.Point)(resources.GetObject("txtKey.Location")));
            this.txtKey.MaxLength = ((int)(resources.GetObject("txtKey.MaxLength")));
            this.txtKey.Multiline = ((bool)(resources.GetObject("txtKey.Multiline")));
            this.txtKey.Name = "txtKey";
            this.txtKey.PasswordChar = ((char)(resources.GetObject("txtKey.PasswordChar")));
            this.txtKey.ReadOnly = true;
            this.txtKey.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtKey.RightToLeft")));
            this.txtKey.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtKey.ScrollBars")));
            this.txtKey.Size = ((System.Drawing.Size)(resources.GetObject("txtKey.Size")));
            this.txtKey.TabIndex = ((int)(resources.GetObject("txtKey.TabIndex")));
            this.txtKey.Text = resources.GetString("txtKey.Text");
            this.txtKey.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtKey.TextAlign")));
            this.txtKey.Visible = ((bool)(resources.GetObject("txtKey.Visible")));
            this.txtKey.WordWrap = ((bool)(resources.GetObject("txtKey.WordWrap")));
            // 
            // lblKey
            // 
            this.lblKey.AccessibleDescription = resources.GetString("lblKey.AccessibleDescription");
            this.lblKey.AccessibleName = resources.GetString("lblKey.AccessibleName");
            this.lblKey.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblKey.Anchor")));
            this.lblKey.AutoSize = ((bool)(resources.GetObject("lblKey.AutoSize")));
            this.lblKey.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblKey.Dock")));
            this.lblKey.Enabled = ((bool)(resources.GetObject("lblKey.Enabled")));
            this.errorProvider1.SetError(this.lblKey, resources.GetString("lblKey.Error"));
            this.lblKey.Font = ((System.Drawing.Font)(resources.GetObject("lblKey.Font")));
            this.errorProvider1.SetIconAlignment(this.lblKey, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblKey.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblKey, ((int)(resources.GetObject("lblKey.IconPadding"))));
            this.lblKey.Image = ((System.Drawing.Image)(resources.GetObject("lblKey.Image")));
            this.lblKey.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblKey.ImageAlign")));
            this.lblKey.ImageIndex = ((int)(resources.GetObject("lblKey.ImageIndex")));
            this.lblKey.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblKey.ImeMode")));
            this.lblKey.Location = ((System.Drawing.Point)(resources.GetObject("lblKey.Location")));
            this.lblKey.Name = "lblKey";
            this.lblKey.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblKey.RightToLeft")));
            this.lblKey.Size = ((System.Drawing.Size)(resources.GetObject("lblKey.Size")));
            this.lblKey.TabIndex = ((int)(resources.GetObject("lblKey.TabIndex")));
            this.lblKey.Tag = "";
            this.lblKey.Text = resources.GetString("lblKey.Text");
            this.lblKey.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblKey.TextAlign")));
            this.lblKey.Visible = ((bool)(resources.GetObject("lblKey.Visible")));
            // 
            // lnkActivateProducts
            // 
            this.lnkActivateProducts.AccessibleDescription = resources.GetString("lnkActivateProducts.AccessibleDescription");
            this.lnkActivateProducts.AccessibleName = resources.GetString("lnkActivateProducts.AccessibleName");
            this.lnkActivateProducts.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkActivateProducts.Anchor")));
            this.lnkActivateProducts.AutoSize = ((bool)(resources.GetObject("lnkActivateProducts.AutoSize")));
            this.lnkActivateProducts.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkActivateProducts.Dock")));
            this.lnkActivateProducts.Enabled = ((bool)(resources.GetObject("lnkActivateProducts.Enabled")));
            this.errorProvider1.SetError(this.lnkActivateProducts, resources.GetString("lnkActivateProducts.Error"));
            this.lnkActivateProducts.Font = ((System.Drawing.Font)(resources.GetObject("lnkActivateProducts.Font")));
            this.errorProvider1.SetIconAlignment(this.lnkActivateProducts, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lnkActivateProducts.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lnkActivateProducts, ((int)(resources.GetObject("lnkActivateProducts.IconPadding"))));
            this.lnkActivateProducts.Image = ((System.Drawing.Image)(resources.GetObject("lnkActivateProducts.Image")));
            this.lnkActivateProducts.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkActivateProducts.ImageAlign")));
            this.lnkActivateProducts.ImageIndex = ((int)(resources.GetObject("lnkActivateProducts.ImageIndex")));
            this.lnkActivateProducts.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkActivateProducts.ImeMode")));
            this.lnkActivateProducts.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkActivateProducts.LinkArea")));
            this.lnkActivateProducts.Location = ((System.Drawing.Point)(resources.GetObject("lnkActivateProducts.Location")));
            this.lnkActivateProducts.Name = "lnkActivateProducts";
            this.lnkActivateProducts.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkActivateProducts.RightToLeft")));
            this.lnkActivateProducts.Size = ((System.Drawing.Size)(resources.GetObject("lnkActivateProducts.Size")));
            this.lnkActivateProducts.TabIndex = ((int)(resources.GetObject("lnkActivateProducts.TabIndex")));
            this.lnkActivateProducts.TabStop = true;
            this.lnkActivateProducts.Text = resources.GetString("lnkActivateProducts.Text");
            this.lnkActivateProducts.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkActivateProducts.TextAlign")));
            this.lnkActivateProducts.Visible = ((bool)(resources.GetObject("lnkActivateProducts.Visible")));
            this.lnkActivateProducts.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkActivateProducts_LinkClicked);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider1.Icon")));
            // 
            // ViewConfigurations
            // 
            this.AcceptButton = this.btnOk;
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.btnCancel;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "ViewConfigurations";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.tabControl1.ResumeLayout(false);
            this.tabpageGeneral.ResumeLayout(false);
            this.grpLanguage.ResumeLayout(false);
            this.grpTooltip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudTooltipPopupDelay)).EndInit();
            this.grpDictionary.ResumeLayout(false);
            this.grpWordAddIn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudAutoBackupInterval)).EndInit();
            this.tabpageUpdate.ResumeLayout(false);
            this.grpUpdate.ResumeLayout(false);
            this.tabpageConnection.ResumeLayout(false);
            this.tabpageRuleColors.ResumeLayout(false);
            this.tabpageLicense.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
