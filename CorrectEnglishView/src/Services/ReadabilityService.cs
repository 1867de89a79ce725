/*
 * SOAP client for a remote readability service that sends a ReadabilityRequest and returns a
 * ReadabilityResult holding text statistics. Every request produced through GetWebRequest asks for
 * gzip, and GetWebResponse unpacks a gzip body into memory and hands the SOAP layer a
 * DummyWebResponse over the plain bytes. The synchronous call wraps SOAP and unexpected failures
 * in ServiceException tagged with the service name, while WebException passes through unchanged.
 * The IWebService members forward proxy, URL and timeout to the base protocol class.
 */
using System;
using System.Net;
using System.IO;
using System.Resources;

using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using VelteVel.Views;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Core;


namespace VelteVel.Services
{
	/// <remarks/>
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="GetReadabilitySoapBinding", Namespace="http://service.essayscoring.example/iws/services/Readability")]
	public class ReadabilityService : System.Web.Services.Protocols.SoapHttpClientProtocol, IWebService 
	{
		/// <summary>
		/// Service name recorded on every ServiceException raised here.
		/// </summary>
		private const string SERVICE_NAME = "Readability";
        /// <remarks/>
		public event EventHandler ReceivingResult;
	
		/// <remarks/>
		public ReadabilityService() 
		{
			this.Url = "http://service.essayscoring.example/iws/services/Readability";
		}
	
		/// <remarks/>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("",RequestNamespace="http://server.iws.torsaren.com",ResponseNamespace="http://service.essayscoring.example/iws/services/Readability")]
		[return: System.Xml.Serialization.SoapElementAttribute("getReadabilityReturn")]
		public ReadabilityResult getReadability(ReadabilityRequest req) 
		{
			// Invoke returns the deserialized return values; element 0 is the single
			// getReadability result.
			object[] results = null;
			try
			{
				results = this.Invoke("getReadability", new object[] {
					req});
			}
			catch (System.Net.WebException ex)
			{
				// WebException is rethrown unwrapped so callers keep its Status, the value
				// ServiceUtility.ProcessWebError switches on.
				throw ex;
			}
			catch (System.Web.Services.Protocols.SoapException ex)
			{
				ServiceException ce = new ServiceException("Soap exception", ex,
					 "Server Error", CException.SeverityLevel.Error, SERVICE_NAME);
				throw ce;
			}
			catch (ServiceException ex)
			{
				// Must stay ahead of the general catch: a ServiceException raised in
				// GetWebResponse, such as the corrupt gzip case, would otherwise be rewrapped as a
				// Fatal "Unhandled exception".
				throw ex;
			}
			catch (Exception ex)
			{
				// Anything else becomes a Fatal ServiceException with the original kept as the
				// inner exception.
				ServiceException ce = new ServiceException("Unhandled exception", ex,
					"Error retrieving results", CException.SeverityLevel.Fatal, SERVICE_NAME);
				throw ce;
			}				
			return ((ReadabilityResult)(results[0]));
		}

		/// <remarks/>
		public System.IAsyncResult BegingetReadability(ReadabilityRequest req, System.AsyncCallback callback, object asyncState) 
		{
			// Starts the same remote call without the exception wrapping done in getReadability;
			// failures reach the caller of EndgetReadability as the protocol raises them.
			return this.BeginInvoke("getReadability", new object[] {
				req}, callback, asyncState);
		}
	
		/// <remarks/>
		public ReadabilityResult EndgetReadability(System.IAsyncResult asyncResult) 
		{
			object[] results = this.EndInvoke(asyncResult);
			return ((ReadabilityResult)(results[0]));
		}

		#region Proxy Bug Fix

		protected override WebRequest GetWebRequest(Uri uri) 
		{
			HttpWebRequest webRequest =
				base.GetWebRequest(uri) as HttpWebRequest;
			// Advertising gzip here is what lets the server send the compressed reply that
			// GetWebResponse then unpacks.
			webRequest.Headers.Set("Accept-Encoding", "gzip");
			return webRequest;
		}

		protected override WebResponse GetWebResponse(WebRequest request) 
		{
			// Listeners are told before the response is fetched, so the event marks the start of
			// receiving, not a finished result.
			if(ReceivingResult!=null)
			{
				ReceivingResult(this, EventArgs.Empty);
			}
			WebResponse response = base.GetWebResponse(request);	
			Stream stream = response.GetResponseStream();
			Stream outStream = new MemoryStream();
			string encoding = response.Headers.Get("Content-Encoding");

			// IndexOf accepts any header value containing gzip, for example "gzip" or "x-gzip";
			// without a match the original response is returned untouched and outStream is left
			// unused.
			if ( encoding != null && encoding.IndexOf("gzip") != -1 ) 
			{
				try 
				{
					GZipInputStream gZipInputStream = new GZipInputStream( stream );
					// Decompresses in 8192-byte chunks into memory so the whole plain body is
					// available before the SOAP reader starts.
					byte[] buffer = new byte[ 8192 ];
					StreamUtils.Copy( gZipInputStream, outStream, buffer );

					// Rewind after the copy; otherwise the reader would start at the end and see
					// an empty body.
					outStream.Position = 0;
					DummyWebResponse newResponse = new DummyWebResponse(outStream.Length, response.ContentType, response.Headers, response.ResponseUri);
					newResponse.Stream = outStream as MemoryStream;
					// The compressed response is closed once its bytes are copied; the caller only
					// ever sees newResponse.
					response.Close();
					response = newResponse;
				}
				catch (Exception ex) 
				{
					// Releases the connection before reporting a failed decompression as a
					// recoverable Error.
					response.Close();
					throw new ServiceException("Corrupt data.", ex, 
							"Corrupt data. Please try again.", 
							CException.SeverityLevel.Error, SERVICE_NAME);
				}
			}
			return response;
		}
		#endregion

		#region IWebService Members
		/// <summary>
		/// Explicit IWebService implementation; each member reads or writes the
		/// SoapHttpClientProtocol setting directly.
		/// </summary>
		System.Net.IWebProxy IWebService.Proxy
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
	[System.Xml.Serialization.SoapTypeAttribute("ReadabilityRequest", "urn:Intellimetric-Readability")]
	public class ReadabilityRequest 
	{    
		/// <remarks/>
		public string errorText;
    
		/// <remarks/>
		public string essayResponseID;
    
		/// <remarks/>
		public string essayText;
    
		/// <remarks/>
		public string key;
    
		/// <remarks/>
		public string lang;
    
		/// <remarks/>
		public float processTime;
    
		/// <remarks/>
		public ReadabilityResult result;
    
		/// <remarks/>
		public int returnEssay;
    
		/// <remarks/>
		public string studentID;
    
		/// <remarks/>
		public string urlString;
	}
  
	/// <remarks/>
	[System.Xml.Serialization.SoapTypeAttribute("ReadabilityResult", "urn:Intellimetric-Readability")]
	public class ReadabilityResult 
	{    
		/// <remarks/>
		public string essayResponseID;
    
		/// <remarks/>
		public string essayText;
    
		/// <remarks/>
		public string lang;
    
		/// <remarks/>
		public float processTime;
    
		/// <remarks/>
		public string resultCode;
    
		/// <remarks/>
		public ReadabilityStatistics statistics;

		/// <remarks/>
		public string studentID;
	}
  
	/// <remarks/>
	[System.Xml.Serialization.SoapTypeAttribute("ReadabilityStatistics", "urn:Intellimetric-Readability")]
	public class ReadabilityStatistics 
	{    
		/// <remarks/>
		public double CLGradeLevel;
    
		/// <remarks/>
		public double FKGradeLevel;
    
		/// <remarks/>
		public double bormuthGradeLevel;
    
		/// <remarks/>
		public double fleschReadingEase;
    
		/// <remarks/>
		public double gradeLevel;
    
		/// <remarks/>
		public long numComplexNounGroups;
    
		/// <remarks/>
		public long numComplexSentences;
    
		/// <remarks/>
		public long numComplexVerbGroups;
    
		/// <remarks/>
		public long numCoordSentences;
    
		/// <remarks/>
		public long numLetters;
    
		/// <remarks/>
		public long numModifiedSentences;
    
		/// <remarks/>
		public long numParagraphs;
    
		/// <remarks/>
		public long numPassiveVerbGroups;
    
		/// <remarks/>
		public long numSentences;
    
		/// <remarks/>
		public long numSimplexNounGroups;
    
		/// <remarks/>
		public long numSimplexSentences;
    
		/// <remarks/>
		public long numSimplexVerbGroups;
    
		/// <remarks/>
		public long numSyllables;
    
		/// <remarks/>
		public long numWords;
	}
}
