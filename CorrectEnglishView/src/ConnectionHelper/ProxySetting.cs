using System;
using System.Linq;

namespace VelteVel.ConnectionHelper
{
	/// <summary>
	/// Defines acceptable types for proxy data.
	/// </summary>
	public class ProxySetting : ICloneable
	{
		/// <summary>
		/// Defines all available types of connection methods.
		/// </summary>
		public enum ProxyTypes
		{
			PROXY_NONE,
			PROXY_MANUAL,
			PROXY_AUTO_CONFIG_URL,
			PROXY_AUTO_DISCOVERY
		};

		private ProxyTypes m_ProxyType = ProxyTypes.PROXY_NONE;
		private string m_strProxyAutoConfigUrl;
		private string m_strProxyAddress;
		private int m_intProxyPort;
		private byte[] m_byteProxyUsername;
		private byte[] m_byteProxyPassword;

		/// <summary>
		/// Get/sets the current proxy type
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
		/// Get/sets the proxy auto-config url
		/// </summary>
		public string ProxyAutoConfigUrl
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
		/// Get/sets the ProxyAddress value.
		/// </summary>
		public string ProxyAddress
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
		/// Get/sets the ProxyPort value.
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
		/// Get/sets the ProxyUsername value.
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
		/// Get/sets the ProxyPassword value.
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
		/// Initializes an empty ProxySetting
		/// </summary>
		public ProxySetting()
		{
		}

		/// <summary>
		/// Initializes a ProxySetting with the specified settings
		/// </summary>
		/// <param name="proxytype">Specified proxy setting</param>
		/// <param name="strProxyAutoConfigUrl">Specified proxy url</param>
		/// <param name="strProxyAddress">Specified proxy IP address</param>
		/// <param name="intProxyPort">Specified proxy port</param>
		/// <param name="byteProxyUsername">Specified encrypted username</param>
		/// <param name="byteProxyPassword">Specified encrypted password</param>
		public ProxySetting(ProxyTypes proxytype, 
			string strProxyAutoConfigUrl, 
			string strProxyAddress,
			int intProxyPort, 
			byte[] byteProxyUsername,
			byte[] byteProxyPassword)
		{
			m_ProxyType = proxytype;
			m_strProxyAutoConfigUrl = strProxyAutoConfigUrl;
			m_strProxyAddress = strProxyAddress;
			m_intProxyPort = intProxyPort;
			m_byteProxyUsername = byteProxyUsername;
			m_byteProxyPassword = byteProxyPassword;
		}

		/// <summary>
		/// Creates a copy of this object
		/// </summary>
		/// <returns>The copied ProxySetting object</returns>
		public object Clone()
		{
			return new ProxySetting (
				m_ProxyType,
				m_strProxyAutoConfigUrl, 
				m_strProxyAddress, 
				m_intProxyPort,
				m_byteProxyUsername,
				m_byteProxyPassword);
		}

		/// <summary>
		/// Checks to see if two ProxySettings have the same type
		/// and value (though not necessarily at the same memory location)
		/// </summary>
		/// <param name="proxysetting1">First ProxySetting object to compare</param>
		/// <param name="proxysetting2">Second ProxySetting object to compare</param>
		/// <returns>true if types and value are the same, false otherwise</returns>
		public static bool operator==(ProxySetting proxysetting1, ProxySetting proxysetting2)
		{
			// If both are null, or both point to the same object, or are the same value, return true
			if (object.ReferenceEquals(proxysetting1, proxysetting2)) 
				return true;

			// If either is a null reference, they are not equal (assuming other test failed)
			if (object.ReferenceEquals(proxysetting1, null) 
				|| object.ReferenceEquals(proxysetting2, null))
				return false;
			
			return
				(
				proxysetting1.ProxyType == proxysetting2.ProxyType
				&& proxysetting1.ProxyAutoConfigUrl == proxysetting2.ProxyAutoConfigUrl
				&& proxysetting1.ProxyAddress == proxysetting2.ProxyAddress
				&& proxysetting1.ProxyPort == proxysetting2.ProxyPort
				&& BytesEqual(proxysetting1.ProxyUsername, proxysetting2.ProxyUsername)
				&& BytesEqual(proxysetting1.ProxyPassword, proxysetting2.ProxyPassword)
				);
		}

		/// <summary>
		/// Checks to see if two ProxySettings having differing types or values
		/// </summary>
		/// <param name="proxysetting1">First ProxySetting object to compare</param>
		/// <param name="proxysetting2">Second ProxySetting object to compare</param>
		/// <returns>false if types and value are the same, true otherwise</returns>
		public static bool operator !=(ProxySetting proxysetting1, ProxySetting proxysetting2)
		{
			// If both are the same value, or are the same type, return false
			if (proxysetting1 == proxysetting2) 
				return false;
			else return true;
		}

		/// <summary>
		/// Compare this object to another
		/// </summary>
		/// <param name="obj">Object to compare</param>
		/// <returns>true if this object is equal to the other</returns>
		public override bool Equals(object obj)
		{
			return this == obj as ProxySetting;
		}

		private static bool BytesEqual(byte[] a, byte[] b)
		{
			return a == b || (a != null && b != null && a.SequenceEqual(b));
		}
	}
}
