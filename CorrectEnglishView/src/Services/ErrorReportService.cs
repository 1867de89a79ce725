using System;
using System.IO;
using System.Net;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace VelteVel.Services
{
	/// <summary>
	/// Client of the error-report service (document/literal SOAP): uploads the zipped report
	/// together with the IDs of the errors it describes.
	/// </summary>
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="ErrorReportSoapBinding", Namespace="urn:ErrorReport")]
	public class ErrorReportService : System.Web.Services.Protocols.SoapHttpClientProtocol, IWebService
	{
		/// <summary>
		/// Points at the error-report service.
		/// </summary>
		public ErrorReportService()
		{
			this.Url = "http://service.example/errorreport/services/ErrorReport";
		}

		/// <summary>
		/// Sends the report file strReportName for the errors strErrorIDs ("1, 2"). Returns the
		/// service's answer; connection problems arrive as WebException.
		/// </summary>
		public bool SendReport(string strErrorIDs, string strReportName)
		{
			return uploadReport(strErrorIDs, Path.GetFileName(strReportName), File.ReadAllBytes(strReportName));
		}

		/// <remarks/>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ErrorReport", ResponseNamespace="urn:ErrorReport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("uploadReportReturn")]
		public bool uploadReport(string errorIDs, string fileName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] report)
		{
			return (bool)this.Invoke("uploadReport", new object[] {errorIDs, fileName, report})[0];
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
}
