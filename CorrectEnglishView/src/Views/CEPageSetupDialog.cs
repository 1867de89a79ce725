/*
 * Shows a modal form that edits a PageSettings object's paper size, paper source, orientation and
 * margins, with sizes shown in inches. The constructor builds the controls, rescales fonts to the
 * current language's font and fills the paper-size and paper-source lists from the default
 * printer. The caller then assigns DocumentPageSettings, whose setter copies the values into the
 * controls. When the form closes with OK, OnClosing writes the controls back into that same
 * PageSettings object. The paper-size list and the width and height spinners drive each other, and
 * m_blnSuppressNUDFiring keeps changes made by code from being taken as user edits.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Resources;

namespace VelteVel.Views {
	public class CEPageSetupDialog : System.Windows.Forms.Form {
		/// <summary>
		/// Set through DocumentPageSettings and changed in place by OnClosing, so the caller's
		/// object receives the edits; while it is null, the setter and OnClosing change nothing.
		/// </summary>
		private System.Drawing.Printing.PageSettings m_DocumentPageSettings;
		private System.Windows.Forms.GroupBox grpPageSize;
		private System.Windows.Forms.ComboBox cboPaperKinds;
		private System.Windows.Forms.Label lblPageWidth;
		private System.Windows.Forms.NumericUpDown nudPageWidth;
		private System.Windows.Forms.NumericUpDown nudPageHeight;
		private System.Windows.Forms.Label lblPageHeight;
		private System.Windows.Forms.GroupBox grpPaperSource;
		private System.Windows.Forms.ComboBox cboPaperSources;
		private System.Windows.Forms.GroupBox grpOrientation;
		private System.Windows.Forms.CheckBox chkPortrait;
		private System.Windows.Forms.CheckBox chkLandscape;
		private System.Windows.Forms.Label lblLeft;
		private System.Windows.Forms.Label lblTopMargin;
		private System.Windows.Forms.NumericUpDown nudTopMargin;
		private System.Windows.Forms.GroupBox grpMargins;
		private System.Windows.Forms.NumericUpDown nudLeftMargin;
		private System.Windows.Forms.NumericUpDown nudRightMargin;
		private System.Windows.Forms.NumericUpDown nudBottomMargin;
		private System.Windows.Forms.Label lblRightMargin;
		private System.Windows.Forms.Label lblBottomMargin;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Name given to the PaperSize built from the spinners on OK. It differs from the printer's
		/// "Custom Size" entry that the handlers search for, so a saved custom size is found again
		/// by the setter's second search.
		/// </summary>
		public const string CUSTOM_PAPER_NAME = "Custom Paper Size";

		public PageSettings DocumentPageSettings {
			get {
				return this.m_DocumentPageSettings;
			}
			set {
				// Only the reference is kept; OnClosing edits this same object when the user
				// presses OK.
				this.m_DocumentPageSettings = value;
				if (this.m_DocumentPageSettings != null) {
					// PaperSize is in hundredths of an inch, so a width of 850 shows as 8.50. The
					// spinners accept values up to 22 inches, and their limit is raised to a larger
					// given size so that it can be shown.
					this.nudPageWidth.Maximum = Math.Max(this.nudPageWidth.Maximum, ((decimal)this.m_DocumentPageSettings.PaperSize.Width) / 100);
					this.nudPageHeight.Maximum = Math.Max(this.nudPageHeight.Maximum, ((decimal)this.m_DocumentPageSettings.PaperSize.Height) / 100);
					// Setting Value may fire the spinner handlers, which can select the "Custom
					// Size" entry; the paper search below then replaces that selection.
					this.nudPageWidth.Value = ((decimal)this.m_DocumentPageSettings.PaperSize.Width) / 100;
					this.nudPageHeight.Value = ((decimal)this.m_DocumentPageSettings.PaperSize.Height) / 100;
					if (this.m_DocumentPageSettings.Landscape) {
						this.chkLandscape.Checked = true;
						this.chkPortrait.Checked = false;
					}
					else {
						this.chkLandscape.Checked = false;
						this.chkPortrait.Checked = true;
					}

					if (this.m_DocumentPageSettings.PaperSize != null) {
						// Selecting an entry below runs cboPaperKinds_SelectedIndexChanged, which
						// sets the spinners; the flag keeps those changes from reselecting "Custom
						// Size".
						m_blnSuppressNUDFiring = true;
						int intFoundPaperSizeIdx = -1;
						for (int intCounter=0; intCounter<this.cboPaperKinds.Items.Count;intCounter++) {
							PaperSizeData psizedata = this.cboPaperKinds.Items[intCounter] as PaperSizeData;
							// Both Kind and PaperName must agree, and the first such entry is
							// selected.
							if (psizedata.PaperSize.Kind == this.m_DocumentPageSettings.PaperSize.Kind
								&& psizedata.PaperSize.PaperName == this.m_DocumentPageSettings.PaperSize.PaperName) {

								intFoundPaperSizeIdx = intCounter;
								this.cboPaperKinds.SelectedIndex = intCounter;
								break;
							}
						}
						// No entry matched, for example a size saved as "Custom Paper Size" by
						// OnClosing. The "Custom Size" entry is then chosen, and since its handler
						// leaves the spinners alone, they keep the width and height set above;
						// without that entry the selection is unchanged.
						if (intFoundPaperSizeIdx == -1) {
							for (int intCounter=0; intCounter<this.cboPaperKinds.Items.Count;intCounter++) {
								PaperSizeData psizedata = this.cboPaperKinds.Items[intCounter] as PaperSizeData;
								if (psizedata.PaperSize.Kind == PaperKind.Custom
									&& psizedata.PaperSize.PaperName == "Custom Size") {

									this.cboPaperKinds.SelectedIndex = intCounter;
									break;
								}
							}
						}
						m_blnSuppressNUDFiring = false;
					}

					if (this.m_DocumentPageSettings.PaperSource != null) {
						// Sources are matched by Kind alone; with no match the earlier selection
						// stays.
						for (int intCounter=0; intCounter<this.cboPaperSources.Items.Count;intCounter++) {
							PaperSourceData pkdata = this.cboPaperSources.Items[intCounter] as PaperSourceData;
							if (pkdata.PaperSource.Kind == this.m_DocumentPageSettings.PaperSource.Kind) {
								this.cboPaperSources.SelectedIndex = intCounter;
								break;
							}
						}
					}

					if (this.m_DocumentPageSettings.Margins != null) {
						// Margins are also in hundredths of an inch, so 100 shows as 1.00. The
						// designer limits each margin spinner to between 0.1 and 22, and the lower
						// limit is reduced to a smaller given margin so that it can be shown.
						this.nudLeftMargin.Minimum = Math.Min(this.nudLeftMargin.Minimum, ((decimal)this.m_DocumentPageSettings.Margins.Left) / 100);
						this.nudRightMargin.Minimum = Math.Min(this.nudRightMargin.Minimum, ((decimal)this.m_DocumentPageSettings.Margins.Right) / 100);
						this.nudTopMargin.Minimum = Math.Min(this.nudTopMargin.Minimum, ((decimal)this.m_DocumentPageSettings.Margins.Top) / 100);
						this.nudBottomMargin.Minimum = Math.Min(this.nudBottomMargin.Minimum, ((decimal)this.m_DocumentPageSettings.Margins.Bottom) / 100);
						this.nudLeftMargin.Value = ((decimal)this.m_DocumentPageSettings.Margins.Left) / 100;
						this.nudRightMargin.Value = ((decimal)this.m_DocumentPageSettings.Margins.Right) / 100;
						this.nudTopMargin.Value = ((decimal)this.m_DocumentPageSettings.Margins.Top) / 100;
						this.nudBottomMargin.Value = ((decimal)this.m_DocumentPageSettings.Margins.Bottom) / 100;
					}
				}
			}
		}

		/// <summary>
		/// True while code rather than the user changes the spinners; the spinner handlers then
		/// return without touching the paper-size list.
		/// </summary>
		private bool m_blnSuppressNUDFiring = false;
		private System.ComponentModel.Container components = null;

		public CEPageSetupDialog() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The language font's size shifts every rescaled font; when no font is returned, the
			// designer fonts stay as they are.
			VelteVel.LanguageOption lang = VelteVel.LanguageOption.CreateFromCurrentThread();
			System.Drawing.Font fntBase = lang.GetFont();
			if (fntBase != null) {
				// Only the form's direct children, the group boxes and buttons, are passed here;
				// controls inside the group boxes are not visited by this loop.
				for(int intCounter = 0; intCounter < this.Controls.Count; intCounter++) {
					Control ctrl = this.Controls[intCounter];
					UpdateFont(fntBase, ctrl);
				}

				UpdateFont(fntBase, this);
			}
			
			// Runs after InitializeComponent because it fills combo boxes created there, and
			// before any DocumentPageSettings assignment, whose setter searches those lists.
			Init();
		}

		/// <summary>
		/// Keeps the base font's family and the control's own style, shifting its size by the base
		/// size minus 10: a control at 8.25 with a base of 12 becomes 10.25, and a base of 10
		/// leaves sizes unchanged.
		/// </summary>
		private void UpdateFont(System.Drawing.Font fntBase, System.Windows.Forms.Control ctrl){
			float newSize = ctrl.Font.Size;
			System.Drawing.FontStyle fontStyle = ctrl.Font.Style;
			ctrl.Font = new System.Drawing.Font(fntBase.FontFamily, newSize + fntBase.Size - 10f, fontStyle);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) 
					components.Dispose();

			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CEPageSetupDialog));
			this.grpPageSize = new System.Windows.Forms.GroupBox();
			this.nudPageHeight = new System.Windows.Forms.NumericUpDown();
			this.lblPageHeight = new System.Windows.Forms.Label();
			this.nudPageWidth = new System.Windows.Forms.NumericUpDown();
			this.lblPageWidth = new System.Windows.Forms.Label();
			this.cboPaperKinds = new System.Windows.Forms.ComboBox();
			this.grpPaperSource = new System.Windows.Forms.GroupBox();
			this.cboPaperSources = new System.Windows.Forms.ComboBox();
			this.grpOrientation = new System.Windows.Forms.GroupBox();
			this.chkLandscape = new System.Windows.Forms.CheckBox();
			this.chkPortrait = new System.Windows.Forms.CheckBox();
			this.grpMargins = new System.Windows.Forms.GroupBox();
			this.nudRightMargin = new System.Windows.Forms.NumericUpDown();
			this.nudBottomMargin = new System.Windows.Forms.NumericUpDown();
			this.lblRightMargin = new System.Windows.Forms.Label();
			this.lblBottomMargin = new System.Windows.Forms.Label();
			this.nudLeftMargin = new System.Windows.Forms.NumericUpDown();
			this.nudTopMargin = new System.Windows.Forms.NumericUpDown();
			this.lblLeft = new System.Windows.Forms.Label();
			this.lblTopMargin = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpPageSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudPageHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPageWidth)).BeginInit();
			this.grpPaperSource.SuspendLayout();
			this.grpOrientation.SuspendLayout();
			this.grpMargins.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudRightMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBottomMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLeftMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTopMargin)).BeginInit();
			this.SuspendLayout();
			// 
			// grpPageSize
			// 
			this.grpPageSize.AccessibleDescription = resources.GetString("grpPageSize.AccessibleDescription");
			this.grpPageSize.AccessibleName = resources.GetString("grpPageSize.AccessibleName");
			this.grpPageSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpPageSize.Anchor")));
			this.grpPageSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpPageSize.BackgroundImage")));
			this.grpPageSize.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.nudPageHeight,
																					  this.lblPageHeight,
																					  this.nudPageWidth,
																					  this.lblPageWidth,
																					  this.cboPaperKinds});
			this.grpPageSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpPageSize.Dock")));
			this.grpPageSize.Enabled = ((bool)(resources.GetObject("grpPageSize.Enabled")));
			this.grpPageSize.Font = ((System.Drawing.Font)(resources.GetObject("grpPageSize.Font")));
			this.grpPageSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpPageSize.ImeMode")));
			this.grpPageSize.Location = ((System.Drawing.Point)(resources.GetObject("grpPageSize.Location")));
			this.grpPageSize.Name = "grpPageSize";
			this.grpPageSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpPageSize.RightToLeft")));
			this.grpPageSize.Size = ((System.Drawing.Size)(resources.GetObject("grpPageSize.Size")));
			this.grpPageSize.TabIndex = ((int)(resources.GetObject("grpPageSize.TabIndex")));
			this.grpPageSize.TabStop = false;
			this.grpPageSize.Text = resources.GetString("grpPageSize.Text");
			this.grpPageSize.Visible = ((bool)(resources.GetObject("grpPageSize.Visible")));
			// 
			// nudPageHeight
			// 
			this.nudPageHeight.AccessibleDescription = resources.GetString("nudPageHeight.AccessibleDescription");
			this.nudPageHeight.AccessibleName = resources.GetString("nudPageHeight.AccessibleName");
			this.nudPageHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudPageHeight.Anchor")));
			this.nudPageHeight.DecimalPlaces = 2;
			this.nudPageHeight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudPageHeight.Dock")));
			this.nudPageHeight.Enabled = ((bool)(resources.GetObject("nudPageHeight.Enabled")));
			this.nudPageHeight.Font = ((System.Drawing.Font)(resources.GetObject("nudPageHeight.Font")));
			this.nudPageHeight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudPageHeight.ImeMode")));
			this.nudPageHeight.Increment = new System.Decimal(new int[] {
																			1,
																			0,
																			0,
																			65536});
			this.nudPageHeight.Location = ((System.Drawing.Point)(resources.GetObject("nudPageHeight.Location")));
			this.nudPageHeight.Maximum = new System.Decimal(new int[] {
																		  22,
																		  0,
																		  0,
																		  0});
			this.nudPageHeight.Name = "nudPageHeight";
			this.nudPageHeight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudPageHeight.RightToLeft")));
			this.nudPageHeight.Size = ((System.Drawing.Size)(resources.GetObject("nudPageHeight.Size")));
			this.nudPageHeight.TabIndex = ((int)(resources.GetObject("nudPageHeight.TabIndex")));
			this.nudPageHeight.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudPageHeight.TextAlign")));
			this.nudPageHeight.ThousandsSeparator = ((bool)(resources.GetObject("nudPageHeight.ThousandsSeparator")));
			this.nudPageHeight.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudPageHeight.UpDownAlign")));
			this.nudPageHeight.Value = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			this.nudPageHeight.Visible = ((bool)(resources.GetObject("nudPageHeight.Visible")));
			this.nudPageHeight.ValueChanged += new System.EventHandler(this.nudPageHeight_ValueChanged);
			// 
			// lblPageHeight
			// 
			this.lblPageHeight.AccessibleDescription = resources.GetString("lblPageHeight.AccessibleDescription");
			this.lblPageHeight.AccessibleName = resources.GetString("lblPageHeight.AccessibleName");
			this.lblPageHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPageHeight.Anchor")));
			this.lblPageHeight.AutoSize = ((bool)(resources.GetObject("lblPageHeight.AutoSize")));
			this.lblPageHeight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPageHeight.Dock")));
			this.lblPageHeight.Enabled = ((bool)(resources.GetObject("lblPageHeight.Enabled")));
			this.lblPageHeight.Font = ((System.Drawing.Font)(resources.GetObject("lblPageHeight.Font")));
			this.lblPageHeight.Image = ((System.Drawing.Image)(resources.GetObject("lblPageHeight.Image")));
			this.lblPageHeight.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPageHeight.ImageAlign")));
			this.lblPageHeight.ImageIndex = ((int)(resources.GetObject("lblPageHeight.ImageIndex")));
			this.lblPageHeight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPageHeight.ImeMode")));
			this.lblPageHeight.Location = ((System.Drawing.Point)(resources.GetObject("lblPageHeight.Location")));
			this.lblPageHeight.Name = "lblPageHeight";
			this.lblPageHeight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPageHeight.RightToLeft")));
			this.lblPageHeight.Size = ((System.Drawing.Size)(resources.GetObject("lblPageHeight.Size")));
			this.lblPageHeight.TabIndex = ((int)(resources.GetObject("lblPageHeight.TabIndex")));
			this.lblPageHeight.Text = resources.GetString("lblPageHeight.Text");
			this.lblPageHeight.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPageHeight.TextAlign")));
			this.lblPageHeight.Visible = ((bool)(resources.GetObject("lblPageHeight.Visible")));
			// 
			// nudPageWidth
			// 
			this.nudPageWidth.AccessibleDescription = resources.GetString("nudPageWidth.AccessibleDescription");
			this.nudPageWidth.AccessibleName = resources.GetString("nudPageWidth.AccessibleName");
			this.nudPageWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudPageWidth.Anchor")));
			this.nudPageWidth.DecimalPlaces = 2;
			this.nudPageWidth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudPageWidth.Dock")));
			this.nudPageWidth.Enabled = ((bool)(resources.GetObject("nudPageWidth.Enabled")));
			this.nudPageWidth.Font = ((System.Drawing.Font)(resources.GetObject("nudPageWidth.Font")));
			this.nudPageWidth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudPageWidth.ImeMode")));
			this.nudPageWidth.Increment = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   65536});
			this.nudPageWidth.Location = ((System.Drawing.Point)(resources.GetObject("nudPageWidth.Location")));
			this.nudPageWidth.Maximum = new System.Decimal(new int[] {
																		 22,
																		 0,
																		 0,
																		 0});
			this.nudPageWidth.Name = "nudPageWidth";
			this.nudPageWidth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudPageWidth.RightToLeft")));
			this.nudPageWidth.Size = ((System.Drawing.Size)(resources.GetObject("nudPageWidth.Size")));
			this.nudPageWidth.TabIndex = ((int)(resources.GetObject("nudPageWidth.TabIndex")));
			this.nudPageWidth.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudPageWidth.TextAlign")));
			this.nudPageWidth.ThousandsSeparator = ((bool)(resources.GetObject("nudPageWidth.ThousandsSeparator")));
			this.nudPageWidth.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudPageWidth.UpDownAlign")));
			this.nudPageWidth.Value = new System.Decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
			this.nudPageWidth.Visible = ((bool)(resources.GetObject("nudPageWidth.Visible")));
			this.nudPageWidth.ValueChanged += new System.EventHandler(this.nudPageWidth_ValueChanged);
			// 
			// lblPageWidth
			// 
			this.lblPageWidth.AccessibleDescription = resources.GetString("lblPageWidth.AccessibleDescription");
			this.lblPageWidth.AccessibleName = resources.GetString("lblPageWidth.AccessibleName");
			this.lblPageWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPageWidth.Anchor")));
			this.lblPageWidth.AutoSize = ((bool)(resources.GetObject("lblPageWidth.AutoSize")));
			this.lblPageWidth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPageWidth.Dock")));
			this.lblPageWidth.Enabled = ((bool)(resources.GetObject("lblPageWidth.Enabled")));
			this.lblPageWidth.Font = ((System.Drawing.Font)(resources.GetObject("lblPageWidth.Font")));
			this.lblPageWidth.Image = ((System.Drawing.Image)(resources.GetObject("lblPageWidth.Image")));
			this.lblPageWidth.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPageWidth.ImageAlign")));
			this.lblPageWidth.ImageIndex = ((int)(resources.GetObject("lblPageWidth.ImageIndex")));
			this.lblPageWidth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPageWidth.ImeMode")));
			this.lblPageWidth.Location = ((System.Drawing.Point)(resources.GetObject("lblPageWidth.Location")));
			this.lblPageWidth.Name = "lblPageWidth";
			this.lblPageWidth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPageWidth.RightToLeft")));
			this.lblPageWidth.Size = ((System.Drawing.Size)(resources.GetObject("lblPageWidth.Size")));
			this.lblPageWidth.TabIndex = ((int)(resources.GetObject("lblPageWidth.TabIndex")));
			this.lblPageWidth.Text = resources.GetString("lblPageWidth.Text");
			this.lblPageWidth.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPageWidth.TextAlign")));
			this.lblPageWidth.Visible = ((bool)(resources.GetObject("lblPageWidth.Visible")));
			// 
			// cboPaperKinds
			// 
			this.cboPaperKinds.AccessibleDescription = resources.GetString("cboPaperKinds.AccessibleDescription");
			this.cboPaperKinds.AccessibleName = resources.GetString("cboPaperKinds.AccessibleName");
			this.cboPaperKinds.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboPaperKinds.Anchor")));
			this.cboPaperKinds.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboPaperKinds.BackgroundImage")));
			this.cboPaperKinds.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboPaperKinds.Dock")));
			this.cboPaperKinds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPaperKinds.Enabled = ((bool)(resources.GetObject("cboPaperKinds.Enabled")));
			this.cboPaperKinds.Font = ((System.Drawing.Font)(resources.GetObject("cboPaperKinds.Font")));
			this.cboPaperKinds.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboPaperKinds.ImeMode")));
			this.cboPaperKinds.IntegralHeight = ((bool)(resources.GetObject("cboPaperKinds.IntegralHeight")));
			this.cboPaperKinds.ItemHeight = ((int)(resources.GetObject("cboPaperKinds.ItemHeight")));
			this.cboPaperKinds.Location = ((System.Drawing.Point)(resources.GetObject("cboPaperKinds.Location")));
			this.cboPaperKinds.MaxDropDownItems = ((int)(resources.GetObject("cboPaperKinds.MaxDropDownItems")));
			this.cboPaperKinds.MaxLength = ((int)(resources.GetObject("cboPaperKinds.MaxLength")));
			this.cboPaperKinds.Name = "cboPaperKinds";
			this.cboPaperKinds.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboPaperKinds.RightToLeft")));
			this.cboPaperKinds.Size = ((System.Drawing.Size)(resources.GetObject("cboPaperKinds.Size")));
			this.cboPaperKinds.TabIndex = ((int)(resources.GetObject("cboPaperKinds.TabIndex")));
			this.cboPaperKinds.Text = resources.GetString("cboPaperKinds.Text");
			this.cboPaperKinds.Visible = ((bool)(resources.GetObject("cboPaperKinds.Visible")));
			this.cboPaperKinds.SelectedIndexChanged += new System.EventHandler(this.cboPaperKinds_SelectedIndexChanged);
			// 
			// grpPaperSource
			// 
			this.grpPaperSource.AccessibleDescription = resources.GetString("grpPaperSource.AccessibleDescription");
			this.grpPaperSource.AccessibleName = resources.GetString("grpPaperSource.AccessibleName");
			this.grpPaperSource.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpPaperSource.Anchor")));
			this.grpPaperSource.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpPaperSource.BackgroundImage")));
			this.grpPaperSource.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.cboPaperSources});
			this.grpPaperSource.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpPaperSource.Dock")));
			this.grpPaperSource.Enabled = ((bool)(resources.GetObject("grpPaperSource.Enabled")));
			this.grpPaperSource.Font = ((System.Drawing.Font)(resources.GetObject("grpPaperSource.Font")));
			this.grpPaperSource.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpPaperSource.ImeMode")));
			this.grpPaperSource.Location = ((System.Drawing.Point)(resources.GetObject("grpPaperSource.Location")));
			this.grpPaperSource.Name = "grpPaperSource";
			this.grpPaperSource.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpPaperSource.RightToLeft")));
			this.grpPaperSource.Size = ((System.Drawing.Size)(resources.GetObject("grpPaperSource.Size")));
			this.grpPaperSource.TabIndex = ((int)(resources.GetObject("grpPaperSource.TabIndex")));
			this.grpPaperSource.TabStop = false;
			this.grpPaperSource.Text = resources.GetString("grpPaperSource.Text");
			this.grpPaperSource.Visible = ((bool)(resources.GetObject("grpPaperSource.Visible")));
			// 
			// cboPaperSources
			// 
			this.cboPaperSources.AccessibleDescription = resources.GetString("cboPaperSources.AccessibleDescription");
			this.cboPaperSources.AccessibleName = resources.GetString("cboPaperSources.AccessibleName");
			this.cboPaperSources.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboPaperSources.Anchor")));
			this.cboPaperSources.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboPaperSources.BackgroundImage")));
			this.cboPaperSources.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboPaperSources.Dock")));
			this.cboPaperSources.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPaperSources.Enabled = ((bool)(resources.GetObject("cboPaperSources.Enabled")));
			this.cboPaperSources.Font = ((System.Drawing.Font)(resources.GetObject("cboPaperSources.Font")));
			this.cboPaperSources.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboPaperSources.ImeMode")));
			this.cboPaperSources.IntegralHeight = ((bool)(resources.GetObject("cboPaperSources.IntegralHeight")));
			this.cboPaperSources.ItemHeight = ((int)(resources.GetObject("cboPaperSources.ItemHeight")));
			this.cboPaperSources.Location = ((System.Drawing.Point)(resources.GetObject("cboPaperSources.Location")));
			this.cboPaperSources.MaxDropDownItems = ((int)(resources.GetObject("cboPaperSources.MaxDropDownItems")));
			this.cboPaperSources.MaxLength = ((int)(resources.GetObject("cboPaperSources.MaxLength")));
			this.cboPaperSources.Name = "cboPaperSources";
			this.cboPaperSources.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboPaperSources.RightToLeft")));
			this.cboPaperSources.Size = ((System.Drawing.Size)(resources.GetObject("cboPaperSources.Size")));
			this.cboPaperSources.TabIndex = ((int)(resources.GetObject("cboPaperSources.TabIndex")));
			this.cboPaperSources.Text = resources.GetString("cboPaperSources.Text");
			this.cboPaperSources.Visible = ((bool)(resources.GetObject("cboPaperSources.Visible")));
			// 
			// grpOrientation
			// 
			this.grpOrientation.AccessibleDescription = resources.GetString("grpOrientation.AccessibleDescription");
			this.grpOrientation.AccessibleName = resources.GetString("grpOrientation.AccessibleName");
			this.grpOrientation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpOrientation.Anchor")));
			this.grpOrientation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpOrientation.BackgroundImage")));
			this.grpOrientation.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.chkLandscape,
																						 this.chkPortrait});
			this.grpOrientation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpOrientation.Dock")));
			this.grpOrientation.Enabled = ((bool)(resources.GetObject("grpOrientation.Enabled")));
			this.grpOrientation.Font = ((System.Drawing.Font)(resources.GetObject("grpOrientation.Font")));
			this.grpOrientation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpOrientation.ImeMode")));
			this.grpOrientation.Location = ((System.Drawing.Point)(resources.GetObject("grpOrientation.Location")));
			this.grpOrientation.Name = "grpOrientation";
			this.grpOrientation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpOrientation.RightToLeft")));
			this.grpOrientation.Size = ((System.Drawing.Size)(resources.GetObject("grpOrientation.Size")));
			this.grpOrientation.TabIndex = ((int)(resources.GetObject("grpOrientation.TabIndex")));
			this.grpOrientation.TabStop = false;
			this.grpOrientation.Text = resources.GetString("grpOrientation.Text");
			this.grpOrientation.Visible = ((bool)(resources.GetObject("grpOrientation.Visible")));
			// 
			// chkLandscape
			// 
			this.chkLandscape.AccessibleDescription = resources.GetString("chkLandscape.AccessibleDescription");
			this.chkLandscape.AccessibleName = resources.GetString("chkLandscape.AccessibleName");
			this.chkLandscape.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkLandscape.Anchor")));
			this.chkLandscape.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkLandscape.Appearance")));
			this.chkLandscape.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkLandscape.BackgroundImage")));
			this.chkLandscape.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkLandscape.CheckAlign")));
			this.chkLandscape.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkLandscape.Dock")));
			this.chkLandscape.Enabled = ((bool)(resources.GetObject("chkLandscape.Enabled")));
			this.chkLandscape.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkLandscape.FlatStyle")));
			this.chkLandscape.Font = ((System.Drawing.Font)(resources.GetObject("chkLandscape.Font")));
			this.chkLandscape.Image = ((System.Drawing.Image)(resources.GetObject("chkLandscape.Image")));
			this.chkLandscape.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkLandscape.ImageAlign")));
			this.chkLandscape.ImageIndex = ((int)(resources.GetObject("chkLandscape.ImageIndex")));
			this.chkLandscape.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkLandscape.ImeMode")));
			this.chkLandscape.Location = ((System.Drawing.Point)(resources.GetObject("chkLandscape.Location")));
			this.chkLandscape.Name = "chkLandscape";
			this.chkLandscape.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkLandscape.RightToLeft")));
			this.chkLandscape.Size = ((System.Drawing.Size)(resources.GetObject("chkLandscape.Size")));
			this.chkLandscape.TabIndex = ((int)(resources.GetObject("chkLandscape.TabIndex")));
			this.chkLandscape.Text = resources.GetString("chkLandscape.Text");
			this.chkLandscape.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkLandscape.TextAlign")));
			this.chkLandscape.Visible = ((bool)(resources.GetObject("chkLandscape.Visible")));
			this.chkLandscape.CheckedChanged += new System.EventHandler(this.chkLandscape_CheckedChanged);
			// 
			// chkPortrait
			// 
			this.chkPortrait.AccessibleDescription = resources.GetString("chkPortrait.AccessibleDescription");
			this.chkPortrait.AccessibleName = resources.GetString("chkPortrait.AccessibleName");
			this.chkPortrait.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkPortrait.Anchor")));
			this.chkPortrait.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkPortrait.Appearance")));
			this.chkPortrait.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkPortrait.BackgroundImage")));
			this.chkPortrait.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPortrait.CheckAlign")));
			this.chkPortrait.Checked = true;
			this.chkPortrait.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPortrait.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkPortrait.Dock")));
			this.chkPortrait.Enabled = ((bool)(resources.GetObject("chkPortrait.Enabled")));
			this.chkPortrait.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkPortrait.FlatStyle")));
			this.chkPortrait.Font = ((System.Drawing.Font)(resources.GetObject("chkPortrait.Font")));
			this.chkPortrait.Image = ((System.Drawing.Image)(resources.GetObject("chkPortrait.Image")));
			this.chkPortrait.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPortrait.ImageAlign")));
			this.chkPortrait.ImageIndex = ((int)(resources.GetObject("chkPortrait.ImageIndex")));
			this.chkPortrait.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkPortrait.ImeMode")));
			this.chkPortrait.Location = ((System.Drawing.Point)(resources.GetObject("chkPortrait.Location")));
			this.chkPortrait.Name = "chkPortrait";
			this.chkPortrait.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkPortrait.RightToLeft")));
			this.chkPortrait.Size = ((System.Drawing.Size)(resources.GetObject("chkPortrait.Size")));
			this.chkPortrait.TabIndex = ((int)(resources.GetObject("chkPortrait.TabIndex")));
			this.chkPortrait.Text = resources.GetString("chkPortrait.Text");
			this.chkPortrait.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPortrait.TextAlign")));
			this.chkPortrait.Visible = ((bool)(resources.GetObject("chkPortrait.Visible")));
			this.chkPortrait.CheckedChanged += new System.EventHandler(this.chkPortrait_CheckedChanged);
			// 
			// grpMargins
			// 
			this.grpMargins.AccessibleDescription = resources.GetString("grpMargins.AccessibleDescription");
			this.grpMargins.AccessibleName = resources.GetString("grpMargins.AccessibleName");
			this.grpMargins.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpMargins.Anchor")));
			this.grpMargins.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpMargins.BackgroundImage")));
			this.grpMargins.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.nudRightMargin,
																					 this.nudBottomMargin,
																					 this.lblRightMargin,
																					 this.lblBottomMargin,
																					 this.nudLeftMargin,
																					 this.nudTopMargin,
																					 this.lblLeft,
																					 this.lblTopMargin});
			this.grpMargins.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpMargins.Dock")));
			this.grpMargins.Enabled = ((bool)(resources.GetObject("grpMargins.Enabled")));
			this.grpMargins.Font = ((System.Drawing.Font)(resources.GetObject("grpMargins.Font")));
			this.grpMargins.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpMargins.ImeMode")));
			this.grpMargins.Location = ((System.Drawing.Point)(resources.GetObject("grpMargins.Location")));
			this.grpMargins.Name = "grpMargins";
			this.grpMargins.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpMargins.RightToLeft")));
			this.grpMargins.Size = ((System.Drawing.Size)(resources.GetObject("grpMargins.Size")));
			this.grpMargins.TabIndex = ((int)(resources.GetObject("grpMargins.TabIndex")));
			this.grpMargins.TabStop = false;
			this.grpMargins.Text = resources.GetString("grpMargins.Text");
			this.grpMargins.Visible = ((bool)(resources.GetObject("grpMargins.Visible")));
			// 
			// nudRightMargin
			// 
			this.nudRightMargin.AccessibleDescription = resources.GetString("nudRightMargin.AccessibleDescription");
			this.nudRightMargin.AccessibleName = resources.GetString("nudRightMargin.AccessibleName");
			this.nudRightMargin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudRightMargin.Anchor")));
			this.nudRightMargin.DecimalPlaces = 2;
			this.nudRightMargin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudRightMargin.Dock")));
			this.nudRightMargin.Enabled = ((bool)(resources.GetObject("nudRightMargin.Enabled")));
			this.nudRightMargin.Font = ((System.Drawing.Font)(resources.GetObject("nudRightMargin.Font")));
			this.nudRightMargin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudRightMargin.ImeMode")));
			this.nudRightMargin.Increment = new System.Decimal(new int[] {
																			 1,
																			 0,
																			 0,
																			 65536});
			this.nudRightMargin.Location = ((System.Drawing.Point)(resources.GetObject("nudRightMargin.Location")));
			this.nudRightMargin.Maximum = new System.Decimal(new int[] {
																		   22,
																		   0,
																		   0,
																		   0});
			this.nudRightMargin.Minimum = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   65536});
			this.nudRightMargin.Name = "nudRightMargin";
			this.nudRightMargin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudRightMargin.RightToLeft")));
			this.nudRightMargin.Size = ((System.Drawing.Size)(resources.GetObject("nudRightMargin.Size")));
			this.nudRightMargin.TabIndex = ((int)(resources.GetObject("nudRightMargin.TabIndex")));
			this.nudRightMargin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudRightMargin.TextAlign")));
			this.nudRightMargin.ThousandsSeparator = ((bool)(resources.GetObject("nudRightMargin.ThousandsSeparator")));
			this.nudRightMargin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudRightMargin.UpDownAlign")));
			this.nudRightMargin.Value = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.nudRightMargin.Visible = ((bool)(resources.GetObject("nudRightMargin.Visible")));
			// 
			// nudBottomMargin
			// 
			this.nudBottomMargin.AccessibleDescription = resources.GetString("nudBottomMargin.AccessibleDescription");
			this.nudBottomMargin.AccessibleName = resources.GetString("nudBottomMargin.AccessibleName");
			this.nudBottomMargin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudBottomMargin.Anchor")));
			this.nudBottomMargin.DecimalPlaces = 2;
			this.nudBottomMargin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudBottomMargin.Dock")));
			this.nudBottomMargin.Enabled = ((bool)(resources.GetObject("nudBottomMargin.Enabled")));
			this.nudBottomMargin.Font = ((System.Drawing.Font)(resources.GetObject("nudBottomMargin.Font")));
			this.nudBottomMargin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudBottomMargin.ImeMode")));
			this.nudBottomMargin.Increment = new System.Decimal(new int[] {
																			  1,
																			  0,
																			  0,
																			  65536});
			this.nudBottomMargin.Location = ((System.Drawing.Point)(resources.GetObject("nudBottomMargin.Location")));
			this.nudBottomMargin.Maximum = new System.Decimal(new int[] {
																			22,
																			0,
																			0,
																			0});
			this.nudBottomMargin.Minimum = new System.Decimal(new int[] {
																			1,
																			0,
																			0,
																			65536});
			this.nudBottomMargin.Name = "nudBottomMargin";
			this.nudBottomMargin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudBottomMargin.RightToLeft")));
			this.nudBottomMargin.Size = ((System.Drawing.Size)(resources.GetObject("nudBottomMargin.Size")));
			this.nudBottomMargin.TabIndex = ((int)(resources.GetObject("nudBottomMargin.TabIndex")));
			this.nudBottomMargin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudBottomMargin.TextAlign")));
			this.nudBottomMargin.ThousandsSeparator = ((bool)(resources.GetObject("nudBottomMargin.ThousandsSeparator")));
			this.nudBottomMargin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudBottomMargin.UpDownAlign")));
			this.nudBottomMargin.Value = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			this.nudBottomMargin.Visible = ((bool)(resources.GetObject("nudBottomMargin.Visible")));
			// 
			// lblRightMargin
			// 
			this.lblRightMargin.AccessibleDescription = resources.GetString("lblRightMargin.AccessibleDescription");
			this.lblRightMargin.AccessibleName = resources.GetString("lblRightMargin.AccessibleName");
			this.lblRightMargin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRightMargin.Anchor")));
			this.lblRightMargin.AutoSize = ((bool)(resources.GetObject("lblRightMargin.AutoSize")));
			this.lblRightMargin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRightMargin.Dock")));
			this.lblRightMargin.Enabled = ((bool)(resources.GetObject("lblRightMargin.Enabled")));
			this.lblRightMargin.Font = ((System.Drawing.Font)(resources.GetObject("lblRightMargin.Font")));
			this.lblRightMargin.Image = ((System.Drawing.Image)(resources.GetObject("lblRightMargin.Image")));
			this.lblRightMargin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRightMargin.ImageAlign")));
			this.lblRightMargin.ImageIndex = ((int)(resources.GetObject("lblRightMargin.ImageIndex")));
			this.lblRightMargin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRightMargin.ImeMode")));
			this.lblRightMargin.Location = ((System.Drawing.Point)(resources.GetObject("lblRightMargin.Location")));
			this.lblRightMargin.Name = "lblRightMargin";
			this.lblRightMargin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRightMargin.RightToLeft")));
			this.lblRightMargin.Size = ((System.Drawing.Size)(resources.GetObject("lblRightMargin.Size")));
			this.lblRightMargin.TabIndex = ((int)(resources.GetObject("lblRightMargin.TabIndex")));
			this.lblRightMargin.Text = resources.GetString("lblRightMargin.Text");
			this.lblRightMargin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRightMargin.TextAlign")));
			this.lblRightMargin.Visible = ((bool)(resources.GetObject("lblRightMargin.Visible")));
			// 
			// lblBottomMargin
			// 
			this.lblBottomMargin.AccessibleDescription = resources.GetString("lblBottomMargin.AccessibleDescription");
			this.lblBottomMargin.AccessibleName = resources.GetString("lblBottomMargin.AccessibleName");
			this.lblBottomMargin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBottomMargin.Anchor")));
			this.lblBottomMargin.AutoSize = ((bool)(resources.GetObject("lblBottomMargin.AutoSize")));
			this.lblBottomMargin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBottomMargin.Dock")));
			this.lblBottomMargin.Enabled = ((bool)(resources.GetObject("lblBottomMargin.Enabled")));
			this.lblBottomMargin.Font = ((System.Drawing.Font)(resources.GetObject("lblBottomMargin.Font")));
			this.lblBottomMargin.Image = ((System.Drawing.Image)(resources.GetObject("lblBottomMargin.Image")));
			this.lblBottomMargin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBottomMargin.ImageAlign")));
			this.lblBottomMargin.ImageIndex = ((int)(resources.GetObject("lblBottomMargin.ImageIndex")));
			this.lblBottomMargin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBottomMargin.ImeMode")));
			this.lblBottomMargin.Location = ((System.Drawing.Point)(resources.GetObject("lblBottomMargin.Location")));
			this.lblBottomMargin.Name = "lblBottomMargin";
			this.lblBottomMargin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBottomMargin.RightToLeft")));
			this.lblBottomMargin.Size = ((System.Drawing.Size)(resources.GetObject("lblBottomMargin.Size")));
			this.lblBottomMargin.TabIndex = ((int)(resources.GetObject("lblBottomMargin.TabIndex")));
			this.lblBottomMargin.Text = resources.GetString("lblBottomMargin.Text");
			this.lblBottomMargin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBottomMargin.TextAlign")));
			this.lblBottomMargin.Visible = ((bool)(resources.GetObject("lblBottomMargin.Visible")));
			// 
			// nudLeftMargin
			// 
			this.nudLeftMargin.AccessibleDescription = resources.GetString("nudLeftMargin.AccessibleDescription");
			this.nudLeftMargin.AccessibleName = resources.GetString("nudLeftMargin.AccessibleName");
			this.nudLeftMargin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudLeftMargin.Anchor")));
			this.nudLeftMargin.DecimalPlaces = 2;
			this.nudLeftMargin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudLeftMargin.Dock")));
			this.nudLeftMargin.Enabled = ((bool)(resources.GetObject("nudLeftMargin.Enabled")));
			this.nudLeftMargin.Font = ((System.Drawing.Font)(resources.GetObject("nudLeftMargin.Font")));
			this.nudLeftMargin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudLeftMargin.ImeMode")));
			this.nudLeftMargin.Increment = new System.Decimal(new int[] {
																			1,
																			0,
																			0,
																			65536});
			this.nudLeftMargin.Location = ((System.Drawing.Point)(resources.GetObject("nudLeftMargin.Location")));
			this.nudLeftMargin.Maximum = new System.Decimal(new int[] {
																		  22,
																		  0,
																		  0,
																		  0});
			this.nudLeftMargin.Minimum = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  65536});
			this.nudLeftMargin.Name = "nudLeftMargin";
			this.nudLeftMargin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudLeftMargin.RightToLeft")));
			this.nudLeftMargin.Size = ((System.Drawing.Size)(resources.GetObject("nudLeftMargin.Size")));
			this.nudLeftMargin.TabIndex = ((int)(resources.GetObject("nudLeftMargin.TabIndex")));
			this.nudLeftMargin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudLeftMargin.TextAlign")));
			this.nudLeftMargin.ThousandsSeparator = ((bool)(resources.GetObject("nudLeftMargin.ThousandsSeparator")));
			this.nudLeftMargin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudLeftMargin.UpDownAlign")));
			this.nudLeftMargin.Value = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			this.nudLeftMargin.Visible = ((bool)(resources.GetObject("nudLeftMargin.Visible")));
			// 
			// nudTopMargin
			// 
			this.nudTopMargin.AccessibleDescription = resources.GetString("nudTopMargin.AccessibleDescription");
			this.nudTopMargin.AccessibleName = resources.GetString("nudTopMargin.AccessibleName");
			this.nudTopMargin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudTopMargin.Anchor")));
			this.nudTopMargin.DecimalPlaces = 2;
			this.nudTopMargin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudTopMargin.Dock")));
			this.nudTopMargin.Enabled = ((bool)(resources.GetObject("nudTopMargin.Enabled")));
			this.nudTopMargin.Font = ((System.Drawing.Font)(resources.GetObject("nudTopMargin.Font")));
			this.nudTopMargin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudTopMargin.ImeMode")));
			this.nudTopMargin.Increment = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   65536});
			this.nudTopMargin.Location = ((System.Drawing.Point)(resources.GetObject("nudTopMargin.Location")));
			this.nudTopMargin.Maximum = new System.Decimal(new int[] {
																		 22,
																		 0,
																		 0,
																		 0});
			this.nudTopMargin.Minimum = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 65536});
			this.nudTopMargin.Name = "nudTopMargin";
			this.nudTopMargin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudTopMargin.RightToLeft")));
			this.nudTopMargin.Size = ((System.Drawing.Size)(resources.GetObject("nudTopMargin.Size")));
			this.nudTopMargin.TabIndex = ((int)(resources.GetObject("nudTopMargin.TabIndex")));
			this.nudTopMargin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudTopMargin.TextAlign")));
			this.nudTopMargin.ThousandsSeparator = ((bool)(resources.GetObject("nudTopMargin.ThousandsSeparator")));
			this.nudTopMargin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudTopMargin.UpDownAlign")));
			this.nudTopMargin.Value = new System.Decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
			this.nudTopMargin.Visible = ((bool)(resources.GetObject("nudTopMargin.Visible")));
			// 
			// lblLeft
			// 
			this.lblLeft.AccessibleDescription = resources.GetString("lblLeft.AccessibleDescription");
			this.lblLeft.AccessibleName = resources.GetString("lblLeft.AccessibleName");
			this.lblLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLeft.Anchor")));
			this.lblLeft.AutoSize = ((bool)(resources.GetObject("lblLeft.AutoSize")));
			this.lblLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLeft.Dock")));
			this.lblLeft.Enabled = ((bool)(resources.GetObject("lblLeft.Enabled")));
			this.lblLeft.Font = ((System.Drawing.Font)(resources.GetObject("lblLeft.Font")));
			this.lblLeft.Image = ((System.Drawing.Image)(resources.GetObject("lblLeft.Image")));
			this.lblLeft.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLeft.ImageAlign")));
			this.lblLeft.ImageIndex = ((int)(resources.GetObject("lblLeft.ImageIndex")));
			this.lblLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLeft.ImeMode")));
			this.lblLeft.Location = ((System.Drawing.Point)(resources.GetObject("lblLeft.Location")));
			this.lblLeft.Name = "lblLeft";
			this.lblLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLeft.RightToLeft")));
			this.lblLeft.Size = ((System.Drawing.Size)(resources.GetObject("lblLeft.Size")));
			this.lblLeft.TabIndex = ((int)(resources.GetObject("lblLeft.TabIndex")));
			this.lblLeft.Text = resources.GetString("lblLeft.Text");
			this.lblLeft.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLeft.TextAlign")));
			this.lblLeft.Visible = ((bool)(resources.GetObject("lblLeft.Visible")));
			// 
			// lblTopMargin
			// 
			this.lblTopMargin.AccessibleDescription = resources.GetString("lblTopMargin.AccessibleDescription");
			this.lblTopMargin.AccessibleName = resources.GetString("lblTopMargin.AccessibleName");
			this.lblTopMargin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTopMargin.Anchor")));
			this.lblTopMargin.AutoSize = ((bool)(resources.GetObject("lblTopMargin.AutoSize")));
			this.lblTopMargin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTopMargin.Dock")));
			this.lblTopMargin.Enabled = ((bool)(resources.GetObject("lblTopMargin.Enabled")));
			this.lblTopMargin.Font = ((System.Drawing.Font)(resources.GetObject("lblTopMargin.Font")));
			this.lblTopMargin.Image = ((System.Drawing.Image)(resources.GetObject("lblTopMargin.Image")));
			this.lblTopMargin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTopMargin.ImageAlign")));
			this.lblTopMargin.ImageIndex = ((int)(resources.GetObject("lblTopMargin.ImageIndex")));
			this.lblTopMargin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTopMargin.ImeMode")));
			this.lblTopMargin.Location = ((System.Drawing.Point)(resources.GetObject("lblTopMargin.Location")));
			this.lblTopMargin.Name = "lblTopMargin";
			this.lblTopMargin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTopMargin.RightToLeft")));
			this.lblTopMargin.Size = ((System.Drawing.Size)(resources.GetObject("lblTopMargin.Size")));
			this.lblTopMargin.TabIndex = ((int)(resources.GetObject("lblTopMargin.TabIndex")));
			this.lblTopMargin.Text = resources.GetString("lblTopMargin.Text");
			this.lblTopMargin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTopMargin.TextAlign")));
			this.lblTopMargin.Visible = ((bool)(resources.GetObject("lblTopMargin.Visible")));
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
			this.btnOk.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOk.FlatStyle")));
			this.btnOk.Font = ((System.Drawing.Font)(resources.GetObject("btnOk.Font")));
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
			this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
			this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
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
			// CEPageSetupDialog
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
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnCancel,
																		  this.grpMargins,
																		  this.grpOrientation,
																		  this.grpPaperSource,
																		  this.grpPageSize,
																		  this.btnOk});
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
			this.Name = "CEPageSetupDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.grpPageSize.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudPageHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPageWidth)).EndInit();
			this.grpPaperSource.ResumeLayout(false);
			this.grpOrientation.ResumeLayout(false);
			this.grpMargins.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudRightMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBottomMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLeftMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTopMargin)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Wraps a printer PaperSize so the combo box shows its PaperName through ToString while
		/// the selected item still carries the PaperSize object.
		/// </summary>
		private class PaperSizeData {
			public PaperSize PaperSize;

			public PaperSizeData(){}

			public PaperSizeData(PaperSize psize) {
				this.PaperSize = psize;
			}

			public override string ToString() {
				return this.PaperSize.PaperName;
			}
		}

		/// <summary>
		/// Wraps a PaperSource the same way, showing its SourceName.
		/// </summary>
		private class PaperSourceData {
			public PaperSource PaperSource;

			public PaperSourceData(){}

			public PaperSourceData(PaperSource psource) {
				this.PaperSource = psource;
			}

			public override string ToString() {
				return this.PaperSource.SourceName;
			}
		}

		/// <summary>
		/// A new PrintDocument's PrinterSettings describe the default printer. Afterwards the
		/// paper-size list has no selection, while the first paper source, if there is one, is
		/// selected.
		/// </summary>
		private void Init() {
			PrintDocument doc = new PrintDocument();
			this.cboPaperKinds.BeginUpdate();
			this.cboPaperKinds.Items.Clear();
			foreach (PaperSize psize in doc.PrinterSettings.PaperSizes) {
				this.cboPaperKinds.Items.Add(new PaperSizeData(psize));
			}
			this.cboPaperKinds.EndUpdate();

			this.cboPaperSources.BeginUpdate();
			this.cboPaperSources.Items.Clear();
			foreach(PaperSource psource in doc.PrinterSettings.PaperSources) {
				this.cboPaperSources.Items.Add(new PaperSourceData(psource));
			}
			if (this.cboPaperSources.Items.Count > 0)
				this.cboPaperSources.SelectedIndex = 0;
			this.cboPaperSources.EndUpdate();
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad (e);
			// Replaces the icon InitializeComponent loaded with the one stored in ConsoleWindow's
			// resources.
			ResourceManager resources = new ResourceManager(typeof(VelteVel.Views.ConsoleWindow));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		}
		protected override void OnClosing(CancelEventArgs e) {
			base.OnClosing (e);
			// Values are written only for OK; Cancel, the close box or a null settings object
			// leave the caller's object as it was.
			if (this.DialogResult == DialogResult.OK && this.m_DocumentPageSettings != null) {
				PaperSizeData psdata = this.cboPaperKinds.SelectedItem as PaperSizeData;
				if (psdata != null) {
					this.m_DocumentPageSettings.PaperSize = psdata.PaperSize;
					// A custom entry is replaced by a new PaperSize built from the spinners in
					// hundredths of an inch, truncated by the cast: 8.50 by 11.00 becomes 850 by
					// 1100. Named sizes keep the printer's object.
					if (this.m_DocumentPageSettings.PaperSize.Kind == PaperKind.Custom) {
						this.m_DocumentPageSettings.PaperSize = new PaperSize(CEPageSetupDialog.CUSTOM_PAPER_NAME, (int)(((decimal)this.nudPageWidth.Value)*100), (int)(((decimal)this.nudPageHeight.Value)*100));
					}
				}
				PaperSourceData pkdata = this.cboPaperSources.SelectedItem as PaperSourceData;
				if (pkdata != null) {
					this.m_DocumentPageSettings.PaperSource = pkdata.PaperSource;
				}
				this.m_DocumentPageSettings.Landscape = this.chkLandscape.Checked;
				// Margins takes left, right, top and bottom in hundredths of an inch, so a spinner
				// at 0.75 gives 75.
				this.m_DocumentPageSettings.Margins = new Margins((int)(((decimal)this.nudLeftMargin.Value)*100),
					(int)(((decimal)this.nudRightMargin.Value)*100),
					(int)(((decimal)this.nudTopMargin.Value)*100),
					(int)(((decimal)this.nudBottomMargin.Value)*100));
			}
		}

		/// <summary>
		/// The two boxes act as a radio pair: changing one sets the other to the opposite state,
		/// whose handler then assigns the value this box already has, so no further event fires and
		/// the exchange stops.
		/// </summary>
		private void chkPortrait_CheckedChanged(object sender, System.EventArgs e) {
			this.chkLandscape.Checked = !this.chkPortrait.Checked;
		}

		private void chkLandscape_CheckedChanged(object sender, System.EventArgs e) {
			this.chkPortrait.Checked = !this.chkLandscape.Checked;
		}

		/// <summary>
		/// A width change by the user marks the size as custom by selecting the printer's "Custom
		/// Size" entry, whose handler leaves the spinners untouched; without such an entry the
		/// selection is unchanged.
		/// </summary>
		private void nudPageWidth_ValueChanged(object sender, System.EventArgs e) {
			if (this.m_blnSuppressNUDFiring) {
				return;
			}
			if (this.cboPaperKinds.Items.Count > 0) {
				int intSelIdx = -1;
				for(int intCounter=0;intCounter<this.cboPaperKinds.Items.Count;intCounter++) {
					PaperSizeData psizedata = this.cboPaperKinds.Items[intCounter] as PaperSizeData;
					if (psizedata.PaperSize.Kind == PaperKind.Custom && psizedata.PaperSize.PaperName == "Custom Size") {
						intSelIdx = intCounter;
						break;
					}
				}
				if (intSelIdx != -1)
					this.cboPaperKinds.SelectedIndex = intSelIdx;
			}
		}

		/// <summary>
		/// Same as the width handler, for a height change.
		/// </summary>
		private void nudPageHeight_ValueChanged(object sender, System.EventArgs e) {
			if (this.m_blnSuppressNUDFiring) {
				return;
			}
			if (this.cboPaperKinds.Items.Count > 0) {
				int intSelIdx = -1;
				for(int intCounter=0;intCounter<this.cboPaperKinds.Items.Count;intCounter++) {
					PaperSizeData psizedata = this.cboPaperKinds.Items[intCounter] as PaperSizeData;
					if (psizedata.PaperSize.Kind == PaperKind.Custom && psizedata.PaperSize.PaperName == "Custom Size") {
						intSelIdx = intCounter;
						break;
					}
				}
				if (intSelIdx != -1)
					this.cboPaperKinds.SelectedIndex = intSelIdx;
			}
		}

		/// <summary>
		/// Choosing a named size copies its dimensions into the spinners, raising each maximum
		/// first so a size above 22 inches still fits; an entry of 850 by 1100 shows as 8.50 by
		/// 11.00. The flag is set first so the spinner handlers do not switch the list back to
		/// "Custom Size".
		/// </summary>
		private void cboPaperKinds_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (this.cboPaperKinds.SelectedIndex != -1) {
				this.m_blnSuppressNUDFiring = true;
				PaperSizeData psizedata = this.cboPaperKinds.Items[this.cboPaperKinds.SelectedIndex] as PaperSizeData;
				// The custom entry keeps whatever the spinners hold, so a width and height the
				// user typed survive selecting it.
				if (psizedata.PaperSize.Kind == PaperKind.Custom && psizedata.PaperSize.PaperName == "Custom Size") {
					return;
				}

				this.nudPageWidth.Maximum = Math.Max(this.nudPageWidth.Maximum, ((decimal)psizedata.PaperSize.Width) / 100);
				this.nudPageHeight.Maximum = Math.Max(this.nudPageHeight.Maximum, ((decimal)psizedata.PaperSize.Height) / 100);
				this.nudPageWidth.Value = ((decimal)psizedata.PaperSize.Width) / 100;
				this.nudPageHeight.Value = ((decimal)psizedata.PaperSize.Height) / 100;
				this.m_blnSuppressNUDFiring = false;
			}
		}
	}
}
