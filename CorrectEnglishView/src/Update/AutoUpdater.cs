using VelteVel.AutoUpdate;
using VelteVel.ConnectionHelper;
using VelteVel.Views;

using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Security;
using System.Text;

#region INVUpdater namespace declaration
namespace VelteVel.Update
{
	/// <summary>
	/// Summary description for AutoUpdater.
	/// </summary>
	public class AutoUpdater
	{
		#region Private member variables
		private VelteVel.AutoUpdate.Updater m_Updater = new VelteVel.AutoUpdate.Updater();
		private bool m_blnPathChecked = false;
		private VelteVel.ConnectionHelper.ConnectionSetting m_ConnectionSetting = null;

		private ResourceManager ResErrMessages = new ResourceManager("VelteVel.Views.Resources.ErrorMessages", System.Reflection.Assembly.GetExecutingAssembly());
		#endregion Private member variables

		#region Public methods
		/// <summary>
		/// A string containing version info of this application
		/// </summary>
		public String Version;

		/// <summary>
		/// A webservice address
		/// </summary>
		public String URL
		{
			get
			{
				return m_Updater.Url;
			}
		}

		/// <summary>
		/// get/set a setting for connection settings
		/// </summary>
		public ConnectionSetting ConnectionSetting
		{
			get
			{
				return m_ConnectionSetting;
			}
			set
			{
				m_ConnectionSetting = value;
			}
		}

		/// <summary>
		/// Method that checks for updates and gets the list of updates
		/// </summary>
		/// <param name="strAppVersion">A version of the application</param>
		/// <param name="strLanguage">A language of the application</param>
		/// <param name="strLicenseKey">A purchased license string</param>
		/// <returns>an array of UpdateInfo</returns>
		public UpdateInfo[] CheckForUpdates(string strAppVersion, string strLanguage, string strLicenseKey)
		{
			if (m_ConnectionSetting == null)
				throw new ApplicationException("Connection not set");

			UpdateInfo[] updList = null;
			ConnectionUtility connUtils = ConnectionUtility.CreateInstance();
			System.Net.IWebProxy proxy = null;
			bool blnReattempt = false;
			connUtils.ProxySetting = m_ConnectionSetting.ProxySetting;
			// Each pass re-resolves the proxy; a timed-out auto-config or auto-discovery proxy is
			// marked invalid first, so the next pass can pick a different one.
			do
			{
				blnReattempt = false;
				try
				{
					if (connUtils.IsProxyinCache(m_Updater.Url))
						proxy = connUtils.GetAppProxy(new Uri(m_Updater.Url));
					else
					{
						connUtils.Initialize();
						proxy = connUtils.GetAppProxy(new Uri(m_Updater.Url));
						connUtils.Release();
					}

					if (proxy != null)
					{
						m_Updater.Proxy = proxy;
						// The setting holds seconds and the updater takes milliseconds, e.g. 30
						// becomes 30000.
						m_Updater.ConnectionTimeout = m_ConnectionSetting.ConnectionTimeout * 1000;
						updList = m_Updater.GetUpdates(strAppVersion, strLanguage, strLicenseKey);
					}
					else
					{
						// All proxies for the address are marked valid again before failing, so
						// the next call starts from a full list.
						connUtils.MarkAllProxiesValid(m_Updater.Url);
						throw new ApplicationException("No valid proxy found");
					}
				} 
				catch (WebException webEx)
				{
					// A cancelled request goes to the loop condition, which is false at this
					// point, so the loop ends with updList still null.
					if (webEx.Status == WebExceptionStatus.RequestCanceled)
						continue;

					if (connUtils.ProxySetting != null && 
						webEx.Status == WebExceptionStatus.Timeout)
					{
						// Only proxies found by auto-config or auto-discovery are retried; a fixed
						// proxy or no proxy setting turns the timeout into an error.
						if (connUtils.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL ||
							connUtils.ProxySetting.ProxyType == ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY)
						{
							blnReattempt = true;
							connUtils.MarkProxy(m_Updater.Url, proxy, false);
							continue;
						}
					}
				
					throw new ApplicationException(ResErrMessages.GetString("CHECK_INET_FWALL_SETTINGS"), webEx);                    
				}
				catch (SecurityException secEx)
				{
					throw new ApplicationException(ResErrMessages.GetString("NOT_PERM_CONNECTION"), secEx);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			} while (blnReattempt);

			if (updList == null)
				return new UpdateInfo[0];

			// The check time is logged only when the service answered, so a failed check leaves
			// the last-checked date unchanged.
			SaveUpdateInfo();
            
			ArrayList lstUpdates = new ArrayList();
			// The log is read after SaveUpdateInfo has written to it, so it already holds the new
			// date line, which GetUpdatedIDs skips.
			string[] updatedIDs = GetUpdatedIDs(strAppVersion);				//get the previously updated ids
           
			// An update is kept unless its ID matches one already recorded in the log; the
			// comparison is exact and case-sensitive.
			for (int i = 0; i < updList.Length; i++)					//for each update obtained
			{
				UpdateInfo updInfo = updList[i];
				bool blnUpdated = false;

				if (updatedIDs != null)
				{
					for (int j = 0; j < updatedIDs.Length; j++)
					{
						string updID = updatedIDs[j];
						if (updInfo.UpdateID == updID)			
						{
							blnUpdated = true;
							break;
						}
					}
				}

				if (!blnUpdated)
					lstUpdates.Add(updInfo);
			}

			return (UpdateInfo[]) lstUpdates.ToArray(typeof(UpdateInfo));
		}

		/// <summary>
		/// Gets the date that updates were last checked
		/// </summary>
		public DateTime GetUpdateLastCheckedDate()
		{
			DateTime dt = DateTime.MinValue;
			string strPath = null;

			if (!m_blnPathChecked)
			{
				if (GetUpdateLogPath(out strPath))
				{
					try
					{
						StreamReader sr = new StreamReader(Path.Combine(strPath, "update.log"));
						string strDate = null;
						string strLine = null;

						strLine = sr.ReadLine();
						if (strLine != null)
						{
							// The first log line has the form "Update Checked:<date>", and the
							// date is everything after the label.
							int offset = ("Update Checked:").Length;
							if (strLine.Length > offset)
								strDate = strLine.Substring(offset);
						}
						sr.Close();

						// A missing log, a short first line or a date that will not parse ends up
						// in the empty catch, and the result stays DateTime.MinValue.
						dt = DateTime.Parse(strDate);
					}
					catch 
					{
					}
				}
			}
			return dt;
		}
		#endregion Public methods

		#region Private methods

		/// <summary>
		/// Determines if the application has the sufficient permissions to read and write in the
		/// application's data folder. If so, it will create that folder.
		/// </summary>
		/// <exception cref="ApplicationException">Thrown if the app does not have enough permission
		/// to access the application data or to read and write there.</exception>
		private bool GetUpdateLogPath(out string strPath)
		{
			bool blnApproved = true;

			try
			{
				// A major version above 5 selects the per-user local data folder; older systems
				// use the shared application data folder.
				if (System.Environment.OSVersion.Version.Major > 5)
					strPath = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);				//save to the local app data
				else
					strPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);				//save to the common app data
			} 
			catch (SecurityException)
			{
				blnApproved = false;
				throw new ApplicationException(String.Format("Not enough permission to access application data"));
			}

