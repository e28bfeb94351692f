#pragma warning disable 1591

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExtendedDeviceID))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UniversalFailure))]
    [System.Web.Services.WebServiceBindingAttribute(Name="MediaAttachmentFeaturesEventsBinding", Namespace="http://www.ecma-international.org/standards/ecma-348/csta-wsdl/ed3")]
    public class MediaAttachmentFeaturesEventsBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CSTAMediaAttachedEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTAMediaDetachedEventOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        private CSTAMediaAttachedEventCompletedEventHandler mediaAttachedEventCompleted;

        private CSTAMediaDetachedEventCompletedEventHandler mediaDetachedEventCompleted;

        public MediaAttachmentFeaturesEventsBinding() {
            this.Url = "http://localhost:8080/csta-soap-service/mediaattachmentfeaturesevents";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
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
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event CSTAMediaAttachedEventCompletedEventHandler CSTAMediaAttachedEventCompleted {
            add {
                CSTAMediaAttachedEventCompletedEventHandler CSTAMediaAttachedEventCompleted = this.mediaAttachedEventCompleted;
                CSTAMediaAttachedEventCompletedEventHandler CSTAMediaAttachedEventCompleted2;
                do {
                    CSTAMediaAttachedEventCompleted2 = CSTAMediaAttachedEventCompleted;
                    CSTAMediaAttachedEventCompleted = System.Threading.Interlocked.CompareExchange(ref this.mediaAttachedEventCompleted, ((CSTAMediaAttachedEventCompletedEventHandler)(System.Delegate.Combine(CSTAMediaAttachedEventCompleted2, value))), CSTAMediaAttachedEventCompleted2);
                } while ((object)CSTAMediaAttachedEventCompleted != (object)CSTAMediaAttachedEventCompleted2);
            }
            remove {
                CSTAMediaAttachedEventCompletedEventHandler CSTAMediaAttachedEventCompleted = this.mediaAttachedEventCompleted;
                CSTAMediaAttachedEventCompletedEventHandler CSTAMediaAttachedEventCompleted2;
                do {
                    CSTAMediaAttachedEventCompleted2 = CSTAMediaAttachedEventCompleted;
                    CSTAMediaAttachedEventCompleted = System.Threading.Interlocked.CompareExchange(ref this.mediaAttachedEventCompleted, ((CSTAMediaAttachedEventCompletedEventHandler)(System.Delegate.Remove(CSTAMediaAttachedEventCompleted2, value))), CSTAMediaAttachedEventCompleted2);
                }
                while ((object)CSTAMediaAttachedEventCompleted != (object)CSTAMediaAttachedEventCompleted2);
            }
        }
        
        public event CSTAMediaDetachedEventCompletedEventHandler CSTAMediaDetachedEventCompleted {
            add {
                CSTAMediaDetachedEventCompletedEventHandler CSTAMediaDetachedEventCompleted = this.mediaDetachedEventCompleted;
                CSTAMediaDetachedEventCompletedEventHandler CSTAMediaDetachedEventCompleted2;
                do {
                    CSTAMediaDetachedEventCompleted2 = CSTAMediaDetachedEventCompleted;
                    CSTAMediaDetachedEventCompleted = System.Threading.Interlocked.CompareExchange(ref this.mediaDetachedEventCompleted, ((CSTAMediaDetachedEventCompletedEventHandler)(System.Delegate.Combine(CSTAMediaDetachedEventCompleted2, value))), CSTAMediaDetachedEventCompleted2);
                } while ((object)CSTAMediaDetachedEventCompleted != (object)CSTAMediaDetachedEventCompleted2);
            }
            remove {
                CSTAMediaDetachedEventCompletedEventHandler CSTAMediaDetachedEventCompleted = this.mediaDetachedEventCompleted;
                CSTAMediaDetachedEventCompletedEventHandler CSTAMediaDetachedEventCompleted2;
                do {
                    CSTAMediaDetachedEventCompleted2 = CSTAMediaDetachedEventCompleted;
                    CSTAMediaDetachedEventCompleted = System.Threading.Interlocked.CompareExchange(ref this.mediaDetachedEventCompleted, ((CSTAMediaDetachedEventCompletedEventHandler)(System.Delegate.Remove(CSTAMediaDetachedEventCompleted2, value))), CSTAMediaDetachedEventCompleted2);
                }
                while ((object)CSTAMediaDetachedEventCompleted != (object)CSTAMediaDetachedEventCompleted2);
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Media-Attached-Event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public void CSTAMediaAttachedEvent([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] MediaAttachedEvent MediaAttachedEvent) {
            this.Invoke("CSTAMediaAttachedEvent", new object[] {
                        MediaAttachedEvent});
        }
        
        public void CSTAMediaAttachedEventAsync(MediaAttachedEvent MediaAttachedEvent) {
            this.CSTAMediaAttachedEventAsync(MediaAttachedEvent, null);
        }
        
        public void CSTAMediaAttachedEventAsync(MediaAttachedEvent MediaAttachedEvent, object userState) {
            if ((this.CSTAMediaAttachedEventOperationCompleted == null)) {
                this.CSTAMediaAttachedEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAMediaAttachedEventOperationCompleted);
            }
            this.InvokeAsync("CSTAMediaAttachedEvent", new object[] {
                        MediaAttachedEvent}, this.CSTAMediaAttachedEventOperationCompleted, userState);
        }
        
        private void OnCSTAMediaAttachedEventOperationCompleted(object arg) {
            if ((this.mediaAttachedEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mediaAttachedEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Media-Detached-Event", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public void CSTAMediaDetachedEvent([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] MediaDetachedEvent MediaDetachedEvent) {
            this.Invoke("CSTAMediaDetachedEvent", new object[] {
                        MediaDetachedEvent});
        }
        
        public void CSTAMediaDetachedEventAsync(MediaDetachedEvent MediaDetachedEvent) {
            this.CSTAMediaDetachedEventAsync(MediaDetachedEvent, null);
        }
        
        public void CSTAMediaDetachedEventAsync(MediaDetachedEvent MediaDetachedEvent, object userState) {
            if ((this.CSTAMediaDetachedEventOperationCompleted == null)) {
                this.CSTAMediaDetachedEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAMediaDetachedEventOperationCompleted);
            }
            this.InvokeAsync("CSTAMediaDetachedEvent", new object[] {
                        MediaDetachedEvent}, this.CSTAMediaDetachedEventOperationCompleted, userState);
        }
        
        private void OnCSTAMediaDetachedEventOperationCompleted(object arg) {
            if ((this.mediaDetachedEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mediaDetachedEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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

#pragma warning restore 1591
