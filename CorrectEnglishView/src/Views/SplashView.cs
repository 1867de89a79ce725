/*
 * Shows a fixed-size greeting window whose text is read at construction from an RTF resource
 * embedded in the executing assembly into a read-only rich text box. The two buttons take their
 * font from the language option for the description language and keep the form's font style. The
 * window closes from the Close button or from Escape or Enter, which reach the form first because
 * KeyPreview is on. The do-not-show button turns off DisplayGreeting in the shared options, tries
 * to write them to the owner's config file, and then closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using log4net;

namespace VelteVel.Views
{
    /// <summary>
    /// Summary description for SplashView.
    /// </summary>
    internal class SplashView : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stores and returns the path as given; no code in this class reads it.
        /// </summary>
        public string AppDataPath
        {
            get
            {
                return m_strAppDataPath;
            }
            set
            {
                m_strAppDataPath = value;
            }
        }

        private System.Windows.Forms.RichTextBox txtInfo;
        private System.Windows.Forms.PictureBox picTop;
        private CEButton btnClose;
        private CEButton btnDoNotShow;
        private System.Windows.Forms.Panel panel1;
        private string m_strAppDataPath;
        private string m_strSplashGreetingRTF = String.Empty;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public SplashView()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Only the buttons get the language font; the text box keeps whatever fonts the RTF
            // carries.
            LanguageOption option = CEApplication.ApplicationOptions.GetLanguageOption(CEApplication.ApplicationOptions.DescLangID);
            this.btnClose.Font = new Font(option.GetFont(), this.Font.Style);
            this.btnDoNotShow.Font = new Font(option.GetFont(), this.Font.Style);

            Assembly asmExe = Assembly.GetExecutingAssembly();
            // The name must match the embedded file exactly; if it does not, the stream is null
            // and the StreamReader constructor throws, so the form cannot be created.
            Stream splashRTF = asmExe.GetManifestResourceStream("VelteVel.Views.Resources.SplashText.rtf");
            StreamReader reader = new StreamReader(splashRTF);

            this.txtInfo.Rtf = reader.ReadToEnd();
            // Closing the reader also closes the resource stream it wraps.
            reader.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashView));
            this.txtInfo = new System.Windows.Forms.RichTextBox();
            this.picTop = new System.Windows.Forms.PictureBox();
            this.btnClose = new CEButton();
            this.btnDoNotShow = new CEButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // txtInfo
            // 
            resources.ApplyResources(this.txtInfo, "txtInfo");
            this.txtInfo.BackColor = System.Drawing.Color.White;
            this.txtInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            // 
            // picTop
            // 
            resources.ApplyResources(this.picTop, "picTop");
            this.picTop.Name = "picTop";
            this.picTop.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(62)), ((System.Byte)(48)), ((System.Byte)(105)));
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDoNotShow
            // 
            this.btnDoNotShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDoNotShow.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(62)), ((System.Byte)(48)), ((System.Byte)(105)));
            resources.ApplyResources(this.btnDoNotShow, "btnDoNotShow");
            this.btnDoNotShow.Name = "btnDoNotShow";
            this.btnDoNotShow.Click += new System.EventHandler(this.btnDoNotShow_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(183)));
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // SplashView
            // 
            resources.ApplyResources(this, "$this");
            
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(51)), ((System.Byte)(41)), ((System.Byte)(91)));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnDoNotShow,
            this.btnClose,
            this.picTop,
            this.txtInfo,
            this.panel1});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SplashView";
            this.ResumeLayout(false);

        }
        #endregion

        #region private Methods
        private void lnkClose_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Close();
        }

        private void lnkDoNotShow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        /// <summary>
        /// Calling the base first lets any KeyDown subscribers run before the form closes.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Escape:
                case Keys.Enter:
                    this.Close();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// The flag is changed in memory before saving, so it holds for this run even if the save
        /// fails. If Owner is not a ConsoleWindow, owner is null and that failure inside the try is
        /// swallowed like any other. The form closes either way.
        /// </summary>
        private void btnDoNotShow_Click(object sender, EventArgs e)
        {
            ConsoleWindow.ApplicationOptions.DisplayGreeting = false;
            ConsoleWindow owner = this.Owner as ConsoleWindow;
            try
            {
                Utility.SaveSettings(ConsoleWindow.ApplicationOptions, owner.GetConfigFilePath());
            }
            catch
            {
            }
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
