using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Threading;

namespace VelteVel.ConnectionHelper
{
	/// <summary>
	/// Provides functions to enumerate proxy settings and 
	/// WebProxy object for use with Web Service call.
	/// </summary>
	public class ConnectionUtility
	{
		private static object m_objLock = new object();

		/// <summary>
		/// ConnectionUtility instance is stored here.
		/// </summary>
		private static ConnectionUtility m_Instance;

		private class ProxyHolder
		{
			/// <summary>
			/// WebProxy held here
			/// </summary>
			public IWebProxy Proxy = null;

			/// <summary>
			/// Whether or not WebProxy was successfully used
			/// for the last resource request.
			/// </summary>
			public bool ProxyValid = true;

			public ProxyHolder()
			{}

			public ProxyHolder(IWebProxy proxy, bool blnValid)
			{
				Proxy = proxy;
				ProxyValid = blnValid;
			}
		}
	
		/// <summary>
		/// Structure for holding WebProxy settings.
		/// </summary>
		public ProxySetting ProxySetting
		{
			get
			{
				return m_ProxySetting;
			}
			set
			{
				if (m_ProxySetting != null && value != null)
				{
					if (m_ProxySetting.ProxyAutoConfigUrl != value.ProxyAutoConfigUrl)
					{
						m_htProxyCache.Clear();
					}

					if (m_ProxySetting.ProxyAddress != value.ProxyAddress ||
						m_ProxySetting.ProxyPort != value.ProxyPort)
					{
						m_proxyManual = null;
					}
				}

				m_ProxySetting = value;
			}
		}
		private ProxySetting m_ProxySetting = null;

		/// <summary>
		/// PAC parser in charge of interpreting PAC file
		/// </summary>
		private ProxyPACParser m_PACParser = null;
		
		/// <summary>
		/// Contains proxy for each service
		/// </summary>
		private Hashtable m_htProxyCache = new Hashtable();

		/// <summary>
		/// Only one instance of manually set proxy is 
		/// valid for the whole project.
		/// </summary>
		private IWebProxy m_proxyManual = null;

		private ConnectionUtility()
		{
		}

		/// <summary>
		/// Return a ConnectionUtility instance
		/// </summary>
		/// <returns>ConnectionUtility singleton</returns>
		public static ConnectionUtility CreateInstance()
		{
			if (m_Instance == null)
			{
				m_Instance = new ConnectionUtility();
			}

			return m_Instance;
		}

		/// <summary>
		/// Intialize all proxy settings.
		/// </summary>
		public void Initialize()
		{
			Monitor.Enter(m_objLock);
			
			string strProxyFile = null;

			if (m_ProxySetting == null)
				return;

			switch (m_ProxySetting.ProxyType)
			{
				case ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL:
					//download PAC file
					WebRequest request = WebRequest.Create(m_ProxySetting.ProxyAutoConfigUrl);
					WebResponse response = request.GetResponse();
					StreamReader stream = new StreamReader(response.GetResponseStream());
					
					strProxyFile = stream.ReadToEnd();
					
					stream.Close();
					response.Close();

					//initialize PAC parser
					m_PACParser = new ProxyPACParser();
					m_PACParser.Initialize(strProxyFile);
					
					break;
				
				case ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY:
					//initialize PAC parser
					m_PACParser = new ProxyPACParser();
					m_PACParser.Initialize(strProxyFile);
					
					break;
			}
		}

		/// <summary>
		/// Release all proxy settings
		/// </summary>
		public void Release()
		{
			if (m_PACParser != null)
			{
				m_PACParser.Close();
				m_PACParser = null;
			}

			Monitor.Exit(m_objLock);
		}

		/// <summary>
		/// Check whether an url already exists within cache.
		/// </summary>
		/// <param name="strUrl">Url to be checked.</param>
		/// <returns>Return <B>true</B> if it exists, else
		/// <B>false</B> is returned.</returns>
		public bool IsProxyinCache(string strUrl)
		{
			return m_htProxyCache.ContainsKey(strUrl);
		}

		/// <summary>
		/// Check whether the given Uri exists within cache.
		/// Services differentiate by service hostname.
		/// </summary>
		/// <param name="uri">Uri to be checked.</param>
		/// <returns>Return <B>true</B> if it exists, else
		/// <B>false</B> is returned.</returns>
		public bool IsProxyinCache(Uri uri)
		{
			if (uri == null)
				return false;

			if (m_ProxySetting == null)
				return true;

			bool blnResult = false;
			switch (m_ProxySetting.ProxyType)
			{
				case ProxySetting.ProxyTypes.PROXY_NONE:
					blnResult = true;
					break;
				case ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL:
				case ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY:
					blnResult = m_htProxyCache.ContainsKey(uri.AbsoluteUri);
					break;
				case ProxySetting.ProxyTypes.PROXY_MANUAL:
					blnResult = true;
					break;
			}

			return blnResult;
		}
				
