namespace VelteVel
{
    using System;
    using System.IO;
    using System.Reflection;

    using Microsoft.Vsa;
    using Microsoft.JScript.Vsa;

    /// <summary>
    /// ProxyPACParser class used to navigate the Auto Config URL javascript code.
    /// </summary>
    public class ProxyPACParser
    {
        private bool m_blnSourceBuilt = false;
        private bool m_blnSourceRunning = false;
        private IVsaEngine m_Engine = null;
        private string m_strProxyEnvSource = String.Empty;

        public ProxyPACParser()
        {
        }

        public void Initialize(string strProxyPAC)
        {
            // Runs at most once after a successful compile. Later calls are ignored even with a
            // different PAC, while a failed compile leaves both flags false so a later call tries
            // again.
            if (m_blnSourceBuilt == true || m_blnSourceRunning == true)
            {
                return;
            }

            // parse default proxypac source
            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            // The resource name must match the embedded file's path. If it does not, the stream is
            // null and the StreamReader constructor throws.
            StreamReader file = new StreamReader(thisExe.GetManifestResourceStream("VelteVel.Views.ConnectionHelper.proxypac.js"));
            m_strProxyEnvSource = file.ReadToEnd();
            file.Close();

            // create source
            // We only merge the default proxypac.js found in the executing assembly and the actual PAC being
            // passed on.
            string strSource = m_strProxyEnvSource + strProxyPAC;

            // create and initialize
            // The Microsoft.JScript.dll must be accessible by this assembly
            // you can either place the JScript assembly in the application (startup) directory or
            // put the dll in the GAC.
            m_Engine = new VsaEngine(false);
            m_Engine.RootMoniker = "torsaren://correctenglish/jscript/0";
            m_Engine.Site = new JSProxyPACSite();
            m_Engine.InitNew();

            // add reference to System assembly
            IVsaReferenceItem refItem = (IVsaReferenceItem)m_Engine.Items.CreateItem("System Reference", VsaItemType.Reference, VsaItemFlag.None);
            refItem.AssemblyName = "System.dll";

            // add source
            IVsaCodeItem codeItem = (IVsaCodeItem)m_Engine.Items.CreateItem("Source", VsaItemType.Code, VsaItemFlag.None);
            codeItem.SourceText = strSource;
            m_Engine.RootNamespace = "CEProxyPac";

            // compile
            m_blnSourceBuilt = m_Engine.Compile();

            // run
            if (m_blnSourceBuilt == true)
            {
                // Run only after a successful compile, because GetProxy relies on
                // m_blnSourceRunning being set here.
                m_Engine.Run();
                m_blnSourceRunning = true;
            }
        }

        public string[] GetProxy(string strURL, string strHost)
        {
            if (m_blnSourceRunning == false)
            {
                // Thrown when Initialize was never called or its compile failed.
                throw new ApplicationException("ProxyPAC engine not initialized");
            }

            // navigate the types to find our function
            Type[] refTypes = m_Engine.Assembly.GetTypes();
            string strProxy = null;
            string[] strProxies = null;
            foreach (Type type in refTypes)
            {
                // find the FindProxyForURL method
                MethodInfo refMethod = type.GetMethod("FindProxyForURL");
                // The first compiled type with a public FindProxyForURL wins. A result that is not
                // a string leaves strProxy null.
                if (refMethod != null)
                {
                    // execute method - static
                    strProxy = refMethod.Invoke(null, new object[] { null, m_Engine, null, strURL, strHost }) as String;
                    break;
                }
            }

            // With no such method or a null result, the method returns null, not an empty array.
            if (strProxy != null)
            {
                // parse return proxy
                string[] strTokens = strProxy.Split(';');
                int count = 0;
                int pos = -1;
                for (int i = 0; i < strTokens.Length; i++)
                {
                    String token = strTokens[i];
                    // The match is case-sensitive. Entries without "PROXY" (such as DIRECT) are
                    // dropped. For example, "PROXY a:80; DIRECT; PROXY b:8080" yields ["a:80",
                    // "b:8080"].
                    pos = token.IndexOf("PROXY");
                    if (pos != -1)
                    {
                        strTokens[i] = token.Substring(pos + "PROXY".Length).Trim();
                        count++;
                    }
                    else
                    {
                        strTokens[i] = null;
                    }
                }

                // create the proxy array.
                // The null values (not proxies) will not be added
                pos = 0;
                // Sized to the exact number of proxy entries, with the PAC's order kept.
                strProxies = new String[count];
                for (int i = 0; i < strTokens.Length; i++)
                {
                    if (strTokens[i] != null)
                    {
                        strProxies[pos++] = strTokens[i];
                    }
                }
            }
            return strProxies;
        }

        public void Close()
        {
            m_Engine.Close();
        }
    }
}
