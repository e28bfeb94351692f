#pragma warning disable 1591

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AVM-VoicemailServicesEventsBinding", Namespace="http://www.ecma-international.org/standards/ecma-348/csta-wsdl/ed3")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExtendedDeviceID))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UniversalFailure))]
    public class AVMVoicemailServicesEventsBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback AVMPlayedEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback AVMStopEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback AVMSuspendEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback AVMNewMessageEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback AVMMessageStateChangedEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback AVMSnapshotEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback AVMGetVoicemailConfigEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback AVMVoicemailStatusEventOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public AVMVoicemailServicesEventsBinding() {
            this.Url = "http://203.0.113.10:8080/inkaba/voicemailservicesevents";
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
        
        /// <remarks/>
        public event AVMPlayedEventCompletedEventHandler AVMPlayedEventCompleted;
        
        /// <remarks/>
        public event AVMStopEventCompletedEventHandler AVMStopEventCompleted;
        
        /// <remarks/>
        public event AVMSuspendEventCompletedEventHandler AVMSuspendEventCompleted;
        
        /// <remarks/>
        public event AVMNewMessageEventCompletedEventHandler AVMNewMessageEventCompleted;
        
        /// <remarks/>
        public event AVMMessageStateChangedEventCompletedEventHandler AVMMessageStateChangedEventCompleted;
        
        /// <remarks/>
        public event AVMSnapshotEventCompletedEventHandler AVMSnapshotEventCompleted;
        
        /// <remarks/>
        public event AVMGetVoicemailConfigEventCompletedEventHandler AVMGetVoicemailConfigEventCompleted;
        
        /// <remarks/>
        public event AVMVoicemailStatusEventCompletedEventHandler AVMVoicemailStatusEventCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-PlayedEvent", RequestNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, OneWay=true)]
        public void AVMPlayedEvent([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] EventCause cause, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool causeSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ConnectionID connection, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments extensions, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long messageId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool messageIdSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string monitorCrossRefID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID playingDevice, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ServicesPermitted servicesPermitted) {
            this.Invoke("AVMPlayedEvent", new object[] {
                        cause,
                        causeSpecified,
                        connection,
                        extensions,
                        messageId,
                        messageIdSpecified,
                        monitorCrossRefID,
                        playingDevice,
                        servicesPermitted});
        }
        
        /// <remarks/>
        public void AVMPlayedEventAsync(EventCause cause, bool causeSpecified, ConnectionID connection, CSTACommonArguments extensions, long messageId, bool messageIdSpecified, string monitorCrossRefID, DeviceID playingDevice, ServicesPermitted servicesPermitted) {
            this.AVMPlayedEventAsync(cause, causeSpecified, connection, extensions, messageId, messageIdSpecified, monitorCrossRefID, playingDevice, servicesPermitted, null);
        }
        
        /// <remarks/>
        public void AVMPlayedEventAsync(EventCause cause, bool causeSpecified, ConnectionID connection, CSTACommonArguments extensions, long messageId, bool messageIdSpecified, string monitorCrossRefID, DeviceID playingDevice, ServicesPermitted servicesPermitted, object userState) {
            if ((this.AVMPlayedEventOperationCompleted == null)) {
                this.AVMPlayedEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMPlayedEventOperationCompleted);
            }
            this.InvokeAsync("AVMPlayedEvent", new object[] {
                        cause,
                        causeSpecified,
                        connection,
                        extensions,
                        messageId,
                        messageIdSpecified,
                        monitorCrossRefID,
                        playingDevice,
                        servicesPermitted}, this.AVMPlayedEventOperationCompleted, userState);
        }
        
        private void OnAVMPlayedEventOperationCompleted(object arg) {
            if ((this.AVMPlayedEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMPlayedEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-StopEvent", RequestNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, OneWay=true)]
        public void AVMStopEvent([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] EventCause cause, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool causeSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID chargedDevice, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ConnectionID connection, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long duration, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments extensions, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long messageId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool messageIdSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string monitorCrossRefID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ServicesPermitted servicesPermitted) {
            this.Invoke("AVMStopEvent", new object[] {
                        cause,
                        causeSpecified,
                        chargedDevice,
                        connection,
                        duration,
                        extensions,
                        messageId,
                        messageIdSpecified,
                        monitorCrossRefID,
                        servicesPermitted});
        }
        
        /// <remarks/>
        public void AVMStopEventAsync(EventCause cause, bool causeSpecified, DeviceID chargedDevice, ConnectionID connection, long duration, CSTACommonArguments extensions, long messageId, bool messageIdSpecified, string monitorCrossRefID, ServicesPermitted servicesPermitted) {
            this.AVMStopEventAsync(cause, causeSpecified, chargedDevice, connection, duration, extensions, messageId, messageIdSpecified, monitorCrossRefID, servicesPermitted, null);
        }
        
        /// <remarks/>
        public void AVMStopEventAsync(EventCause cause, bool causeSpecified, DeviceID chargedDevice, ConnectionID connection, long duration, CSTACommonArguments extensions, long messageId, bool messageIdSpecified, string monitorCrossRefID, ServicesPermitted servicesPermitted, object userState) {
            if ((this.AVMStopEventOperationCompleted == null)) {
                this.AVMStopEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMStopEventOperationCompleted);
            }
            this.InvokeAsync("AVMStopEvent", new object[] {
                        cause,
                        causeSpecified,
                        chargedDevice,
                        connection,
                        duration,
                        extensions,
                        messageId,
                        messageIdSpecified,
                        monitorCrossRefID,
                        servicesPermitted}, this.AVMStopEventOperationCompleted, userState);
        }
        
        private void OnAVMStopEventOperationCompleted(object arg) {
            if ((this.AVMStopEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMStopEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-SuspendEvent", RequestNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, OneWay=true)]
        public void AVMSuspendEvent([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] EventCause cause, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool causeSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID chargedDevice, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ConnectionID connection, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long duration, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments extensions, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long messageId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool messageIdSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string monitorCrossRefID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ServicesPermitted servicesPermitted) {
            this.Invoke("AVMSuspendEvent", new object[] {
                        cause,
                        causeSpecified,
                        chargedDevice,
                        connection,
                        duration,
                        extensions,
                        messageId,
                        messageIdSpecified,
                        monitorCrossRefID,
                        servicesPermitted});
        }
        
        /// <remarks/>
        public void AVMSuspendEventAsync(EventCause cause, bool causeSpecified, DeviceID chargedDevice, ConnectionID connection, long duration, CSTACommonArguments extensions, long messageId, bool messageIdSpecified, string monitorCrossRefID, ServicesPermitted servicesPermitted) {
            this.AVMSuspendEventAsync(cause, causeSpecified, chargedDevice, connection, duration, extensions, messageId, messageIdSpecified, monitorCrossRefID, servicesPermitted, null);
        }
        
        /// <remarks/>
        public void AVMSuspendEventAsync(EventCause cause, bool causeSpecified, DeviceID chargedDevice, ConnectionID connection, long duration, CSTACommonArguments extensions, long messageId, bool messageIdSpecified, string monitorCrossRefID, ServicesPermitted servicesPermitted, object userState) {
            if ((this.AVMSuspendEventOperationCompleted == null)) {
                this.AVMSuspendEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMSuspendEventOperationCompleted);
            }
            this.InvokeAsync("AVMSuspendEvent", new object[] {
                        cause,
                        causeSpecified,
                        chargedDevice,
                        connection,
                        duration,
                        extensions,
                        messageId,
                        messageIdSpecified,
                        monitorCrossRefID,
                        servicesPermitted}, this.AVMSuspendEventOperationCompleted, userState);
        }
        
        private void OnAVMSuspendEventOperationCompleted(object arg) {
            if ((this.AVMSuspendEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMSuspendEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-NewMessageEvent", RequestNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, OneWay=true)]
        public void AVMNewMessageEvent([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long dateTime, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID device, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments extensions, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long length, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long messageId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool messageIdSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string monitorCrossRefID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID senderDevice, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] ServicesPermitted servicesPermitted, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] targetTypes target, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool targetSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID targetDevice, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] voicemailStates state, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool stateSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string targetName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool privacy, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool priority, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string vmProMessageId) {
            this.Invoke("AVMNewMessageEvent", new object[] {
                        dateTime,
                        device,
                        extensions,
                        length,
                        messageId,
                        messageIdSpecified,
                        monitorCrossRefID,
                        senderDevice,
                        servicesPermitted,
                        target,
                        targetSpecified,
                        targetDevice,
                        state,
                        stateSpecified,
                        targetName,
                        privacy,
                        priority,
                        vmProMessageId});
        }
        
        /// <remarks/>
        public void AVMNewMessageEventAsync(long dateTime, DeviceID device, CSTACommonArguments extensions, long length, long messageId, bool messageIdSpecified, string monitorCrossRefID, DeviceID senderDevice, ServicesPermitted servicesPermitted, targetTypes target, bool targetSpecified, DeviceID targetDevice, voicemailStates state, bool stateSpecified, string targetName, bool privacy, bool priority, string vmProMessageId) {
            this.AVMNewMessageEventAsync(dateTime, device, extensions, length, messageId, messageIdSpecified, monitorCrossRefID, senderDevice, servicesPermitted, target, targetSpecified, targetDevice, state, stateSpecified, targetName, privacy, priority, vmProMessageId, null);
        }
        
        /// <remarks/>
        public void AVMNewMessageEventAsync(long dateTime, DeviceID device, CSTACommonArguments extensions, long length, long messageId, bool messageIdSpecified, string monitorCrossRefID, DeviceID senderDevice, ServicesPermitted servicesPermitted, targetTypes target, bool targetSpecified, DeviceID targetDevice, voicemailStates state, bool stateSpecified, string targetName, bool privacy, bool priority, string vmProMessageId, object userState) {
            if ((this.AVMNewMessageEventOperationCompleted == null)) {
                this.AVMNewMessageEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMNewMessageEventOperationCompleted);
            }
            this.InvokeAsync("AVMNewMessageEvent", new object[] {
                        dateTime,
                        device,
                        extensions,
                        length,
                        messageId,
                        messageIdSpecified,
                        monitorCrossRefID,
                        senderDevice,
                        servicesPermitted,
                        target,
                        targetSpecified,
                        targetDevice,
                        state,
                        stateSpecified,
                        targetName,
                        privacy,
                        priority,
                        vmProMessageId}, this.AVMNewMessageEventOperationCompleted, userState);
        }
        
        private void OnAVMNewMessageEventOperationCompleted(object arg) {
            if ((this.AVMNewMessageEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMNewMessageEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-MessageStateChangedEvent", RequestNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, OneWay=true)]
        public void AVMMessageStateChangedEvent([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long messageId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool messageIdSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string monitorCrossRefID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] voicemailStates newState, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool newStateSpecified) {
            this.Invoke("AVMMessageStateChangedEvent", new object[] {
                        messageId,
                        messageIdSpecified,
                        monitorCrossRefID,
                        newState,
                        newStateSpecified});
        }
        
        /// <remarks/>
        public void AVMMessageStateChangedEventAsync(long messageId, bool messageIdSpecified, string monitorCrossRefID, voicemailStates newState, bool newStateSpecified) {
            this.AVMMessageStateChangedEventAsync(messageId, messageIdSpecified, monitorCrossRefID, newState, newStateSpecified, null);
        }
        
        /// <remarks/>
        public void AVMMessageStateChangedEventAsync(long messageId, bool messageIdSpecified, string monitorCrossRefID, voicemailStates newState, bool newStateSpecified, object userState) {
            if ((this.AVMMessageStateChangedEventOperationCompleted == null)) {
                this.AVMMessageStateChangedEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMMessageStateChangedEventOperationCompleted);
            }
            this.InvokeAsync("AVMMessageStateChangedEvent", new object[] {
                        messageId,
                        messageIdSpecified,
                        monitorCrossRefID,
                        newState,
                        newStateSpecified}, this.AVMMessageStateChangedEventOperationCompleted, userState);
        }
        
        private void OnAVMMessageStateChangedEventOperationCompleted(object arg) {
            if ((this.AVMMessageStateChangedEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMMessageStateChangedEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-SnapshotEvent", RequestNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, OneWay=true)]
        public void AVMSnapshotEvent([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments extensions, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string monitorCrossRefID, [System.Xml.Serialization.XmlElementAttribute("snapshotDataList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] AVMsnapshotData[] snapshotDataList) {
            this.Invoke("AVMSnapshotEvent", new object[] {
                        extensions,
                        monitorCrossRefID,
                        snapshotDataList});
        }
        
        /// <remarks/>
        public void AVMSnapshotEventAsync(CSTACommonArguments extensions, string monitorCrossRefID, AVMsnapshotData[] snapshotDataList) {
            this.AVMSnapshotEventAsync(extensions, monitorCrossRefID, snapshotDataList, null);
        }
        
        /// <remarks/>
        public void AVMSnapshotEventAsync(CSTACommonArguments extensions, string monitorCrossRefID, AVMsnapshotData[] snapshotDataList, object userState) {
            if ((this.AVMSnapshotEventOperationCompleted == null)) {
                this.AVMSnapshotEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMSnapshotEventOperationCompleted);
            }
            this.InvokeAsync("AVMSnapshotEvent", new object[] {
                        extensions,
                        monitorCrossRefID,
                        snapshotDataList}, this.AVMSnapshotEventOperationCompleted, userState);
        }
        
        private void OnAVMSnapshotEventOperationCompleted(object arg) {
            if ((this.AVMSnapshotEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMSnapshotEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-GetVoicemailConfigEvent", RequestNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, OneWay=true)]
        public void AVMGetVoicemailConfigEvent([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments arguments, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] DeviceID device, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool voicemailOn, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string voicemailCode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] VoicemailEmailModeType voicemailEmailMode, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool enableRingback, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string emailAddress, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string monitorCrossRefID) {
            this.Invoke("AVMGetVoicemailConfigEvent", new object[] {
                        arguments,
                        device,
                        voicemailOn,
                        voicemailCode,
                        voicemailEmailMode,
                        enableRingback,
                        emailAddress,
                        monitorCrossRefID});
        }
        
        /// <remarks/>
        public void AVMGetVoicemailConfigEventAsync(CSTACommonArguments arguments, DeviceID device, bool voicemailOn, string voicemailCode, VoicemailEmailModeType voicemailEmailMode, bool enableRingback, string emailAddress, string monitorCrossRefID) {
            this.AVMGetVoicemailConfigEventAsync(arguments, device, voicemailOn, voicemailCode, voicemailEmailMode, enableRingback, emailAddress, monitorCrossRefID, null);
        }
        
        /// <remarks/>
        public void AVMGetVoicemailConfigEventAsync(CSTACommonArguments arguments, DeviceID device, bool voicemailOn, string voicemailCode, VoicemailEmailModeType voicemailEmailMode, bool enableRingback, string emailAddress, string monitorCrossRefID, object userState) {
            if ((this.AVMGetVoicemailConfigEventOperationCompleted == null)) {
                this.AVMGetVoicemailConfigEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMGetVoicemailConfigEventOperationCompleted);
            }
            this.InvokeAsync("AVMGetVoicemailConfigEvent", new object[] {
                        arguments,
                        device,
                        voicemailOn,
                        voicemailCode,
                        voicemailEmailMode,
                        enableRingback,
                        emailAddress,
                        monitorCrossRefID}, this.AVMGetVoicemailConfigEventOperationCompleted, userState);
        }
        
        private void OnAVMGetVoicemailConfigEventOperationCompleted(object arg) {
            if ((this.AVMGetVoicemailConfigEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMGetVoicemailConfigEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="AVM-VoicemailStatusEvent", RequestNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, OneWay=true)]
        public void AVMVoicemailStatusEvent([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] CSTACommonArguments arguments, [System.Xml.Serialization.XmlElementAttribute("switches", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] switches, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] voicemailStatus voicemailStatus, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] EventCause cause, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool causeSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool iisConfigured, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool embaddedVMMode) {
            this.Invoke("AVMVoicemailStatusEvent", new object[] {
                        arguments,
                        switches,
                        voicemailStatus,
                        cause,
                        causeSpecified,
                        iisConfigured,
                        embaddedVMMode});
        }
        
        /// <remarks/>
        public void AVMVoicemailStatusEventAsync(CSTACommonArguments arguments, string[] switches, voicemailStatus voicemailStatus, EventCause cause, bool causeSpecified, bool iisConfigured, bool embaddedVMMode) {
            this.AVMVoicemailStatusEventAsync(arguments, switches, voicemailStatus, cause, causeSpecified, iisConfigured, embaddedVMMode, null);
        }
        
        /// <remarks/>
        public void AVMVoicemailStatusEventAsync(CSTACommonArguments arguments, string[] switches, voicemailStatus voicemailStatus, EventCause cause, bool causeSpecified, bool iisConfigured, bool embaddedVMMode, object userState) {
            if ((this.AVMVoicemailStatusEventOperationCompleted == null)) {
                this.AVMVoicemailStatusEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAVMVoicemailStatusEventOperationCompleted);
            }
            this.InvokeAsync("AVMVoicemailStatusEvent", new object[] {
                        arguments,
                        switches,
                        voicemailStatus,
                        cause,
                        causeSpecified,
                        iisConfigured,
                        embaddedVMMode}, this.AVMVoicemailStatusEventOperationCompleted, userState);
        }
        
        private void OnAVMVoicemailStatusEventOperationCompleted(object arg) {
            if ((this.AVMVoicemailStatusEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AVMVoicemailStatusEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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

#pragma warning restore 1591
