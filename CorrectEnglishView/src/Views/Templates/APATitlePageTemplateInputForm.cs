/*
 * A modal dialog that collects a title, author name, affiliation and whether to insert at the
 * first page, and exposes each through a read-only property that reads its control directly.
 */
namespace VelteVel.Views.Templates
{
	using System;
	using System.Drawing;
    using System.Windows.Forms;

	public class APATitlePageTemplateInputForm : System.Windows.Forms.Form
	{
        private Button btnOK;
        private Button btnCancel;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblAuthorName;
        private TextBox txtTitle;
        private TextBox txtAuthorName;
        private TextBox txtAffiliation;
        private System.Windows.Forms.Label lblAffiliation;
        /// <summary>
        /// The box starts checked, so InsertAtFirstPage is true unless the user clears it.
        /// </summary>
        private CheckBox chkInsertAtFirstPage;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public APATitlePageTemplateInputForm()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
            // Set after InitializeComponent, so the shared application icon is in place before the
            // form is shown.
            this.Icon = VelteVel.Views.CEApplication.CEIcon;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblAuthorName = new System.Windows.Forms.Label();
            this.txtAuthorName = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtAffiliation = new System.Windows.Forms.TextBox();
            this.lblAffiliation = new System.Windows.Forms.Label();
            this.chkInsertAtFirstPage = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txtTitle
            // 
            this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTitle.Location = new System.Drawing.Point(96, 16);
            this.txtTitle.Multiline = true;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(288, 60);
            this.txtTitle.TabIndex = 0;
            this.txtTitle.Text = "";
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(80, 32);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Title:";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAuthorName
            // 
            this.lblAuthorName.Location = new System.Drawing.Point(9, 88);
            this.lblAuthorName.Name = "lblAuthorName";
            this.lblAuthorName.Size = new System.Drawing.Size(80, 32);
            this.lblAuthorName.TabIndex = 3;
            this.lblAuthorName.Text = "Author Name:";
            this.lblAuthorName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtAuthorName
            // 
            this.txtAuthorName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAuthorName.Location = new System.Drawing.Point(97, 88);
            this.txtAuthorName.Multiline = true;
            this.txtAuthorName.Name = "txtAuthorName";
            this.txtAuthorName.Size = new System.Drawing.Size(287, 24);
            this.txtAuthorName.TabIndex = 1;
            this.txtAuthorName.Text = "";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(216, 192);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(304, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // txtAffiliation
            // 
            this.txtAffiliation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAffiliation.Location = new System.Drawing.Point(97, 120);
            this.txtAffiliation.Multiline = true;
            this.txtAffiliation.Name = "txtAffiliation";
            this.txtAffiliation.Size = new System.Drawing.Size(288, 60);
            this.txtAffiliation.TabIndex = 2;
            this.txtAffiliation.Text = "";
            // 
            // lblAffiliation
            // 
            this.lblAffiliation.Location = new System.Drawing.Point(9, 120);
            this.lblAffiliation.Name = "lblAffiliation";
            this.lblAffiliation.Size = new System.Drawing.Size(80, 32);
            this.lblAffiliation.TabIndex = 14;
            this.lblAffiliation.Text = "Affiliation:";
            this.lblAffiliation.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkInsertAtFirstPage
            // 
            this.chkInsertAtFirstPage.Checked = true;
            this.chkInsertAtFirstPage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInsertAtFirstPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkInsertAtFirstPage.Location = new System.Drawing.Point(16, 184);
            this.chkInsertAtFirstPage.Name = "chkInsertAtFirstPage";
            this.chkInsertAtFirstPage.Size = new System.Drawing.Size(152, 24);
            this.chkInsertAtFirstPage.TabIndex = 15;
            this.chkInsertAtFirstPage.Text = "Insert at first page";
            // 
            // APATitlePageTemplateInputForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(394, 224);
            this.Controls.Add(this.chkInsertAtFirstPage);
            this.Controls.Add(this.txtAffiliation);
            this.Controls.Add(this.txtAuthorName);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblAffiliation);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblAuthorName);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "APATitlePageTemplateInputForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Meeting Agenda";
            this.ResumeLayout(false);

        }

        #endregion

        #region Attribute Interface
        /// <summary>
        /// These getters read the live controls, so they must be called before the form is
        /// disposed. OK and Cancel set DialogResult and serve as the form's accept and cancel
        /// buttons, so Enter and Esc close it.
        /// </summary>
        public string Title
        {
            get { return this.txtTitle.Text; }
        }
        public string AuthorName
        {
            get { return this.txtAuthorName.Text; }
        }
        public string Affiliation
        {
            get { return this.txtAffiliation.Text; }
        }
        public bool InsertAtFirstPage
        {
            get { return this.chkInsertAtFirstPage.Checked; }
        }
        #endregion
    }//class
}//namespace
