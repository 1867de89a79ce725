#region CorrectEnglish
/*
 * Invoked when a user does not have a license and has trial days remaining.
 */
#endregion

#region Using Directives

using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;


#endregion

namespace VelteVel.Views.Licensing
{
	/// <summary>
	/// Collects the user's details and lets them register, buy or continue the trial.
	/// </summary>
public class TrialViewInitial : System.Windows.Forms.Form
{
	/// <summary>
	/// Shared by every instance of the form; the static constructor reads the embedded PNG once,
	/// and each dialog reuses the same bitmap instead of reading the resource again.
	/// </summary>
	private static readonly Bitmap ImageIconInfo;
	/// <summary>
	/// Runs once, before the first TrialViewInitial is created, so ImageIconInfo is already loaded
	/// when the instance constructor assigns it to picOrderIDHelp.
	/// </summary>
	static TrialViewInitial()
	{
		Assembly assem = Assembly.GetExecutingAssembly();
		ImageIconInfo = new Bitmap(assem.GetManifestResourceStream("VelteVel.Views.Resources.icon_info.png"));
	}

	/// <summary>
	/// Indicates the user's chosen action when the window is closed
	/// </summary>
	public TrialView.UserActions UserAction
	{
		// Stays Cancel unless a button handler ran before the form closed, so a caller reading
		// Cancel knows the window was shut without a choice.
		get { return m_UserAction; }
	}

	/// <summary>
	/// Get the number of days remaining in the trial
	/// </summary>
	public int TrialDaysRemaining
	{
		get { return m_intTrialDaysRemaining; }
		// Set this before the form loads: OnLoad uses it for the days placeholder, and
		// ValidateTrialInputs uses it to decide whether Continue Trial can be enabled.
		set { m_intTrialDaysRemaining = value; }
	}

	/// <summary>
	/// Get the user name, if any
	/// </summary>
	public string UserName
	{
		// Reads and writes the text box directly, so a caller can prefill it before showing the
		// form; setting it raises TextChanged, which re-runs ValidateTrialInputs.
		get { return txtIntroName.Text; }
		set { txtIntroName.Text = value; }
	}

	/// <summary>
	/// Get the user country, if any
	/// </summary>
	public string UserCountry
	{
		// Both combo boxes are drop-down lists, so Text is either empty or one of the lines loaded
		// from the embedded text files.
		get { return cboCountry.Text; }
	}

	/// <summary>
	/// Get the user field, if any
	/// </summary>
	public string UserField
	{
		get { return cboFields.Text; }
	}

	/// <summary>
	/// Get the user email, if any
	/// </summary>
	public string UserEmail
	{
		get { return txtIntroEmail.Text; }
		set { txtIntroEmail.Text = value; }
	}

	/// <summary>
	/// Get the OrderID, if any
	/// </summary>
	public string OrderID
	{
		// Only a non-blank order ID enables the Register button, so a caller that reads Register
		// as the action also gets a value here.
		get { return txtIntroOrderID.Text; }
		set { txtIntroOrderID.Text = value; }
	}
	#region Private Members
	private System.Windows.Forms.Panel panelRegisterOrderPhase1;
	private System.Windows.Forms.ComboBox cboCountry;
	private System.Windows.Forms.RichTextBox txtIntro2;
	private System.Windows.Forms.Label lblIntroName;
	private System.Windows.Forms.TextBox txtIntroName;
	private System.Windows.Forms.RichTextBox txtIntro;
	private System.Windows.Forms.Label lblIntroOrderID;
	private System.Windows.Forms.Label lblIntroEmail;
	private System.Windows.Forms.TextBox txtIntroEmail;
	private System.Windows.Forms.TextBox txtIntroOrderID;
	private System.Windows.Forms.PictureBox picOrderIDHelp;
	private System.Windows.Forms.Label lblCountry;
	private System.Windows.Forms.Button btnContinueTrial;
	private System.Windows.Forms.Button btnBuy;
	private System.Windows.Forms.Button btnRegister;
	/// <summary>
	/// User action
	/// </summary>
	private TrialView.UserActions m_UserAction = TrialView.UserActions.Cancel;
	/// <summary>
	/// Trial days remaining
	/// </summary>
	private int m_intTrialDaysRemaining = 0;
	/// <summary>
	/// Enables/Disables the trial
	/// </summary>
	private bool m_blnEnableTrial = false;
	private AshTooltipSimple tooltipOrderIDInfo;
	private System.Windows.Forms.ComboBox cboFields;
	private System.Windows.Forms.Label lblField;

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components;
	#endregion

	#region Constructor and Destructor

