using System;
using System.Collections;

namespace VelteVel.Views
{
	/// <summary>
	/// Collects the errors of one stage (start-up, or one run of the services) for ErrorDisplay.
	/// Errors may be added from worker threads. Every addition raises ExceptionAdded; a Fatal one
	/// also raises SevereException.
	/// </summary>
	public class ExceptionHandler
	{
		#region Nested types
		/// <summary>
		/// How bad an error is; the values match CException.SeverityLevel.
		/// </summary>
		public enum SeverityLevel
		{
			Error,
			Fatal
		}

		/// <summary>
		/// One collected error: what failed, what the user can do, and the exception behind it
		/// (may be null).
		/// </summary>
		public class ExceptionHolder
		{
			private string m_strMessage;
			private string m_strAdvice;
			private Exception m_Exception;

			/// <summary>
			/// Holds one error.
			/// </summary>
			public ExceptionHolder(string strMessage, string strAdvice, Exception ex)
			{
				m_strMessage = strMessage;
				m_strAdvice = strAdvice;
				m_Exception = ex;
			}

			/// <summary>
			/// What failed.
			/// </summary>
			public string Message
			{
				get { return m_strMessage; }
			}

			/// <summary>
			/// What the user can do about it.
			/// </summary>
			public string Advice
			{
				get { return m_strAdvice; }
			}

			/// <summary>
			/// The exception behind the error, or null.
			/// </summary>
			public Exception Exception
			{
				get { return m_Exception; }
			}
		}

		/// <summary>
		/// Handler of SevereException.
		/// </summary>
		public delegate void SevereExceptionHandler(ExceptionHandler sender, string strMessage, string strAdvice, Exception ex);
		#endregion

		#region Members
		private ArrayList m_lstExceptions = new ArrayList();
		#endregion

		#region Events
		/// <summary>
		/// Raised after every AddException, on the thread that added the error.
		/// </summary>
		public event EventHandler ExceptionAdded;

		/// <summary>
		/// Raised after an error of severity Fatal is added.
		/// </summary>
		public event SevereExceptionHandler SevereException;
		#endregion

		#region Methods
		/// <summary>
		/// Adds an error to the collection.
		/// </summary>
		public void AddException(string strMessage, string strAdvice, Exception ex, SeverityLevel severity)
		{
			lock (m_lstExceptions.SyncRoot)
			{
				m_lstExceptions.Add(new ExceptionHolder(strMessage, strAdvice, ex));
			}
			if (ExceptionAdded != null)
			{
				ExceptionAdded(this, EventArgs.Empty);
			}
			if (severity == SeverityLevel.Fatal && SevereException != null)
			{
				SevereException(this, strMessage, strAdvice, ex);
			}
		}

		/// <summary>
		/// Forgets every collected error.
		/// </summary>
		public void ClearExceptions()
		{
			lock (m_lstExceptions.SyncRoot)
			{
				m_lstExceptions.Clear();
			}
		}

		/// <summary>
		/// A copy of the collected errors (ExceptionHolder items), oldest first.
		/// </summary>
		public IList GetExceptions()
		{
			lock (m_lstExceptions.SyncRoot)
			{
				return new ArrayList(m_lstExceptions);
			}
		}
		#endregion
	}
}
