using System;
using System.IO;
using System.Net;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace VelteVel.Services
{
	/// <summary>
	/// Client of the essay-scoring service (document/literal SOAP). The answer is buffered on its
	/// way in, so that an answer that cannot be read is saved under ResultStoragePath for the error
	/// report, like the grammar and word-choice answers.
	/// </summary>
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="IntellimetricSoapBinding", Namespace="urn:Intellimetric-Essay")]
	public class EssayService : System.Web.Services.Protocols.SoapHttpClientProtocol, IWebService
	{
		#region Members
		private const string SERVICE_NAME = "Essay";
		private string m_strResultStoragePath;
		private byte[] m_bytResponse;
		#endregion

		/// <summary>
		/// Points at the essay service; the console sets the address it uses.
		/// </summary>
		public EssayService()
		{
			this.Url = "http://service.example/iws/services/Intellimetric";
		}

		/// <summary>
		/// Folder where an unreadable answer is saved as essy&lt;stamp&gt;.rsl.
		/// </summary>
		public string ResultStoragePath
		{
			get { return m_strResultStoragePath; }
			set { m_strResultStoragePath = value; }
		}

		/// <summary>
		/// Scores the essay. A WebException passes unchanged; everything else arrives as a
		/// ServiceException.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:Intellimetric-Essay", ResponseNamespace="urn:Intellimetric-Essay", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("gradeEssayReturn")]
		public Result gradeEssay(Request req)
		{
			m_bytResponse = null;
			try
			{
				return (Result)this.Invoke("gradeEssay", new object[] {req})[0];
			}
			catch (WebException ex)
			{
				throw ex;
			}
			catch (SoapException ex)
			{
				throw new ServiceException("Soap exception", ex, "Server Error", CException.SeverityLevel.Error, SERVICE_NAME);
			}
			catch (InvalidOperationException ex)
			{
				// The answer arrived but could not be read: keep it for the error report.
				if (m_bytResponse == null)
				{
					throw new ServiceException("Unhandled exception", ex, "Error retrieving results", CException.SeverityLevel.Fatal, SERVICE_NAME);
				}
				string strDataID = Views.Utility.GetTimeStamp();
				string strReportFile = Path.Combine(m_strResultStoragePath, "essy" + strDataID + ".rsl");
				try
				{
					File.WriteAllBytes(strReportFile, m_bytResponse);
				}
				catch {}
				ServiceException ce = new ServiceException(string.Format("Error procesing data. Data ID:{0}\n", strDataID), ex,
					"Error procesing data. Please try again.", CException.SeverityLevel.Fatal, SERVICE_NAME);
				ce.SendReport = true;
				ce.ErrorReportFile = strReportFile;
				ce.ErrorID = Views.ErrorID.ESSAY_PROCESSING_ERROR;
				throw ce;
			}
			catch (Exception ex)
			{
				throw new ServiceException("Unhandled exception", ex, "Error retrieving results", CException.SeverityLevel.Fatal, SERVICE_NAME);
			}
		}

		/// <summary>
		/// Reads the whole answer into memory before the SOAP layer parses it.
		/// </summary>
		protected override WebResponse GetWebResponse(WebRequest request)
		{
			WebResponse response = base.GetWebResponse(request);
			MemoryStream ms = new MemoryStream();
			response.GetResponseStream().CopyTo(ms);
			response.Close();
			m_bytResponse = ms.ToArray();
			ms.Position = 0;
			DummyWebResponse newResponse = new DummyWebResponse(ms.Length, response.ContentType, response.Headers, response.ResponseUri);
			newResponse.Stream = ms;
			return newResponse;
		}

		#region IWebService Members
		IWebProxy IWebService.Proxy
		{
			get { return base.Proxy; }
			set { base.Proxy = value; }
		}

		string IWebService.Url
		{
			get { return base.Url; }
		}

		int IWebService.Timeout
		{
			get { return base.Timeout; }
			set { base.Timeout = value; }
		}
		#endregion
	}

	/// <summary>
	/// What is sent to be scored.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:Intellimetric-Essay")]
	public class Request
	{
		/// <remarks/>
		public string method;
		/// <remarks/>
		public string key;
		/// <remarks/>
		public string studentID;
		/// <remarks/>
		public string promptCode;
		/// <remarks/>
		public string essayText;
	}

	/// <summary>
	/// The scores: the overall score, the dimension scores indexed as in
	/// EssayScoreDimensionConstants, and the processing time in milliseconds.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:Intellimetric-Essay")]
	public class Result
	{
		/// <remarks/>
		public double holisticScore;
		/// <remarks/>
		public double[] dimensionalScores;
		/// <remarks/>
		public float processTime;
	}
}
