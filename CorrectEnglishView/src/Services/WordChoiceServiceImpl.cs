/*
 * Client proxy for a SOAP service with a single operation. It sends a block of text and returns a
 * string reply, synchronously through getXml or asynchronously through the Begin/End pair.
 * Requests advertise gzip. GetWebResponse raises ReceivingResult, then inflates a gzip reply into
 * memory and closes the network response before giving the library the in-memory copy.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using VelteVel.Services;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.GZip;
using System.Net;
using System.IO;

namespace VelteVel.Services {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WordChoiceServiceSoapBinding", Namespace="http://192.168.200:8080/wordchoice/services/WordChoiceService")]
    public class WordChoiceServiceImpl : System.Web.Services.Protocols.SoapHttpClientProtocol, IWebService {

        public WordChoiceServiceImpl() {
            this.Url = "http://service.example/wordchoice/services/WordChoiceService";
        }

        /// <summary>
        /// Raised from GetWebResponse on each synchronous call, on the calling thread, before the
        /// base fetches the response. Subscribers always receive EventArgs.Empty.
        /// </summary>
        public event System.EventHandler ReceivingResult;

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://DefaultNamespace", ResponseNamespace="http://192.168.200:8080/wordchoice/services/WordChoiceService")]
        [return: System.Xml.Serialization.SoapElementAttribute("getXmlReturn")]
        public string getXml(string fileText) {
            object[] results = this.Invoke("getXml", new object[] {
                        fileText});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetXml(string fileText, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getXml", new object[] {
                        fileText}, callback, asyncState);
        }
        
        public string EndgetXml(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        #region WebRequest Overrides
        // Check response to see if output has been compressed.
        protected override WebRequest GetWebRequest(Uri uri)
        {
            HttpWebRequest req = base.GetWebRequest(uri) as HttpWebRequest;
            // Only gzip is offered, matching the single encoding GetWebResponse can undo.
            req.Headers.Set("Accept-Encoding", "gzip");
            return req;
        }

        protected override WebResponse GetWebResponse(WebRequest request)
        {
            // The event is null when nobody has subscribed. The check avoids a
            // NullReferenceException on the call.
            if (ReceivingResult != null)
            {
                ReceivingResult(this, EventArgs.Empty);
            }
            WebResponse ret = base.GetWebResponse(request);
            Stream rstream = ret.GetResponseStream();
            Stream rs = new MemoryStream();

            string ce = ret.Headers.Get("Content-Encoding");
            if (ce != null && ce.IndexOf("gzip") != -1)
            {
                try
                {
                    GZipInputStream s = new GZipInputStream(rstream);

                    byte[] writeData = new byte[8192];
                    StreamUtils.Copy(s, rs, writeData);
                    rs.Position = 0;
                    DummyWebResponse drs = new DummyWebResponse(rs.Length, ret.ContentType, ret.Headers, ret.ResponseUri);
                    drs.Stream = rs as MemoryStream;
                    // The body is already copied into rs, so the network response can be closed
                    // before ret is replaced.
                    ret.Close();
                    ret = drs;
                }
                catch (Exception e)
                {
                    // Closes the network response before rethrowing, so a corrupt body does not
                    // keep the connection open. The tag used here is WORD CHOICE.
                    ret.Close();
                    throw new ServiceException("Corrupt data.", e, "Corrupt data. Please try again.", CException.SeverityLevel.Error, "WORD CHOICE");
                }
            }
            return ret;
        }


        /// <summary>
        /// Forwards to the base protocol like the other IWebService members. Url stays read-only
        /// through the interface.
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
}
