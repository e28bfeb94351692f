#pragma warning disable 1591

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class CallControlEvents {

        private bool bridgedField;

        private bool bridgedFieldSpecified;

        private bool callClearedField;

        private bool callClearedFieldSpecified;

        private bool conferencedField;

        private bool conferencedFieldSpecified;

        private bool connectionClearedField;

        private bool connectionClearedFieldSpecified;

        private bool deliveredField;

        private bool deliveredFieldSpecified;

        private bool digitsDialedField;

        private bool digitsDialedFieldSpecified;

        private bool divertedField;

        private bool divertedFieldSpecified;

        private bool establishedField;

        private bool establishedFieldSpecified;

        private bool failedField;

        private bool failedFieldSpecified;

        private bool heldField;

        private bool heldFieldSpecified;

        private bool networkCapabilitiesChangedField;

        private bool networkCapabilitiesChangedFieldSpecified;

        private bool networkReachedField;

        private bool networkReachedFieldSpecified;

        private bool offeredField;

        private bool offeredFieldSpecified;

        private bool originatedField;

        private bool originatedFieldSpecified;

        private bool queuedField;

        private bool queuedFieldSpecified;

        private bool retrievedField;

        private bool retrievedFieldSpecified;

        private bool serviceInitiatedField;

        private bool serviceInitiatedFieldSpecified;

        private bool transferredField;

        private bool transferredFieldSpecified;

        public bool bridged {
            get {
                return this.bridgedField;
            }
            set {
                this.bridgedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bridgedSpecified {
            get {
                return this.bridgedFieldSpecified;
            }
            set {
                this.bridgedFieldSpecified = value;
            }
        }

        public bool callCleared {
            get {
                return this.callClearedField;
            }
            set {
                this.callClearedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callClearedSpecified {
            get {
                return this.callClearedFieldSpecified;
            }
            set {
                this.callClearedFieldSpecified = value;
            }
        }

        public bool conferenced {
            get {
                return this.conferencedField;
            }
            set {
                this.conferencedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool conferencedSpecified {
            get {
                return this.conferencedFieldSpecified;
            }
            set {
                this.conferencedFieldSpecified = value;
            }
        }

        public bool connectionCleared {
            get {
                return this.connectionClearedField;
            }
            set {
                this.connectionClearedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionClearedSpecified {
            get {
                return this.connectionClearedFieldSpecified;
            }
            set {
                this.connectionClearedFieldSpecified = value;
            }
        }

        public bool delivered {
            get {
                return this.deliveredField;
            }
            set {
                this.deliveredField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveredSpecified {
            get {
                return this.deliveredFieldSpecified;
            }
            set {
                this.deliveredFieldSpecified = value;
            }
        }

        public bool digitsDialed {
            get {
                return this.digitsDialedField;
            }
            set {
                this.digitsDialedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool digitsDialedSpecified {
            get {
                return this.digitsDialedFieldSpecified;
            }
            set {
                this.digitsDialedFieldSpecified = value;
            }
        }

        public bool diverted {
            get {
                return this.divertedField;
            }
            set {
                this.divertedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool divertedSpecified {
            get {
                return this.divertedFieldSpecified;
            }
            set {
                this.divertedFieldSpecified = value;
            }
        }

        public bool established {
            get {
                return this.establishedField;
            }
            set {
                this.establishedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool establishedSpecified {
            get {
                return this.establishedFieldSpecified;
            }
            set {
                this.establishedFieldSpecified = value;
            }
        }

        public bool failed {
            get {
                return this.failedField;
            }
            set {
                this.failedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool failedSpecified {
            get {
                return this.failedFieldSpecified;
            }
            set {
                this.failedFieldSpecified = value;
            }
        }

        public bool held {
            get {
                return this.heldField;
            }
            set {
                this.heldField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool heldSpecified {
            get {
                return this.heldFieldSpecified;
            }
            set {
                this.heldFieldSpecified = value;
            }
        }

        public bool networkCapabilitiesChanged {
            get {
                return this.networkCapabilitiesChangedField;
            }
            set {
                this.networkCapabilitiesChangedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkCapabilitiesChangedSpecified {
            get {
                return this.networkCapabilitiesChangedFieldSpecified;
            }
            set {
                this.networkCapabilitiesChangedFieldSpecified = value;
            }
        }

        public bool networkReached {
            get {
                return this.networkReachedField;
            }
            set {
                this.networkReachedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkReachedSpecified {
            get {
                return this.networkReachedFieldSpecified;
            }
            set {
                this.networkReachedFieldSpecified = value;
            }
        }

        public bool offered {
            get {
                return this.offeredField;
            }
            set {
                this.offeredField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool offeredSpecified {
            get {
                return this.offeredFieldSpecified;
            }
            set {
                this.offeredFieldSpecified = value;
            }
        }

        public bool originated {
            get {
                return this.originatedField;
            }
            set {
                this.originatedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool originatedSpecified {
            get {
                return this.originatedFieldSpecified;
            }
            set {
                this.originatedFieldSpecified = value;
            }
        }

        public bool queued {
            get {
                return this.queuedField;
            }
            set {
                this.queuedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool queuedSpecified {
            get {
                return this.queuedFieldSpecified;
            }
            set {
                this.queuedFieldSpecified = value;
            }
        }

        public bool retrieved {
            get {
                return this.retrievedField;
            }
            set {
                this.retrievedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retrievedSpecified {
            get {
                return this.retrievedFieldSpecified;
            }
            set {
                this.retrievedFieldSpecified = value;
            }
        }

        public bool serviceInitiated {
            get {
                return this.serviceInitiatedField;
            }
            set {
                this.serviceInitiatedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceInitiatedSpecified {
            get {
                return this.serviceInitiatedFieldSpecified;
            }
            set {
                this.serviceInitiatedFieldSpecified = value;
            }
        }

        public bool transferred {
            get {
                return this.transferredField;
            }
            set {
                this.transferredField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transferredSpecified {
            get {
                return this.transferredFieldSpecified;
            }
            set {
                this.transferredFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class CallAssociatedEvents {

        private bool callInformationField;

        private bool callInformationFieldSpecified;

        private bool chargingField;

        private bool chargingFieldSpecified;

        private bool digitsGeneratedField;

        private bool digitsGeneratedFieldSpecified;

        private bool telephonyTonesGeneratedField;

        private bool telephonyTonesGeneratedFieldSpecified;

        private bool serviceCompletionFailureField;

        private bool serviceCompletionFailureFieldSpecified;

        public bool callInformation {
            get {
                return this.callInformationField;
            }
            set {
                this.callInformationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callInformationSpecified {
            get {
                return this.callInformationFieldSpecified;
            }
            set {
                this.callInformationFieldSpecified = value;
            }
        }

        public bool charging {
            get {
                return this.chargingField;
            }
            set {
                this.chargingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargingSpecified {
            get {
                return this.chargingFieldSpecified;
            }
            set {
                this.chargingFieldSpecified = value;
            }
        }

        public bool digitsGenerated {
            get {
                return this.digitsGeneratedField;
            }
            set {
                this.digitsGeneratedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool digitsGeneratedSpecified {
            get {
                return this.digitsGeneratedFieldSpecified;
            }
            set {
                this.digitsGeneratedFieldSpecified = value;
            }
        }

        public bool telephonyTonesGenerated {
            get {
                return this.telephonyTonesGeneratedField;
            }
            set {
                this.telephonyTonesGeneratedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool telephonyTonesGeneratedSpecified {
            get {
                return this.telephonyTonesGeneratedFieldSpecified;
            }
            set {
                this.telephonyTonesGeneratedFieldSpecified = value;
            }
        }

        public bool serviceCompletionFailure {
            get {
                return this.serviceCompletionFailureField;
            }
            set {
                this.serviceCompletionFailureField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceCompletionFailureSpecified {
            get {
                return this.serviceCompletionFailureFieldSpecified;
            }
            set {
                this.serviceCompletionFailureFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class MediaAttachmentEvents {

        private bool mediaAttachedField;

        private bool mediaAttachedFieldSpecified;

        private bool mediaDetachedField;

        private bool mediaDetachedFieldSpecified;

        public bool mediaAttached {
            get {
                return this.mediaAttachedField;
            }
            set {
                this.mediaAttachedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaAttachedSpecified {
            get {
                return this.mediaAttachedFieldSpecified;
            }
            set {
                this.mediaAttachedFieldSpecified = value;
            }
        }

        public bool mediaDetached {
            get {
                return this.mediaDetachedField;
            }
            set {
                this.mediaDetachedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaDetachedSpecified {
            get {
                return this.mediaDetachedFieldSpecified;
            }
            set {
                this.mediaDetachedFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class PhysicalDeviceFeatureEvents {

        private bool buttonInformationField;

        private bool buttonInformationFieldSpecified;

        private bool buttonPressField;

        private bool buttonPressFieldSpecified;

        private bool displayUpdatedField;

        private bool displayUpdatedFieldSpecified;

        private bool hookswitchField;

        private bool hookswitchFieldSpecified;

        private bool lampModeField;

        private bool lampModeFieldSpecified;

        private bool messageWaitingField;

        private bool messageWaitingFieldSpecified;

        private bool microphoneGainField;

        private bool microphoneGainFieldSpecified;

        private bool microphoneMuteField;

        private bool microphoneMuteFieldSpecified;

        private bool ringerStatusField;

        private bool ringerStatusFieldSpecified;

        private bool speakerMuteField;

        private bool speakerMuteFieldSpecified;

        private bool speakerVolumeField;

        private bool speakerVolumeFieldSpecified;

        public bool buttonInformation {
            get {
                return this.buttonInformationField;
            }
            set {
                this.buttonInformationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonInformationSpecified {
            get {
                return this.buttonInformationFieldSpecified;
            }
            set {
                this.buttonInformationFieldSpecified = value;
            }
        }

        public bool buttonPress {
            get {
                return this.buttonPressField;
            }
            set {
                this.buttonPressField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonPressSpecified {
            get {
                return this.buttonPressFieldSpecified;
            }
            set {
                this.buttonPressFieldSpecified = value;
            }
        }

        public bool displayUpdated {
            get {
                return this.displayUpdatedField;
            }
            set {
                this.displayUpdatedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool displayUpdatedSpecified {
            get {
                return this.displayUpdatedFieldSpecified;
            }
            set {
                this.displayUpdatedFieldSpecified = value;
            }
        }

        public bool hookswitch {
            get {
                return this.hookswitchField;
            }
            set {
                this.hookswitchField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hookswitchSpecified {
            get {
                return this.hookswitchFieldSpecified;
            }
            set {
                this.hookswitchFieldSpecified = value;
            }
        }

        public bool lampMode {
            get {
                return this.lampModeField;
            }
            set {
                this.lampModeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lampModeSpecified {
            get {
                return this.lampModeFieldSpecified;
            }
            set {
                this.lampModeFieldSpecified = value;
            }
        }

        public bool messageWaiting {
            get {
                return this.messageWaitingField;
            }
            set {
                this.messageWaitingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageWaitingSpecified {
            get {
                return this.messageWaitingFieldSpecified;
            }
            set {
                this.messageWaitingFieldSpecified = value;
            }
        }

        public bool microphoneGain {
            get {
                return this.microphoneGainField;
            }
            set {
                this.microphoneGainField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool microphoneGainSpecified {
            get {
                return this.microphoneGainFieldSpecified;
            }
            set {
                this.microphoneGainFieldSpecified = value;
            }
        }

        public bool microphoneMute {
            get {
                return this.microphoneMuteField;
            }
            set {
                this.microphoneMuteField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool microphoneMuteSpecified {
            get {
                return this.microphoneMuteFieldSpecified;
            }
            set {
                this.microphoneMuteFieldSpecified = value;
            }
        }

        public bool ringerStatus {
            get {
                return this.ringerStatusField;
            }
            set {
                this.ringerStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ringerStatusSpecified {
            get {
                return this.ringerStatusFieldSpecified;
            }
            set {
                this.ringerStatusFieldSpecified = value;
            }
        }

        public bool speakerMute {
            get {
                return this.speakerMuteField;
            }
            set {
                this.speakerMuteField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speakerMuteSpecified {
            get {
                return this.speakerMuteFieldSpecified;
            }
            set {
                this.speakerMuteFieldSpecified = value;
            }
        }

        public bool speakerVolume {
            get {
                return this.speakerVolumeField;
            }
            set {
                this.speakerVolumeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speakerVolumeSpecified {
            get {
                return this.speakerVolumeFieldSpecified;
            }
            set {
                this.speakerVolumeFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class LogicalDeviceFeatureEvents {

        private bool agentBusyField;

        private bool agentBusyFieldSpecified;

        private bool agentLoggedOnField;

        private bool agentLoggedOnFieldSpecified;

        private bool agentLoggedOffField;

        private bool agentLoggedOffFieldSpecified;

        private bool agentNotReadyField;

        private bool agentNotReadyFieldSpecified;

        private bool agentReadyField;

        private bool agentReadyFieldSpecified;

        private bool agentWorkingAfterCallField;

        private bool agentWorkingAfterCallFieldSpecified;

        private bool autoAnswerField;

        private bool autoAnswerFieldSpecified;

        private bool autoWorkModeField;

        private bool autoWorkModeFieldSpecified;

        private bool callBackField;

        private bool callBackFieldSpecified;

        private bool callBackMessageField;

        private bool callBackMessageFieldSpecified;

        private bool callerIDStatusField;

        private bool callerIDStatusFieldSpecified;

        private bool doNotDisturbField;

        private bool doNotDisturbFieldSpecified;

        private bool forwardingField;

        private bool forwardingFieldSpecified;

        private bool routeingModeField;

        private bool routeingModeFieldSpecified;

        public bool agentBusy {
            get {
                return this.agentBusyField;
            }
            set {
                this.agentBusyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentBusySpecified {
            get {
                return this.agentBusyFieldSpecified;
            }
            set {
                this.agentBusyFieldSpecified = value;
            }
        }

        public bool agentLoggedOn {
            get {
                return this.agentLoggedOnField;
            }
            set {
                this.agentLoggedOnField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentLoggedOnSpecified {
            get {
                return this.agentLoggedOnFieldSpecified;
            }
            set {
                this.agentLoggedOnFieldSpecified = value;
            }
        }

        public bool agentLoggedOff {
            get {
                return this.agentLoggedOffField;
            }
            set {
                this.agentLoggedOffField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentLoggedOffSpecified {
            get {
                return this.agentLoggedOffFieldSpecified;
            }
            set {
                this.agentLoggedOffFieldSpecified = value;
            }
        }

        public bool agentNotReady {
            get {
                return this.agentNotReadyField;
            }
            set {
                this.agentNotReadyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentNotReadySpecified {
            get {
                return this.agentNotReadyFieldSpecified;
            }
            set {
                this.agentNotReadyFieldSpecified = value;
            }
        }

        public bool agentReady {
            get {
                return this.agentReadyField;
            }
            set {
                this.agentReadyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentReadySpecified {
            get {
                return this.agentReadyFieldSpecified;
            }
            set {
                this.agentReadyFieldSpecified = value;
            }
        }

        public bool agentWorkingAfterCall {
            get {
                return this.agentWorkingAfterCallField;
            }
            set {
                this.agentWorkingAfterCallField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentWorkingAfterCallSpecified {
            get {
                return this.agentWorkingAfterCallFieldSpecified;
            }
            set {
                this.agentWorkingAfterCallFieldSpecified = value;
            }
        }

        public bool autoAnswer {
            get {
                return this.autoAnswerField;
            }
            set {
                this.autoAnswerField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoAnswerSpecified {
            get {
                return this.autoAnswerFieldSpecified;
            }
            set {
                this.autoAnswerFieldSpecified = value;
            }
        }

        public bool autoWorkMode {
            get {
                return this.autoWorkModeField;
            }
            set {
                this.autoWorkModeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoWorkModeSpecified {
            get {
                return this.autoWorkModeFieldSpecified;
            }
            set {
                this.autoWorkModeFieldSpecified = value;
            }
        }

        public bool callBack {
            get {
                return this.callBackField;
            }
            set {
                this.callBackField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callBackSpecified {
            get {
                return this.callBackFieldSpecified;
            }
            set {
                this.callBackFieldSpecified = value;
            }
        }

        public bool callBackMessage {
            get {
                return this.callBackMessageField;
            }
            set {
                this.callBackMessageField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callBackMessageSpecified {
            get {
                return this.callBackMessageFieldSpecified;
            }
            set {
                this.callBackMessageFieldSpecified = value;
            }
        }

        public bool callerIDStatus {
            get {
                return this.callerIDStatusField;
            }
            set {
                this.callerIDStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callerIDStatusSpecified {
            get {
                return this.callerIDStatusFieldSpecified;
            }
            set {
                this.callerIDStatusFieldSpecified = value;
            }
        }

        public bool doNotDisturb {
            get {
                return this.doNotDisturbField;
            }
            set {
                this.doNotDisturbField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doNotDisturbSpecified {
            get {
                return this.doNotDisturbFieldSpecified;
            }
            set {
                this.doNotDisturbFieldSpecified = value;
            }
        }

        public bool forwarding {
            get {
                return this.forwardingField;
            }
            set {
                this.forwardingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardingSpecified {
            get {
                return this.forwardingFieldSpecified;
            }
            set {
                this.forwardingFieldSpecified = value;
            }
        }

        public bool routeingMode {
            get {
                return this.routeingModeField;
            }
            set {
                this.routeingModeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routeingModeSpecified {
            get {
                return this.routeingModeFieldSpecified;
            }
            set {
                this.routeingModeFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class DeviceMaintenanceEvents {

        private bool backInServiceField;

        private bool backInServiceFieldSpecified;

        private bool deviceCapabilityChangedField;

        private bool deviceCapabilityChangedFieldSpecified;

        private bool outOfServiceField;

        private bool outOfServiceFieldSpecified;

        private bool partiallyInServiceField;

        private bool partiallyInServiceFieldSpecified;

        public bool backInService {
            get {
                return this.backInServiceField;
            }
            set {
                this.backInServiceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool backInServiceSpecified {
            get {
                return this.backInServiceFieldSpecified;
            }
            set {
                this.backInServiceFieldSpecified = value;
            }
        }

        public bool deviceCapabilityChanged {
            get {
                return this.deviceCapabilityChangedField;
            }
            set {
                this.deviceCapabilityChangedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceCapabilityChangedSpecified {
            get {
                return this.deviceCapabilityChangedFieldSpecified;
            }
            set {
                this.deviceCapabilityChangedFieldSpecified = value;
            }
        }

        public bool outOfService {
            get {
                return this.outOfServiceField;
            }
            set {
                this.outOfServiceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outOfServiceSpecified {
            get {
                return this.outOfServiceFieldSpecified;
            }
            set {
                this.outOfServiceFieldSpecified = value;
            }
        }

        public bool partiallyInService {
            get {
                return this.partiallyInServiceField;
            }
            set {
                this.partiallyInServiceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partiallyInServiceSpecified {
            get {
                return this.partiallyInServiceFieldSpecified;
            }
            set {
                this.partiallyInServiceFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
