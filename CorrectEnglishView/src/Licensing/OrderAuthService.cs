/*
 * Client proxy for a SOAP licensing endpoint. Each public operation packs its arguments into an
 * object array, passes it to SoapHttpClientProtocol.Invoke or BeginInvoke under the operation
 * name, and casts element 0 of the reply to the declared type. Order, ProductResult and Product
 * are the SOAP-encoded shapes those operations send and receive. Every request passes through
 * GetWebRequest, which asks for compressed output. Synchronous replies pass through
 * GetWebResponse, which inflates gzip bodies into memory before the library parses the XML. The
 * explicit IWebService members let callers adjust proxy and timeout without the concrete class.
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

namespace VelteVel.Licensing
{
    /// <summary>
    /// SoapInclude registers Product with the SOAP serializer, so Product instances inside untyped
    /// results, such as the object array from listProducts, can be recognised and deserialized.
    /// </summary>
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Product))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="OrderAuthenticatorWSSoapBinding", Namespace="http://service.example:8080/orderauth/services/OrderAuthenticatorWS")]
    public class OrderAuthService : System.Web.Services.Protocols.SoapHttpClientProtocol, IWebService {

        /// <summary>
        /// The endpoint is fixed at construction. Callers can still assign Url on the instance
        /// before a call, because each Invoke reads the current value.
        /// </summary>
        public OrderAuthService() {
            this.Url = "http://service.example:8080/orderauth/services/OrderAuthenticatorWS";
        }

        /// <summary>
        /// Source tag passed to ServiceException when a compressed reply cannot be inflated.
        /// </summary>
        const string SERVICE_NAME = "License";

        /// <summary>
        /// RPC/encoded binding with an empty SOAPAction. The library finds these attributes by the
        /// method name given to Invoke, so that string must equal this method's name.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.orderauth.example", ResponseNamespace="http://service.example:8080/orderauth/services/OrderAuthenticatorWS")]
        [return: System.Xml.Serialization.SoapElementAttribute("authenticateReturn")]
        public string authenticate(Order order) {
            // Invoke returns the response values with the return value at index 0. A reply of
            // another type makes the cast throw InvalidCastException.
            object[] results = this.Invoke("authenticate", new object[] {
                        order});
            return ((string)(results[0]));
        }

        /// <summary>
        /// BeginInvoke takes its serialization settings from the synchronous authenticate method
        /// found by name, so the operation string must stay in step with it.
        /// </summary>
        public System.IAsyncResult Beginauthenticate(Order order, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("authenticate", new object[] {
                        order}, callback, asyncState);
        }

        /// <summary>
        /// Needs the IAsyncResult from Beginauthenticate on this same instance. EndInvoke blocks
        /// until the reply arrives and rethrows any failure from the call.
        /// </summary>
        public string Endauthenticate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.orderauth.example", ResponseNamespace="http://service.example:8080/orderauth/services/OrderAuthenticatorWS")]
        [return: System.Xml.Serialization.SoapElementAttribute("listProductsReturn")]
        public object[] listProducts(Order order) {
            object[] results = this.Invoke("listProducts", new object[] {
                        order});
            return ((object[])(results[0]));
        }

        public System.IAsyncResult BeginlistProducts(Order order, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("listProducts", new object[] {
                        order}, callback, asyncState);
        }

        public object[] EndlistProducts(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.orderauth.example", ResponseNamespace="http://service.example:8080/orderauth/services/OrderAuthenticatorWS")]
        [return: System.Xml.Serialization.SoapElementAttribute("listProductsResultReturn")]
        public ProductResult listProductsResult(Order order) {
            object[] results = this.Invoke("listProductsResult", new object[] {
                        order});
            return ((ProductResult)(results[0]));
        }

        public System.IAsyncResult BeginlistProductsResult(Order order, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("listProductsResult", new object[] {
                        order}, callback, asyncState);
        }

        public ProductResult EndlistProductsResult(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ProductResult)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.orderauth.example", ResponseNamespace="http://service.example:8080/orderauth/services/OrderAuthenticatorWS")]
        [return: System.Xml.Serialization.SoapElementAttribute("registerProductReturn")]
        public string registerProduct(Order order) {
            object[] results = this.Invoke("registerProduct", new object[] {
                        order});
            return ((string)(results[0]));
        }

        public System.IAsyncResult BeginregisterProduct(Order order, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("registerProduct", new object[] {
                        order}, callback, asyncState);
        }

        public string EndregisterProduct(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.orderauth.example", ResponseNamespace="http://service.example:8080/orderauth/services/OrderAuthenticatorWS")]
        [return: System.Xml.Serialization.SoapElementAttribute("purchasesReturn")]
        public Product[] purchases(Order order) {
            object[] results = this.Invoke("purchases", new object[] {
                        order});
            return ((Product[])(results[0]));
        }

        public System.IAsyncResult Beginpurchases(Order order, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("purchases", new object[] {
                        order}, callback, asyncState);
        }

        public Product[] Endpurchases(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Product[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.orderauth.example", ResponseNamespace="http://service.example:8080/orderauth/services/OrderAuthenticatorWS")]
        [return: System.Xml.Serialization.SoapElementAttribute("daysTillExpireReturn")]
        public string daysTillExpire(string key) {
            object[] results = this.Invoke("daysTillExpire", new object[] {
                        key});
            return ((string)(results[0]));
        }

        public System.IAsyncResult BegindaysTillExpire(string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("daysTillExpire", new object[] {
                        key}, callback, asyncState);
        }

        public string EnddaysTillExpire(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.orderauth.example", ResponseNamespace="http://service.example:8080/orderauth/services/OrderAuthenticatorWS")]
        [return: System.Xml.Serialization.SoapElementAttribute("listTestReturn")]
        public object[] listTest() {
            // The operation has no parameters, so an empty argument array is passed.
            object[] results = this.Invoke("listTest", new object[0]);
            return ((object[])(results[0]));
        }

        public System.IAsyncResult BeginlistTest(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("listTest", new object[0], callback, asyncState);
        }

        public object[] EndlistTest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object[])(results[0]));
        }
        #region WebRequest Overrides
        // Check response to see if output has been compressed.
        protected override WebRequest GetWebRequest(Uri uri)
        {
            // Headers.Set replaces any Accept-Encoding already present, so every request
            // advertises gzip and deflate. The cast assumes the base builds an HttpWebRequest,
            // which holds for an http Url.
            HttpWebRequest req = base.GetWebRequest(uri) as HttpWebRequest;
            req.Headers.Set("Accept-Encoding", "gzip, deflate");
            return req;
        }

        protected override WebResponse GetWebResponse(WebRequest request)
        {
            // Fetches the reply straight from the request. The library routes synchronous Invoke
            // through this overload, while Begin/End calls go through its IAsyncResult overload,
            // which keeps the base behaviour.
            WebResponse ret = request.GetResponse();
            Stream rstream = ret.GetResponseStream();
            Stream rs = new MemoryStream();

            // Get returns null for an uncompressed reply, so the null test must come first.
            // IndexOf is case-sensitive and also matches any value merely containing gzip.
            string ce = ret.Headers.Get("Content-Encoding");
            if (ce != null && ce.IndexOf("gzip") != -1)
            {
                try
                {
                    GZipInputStream s = new GZipInputStream(rstream);

                    // Inflates the whole body into memory in 8192-byte chunks. For example, a
                    // reply that expands to 2 MB holds all 2 MB in the MemoryStream at once.
                    byte[] writeData = new byte[8192];
                    StreamUtils.Copy(s, rs, writeData);
                    // Rewinds to the start. Without this, the library would begin reading at the
                    // end of the stream and find no XML.
                    rs.Position = 0;
                    // The replacement reports the inflated length and keeps the original content
                    // type, headers and URI, so the library sees the same reply metadata.
                    DummyWebResponse drs = new DummyWebResponse(rs.Length, ret.ContentType, ret.Headers, ret.ResponseUri);
                    drs.Stream = rs as MemoryStream;
                    ret = drs;
                }
                catch (Exception e)
                {
                    // Any failure while inflating, such as a truncated or non-gzip body, is
                    // rethrown as ServiceException with the original exception inside and
                    // SERVICE_NAME as the tag.
                    throw new ServiceException("Corrupt data.", e, "Corrupt data. Please try again.", CException.SeverityLevel.Error, SERVICE_NAME);
                }
            }
            return ret;
        }


        /// <summary>
        /// The explicit IWebService members delegate to the base protocol, so settings made through
        /// the interface apply to the next request built.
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

        /// <summary>
        /// Url is read-only through the interface. It can only be changed through the class's own
        /// Url property.
        /// </summary>
        string IWebService.Url
        {
            get
            {
                return base.Url;
            }
        }

        /// <summary>
        /// Timeout is in milliseconds, as on WebClientProtocol, and is forwarded unchanged.
        /// </summary>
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

    [System.Xml.Serialization.SoapTypeAttribute("Order", "urn:BeanService")]
    public class Order {
        public string orderId;

        public string key;

        public string emailAddress;

        public string productId;

        public string machineId;
    }

    /// <summary>
    /// Maps to the SOAP type named Result, not ProductResult. The wire name must match what the
    /// server sends for listProductsResult to deserialize.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("Result", "urn:BeanService")]
    public class ProductResult {

        public Product[] productArray;

        public string status;
    }

    [System.Xml.Serialization.SoapTypeAttribute("Product", "urn:BeanService")]
    public class Product {

        public string name;

        public string productId;
        /// <summary>
        /// Returns name so that list controls bound to Product show the product name. A null name
        /// yields null.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
