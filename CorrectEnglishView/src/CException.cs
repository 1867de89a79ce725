/*
 * Application exception that carries advice text for the user and a severity level, both fixed at
 * construction, plus error-report details (a send flag, a report file path and a numeric ID) that
 * callers set afterwards through the settable properties.
 */
using System;

namespace VelteVel
{
	/// <summary>
	/// Summary description for CException.
	/// </summary>
	public class CException : Exception
	{
		public enum SeverityLevel{Error, Fatal}
		private string m_strAdvice;
		private SeverityLevel m_Severity;
		private bool m_blnSendReport = false;
		private string m_strErrorReportFile;
		private int m_intErrorID = 0;

		public CException()
		{
			
		}
		/// <summary>
		/// Sets only advice and severity; Message stays the Exception default and there is no inner
		/// exception.
		/// </summary>
		public CException(string strAdvice, SeverityLevel severity)
		{
			m_strAdvice = strAdvice;
			m_Severity = severity;
		}

		public CException(string message, Exception innerException, string strAdvice, 
					SeverityLevel severity) : base(message, innerException)
		{
			m_strAdvice = strAdvice;
			m_Severity = severity;
		}

		public string Advice{get{return m_strAdvice;}}
		public SeverityLevel Severity{get{return m_Severity;}}
		
		// Properties for sending error report
		public bool SendReport{get{return m_blnSendReport;}
			set{m_blnSendReport = value;}}
		/// <summary>
		/// Error report file
		/// </summary>
		public string ErrorReportFile{get{return m_strErrorReportFile;}
			set{m_strErrorReportFile = value;}}
		public int ErrorID{get{return m_intErrorID;}set{m_intErrorID = value;}}
	}
}
