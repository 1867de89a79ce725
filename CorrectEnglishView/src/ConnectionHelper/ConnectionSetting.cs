/*
 * Holds a connection's proxy setting and timeout, with value equality and cloning. The copying
 * constructor copies each proxy field into a new ProxySetting, and Clone uses ProxySetting.Clone,
 * so neither shares the source's ProxySetting reference. Equality compares the ProxySetting with
 * that type's == operator and the timeouts as integers.
 */
namespace VelteVel.ConnectionHelper 
{
	using System;
	
	public class ConnectionSetting : ICloneable
	{
		public ProxySetting ProxySetting
		{
			get 
			{
				return m_ProxySetting;
			}
			set 
			{
				m_ProxySetting = value;
			}
		}

		public int ConnectionTimeout
		{
			get
			{
				return m_intConnectionTimeout;
			}
			set
			{
				m_intConnectionTimeout = value;
			}
		}
		public ConnectionSetting()
		{			
		}

		/// <summary>
		/// Copies the fields one by one instead of keeping the caller's reference; a null argument
		/// leaves ProxySetting null.
		/// </summary>
		public ConnectionSetting(ProxySetting proxysetting, int intConnectionTimeout)
		{
			if (proxysetting != null)
			{
				m_ProxySetting = new ProxySetting();
				m_ProxySetting.ProxyType = proxysetting.ProxyType;
				m_ProxySetting.ProxyAddress = proxysetting.ProxyAddress;
				m_ProxySetting.ProxyPort = proxysetting.ProxyPort;
				m_ProxySetting.ProxyAutoConfigUrl = proxysetting.ProxyAutoConfigUrl;
				m_ProxySetting.ProxyUsername = proxysetting.ProxyUsername;
				m_ProxySetting.ProxyPassword = proxysetting.ProxyPassword;
			}
			
			m_intConnectionTimeout = intConnectionTimeout;
		}

		#region Operator Overloading
		public static bool operator ==(ConnectionSetting consetting1, ConnectionSetting consetting2)
		{			
			if (Object.ReferenceEquals(consetting1, consetting2))
				return true;
			
			if (Object.ReferenceEquals(consetting1, null) || Object.ReferenceEquals(consetting2, null))
				return false;

			// The result depends on how ProxySetting defines ==, since that type's operator is
			// used here.
			return consetting1.ProxySetting == consetting2.ProxySetting &&
				consetting1.ConnectionTimeout == consetting2.ConnectionTimeout;			
		}

		public static bool operator !=(ConnectionSetting consetting1, ConnectionSetting consetting2)
		{
			return !(consetting1 == consetting2);
		}
		#endregion
			
		public override bool Equals(Object obj)
		{
			// An argument that is not a ConnectionSetting becomes null and compares unequal,
			// because this instance is never null.
			return this == obj as ConnectionSetting;
		}				

		#region ICloneable Members

		public object Clone()
		{
			ConnectionSetting consetting = new ConnectionSetting();
			if (m_ProxySetting != null)
			{
				// Uses ProxySetting.Clone instead of sharing the reference; a null setting stays
				// null in the copy.
				consetting.ProxySetting = m_ProxySetting.Clone() as ProxySetting;
			}
			consetting.ConnectionTimeout = m_intConnectionTimeout;

			return consetting;
		}
		#endregion

		private ProxySetting m_ProxySetting = null;
		/// <summary>
		/// Default when built without arguments; the copying constructor overwrites it with its
		/// argument.
		/// </summary>
		private int m_intConnectionTimeout = 300;

	}
}
