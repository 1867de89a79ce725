/*
 * Runs a windowed updater that takes an application version and an update ID from the command
 * line, downloads the update files on a thread-pool thread, then applies them on the UI thread.
 * Main stores the -v and -u values in static fields, and OnLoad checks them, prepares a per-update
 * download folder, loads proxy and timeout settings, and queues StartUpdate. The worker and the
 * downloader's event handlers reach the controls only through BeginInvoke, and only while the
 * window handle exists. Each outcome ends in EndUpdatePhase1, which shows an error, or applies the
 * files and appends to an update log, then closes. Cancel and close requests set flags that the
 * worker polls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Security;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using VelteVel.AutoUpdate;
using VelteVel.ConnectionHelper;

namespace VelteVel.Update
{
	public class UpdaterView : System.Windows.Forms.Form
	{
		/// <summary>
		/// Filled by Main from the command line before the form exists; OnLoad aborts if it is
		/// still null.
		/// </summary>
		private static string AppVersion;
		private static string UpdateID;

		/// <summary>
		/// Relative path that GetDownloadPath joins to the roaming application-data folder; the
		/// per-update subfolder is added in OnLoad.
		/// </summary>
		private static readonly string APP_PATH =
			string.Format("Torsaren{0}CorrectEnglish{0}Updates", Path.DirectorySeparatorChar);

		/// <summary>
		/// True from the moment the worker is queued until an end state is reached; while it is
		/// true, OnClosing refuses every close request.
		/// </summary>
		private bool UpdateStarted = false;
		/// <summary>
		/// Set by Cancel or a confirmed close; StartUpdate checks it before fetching the file list
		/// and again after downloading.
		/// </summary>
		private bool ForceClose = false;
		/// <summary>
		/// Running byte total of finished files, touched only on the UI thread. Together with the
		/// current file's progress, it drives the progress bar.
		/// </summary>
		private int m_intFileDownloaded = 0;

		private UpdateFileInfo[] m_Files;
		private Updater m_Updater = new Updater();
		/// <summary>
		/// Guards every BeginInvoke from background code, because posting to a form without a
		/// handle throws.
		/// </summary>
		private bool m_blnHandleValid = false;

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ProgressBar progressbarUpdate;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblVersion;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UpdaterView()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The downloader raises these events during DownloadUpdate on the worker thread, so
			// each handler marshals to the UI.
			m_Updater.FileDownloadStart += new Updater.DownloadEventHandler(this.m_AutoUpdater_FileDownloadStart);
			m_Updater.FileDownloadProgress += new Updater.DownloadEventHandler(this.m_AutoUpdater_FileDownloadProgress);
			m_Updater.FileDownloadComplete += new Updater.DownloadEventHandler(this.m_AutoUpdater_FileDownloadComplete);
			m_Updater.FileDownloadIntegrityCheckFailed += new Updater.DownloadEventHandler(m_Updater_FileDownloadIntegrityCheckFailed);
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
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(UpdaterView));
			this.progressbarUpdate = new System.Windows.Forms.ProgressBar();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblStatus = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// progressbarUpdate
			// 
			this.progressbarUpdate.Location = new System.Drawing.Point(8, 32);
			this.progressbarUpdate.Name = "progressbarUpdate";
			this.progressbarUpdate.Size = new System.Drawing.Size(440, 16);
			this.progressbarUpdate.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(376, 64);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(16, 8);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(432, 16);
			this.lblStatus.TabIndex = 2;
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(8, 80);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(104, 16);
			this.lblVersion.TabIndex = 3;
			this.lblVersion.Text = "1.0.1.003";
			// 
			// UpdaterView
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(464, 102);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.progressbarUpdate);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UpdaterView";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Correct English Updater";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			// A flag takes the next argument as its value, so "-v 2.0 -u abc" sets both fields. A
			// flag in last position is ignored, and a repeated flag keeps its last value.
			if (args != null)
			{
				for (int i = 0; i < args.Length; i++)
				{
					string arg = (string)args[i];

					switch (arg)
					{				
						case "-v":
							if (i < args.Length - 1)
								AppVersion = (string)args[i + 1];
						
							break;
						case "-u":
							if (i < args.Length - 1)
								UpdateID = (string)args[i + 1];
							
							break;
					}
				}
			}

			Application.Run(new UpdaterView());
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Both values are required before any folder or network work starts; Close here ends
			// the application.
			if (AppVersion == null)
			{
				MessageBox.Show(this, "Application version not supplied. Update operation will abort.", "Correct English");
				Close();
				return;
			}

			if (UpdateID == null)
			{
				MessageBox.Show(this, "Update ID not supplied. Update operation will abort.", "Correct English");
				Close();
				return;
			}

			string strDownloadPath = null;
			try
			{
				GetDownloadPath(out strDownloadPath);
			}
			catch (Exception exception)
			{
				MessageBox.Show(this, exception.Message + " Update operation will abort.", "Correct English");
				Close();
				return;
			}

			// An ID such as "a-b" becomes folder name "a_b" under the download path.
			string id = UpdateID.Replace('-', '_');

			m_Updater.DownloadPath = Path.Combine(strDownloadPath, id);
			// Must run before the worker is queued, so the downloader already has its proxy and
			// timeout.
			SetConnection(m_Updater);

			UpdateStarted = true;
			// Download work runs off the UI thread so the window stays responsive. The form's
			// state is shared with that thread through the fields above.
			ThreadPool.QueueUserWorkItem(new WaitCallback(StartUpdate));
		}


		/// <summary>
		/// Reads the config file twice. A node-by-node pass sets a manual proxy and the timeout,
		/// then a deserialized options object, when it has a connection setting, replaces the proxy
		/// with one resolved for the updater's URL.
		/// </summary>
		private void SetConnection(Updater updater)
		{
			string configPath;

			try
			{
				// the folder the console keeps CEConfig.xml in
				VelteVel.Views.Utility.GetAppDataPath(out configPath, true);
			}
			catch (SecurityException)
			{
				// Without a config path, the updater keeps its own default proxy and timeout.
				configPath = null;
				MessageBox.Show("Not enough permission to access CorrectEnglish settings.", "Correct English");
			}

			if (configPath != null && File.Exists(Path.Combine(configPath, "CEConfig.xml")))
			{
				//Load settings
				XmlTextReader xmlReader = new XmlTextReader(File.OpenRead(Path.Combine(configPath, "CEConfig.xml")));
				// With no resolver, external DTDs or entities named in the file are not fetched.
				xmlReader.XmlResolver = null;
				xmlReader.WhitespaceHandling = WhitespaceHandling.None;

				//Default Values
				bool UseProxy = false;
				string ProxyIP = null;
				int ProxyPort = -1;
				byte[] ProxyUsername = null;
				byte[] ProxyPassword = null;
				// Milliseconds; the file stores seconds, so "60" becomes 60000 below.
				int ConnectionTimeout = 300000;

				while (xmlReader.Read())
				{
					// Name matches the element start node. ReadString then returns its text
					// content, and a value that fails to parse leaves the default in place.
					switch (xmlReader.Name)
					{
						case "ProxyEnabled":
							try
							{
								UseProxy = bool.Parse(xmlReader.ReadString());
							}
							catch {}
							break;
						case "ProxyAddress":
							ProxyIP = xmlReader.ReadString();
							break;
						case "ProxyPort":
							try
							{
								ProxyPort = int.Parse(xmlReader.ReadString());
							}
							catch {}
							break;
						case "ProxyUsername":
							try
							{
								ProxyUsername = Convert.FromBase64String(xmlReader.ReadString());
							}
							catch {}
							break;
						case "ProxyPassword":
							try 
							{
								ProxyPassword = Convert.FromBase64String(xmlReader.ReadString());
							}
							catch {}
							break;
						case "ConnectionTimeout":
							try 
							{
								ConnectionTimeout = int.Parse(xmlReader.ReadString()) * 1000;
							}
							catch {}
							break;
					}
				}

				xmlReader.Close();

				//Set Proxy
				WebProxy proxy = null;
				// A proxy is only built when it is enabled and has an address; port -1 means no
				// port was read.
				if (UseProxy && ProxyIP != null)
				{
					if (ProxyPort != -1)
						proxy = new WebProxy(ProxyIP, ProxyPort);
					else
						proxy = new WebProxy(ProxyIP);

					// Credentials are attached only when a username was read, and both values go
					// through DecryptText.
					if (ProxyUsername != null)
					{
						string UserName = DecryptText(ProxyUsername);
						string Password = DecryptText(ProxyPassword);

						proxy.Credentials = new NetworkCredential(UserName, Password);
					}
				}

				if (proxy != null)
					updater.Proxy = proxy;
				updater.ConnectionTimeout = ConnectionTimeout;

				//The console saves its connection setting with the XmlSerializer
				Stream stream = File.OpenRead(Path.Combine(configPath, "CEConfig.xml"));
				// Reopens the file from the start because the reader above has consumed and closed
				// its stream.
				CorrectEnglishOptions options = (CorrectEnglishOptions)new XmlSerializer(typeof(CorrectEnglishOptions)).Deserialize(stream);
				stream.Close();
				if (options.ConnectionSetting != null)
				{
					updater.ConnectionSetting = options.ConnectionSetting;
					ConnectionUtility cu = ConnectionUtility.CreateInstance();
					cu.ProxySetting = options.ConnectionSetting.ProxySetting;
					cu.Initialize();
					// Overrides any proxy set earlier in this method.
					updater.Proxy = cu.GetAppProxy(new Uri(updater.Url));
					cu.Release();
				}
			}
		}

		
		/// <summary>
		/// Decrypts a Triple DES blob whose first byte holds the plaintext length. The 24-byte key
		/// and 8-byte IV are read in that order from an embedded resource, and the result is
		/// decoded as UTF-16. Returns null for null input.
		/// </summary>
		public static string DecryptText(byte[] byteData)
		{
			if (byteData != null)
			{
				Stream SecretKeyStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Updater.kilo");

				//Read the key
				byte[] SecretKeyData = new Byte[24]; //24 byte secret key
				SecretKeyStream.Read(SecretKeyData, 0, SecretKeyData.Length);

				//Read the IV
				byte[] InitVector = new Byte[8]; //8 byte IV
				SecretKeyStream.Read(InitVector, 0, InitVector.Length);
				SecretKeyStream.Close();

				//Now Decrypt
				TripleDESCryptoServiceProvider DES;
				DES = new TripleDESCryptoServiceProvider();
				DES.Key = SecretKeyData;
				DES.IV = InitVector;

				MemoryStream SourceStream = new MemoryStream();
				// Byte 0 is skipped here because it is the length, not ciphertext.
				SourceStream.Write(byteData, 1, byteData.Length - 1);
				SourceStream.Position = 0;
				
				// Only this many decrypted bytes are kept; for example, a length of 10 yields 5
				// UTF-16 characters, with padding left unread.
				int DataLength = (int)byteData[0];
				byte[] Data = new byte[DataLength];

				ICryptoTransform EncryptorD = DES.CreateDecryptor();
				CryptoStream csDecrypted = new CryptoStream(SourceStream, EncryptorD, CryptoStreamMode.Read);

				csDecrypted.Read(Data, 0, Data.Length);
				csDecrypted.Close();

				return Encoding.Unicode.GetString(Data);
			}

			return null;
		}


		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing (e);

			// Answering Yes only requests a stop and keeps the form open. The worker later reports
			// the interruption, and EndUpdatePhase1 clears UpdateStarted and closes. Answering No
			// also cancels the close.
			if (UpdateStarted && MessageBox.Show(this, "Do you want to stop update?", "Correct English", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{	
				m_Updater.CancelDownload = true;
				ForceClose = true;
				lblStatus.Text = "Stopping...";
				e.Cancel = true;
			}
			else if (UpdateStarted)
				e.Cancel = true;
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated (e);

			// Background code reads this flag to decide whether BeginInvoke is possible.
			m_blnHandleValid = true;
		}


		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed (e);

			m_blnHandleValid = false;
		}


		/// <summary>
		/// Runs on a thread-pool thread. It fetches the file list, downloads the files, checks the
		/// cancel flag and each file's Flag bits, then posts exactly one EndUpdatePhase1 call. A
		/// string argument is an error message, and null means success.
		/// </summary>
		public void StartUpdate(object state)
		{
			if (ForceClose)
			{
				UpdateStarted = false;
				if (m_blnHandleValid)
					BeginInvoke(new WaitCallback(this.EndUpdatePhase1), new object[] {"Operation interrupted by user"});
				return;
			}

			if (m_blnHandleValid)
				BeginInvoke(new WaitCallback(this.PublishStatus), new object[] {"Starting download..."});

			try
			{
				// m_Files is also read by GotUpdateInfo and EndUpdatePhase1 on the UI thread, so
				// it is assigned before GotUpdateInfo is posted.
				m_Files = this.m_Updater.GetUpdateFileInfos(UpdateID);
			}
			catch(Exception exception)
			{
				if (m_blnHandleValid)
					BeginInvoke(new WaitCallback(this.EndUpdatePhase1), new object[] {exception.Message});
				return;
			}

			if (m_blnHandleValid)
				BeginInvoke(new MethodInvoker(this.GotUpdateInfo));

			try
			{
				m_Updater.DownloadUpdate(this.m_Files);
			}
			catch (Exception exception)
			{
				if (m_blnHandleValid)
					BeginInvoke(new WaitCallback(this.EndUpdatePhase1), new object[] {exception.Message});
				return;
			}

			if (ForceClose)
			{
				UpdateStarted = false;
				if (m_blnHandleValid)
					BeginInvoke(new WaitCallback(this.EndUpdatePhase1), new object[] {"Operation interrupted by user"});
				return;
			}

			if (m_Files == null)
			{
				if (m_blnHandleValid)
					BeginInvoke(new WaitCallback(this.EndUpdatePhase1), new object[] {"Could not download update files."});
				return;
			}

			bool complete = true;
			// A file passes when every bit of requiredFlag is also set in its Flag; one failing
			// file marks the whole update incomplete.
			int requiredFlag = 0;
			for (int j = 0; j < this.m_Files.Length; j++)
			{
				UpdateFileInfo info = this.m_Files[j];
				if ((info.Flag & requiredFlag) != requiredFlag)
				{
					complete = false;
				}
			}
			if (!complete)
			{
				if (m_blnHandleValid)
					BeginInvoke(new WaitCallback(this.EndUpdatePhase1), new object[] {"Update not completely downloaded or corrupt file(s) downloaded"});
				return;
			}

			if (m_blnHandleValid)
				BeginInvoke(new WaitCallback(this.EndUpdatePhase1), new object[] {null});
		}

		/// <summary>
		/// Resolves the roaming application-data folder plus APP_PATH and creates it if needed.
		/// Each failure is turned into an ApplicationException, which OnLoad shows before closing.
		/// </summary>
		private void GetDownloadPath(out string strDownloadPath)
		{
			strDownloadPath = string.Empty;

			try
			{
				strDownloadPath =
					Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			}
			catch (SecurityException)
			{
				throw new ApplicationException(string.Format("Not enough permission to access application data"));
			}

			strDownloadPath = Path.Combine(strDownloadPath, APP_PATH);

			// The demand is made on a subfolder of this path, as built in
			// CheckFileReadWritePermission.
			bool ok = CheckFileReadWritePermission(strDownloadPath);
			if (!ok)
			{
				throw new ApplicationException(
					string.Format("Not enough permission to read write at {0}", strDownloadPath));
			}

			if (!Directory.Exists(strDownloadPath))
			{
				try
				{
					Directory.CreateDirectory(strDownloadPath);
				}
				catch (Exception exception)
				{
					throw new ApplicationException(
						string.Format("Cannot create directory {0}. {1}", strDownloadPath, exception.Message));
				}
			}
		}

		/// <summary>
		/// Returns the folder used for update.log after checking read-write permission and creating
		/// it. A failure throws rather than returning false, and SaveUpdateInfo's caller catches
		/// it.
		/// </summary>
		private bool GetUpdateLogPath(out string strPath)
		{
			bool ok = true;
			try
			{
				// the console reads update.log from its own data folder
				VelteVel.Views.Utility.GetAppDataPath(out strPath, true);
			}
			catch (SecurityException)
			{
				ok = false;
				throw new ApplicationException(string.Format("Not enough permission to access application data"));
			}

			if (ok)
			{
				ok = CheckFileReadWritePermission(strPath);
				if (!ok)
				{
					throw new ApplicationException(
						string.Format("Not enough permission to read write at {0}", strPath));
				}
				Directory.CreateDirectory(strPath);
			}

			return ok;
		}

		/// <summary>
		/// Demands full file access on the given path extended by a fixed two-level subfolder. It
		/// returns false instead of throwing when the demand fails.
		/// </summary>
		private bool CheckFileReadWritePermission(string strApplicationDataPath)
		{
			bool ok = true;
			strApplicationDataPath = Path.Combine(strApplicationDataPath,
				string.Format("Torsaren{0}Correct English", Path.DirectorySeparatorChar));

			FileIOPermission permission = 
				new FileIOPermission(FileIOPermissionAccess.AllAccess,
					strApplicationDataPath);
			try
			{
				permission.Demand();
			}
			catch (SecurityException)
			{
				ok = false;
			}

			return ok;
		}


		/// <summary>
		/// Runs on the UI thread through BeginInvoke; a non-string argument leaves the label
		/// unchanged.
		/// </summary>
		private void PublishStatus(object param)
		{
			string status = param as string;
			if (status != null)
				this.lblStatus.Text = status;
		}


		/// <summary>
		/// Sets the progress bar maximum to the sum of all file sizes; for example, files of 100
		/// and 200 bytes give 300.
		/// </summary>
		private void GotUpdateInfo()
		{
			this.lblStatus.Text = "Update info successfully retrieved.";

			int totalFileSize = 0;
			for (int j = 0; j < this.m_Files.Length; j++)
			{
				UpdateFileInfo info = this.m_Files[j];
				totalFileSize += info.FileSize;
			}
			this.progressbarUpdate.Maximum = totalFileSize;
		}


		/// <summary>
		/// A null argument means the download succeeded. The method then waits for any processes
		/// the updater reports through a modal dialog, applies the files, and logs. An apply error
		/// is shown, but the log entry is still written before closing.
		/// </summary>
		private void EndUpdatePhase1(object param)
		{
			string message = param as string;
			if (message != null)
			{
				MessageBox.Show(this, message, "Correct English");
				UpdateStarted = false;
				this.Close();
				return;
			}

			// Recomputes the progress maximum, since the earlier posted call is skipped if the
			// handle was briefly invalid.
			GotUpdateInfo();

			// A stop requested after downloading finished still skips applying and logging.
			if (ForceClose)
			{
				UpdateStarted = false;
				this.Close();
				return;
			}

			string[] procs = this.m_Updater.CheckProcesses();
			if (procs != null && procs.Length > 0)
			{
				CheckProcessesView view = new CheckProcessesView();
				view.Updater = m_Updater;
				view.ShowDialog(this);
			}

			if (this.m_Files != null)
			{
				try
				{
					this.m_Updater.Update(this.m_Files);
				}
				catch(Exception ex)
				{
					MessageBox.Show(this, ex.Message, "Correct English");
				}
			}

			UpdateStarted = false;
			try
			{
				SaveUpdateInfo();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Cannot write to update log. " + ex.Message);
			}

			this.Close();
		}


		/// <summary>
		/// Rewrites update.log in full as the old lines plus one new "version|id|date" line, with
		/// the date taken from DateTime.Today.
		/// </summary>
		private void SaveUpdateInfo()
		{
			string strLogPath = null;
			if (GetUpdateLogPath(out strLogPath))
			{
				string updatelog = Path.Combine(strLogPath, "update.log");

				StringBuilder strB = new StringBuilder();
				if (File.Exists(updatelog))
				{
					StreamReader rd = new StreamReader(updatelog);
					string strLine = null;
					while((strLine = rd.ReadLine()) != null)
					{
						strB.AppendLine(strLine);
					}
					rd.Close();
				}
				strB.AppendFormat("{0}|{1}|{2}", AppVersion, UpdateID, DateTime.Today);

				StreamWriter wr = new StreamWriter(updatelog);
				wr.WriteLine(strB.ToString());
				wr.Flush();
				wr.Close();
			}
		}


		private void m_AutoUpdater_FileDownloadProgress(object sender, DownloadEventArgs de)
		{
			if (m_blnHandleValid)
				base.BeginInvoke(new WaitCallback(this.UpdateProgress), new object[] {de});
		}

		private void m_AutoUpdater_FileDownloadComplete(object sender, DownloadEventArgs de)
		{
			// counted on the UI thread, after this file's progress already queued there
			if (m_blnHandleValid)
				base.BeginInvoke(new MethodInvoker(delegate { m_intFileDownloaded += (int)de.DownloadedFileSize; }));
		}


		private void UpdateProgress(object param)
		{
			DownloadEventArgs de = param as DownloadEventArgs;
			
			// Completed files plus the current file's progress. With a 100-byte file already
			// finished and 50 bytes of the next, the bar shows 150, and any value above Maximum is
			// not applied.
			int DownloadedSize = m_intFileDownloaded + (int)de.DownloadedFileSize;
			if (DownloadedSize <= progressbarUpdate.Maximum)
				progressbarUpdate.Value = DownloadedSize;
			
			Console.Out.WriteLine("{0} of {1}", de.DownloadedFileSize, de.FileSize);
		}


		/// <summary>
		/// Only requests a stop. The downloader sees CancelDownload, and the worker sees ForceClose
		/// after the download returns.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			m_Updater.CancelDownload = true;
			ForceClose = true;
			lblStatus.Text = "Stopping...";
		}


		private void m_AutoUpdater_FileDownloadStart(object sender, DownloadEventArgs de)
		{
			string message = string.Format("Downloading {0}", de.FileName);		

			if (m_blnHandleValid)
				base.BeginInvoke(new WaitCallback(this.PublishStatus), new object[] {message});
		}

		/// <summary>
		/// Only updates the status text; the repeat download is left to the downloader.
		/// </summary>
		private void m_Updater_FileDownloadIntegrityCheckFailed(object sender, DownloadEventArgs de)
		{
			string message = string.Format("Downloaded file {0} integrity check failed. Downloading again.", de.FileName);

			if (m_blnHandleValid)
				base.BeginInvoke(new WaitCallback(this.PublishStatus), new object[] {message});
		}
	}
}
