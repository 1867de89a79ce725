/*
 * Wraps a generated word-choice web service client so callers get forwarded connection settings, a
 * re-raised progress event and parsed feedback. The constructor subscribes to the inner client's
 * ReceivingResult event, and the handler re-raises it with this wrapper as sender.
 * getWordChoiceFeedback sends the text, then passes the returned XML and the same text to a result
 * processor. It returns the processed list together with the processor's merged feedback. If
 * processing fails, the raw XML is saved under ResultStoragePath and a fatal, reportable
 * ServiceException pointing at that file is thrown instead.
 */
namespace VelteVel.Services
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Text;
	using System.IO;
	using System.Net;
	using System.Web.Services;
	using System.Web.Services.Protocols;
	using System.Xml.Serialization;
	using System.Diagnostics;

	/// <summary>
	/// Wraps the auto-generated web service to allow session management.
	/// </summary>
	public class WordChoiceService : IWebService
	{
		#region Members
		/// <summary>
		/// Error display mode of the word-choice feedback.
		/// </summary>
		public const int MODE_ID = 2;
        private const string SERVICE_NAME = "WordChoice";
		private string m_strResultStoragePath;
		/// <summary>
		/// The wrapped client; Proxy, Url, Timeout and Abort all act on this one instance.
		/// </summary>
		private WordChoiceServiceImpl m_ServiceCore = new WordChoiceServiceImpl();
		#endregion
		#region Constructors
		public WordChoiceService()
		{
			this.m_ServiceCore.ReceivingResult+= new EventHandler(m_ServiceCore_ReceivingResult);
		}

		#endregion
		#region Attribute & Interface

		public System.Net.IWebProxy Proxy
		{
			get {return m_ServiceCore.Proxy;}
			set {m_ServiceCore.Proxy = value;}
		}
		public string Url
		{
			get{return m_ServiceCore.Url;}
			set{m_ServiceCore.Url = value;}
		}

		public int Timeout
		{
			get {return m_ServiceCore.Timeout;}
			set {m_ServiceCore.Timeout = value;}
		}

        public void Abort()
        {
            m_ServiceCore.Abort();
        }

		public string ResultStoragePath
		{
			get { return m_strResultStoragePath; }
			set { m_strResultStoragePath = value; }
		}
		#endregion

		#region Event Handlers
		private void m_ServiceCore_ReceivingResult(object sender, EventArgs e)
		{
			// Raising is skipped when nothing is subscribed, which avoids calling a null delegate.
			if(this.ReceivingResult != null)
				this.ReceivingResult(this, e);
		}
		#endregion

		#region service call
		/// <summary>
		/// The array has two slots: [0] holds what Process produced for the XML and text, and [1]
		/// holds the processor's MergedFeedbacks, which is read only after Process succeeds. Errors
		/// from the service call itself are not caught here and reach the caller unchanged.
		/// </summary>
		public IList[] getWordChoiceFeedback(string fileText)
		{
            IList[] ilstFeedback = new IList[2];

			String strResultXml = this.m_ServiceCore.getXml(fileText);

			Views.WordChoiceResultProcessor objResultProcessor = new Views.WordChoiceResultProcessor();

			try
			{
                ilstFeedback[0] = objResultProcessor.Process(strResultXml, fileText);
			}
			catch (Exception e)
			{
                string strTimeStamp, strErrorReportFile;
                strTimeStamp = Views.Utility.GetTimeStamp();
                #region save error file for error report use
                // The time stamp both names the saved file and appears in the exception message as
                // the data ID, which ties the report to the file. ResultStoragePath must be set
                // before any failure, because this path is built outside the inner try.
                strErrorReportFile = Path.Combine(this.m_strResultStoragePath, "wdch" + strTimeStamp + ".rsl");
                // A failure to save the XML is ignored so the ServiceException below is still
                // thrown, though ErrorReportFile then names a file that may not exist.
                try
                {
                    StreamWriter swriter = new StreamWriter(strErrorReportFile);

                    swriter.Write(strResultXml);
                    swriter.Flush();
                    swriter.Close();
                }
                catch
                {
                }

                StringBuilder sbdDetailMessage = new StringBuilder();
                sbdDetailMessage.AppendFormat("Error procesing data. Data ID:{0}\n", strTimeStamp);
                #endregion

                ServiceException exService = new ServiceException(sbdDetailMessage.ToString(), e,
                                           "Error procesing data. Please try again.",
                                           CException.SeverityLevel.Fatal,
                                           SERVICE_NAME);
                exService.SendReport = true;
                exService.ErrorReportFile = strErrorReportFile;
                exService.ErrorID = 2;
                throw exService;

			}

			ilstFeedback[1] = (objResultProcessor.MergedFeedbacks);
            
            return ilstFeedback;
		}

		#endregion	

		public event EventHandler ReceivingResult;
	}
}
