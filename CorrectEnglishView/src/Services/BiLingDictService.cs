/*
 * Acts as a SOAP client for a remote getResults operation that takes a query plus source and
 * target strings and returns one string, called either synchronously or through a Begin/End pair.
 * Requests ask the server for gzip. Responses that come back gzip-encoded are inflated fully into
 * memory and handed to the SOAP layer as a DummyWebResponse. Proxy, Url and Timeout are also
 * exposed through the IWebService interface so callers can configure the client without knowing
 * its concrete type.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Core;

namespace VelteVel.Services
{
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="BiDictionarySoapBinding", Namespace="http://bilingdic.torsaren.com")]
	public class BiLingDictService : System.Web.Services.Protocols.SoapHttpClientProtocol, VelteVel.Services.IWebService
	{
		public BiLingDictService()
		{
			this.Url = "http://service.example/BiLingDic/services/BiDictionary";
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://bilingdic.torsaren.com", ResponseNamespace="http://bilingdic.torsaren.com", Use=System.Web.Services.Description.SoapBindingUse.Encoded, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("getResultsReturn")]
		public string getResults(string query, string source, string target) 
		{
			// Invoke serializes the three arguments in this order into the wrapped, encoded
			// request. The single result, the getResultsReturn element, comes back as results[0].
			object[] results = this.Invoke("getResults", new object[] {
				query,
				source,
				target});
			return ((string)(results[0]));
		}

		/// <summary>
		/// The IAsyncResult returned here must later be passed to EndgetResults to collect the
		/// string.
		/// </summary>
		public System.IAsyncResult BegingetResults(string query, string source, string target, System.AsyncCallback callback, object asyncState) 
		{
			return this.BeginInvoke("getResults", new object[] {
				query,
				source,
				target}, callback, asyncState);
		}

		public string EndgetResults(System.IAsyncResult asyncResult) 
		{
			// EndInvoke blocks until the call finishes and rethrows any fault from the call.
			object[] results = this.EndInvoke(asyncResult);
			return ((string)(results[0]));
		}

		protected override WebRequest GetWebRequest(Uri uri)
		{
			HttpWebRequest request = base.GetWebRequest(uri) as HttpWebRequest;
			// Asking for gzip is what makes the gzip handling in GetWebResponse necessary, because
			// the server may now compress the body.
			request.Headers.Set("Accept-Encoding", "gzip");
			return request;
		}

		protected override WebResponse GetWebResponse(WebRequest request)
		{
			WebResponse response = base.GetWebResponse(request);
			Stream stm = response.GetResponseStream();
			Stream streamWithNoGzip = new MemoryStream();;
			string gzip = response.Headers.Get("Content-Encoding"); 
						
			// IndexOf is an ordinal, case-sensitive substring test, so any Content-Encoding value
			// containing "gzip" matches. Any other response is returned untouched.
			if (gzip != null && gzip.IndexOf("gzip") != -1)
			{
				try
				{
					// The whole body is inflated into memory before returning, so the SOAP
					// deserializer reads plain XML from a seekable stream.
					GZipInputStream gzipResponseStream = new GZipInputStream(stm); 
					byte[] buffer = new byte[8192];

					// don't actually get the content length, we don't want to steal the stream
					// write the uncompressed stream back into the response stream
					StreamUtils.Copy(gzipResponseStream, streamWithNoGzip, buffer);
					gzipResponseStream.Close();
					// give it a started reader stream
					streamWithNoGzip.Position = 0;

					// ContentLength becomes the inflated size. Type, headers and URI are copied
					// from the original response, which is then closed.
					DummyWebResponse newResponse = new DummyWebResponse(streamWithNoGzip.Length, response.ContentType,
						response.Headers, response.ResponseUri);
					newResponse.Stream = streamWithNoGzip as MemoryStream;

					//replace the old response with the new one
					response.Close();
					response = newResponse as WebResponse;
				}
				catch(Exception e)
				{
					response.Close();
					// Any failure while inflating closes the original response and surfaces as a
					// ServiceException carrying a user-facing message, with the cause kept as the
					// inner exception.
					throw new VelteVel.Services.ServiceException
						("Corrupt data.", e, "Corrupt data. Please try again.",
						CException.SeverityLevel.Error,
						"BiLingual");
				}
			}

			return response;
		}

		#region IWebService Members

		System.Net.IWebProxy VelteVel.Services.IWebService.Proxy
		{
			get
			{
				// This is an explicit interface member, so this.Proxy resolves to the inherited
				// public Proxy property rather than recursing.
				return this.Proxy;
			}
			set
			{
				this.Proxy = value;
			}
		}

		string VelteVel.Services.IWebService.Url
		{
			get
			{
				// Url is read-only through the interface; it can only be changed on the concrete
				// client.
				return base.Url;
			}
		}

		int VelteVel.Services.IWebService.Timeout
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
}
