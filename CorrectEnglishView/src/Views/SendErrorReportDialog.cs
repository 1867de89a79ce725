/*
 * Offers to send an error report for the exceptions placed in Errors. When the dialog closes
 * through Send, SendErrorReport writes the error text to report.txt and zips it with the files the
 * errors name. It then collects CException IDs and uploads the zip through ErrorReportService via
 * SendReport, which retries other proxies in auto-proxy modes. The outcome message is posted back
 * with BeginInvoke, but only while the window handle exists. ConnectionSetting must be set before
 * the form loads, and the link expands the dialog to preview the report text and files.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using System.IO;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Reflection;

using System.Net;

using log4net;

using ICSharpCode.SharpZipLib.Zip;

using VelteVel;
using VelteVel.ConnectionHelper;
using VelteVel.Services;

namespace VelteVel.Views
{
	public class SendErrorReportDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// List item pairing a display name with a full path; ToString returns only the name, so
		/// the ListBox shows the name while the double-click handler opens FilePath.
		/// </summary>
		private class FileNameHolder
		{
			public FileNameHolder(string fileName, string filePath)
			{
				FileName = fileName;
				FilePath = filePath;
			}
			public override string ToString()
			{
				return FileName;
			}
			public string FileName;
			public string FilePath;
		}

		private System.Windows.Forms.Label lblInfo1;
		private System.Windows.Forms.Label lblInfo2;
		private System.Windows.Forms.LinkLabel lnkContent;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.RichTextBox txtContent;
		private System.Windows.Forms.ListBox lstReportFiles;
		private System.Windows.Forms.Label lblReportFiles;

		public SendErrorReportDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			Icon = CEApplication.CEIcon;

			lblInfo2.Text = "An error report has been created to help diagnose your error. Please click \"Send\" to send the report and help us improve CorrectEnglish™. We will treat this report as confidential and anonymous.";

			txtContent.Visible = false;
			lblReportFiles.Visible = false;
			lstReportFiles.Visible = false;

			// Collapsed height that hides the preview area; Send and Close are anchored
			// bottom-right so they move up with it, and lnkContent_LinkClicked later restores 304.
			Height = 160;
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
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
			this.lblInfo1 = new System.Windows.Forms.Label();
			this.lblInfo2 = new System.Windows.Forms.Label();
			this.lnkContent = new System.Windows.Forms.LinkLabel();
			this.txtContent = new System.Windows.Forms.RichTextBox();
			this.btnSend = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.lstReportFiles = new System.Windows.Forms.ListBox();
			this.lblReportFiles = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblInfo1
			// 
			this.lblInfo1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblInfo1.Location = new System.Drawing.Point(16, 8);
			this.lblInfo1.Name = "lblInfo1";
			this.lblInfo1.Size = new System.Drawing.Size(408, 23);
			this.lblInfo1.TabIndex = 0;
			this.lblInfo1.Text = "Please tell us about this problem";
			// 
			// lblInfo2
			// 
			this.lblInfo2.Location = new System.Drawing.Point(16, 40);
			this.lblInfo2.Name = "lblInfo2";
			this.lblInfo2.Size = new System.Drawing.Size(408, 56);
			this.lblInfo2.TabIndex = 1;
			// 
			// lnkContent
			// 
			this.lnkContent.Location = new System.Drawing.Point(8, 96);
			this.lnkContent.Name = "lnkContent";
			this.lnkContent.Size = new System.Drawing.Size(248, 23);
			this.lnkContent.TabIndex = 2;
			this.lnkContent.TabStop = true;
			this.lnkContent.Text = "Click here to view the content of the error report";
			this.lnkContent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkContent_LinkClicked);
			// 
			// txtContent
			// 
			this.txtContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtContent.Location = new System.Drawing.Point(16, 120);
			this.txtContent.Name = "txtContent";
			this.txtContent.Size = new System.Drawing.Size(248, 112);
			this.txtContent.TabIndex = 3;
			this.txtContent.Text = "";
			// 
			// btnSend
			// 
			this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSend.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSend.Location = new System.Drawing.Point(264, 240);
			this.btnSend.Name = "btnSend";
			this.btnSend.TabIndex = 4;
			this.btnSend.Text = "Send";
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(352, 240);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			// 
			// lstReportFiles
			// 
			this.lstReportFiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstReportFiles.Location = new System.Drawing.Point(272, 128);
			this.lstReportFiles.Name = "lstReportFiles";
			this.lstReportFiles.Size = new System.Drawing.Size(160, 106);
			this.lstReportFiles.TabIndex = 6;
			this.lstReportFiles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstReportFiles_MouseDown);
			// 
			// lblReportFiles
			// 
			this.lblReportFiles.Location = new System.Drawing.Point(272, 96);
			this.lblReportFiles.Name = "lblReportFiles";
			this.lblReportFiles.Size = new System.Drawing.Size(152, 32);
			this.lblReportFiles.TabIndex = 7;
			this.lblReportFiles.Text = "Files attached with report (Double click to open a file)";
			// 
			// SendErrorReportDialog
			// 
			this.AcceptButton = this.btnSend;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(442, 272);
			this.Controls.Add(this.lblReportFiles);
			this.Controls.Add(this.lstReportFiles);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.txtContent);
			this.Controls.Add(this.lnkContent);
			this.Controls.Add(this.lblInfo2);
			this.Controls.Add(this.lblInfo1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SendErrorReportDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Send Error Report";
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties
		
		/// <summary>
		/// Returns the live list, so callers add exceptions to it before showing the dialog; both
		/// the preview and the sent report read this same list.
		/// </summary>
		public ArrayList Errors	{	get	{	return m_lstErrors;	}	}

		public ConnectionHelper.ConnectionSetting ConnectionSetting 
		{
			set 
			{
				m_ConnectionSetting = value;
			}
			get 
			{
				return m_ConnectionSetting;
			}
		}

		#endregion

		private ErrorReportService m_ReportService = new ErrorReportService();

		private ConnectionSetting m_ConnectionSetting = null;

		private ArrayList m_lstErrors = new ArrayList();

		/// <summary>
		/// Tracks whether a window handle exists, set and cleared by OnHandleCreated and
		/// OnHandleDestroyed; SendErrorReport checks it because BeginInvoke needs a handle to post
		/// to.
		/// </summary>
		private bool m_blnHandleValid = false;

		private log4net.ILog log = log4net.LogManager.GetLogger(
			MethodBase.GetCurrentMethod().DeclaringType);

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			// Callers must assign ConnectionSetting before ShowDialog, otherwise loading fails
			// here.
			if (m_ConnectionSetting == null)
			{
				throw new ApplicationException("Connection not set");
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated (e);
			m_blnHandleValid = true;
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed (e);
			m_blnHandleValid = false;
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing (e);
			// Only Send carries DialogResult.OK (Close and Escape give Cancel), so the report is
			// built and uploaded only on Send, synchronously, before closing completes.
			if (DialogResult == DialogResult.OK)
			{
				SendErrorReport(m_lstErrors);				
			}
		}

		private void SendErrorReport(object param)
		{
			string strMessage = "The report has been successfully created.";
			ArrayList lstFileName = new ArrayList();

			try 
			{
				IList lstErrors = param as IList;

				// create error text file
				string strErrorText = Utility.GetTextFromErrors(lstErrors);

				// save error info
				string strErrorTextDump = Path.Combine(CEApplication.ApplicationDataPath, "report.txt");
				// Fixed name in the application data folder, so each report overwrites the
				// previous report.txt.
				StreamWriter writer = new StreamWriter(strErrorTextDump);
				writer.Write(strErrorText);
				writer.Flush();
				writer.Close();

				// add error text file to list
				lstFileName.Add(strErrorTextDump);

				// add report files to list
				lstFileName.AddRange(Utility.GetReportFilesFromErrors(lstErrors));

				// compress all error text file and other files
				string strReportName = Path.Combine(CEApplication.ApplicationDataPath, Utility.GetTimeStamp() + ".zip");
				// Archive name comes from a timestamp; SetLevel(9) is SharpZipLib's strongest
				// compression, and report.txt is always entry index 0 passed to PackFile.
				FileStream fsReport = File.Create(strReportName);
				ZipOutputStream zipReport = new ZipOutputStream(fsReport);
				
				zipReport.SetLevel(9);

				for (int i = 0; i < lstFileName.Count; i++)
				{
					string strFileName = (string) lstFileName[i];
					Utility.PackFile(zipReport, strFileName, i);
				}
				zipReport.Flush();
				// Finish writes the zip's central directory, which must happen before the file is
				// handed to SendReport.
				zipReport.Finish();
				zipReport.Close();

				// prepare error id string
				StringBuilder strIDBuilder = new StringBuilder();
				// j counts IDs already appended so ", " goes before all but the first; only
				// exceptions whose InnerException is a CException contribute, e.g. errors with IDs
				// 12, none, 34 give "12, 34".
				int j = 0;
				for (int i = 0; i < lstErrors.Count; i++)
				{
					Exception error = lstErrors[i] as Exception;
					if (error != null)
					{
						if (error.InnerException is VelteVel.CException)
						{
							CException ceError = error.InnerException as CException;
							strIDBuilder.AppendFormat("{0}{1}", (j > 0) ? ", " : "",  ceError.ErrorID);
							j ++;
						}
					}
				}

				// send error report
				if (SendReport(strIDBuilder.ToString(), strReportName))
				{
					strMessage = "Report successfully sent.";
				}
				else 
				{
					strMessage = "Cannot send error report";
				}
			}
			catch (System.Exception)
			{
				strMessage = "Cannot send error report";
			}

			// The message box is posted rather than shown directly; if the handle is already gone
			// the result is silently dropped.
			if(m_blnHandleValid)
			{
				WaitCallback waitCallBack = new WaitCallback(ReportSendComplete);
				this.BeginInvoke(waitCallBack, new object[]{strMessage});
			}
		}
	

		private bool SendReport(string strErrorIDs, string strReportName)
		{
			// Without a connection setting nothing is attempted and the send counts as failed.
			if (m_ConnectionSetting == null) return false;

			bool blnSuccess = false;
			bool blnFindNewProxy = false;
			IWebProxy prevProxy = null;

			ConnectionUtility connectUtil = ConnectionUtility.CreateInstance();
			connectUtil.ProxySetting = m_ConnectionSetting.ProxySetting;

			do
			{
				blnFindNewProxy = false;

				try 
				{
					if (Utility.SetServiceConnection(m_ReportService, m_ConnectionSetting))
					{
						// Remembered so that, on a connect failure, the exact proxy used can be
						// marked invalid before retrying.
						prevProxy = m_ReportService.Proxy;
						blnSuccess = m_ReportService.SendReport(strErrorIDs, strReportName);
					}
					else 
					{
						// No usable proxy remains, so every proxy for this URL is reset to valid
						// for later attempts before giving up.
						connectUtil.MarkAllProxiesValid(m_ReportService.Url);
						log.Error("No valid proxy found.");
						return false;
					}
				}
				catch (System.Net.WebException ex)
				{
					// A cancelled request is not logged; blnFindNewProxy stays false, so the loop
					// ends and false is returned.
					if (ex.Status != WebExceptionStatus.RequestCanceled)
					{
						if (connectUtil.ProxySetting != null && ex.Status == WebExceptionStatus.ConnectFailure)
						{
							// Only auto-config-URL and auto-discovery modes retry: the failed
							// proxy is marked bad and continue jumps to the while test, which is
							// now true, so SetServiceConnection picks another.
							if (connectUtil.ProxySetting.ProxyType == VelteVel.ConnectionHelper.ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL || 
								connectUtil.ProxySetting.ProxyType == VelteVel.ConnectionHelper.ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY)
							{
								// auto detect proxy mode, re-try for other proxies
								blnFindNewProxy = true;

								connectUtil.MarkProxy(m_ReportService.Url, prevProxy, false);
								continue;
							}
						}

						log.Fatal("Cannot send error report.", ex);
						return false;
					}
				}
				catch (System.Exception ex)
				{
					log.Fatal("Cannot send error report.", ex);
					return false;
				}
			} while(blnFindNewProxy);

			return blnSuccess;
		}
	
		/// <summary>
		/// Runs on the UI thread through BeginInvoke; its signature matches WaitCallback.
		/// </summary>
		private void ReportSendComplete(object objParam)
		{
			string strMessage = objParam as string;
			MessageBox.Show(this, strMessage, "CorrectEnglish");
		}

		/// <summary>
		/// Expands the dialog to 304 pixels and rebuilds the preview from m_lstErrors each time;
		/// non-string entries in the file list are skipped.
		/// </summary>
		private void lnkContent_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			txtContent.Visible = true;
			lblReportFiles.Visible = true;
			lstReportFiles.Visible = true;

			Height = 304;

			// add error report content to content textbox
			txtContent.Text = Utility.GetTextFromErrors(m_lstErrors);

			ArrayList lstFiles = Utility.GetReportFilesFromErrors(m_lstErrors);

			this.lstReportFiles.BeginUpdate();
			for (int i = 0; i < lstFiles.Count; i++)
			{
				string strPath = lstFiles[i] as string;
				if (strPath != null)
				{
					this.lstReportFiles.Items.Add(
						new SendErrorReportDialog.FileNameHolder(Path.GetFileName(strPath), strPath));
				}
			}
			this.lstReportFiles.EndUpdate();
		}


		private void lstReportFiles_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A left MouseDown with Clicks == 2 is treated as a double-click; the first click has
			// already set SelectedItem. The path is quoted so spaces survive as one argument.
			if (e.Button == MouseButtons.Left && e.Clicks == 2)
			{
				FileNameHolder holder = lstReportFiles.SelectedItem as FileNameHolder;

				if (holder != null)
				{
					try 
					{
						Process.Start("notepad.exe", "\"" + holder.FilePath + "\"");
					}
					catch 
					{
						MessageBox.Show(this, "There was a problem displaying the file");
					}
				}
			}
		}
	}
}
