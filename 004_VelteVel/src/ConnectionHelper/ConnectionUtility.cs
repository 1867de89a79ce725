/*
 * Picks the web proxy to use for each request, based on a stored ProxySetting, and reads proxy
 * settings from browser profile files and the Windows registry. CreateInstance returns one shared
 * instance. That instance holds the current ProxySetting, a PAC parser built in Initialize, a
 * per-URL cache of proxy lists and a manual proxy created on first use. Callers wrap their work
 * between Initialize and Release, which take and free a process-wide lock. In between they call
 * GetAppProxy for each request and MarkProxy to move past a proxy that failed. Changing
 * ProxySetting or calling ClearProxyCache discards cached proxies, so the next lookup rebuilds
 * them.
 */
namespace VelteVel.ConnectionHelper 
{
	using System;
	using System.Net;	
	using System.IO;
	using System.Collections;
	using System.Threading;
	
	using Microsoft.Win32;	
	
	public class ConnectionUtility
	{
		/// <summary>
		/// The shared instance returned by CreateInstance; the constructor is private, so this is
		/// the only way to get one.
		/// </summary>
		private static ConnectionUtility m_Instance;	
				
		public ProxySetting ProxySetting
		{
			get
			{
				return m_ProxySetting;
			}
			set
			{
				// Cache invalidation runs only when both the old and the new setting are non-null;
				// assigning to or from null just swaps the reference and keeps the caches.
				if (m_ProxySetting != null && value != null)
				{
					if (m_ProxySetting.ProxyAutoConfigUrl != value.ProxyAutoConfigUrl)
					{
						// Clear proxy cache when Auto Config URL change
						m_htProxyCache.Clear();
					}
					
					if (m_ProxySetting.ProxyAddress != value.ProxyAddress ||
						m_ProxySetting.ProxyPort != value.ProxyPort)
					{
						// Dropping the manual proxy makes GetAppProxy rebuild it from the new
						// address and port on its next PROXY_MANUAL lookup.
						m_proxyManual = null;
					}
				}

				m_ProxySetting = value;
			}
		}

		private ProxySetting m_ProxySetting = null;
		private ProxyPACParser m_PACParser = null;		
		/// <summary>
		/// Maps a URL string to an IList of ProxyHolder entries, in the order the PAC parser
		/// returned the proxies; GetAppProxy fills it, and MarkProxy and MarkAllProxiesValid edit
		/// it.
		/// </summary>
		private Hashtable m_htProxyCache = new Hashtable();
		/// <summary>
		/// Built on the first PROXY_MANUAL lookup and reused until the address or port changes or
		/// ClearProxyCache runs.
		/// </summary>
		private IWebProxy m_proxyManual = null;
		/// <summary>
		/// Static, so the lock taken in Initialize and freed in Release is shared across the whole
		/// process.
		/// </summary>
		private static object LockObject = new object();
		private ConnectionUtility()
		{
		}	

		/// <summary>
		/// Creates the instance on the first call and returns that same object on every later call.
		/// </summary>
		public static ConnectionUtility CreateInstance()
		{
			if (m_Instance == null)
			{			
				m_Instance = new ConnectionUtility();			
			}
			
			return m_Instance;
		}

		/// <summary>
		/// Initialize
		/// </summary>
		public void Initialize()
		{
			string strPACScript = null;
			
			// The lock stays held when this method returns, including on the early return below;
			// Release exits it, so each Initialize must be paired with a Release on the same
			// thread, as Monitor requires.
			Monitor.Enter(LockObject);
			
			if (m_ProxySetting == null)
			{
				return;
			}
			
			switch(m_ProxySetting.ProxyType)
			{
				case ProxySetting.ProxyTypes.PROXY_NONE:
					// Direct Connection, no need initialize
					break;
				
				case ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL:
					
					// Downloads the PAC script from the configured URL synchronously; a network or
					// HTTP failure propagates from GetResponse to the caller.
					WebRequest req = WebRequest.Create(m_ProxySetting.ProxyAutoConfigUrl);
					WebResponse res = req.GetResponse();
					StreamReader sr = new StreamReader(res.GetResponseStream());		
					strPACScript = sr.ReadToEnd();
					sr.Close();
					res.Close();

					// A new parser replaces any earlier one; for the PAC and discovery types,
					// GetProxiesFromPAC throws until this step has run.
					m_PACParser = new ProxyPACParser();
					m_PACParser.Initialize(strPACScript);					
					break;

				case ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY:					
					// Same parser setup, but strPACScript is still null here because no script URL
					// is fetched for discovery.
					m_PACParser = new ProxyPACParser();					
					m_PACParser.Initialize(strPACScript);
					break;
			}			
		}

