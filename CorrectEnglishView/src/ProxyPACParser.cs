using System;
using System.IO;
using System.Reflection;
using Microsoft.Vsa;
using Microsoft.JScript.Vsa;

namespace VelteVel
{
	/// <summary>
	/// Runs a PAC file through the JScript engine to find proxies.
	/// </summary>
	public class ProxyPACParser
	{
		/// <summary>
		/// Indicate whether FindProxyForURL has been compiled.
		/// </summary>
		private bool m_blnSourceBuilt = false;

		/// <summary>
		/// Indicate whether FindProxyForURL is active.
		/// </summary>
		private bool m_blnSourceRunning = false;

		/// <summary>
		/// JScript engine that will run this code.
		/// </summary>
		private IVsaEngine m_Engine = null;

		/// <summary>
		/// Source code for FindProxyForURL function.
		/// </summary>
		private string m_strProxyEnvSource = String.Empty;

		public ProxyPACParser()
		{}

		/// <summary>
		/// Create a new PACParser engine, injecting "proxypac.js" into the given
		/// raw PAC file.
		/// </summary>
		/// <param name="strProxyPAC"></param>
		public void Initialize(string strProxyPAC)
		{
			if (m_blnSourceBuilt || m_blnSourceRunning)
				return;

			Assembly asmExec = Assembly.GetExecutingAssembly();

			StreamReader reader = new StreamReader(asmExec.GetManifestResourceStream("VelteVel.Views.ConnectionHelper.proxypac.js"));
			m_strProxyEnvSource = reader.ReadToEnd();
			reader.Close();
			
			string strCode = m_strProxyEnvSource + strProxyPAC;

            m_Engine = new VsaEngine(false);
			
			m_Engine.RootMoniker = @"torsaren://correctenglish/jscript/0";
			m_Engine.Site = new JSProxyPACSite();
			m_Engine.InitNew();

			IVsaReferenceItem item = m_Engine.Items.CreateItem("System Reference", VsaItemType.Reference, VsaItemFlag.None) as IVsaReferenceItem;
			item.AssemblyName = "System.dll";

			IVsaCodeItem item2 = m_Engine.Items.CreateItem("Source", VsaItemType.Code, VsaItemFlag.None) as IVsaCodeItem;
			item2.SourceText = strCode;
			m_Engine.RootNamespace = @"CEProxyPac";

			if (m_Engine.Compile())
			{
				m_blnSourceBuilt = true;
				m_Engine.Run();
				m_blnSourceRunning = true;
			}
		}

		/// <summary>
		/// Call function FindProxyForURL and check
		/// if any return values start with "PROXY". If it does, the 
		/// remaining portion of the string is a host. Else, the
		/// value is dropped.
		/// </summary>
		/// <param name="strURL">Url to be checked.</param>
		/// <param name="strHost">Host of the url.</param>
		/// <returns></returns>
		public string[] GetProxy(string strURL, string strHost)
		{
			if (!m_blnSourceRunning)
				throw new ApplicationException("ProxyPAC engine not initialized");

			string ret = null;
			string[] proxyMatches = null;
			
			foreach (Type t in m_Engine.Assembly.GetTypes()) 
			{
				MethodInfo meth = t.GetMethod("FindProxyForURL");

				if (meth != null) 
				{
                	ret = meth.Invoke(null, new Object[] {null, m_Engine, null, strURL, strHost}) as string;
					break;
				}
			}

			if (ret != null)
			{
				string[] proxyLists = ret.Split(';');
				int intProxyListCnt = 0;
				int intPos = -1;
				
				//validate list
				for (int i=0;i<proxyLists.Length;i++)
				{
					string proxyInfo = proxyLists[i];
					
					intPos = proxyInfo.IndexOf("PROXY");
					if (intPos != -1)
					{
						proxyLists[i] = proxyInfo.Substring(intPos+5).Trim();
						intProxyListCnt++;
					}
					else
					{
						proxyLists[i] = null;
					}
				}
			
				proxyMatches = new string[intProxyListCnt];
				intPos = 0;
				for (int i=0;i<proxyLists.Length;i++)
				{
					if (proxyLists[i] != null)
					{
						proxyMatches[intPos++] = proxyLists[i];
					}
				}
			}

			return proxyMatches;
		}

		/// <summary>
		/// Free up resources hosing the engine.
		/// </summary>
		public void Close()
		{
			this.m_Engine.Close();
		}
	}
}
