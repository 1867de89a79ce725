namespace VelteVel.ConnectionHelper
{
    using System;
    using System.Linq;

    /// <summary>
    /// ProxySetting class used to store the CorrectEnglish proxy settings.
    /// </summary>
    public class ProxySetting : System.ICloneable
    {
        public enum ProxyTypes
        {
            PROXY_NONE,
            PROXY_MANUAL,
            PROXY_AUTO_CONFIG_URL,
            PROXY_AUTO_DISCOVERY
        }

        /// <summary>
        /// Defaults to PROXY_NONE, so a setting from the default constructor means no proxy, with
        /// null strings and arrays and port 0.
        /// </summary>
        private ProxyTypes m_ProxyType = ProxyTypes.PROXY_NONE;
        private string m_strProxyAutoConfigUrl;
        private string m_strProxyAddress;
        private int m_intProxyPort;
        private byte[] m_byteProxyUsername;
        private byte[] m_byteProxyPassword;

        /// <summary>
        /// Gets or sets ProxyType.
        /// </summary>
        public ProxyTypes ProxyType
        {
            get
            {
                return m_ProxyType;
            }
            set
            {
                m_ProxyType = value;
            }
        }

        /// <summary>
        /// Gets or sets the Auto Config Url, which contains the the javascript PAC.
        /// </summary>
        public String ProxyAutoConfigUrl
        {
            get
            {
                return m_strProxyAutoConfigUrl;
            }
            set
            {
                m_strProxyAutoConfigUrl = value;
            }
        }

        /// <summary>
        /// Gets or sets the proxy address.
        /// </summary>
        public String ProxyAddress
        {
            get
            {
                return m_strProxyAddress;
            }
            set
            {
                m_strProxyAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets the proxy port.
        /// </summary>
        public int ProxyPort
        {
            get
            {
                return m_intProxyPort;
            }
            set
            {
                m_intProxyPort = value;
            }
        }

        /// <summary>
        /// Gets or sets the proxy username in UTF8 encoding in bytes.
        /// </summary>
        public byte[] ProxyUsername
        {
            get
            {
                return m_byteProxyUsername;
            }
            set
            {
                m_byteProxyUsername = value;
            }
        }

        /// <summary>
        /// Gets or sets the proxy password in UTF8 encoding in bytes.
        /// </summary>
        public byte[] ProxyPassword
        {
            get
            {
                return m_byteProxyPassword;
            }
            set
            {
                m_byteProxyPassword = value;
            }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ProxySetting()
        {
        }

        /// <summary>
        /// Create setting with the specified values.
        /// </summary>
        /// <param name="proxytype">Type of proxy configuration.</param>
        /// <param name="strProxyAutoConfigUrl">PAC url copy.</param>
        /// <param name="strProxyAddress">Proxy IP address.</param>
        /// <param name="intProxyPort">Proxy port.</param>
        /// <param name="byteProxyUsername">Username in UTF8 encoded byte string.</param>
        /// <param name="byteProxyPassword">Password in UTF8 encoded byte string.</param>
        public ProxySetting(ProxyTypes proxytype, String strProxyAutoConfigUrl, String strProxyAddress, int intProxyPort, byte[] byteProxyUsername, byte[] byteProxyPassword)
        {
            m_ProxyType = proxytype;
            m_strProxyAutoConfigUrl = strProxyAutoConfigUrl;
            m_strProxyAddress = strProxyAddress;
            m_intProxyPort = intProxyPort;
            m_byteProxyUsername = byteProxyUsername;
            m_byteProxyPassword = byteProxyPassword;
        }

        /// <summary>
        /// Clone the ProxySetting class.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The clone shares the same username and password arrays as this instance, so changing
            // their bytes in place shows up in both. Strings cannot change in place, so sharing
            // them has no such effect.
            ProxySetting clnSetting = new ProxySetting(m_ProxyType, m_strProxyAutoConfigUrl, m_strProxyAddress, m_intProxyPort, m_byteProxyUsername, m_byteProxyPassword);
            return clnSetting;
        }

        public static bool operator == (ProxySetting proxysetting1, ProxySetting proxysetting2)
        {
            // This check also covers two null arguments. It must run before the null test below so
            // that null == null stays true.
            if (Object.ReferenceEquals(proxysetting1, proxysetting2))
            {
                return true;
            }

            // Here exactly one side is null, since both-null and same-instance cases returned
            // above.
            if (Object.ReferenceEquals(proxysetting1, null) || Object.ReferenceEquals(proxysetting2, null))
            {
                return false;
            }

            // evaluate each setting
            return (proxysetting1.ProxyType == proxysetting2.ProxyType &&
                proxysetting1.ProxyAutoConfigUrl == proxysetting2.ProxyAutoConfigUrl &&
                proxysetting1.ProxyAddress == proxysetting2.ProxyAddress &&
                proxysetting1.ProxyPort == proxysetting2.ProxyPort &&
                BytesEqual(proxysetting1.ProxyUsername, proxysetting2.ProxyUsername) &&
                BytesEqual(proxysetting1.ProxyPassword, proxysetting2.ProxyPassword));
        }

        private static bool BytesEqual(byte[] a, byte[] b)
        {
            // Arrays compare by content, so {1,2} equals a separate {1,2}. The reference test
            // settles both-null and same-array cases, and a null array never equals an empty one
            // (null vs new byte[0] is false).
            return a == b || (a != null && b != null && a.SequenceEqual(b));
        }

        public static bool operator != (ProxySetting proxysetting1, ProxySetting proxysetting2)
        {
            // Defined through == so the two operators always give opposite results.
            return !(proxysetting1 == proxysetting2);
        }

        public override bool Equals(object obj)
        {
            // An object that is not a ProxySetting becomes null through the cast, so it never
            // equals this non-null instance.
            return (this == (obj as ProxySetting));
        }
    }
}
