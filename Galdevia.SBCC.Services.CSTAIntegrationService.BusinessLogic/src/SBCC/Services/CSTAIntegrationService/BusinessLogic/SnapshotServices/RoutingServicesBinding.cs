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
    [System.Web.Services.WebServiceBindingAttribute(Name="RoutingServicesBinding", Namespace="http://www.ecma-international.org/standards/ecma-348/csta-wsdl/ed3")]
    public class RoutingServicesBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CSTARouteRegisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTARouteRegisterCancelOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTARouteEndOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTARouteRejectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTARouteSelectOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        private CSTARouteRegisterCompletedEventHandler routeRegisterCompleted;

        private CSTARouteRegisterCancelCompletedEventHandler routeRegisterCancelCompleted;

        private CSTARouteEndCompletedEventHandler routeEndCompleted;

        private CSTARouteRejectCompletedEventHandler routeRejectCompleted;

        private CSTARouteSelectCompletedEventHandler routeSelectCompleted;

        public RoutingServicesBinding() {
            this.Url = "http://localhost:8080/csta-soap-service/routingservices";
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
        
        public event CSTARouteRegisterCompletedEventHandler CSTARouteRegisterCompleted {
            add {
                CSTARouteRegisterCompletedEventHandler CSTARouteRegisterCompleted = this.routeRegisterCompleted;
                CSTARouteRegisterCompletedEventHandler CSTARouteRegisterCompleted2;
                do {
                    CSTARouteRegisterCompleted2 = CSTARouteRegisterCompleted;
                    CSTARouteRegisterCompleted = System.Threading.Interlocked.CompareExchange(ref this.routeRegisterCompleted, ((CSTARouteRegisterCompletedEventHandler)(System.Delegate.Combine(CSTARouteRegisterCompleted2, value))), CSTARouteRegisterCompleted2);
                } while ((object)CSTARouteRegisterCompleted != (object)CSTARouteRegisterCompleted2);
            }
            remove {
                CSTARouteRegisterCompletedEventHandler CSTARouteRegisterCompleted = this.routeRegisterCompleted;
                CSTARouteRegisterCompletedEventHandler CSTARouteRegisterCompleted2;
                do {
                    CSTARouteRegisterCompleted2 = CSTARouteRegisterCompleted;
                    CSTARouteRegisterCompleted = System.Threading.Interlocked.CompareExchange(ref this.routeRegisterCompleted, ((CSTARouteRegisterCompletedEventHandler)(System.Delegate.Remove(CSTARouteRegisterCompleted2, value))), CSTARouteRegisterCompleted2);
                }
                while ((object)CSTARouteRegisterCompleted != (object)CSTARouteRegisterCompleted2);
            }
        }
        
        public event CSTARouteRegisterCancelCompletedEventHandler CSTARouteRegisterCancelCompleted {
            add {
                CSTARouteRegisterCancelCompletedEventHandler CSTARouteRegisterCancelCompleted = this.routeRegisterCancelCompleted;
                CSTARouteRegisterCancelCompletedEventHandler CSTARouteRegisterCancelCompleted2;
                do {
                    CSTARouteRegisterCancelCompleted2 = CSTARouteRegisterCancelCompleted;
                    CSTARouteRegisterCancelCompleted = System.Threading.Interlocked.CompareExchange(ref this.routeRegisterCancelCompleted, ((CSTARouteRegisterCancelCompletedEventHandler)(System.Delegate.Combine(CSTARouteRegisterCancelCompleted2, value))), CSTARouteRegisterCancelCompleted2);
                } while ((object)CSTARouteRegisterCancelCompleted != (object)CSTARouteRegisterCancelCompleted2);
            }
            remove {
                CSTARouteRegisterCancelCompletedEventHandler CSTARouteRegisterCancelCompleted = this.routeRegisterCancelCompleted;
                CSTARouteRegisterCancelCompletedEventHandler CSTARouteRegisterCancelCompleted2;
                do {
                    CSTARouteRegisterCancelCompleted2 = CSTARouteRegisterCancelCompleted;
                    CSTARouteRegisterCancelCompleted = System.Threading.Interlocked.CompareExchange(ref this.routeRegisterCancelCompleted, ((CSTARouteRegisterCancelCompletedEventHandler)(System.Delegate.Remove(CSTARouteRegisterCancelCompleted2, value))), CSTARouteRegisterCancelCompleted2);
                }
                while ((object)CSTARouteRegisterCancelCompleted != (object)CSTARouteRegisterCancelCompleted2);
            }
        }
        
        public event CSTARouteEndCompletedEventHandler CSTARouteEndCompleted {
            add {
                CSTARouteEndCompletedEventHandler CSTARouteEndCompleted = this.routeEndCompleted;
                CSTARouteEndCompletedEventHandler CSTARouteEndCompleted2;
                do {
                    CSTARouteEndCompleted2 = CSTARouteEndCompleted;
                    CSTARouteEndCompleted = System.Threading.Interlocked.CompareExchange(ref this.routeEndCompleted, ((CSTARouteEndCompletedEventHandler)(System.Delegate.Combine(CSTARouteEndCompleted2, value))), CSTARouteEndCompleted2);
                } while ((object)CSTARouteEndCompleted != (object)CSTARouteEndCompleted2);
            }
            remove {
                CSTARouteEndCompletedEventHandler CSTARouteEndCompleted = this.routeEndCompleted;
                CSTARouteEndCompletedEventHandler CSTARouteEndCompleted2;
                do {
                    CSTARouteEndCompleted2 = CSTARouteEndCompleted;
                    CSTARouteEndCompleted = System.Threading.Interlocked.CompareExchange(ref this.routeEndCompleted, ((CSTARouteEndCompletedEventHandler)(System.Delegate.Remove(CSTARouteEndCompleted2, value))), CSTARouteEndCompleted2);
                }
                while ((object)CSTARouteEndCompleted != (object)CSTARouteEndCompleted2);
            }
        }
        
        public event CSTARouteRejectCompletedEventHandler CSTARouteRejectCompleted {
            add {
                CSTARouteRejectCompletedEventHandler CSTARouteRejectCompleted = this.routeRejectCompleted;
                CSTARouteRejectCompletedEventHandler CSTARouteRejectCompleted2;
                do {
                    CSTARouteRejectCompleted2 = CSTARouteRejectCompleted;
                    CSTARouteRejectCompleted = System.Threading.Interlocked.CompareExchange(ref this.routeRejectCompleted, ((CSTARouteRejectCompletedEventHandler)(System.Delegate.Combine(CSTARouteRejectCompleted2, value))), CSTARouteRejectCompleted2);
                } while ((object)CSTARouteRejectCompleted != (object)CSTARouteRejectCompleted2);
            }
            remove {
                CSTARouteRejectCompletedEventHandler CSTARouteRejectCompleted = this.routeRejectCompleted;
                CSTARouteRejectCompletedEventHandler CSTARouteRejectCompleted2;
                do {
                    CSTARouteRejectCompleted2 = CSTARouteRejectCompleted;
                    CSTARouteRejectCompleted = System.Threading.Interlocked.CompareExchange(ref this.routeRejectCompleted, ((CSTARouteRejectCompletedEventHandler)(System.Delegate.Remove(CSTARouteRejectCompleted2, value))), CSTARouteRejectCompleted2);
                }
                while ((object)CSTARouteRejectCompleted != (object)CSTARouteRejectCompleted2);
            }
        }
        
        public event CSTARouteSelectCompletedEventHandler CSTARouteSelectCompleted {
            add {
                CSTARouteSelectCompletedEventHandler CSTARouteSelectCompleted = this.routeSelectCompleted;
                CSTARouteSelectCompletedEventHandler CSTARouteSelectCompleted2;
                do {
                    CSTARouteSelectCompleted2 = CSTARouteSelectCompleted;
                    CSTARouteSelectCompleted = System.Threading.Interlocked.CompareExchange(ref this.routeSelectCompleted, ((CSTARouteSelectCompletedEventHandler)(System.Delegate.Combine(CSTARouteSelectCompleted2, value))), CSTARouteSelectCompleted2);
                } while ((object)CSTARouteSelectCompleted != (object)CSTARouteSelectCompleted2);
            }
            remove {
                CSTARouteSelectCompletedEventHandler CSTARouteSelectCompleted = this.routeSelectCompleted;
                CSTARouteSelectCompletedEventHandler CSTARouteSelectCompleted2;
                do {
                    CSTARouteSelectCompleted2 = CSTARouteSelectCompleted;
                    CSTARouteSelectCompleted = System.Threading.Interlocked.CompareExchange(ref this.routeSelectCompleted, ((CSTARouteSelectCompletedEventHandler)(System.Delegate.Remove(CSTARouteSelectCompleted2, value))), CSTARouteSelectCompleted2);
                }
                while ((object)CSTARouteSelectCompleted != (object)CSTARouteSelectCompleted2);
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Route-Register", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RouteRegisterResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public RouteRegisterResponse CSTARouteRegister([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] RouteRegister RouteRegister) {
            object[] results = this.Invoke("CSTARouteRegister", new object[] {
                        RouteRegister});
            return ((RouteRegisterResponse)(results[0]));
        }
        
        public void CSTARouteRegisterAsync(RouteRegister RouteRegister) {
            this.CSTARouteRegisterAsync(RouteRegister, null);
        }
        
        public void CSTARouteRegisterAsync(RouteRegister RouteRegister, object userState) {
            if ((this.CSTARouteRegisterOperationCompleted == null)) {
                this.CSTARouteRegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTARouteRegisterOperationCompleted);
            }
            this.InvokeAsync("CSTARouteRegister", new object[] {
                        RouteRegister}, this.CSTARouteRegisterOperationCompleted, userState);
        }
        
        private void OnCSTARouteRegisterOperationCompleted(object arg) {
            if ((this.routeRegisterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.routeRegisterCompleted(this, new CSTARouteRegisterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Route-Register-Cancel", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RouteRegisterCancelResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public RouteRegisterCancelResponse CSTARouteRegisterCancel([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] RouteRegisterCancel RouteRegisterCancel) {
            object[] results = this.Invoke("CSTARouteRegisterCancel", new object[] {
                        RouteRegisterCancel});
            return ((RouteRegisterCancelResponse)(results[0]));
        }
        
        public void CSTARouteRegisterCancelAsync(RouteRegisterCancel RouteRegisterCancel) {
            this.CSTARouteRegisterCancelAsync(RouteRegisterCancel, null);
        }
        
        public void CSTARouteRegisterCancelAsync(RouteRegisterCancel RouteRegisterCancel, object userState) {
            if ((this.CSTARouteRegisterCancelOperationCompleted == null)) {
                this.CSTARouteRegisterCancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTARouteRegisterCancelOperationCompleted);
            }
            this.InvokeAsync("CSTARouteRegisterCancel", new object[] {
                        RouteRegisterCancel}, this.CSTARouteRegisterCancelOperationCompleted, userState);
        }
        
        private void OnCSTARouteRegisterCancelOperationCompleted(object arg) {
            if ((this.routeRegisterCancelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.routeRegisterCancelCompleted(this, new CSTARouteRegisterCancelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Route-End", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public void CSTARouteEnd([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] RouteEnd RouteEnd) {
            this.Invoke("CSTARouteEnd", new object[] {
                        RouteEnd});
        }
        
        public void CSTARouteEndAsync(RouteEnd RouteEnd) {
            this.CSTARouteEndAsync(RouteEnd, null);
        }
        
        public void CSTARouteEndAsync(RouteEnd RouteEnd, object userState) {
            if ((this.CSTARouteEndOperationCompleted == null)) {
                this.CSTARouteEndOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTARouteEndOperationCompleted);
            }
            this.InvokeAsync("CSTARouteEnd", new object[] {
                        RouteEnd}, this.CSTARouteEndOperationCompleted, userState);
        }
        
        private void OnCSTARouteEndOperationCompleted(object arg) {
            if ((this.routeEndCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.routeEndCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Route-Reject", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public void CSTARouteReject([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] RouteReject RouteReject) {
            this.Invoke("CSTARouteReject", new object[] {
                        RouteReject});
        }
        
        public void CSTARouteRejectAsync(RouteReject RouteReject) {
            this.CSTARouteRejectAsync(RouteReject, null);
        }
        
        public void CSTARouteRejectAsync(RouteReject RouteReject, object userState) {
            if ((this.CSTARouteRejectOperationCompleted == null)) {
                this.CSTARouteRejectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTARouteRejectOperationCompleted);
            }
            this.InvokeAsync("CSTARouteReject", new object[] {
                        RouteReject}, this.CSTARouteRejectOperationCompleted, userState);
        }
        
        private void OnCSTARouteRejectOperationCompleted(object arg) {
            if ((this.routeRejectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.routeRejectCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Route-Select", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public void CSTARouteSelect([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] RouteSelect RouteSelect) {
            this.Invoke("CSTARouteSelect", new object[] {
                        RouteSelect});
        }
        
        public void CSTARouteSelectAsync(RouteSelect RouteSelect) {
            this.CSTARouteSelectAsync(RouteSelect, null);
        }
        
        public void CSTARouteSelectAsync(RouteSelect RouteSelect, object userState) {
            if ((this.CSTARouteSelectOperationCompleted == null)) {
                this.CSTARouteSelectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTARouteSelectOperationCompleted);
            }
            this.InvokeAsync("CSTARouteSelect", new object[] {
                        RouteSelect}, this.CSTARouteSelectOperationCompleted, userState);
        }
        
        private void OnCSTARouteSelectOperationCompleted(object arg) {
            if ((this.routeSelectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.routeSelectCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
