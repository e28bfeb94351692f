using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Description;


namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.LogicalDevice
{
    [GeneratedCode("System.Web.Services", "2.0.50727.3053")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [WebServiceBinding(Name = "LogicalDeviceFeaturesBinding", Namespace = "http://www.ecma-international.org/standards/ecma-348/csta-wsdl/ed3")]
    [XmlInclude(typeof(ExtendedDeviceID))]
    public class LogicalDeviceFeaturesImplService : SoapHttpClientProtocol
    {
        private readonly bool m_translateWSTransfer;

        private System.Threading.SendOrPostCallback CSTACallBackMessageNonCallRelatedOperationCompleted;

        private System.Threading.SendOrPostCallback CSTACallBackNonCallRelatedOperationCompleted;

        private System.Threading.SendOrPostCallback CSTACancelCallBackOperationCompleted;

        private System.Threading.SendOrPostCallback CSTACancelCallBackMessageOperationCompleted;

        private System.Threading.SendOrPostCallback CSTAGetAgentStateOperationCompleted;

        private System.Threading.SendOrPostCallback CSTAGetAutoAnswerOperationCompleted;

        private System.Threading.SendOrPostCallback CSTAGetAutoWorkModeOperationCompleted;

        private System.Threading.SendOrPostCallback CSTACallBackOperationCompleted;

        private System.Threading.SendOrPostCallback CSTAGetCallerIDStatusOperationCompleted;

        private System.Threading.SendOrPostCallback CSTAGetDoNotDisturbOperationCompleted;

        private System.Threading.SendOrPostCallback CSTAGetForwardingOperationCompleted;

        private System.Threading.SendOrPostCallback CSTAGetLastNumberDialedOperationCompleted;

        private System.Threading.SendOrPostCallback CSTAGetRouteingModeOperationCompleted;

        private System.Threading.SendOrPostCallback CSTASetAgentStateOperationCompleted;

        private System.Threading.SendOrPostCallback CSTASetAutoAnswerOperationCompleted;

        private System.Threading.SendOrPostCallback CSTASetAutoWorkModeOperationCompleted;

        private System.Threading.SendOrPostCallback CSTASetCallerIDStatusOperationCompleted;

        private System.Threading.SendOrPostCallback CSTASetDoNotDisturbOperationCompleted;

        private System.Threading.SendOrPostCallback CSTASetForwardingOperationCompleted;

        private System.Threading.SendOrPostCallback CSTASetRouteingModeOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public LogicalDeviceFeaturesImplService(bool translateWSTransfer)            
        {
            this.m_translateWSTransfer = translateWSTransfer;
        }

        protected override System.Net.WebRequest GetWebRequest(Uri uri)
        {
            System.Net.WebRequest request = base.GetWebRequest(uri);
            if (m_translateWSTransfer)
            {
                request.Headers["SOAPAction"] = "http://schemas.xmlsoap.org/ws/2004/09/transfer/Put";
            }
            return request;
        }

        public LogicalDeviceFeaturesImplService() {
            this.Url = "http://localhost:8080/inkaba/logicaldevicefeatures";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public string Url {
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

        public event CSTACallBackMessageNonCallRelatedCompletedEventHandler CSTACallBackMessageNonCallRelatedCompleted;

        public event CSTACallBackNonCallRelatedCompletedEventHandler CSTACallBackNonCallRelatedCompleted;

        public event CSTACancelCallBackCompletedEventHandler CSTACancelCallBackCompleted;

        public event CSTACancelCallBackMessageCompletedEventHandler CSTACancelCallBackMessageCompleted;

        public event CSTAGetAgentStateCompletedEventHandler CSTAGetAgentStateCompleted;

        public event CSTAGetAutoAnswerCompletedEventHandler CSTAGetAutoAnswerCompleted;

        public event CSTAGetAutoWorkModeCompletedEventHandler CSTAGetAutoWorkModeCompleted;

        public event CSTACallBackCompletedEventHandler CSTACallBackCompleted;

        public event CSTAGetCallerIDStatusCompletedEventHandler CSTAGetCallerIDStatusCompleted;

        public event CSTAGetDoNotDisturbCompletedEventHandler CSTAGetDoNotDisturbCompleted;

        public event CSTAGetForwardingCompletedEventHandler CSTAGetForwardingCompleted;

        public event CSTAGetLastNumberDialedCompletedEventHandler CSTAGetLastNumberDialedCompleted;

        public event CSTAGetRouteingModeCompletedEventHandler CSTAGetRouteingModeCompleted;

        public event CSTASetAgentStateCompletedEventHandler CSTASetAgentStateCompleted;

        public event CSTASetAutoAnswerCompletedEventHandler CSTASetAutoAnswerCompleted;

        public event CSTASetAutoWorkModeCompletedEventHandler CSTASetAutoWorkModeCompleted;

        public event CSTASetCallerIDStatusCompletedEventHandler CSTASetCallerIDStatusCompleted;

        public event CSTASetDoNotDisturbCompletedEventHandler CSTASetDoNotDisturbCompleted;

        public event CSTASetForwardingCompletedEventHandler CSTASetForwardingCompleted;

        public event CSTASetRouteingModeCompletedEventHandler CSTASetRouteingModeCompleted;

        [SoapDocumentMethod("CSTA-Call-Back-Message-Non-Call-Related", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CallBackMessageNonCallRelatedResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public CallBackMessageNonCallRelatedResponse CSTACallBackMessageNonCallRelated([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] CallBackMessageNonCallRelated CallBackMessageNonCallRelated) {
            object[] results = this.Invoke("CSTACallBackMessageNonCallRelated", new object[] {
                        CallBackMessageNonCallRelated});
            return ((CallBackMessageNonCallRelatedResponse)(results[0]));
        }

        public void CSTACallBackMessageNonCallRelatedAsync(CallBackMessageNonCallRelated CallBackMessageNonCallRelated) {
            this.CSTACallBackMessageNonCallRelatedAsync(CallBackMessageNonCallRelated, null);
        }

        public void CSTACallBackMessageNonCallRelatedAsync(CallBackMessageNonCallRelated CallBackMessageNonCallRelated, object userState) {
            if ((this.CSTACallBackMessageNonCallRelatedOperationCompleted == null)) {
                this.CSTACallBackMessageNonCallRelatedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTACallBackMessageNonCallRelatedOperationCompleted);
            }
            this.InvokeAsync("CSTACallBackMessageNonCallRelated", new object[] {
                        CallBackMessageNonCallRelated}, this.CSTACallBackMessageNonCallRelatedOperationCompleted, userState);
        }

        private void OnCSTACallBackMessageNonCallRelatedOperationCompleted(object arg) {
            if ((this.CSTACallBackMessageNonCallRelatedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTACallBackMessageNonCallRelatedCompleted(this, new CSTACallBackMessageNonCallRelatedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("CSTA-Call-Back-Non-Call-Related", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CallBackNonCallRelatedResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public CallBackNonCallRelatedResponse CSTACallBackNonCallRelated([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] CallBackNonCallRelated CallBackNonCallRelated) {
            object[] results = this.Invoke("CSTACallBackNonCallRelated", new object[] {
                        CallBackNonCallRelated});
            return ((CallBackNonCallRelatedResponse)(results[0]));
        }

        public void CSTACallBackNonCallRelatedAsync(CallBackNonCallRelated CallBackNonCallRelated) {
            this.CSTACallBackNonCallRelatedAsync(CallBackNonCallRelated, null);
        }

        public void CSTACallBackNonCallRelatedAsync(CallBackNonCallRelated CallBackNonCallRelated, object userState) {
            if ((this.CSTACallBackNonCallRelatedOperationCompleted == null)) {
                this.CSTACallBackNonCallRelatedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTACallBackNonCallRelatedOperationCompleted);
            }
            this.InvokeAsync("CSTACallBackNonCallRelated", new object[] {
                        CallBackNonCallRelated}, this.CSTACallBackNonCallRelatedOperationCompleted, userState);
        }

        private void OnCSTACallBackNonCallRelatedOperationCompleted(object arg) {
            if ((this.CSTACallBackNonCallRelatedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTACallBackNonCallRelatedCompleted(this, new CSTACallBackNonCallRelatedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("CSTA-Cancel-Call-Back", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CancelCallBackResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public CancelCallBackResponse CSTACancelCallBack([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] CancelCallBack CancelCallBack) {
            object[] results = this.Invoke("CSTACancelCallBack", new object[] {
                        CancelCallBack});
            return ((CancelCallBackResponse)(results[0]));
        }

        public void CSTACancelCallBackAsync(CancelCallBack CancelCallBack) {
            this.CSTACancelCallBackAsync(CancelCallBack, null);
        }

        public void CSTACancelCallBackAsync(CancelCallBack CancelCallBack, object userState) {
            if ((this.CSTACancelCallBackOperationCompleted == null)) {
                this.CSTACancelCallBackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTACancelCallBackOperationCompleted);
            }
            this.InvokeAsync("CSTACancelCallBack", new object[] {
                        CancelCallBack}, this.CSTACancelCallBackOperationCompleted, userState);
        }

        private void OnCSTACancelCallBackOperationCompleted(object arg) {
            if ((this.CSTACancelCallBackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTACancelCallBackCompleted(this, new CSTACancelCallBackCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("CSTA-Cancel-Call-Back-Message", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CancelCallBackMessageResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public CancelCallBackMessageResponse CSTACancelCallBackMessage([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] CancelCallBackMessage CancelCallBackMessage) {
            object[] results = this.Invoke("CSTACancelCallBackMessage", new object[] {
                        CancelCallBackMessage});
            return ((CancelCallBackMessageResponse)(results[0]));
        }

        public void CSTACancelCallBackMessageAsync(CancelCallBackMessage CancelCallBackMessage) {
            this.CSTACancelCallBackMessageAsync(CancelCallBackMessage, null);
        }

        public void CSTACancelCallBackMessageAsync(CancelCallBackMessage CancelCallBackMessage, object userState) {
            if ((this.CSTACancelCallBackMessageOperationCompleted == null)) {
                this.CSTACancelCallBackMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTACancelCallBackMessageOperationCompleted);
            }
            this.InvokeAsync("CSTACancelCallBackMessage", new object[] {
                        CancelCallBackMessage}, this.CSTACancelCallBackMessageOperationCompleted, userState);
        }

        private void OnCSTACancelCallBackMessageOperationCompleted(object arg) {
            if ((this.CSTACancelCallBackMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTACancelCallBackMessageCompleted(this, new CSTACancelCallBackMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("CSTA-Get-Agent-State", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetAgentStateResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetAgentStateResponse CSTAGetAgentState([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetAgentState GetAgentState) {
            object[] results = this.Invoke("CSTAGetAgentState", new object[] {
                        GetAgentState});
            return ((GetAgentStateResponse)(results[0]));
        }

        public void CSTAGetAgentStateAsync(GetAgentState GetAgentState) {
            this.CSTAGetAgentStateAsync(GetAgentState, null);
        }

        public void CSTAGetAgentStateAsync(GetAgentState GetAgentState, object userState) {
            if ((this.CSTAGetAgentStateOperationCompleted == null)) {
                this.CSTAGetAgentStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetAgentStateOperationCompleted);
            }
            this.InvokeAsync("CSTAGetAgentState", new object[] {
                        GetAgentState}, this.CSTAGetAgentStateOperationCompleted, userState);
        }

        private void OnCSTAGetAgentStateOperationCompleted(object arg) {
            if ((this.CSTAGetAgentStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetAgentStateCompleted(this, new CSTAGetAgentStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("CSTA-Get-Auto-Answer", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetAutoAnswerResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetAutoAnswerResponse CSTAGetAutoAnswer([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetAutoAnswer GetAutoAnswer) {
            object[] results = this.Invoke("CSTAGetAutoAnswer", new object[] {
                        GetAutoAnswer});
            return ((GetAutoAnswerResponse)(results[0]));
        }

        public void CSTAGetAutoAnswerAsync(GetAutoAnswer GetAutoAnswer) {
            this.CSTAGetAutoAnswerAsync(GetAutoAnswer, null);
        }

        public void CSTAGetAutoAnswerAsync(GetAutoAnswer GetAutoAnswer, object userState) {
            if ((this.CSTAGetAutoAnswerOperationCompleted == null)) {
                this.CSTAGetAutoAnswerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetAutoAnswerOperationCompleted);
            }
            this.InvokeAsync("CSTAGetAutoAnswer", new object[] {
                        GetAutoAnswer}, this.CSTAGetAutoAnswerOperationCompleted, userState);
        }

        private void OnCSTAGetAutoAnswerOperationCompleted(object arg) {
            if ((this.CSTAGetAutoAnswerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetAutoAnswerCompleted(this, new CSTAGetAutoAnswerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("CSTA-Get-Auto-Work-Mode", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetAutoWorkModeResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetAutoWorkModeResponse CSTAGetAutoWorkMode([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetAutoWorkMode GetAutoWorkMode) {
            object[] results = this.Invoke("CSTAGetAutoWorkMode", new object[] {
                        GetAutoWorkMode});
            return ((GetAutoWorkModeResponse)(results[0]));
        }

        public void CSTAGetAutoWorkModeAsync(GetAutoWorkMode GetAutoWorkMode) {
            this.CSTAGetAutoWorkModeAsync(GetAutoWorkMode, null);
        }

        public void CSTAGetAutoWorkModeAsync(GetAutoWorkMode GetAutoWorkMode, object userState) {
            if ((this.CSTAGetAutoWorkModeOperationCompleted == null)) {
                this.CSTAGetAutoWorkModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetAutoWorkModeOperationCompleted);
            }
            this.InvokeAsync("CSTAGetAutoWorkMode", new object[] {
                        GetAutoWorkMode}, this.CSTAGetAutoWorkModeOperationCompleted, userState);
        }

        private void OnCSTAGetAutoWorkModeOperationCompleted(object arg) {
            if ((this.CSTAGetAutoWorkModeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetAutoWorkModeCompleted(this, new CSTAGetAutoWorkModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("CSTA-Call-Back", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetCallBackResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetCallBackResponse CSTACallBack([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetCallBack GetCallBack) {
            object[] results = this.Invoke("CSTACallBack", new object[] {
                        GetCallBack});
            return ((GetCallBackResponse)(results[0]));
        }

        public void CSTACallBackAsync(GetCallBack GetCallBack) {
            this.CSTACallBackAsync(GetCallBack, null);
        }

        public void CSTACallBackAsync(GetCallBack GetCallBack, object userState) {
            if ((this.CSTACallBackOperationCompleted == null)) {
                this.CSTACallBackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTACallBackOperationCompleted);
            }
            this.InvokeAsync("CSTACallBack", new object[] {
                        GetCallBack}, this.CSTACallBackOperationCompleted, userState);
        }

        private void OnCSTACallBackOperationCompleted(object arg) {
            if ((this.CSTACallBackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTACallBackCompleted(this, new CSTACallBackCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("CSTA-Get-Caller-ID-Status", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetCallerIDStatusResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetCallerIDStatusResponse CSTAGetCallerIDStatus([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetCallerIDStatus GetCallerIDStatus) {
            object[] results = this.Invoke("CSTAGetCallerIDStatus", new object[] {
                        GetCallerIDStatus});
            return ((GetCallerIDStatusResponse)(results[0]));
        }

        public void CSTAGetCallerIDStatusAsync(GetCallerIDStatus GetCallerIDStatus) {
            this.CSTAGetCallerIDStatusAsync(GetCallerIDStatus, null);
        }

        public void CSTAGetCallerIDStatusAsync(GetCallerIDStatus GetCallerIDStatus, object userState) {
            if ((this.CSTAGetCallerIDStatusOperationCompleted == null)) {
                this.CSTAGetCallerIDStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetCallerIDStatusOperationCompleted);
            }
            this.InvokeAsync("CSTAGetCallerIDStatus", new object[] {
                        GetCallerIDStatus}, this.CSTAGetCallerIDStatusOperationCompleted, userState);
        }

        private void OnCSTAGetCallerIDStatusOperationCompleted(object arg) {
            if ((this.CSTAGetCallerIDStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetCallerIDStatusCompleted(this, new CSTAGetCallerIDStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("CSTA-Get-Do-Not-Disturb", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetDoNotDisturbResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetDoNotDisturbResponse CSTAGetDoNotDisturb([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetDoNotDisturb GetDoNotDisturb) {
            object[] results = this.Invoke("CSTAGetDoNotDisturb", new object[] {
                        GetDoNotDisturb});
            return ((GetDoNotDisturbResponse)(results[0]));
        }

        public void CSTAGetDoNotDisturbAsync(GetDoNotDisturb GetDoNotDisturb) {
            this.CSTAGetDoNotDisturbAsync(GetDoNotDisturb, null);
        }

        public void CSTAGetDoNotDisturbAsync(GetDoNotDisturb GetDoNotDisturb, object userState) {
            if ((this.CSTAGetDoNotDisturbOperationCompleted == null)) {
                this.CSTAGetDoNotDisturbOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetDoNotDisturbOperationCompleted);
            }
            this.InvokeAsync("CSTAGetDoNotDisturb", new object[] {
                        GetDoNotDisturb}, this.CSTAGetDoNotDisturbOperationCompleted, userState);
        }

        private void OnCSTAGetDoNotDisturbOperationCompleted(object arg) {
            if ((this.CSTAGetDoNotDisturbCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetDoNotDisturbCompleted(this, new CSTAGetDoNotDisturbCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("CSTA-Get-Forwarding", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetForwardingResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetForwardingResponse CSTAGetForwarding([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetForwarding GetForwarding) {
            object[] results = this.Invoke("CSTAGetForwarding", new object[] {
                        GetForwarding});
            return ((GetForwardingResponse)(results[0]));
        }

        public void CSTAGetForwardingAsync(GetForwarding GetForwarding) {
            this.CSTAGetForwardingAsync(GetForwarding, null);
        }

        public void CSTAGetForwardingAsync(GetForwarding GetForwarding, object userState) {
            if ((this.CSTAGetForwardingOperationCompleted == null)) {
                this.CSTAGetForwardingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetForwardingOperationCompleted);
            }
            this.InvokeAsync("CSTAGetForwarding", new object[] {
                        GetForwarding}, this.CSTAGetForwardingOperationCompleted, userState);
        }

        private void OnCSTAGetForwardingOperationCompleted(object arg) {
            if ((this.CSTAGetForwardingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetForwardingCompleted(this, new CSTAGetForwardingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("CSTA-Get-Last-Number-Dialed", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetLastNumberDialedResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetLastNumberDialedResponse CSTAGetLastNumberDialed([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetLastNumberDialed GetLastNumberDialed) {
            object[] results = this.Invoke("CSTAGetLastNumberDialed", new object[] {
                        GetLastNumberDialed});
            return ((GetLastNumberDialedResponse)(results[0]));
        }

        public void CSTAGetLastNumberDialedAsync(GetLastNumberDialed GetLastNumberDialed) {
            this.CSTAGetLastNumberDialedAsync(GetLastNumberDialed, null);
        }

        public void CSTAGetLastNumberDialedAsync(GetLastNumberDialed GetLastNumberDialed, object userState) {
            if ((this.CSTAGetLastNumberDialedOperationCompleted == null)) {
                this.CSTAGetLastNumberDialedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetLastNumberDialedOperationCompleted);
            }
            this.InvokeAsync("CSTAGetLastNumberDialed", new object[] {
                        GetLastNumberDialed}, this.CSTAGetLastNumberDialedOperationCompleted, userState);
        }

        private void OnCSTAGetLastNumberDialedOperationCompleted(object arg) {
            if ((this.CSTAGetLastNumberDialedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetLastNumberDialedCompleted(this, new CSTAGetLastNumberDialedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("CSTA-Get-Routeing-Mode", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetRouteingModeResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetRouteingModeResponse CSTAGetRouteingMode([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetRouteingMode GetRouteingMode) {
            object[] results = this.Invoke("CSTAGetRouteingMode", new object[] {
                        GetRouteingMode});
            return ((GetRouteingModeResponse)(results[0]));
        }

        public void CSTAGetRouteingModeAsync(GetRouteingMode GetRouteingMode) {
            this.CSTAGetRouteingModeAsync(GetRouteingMode, null);
        }

        public void CSTAGetRouteingModeAsync(GetRouteingMode GetRouteingMode, object userState) {
            if ((this.CSTAGetRouteingModeOperationCompleted == null)) {
                this.CSTAGetRouteingModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetRouteingModeOperationCompleted);
            }
            this.InvokeAsync("CSTAGetRouteingMode", new object[] {
                        GetRouteingMode}, this.CSTAGetRouteingModeOperationCompleted, userState);
        }

        private void OnCSTAGetRouteingModeOperationCompleted(object arg) {
            if ((this.CSTAGetRouteingModeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetRouteingModeCompleted(this, new CSTAGetRouteingModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("CSTA-Set-Agent-State", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetAgentStateResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        [SessionTrackingSoapExtensionAttribute(WSTransferResourceCreated = "com.galdevia.common.csta.LogicalDeviceFeatures/cstaSetAgentState")]
        public SetAgentStateResponse CSTASetAgentState([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SetAgentState SetAgentState) {
            object[] results = this.Invoke("CSTASetAgentState", new object[] {
                        SetAgentState});
            return ((SetAgentStateResponse)(results[0]));
        }

        public void CSTASetAgentStateAsync(SetAgentState SetAgentState) {
            this.CSTASetAgentStateAsync(SetAgentState, null);
        }

        public void CSTASetAgentStateAsync(SetAgentState SetAgentState, object userState) {
            if ((this.CSTASetAgentStateOperationCompleted == null)) {
                this.CSTASetAgentStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASetAgentStateOperationCompleted);
            }
            this.InvokeAsync("CSTASetAgentState", new object[] {
                        SetAgentState}, this.CSTASetAgentStateOperationCompleted, userState);
        }

        private void OnCSTASetAgentStateOperationCompleted(object arg) {
            if ((this.CSTASetAgentStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASetAgentStateCompleted(this, new CSTASetAgentStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("CSTA-Set-Auto-Answer", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetAutoAnswerResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public SetAutoAnswerResponse CSTASetAutoAnswer([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SetAutoAnswer SetAutoAnswer) {
            object[] results = this.Invoke("CSTASetAutoAnswer", new object[] {
                        SetAutoAnswer});
            return ((SetAutoAnswerResponse)(results[0]));
        }

        public void CSTASetAutoAnswerAsync(SetAutoAnswer SetAutoAnswer) {
            this.CSTASetAutoAnswerAsync(SetAutoAnswer, null);
        }

        public void CSTASetAutoAnswerAsync(SetAutoAnswer SetAutoAnswer, object userState) {
            if ((this.CSTASetAutoAnswerOperationCompleted == null)) {
                this.CSTASetAutoAnswerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASetAutoAnswerOperationCompleted);
            }
            this.InvokeAsync("CSTASetAutoAnswer", new object[] {
                        SetAutoAnswer}, this.CSTASetAutoAnswerOperationCompleted, userState);
        }

        private void OnCSTASetAutoAnswerOperationCompleted(object arg) {
            if ((this.CSTASetAutoAnswerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASetAutoAnswerCompleted(this, new CSTASetAutoAnswerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("CSTA-Set-Auto-Work-Mode", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetAutoWorkModeResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public SetAutoWorkModeResponse CSTASetAutoWorkMode([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SetAutoWorkMode SetAutoWorkMode) {
            object[] results = this.Invoke("CSTASetAutoWorkMode", new object[] {
                        SetAutoWorkMode});
            return ((SetAutoWorkModeResponse)(results[0]));
        }

        public void CSTASetAutoWorkModeAsync(SetAutoWorkMode SetAutoWorkMode) {
            this.CSTASetAutoWorkModeAsync(SetAutoWorkMode, null);
        }

        public void CSTASetAutoWorkModeAsync(SetAutoWorkMode SetAutoWorkMode, object userState) {
            if ((this.CSTASetAutoWorkModeOperationCompleted == null)) {
                this.CSTASetAutoWorkModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASetAutoWorkModeOperationCompleted);
            }
            this.InvokeAsync("CSTASetAutoWorkMode", new object[] {
                        SetAutoWorkMode}, this.CSTASetAutoWorkModeOperationCompleted, userState);
        }

        private void OnCSTASetAutoWorkModeOperationCompleted(object arg) {
            if ((this.CSTASetAutoWorkModeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASetAutoWorkModeCompleted(this, new CSTASetAutoWorkModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("CSTA-Set-Caller-ID-Status", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetCallerIDStatusResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public SetCallerIDStatusResponse CSTASetCallerIDStatus([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SetCallerIDStatus SetCallerIDStatus) {
            object[] results = this.Invoke("CSTASetCallerIDStatus", new object[] {
                        SetCallerIDStatus});
            return ((SetCallerIDStatusResponse)(results[0]));
        }

        public void CSTASetCallerIDStatusAsync(SetCallerIDStatus SetCallerIDStatus) {
            this.CSTASetCallerIDStatusAsync(SetCallerIDStatus, null);
        }

        public void CSTASetCallerIDStatusAsync(SetCallerIDStatus SetCallerIDStatus, object userState) {
            if ((this.CSTASetCallerIDStatusOperationCompleted == null)) {
                this.CSTASetCallerIDStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASetCallerIDStatusOperationCompleted);
            }
            this.InvokeAsync("CSTASetCallerIDStatus", new object[] {
                        SetCallerIDStatus}, this.CSTASetCallerIDStatusOperationCompleted, userState);
        }

        private void OnCSTASetCallerIDStatusOperationCompleted(object arg) {
            if ((this.CSTASetCallerIDStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASetCallerIDStatusCompleted(this, new CSTASetCallerIDStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("CSTA-Set-Do-Not-Disturb", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [SessionTrackingSoapExtensionAttribute(WSTransferResourceCreated = "com.galdevia.common.csta.LogicalDeviceFeatures/cstaSetDoNotDisturb")]
        [return: System.Xml.Serialization.XmlElementAttribute("SetDoNotDisturbResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public SetDoNotDisturbResponse CSTASetDoNotDisturb([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SetDoNotDisturb SetDoNotDisturb) {
            object[] results = this.Invoke("CSTASetDoNotDisturb", new object[] {
                        SetDoNotDisturb});
            return ((SetDoNotDisturbResponse)(results[0]));
        }

        public void CSTASetDoNotDisturbAsync(SetDoNotDisturb SetDoNotDisturb) {
            this.CSTASetDoNotDisturbAsync(SetDoNotDisturb, null);
        }

        public void CSTASetDoNotDisturbAsync(SetDoNotDisturb SetDoNotDisturb, object userState) {
            if ((this.CSTASetDoNotDisturbOperationCompleted == null)) {
                this.CSTASetDoNotDisturbOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASetDoNotDisturbOperationCompleted);
            }
            this.InvokeAsync("CSTASetDoNotDisturb", new object[] {
                        SetDoNotDisturb}, this.CSTASetDoNotDisturbOperationCompleted, userState);
        }

        private void OnCSTASetDoNotDisturbOperationCompleted(object arg) {
            if ((this.CSTASetDoNotDisturbCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASetDoNotDisturbCompleted(this, new CSTASetDoNotDisturbCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("CSTA-Set-Forwarding", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetForwardingResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public SetForwardingResponse CSTASetForwarding([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SetForwarding SetForwarding) {
            object[] results = this.Invoke("CSTASetForwarding", new object[] {
                        SetForwarding});
            return ((SetForwardingResponse)(results[0]));
        }

        public void CSTASetForwardingAsync(SetForwarding SetForwarding) {
            this.CSTASetForwardingAsync(SetForwarding, null);
        }

        public void CSTASetForwardingAsync(SetForwarding SetForwarding, object userState) {
            if ((this.CSTASetForwardingOperationCompleted == null)) {
                this.CSTASetForwardingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASetForwardingOperationCompleted);
            }
            this.InvokeAsync("CSTASetForwarding", new object[] {
                        SetForwarding}, this.CSTASetForwardingOperationCompleted, userState);
        }

        private void OnCSTASetForwardingOperationCompleted(object arg) {
            if ((this.CSTASetForwardingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASetForwardingCompleted(this, new CSTASetForwardingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethod("CSTA-Set-Routeing-Mode", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetRouteingModeResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public SetRouteingModeResponse CSTASetRouteingMode([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SetRouteingMode SetRouteingMode) {
            object[] results = this.Invoke("CSTASetRouteingMode", new object[] {
                        SetRouteingMode});
            return ((SetRouteingModeResponse)(results[0]));
        }

        public void CSTASetRouteingModeAsync(SetRouteingMode SetRouteingMode) {
            this.CSTASetRouteingModeAsync(SetRouteingMode, null);
        }

        public void CSTASetRouteingModeAsync(SetRouteingMode SetRouteingMode, object userState) {
            if ((this.CSTASetRouteingModeOperationCompleted == null)) {
                this.CSTASetRouteingModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASetRouteingModeOperationCompleted);
            }
            this.InvokeAsync("CSTASetRouteingMode", new object[] {
                        SetRouteingMode}, this.CSTASetRouteingModeOperationCompleted, userState);
        }

        private void OnCSTASetRouteingModeOperationCompleted(object arg) {
            if ((this.CSTASetRouteingModeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASetRouteingModeCompleted(this, new CSTASetRouteingModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
