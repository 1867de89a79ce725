/*
 * CException that also records which remote service failed, as a settable name that defaults to an
 * empty string.
 */
using System;
using System.Runtime.InteropServices;

namespace VelteVel.Services
{
	/// <summary>
	/// Summary description for ServiceException.
	/// </summary>
	[ComVisible(false)]
	public class ServiceException : CException
	{
		private string m_strServiceName=String.Empty;

		/// <summary>
		/// Leaves Severity at Error, the first enum value, and the service name empty.
		/// </summary>
		public ServiceException(){}

		public ServiceException(string message, Exception innerException, string strAdvice, 
					CException.SeverityLevel severity, string strServiceName) : 
				 base(message, innerException, strAdvice, severity)
		{
			m_strServiceName=strServiceName;
		}

		public string ServiceName
		{
			get
			{
				return m_strServiceName;
			}
			set
			{
				m_strServiceName=value;
			}
		}
	}
}