		/// <summary>
		/// Release
		/// </summary>
		public void Release()
		{
			// Closes and drops the parser, so the next Initialize builds a new one.
			if (m_PACParser != null)
			{
				m_PACParser.Close();
				m_PACParser = null;
			}
			
			Monitor.Exit(LockObject);
		}

		/// <summary>
		/// IsProxyinCache
		/// </summary>
		/// <param name="strUrl"></param>
		/// <returns></returns>
		public bool IsProxyinCache(string strUrl)
		{
			// Checks the raw string key only, whatever the proxy type.
			return m_htProxyCache.ContainsKey(strUrl);
		}

		/// <summary>
		/// IsProxyinCache
		/// </summary>
		/// <param name="uri"></param>
		/// <returns></returns>
		public bool IsProxyinCache(Uri uri)
		{
			if (uri == null)
				return false;
			
			// With no setting, or with the none or manual types below, there is nothing per-URL to
			// resolve, so the answer is true; only PAC and discovery check the cache, keyed by
			// AbsoluteUri as GetAppProxy(Uri) stores it.
			if (m_ProxySetting == null)
				return true;

			bool blnResult = false;
			switch(m_ProxySetting.ProxyType)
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
		/// Get proxy setting according to the specified uri
		/// </summary>
		/// <param name="uri"></param>
		/// <returns></returns>
		public IWebProxy GetAppProxy(Uri uri)
		{						
			if (uri == null)
				return null;
			
			// AbsoluteUri becomes the cache key, and Host is passed on to the PAC parser.
			return GetAppProxy(uri.AbsoluteUri, uri.Host);
		}

		/// <summary>
		/// GetAppProxy
		/// </summary>
		/// <param name="strUrl"></param>
		/// <param name="strHost"></param>
		/// <returns></returns>
		public IWebProxy GetAppProxy(string strUrl, string strHost)
		{						
			// No setting means a direct connection, returned as the empty proxy from
			// GlobalProxySelection rather than null.
			if (m_ProxySetting == null)
			{
				return GlobalProxySelection.GetEmptyWebProxy();
			}			
			
			IWebProxy proxy = null;
			string strProxyAddress = null;
			int intProxyPort = -1;
			string[] proxies = null;
			switch(m_ProxySetting.ProxyType)
			{
				case ProxySetting.ProxyTypes.PROXY_NONE:
					
					proxy = GlobalProxySelection.GetEmptyWebProxy();					
					break;

				case ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL:
				case ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY:										
					// Check from history
					if (m_htProxyCache.ContainsKey(strUrl))
					{
						// Returns the first entry still marked valid; once MarkProxy has
						// invalidated every entry for this URL, the loop finds none and the method
						// returns null.
						IList proxylist = m_htProxyCache[strUrl] as IList;
						for(int i=0; i<proxylist.Count; i++)
						{
							ProxyHolder proxyholder = proxylist[i] as ProxyHolder;
							if (proxyholder.ProxyValid == true)
							{
								proxy = proxyholder.Proxy;
								break;
							}
						}
					}
					else
					{
						// First lookup for this URL: ask the PAC parser, turn each "host" or
						// "host:port" string into a proxy, and cache the whole list so later calls
						// and MarkProxy work on the same entries.
						proxies = GetProxiesFromPAC(strUrl, strHost);
						if (proxies != null)
						{
							IList proxylist = new ArrayList();
							for(int i=0; i<proxies.Length; i++)
							{
								string strProxy = proxies[i];
								if (strProxy != null)
								{
									// Splits at the first colon, so "proxy1:8080" gives address
									// proxy1 and port 8080; without a colon the port stays -1
									// unless an earlier entry set it, and -1 tells CreateProxy
									// there is no port. A non-numeric port makes int.Parse throw.
									int intPos = strProxy.IndexOf(':');
									if (intPos != -1)
									{
										strProxyAddress = strProxy.Substring(0, intPos);
										intProxyPort = int.Parse(strProxy.Substring(intPos + 1));
									}
									else
									{
										strProxyAddress = strProxy;
									}

									IWebProxy proxyNew = CreateProxy(strProxyAddress, intProxyPort);
									if (proxyNew != null)
									{
										proxylist.Add(new ProxyHolder(proxyNew, true));
										// The first proxy created is the one returned, which
										// matches the first valid entry that a later cached lookup
										// picks.
										if (proxy == null)
											proxy = proxyNew;
									}
								}
							}

							// If the parser returns null, nothing is cached and the next call asks
							// the parser again; an empty array caches an empty list and the method
							// returns null.
							m_htProxyCache.Add(strUrl, proxylist);
						}						
					}
					break;

				case ProxySetting.ProxyTypes.PROXY_MANUAL:
					// Builds the manual proxy once from ProxyAddress and ProxyPort, then reuses
					// it.
					if (m_proxyManual != null)
					{
						proxy = m_proxyManual;
					}
					else
					{
						m_proxyManual = CreateProxy(m_ProxySetting.ProxyAddress, m_ProxySetting.ProxyPort);
						proxy = m_proxyManual;
					}
					break;
			}			
			
			return proxy;
		}		
		
		/// <summary>
		/// MarkProxy
		/// </summary>
		/// <param name="strUrl"></param>
		/// <param name="proxy"></param>
		/// <param name="blnValid"></param>
		public void MarkProxy(string strUrl, IWebProxy proxy, bool blnValid)
		{
			// Marks only the first still-valid entry, which is the proxy GetAppProxy is currently
			// returning for this URL; setting it to false makes the next lookup move on to the
			// next entry. A URL not in the cache gives null from the Hashtable indexer and nothing
			// changes.
			IList proxylist = m_htProxyCache[strUrl] as IList;
			if (proxylist != null)
			{
				for(int i=0; i<proxylist.Count; i++)
				{
					ProxyHolder proxyholder = proxylist[i] as ProxyHolder;
					if (proxyholder.ProxyValid == true)
					{
						proxyholder.ProxyValid = blnValid;
						return;
					}
				}
			}
		}

		/// <summary>
		/// MarkAllProxiesValid
		/// </summary>
		/// <param name="strUrl"></param>
		public void MarkAllProxiesValid(string strUrl)
		{
			// Resets every entry for the URL, so lookups start again from the first proxy in PAC
			// order.
			IList proxylist = m_htProxyCache[strUrl] as IList;
			if (proxylist != null)
			{
				for(int i=0; i<proxylist.Count; i++)
				{
					ProxyHolder proxyholder = proxylist[i] as ProxyHolder;					
					proxyholder.ProxyValid = true;					
				}
			}
		}

		/// <summary>
		/// ClearProxyCache
		/// </summary>
		public void ClearProxyCache()
		{
			// Empties both caches: the next GetAppProxy call rebuilds PAC lists from the parser
			// and the manual proxy from the current setting.
			m_htProxyCache.Clear();			
			m_proxyManual = null;
		}

		/// <summary>
		/// CreateProxy
		/// </summary>
		/// <param name="strProxyAddress"></param>
		/// <param name="intProxyPort"></param>
		/// <returns></returns>
		private IWebProxy CreateProxy(string strProxyAddress, int intProxyPort)
		{
			IWebProxy proxy;
			try
			{
				// -1 is the no-port marker used by GetAppProxy and GetOperaConnectionSettings; any
				// other value, including 0, goes to the address-and-port constructor.
				if (intProxyPort != -1)
				{
					proxy = new WebProxy(strProxyAddress, intProxyPort);
				}
				else
				{
					proxy = new WebProxy(strProxyAddress);
				}
			}
			catch(Exception ex)
			{
				// Constructor failures, such as a malformed address, are wrapped so callers see
				// one exception type, with the cause as the inner exception.
				throw new ApplicationException("Proxy address error", ex);
			}

			if (proxy != null)
			{
				// Set Credential for the proxy if required										
				string strProxyUsername = null;
				try
				{
					// The stored username and password are decrypted each time a proxy is built,
					// and a decryption failure is rethrown as ApplicationException.
					strProxyUsername = Views.Utility.DecryptText(m_ProxySetting.ProxyUsername);
				}
				catch(Exception exUsername)
				{
					throw new ApplicationException("Cannot decrypt proxy username.", exUsername);
				}
				
				// Credentials are attached only when a username is present, and only then is the
				// password decrypted.
				if (strProxyUsername != string.Empty && strProxyUsername != null)
				{						
					string strProxyPassword = null;
					try
					{
						strProxyPassword = Views.Utility.DecryptText(m_ProxySetting.ProxyPassword);
					}
					catch(Exception exPassword)
					{
						throw new ApplicationException("Cannot decrypt proxy password.", exPassword);
					}
					
					proxy.Credentials = new NetworkCredential(strProxyUsername, strProxyPassword);
				}				
			}
			else
			{
				// Use default
				proxy = GlobalProxySelection.GetEmptyWebProxy();
			}	

			return proxy;
		}

		/// <summary>
		/// GetProxiesFromPAC
		/// </summary>
		/// <param name="strUrl"></param>
		/// <param name="strHost"></param>
		/// <returns></returns>
		private string[] GetProxiesFromPAC(string strUrl, string strHost)
		{
			// GetAppProxy reaches this only for the PAC and discovery types, so Initialize must
			// have run before any lookup of those types.
			if (m_PACParser == null)
			{
				throw new ApplicationException("PAC parser not initialized.");
			}

			string[] proxies = null;
			proxies = m_PACParser.GetProxy(strUrl, strHost);

			return proxies;	
		}

		/// <summary>
		/// GetFireFoxConnectionSettings
		/// </summary>
		/// <returns></returns>
		public ProxySetting GetFireFoxConnectionSettings()
		{						
			ProxySetting proxysetting = new ProxySetting();
			string strProfilesPath = null;						
			// Looks in the per-user application data folder first, then in the all-users folder,
			// and returns null when neither Profiles folder exists.
			strProfilesPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), 
				"Mozilla" + Path.DirectorySeparatorChar + "Firefox" + Path.DirectorySeparatorChar + "Profiles");
			if (strProfilesPath == null || !Directory.Exists(strProfilesPath))
			{
				strProfilesPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), 
					"Mozilla" + Path.DirectorySeparatorChar + "Firefox" + Path.DirectorySeparatorChar + "Profiles");
			}

			if (strProfilesPath == null || !Directory.Exists(strProfilesPath))
			{								
				return null;
			}

			// NOTE 
			// There can be more than one profile under Profiles, need to pick up our default one:
			// it has the form 'xxx.default'						
			string[] strFolders = Directory.GetDirectories(strProfilesPath);
			// Uses the first subfolder whose path contains ".default"; if none matches, prefs.js
			// is looked for directly in Profiles.
			foreach(string strFolder in strFolders)
			{				
				if (strFolder.IndexOf(".default") != -1)
				{
					strProfilesPath = strFolder;
					break;
				}
			}

			string strPrefJsFile = Path.Combine(strProfilesPath, "prefs.js");					
			proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_NONE;
			string strProxyAutoConfigUrl = null;
			string strHttpProxyServer = null;
			int intHttpProxyPort = 0;						
			// Without prefs.js the result is PROXY_NONE, with a null address, port 0 and no PAC
			// URL.
			if (File.Exists(strPrefJsFile))
			{

				StreamReader sr = new StreamReader(strPrefJsFile);
				string strData = sr.ReadToEnd();
				sr.Close();
							
				bool blnProxyEnabled = false;
				string strHttpProxyStart = "user_pref(\"network.proxy.http\",";
				string strHttpPortStart = "user_pref(\"network.proxy.http_port\",";
				string strAutoConfigUrlStart = "user_pref(\"network.proxy.autoconfig_url\",";
				string strProxyTypeStart = "user_pref(\"network.proxy.type\",";

				int intStartPos = -1;
				int intEndPos = -1;

				// Each preference is found by plain text search, and its value is the text between
				// the matched prefix and the next ')'; for example user_pref("network.proxy.type",
				// 1); yields " 1", which trims to 1.
				intStartPos = strData.IndexOf(strProxyTypeStart);
				if (intStartPos != -1)
				{
					intStartPos += strProxyTypeStart.Length;
					intEndPos = strData.IndexOf(')', intStartPos);
					if (intEndPos != -1)
					{
						// ProxyType value
						string strProxyType = strData.Substring(intStartPos, intEndPos - intStartPos);
						strProxyType = strProxyType.Trim();
						
						try
						{
							int intProxyType = int.Parse(strProxyType);
							// 0 maps to none, 1 to manual, 2 to PAC URL and 4 to discovery; any
							// other number, or a value that fails to parse, leaves the type at
							// PROXY_NONE.
							switch(intProxyType)
							{
								case 0:
									proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_NONE;
									break;

								case 1:
									blnProxyEnabled = true;
									proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_MANUAL;
									break;

								case 2:
									blnProxyEnabled = true;
									proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL;
									break;
					
								case 4:
									blnProxyEnabled = true;
									proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY;
									break;
							}	
						}
						catch
						{
							// Exception if the proxytype value is not a valid int, ignore
						}																	
					}
				}
				
				// When no proxy is enabled, this early return skips reading the address, port and
				// PAC URL, so they stay unset on the result.
				if (!blnProxyEnabled)
					return proxysetting;				

				// HTTP Proxy
				intStartPos = strData.IndexOf(strHttpProxyStart);
				if (intStartPos != -1)
				{
					intStartPos += strHttpProxyStart.Length; 
					intEndPos = strData.IndexOf(')', intStartPos);
					if (intEndPos != -1)
					{
						strHttpProxyServer = strData.Substring(intStartPos, intEndPos - intStartPos);
						// Trims spaces and the surrounding quotes, so a value of "proxy1" becomes
						// proxy1.
						strHttpProxyServer = strHttpProxyServer.Trim(new char[] {' ', '"'});
					}
				}

				// Port
				intStartPos = strData.IndexOf(strHttpPortStart);
				if (intStartPos != -1)
				{
					intStartPos += strHttpPortStart.Length; 
					intEndPos = strData.IndexOf(')', intStartPos);
					if (intEndPos != -1)
					{
						string strPort = strData.Substring(intStartPos, intEndPos - intStartPos);
						strPort = strPort.Trim();						
						try
						{
							// A port that fails to parse stays at 0.
							intHttpProxyPort = int.Parse(strPort);
						}
						catch
						{
						}
					}
				}
			
				// AutoConfigUrl
				intStartPos = strData.IndexOf(strAutoConfigUrlStart);
				if (intStartPos != -1)
				{
					intStartPos += strAutoConfigUrlStart.Length;
					intEndPos = strData.IndexOf(')', intStartPos);
					if (intEndPos != -1)
					{
						strProxyAutoConfigUrl = strData.Substring(intStartPos, intEndPos - intStartPos);
						strProxyAutoConfigUrl = strProxyAutoConfigUrl.Trim(new char[] {' ', '"'});
					}
				}			
			}
			
			proxysetting.ProxyAddress = strHttpProxyServer;
			proxysetting.ProxyPort = intHttpProxyPort;
			proxysetting.ProxyAutoConfigUrl = strProxyAutoConfigUrl;							

			return proxysetting;
		}

		/// <summary>
		/// GetIEConnectionSettings
		/// </summary>
		/// <returns></returns>
		public ProxySetting GetIEConnectionSettings()
		{
			ProxySetting proxysetting = new ProxySetting();
			string strProxyAutoConfigUrl = null;
			string strProxyServer = null;
			int intProxyPort = 0;			
			RegistryKey keyMainSettings = null;													
			// If the key is missing, the result is PROXY_NONE with nothing else set.
			keyMainSettings = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings");

			if (keyMainSettings == null)
			{
				proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_NONE;
				return proxysetting;
			}

			// Proxy Autoconfig (PAC)
			strProxyAutoConfigUrl = keyMainSettings.GetValue("AutoConfigURL") as string;

			// Proxy Server
			string strProxy  = keyMainSettings.GetValue("ProxyServer") as string;			
			// A value containing '=' is a per-protocol list; for example
			// "http=proxy1:8080;ftp=proxy2:21" reduces to "proxy1:8080". If there is no http
			// entry, strProxy becomes null and no server is set.
			if (strProxy != null && strProxy.IndexOf('=') != -1)
			{
				// Per-protocol list: use the http entry
				string strHttpProxy = null;
				foreach (string strEntry in strProxy.Split(';'))
				{
					if (strEntry.Trim().ToLower().StartsWith("http="))
						strHttpProxy = strEntry.Trim().Substring(5);
				}
				strProxy = strHttpProxy;
			}
			if (strProxy != null)
			{								
				// Splits host and port at the first colon; a non-numeric port makes int.Parse
				// throw out of this method.
				int intPos = strProxy.IndexOf(':');
				if (intPos != -1)
				{
					strProxyServer = strProxy.Substring(0, intPos);
					intProxyPort = int.Parse(strProxy.Substring(intPos + 1));
				}
				else
				{
					strProxyServer = strProxy;
				}
			}			

			bool blnProxyEnabled = false;
			// The checks below run in order, and each later match overwrites the type, so
			// ProxyEnable (manual) wins over automatic detection, which wins over the PAC URL.
			if (strProxyAutoConfigUrl != null)
			{
				blnProxyEnabled = true;
				proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL;
			}

			/*
			 Binary DefaultConnectionSettings contains byte 8 which is a set of flags 
			 representing proxy server options. Bit 3 (value 8) indicates whether to 
			 automatically detect proxy settings.
			 */
			// Proxy WPAD
			RegistryKey keyConnections = null;			
			try
			{
				// A failure to open Connections is ignored and only skips the detection check.
				keyConnections = keyMainSettings.OpenSubKey("Connections", false);
			}
			catch
			{					
			}			
			if (keyConnections != null)
			{
				byte[] connectionsettings = (byte[])keyConnections.GetValue("DefaultConnectionSettings", null);				
				// The length test guards the index, so a short or missing value counts as
				// detection off.
				if (connectionsettings != null && connectionsettings.Length > 8 && (connectionsettings[8] & 0x8) != 0)
				{
					blnProxyEnabled = true;
					proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_AUTO_DISCOVERY;
				}
			}						

			// Proxy Enable
			if ((int)keyMainSettings.GetValue("ProxyEnable", 0) == 1)
			{
				blnProxyEnabled = true;
				proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_MANUAL;
			}

			// When none of the three sources is enabled, the type is forced to PROXY_NONE, but the
			// address, port and PAC URL are still copied below.
			if (!blnProxyEnabled)
			{
				proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_NONE;
			}

			proxysetting.ProxyAddress = strProxyServer ;
			proxysetting.ProxyPort = intProxyPort ;
			proxysetting.ProxyAutoConfigUrl = strProxyAutoConfigUrl;
			
			return proxysetting;
		}
		
		/// <summary>
		/// GetOperaConnectionSettings
		/// </summary>
		/// <returns></returns>
		public ProxySetting GetOperaConnectionSettings()
		{
			ProxySetting proxysetting = new ProxySetting();
			
			string strAutoProxyUrl = null;
			string strProxyServer = null;
			// Unlike the other readers, the port here defaults to -1, the no-port marker that
			// CreateProxy checks.
			int intProxyPort = -1;
			bool blnProxyEnabled = false;

			// The fallback path is used without checking that it exists; File.Exists below decides
			// whether anything is read.
			string strAppPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), 
				"Opera" + Path.DirectorySeparatorChar + "Opera" + Path.DirectorySeparatorChar + "Profile");

			if (!Directory.Exists(strAppPath))
			{
				strAppPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), 
					"Opera" + Path.DirectorySeparatorChar + "Opera" + Path.DirectorySeparatorChar + "Profile");
			}
			
			string strOpera6IniFile = Path.Combine(strAppPath, "opera6.ini");
			// If the file is absent, ProxyType keeps the value the new ProxySetting started with,
			// and the address, port and PAC URL stay unset.
			if (File.Exists(strOpera6IniFile))
			{
				StreamReader sr = new StreamReader(strOpera6IniFile);
				string strData = null;
				
				bool blnProxySectionFound = false;
				int intSubString = -1;
				// Lines are lowercased before matching. Parsing starts on the line after the one
				// containing "[proxy]", because the section flag is set after the parse step, and
				// stops at the first blank line after that.
				while ((strData = sr.ReadLine()) != null)
				{
					strData = strData.ToLower();
					if (blnProxySectionFound)
					{
						string[] keyvalue = GetKeyValue(strData);						
						if (keyvalue == null)
							continue;
						
						// When both the automatic-configuration flag and "use http" are 1,
						// whichever comes later in the section decides the type.
						if (keyvalue[0] != null && keyvalue[0].ToLower() == "use automatic proxy configuration" &&
							keyvalue[1] != null && keyvalue[1] == "1")
						{							
							blnProxyEnabled = true;
							proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_AUTO_CONFIG_URL;
						}

						if (keyvalue[0] != null && keyvalue[0].ToLower() == "automatic proxy configuration url")
						{
							strAutoProxyUrl = keyvalue[1];
						}

						if (keyvalue[0] != null && keyvalue[0].ToLower() == "use http" && keyvalue[1] != null && keyvalue[1] == "1")
						{
							blnProxyEnabled = true;
							proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_MANUAL;
						}

						if (keyvalue[0] != null && keyvalue[0].ToLower() == "http server" && keyvalue[1] != null)
						{
							intSubString = keyvalue[1].IndexOf(':');
							if (intSubString != -1)
							{
								strProxyServer = keyvalue[1].Substring(0, intSubString);
								// A port is parsed only when at least one character follows the
								// colon: "proxy1:8080" gives proxy1 and 8080, "proxy1:" keeps -1,
								// and a non-numeric port is ignored.
								if ((keyvalue[1].Length - 1) > intSubString)
								{
									try
									{
										intProxyPort = int.Parse(keyvalue[1].Substring(intSubString + 1));
									}
									catch
									{
									}
								}
							}
							else
							{
								strProxyServer = keyvalue[1];
							}
						}
						
						if (strData.Trim() == string.Empty)
							break;
					}

					if (strData.IndexOf("[proxy]") != -1)
					{
						blnProxySectionFound = true;
					}					
				}

				sr.Close();

				// PROXY_NONE is forced only when the file was read and no enabled flag was found.
				if (!blnProxyEnabled)
				{
					proxysetting.ProxyType = ProxySetting.ProxyTypes.PROXY_NONE;
				}
			}
			
			proxysetting.ProxyAddress = strProxyServer;
			proxysetting.ProxyPort = intProxyPort;
			proxysetting.ProxyAutoConfigUrl = strAutoProxyUrl;

			return proxysetting;
		}

		/// <summary>
		/// GetKeyValue
		/// </summary>
		/// <param name="strData"></param>
		/// <returns></returns>
		private string[] GetKeyValue(string strData)
		{
			// Splits a line at its first '=' into a trimmed key and value, so "http
			// server=proxy1:8080" gives ["http server", "proxy1:8080"]; a line without '=' gives
			// two nulls, "key=" gives a null value, and only a null line returns null.
			string[] keyvalue = new string[2];
			if (strData == null)
				return null;

			int intPos = strData.IndexOf('=');
			if (intPos != -1)
			{
				keyvalue[0] = strData.Substring(0, intPos).Trim();
				if ((strData.Length - 1) > intPos)
					keyvalue[1] = strData.Substring(intPos + 1).Trim();
			}

			return keyvalue;
		}

		/// <summary>
		/// Pairs a cached proxy with a validity flag that MarkProxy clears and MarkAllProxiesValid
		/// sets, which lets GetAppProxy skip proxies marked bad.
		/// </summary>
		private class ProxyHolder
		{
			public IWebProxy Proxy = null;
			public bool ProxyValid = true;
			public ProxyHolder()
			{
			}
			public ProxyHolder(IWebProxy proxy, bool blnValid)
			{
				Proxy = proxy;
				ProxyValid = blnValid;
			}
		}
	}	
}
