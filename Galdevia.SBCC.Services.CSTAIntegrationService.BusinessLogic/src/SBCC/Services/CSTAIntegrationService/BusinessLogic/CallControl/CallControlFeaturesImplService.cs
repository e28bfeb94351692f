namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControl {
    using System.Diagnostics;
    using System.Web.Services;
    using SBCCSessionTracking;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CallControlFeaturesImplPortBinding", Namespace="http://csta.inkaba.galdevia.com/")]

    public class CallControlFeaturesImplService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private readonly bool m_translateWSTransfer;
        
        private System.Threading.SendOrPostCallback CSTAAcceptCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTAAlternateCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTAAnswerCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTACallBackCallRelatedOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTACallBackMessageCallRelatedOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTACampOnCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTAClearCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTAClearConnectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTAConferenceCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTAConsultationCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTADeflectCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTADialDigitsCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTADirectedPickupCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTAGroupPickupCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTAHoldCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTAIntrudeCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTAJoinCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTAMakeCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTAMakePredictiveCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTAParkCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTAReconnectCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTARetrieveCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTASendMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTASingleStepConferenceCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback CSTASingleStepTransferCallOperationCompleted;

        private System.Threading.SendOrPostCallback CSTATransferCallOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public CallControlFeaturesImplService(bool translateWSTransfer) {
            m_translateWSTransfer = translateWSTransfer;
        }

        protected override System.Net.WebRequest GetWebRequest(Uri uri)
        {
            var request = base.GetWebRequest(uri);

            if (m_translateWSTransfer)
            {
                request.Headers["SOAPAction"] = "http://schemas.xmlsoap.org/ws/2004/09/transfer/Put";
            }

            return request;
        }
        
        /// <remarks/>
        public CallControlFeaturesImplService() {
            this.Url = "http://localhost:8080/inkaba/CallControlFeaturesImplService";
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
        public event CSTAAcceptCallCompletedEventHandler CSTAAcceptCallCompleted;
        
        /// <remarks/>
        public event CSTAAlternateCallCompletedEventHandler CSTAAlternateCallCompleted;
        
        /// <remarks/>
        public event CSTAAnswerCallCompletedEventHandler CSTAAnswerCallCompleted;
        
        /// <remarks/>
        public event CSTACallBackCallRelatedCompletedEventHandler CSTACallBackCallRelatedCompleted;
        
        /// <remarks/>
        public event CSTACallBackMessageCallRelatedCompletedEventHandler CSTACallBackMessageCallRelatedCompleted;
        
        /// <remarks/>
        public event CSTACampOnCallCompletedEventHandler CSTACampOnCallCompleted;
        
        /// <remarks/>
        public event CSTAClearCallCompletedEventHandler CSTAClearCallCompleted;
        
        /// <remarks/>
        public event CSTAClearConnectionCompletedEventHandler CSTAClearConnectionCompleted;
        
        /// <remarks/>
        public event CSTAConferenceCallCompletedEventHandler CSTAConferenceCallCompleted;
        
        /// <remarks/>
        public event CSTAConsultationCallCompletedEventHandler CSTAConsultationCallCompleted;
        
        /// <remarks/>
        public event CSTADeflectCallCompletedEventHandler CSTADeflectCallCompleted;
        
        /// <remarks/>
        public event CSTADialDigitsCallCompletedEventHandler CSTADialDigitsCallCompleted;
        
        /// <remarks/>
        public event CSTADirectedPickupCallCompletedEventHandler CSTADirectedPickupCallCompleted;
        
        /// <remarks/>
        public event CSTAGroupPickupCallCompletedEventHandler CSTAGroupPickupCallCompleted;
        
        /// <remarks/>
        public event CSTAHoldCallCompletedEventHandler CSTAHoldCallCompleted;
        
        /// <remarks/>
        public event CSTAIntrudeCallCompletedEventHandler CSTAIntrudeCallCompleted;
        
        /// <remarks/>
        public event CSTAJoinCallCompletedEventHandler CSTAJoinCallCompleted;
        
        /// <remarks/>
        public event CSTAMakeCallCompletedEventHandler CSTAMakeCallCompleted;
        
        /// <remarks/>
        public event CSTAMakePredictiveCallCompletedEventHandler CSTAMakePredictiveCallCompleted;
        
        /// <remarks/>
        public event CSTAParkCallCompletedEventHandler CSTAParkCallCompleted;
        
        /// <remarks/>
        public event CSTAReconnectCallCompletedEventHandler CSTAReconnectCallCompleted;
        
        /// <remarks/>
        public event CSTARetrieveCallCompletedEventHandler CSTARetrieveCallCompleted;
        
        /// <remarks/>
        public event CSTASendMessageCompletedEventHandler CSTASendMessageCompleted;
        
        /// <remarks/>
        public event CSTASingleStepConferenceCallCompletedEventHandler CSTASingleStepConferenceCallCompleted;
        
        /// <remarks/>
        public event CSTASingleStepTransferCallCompletedEventHandler CSTASingleStepTransferCallCompleted;

		/// <remarks/>
		public event CSTATransferCallCompletedEventHandler CSTATransferCallCompleted;
        
        /// <remarks/>
        [SessionTrackingSoapExtension]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Accept-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("AcceptCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public AcceptCallResponse CSTAAcceptCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] AcceptCall AcceptCall) {
            object[] results = this.Invoke("CSTAAcceptCall", new object[] {
                        AcceptCall});
            return ((AcceptCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAAcceptCallAsync(AcceptCall AcceptCall) {
            this.CSTAAcceptCallAsync(AcceptCall, null);
        }
        
        /// <remarks/>
        public void CSTAAcceptCallAsync(AcceptCall AcceptCall, object userState) {
            if ((this.CSTAAcceptCallOperationCompleted == null)) {
                this.CSTAAcceptCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAAcceptCallOperationCompleted);
            }
            this.InvokeAsync("CSTAAcceptCall", new object[] {
                        AcceptCall}, this.CSTAAcceptCallOperationCompleted, userState);
        }
        
        private void OnCSTAAcceptCallOperationCompleted(object arg) {
            if ((this.CSTAAcceptCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAAcceptCallCompleted(this, new CSTAAcceptCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SessionTrackingSoapExtension]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Alternate-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("AlternateCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public AlternateCallResponse CSTAAlternateCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] AlternateCall AlternateCall) {
            object[] results = this.Invoke("CSTAAlternateCall", new object[] {
                        AlternateCall});
            return ((AlternateCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAAlternateCallAsync(AlternateCall AlternateCall) {
            this.CSTAAlternateCallAsync(AlternateCall, null);
        }
        
        /// <remarks/>
        public void CSTAAlternateCallAsync(AlternateCall AlternateCall, object userState) {
            if ((this.CSTAAlternateCallOperationCompleted == null)) {
                this.CSTAAlternateCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAAlternateCallOperationCompleted);
            }
            this.InvokeAsync("CSTAAlternateCall", new object[] {
                        AlternateCall}, this.CSTAAlternateCallOperationCompleted, userState);
        }
        
        private void OnCSTAAlternateCallOperationCompleted(object arg) {
            if ((this.CSTAAlternateCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAAlternateCallCompleted(this, new CSTAAlternateCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SessionTrackingSoapExtension]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Answer-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("AnswerCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public AnswerCallResponse CSTAAnswerCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] AnswerCall AnswerCall) {
            object[] results = this.Invoke("CSTAAnswerCall", new object[] {
                        AnswerCall});
            return ((AnswerCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAAnswerCallAsync(AnswerCall AnswerCall) {
            this.CSTAAnswerCallAsync(AnswerCall, null);
        }
        
        /// <remarks/>
        public void CSTAAnswerCallAsync(AnswerCall AnswerCall, object userState) {
            if ((this.CSTAAnswerCallOperationCompleted == null)) {
                this.CSTAAnswerCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAAnswerCallOperationCompleted);
            }
            this.InvokeAsync("CSTAAnswerCall", new object[] {
                        AnswerCall}, this.CSTAAnswerCallOperationCompleted, userState);
        }
        
        private void OnCSTAAnswerCallOperationCompleted(object arg) {
            if ((this.CSTAAnswerCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAAnswerCallCompleted(this, new CSTAAnswerCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SessionTrackingSoapExtension]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Call-Back-Call-Related", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CallBackResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public CallBackResponse CSTACallBackCallRelated([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] CallBack CallBack) {
            object[] results = this.Invoke("CSTACallBackCallRelated", new object[] {
                        CallBack});
            return ((CallBackResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTACallBackCallRelatedAsync(CallBack CallBack) {
            this.CSTACallBackCallRelatedAsync(CallBack, null);
        }
        
        /// <remarks/>
        public void CSTACallBackCallRelatedAsync(CallBack CallBack, object userState) {
            if ((this.CSTACallBackCallRelatedOperationCompleted == null)) {
                this.CSTACallBackCallRelatedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTACallBackCallRelatedOperationCompleted);
            }
            this.InvokeAsync("CSTACallBackCallRelated", new object[] {
                        CallBack}, this.CSTACallBackCallRelatedOperationCompleted, userState);
        }
        
        private void OnCSTACallBackCallRelatedOperationCompleted(object arg) {
            if ((this.CSTACallBackCallRelatedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTACallBackCallRelatedCompleted(this, new CSTACallBackCallRelatedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Call-Back-Message-Call-Related", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [SessionTrackingSoapExtension]
        [return: System.Xml.Serialization.XmlElementAttribute("CallBackMessageResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public CallBackMessageResponse CSTACallBackMessageCallRelated([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] CallBackMessage CallBackMessage) {
            object[] results = this.Invoke("CSTACallBackMessageCallRelated", new object[] {
                        CallBackMessage});
            return ((CallBackMessageResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTACallBackMessageCallRelatedAsync(CallBackMessage CallBackMessage) {
            this.CSTACallBackMessageCallRelatedAsync(CallBackMessage, null);
        }
        
        /// <remarks/>
        public void CSTACallBackMessageCallRelatedAsync(CallBackMessage CallBackMessage, object userState) {
            if ((this.CSTACallBackMessageCallRelatedOperationCompleted == null)) {
                this.CSTACallBackMessageCallRelatedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTACallBackMessageCallRelatedOperationCompleted);
            }
            this.InvokeAsync("CSTACallBackMessageCallRelated", new object[] {
                        CallBackMessage}, this.CSTACallBackMessageCallRelatedOperationCompleted, userState);
        }
        
        private void OnCSTACallBackMessageCallRelatedOperationCompleted(object arg) {
            if ((this.CSTACallBackMessageCallRelatedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTACallBackMessageCallRelatedCompleted(this, new CSTACallBackMessageCallRelatedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Camp-On-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [SessionTrackingSoapExtension]
        [return: System.Xml.Serialization.XmlElementAttribute("CamponCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public CamponCallResponse CSTACampOnCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] CamponCall CamponCall) {
            object[] results = this.Invoke("CSTACampOnCall", new object[] {
                        CamponCall});
            return ((CamponCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTACampOnCallAsync(CamponCall CamponCall) {
            this.CSTACampOnCallAsync(CamponCall, null);
        }
        
        /// <remarks/>
        public void CSTACampOnCallAsync(CamponCall CamponCall, object userState) {
            if ((this.CSTACampOnCallOperationCompleted == null)) {
                this.CSTACampOnCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTACampOnCallOperationCompleted);
            }
            this.InvokeAsync("CSTACampOnCall", new object[] {
                        CamponCall}, this.CSTACampOnCallOperationCompleted, userState);
        }
        
        private void OnCSTACampOnCallOperationCompleted(object arg) {
            if ((this.CSTACampOnCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTACampOnCallCompleted(this, new CSTACampOnCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Clear-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [SessionTrackingSoapExtension]
        [return: System.Xml.Serialization.XmlElementAttribute("ClearCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public ClearCallResponse CSTAClearCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] ClearCall ClearCall) {
            object[] results = this.Invoke("CSTAClearCall", new object[] {
                        ClearCall});
            return ((ClearCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAClearCallAsync(ClearCall ClearCall) {
            this.CSTAClearCallAsync(ClearCall, null);
        }
        
        /// <remarks/>
        public void CSTAClearCallAsync(ClearCall ClearCall, object userState) {
            if ((this.CSTAClearCallOperationCompleted == null)) {
                this.CSTAClearCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAClearCallOperationCompleted);
            }
            this.InvokeAsync("CSTAClearCall", new object[] {
                        ClearCall}, this.CSTAClearCallOperationCompleted, userState);
        }
        
        private void OnCSTAClearCallOperationCompleted(object arg) {
            if ((this.CSTAClearCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAClearCallCompleted(this, new CSTAClearCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SessionTrackingSoapExtension(WSTransferResourceCreated="com.galdevia.common.csta.CallControlFeatures/cstaClearConnection")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Clear-Connection", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ClearConnectionResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public ClearConnectionResponse CSTAClearConnection([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] ClearConnection ClearConnection) {
            object[] results = this.Invoke("CSTAClearConnection", new object[] {
                        ClearConnection});
            return ((ClearConnectionResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAClearConnectionAsync(ClearConnection ClearConnection) {
            this.CSTAClearConnectionAsync(ClearConnection, null);
        }
        
        /// <remarks/>
        public void CSTAClearConnectionAsync(ClearConnection ClearConnection, object userState) {
            if ((this.CSTAClearConnectionOperationCompleted == null)) {
                this.CSTAClearConnectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAClearConnectionOperationCompleted);
            }
            this.InvokeAsync("CSTAClearConnection", new object[] {
                        ClearConnection}, this.CSTAClearConnectionOperationCompleted, userState);
        }
        
        private void OnCSTAClearConnectionOperationCompleted(object arg) {
            if ((this.CSTAClearConnectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAClearConnectionCompleted(this, new CSTAClearConnectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Conference-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [SessionTrackingSoapExtension]
        [return: System.Xml.Serialization.XmlElementAttribute("ConferenceCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public ConferenceCallResponse CSTAConferenceCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] ConferenceCall ConferenceCall) {
            object[] results = this.Invoke("CSTAConferenceCall", new object[] {
                        ConferenceCall});
            return ((ConferenceCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAConferenceCallAsync(ConferenceCall ConferenceCall) {
            this.CSTAConferenceCallAsync(ConferenceCall, null);
        }
        
        /// <remarks/>
        public void CSTAConferenceCallAsync(ConferenceCall ConferenceCall, object userState) {
            if ((this.CSTAConferenceCallOperationCompleted == null)) {
                this.CSTAConferenceCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAConferenceCallOperationCompleted);
            }
            this.InvokeAsync("CSTAConferenceCall", new object[] {
                        ConferenceCall}, this.CSTAConferenceCallOperationCompleted, userState);
        }
        
        private void OnCSTAConferenceCallOperationCompleted(object arg) {
            if ((this.CSTAConferenceCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAConferenceCallCompleted(this, new CSTAConferenceCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SessionTrackingSoapExtension]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Consultation-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ConsultationCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public ConsultationCallResponse CSTAConsultationCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] ConsultationCall ConsultationCall) {
            object[] results = this.Invoke("CSTAConsultationCall", new object[] {
                        ConsultationCall});
            return ((ConsultationCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAConsultationCallAsync(ConsultationCall ConsultationCall) {
            this.CSTAConsultationCallAsync(ConsultationCall, null);
        }
        
        /// <remarks/>
        public void CSTAConsultationCallAsync(ConsultationCall ConsultationCall, object userState) {
            if ((this.CSTAConsultationCallOperationCompleted == null)) {
                this.CSTAConsultationCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAConsultationCallOperationCompleted);
            }
            this.InvokeAsync("CSTAConsultationCall", new object[] {
                        ConsultationCall}, this.CSTAConsultationCallOperationCompleted, userState);
        }
        
        private void OnCSTAConsultationCallOperationCompleted(object arg) {
            if ((this.CSTAConsultationCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAConsultationCallCompleted(this, new CSTAConsultationCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SessionTrackingSoapExtension]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Deflect-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("DeflectCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public DeflectCallResponse CSTADeflectCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] DeflectCall DeflectCall) {
            object[] results = this.Invoke("CSTADeflectCall", new object[] {
                        DeflectCall});
            return ((DeflectCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTADeflectCallAsync(DeflectCall DeflectCall) {
            this.CSTADeflectCallAsync(DeflectCall, null);
        }
        
        /// <remarks/>
        public void CSTADeflectCallAsync(DeflectCall DeflectCall, object userState) {
            if ((this.CSTADeflectCallOperationCompleted == null)) {
                this.CSTADeflectCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTADeflectCallOperationCompleted);
            }
            this.InvokeAsync("CSTADeflectCall", new object[] {
                        DeflectCall}, this.CSTADeflectCallOperationCompleted, userState);
        }
        
        private void OnCSTADeflectCallOperationCompleted(object arg) {
            if ((this.CSTADeflectCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTADeflectCallCompleted(this, new CSTADeflectCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Dial-Digits-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [SessionTrackingSoapExtension]
        [return: System.Xml.Serialization.XmlElementAttribute("DialDigitsResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public DialDigitsResponse CSTADialDigitsCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] DialDigits DialDigits) {
            object[] results = this.Invoke("CSTADialDigitsCall", new object[] {
                        DialDigits});
            return ((DialDigitsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTADialDigitsCallAsync(DialDigits DialDigits) {
            this.CSTADialDigitsCallAsync(DialDigits, null);
        }
        
        /// <remarks/>
        public void CSTADialDigitsCallAsync(DialDigits DialDigits, object userState) {
            if ((this.CSTADialDigitsCallOperationCompleted == null)) {
                this.CSTADialDigitsCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTADialDigitsCallOperationCompleted);
            }
            this.InvokeAsync("CSTADialDigitsCall", new object[] {
                        DialDigits}, this.CSTADialDigitsCallOperationCompleted, userState);
        }
        
        private void OnCSTADialDigitsCallOperationCompleted(object arg) {
            if ((this.CSTADialDigitsCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTADialDigitsCallCompleted(this, new CSTADialDigitsCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Directed-Pickup-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [SessionTrackingSoapExtension]
        [return: System.Xml.Serialization.XmlElementAttribute("DirectedPickupCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public DirectedPickupCallResponse CSTADirectedPickupCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] DirectedPickupCall DirectedPickupCall) {
            object[] results = this.Invoke("CSTADirectedPickupCall", new object[] {
                        DirectedPickupCall});
            return ((DirectedPickupCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTADirectedPickupCallAsync(DirectedPickupCall DirectedPickupCall) {
            this.CSTADirectedPickupCallAsync(DirectedPickupCall, null);
        }
        
        /// <remarks/>
        public void CSTADirectedPickupCallAsync(DirectedPickupCall DirectedPickupCall, object userState) {
            if ((this.CSTADirectedPickupCallOperationCompleted == null)) {
                this.CSTADirectedPickupCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTADirectedPickupCallOperationCompleted);
            }
            this.InvokeAsync("CSTADirectedPickupCall", new object[] {
                        DirectedPickupCall}, this.CSTADirectedPickupCallOperationCompleted, userState);
        }
        
        private void OnCSTADirectedPickupCallOperationCompleted(object arg) {
            if ((this.CSTADirectedPickupCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTADirectedPickupCallCompleted(this, new CSTADirectedPickupCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SessionTrackingSoapExtension]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Group-Pickup-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GroupPickupCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GroupPickupCallResponse CSTAGroupPickupCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GroupPickupCall GroupPickupCall) {
            object[] results = this.Invoke("CSTAGroupPickupCall", new object[] {
                        GroupPickupCall});
            return ((GroupPickupCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAGroupPickupCallAsync(GroupPickupCall GroupPickupCall) {
            this.CSTAGroupPickupCallAsync(GroupPickupCall, null);
        }
        
        /// <remarks/>
        public void CSTAGroupPickupCallAsync(GroupPickupCall GroupPickupCall, object userState) {
            if ((this.CSTAGroupPickupCallOperationCompleted == null)) {
                this.CSTAGroupPickupCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGroupPickupCallOperationCompleted);
            }
            this.InvokeAsync("CSTAGroupPickupCall", new object[] {
                        GroupPickupCall}, this.CSTAGroupPickupCallOperationCompleted, userState);
        }
        
        private void OnCSTAGroupPickupCallOperationCompleted(object arg) {
            if ((this.CSTAGroupPickupCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGroupPickupCallCompleted(this, new CSTAGroupPickupCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Hold-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [SessionTrackingSoapExtension]
        [return: System.Xml.Serialization.XmlElementAttribute("HoldCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public HoldCallResponse CSTAHoldCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] HoldCall HoldCall) {
            object[] results = this.Invoke("CSTAHoldCall", new object[] {
                        HoldCall});
            return ((HoldCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAHoldCallAsync(HoldCall HoldCall) {
            this.CSTAHoldCallAsync(HoldCall, null);
        }
        
        /// <remarks/>
        public void CSTAHoldCallAsync(HoldCall HoldCall, object userState) {
            if ((this.CSTAHoldCallOperationCompleted == null)) {
                this.CSTAHoldCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAHoldCallOperationCompleted);
            }
            this.InvokeAsync("CSTAHoldCall", new object[] {
                        HoldCall}, this.CSTAHoldCallOperationCompleted, userState);
        }
        
        private void OnCSTAHoldCallOperationCompleted(object arg) {
            if ((this.CSTAHoldCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAHoldCallCompleted(this, new CSTAHoldCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Intrude-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [SessionTrackingSoapExtension]
        [return: System.Xml.Serialization.XmlElementAttribute("IntrudeCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public IntrudeCallResponse CSTAIntrudeCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] IntrudeCall IntrudeCall) {
            object[] results = this.Invoke("CSTAIntrudeCall", new object[] {
                        IntrudeCall});
            return ((IntrudeCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAIntrudeCallAsync(IntrudeCall IntrudeCall) {
            this.CSTAIntrudeCallAsync(IntrudeCall, null);
        }
        
        /// <remarks/>
        public void CSTAIntrudeCallAsync(IntrudeCall IntrudeCall, object userState) {
            if ((this.CSTAIntrudeCallOperationCompleted == null)) {
                this.CSTAIntrudeCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAIntrudeCallOperationCompleted);
            }
            this.InvokeAsync("CSTAIntrudeCall", new object[] {
                        IntrudeCall}, this.CSTAIntrudeCallOperationCompleted, userState);
        }
        
        private void OnCSTAIntrudeCallOperationCompleted(object arg) {
            if ((this.CSTAIntrudeCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAIntrudeCallCompleted(this, new CSTAIntrudeCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Join-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [SessionTrackingSoapExtension]
        [return: System.Xml.Serialization.XmlElementAttribute("JoinCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public JoinCallResponse CSTAJoinCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] JoinCall JoinCall) {
            object[] results = this.Invoke("CSTAJoinCall", new object[] {
                        JoinCall});
            return ((JoinCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAJoinCallAsync(JoinCall JoinCall) {
            this.CSTAJoinCallAsync(JoinCall, null);
        }
        
        /// <remarks/>
        public void CSTAJoinCallAsync(JoinCall JoinCall, object userState) {
            if ((this.CSTAJoinCallOperationCompleted == null)) {
                this.CSTAJoinCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAJoinCallOperationCompleted);
            }
            this.InvokeAsync("CSTAJoinCall", new object[] {
                        JoinCall}, this.CSTAJoinCallOperationCompleted, userState);
        }
        
        private void OnCSTAJoinCallOperationCompleted(object arg) {
            if ((this.CSTAJoinCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAJoinCallCompleted(this, new CSTAJoinCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Make-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [SessionTrackingSoapExtension(WSTransferResourceCreated="com.galdevia.common.csta.CallControlFeatures/cstaMakeCall")]
        [return: System.Xml.Serialization.XmlElementAttribute("MakeCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public MakeCallResponse CSTAMakeCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] MakeCall MakeCall) {
            object[] results = this.Invoke("CSTAMakeCall", new object[] {
                        MakeCall});
            return ((MakeCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAMakeCallAsync(MakeCall MakeCall) {
            this.CSTAMakeCallAsync(MakeCall, null);
        }
        
        /// <remarks/>
        public void CSTAMakeCallAsync(MakeCall MakeCall, object userState) {
            if ((this.CSTAMakeCallOperationCompleted == null)) {
                this.CSTAMakeCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAMakeCallOperationCompleted);
            }
            this.InvokeAsync("CSTAMakeCall", new object[] {
                        MakeCall}, this.CSTAMakeCallOperationCompleted, userState);
        }
        
        private void OnCSTAMakeCallOperationCompleted(object arg) {
            if ((this.CSTAMakeCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAMakeCallCompleted(this, new CSTAMakeCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SessionTrackingSoapExtension]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Make-Predictive-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("MakePredictiveCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public MakePredictiveCallResponse CSTAMakePredictiveCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] MakePredictiveCall MakePredictiveCall) {
            object[] results = this.Invoke("CSTAMakePredictiveCall", new object[] {
                        MakePredictiveCall});
            return ((MakePredictiveCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAMakePredictiveCallAsync(MakePredictiveCall MakePredictiveCall) {
            this.CSTAMakePredictiveCallAsync(MakePredictiveCall, null);
        }
        
        /// <remarks/>
        public void CSTAMakePredictiveCallAsync(MakePredictiveCall MakePredictiveCall, object userState) {
            if ((this.CSTAMakePredictiveCallOperationCompleted == null)) {
                this.CSTAMakePredictiveCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAMakePredictiveCallOperationCompleted);
            }
            this.InvokeAsync("CSTAMakePredictiveCall", new object[] {
                        MakePredictiveCall}, this.CSTAMakePredictiveCallOperationCompleted, userState);
        }
        
        private void OnCSTAMakePredictiveCallOperationCompleted(object arg) {
            if ((this.CSTAMakePredictiveCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAMakePredictiveCallCompleted(this, new CSTAMakePredictiveCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Park-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [SessionTrackingSoapExtension]
        [return: System.Xml.Serialization.XmlElementAttribute("ParkCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public ParkCallResponse CSTAParkCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] ParkCall ParkCall) {
            object[] results = this.Invoke("CSTAParkCall", new object[] {
                        ParkCall});
            return ((ParkCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAParkCallAsync(ParkCall ParkCall) {
            this.CSTAParkCallAsync(ParkCall, null);
        }
        
        /// <remarks/>
        public void CSTAParkCallAsync(ParkCall ParkCall, object userState) {
            if ((this.CSTAParkCallOperationCompleted == null)) {
                this.CSTAParkCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAParkCallOperationCompleted);
            }
            this.InvokeAsync("CSTAParkCall", new object[] {
                        ParkCall}, this.CSTAParkCallOperationCompleted, userState);
        }
        
        private void OnCSTAParkCallOperationCompleted(object arg) {
            if ((this.CSTAParkCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAParkCallCompleted(this, new CSTAParkCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Reconnect-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [SessionTrackingSoapExtension]
        [return: System.Xml.Serialization.XmlElementAttribute("ReconnectCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public ReconnectCallResponse CSTAReconnectCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] ReconnectCall ReconnectCall) {
            object[] results = this.Invoke("CSTAReconnectCall", new object[] {
                        ReconnectCall});
            return ((ReconnectCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAReconnectCallAsync(ReconnectCall ReconnectCall) {
            this.CSTAReconnectCallAsync(ReconnectCall, null);
        }
        
        /// <remarks/>
        public void CSTAReconnectCallAsync(ReconnectCall ReconnectCall, object userState) {
            if ((this.CSTAReconnectCallOperationCompleted == null)) {
                this.CSTAReconnectCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAReconnectCallOperationCompleted);
            }
            this.InvokeAsync("CSTAReconnectCall", new object[] {
                        ReconnectCall}, this.CSTAReconnectCallOperationCompleted, userState);
        }
        
        private void OnCSTAReconnectCallOperationCompleted(object arg) {
            if ((this.CSTAReconnectCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAReconnectCallCompleted(this, new CSTAReconnectCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SessionTrackingSoapExtension]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Retrieve-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RetrieveCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public RetrieveCallResponse CSTARetrieveCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] RetrieveCall RetrieveCall) {
            object[] results = this.Invoke("CSTARetrieveCall", new object[] {
                        RetrieveCall});
            return ((RetrieveCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTARetrieveCallAsync(RetrieveCall RetrieveCall) {
            this.CSTARetrieveCallAsync(RetrieveCall, null);
        }
        
        /// <remarks/>
        public void CSTARetrieveCallAsync(RetrieveCall RetrieveCall, object userState) {
            if ((this.CSTARetrieveCallOperationCompleted == null)) {
                this.CSTARetrieveCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTARetrieveCallOperationCompleted);
            }
            this.InvokeAsync("CSTARetrieveCall", new object[] {
                        RetrieveCall}, this.CSTARetrieveCallOperationCompleted, userState);
        }
        
        private void OnCSTARetrieveCallOperationCompleted(object arg) {
            if ((this.CSTARetrieveCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTARetrieveCallCompleted(this, new CSTARetrieveCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Send-Message", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [SessionTrackingSoapExtension]
        [return: System.Xml.Serialization.XmlElementAttribute("SendMessageResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public SendMessageResponse CSTASendMessage([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SendMessage SendMessage) {
            object[] results = this.Invoke("CSTASendMessage", new object[] {
                        SendMessage});
            return ((SendMessageResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTASendMessageAsync(SendMessage SendMessage) {
            this.CSTASendMessageAsync(SendMessage, null);
        }
        
        /// <remarks/>
        public void CSTASendMessageAsync(SendMessage SendMessage, object userState) {
            if ((this.CSTASendMessageOperationCompleted == null)) {
                this.CSTASendMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASendMessageOperationCompleted);
            }
            this.InvokeAsync("CSTASendMessage", new object[] {
                        SendMessage}, this.CSTASendMessageOperationCompleted, userState);
        }
        
        private void OnCSTASendMessageOperationCompleted(object arg) {
            if ((this.CSTASendMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASendMessageCompleted(this, new CSTASendMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SessionTrackingSoapExtension]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Single-Step-Conference-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SingleStepConferenceCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public SingleStepConferenceCallResponse CSTASingleStepConferenceCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SingleStepConferenceCall SingleStepConferenceCall) {
            object[] results = this.Invoke("CSTASingleStepConferenceCall", new object[] {
                        SingleStepConferenceCall});
            return ((SingleStepConferenceCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTASingleStepConferenceCallAsync(SingleStepConferenceCall SingleStepConferenceCall) {
            this.CSTASingleStepConferenceCallAsync(SingleStepConferenceCall, null);
        }
        
        /// <remarks/>
        public void CSTASingleStepConferenceCallAsync(SingleStepConferenceCall SingleStepConferenceCall, object userState) {
            if ((this.CSTASingleStepConferenceCallOperationCompleted == null)) {
                this.CSTASingleStepConferenceCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASingleStepConferenceCallOperationCompleted);
            }
            this.InvokeAsync("CSTASingleStepConferenceCall", new object[] {
                        SingleStepConferenceCall}, this.CSTASingleStepConferenceCallOperationCompleted, userState);
        }
        
        private void OnCSTASingleStepConferenceCallOperationCompleted(object arg) {
            if ((this.CSTASingleStepConferenceCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASingleStepConferenceCallCompleted(this, new CSTASingleStepConferenceCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Single-Step-Transfer-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [SessionTrackingSoapExtension]
        [return: System.Xml.Serialization.XmlElementAttribute("SingleStepTransferCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public SingleStepTransferCallResponse CSTASingleStepTransferCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SingleStepTransferCall SingleStepTransferCall) {
            object[] results = this.Invoke("CSTASingleStepTransferCall", new object[] {
                        SingleStepTransferCall});
            return ((SingleStepTransferCallResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTASingleStepTransferCallAsync(SingleStepTransferCall SingleStepTransferCall) {
            this.CSTASingleStepTransferCallAsync(SingleStepTransferCall, null);
        }
        
        /// <remarks/>
        public void CSTASingleStepTransferCallAsync(SingleStepTransferCall SingleStepTransferCall, object userState) {
            if ((this.CSTASingleStepTransferCallOperationCompleted == null)) {
                this.CSTASingleStepTransferCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASingleStepTransferCallOperationCompleted);
            }
            this.InvokeAsync("CSTASingleStepTransferCall", new object[] {
                        SingleStepTransferCall}, this.CSTASingleStepTransferCallOperationCompleted, userState);
        }
        
        private void OnCSTASingleStepTransferCallOperationCompleted(object arg) {
            if ((this.CSTASingleStepTransferCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASingleStepTransferCallCompleted(this, new CSTASingleStepTransferCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Transfer-Call", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [SessionTrackingSoapExtension]
        [return: System.Xml.Serialization.XmlElementAttribute("TransferCallResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public TransferCallResponse CSTATransferCall([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] TransferCall TransferCall) {
            object[] results = this.Invoke("CSTATransferCall", new object[] {
                        TransferCall});
            return ((TransferCallResponse)(results[0]));
        }

        /// <remarks/>
        public void CSTATransferCallAsync(TransferCall TransferCall) {
            this.CSTATransferCallAsync(TransferCall, null);
        }

        /// <remarks/>
        public void CSTATransferCallAsync(TransferCall TransferCall, object userState) {
            if ((this.CSTATransferCallOperationCompleted == null)) {
                this.CSTATransferCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTATransferCallOperationCompleted);
            }
            this.InvokeAsync("CSTATransferCall", new object[] {
                        TransferCall}, this.CSTATransferCallOperationCompleted, userState);
        }

        private void OnCSTATransferCallOperationCompleted(object arg) {
            if ((this.CSTATransferCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTATransferCallCompleted(this, new CSTATransferCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
