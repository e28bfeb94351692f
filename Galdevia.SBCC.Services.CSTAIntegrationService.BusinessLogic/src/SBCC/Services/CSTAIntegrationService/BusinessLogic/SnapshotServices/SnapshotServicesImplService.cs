namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SnapshotServicesBinding", Namespace="http://www.ecma-international.org/standards/ecma-348/csta-wsdl/ed3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UniversalFailure))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExtendedDeviceID))]
    public class SnapshotServicesImplService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
	private readonly bool m_translateWSTransfer;
        private System.Threading.SendOrPostCallback CSTASnapshotCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTASnapshotDeviceOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
            
        /// <remarks/>
        public SnapshotServicesImplService(bool translateWSTransfer) {
		m_translateWSTransfer = translateWSTransfer;
        }

	protected override System.Net.WebRequest GetWebRequest(Uri uri) {
            System.Net.WebRequest request = base.GetWebRequest(uri);

            if (m_translateWSTransfer == true) {
                request.Headers["SOAPAction"] = "http://schemas.xmlsoap.org/ws/2004/09/transfer/Put";
            }

            return request;
        }

        /// <remarks/>
        public SnapshotServicesImplService() {
            this.Url = "http://203.0.113.10:8080/csta/snapshotservices";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event CSTASnapshotCallCompletedEventHandler CSTASnapshotCallCompleted;
        
        /// <remarks/>
        public event CSTASnapshotDeviceCompletedEventHandler CSTASnapshotDeviceCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Snapshot-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SnapshotCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        [SessionTrackingSoapExtension()]
        public SnapshotCallResponse CSTASnapshotCall([System.Xml.Serialization.XmlElementAttribute("SnapshotCall", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SnapshotCall SnapshotCall) {
            object[] results = this.Invoke("CSTASnapshotCall", new object[] {
                        SnapshotCall});
            return ((SnapshotCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTASnapshotCallAsync(SnapshotCall SnapshotCall) {
            this.CSTASnapshotCallAsync(SnapshotCall, null);
        }
        
        /// <remarks/>
        public void CSTASnapshotCallAsync(SnapshotCall SnapshotCall, object userState) {
            if ((this.CSTASnapshotCallOperationCompleted == null)) {
                this.CSTASnapshotCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASnapshotCallOperationCompleted);
            }
            this.InvokeAsync("CSTASnapshotCall", new object[] {
                        SnapshotCall}, this.CSTASnapshotCallOperationCompleted, userState);
        }
        
        private void OnCSTASnapshotCallOperationCompleted(object arg) {
            if ((this.CSTASnapshotCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASnapshotCallCompleted(this, new CSTASnapshotCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Snapshot-Device", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SnapshotDeviceResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        [SessionTrackingSoapExtension(WSTransferResourceCreated="com.galdevia.common.csta.SnapshotServices/cstaSnapshotDevice")]
        public SnapshotDeviceResponse CSTASnapshotDevice([System.Xml.Serialization.XmlElementAttribute("SnapshotDevice", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SnapshotDevice SnapshotDevice) {
            object[] results = this.Invoke("CSTASnapshotDevice", new object[] {
                        SnapshotDevice});
            return ((SnapshotDeviceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTASnapshotDeviceAsync(SnapshotDevice SnapshotDevice) {
            this.CSTASnapshotDeviceAsync(SnapshotDevice, null);
        }
        
        /// <remarks/>
        public void CSTASnapshotDeviceAsync(SnapshotDevice SnapshotDevice, object userState) {
            if ((this.CSTASnapshotDeviceOperationCompleted == null)) {
                this.CSTASnapshotDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASnapshotDeviceOperationCompleted);
            }
            this.InvokeAsync("CSTASnapshotDevice", new object[] {
                        SnapshotDevice}, this.CSTASnapshotDeviceOperationCompleted, userState);
        }
        
        private void OnCSTASnapshotDeviceOperationCompleted(object arg) {
            if ((this.CSTASnapshotDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASnapshotDeviceCompleted(this, new CSTASnapshotDeviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
