/*
 * Shows a dialog listing the process names returned by the assigned Updater's CheckProcesses. It
 * closes itself with OK once that list is empty, whether on load or after Retry. Ignore closes it
 * with Cancel. The Updater must be set before the form loads. Otherwise, the list stays empty and
 * only Ignore closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace VelteVel.AutoUpdate
{
	public class CheckProcessesView : System.Windows.Forms.Form
	{
		public Updater Updater 
		{
			get
			{
				return m_Updater;
			}
			set
			{
				m_Updater = value;
			}
		}

		/// <summary>
		/// When null, OnLoad and Retry do nothing.
		/// </summary>
		private Updater m_Updater;

		private System.Windows.Forms.ListBox lstboxProcesses;
		private System.Windows.Forms.Button btnRetry;
		private System.Windows.Forms.Button btnIgnore;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CheckProcessesView ()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			ResourceManager resources = new ResourceManager(typeof(CheckProcessesView));
			this.lstboxProcesses = new System.Windows.Forms.ListBox();
			this.btnRetry = new System.Windows.Forms.Button();
			this.btnIgnore = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lstboxProcesses
			// 
			this.lstboxProcesses.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstboxProcesses.ItemHeight = 14;
			this.lstboxProcesses.Location = new System.Drawing.Point(16, 40);
			this.lstboxProcesses.Name = "lstboxProcesses";
			this.lstboxProcesses.Size = new System.Drawing.Size(336, 142);
			this.lstboxProcesses.TabIndex = 0;
			// 
			// btnRetry
			// 
			this.btnRetry.Location = new System.Drawing.Point(192, 192);
			this.btnRetry.Name = "btnRetry";
			this.btnRetry.TabIndex = 1;
			this.btnRetry.Text = "Retry";
			this.btnRetry.Click += new System.EventHandler(this.btnRetry_Click);
			// 
			// btnIgnore
			// 
			this.btnIgnore.Location = new System.Drawing.Point(280, 192);
			this.btnIgnore.Name = "btnIgnore";
			this.btnIgnore.TabIndex = 2;
			this.btnIgnore.Text = "Ignore";
			this.btnIgnore.Click += new System.EventHandler(this.btnIgnore_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(336, 23);
			this.label1.TabIndex = 3;
			this.label1.Text = "The following processes are running. Please close them.";
			// 
			// CheckProcessesView
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(362, 232);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnIgnore);
			this.Controls.Add(this.btnRetry);
			this.Controls.Add(this.lstboxProcesses);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CheckProcessesView";
			this.Text = "Correct English";
			this.ResumeLayout(false);

		}
		#endregion


		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (m_Updater != null)
			{
				PopulateProcesses(m_Updater.CheckProcesses());

				// An empty result closes the form with OK during loading, so a caller can show it
				// without checking the processes first.
				if (this.lstboxProcesses.Items.Count == 0)
				{
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
		}


		private void PopulateProcesses(string[] strProcesses)
		{
			this.lstboxProcesses.BeginUpdate();

			this.lstboxProcesses.Items.Clear();

			if (strProcesses != null)
			{
				for (int i = 0; i < strProcesses.Length; i++)
				{
					string strProcess = (string)strProcesses[i];
					this.lstboxProcesses.Items.Add(strProcess);
				}
			}

			this.lstboxProcesses.EndUpdate();
		}


		/// <summary>
		/// Re-queries the processes and refills the list. The form stays open while any name is
		/// still listed.
		/// </summary>
		private void btnRetry_Click(object sender, System.EventArgs e)
		{
			if (m_Updater != null)
			{
				PopulateProcesses(m_Updater.CheckProcesses());
				if (this.lstboxProcesses.Items.Count == 0)
				{
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
		}

		/// <summary>
		/// Cancel is returned whatever the processes' state.
		/// </summary>
		private void btnIgnore_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
	}
}
