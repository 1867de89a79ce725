/*
 * Shows a trial-licence dialog whose text is RTF loaded from an embedded resource, with the
 * "<days>" placeholder filled in from TrialDaysRemaining. The caller sets TrialDaysRemaining
 * before showing the form, because OnLoad reads it once. After the form closes, the caller reads
 * UserAction to learn the choice. Back sets it to Back, the Continue Trial button sets it to
 * ContinueTrial, and clicking any link in the text sets it to Buy.
 */
#region Using Directives
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
#endregion

namespace VelteVel.Views.Licensing 
{
    /// <summary>
    /// Summary description for ContinueTrialInitial.
    /// </summary>
    public class ContinueTrialInitial : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ErrorProvider errprvdr;

        /// <summary>
        /// Read only in OnLoad, so a value set after the form has loaded never reaches the
        /// displayed text.
        /// </summary>
        private int m_intTrialDaysRemaining = 0;

        public enum UserActions
        {
            Back = 0,
            Buy = 1,
            ContinueTrial = 2
        }
        /// <summary>
        /// The default is ContinueTrial, so closing the form any other way also reports
        /// ContinueTrial, as does pressing Enter or Escape, which both map to the Continue Trial
        /// button.
        /// </summary>
        private UserActions m_UserAction = UserActions.ContinueTrial;
        public UserActions UserAction 
        { 
            get { return m_UserAction; } 
        }

        public int TrialDaysRemaining
        {
            get { return m_intTrialDaysRemaining; }
            set { m_intTrialDaysRemaining = value; }
        }

        private System.Windows.Forms.Button btnContinueTrial;
        private System.Windows.Forms.RichTextBox txtIntro;
        private System.Windows.Forms.Button btnBack;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ContinueTrialInitial()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The icon is taken from ConsoleWindow's resource set rather than this form's own.
            System.Resources.ResourceManager resources = 
                new System.Resources.ResourceManager(typeof(ConsoleWindow));
			this.Icon = (System.Drawing.Icon)(resources.GetObject(
                "$this.Icon"));			

            // This overrides the "Trial" caption set in InitializeComponent, so it must stay after
            // that call.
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.btnContinueTrial = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.errprvdr = new System.Windows.Forms.ErrorProvider();
            this.txtIntro = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// btnContinueTrial
			// 
			this.btnContinueTrial.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnContinueTrial.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnContinueTrial.Location = new System.Drawing.Point(240, 120);
			this.btnContinueTrial.Name = "btnContinueTrial";
			this.btnContinueTrial.Size = new System.Drawing.Size(88, 23);
			this.btnContinueTrial.TabIndex = 0;
			this.btnContinueTrial.Text = "Continue Trial";
			this.btnContinueTrial.Click += new System.EventHandler(this.btnContinueTrial_Click);
			// 
			// btnBack
			// 
			this.btnBack.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnBack.Location = new System.Drawing.Point(16, 120);
			this.btnBack.Name = "btnBack";
			this.btnBack.TabIndex = 1;
			this.btnBack.Text = "Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// errprvdr
			// 
			this.errprvdr.ContainerControl = this;
			// 
			// txtIntro
			// 
			this.txtIntro.BackColor = System.Drawing.SystemColors.Control;
			this.txtIntro.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtIntro.Location = new System.Drawing.Point(9, 8);
			this.txtIntro.Name = "txtIntro";
			this.txtIntro.ReadOnly = true;
			this.txtIntro.Size = new System.Drawing.Size(328, 96);
			this.txtIntro.TabIndex = 2;
			this.txtIntro.TabStop = false;
			this.txtIntro.Text = "";
			this.txtIntro.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtIntro_LinkClicked);
			// 
			// ContinueTrialInitial
			// 
			this.AcceptButton = this.btnContinueTrial;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnContinueTrial;
			this.ClientSize = new System.Drawing.Size(346, 160);
			this.Controls.Add(this.txtIntro);
			this.Controls.Add(this.btnContinueTrial);
			this.Controls.Add(this.btnBack);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ContinueTrialInitial";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Trial";
			this.ResumeLayout(false);

		}
        #endregion

        protected override void OnLoad(EventArgs e) 
        {
            base.OnLoad (e);

            string strRtf = string.Empty;
            System.Reflection.Assembly a = 
                System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.StreamReader reader = new System.IO.StreamReader(
                a.GetManifestResourceStream(
                "VelteVel.Views.Licensing." +
                "ContinueTrial.rtf"));
            strRtf = reader.ReadToEnd();
            reader.Close();
            int intDays = this.TrialDaysRemaining;
            // Negative counts are clamped, so -3 remaining days is shown as 0.
            if (intDays < 0)
            {
                intDays = 0;
            }
            // Replace fills every occurrence of the placeholder, not just the first.
            strRtf = strRtf.Replace("<days>", intDays.ToString());
            this.txtIntro.Rtf = strRtf;
        }

        private void btnBack_Click(object sender, System.EventArgs e)
        {
            m_UserAction = UserActions.Back;
            this.Close();
        }

        private void btnContinueTrial_Click(object sender, System.EventArgs e)
        {
            m_UserAction = UserActions.ContinueTrial;
            this.Close();
        }

        private void txtIntro_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
        {
            // The clicked link's text is never checked, so every link in the RTF means Buy.
            m_UserAction = UserActions.Buy;
            this.Close();
        }
    }
}
