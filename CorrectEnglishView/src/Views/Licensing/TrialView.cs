#region CorrectEnglish
/*
 * Invoked when a user does not have a license and has trial days remaining.
 */
#endregion

#region Using Directives

using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

#endregion

namespace VelteVel.Views.Licensing
{
	/// <summary>
	/// Prompts the user to register, buy or continue the trial.
	/// </summary>
public class TrialView : System.Windows.Forms.Form
{

	/// <summary>
	/// Repersent the state of the view
	/// </summary>
	public enum Modes
	{
		/// <summary>
		/// Allows the user to continue with the trial period of CorrectEnglish
		/// </summary>
		Trial,
		/// <summary>
		/// Does not allow the user to continue with the trial period because there are no trial
		/// days remaining.
		/// </summary>
		TrialExpired
	}

	/// <summary>
	/// Actions the user can take from this view
	/// </summary>
	public enum UserActions 
	{
		/// <summary>
		/// Take the user to the register window
		/// </summary>
		Register, 
		/// <summary>
		/// Take the user to the web store
		/// </summary>
		Buy, 
		/// <summary>
		/// Allow the user to continue with the CorrectEnglish
		/// </summary>
		ContinueTrial, 
		/// <summary>
		/// Cancel the action and close the application
		/// </summary>
		Cancel, 
		/// <summary>
		/// Go back to the previous view
		/// </summary>
		GoBack
	}

	/// <summary>
	/// Indicates the user's chosen action when the window is closed
	/// </summary>
	public UserActions UserAction
	{
		// Stays Cancel when the window is closed from the title bar. Continue Trial also makes
		// ShowDialog return DialogResult.Cancel, so callers must read this property rather than
		// the dialog result.
		get { return m_UserAction; }
	}

	/// <summary>
	/// Get the number of days remaining in the trial
	/// </summary>
	public int TrialDaysRemaining
	{
		get { return m_intTrialDaysRemaining; }
		set { m_intTrialDaysRemaining = value; }
	}

	/// <summary>
	/// Get/set the current view mode (Trial or TrialExpired)
	/// </summary>
	public Modes Mode
	{
		get { return m_Mode; }
		// Can be set before the form is shown, since the button exists once the constructor has
		// run. OnLoad may still disable the button for a negative day count, but it never enables
		// it.
		set
		{
			m_Mode = value;
			switch (m_Mode)
			{
				case Modes.Trial:
					btnContinueTrial.Enabled = true;
					break;
				case Modes.TrialExpired:
					btnContinueTrial.Enabled = false;
					break;
			}
		}
	}

	#region Private Members
	private System.Windows.Forms.ErrorProvider errprvdr;
	private System.Windows.Forms.Button btnRegister;
	/// <summary>
	/// Mode
	/// </summary>
	private Modes m_Mode = Modes.Trial;
	/// <summary>
	/// User action
	/// </summary>
	private UserActions m_UserAction = UserActions.Cancel;
	/// <summary>
	/// Trial days remaining
	/// </summary>
	private int m_intTrialDaysRemaining = 0;
	private System.Windows.Forms.Button btnContinueTrial;
	private System.Windows.Forms.RichTextBox txtIntro;

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;
	#endregion

	#region Constructor and Destructor

	/// <summary>
	/// This class is used prompt the user to either register or purchase a license key.  If they do not have
	/// one they can continue with the trial or cancel the program.
	/// </summary>
	public TrialView()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		//
		// Grab the neat icon out of the resource file
		//
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConsoleWindow));
		// The icon comes from the resources of ConsoleWindow, so that type must keep an icon under
		// this name.
		this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
		this.Text = "CorrectEnglish";
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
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
			this.btnContinueTrial = new System.Windows.Forms.Button();
			this.errprvdr = new System.Windows.Forms.ErrorProvider();
			this.btnRegister = new System.Windows.Forms.Button();
			this.txtIntro = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// btnContinueTrial
			// 
			this.btnContinueTrial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnContinueTrial.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnContinueTrial.Location = new System.Drawing.Point(264, 200);
			this.btnContinueTrial.Name = "btnContinueTrial";
			this.btnContinueTrial.Size = new System.Drawing.Size(88, 23);
			this.btnContinueTrial.TabIndex = 0;
			this.btnContinueTrial.Text = "Continue Trial";
			this.btnContinueTrial.Click += new System.EventHandler(this.btnContinueTrial_Click);
			// 
			// errprvdr
			// 
			this.errprvdr.ContainerControl = this;
			// 
			// btnRegister
			// 
			this.btnRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRegister.Location = new System.Drawing.Point(24, 200);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.TabIndex = 1;
			this.btnRegister.Text = "Register";
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// txtIntro
			// 
			this.txtIntro.BackColor = System.Drawing.SystemColors.Control;
			this.txtIntro.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtIntro.Location = new System.Drawing.Point(9, 8);
			this.txtIntro.Name = "txtIntro";
			this.txtIntro.ReadOnly = true;
			this.txtIntro.Size = new System.Drawing.Size(359, 184);
			this.txtIntro.TabIndex = 2;
			this.txtIntro.TabStop = false;
			this.txtIntro.Text = "";
			this.txtIntro.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtIntro_LinkClicked);
			// 
			// TrialView
			// 
			this.AcceptButton = this.btnContinueTrial;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnContinueTrial;
			this.ClientSize = new System.Drawing.Size(370, 240);
			this.Controls.Add(this.txtIntro);
			this.Controls.Add(this.btnContinueTrial);
			this.Controls.Add(this.btnRegister);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TrialView";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Trial";
			this.ResumeLayout(false);

	}

	#endregion

	#region Events Methods

	/// <summary>
	/// Load the trial information
	/// </summary>
	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad (e);

		// Intro is different than default.rtf so we need to have a special 
		// path to load it
		Assembly assem = Assembly.GetExecutingAssembly();
		// The name must match the embedded resource exactly; a wrong name gives a null stream and
		// the StreamReader constructor throws.
		StreamReader reader = new StreamReader(assem.GetManifestResourceStream("VelteVel.Views.Licensing.Trial.rtf"));
		string text = reader.ReadToEnd();
		reader.Close();

		// Disable the continue button if there are no days remaining
		if(m_intTrialDaysRemaining < 0)
		{
			// Only a negative count forces the button off here; zero days leaves it as Mode set
			// it.
			btnContinueTrial.Enabled = false;
		}

		// Determine how many days are left in the trial
		int intTrialDays = m_intTrialDaysRemaining;
		// Clamped for display only, so -3 days shows as 0.
		if (intTrialDays < 0)
			intTrialDays = 0;

		// Set up variable changes
		text = text.Replace("<days>", intTrialDays.ToString());
		// The RTF is assigned only after every <days> marker has been replaced, so the marker
		// itself never shows.
		txtIntro.Rtf = text;
	}

	/// <summary>
	/// Take the user to the register screen
	/// </summary>
	private void btnRegister_Click(object sender, System.EventArgs e)
	{
		// The action is stored before Close so the caller can read it once ShowDialog returns.
		m_UserAction = UserActions.Register;
		this.Close();
	}

	/// <summary>
	/// Continue the trial. Close the dialog
	/// </summary>
	private void btnContinueTrial_Click(object sender, System.EventArgs e)
	{
		m_UserAction = UserActions.ContinueTrial;
		this.Close();
	}

	/// <summary>
	/// Take the user to the web store
	/// </summary>
	private void txtIntro_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
	{
		// Any link in the intro counts as Buy, whichever link was clicked.
		m_UserAction = UserActions.Buy;
		this.Close();
	}
	#endregion
}
}