		/// <summary>
		/// Return application-wide proxy settings
		/// </summary>
		/// <param name="uri">Resource URI to get proxy settings for.</param>
		/// <see cref="IWebProxy"/>
		public IWebProxy GetAppProxy(Uri uri)
		{
			if (uri == null)
				return null;

			return GetAppProxy(uri.AbsoluteUri, uri.Host);
		}
		
		/// <summary>
		/// Return application-wide proxy settings
		/// </summary>
		/// <param name="strUrl">Resource URL to get proxy settings for.</param>
		/// <see cref="IWebProxy"/>
		public IWebProxy GetAppProxy(string strUrl, string strHost)
		{
			if (m_ProxySetting == null)
				return GlobalProxySelection.GetEmptyWebProxy();

			IWebProxy proxyTarget = null;
			string strProxyAddress = null;
			int intProxyPort = -1;
			string[] strProxyData = null;

			switch (m_ProxySetting.ProxyType)
			{
				case ProxySetting.ProxyTypes.PROXY_NONE:
					proxyTarget = GlobalProxySelection.GetEmptyWebProxy();
					
					break;

				case ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL:
				case ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY:
					if (m_htProxyCache.ContainsKey(strUrl))
					{
						IList lstProxy = m_htProxyCache[strUrl] as IList;
						for (int intIndex = 0; intIndex < lstProxy.Count; intIndex++)
						{
							ProxyHolder phHold = lstProxy[intIndex] as ProxyHolder;
							if (phHold.ProxyValid)
							{
								proxyTarget = phHold.Proxy;
								break;
							}
						}
					} // end if
					else
					{
						strProxyData = GetProxiesFromPAC(strUrl, strHost);
						
						if (strProxyData != null)
						{
							IList lstProxy = new ArrayList();
							for (int intIndex = 0; intIndex < strProxyData.Length; intIndex++)
							{
								string strTmp = strProxyData[intIndex];
								if (strTmp != null)
								{
									//check whether port is supplied
									int intSepIndex = strTmp.IndexOf(':');
									if (intSepIndex != -1)
									{
										strProxyAddress = strTmp.Substring(0, intSepIndex);
										try
										{
											intProxyPort = int.Parse(strTmp.Substring(intSepIndex + 1));
										}
										catch
										{}
									}
									else
									{
										strProxyAddress = strTmp;
									}
									
									//create new proxy
									IWebProxy proxyNew = CreateProxy(strProxyAddress, intProxyPort);
									if (proxyNew != null)
									{
										lstProxy.Add(new ProxyHolder(proxyNew, true));
										if (proxyTarget == null)
											proxyTarget = proxyNew;
									}
								}
							}
							m_htProxyCache.Add(strUrl, lstProxy);
						}

					}
					
					if (proxyTarget != null)
					{
						string strUsername = null;
						try
						{
							strUsername = Views.Utility.DecryptText(m_ProxySetting.ProxyUsername);
						}	
						catch (Exception ex)
						{
							throw new ApplicationException("Cannot decrypt proxy username.", ex);
						}

						if (strUsername != String.Empty && strUsername != null)
						{
							string strPassword = null;
							try
							{
								strPassword = Views.Utility.DecryptText(m_ProxySetting.ProxyPassword);
							}	
							catch (Exception ex)
							{
								throw new ApplicationException("Cannot decrypt proxy password.", ex);
							}
							
							proxyTarget.Credentials = new NetworkCredential(strUsername, strPassword);
						}
					}
					
					break;

				case ProxySetting.ProxyTypes.PROXY_MANUAL:
					if (m_proxyManual != null)
					{
						proxyTarget = m_proxyManual;
					}
					else
					{
						m_proxyManual = CreateProxy(m_ProxySetting.ProxyAddress, m_ProxySetting.ProxyPort);
						proxyTarget  = m_proxyManual;
					}

					if (proxyTarget != null)
					{
						string strUsername = null;
						try
						{
							strUsername = Views.Utility.DecryptText(m_ProxySetting.ProxyUsername);
						}	
						catch (Exception ex)
						{
							throw new ApplicationException("Cannot decrypt proxy username.", ex);
						}

						if (strUsername != String.Empty && strUsername != null)
						{
							string strPassword = null;
							try
							{
								strPassword = Views.Utility.DecryptText(m_ProxySetting.ProxyPassword);
							}	
							catch (Exception ex)
							{
								throw new ApplicationException("Cannot decrypt proxy password.", ex);
							}
							
							proxyTarget.Credentials = new NetworkCredential(strUsername, strPassword);
						}
					}
					break;
			}

			return proxyTarget;
		}

