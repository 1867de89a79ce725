/*
 * SOAP client for a remote spelling and grammar service in which the real result is built inside
 * GetWebResponse rather than by SOAP deserialization. getGrammar stores the essay length, then
 * Invoke triggers GetWebResponse, which buffers the whole reply, unpacks gzip, parses it with
 * GrammarXMLProcessor into m_Result and hands the SOAP layer a blank placeholder result taken from
 * an embedded resource; getGrammar then returns m_Result. If parsing fails, the raw reply is saved
 * under ResultStoragePath and a Fatal ServiceException marked for error reporting is thrown.
 * m_intTextLength and m_Result are per-instance state shared between those methods.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.IO;
using System.Net;
using System.Reflection;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Core;

using VelteVel.Views;

namespace VelteVel.Services
{
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GetGrammarSoapBinding", Namespace="http://service.essayscoring.example/iws/services/Grammar")]
	[System.Xml.Serialization.SoapIncludeAttribute(typeof(GrammarFeedback))]
    public class SpellGrammarService : System.Web.Services.Protocols.SoapHttpClientProtocol, IWebService
	{
		/// <summary>
		/// Service name recorded on every ServiceException raised here.
		/// </summary>
		private const string SERVICE_NAME = "Grammar";
		/// <summary>
		/// Error display mode of the grammar feedback.
		/// </summary>
		public const int MODE_ID = 1;
		public event EventHandler ReceivingResult;

		/// <summary>
		/// Essay length from the latest request, read by GetWebResponse to configure the parser.
		/// </summary>
		private int m_intTextLength = 0;
		/// <summary>
		/// Parsed result written by GetWebResponse and returned by getGrammar.
		/// </summary>
		private GrammarResult m_Result;
		/// <summary>
		/// Folder for saved raw replies; it needs to be set before a parse failure, since
		/// Path.Combine throws on a null path.
		/// </summary>
		private string m_strResultStoragePath;
		
		public SpellGrammarService()
		{
			this.Url = "https://service.essayscoring.example/iws/services/Grammar";
		}

		public string ResultStoragePath
		{
			get{return m_strResultStoragePath;}
			set{m_strResultStoragePath = value;}
		}
		
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://server.iws.torsaren.com", ResponseNamespace="http://service.essayscoring.example/iws/services/Grammar")]
        [return: System.Xml.Serialization.SoapElementAttribute("getGrammarReturn")]
		public GrammarResult getGrammar(GrammarRequest req) 
		{
			// Must run before Invoke because GetWebResponse reads it; a request with null
			// essayText throws NullReferenceException here, outside the wrapping below.
			m_intTextLength = req.essayText.Length;

			try
			{
				// Invoke's own return value is discarded because it only holds the deserialized
				// placeholder; the parsed result arrives through m_Result.
				this.Invoke("getGrammar", new object[] {req});
			}
			catch (WebException ex)
			{
				throw ex;
			}
			catch (SoapException ex)
			{
				ServiceException ce = new ServiceException("Soap exception", ex,
					 "Server Error", CException.SeverityLevel.Error, SERVICE_NAME);
				throw ce;
			}
			catch (ServiceException ex)
			{
				// Keeps a ServiceException from GetWebResponse, such as corrupt data or a parse
				// failure with its report file, from being rewrapped as a Fatal "Unhandled
				// exception".
				throw ex;
			}
			catch (Exception ex)
			{
				ServiceException ce = new ServiceException("Unhandled exception", 
						ex, "Error retrieving results", 
						CException.SeverityLevel.Fatal, SERVICE_NAME);
				throw ce;
			}
			return m_Result;
		}

        /// <remarks/>
        public System.IAsyncResult BegingetGrammar(GrammarRequest req, System.AsyncCallback callback, object asyncState) 
		{
			// Stores the length for GetWebResponse as getGrammar does; EndgetGrammar returns
			// whatever the SOAP layer deserialized, not m_Result.
			m_intTextLength = req.essayText.Length;
            return this.BeginInvoke("getGrammar", new object[] {req}, callback, asyncState);
        }
        
        /// <remarks/>
        public GrammarResult EndgetGrammar(System.IAsyncResult asyncResult) 
		{
            object[] results = this.EndInvoke(asyncResult);
            return ((GrammarResult)(results[0]));
		}

		protected override WebRequest GetWebRequest(Uri uri) 
		{
			HttpWebRequest webRequest = base.GetWebRequest(uri) as HttpWebRequest;
			// Asks for gzip so the reply can arrive compressed.
			webRequest.Headers.Set("Accept-Encoding", "gzip");
			return webRequest;
		}
		
		protected override WebResponse GetWebResponse(WebRequest request) 
		{
			if(ReceivingResult != null)
			{
				ReceivingResult(this, EventArgs.Empty);
			}
			// Reads the reply with request.GetResponse directly instead of base.GetWebResponse,
			// then buffers the whole body in ms1 and closes the network stream.
			HttpWebResponse response = request.GetResponse() as HttpWebResponse;
			Stream ms1 = new MemoryStream();
			Stream webStm = response.GetResponseStream();
			Utility.CopyStream(webStm, ms1);
			ms1.Position = 0;
			webStm.Close();
			Stream retVal = null;
			string encoding = response.Headers.Get("Content-Encoding");

			// Any Content-Encoding containing gzip is unpacked into a fresh stream; otherwise the
			// buffered bytes are parsed as they are.
			if ( encoding != null && encoding.IndexOf("gzip") != -1 ) 
			{
				retVal = new MemoryStream();
				try 
				{
					GZipInputStream gZipInputStream = new GZipInputStream( ms1 );
					byte[] buffer = new byte[ 8192 ];
					StreamUtils.Copy( gZipInputStream, retVal, buffer );
					retVal.Position = 0;
				}
				catch (Exception ex) 
				{
					throw new ServiceException("Corrupt data.", ex, 
							"Corrupt data. Please try again.", 
							CException.SeverityLevel.Error, SERVICE_NAME);
				}
			}
			else
			{
				retVal = ms1;
			}
			GrammarXMLProcessor gxp = new GrammarXMLProcessor();
			gxp.TextLength = m_intTextLength;
			try
			{
				// m_Result is only updated when parsing succeeds.
				m_Result = gxp.ProcessXml(retVal);
			}
			catch (Exception ex)
			{
				// Rewinds the partly read stream so the saved file holds the whole reply, already
				// unpacked when it was gzip.
				if(retVal.CanSeek)
				{
					retVal.Position = 0;
				}
				StreamReader tmpXml = new StreamReader(retVal);
				string strXmlContent = tmpXml.ReadToEnd();
				tmpXml.Close();
				// One timestamp names the file (spgr, then the timestamp, then .rsl) and appears
				// in the message as Data ID, so a reported ID leads to its saved reply.
				string strDataID = Utility.GetTimeStamp();
				string strReportFile = Path.Combine(m_strResultStoragePath,"spgr"+strDataID+".rsl");
				try
				{
					StreamWriter sw = new StreamWriter(strReportFile);
					sw.Write(strXmlContent);
					sw.Flush();
					sw.Close();
				}
				catch{}
				StringBuilder sbTmp = new StringBuilder();
				sbTmp.AppendFormat("Error procesing data. Data ID:{0}\n",strDataID);				
				ServiceException ce = new ServiceException(sbTmp.ToString(), ex,
						"Error procesing data. Please try again.", 
						CException.SeverityLevel.Fatal, SERVICE_NAME);
				// Marks the exception for sending a report with the saved file, under ErrorID 1.
				ce.SendReport = true;
				ce.ErrorReportFile = strReportFile;
				ce.ErrorID = 1;
				throw ce;
			}
			Assembly asmb = Assembly.GetExecutingAssembly();
			// The real body has been consumed, so the SOAP layer is given the embedded
			// BlankResult.xml to deserialize instead.
			StreamReader res = new StreamReader(asmb. GetManifestResourceStream("VelteVel.Views.Resources.BlankResult.xml"));			
			string s_blankresult = res.ReadToEnd();			
			res.Close();
			MemoryStream newRetVal = new MemoryStream();
			StreamWriter newRetValSW = new StreamWriter(newRetVal);

			newRetValSW.Write(s_blankresult);
			newRetValSW.Flush();			

			DummyWebResponse newResponse = new DummyWebResponse(response.ContentLength, response.ContentType, 
												response.Headers, response.ResponseUri);
			// Rewind after writing so the SOAP reader starts at the first byte.
			newRetVal.Position = 0;
			newResponse.Stream = newRetVal;

			return newResponse;
		}

		#region IWebService Members
		/// <summary>
		/// Explicit IWebService implementation forwarding proxy, URL and timeout to the
		/// SoapHttpClientProtocol base.
		/// </summary>
		IWebProxy IWebService.Proxy
		{
			get
			{				
				return base.Proxy;
			}
			set
			{
				base.Proxy = value;
			}
		}

		string IWebService.Url
		{
			get
			{
				return base.Url;
			}
		}

		int IWebService.Timeout
		{
			get
			{
				return base.Timeout;
			}
			set
			{
				base.Timeout = value;
			}
		}

		#endregion
	}

    /// <remarks/>
	[System.Xml.Serialization.SoapTypeAttribute("GrammarRequest", "urn:Intellimetric-Grammar")]
    public class GrammarRequest 
	{		
        /// <remarks/>
        public string key;
        
        /// <remarks/>
        public string studentID;
                
        /// <remarks/>
        public string essayText;
                
        /// <remarks/>
        public string analyzerID;
        
        /// <remarks/>
        public int engineID;
        
        /// <remarks/>
        public string errorText;
        
        /// <remarks/>
        public string essayResponseID;
        
        /// <remarks/>
        public string grammarMarkupText;
        
        /// <remarks/>
        public string lang;
        
        /// <remarks/>
        public string markupText;
        
        /// <remarks/>
        public float processTime;
        
        /// <remarks/>
        public GrammarResult result;
        
        /// <remarks/>
        public int returnEssay;
        
        /// <remarks/>
        public int[] rules;
        
        /// <remarks/>
        public string urlString;
    }

    /// <remarks/>
	[System.Xml.Serialization.SoapTypeAttribute("GrammarResult", "urn:Intellimetric-Grammar")]
    public class GrammarResult 
	{
        
        /// <remarks/>
        public string analyzerID;
        
        /// <remarks/>
        public int engineID;
        
        /// <remarks/>
        public string essayResponseID;
        
        /// <remarks/>
        public string essayText;
        
        /// <remarks/>
        public GrammarFeedback[] feedback;
        
        /// <remarks/>
        public string lang;
        
        /// <remarks/>
        public string markedUpEssay;
        
        /// <remarks/>
        public float processTime;
        
        /// <remarks/>
        public string resultCode;
        
        /// <remarks/>
        public int[] rules;
        
        /// <remarks/>
        public string studentID;
	}

    /// <remarks/>
	[System.Xml.Serialization.SoapTypeAttribute("GrammarFeedback", "urn:Intellimetric-Grammar")]
	public class GrammarFeedback : Feedback 
	{
        
        /// <remarks/>
        public int replacementLength1;
        
        /// <remarks/>
        public int replacementLength2;
        
        /// <remarks/>
        public long replacementOffset1;
        
        /// <remarks/>
        public long replacementOffset2;
        
        /// <remarks/>
        public string ruleClassDescription;
        
        /// <remarks/>
        public string[] suggestions2;
	}
}
