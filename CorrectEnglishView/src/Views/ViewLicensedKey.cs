/*
 * Shows a key to the user in a fixed-size dialog. The key appears in a read-only multiline text
 * box under a note asking the user to save it. The OK button is the AcceptButton and closes with
 * DialogResult.OK, so Enter dismisses it. Callers set LicenseKey before showing the dialog. The
 * window icon is borrowed from ConsoleWindow's resources.
 */
namespace VelteVel.Views
{
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Resources;

    /// <summary>
    /// Summary description for ViewLicensedKey.
    /// </summary>
    public class ViewLicensedKey : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txtLicenseKey;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnOk;

        private System.ComponentModel.Container components = null;

        public ViewLicensedKey()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The ResourceManager is keyed on the ConsoleWindow type, so "$this.Icon" is read from
            // that form's resources and both windows share one icon.
            ResourceManager oResourceManager = new ResourceManager(
                typeof(ConsoleWindow));

            //
            // Add any constructor code after InitializeComponent call
            //
            this.Icon = (System.Drawing.Icon)oResourceManager.GetObject("$this.Icon");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtLicenseKey = new System.Windows.Forms.TextBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLicenseKey.Location = new System.Drawing.Point(8, 40);
            this.txtLicenseKey.Multiline = true;
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.ReadOnly = true;
            this.txtLicenseKey.Size = new System.Drawing.Size(304, 80);
            this.txtLicenseKey.TabIndex = 0;
            this.txtLicenseKey.Text = "";
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(8, 8);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(304, 32);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "Please save this key in a safe place.  The key willl be required later if the li" +
                "cense is lost.";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(240, 130);
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            // 
            // ViewLicensedKey
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(320, 160);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.txtLicenseKey);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewLicensedKey";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Key";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Reads and writes the text box directly. ReadOnly only blocks typing, so this setter is
        /// how the key gets there, and the user can still select and copy it.
        /// </summary>
        public string LicenseKey
        {
            get { return txtLicenseKey.Text; }
            set { txtLicenseKey.Text = value; }
        }

    }
}
