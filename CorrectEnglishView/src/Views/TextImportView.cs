/*
 * Shows a fixed modal dialog for choosing between ANSI and Unicode text. The OK button returns
 * DialogResult.OK and is also the form's accept button. When the form closes, the checked radio
 * button is copied into TextMode, so callers read TextMode after ShowDialog returns.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VelteVel.Views {
    public class TextImportView : System.Windows.Forms.Form {
        public enum TextModes {
            ANSI,
            Unicode
        } ;

        #region Attributes
        /// <summary>
        /// Gets or sets the selected text mode.
        /// </summary>
        public TextModes TextMode {
            get {
                return m_TextMode;
            }

            // Setting the mode does not update the radio buttons. The ANSI button is checked when
            // the form is built, and OnClosing then overwrites this value.
            set {
                m_TextMode = value;
            }
        }

        // The selected text mode
        private TextModes m_TextMode = TextModes.ANSI;
        #endregion

        #region Windows Form Designer generated code
        private System.Windows.Forms.RadioButton rdbtnAnsi;
        private System.Windows.Forms.RadioButton rdbtnUnicode;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblSelect;
        private System.ComponentModel.Container components = null;

        public TextImportView() {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

#region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TextImportView));
            this.rdbtnAnsi = new System.Windows.Forms.RadioButton();
            this.rdbtnUnicode = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblSelect = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rdbtnAnsi
            // 
            this.rdbtnAnsi.AccessibleDescription = ((string)(resources.GetObject("rdbtnAnsi.AccessibleDescription")));
            this.rdbtnAnsi.AccessibleName = ((string)(resources.GetObject("rdbtnAnsi.AccessibleName")));
            this.rdbtnAnsi.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdbtnAnsi.Anchor")));
            this.rdbtnAnsi.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdbtnAnsi.Appearance")));
            this.rdbtnAnsi.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdbtnAnsi.BackgroundImage")));
            this.rdbtnAnsi.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdbtnAnsi.CheckAlign")));
            this.rdbtnAnsi.Checked = true;
            this.rdbtnAnsi.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdbtnAnsi.Dock")));
            this.rdbtnAnsi.Enabled = ((bool)(resources.GetObject("rdbtnAnsi.Enabled")));
            this.rdbtnAnsi.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdbtnAnsi.FlatStyle")));
            this.rdbtnAnsi.Font = ((System.Drawing.Font)(resources.GetObject("rdbtnAnsi.Font")));
            this.rdbtnAnsi.Image = ((System.Drawing.Image)(resources.GetObject("rdbtnAnsi.Image")));
            this.rdbtnAnsi.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdbtnAnsi.ImageAlign")));
            this.rdbtnAnsi.ImageIndex = ((int)(resources.GetObject("rdbtnAnsi.ImageIndex")));
            this.rdbtnAnsi.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdbtnAnsi.ImeMode")));
            this.rdbtnAnsi.Location = ((System.Drawing.Point)(resources.GetObject("rdbtnAnsi.Location")));
            this.rdbtnAnsi.Name = "rdbtnAnsi";
            this.rdbtnAnsi.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdbtnAnsi.RightToLeft")));
            this.rdbtnAnsi.Size = ((System.Drawing.Size)(resources.GetObject("rdbtnAnsi.Size")));
            this.rdbtnAnsi.TabIndex = ((int)(resources.GetObject("rdbtnAnsi.TabIndex")));
            this.rdbtnAnsi.TabStop = true;
            this.rdbtnAnsi.Text = resources.GetString("rdbtnAnsi.Text");
            this.rdbtnAnsi.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdbtnAnsi.TextAlign")));
            this.rdbtnAnsi.Visible = ((bool)(resources.GetObject("rdbtnAnsi.Visible")));
            // 
            // rdbtnUnicode
            // 
            this.rdbtnUnicode.AccessibleDescription = ((string)(resources.GetObject("rdbtnUnicode.AccessibleDescription")));
            this.rdbtnUnicode.AccessibleName = ((string)(resources.GetObject("rdbtnUnicode.AccessibleName")));
            this.rdbtnUnicode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdbtnUnicode.Anchor")));
            this.rdbtnUnicode.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdbtnUnicode.Appearance")));
            this.rdbtnUnicode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdbtnUnicode.BackgroundImage")));
            this.rdbtnUnicode.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdbtnUnicode.CheckAlign")));
            this.rdbtnUnicode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdbtnUnicode.Dock")));
            this.rdbtnUnicode.Enabled = ((bool)(resources.GetObject("rdbtnUnicode.Enabled")));
            this.rdbtnUnicode.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdbtnUnicode.FlatStyle")));
            this.rdbtnUnicode.Font = ((System.Drawing.Font)(resources.GetObject("rdbtnUnicode.Font")));
            this.rdbtnUnicode.Image = ((System.Drawing.Image)(resources.GetObject("rdbtnUnicode.Image")));
            this.rdbtnUnicode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdbtnUnicode.ImageAlign")));
            this.rdbtnUnicode.ImageIndex = ((int)(resources.GetObject("rdbtnUnicode.ImageIndex")));
            this.rdbtnUnicode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdbtnUnicode.ImeMode")));
            this.rdbtnUnicode.Location = ((System.Drawing.Point)(resources.GetObject("rdbtnUnicode.Location")));
            this.rdbtnUnicode.Name = "rdbtnUnicode";
            this.rdbtnUnicode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdbtnUnicode.RightToLeft")));
            this.rdbtnUnicode.Size = ((System.Drawing.Size)(resources.GetObject("rdbtnUnicode.Size")));
            this.rdbtnUnicode.TabIndex = ((int)(resources.GetObject("rdbtnUnicode.TabIndex")));
            this.rdbtnUnicode.Text = resources.GetString("rdbtnUnicode.Text");
            this.rdbtnUnicode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdbtnUnicode.TextAlign")));
            this.rdbtnUnicode.Visible = ((bool)(resources.GetObject("rdbtnUnicode.Visible")));
            // 
            // btnOk
            // 
            this.btnOk.AccessibleDescription = ((string)(resources.GetObject("btnOk.AccessibleDescription")));
            this.btnOk.AccessibleName = ((string)(resources.GetObject("btnOk.AccessibleName")));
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
            // lblSelect
            // 
            this.lblSelect.AccessibleDescription = ((string)(resources.GetObject("lblSelect.AccessibleDescription")));
            this.lblSelect.AccessibleName = ((string)(resources.GetObject("lblSelect.AccessibleName")));
            this.lblSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSelect.Anchor")));
            this.lblSelect.AutoSize = ((bool)(resources.GetObject("lblSelect.AutoSize")));
            this.lblSelect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSelect.Dock")));
            this.lblSelect.Enabled = ((bool)(resources.GetObject("lblSelect.Enabled")));
            this.lblSelect.Font = ((System.Drawing.Font)(resources.GetObject("lblSelect.Font")));
            this.lblSelect.Image = ((System.Drawing.Image)(resources.GetObject("lblSelect.Image")));
            this.lblSelect.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSelect.ImageAlign")));
            this.lblSelect.ImageIndex = ((int)(resources.GetObject("lblSelect.ImageIndex")));
            this.lblSelect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSelect.ImeMode")));
            this.lblSelect.Location = ((System.Drawing.Point)(resources.GetObject("lblSelect.Location")));
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSelect.RightToLeft")));
            this.lblSelect.Size = ((System.Drawing.Size)(resources.GetObject("lblSelect.Size")));
            this.lblSelect.TabIndex = ((int)(resources.GetObject("lblSelect.TabIndex")));
            this.lblSelect.Text = resources.GetString("lblSelect.Text");
            this.lblSelect.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSelect.TextAlign")));
            this.lblSelect.Visible = ((bool)(resources.GetObject("lblSelect.Visible")));
            // 
            // TextImportView
            // 
            this.AcceptButton = this.btnOk;
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.rdbtnUnicode);
            this.Controls.Add(this.rdbtnAnsi);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "TextImportView";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ResumeLayout(false);
        }
#endregion

        /// <summary>
        /// Runs on every close, not just OK. If neither radio button is checked, the previous mode
        /// is kept.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
            base.OnClosing (e);

            if (rdbtnAnsi.Checked)
                m_TextMode = TextModes.ANSI;

            if (rdbtnUnicode.Checked)
                m_TextMode = TextModes.Unicode;
        }
        #endregion
    }
}
