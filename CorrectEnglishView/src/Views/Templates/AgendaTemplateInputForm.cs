/*
 * A modal dialog that gathers a meeting title, company name, date, and start and end times, and
 * exposes each as a read-only property over its control.
 */
namespace VelteVel.Views.Templates
{
	using System;
	using System.Drawing;
    using System.Windows.Forms;

	public class AgendaTemplateInputForm : System.Windows.Forms.Form
	{
        private TextBox txtMeetingTitle;
        private System.Windows.Forms.Label lblMeetingTitle;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblMeetingDate;
        private System.Windows.Forms.DateTimePicker dtMeetingDate;
        /// <summary>
        /// The start and end pickers use Time format, so the user edits only the time part; the
        /// date part of their Value is whatever the picker holds.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtMeetingStartTime;
        private System.Windows.Forms.Label lblMeetingStartTime;
        private System.Windows.Forms.DateTimePicker dtMeetingEndTime;
        private System.Windows.Forms.Label lblMeetingEndTime;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private TextBox txtCompanyName;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AgendaTemplateInputForm()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
            // Assigned after InitializeComponent so the form carries the shared application icon.
            this.Icon = CEApplication.CEIcon;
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
            this.txtMeetingTitle = new System.Windows.Forms.TextBox();
            this.lblMeetingTitle = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.lblMeetingDate = new System.Windows.Forms.Label();
            this.dtMeetingDate = new System.Windows.Forms.DateTimePicker();
            this.dtMeetingStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblMeetingStartTime = new System.Windows.Forms.Label();
            this.dtMeetingEndTime = new System.Windows.Forms.DateTimePicker();
            this.lblMeetingEndTime = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtMeetingTitle
            // 
            this.txtMeetingTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMeetingTitle.Location = new System.Drawing.Point(96, 16);
            this.txtMeetingTitle.Multiline = true;
            this.txtMeetingTitle.Name = "txtMeetingTitle";
            this.txtMeetingTitle.Size = new System.Drawing.Size(288, 60);
            this.txtMeetingTitle.TabIndex = 0;
            this.txtMeetingTitle.Text = "";
            // 
            // lblMeetingTitle
            // 
            this.lblMeetingTitle.Location = new System.Drawing.Point(8, 16);
            this.lblMeetingTitle.Name = "lblMeetingTitle";
            this.lblMeetingTitle.Size = new System.Drawing.Size(80, 32);
            this.lblMeetingTitle.TabIndex = 1;
            this.lblMeetingTitle.Text = "Meeting Title:";
            this.lblMeetingTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Location = new System.Drawing.Point(9, 88);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(80, 32);
            this.lblCompanyName.TabIndex = 3;
            this.lblCompanyName.Text = "Company Name:";
            this.lblCompanyName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompanyName.Location = new System.Drawing.Point(97, 88);
            this.txtCompanyName.Multiline = true;
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(287, 60);
            this.txtCompanyName.TabIndex = 1;
            this.txtCompanyName.Text = "";
            // 
            // lblMeetingDate
            // 
            this.lblMeetingDate.Location = new System.Drawing.Point(9, 160);
            this.lblMeetingDate.Name = "lblMeetingDate";
            this.lblMeetingDate.Size = new System.Drawing.Size(80, 32);
            this.lblMeetingDate.TabIndex = 5;
            this.lblMeetingDate.Text = "Meeting Date:";
            this.lblMeetingDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtMeetingDate
            // 
            this.dtMeetingDate.Location = new System.Drawing.Point(96, 160);
            this.dtMeetingDate.Name = "dtMeetingDate";
            this.dtMeetingDate.Size = new System.Drawing.Size(168, 20);
            this.dtMeetingDate.TabIndex = 2;
            // 
            // dtMeetingStartTime
            // 
            this.dtMeetingStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtMeetingStartTime.Location = new System.Drawing.Point(96, 192);
            this.dtMeetingStartTime.Name = "dtMeetingStartTime";
            this.dtMeetingStartTime.Size = new System.Drawing.Size(87, 20);
            this.dtMeetingStartTime.TabIndex = 3;
            // 
            // lblMeetingStartTime
            // 
            this.lblMeetingStartTime.Location = new System.Drawing.Point(8, 192);
            this.lblMeetingStartTime.Name = "lblMeetingStartTime";
            this.lblMeetingStartTime.Size = new System.Drawing.Size(80, 32);
            this.lblMeetingStartTime.TabIndex = 7;
            this.lblMeetingStartTime.Text = "Start Time:";
            this.lblMeetingStartTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtMeetingEndTime
            // 
            this.dtMeetingEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtMeetingEndTime.Location = new System.Drawing.Point(96, 224);
            this.dtMeetingEndTime.Name = "dtMeetingEndTime";
            this.dtMeetingEndTime.Size = new System.Drawing.Size(87, 20);
            this.dtMeetingEndTime.TabIndex = 4;
            // 
            // lblMeetingEndTime
            // 
            this.lblMeetingEndTime.Location = new System.Drawing.Point(8, 224);
            this.lblMeetingEndTime.Name = "lblMeetingEndTime";
            this.lblMeetingEndTime.Size = new System.Drawing.Size(80, 32);
            this.lblMeetingEndTime.TabIndex = 9;
            this.lblMeetingEndTime.Text = "End Time:";
            this.lblMeetingEndTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(216, 256);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(304, 256);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // AgendaTemplateInputForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(394, 296);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dtMeetingEndTime);
            this.Controls.Add(this.lblMeetingEndTime);
            this.Controls.Add(this.dtMeetingStartTime);
            this.Controls.Add(this.lblMeetingStartTime);
            this.Controls.Add(this.dtMeetingDate);
            this.Controls.Add(this.lblMeetingDate);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.txtCompanyName);
            this.Controls.Add(this.txtMeetingTitle);
            this.Controls.Add(this.lblMeetingTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AgendaTemplateInputForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Meeting Agenda";
            this.ResumeLayout(false);

        }
		#endregion

        #region Attribute Interface
        /// <summary>
        /// These values come straight from the controls, so read them before the form is disposed.
        /// OK and Cancel set DialogResult and serve as the accept and cancel buttons for Enter and
        /// Esc.
        /// </summary>
        public string MeetingTitle
        {
            get{return this.txtMeetingTitle.Text;}
        }
        public string CompanyName
        {
            get { return this.txtCompanyName.Text; }
        }
        public DateTime MeetingDate
        {
            get { return this.dtMeetingDate.Value; }
        }
        /// <summary>
        /// MeetingStartTime and MeetingEndTime are not checked against each other, so an end
        /// earlier than the start is returned as is.
        /// </summary>
        public DateTime MeetingStartTime
        {
            get { return this.dtMeetingStartTime.Value; }
        }
        public DateTime MeetingEndTime
        {
            get { return this.dtMeetingEndTime.Value; }
        }
        #endregion
    }//class
}//namespace
