using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Web;

using TXTextControl;


namespace VelteVel.Views
{
	public partial class ConsoleWindow : System.Windows.Forms.Form
	{
		#region Private Methods
        /// <summary>
        /// Split from main:InitializeComponentPart4
        /// </summary>
		private void InitializeComponentPart4()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConsoleWindow));
			this.btnTextLeft.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btnTextLeft.AutoScrollMargin")));
			this.btnTextLeft.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btnTextLeft.AutoScrollMinSize")));
			this.btnTextLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTextLeft.BackgroundImage")));
			this.btnTextLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnTextLeft.Dock")));
			this.btnTextLeft.Enabled = ((bool)(resources.GetObject("btnTextLeft.Enabled")));
			this.btnTextLeft.Font = ((System.Drawing.Font)(resources.GetObject("btnTextLeft.Font")));
			this.btnTextLeft.ImageMask = null;
			this.btnTextLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnTextLeft.ImeMode")));
			this.btnTextLeft.Location = ((System.Drawing.Point)(resources.GetObject("btnTextLeft.Location")));
			this.btnTextLeft.Name = "btnTextLeft";
			this.btnTextLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnTextLeft.RightToLeft")));
			this.btnTextLeft.Size = ((System.Drawing.Size)(resources.GetObject("btnTextLeft.Size")));
			this.btnTextLeft.TabIndex = ((int)(resources.GetObject("btnTextLeft.TabIndex")));
			this.btnTextLeft.Text = resources.GetString("btnTextLeft.Text");
			this.btnTextLeft.Visible = ((bool)(resources.GetObject("btnTextLeft.Visible")));
			this.btnTextLeft.Click += new System.EventHandler(this.btnTextLeft_Click);
			// 
			// btnFontUnderline
			// 
			this.btnFontUnderline.AccessibleDescription = resources.GetString("btnFontUnderline.AccessibleDescription");
			this.btnFontUnderline.AccessibleName = resources.GetString("btnFontUnderline.AccessibleName");
			this.btnFontUnderline.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnFontUnderline.Anchor")));
			this.btnFontUnderline.AutoScroll = ((bool)(resources.GetObject("btnFontUnderline.AutoScroll")));
			this.btnFontUnderline.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btnFontUnderline.AutoScrollMargin")));
			this.btnFontUnderline.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btnFontUnderline.AutoScrollMinSize")));
			this.btnFontUnderline.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFontUnderline.BackgroundImage")));
			this.btnFontUnderline.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnFontUnderline.Dock")));
			this.btnFontUnderline.Enabled = ((bool)(resources.GetObject("btnFontUnderline.Enabled")));
			this.btnFontUnderline.Font = ((System.Drawing.Font)(resources.GetObject("btnFontUnderline.Font")));
			this.btnFontUnderline.ImageMask = null;
			this.btnFontUnderline.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnFontUnderline.ImeMode")));
			this.btnFontUnderline.Location = ((System.Drawing.Point)(resources.GetObject("btnFontUnderline.Location")));
			this.btnFontUnderline.Name = "btnFontUnderline";
			this.btnFontUnderline.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnFontUnderline.RightToLeft")));
			this.btnFontUnderline.Size = ((System.Drawing.Size)(resources.GetObject("btnFontUnderline.Size")));
			this.btnFontUnderline.TabIndex = ((int)(resources.GetObject("btnFontUnderline.TabIndex")));
			this.btnFontUnderline.Text = resources.GetString("btnFontUnderline.Text");
			this.btnFontUnderline.Visible = ((bool)(resources.GetObject("btnFontUnderline.Visible")));
			this.btnFontUnderline.Click += new System.EventHandler(this.btnFontUnderline_Click);
			// 
			// btnFontItalic
			// 
			this.btnFontItalic.AccessibleDescription = resources.GetString("btnFontItalic.AccessibleDescription");
			this.btnFontItalic.AccessibleName = resources.GetString("btnFontItalic.AccessibleName");
			this.btnFontItalic.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnFontItalic.Anchor")));
			this.btnFontItalic.AutoScroll = ((bool)(resources.GetObject("btnFontItalic.AutoScroll")));
			this.btnFontItalic.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btnFontItalic.AutoScrollMargin")));
			this.btnFontItalic.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btnFontItalic.AutoScrollMinSize")));
			this.btnFontItalic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFontItalic.BackgroundImage")));
			this.btnFontItalic.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnFontItalic.Dock")));
			this.btnFontItalic.Enabled = ((bool)(resources.GetObject("btnFontItalic.Enabled")));
			this.btnFontItalic.Font = ((System.Drawing.Font)(resources.GetObject("btnFontItalic.Font")));
			this.btnFontItalic.ImageMask = null;
			this.btnFontItalic.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnFontItalic.ImeMode")));
			this.btnFontItalic.Location = ((System.Drawing.Point)(resources.GetObject("btnFontItalic.Location")));
			this.btnFontItalic.Name = "btnFontItalic";
			this.btnFontItalic.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnFontItalic.RightToLeft")));
			this.btnFontItalic.Size = ((System.Drawing.Size)(resources.GetObject("btnFontItalic.Size")));
			this.btnFontItalic.TabIndex = ((int)(resources.GetObject("btnFontItalic.TabIndex")));
			this.btnFontItalic.Text = resources.GetString("btnFontItalic.Text");
			this.btnFontItalic.Visible = ((bool)(resources.GetObject("btnFontItalic.Visible")));
			this.btnFontItalic.Click += new System.EventHandler(this.btnFontItalic_Click);
			// 
			// btnFontBold
			// 
			this.btnFontBold.AccessibleDescription = resources.GetString("btnFontBold.AccessibleDescription");
			this.btnFontBold.AccessibleName = resources.GetString("btnFontBold.AccessibleName");
			this.btnFontBold.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnFontBold.Anchor")));
			this.btnFontBold.AutoScroll = ((bool)(resources.GetObject("btnFontBold.AutoScroll")));
			this.btnFontBold.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btnFontBold.AutoScrollMargin")));
			this.btnFontBold.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btnFontBold.AutoScrollMinSize")));
			this.btnFontBold.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFontBold.BackgroundImage")));
			this.btnFontBold.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnFontBold.Dock")));
			this.btnFontBold.Enabled = ((bool)(resources.GetObject("btnFontBold.Enabled")));
			this.btnFontBold.Font = ((System.Drawing.Font)(resources.GetObject("btnFontBold.Font")));
			this.btnFontBold.ImageMask = null;
			this.btnFontBold.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnFontBold.ImeMode")));
			this.btnFontBold.Location = ((System.Drawing.Point)(resources.GetObject("btnFontBold.Location")));
			this.btnFontBold.Name = "btnFontBold";
			this.btnFontBold.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnFontBold.RightToLeft")));
			this.btnFontBold.Size = ((System.Drawing.Size)(resources.GetObject("btnFontBold.Size")));
			this.btnFontBold.TabIndex = ((int)(resources.GetObject("btnFontBold.TabIndex")));
			this.btnFontBold.Text = resources.GetString("btnFontBold.Text");
			this.btnFontBold.Visible = ((bool)(resources.GetObject("btnFontBold.Visible")));
			this.btnFontBold.Click += new System.EventHandler(this.btnFontBold_Click);
			// 
			// btnFontColor
			// 
			this.btnFontColor.AccessibleDescription = resources.GetString("btnFontColor.AccessibleDescription");
			this.btnFontColor.AccessibleName = resources.GetString("btnFontColor.AccessibleName");
			this.btnFontColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnFontColor.Anchor")));
			this.btnFontColor.AutoScroll = ((bool)(resources.GetObject("btnFontColor.AutoScroll")));
			this.btnFontColor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btnFontColor.AutoScrollMargin")));
			this.btnFontColor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btnFontColor.AutoScrollMinSize")));
			this.btnFontColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFontColor.BackgroundImage")));
			this.btnFontColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnFontColor.Dock")));
			this.btnFontColor.Enabled = ((bool)(resources.GetObject("btnFontColor.Enabled")));
			this.btnFontColor.Font = ((System.Drawing.Font)(resources.GetObject("btnFontColor.Font")));
			this.btnFontColor.ImageMask = null;
			this.btnFontColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnFontColor.ImeMode")));
			this.btnFontColor.Location = ((System.Drawing.Point)(resources.GetObject("btnFontColor.Location")));
			this.btnFontColor.Name = "btnFontColor";
			this.btnFontColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnFontColor.RightToLeft")));
			this.btnFontColor.Size = ((System.Drawing.Size)(resources.GetObject("btnFontColor.Size")));
			this.btnFontColor.TabIndex = ((int)(resources.GetObject("btnFontColor.TabIndex")));
			this.btnFontColor.Text = resources.GetString("btnFontColor.Text");
			this.btnFontColor.Visible = ((bool)(resources.GetObject("btnFontColor.Visible")));
			this.btnFontColor.Click += new System.EventHandler(this.btnFontColor_Click);
			// 
			// clrpatchTextColor
			// 
			this.clrpatchTextColor.AccessibleDescription = resources.GetString("clrpatchTextColor.AccessibleDescription");
			this.clrpatchTextColor.AccessibleName = resources.GetString("clrpatchTextColor.AccessibleName");
			this.clrpatchTextColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("clrpatchTextColor.Anchor")));
			this.clrpatchTextColor.AutoScroll = ((bool)(resources.GetObject("clrpatchTextColor.AutoScroll")));
			this.clrpatchTextColor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("clrpatchTextColor.AutoScrollMargin")));
			this.clrpatchTextColor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("clrpatchTextColor.AutoScrollMinSize")));
			this.clrpatchTextColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("clrpatchTextColor.BackgroundImage")));
			this.clrpatchTextColor.Color = System.Drawing.Color.White;
			this.clrpatchTextColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("clrpatchTextColor.Dock")));
			this.clrpatchTextColor.Enabled = ((bool)(resources.GetObject("clrpatchTextColor.Enabled")));
			this.clrpatchTextColor.Font = ((System.Drawing.Font)(resources.GetObject("clrpatchTextColor.Font")));
			this.clrpatchTextColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("clrpatchTextColor.ImeMode")));
			this.clrpatchTextColor.Location = ((System.Drawing.Point)(resources.GetObject("clrpatchTextColor.Location")));
			this.clrpatchTextColor.Name = "clrpatchTextColor";
			this.clrpatchTextColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("clrpatchTextColor.RightToLeft")));
			this.clrpatchTextColor.Size = ((System.Drawing.Size)(resources.GetObject("clrpatchTextColor.Size")));
			this.clrpatchTextColor.TabIndex = ((int)(resources.GetObject("clrpatchTextColor.TabIndex")));
			this.clrpatchTextColor.Visible = ((bool)(resources.GetObject("clrpatchTextColor.Visible")));
			// 
			// cboFonts
			// 
			this.cboFonts.AccessibleDescription = resources.GetString("cboFonts.AccessibleDescription");
			this.cboFonts.AccessibleName = resources.GetString("cboFonts.AccessibleName");
			this.cboFonts.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboFonts.Anchor")));
			this.cboFonts.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboFonts.BackgroundImage")));
			this.cboFonts.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboFonts.Dock")));
			this.cboFonts.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboFonts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFonts.Enabled = ((bool)(resources.GetObject("cboFonts.Enabled")));
			this.cboFonts.Font = ((System.Drawing.Font)(resources.GetObject("cboFonts.Font")));
			this.cboFonts.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboFonts.ImeMode")));
			this.cboFonts.IntegralHeight = ((bool)(resources.GetObject("cboFonts.IntegralHeight")));
			this.cboFonts.ItemHeight = ((int)(resources.GetObject("cboFonts.ItemHeight")));
			this.cboFonts.Location = ((System.Drawing.Point)(resources.GetObject("cboFonts.Location")));
			this.cboFonts.MaxDropDownItems = ((int)(resources.GetObject("cboFonts.MaxDropDownItems")));
			this.cboFonts.MaxLength = ((int)(resources.GetObject("cboFonts.MaxLength")));
			this.cboFonts.Name = "cboFonts";
			this.cboFonts.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboFonts.RightToLeft")));
			this.cboFonts.Size = ((System.Drawing.Size)(resources.GetObject("cboFonts.Size")));
			this.cboFonts.TabIndex = ((int)(resources.GetObject("cboFonts.TabIndex")));
			this.cboFonts.Text = resources.GetString("cboFonts.Text");
			this.cboFonts.Visible = ((bool)(resources.GetObject("cboFonts.Visible")));
			this.cboFonts.SelectedIndexChanged += new System.EventHandler(this.cboFonts_SelectedIndexChanged);
			this.cboFonts.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboFonts_DrawItem);
			// 
			// lblDocumentType
			// 
			this.lblDocumentType.AccessibleDescription = resources.GetString("lblDocumentType.AccessibleDescription");
			this.lblDocumentType.AccessibleName = resources.GetString("lblDocumentType.AccessibleName");
			this.lblDocumentType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDocumentType.Anchor")));
			this.lblDocumentType.AutoSize = ((bool)(resources.GetObject("lblDocumentType.AutoSize")));
			this.lblDocumentType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDocumentType.Dock")));
			this.lblDocumentType.Enabled = ((bool)(resources.GetObject("lblDocumentType.Enabled")));
			this.lblDocumentType.Font = ((System.Drawing.Font)(resources.GetObject("lblDocumentType.Font")));
			this.lblDocumentType.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(54)), ((System.Byte)(42)), ((System.Byte)(92)));
			this.lblDocumentType.Image = ((System.Drawing.Image)(resources.GetObject("lblDocumentType.Image")));
			this.lblDocumentType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDocumentType.ImageAlign")));
			this.lblDocumentType.ImageIndex = ((int)(resources.GetObject("lblDocumentType.ImageIndex")));
			this.lblDocumentType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDocumentType.ImeMode")));
			this.lblDocumentType.Location = ((System.Drawing.Point)(resources.GetObject("lblDocumentType.Location")));
			this.lblDocumentType.Name = "lblDocumentType";
			this.lblDocumentType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDocumentType.RightToLeft")));
			this.lblDocumentType.Size = ((System.Drawing.Size)(resources.GetObject("lblDocumentType.Size")));
			this.lblDocumentType.TabIndex = ((int)(resources.GetObject("lblDocumentType.TabIndex")));
			this.lblDocumentType.Text = resources.GetString("lblDocumentType.Text");
			this.lblDocumentType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDocumentType.TextAlign")));
			this.lblDocumentType.Visible = ((bool)(resources.GetObject("lblDocumentType.Visible")));
			// 
			// lnkRetrieveTaskList
			// 
			this.lnkRetrieveTaskList.Location = new System.Drawing.Point(760, 3);
			this.lnkRetrieveTaskList.Name = "lnkRetrieveTaskList";
			this.lnkRetrieveTaskList.Size = new System.Drawing.Size(100, GAP_BETWEEN_INFO_BOXES);
			this.lnkRetrieveTaskList.TabIndex = 100;
			this.lnkRetrieveTaskList.TabStop = true;
			this.lnkRetrieveTaskList.Text = "Retrieve Task List";
			this.lnkRetrieveTaskList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRetrieveTaskList_LinkClicked);
			// 
			// cboTextStyles
			// 
			this.cboTextStyles.AccessibleDescription = resources.GetString("cboTextStyles.AccessibleDescription");
			this.cboTextStyles.AccessibleName = resources.GetString("cboTextStyles.AccessibleName");
			this.cboTextStyles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboTextStyles.Anchor")));
			this.cboTextStyles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboTextStyles.BackgroundImage")));
			this.cboTextStyles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboTextStyles.Dock")));
			this.cboTextStyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTextStyles.Enabled = ((bool)(resources.GetObject("cboTextStyles.Enabled")));
			this.cboTextStyles.Font = ((System.Drawing.Font)(resources.GetObject("cboTextStyles.Font")));
			this.cboTextStyles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboTextStyles.ImeMode")));
			this.cboTextStyles.IntegralHeight = ((bool)(resources.GetObject("cboTextStyles.IntegralHeight")));
			this.cboTextStyles.ItemHeight = ((int)(resources.GetObject("cboTextStyles.ItemHeight")));
			this.cboTextStyles.Location = ((System.Drawing.Point)(resources.GetObject("cboTextStyles.Location")));
			this.cboTextStyles.MaxDropDownItems = ((int)(resources.GetObject("cboTextStyles.MaxDropDownItems")));
			this.cboTextStyles.MaxLength = ((int)(resources.GetObject("cboTextStyles.MaxLength")));
			this.cboTextStyles.Name = "cboTextStyles";
			this.cboTextStyles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboTextStyles.RightToLeft")));
			this.cboTextStyles.Size = ((System.Drawing.Size)(resources.GetObject("cboTextStyles.Size")));
			this.cboTextStyles.TabIndex = ((int)(resources.GetObject("cboTextStyles.TabIndex")));
			this.cboTextStyles.Text = resources.GetString("cboTextStyles.Text");
			this.cboTextStyles.Visible = ((bool)(resources.GetObject("cboTextStyles.Visible")));
			this.cboTextStyles.SelectedIndexChanged += new System.EventHandler(this.cboTextStyles_SelectedIndexChanged);
			// 
			// lblEdit
			// 
			this.lblEdit.AccessibleDescription = resources.GetString("lblEdit.AccessibleDescription");
			this.lblEdit.AccessibleName = resources.GetString("lblEdit.AccessibleName");
			this.lblEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEdit.Anchor")));
			this.lblEdit.AutoSize = ((bool)(resources.GetObject("lblEdit.AutoSize")));
			this.lblEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEdit.Dock")));
			this.lblEdit.Enabled = ((bool)(resources.GetObject("lblEdit.Enabled")));
			this.lblEdit.Font = ((System.Drawing.Font)(resources.GetObject("lblEdit.Font")));
			this.lblEdit.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(54)), ((System.Byte)(42)), ((System.Byte)(92)));
			this.lblEdit.Image = ((System.Drawing.Image)(resources.GetObject("lblEdit.Image")));
			this.lblEdit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEdit.ImageAlign")));
			this.lblEdit.ImageIndex = ((int)(resources.GetObject("lblEdit.ImageIndex")));
			this.lblEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEdit.ImeMode")));
			this.lblEdit.Location = ((System.Drawing.Point)(resources.GetObject("lblEdit.Location")));
			this.lblEdit.Name = "lblEdit";
			this.lblEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEdit.RightToLeft")));
			this.lblEdit.Size = ((System.Drawing.Size)(resources.GetObject("lblEdit.Size")));
			this.lblEdit.TabIndex = ((int)(resources.GetObject("lblEdit.TabIndex")));
			this.lblEdit.Text = resources.GetString("lblEdit.Text");
			this.lblEdit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEdit.TextAlign")));
			this.lblEdit.Visible = ((bool)(resources.GetObject("lblEdit.Visible")));
			// 
			// lblFile
			// 
			this.lblFile.AccessibleDescription = resources.GetString("lblFile.AccessibleDescription");
			this.lblFile.AccessibleName = resources.GetString("lblFile.AccessibleName");
			this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFile.Anchor")));
			this.lblFile.AutoSize = ((bool)(resources.GetObject("lblFile.AutoSize")));
			this.lblFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFile.Dock")));
			this.lblFile.Enabled = ((bool)(resources.GetObject("lblFile.Enabled")));
			this.lblFile.Font = ((System.Drawing.Font)(resources.GetObject("lblFile.Font")));
			this.lblFile.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(54)), ((System.Byte)(42)), ((System.Byte)(92)));
			this.lblFile.Image = ((System.Drawing.Image)(resources.GetObject("lblFile.Image")));
			this.lblFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFile.ImageAlign")));
			this.lblFile.ImageIndex = ((int)(resources.GetObject("lblFile.ImageIndex")));
			this.lblFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFile.ImeMode")));
			this.lblFile.Location = ((System.Drawing.Point)(resources.GetObject("lblFile.Location")));
			this.lblFile.Name = "lblFile";
			this.lblFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFile.RightToLeft")));
			this.lblFile.Size = ((System.Drawing.Size)(resources.GetObject("lblFile.Size")));
			this.lblFile.TabIndex = ((int)(resources.GetObject("lblFile.TabIndex")));
			this.lblFile.Text = resources.GetString("lblFile.Text");
			this.lblFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFile.TextAlign")));
			this.lblFile.Visible = ((bool)(resources.GetObject("lblFile.Visible")));
			// 
			// cboDocumentType
			// 
			this.cboDocumentType.AccessibleDescription = resources.GetString("cboDocumentType.AccessibleDescription");
			this.cboDocumentType.AccessibleName = resources.GetString("cboDocumentType.AccessibleName");
			this.cboDocumentType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboDocumentType.Anchor")));
			this.cboDocumentType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboDocumentType.BackgroundImage")));
			this.cboDocumentType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboDocumentType.Dock")));
			this.cboDocumentType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboDocumentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDocumentType.Enabled = ((bool)(resources.GetObject("cboDocumentType.Enabled")));
			this.cboDocumentType.Font = ((System.Drawing.Font)(resources.GetObject("cboDocumentType.Font")));
			this.cboDocumentType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboDocumentType.ImeMode")));
			this.cboDocumentType.IntegralHeight = ((bool)(resources.GetObject("cboDocumentType.IntegralHeight")));
			this.cboDocumentType.ItemHeight = ((int)(resources.GetObject("cboDocumentType.ItemHeight")));
			this.cboDocumentType.Location = ((System.Drawing.Point)(resources.GetObject("cboDocumentType.Location")));
			this.cboDocumentType.MaxDropDownItems = ((int)(resources.GetObject("cboDocumentType.MaxDropDownItems")));
			this.cboDocumentType.MaxLength = ((int)(resources.GetObject("cboDocumentType.MaxLength")));
			this.cboDocumentType.Name = "cboDocumentType";
			this.cboDocumentType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboDocumentType.RightToLeft")));
			this.cboDocumentType.Size = ((System.Drawing.Size)(resources.GetObject("cboDocumentType.Size")));
			this.cboDocumentType.TabIndex = ((int)(resources.GetObject("cboDocumentType.TabIndex")));
			this.cboDocumentType.Text = resources.GetString("cboDocumentType.Text");
			this.cboDocumentType.Visible = ((bool)(resources.GetObject("cboDocumentType.Visible")));
			this.cboDocumentType.SelectedIndexChanged += new System.EventHandler(this.cboDocumentType_SelectedIndexChanged);
			this.cboDocumentType.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboDocumentType_DrawItem);
			// 
			// btnCheckDocument
			// 
			this.btnCheckDocument.AccessibleDescription = resources.GetString("btnCheckDocument.AccessibleDescription");
			this.btnCheckDocument.AccessibleName = resources.GetString("btnCheckDocument.AccessibleName");
			this.btnCheckDocument.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCheckDocument.Anchor")));
			this.btnCheckDocument.AutoScroll = ((bool)(resources.GetObject("btnCheckDocument.AutoScroll")));
			this.btnCheckDocument.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btnCheckDocument.AutoScrollMargin")));
			this.btnCheckDocument.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btnCheckDocument.AutoScrollMinSize")));
			this.btnCheckDocument.BackColor = System.Drawing.SystemColors.Control;
			this.btnCheckDocument.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCheckDocument.BackgroundImage")));
			this.btnCheckDocument.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCheckDocument.Dock")));
			this.btnCheckDocument.Enabled = ((bool)(resources.GetObject("btnCheckDocument.Enabled")));
			this.btnCheckDocument.Font = ((System.Drawing.Font)(resources.GetObject("btnCheckDocument.Font")));
			this.btnCheckDocument.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCheckDocument.ImeMode")));
			this.btnCheckDocument.Location = ((System.Drawing.Point)(resources.GetObject("btnCheckDocument.Location")));
			this.btnCheckDocument.Name = "btnCheckDocument";
			this.btnCheckDocument.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCheckDocument.RightToLeft")));
			this.btnCheckDocument.Size = ((System.Drawing.Size)(resources.GetObject("btnCheckDocument.Size")));
			this.btnCheckDocument.TabIndex = ((int)(resources.GetObject("btnCheckDocument.TabIndex")));
			this.btnCheckDocument.Text = resources.GetString("btnCheckDocument.Text");
			this.btnCheckDocument.Visible = ((bool)(resources.GetObject("btnCheckDocument.Visible")));
			this.btnCheckDocument.Click += new System.EventHandler(this.btnCheckDocument_Click);
			// 
			// panelWritingStats
			// 
			this.panelWritingStats.AccessibleDescription = resources.GetString("panelWritingStats.AccessibleDescription");
			this.panelWritingStats.AccessibleName = resources.GetString("panelWritingStats.AccessibleName");
			this.panelWritingStats.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelWritingStats.Anchor")));
			this.panelWritingStats.AutoScroll = ((bool)(resources.GetObject("panelWritingStats.AutoScroll")));
			this.panelWritingStats.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelWritingStats.AutoScrollMargin")));
			this.panelWritingStats.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelWritingStats.AutoScrollMinSize")));
			this.panelWritingStats.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelWritingStats.BackgroundImage")));
			this.panelWritingStats.Controls.Add(this.chartEssayScores);
			this.panelWritingStats.Controls.Add(this.lstboxReadability);
			this.panelWritingStats.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelWritingStats.Dock")));
			this.panelWritingStats.Enabled = ((bool)(resources.GetObject("panelWritingStats.Enabled")));
			this.panelWritingStats.Font = ((System.Drawing.Font)(resources.GetObject("panelWritingStats.Font")));
			this.panelWritingStats.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelWritingStats.ImeMode")));
			this.panelWritingStats.Location = ((System.Drawing.Point)(resources.GetObject("panelWritingStats.Location")));
			this.panelWritingStats.Name = "panelWritingStats";
			this.panelWritingStats.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelWritingStats.RightToLeft")));
			this.panelWritingStats.Size = ((System.Drawing.Size)(resources.GetObject("panelWritingStats.Size")));
			this.panelWritingStats.TabIndex = ((int)(resources.GetObject("panelWritingStats.TabIndex")));
			this.panelWritingStats.Text = resources.GetString("panelWritingStats.Text");
			this.panelWritingStats.Visible = ((bool)(resources.GetObject("panelWritingStats.Visible")));
			// 
			// chartEssayScores
			// 
			this.chartEssayScores.AccessibleDescription = resources.GetString("chartEssayScores.AccessibleDescription");
			this.chartEssayScores.AccessibleName = resources.GetString("chartEssayScores.AccessibleName");
			this.chartEssayScores.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chartEssayScores.Anchor")));
			this.chartEssayScores.AutoScroll = ((bool)(resources.GetObject("chartEssayScores.AutoScroll")));
			this.chartEssayScores.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("chartEssayScores.AutoScrollMargin")));
			this.chartEssayScores.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("chartEssayScores.AutoScrollMinSize")));
			this.chartEssayScores.BackColor = System.Drawing.Color.White;
			this.chartEssayScores.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chartEssayScores.BackgroundImage")));
			this.chartEssayScores.BarHotTrack = true;
			this.chartEssayScores.BarTitleHotTrack = true;
			this.chartEssayScores.CastShadow = false;
			this.chartEssayScores.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chartEssayScores.Dock")));
			this.chartEssayScores.Enabled = ((bool)(resources.GetObject("chartEssayScores.Enabled")));
			this.chartEssayScores.Font = ((System.Drawing.Font)(resources.GetObject("chartEssayScores.Font")));
			this.chartEssayScores.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chartEssayScores.ImeMode")));
			this.chartEssayScores.Location = ((System.Drawing.Point)(resources.GetObject("chartEssayScores.Location")));
			this.chartEssayScores.Name = "chartEssayScores";
			this.chartEssayScores.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chartEssayScores.RightToLeft")));
			this.chartEssayScores.Size = ((System.Drawing.Size)(resources.GetObject("chartEssayScores.Size")));
			this.chartEssayScores.TabIndex = ((int)(resources.GetObject("chartEssayScores.TabIndex")));
			this.chartEssayScores.TextDisplayMode = ErrorResultChart.TextDisplayModes.TextOnly;
			this.chartEssayScores.Visible = ((bool)(resources.GetObject("chartEssayScores.Visible")));
			this.chartEssayScores.BarTitleClicked += new ErrorResultChart.dlgtBarClicked(this.chartEssayScores_BarTitleClicked);
			this.chartEssayScores.BarClicked += new ErrorResultChart.dlgtBarClicked(this.chartEssayScores_BarClicked);
			// 
			// lstboxReadability
			// 
			this.lstboxReadability.AccessibleDescription = resources.GetString("lstboxReadability.AccessibleDescription");
			this.lstboxReadability.AccessibleName = resources.GetString("lstboxReadability.AccessibleName");
			this.lstboxReadability.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lstboxReadability.Anchor")));
			this.lstboxReadability.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lstboxReadability.BackgroundImage")));
			this.lstboxReadability.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstboxReadability.ColumnWidth = ((int)(resources.GetObject("lstboxReadability.ColumnWidth")));
			this.lstboxReadability.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lstboxReadability.Dock")));
			this.lstboxReadability.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lstboxReadability.Enabled = ((bool)(resources.GetObject("lstboxReadability.Enabled")));
			this.lstboxReadability.Font = ((System.Drawing.Font)(resources.GetObject("lstboxReadability.Font")));
			this.lstboxReadability.HorizontalExtent = ((int)(resources.GetObject("lstboxReadability.HorizontalExtent")));
			this.lstboxReadability.HorizontalScrollbar = ((bool)(resources.GetObject("lstboxReadability.HorizontalScrollbar")));
			this.lstboxReadability.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lstboxReadability.ImeMode")));
			this.lstboxReadability.IntegralHeight = ((bool)(resources.GetObject("lstboxReadability.IntegralHeight")));
			this.lstboxReadability.ItemHeight = ((int)(resources.GetObject("lstboxReadability.ItemHeight")));
			this.lstboxReadability.Location = ((System.Drawing.Point)(resources.GetObject("lstboxReadability.Location")));
			this.lstboxReadability.Name = "lstboxReadability";
			this.lstboxReadability.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lstboxReadability.RightToLeft")));
			this.lstboxReadability.ScrollAlwaysVisible = ((bool)(resources.GetObject("lstboxReadability.ScrollAlwaysVisible")));
			this.lstboxReadability.Size = ((System.Drawing.Size)(resources.GetObject("lstboxReadability.Size")));
			this.lstboxReadability.TabIndex = ((int)(resources.GetObject("lstboxReadability.TabIndex")));
			this.lstboxReadability.Visible = ((bool)(resources.GetObject("lstboxReadability.Visible")));
			this.lstboxReadability.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstboxReadability_MouseDown);
			this.lstboxReadability.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstboxReadability_DrawItem);
			// 
			// cboFile
			// 
			this.cboFile.AccessibleDescription = resources.GetString("cboFile.AccessibleDescription");
			this.cboFile.AccessibleName = resources.GetString("cboFile.AccessibleName");
			this.cboFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboFile.Anchor")));
			this.cboFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboFile.BackgroundImage")));
			this.cboFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboFile.Dock")));
			this.cboFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFile.Enabled = ((bool)(resources.GetObject("cboFile.Enabled")));
			this.cboFile.Font = ((System.Drawing.Font)(resources.GetObject("cboFile.Font")));
			this.cboFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboFile.ImeMode")));
			this.cboFile.IntegralHeight = ((bool)(resources.GetObject("cboFile.IntegralHeight")));
			this.cboFile.ItemHeight = ((int)(resources.GetObject("cboFile.ItemHeight")));
			this.cboFile.Location = ((System.Drawing.Point)(resources.GetObject("cboFile.Location")));
			this.cboFile.MaxDropDownItems = ((int)(resources.GetObject("cboFile.MaxDropDownItems")));
			this.cboFile.MaxLength = ((int)(resources.GetObject("cboFile.MaxLength")));
			this.cboFile.Name = "cboFile";
			this.cboFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboFile.RightToLeft")));
			this.cboFile.Size = ((System.Drawing.Size)(resources.GetObject("cboFile.Size")));
			this.cboFile.TabIndex = ((int)(resources.GetObject("cboFile.TabIndex")));
			this.cboFile.Text = resources.GetString("cboFile.Text");
			this.cboFile.Visible = ((bool)(resources.GetObject("cboFile.Visible")));
			// 
			// tabbuttonNavigation
			// 
			this.tabbuttonNavigation.AccessibleDescription = resources.GetString("tabbuttonNavigation.AccessibleDescription");
			this.tabbuttonNavigation.AccessibleName = resources.GetString("tabbuttonNavigation.AccessibleName");
			this.tabbuttonNavigation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabbuttonNavigation.Anchor")));
			this.tabbuttonNavigation.AutoScroll = ((bool)(resources.GetObject("tabbuttonNavigation.AutoScroll")));
			this.tabbuttonNavigation.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabbuttonNavigation.AutoScrollMargin")));
			this.tabbuttonNavigation.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabbuttonNavigation.AutoScrollMinSize")));
			this.tabbuttonNavigation.BackColor = System.Drawing.SystemColors.ControlDark;
			this.tabbuttonNavigation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabbuttonNavigation.BackgroundImage")));
			this.tabbuttonNavigation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabbuttonNavigation.Dock")));
			this.tabbuttonNavigation.Enabled = ((bool)(resources.GetObject("tabbuttonNavigation.Enabled")));
			this.tabbuttonNavigation.Font = ((System.Drawing.Font)(resources.GetObject("tabbuttonNavigation.Font")));
			this.tabbuttonNavigation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabbuttonNavigation.ImeMode")));
			this.tabbuttonNavigation.Location = ((System.Drawing.Point)(resources.GetObject("tabbuttonNavigation.Location")));
			this.tabbuttonNavigation.Name = "tabbuttonNavigation";
			this.tabbuttonNavigation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabbuttonNavigation.RightToLeft")));
			this.tabbuttonNavigation.Size = ((System.Drawing.Size)(resources.GetObject("tabbuttonNavigation.Size")));
			this.tabbuttonNavigation.TabIndex = ((int)(resources.GetObject("tabbuttonNavigation.TabIndex")));
			this.tabbuttonNavigation.Visible = ((bool)(resources.GetObject("tabbuttonNavigation.Visible")));
			this.tabbuttonNavigation.ButtonClick += new TabButton.ButtonClickInvoker(this.tabbuttonNavigation_ButtonClick);
			// 
			// lblErrorStatus
			// 
			this.lblErrorStatus.AccessibleDescription = resources.GetString("lblErrorStatus.AccessibleDescription");
			this.lblErrorStatus.AccessibleName = resources.GetString("lblErrorStatus.AccessibleName");
			this.lblErrorStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblErrorStatus.Anchor")));
			this.lblErrorStatus.AutoSize = ((bool)(resources.GetObject("lblErrorStatus.AutoSize")));
			this.lblErrorStatus.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblErrorStatus.Dock")));
			this.lblErrorStatus.Enabled = ((bool)(resources.GetObject("lblErrorStatus.Enabled")));
			this.lblErrorStatus.Font = ((System.Drawing.Font)(resources.GetObject("lblErrorStatus.Font")));
			this.lblErrorStatus.Image = ((System.Drawing.Image)(resources.GetObject("lblErrorStatus.Image")));
			this.lblErrorStatus.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblErrorStatus.ImageAlign")));
			this.lblErrorStatus.ImageIndex = ((int)(resources.GetObject("lblErrorStatus.ImageIndex")));
			this.lblErrorStatus.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblErrorStatus.ImeMode")));
			this.lblErrorStatus.Location = ((System.Drawing.Point)(resources.GetObject("lblErrorStatus.Location")));
			this.lblErrorStatus.Name = "lblErrorStatus";
			this.lblErrorStatus.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblErrorStatus.RightToLeft")));
			this.lblErrorStatus.Size = ((System.Drawing.Size)(resources.GetObject("lblErrorStatus.Size")));
			this.lblErrorStatus.TabIndex = ((int)(resources.GetObject("lblErrorStatus.TabIndex")));
			this.lblErrorStatus.Text = resources.GetString("lblErrorStatus.Text");
			this.lblErrorStatus.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblErrorStatus.TextAlign")));
			this.lblErrorStatus.Visible = ((bool)(resources.GetObject("lblErrorStatus.Visible")));
			// 
			// findarrow
			// 
			this.findarrow.AccessibleDescription = resources.GetString("findarrow.AccessibleDescription");
			this.findarrow.AccessibleName = resources.GetString("findarrow.AccessibleName");
			this.findarrow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("findarrow.Anchor")));
			this.findarrow.AutoScroll = ((bool)(resources.GetObject("findarrow.AutoScroll")));
			this.findarrow.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("findarrow.AutoScrollMargin")));
			this.findarrow.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("findarrow.AutoScrollMinSize")));
			this.findarrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("findarrow.BackgroundImage")));
			this.findarrow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("findarrow.Dock")));
			this.findarrow.Enabled = ((bool)(resources.GetObject("findarrow.Enabled")));
			this.findarrow.Font = ((System.Drawing.Font)(resources.GetObject("findarrow.Font")));
			this.findarrow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("findarrow.ImeMode")));
			this.findarrow.Location = ((System.Drawing.Point)(resources.GetObject("findarrow.Location")));
			this.findarrow.Name = "findarrow";
			this.findarrow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("findarrow.RightToLeft")));
			this.findarrow.Size = ((System.Drawing.Size)(resources.GetObject("findarrow.Size")));
			this.findarrow.TabIndex = ((int)(resources.GetObject("findarrow.TabIndex")));
			this.findarrow.Visible = ((bool)(resources.GetObject("findarrow.Visible")));
			// 
			// statusbarConsole
			// 
			this.statusbarConsole.AccessibleDescription = resources.GetString("statusbarConsole.AccessibleDescription");
			this.statusbarConsole.AccessibleName = resources.GetString("statusbarConsole.AccessibleName");
			this.statusbarConsole.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("statusbarConsole.Anchor")));
			this.statusbarConsole.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("statusbarConsole.BackgroundImage")));
			this.statusbarConsole.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("statusbarConsole.Dock")));
			this.statusbarConsole.Enabled = ((bool)(resources.GetObject("statusbarConsole.Enabled")));
			this.statusbarConsole.Font = ((System.Drawing.Font)(resources.GetObject("statusbarConsole.Font")));
			this.statusbarConsole.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("statusbarConsole.ImeMode")));
			this.statusbarConsole.Location = ((System.Drawing.Point)(resources.GetObject("statusbarConsole.Location")));
			this.statusbarConsole.Name = "statusbarConsole";
			this.statusbarConsole.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																							this.barpanel,
																							this.barpanelTextPosition,
																							this.barpanelVersion,
																							this.barpanelError});
			this.statusbarConsole.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("statusbarConsole.RightToLeft")));
			this.statusbarConsole.ShowPanels = true;
			this.statusbarConsole.Size = ((System.Drawing.Size)(resources.GetObject("statusbarConsole.Size")));
			this.statusbarConsole.TabIndex = ((int)(resources.GetObject("statusbarConsole.TabIndex")));
			this.statusbarConsole.Text = resources.GetString("statusbarConsole.Text");
			this.statusbarConsole.Visible = ((bool)(resources.GetObject("statusbarConsole.Visible")));
			this.statusbarConsole.DrawItem += new System.Windows.Forms.StatusBarDrawItemEventHandler(this.statusbarConsole_DrawItem);
			this.statusbarConsole.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.statusbarConsole_PanelClick);
			// 
			// barpanel
			// 
			this.barpanel.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("barpanel.Alignment")));
			this.barpanel.Icon = ((System.Drawing.Icon)(resources.GetObject("barpanel.Icon")));
			this.barpanel.MinWidth = ((int)(resources.GetObject("barpanel.MinWidth")));
			this.barpanel.Text = resources.GetString("barpanel.Text");
			this.barpanel.ToolTipText = resources.GetString("barpanel.ToolTipText");
			this.barpanel.Width = ((int)(resources.GetObject("barpanel.Width")));
			// 
			// barpanelTextPosition
			// 
			this.barpanelTextPosition.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("barpanelTextPosition.Alignment")));
			this.barpanelTextPosition.Icon = ((System.Drawing.Icon)(resources.GetObject("barpanelTextPosition.Icon")));
			this.barpanelTextPosition.MinWidth = ((int)(resources.GetObject("barpanelTextPosition.MinWidth")));
			this.barpanelTextPosition.Text = resources.GetString("barpanelTextPosition.Text");
			this.barpanelTextPosition.ToolTipText = resources.GetString("barpanelTextPosition.ToolTipText");
			this.barpanelTextPosition.Width = ((int)(resources.GetObject("barpanelTextPosition.Width")));
			// 
			// barpanelVersion
			// 
			this.barpanelVersion.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("barpanelVersion.Alignment")));
			this.barpanelVersion.Icon = ((System.Drawing.Icon)(resources.GetObject("barpanelVersion.Icon")));
			this.barpanelVersion.MinWidth = ((int)(resources.GetObject("barpanelVersion.MinWidth")));
			this.barpanelVersion.Text = resources.GetString("barpanelVersion.Text");
			this.barpanelVersion.ToolTipText = resources.GetString("barpanelVersion.ToolTipText");
			this.barpanelVersion.Width = ((int)(resources.GetObject("barpanelVersion.Width")));
			// 
			// barpanelError
			// 
			this.barpanelError.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("barpanelError.Alignment")));
			this.barpanelError.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.barpanelError.Icon = ((System.Drawing.Icon)(resources.GetObject("barpanelError.Icon")));
			this.barpanelError.MinWidth = ((int)(resources.GetObject("barpanelError.MinWidth")));
			this.barpanelError.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
			this.barpanelError.Text = resources.GetString("barpanelError.Text");
			this.barpanelError.ToolTipText = resources.GetString("barpanelError.ToolTipText");
			this.barpanelError.Width = ((int)(resources.GetObject("barpanelError.Width")));
			// 
			// picBack
			// 
			this.picBack.AccessibleDescription = resources.GetString("picBack.AccessibleDescription");
			this.picBack.AccessibleName = resources.GetString("picBack.AccessibleName");
			this.picBack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("picBack.Anchor")));
			this.picBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picBack.BackgroundImage")));
			this.picBack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("picBack.Dock")));
			this.picBack.Enabled = ((bool)(resources.GetObject("picBack.Enabled")));
			this.picBack.Font = ((System.Drawing.Font)(resources.GetObject("picBack.Font")));
			this.picBack.Image = ((System.Drawing.Image)(resources.GetObject("picBack.Image")));
			this.picBack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("picBack.ImeMode")));
			this.picBack.Location = ((System.Drawing.Point)(resources.GetObject("picBack.Location")));
			this.picBack.Name = "picBack";
			this.picBack.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("picBack.RightToLeft")));
			this.picBack.Size = ((System.Drawing.Size)(resources.GetObject("picBack.Size")));
			this.picBack.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("picBack.SizeMode")));
			this.picBack.TabIndex = ((int)(resources.GetObject("picBack.TabIndex")));
			this.picBack.TabStop = false;
			this.picBack.Text = resources.GetString("picBack.Text");
			this.picBack.Visible = ((bool)(resources.GetObject("picBack.Visible")));
			this.picBack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBack_MouseMove);
			this.picBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBack_MouseDown);
			// 
			// lblOptions
			// 
			this.lblOptions.AccessibleDescription = resources.GetString("lblOptions.AccessibleDescription");
			this.lblOptions.AccessibleName = resources.GetString("lblOptions.AccessibleName");
			this.lblOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblOptions.Anchor")));
			this.lblOptions.AutoSize = ((bool)(resources.GetObject("lblOptions.AutoSize")));
			this.lblOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblOptions.Dock")));
			this.lblOptions.Enabled = ((bool)(resources.GetObject("lblOptions.Enabled")));
			this.lblOptions.Font = ((System.Drawing.Font)(resources.GetObject("lblOptions.Font")));
			this.lblOptions.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(201)), ((System.Byte)(215)));
			this.lblOptions.Image = ((System.Drawing.Image)(resources.GetObject("lblOptions.Image")));
			this.lblOptions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOptions.ImageAlign")));
			this.lblOptions.ImageIndex = ((int)(resources.GetObject("lblOptions.ImageIndex")));
			this.lblOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblOptions.ImeMode")));
			this.lblOptions.Location = ((System.Drawing.Point)(resources.GetObject("lblOptions.Location")));
			this.lblOptions.Name = "lblOptions";
			this.lblOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblOptions.RightToLeft")));
			this.lblOptions.Size = ((System.Drawing.Size)(resources.GetObject("lblOptions.Size")));
			this.lblOptions.TabIndex = ((int)(resources.GetObject("lblOptions.TabIndex")));
			this.lblOptions.Text = resources.GetString("lblOptions.Text");
			this.lblOptions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOptions.TextAlign")));
			this.lblOptions.Visible = ((bool)(resources.GetObject("lblOptions.Visible")));
			this.lblOptions.Click += new System.EventHandler(this.lblOptions_Click);
			// 
			// lblHelp
			// 
			this.lblHelp.AccessibleDescription = resources.GetString("lblHelp.AccessibleDescription");
			this.lblHelp.AccessibleName = resources.GetString("lblHelp.AccessibleName");
			this.lblHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHelp.Anchor")));
			this.lblHelp.AutoSize = ((bool)(resources.GetObject("lblHelp.AutoSize")));
			this.lblHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHelp.Dock")));
			this.lblHelp.Enabled = ((bool)(resources.GetObject("lblHelp.Enabled")));
			this.lblHelp.Font = ((System.Drawing.Font)(resources.GetObject("lblHelp.Font")));
			this.lblHelp.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(201)), ((System.Byte)(215)));
			this.lblHelp.Image = ((System.Drawing.Image)(resources.GetObject("lblHelp.Image")));
			this.lblHelp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHelp.ImageAlign")));
			this.lblHelp.ImageIndex = ((int)(resources.GetObject("lblHelp.ImageIndex")));
			this.lblHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHelp.ImeMode")));
			this.lblHelp.Location = ((System.Drawing.Point)(resources.GetObject("lblHelp.Location")));
			this.lblHelp.Name = "lblHelp";
			this.lblHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHelp.RightToLeft")));
			this.lblHelp.Size = ((System.Drawing.Size)(resources.GetObject("lblHelp.Size")));
		}
		#endregion		
		
	}
}
