namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AVM-VoicemailServicesBinding", Namespace="http://www.ecma-international.org/standards/ecma-348/csta-wsdl/ed3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExtendedDeviceID))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UniversalFailure))]
    public class AVMVoicemailServicesBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback AVMPlayMessageServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback AVMSuspendMessageServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback AVMStopMessageServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback AVMResumeMessageServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback AVMRepositionMessageServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback AVMDeleteMessageServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback AVMSnapshotVoiceMailboxServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback AVMSaveMessageServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback AVMForwardMessageServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback AVMGetVoicemailConfigServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback AVMSetVoicemailConfigServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback AVMSetVoicemailCodeServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback AVMGetVoicemailStatusServiceOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public AVMVoicemailServicesBinding() {
            this.Url = "http://203.0.113.10:8080/inkaba/voicemailservices";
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
                if (((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && ((this.useDefaultCredentialsSetExplicitly == false) 
                            && (this.IsLocalFileSystemWebService(value) == false)))) {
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
        public event AVMPlayMessageServiceCompletedEventHandler AVMPlayMessageServiceCompleted;
        
        /// <remarks/>
        public event AVMSuspendMessageServiceCompletedEventHandler AVMSuspendMessageServiceCompleted;
        
        /// <remarks/>
        public event AVMStopMessageServiceCompletedEventHandler AVMStopMessageServiceCompleted;
        
        /// <remarks/>
        public event AVMResumeMessageServiceCompletedEventHandler AVMResumeMessageServiceCompleted;
        
        /// <remarks/>
        public event AVMRepositionMessageServiceCompletedEventHandler AVMRepositionMessageServiceCompleted;
        
        /// <remarks/>
        public event AVMDeleteMessageServiceCompletedEventHandler AVMDeleteMessageServiceCompleted;
        
        /// <remarks/>
        public event AVMSnapshotVoiceMailboxServiceCompletedEventHandler AVMSnapshotVoiceMailboxServiceCompleted;
        
        /// <remarks/>
        public event AVMSaveMessageServiceCompletedEventHandler AVMSaveMessageServiceCompleted;
        
        /// <remarks/>
        public event AVMForwardMessageServiceCompletedEventHandler AVMForwardMessageServiceCompleted;
        
        /// <remarks/>
        public event AVMGetVoicemailConfigServiceCompletedEventHandler AVMGetVoicemailConfigServiceCompleted;
        
        /// <remarks/>
        public event AVMSetVoicemailConfigServiceCompletedEventHandler AVMSetVoicemailConfigServiceCompleted;
        
        /// <remarks/>
        public event AVMSetVoicemailCodeServiceCompletedEventHandler AVMSetVoicemailCodeServiceCompleted;
        
        /// <remarks/>
        public event AVMGetVoicemailStatusServiceCompletedEventHandler AVMGetVoicemailStatusServiceCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-PlayMessage", RequestNamespace="http://voicemail.common.galdevia.com/", ResponseElementName="AVM-PlayMessageResponse", ResponseNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AVMPlayMessageService([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments arguments, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ConnectionID connection, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID device, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long message, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool messageSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out voicemailServiceResult acknowledgements, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool acknowledgementsSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out CSTACommonArguments extensions) {
            object[] results = this.Invoke("AVMPlayMessageService", new object[] {
                        arguments,
                        connection,
                        device,
                        message,
                        messageSpecified});
            acknowledgements = ((voicemailServiceResult)(results[0]));
            acknowledgementsSpecified = ((bool)(results[1]));
            extensions = ((CSTACommonArguments)(results[2]));
        }
        
        /// <remarks/>
        public void AVMPlayMessageServiceAsync(CSTACommonArguments arguments, ConnectionID connection, DeviceID device, long message, bool messageSpecified) {
            this.AVMPlayMessageServiceAsync(arguments, connection, device, message, messageSpecified, null);
        }
        
        /// <remarks/>
        public void AVMPlayMessageServiceAsync(CSTACommonArguments arguments, ConnectionID connection, DeviceID device, long message, bool messageSpecified, object userState) {
            if ((this.AVMPlayMessageServiceOperationCompleted == null)) {
                this.AVMPlayMessageServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMPlayMessageServiceOperationCompleted);
            }
            this.InvokeAsync("AVMPlayMessageService", new object[] {
                        arguments,
                        connection,
                        device,
                        message,
                        messageSpecified}, this.AVMPlayMessageServiceOperationCompleted, userState);
        }

        private void OnAVMPlayMessageServiceOperationCompleted(object arg) {
            if ((this.AVMPlayMessageServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMPlayMessageServiceCompleted(this, new AVMPlayMessageServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-SuspendMessage", RequestNamespace="http://voicemail.common.galdevia.com/", ResponseElementName="AVM-SuspendMessageResponse", ResponseNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AVMSuspendMessageService([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments arguments, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ConnectionID connection, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID device, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long message, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool messageSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out voicemailServiceResult acknowledgements, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool acknowledgementsSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out CSTACommonArguments extensions) {
            object[] results = this.Invoke("AVMSuspendMessageService", new object[] {
                        arguments,
                        connection,
                        device,
                        message,
                        messageSpecified});
            acknowledgements = ((voicemailServiceResult)(results[0]));
            acknowledgementsSpecified = ((bool)(results[1]));
            extensions = ((CSTACommonArguments)(results[2]));
        }
        
        /// <remarks/>
        public void AVMSuspendMessageServiceAsync(CSTACommonArguments arguments, ConnectionID connection, DeviceID device, long message, bool messageSpecified) {
            this.AVMSuspendMessageServiceAsync(arguments, connection, device, message, messageSpecified, null);
        }
        
        /// <remarks/>
        public void AVMSuspendMessageServiceAsync(CSTACommonArguments arguments, ConnectionID connection, DeviceID device, long message, bool messageSpecified, object userState) {
            if ((this.AVMSuspendMessageServiceOperationCompleted == null)) {
                this.AVMSuspendMessageServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMSuspendMessageServiceOperationCompleted);
            }
            this.InvokeAsync("AVMSuspendMessageService", new object[] {
                        arguments,
                        connection,
                        device,
                        message,
                        messageSpecified}, this.AVMSuspendMessageServiceOperationCompleted, userState);
        }

        private void OnAVMSuspendMessageServiceOperationCompleted(object arg) {
            if ((this.AVMSuspendMessageServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMSuspendMessageServiceCompleted(this, new AVMSuspendMessageServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-StopMessage", RequestNamespace="http://voicemail.common.galdevia.com/", ResponseElementName="AVM-StopMessageResponse", ResponseNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AVMStopMessageService([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments arguments, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ConnectionID connection, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID device, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long message, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool messageSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out voicemailServiceResult acknowledgements, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool acknowledgementsSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out CSTACommonArguments extensions) {
            object[] results = this.Invoke("AVMStopMessageService", new object[] {
                        arguments,
                        connection,
                        device,
                        message,
                        messageSpecified});
            acknowledgements = ((voicemailServiceResult)(results[0]));
            acknowledgementsSpecified = ((bool)(results[1]));
            extensions = ((CSTACommonArguments)(results[2]));
        }
        
        /// <remarks/>
        public void AVMStopMessageServiceAsync(CSTACommonArguments arguments, ConnectionID connection, DeviceID device, long message, bool messageSpecified) {
            this.AVMStopMessageServiceAsync(arguments, connection, device, message, messageSpecified, null);
        }
        
        /// <remarks/>
        public void AVMStopMessageServiceAsync(CSTACommonArguments arguments, ConnectionID connection, DeviceID device, long message, bool messageSpecified, object userState) {
            if ((this.AVMStopMessageServiceOperationCompleted == null)) {
                this.AVMStopMessageServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMStopMessageServiceOperationCompleted);
            }
            this.InvokeAsync("AVMStopMessageService", new object[] {
                        arguments,
                        connection,
                        device,
                        message,
                        messageSpecified}, this.AVMStopMessageServiceOperationCompleted, userState);
        }

        private void OnAVMStopMessageServiceOperationCompleted(object arg) {
            if ((this.AVMStopMessageServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMStopMessageServiceCompleted(this, new AVMStopMessageServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-ResumeMessage", RequestNamespace="http://voicemail.common.galdevia.com/", ResponseElementName="AVM-ResumeMessageResponse", ResponseNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AVMResumeMessageService([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments arguments, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ConnectionID connection, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID device, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long message, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool messageSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out voicemailServiceResult acknowledgements, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool acknowledgementsSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out CSTACommonArguments extensions) {
            object[] results = this.Invoke("AVMResumeMessageService", new object[] {
                        arguments,
                        connection,
                        device,
                        message,
                        messageSpecified});
            acknowledgements = ((voicemailServiceResult)(results[0]));
            acknowledgementsSpecified = ((bool)(results[1]));
            extensions = ((CSTACommonArguments)(results[2]));
        }
        
        /// <remarks/>
        public void AVMResumeMessageServiceAsync(CSTACommonArguments arguments, ConnectionID connection, DeviceID device, long message, bool messageSpecified) {
            this.AVMResumeMessageServiceAsync(arguments, connection, device, message, messageSpecified, null);
        }
        
        /// <remarks/>
        public void AVMResumeMessageServiceAsync(CSTACommonArguments arguments, ConnectionID connection, DeviceID device, long message, bool messageSpecified, object userState) {
            if ((this.AVMResumeMessageServiceOperationCompleted == null)) {
                this.AVMResumeMessageServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMResumeMessageServiceOperationCompleted);
            }
            this.InvokeAsync("AVMResumeMessageService", new object[] {
                        arguments,
                        connection,
                        device,
                        message,
                        messageSpecified}, this.AVMResumeMessageServiceOperationCompleted, userState);
        }

        private void OnAVMResumeMessageServiceOperationCompleted(object arg) {
            if ((this.AVMResumeMessageServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMResumeMessageServiceCompleted(this, new AVMResumeMessageServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-RepositionMessage", RequestNamespace="http://voicemail.common.galdevia.com/", ResponseElementName="AVM-RepositionMessageResponse", ResponseNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AVMRepositionMessageService([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments arguments, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ConnectionID connection, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID device, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long message, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool messageSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Period period, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out voicemailServiceResult acknowledgements, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool acknowledgementsSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out CSTACommonArguments extensions) {
            object[] results = this.Invoke("AVMRepositionMessageService", new object[] {
                        arguments,
                        connection,
                        device,
                        message,
                        messageSpecified,
                        period});
            acknowledgements = ((voicemailServiceResult)(results[0]));
            acknowledgementsSpecified = ((bool)(results[1]));
            extensions = ((CSTACommonArguments)(results[2]));
        }
        
        /// <remarks/>
        public void AVMRepositionMessageServiceAsync(CSTACommonArguments arguments, ConnectionID connection, DeviceID device, long message, bool messageSpecified, Period period) {
            this.AVMRepositionMessageServiceAsync(arguments, connection, device, message, messageSpecified, period, null);
        }
        
        /// <remarks/>
        public void AVMRepositionMessageServiceAsync(CSTACommonArguments arguments, ConnectionID connection, DeviceID device, long message, bool messageSpecified, Period period, object userState) {
            if ((this.AVMRepositionMessageServiceOperationCompleted == null)) {
                this.AVMRepositionMessageServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMRepositionMessageServiceOperationCompleted);
            }
            this.InvokeAsync("AVMRepositionMessageService", new object[] {
                        arguments,
                        connection,
                        device,
                        message,
                        messageSpecified,
                        period}, this.AVMRepositionMessageServiceOperationCompleted, userState);
        }

        private void OnAVMRepositionMessageServiceOperationCompleted(object arg) {
            if ((this.AVMRepositionMessageServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMRepositionMessageServiceCompleted(this, new AVMRepositionMessageServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-DeleteMessage", RequestNamespace="http://voicemail.common.galdevia.com/", ResponseElementName="AVM-DeleteMessageResponse", ResponseNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AVMDeleteMessageService([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments arguments, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ConnectionID connection, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID device, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long message, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool messageSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out voicemailServiceResult acknowledgements, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool acknowledgementsSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out CSTACommonArguments extensions) {
            object[] results = this.Invoke("AVMDeleteMessageService", new object[] {
                        arguments,
                        connection,
                        device,
                        message,
                        messageSpecified});
            acknowledgements = ((voicemailServiceResult)(results[0]));
            acknowledgementsSpecified = ((bool)(results[1]));
            extensions = ((CSTACommonArguments)(results[2]));
        }
        
        /// <remarks/>
        public void AVMDeleteMessageServiceAsync(CSTACommonArguments arguments, ConnectionID connection, DeviceID device, long message, bool messageSpecified) {
            this.AVMDeleteMessageServiceAsync(arguments, connection, device, message, messageSpecified, null);
        }
        
        /// <remarks/>
        public void AVMDeleteMessageServiceAsync(CSTACommonArguments arguments, ConnectionID connection, DeviceID device, long message, bool messageSpecified, object userState) {
            if ((this.AVMDeleteMessageServiceOperationCompleted == null)) {
                this.AVMDeleteMessageServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMDeleteMessageServiceOperationCompleted);
            }
            this.InvokeAsync("AVMDeleteMessageService", new object[] {
                        arguments,
                        connection,
                        device,
                        message,
                        messageSpecified}, this.AVMDeleteMessageServiceOperationCompleted, userState);
        }

        private void OnAVMDeleteMessageServiceOperationCompleted(object arg) {
            if ((this.AVMDeleteMessageServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMDeleteMessageServiceCompleted(this, new AVMDeleteMessageServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-SnapshotVoiceMailbox", RequestNamespace="http://voicemail.common.galdevia.com/", ResponseElementName="AVM-SnapshotVoiceMailboxResponse", ResponseNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AVMSnapshotVoiceMailboxService([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments arguments, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID device, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out voicemailServiceResult acknowledgements, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool acknowledgementsSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out CSTACommonArguments extensions) {
            object[] results = this.Invoke("AVMSnapshotVoiceMailboxService", new object[] {
                        arguments,
                        device});
            acknowledgements = ((voicemailServiceResult)(results[0]));
            acknowledgementsSpecified = ((bool)(results[1]));
            extensions = ((CSTACommonArguments)(results[2]));
        }
        
        /// <remarks/>
        public void AVMSnapshotVoiceMailboxServiceAsync(CSTACommonArguments arguments, DeviceID device) {
            this.AVMSnapshotVoiceMailboxServiceAsync(arguments, device, null);
        }
        
        /// <remarks/>
        public void AVMSnapshotVoiceMailboxServiceAsync(CSTACommonArguments arguments, DeviceID device, object userState) {
            if ((this.AVMSnapshotVoiceMailboxServiceOperationCompleted == null)) {
                this.AVMSnapshotVoiceMailboxServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMSnapshotVoiceMailboxServiceOperationCompleted);
            }
            this.InvokeAsync("AVMSnapshotVoiceMailboxService", new object[] {
                        arguments,
                        device}, this.AVMSnapshotVoiceMailboxServiceOperationCompleted, userState);
        }

        private void OnAVMSnapshotVoiceMailboxServiceOperationCompleted(object arg) {
            if ((this.AVMSnapshotVoiceMailboxServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMSnapshotVoiceMailboxServiceCompleted(this, new AVMSnapshotVoiceMailboxServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-SaveMessage", RequestNamespace="http://voicemail.common.galdevia.com/", ResponseElementName="AVM-SaveMessageResponse", ResponseNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AVMSaveMessageService([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments arguments, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ConnectionID connection, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID device, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long message, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool messageSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out voicemailServiceResult acknowledgements, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool acknowledgementsSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out CSTACommonArguments extensions) {
            object[] results = this.Invoke("AVMSaveMessageService", new object[] {
                        arguments,
                        connection,
                        device,
                        message,
                        messageSpecified});
            acknowledgements = ((voicemailServiceResult)(results[0]));
            acknowledgementsSpecified = ((bool)(results[1]));
            extensions = ((CSTACommonArguments)(results[2]));
        }
        
        /// <remarks/>
        public void AVMSaveMessageServiceAsync(CSTACommonArguments arguments, ConnectionID connection, DeviceID device, long message, bool messageSpecified) {
            this.AVMSaveMessageServiceAsync(arguments, connection, device, message, messageSpecified, null);
        }
        
        /// <remarks/>
        public void AVMSaveMessageServiceAsync(CSTACommonArguments arguments, ConnectionID connection, DeviceID device, long message, bool messageSpecified, object userState) {
            if ((this.AVMSaveMessageServiceOperationCompleted == null)) {
                this.AVMSaveMessageServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMSaveMessageServiceOperationCompleted);
            }
            this.InvokeAsync("AVMSaveMessageService", new object[] {
                        arguments,
                        connection,
                        device,
                        message,
                        messageSpecified}, this.AVMSaveMessageServiceOperationCompleted, userState);
        }

        private void OnAVMSaveMessageServiceOperationCompleted(object arg) {
            if ((this.AVMSaveMessageServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMSaveMessageServiceCompleted(this, new AVMSaveMessageServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-ForwardMessage", RequestNamespace="http://voicemail.common.galdevia.com/", ResponseElementName="AVM-ForwardMessageResponse", ResponseNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AVMForwardMessageService([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments arguments, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ConnectionID connection, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID device, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long message, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool messageSpecified, [System.Xml.Serialization.XmlElementAttribute("target", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID[] target, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out voicemailServiceResult acknowledgements, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool acknowledgementsSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out CSTACommonArguments extensions) {
            object[] results = this.Invoke("AVMForwardMessageService", new object[] {
                        arguments,
                        connection,
                        device,
                        message,
                        messageSpecified,
                        target});
            acknowledgements = ((voicemailServiceResult)(results[0]));
            acknowledgementsSpecified = ((bool)(results[1]));
            extensions = ((CSTACommonArguments)(results[2]));
        }
        
        /// <remarks/>
        public void AVMForwardMessageServiceAsync(CSTACommonArguments arguments, ConnectionID connection, DeviceID device, long message, bool messageSpecified, DeviceID[] target) {
            this.AVMForwardMessageServiceAsync(arguments, connection, device, message, messageSpecified, target, null);
        }
        
        /// <remarks/>
        public void AVMForwardMessageServiceAsync(CSTACommonArguments arguments, ConnectionID connection, DeviceID device, long message, bool messageSpecified, DeviceID[] target, object userState) {
            if ((this.AVMForwardMessageServiceOperationCompleted == null)) {
                this.AVMForwardMessageServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMForwardMessageServiceOperationCompleted);
            }
            this.InvokeAsync("AVMForwardMessageService", new object[] {
                        arguments,
                        connection,
                        device,
                        message,
                        messageSpecified,
                        target}, this.AVMForwardMessageServiceOperationCompleted, userState);
        }

        private void OnAVMForwardMessageServiceOperationCompleted(object arg) {
            if ((this.AVMForwardMessageServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMForwardMessageServiceCompleted(this, new AVMForwardMessageServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-GetVoicemailConfig", RequestNamespace="http://voicemail.common.galdevia.com/", ResponseElementName="AVM-GetVoicemailConfigResponse", ResponseNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AVMGetVoicemailConfigService([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments arguments, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID device, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out voicemailServiceResult acknowledgements, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool acknowledgementsSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out CSTACommonArguments extensions) {
            object[] results = this.Invoke("AVMGetVoicemailConfigService", new object[] {
                        arguments,
                        device});
            acknowledgements = ((voicemailServiceResult)(results[0]));
            acknowledgementsSpecified = ((bool)(results[1]));
            extensions = ((CSTACommonArguments)(results[2]));
        }
        
        /// <remarks/>
        public void AVMGetVoicemailConfigServiceAsync(CSTACommonArguments arguments, DeviceID device) {
            this.AVMGetVoicemailConfigServiceAsync(arguments, device, null);
        }
        
        /// <remarks/>
        public void AVMGetVoicemailConfigServiceAsync(CSTACommonArguments arguments, DeviceID device, object userState) {
            if ((this.AVMGetVoicemailConfigServiceOperationCompleted == null)) {
                this.AVMGetVoicemailConfigServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMGetVoicemailConfigServiceOperationCompleted);
            }
            this.InvokeAsync("AVMGetVoicemailConfigService", new object[] {
                        arguments,
                        device}, this.AVMGetVoicemailConfigServiceOperationCompleted, userState);
        }

        private void OnAVMGetVoicemailConfigServiceOperationCompleted(object arg) {
            if ((this.AVMGetVoicemailConfigServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMGetVoicemailConfigServiceCompleted(this, new AVMGetVoicemailConfigServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-SetVoicemailConfig", RequestNamespace="http://voicemail.common.galdevia.com/", ResponseElementName="AVM-SetVoicemailConfigResponse", ResponseNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AVMSetVoicemailConfigService([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments arguments, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID device, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool voicemailOn, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] VoicemailEmailModeType voicemailEmailMode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string emailAddress, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool enableRingback, [System.Xml.Serialization.XmlAttributeAttribute()] bool toggleVoicemailOn, [System.Xml.Serialization.XmlAttributeAttribute()] [System.Xml.Serialization.XmlIgnoreAttribute()] bool toggleVoicemailOnSpecified, [System.Xml.Serialization.XmlAttributeAttribute()] bool toggleVoicemailEmailMode, [System.Xml.Serialization.XmlAttributeAttribute()] [System.Xml.Serialization.XmlIgnoreAttribute()] bool toggleVoicemailEmailModeSpecified, [System.Xml.Serialization.XmlAttributeAttribute()] bool toggleEnableRingback, [System.Xml.Serialization.XmlAttributeAttribute()] [System.Xml.Serialization.XmlIgnoreAttribute()] bool toggleEnableRingbackSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out voicemailServiceResult acknowledgements, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool acknowledgementsSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out CSTACommonArguments extensions) {
            object[] results = this.Invoke("AVMSetVoicemailConfigService", new object[] {
                        arguments,
                        device,
                        voicemailOn,
                        voicemailEmailMode,
                        emailAddress,
                        enableRingback,
                        toggleVoicemailOn,
                        toggleVoicemailOnSpecified,
                        toggleVoicemailEmailMode,
                        toggleVoicemailEmailModeSpecified,
                        toggleEnableRingback,
                        toggleEnableRingbackSpecified});
            acknowledgements = ((voicemailServiceResult)(results[0]));
            acknowledgementsSpecified = ((bool)(results[1]));
            extensions = ((CSTACommonArguments)(results[2]));
        }
        
        /// <remarks/>
        public void AVMSetVoicemailConfigServiceAsync(CSTACommonArguments arguments, DeviceID device, bool voicemailOn, VoicemailEmailModeType voicemailEmailMode, string emailAddress, bool enableRingback, bool toggleVoicemailOn, bool toggleVoicemailOnSpecified, bool toggleVoicemailEmailMode, bool toggleVoicemailEmailModeSpecified, bool toggleEnableRingback, bool toggleEnableRingbackSpecified) {
            this.AVMSetVoicemailConfigServiceAsync(arguments, device, voicemailOn, voicemailEmailMode, emailAddress, enableRingback, toggleVoicemailOn, toggleVoicemailOnSpecified, toggleVoicemailEmailMode, toggleVoicemailEmailModeSpecified, toggleEnableRingback, toggleEnableRingbackSpecified, null);
        }
        
        /// <remarks/>
        public void AVMSetVoicemailConfigServiceAsync(CSTACommonArguments arguments, DeviceID device, bool voicemailOn, VoicemailEmailModeType voicemailEmailMode, string emailAddress, bool enableRingback, bool toggleVoicemailOn, bool toggleVoicemailOnSpecified, bool toggleVoicemailEmailMode, bool toggleVoicemailEmailModeSpecified, bool toggleEnableRingback, bool toggleEnableRingbackSpecified, object userState) {
            if ((this.AVMSetVoicemailConfigServiceOperationCompleted == null)) {
                this.AVMSetVoicemailConfigServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMSetVoicemailConfigServiceOperationCompleted);
            }
            this.InvokeAsync("AVMSetVoicemailConfigService", new object[] {
                        arguments,
                        device,
                        voicemailOn,
                        voicemailEmailMode,
                        emailAddress,
                        enableRingback,
                        toggleVoicemailOn,
                        toggleVoicemailOnSpecified,
                        toggleVoicemailEmailMode,
                        toggleVoicemailEmailModeSpecified,
                        toggleEnableRingback,
                        toggleEnableRingbackSpecified}, this.AVMSetVoicemailConfigServiceOperationCompleted, userState);
        }

        private void OnAVMSetVoicemailConfigServiceOperationCompleted(object arg) {
            if ((this.AVMSetVoicemailConfigServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMSetVoicemailConfigServiceCompleted(this, new AVMSetVoicemailConfigServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-SetVoicemailCode", RequestNamespace="http://voicemail.common.galdevia.com/", ResponseElementName="AVM-SetVoicemailCodeResponse", ResponseNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AVMSetVoicemailCodeService([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments arguments, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID device, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string voicemailCode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out voicemailServiceResult acknowledgements, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out bool acknowledgementsSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out CSTACommonArguments extensions) {
            object[] results = this.Invoke("AVMSetVoicemailCodeService", new object[] {
                        arguments,
                        device,
                        voicemailCode});
            acknowledgements = ((voicemailServiceResult)(results[0]));
            acknowledgementsSpecified = ((bool)(results[1]));
            extensions = ((CSTACommonArguments)(results[2]));
        }
        
        /// <remarks/>
        public void AVMSetVoicemailCodeServiceAsync(CSTACommonArguments arguments, DeviceID device, string voicemailCode) {
            this.AVMSetVoicemailCodeServiceAsync(arguments, device, voicemailCode, null);
        }
        
        /// <remarks/>
        public void AVMSetVoicemailCodeServiceAsync(CSTACommonArguments arguments, DeviceID device, string voicemailCode, object userState) {
            if ((this.AVMSetVoicemailCodeServiceOperationCompleted == null)) {
                this.AVMSetVoicemailCodeServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMSetVoicemailCodeServiceOperationCompleted);
            }
            this.InvokeAsync("AVMSetVoicemailCodeService", new object[] {
                        arguments,
                        device,
                        voicemailCode}, this.AVMSetVoicemailCodeServiceOperationCompleted, userState);
        }

        private void OnAVMSetVoicemailCodeServiceOperationCompleted(object arg) {
            if ((this.AVMSetVoicemailCodeServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMSetVoicemailCodeServiceCompleted(this, new AVMSetVoicemailCodeServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-GetVoicemailStatus", RequestNamespace="http://voicemail.common.galdevia.com/", ResponseElementName="AVM-GetVoicemailStatusResponse", ResponseNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AVMVoicemailStatusEvent[] AVMGetVoicemailStatusService([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments arguments) {
            object[] results = this.Invoke("AVMGetVoicemailStatusService", new object[] {
                        arguments});
            return ((AVMVoicemailStatusEvent[])(results[0]));
        }
        
        /// <remarks/>
        public void AVMGetVoicemailStatusServiceAsync(CSTACommonArguments arguments) {
            this.AVMGetVoicemailStatusServiceAsync(arguments, null);
        }
        
        /// <remarks/>
        public void AVMGetVoicemailStatusServiceAsync(CSTACommonArguments arguments, object userState) {
            if ((this.AVMGetVoicemailStatusServiceOperationCompleted == null)) {
                this.AVMGetVoicemailStatusServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMGetVoicemailStatusServiceOperationCompleted);
            }
            this.InvokeAsync("AVMGetVoicemailStatusService", new object[] {
                        arguments}, this.AVMGetVoicemailStatusServiceOperationCompleted, userState);
        }

        private void OnAVMGetVoicemailStatusServiceOperationCompleted(object arg) {
            if ((this.AVMGetVoicemailStatusServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMGetVoicemailStatusServiceCompleted(this, new AVMGetVoicemailStatusServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