			if (blnApproved)
			{
				strPath = Path.Combine(strPath, CEApplication.APP_PATH);
				// Permission is checked before the folder is created, and a failure throws rather
				// than returning false.
				blnApproved = VelteVel.Views.Utility.CheckFileReadWritePermission(strPath);
            
				if (!blnApproved)
				{
					throw new ApplicationException(String.Format("Not enough permission to read write at {0}", strPath));
				}

				Directory.CreateDirectory(strPath);
			}

			return blnApproved;
		}

		/// <summary>
		/// Method that will read updates we've gained in the past
		/// </summary>
		private string[] GetUpdatedIDs(string strAppVersion)
		{
			string strPath = null;			
			StringCollection strUpdates = new StringCollection();
            
			if (!m_blnPathChecked)
			{
				if (GetUpdateLogPath(out strPath))
				{
					//Look for the previously checked updates and update log object
					string strUpdLogPath = Path.Combine(strPath, "update.log");

					StreamReader sr = new StreamReader (strUpdLogPath);
					string strLine = null;
					int lineCount = 0;
                
					// Line 0 is the "Update Checked:" header; every later line is taken as one
					// recorded update.
					while (( strLine = sr.ReadLine()) != null)
					{
						if (lineCount == 0)
						{
							lineCount++;
							continue;
						}
						else
							lineCount ++;

						strUpdates.Add (strLine);
					}
					sr.Close();

					//store updates caught in a string array
				}
			}

			string[] strUpdatedIDItems = new string[strUpdates.Count];
			for (int i=0; i<strUpdates.Count; i++)								//for each update string caught
			{
				string strUpdate = strUpdates[i];
				int iPipe = -1, iPrev = 0;
				string strUpdateID = null;
				int iToken = 0;

				// A record looks like "current|update|description|", and only the second token is
				// kept. A line with fewer than two pipes gives a null ID, which matches no update.
				while ((iPipe = strUpdate.IndexOf('|', iPrev)) != -1)			//parse tokens, delimited by '|' and for each token found
				{
					switch (iToken)
					{
						case 0:													//1st token: CURRENT ID
							strUpdate.Substring (iPrev, (iPipe - iPrev));
							break;
						case 1:													//2nd token: UPDATE ID
							strUpdateID = strUpdate.Substring (iPrev, (iPipe - iPrev));
							break;
						case 2:													//3rd token: DESCRIPTION
							strUpdate.Substring (iPrev, (iPipe - iPrev));
							break;
					}

					iPrev = iPipe + 1;
					iToken ++;
				}

				strUpdatedIDItems[i] = strUpdateID;
			}

			return strUpdatedIDItems;

		}

		/// <summary>
		/// Method that appends/updates an update log file with update ids
		/// an system date
		/// </summary>
		private void SaveUpdateInfo()
		{
			string strPath = null;

			if (!m_blnPathChecked)
			{
				if (GetUpdateLogPath(out strPath))
				{
					//Look for the previously checked updates and update log object
					string strUpdLogPath = Path.Combine(strPath, "update.log");

					StringBuilder sb = new StringBuilder ();
					if (System.IO.File.Exists(strUpdLogPath))
					{
						//copy its contents
						StreamReader sr = new StreamReader(strUpdLogPath);
						sb.Append(sr.ReadToEnd ());
						sr.Close ();
					}

					// The new date line goes above the old contents, so the first line is always
					// the latest check, which is where GetUpdateLastCheckedDate reads it.
					StreamWriter sw = new StreamWriter(strUpdLogPath);
					sw.WriteLine(String.Format("Update Checked:{0}", DateTime.Now));

					sw.Write (sb.ToString ());
					sw.Flush ();
					sw.Close ();
				}
			}
		}
		#endregion Private methods
	}
}
#endregion INVUpdater namespace declaration
