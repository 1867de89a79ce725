/*
 * A small dialog that asks where a template should be inserted: at the current position, on the
 * first page, or on a chosen page number. The caller sets InsertionPosition and PageMax before
 * showing it. OnLoad checks the matching radio button, and OnClosing writes whichever button is
 * checked back into InsertionPosition. The caller then reads that together with
 * InsertAtPageNumber.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VelteVel.Views.Templates
{
	/// <summary>
	/// Summary description for TemplateInputForm.
	/// </summary>
	public class TemplateInputForm : System.Windows.Forms.Form
	{
    #region Private members
		                   
    /// <summary>
    /// Holds the caller's requested choice until OnLoad runs, then the user's choice once OnClosing
    /// has run.
    /// </summary>
    private TemplateInsertionPosition m_InsertionPosition;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.RadioButton rdbtnInsertAtCurrenPosition;
    private System.Windows.Forms.RadioButton rdbtnInsertAtPage;
    private System.Windows.Forms.RadioButton rdbtnInsertAtFirstPage;
    private System.Windows.Forms.NumericUpDown nudPageNumber;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

    #endregion
		#region Constructor, Destructor and Initialization
		public TemplateInputForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
      this.Icon = CEApplication.CEIcon;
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
			this.btnOK = new System.Windows.Forms.Button();
			this.rdbtnInsertAtCurrenPosition = new System.Windows.Forms.RadioButton();
			this.rdbtnInsertAtFirstPage = new System.Windows.Forms.RadioButton();
			this.rdbtnInsertAtPage = new System.Windows.Forms.RadioButton();
			this.nudPageNumber = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.nudPageNumber)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(200, 96);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			// 
			// rdbtnInsertAtCurrenPosition
			// 
			this.rdbtnInsertAtCurrenPosition.Checked = true;
			this.rdbtnInsertAtCurrenPosition.Location = new System.Drawing.Point(16, 8);
			this.rdbtnInsertAtCurrenPosition.Name = "rdbtnInsertAtCurrenPosition";
			this.rdbtnInsertAtCurrenPosition.Size = new System.Drawing.Size(200, 24);
			this.rdbtnInsertAtCurrenPosition.TabIndex = 6;
			this.rdbtnInsertAtCurrenPosition.TabStop = true;
			this.rdbtnInsertAtCurrenPosition.Text = "Insert at current position";
			// 
			// rdbtnInsertAtFirstPage
			// 
			this.rdbtnInsertAtFirstPage.Location = new System.Drawing.Point(16, 32);
			this.rdbtnInsertAtFirstPage.Name = "rdbtnInsertAtFirstPage";
			this.rdbtnInsertAtFirstPage.Size = new System.Drawing.Size(200, 24);
			this.rdbtnInsertAtFirstPage.TabIndex = 7;
			this.rdbtnInsertAtFirstPage.Text = "Insert at first page";
			// 
			// rdbtnInsertAtPage
			// 
			this.rdbtnInsertAtPage.Location = new System.Drawing.Point(16, 56);
			this.rdbtnInsertAtPage.Name = "rdbtnInsertAtPage";
			this.rdbtnInsertAtPage.Size = new System.Drawing.Size(96, 24);
			this.rdbtnInsertAtPage.TabIndex = 8;
			this.rdbtnInsertAtPage.Text = "Insert at page";
			// 
			// nudPageNumber
			// 
			this.nudPageNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudPageNumber.Location = new System.Drawing.Point(128, 62);
			this.nudPageNumber.Minimum = new decimal(new int[] {
																													 1,
																													 0,
																													 0,
																													 0});
			this.nudPageNumber.Name = "nudPageNumber";
			this.nudPageNumber.Size = new System.Drawing.Size(88, 20);
			this.nudPageNumber.TabIndex = 9;
			this.nudPageNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudPageNumber.Value = new decimal(new int[] {
																												 1,
																												 0,
																												 0,
																												 0});
			// 
			// TemplateInputForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(290, 136);
			this.Controls.Add(this.nudPageNumber);
			this.Controls.Add(this.rdbtnInsertAtPage);
			this.Controls.Add(this.rdbtnInsertAtFirstPage);
			this.Controls.Add(this.rdbtnInsertAtCurrenPosition);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TemplateInputForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Template";
			((System.ComponentModel.ISupportInitialize)(this.nudPageNumber)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion Constructor, Destructor and Initialization
    #region properties
    public TemplateInsertionPosition InsertionPosition
    {
      get
      {
        return m_InsertionPosition;
      }
      set
      {
        m_InsertionPosition = value;
      }
    }
    /// <summary>
    /// Sets the page spinner's upper limit; with the designer's minimum of 1, the user can choose
    /// pages 1 through this value.
    /// </summary>
    public int PageMax
    {
      set
      {
        nudPageNumber.Maximum = value;
      }
    }

    public int InsertAtPageNumber
    {
      get
      {
        // The spinner value is a decimal, cast to int here; it is never below the designer minimum
        // of 1.
        return (int)nudPageNumber.Value;
      }
    }
    #endregion
    #region Overriden Methods
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A value matching none of the three cases leaves the designer default, current
            // position, checked; the page case also resets the spinner to page 1.
            switch(m_InsertionPosition)
            {
                case TemplateInsertionPosition.CurrentPosition:
                    rdbtnInsertAtCurrenPosition.Checked = true;
                    break;
                case TemplateInsertionPosition.FirstPage:
                    rdbtnInsertAtFirstPage.Checked = true;
                    break;
                case TemplateInsertionPosition.Page:
                    rdbtnInsertAtPage.Checked = true;
                    nudPageNumber.Value = 1;
                    break;
            }
        }
  protected override void OnClosing(CancelEventArgs e)
  {
    base.OnClosing(e);
    // Runs on every close of the form. The three radio buttons sit in the same container and so
    // exclude each other, which leaves InsertionPosition matching the single checked one; if none
    // is checked, the earlier value stays.
    if(rdbtnInsertAtCurrenPosition.Checked)
    {
      this.m_InsertionPosition = TemplateInsertionPosition.CurrentPosition;
    }
    if(rdbtnInsertAtFirstPage.Checked)
    {
      this.m_InsertionPosition = TemplateInsertionPosition.FirstPage;
    }
    if(rdbtnInsertAtPage.Checked)
    {
      this.m_InsertionPosition = TemplateInsertionPosition.Page;
    }
  }

		#endregion
	}
}
