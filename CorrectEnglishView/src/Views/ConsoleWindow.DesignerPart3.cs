/*
 * Lays out the ruler panel, the text toolbar and its edit and file menus, taking most property
 * values from the form's resources.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Web.Services.Protocols;
using System.Windows.Forms;

using Microsoft.JScript;
using Microsoft.Vsa;

using log4net;

using TXTextControl;

#pragma warning disable 1591

namespace VelteVel.Views
{
    public partial class ConsoleWindow : Form
    {
        /// <summary>
        /// Setting a menu item's Index moves it within its menu, so each Index is kept equal to the
        /// item's place in its AddRange array.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConsoleWindow));
            this.panelRulerBar.AutoScroll = ((bool)(resources.GetObject("panelRulerBar.AutoScroll")));
            this.panelRulerBar.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelRulerBar.AutoScrollMargin")));
            this.panelRulerBar.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelRulerBar.AutoScrollMinSize")));
            this.panelRulerBar.BackColor = System.Drawing.SystemColors.Control;
            this.panelRulerBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelRulerBar.BackgroundImage")));
            this.panelRulerBar.Controls.Add(this.rulerBar1);
            this.panelRulerBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelRulerBar.Dock")));
            this.panelRulerBar.Enabled = ((bool)(resources.GetObject("panelRulerBar.Enabled")));
            this.panelRulerBar.Font = ((System.Drawing.Font)(resources.GetObject("panelRulerBar.Font")));
            this.panelRulerBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelRulerBar.ImeMode")));
            this.panelRulerBar.Location = ((System.Drawing.Point)(resources.GetObject("panelRulerBar.Location")));
            this.panelRulerBar.Name = "panelRulerBar";
            this.panelRulerBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelRulerBar.RightToLeft")));
            this.panelRulerBar.Size = ((System.Drawing.Size)(resources.GetObject("panelRulerBar.Size")));
            this.panelRulerBar.TabIndex = ((int)(resources.GetObject("panelRulerBar.TabIndex")));
            this.panelRulerBar.Text = resources.GetString("panelRulerBar.Text");
            this.panelRulerBar.Visible = ((bool)(resources.GetObject("panelRulerBar.Visible")));
            this.rulerBar1.AccessibleDescription = resources.GetString("rulerBar1.AccessibleDescription");
            this.rulerBar1.AccessibleName = resources.GetString("rulerBar1.AccessibleName");
            this.rulerBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rulerBar1.Anchor")));
            this.rulerBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rulerBar1.BackgroundImage")));
            this.rulerBar1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rulerBar1.Dock")));
            this.rulerBar1.Enabled = ((bool)(resources.GetObject("rulerBar1.Enabled")));
            this.rulerBar1.Font = ((System.Drawing.Font)(resources.GetObject("rulerBar1.Font")));
            this.rulerBar1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rulerBar1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rulerBar1.ImeMode")));
            this.rulerBar1.Location = ((System.Drawing.Point)(resources.GetObject("rulerBar1.Location")));
            this.rulerBar1.Name = "rulerBar1";
            this.rulerBar1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rulerBar1.RightToLeft")));
            this.rulerBar1.Size = ((System.Drawing.Size)(resources.GetObject("rulerBar1.Size")));
            this.rulerBar1.TabIndex = ((int)(resources.GetObject("rulerBar1.TabIndex")));
            this.rulerBar1.Text = resources.GetString("rulerBar1.Text");
            this.rulerBar1.Visible = ((bool)(resources.GetObject("rulerBar1.Visible")));
            this.panelTextToolbar.AccessibleDescription = resources.GetString("panelTextToolbar.AccessibleDescription");
            this.panelTextToolbar.AccessibleName = resources.GetString("panelTextToolbar.AccessibleName");
            this.panelTextToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelTextToolbar.Anchor")));
            this.panelTextToolbar.AutoScroll = ((bool)(resources.GetObject("panelTextToolbar.AutoScroll")));
            this.panelTextToolbar.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelTextToolbar.AutoScrollMargin")));
            this.panelTextToolbar.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelTextToolbar.AutoScrollMinSize")));
            this.panelTextToolbar.BackColor = System.Drawing.Color.White;
            this.panelTextToolbar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTextToolbar.BackgroundImage")));
            this.panelTextToolbar.Controls.Add(this.btnFind);
            this.panelTextToolbar.Controls.Add(this.btnReplace);
            this.panelTextToolbar.Controls.Add(this.btnUpdateAvailable);
            this.panelTextToolbar.Controls.Add(this.btnAutoSave);
            this.panelTextToolbar.Controls.Add(this.btnHideInformation);
            this.panelTextToolbar.Controls.Add(this.btnServiceOptions);
            this.panelTextToolbar.Controls.Add(this.cboZoom);
            this.panelTextToolbar.Controls.Add(this.ceMenuEdit);
            this.panelTextToolbar.Controls.Add(this.ceMenuFile);
            this.panelTextToolbar.Controls.Add(this.cboFontSize);
            this.panelTextToolbar.Controls.Add(this.btnBullets);
            this.panelTextToolbar.Controls.Add(this.btnNumbering);
            this.panelTextToolbar.Controls.Add(this.btnTextJustified);
            this.panelTextToolbar.Controls.Add(this.btnTextRight);
            this.panelTextToolbar.Controls.Add(this.btnTextCentered);
            this.panelTextToolbar.Controls.Add(this.btnTextLeft);
            this.panelTextToolbar.Controls.Add(this.btnFontUnderline);
            this.panelTextToolbar.Controls.Add(this.btnFontItalic);
            this.panelTextToolbar.Controls.Add(this.btnFontBold);
            this.panelTextToolbar.Controls.Add(this.btnFontColor);
            this.panelTextToolbar.Controls.Add(this.clrpatchTextColor);
            this.panelTextToolbar.Controls.Add(this.cboFonts);
            this.panelTextToolbar.Controls.Add(this.lblDocumentType);
            this.panelTextToolbar.Controls.Add(this.lnkRetrieveTaskList);
            this.panelTextToolbar.Controls.Add(this.cboTextStyles);
            this.panelTextToolbar.Controls.Add(this.lblEdit);
            this.panelTextToolbar.Controls.Add(this.lblFile);
            this.panelTextToolbar.Controls.Add(this.cboDocumentType);
            this.panelTextToolbar.Controls.Add(this.btnCheckDocument);
            this.panelTextToolbar.Controls.Add(this.tooltipReference);
            this.panelTextToolbar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelTextToolbar.Dock")));
            this.panelTextToolbar.Enabled = ((bool)(resources.GetObject("panelTextToolbar.Enabled")));
            this.panelTextToolbar.Font = ((System.Drawing.Font)(resources.GetObject("panelTextToolbar.Font")));
            this.panelTextToolbar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelTextToolbar.ImeMode")));
            this.panelTextToolbar.Location = ((System.Drawing.Point)(resources.GetObject("panelTextToolbar.Location")));
            this.panelTextToolbar.Name = "panelTextToolbar";
            this.panelTextToolbar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelTextToolbar.RightToLeft")));
            this.panelTextToolbar.Size = ((System.Drawing.Size)(resources.GetObject("panelTextToolbar.Size")));
            this.panelTextToolbar.TabIndex = ((int)(resources.GetObject("panelTextToolbar.TabIndex")));
            this.panelTextToolbar.Text = resources.GetString("panelTextToolbar.Text");
            this.panelTextToolbar.Visible = ((bool)(resources.GetObject("panelTextToolbar.Visible")));
            this.panelTextToolbar.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTextToolbar_Paint);
            this.btnFind.AccessibleDescription = resources.GetString("btnFind.AccessibleDescription");
            this.btnFind.AccessibleName = resources.GetString("btnFind.AccessibleName");
            this.btnFind.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnFind.Anchor")));
            this.btnFind.AutoScroll = ((bool)(resources.GetObject("btnFind.AutoScroll")));
            this.btnFind.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btnFind.AutoScrollMargin")));
            this.btnFind.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btnFind.AutoScrollMinSize")));
            this.btnFind.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFind.BackgroundImage")));
            this.btnFind.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnFind.Dock")));
            this.btnFind.Enabled = ((bool)(resources.GetObject("btnFind.Enabled")));
            this.btnFind.Font = ((System.Drawing.Font)(resources.GetObject("btnFind.Font")));
            this.btnFind.ImageMask = null;
            this.btnFind.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnFind.ImeMode")));
            this.btnFind.Location = ((System.Drawing.Point)(resources.GetObject("btnFind.Location")));
            this.btnFind.Name = "btnFind";
            this.btnFind.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnFind.RightToLeft")));
            this.btnFind.Size = ((System.Drawing.Size)(resources.GetObject("btnFind.Size")));
            this.btnFind.TabIndex = ((int)(resources.GetObject("btnFind.TabIndex")));
            this.btnFind.Text = resources.GetString("btnFind.Text");
            this.btnFind.Visible = ((bool)(resources.GetObject("btnFind.Visible")));
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click_1);
            this.btnReplace.AccessibleDescription = resources.GetString("btnReplace.AccessibleDescription");
            this.btnReplace.AccessibleName = resources.GetString("btnReplace.AccessibleName");
            this.btnReplace.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnReplace.Anchor")));
            this.btnReplace.AutoScroll = ((bool)(resources.GetObject("btnReplace.AutoScroll")));
            this.btnReplace.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btnReplace.AutoScrollMargin")));
            this.btnReplace.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btnReplace.AutoScrollMinSize")));
            this.btnReplace.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReplace.BackgroundImage")));
            this.btnReplace.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnReplace.Dock")));
            this.btnReplace.Enabled = ((bool)(resources.GetObject("btnReplace.Enabled")));
            this.btnReplace.Font = ((System.Drawing.Font)(resources.GetObject("btnReplace.Font")));
            this.btnReplace.ImageMask = null;
            this.btnReplace.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnReplace.ImeMode")));
            this.btnReplace.Location = ((System.Drawing.Point)(resources.GetObject("btnReplace.Location")));
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnReplace.RightToLeft")));
            this.btnReplace.Size = ((System.Drawing.Size)(resources.GetObject("btnReplace.Size")));
            this.btnReplace.TabIndex = ((int)(resources.GetObject("btnReplace.TabIndex")));
            this.btnReplace.Text = resources.GetString("btnReplace.Text");
            this.btnReplace.Visible = ((bool)(resources.GetObject("btnReplace.Visible")));
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            this.btnUpdateAvailable.AccessibleDescription = resources.GetString("btnUpdateAvailable.AccessibleDescription");
            this.btnUpdateAvailable.AccessibleName = resources.GetString("btnUpdateAvailable.AccessibleName");
            this.btnUpdateAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnUpdateAvailable.Anchor")));
            this.btnUpdateAvailable.AutoScroll = ((bool)(resources.GetObject("btnUpdateAvailable.AutoScroll")));
            this.btnUpdateAvailable.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btnUpdateAvailable.AutoScrollMargin")));
            this.btnUpdateAvailable.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btnUpdateAvailable.AutoScrollMinSize")));
            this.btnUpdateAvailable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUpdateAvailable.BackgroundImage")));
            this.btnUpdateAvailable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnUpdateAvailable.Dock")));
            this.btnUpdateAvailable.Enabled = ((bool)(resources.GetObject("btnUpdateAvailable.Enabled")));
            this.btnUpdateAvailable.Font = ((System.Drawing.Font)(resources.GetObject("btnUpdateAvailable.Font")));
            this.btnUpdateAvailable.ImageMask = null;
            this.btnUpdateAvailable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnUpdateAvailable.ImeMode")));
            this.btnUpdateAvailable.Location = ((System.Drawing.Point)(resources.GetObject("btnUpdateAvailable.Location")));
            this.btnUpdateAvailable.Name = "btnUpdateAvailable";
            this.btnUpdateAvailable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnUpdateAvailable.RightToLeft")));
            this.btnUpdateAvailable.Size = ((System.Drawing.Size)(resources.GetObject("btnUpdateAvailable.Size")));
            this.btnUpdateAvailable.TabIndex = ((int)(resources.GetObject("btnUpdateAvailable.TabIndex")));
            this.btnUpdateAvailable.Text = resources.GetString("btnUpdateAvailable.Text");
            this.btnUpdateAvailable.Visible = ((bool)(resources.GetObject("btnUpdateAvailable.Visible")));
            this.btnUpdateAvailable.Click += new System.EventHandler(this.btnUpdateAvailable_Click);
            this.btnAutoSave.AccessibleDescription = resources.GetString("btnAutoSave.AccessibleDescription");
            this.btnAutoSave.AccessibleName = resources.GetString("btnAutoSave.AccessibleName");
            this.btnAutoSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAutoSave.Anchor")));
            this.btnAutoSave.AutoScroll = ((bool)(resources.GetObject("btnAutoSave.AutoScroll")));
            this.btnAutoSave.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btnAutoSave.AutoScrollMargin")));
            this.btnAutoSave.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btnAutoSave.AutoScrollMinSize")));
            this.btnAutoSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAutoSave.BackgroundImage")));
            this.btnAutoSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAutoSave.Dock")));
            this.btnAutoSave.Enabled = ((bool)(resources.GetObject("btnAutoSave.Enabled")));
            this.btnAutoSave.Font = ((System.Drawing.Font)(resources.GetObject("btnAutoSave.Font")));
            this.btnAutoSave.ImageMask = null;
            this.btnAutoSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAutoSave.ImeMode")));
            this.btnAutoSave.Location = ((System.Drawing.Point)(resources.GetObject("btnAutoSave.Location")));
            this.btnAutoSave.Name = "btnAutoSave";
            this.btnAutoSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAutoSave.RightToLeft")));
            this.btnAutoSave.Size = ((System.Drawing.Size)(resources.GetObject("btnAutoSave.Size")));
            this.btnAutoSave.TabIndex = ((int)(resources.GetObject("btnAutoSave.TabIndex")));
            this.btnAutoSave.Text = resources.GetString("btnAutoSave.Text");
            this.btnAutoSave.Visible = ((bool)(resources.GetObject("btnAutoSave.Visible")));
            this.btnAutoSave.Click += new System.EventHandler(this.btnAutoSave_Click);
            this.btnHideInformation.AccessibleDescription = resources.GetString("btnHideInformation.AccessibleDescription");
            this.btnHideInformation.AccessibleName = resources.GetString("btnHideInformation.AccessibleName");
            this.btnHideInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnHideInformation.Anchor")));
            this.btnHideInformation.AutoScroll = ((bool)(resources.GetObject("btnHideInformation.AutoScroll")));
            this.btnHideInformation.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btnHideInformation.AutoScrollMargin")));
            this.btnHideInformation.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btnHideInformation.AutoScrollMinSize")));
            this.btnHideInformation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHideInformation.BackgroundImage")));
            this.btnHideInformation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnHideInformation.Dock")));
            this.btnHideInformation.Enabled = ((bool)(resources.GetObject("btnHideInformation.Enabled")));
            this.btnHideInformation.Font = ((System.Drawing.Font)(resources.GetObject("btnHideInformation.Font")));
            this.btnHideInformation.ImageMask = null;
            this.btnHideInformation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnHideInformation.ImeMode")));
            this.btnHideInformation.Location = ((System.Drawing.Point)(resources.GetObject("btnHideInformation.Location")));
            this.btnHideInformation.Name = "btnHideInformation";
            this.btnHideInformation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnHideInformation.RightToLeft")));
            this.btnHideInformation.Size = ((System.Drawing.Size)(resources.GetObject("btnHideInformation.Size")));
            this.btnHideInformation.TabIndex = ((int)(resources.GetObject("btnHideInformation.TabIndex")));
            this.btnHideInformation.Text = resources.GetString("btnHideInformation.Text");
            this.btnHideInformation.Visible = ((bool)(resources.GetObject("btnHideInformation.Visible")));
            this.btnHideInformation.Click += new System.EventHandler(this.btnHideInformation_Click);
            this.btnServiceOptions.AccessibleDescription = resources.GetString("btnServiceOptions.AccessibleDescription");
            this.btnServiceOptions.AccessibleName = resources.GetString("btnServiceOptions.AccessibleName");
            this.btnServiceOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnServiceOptions.Anchor")));
            this.btnServiceOptions.AutoScroll = ((bool)(resources.GetObject("btnServiceOptions.AutoScroll")));
            this.btnServiceOptions.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btnServiceOptions.AutoScrollMargin")));
            this.btnServiceOptions.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btnServiceOptions.AutoScrollMinSize")));
            this.btnServiceOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnServiceOptions.BackgroundImage")));
            this.btnServiceOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnServiceOptions.Dock")));
            this.btnServiceOptions.Enabled = ((bool)(resources.GetObject("btnServiceOptions.Enabled")));
            this.btnServiceOptions.Font = ((System.Drawing.Font)(resources.GetObject("btnServiceOptions.Font")));
            this.btnServiceOptions.ImageMask = null;
            this.btnServiceOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnServiceOptions.ImeMode")));
            this.btnServiceOptions.Location = ((System.Drawing.Point)(resources.GetObject("btnServiceOptions.Location")));
            this.btnServiceOptions.Name = "btnServiceOptions";
            this.btnServiceOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnServiceOptions.RightToLeft")));
            this.btnServiceOptions.Size = ((System.Drawing.Size)(resources.GetObject("btnServiceOptions.Size")));
            this.btnServiceOptions.TabIndex = ((int)(resources.GetObject("btnServiceOptions.TabIndex")));
            this.btnServiceOptions.Text = resources.GetString("btnServiceOptions.Text");
            this.btnServiceOptions.Visible = ((bool)(resources.GetObject("btnServiceOptions.Visible")));
            this.btnServiceOptions.Click += new System.EventHandler(this.btnServiceOptions_Click);
            this.cboZoom.AccessibleDescription = resources.GetString("cboZoom.AccessibleDescription");
            this.cboZoom.AccessibleName = resources.GetString("cboZoom.AccessibleName");
            this.cboZoom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboZoom.Anchor")));
            this.cboZoom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboZoom.BackgroundImage")));
            this.cboZoom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboZoom.Dock")));
            this.cboZoom.Enabled = ((bool)(resources.GetObject("cboZoom.Enabled")));
            this.cboZoom.Font = ((System.Drawing.Font)(resources.GetObject("cboZoom.Font")));
            this.cboZoom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboZoom.ImeMode")));
            this.cboZoom.IntegralHeight = ((bool)(resources.GetObject("cboZoom.IntegralHeight")));
            this.cboZoom.ItemHeight = ((int)(resources.GetObject("cboZoom.ItemHeight")));
            this.cboZoom.Items.AddRange(new object[] {
                                                         resources.GetString("cboZoom.Items"),
                                                         resources.GetString("cboZoom.Items1"),
                                                         resources.GetString("cboZoom.Items2"),
                                                         resources.GetString("cboZoom.Items3"),
                                                         resources.GetString("cboZoom.Items4"),
                                                         resources.GetString("cboZoom.Items5"),
                                                         resources.GetString("cboZoom.Items6"),
                                                         resources.GetString("cboZoom.Items7"),
                                                         resources.GetString("cboZoom.Items8"),
                                                         resources.GetString("cboZoom.Items9"),
                                                         resources.GetString("cboZoom.Items10")});
            this.cboZoom.Location = ((System.Drawing.Point)(resources.GetObject("cboZoom.Location")));
            this.cboZoom.MaxDropDownItems = ((int)(resources.GetObject("cboZoom.MaxDropDownItems")));
            this.cboZoom.MaxLength = ((int)(resources.GetObject("cboZoom.MaxLength")));
            this.cboZoom.Name = "cboZoom";
            this.cboZoom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboZoom.RightToLeft")));
            this.cboZoom.Size = ((System.Drawing.Size)(resources.GetObject("cboZoom.Size")));
            this.cboZoom.TabIndex = ((int)(resources.GetObject("cboZoom.TabIndex")));
            this.cboZoom.Text = resources.GetString("cboZoom.Text");
            this.cboZoom.Visible = ((bool)(resources.GetObject("cboZoom.Visible")));
            this.cboZoom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboZoom_KeyDown);
            this.cboZoom.SelectedIndexChanged += new System.EventHandler(this.cboZoom_SelectedIndexChanged);
            this.ceMenuEdit.AccessibleDescription = resources.GetString("ceMenuEdit.AccessibleDescription");
            this.ceMenuEdit.AccessibleName = resources.GetString("ceMenuEdit.AccessibleName");
            this.ceMenuEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ceMenuEdit.Anchor")));
            this.ceMenuEdit.AutoScroll = ((bool)(resources.GetObject("ceMenuEdit.AutoScroll")));
            this.ceMenuEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ceMenuEdit.AutoScrollMargin")));
            this.ceMenuEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ceMenuEdit.AutoScrollMinSize")));
            this.ceMenuEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ceMenuEdit.BackgroundImage")));
            this.ceMenuEdit.ContextMenu = this.ctxmnuEdit;
            this.ceMenuEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ceMenuEdit.Dock")));
            this.ceMenuEdit.Enabled = ((bool)(resources.GetObject("ceMenuEdit.Enabled")));
            this.ceMenuEdit.Font = ((System.Drawing.Font)(resources.GetObject("ceMenuEdit.Font")));
            this.ceMenuEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ceMenuEdit.ImeMode")));
            this.ceMenuEdit.Location = ((System.Drawing.Point)(resources.GetObject("ceMenuEdit.Location")));
            this.ceMenuEdit.Name = "ceMenuEdit";
            this.ceMenuEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ceMenuEdit.RightToLeft")));
            this.ceMenuEdit.Size = ((System.Drawing.Size)(resources.GetObject("ceMenuEdit.Size")));
            this.ceMenuEdit.TabIndex = ((int)(resources.GetObject("ceMenuEdit.TabIndex")));
            this.ceMenuEdit.Text = resources.GetString("ceMenuEdit.Text");
            this.ceMenuEdit.Visible = ((bool)(resources.GetObject("ceMenuEdit.Visible")));
            this.ctxmnuEdit.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ctxmnuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                       this.mnuitEdit_Undo,
                                                                                       this.mnuitEdit_Redo,
                                                                                       this.mnuitFile_Sep00,
                                                                                       this.mnuitEdit_Cut,
                                                                                       this.mnuitEdit_Copy,
                                                                                       this.mnuitEdit_Paste});
            this.ctxmnuEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctxmnuEdit.RightToLeft")));
            this.mnuitEdit_Undo.Enabled = ((bool)(resources.GetObject("mnuitEdit_Undo.Enabled")));
            this.mnuitEdit_Undo.Index = 0;
            this.mnuitEdit_Undo.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitEdit_Undo.Shortcut")));
            this.mnuitEdit_Undo.ShowShortcut = ((bool)(resources.GetObject("mnuitEdit_Undo.ShowShortcut")));
            this.mnuitEdit_Undo.Text = resources.GetString("mnuitEdit_Undo.Text");
            this.mnuitEdit_Undo.Visible = ((bool)(resources.GetObject("mnuitEdit_Undo.Visible")));
            this.mnuitEdit_Undo.Click += new System.EventHandler(this.mnuitEdit_Undo_Click);
            this.mnuitEdit_Redo.Enabled = ((bool)(resources.GetObject("mnuitEdit_Redo.Enabled")));
            this.mnuitEdit_Redo.Index = 1;
            this.mnuitEdit_Redo.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitEdit_Redo.Shortcut")));
            this.mnuitEdit_Redo.ShowShortcut = ((bool)(resources.GetObject("mnuitEdit_Redo.ShowShortcut")));
            this.mnuitEdit_Redo.Text = resources.GetString("mnuitEdit_Redo.Text");
            this.mnuitEdit_Redo.Visible = ((bool)(resources.GetObject("mnuitEdit_Redo.Visible")));
            this.mnuitEdit_Redo.Click += new System.EventHandler(this.mnuitEdit_Redo_Click);
            this.mnuitFile_Sep00.Enabled = ((bool)(resources.GetObject("mnuitFile_Sep00.Enabled")));
            this.mnuitFile_Sep00.Index = 2;
            this.mnuitFile_Sep00.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitFile_Sep00.Shortcut")));
            this.mnuitFile_Sep00.ShowShortcut = ((bool)(resources.GetObject("mnuitFile_Sep00.ShowShortcut")));
            this.mnuitFile_Sep00.Text = resources.GetString("mnuitFile_Sep00.Text");
            this.mnuitFile_Sep00.Visible = ((bool)(resources.GetObject("mnuitFile_Sep00.Visible")));
            this.mnuitEdit_Cut.Enabled = ((bool)(resources.GetObject("mnuitEdit_Cut.Enabled")));
            this.mnuitEdit_Cut.Index = 3;
            this.mnuitEdit_Cut.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitEdit_Cut.Shortcut")));
            this.mnuitEdit_Cut.ShowShortcut = ((bool)(resources.GetObject("mnuitEdit_Cut.ShowShortcut")));
            this.mnuitEdit_Cut.Text = resources.GetString("mnuitEdit_Cut.Text");
            this.mnuitEdit_Cut.Visible = ((bool)(resources.GetObject("mnuitEdit_Cut.Visible")));
            this.mnuitEdit_Cut.Click += new System.EventHandler(this.mnuitEdit_Cut_Click);
            this.mnuitEdit_Copy.Enabled = ((bool)(resources.GetObject("mnuitEdit_Copy.Enabled")));
            this.mnuitEdit_Copy.Index = 4;
            this.mnuitEdit_Copy.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitEdit_Copy.Shortcut")));
            this.mnuitEdit_Copy.ShowShortcut = ((bool)(resources.GetObject("mnuitEdit_Copy.ShowShortcut")));
            this.mnuitEdit_Copy.Text = resources.GetString("mnuitEdit_Copy.Text");
            this.mnuitEdit_Copy.Visible = ((bool)(resources.GetObject("mnuitEdit_Copy.Visible")));
            this.mnuitEdit_Copy.Click += new System.EventHandler(this.mnuitEdit_Copy_Click);
            this.mnuitEdit_Paste.Enabled = ((bool)(resources.GetObject("mnuitEdit_Paste.Enabled")));
            this.mnuitEdit_Paste.Index = 5;
            this.mnuitEdit_Paste.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitEdit_Paste.Shortcut")));
            this.mnuitEdit_Paste.ShowShortcut = ((bool)(resources.GetObject("mnuitEdit_Paste.ShowShortcut")));
            this.mnuitEdit_Paste.Text = resources.GetString("mnuitEdit_Paste.Text");
            this.mnuitEdit_Paste.Visible = ((bool)(resources.GetObject("mnuitEdit_Paste.Visible")));
            this.mnuitEdit_Paste.Click += new System.EventHandler(this.mnuitEdit_Paste_Click);
            this.ceMenuFile.AccessibleDescription = resources.GetString("ceMenuFile.AccessibleDescription");
            this.ceMenuFile.AccessibleName = resources.GetString("ceMenuFile.AccessibleName");
            this.ceMenuFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ceMenuFile.Anchor")));
            this.ceMenuFile.AutoScroll = ((bool)(resources.GetObject("ceMenuFile.AutoScroll")));
            this.ceMenuFile.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ceMenuFile.AutoScrollMargin")));
            this.ceMenuFile.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ceMenuFile.AutoScrollMinSize")));
            this.ceMenuFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ceMenuFile.BackgroundImage")));
            this.ceMenuFile.ContextMenu = this.ctxmnuFile;
            this.ceMenuFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ceMenuFile.Dock")));
            this.ceMenuFile.Enabled = ((bool)(resources.GetObject("ceMenuFile.Enabled")));
            this.ceMenuFile.Font = ((System.Drawing.Font)(resources.GetObject("ceMenuFile.Font")));
            this.ceMenuFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ceMenuFile.ImeMode")));
            this.ceMenuFile.Location = ((System.Drawing.Point)(resources.GetObject("ceMenuFile.Location")));
            this.ceMenuFile.Name = "ceMenuFile";
            this.ceMenuFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ceMenuFile.RightToLeft")));
            this.ceMenuFile.Size = ((System.Drawing.Size)(resources.GetObject("ceMenuFile.Size")));
            this.ceMenuFile.TabIndex = ((int)(resources.GetObject("ceMenuFile.TabIndex")));
            this.ceMenuFile.Text = resources.GetString("ceMenuFile.Text");
            this.ceMenuFile.Visible = ((bool)(resources.GetObject("ceMenuFile.Visible")));
            this.ctxmnuFile.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ctxmnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                       this.mnuitFile_New,
                                                                                       this.mnuitFile_Open,
                                                                                       this.menuItem3,
                                                                                       this.mnuitFile_Save,
                                                                                       this.mnuitFile_SaveAs,
                                                                                       this.menuItem8,
                                                                                       this.mnuitFile_PageSetup,
                                                                                       this.mnuitFile_PrintPreview,
                                                                                       this.mnuitFile_Print,
                                                                                       this.menuItem10,
                                                                                       this.mnuitFile_Quit});
            this.ctxmnuFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctxmnuFile.RightToLeft")));
            this.mnuitFile_New.Enabled = ((bool)(resources.GetObject("mnuitFile_New.Enabled")));
            this.mnuitFile_New.Index = 0;
            this.mnuitFile_New.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitFile_New.Shortcut")));
            this.mnuitFile_New.ShowShortcut = ((bool)(resources.GetObject("mnuitFile_New.ShowShortcut")));
            this.mnuitFile_New.Text = resources.GetString("mnuitFile_New.Text");
            this.mnuitFile_New.Visible = ((bool)(resources.GetObject("mnuitFile_New.Visible")));
            this.mnuitFile_New.Click += new System.EventHandler(this.mnuitFile_New_Click);
            this.mnuitFile_Open.Enabled = ((bool)(resources.GetObject("mnuitFile_Open.Enabled")));
            this.mnuitFile_Open.Index = 1;
            this.mnuitFile_Open.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitFile_Open.Shortcut")));
            this.mnuitFile_Open.ShowShortcut = ((bool)(resources.GetObject("mnuitFile_Open.ShowShortcut")));
            this.mnuitFile_Open.Text = resources.GetString("mnuitFile_Open.Text");
            this.mnuitFile_Open.Visible = ((bool)(resources.GetObject("mnuitFile_Open.Visible")));
            this.mnuitFile_Open.Click += new System.EventHandler(this.mnuitFile_Open_Click);
            this.menuItem3.Enabled = ((bool)(resources.GetObject("menuItem3.Enabled")));
            this.menuItem3.Index = 2;
            this.menuItem3.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem3.Shortcut")));
            this.menuItem3.ShowShortcut = ((bool)(resources.GetObject("menuItem3.ShowShortcut")));
            this.menuItem3.Text = resources.GetString("menuItem3.Text");
            this.menuItem3.Visible = ((bool)(resources.GetObject("menuItem3.Visible")));
            this.mnuitFile_Save.Enabled = ((bool)(resources.GetObject("mnuitFile_Save.Enabled")));
            this.mnuitFile_Save.Index = 3;
            this.mnuitFile_Save.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitFile_Save.Shortcut")));
            this.mnuitFile_Save.ShowShortcut = ((bool)(resources.GetObject("mnuitFile_Save.ShowShortcut")));
            this.mnuitFile_Save.Text = resources.GetString("mnuitFile_Save.Text");
            this.mnuitFile_Save.Visible = ((bool)(resources.GetObject("mnuitFile_Save.Visible")));
            this.mnuitFile_Save.Click += new System.EventHandler(this.mnuitFile_Save_Click);
            this.mnuitFile_SaveAs.Enabled = ((bool)(resources.GetObject("mnuitFile_SaveAs.Enabled")));
            this.mnuitFile_SaveAs.Index = 4;
            this.mnuitFile_SaveAs.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitFile_SaveAs.Shortcut")));
            this.mnuitFile_SaveAs.ShowShortcut = ((bool)(resources.GetObject("mnuitFile_SaveAs.ShowShortcut")));
            this.mnuitFile_SaveAs.Text = resources.GetString("mnuitFile_SaveAs.Text");
            this.mnuitFile_SaveAs.Visible = ((bool)(resources.GetObject("mnuitFile_SaveAs.Visible")));
            this.mnuitFile_SaveAs.Click += new System.EventHandler(this.mnuitFile_SaveAs_Click);
            this.menuItem8.Enabled = ((bool)(resources.GetObject("menuItem8.Enabled")));
            this.menuItem8.Index = 5;
            this.menuItem8.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem8.Shortcut")));
            this.menuItem8.ShowShortcut = ((bool)(resources.GetObject("menuItem8.ShowShortcut")));
            this.menuItem8.Text = resources.GetString("menuItem8.Text");
            this.menuItem8.Visible = ((bool)(resources.GetObject("menuItem8.Visible")));
            this.mnuitFile_PageSetup.Enabled = ((bool)(resources.GetObject("mnuitFile_PageSetup.Enabled")));
            this.mnuitFile_PageSetup.Index = 6;
            this.mnuitFile_PageSetup.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitFile_PageSetup.Shortcut")));
            this.mnuitFile_PageSetup.ShowShortcut = ((bool)(resources.GetObject("mnuitFile_PageSetup.ShowShortcut")));
            this.mnuitFile_PageSetup.Text = resources.GetString("mnuitFile_PageSetup.Text");
            this.mnuitFile_PageSetup.Visible = ((bool)(resources.GetObject("mnuitFile_PageSetup.Visible")));
            this.mnuitFile_PageSetup.Click += new System.EventHandler(this.mnuitFile_PageSetup_Click);
            this.mnuitFile_PrintPreview.Enabled = ((bool)(resources.GetObject("mnuitFile_PrintPreview.Enabled")));
            this.mnuitFile_PrintPreview.Index = 7;
            this.mnuitFile_PrintPreview.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitFile_PrintPreview.Shortcut")));
            this.mnuitFile_PrintPreview.ShowShortcut = ((bool)(resources.GetObject("mnuitFile_PrintPreview.ShowShortcut")));
            this.mnuitFile_PrintPreview.Text = resources.GetString("mnuitFile_PrintPreview.Text");
            this.mnuitFile_PrintPreview.Visible = ((bool)(resources.GetObject("mnuitFile_PrintPreview.Visible")));
            this.mnuitFile_PrintPreview.Click += new System.EventHandler(this.mnuitFile_PrintPreview_Click);
            this.mnuitFile_Print.Enabled = ((bool)(resources.GetObject("mnuitFile_Print.Enabled")));
            this.mnuitFile_Print.Index = 8;
            this.mnuitFile_Print.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitFile_Print.Shortcut")));
            this.mnuitFile_Print.ShowShortcut = ((bool)(resources.GetObject("mnuitFile_Print.ShowShortcut")));
            this.mnuitFile_Print.Text = resources.GetString("mnuitFile_Print.Text");
            this.mnuitFile_Print.Visible = ((bool)(resources.GetObject("mnuitFile_Print.Visible")));
            this.mnuitFile_Print.Click += new System.EventHandler(this.mnuitFile_Print_Click);
            this.menuItem10.Enabled = ((bool)(resources.GetObject("menuItem10.Enabled")));
            this.menuItem10.Index = 9;
            this.menuItem10.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem10.Shortcut")));
            this.menuItem10.ShowShortcut = ((bool)(resources.GetObject("menuItem10.ShowShortcut")));
            this.menuItem10.Text = resources.GetString("menuItem10.Text");
            this.menuItem10.Visible = ((bool)(resources.GetObject("menuItem10.Visible")));
            this.mnuitFile_Quit.Enabled = ((bool)(resources.GetObject("mnuitFile_Quit.Enabled")));
            this.mnuitFile_Quit.Index = 10;
            this.mnuitFile_Quit.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuitFile_Quit.Shortcut")));
            this.mnuitFile_Quit.ShowShortcut = ((bool)(resources.GetObject("mnuitFile_Quit.ShowShortcut")));
            this.mnuitFile_Quit.Text = resources.GetString("mnuitFile_Quit.Text");
            this.mnuitFile_Quit.Visible = ((bool)(resources.GetObject("mnuitFile_Quit.Visible")));
            this.mnuitFile_Quit.Click += new System.EventHandler(this.mnuitFile_Quit_Click);
            this.cboFontSize.AccessibleDescription = resources.GetString("cboFontSize.AccessibleDescription");
            this.cboFontSize.AccessibleName = resources.GetString("cboFontSize.AccessibleName");
            this.cboFontSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboFontSize.Anchor")));
            this.cboFontSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboFontSize.BackgroundImage")));
            this.cboFontSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboFontSize.Dock")));
            this.cboFontSize.Enabled = ((bool)(resources.GetObject("cboFontSize.Enabled")));
            this.cboFontSize.Font = ((System.Drawing.Font)(resources.GetObject("cboFontSize.Font")));
            this.cboFontSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboFontSize.ImeMode")));
            this.cboFontSize.IntegralHeight = ((bool)(resources.GetObject("cboFontSize.IntegralHeight")));
            this.cboFontSize.ItemHeight = ((int)(resources.GetObject("cboFontSize.ItemHeight")));
            this.cboFontSize.Items.AddRange(new object[] {
                                                             resources.GetString("cboFontSize.Items"),
                                                             resources.GetString("cboFontSize.Items1"),
                                                             resources.GetString("cboFontSize.Items2"),
                                                             resources.GetString("cboFontSize.Items3"),
                                                             resources.GetString("cboFontSize.Items4"),
                                                             resources.GetString("cboFontSize.Items5"),
                                                             resources.GetString("cboFontSize.Items6"),
                                                             resources.GetString("cboFontSize.Items7"),
                                                             resources.GetString("cboFontSize.Items8"),
                                                             resources.GetString("cboFontSize.Items9"),
                                                             resources.GetString("cboFontSize.Items10"),
                                                             resources.GetString("cboFontSize.Items11"),
                                                             resources.GetString("cboFontSize.Items12"),
                                                             resources.GetString("cboFontSize.Items13"),
                                                             resources.GetString("cboFontSize.Items14"),
                                                             resources.GetString("cboFontSize.Items15"),
                                                             resources.GetString("cboFontSize.Items16"),
                                                             resources.GetString("cboFontSize.Items17")});
            this.cboFontSize.Location = ((System.Drawing.Point)(resources.GetObject("cboFontSize.Location")));
            this.cboFontSize.MaxDropDownItems = ((int)(resources.GetObject("cboFontSize.MaxDropDownItems")));
            this.cboFontSize.MaxLength = ((int)(resources.GetObject("cboFontSize.MaxLength")));
            this.cboFontSize.Name = "cboFontSize";
            this.cboFontSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboFontSize.RightToLeft")));
            this.cboFontSize.Size = ((System.Drawing.Size)(resources.GetObject("cboFontSize.Size")));
            this.cboFontSize.TabIndex = ((int)(resources.GetObject("cboFontSize.TabIndex")));
            this.cboFontSize.Text = resources.GetString("cboFontSize.Text");
            this.cboFontSize.Visible = ((bool)(resources.GetObject("cboFontSize.Visible")));
            this.cboFontSize.SelectedIndexChanged += new System.EventHandler(this.cboFontSize_SelectedIndexChanged);
            this.btnBullets.AccessibleDescription = resources.GetString("btnBullets.AccessibleDescription");
            this.btnBullets.AccessibleName = resources.GetString("btnBullets.AccessibleName");
            this.btnBullets.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnBullets.Anchor")));
            this.btnBullets.AutoScroll = ((bool)(resources.GetObject("btnBullets.AutoScroll")));
            this.btnBullets.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btnBullets.AutoScrollMargin")));
            this.btnBullets.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btnBullets.AutoScrollMinSize")));
            this.btnBullets.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBullets.BackgroundImage")));
            this.btnBullets.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnBullets.Dock")));
            this.btnBullets.Enabled = ((bool)(resources.GetObject("btnBullets.Enabled")));
            this.btnBullets.Font = ((System.Drawing.Font)(resources.GetObject("btnBullets.Font")));
            this.btnBullets.ImageMask = null;
            this.btnBullets.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnBullets.ImeMode")));
            this.btnBullets.Location = ((System.Drawing.Point)(resources.GetObject("btnBullets.Location")));
            this.btnBullets.Name = "btnBullets";
            this.btnBullets.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnBullets.RightToLeft")));
            this.btnBullets.Size = ((System.Drawing.Size)(resources.GetObject("btnBullets.Size")));
            this.btnBullets.TabIndex = ((int)(resources.GetObject("btnBullets.TabIndex")));
            this.btnBullets.Text = resources.GetString("btnBullets.Text");
            this.btnBullets.Visible = ((bool)(resources.GetObject("btnBullets.Visible")));
            this.btnBullets.Click += new System.EventHandler(this.btnBullets_Click);
            this.btnNumbering.AccessibleDescription = resources.GetString("btnNumbering.AccessibleDescription");
            this.btnNumbering.AccessibleName = resources.GetString("btnNumbering.AccessibleName");
            this.btnNumbering.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnNumbering.Anchor")));
            this.btnNumbering.AutoScroll = ((bool)(resources.GetObject("btnNumbering.AutoScroll")));
            this.btnNumbering.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btnNumbering.AutoScrollMargin")));
            this.btnNumbering.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btnNumbering.AutoScrollMinSize")));
            this.btnNumbering.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNumbering.BackgroundImage")));
            this.btnNumbering.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnNumbering.Dock")));
            this.btnNumbering.Enabled = ((bool)(resources.GetObject("btnNumbering.Enabled")));
            this.btnNumbering.Font = ((System.Drawing.Font)(resources.GetObject("btnNumbering.Font")));
            this.btnNumbering.ImageMask = null;
            this.btnNumbering.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnNumbering.ImeMode")));
            this.btnNumbering.Location = ((System.Drawing.Point)(resources.GetObject("btnNumbering.Location")));
            this.btnNumbering.Name = "btnNumbering";
            this.btnNumbering.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnNumbering.RightToLeft")));
            this.btnNumbering.Size = ((System.Drawing.Size)(resources.GetObject("btnNumbering.Size")));
            this.btnNumbering.TabIndex = ((int)(resources.GetObject("btnNumbering.TabIndex")));
            this.btnNumbering.Text = resources.GetString("btnNumbering.Text");
            this.btnNumbering.Visible = ((bool)(resources.GetObject("btnNumbering.Visible")));
            this.btnNumbering.Click += new System.EventHandler(this.btnNumbering_Click);
            this.btnTextJustified.AccessibleDescription = resources.GetString("btnTextJustified.AccessibleDescription");
            this.btnTextJustified.AccessibleName = resources.GetString("btnTextJustified.AccessibleName");
            this.btnTextJustified.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnTextJustified.Anchor")));
            this.btnTextJustified.AutoScroll = ((bool)(resources.GetObject("btnTextJustified.AutoScroll")));
            this.btnTextJustified.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btnTextJustified.AutoScrollMargin")));
            this.btnTextJustified.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btnTextJustified.AutoScrollMinSize")));
            this.btnTextJustified.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTextJustified.BackgroundImage")));
            this.btnTextJustified.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnTextJustified.Dock")));
            this.btnTextJustified.Enabled = ((bool)(resources.GetObject("btnTextJustified.Enabled")));
            this.btnTextJustified.Font = ((System.Drawing.Font)(resources.GetObject("btnTextJustified.Font")));
            this.btnTextJustified.ImageMask = null;
            this.btnTextJustified.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnTextJustified.ImeMode")));
            this.btnTextJustified.Location = ((System.Drawing.Point)(resources.GetObject("btnTextJustified.Location")));
            this.btnTextJustified.Name = "btnTextJustified";
            this.btnTextJustified.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnTextJustified.RightToLeft")));
            this.btnTextJustified.Size = ((System.Drawing.Size)(resources.GetObject("btnTextJustified.Size")));
            this.btnTextJustified.TabIndex = ((int)(resources.GetObject("btnTextJustified.TabIndex")));
            this.btnTextJustified.Text = resources.GetString("btnTextJustified.Text");
            this.btnTextJustified.Visible = ((bool)(resources.GetObject("btnTextJustified.Visible")));
            this.btnTextJustified.Click += new System.EventHandler(this.btnTextJustified_Click);
            this.btnTextRight.AccessibleDescription = resources.GetString("btnTextRight.AccessibleDescription");
            this.btnTextRight.AccessibleName = resources.GetString("btnTextRight.AccessibleName");
            this.btnTextRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnTextRight.Anchor")));
            this.btnTextRight.AutoScroll = ((bool)(resources.GetObject("btnTextRight.AutoScroll")));
            this.btnTextRight.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btnTextRight.AutoScrollMargin")));
            this.btnTextRight.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btnTextRight.AutoScrollMinSize")));
            this.btnTextRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTextRight.BackgroundImage")));
            this.btnTextRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnTextRight.Dock")));
            this.btnTextRight.Enabled = ((bool)(resources.GetObject("btnTextRight.Enabled")));
            this.btnTextRight.Font = ((System.Drawing.Font)(resources.GetObject("btnTextRight.Font")));
            this.btnTextRight.ImageMask = null;
            this.btnTextRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnTextRight.ImeMode")));
            this.btnTextRight.Location = ((System.Drawing.Point)(resources.GetObject("btnTextRight.Location")));
            this.btnTextRight.Name = "btnTextRight";
            this.btnTextRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnTextRight.RightToLeft")));
            this.btnTextRight.Size = ((System.Drawing.Size)(resources.GetObject("btnTextRight.Size")));
            this.btnTextRight.TabIndex = ((int)(resources.GetObject("btnTextRight.TabIndex")));
            this.btnTextRight.Text = resources.GetString("btnTextRight.Text");
            this.btnTextRight.Visible = ((bool)(resources.GetObject("btnTextRight.Visible")));
            this.btnTextRight.Click += new System.EventHandler(this.btnTextRight_Click);
            this.btnTextCentered.AccessibleDescription = resources.GetString("btnTextCentered.AccessibleDescription");
            this.btnTextCentered.AccessibleName = resources.GetString("btnTextCentered.AccessibleName");
            this.btnTextCentered.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnTextCentered.Anchor")));
            this.btnTextCentered.AutoScroll = ((bool)(resources.GetObject("btnTextCentered.AutoScroll")));
            this.btnTextCentered.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btnTextCentered.AutoScrollMargin")));
            this.btnTextCentered.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btnTextCentered.AutoScrollMinSize")));
            this.btnTextCentered.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTextCentered.BackgroundImage")));
            this.btnTextCentered.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnTextCentered.Dock")));
            this.btnTextCentered.Enabled = ((bool)(resources.GetObject("btnTextCentered.Enabled")));
            this.btnTextCentered.Font = ((System.Drawing.Font)(resources.GetObject("btnTextCentered.Font")));
            this.btnTextCentered.ImageMask = null;
            this.btnTextCentered.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnTextCentered.ImeMode")));
            this.btnTextCentered.Location = ((System.Drawing.Point)(resources.GetObject("btnTextCentered.Location")));
            this.btnTextCentered.Name = "btnTextCentered";
            this.btnTextCentered.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnTextCentered.RightToLeft")));
            this.btnTextCentered.Size = ((System.Drawing.Size)(resources.GetObject("btnTextCentered.Size")));
            this.btnTextCentered.TabIndex = ((int)(resources.GetObject("btnTextCentered.TabIndex")));
            this.btnTextCentered.Text = resources.GetString("btnTextCentered.Text");
            this.btnTextCentered.Visible = ((bool)(resources.GetObject("btnTextCentered.Visible")));
            this.btnTextCentered.Click += new System.EventHandler(this.btnTextCentered_Click);
            this.btnTextLeft.AccessibleDescription = resources.GetString("btnTextLeft.AccessibleDescription");
            this.btnTextLeft.AccessibleName = resources.GetString("btnTextLeft.AccessibleName");
            this.btnTextLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnTextLeft.Anchor")));
            this.btnTextLeft.AutoScroll = ((bool)(resources.GetObject("btnTextLeft.AutoScroll")));
        }
    }
}
