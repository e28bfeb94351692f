using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "PhysicalDeviceFeaturesBinding", Namespace = "http://www.ecma-international.org/standards/ecma-348/csta-wsdl/ed3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExtendedDeviceID))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UniversalFailure))]
    public class PhysicalDeviceFeaturesBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback CSTAButtonPressOperationCompleted;
        private System.Threading.SendOrPostCallback CSTAGetAuditoryApparatusInformationOperationCompleted;
        private System.Threading.SendOrPostCallback CSTAGetButtonInformationOperationCompleted;
        private System.Threading.SendOrPostCallback CSTAGetDisplayOperationCompleted;
        private System.Threading.SendOrPostCallback CSTAGetHookswitchStatusOperationCompleted;
        private System.Threading.SendOrPostCallback CSTAGetLampInformationOperationCompleted;
        private System.Threading.SendOrPostCallback CSTAGetLampModeOperationCompleted;
        private System.Threading.SendOrPostCallback CSTAGetMessageWaitingIndicatorOperationCompleted;
        private System.Threading.SendOrPostCallback CSTAGetMicrophoneGainOperationCompleted;
        private System.Threading.SendOrPostCallback CSTAGetMicrophoneMuteOperationCompleted;
        private System.Threading.SendOrPostCallback CSTAGetRingerStatusOperationCompleted;
        private System.Threading.SendOrPostCallback CSTAGetSpeakerMuteOperationCompleted;
        private System.Threading.SendOrPostCallback CSTAGetSpeakerVolumeOperationCompleted;
        private System.Threading.SendOrPostCallback CSTASetButtonInformationOperationCompleted;
        private System.Threading.SendOrPostCallback CSTASetDisplayOperationCompleted;
        private System.Threading.SendOrPostCallback CSTASetHookswitchStatusOperationCompleted;
        private System.Threading.SendOrPostCallback CSTASetLampModeOperationCompleted;
        private System.Threading.SendOrPostCallback CSTASetMessageWaitingIndicatorOperationCompleted;
        private System.Threading.SendOrPostCallback CSTASetMicrophoneGainOperationCompleted;
        private System.Threading.SendOrPostCallback CSTASetMicrophoneMuteOperationCompleted;
        private System.Threading.SendOrPostCallback CSTASetRingerStatusOperationCompleted;
        private System.Threading.SendOrPostCallback CSTASetSpeakerMuteOperationCompleted;
        private System.Threading.SendOrPostCallback CSTASetSpeakerVolumeOperationCompleted;
        private bool useDefaultCredentialsSetExplicitly;

        /// <remarks/>
        public PhysicalDeviceFeaturesBinding() {
            this.Url = "http://203.0.113.10:8080/inkaba/physicaldevicefeatures";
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
        public event CSTAButtonPressCompletedEventHandler CSTAButtonPressCompleted;

        /// <remarks/>
        public event CSTAGetAuditoryApparatusInformationCompletedEventHandler CSTAGetAuditoryApparatusInformationCompleted;

        /// <remarks/>
        public event CSTAGetButtonInformationCompletedEventHandler CSTAGetButtonInformationCompleted;

        /// <remarks/>
        public event CSTAGetDisplayCompletedEventHandler CSTAGetDisplayCompleted;

        /// <remarks/>
        public event CSTAGetHookswitchStatusCompletedEventHandler CSTAGetHookswitchStatusCompleted;

        /// <remarks/>
        public event CSTAGetLampInformationCompletedEventHandler CSTAGetLampInformationCompleted;

        /// <remarks/>
        public event CSTAGetLampModeCompletedEventHandler CSTAGetLampModeCompleted;

        /// <remarks/>
        public event CSTAGetMessageWaitingIndicatorCompletedEventHandler CSTAGetMessageWaitingIndicatorCompleted;

        /// <remarks/>
        public event CSTAGetMicrophoneGainCompletedEventHandler CSTAGetMicrophoneGainCompleted;

        /// <remarks/>
        public event CSTAGetMicrophoneMuteCompletedEventHandler CSTAGetMicrophoneMuteCompleted;

        /// <remarks/>
        public event CSTAGetRingerStatusCompletedEventHandler CSTAGetRingerStatusCompleted;

        /// <remarks/>
        public event CSTAGetSpeakerMuteCompletedEventHandler CSTAGetSpeakerMuteCompleted;

        /// <remarks/>
        public event CSTAGetSpeakerVolumeCompletedEventHandler CSTAGetSpeakerVolumeCompleted;

        /// <remarks/>
        public event CSTASetButtonInformationCompletedEventHandler CSTASetButtonInformationCompleted;

        /// <remarks/>
        public event CSTASetDisplayCompletedEventHandler CSTASetDisplayCompleted;

        /// <remarks/>
        public event CSTASetHookswitchStatusCompletedEventHandler CSTASetHookswitchStatusCompleted;

        /// <remarks/>
        public event CSTASetLampModeCompletedEventHandler CSTASetLampModeCompleted;

        /// <remarks/>
        public event CSTASetMessageWaitingIndicatorCompletedEventHandler CSTASetMessageWaitingIndicatorCompleted;

        /// <remarks/>
        public event CSTASetMicrophoneGainCompletedEventHandler CSTASetMicrophoneGainCompleted;

        /// <remarks/>
        public event CSTASetMicrophoneMuteCompletedEventHandler CSTASetMicrophoneMuteCompleted;

        /// <remarks/>
        public event CSTASetRingerStatusCompletedEventHandler CSTASetRingerStatusCompleted;

        /// <remarks/>
        public event CSTASetSpeakerMuteCompletedEventHandler CSTASetSpeakerMuteCompleted;

        /// <remarks/>
        public event CSTASetSpeakerVolumeCompletedEventHandler CSTASetSpeakerVolumeCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Button-Press", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ButtonPressResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public ButtonPressResponse CSTAButtonPress([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] ButtonPress ButtonPress) {
            object[] results = this.Invoke("CSTAButtonPress", new object[] {
                        ButtonPress});
            return ((ButtonPressResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAButtonPressAsync(ButtonPress ButtonPress) {
            this.CSTAButtonPressAsync(ButtonPress, null);
        }
        
        /// <remarks/>
        public void CSTAButtonPressAsync(ButtonPress ButtonPress, object userState) {
            if ((this.CSTAButtonPressOperationCompleted == null)) {
                this.CSTAButtonPressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAButtonPressOperationCompleted);
            }
            this.InvokeAsync("CSTAButtonPress", new object[] {
                        ButtonPress}, this.CSTAButtonPressOperationCompleted, userState);
        }
        
        private void OnCSTAButtonPressOperationCompleted(object arg) {
            if ((this.CSTAButtonPressCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAButtonPressCompleted(this, new CSTAButtonPressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Get-Auditory-Apparatus-Information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetAuditoryApparatusInformationResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetAuditoryApparatusInformationResponse CSTAGetAuditoryApparatusInformation([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetAuditoryApparatusInformation GetAuditoryApparatusInformation) {
            object[] results = this.Invoke("CSTAGetAuditoryApparatusInformation", new object[] {
                        GetAuditoryApparatusInformation});
            return ((GetAuditoryApparatusInformationResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAGetAuditoryApparatusInformationAsync(GetAuditoryApparatusInformation GetAuditoryApparatusInformation) {
            this.CSTAGetAuditoryApparatusInformationAsync(GetAuditoryApparatusInformation, null);
        }
        
        /// <remarks/>
        public void CSTAGetAuditoryApparatusInformationAsync(GetAuditoryApparatusInformation GetAuditoryApparatusInformation, object userState) {
            if ((this.CSTAGetAuditoryApparatusInformationOperationCompleted == null)) {
                this.CSTAGetAuditoryApparatusInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetAuditoryApparatusInformationOperationCompleted);
            }
            this.InvokeAsync("CSTAGetAuditoryApparatusInformation", new object[] {
                        GetAuditoryApparatusInformation}, this.CSTAGetAuditoryApparatusInformationOperationCompleted, userState);
        }
        
        private void OnCSTAGetAuditoryApparatusInformationOperationCompleted(object arg) {
            if ((this.CSTAGetAuditoryApparatusInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetAuditoryApparatusInformationCompleted(this, new CSTAGetAuditoryApparatusInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Get-Button-Information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetButtonInformationResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetButtonInformationResponse CSTAGetButtonInformation([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetButtonInformation GetButtonInformation) {
            object[] results = this.Invoke("CSTAGetButtonInformation", new object[] {
                        GetButtonInformation});
            return ((GetButtonInformationResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAGetButtonInformationAsync(GetButtonInformation GetButtonInformation) {
            this.CSTAGetButtonInformationAsync(GetButtonInformation, null);
        }
        
        /// <remarks/>
        public void CSTAGetButtonInformationAsync(GetButtonInformation GetButtonInformation, object userState) {
            if ((this.CSTAGetButtonInformationOperationCompleted == null)) {
                this.CSTAGetButtonInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetButtonInformationOperationCompleted);
            }
            this.InvokeAsync("CSTAGetButtonInformation", new object[] {
                        GetButtonInformation}, this.CSTAGetButtonInformationOperationCompleted, userState);
        }
        
        private void OnCSTAGetButtonInformationOperationCompleted(object arg) {
            if ((this.CSTAGetButtonInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetButtonInformationCompleted(this, new CSTAGetButtonInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Get-Display", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetDisplayResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetDisplayResponse CSTAGetDisplay([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetDisplay GetDisplay) {
            object[] results = this.Invoke("CSTAGetDisplay", new object[] {
                        GetDisplay});
            return ((GetDisplayResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAGetDisplayAsync(GetDisplay GetDisplay) {
            this.CSTAGetDisplayAsync(GetDisplay, null);
        }
        
        /// <remarks/>
        public void CSTAGetDisplayAsync(GetDisplay GetDisplay, object userState) {
            if ((this.CSTAGetDisplayOperationCompleted == null)) {
                this.CSTAGetDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetDisplayOperationCompleted);
            }
            this.InvokeAsync("CSTAGetDisplay", new object[] {
                        GetDisplay}, this.CSTAGetDisplayOperationCompleted, userState);
        }
        
        private void OnCSTAGetDisplayOperationCompleted(object arg) {
            if ((this.CSTAGetDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetDisplayCompleted(this, new CSTAGetDisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Get-Hookswitch-Status", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetHookswitchStatusResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetHookswitchStatusResponse CSTAGetHookswitchStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetHookswitchStatus GetHookswitchStatus) {
            object[] results = this.Invoke("CSTAGetHookswitchStatus", new object[] {
                        GetHookswitchStatus});
            return ((GetHookswitchStatusResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAGetHookswitchStatusAsync(GetHookswitchStatus GetHookswitchStatus) {
            this.CSTAGetHookswitchStatusAsync(GetHookswitchStatus, null);
        }
        
        /// <remarks/>
        public void CSTAGetHookswitchStatusAsync(GetHookswitchStatus GetHookswitchStatus, object userState) {
            if ((this.CSTAGetHookswitchStatusOperationCompleted == null)) {
                this.CSTAGetHookswitchStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetHookswitchStatusOperationCompleted);
            }
            this.InvokeAsync("CSTAGetHookswitchStatus", new object[] {
                        GetHookswitchStatus}, this.CSTAGetHookswitchStatusOperationCompleted, userState);
        }
        
        private void OnCSTAGetHookswitchStatusOperationCompleted(object arg) {
            if ((this.CSTAGetHookswitchStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetHookswitchStatusCompleted(this, new CSTAGetHookswitchStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Get-Lamp-Information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetLampInformationResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetLampInformationResponse CSTAGetLampInformation([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetLampInformation GetLampInformation) {
            object[] results = this.Invoke("CSTAGetLampInformation", new object[] {
                        GetLampInformation});
            return ((GetLampInformationResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAGetLampInformationAsync(GetLampInformation GetLampInformation) {
            this.CSTAGetLampInformationAsync(GetLampInformation, null);
        }
        
        /// <remarks/>
        public void CSTAGetLampInformationAsync(GetLampInformation GetLampInformation, object userState) {
            if ((this.CSTAGetLampInformationOperationCompleted == null)) {
                this.CSTAGetLampInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetLampInformationOperationCompleted);
            }
            this.InvokeAsync("CSTAGetLampInformation", new object[] {
                        GetLampInformation}, this.CSTAGetLampInformationOperationCompleted, userState);
        }
        
        private void OnCSTAGetLampInformationOperationCompleted(object arg) {
            if ((this.CSTAGetLampInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetLampInformationCompleted(this, new CSTAGetLampInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Get-Lamp-Mode", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetLampModeResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetLampModeResponse CSTAGetLampMode([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetLampMode GetLampMode) {
            object[] results = this.Invoke("CSTAGetLampMode", new object[] {
                        GetLampMode});
            return ((GetLampModeResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAGetLampModeAsync(GetLampMode GetLampMode) {
            this.CSTAGetLampModeAsync(GetLampMode, null);
        }
        
        /// <remarks/>
        public void CSTAGetLampModeAsync(GetLampMode GetLampMode, object userState) {
            if ((this.CSTAGetLampModeOperationCompleted == null)) {
                this.CSTAGetLampModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetLampModeOperationCompleted);
            }
            this.InvokeAsync("CSTAGetLampMode", new object[] {
                        GetLampMode}, this.CSTAGetLampModeOperationCompleted, userState);
        }
        
        private void OnCSTAGetLampModeOperationCompleted(object arg) {
            if ((this.CSTAGetLampModeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetLampModeCompleted(this, new CSTAGetLampModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Get-Message-Waiting-Indicator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetMessageWaitingIndicatorResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetMessageWaitingIndicatorResponse CSTAGetMessageWaitingIndicator([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetMessageWaitingIndicator GetMessageWaitingIndicator) {
            object[] results = this.Invoke("CSTAGetMessageWaitingIndicator", new object[] {
                        GetMessageWaitingIndicator});
            return ((GetMessageWaitingIndicatorResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAGetMessageWaitingIndicatorAsync(GetMessageWaitingIndicator GetMessageWaitingIndicator) {
            this.CSTAGetMessageWaitingIndicatorAsync(GetMessageWaitingIndicator, null);
        }
        
        /// <remarks/>
        public void CSTAGetMessageWaitingIndicatorAsync(GetMessageWaitingIndicator GetMessageWaitingIndicator, object userState) {
            if ((this.CSTAGetMessageWaitingIndicatorOperationCompleted == null)) {
                this.CSTAGetMessageWaitingIndicatorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetMessageWaitingIndicatorOperationCompleted);
            }
            this.InvokeAsync("CSTAGetMessageWaitingIndicator", new object[] {
                        GetMessageWaitingIndicator}, this.CSTAGetMessageWaitingIndicatorOperationCompleted, userState);
        }
        
        private void OnCSTAGetMessageWaitingIndicatorOperationCompleted(object arg) {
            if ((this.CSTAGetMessageWaitingIndicatorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetMessageWaitingIndicatorCompleted(this, new CSTAGetMessageWaitingIndicatorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Get-Microphone-Gain", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetMicrophoneGainResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetMicrophoneGainResponse CSTAGetMicrophoneGain([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetMicrophoneGain GetMicrophoneGain) {
            object[] results = this.Invoke("CSTAGetMicrophoneGain", new object[] {
                        GetMicrophoneGain});
            return ((GetMicrophoneGainResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAGetMicrophoneGainAsync(GetMicrophoneGain GetMicrophoneGain) {
            this.CSTAGetMicrophoneGainAsync(GetMicrophoneGain, null);
        }
        
        /// <remarks/>
        public void CSTAGetMicrophoneGainAsync(GetMicrophoneGain GetMicrophoneGain, object userState) {
            if ((this.CSTAGetMicrophoneGainOperationCompleted == null)) {
                this.CSTAGetMicrophoneGainOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetMicrophoneGainOperationCompleted);
            }
            this.InvokeAsync("CSTAGetMicrophoneGain", new object[] {
                        GetMicrophoneGain}, this.CSTAGetMicrophoneGainOperationCompleted, userState);
        }
        
        private void OnCSTAGetMicrophoneGainOperationCompleted(object arg) {
            if ((this.CSTAGetMicrophoneGainCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetMicrophoneGainCompleted(this, new CSTAGetMicrophoneGainCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Get-Microphone-Mute", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetMicrophoneMuteResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetMicrophoneMuteResponse CSTAGetMicrophoneMute([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetMicrophoneMute GetMicrophoneMute) {
            object[] results = this.Invoke("CSTAGetMicrophoneMute", new object[] {
                        GetMicrophoneMute});
            return ((GetMicrophoneMuteResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAGetMicrophoneMuteAsync(GetMicrophoneMute GetMicrophoneMute) {
            this.CSTAGetMicrophoneMuteAsync(GetMicrophoneMute, null);
        }
        
        /// <remarks/>
        public void CSTAGetMicrophoneMuteAsync(GetMicrophoneMute GetMicrophoneMute, object userState) {
            if ((this.CSTAGetMicrophoneMuteOperationCompleted == null)) {
                this.CSTAGetMicrophoneMuteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetMicrophoneMuteOperationCompleted);
            }
            this.InvokeAsync("CSTAGetMicrophoneMute", new object[] {
                        GetMicrophoneMute}, this.CSTAGetMicrophoneMuteOperationCompleted, userState);
        }
        
        private void OnCSTAGetMicrophoneMuteOperationCompleted(object arg) {
            if ((this.CSTAGetMicrophoneMuteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetMicrophoneMuteCompleted(this, new CSTAGetMicrophoneMuteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Get-Ringer-Status", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetRingerStatusResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetRingerStatusResponse CSTAGetRingerStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetRingerStatus GetRingerStatus) {
            object[] results = this.Invoke("CSTAGetRingerStatus", new object[] {
                        GetRingerStatus});
            return ((GetRingerStatusResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAGetRingerStatusAsync(GetRingerStatus GetRingerStatus) {
            this.CSTAGetRingerStatusAsync(GetRingerStatus, null);
        }
        
        /// <remarks/>
        public void CSTAGetRingerStatusAsync(GetRingerStatus GetRingerStatus, object userState) {
            if ((this.CSTAGetRingerStatusOperationCompleted == null)) {
                this.CSTAGetRingerStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetRingerStatusOperationCompleted);
            }
            this.InvokeAsync("CSTAGetRingerStatus", new object[] {
                        GetRingerStatus}, this.CSTAGetRingerStatusOperationCompleted, userState);
        }
        
        private void OnCSTAGetRingerStatusOperationCompleted(object arg) {
            if ((this.CSTAGetRingerStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetRingerStatusCompleted(this, new CSTAGetRingerStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Get-Speaker-Mute", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetSpeakerMuteResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetSpeakerMuteResponse CSTAGetSpeakerMute([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetSpeakerMute GetSpeakerMute) {
            object[] results = this.Invoke("CSTAGetSpeakerMute", new object[] {
                        GetSpeakerMute});
            return ((GetSpeakerMuteResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAGetSpeakerMuteAsync(GetSpeakerMute GetSpeakerMute) {
            this.CSTAGetSpeakerMuteAsync(GetSpeakerMute, null);
        }
        
        /// <remarks/>
        public void CSTAGetSpeakerMuteAsync(GetSpeakerMute GetSpeakerMute, object userState) {
            if ((this.CSTAGetSpeakerMuteOperationCompleted == null)) {
                this.CSTAGetSpeakerMuteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetSpeakerMuteOperationCompleted);
            }
            this.InvokeAsync("CSTAGetSpeakerMute", new object[] {
                        GetSpeakerMute}, this.CSTAGetSpeakerMuteOperationCompleted, userState);
        }
        
        private void OnCSTAGetSpeakerMuteOperationCompleted(object arg) {
            if ((this.CSTAGetSpeakerMuteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetSpeakerMuteCompleted(this, new CSTAGetSpeakerMuteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Get-Speaker-Volume", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetSpeakerVolumeResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public GetSpeakerVolumeResponse CSTAGetSpeakerVolume([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] GetSpeakerVolume GetSpeakerVolume) {
            object[] results = this.Invoke("CSTAGetSpeakerVolume", new object[] {
                        GetSpeakerVolume});
            return ((GetSpeakerVolumeResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTAGetSpeakerVolumeAsync(GetSpeakerVolume GetSpeakerVolume) {
            this.CSTAGetSpeakerVolumeAsync(GetSpeakerVolume, null);
        }
        
        /// <remarks/>
        public void CSTAGetSpeakerVolumeAsync(GetSpeakerVolume GetSpeakerVolume, object userState) {
            if ((this.CSTAGetSpeakerVolumeOperationCompleted == null)) {
                this.CSTAGetSpeakerVolumeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTAGetSpeakerVolumeOperationCompleted);
            }
            this.InvokeAsync("CSTAGetSpeakerVolume", new object[] {
                        GetSpeakerVolume}, this.CSTAGetSpeakerVolumeOperationCompleted, userState);
        }
        
        private void OnCSTAGetSpeakerVolumeOperationCompleted(object arg) {
            if ((this.CSTAGetSpeakerVolumeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTAGetSpeakerVolumeCompleted(this, new CSTAGetSpeakerVolumeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Set-Button-Information", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetButtonInformationResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public SetButtonInformationResponse CSTASetButtonInformation([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SetButtonInformation SetButtonInformation) {
            object[] results = this.Invoke("CSTASetButtonInformation", new object[] {
                        SetButtonInformation});
            return ((SetButtonInformationResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTASetButtonInformationAsync(SetButtonInformation SetButtonInformation) {
            this.CSTASetButtonInformationAsync(SetButtonInformation, null);
        }
        
        /// <remarks/>
        public void CSTASetButtonInformationAsync(SetButtonInformation SetButtonInformation, object userState) {
            if ((this.CSTASetButtonInformationOperationCompleted == null)) {
                this.CSTASetButtonInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASetButtonInformationOperationCompleted);
            }
            this.InvokeAsync("CSTASetButtonInformation", new object[] {
                        SetButtonInformation}, this.CSTASetButtonInformationOperationCompleted, userState);
        }
        
        private void OnCSTASetButtonInformationOperationCompleted(object arg) {
            if ((this.CSTASetButtonInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASetButtonInformationCompleted(this, new CSTASetButtonInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Set-Display", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetDisplayResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public SetDisplayResponse CSTASetDisplay([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SetDisplay SetDisplay) {
            object[] results = this.Invoke("CSTASetDisplay", new object[] {
                        SetDisplay});
            return ((SetDisplayResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTASetDisplayAsync(SetDisplay SetDisplay) {
            this.CSTASetDisplayAsync(SetDisplay, null);
        }
        
        /// <remarks/>
        public void CSTASetDisplayAsync(SetDisplay SetDisplay, object userState) {
            if ((this.CSTASetDisplayOperationCompleted == null)) {
                this.CSTASetDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASetDisplayOperationCompleted);
            }
            this.InvokeAsync("CSTASetDisplay", new object[] {
                        SetDisplay}, this.CSTASetDisplayOperationCompleted, userState);
        }
        
        private void OnCSTASetDisplayOperationCompleted(object arg) {
            if ((this.CSTASetDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASetDisplayCompleted(this, new CSTASetDisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Set-Hookswitch-Status", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetHookswitchStatusResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public SetHookswitchStatusResponse CSTASetHookswitchStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SetHookswitchStatus SetHookswitchStatus) {
            object[] results = this.Invoke("CSTASetHookswitchStatus", new object[] {
                        SetHookswitchStatus});
            return ((SetHookswitchStatusResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTASetHookswitchStatusAsync(SetHookswitchStatus SetHookswitchStatus) {
            this.CSTASetHookswitchStatusAsync(SetHookswitchStatus, null);
        }
        
        /// <remarks/>
        public void CSTASetHookswitchStatusAsync(SetHookswitchStatus SetHookswitchStatus, object userState) {
            if ((this.CSTASetHookswitchStatusOperationCompleted == null)) {
                this.CSTASetHookswitchStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASetHookswitchStatusOperationCompleted);
            }
            this.InvokeAsync("CSTASetHookswitchStatus", new object[] {
                        SetHookswitchStatus}, this.CSTASetHookswitchStatusOperationCompleted, userState);
        }
        
        private void OnCSTASetHookswitchStatusOperationCompleted(object arg) {
            if ((this.CSTASetHookswitchStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASetHookswitchStatusCompleted(this, new CSTASetHookswitchStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Set-Lamp-Mode", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetLampModeResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public SetLampModeResponse CSTASetLampMode([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SetLampMode SetLampMode) {
            object[] results = this.Invoke("CSTASetLampMode", new object[] {
                        SetLampMode});
            return ((SetLampModeResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTASetLampModeAsync(SetLampMode SetLampMode) {
            this.CSTASetLampModeAsync(SetLampMode, null);
        }
        
        /// <remarks/>
        public void CSTASetLampModeAsync(SetLampMode SetLampMode, object userState) {
            if ((this.CSTASetLampModeOperationCompleted == null)) {
                this.CSTASetLampModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASetLampModeOperationCompleted);
            }
            this.InvokeAsync("CSTASetLampMode", new object[] {
                        SetLampMode}, this.CSTASetLampModeOperationCompleted, userState);
        }
        
        private void OnCSTASetLampModeOperationCompleted(object arg) {
            if ((this.CSTASetLampModeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASetLampModeCompleted(this, new CSTASetLampModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Set-Message-Waiting-Indicator", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetMessageWaitingIndicatorResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public SetMessageWaitingIndicatorResponse CSTASetMessageWaitingIndicator([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SetMessageWaitingIndicator SetMessageWaitingIndicator) {
            object[] results = this.Invoke("CSTASetMessageWaitingIndicator", new object[] {
                        SetMessageWaitingIndicator});
            return ((SetMessageWaitingIndicatorResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTASetMessageWaitingIndicatorAsync(SetMessageWaitingIndicator SetMessageWaitingIndicator) {
            this.CSTASetMessageWaitingIndicatorAsync(SetMessageWaitingIndicator, null);
        }
        
        /// <remarks/>
        public void CSTASetMessageWaitingIndicatorAsync(SetMessageWaitingIndicator SetMessageWaitingIndicator, object userState) {
            if ((this.CSTASetMessageWaitingIndicatorOperationCompleted == null)) {
                this.CSTASetMessageWaitingIndicatorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASetMessageWaitingIndicatorOperationCompleted);
            }
            this.InvokeAsync("CSTASetMessageWaitingIndicator", new object[] {
                        SetMessageWaitingIndicator}, this.CSTASetMessageWaitingIndicatorOperationCompleted, userState);
        }
        
        private void OnCSTASetMessageWaitingIndicatorOperationCompleted(object arg) {
            if ((this.CSTASetMessageWaitingIndicatorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASetMessageWaitingIndicatorCompleted(this, new CSTASetMessageWaitingIndicatorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Set-Microphone-Gain", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetMicrophoneGainResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public SetMicrophoneGainResponse CSTASetMicrophoneGain([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SetMicrophoneGain SetMicrophoneGain) {
            object[] results = this.Invoke("CSTASetMicrophoneGain", new object[] {
                        SetMicrophoneGain});
            return ((SetMicrophoneGainResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTASetMicrophoneGainAsync(SetMicrophoneGain SetMicrophoneGain) {
            this.CSTASetMicrophoneGainAsync(SetMicrophoneGain, null);
        }
        
        /// <remarks/>
        public void CSTASetMicrophoneGainAsync(SetMicrophoneGain SetMicrophoneGain, object userState) {
            if ((this.CSTASetMicrophoneGainOperationCompleted == null)) {
                this.CSTASetMicrophoneGainOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASetMicrophoneGainOperationCompleted);
            }
            this.InvokeAsync("CSTASetMicrophoneGain", new object[] {
                        SetMicrophoneGain}, this.CSTASetMicrophoneGainOperationCompleted, userState);
        }
        
        private void OnCSTASetMicrophoneGainOperationCompleted(object arg) {
            if ((this.CSTASetMicrophoneGainCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASetMicrophoneGainCompleted(this, new CSTASetMicrophoneGainCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Set-Microphone-Mute", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetMicrophoneMuteResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public SetMicrophoneMuteResponse CSTASetMicrophoneMute([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SetMicrophoneMute SetMicrophoneMute) {
            object[] results = this.Invoke("CSTASetMicrophoneMute", new object[] {
                        SetMicrophoneMute});
            return ((SetMicrophoneMuteResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTASetMicrophoneMuteAsync(SetMicrophoneMute SetMicrophoneMute) {
            this.CSTASetMicrophoneMuteAsync(SetMicrophoneMute, null);
        }
        
        /// <remarks/>
        public void CSTASetMicrophoneMuteAsync(SetMicrophoneMute SetMicrophoneMute, object userState) {
            if ((this.CSTASetMicrophoneMuteOperationCompleted == null)) {
                this.CSTASetMicrophoneMuteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASetMicrophoneMuteOperationCompleted);
            }
            this.InvokeAsync("CSTASetMicrophoneMute", new object[] {
                        SetMicrophoneMute}, this.CSTASetMicrophoneMuteOperationCompleted, userState);
        }
        
        private void OnCSTASetMicrophoneMuteOperationCompleted(object arg) {
            if ((this.CSTASetMicrophoneMuteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASetMicrophoneMuteCompleted(this, new CSTASetMicrophoneMuteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Set-Ringer-Status", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetRingerStatusResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public SetRingerStatusResponse CSTASetRingerStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SetRingerStatus SetRingerStatus) {
            object[] results = this.Invoke("CSTASetRingerStatus", new object[] {
                        SetRingerStatus});
            return ((SetRingerStatusResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTASetRingerStatusAsync(SetRingerStatus SetRingerStatus) {
            this.CSTASetRingerStatusAsync(SetRingerStatus, null);
        }
        
        /// <remarks/>
        public void CSTASetRingerStatusAsync(SetRingerStatus SetRingerStatus, object userState) {
            if ((this.CSTASetRingerStatusOperationCompleted == null)) {
                this.CSTASetRingerStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASetRingerStatusOperationCompleted);
            }
            this.InvokeAsync("CSTASetRingerStatus", new object[] {
                        SetRingerStatus}, this.CSTASetRingerStatusOperationCompleted, userState);
        }
        
        private void OnCSTASetRingerStatusOperationCompleted(object arg) {
            if ((this.CSTASetRingerStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASetRingerStatusCompleted(this, new CSTASetRingerStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Set-Speaker-Mute", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetSpeakerMuteResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public SetSpeakerMuteResponse CSTASetSpeakerMute([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SetSpeakerMute SetSpeakerMute) {
            object[] results = this.Invoke("CSTASetSpeakerMute", new object[] {
                        SetSpeakerMute});
            return ((SetSpeakerMuteResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTASetSpeakerMuteAsync(SetSpeakerMute SetSpeakerMute) {
            this.CSTASetSpeakerMuteAsync(SetSpeakerMute, null);
        }
        
        /// <remarks/>
        public void CSTASetSpeakerMuteAsync(SetSpeakerMute SetSpeakerMute, object userState) {
            if ((this.CSTASetSpeakerMuteOperationCompleted == null)) {
                this.CSTASetSpeakerMuteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASetSpeakerMuteOperationCompleted);
            }
            this.InvokeAsync("CSTASetSpeakerMute", new object[] {
                        SetSpeakerMute}, this.CSTASetSpeakerMuteOperationCompleted, userState);
        }
        
        private void OnCSTASetSpeakerMuteOperationCompleted(object arg) {
            if ((this.CSTASetSpeakerMuteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASetSpeakerMuteCompleted(this, new CSTASetSpeakerMuteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("CSTA-Set-Speaker-Volume", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetSpeakerVolumeResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
        public SetSpeakerVolumeResponse CSTASetSpeakerVolume([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")] SetSpeakerVolume SetSpeakerVolume) {
            object[] results = this.Invoke("CSTASetSpeakerVolume", new object[] {
                        SetSpeakerVolume});
            return ((SetSpeakerVolumeResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CSTASetSpeakerVolumeAsync(SetSpeakerVolume SetSpeakerVolume) {
            this.CSTASetSpeakerVolumeAsync(SetSpeakerVolume, null);
        }
        
        /// <remarks/>
        public void CSTASetSpeakerVolumeAsync(SetSpeakerVolume SetSpeakerVolume, object userState) {
            if ((this.CSTASetSpeakerVolumeOperationCompleted == null)) {
                this.CSTASetSpeakerVolumeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSTASetSpeakerVolumeOperationCompleted);
            }
            this.InvokeAsync("CSTASetSpeakerVolume", new object[] {
                        SetSpeakerVolume}, this.CSTASetSpeakerVolumeOperationCompleted, userState);
        }
        
        private void OnCSTASetSpeakerVolumeOperationCompleted(object arg) {
            if ((this.CSTASetSpeakerVolumeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSTASetSpeakerVolumeCompleted(this, new CSTASetSpeakerVolumeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
