/*
 * Lets the user create or edit a TX Text Control paragraph style in a dialog. The constructor
 * fills the based-on list from the text control's styles, fills the font list with installed
 * families, and proposes a free style name. Assigning ParagraphStyle loads that style into the
 * controls and the private toggle fields through FillData. The click handlers flip those fields
 * and keep the CEButton2 pressed states in step. btnOK_Click checks the name and the size limits,
 * creates a style when none was assigned, copies every value back, and closes with
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VelteVel.Views
{
	/// <summary>
	/// After ShowDialog returns OK, callers read the result from ParagraphStyle. btnCancel is the
	/// CancelButton, so Escape closes the dialog without running btnOK_Click, and an assigned style
	/// is left unmodified.
	/// </summary>
	public class ParagraphStyleViewer : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies the style list for the based-on box and the name checks, and the PageSize that
		/// btnOK_Click uses to bound indents and distances.
		/// </summary>
		private TXTextControl.TextControl m_TextControl;
		private System.Windows.Forms.Label lblFontName;
		private Views.CEButton2 btnBullets;
		private Views.CEButton2 btnNumbering;
		private Views.CEButton2 btnTextJustified;
		private Views.CEButton2 btnTextRight;
		private Views.CEButton2 btnTextCentered;
		private Views.CEButton2 btnTextLeft;
		private Views.CEButton2 btnFontUnderline;
		private Views.CEButton2 btnFontItalic;
		private Views.CEButton2 btnFontBold;
		private Views.CEButton2 btnFontColor;
		private Views.ColorPatch clrpatchTextColor;
		private System.Windows.Forms.ComboBox cboFonts;
		private System.Windows.Forms.Label lblParagraphStyleName;
		private System.Windows.Forms.TextBox txtParagraphStyleName;
		private System.Windows.Forms.Label lblStyleBasedOn;
		private System.Windows.Forms.GroupBox grpFont;
		private System.Windows.Forms.GroupBox grpParapgraph;
		private System.Windows.Forms.Label lblLineSpacing;
		private System.Windows.Forms.Label lblBottomDistanceUnit;
		private System.Windows.Forms.Label lblTopDistanceUnit;
		private System.Windows.Forms.NumericUpDown nudParagraphBottomDistance;
		private System.Windows.Forms.Label lblParagraphBottomDistance;
		private System.Windows.Forms.NumericUpDown nudParagraphTopDistance;
		private System.Windows.Forms.Label lblParagraphTopDistance;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown nudHangingIndent;
		private System.Windows.Forms.Label lblHangingIndent;
		private System.Windows.Forms.NumericUpDown nudLeftIndent;
		private System.Windows.Forms.Label lblLeftIndent;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown nudRightIndent;
		private System.Windows.Forms.Label lblRightIndent;
		private System.Windows.Forms.CheckBox chkAllowPageBreaks;
		private System.Windows.Forms.CheckBox chkKeepWithNextParagraph;
		private System.Windows.Forms.CheckBox chkPageBreakBefore;
		private System.Windows.Forms.Label lblWidowOrphanLineUnit;
		private System.Windows.Forms.Label lblWidowLines;
		private Views.CEButton2 btnFontStrikeOut;
		private System.Windows.Forms.LinkLabel lnkBulletsAndNumbers;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ComboBox cboParagraphStyles;
		private System.Windows.Forms.ComboBox cboLineSpacing;
		private System.Windows.Forms.NumericUpDown nudOrphanLines;

		/// <summary>
		/// Null means a new style is being defined, and btnOK_Click constructs one. Otherwise OK
		/// writes into this same object.
		/// </summary>
		private TXTextControl.ParagraphStyle m_ParagraphStyle = null;
		public TXTextControl.ParagraphStyle ParagraphStyle
		{
			// Assigning a style loads its values at once. Assigning null only resets the font size
			// box to 12.
			set
			{
				m_ParagraphStyle = value;
				FillData( m_ParagraphStyle, null );
			}
			get
			{
				return m_ParagraphStyle;
			}
		}

		/// <summary>
		/// These toggle fields hold the values that btnOK_Click writes out. FillData and each click
		/// handler set both the field and the matching button's SetState, so the two stay
		/// consistent.
		/// </summary>
		private bool m_blnFontBold = false;
		private bool m_blnFontItalic = false; 
		private TXTextControl.FontUnderlineStyle m_FontUnderlineStyle = TXTextControl.FontUnderlineStyle.None; 
		private bool m_blnFontStrikeout = false;
		/// <summary>
		/// Exactly one of the four alignment buttons is shown pressed for the value held here.
		/// </summary>
		private TXTextControl.HorizontalAlignment m_ParagraphAlignment = TXTextControl.HorizontalAlignment.Left;
		/// <summary>
		/// Only Bullet and NumberArabic have buttons. Any other type loaded by FillData leaves both
		/// buttons unpressed.
		/// </summary>
		private TXTextControl.ListType m_ListType = TXTextControl.ListType.None;
		private System.Windows.Forms.Label lblFontSize;
		private System.Windows.Forms.ComboBox cboFontSize;
		private System.ComponentModel.Container components = null;

		public ParagraphStyleViewer(TXTextControl.TextControl txtcontrol)
		{
			//
			// Required for Windows Form Designer support
			//
			m_TextControl = txtcontrol;
			// Must run before any control field is touched below, because it creates every
			// control.
			InitializeComponent();

			//
			// Icons
			//
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConsoleWindow));
			this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
		
			//
			// Styles
			//
			if( m_TextControl != null )
			{
				// BeginUpdate/EndUpdate suppress repainting while the list is cleared and
				// refilled.
				cboParagraphStyles.BeginUpdate();
				cboParagraphStyles.Items.Clear();
				foreach( TXTextControl.ParagraphStyle ps in m_TextControl.ParagraphStyles )
					cboParagraphStyles.Items.Add(ps.Name);
				cboParagraphStyles.EndUpdate();
			}

			//
			// All font families
			//
			FontFamily[] fams = FontFamily.Families;
			// Stays -1 when no family is named exactly "Arial". In that case nothing is
			// preselected, and cboFonts, a DropDownList, starts empty.
			int intArialIndex = -1;
			for (int i=0;i<fams.Length;i++)
			{
				// Families that lack a regular face are skipped, so their names never appear in
				// the list.
				if( fams[i].IsStyleAvailable(FontStyle.Regular) == true )
				{
					int intItemIndex = cboFonts.Items.Add(fams[i].Name);
					if( fams[i].Name == "Arial" )
						intArialIndex = intItemIndex;
				}
			}

			if( intArialIndex != -1 )
				cboFonts.SelectedIndex = intArialIndex;

			// Proposes a name no existing style uses, for example NewStyle1 when NewStyle is
			// taken.
			txtParagraphStyleName.Text = GetNewStyleName();

			//
			// icons
			//
			btnFontColor.ImageMask = Utility.ImageMaskArrow;
			btnFontBold.ImageMask = Utility.ImageMaskBold;
			btnFontItalic.ImageMask = Utility.ImageMaskItalic;
			btnFontUnderline.ImageMask = Utility.ImageMaskUnderline;
			btnFontStrikeOut.ImageMask = Utility.ImageMaskStrikeOut;
			
			btnTextLeft.ImageMask = Utility.ImageMaskTextLeft;
			btnTextRight.ImageMask = Utility.ImageMaskTextRight;
			btnTextCentered.ImageMask = Utility.ImageMaskTextCentered;
			btnTextJustified.ImageMask = Utility.ImageMaskTextJustified;

			btnBullets.ImageMask = Utility.ImageMaskBullet;
			btnNumbering.ImageMask = Utility.ImageMaskNumbering;

			// Index 0 is the entry that FillData and btnOK_Click map to a LineSpacing of 100.
			cboLineSpacing.SelectedIndex = 0;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing && components != null)
				components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// Nearly every property is read from the form's resource file by control name, so layout
		/// and captions live there. The indent and distance up-downs show one decimal place and
		/// step by 0.1. nudOrphanLines is capped at 3. Only cboFontSize gets a Validating handler.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ParagraphStyleViewer));
			this.btnBullets = new Views.CEButton2();
			this.btnNumbering = new Views.CEButton2();
			this.btnTextJustified = new Views.CEButton2();
			this.btnTextRight = new Views.CEButton2();
			this.btnTextCentered = new Views.CEButton2();
			this.btnTextLeft = new Views.CEButton2();
			this.btnFontUnderline = new Views.CEButton2();
			this.btnFontItalic = new Views.CEButton2();
			this.btnFontBold = new Views.CEButton2();
			this.btnFontColor = new Views.CEButton2();
			this.clrpatchTextColor = new Views.ColorPatch();
			this.cboFonts = new System.Windows.Forms.ComboBox();
			this.lblFontName = new System.Windows.Forms.Label();
			this.lblParagraphStyleName = new System.Windows.Forms.Label();
			this.txtParagraphStyleName = new System.Windows.Forms.TextBox();
			this.cboParagraphStyles = new System.Windows.Forms.ComboBox();
			this.lblStyleBasedOn = new System.Windows.Forms.Label();
			this.grpFont = new System.Windows.Forms.GroupBox();
			this.lblFontSize = new System.Windows.Forms.Label();
			this.cboFontSize = new System.Windows.Forms.ComboBox();
			this.btnFontStrikeOut = new Views.CEButton2();
			this.grpParapgraph = new System.Windows.Forms.GroupBox();
			this.lnkBulletsAndNumbers = new System.Windows.Forms.LinkLabel();
			this.lblWidowOrphanLineUnit = new System.Windows.Forms.Label();
			this.nudOrphanLines = new System.Windows.Forms.NumericUpDown();
			this.lblWidowLines = new System.Windows.Forms.Label();
			this.chkPageBreakBefore = new System.Windows.Forms.CheckBox();
			this.chkKeepWithNextParagraph = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.nudRightIndent = new System.Windows.Forms.NumericUpDown();
			this.lblRightIndent = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.nudHangingIndent = new System.Windows.Forms.NumericUpDown();
			this.lblHangingIndent = new System.Windows.Forms.Label();
			this.nudLeftIndent = new System.Windows.Forms.NumericUpDown();
			this.lblLeftIndent = new System.Windows.Forms.Label();
			this.lblBottomDistanceUnit = new System.Windows.Forms.Label();
			this.lblTopDistanceUnit = new System.Windows.Forms.Label();
			this.nudParagraphBottomDistance = new System.Windows.Forms.NumericUpDown();
			this.lblParagraphBottomDistance = new System.Windows.Forms.Label();
			this.nudParagraphTopDistance = new System.Windows.Forms.NumericUpDown();
			this.lblParagraphTopDistance = new System.Windows.Forms.Label();
			this.cboLineSpacing = new System.Windows.Forms.ComboBox();
			this.lblLineSpacing = new System.Windows.Forms.Label();
			this.chkAllowPageBreaks = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpFont.SuspendLayout();
			this.grpParapgraph.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudOrphanLines)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRightIndent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHangingIndent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLeftIndent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudParagraphBottomDistance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudParagraphTopDistance)).BeginInit();
			this.SuspendLayout();
			// 
			// btnBullets
			// 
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
			// 
			// btnNumbering
			// 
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
			// 
			// btnTextJustified
			// 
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
			// 
			// btnTextRight
			// 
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
			// 
			// btnTextCentered
			// 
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
			// 
			// btnTextLeft
			// 
			this.btnTextLeft.AccessibleDescription = resources.GetString("btnTextLeft.AccessibleDescription");
			this.btnTextLeft.AccessibleName = resources.GetString("btnTextLeft.AccessibleName");
			this.btnTextLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnTextLeft.Anchor")));
			this.btnTextLeft.AutoScroll = ((bool)(resources.GetObject("btnTextLeft.AutoScroll")));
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
			this.clrpatchTextColor.Color = System.Drawing.Color.Black;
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
			// 
			// lblFontName
			// 
			this.lblFontName.AccessibleDescription = resources.GetString("lblFontName.AccessibleDescription");
			this.lblFontName.AccessibleName = resources.GetString("lblFontName.AccessibleName");
			this.lblFontName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFontName.Anchor")));
			this.lblFontName.AutoSize = ((bool)(resources.GetObject("lblFontName.AutoSize")));
			this.lblFontName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFontName.Dock")));
			this.lblFontName.Enabled = ((bool)(resources.GetObject("lblFontName.Enabled")));
			this.lblFontName.Font = ((System.Drawing.Font)(resources.GetObject("lblFontName.Font")));
			this.lblFontName.Image = ((System.Drawing.Image)(resources.GetObject("lblFontName.Image")));
			this.lblFontName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFontName.ImageAlign")));
			this.lblFontName.ImageIndex = ((int)(resources.GetObject("lblFontName.ImageIndex")));
			this.lblFontName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFontName.ImeMode")));
			this.lblFontName.Location = ((System.Drawing.Point)(resources.GetObject("lblFontName.Location")));
			this.lblFontName.Name = "lblFontName";
			this.lblFontName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFontName.RightToLeft")));
			this.lblFontName.Size = ((System.Drawing.Size)(resources.GetObject("lblFontName.Size")));
			this.lblFontName.TabIndex = ((int)(resources.GetObject("lblFontName.TabIndex")));
			this.lblFontName.Text = resources.GetString("lblFontName.Text");
			this.lblFontName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFontName.TextAlign")));
			this.lblFontName.Visible = ((bool)(resources.GetObject("lblFontName.Visible")));
			// 
			// lblParagraphStyleName
			// 
			this.lblParagraphStyleName.AccessibleDescription = resources.GetString("lblParagraphStyleName.AccessibleDescription");
			this.lblParagraphStyleName.AccessibleName = resources.GetString("lblParagraphStyleName.AccessibleName");
			this.lblParagraphStyleName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblParagraphStyleName.Anchor")));
			this.lblParagraphStyleName.AutoSize = ((bool)(resources.GetObject("lblParagraphStyleName.AutoSize")));
			this.lblParagraphStyleName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblParagraphStyleName.Dock")));
			this.lblParagraphStyleName.Enabled = ((bool)(resources.GetObject("lblParagraphStyleName.Enabled")));
			this.lblParagraphStyleName.Font = ((System.Drawing.Font)(resources.GetObject("lblParagraphStyleName.Font")));
			this.lblParagraphStyleName.Image = ((System.Drawing.Image)(resources.GetObject("lblParagraphStyleName.Image")));
			this.lblParagraphStyleName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblParagraphStyleName.ImageAlign")));
			this.lblParagraphStyleName.ImageIndex = ((int)(resources.GetObject("lblParagraphStyleName.ImageIndex")));
			this.lblParagraphStyleName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblParagraphStyleName.ImeMode")));
			this.lblParagraphStyleName.Location = ((System.Drawing.Point)(resources.GetObject("lblParagraphStyleName.Location")));
			this.lblParagraphStyleName.Name = "lblParagraphStyleName";
			this.lblParagraphStyleName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblParagraphStyleName.RightToLeft")));
			this.lblParagraphStyleName.Size = ((System.Drawing.Size)(resources.GetObject("lblParagraphStyleName.Size")));
			this.lblParagraphStyleName.TabIndex = ((int)(resources.GetObject("lblParagraphStyleName.TabIndex")));
			this.lblParagraphStyleName.Text = resources.GetString("lblParagraphStyleName.Text");
			this.lblParagraphStyleName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblParagraphStyleName.TextAlign")));
			this.lblParagraphStyleName.Visible = ((bool)(resources.GetObject("lblParagraphStyleName.Visible")));
			// 
			// txtParagraphStyleName
			// 
			this.txtParagraphStyleName.AccessibleDescription = resources.GetString("txtParagraphStyleName.AccessibleDescription");
			this.txtParagraphStyleName.AccessibleName = resources.GetString("txtParagraphStyleName.AccessibleName");
			this.txtParagraphStyleName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtParagraphStyleName.Anchor")));
			this.txtParagraphStyleName.AutoSize = ((bool)(resources.GetObject("txtParagraphStyleName.AutoSize")));
			this.txtParagraphStyleName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtParagraphStyleName.BackgroundImage")));
			this.txtParagraphStyleName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtParagraphStyleName.Dock")));
			this.txtParagraphStyleName.Enabled = ((bool)(resources.GetObject("txtParagraphStyleName.Enabled")));
			this.txtParagraphStyleName.Font = ((System.Drawing.Font)(resources.GetObject("txtParagraphStyleName.Font")));
			this.txtParagraphStyleName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtParagraphStyleName.ImeMode")));
			this.txtParagraphStyleName.Location = ((System.Drawing.Point)(resources.GetObject("txtParagraphStyleName.Location")));
			this.txtParagraphStyleName.MaxLength = ((int)(resources.GetObject("txtParagraphStyleName.MaxLength")));
			this.txtParagraphStyleName.Multiline = ((bool)(resources.GetObject("txtParagraphStyleName.Multiline")));
			this.txtParagraphStyleName.Name = "txtParagraphStyleName";
			this.txtParagraphStyleName.PasswordChar = ((char)(resources.GetObject("txtParagraphStyleName.PasswordChar")));
			this.txtParagraphStyleName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtParagraphStyleName.RightToLeft")));
			this.txtParagraphStyleName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtParagraphStyleName.ScrollBars")));
			this.txtParagraphStyleName.Size = ((System.Drawing.Size)(resources.GetObject("txtParagraphStyleName.Size")));
			this.txtParagraphStyleName.TabIndex = ((int)(resources.GetObject("txtParagraphStyleName.TabIndex")));
			this.txtParagraphStyleName.Text = resources.GetString("txtParagraphStyleName.Text");
			this.txtParagraphStyleName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtParagraphStyleName.TextAlign")));
			this.txtParagraphStyleName.Visible = ((bool)(resources.GetObject("txtParagraphStyleName.Visible")));
			this.txtParagraphStyleName.WordWrap = ((bool)(resources.GetObject("txtParagraphStyleName.WordWrap")));
			// 
			// cboParagraphStyles
			// 
			this.cboParagraphStyles.AccessibleDescription = resources.GetString("cboParagraphStyles.AccessibleDescription");
			this.cboParagraphStyles.AccessibleName = resources.GetString("cboParagraphStyles.AccessibleName");
			this.cboParagraphStyles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboParagraphStyles.Anchor")));
			this.cboParagraphStyles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboParagraphStyles.BackgroundImage")));
			this.cboParagraphStyles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboParagraphStyles.Dock")));
			this.cboParagraphStyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboParagraphStyles.Enabled = ((bool)(resources.GetObject("cboParagraphStyles.Enabled")));
			this.cboParagraphStyles.Font = ((System.Drawing.Font)(resources.GetObject("cboParagraphStyles.Font")));
			this.cboParagraphStyles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboParagraphStyles.ImeMode")));
			this.cboParagraphStyles.IntegralHeight = ((bool)(resources.GetObject("cboParagraphStyles.IntegralHeight")));
			this.cboParagraphStyles.ItemHeight = ((int)(resources.GetObject("cboParagraphStyles.ItemHeight")));
			this.cboParagraphStyles.Location = ((System.Drawing.Point)(resources.GetObject("cboParagraphStyles.Location")));
			this.cboParagraphStyles.MaxDropDownItems = ((int)(resources.GetObject("cboParagraphStyles.MaxDropDownItems")));
			this.cboParagraphStyles.MaxLength = ((int)(resources.GetObject("cboParagraphStyles.MaxLength")));
			this.cboParagraphStyles.Name = "cboParagraphStyles";
			this.cboParagraphStyles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboParagraphStyles.RightToLeft")));
			this.cboParagraphStyles.Size = ((System.Drawing.Size)(resources.GetObject("cboParagraphStyles.Size")));
			this.cboParagraphStyles.TabIndex = ((int)(resources.GetObject("cboParagraphStyles.TabIndex")));
			this.cboParagraphStyles.Text = resources.GetString("cboParagraphStyles.Text");
			this.cboParagraphStyles.Visible = ((bool)(resources.GetObject("cboParagraphStyles.Visible")));
			// 
			// lblStyleBasedOn
			// 
			this.lblStyleBasedOn.AccessibleDescription = resources.GetString("lblStyleBasedOn.AccessibleDescription");
			this.lblStyleBasedOn.AccessibleName = resources.GetString("lblStyleBasedOn.AccessibleName");
			this.lblStyleBasedOn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblStyleBasedOn.Anchor")));
			this.lblStyleBasedOn.AutoSize = ((bool)(resources.GetObject("lblStyleBasedOn.AutoSize")));
			this.lblStyleBasedOn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblStyleBasedOn.Dock")));
			this.lblStyleBasedOn.Enabled = ((bool)(resources.GetObject("lblStyleBasedOn.Enabled")));
			this.lblStyleBasedOn.Font = ((System.Drawing.Font)(resources.GetObject("lblStyleBasedOn.Font")));
			this.lblStyleBasedOn.Image = ((System.Drawing.Image)(resources.GetObject("lblStyleBasedOn.Image")));
			this.lblStyleBasedOn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStyleBasedOn.ImageAlign")));
			this.lblStyleBasedOn.ImageIndex = ((int)(resources.GetObject("lblStyleBasedOn.ImageIndex")));
			this.lblStyleBasedOn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblStyleBasedOn.ImeMode")));
			this.lblStyleBasedOn.Location = ((System.Drawing.Point)(resources.GetObject("lblStyleBasedOn.Location")));
			this.lblStyleBasedOn.Name = "lblStyleBasedOn";
			this.lblStyleBasedOn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblStyleBasedOn.RightToLeft")));
			this.lblStyleBasedOn.Size = ((System.Drawing.Size)(resources.GetObject("lblStyleBasedOn.Size")));
			this.lblStyleBasedOn.TabIndex = ((int)(resources.GetObject("lblStyleBasedOn.TabIndex")));
			this.lblStyleBasedOn.Text = resources.GetString("lblStyleBasedOn.Text");
			this.lblStyleBasedOn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStyleBasedOn.TextAlign")));
			this.lblStyleBasedOn.Visible = ((bool)(resources.GetObject("lblStyleBasedOn.Visible")));
			// 
			// grpFont
			// 
			this.grpFont.AccessibleDescription = resources.GetString("grpFont.AccessibleDescription");
			this.grpFont.AccessibleName = resources.GetString("grpFont.AccessibleName");
			this.grpFont.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpFont.Anchor")));
			this.grpFont.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpFont.BackgroundImage")));
			this.grpFont.Controls.Add(this.lblFontSize);
			this.grpFont.Controls.Add(this.cboFontSize);
			this.grpFont.Controls.Add(this.btnFontStrikeOut);
			this.grpFont.Controls.Add(this.btnFontUnderline);
			this.grpFont.Controls.Add(this.btnFontItalic);
			this.grpFont.Controls.Add(this.btnFontBold);
			this.grpFont.Controls.Add(this.btnFontColor);
			this.grpFont.Controls.Add(this.clrpatchTextColor);
			this.grpFont.Controls.Add(this.cboFonts);
			this.grpFont.Controls.Add(this.lblFontName);
			this.grpFont.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpFont.Dock")));
			this.grpFont.Enabled = ((bool)(resources.GetObject("grpFont.Enabled")));
			this.grpFont.Font = ((System.Drawing.Font)(resources.GetObject("grpFont.Font")));
			this.grpFont.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpFont.ImeMode")));
			this.grpFont.Location = ((System.Drawing.Point)(resources.GetObject("grpFont.Location")));
			this.grpFont.Name = "grpFont";
			this.grpFont.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpFont.RightToLeft")));
			this.grpFont.Size = ((System.Drawing.Size)(resources.GetObject("grpFont.Size")));
			this.grpFont.TabIndex = ((int)(resources.GetObject("grpFont.TabIndex")));
			this.grpFont.TabStop = false;
			this.grpFont.Text = resources.GetString("grpFont.Text");
			this.grpFont.Visible = ((bool)(resources.GetObject("grpFont.Visible")));
			// 
			// lblFontSize
			// 
			this.lblFontSize.AccessibleDescription = resources.GetString("lblFontSize.AccessibleDescription");
			this.lblFontSize.AccessibleName = resources.GetString("lblFontSize.AccessibleName");
			this.lblFontSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFontSize.Anchor")));
			this.lblFontSize.AutoSize = ((bool)(resources.GetObject("lblFontSize.AutoSize")));
			this.lblFontSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFontSize.Dock")));
			this.lblFontSize.Enabled = ((bool)(resources.GetObject("lblFontSize.Enabled")));
			this.lblFontSize.Font = ((System.Drawing.Font)(resources.GetObject("lblFontSize.Font")));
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
			// cboFontSize
			// 
			this.cboFontSize.AccessibleDescription = resources.GetString("cboFontSize.AccessibleDescription");
			this.cboFontSize.AccessibleName = resources.GetString("cboFontSize.AccessibleName");
			this.cboFontSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboFontSize.Anchor")));
			this.cboFontSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboFontSize.BackgroundImage")));
			this.cboFontSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboFontSize.Dock")));
			this.cboFontSize.Enabled = ((bool)(resources.GetObject("cboFontSize.Enabled")));
			this.cboFontSize.Font = ((System.Drawing.Font)(resources.GetObject("cboFontSize.Font")));
			this.cboFontSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboFontSize.ImeMode")));
			this.cboFontSize.IntegralHeight = ((bool)(resources.GetObject("cboFontSize.IntegralHeight")));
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
			this.cboFontSize.ItemHeight = ((int)(resources.GetObject("cboFontSize.ItemHeight")));
			this.cboFontSize.Location = ((System.Drawing.Point)(resources.GetObject("cboFontSize.Location")));
			this.cboFontSize.MaxDropDownItems = ((int)(resources.GetObject("cboFontSize.MaxDropDownItems")));
			this.cboFontSize.MaxLength = ((int)(resources.GetObject("cboFontSize.MaxLength")));
			this.cboFontSize.Name = "cboFontSize";
			this.cboFontSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboFontSize.RightToLeft")));
			this.cboFontSize.Size = ((System.Drawing.Size)(resources.GetObject("cboFontSize.Size")));
			this.cboFontSize.TabIndex = ((int)(resources.GetObject("cboFontSize.TabIndex")));
			this.cboFontSize.Text = resources.GetString("cboFontSize.Text");
			this.cboFontSize.Visible = ((bool)(resources.GetObject("cboFontSize.Visible")));
			this.cboFontSize.Validating += new System.ComponentModel.CancelEventHandler(this.cboFontSize_Validating);
			// 
			// btnFontStrikeOut
			// 
			this.btnFontStrikeOut.AccessibleDescription = resources.GetString("btnFontStrikeOut.AccessibleDescription");
			this.btnFontStrikeOut.AccessibleName = resources.GetString("btnFontStrikeOut.AccessibleName");
			this.btnFontStrikeOut.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnFontStrikeOut.Anchor")));
			this.btnFontStrikeOut.AutoScroll = ((bool)(resources.GetObject("btnFontStrikeOut.AutoScroll")));
			this.btnFontStrikeOut.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("btnFontStrikeOut.AutoScrollMargin")));
			this.btnFontStrikeOut.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("btnFontStrikeOut.AutoScrollMinSize")));
			this.btnFontStrikeOut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFontStrikeOut.BackgroundImage")));
			this.btnFontStrikeOut.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnFontStrikeOut.Dock")));
			this.btnFontStrikeOut.Enabled = ((bool)(resources.GetObject("btnFontStrikeOut.Enabled")));
			this.btnFontStrikeOut.Font = ((System.Drawing.Font)(resources.GetObject("btnFontStrikeOut.Font")));
			this.btnFontStrikeOut.ImageMask = null;
			this.btnFontStrikeOut.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnFontStrikeOut.ImeMode")));
			this.btnFontStrikeOut.Location = ((System.Drawing.Point)(resources.GetObject("btnFontStrikeOut.Location")));
			this.btnFontStrikeOut.Name = "btnFontStrikeOut";
			this.btnFontStrikeOut.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnFontStrikeOut.RightToLeft")));
			this.btnFontStrikeOut.Size = ((System.Drawing.Size)(resources.GetObject("btnFontStrikeOut.Size")));
			this.btnFontStrikeOut.TabIndex = ((int)(resources.GetObject("btnFontStrikeOut.TabIndex")));
			this.btnFontStrikeOut.Text = resources.GetString("btnFontStrikeOut.Text");
			this.btnFontStrikeOut.Visible = ((bool)(resources.GetObject("btnFontStrikeOut.Visible")));
			this.btnFontStrikeOut.Click += new System.EventHandler(this.btnFontStrikeOut_Click);
			// 
			// grpParapgraph
			// 
			this.grpParapgraph.AccessibleDescription = resources.GetString("grpParapgraph.AccessibleDescription");
			this.grpParapgraph.AccessibleName = resources.GetString("grpParapgraph.AccessibleName");
			this.grpParapgraph.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpParapgraph.Anchor")));
			this.grpParapgraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpParapgraph.BackgroundImage")));
			this.grpParapgraph.Controls.Add(this.lnkBulletsAndNumbers);
			this.grpParapgraph.Controls.Add(this.lblWidowOrphanLineUnit);
			this.grpParapgraph.Controls.Add(this.nudOrphanLines);
			this.grpParapgraph.Controls.Add(this.lblWidowLines);
			this.grpParapgraph.Controls.Add(this.chkPageBreakBefore);
			this.grpParapgraph.Controls.Add(this.chkKeepWithNextParagraph);
			this.grpParapgraph.Controls.Add(this.label6);
			this.grpParapgraph.Controls.Add(this.nudRightIndent);
			this.grpParapgraph.Controls.Add(this.lblRightIndent);
			this.grpParapgraph.Controls.Add(this.label1);
			this.grpParapgraph.Controls.Add(this.label2);
			this.grpParapgraph.Controls.Add(this.nudHangingIndent);
			this.grpParapgraph.Controls.Add(this.lblHangingIndent);
			this.grpParapgraph.Controls.Add(this.nudLeftIndent);
			this.grpParapgraph.Controls.Add(this.lblLeftIndent);
			this.grpParapgraph.Controls.Add(this.lblBottomDistanceUnit);
			this.grpParapgraph.Controls.Add(this.lblTopDistanceUnit);
			this.grpParapgraph.Controls.Add(this.nudParagraphBottomDistance);
			this.grpParapgraph.Controls.Add(this.lblParagraphBottomDistance);
			this.grpParapgraph.Controls.Add(this.nudParagraphTopDistance);
			this.grpParapgraph.Controls.Add(this.lblParagraphTopDistance);
			this.grpParapgraph.Controls.Add(this.cboLineSpacing);
			this.grpParapgraph.Controls.Add(this.lblLineSpacing);
			this.grpParapgraph.Controls.Add(this.btnTextRight);
			this.grpParapgraph.Controls.Add(this.btnBullets);
			this.grpParapgraph.Controls.Add(this.btnTextCentered);
			this.grpParapgraph.Controls.Add(this.btnNumbering);
			this.grpParapgraph.Controls.Add(this.btnTextLeft);
			this.grpParapgraph.Controls.Add(this.btnTextJustified);
			this.grpParapgraph.Controls.Add(this.chkAllowPageBreaks);
			this.grpParapgraph.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpParapgraph.Dock")));
			this.grpParapgraph.Enabled = ((bool)(resources.GetObject("grpParapgraph.Enabled")));
			this.grpParapgraph.Font = ((System.Drawing.Font)(resources.GetObject("grpParapgraph.Font")));
			this.grpParapgraph.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpParapgraph.ImeMode")));
			this.grpParapgraph.Location = ((System.Drawing.Point)(resources.GetObject("grpParapgraph.Location")));
			this.grpParapgraph.Name = "grpParapgraph";
			this.grpParapgraph.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpParapgraph.RightToLeft")));
			this.grpParapgraph.Size = ((System.Drawing.Size)(resources.GetObject("grpParapgraph.Size")));
			this.grpParapgraph.TabIndex = ((int)(resources.GetObject("grpParapgraph.TabIndex")));
			this.grpParapgraph.TabStop = false;
			this.grpParapgraph.Text = resources.GetString("grpParapgraph.Text");
			this.grpParapgraph.Visible = ((bool)(resources.GetObject("grpParapgraph.Visible")));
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
			this.lnkBulletsAndNumbers.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBulletsAndNumbers_LinkClicked);
			// 
			// lblWidowOrphanLineUnit
			// 
			this.lblWidowOrphanLineUnit.AccessibleDescription = resources.GetString("lblWidowOrphanLineUnit.AccessibleDescription");
			this.lblWidowOrphanLineUnit.AccessibleName = resources.GetString("lblWidowOrphanLineUnit.AccessibleName");
			this.lblWidowOrphanLineUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblWidowOrphanLineUnit.Anchor")));
			this.lblWidowOrphanLineUnit.AutoSize = ((bool)(resources.GetObject("lblWidowOrphanLineUnit.AutoSize")));
			this.lblWidowOrphanLineUnit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblWidowOrphanLineUnit.Dock")));
			this.lblWidowOrphanLineUnit.Enabled = ((bool)(resources.GetObject("lblWidowOrphanLineUnit.Enabled")));
			this.lblWidowOrphanLineUnit.Font = ((System.Drawing.Font)(resources.GetObject("lblWidowOrphanLineUnit.Font")));
			this.lblWidowOrphanLineUnit.Image = ((System.Drawing.Image)(resources.GetObject("lblWidowOrphanLineUnit.Image")));
			this.lblWidowOrphanLineUnit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWidowOrphanLineUnit.ImageAlign")));
			this.lblWidowOrphanLineUnit.ImageIndex = ((int)(resources.GetObject("lblWidowOrphanLineUnit.ImageIndex")));
			this.lblWidowOrphanLineUnit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblWidowOrphanLineUnit.ImeMode")));
			this.lblWidowOrphanLineUnit.Location = ((System.Drawing.Point)(resources.GetObject("lblWidowOrphanLineUnit.Location")));
			this.lblWidowOrphanLineUnit.Name = "lblWidowOrphanLineUnit";
			this.lblWidowOrphanLineUnit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblWidowOrphanLineUnit.RightToLeft")));
			this.lblWidowOrphanLineUnit.Size = ((System.Drawing.Size)(resources.GetObject("lblWidowOrphanLineUnit.Size")));
			this.lblWidowOrphanLineUnit.TabIndex = ((int)(resources.GetObject("lblWidowOrphanLineUnit.TabIndex")));
			this.lblWidowOrphanLineUnit.Text = resources.GetString("lblWidowOrphanLineUnit.Text");
			this.lblWidowOrphanLineUnit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWidowOrphanLineUnit.TextAlign")));
			this.lblWidowOrphanLineUnit.Visible = ((bool)(resources.GetObject("lblWidowOrphanLineUnit.Visible")));
			// 
			// nudOrphanLines
			// 
			this.nudOrphanLines.AccessibleDescription = resources.GetString("nudOrphanLines.AccessibleDescription");
			this.nudOrphanLines.AccessibleName = resources.GetString("nudOrphanLines.AccessibleName");
			this.nudOrphanLines.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudOrphanLines.Anchor")));
			this.nudOrphanLines.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudOrphanLines.Dock")));
			this.nudOrphanLines.Enabled = ((bool)(resources.GetObject("nudOrphanLines.Enabled")));
			this.nudOrphanLines.Font = ((System.Drawing.Font)(resources.GetObject("nudOrphanLines.Font")));
			this.nudOrphanLines.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudOrphanLines.ImeMode")));
			this.nudOrphanLines.Location = ((System.Drawing.Point)(resources.GetObject("nudOrphanLines.Location")));
			this.nudOrphanLines.Maximum = new System.Decimal(new int[] {
																		   3,
																		   0,
																		   0,
																		   0});
			this.nudOrphanLines.Name = "nudOrphanLines";
			this.nudOrphanLines.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudOrphanLines.RightToLeft")));
			this.nudOrphanLines.Size = ((System.Drawing.Size)(resources.GetObject("nudOrphanLines.Size")));
			this.nudOrphanLines.TabIndex = ((int)(resources.GetObject("nudOrphanLines.TabIndex")));
			this.nudOrphanLines.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudOrphanLines.TextAlign")));
			this.nudOrphanLines.ThousandsSeparator = ((bool)(resources.GetObject("nudOrphanLines.ThousandsSeparator")));
			this.nudOrphanLines.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudOrphanLines.UpDownAlign")));
			this.nudOrphanLines.Visible = ((bool)(resources.GetObject("nudOrphanLines.Visible")));
			// 
			// lblWidowLines
			// 
			this.lblWidowLines.AccessibleDescription = resources.GetString("lblWidowLines.AccessibleDescription");
			this.lblWidowLines.AccessibleName = resources.GetString("lblWidowLines.AccessibleName");
			this.lblWidowLines.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblWidowLines.Anchor")));
			this.lblWidowLines.AutoSize = ((bool)(resources.GetObject("lblWidowLines.AutoSize")));
			this.lblWidowLines.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblWidowLines.Dock")));
			this.lblWidowLines.Enabled = ((bool)(resources.GetObject("lblWidowLines.Enabled")));
			this.lblWidowLines.Font = ((System.Drawing.Font)(resources.GetObject("lblWidowLines.Font")));
			this.lblWidowLines.Image = ((System.Drawing.Image)(resources.GetObject("lblWidowLines.Image")));
			this.lblWidowLines.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWidowLines.ImageAlign")));
			this.lblWidowLines.ImageIndex = ((int)(resources.GetObject("lblWidowLines.ImageIndex")));
			this.lblWidowLines.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblWidowLines.ImeMode")));
			this.lblWidowLines.Location = ((System.Drawing.Point)(resources.GetObject("lblWidowLines.Location")));
			this.lblWidowLines.Name = "lblWidowLines";
			this.lblWidowLines.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblWidowLines.RightToLeft")));
			this.lblWidowLines.Size = ((System.Drawing.Size)(resources.GetObject("lblWidowLines.Size")));
			this.lblWidowLines.TabIndex = ((int)(resources.GetObject("lblWidowLines.TabIndex")));
			this.lblWidowLines.Text = resources.GetString("lblWidowLines.Text");
			this.lblWidowLines.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWidowLines.TextAlign")));
			this.lblWidowLines.Visible = ((bool)(resources.GetObject("lblWidowLines.Visible")));
			// 
			// chkPageBreakBefore
			// 
			this.chkPageBreakBefore.AccessibleDescription = resources.GetString("chkPageBreakBefore.AccessibleDescription");
			this.chkPageBreakBefore.AccessibleName = resources.GetString("chkPageBreakBefore.AccessibleName");
			this.chkPageBreakBefore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkPageBreakBefore.Anchor")));
			this.chkPageBreakBefore.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkPageBreakBefore.Appearance")));
			this.chkPageBreakBefore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkPageBreakBefore.BackgroundImage")));
			this.chkPageBreakBefore.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPageBreakBefore.CheckAlign")));
			this.chkPageBreakBefore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkPageBreakBefore.Dock")));
			this.chkPageBreakBefore.Enabled = ((bool)(resources.GetObject("chkPageBreakBefore.Enabled")));
			this.chkPageBreakBefore.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkPageBreakBefore.FlatStyle")));
			this.chkPageBreakBefore.Font = ((System.Drawing.Font)(resources.GetObject("chkPageBreakBefore.Font")));
			this.chkPageBreakBefore.Image = ((System.Drawing.Image)(resources.GetObject("chkPageBreakBefore.Image")));
			this.chkPageBreakBefore.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPageBreakBefore.ImageAlign")));
			this.chkPageBreakBefore.ImageIndex = ((int)(resources.GetObject("chkPageBreakBefore.ImageIndex")));
			this.chkPageBreakBefore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkPageBreakBefore.ImeMode")));
			this.chkPageBreakBefore.Location = ((System.Drawing.Point)(resources.GetObject("chkPageBreakBefore.Location")));
			this.chkPageBreakBefore.Name = "chkPageBreakBefore";
			this.chkPageBreakBefore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkPageBreakBefore.RightToLeft")));
			this.chkPageBreakBefore.Size = ((System.Drawing.Size)(resources.GetObject("chkPageBreakBefore.Size")));
			this.chkPageBreakBefore.TabIndex = ((int)(resources.GetObject("chkPageBreakBefore.TabIndex")));
			this.chkPageBreakBefore.Text = resources.GetString("chkPageBreakBefore.Text");
			this.chkPageBreakBefore.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPageBreakBefore.TextAlign")));
			this.chkPageBreakBefore.Visible = ((bool)(resources.GetObject("chkPageBreakBefore.Visible")));
			// 
			// chkKeepWithNextParagraph
			// 
			this.chkKeepWithNextParagraph.AccessibleDescription = resources.GetString("chkKeepWithNextParagraph.AccessibleDescription");
			this.chkKeepWithNextParagraph.AccessibleName = resources.GetString("chkKeepWithNextParagraph.AccessibleName");
			this.chkKeepWithNextParagraph.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkKeepWithNextParagraph.Anchor")));
			this.chkKeepWithNextParagraph.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkKeepWithNextParagraph.Appearance")));
			this.chkKeepWithNextParagraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkKeepWithNextParagraph.BackgroundImage")));
			this.chkKeepWithNextParagraph.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkKeepWithNextParagraph.CheckAlign")));
			this.chkKeepWithNextParagraph.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkKeepWithNextParagraph.Dock")));
			this.chkKeepWithNextParagraph.Enabled = ((bool)(resources.GetObject("chkKeepWithNextParagraph.Enabled")));
			this.chkKeepWithNextParagraph.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkKeepWithNextParagraph.FlatStyle")));
			this.chkKeepWithNextParagraph.Font = ((System.Drawing.Font)(resources.GetObject("chkKeepWithNextParagraph.Font")));
			this.chkKeepWithNextParagraph.Image = ((System.Drawing.Image)(resources.GetObject("chkKeepWithNextParagraph.Image")));
			this.chkKeepWithNextParagraph.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkKeepWithNextParagraph.ImageAlign")));
			this.chkKeepWithNextParagraph.ImageIndex = ((int)(resources.GetObject("chkKeepWithNextParagraph.ImageIndex")));
			this.chkKeepWithNextParagraph.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkKeepWithNextParagraph.ImeMode")));
			this.chkKeepWithNextParagraph.Location = ((System.Drawing.Point)(resources.GetObject("chkKeepWithNextParagraph.Location")));
			this.chkKeepWithNextParagraph.Name = "chkKeepWithNextParagraph";
			this.chkKeepWithNextParagraph.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkKeepWithNextParagraph.RightToLeft")));
			this.chkKeepWithNextParagraph.Size = ((System.Drawing.Size)(resources.GetObject("chkKeepWithNextParagraph.Size")));
			this.chkKeepWithNextParagraph.TabIndex = ((int)(resources.GetObject("chkKeepWithNextParagraph.TabIndex")));
			this.chkKeepWithNextParagraph.Text = resources.GetString("chkKeepWithNextParagraph.Text");
			this.chkKeepWithNextParagraph.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkKeepWithNextParagraph.TextAlign")));
			this.chkKeepWithNextParagraph.Visible = ((bool)(resources.GetObject("chkKeepWithNextParagraph.Visible")));
			// 
			// label6
			// 
			this.label6.AccessibleDescription = resources.GetString("label6.AccessibleDescription");
			this.label6.AccessibleName = resources.GetString("label6.AccessibleName");
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label6.Anchor")));
			this.label6.AutoSize = ((bool)(resources.GetObject("label6.AutoSize")));
			this.label6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label6.Dock")));
			this.label6.Enabled = ((bool)(resources.GetObject("label6.Enabled")));
			this.label6.Font = ((System.Drawing.Font)(resources.GetObject("label6.Font")));
			this.label6.Image = ((System.Drawing.Image)(resources.GetObject("label6.Image")));
			this.label6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.ImageAlign")));
			this.label6.ImageIndex = ((int)(resources.GetObject("label6.ImageIndex")));
			this.label6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label6.ImeMode")));
			this.label6.Location = ((System.Drawing.Point)(resources.GetObject("label6.Location")));
			this.label6.Name = "label6";
			this.label6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label6.RightToLeft")));
			this.label6.Size = ((System.Drawing.Size)(resources.GetObject("label6.Size")));
			this.label6.TabIndex = ((int)(resources.GetObject("label6.TabIndex")));
			this.label6.Text = resources.GetString("label6.Text");
			this.label6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.TextAlign")));
			this.label6.Visible = ((bool)(resources.GetObject("label6.Visible")));
			// 
			// nudRightIndent
			// 
			this.nudRightIndent.AccessibleDescription = resources.GetString("nudRightIndent.AccessibleDescription");
			this.nudRightIndent.AccessibleName = resources.GetString("nudRightIndent.AccessibleName");
			this.nudRightIndent.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudRightIndent.Anchor")));
			this.nudRightIndent.DecimalPlaces = 1;
			this.nudRightIndent.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudRightIndent.Dock")));
			this.nudRightIndent.Enabled = ((bool)(resources.GetObject("nudRightIndent.Enabled")));
			this.nudRightIndent.Font = ((System.Drawing.Font)(resources.GetObject("nudRightIndent.Font")));
			this.nudRightIndent.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudRightIndent.ImeMode")));
			this.nudRightIndent.Increment = new System.Decimal(new int[] {
																			 1,
																			 0,
																			 0,
																			 65536});
			this.nudRightIndent.Location = ((System.Drawing.Point)(resources.GetObject("nudRightIndent.Location")));
			this.nudRightIndent.Name = "nudRightIndent";
			this.nudRightIndent.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudRightIndent.RightToLeft")));
			this.nudRightIndent.Size = ((System.Drawing.Size)(resources.GetObject("nudRightIndent.Size")));
			this.nudRightIndent.TabIndex = ((int)(resources.GetObject("nudRightIndent.TabIndex")));
			this.nudRightIndent.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudRightIndent.TextAlign")));
			this.nudRightIndent.ThousandsSeparator = ((bool)(resources.GetObject("nudRightIndent.ThousandsSeparator")));
			this.nudRightIndent.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudRightIndent.UpDownAlign")));
			this.nudRightIndent.Visible = ((bool)(resources.GetObject("nudRightIndent.Visible")));
			// 
			// lblRightIndent
			// 
			this.lblRightIndent.AccessibleDescription = resources.GetString("lblRightIndent.AccessibleDescription");
			this.lblRightIndent.AccessibleName = resources.GetString("lblRightIndent.AccessibleName");
			this.lblRightIndent.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRightIndent.Anchor")));
			this.lblRightIndent.AutoSize = ((bool)(resources.GetObject("lblRightIndent.AutoSize")));
			this.lblRightIndent.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRightIndent.Dock")));
			this.lblRightIndent.Enabled = ((bool)(resources.GetObject("lblRightIndent.Enabled")));
			this.lblRightIndent.Font = ((System.Drawing.Font)(resources.GetObject("lblRightIndent.Font")));
			this.lblRightIndent.Image = ((System.Drawing.Image)(resources.GetObject("lblRightIndent.Image")));
			this.lblRightIndent.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRightIndent.ImageAlign")));
			this.lblRightIndent.ImageIndex = ((int)(resources.GetObject("lblRightIndent.ImageIndex")));
			this.lblRightIndent.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRightIndent.ImeMode")));
			this.lblRightIndent.Location = ((System.Drawing.Point)(resources.GetObject("lblRightIndent.Location")));
			this.lblRightIndent.Name = "lblRightIndent";
			this.lblRightIndent.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRightIndent.RightToLeft")));
			this.lblRightIndent.Size = ((System.Drawing.Size)(resources.GetObject("lblRightIndent.Size")));
			this.lblRightIndent.TabIndex = ((int)(resources.GetObject("lblRightIndent.TabIndex")));
			this.lblRightIndent.Text = resources.GetString("lblRightIndent.Text");
			this.lblRightIndent.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRightIndent.TextAlign")));
			this.lblRightIndent.Visible = ((bool)(resources.GetObject("lblRightIndent.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// nudHangingIndent
			// 
			this.nudHangingIndent.AccessibleDescription = resources.GetString("nudHangingIndent.AccessibleDescription");
			this.nudHangingIndent.AccessibleName = resources.GetString("nudHangingIndent.AccessibleName");
			this.nudHangingIndent.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudHangingIndent.Anchor")));
			this.nudHangingIndent.DecimalPlaces = 1;
			this.nudHangingIndent.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudHangingIndent.Dock")));
			this.nudHangingIndent.Enabled = ((bool)(resources.GetObject("nudHangingIndent.Enabled")));
			this.nudHangingIndent.Font = ((System.Drawing.Font)(resources.GetObject("nudHangingIndent.Font")));
			this.nudHangingIndent.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudHangingIndent.ImeMode")));
			this.nudHangingIndent.Increment = new System.Decimal(new int[] {
																			   1,
																			   0,
																			   0,
																			   65536});
			this.nudHangingIndent.Location = ((System.Drawing.Point)(resources.GetObject("nudHangingIndent.Location")));
			this.nudHangingIndent.Name = "nudHangingIndent";
			this.nudHangingIndent.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudHangingIndent.RightToLeft")));
			this.nudHangingIndent.Size = ((System.Drawing.Size)(resources.GetObject("nudHangingIndent.Size")));
			this.nudHangingIndent.TabIndex = ((int)(resources.GetObject("nudHangingIndent.TabIndex")));
			this.nudHangingIndent.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudHangingIndent.TextAlign")));
			this.nudHangingIndent.ThousandsSeparator = ((bool)(resources.GetObject("nudHangingIndent.ThousandsSeparator")));
			this.nudHangingIndent.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudHangingIndent.UpDownAlign")));
			this.nudHangingIndent.Visible = ((bool)(resources.GetObject("nudHangingIndent.Visible")));
			// 
			// lblHangingIndent
			// 
			this.lblHangingIndent.AccessibleDescription = resources.GetString("lblHangingIndent.AccessibleDescription");
			this.lblHangingIndent.AccessibleName = resources.GetString("lblHangingIndent.AccessibleName");
			this.lblHangingIndent.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHangingIndent.Anchor")));
			this.lblHangingIndent.AutoSize = ((bool)(resources.GetObject("lblHangingIndent.AutoSize")));
			this.lblHangingIndent.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHangingIndent.Dock")));
			this.lblHangingIndent.Enabled = ((bool)(resources.GetObject("lblHangingIndent.Enabled")));
			this.lblHangingIndent.Font = ((System.Drawing.Font)(resources.GetObject("lblHangingIndent.Font")));
			this.lblHangingIndent.Image = ((System.Drawing.Image)(resources.GetObject("lblHangingIndent.Image")));
			this.lblHangingIndent.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHangingIndent.ImageAlign")));
			this.lblHangingIndent.ImageIndex = ((int)(resources.GetObject("lblHangingIndent.ImageIndex")));
			this.lblHangingIndent.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHangingIndent.ImeMode")));
			this.lblHangingIndent.Location = ((System.Drawing.Point)(resources.GetObject("lblHangingIndent.Location")));
			this.lblHangingIndent.Name = "lblHangingIndent";
			this.lblHangingIndent.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHangingIndent.RightToLeft")));
			this.lblHangingIndent.Size = ((System.Drawing.Size)(resources.GetObject("lblHangingIndent.Size")));
			this.lblHangingIndent.TabIndex = ((int)(resources.GetObject("lblHangingIndent.TabIndex")));
			this.lblHangingIndent.Text = resources.GetString("lblHangingIndent.Text");
			this.lblHangingIndent.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHangingIndent.TextAlign")));
			this.lblHangingIndent.Visible = ((bool)(resources.GetObject("lblHangingIndent.Visible")));
			// 
			// nudLeftIndent
			// 
			this.nudLeftIndent.AccessibleDescription = resources.GetString("nudLeftIndent.AccessibleDescription");
			this.nudLeftIndent.AccessibleName = resources.GetString("nudLeftIndent.AccessibleName");
			this.nudLeftIndent.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudLeftIndent.Anchor")));
			this.nudLeftIndent.DecimalPlaces = 1;
			this.nudLeftIndent.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudLeftIndent.Dock")));
			this.nudLeftIndent.Enabled = ((bool)(resources.GetObject("nudLeftIndent.Enabled")));
			this.nudLeftIndent.Font = ((System.Drawing.Font)(resources.GetObject("nudLeftIndent.Font")));
			this.nudLeftIndent.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudLeftIndent.ImeMode")));
			this.nudLeftIndent.Increment = new System.Decimal(new int[] {
																			1,
																			0,
																			0,
																			65536});
			this.nudLeftIndent.Location = ((System.Drawing.Point)(resources.GetObject("nudLeftIndent.Location")));
			this.nudLeftIndent.Name = "nudLeftIndent";
			this.nudLeftIndent.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudLeftIndent.RightToLeft")));
			this.nudLeftIndent.Size = ((System.Drawing.Size)(resources.GetObject("nudLeftIndent.Size")));
			this.nudLeftIndent.TabIndex = ((int)(resources.GetObject("nudLeftIndent.TabIndex")));
			this.nudLeftIndent.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudLeftIndent.TextAlign")));
			this.nudLeftIndent.ThousandsSeparator = ((bool)(resources.GetObject("nudLeftIndent.ThousandsSeparator")));
			this.nudLeftIndent.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudLeftIndent.UpDownAlign")));
			this.nudLeftIndent.Visible = ((bool)(resources.GetObject("nudLeftIndent.Visible")));
			// 
			// lblLeftIndent
			// 
			this.lblLeftIndent.AccessibleDescription = resources.GetString("lblLeftIndent.AccessibleDescription");
			this.lblLeftIndent.AccessibleName = resources.GetString("lblLeftIndent.AccessibleName");
			this.lblLeftIndent.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLeftIndent.Anchor")));
			this.lblLeftIndent.AutoSize = ((bool)(resources.GetObject("lblLeftIndent.AutoSize")));
			this.lblLeftIndent.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLeftIndent.Dock")));
			this.lblLeftIndent.Enabled = ((bool)(resources.GetObject("lblLeftIndent.Enabled")));
			this.lblLeftIndent.Font = ((System.Drawing.Font)(resources.GetObject("lblLeftIndent.Font")));
			this.lblLeftIndent.Image = ((System.Drawing.Image)(resources.GetObject("lblLeftIndent.Image")));
			this.lblLeftIndent.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLeftIndent.ImageAlign")));
			this.lblLeftIndent.ImageIndex = ((int)(resources.GetObject("lblLeftIndent.ImageIndex")));
			this.lblLeftIndent.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLeftIndent.ImeMode")));
			this.lblLeftIndent.Location = ((System.Drawing.Point)(resources.GetObject("lblLeftIndent.Location")));
			this.lblLeftIndent.Name = "lblLeftIndent";
			this.lblLeftIndent.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLeftIndent.RightToLeft")));
			this.lblLeftIndent.Size = ((System.Drawing.Size)(resources.GetObject("lblLeftIndent.Size")));
			this.lblLeftIndent.TabIndex = ((int)(resources.GetObject("lblLeftIndent.TabIndex")));
			this.lblLeftIndent.Text = resources.GetString("lblLeftIndent.Text");
			this.lblLeftIndent.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLeftIndent.TextAlign")));
			this.lblLeftIndent.Visible = ((bool)(resources.GetObject("lblLeftIndent.Visible")));
			// 
			// lblBottomDistanceUnit
			// 
			this.lblBottomDistanceUnit.AccessibleDescription = resources.GetString("lblBottomDistanceUnit.AccessibleDescription");
			this.lblBottomDistanceUnit.AccessibleName = resources.GetString("lblBottomDistanceUnit.AccessibleName");
			this.lblBottomDistanceUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBottomDistanceUnit.Anchor")));
			this.lblBottomDistanceUnit.AutoSize = ((bool)(resources.GetObject("lblBottomDistanceUnit.AutoSize")));
			this.lblBottomDistanceUnit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBottomDistanceUnit.Dock")));
			this.lblBottomDistanceUnit.Enabled = ((bool)(resources.GetObject("lblBottomDistanceUnit.Enabled")));
			this.lblBottomDistanceUnit.Font = ((System.Drawing.Font)(resources.GetObject("lblBottomDistanceUnit.Font")));
			this.lblBottomDistanceUnit.Image = ((System.Drawing.Image)(resources.GetObject("lblBottomDistanceUnit.Image")));
			this.lblBottomDistanceUnit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBottomDistanceUnit.ImageAlign")));
			this.lblBottomDistanceUnit.ImageIndex = ((int)(resources.GetObject("lblBottomDistanceUnit.ImageIndex")));
			this.lblBottomDistanceUnit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBottomDistanceUnit.ImeMode")));
			this.lblBottomDistanceUnit.Location = ((System.Drawing.Point)(resources.GetObject("lblBottomDistanceUnit.Location")));
			this.lblBottomDistanceUnit.Name = "lblBottomDistanceUnit";
			this.lblBottomDistanceUnit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBottomDistanceUnit.RightToLeft")));
			this.lblBottomDistanceUnit.Size = ((System.Drawing.Size)(resources.GetObject("lblBottomDistanceUnit.Size")));
			this.lblBottomDistanceUnit.TabIndex = ((int)(resources.GetObject("lblBottomDistanceUnit.TabIndex")));
			this.lblBottomDistanceUnit.Text = resources.GetString("lblBottomDistanceUnit.Text");
			this.lblBottomDistanceUnit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBottomDistanceUnit.TextAlign")));
			this.lblBottomDistanceUnit.Visible = ((bool)(resources.GetObject("lblBottomDistanceUnit.Visible")));
			// 
			// lblTopDistanceUnit
			// 
			this.lblTopDistanceUnit.AccessibleDescription = resources.GetString("lblTopDistanceUnit.AccessibleDescription");
			this.lblTopDistanceUnit.AccessibleName = resources.GetString("lblTopDistanceUnit.AccessibleName");
			this.lblTopDistanceUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTopDistanceUnit.Anchor")));
			this.lblTopDistanceUnit.AutoSize = ((bool)(resources.GetObject("lblTopDistanceUnit.AutoSize")));
			this.lblTopDistanceUnit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTopDistanceUnit.Dock")));
			this.lblTopDistanceUnit.Enabled = ((bool)(resources.GetObject("lblTopDistanceUnit.Enabled")));
			this.lblTopDistanceUnit.Font = ((System.Drawing.Font)(resources.GetObject("lblTopDistanceUnit.Font")));
			this.lblTopDistanceUnit.Image = ((System.Drawing.Image)(resources.GetObject("lblTopDistanceUnit.Image")));
			this.lblTopDistanceUnit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTopDistanceUnit.ImageAlign")));
			this.lblTopDistanceUnit.ImageIndex = ((int)(resources.GetObject("lblTopDistanceUnit.ImageIndex")));
			this.lblTopDistanceUnit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTopDistanceUnit.ImeMode")));
			this.lblTopDistanceUnit.Location = ((System.Drawing.Point)(resources.GetObject("lblTopDistanceUnit.Location")));
			this.lblTopDistanceUnit.Name = "lblTopDistanceUnit";
			this.lblTopDistanceUnit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTopDistanceUnit.RightToLeft")));
			this.lblTopDistanceUnit.Size = ((System.Drawing.Size)(resources.GetObject("lblTopDistanceUnit.Size")));
			this.lblTopDistanceUnit.TabIndex = ((int)(resources.GetObject("lblTopDistanceUnit.TabIndex")));
			this.lblTopDistanceUnit.Text = resources.GetString("lblTopDistanceUnit.Text");
			this.lblTopDistanceUnit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTopDistanceUnit.TextAlign")));
			this.lblTopDistanceUnit.Visible = ((bool)(resources.GetObject("lblTopDistanceUnit.Visible")));
			// 
			// nudParagraphBottomDistance
			// 
			this.nudParagraphBottomDistance.AccessibleDescription = resources.GetString("nudParagraphBottomDistance.AccessibleDescription");
			this.nudParagraphBottomDistance.AccessibleName = resources.GetString("nudParagraphBottomDistance.AccessibleName");
			this.nudParagraphBottomDistance.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudParagraphBottomDistance.Anchor")));
			this.nudParagraphBottomDistance.DecimalPlaces = 1;
			this.nudParagraphBottomDistance.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudParagraphBottomDistance.Dock")));
			this.nudParagraphBottomDistance.Enabled = ((bool)(resources.GetObject("nudParagraphBottomDistance.Enabled")));
			this.nudParagraphBottomDistance.Font = ((System.Drawing.Font)(resources.GetObject("nudParagraphBottomDistance.Font")));
			this.nudParagraphBottomDistance.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudParagraphBottomDistance.ImeMode")));
			this.nudParagraphBottomDistance.Increment = new System.Decimal(new int[] {
																						 1,
																						 0,
																						 0,
																						 65536});
			this.nudParagraphBottomDistance.Location = ((System.Drawing.Point)(resources.GetObject("nudParagraphBottomDistance.Location")));
			this.nudParagraphBottomDistance.Name = "nudParagraphBottomDistance";
			this.nudParagraphBottomDistance.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudParagraphBottomDistance.RightToLeft")));
			this.nudParagraphBottomDistance.Size = ((System.Drawing.Size)(resources.GetObject("nudParagraphBottomDistance.Size")));
			this.nudParagraphBottomDistance.TabIndex = ((int)(resources.GetObject("nudParagraphBottomDistance.TabIndex")));
			this.nudParagraphBottomDistance.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudParagraphBottomDistance.TextAlign")));
			this.nudParagraphBottomDistance.ThousandsSeparator = ((bool)(resources.GetObject("nudParagraphBottomDistance.ThousandsSeparator")));
			this.nudParagraphBottomDistance.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudParagraphBottomDistance.UpDownAlign")));
			this.nudParagraphBottomDistance.Visible = ((bool)(resources.GetObject("nudParagraphBottomDistance.Visible")));
			// 
			// lblParagraphBottomDistance
			// 
			this.lblParagraphBottomDistance.AccessibleDescription = resources.GetString("lblParagraphBottomDistance.AccessibleDescription");
			this.lblParagraphBottomDistance.AccessibleName = resources.GetString("lblParagraphBottomDistance.AccessibleName");
			this.lblParagraphBottomDistance.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblParagraphBottomDistance.Anchor")));
			this.lblParagraphBottomDistance.AutoSize = ((bool)(resources.GetObject("lblParagraphBottomDistance.AutoSize")));
			this.lblParagraphBottomDistance.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblParagraphBottomDistance.Dock")));
			this.lblParagraphBottomDistance.Enabled = ((bool)(resources.GetObject("lblParagraphBottomDistance.Enabled")));
			this.lblParagraphBottomDistance.Font = ((System.Drawing.Font)(resources.GetObject("lblParagraphBottomDistance.Font")));
			this.lblParagraphBottomDistance.Image = ((System.Drawing.Image)(resources.GetObject("lblParagraphBottomDistance.Image")));
			this.lblParagraphBottomDistance.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblParagraphBottomDistance.ImageAlign")));
			this.lblParagraphBottomDistance.ImageIndex = ((int)(resources.GetObject("lblParagraphBottomDistance.ImageIndex")));
			this.lblParagraphBottomDistance.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblParagraphBottomDistance.ImeMode")));
			this.lblParagraphBottomDistance.Location = ((System.Drawing.Point)(resources.GetObject("lblParagraphBottomDistance.Location")));
			this.lblParagraphBottomDistance.Name = "lblParagraphBottomDistance";
			this.lblParagraphBottomDistance.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblParagraphBottomDistance.RightToLeft")));
			this.lblParagraphBottomDistance.Size = ((System.Drawing.Size)(resources.GetObject("lblParagraphBottomDistance.Size")));
			this.lblParagraphBottomDistance.TabIndex = ((int)(resources.GetObject("lblParagraphBottomDistance.TabIndex")));
			this.lblParagraphBottomDistance.Text = resources.GetString("lblParagraphBottomDistance.Text");
			this.lblParagraphBottomDistance.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblParagraphBottomDistance.TextAlign")));
			this.lblParagraphBottomDistance.Visible = ((bool)(resources.GetObject("lblParagraphBottomDistance.Visible")));
			// 
			// nudParagraphTopDistance
			// 
			this.nudParagraphTopDistance.AccessibleDescription = resources.GetString("nudParagraphTopDistance.AccessibleDescription");
			this.nudParagraphTopDistance.AccessibleName = resources.GetString("nudParagraphTopDistance.AccessibleName");
			this.nudParagraphTopDistance.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudParagraphTopDistance.Anchor")));
			this.nudParagraphTopDistance.DecimalPlaces = 1;
			this.nudParagraphTopDistance.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudParagraphTopDistance.Dock")));
			this.nudParagraphTopDistance.Enabled = ((bool)(resources.GetObject("nudParagraphTopDistance.Enabled")));
			this.nudParagraphTopDistance.Font = ((System.Drawing.Font)(resources.GetObject("nudParagraphTopDistance.Font")));
			this.nudParagraphTopDistance.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudParagraphTopDistance.ImeMode")));
			this.nudParagraphTopDistance.Increment = new System.Decimal(new int[] {
																					  1,
																					  0,
																					  0,
																					  65536});
			this.nudParagraphTopDistance.Location = ((System.Drawing.Point)(resources.GetObject("nudParagraphTopDistance.Location")));
			this.nudParagraphTopDistance.Name = "nudParagraphTopDistance";
			this.nudParagraphTopDistance.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudParagraphTopDistance.RightToLeft")));
			this.nudParagraphTopDistance.Size = ((System.Drawing.Size)(resources.GetObject("nudParagraphTopDistance.Size")));
			this.nudParagraphTopDistance.TabIndex = ((int)(resources.GetObject("nudParagraphTopDistance.TabIndex")));
			this.nudParagraphTopDistance.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudParagraphTopDistance.TextAlign")));
			this.nudParagraphTopDistance.ThousandsSeparator = ((bool)(resources.GetObject("nudParagraphTopDistance.ThousandsSeparator")));
			this.nudParagraphTopDistance.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudParagraphTopDistance.UpDownAlign")));
			this.nudParagraphTopDistance.Visible = ((bool)(resources.GetObject("nudParagraphTopDistance.Visible")));
			// 
			// lblParagraphTopDistance
			// 
			this.lblParagraphTopDistance.AccessibleDescription = resources.GetString("lblParagraphTopDistance.AccessibleDescription");
			this.lblParagraphTopDistance.AccessibleName = resources.GetString("lblParagraphTopDistance.AccessibleName");
			this.lblParagraphTopDistance.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblParagraphTopDistance.Anchor")));
			this.lblParagraphTopDistance.AutoSize = ((bool)(resources.GetObject("lblParagraphTopDistance.AutoSize")));
			this.lblParagraphTopDistance.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblParagraphTopDistance.Dock")));
			this.lblParagraphTopDistance.Enabled = ((bool)(resources.GetObject("lblParagraphTopDistance.Enabled")));
			this.lblParagraphTopDistance.Font = ((System.Drawing.Font)(resources.GetObject("lblParagraphTopDistance.Font")));
			this.lblParagraphTopDistance.Image = ((System.Drawing.Image)(resources.GetObject("lblParagraphTopDistance.Image")));
			this.lblParagraphTopDistance.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblParagraphTopDistance.ImageAlign")));
			this.lblParagraphTopDistance.ImageIndex = ((int)(resources.GetObject("lblParagraphTopDistance.ImageIndex")));
			this.lblParagraphTopDistance.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblParagraphTopDistance.ImeMode")));
			this.lblParagraphTopDistance.Location = ((System.Drawing.Point)(resources.GetObject("lblParagraphTopDistance.Location")));
			this.lblParagraphTopDistance.Name = "lblParagraphTopDistance";
			this.lblParagraphTopDistance.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblParagraphTopDistance.RightToLeft")));
			this.lblParagraphTopDistance.Size = ((System.Drawing.Size)(resources.GetObject("lblParagraphTopDistance.Size")));
			this.lblParagraphTopDistance.TabIndex = ((int)(resources.GetObject("lblParagraphTopDistance.TabIndex")));
			this.lblParagraphTopDistance.Text = resources.GetString("lblParagraphTopDistance.Text");
			this.lblParagraphTopDistance.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblParagraphTopDistance.TextAlign")));
			this.lblParagraphTopDistance.Visible = ((bool)(resources.GetObject("lblParagraphTopDistance.Visible")));
			// 
			// cboLineSpacing
			// 
			this.cboLineSpacing.AccessibleDescription = resources.GetString("cboLineSpacing.AccessibleDescription");
			this.cboLineSpacing.AccessibleName = resources.GetString("cboLineSpacing.AccessibleName");
			this.cboLineSpacing.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboLineSpacing.Anchor")));
			this.cboLineSpacing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboLineSpacing.BackgroundImage")));
			this.cboLineSpacing.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboLineSpacing.Dock")));
			this.cboLineSpacing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLineSpacing.Enabled = ((bool)(resources.GetObject("cboLineSpacing.Enabled")));
			this.cboLineSpacing.Font = ((System.Drawing.Font)(resources.GetObject("cboLineSpacing.Font")));
			this.cboLineSpacing.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboLineSpacing.ImeMode")));
			this.cboLineSpacing.IntegralHeight = ((bool)(resources.GetObject("cboLineSpacing.IntegralHeight")));
			this.cboLineSpacing.Items.AddRange(new object[] {
																resources.GetString("cboLineSpacing.Items"),
																resources.GetString("cboLineSpacing.Items1"),
																resources.GetString("cboLineSpacing.Items2")});
			this.cboLineSpacing.ItemHeight = ((int)(resources.GetObject("cboLineSpacing.ItemHeight")));
			this.cboLineSpacing.Location = ((System.Drawing.Point)(resources.GetObject("cboLineSpacing.Location")));
			this.cboLineSpacing.MaxDropDownItems = ((int)(resources.GetObject("cboLineSpacing.MaxDropDownItems")));
			this.cboLineSpacing.MaxLength = ((int)(resources.GetObject("cboLineSpacing.MaxLength")));
			this.cboLineSpacing.Name = "cboLineSpacing";
			this.cboLineSpacing.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboLineSpacing.RightToLeft")));
			this.cboLineSpacing.Size = ((System.Drawing.Size)(resources.GetObject("cboLineSpacing.Size")));
			this.cboLineSpacing.TabIndex = ((int)(resources.GetObject("cboLineSpacing.TabIndex")));
			this.cboLineSpacing.Text = resources.GetString("cboLineSpacing.Text");
			this.cboLineSpacing.Visible = ((bool)(resources.GetObject("cboLineSpacing.Visible")));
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
			// chkAllowPageBreaks
			// 
			this.chkAllowPageBreaks.AccessibleDescription = resources.GetString("chkAllowPageBreaks.AccessibleDescription");
			this.chkAllowPageBreaks.AccessibleName = resources.GetString("chkAllowPageBreaks.AccessibleName");
			this.chkAllowPageBreaks.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkAllowPageBreaks.Anchor")));
			this.chkAllowPageBreaks.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkAllowPageBreaks.Appearance")));
			this.chkAllowPageBreaks.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAllowPageBreaks.BackgroundImage")));
			this.chkAllowPageBreaks.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAllowPageBreaks.CheckAlign")));
			this.chkAllowPageBreaks.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkAllowPageBreaks.Dock")));
			this.chkAllowPageBreaks.Enabled = ((bool)(resources.GetObject("chkAllowPageBreaks.Enabled")));
			this.chkAllowPageBreaks.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkAllowPageBreaks.FlatStyle")));
			this.chkAllowPageBreaks.Font = ((System.Drawing.Font)(resources.GetObject("chkAllowPageBreaks.Font")));
			this.chkAllowPageBreaks.Image = ((System.Drawing.Image)(resources.GetObject("chkAllowPageBreaks.Image")));
			this.chkAllowPageBreaks.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAllowPageBreaks.ImageAlign")));
			this.chkAllowPageBreaks.ImageIndex = ((int)(resources.GetObject("chkAllowPageBreaks.ImageIndex")));
			this.chkAllowPageBreaks.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkAllowPageBreaks.ImeMode")));
			this.chkAllowPageBreaks.Location = ((System.Drawing.Point)(resources.GetObject("chkAllowPageBreaks.Location")));
			this.chkAllowPageBreaks.Name = "chkAllowPageBreaks";
			this.chkAllowPageBreaks.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkAllowPageBreaks.RightToLeft")));
			this.chkAllowPageBreaks.Size = ((System.Drawing.Size)(resources.GetObject("chkAllowPageBreaks.Size")));
			this.chkAllowPageBreaks.TabIndex = ((int)(resources.GetObject("chkAllowPageBreaks.TabIndex")));
			this.chkAllowPageBreaks.Text = resources.GetString("chkAllowPageBreaks.Text");
			this.chkAllowPageBreaks.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAllowPageBreaks.TextAlign")));
			this.chkAllowPageBreaks.Visible = ((bool)(resources.GetObject("chkAllowPageBreaks.Visible")));
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = resources.GetString("btnOK.AccessibleDescription");
			this.btnOK.AccessibleName = resources.GetString("btnOK.AccessibleName");
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
			this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
			this.btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOK.Dock")));
			this.btnOK.Enabled = ((bool)(resources.GetObject("btnOK.Enabled")));
			this.btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOK.FlatStyle")));
			this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Font")));
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.ImageAlign")));
			this.btnOK.ImageIndex = ((int)(resources.GetObject("btnOK.ImageIndex")));
			this.btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOK.ImeMode")));
			this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject("btnOK.Location")));
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOK.RightToLeft")));
			this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject("btnOK.Size")));
			this.btnOK.TabIndex = ((int)(resources.GetObject("btnOK.TabIndex")));
			this.btnOK.Text = resources.GetString("btnOK.Text");
			this.btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.TextAlign")));
			this.btnOK.Visible = ((bool)(resources.GetObject("btnOK.Visible")));
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
			// ParagraphStyleViewer
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btnCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.grpParapgraph);
			this.Controls.Add(this.cboParagraphStyles);
			this.Controls.Add(this.lblStyleBasedOn);
			this.Controls.Add(this.txtParagraphStyleName);
			this.Controls.Add(this.lblParagraphStyleName);
			this.Controls.Add(this.grpFont);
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
			this.Name = "ParagraphStyleViewer";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.grpFont.ResumeLayout(false);
			this.grpParapgraph.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudOrphanLines)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRightIndent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHangingIndent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLeftIndent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudParagraphBottomDistance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudParagraphTopDistance)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Copies a style into the controls and toggle fields. The based-on box first selects entry
		/// 0, then moves to strBaseStyle if that exact name is listed; a null or unlisted name
		/// leaves entry 0.
		/// </summary>
		private void FillData( TXTextControl.ParagraphStyle ps, string strBaseStyle )
		{
			if( ps == null )
			{
				cboFontSize.Text = "12";
				return;
			}

			//
			// Name, Style
			//
			txtParagraphStyleName.Text = ps.Name;
			if( cboParagraphStyles.Items.Count > 0 )
				cboParagraphStyles.SelectedIndex = 0;
			if( strBaseStyle != null )
			{
				for( int i=0; i<cboParagraphStyles.Items.Count; i++ )
				{
					if( (string)cboParagraphStyles.Items[i] == strBaseStyle )
					{
						cboParagraphStyles.SelectedIndex = i;
						break;
					}					
				}
			}
							
			cboFonts.Text = ps.FontName;
			// Integer division, so 240 shows as 12 and 250 also shows as 12.
			int intFontSize = ps.FontSize / 20;
			cboFontSize.Text = intFontSize.ToString();
			clrpatchTextColor.Color = ps.ForeColor;
			m_blnFontBold = ps.Bold;
			m_blnFontItalic = ps.Italic;
			m_FontUnderlineStyle = ps.Underline;
			m_blnFontStrikeout = ps.Strikeout;
			btnFontBold.SetState(ps.Bold);
			btnFontItalic.SetState(ps.Italic);
			// Any non-None underline style shows as pressed. btnFontUnderline_Click then switches
			// it to None.
			btnFontUnderline.SetState(ps.Underline != TXTextControl.FontUnderlineStyle.None);
			btnFontStrikeOut.SetState(ps.Strikeout);

			m_ParagraphAlignment = ps.ParagraphFormat.Alignment;
			btnTextLeft.SetState(ps.ParagraphFormat.Alignment == TXTextControl.HorizontalAlignment.Left);
			btnTextCentered.SetState(ps.ParagraphFormat.Alignment == TXTextControl.HorizontalAlignment.Centered);
			btnTextRight.SetState(ps.ParagraphFormat.Alignment == TXTextControl.HorizontalAlignment.Right);
			btnTextJustified.SetState(ps.ParagraphFormat.Alignment == TXTextControl.HorizontalAlignment.Justified);

			m_ListType = ps.ListFormat.Type;
			btnBullets.SetState(ps.ListFormat.Type == TXTextControl.ListType.Bullet);
			btnNumbering.SetState(ps.ListFormat.Type == TXTextControl.ListType.NumberArabic);

			// Only 100, 150 and 200 map to entries. Any other spacing leaves the current selection
			// unchanged, which on first load is index 0 from the constructor.
			switch( ps.ParagraphFormat.LineSpacing )
			{
				case 100:
					cboLineSpacing.SelectedIndex = 0;
					break;
				case 150:
					cboLineSpacing.SelectedIndex = 1;
					break;
				case 200:
					cboLineSpacing.SelectedIndex = 2;
					break;
			}
			
			// Minimum is never set, so it stays at the NumericUpDown default of 0. A negative
			// converted value would raise ArgumentOutOfRangeException on these assignments.
			nudParagraphTopDistance.Value		= (decimal)Utility.TwipsToInches(ps.ParagraphFormat.TopDistance);
			nudParagraphBottomDistance.Value	= (decimal)Utility.TwipsToInches(ps.ParagraphFormat.BottomDistance);
			nudLeftIndent.Value					= (decimal)Utility.TwipsToInches(ps.ParagraphFormat.LeftIndent);
			nudHangingIndent.Value				= (decimal)Utility.TwipsToInches(ps.ParagraphFormat.HangingIndent);
			nudRightIndent.Value				= (decimal)Utility.TwipsToInches(ps.ParagraphFormat.RightIndent);
			
			chkAllowPageBreaks.Checked			= ps.ParagraphFormat.KeepLinesTogether;
			chkKeepWithNextParagraph.Checked	= ps.ParagraphFormat.KeepWithNext;
			chkPageBreakBefore.Checked			= ps.ParagraphFormat.PageBreakBefore;
			// nudOrphanLines has a Maximum of 3, so a style with 4 or more lines raises
			// ArgumentOutOfRangeException here.
			nudOrphanLines.Value				= (decimal)ps.ParagraphFormat.WidowOrphanLines;
		}

		/// <summary>
		/// The dialog opens on the current patch color. Cancelling keeps the previous color.
		/// </summary>
		private void btnFontColor_Click(object sender, System.EventArgs e)
		{
			ColorDialog cd = new ColorDialog();
			cd.Color = clrpatchTextColor.Color;
			if( cd.ShowDialog() == DialogResult.OK )
				clrpatchTextColor.Color = cd.Color;
		}

		private void btnFontBold_Click(object sender, System.EventArgs e)
		{
			m_blnFontBold = !m_blnFontBold;
			btnFontBold.SetState(m_blnFontBold);	
		}

		private void btnFontItalic_Click(object sender, System.EventArgs e)
		{
			m_blnFontItalic = !m_blnFontItalic;
			btnFontItalic.SetState(m_blnFontItalic);
		}

		/// <summary>
		/// Toggles only between None and Single. A Double or other style loaded by FillData becomes
		/// None on the first click.
		/// </summary>
		private void btnFontUnderline_Click(object sender, System.EventArgs e)
		{
			if( m_FontUnderlineStyle == TXTextControl.FontUnderlineStyle.None )
				m_FontUnderlineStyle = TXTextControl.FontUnderlineStyle.Single;
			else
				m_FontUnderlineStyle = TXTextControl.FontUnderlineStyle.None;
			btnFontUnderline.SetState( m_FontUnderlineStyle != TXTextControl.FontUnderlineStyle.None);			
		}

		private void btnFontStrikeOut_Click(object sender, System.EventArgs e)
		{
			m_blnFontStrikeout = !m_blnFontStrikeout;
			btnFontStrikeOut.SetState(m_blnFontStrikeout);
		}

		private void btnTextLeft_Click(object sender, System.EventArgs e)
		{
			if( m_ParagraphAlignment != TXTextControl.HorizontalAlignment.Left )
			{
				m_ParagraphAlignment = TXTextControl.HorizontalAlignment.Left;
				btnTextLeft.SetState(true);
				btnTextCentered.SetState(false);
				btnTextRight.SetState(false);
				btnTextJustified.SetState(false);
			}
			else
			{
				m_ParagraphAlignment = TXTextControl.HorizontalAlignment.Justified;
				btnTextLeft.SetState(false);
				btnTextCentered.SetState(false);
				btnTextRight.SetState(false);
				btnTextJustified.SetState(true);
			}
		}

		/// <summary>
		/// Pressing the already active button returns alignment to Left. The Right and Justified
		/// handlers follow the same pattern.
		/// </summary>
		private void btnTextCentered_Click(object sender, System.EventArgs e)
		{
			if( m_ParagraphAlignment != TXTextControl.HorizontalAlignment.Centered )
			{
				m_ParagraphAlignment = TXTextControl.HorizontalAlignment.Centered;
				btnTextLeft.SetState(false);
				btnTextCentered.SetState(true);
				btnTextRight.SetState(false);
				btnTextJustified.SetState(false);
			}
			else
			{
				m_ParagraphAlignment = TXTextControl.HorizontalAlignment.Left;
				btnTextLeft.SetState(true);
				btnTextCentered.SetState(false);
				btnTextRight.SetState(false);
				btnTextJustified.SetState(false);
			}
		}

		private void btnTextRight_Click(object sender, System.EventArgs e)
		{
			if( m_ParagraphAlignment != TXTextControl.HorizontalAlignment.Right )
			{
				m_ParagraphAlignment = TXTextControl.HorizontalAlignment.Right;
				btnTextLeft.SetState(false);
				btnTextCentered.SetState(false);
				btnTextRight.SetState(true);
				btnTextJustified.SetState(false);
			}
			else
			{
				m_ParagraphAlignment = TXTextControl.HorizontalAlignment.Left;
				btnTextLeft.SetState(true);
				btnTextCentered.SetState(false);
				btnTextRight.SetState(false);
				btnTextJustified.SetState(false);
			}
		}

		private void btnTextJustified_Click(object sender, System.EventArgs e)
		{
			if( m_ParagraphAlignment != TXTextControl.HorizontalAlignment.Justified )
			{
				m_ParagraphAlignment = TXTextControl.HorizontalAlignment.Justified;
				btnTextLeft.SetState(false);
				btnTextCentered.SetState(false);
				btnTextRight.SetState(false);
				btnTextJustified.SetState(true);
			}
			else
			{
				m_ParagraphAlignment = TXTextControl.HorizontalAlignment.Left;
				btnTextLeft.SetState(true);
				btnTextCentered.SetState(false);
				btnTextRight.SetState(false);
				btnTextJustified.SetState(false);
			}
		}

		/// <summary>
		/// Bullets and numbering exclude each other. Pressing one always clears the other's button,
		/// and pressing the active one again returns the type to None.
		/// </summary>
		private void btnBullets_Click(object sender, System.EventArgs e)
		{
			if( m_ListType != TXTextControl.ListType.Bullet )
				m_ListType = TXTextControl.ListType.Bullet;
			else
				m_ListType = TXTextControl.ListType.None;
			btnBullets.SetState(m_ListType == TXTextControl.ListType.Bullet);	
			btnNumbering.SetState(false);
		}

		private void btnNumbering_Click(object sender, System.EventArgs e)
		{
			if( m_ListType != TXTextControl.ListType.NumberArabic )
				m_ListType = TXTextControl.ListType.NumberArabic;
			else
				m_ListType = TXTextControl.ListType.None;
			btnNumbering.SetState(m_ListType == TXTextControl.ListType.NumberArabic);	
			btnBullets.SetState(false);
		}

		private void lnkBulletsAndNumbers_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		}

		#region OKButton

		/// <summary>
		/// Appends an increasing counter until CheckName accepts the name. With NewStyle and
		/// NewStyle1 taken, it tries NewStyle1 next and returns NewStyle2.
		/// </summary>
		private string GetNewStyleName()
		{
			string strName = "NewStyle";
			int intCounter = 1;
			while( CheckName(strName) == false )
			{
				strName = "NewStyle" + intCounter.ToString();
				intCounter++;
			}
			return strName;
		}

		/// <summary>
		/// Returns true when the name is free. The comparison is exact and case-sensitive, so
		/// "newstyle" does not clash with "NewStyle".
		/// </summary>
		private bool CheckName(string strName)
		{
			foreach( TXTextControl.ParagraphStyle ps in m_TextControl.ParagraphStyles )
			{
				if( ps.Name == strName )
					return false;
			}
			return true;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The trimmed text is used both for the uniqueness check and for the name finally
			// stored.
			string strName = txtParagraphStyleName.Text.Trim();

			if( m_ParagraphStyle == null )
			{
				if( CheckName(strName) == false )
				{
					MessageBox.Show("Name already in use. Please choose another", "Style");
					return;
				}

				// If a size check below fails after this point, the new object stays in
				// m_ParagraphStyle. A second OK press then goes through the rename branch instead.
				m_ParagraphStyle = new TXTextControl.ParagraphStyle(strName);
			}
			else
			{
				// Checked only when the name changes, so an edited style never collides with
				// itself.
				if( m_ParagraphStyle.Name != strName )
				{
					if( CheckName(strName) == false )
					{
						MessageBox.Show("Name already in use. Please choose another", "Style");
						return;
					}
				}
			}

			// Compares the raw up-down values before any twips conversion. For example, 2.0 + 0.5
			// + 1.0 gives 3.5.
			float fltIndent = (float)nudLeftIndent.Value + (float)nudHangingIndent.Value + (float)nudRightIndent.Value;
			if( fltIndent > m_TextControl.PageSize.Width )
			{
				MessageBox.Show("The indent size is too large.", "Style");
				return;
			}

			float fltMaxDistance = (float)nudParagraphTopDistance.Value + (float)nudParagraphBottomDistance.Value;
			if( fltMaxDistance > m_TextControl.PageSize.Height )
			{
				MessageBox.Show("The sum of paragraph top and bottom distances is too large.", "Style");
				return;
			}

			m_ParagraphStyle.Name = strName;
			m_ParagraphStyle.FontName = cboFonts.SelectedItem as string;
			try
			{
				// Sizes from 6 to 100 are stored times 20, so 14 becomes 280. Other numbers, and
				// text that fails to parse, store 240.
				int intFontSize = int.Parse(cboFontSize.Text);
				if( intFontSize >= 6 && intFontSize <= 100 )
					m_ParagraphStyle.FontSize = intFontSize * 20;
				else
					m_ParagraphStyle.FontSize = 12 * 20;
			}
			catch
			{
				m_ParagraphStyle.FontSize = 12 * 20;
			}
			m_ParagraphStyle.Bold = m_blnFontBold;
			m_ParagraphStyle.Italic = m_blnFontItalic;
			m_ParagraphStyle.Strikeout = m_blnFontStrikeout;
			m_ParagraphStyle.Underline = m_FontUnderlineStyle;
			m_ParagraphStyle.ForeColor = clrpatchTextColor.Color;

			TXTextControl.ParagraphFormat pf = m_ParagraphStyle.ParagraphFormat;
			pf.Alignment = m_ParagraphAlignment;
			pf.KeepLinesTogether = chkAllowPageBreaks.Checked;
			pf.KeepWithNext = chkKeepWithNextParagraph.Checked;
			pf.PageBreakBefore = chkPageBreakBefore.Checked;
			pf.WidowOrphanLines = (int)nudOrphanLines.Value;

			// Any index other than 0, 1 or 2 leaves the format's LineSpacing unchanged.
			switch( cboLineSpacing.SelectedIndex )
			{
				case 0:
					pf.LineSpacing = 100;
					break;
				case 1:
					pf.LineSpacing = 150;
					break;
				case 2:
					pf.LineSpacing = 200;
					break;
			}

			// The float result is truncated toward zero by the int cast.
			pf.TopDistance		= (int)Utility.InchesToTwips((float)nudParagraphTopDistance.Value);
			pf.BottomDistance	= (int)Utility.InchesToTwips((float)nudParagraphBottomDistance.Value);
			pf.LeftIndent		= (int)Utility.InchesToTwips((float)nudLeftIndent.Value);
			pf.HangingIndent	= (int)Utility.InchesToTwips((float)nudHangingIndent.Value);
			pf.RightIndent		= (int)Utility.InchesToTwips((float)nudRightIndent.Value);

			// Setting DialogResult before Close is what ShowDialog returns to the caller.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		#endregion

		/// <summary>
		/// Non-numeric text cancels validation, which keeps focus in the box. A number outside
		/// 6–96, such as 4, is replaced by "12" and validation passes.
		/// </summary>
		private void cboFontSize_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			int intFontSize = -1;
			try
			{
				intFontSize = int.Parse(cboFontSize.Text);
				if( intFontSize < 6 || intFontSize > 96 )
					cboFontSize.Text = "12";
			}
			catch
			{
				e.Cancel = true;
			}
		}

	}
}
