/*
 * Client-side SOAP proxy for a remote update service, built on SoapHttpClientProtocol. Each of its
 * three operations, GetUpdates, GetUpdate and GetFiles, comes as a blocking method and as a
 * Begin/End pair. Each sends its arguments as an RPC-style call and returns the first result
 * element cast to string. The endpoint is the Url set in the constructor, which callers can
 * replace before making calls.
 */
namespace VelteVel.AutoUpdate {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AutoUpdaterSoapBinding", Namespace="http://localhost:8080/axis/services/AutoUpdater")]
    public class AutoUpdateWSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Sets the default endpoint; assign Url afterwards to target another server.
        /// </summary>
        public AutoUpdateWSService() {
            this.Url = "http://updates.example:8080/axis/services/AutoUpdater";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://autoupdater.welvotor.torsaren", ResponseNamespace="http://localhost:8080/axis/services/AutoUpdater")]
        [return: System.Xml.Serialization.SoapElementAttribute("GetUpdatesReturn")]
        public string GetUpdates(string strAppVersion, string strLicenseKey, string strLanguage) {
            // The name passed to Invoke selects this method's SOAP metadata, and the array must
            // list the arguments in the method's parameter order.
            object[] results = this.Invoke("GetUpdates", new object[] {
                        strAppVersion,
                        strLicenseKey,
                        strLanguage});
            // The response carries one return value, so results holds one element; a non-string
            // value would make the cast throw.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUpdates(string strAppVersion, string strLicenseKey, string strLanguage, System.AsyncCallback callback, object asyncState) {
            // Starts the same call without blocking; the returned handle must be passed to
            // EndGetUpdates to get the result or any fault.
            return this.BeginInvoke("GetUpdates", new object[] {
                        strAppVersion,
                        strLicenseKey,
                        strLanguage}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetUpdates(System.IAsyncResult asyncResult) {
            // Blocks until the response to BeginGetUpdates arrives and rethrows any SOAP fault
            // from the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://autoupdater.welvotor.torsaren", ResponseNamespace="http://localhost:8080/axis/services/AutoUpdater")]
        [return: System.Xml.Serialization.SoapElementAttribute("GetUpdateReturn")]
        public string GetUpdate(string strUpdateInfoID) {
            // Same pattern as GetUpdates, with a single identifier argument.
            object[] results = this.Invoke("GetUpdate", new object[] {
                        strUpdateInfoID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUpdate(string strUpdateInfoID, System.AsyncCallback callback, object asyncState) {
            // Pair with EndGetUpdate, passing back this handle.
            return this.BeginInvoke("GetUpdate", new object[] {
                        strUpdateInfoID}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://autoupdater.welvotor.torsaren", ResponseNamespace="http://localhost:8080/axis/services/AutoUpdater")]
        [return: System.Xml.Serialization.SoapElementAttribute("GetFilesReturn")]
        public string GetFiles(string strUpdateInfoID) {
            object[] results = this.Invoke("GetFiles", new object[] {
                        strUpdateInfoID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFiles(string strUpdateInfoID, System.AsyncCallback callback, object asyncState) {
            // Pair with EndGetFiles, passing back this handle.
            return this.BeginInvoke("GetFiles", new object[] {
                        strUpdateInfoID}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetFiles(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