	/// <summary>
	/// This class is used prompt the user to either register or purchase a license key.  If they do not have
	/// one they can continue with the trial or cancel the program.
	/// </summary>
	public TrialViewInitial()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		//
		// Grab the neat icon out of the resource file
		//
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConsoleWindow));
		// The icon is taken from ConsoleWindow's resources, so this dialog shows the same icon as
		// that window.
		this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
		this.Text = "CorrectEnglish";

		// Must come after InitializeComponent, because picOrderIDHelp does not exist before that
		// call.
		this.picOrderIDHelp.Image = ImageIconInfo;

		// Bring in the intro text
		StringBuilder intro2 = new StringBuilder();
		Assembly assem = Assembly.GetExecutingAssembly();
		// This second intro block has no placeholder to fill, so unlike the first block it can be
		// loaded here rather than in OnLoad.
		StreamReader reader = new StreamReader(assem.GetManifestResourceStream("VelteVel.Views.Licensing.TrialInitial2.rtf"));
		intro2.Append(reader.ReadToEnd());
		
		this.txtIntro2.Rtf = intro2.ToString();
		reader.Close();

		string strCountry = null;
		StreamReader countryReader = new StreamReader(assem.GetManifestResourceStream("VelteVel.Views.Resources.Countries.txt"));	
		// Each line of the resource becomes one item, in file order, so a blank line in the file
		// shows up as an empty entry in the list.
		while ((strCountry = countryReader.ReadLine()) != null) 
		{
			cboCountry.Items.Add(strCountry);
		}

		string strField = null;
		StreamReader fieldReader = new StreamReader(assem.GetManifestResourceStream("VelteVel.Views.Licensing.Fields.txt"));	
		while ((strField = fieldReader.ReadLine()) != null) 
		{
			cboFields.Items.Add(strField);
		}

		// The designer leaves AttachedControl null; this links the order ID tooltip to the help
		// icon once both controls exist.
		this.tooltipOrderIDInfo.AttachedControl = this.picOrderIDHelp;

	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// disposing is true only when called through Dispose(), which is when the container's
		// components may be released.
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	#endregion

	#region Windows Form Designer generated code
	/// <summary>
	/// This method is required for Windows Form Designer support.
	/// Do not change the method contents inside the source code editor. The Forms designer might
	/// not be able to load this method if it was changed manually.
	/// </summary>
	private void InitializeComponent()
	{
			this.panelRegisterOrderPhase1 = new System.Windows.Forms.Panel();
			this.tooltipOrderIDInfo = new AshTooltipSimple();
			this.cboFields = new System.Windows.Forms.ComboBox();
			this.lblField = new System.Windows.Forms.Label();
			this.cboCountry = new System.Windows.Forms.ComboBox();
			this.txtIntro2 = new System.Windows.Forms.RichTextBox();
			this.lblIntroName = new System.Windows.Forms.Label();
			this.txtIntroName = new System.Windows.Forms.TextBox();
			this.txtIntro = new System.Windows.Forms.RichTextBox();
			this.lblIntroOrderID = new System.Windows.Forms.Label();
			this.lblIntroEmail = new System.Windows.Forms.Label();
			this.txtIntroEmail = new System.Windows.Forms.TextBox();
			this.txtIntroOrderID = new System.Windows.Forms.TextBox();
			this.picOrderIDHelp = new System.Windows.Forms.PictureBox();
			this.lblCountry = new System.Windows.Forms.Label();
			this.btnContinueTrial = new System.Windows.Forms.Button();
			this.btnBuy = new System.Windows.Forms.Button();
			this.btnRegister = new System.Windows.Forms.Button();
			this.panelRegisterOrderPhase1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelRegisterOrderPhase1
			// 
			this.panelRegisterOrderPhase1.Controls.Add(this.tooltipOrderIDInfo);
			this.panelRegisterOrderPhase1.Controls.Add(this.cboFields);
			this.panelRegisterOrderPhase1.Controls.Add(this.lblField);
			this.panelRegisterOrderPhase1.Controls.Add(this.cboCountry);
			this.panelRegisterOrderPhase1.Controls.Add(this.txtIntro2);
			this.panelRegisterOrderPhase1.Controls.Add(this.lblIntroName);
			this.panelRegisterOrderPhase1.Controls.Add(this.txtIntroName);
			this.panelRegisterOrderPhase1.Controls.Add(this.txtIntro);
			this.panelRegisterOrderPhase1.Controls.Add(this.lblIntroOrderID);
			this.panelRegisterOrderPhase1.Controls.Add(this.lblIntroEmail);
			this.panelRegisterOrderPhase1.Controls.Add(this.txtIntroEmail);
			this.panelRegisterOrderPhase1.Controls.Add(this.txtIntroOrderID);
			this.panelRegisterOrderPhase1.Controls.Add(this.picOrderIDHelp);
			this.panelRegisterOrderPhase1.Controls.Add(this.lblCountry);
			this.panelRegisterOrderPhase1.Location = new System.Drawing.Point(0, 0);
			this.panelRegisterOrderPhase1.Name = "panelRegisterOrderPhase1";
			this.panelRegisterOrderPhase1.Size = new System.Drawing.Size(344, 360);
			this.panelRegisterOrderPhase1.TabIndex = 17;
			// 
			// tooltipOrderIDInfo
			// 
			this.tooltipOrderIDInfo.AttachedControl = null;
			this.tooltipOrderIDInfo.AutoDisplay = true;
			this.tooltipOrderIDInfo.AutoPopup = true;
			this.tooltipOrderIDInfo.BackColor = System.Drawing.SystemColors.Info;
			this.tooltipOrderIDInfo.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(225)));
			this.tooltipOrderIDInfo.Location = new System.Drawing.Point(64, 208);
			this.tooltipOrderIDInfo.Name = "tooltipOrderIDInfo";
			this.tooltipOrderIDInfo.Size = new System.Drawing.Size(270, 112);
			this.tooltipOrderIDInfo.TabIndex = 22;
			this.tooltipOrderIDInfo.TooltipText = "You will receive an Order ID after making a purchase from the Torsaren Online Store" +
				". Your Order ID is a 3 or 4 digit number that can be found at the top of your Va" +
				"ntage Online Store invoice or in your CorrectEnglish™ Registration Instructions " +
				"e-mail. (Do not include the # when entering your Order ID.)";
			this.tooltipOrderIDInfo.Visible = false;
			// 
			// cboFields
			// 
			this.cboFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFields.Location = new System.Drawing.Point(72, 208);
			this.cboFields.Name = "cboFields";
			this.cboFields.Size = new System.Drawing.Size(240, 21);
			this.cboFields.TabIndex = 3;
			this.cboFields.SelectedIndexChanged += new System.EventHandler(this.cboFields_SelectedIndexChanged);
			// 
			// lblField
			// 
			this.lblField.Location = new System.Drawing.Point(8, 208);
			this.lblField.Name = "lblField";
			this.lblField.Size = new System.Drawing.Size(55, 23);
			this.lblField.TabIndex = 21;
			this.lblField.Tag = "";
			this.lblField.Text = "Field:";
			this.lblField.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cboCountry
			// 
			this.cboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCountry.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboCountry.Location = new System.Drawing.Point(72, 176);
			this.cboCountry.Name = "cboCountry";
			this.cboCountry.Size = new System.Drawing.Size(240, 22);
			this.cboCountry.TabIndex = 2;
			this.cboCountry.SelectedIndexChanged += new System.EventHandler(this.cboCountry_SelectedIndexChanged);
			// 
			// txtIntro2
			// 
			this.txtIntro2.BackColor = System.Drawing.SystemColors.Control;
			this.txtIntro2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtIntro2.Location = new System.Drawing.Point(8, 248);
			this.txtIntro2.Name = "txtIntro2";
			this.txtIntro2.ReadOnly = true;
			this.txtIntro2.Size = new System.Drawing.Size(328, 72);
			this.txtIntro2.TabIndex = 8;
			this.txtIntro2.TabStop = false;
			this.txtIntro2.Text = "";
			// 
			// lblIntroName
			// 
			this.lblIntroName.Location = new System.Drawing.Point(8, 112);
			this.lblIntroName.Name = "lblIntroName";
			this.lblIntroName.Size = new System.Drawing.Size(55, 23);
			this.lblIntroName.TabIndex = 6;
			this.lblIntroName.Tag = "";
			this.lblIntroName.Text = "Name:";
			this.lblIntroName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtIntroName
			// 
			this.txtIntroName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtIntroName.Location = new System.Drawing.Point(72, 112);
			this.txtIntroName.MaxLength = 50;
			this.txtIntroName.Name = "txtIntroName";
			this.txtIntroName.Size = new System.Drawing.Size(240, 20);
			this.txtIntroName.TabIndex = 0;
			this.txtIntroName.Text = "";
			this.txtIntroName.TextChanged += new System.EventHandler(this.txtIntroName_TextChanged);
			// 
			// txtIntro
			// 
			this.txtIntro.BackColor = System.Drawing.SystemColors.Control;
			this.txtIntro.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtIntro.Location = new System.Drawing.Point(8, 8);
			this.txtIntro.Name = "txtIntro";
			this.txtIntro.ReadOnly = true;
			this.txtIntro.Size = new System.Drawing.Size(328, 96);
			this.txtIntro.TabIndex = 5;
			this.txtIntro.TabStop = false;
			this.txtIntro.Text = "";
			// 
			// lblIntroOrderID
			// 
			this.lblIntroOrderID.Location = new System.Drawing.Point(8, 328);
			this.lblIntroOrderID.Name = "lblIntroOrderID";
			this.lblIntroOrderID.Size = new System.Drawing.Size(55, 23);
			this.lblIntroOrderID.TabIndex = 3;
			this.lblIntroOrderID.Tag = "";
			this.lblIntroOrderID.Text = "Order ID:";
			this.lblIntroOrderID.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblIntroEmail
			// 
			this.lblIntroEmail.Location = new System.Drawing.Point(8, 144);
			this.lblIntroEmail.Name = "lblIntroEmail";
			this.lblIntroEmail.Size = new System.Drawing.Size(55, 23);
			this.lblIntroEmail.TabIndex = 0;
			this.lblIntroEmail.Tag = "";
			this.lblIntroEmail.Text = "Email:";
			this.lblIntroEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtIntroEmail
			// 
			this.txtIntroEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtIntroEmail.Location = new System.Drawing.Point(72, 144);
			this.txtIntroEmail.MaxLength = 50;
			this.txtIntroEmail.Name = "txtIntroEmail";
			this.txtIntroEmail.Size = new System.Drawing.Size(240, 20);
			this.txtIntroEmail.TabIndex = 1;
			this.txtIntroEmail.Text = "";
			this.txtIntroEmail.TextChanged += new System.EventHandler(this.txtIntroEmail_TextChanged);
			// 
			// txtIntroOrderID
			// 
			this.txtIntroOrderID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtIntroOrderID.Location = new System.Drawing.Point(72, 328);
			this.txtIntroOrderID.MaxLength = 50;
			this.txtIntroOrderID.Name = "txtIntroOrderID";
			this.txtIntroOrderID.Size = new System.Drawing.Size(240, 20);
			this.txtIntroOrderID.TabIndex = 4;
			this.txtIntroOrderID.Text = "";
			this.txtIntroOrderID.Validated += new System.EventHandler(this.txtIntroOrderID_Validated);
			this.txtIntroOrderID.TextChanged += new System.EventHandler(this.txtIntroOrderID_TextChanged);
			// 
			// picOrderIDHelp
			// 
			this.picOrderIDHelp.Location = new System.Drawing.Point(320, 328);
			this.picOrderIDHelp.Name = "picOrderIDHelp";
			this.picOrderIDHelp.Size = new System.Drawing.Size(15, 15);
			this.picOrderIDHelp.TabIndex = 17;
			this.picOrderIDHelp.TabStop = false;
			// 
			// lblCountry
			// 
			this.lblCountry.Location = new System.Drawing.Point(8, 176);
			this.lblCountry.Name = "lblCountry";
			this.lblCountry.Size = new System.Drawing.Size(55, 23);
			this.lblCountry.TabIndex = 17;
			this.lblCountry.Tag = "";
			this.lblCountry.Text = "Country:";
			this.lblCountry.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnContinueTrial
			// 
			this.btnContinueTrial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnContinueTrial.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnContinueTrial.Enabled = false;
			this.btnContinueTrial.Location = new System.Drawing.Point(160, 376);
			this.btnContinueTrial.Name = "btnContinueTrial";
			this.btnContinueTrial.Size = new System.Drawing.Size(88, 23);
			this.btnContinueTrial.TabIndex = 6;
			this.btnContinueTrial.Text = "Continue Trial";
			this.btnContinueTrial.Click += new System.EventHandler(this.btnContinueTrial_Click);
			// 
			// btnBuy
			// 
			this.btnBuy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBuy.Location = new System.Drawing.Point(16, 376);
			this.btnBuy.Name = "btnBuy";
			this.btnBuy.TabIndex = 5;
			this.btnBuy.Text = "Buy";
			this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
			// 
			// btnRegister
			// 
			this.btnRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRegister.Enabled = false;
			this.btnRegister.Location = new System.Drawing.Point(256, 376);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.TabIndex = 7;
			this.btnRegister.Text = "Register";
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// TrialViewInitial
			// 
			this.AcceptButton = this.btnBuy;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(346, 416);
			this.Controls.Add(this.btnContinueTrial);
			this.Controls.Add(this.btnBuy);
			this.Controls.Add(this.btnRegister);
			this.Controls.Add(this.panelRegisterOrderPhase1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TrialViewInitial";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Trial";
			this.panelRegisterOrderPhase1.ResumeLayout(false);
			this.ResumeLayout(false);

	}

	#endregion

	#region Events Methods

	/// <summary>
	/// Load the trial information
	/// </summary>
	protected override void OnLoad(EventArgs e)
	{
		// The base call comes first so Load subscribers run before the intro text is filled in.
		base.OnLoad (e);

		// Intro is different than default.rtf so we need to have a special 
		// path to load it
		Assembly assem = Assembly.GetExecutingAssembly();
		StreamReader reader = new StreamReader(assem.GetManifestResourceStream("VelteVel.Views.Licensing.TrialInitial1.rtf"));
		string text = reader.ReadToEnd();
		reader.Close();

		// Determine how many days are left in the trial
		int intTrialDays = m_intTrialDaysRemaining;
		// Negative counts are clamped so the text never shows a negative number; for example, -3
		// days displays as 0.
		if (intTrialDays < 0)
			intTrialDays = 0;

		// Set up variable changes
		text = text.Replace("<days>", intTrialDays.ToString());
		this.txtIntro.Rtf = text;

		// Only a count above one sets the flag, so exactly 1 remaining day leaves it false.
		if(this.m_intTrialDaysRemaining > 1)
		{
			this.m_blnEnableTrial = true;
		}
		else
		{
			this.m_blnEnableTrial = false;
		}

		// Puts the caret in the name box, the first field the user fills in.
		this.txtIntroName.Focus();
	}

	/// <summary>
	/// Continue the trial. Close the dialog
	/// </summary>
	private void btnContinueTrial_Click(object sender, System.EventArgs e)
	{
		// The choice is stored before Close so UserAction already holds it when the caller reads
		// it after the dialog returns.
		m_UserAction = TrialView.UserActions.ContinueTrial;
		this.Close();
	}

	private void btnRegister_Click(object sender, System.EventArgs e)
	{
		// Reachable only while ValidateTrialInputs keeps this button enabled, which requires every
		// field including the order ID.
		this.m_UserAction = TrialView.UserActions.Register;
		this.Close();
	}

	private void btnBuy_Click(object sender, System.EventArgs e)
	{
		// Buy is never disabled, so this action is available before any field is filled.
		this.m_UserAction = TrialView.UserActions.Buy;
		this.Close();
	}

	/// <summary>
	/// Informs the user of what actions may be taken on the window depending on the values entered in the fields.
	/// </summary>
	private void ValidateTrialInputs()
	{
		bool foundInputs = false;

		// All four are required: the name and email must be non-blank after trimming, and a
		// country and a field must be chosen (SelectedIndex is -1 when nothing is chosen).
		foundInputs = (this.txtIntroName.Text.Trim() != String.Empty) &&
						(this.txtIntroEmail.Text.Trim() != String.Empty) &&
						(this.cboCountry.SelectedIndex >= 0) &&
						(this.cboFields.SelectedIndex >= 0);

		if (foundInputs == true)
		{
			// Even with every field filled, a count of 0 or less keeps Continue Trial disabled.
			if (this.m_intTrialDaysRemaining > 0)
			{
				this.btnContinueTrial.Enabled = true;
			}
			else
			{
				this.btnContinueTrial.Enabled = false;
			}

			// Register also needs an order ID; an ID made only of whitespace counts as empty.
			if (this.txtIntroOrderID.Text.Trim() != String.Empty)
			{
				this.btnRegister.Enabled = true;
			}
			else
			{
				this.btnRegister.Enabled = false;
			}
		}
		else
		{
			// If any required field is missing, both buttons are disabled whatever the days or the
			// order ID.
			this.btnContinueTrial.Enabled = false;
			this.btnRegister.Enabled = false;
		}
	}

	/// <summary>
	/// Order ID input is checked on each keystroke and again when the field is validated on leaving
	/// it.
	/// </summary>
	private void txtIntroOrderID_Validated(object sender, System.EventArgs e)
	{
		ValidateTrialInputs();	
	}

	/// <summary>
	/// Every input event goes through the same check, so the button state always reflects all of
	/// the fields together.
	/// </summary>
	private void cboCountry_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		ValidateTrialInputs();
	}

	private void cboFields_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		ValidateTrialInputs();
	}

	private void txtIntroName_TextChanged(object sender, System.EventArgs e)
	{
		ValidateTrialInputs();
	}

	private void txtIntroEmail_TextChanged(object sender, System.EventArgs e)
	{
		ValidateTrialInputs();
	}

	private void txtIntroOrderID_TextChanged(object sender, System.EventArgs e)
	{
		ValidateTrialInputs();
	}

	#endregion
}
}
