using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    public class SetMessageWaitingIndicatorCaps
    {
        private bool deviceForMsgField;
        private bool deviceForMsgFieldSpecified;
        private bool privateDataField;
        private bool privateDataFieldSpecified;
        private bool privateDataInAckField;
        private bool privateDataInAckFieldSpecified;
        private bool ackModelMultiStepField;
        private bool ackModelMultiStepFieldSpecified;

        public bool deviceForMsg
        {
            get { return deviceForMsgField; }
            set { deviceForMsgField = value; }
        }

        [XmlIgnore]
        public bool deviceForMsgSpecified
        {
            get { return deviceForMsgFieldSpecified; }
            set { deviceForMsgFieldSpecified = value; }
        }

        public bool privateData
        {
            get { return privateDataField; }
            set { privateDataField = value; }
        }

        [XmlIgnore]
        public bool privateDataSpecified
        {
            get { return privateDataFieldSpecified; }
            set { privateDataFieldSpecified = value; }
        }

        public bool privateDataInAck
        {
            get { return privateDataInAckField; }
            set { privateDataInAckField = value; }
        }

        [XmlIgnore]
        public bool privateDataInAckSpecified
        {
            get { return privateDataInAckFieldSpecified; }
            set { privateDataInAckFieldSpecified = value; }
        }

        public bool ackModelMultiStep
        {
            get { return ackModelMultiStepField; }
            set { ackModelMultiStepField = value; }
        }

        [XmlIgnore]
        public bool ackModelMultiStepSpecified
        {
            get { return ackModelMultiStepFieldSpecified; }
            set { ackModelMultiStepFieldSpecified = value; }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class SetMicrophoneGainCaps
    {
        private bool microphoneGainAbsField;
        private bool microphoneGainAbsFieldSpecified;
        private bool microphoneGainIncField;
        private bool microphoneGainIncFieldSpecified;
        private bool privateDataField;
        private bool privateDataFieldSpecified;
        private bool privateDataInAckField;
        private bool privateDataInAckFieldSpecified;
        private bool ackModelMultiStepField;
        private bool ackModelMultiStepFieldSpecified;

        public bool microphoneGainAbs
        {
            get { return microphoneGainAbsField; }
            set { microphoneGainAbsField = value; }
        }

        [XmlIgnore]
        public bool microphoneGainAbsSpecified
        {
            get { return microphoneGainAbsFieldSpecified; }
            set { microphoneGainAbsFieldSpecified = value; }
        }

        public bool microphoneGainInc
        {
            get { return microphoneGainIncField; }
            set { microphoneGainIncField = value; }
        }

        [XmlIgnore]
        public bool microphoneGainIncSpecified
        {
            get { return microphoneGainIncFieldSpecified; }
            set { microphoneGainIncFieldSpecified = value; }
        }

        public bool privateData
        {
            get { return privateDataField; }
            set { privateDataField = value; }
        }

        [XmlIgnore]
        public bool privateDataSpecified
        {
            get { return privateDataFieldSpecified; }
            set { privateDataFieldSpecified = value; }
        }

        public bool privateDataInAck
        {
            get { return privateDataInAckField; }
            set { privateDataInAckField = value; }
        }

        [XmlIgnore]
        public bool privateDataInAckSpecified
        {
            get { return privateDataInAckFieldSpecified; }
            set { privateDataInAckFieldSpecified = value; }
        }

        public bool ackModelMultiStep
        {
            get { return ackModelMultiStepField; }
            set { ackModelMultiStepField = value; }
        }

        [XmlIgnore]
        public bool ackModelMultiStepSpecified
        {
            get { return ackModelMultiStepFieldSpecified; }
            set { ackModelMultiStepFieldSpecified = value; }
        }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [DebuggerStepThrough]
    public class SetMicrophoneMuteCaps
    {
        private bool privateDataField;
        private bool privateDataFieldSpecified;
        private bool privateDataInAckField;
        private bool privateDataInAckFieldSpecified;
        private bool ackModelMultiStepField;
        private bool ackModelMultiStepFieldSpecified;

        public bool privateData
        {
            get { return privateDataField; }
            set { privateDataField = value; }
        }

        [XmlIgnore]
        public bool privateDataSpecified
        {
            get { return privateDataFieldSpecified; }
            set { privateDataFieldSpecified = value; }
        }

        public bool privateDataInAck
        {
            get { return privateDataInAckField; }
            set { privateDataInAckField = value; }
        }

        [XmlIgnore]
        public bool privateDataInAckSpecified
        {
            get { return privateDataInAckFieldSpecified; }
            set { privateDataInAckFieldSpecified = value; }
        }

        public bool ackModelMultiStep
        {
            get { return ackModelMultiStepField; }
            set { ackModelMultiStepField = value; }
        }

        [XmlIgnore]
        public bool ackModelMultiStepSpecified
        {
            get { return ackModelMultiStepFieldSpecified; }
            set { ackModelMultiStepFieldSpecified = value; }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class SetRingerStatusCaps
    {
        private bool ringerModeRingingField;
        private bool ringerModeRingingFieldSpecified;
        private bool ringerModeNotRingingField;
        private bool ringerModeNotRingingFieldSpecified;
        private bool ringVolumeAbsField;
        private bool ringVolumeAbsFieldSpecified;
        private bool ringVolumeIncField;
        private bool ringVolumeIncFieldSpecified;
        private bool privateDataField;
        private bool privateDataFieldSpecified;
        private bool privateDataInAckField;
        private bool privateDataInAckFieldSpecified;
        private bool ackModelMultiStepField;
        private bool ackModelMultiStepFieldSpecified;

        public bool ringerModeRinging
        {
            get { return ringerModeRingingField; }
            set { ringerModeRingingField = value; }
        }

        [XmlIgnore]
        public bool ringerModeRingingSpecified
        {
            get { return ringerModeRingingFieldSpecified; }
            set { ringerModeRingingFieldSpecified = value; }
        }

        public bool ringerModeNotRinging
        {
            get { return ringerModeNotRingingField; }
            set { ringerModeNotRingingField = value; }
        }

        [XmlIgnore]
        public bool ringerModeNotRingingSpecified
        {
            get { return ringerModeNotRingingFieldSpecified; }
            set { ringerModeNotRingingFieldSpecified = value; }
        }

        public bool ringVolumeAbs
        {
            get { return ringVolumeAbsField; }
            set { ringVolumeAbsField = value; }
        }

        [XmlIgnore]
        public bool ringVolumeAbsSpecified
        {
            get { return ringVolumeAbsFieldSpecified; }
            set { ringVolumeAbsFieldSpecified = value; }
        }

        public bool ringVolumeInc
        {
            get { return ringVolumeIncField; }
            set { ringVolumeIncField = value; }
        }

        [XmlIgnore]
        public bool ringVolumeIncSpecified
        {
            get { return ringVolumeIncFieldSpecified; }
            set { ringVolumeIncFieldSpecified = value; }
        }

        public bool privateData
        {
            get { return privateDataField; }
            set { privateDataField = value; }
        }

        [XmlIgnore]
        public bool privateDataSpecified
        {
            get { return privateDataFieldSpecified; }
            set { privateDataFieldSpecified = value; }
        }

        public bool privateDataInAck
        {
            get { return privateDataInAckField; }
            set { privateDataInAckField = value; }
        }

        [XmlIgnore]
        public bool privateDataInAckSpecified
        {
            get { return privateDataInAckFieldSpecified; }
            set { privateDataInAckFieldSpecified = value; }
        }

        public bool ackModelMultiStep
        {
            get { return ackModelMultiStepField; }
            set { ackModelMultiStepField = value; }
        }

        [XmlIgnore]
        public bool ackModelMultiStepSpecified
        {
            get { return ackModelMultiStepFieldSpecified; }
            set { ackModelMultiStepFieldSpecified = value; }
        }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class SetSpeakerMuteCaps
    {
        private bool privateDataField;
        private bool privateDataFieldSpecified;
        private bool privateDataInAckField;
        private bool privateDataInAckFieldSpecified;
        private bool ackModelMultiStepField;
        private bool ackModelMultiStepFieldSpecified;

        public bool privateData
        {
            get { return privateDataField; }
            set { privateDataField = value; }
        }

        [XmlIgnore]
        public bool privateDataSpecified
        {
            get { return privateDataFieldSpecified; }
            set { privateDataFieldSpecified = value; }
        }

        public bool privateDataInAck
        {
            get { return privateDataInAckField; }
            set { privateDataInAckField = value; }
        }

        [XmlIgnore]
        public bool privateDataInAckSpecified
        {
            get { return privateDataInAckFieldSpecified; }
            set { privateDataInAckFieldSpecified = value; }
        }

        public bool ackModelMultiStep
        {
            get { return ackModelMultiStepField; }
            set { ackModelMultiStepField = value; }
        }

        [XmlIgnore]
        public bool ackModelMultiStepSpecified
        {
            get { return ackModelMultiStepFieldSpecified; }
            set { ackModelMultiStepFieldSpecified = value; }
        }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class SetSpeakerVolumeCaps
    {
        private bool speakerVolumeAbsField;
        private bool speakerVolumeAbsFieldSpecified;
        private bool speakerVolumeIncField;
        private bool speakerVolumeIncFieldSpecified;
        private bool privateDataField;
        private bool privateDataFieldSpecified;
        private bool privateDataInAckField;
        private bool privateDataInAckFieldSpecified;
        private bool ackModelMultiStepField;
        private bool ackModelMultiStepFieldSpecified;
        private bool resettedAfterCallField;
        private bool resettedAfterCallFieldSpecified;
        private bool notSettableWhileActiveField;
        private bool notSettableWhileActiveFieldSpecified;

        public bool speakerVolumeAbs
        {
            get { return speakerVolumeAbsField; }
            set { speakerVolumeAbsField = value; }
        }

        [XmlIgnore]
        public bool speakerVolumeAbsSpecified
        {
            get { return speakerVolumeAbsFieldSpecified; }
            set { speakerVolumeAbsFieldSpecified = value; }
        }

        public bool speakerVolumeInc
        {
            get { return speakerVolumeIncField; }
            set { speakerVolumeIncField = value; }
        }

        [XmlIgnore]
        public bool speakerVolumeIncSpecified
        {
            get { return speakerVolumeIncFieldSpecified; }
            set { speakerVolumeIncFieldSpecified = value; }
        }

        public bool privateData
        {
            get { return privateDataField; }
            set { privateDataField = value; }
        }

        [XmlIgnore]
        public bool privateDataSpecified
        {
            get { return privateDataFieldSpecified; }
            set { privateDataFieldSpecified = value; }
        }

        public bool privateDataInAck
        {
            get { return privateDataInAckField; }
            set { privateDataInAckField = value; }
        }

        [XmlIgnore]
        public bool privateDataInAckSpecified
        {
            get { return privateDataInAckFieldSpecified; }
            set { privateDataInAckFieldSpecified = value; }
        }

        public bool ackModelMultiStep
        {
            get { return ackModelMultiStepField; }
            set { ackModelMultiStepField = value; }
        }

        [XmlIgnore]
        public bool ackModelMultiStepSpecified
        {
            get { return ackModelMultiStepFieldSpecified; }
            set { ackModelMultiStepFieldSpecified = value; }
        }

        public bool resettedAfterCall
        {
            get { return resettedAfterCallField; }
            set { resettedAfterCallField = value; }
        }

        [XmlIgnore]
        public bool resettedAfterCallSpecified
        {
            get { return resettedAfterCallFieldSpecified; }
            set { resettedAfterCallFieldSpecified = value; }
        }

        public bool notSettableWhileActive
        {
            get { return notSettableWhileActiveField; }
            set { notSettableWhileActiveField = value; }
        }

        [XmlIgnore]
        public bool notSettableWhileActiveSpecified
        {
            get { return notSettableWhileActiveFieldSpecified; }
            set { notSettableWhileActiveFieldSpecified = value; }
        }
    }

    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [DebuggerStepThrough]
    public class PhysDevEvtsList
    {
        private ButtonInformationCaps buttonInformationField;
        private ButtonPressEventCaps buttonPressField;
        private DisplayUpdatedCaps displayUpdatedField;
        private HookswitchCaps hookswitchField;
        private LampModeCaps lampModeField;
        private MessageWaitingCaps messageWaitingField;
        private MicrophoneGainCaps microphoneGainField;
        private MicrophoneMuteCaps microphoneMuteField;
        private RingerStatusCaps ringerStatusField;
        private SpeakerMuteCaps speakerMuteField;
        private SpeakerVolumeCaps speakerVolumeField;

        public ButtonInformationCaps buttonInformation
        {
            get { return buttonInformationField; }
            set { buttonInformationField = value; }
        }

        public ButtonPressEventCaps buttonPress
        {
            get { return buttonPressField; }
            set { buttonPressField = value; }
        }

        public DisplayUpdatedCaps displayUpdated
        {
            get { return displayUpdatedField; }
            set { displayUpdatedField = value; }
        }

        public HookswitchCaps hookswitch
        {
            get { return hookswitchField; }
            set { hookswitchField = value; }
        }

        public LampModeCaps lampMode
        {
            get { return lampModeField; }
            set { lampModeField = value; }
        }

        public MessageWaitingCaps messageWaiting
        {
            get { return messageWaitingField; }
            set { messageWaitingField = value; }
        }

        public MicrophoneGainCaps microphoneGain
        {
            get { return microphoneGainField; }
            set { microphoneGainField = value; }
        }

        public MicrophoneMuteCaps microphoneMute
        {
            get { return microphoneMuteField; }
            set { microphoneMuteField = value; }
        }

        public RingerStatusCaps ringerStatus
        {
            get { return ringerStatusField; }
            set { ringerStatusField = value; }
        }

        public SpeakerMuteCaps speakerMute
        {
            get { return speakerMuteField; }
            set { speakerMuteField = value; }
        }

        public SpeakerVolumeCaps speakerVolume
        {
            get { return speakerVolumeField; }
            set { speakerVolumeField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [DebuggerStepThrough]
    public class ButtonInformationCaps
    {
        private bool buttonLabelField;
        private bool buttonLabelFieldSpecified;
        private bool buttonAssociatedNumberField;
        private bool buttonAssociatedNumberFieldSpecified;
        private bool buttonPressIndicatorField;
        private bool buttonPressIndicatorFieldSpecified;
        private bool privateDataField;
        private bool privateDataFieldSpecified;

        public bool buttonLabel
        {
            get { return buttonLabelField; }
            set { buttonLabelField = value; }
        }

        [XmlIgnore]
        public bool buttonLabelSpecified
        {
            get { return buttonLabelFieldSpecified; }
            set { buttonLabelFieldSpecified = value; }
        }

        public bool buttonAssociatedNumber
        {
            get { return buttonAssociatedNumberField; }
            set { buttonAssociatedNumberField = value; }
        }

        [XmlIgnore]
        public bool buttonAssociatedNumberSpecified
        {
            get { return buttonAssociatedNumberFieldSpecified; }
            set { buttonAssociatedNumberFieldSpecified = value; }
        }

        public bool buttonPressIndicator
        {
            get { return buttonPressIndicatorField; }
            set { buttonPressIndicatorField = value; }
        }

        [XmlIgnore]
        public bool buttonPressIndicatorSpecified
        {
            get { return buttonPressIndicatorFieldSpecified; }
            set { buttonPressIndicatorFieldSpecified = value; }
        }

        public bool privateData
        {
            get { return privateDataField; }
            set { privateDataField = value; }
        }

        [XmlIgnore]
        public bool privateDataSpecified
        {
            get { return privateDataFieldSpecified; }
            set { privateDataFieldSpecified = value; }
        }
    }

    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [DebuggerStepThrough]
    public class ButtonPressEventCaps
    {
        private bool buttonLabelField;
        private bool buttonLabelFieldSpecified;
        private bool buttonAssociatedNumberField;
        private bool buttonAssociatedNumberFieldSpecified;
        private bool privateDataField;
        private bool privateDataFieldSpecified;

        public bool buttonLabel
        {
            get { return buttonLabelField; }
            set { buttonLabelField = value; }
        }

        [XmlIgnore]
        public bool buttonLabelSpecified
        {
            get { return buttonLabelFieldSpecified; }
            set { buttonLabelFieldSpecified = value; }
        }

        public bool buttonAssociatedNumber
        {
            get { return buttonAssociatedNumberField; }
            set { buttonAssociatedNumberField = value; }
        }

        [XmlIgnore]
        public bool buttonAssociatedNumberSpecified
        {
            get { return buttonAssociatedNumberFieldSpecified; }
            set { buttonAssociatedNumberFieldSpecified = value; }
        }

        public bool privateData
        {
            get { return privateDataField; }
            set { privateDataField = value; }
        }

        [XmlIgnore]
        public bool privateDataSpecified
        {
            get { return privateDataFieldSpecified; }
            set { privateDataFieldSpecified = value; }
        }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [DesignerCategory("code")]
    public class DisplayUpdatedCaps
    {
        private bool characterSetASCIIField;
        private bool characterSetASCIIFieldSpecified;
        private bool characterSetUnicodeField;
        private bool characterSetUnicodeFieldSpecified;
        private bool characterSetProprietaryField;
        private bool characterSetProprietaryFieldSpecified;
        private bool privateDataField;
        private bool privateDataFieldSpecified;

        public bool characterSetASCII
        {
            get { return characterSetASCIIField; }
            set { characterSetASCIIField = value; }
        }

        [XmlIgnore]
        public bool characterSetASCIISpecified
        {
            get { return characterSetASCIIFieldSpecified; }
            set { characterSetASCIIFieldSpecified = value; }
        }

        public bool characterSetUnicode
        {
            get { return characterSetUnicodeField; }
            set { characterSetUnicodeField = value; }
        }

        [XmlIgnore]
        public bool characterSetUnicodeSpecified
        {
            get { return characterSetUnicodeFieldSpecified; }
            set { characterSetUnicodeFieldSpecified = value; }
        }

        public bool characterSetProprietary
        {
            get { return characterSetProprietaryField; }
            set { characterSetProprietaryField = value; }
        }

        [XmlIgnore]
        public bool characterSetProprietarySpecified
        {
            get { return characterSetProprietaryFieldSpecified; }
            set { characterSetProprietaryFieldSpecified = value; }
        }

        public bool privateData
        {
            get { return privateDataField; }
            set { privateDataField = value; }
        }

        [XmlIgnore]
        public bool privateDataSpecified
        {
            get { return privateDataFieldSpecified; }
            set { privateDataFieldSpecified = value; }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    public class HookswitchCaps
    {
        private bool privateDataField;
        private bool privateDataFieldSpecified;

        public bool privateData
        {
            get { return privateDataField; }
            set { privateDataField = value; }
        }

        [XmlIgnore]
        public bool privateDataSpecified
        {
            get { return privateDataFieldSpecified; }
            set { privateDataFieldSpecified = value; }
        }
    }
}