		/// <summary>
		/// Mark a proxy as failed.
		/// </summary>
		/// <param name="strUrl">Url to be marked</param>
		/// <param name="proxy">Proxy that failed.</param>
		/// <param name="blnValid">Mark the proxy as good.</param>
		public void MarkProxy(string strUrl, IWebProxy proxy, bool blnValid)
		{
			IList lstProxy = m_htProxyCache[strUrl] as IList;

			if (lstProxy != null)
			{
				for (int intIndex = 0; intIndex < lstProxy.Count; intIndex++)
				{
					ProxyHolder phHold = lstProxy[intIndex] as ProxyHolder;
					if (phHold.ProxyValid)
					{
						phHold.ProxyValid = blnValid;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Mark all proxies for the given url as good.
		/// </summary>
		/// <param name="strUrl"></param>
		public void MarkAllProxiesValid(string strUrl)
		{
			IList lstProxy = m_htProxyCache[strUrl] as IList;

			if (lstProxy != null)
			{
				for (int intIndex = 0; intIndex < lstProxy.Count; intIndex++)
				{
					ProxyHolder phHold = lstProxy[intIndex] as ProxyHolder;
					phHold.ProxyValid = true;
				}
			}
		}

		/// <summary>
		/// Clear proxy cache.
		/// </summary>
		public void ClearProxyCache()
		{
			m_htProxyCache.Clear();
			m_proxyManual = null;
		}

		/// <summary>
		/// Create a proxy object 
		/// </summary>
		/// <param name="strProxyAddress"></param>
		/// <param name="intProxyPort"></param>
		/// <returns></returns>
		private IWebProxy CreateProxy(string strProxyAddress, int intProxyPort)
		{
			IWebProxy newProxy = null;

			//Create a WebProxy
			try
			{
				if (intProxyPort != -1)
				{
					newProxy = new WebProxy(strProxyAddress, intProxyPort);
				}
				else
				{
					newProxy = new WebProxy(strProxyAddress);
				}
			}
			catch (Exception ex)
			{
				throw new ApplicationException("Proxy address error", ex);
			}
            
			if (newProxy == null)
			{
				newProxy = GlobalProxySelection.GetEmptyWebProxy();
			}

			return newProxy;
		} //end CreateProxy

		/// <summary>
		/// Return the "hostname:port" proxy strings that the PAC parser
		/// gives for the given Url.
		/// </summary>
		/// <param name="strUrl">Url to get proxies for.</param>
		/// <returns>Array of "proxy address:port" strings.</returns>
		private string[] GetProxiesFromPAC(string strUrl, string strHost)
		{
			if (m_PACParser == null)
			{
				throw new ApplicationException("PAC parser not initialized.");
			}

			string[] strProxyData = null;

			strProxyData = m_PACParser.GetProxy(strUrl, strHost);

			return strProxyData;
		}

		/// <summary>
		/// Retrieve Mozilla FireFox connection settings.
		/// </summary>
		/// <returns></returns>
		public ProxySetting GetFireFoxConnectionSettings()
		{
			ProxySetting proxysetting = new ProxySetting();
			string strData = null;
			
			string strProfileFolder = 
				Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
							 String.Format(@"Mozilla{0}Firefox{0}Profiles", Path.DirectorySeparatorChar));

			//dir path might be different on win98
			if (!Directory.Exists(strProfileFolder))
			{
				strProfileFolder = 
					Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
								 String.Format(@"Mozilla{0}Firefox{0}Profiles", Path.DirectorySeparatorChar));
			}

			//failed to find FF's profile directory
			if (strProfileFolder == null)
			{
				return null;
			}

			//determine which profile is the current one
			string[] strDirs = Directory.GetDirectories(strProfileFolder); //hopefully only one per win account
			foreach (string strDir in strDirs)
			{
				if (strDir.IndexOf(".default") != -1)
				{
					strProfileFolder = strDir;
					break;
				}
			}

			//determine if PAC file is being used
			string strPrefsFileName = Path.Combine(strProfileFolder, "prefs.js");

			proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_NONE;

			string strPAC = null;
			string strProxyAddress = null;
			int intProxyPort = 0;

			if (File.Exists(strPrefsFileName))
			{
				StreamReader reader = new StreamReader(strPrefsFileName);
				strData = reader.ReadToEnd();
				reader.Close();

				bool blnProxyInUse = false;
				string strProxyPref = @"user_pref(""network.proxy.http"",";
				string strProxyPortPref = @"user_pref(""network.proxy.http_port"",";
				string strAutoConfigUrlPref = @"user_pref(""network.proxy.autoconfig_url"",";

				//search for proxy type
				string strProxyTypePref = @"user_pref(""network.proxy.type"",";
				int i = -1;
				int j = -1;

				i = strData.IndexOf(strProxyTypePref);
				if (i != -1)
				{
					i = i + strProxyTypePref.Length;
					j = strData.IndexOf(')', i);

					if (j != -1)
					{
						string strTmp = strData.Substring(i, j - i);
						strTmp = strTmp.Trim();
						try
						{
							int intType = int.Parse(strTmp);

							switch (intType)
							{
								case 0:
									proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_NONE;
									break;
								case 1:
									blnProxyInUse = true; 
									proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_MANUAL;
									break;
								case 2:
									blnProxyInUse = true; 
									proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL;
									break;
								case 4:
									blnProxyInUse = true; 
									proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY;
									break;
							}
						}
						catch
						{}
					}
				}

				if (!blnProxyInUse)
				{
					return proxysetting;
				}

				//search for proxy
				i = strData.IndexOf(strProxyPref);
				if (i != -1)
				{
					i = i + strProxyPref.Length;
					j = strData.IndexOf(')', i);
					if (j != -1)
					{
						strProxyAddress = strData.Substring(i, j - i);
						strProxyAddress = strProxyAddress.Trim(new char[]{' ', '"'});
					}
				}
				
				//search for proxy port
				i = strData.IndexOf(strProxyPortPref);
				if (i != -1)
				{
					i = i + strProxyPortPref.Length;
					j = strData.IndexOf(')', i);
					if (j != -1)
					{
						string strPort = strData.Substring(i, j - i);
						strPort = strPort.Trim();
						try
						{
							intProxyPort = int.Parse(strPort);
						}
						catch
						{
						}
					}
				}

				//search for pac file
				i = strData.IndexOf(strAutoConfigUrlPref);
				if (i != -1)
				{
					i = i + strAutoConfigUrlPref.Length;
					j = strData.IndexOf(')', i);
					if (j != -1)
					{
						strPAC = strData.Substring(i, j - i);
						strPAC = strPAC.Trim(new char[]{' ', '"'});
					}
				}
			}

			proxysetting.ProxyAddress = strProxyAddress;
			proxysetting.ProxyPort = intProxyPort;
			proxysetting.ProxyAutoConfigUrl = strPAC;
				
			return proxysetting;
		}
		
		/// <summary>
		/// Retrieve MS IE connection settings.
		/// </summary>
		/// <returns></returns>
		public ProxySetting GetIEConnectionSettings()
		{
			ProxySetting proxysetting = new ProxySetting();
			string strPAC = null;
			string strProxyAddress = null;
			int intProxyPort = 0;

			Microsoft.Win32.RegistryKey regkeyConnSettings = 
				Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings");

			if (regkeyConnSettings == null)
			{
				//no settings at all. no proxy is being used.
				proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_NONE;
				return proxysetting;
			}

			strPAC = regkeyConnSettings.GetValue("AutoConfigURL") as string;
			string strProxyServer = regkeyConnSettings.GetValue("ProxyServer") as string;
			
			if (strProxyServer != null)
			{
				int intSepIndex = strProxyServer.IndexOf(':');

				if (intSepIndex != -1)
				{
					strProxyAddress = strProxyServer.Substring(0, intSepIndex);
					try
					{
						intProxyPort = int.Parse(strProxyServer.Substring(intSepIndex + 1));
					}
					catch
					{}
				}
				else
				{
						strProxyAddress = strProxyServer;
				}
			}
			
			bool blnProxyInUse = false;

			if (strPAC != null)
			{
				//using a PAC 
				blnProxyInUse = true;
				proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL;
			}

			Microsoft.Win32.RegistryKey regkeyConn = regkeyConnSettings.OpenSubKey("Connections", false);
			if (regkeyConn != null)
			{
				byte[] byteData = (byte[])regkeyConn.GetValue("DefaultConnectionSettings");

				// 0x08 = Auto-detect proxy settings
				if (byteData != null && byteData.Length > 5 && ((byteData[8] & 0x08)!= 0))
				{
					blnProxyInUse = true;
					proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY;
				}
			}

			//check whether proxy is being used
			try 
			{
				if ((int)regkeyConnSettings.GetValue("ProxyEnable") == 1)
				{
					blnProxyInUse = true;
					proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_MANUAL;
				}
			}
			catch // Proxy Enable value is missing in some cases
			{
			}
			
			if (!blnProxyInUse)
			{
				//no proxy is being used
				proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_NONE;
			}

			proxysetting.ProxyAddress = strProxyAddress;
			proxysetting.ProxyPort = intProxyPort;
			proxysetting.ProxyAutoConfigUrl = strPAC;

			return proxysetting;
		}

		/// <summary>
		/// Retrieve Opera connection settings
		/// </summary>
		/// <returns></returns>
		public ProxySetting GetOperaConnectionSettings()
		{
			ProxySetting proxysetting = new ProxySetting();
			string strPAC = null;
			string strOperaProfileFolder = null;

			try
			{
				strOperaProfileFolder = 
					Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
								 String.Format(@"Opera{0}Opera{0}Profile", Path.DirectorySeparatorChar));
			}
			catch
			{}

			if (!Directory.Exists(strOperaProfileFolder))
			{
				try
				{
					strOperaProfileFolder = 
						Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
									 String.Format(@"Opera{0}Opera{0}Profile", Path.DirectorySeparatorChar));
				}
				catch
				{}
			}

			if (strOperaProfileFolder == null)
			{
				return null;
			}
			
			string strPrefsFileName = Path.Combine(strOperaProfileFolder, "opera6.ini");
			string strProxyAddress = null;
			int intProxyPort = -1;
			bool proxyInUse = false;

			if (File.Exists(strPrefsFileName))
			{
				StreamReader reader = new StreamReader(strPrefsFileName);
				string strLine = null;
				bool startReadProxy = false;
				int sliceIndex = -1;

				while((strLine=reader.ReadLine()) != null)
				{
					strLine = strLine.ToLower();

					if (startReadProxy)
					{
						string[] strData = GetKeyValue(strLine);

						if (strData == null)
							continue;

						if (strData[0] != null && strData[0].ToLower() == "use automatic proxy configuration")
						{
							if (strData[1] != null && strData[1] == "1")
							{
								proxyInUse = true;
								proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL;
							}
						}
						
						if (strData[0] != null && strData[0].ToLower() == "automatic proxy configuration url")
						{
							strPAC = strData[1];
						}
						
						if (strData[0] != null && strData[0].ToLower() == "use http")
						{
							if (strData[1] != null && strData[1] == "1")
							{
								proxyInUse = true;
								proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_MANUAL;
							}
						}

						if (strData[0] != null && strData[0].ToLower() == "http server" && strData[1] != null)
						{
							sliceIndex = strData[1].IndexOf(':');
							if (sliceIndex != -1)
							{
								strProxyAddress = strData[1].Substring(0, sliceIndex);
								if ((strData[1].Length - 1) > sliceIndex)
								{
									try 
									{
										intProxyPort = int.Parse(strData[1].Substring(sliceIndex + 1));
									}
									catch
									{
									}
								}
							}
							else
							{
								strProxyAddress = strData[1];
							}
						}

						//stop searching
						if (strLine.Trim() == String.Empty)
							break;
					}

					if (strLine.IndexOf("[proxy]") != -1)
					{
						startReadProxy = true;
					}
				}

				reader.Close();

				if (!proxyInUse)
				{
					proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_NONE;
				}
			}

			proxysetting.ProxyAddress = strProxyAddress;
			proxysetting.ProxyPort = intProxyPort;
			proxysetting.ProxyAutoConfigUrl = strPAC;

			return proxysetting;
		}

		private string[] GetKeyValue(string strData)
		{
			string[] strResult = new string[2];
			if (strData == null)
				return null;
			
			int intIndex = strData.IndexOf('=');
			if (intIndex != -1)
			{
				strResult[0] = strData.Substring(0, intIndex).Trim();
				if ((strData.Length - 1) > intIndex)
				{
					strResult[1] = strData.Substring(intIndex + 1).Trim();
				}
			}

			return strResult;
		} // end method
	} // end class
} // end namespace
