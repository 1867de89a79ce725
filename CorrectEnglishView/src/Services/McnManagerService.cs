/*
 * Client proxy for a document/literal SOAP service that runs queries and returns results as
 * strings or counts. Each public method packs its parameters, in declaration order, into an object
 * array for Invoke or BeginInvoke and casts element 0 of the reply to its return type. Begin/End
 * pairs offer the same calls asynchronously. Several operations take a sessionId string, connect
 * takes user credentials and returns a string, and disconnect returns nothing. Requests advertise
 * gzip, and GetWebResponse inflates gzip replies into memory, closes the network response and
 * hands the library an in-memory copy.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using VelteVel.Services;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.GZip;
using System.Net;
using System.IO;

namespace VelteVel.Services {
    /// <summary>
    /// Binding declared in the service namespace. Every SoapDocumentMethod below uses that same
    /// namespace for both the request and response wrappers.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="McnManagerSoapBinding", Namespace="http://api.mcn.org")]
    public class McnManagerService : System.Web.Services.Protocols.SoapHttpClientProtocol, IWebService {
        
        /// <summary>
        /// Default endpoint. Assign Url afterwards to point the same proxy at another server.
        /// </summary>
        public McnManagerService() {
            this.Url = "http://service.example/McnWebService/services/McnManager";
        }

        /// <summary>
        /// Document/literal wrapped style: parameters become child elements of a wrapper named
        /// after the operation, in the order of the method's parameter list.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://api.mcn.org", ResponseNamespace="http://api.mcn.org", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("queryReturn")]
        public int query(string sessionId, string queryString) {
            // Invoke pairs values with parameters by position, so this array must list sessionId
            // then queryString. Swapping them would send each value under the other's element
            // name.
            object[] results = this.Invoke("query", new object[] {
                        sessionId,
                        queryString});
            // Unboxes the reply value. A reply of another type throws InvalidCastException.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// BeginInvoke looks up the serialization settings of the synchronous query method through
        /// this name string, so both must carry the same operation name.
        /// </summary>
        public System.IAsyncResult Beginquery(string sessionId, string queryString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("query", new object[] {
                        sessionId,
                        queryString}, callback, asyncState);
        }
        
        /// <summary>
        /// Pass the IAsyncResult from Beginquery. EndInvoke waits for completion and rethrows any
        /// error from the call.
        /// </summary>
        public int Endquery(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://api.mcn.org", ResponseNamespace="http://api.mcn.org", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("connectReturn")]
        public string connect(string userId, string password) {
            // userId and password are sent as the two body elements in that order, and the
            // returned string is whatever element 0 of the reply holds.
            object[] results = this.Invoke("connect", new object[] {
                        userId,
                        password});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult Beginconnect(string userId, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("connect", new object[] {
                        userId,
                        password}, callback, asyncState);
        }
        
        public string Endconnect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://api.mcn.org", ResponseNamespace="http://api.mcn.org", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void disconnect(string sessionId) {
            this.Invoke("disconnect", new object[] {
                        sessionId});
        }
        
        public System.IAsyncResult Begindisconnect(string sessionId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("disconnect", new object[] {
                        sessionId}, callback, asyncState);
        }
        
        /// <summary>
        /// Still required after Begindisconnect to observe completion and any failure, even though
        /// nothing is returned.
        /// </summary>
        public void Enddisconnect(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://api.mcn.org", ResponseNamespace="http://api.mcn.org", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getResultsReturn")]
        public string getResults(string sessionId, int from, int to) {
            // from and to are sent as int elements exactly as given. The proxy does no range or
            // ordering check, so from greater than to reaches the server as is.
            object[] results = this.Invoke("getResults", new object[] {
                        sessionId,
                        from,
                        to});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetResults(string sessionId, int from, int to, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getResults", new object[] {
                        sessionId,
                        from,
                        to}, callback, asyncState);
        }
        
        public string EndgetResults(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://api.mcn.org", ResponseNamespace="http://api.mcn.org", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getHitsLengthReturn")]
        public int getHitsLength(string queryString, string language, bool analyzed) {
            // Unlike query, this takes no sessionId. analyzed is sent as a boolean element
            // directly after language.
            object[] results = this.Invoke("getHitsLength", new object[] {
                        queryString,
                        language,
                        analyzed});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BegingetHitsLength(string queryString, string language, bool analyzed, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getHitsLength", new object[] {
                        queryString,
                        language,
                        analyzed}, callback, asyncState);
        }
        
        public int EndgetHitsLength(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://api.mcn.org", ResponseNamespace="http://api.mcn.org", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getResultsVwwReturn")]
        public string getResultsVww(string queryString, string language, bool showPronunciation, bool analyzed, bool showNouns, bool showVerbs, bool showAdjectives, bool showAdverbs, bool showProperNouns, bool showDomains, bool showIsSynonymOf, bool showIsAntonymOf, bool showIsFuzzynymOf, bool showIsTypeOf, bool showHasTypes, bool showIsInstanceOf, bool showHasInstances, bool showHasDomains, bool showIsDomainOf, bool showHasParts, bool showHasSubstances, bool showHasMembers, bool showHasLocations, bool showIsPartOf, bool showIsSubstanceOf, bool showIsMemberOf, bool showIsLocatedIn, bool showIsProducedBy, bool showProduces, bool showCauses, bool showIsCausedBy, bool showEntails, bool showIsEntailedBy, bool showTakesAttribute, bool showIsAttributeOf, bool showIsParticipleOf, bool showTakesParticiple) {
            // The array must mirror the parameter list one for one. Invoke pairs values with
            // parameters by index, so an omitted or reordered flag would shift every later element
            // name.
            object[] results = this.Invoke("getResultsVww", new object[] {
                        queryString,
                        language,
                        showPronunciation,
                        analyzed,
                        showNouns,
                        showVerbs,
                        showAdjectives,
                        showAdverbs,
                        showProperNouns,
                        showDomains,
                        showIsSynonymOf,
                        showIsAntonymOf,
                        showIsFuzzynymOf,
                        showIsTypeOf,
                        showHasTypes,
                        showIsInstanceOf,
                        showHasInstances,
                        showHasDomains,
                        showIsDomainOf,
                        showHasParts,
                        showHasSubstances,
                        showHasMembers,
                        showHasLocations,
                        showIsPartOf,
                        showIsSubstanceOf,
                        showIsMemberOf,
                        showIsLocatedIn,
                        showIsProducedBy,
                        showProduces,
                        showCauses,
                        showIsCausedBy,
                        showEntails,
                        showIsEntailedBy,
                        showTakesAttribute,
                        showIsAttributeOf,
                        showIsParticipleOf,
                        showTakesParticiple});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetResultsVww(string queryString, string language, bool showPronunciation, bool analyzed, bool showNouns, bool showVerbs, bool showAdjectives, bool showAdverbs, bool showProperNouns, bool showDomains, bool showIsSynonymOf, bool showIsAntonymOf, bool showIsFuzzynymOf, bool showIsTypeOf, bool showHasTypes, bool showIsInstanceOf, bool showHasInstances, bool showHasDomains, bool showIsDomainOf, bool showHasParts, bool showHasSubstances, bool showHasMembers, bool showHasLocations, bool showIsPartOf, bool showIsSubstanceOf, bool showIsMemberOf, bool showIsLocatedIn, bool showIsProducedBy, bool showProduces, bool showCauses, bool showIsCausedBy, bool showEntails, bool showIsEntailedBy, bool showTakesAttribute, bool showIsAttributeOf, bool showIsParticipleOf, bool showTakesParticiple, System.AsyncCallback callback, object asyncState) {
            // The asynchronous twin takes the same 37 values plus callback and state. This array
            // must keep the synchronous method's order, because that method supplies the element
            // names.
            return this.BeginInvoke("getResultsVww", new object[] {
                        queryString,
                        language,
                        showPronunciation,
                        analyzed,
                        showNouns,
                        showVerbs,
                        showAdjectives,
                        showAdverbs,
                        showProperNouns,
                        showDomains,
                        showIsSynonymOf,
                        showIsAntonymOf,
                        showIsFuzzynymOf,
                        showIsTypeOf,
                        showHasTypes,
                        showIsInstanceOf,
                        showHasInstances,
                        showHasDomains,
                        showIsDomainOf,
                        showHasParts,
                        showHasSubstances,
                        showHasMembers,
                        showHasLocations,
                        showIsPartOf,
                        showIsSubstanceOf,
                        showIsMemberOf,
                        showIsLocatedIn,
                        showIsProducedBy,
                        showProduces,
                        showCauses,
                        showIsCausedBy,
                        showEntails,
                        showIsEntailedBy,
                        showTakesAttribute,
                        showIsAttributeOf,
                        showIsParticipleOf,
                        showTakesParticiple}, callback, asyncState);
        }
        
        public string EndgetResultsVww(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://api.mcn.org", ResponseNamespace="http://api.mcn.org", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("getResultsVwwSReturn")]
        public string getResultsVwwS(string queryString, string language, bool analyzed, [System.Xml.Serialization.XmlElementAttribute("pos")] string[] pos, [System.Xml.Serialization.XmlElementAttribute("relations")] string[] relations) {
            // Declared outside the try so the return below can read it. It is always assigned when
            // Invoke returns without throwing.
            object[] results = null;
            try
            {
                results = this.Invoke("getResultsVwwS", new object[] {
                            queryString,
                            language,
                            analyzed,
                            pos,
                            relations});
            }
            catch (SoapException se)
            {
                // Only SoapException is caught and wrapped, with the tag McnManager. Any other
                // exception type leaves this method unchanged.
                throw new ServiceException("SOAP method invoke error", se, "Cannot retrieve MCN result", CException.SeverityLevel.Error, "McnManager");
            }
            return ((string)(results[0]));
        }
        public System.IAsyncResult BegingetResultsVwwS(string queryString, string language, bool analyzed, string[] pos, string[] relations, System.AsyncCallback callback, object asyncState) {
            // The Begin/End pair has no fault wrapping, so asynchronous callers receive
            // SoapException directly from EndgetResultsVwwS.
            return this.BeginInvoke("getResultsVwwS", new object[] {
                        queryString,
                        language,
                        analyzed,
                        pos,
                        relations}, callback, asyncState);
        }
        public string EndgetResultsVwwS(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        #region WebRequest Overrides
        // Check response to see if output has been compressed.
        protected override WebRequest GetWebRequest(Uri uri)
        {
            HttpWebRequest req = base.GetWebRequest(uri) as HttpWebRequest;
            // Set replaces any existing Accept-Encoding value, so only gzip is offered, which is
            // the one encoding GetWebResponse can undo.
            req.Headers.Set("Accept-Encoding", "gzip");
            return req;
        }

        protected override WebResponse GetWebResponse(WebRequest request)
        {
            // Lets the base protocol obtain the response first. Synchronous Invoke arrives through
            // this overload, while Begin/End calls use the library's IAsyncResult overload with
            // its base behaviour.
            WebResponse ret = base.GetWebResponse(request);
            Stream rstream = ret.GetResponseStream();
            Stream rs = new MemoryStream();

            // Null when the body is uncompressed. In that case ret is returned untouched and the
            // library reads the network stream itself.
            string ce = ret.Headers.Get("Content-Encoding");
            if (ce != null && ce.IndexOf("gzip") != -1)
            {
                // Kept so the network response can still be closed in finally after ret has been
                // replaced by the in-memory copy.
                WebResponse orig = ret;
                try
                {
                    GZipInputStream s = new GZipInputStream(rstream);

                    byte[] writeData = new byte[8192];
                    // Reads the entire inflated body in 8192-byte steps before the network
                    // response is closed, which is why closing orig later loses no data.
                    StreamUtils.Copy(s, rs, writeData);
                    // Rewinds so the library parses the XML from the first byte rather than from
                    // the end.
                    rs.Position = 0;
                    // Reports the inflated byte count as the length and reuses the original
                    // content type, headers and URI, so the library sees the same reply metadata.
                    DummyWebResponse drs = new DummyWebResponse(rs.Length, ret.ContentType, ret.Headers, ret.ResponseUri);
                    drs.Stream = rs as MemoryStream;
                    ret = drs;
                }
                catch (Exception e)
                {
                    // Wraps any inflation error, for example a body that is not valid gzip, with
                    // the tag Mcn. The finally block still closes orig before the exception
                    // leaves.
                    throw new ServiceException("Corrupt data.", e, "Corrupt data. Please try again.", CException.SeverityLevel.Error, "Mcn");
                }
                finally
                {
                    // Runs on both success and failure. On success ret already refers to the
                    // in-memory response, so only the network connection is released.
                    orig.Close();
                }
            }
            return ret;
        }


        /// <summary>
        /// The explicit IWebService members forward to the base protocol, so changes apply to the
        /// next request built.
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
        /// Read-only through the interface. Set Url on the class itself to change it.
        /// </summary>
        string IWebService.Url
        {
            get
            {
                return base.Url;
            }
        }

        /// <summary>
        /// Value is in milliseconds and is forwarded to WebClientProtocol.Timeout.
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
}
