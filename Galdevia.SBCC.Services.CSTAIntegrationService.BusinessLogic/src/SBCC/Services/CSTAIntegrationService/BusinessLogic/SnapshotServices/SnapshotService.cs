#define TELESERVER
using System;
using System.Xml.Serialization;
using System.Xml;
using System.ComponentModel;

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
    #region Snapshot Related Classes
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DeviceIDFormat
    {

        private bool dialableDigitsAsterixField;

        private bool dialableDigitsAsterixFieldSpecified;

        private bool dialableDigitsHashField;

        private bool dialableDigitsHashFieldSpecified;

        private bool dialableDigitsABCDField;

        private bool dialableDigitsABCDFieldSpecified;

        private bool dialableDigitsExclamationField;

        private bool dialableDigitsExclamationFieldSpecified;

        private bool dialableDigitsPField;

        private bool dialableDigitsPFieldSpecified;

        private bool dialableDigitsTField;

        private bool dialableDigitsTFieldSpecified;

        private bool dialableDigitsCommaField;

        private bool dialableDigitsCommaFieldSpecified;

        private bool dialableDigitsWField;

        private bool dialableDigitsWFieldSpecified;

        private bool dialableDigitsAtField;

        private bool dialableDigitsAtFieldSpecified;

        private bool dialableDigitsDollarField;

        private bool dialableDigitsDollarFieldSpecified;

        private bool dialableDigitsSemicolonField;

        private bool dialableDigitsSemicolonFieldSpecified;

        private bool sFReprExclamationField;

        private bool sFReprExclamationFieldSpecified;

        private bool sFReprEtField;

        private bool sFReprEtFieldSpecified;

        private bool sFReprSlashField;

        private bool sFReprSlashFieldSpecified;

        private bool sFReprPercentField;

        private bool sFReprPercentFieldSpecified;

        private bool sFReprNMField;

        private bool sFReprNMFieldSpecified;

        private bool sFReprGenericField;

        private bool sFReprGenericFieldSpecified;

        private bool sFReprImplicitTONField;

        private bool sFReprImplicitTONFieldSpecified;

        private bool sFReprPubTONUnkownField;

        private bool sFReprPubTONUnkownFieldSpecified;

        private bool sFReprPubTONInternalField;

        private bool sFReprPubTONInternalFieldSpecified;

        private bool sFReprPubTONNationalField;

        private bool sFReprPubTONNationalFieldSpecified;

        private bool sFReprPubTONSubscriberField;

        private bool sFReprPubTONSubscriberFieldSpecified;

        private bool sFReprPubTONAbbreviatedField;

        private bool sFReprPubTONAbbreviatedFieldSpecified;

        private bool sFReprPriTONUnknownField;

        private bool sFReprPriTONUnknownFieldSpecified;

        private bool sFReprPriTONLevel3Field;

        private bool sFReprPriTONLevel3FieldSpecified;

        private bool sFReprPriTONLevel2Field;

        private bool sFReprPriTONLevel2FieldSpecified;

        private bool sFReprPriTONLevel1Field;

        private bool sFReprPriTONLevel1FieldSpecified;

        private bool sFReprPriTONLocalField;

        private bool sFReprPriTONLocalFieldSpecified;

        private bool sFReprPriTONAbbreviatedField;

        private bool sFReprPriTONAbbreviatedFieldSpecified;

        private bool sFReprOtherField;

        private bool sFReprOtherFieldSpecified;

        private bool deviceNumberField;

        private bool deviceNumberFieldSpecified;

        public bool dialableDigitsAsterix
        {
            get
            {
                return this.dialableDigitsAsterixField;
            }
            set
            {
                this.dialableDigitsAsterixField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsAsterixSpecified
        {
            get
            {
                return this.dialableDigitsAsterixFieldSpecified;
            }
            set
            {
                this.dialableDigitsAsterixFieldSpecified = value;
            }
        }

        public bool dialableDigitsHash
        {
            get
            {
                return this.dialableDigitsHashField;
            }
            set
            {
                this.dialableDigitsHashField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsHashSpecified
        {
            get
            {
                return this.dialableDigitsHashFieldSpecified;
            }
            set
            {
                this.dialableDigitsHashFieldSpecified = value;
            }
        }

        public bool dialableDigitsABCD
        {
            get
            {
                return this.dialableDigitsABCDField;
            }
            set
            {
                this.dialableDigitsABCDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsABCDSpecified
        {
            get
            {
                return this.dialableDigitsABCDFieldSpecified;
            }
            set
            {
                this.dialableDigitsABCDFieldSpecified = value;
            }
        }

        public bool dialableDigitsExclamation
        {
            get
            {
                return this.dialableDigitsExclamationField;
            }
            set
            {
                this.dialableDigitsExclamationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsExclamationSpecified
        {
            get
            {
                return this.dialableDigitsExclamationFieldSpecified;
            }
            set
            {
                this.dialableDigitsExclamationFieldSpecified = value;
            }
        }

        public bool dialableDigitsP
        {
            get
            {
                return this.dialableDigitsPField;
            }
            set
            {
                this.dialableDigitsPField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsPSpecified
        {
            get
            {
                return this.dialableDigitsPFieldSpecified;
            }
            set
            {
                this.dialableDigitsPFieldSpecified = value;
            }
        }

        public bool dialableDigitsT
        {
            get
            {
                return this.dialableDigitsTField;
            }
            set
            {
                this.dialableDigitsTField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsTSpecified
        {
            get
            {
                return this.dialableDigitsTFieldSpecified;
            }
            set
            {
                this.dialableDigitsTFieldSpecified = value;
            }
        }

        public bool dialableDigitsComma
        {
            get
            {
                return this.dialableDigitsCommaField;
            }
            set
            {
                this.dialableDigitsCommaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsCommaSpecified
        {
            get
            {
                return this.dialableDigitsCommaFieldSpecified;
            }
            set
            {
                this.dialableDigitsCommaFieldSpecified = value;
            }
        }

        public bool dialableDigitsW
        {
            get
            {
                return this.dialableDigitsWField;
            }
            set
            {
                this.dialableDigitsWField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsWSpecified
        {
            get
            {
                return this.dialableDigitsWFieldSpecified;
            }
            set
            {
                this.dialableDigitsWFieldSpecified = value;
            }
        }

        public bool dialableDigitsAt
        {
            get
            {
                return this.dialableDigitsAtField;
            }
            set
            {
                this.dialableDigitsAtField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsAtSpecified
        {
            get
            {
                return this.dialableDigitsAtFieldSpecified;
            }
            set
            {
                this.dialableDigitsAtFieldSpecified = value;
            }
        }

        public bool dialableDigitsDollar
        {
            get
            {
                return this.dialableDigitsDollarField;
            }
            set
            {
                this.dialableDigitsDollarField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsDollarSpecified
        {
            get
            {
                return this.dialableDigitsDollarFieldSpecified;
            }
            set
            {
                this.dialableDigitsDollarFieldSpecified = value;
            }
        }

        public bool dialableDigitsSemicolon
        {
            get
            {
                return this.dialableDigitsSemicolonField;
            }
            set
            {
                this.dialableDigitsSemicolonField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableDigitsSemicolonSpecified
        {
            get
            {
                return this.dialableDigitsSemicolonFieldSpecified;
            }
            set
            {
                this.dialableDigitsSemicolonFieldSpecified = value;
            }
        }

        public bool sFReprExclamation
        {
            get
            {
                return this.sFReprExclamationField;
            }
            set
            {
                this.sFReprExclamationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprExclamationSpecified
        {
            get
            {
                return this.sFReprExclamationFieldSpecified;
            }
            set
            {
                this.sFReprExclamationFieldSpecified = value;
            }
        }

        public bool sFReprEt
        {
            get
            {
                return this.sFReprEtField;
            }
            set
            {
                this.sFReprEtField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprEtSpecified
        {
            get
            {
                return this.sFReprEtFieldSpecified;
            }
            set
            {
                this.sFReprEtFieldSpecified = value;
            }
        }

        public bool sFReprSlash
        {
            get
            {
                return this.sFReprSlashField;
            }
            set
            {
                this.sFReprSlashField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprSlashSpecified
        {
            get
            {
                return this.sFReprSlashFieldSpecified;
            }
            set
            {
                this.sFReprSlashFieldSpecified = value;
            }
        }

        public bool sFReprPercent
        {
            get
            {
                return this.sFReprPercentField;
            }
            set
            {
                this.sFReprPercentField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPercentSpecified
        {
            get
            {
                return this.sFReprPercentFieldSpecified;
            }
            set
            {
                this.sFReprPercentFieldSpecified = value;
            }
        }

        public bool sFReprNM
        {
            get
            {
                return this.sFReprNMField;
            }
            set
            {
                this.sFReprNMField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprNMSpecified
        {
            get
            {
                return this.sFReprNMFieldSpecified;
            }
            set
            {
                this.sFReprNMFieldSpecified = value;
            }
        }

        public bool sFReprGeneric
        {
            get
            {
                return this.sFReprGenericField;
            }
            set
            {
                this.sFReprGenericField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprGenericSpecified
        {
            get
            {
                return this.sFReprGenericFieldSpecified;
            }
            set
            {
                this.sFReprGenericFieldSpecified = value;
            }
        }

        public bool sFReprImplicitTON
        {
            get
            {
                return this.sFReprImplicitTONField;
            }
            set
            {
                this.sFReprImplicitTONField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprImplicitTONSpecified
        {
            get
            {
                return this.sFReprImplicitTONFieldSpecified;
            }
            set
            {
                this.sFReprImplicitTONFieldSpecified = value;
            }
        }

        public bool sFReprPubTONUnkown
        {
            get
            {
                return this.sFReprPubTONUnkownField;
            }
            set
            {
                this.sFReprPubTONUnkownField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPubTONUnkownSpecified
        {
            get
            {
                return this.sFReprPubTONUnkownFieldSpecified;
            }
            set
            {
                this.sFReprPubTONUnkownFieldSpecified = value;
            }
        }

        public bool sFReprPubTONInternal
        {
            get
            {
                return this.sFReprPubTONInternalField;
            }
            set
            {
                this.sFReprPubTONInternalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPubTONInternalSpecified
        {
            get
            {
                return this.sFReprPubTONInternalFieldSpecified;
            }
            set
            {
                this.sFReprPubTONInternalFieldSpecified = value;
            }
        }

        public bool sFReprPubTONNational
        {
            get
            {
                return this.sFReprPubTONNationalField;
            }
            set
            {
                this.sFReprPubTONNationalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPubTONNationalSpecified
        {
            get
            {
                return this.sFReprPubTONNationalFieldSpecified;
            }
            set
            {
                this.sFReprPubTONNationalFieldSpecified = value;
            }
        }

        public bool sFReprPubTONSubscriber
        {
            get
            {
                return this.sFReprPubTONSubscriberField;
            }
            set
            {
                this.sFReprPubTONSubscriberField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPubTONSubscriberSpecified
        {
            get
            {
                return this.sFReprPubTONSubscriberFieldSpecified;
            }
            set
            {
                this.sFReprPubTONSubscriberFieldSpecified = value;
            }
        }

        public bool sFReprPubTONAbbreviated
        {
            get
            {
                return this.sFReprPubTONAbbreviatedField;
            }
            set
            {
                this.sFReprPubTONAbbreviatedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPubTONAbbreviatedSpecified
        {
            get
            {
                return this.sFReprPubTONAbbreviatedFieldSpecified;
            }
            set
            {
                this.sFReprPubTONAbbreviatedFieldSpecified = value;
            }
        }

        public bool sFReprPriTONUnknown
        {
            get
            {
                return this.sFReprPriTONUnknownField;
            }
            set
            {
                this.sFReprPriTONUnknownField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPriTONUnknownSpecified
        {
            get
            {
                return this.sFReprPriTONUnknownFieldSpecified;
            }
            set
            {
                this.sFReprPriTONUnknownFieldSpecified = value;
            }
        }

        public bool sFReprPriTONLevel3
        {
            get
            {
                return this.sFReprPriTONLevel3Field;
            }
            set
            {
                this.sFReprPriTONLevel3Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPriTONLevel3Specified
        {
            get
            {
                return this.sFReprPriTONLevel3FieldSpecified;
            }
            set
            {
                this.sFReprPriTONLevel3FieldSpecified = value;
            }
        }

        public bool sFReprPriTONLevel2
        {
            get
            {
                return this.sFReprPriTONLevel2Field;
            }
            set
            {
                this.sFReprPriTONLevel2Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPriTONLevel2Specified
        {
            get
            {
                return this.sFReprPriTONLevel2FieldSpecified;
            }
            set
            {
                this.sFReprPriTONLevel2FieldSpecified = value;
            }
        }

        public bool sFReprPriTONLevel1
        {
            get
            {
                return this.sFReprPriTONLevel1Field;
            }
            set
            {
                this.sFReprPriTONLevel1Field = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPriTONLevel1Specified
        {
            get
            {
                return this.sFReprPriTONLevel1FieldSpecified;
            }
            set
            {
                this.sFReprPriTONLevel1FieldSpecified = value;
            }
        }

        public bool sFReprPriTONLocal
        {
            get
            {
                return this.sFReprPriTONLocalField;
            }
            set
            {
                this.sFReprPriTONLocalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPriTONLocalSpecified
        {
            get
            {
                return this.sFReprPriTONLocalFieldSpecified;
            }
            set
            {
                this.sFReprPriTONLocalFieldSpecified = value;
            }
        }

        public bool sFReprPriTONAbbreviated
        {
            get
            {
                return this.sFReprPriTONAbbreviatedField;
            }
            set
            {
                this.sFReprPriTONAbbreviatedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprPriTONAbbreviatedSpecified
        {
            get
            {
                return this.sFReprPriTONAbbreviatedFieldSpecified;
            }
            set
            {
                this.sFReprPriTONAbbreviatedFieldSpecified = value;
            }
        }

        public bool sFReprOther
        {
            get
            {
                return this.sFReprOtherField;
            }
            set
            {
                this.sFReprOtherField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sFReprOtherSpecified
        {
            get
            {
                return this.sFReprOtherFieldSpecified;
            }
            set
            {
                this.sFReprOtherFieldSpecified = value;
            }
        }

        public bool deviceNumber
        {
            get
            {
                return this.deviceNumberField;
            }
            set
            {
                this.deviceNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceNumberSpecified
        {
            get
            {
                return this.deviceNumberFieldSpecified;
            }
            set
            {
                this.deviceNumberFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class ConnectionModeBMap
    {

        private bool consultationConferenceField;

        private bool consultationConferenceFieldSpecified;

        private bool consultationConferenceHoldField;

        private bool consultationConferenceHoldFieldSpecified;

        private bool directedPickupField;

        private bool directedPickupFieldSpecified;

        private bool joinField;

        private bool joinFieldSpecified;

        private bool singleStepConferenceField;

        private bool singleStepConferenceFieldSpecified;

        private bool singleStepConferenceHoldField;

        private bool singleStepConferenceHoldFieldSpecified;

        private bool singleStepTransferField;

        private bool singleStepTransferFieldSpecified;

        private bool transferField;

        private bool transferFieldSpecified;

        private bool directField;

        private bool directFieldSpecified;

        public bool consultationConference
        {
            get
            {
                return this.consultationConferenceField;
            }
            set
            {
                this.consultationConferenceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consultationConferenceSpecified
        {
            get
            {
                return this.consultationConferenceFieldSpecified;
            }
            set
            {
                this.consultationConferenceFieldSpecified = value;
            }
        }

        public bool consultationConferenceHold
        {
            get
            {
                return this.consultationConferenceHoldField;
            }
            set
            {
                this.consultationConferenceHoldField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consultationConferenceHoldSpecified
        {
            get
            {
                return this.consultationConferenceHoldFieldSpecified;
            }
            set
            {
                this.consultationConferenceHoldFieldSpecified = value;
            }
        }

        public bool directedPickup
        {
            get
            {
                return this.directedPickupField;
            }
            set
            {
                this.directedPickupField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directedPickupSpecified
        {
            get
            {
                return this.directedPickupFieldSpecified;
            }
            set
            {
                this.directedPickupFieldSpecified = value;
            }
        }

        public bool join
        {
            get
            {
                return this.joinField;
            }
            set
            {
                this.joinField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool joinSpecified
        {
            get
            {
                return this.joinFieldSpecified;
            }
            set
            {
                this.joinFieldSpecified = value;
            }
        }

        public bool singleStepConference
        {
            get
            {
                return this.singleStepConferenceField;
            }
            set
            {
                this.singleStepConferenceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool singleStepConferenceSpecified
        {
            get
            {
                return this.singleStepConferenceFieldSpecified;
            }
            set
            {
                this.singleStepConferenceFieldSpecified = value;
            }
        }

        public bool singleStepConferenceHold
        {
            get
            {
                return this.singleStepConferenceHoldField;
            }
            set
            {
                this.singleStepConferenceHoldField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool singleStepConferenceHoldSpecified
        {
            get
            {
                return this.singleStepConferenceHoldFieldSpecified;
            }
            set
            {
                this.singleStepConferenceHoldFieldSpecified = value;
            }
        }

        public bool singleStepTransfer
        {
            get
            {
                return this.singleStepTransferField;
            }
            set
            {
                this.singleStepTransferField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool singleStepTransferSpecified
        {
            get
            {
                return this.singleStepTransferFieldSpecified;
            }
            set
            {
                this.singleStepTransferFieldSpecified = value;
            }
        }

        public bool transfer
        {
            get
            {
                return this.transferField;
            }
            set
            {
                this.transferField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transferSpecified
        {
            get
            {
                return this.transferFieldSpecified;
            }
            set
            {
                this.transferFieldSpecified = value;
            }
        }

        public bool direct
        {
            get
            {
                return this.directField;
            }
            set
            {
                this.directField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directSpecified
        {
            get
            {
                return this.directFieldSpecified;
            }
            set
            {
                this.directFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Profiles
    {

        private bool basicTelephonyProfileField;

        private bool basicTelephonyProfileFieldSpecified;

        private bool routeingProfileField;

        private bool routeingProfileFieldSpecified;

        private bool l1aVoiceBrowserProfileField;

        private bool l1aVoiceBrowserProfileFieldSpecified;

        private bool l1bVoiceBrowserProfileField;

        private bool l1bVoiceBrowserProfileFieldSpecified;

        private bool l2VoiceBrowserProfileField;

        private bool l2VoiceBrowserProfileFieldSpecified;

        private bool minimalUACSTACallControlProfileField;

        private bool minimalUACSTACallControlProfileFieldSpecified;

        private bool basicUACSTAtCallControlProfileField;

        private bool basicUACSTAtCallControlProfileFieldSpecified;

        private bool advancedUACSTACallControlProfileField;

        private bool advancedUACSTACallControlProfileFieldSpecified;

        private bool conferencingUACSTACallControlProfileField;

        private bool conferencingUACSTACallControlProfileFieldSpecified;

        private bool basicUACSTADeviceFeatureProfileField;

        private bool basicUACSTADeviceFeatureProfileFieldSpecified;

        private bool speakerUACSTADeviceFeatureProfileField;

        private bool speakerUACSTADeviceFeatureProfileFieldSpecified;

        private bool basicSpeechServiceProfileField;

        private bool basicSpeechServiceProfileFieldSpecified;

        private bool advancedSpeechServiceProfileField;

        private bool advancedSpeechServiceProfileFieldSpecified;

        public bool basicTelephonyProfile
        {
            get
            {
                return this.basicTelephonyProfileField;
            }
            set
            {
                this.basicTelephonyProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool basicTelephonyProfileSpecified
        {
            get
            {
                return this.basicTelephonyProfileFieldSpecified;
            }
            set
            {
                this.basicTelephonyProfileFieldSpecified = value;
            }
        }

        public bool routeingProfile
        {
            get
            {
                return this.routeingProfileField;
            }
            set
            {
                this.routeingProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routeingProfileSpecified
        {
            get
            {
                return this.routeingProfileFieldSpecified;
            }
            set
            {
                this.routeingProfileFieldSpecified = value;
            }
        }

        public bool l1aVoiceBrowserProfile
        {
            get
            {
                return this.l1aVoiceBrowserProfileField;
            }
            set
            {
                this.l1aVoiceBrowserProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool l1aVoiceBrowserProfileSpecified
        {
            get
            {
                return this.l1aVoiceBrowserProfileFieldSpecified;
            }
            set
            {
                this.l1aVoiceBrowserProfileFieldSpecified = value;
            }
        }

        public bool l1bVoiceBrowserProfile
        {
            get
            {
                return this.l1bVoiceBrowserProfileField;
            }
            set
            {
                this.l1bVoiceBrowserProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool l1bVoiceBrowserProfileSpecified
        {
            get
            {
                return this.l1bVoiceBrowserProfileFieldSpecified;
            }
            set
            {
                this.l1bVoiceBrowserProfileFieldSpecified = value;
            }
        }

        public bool l2VoiceBrowserProfile
        {
            get
            {
                return this.l2VoiceBrowserProfileField;
            }
            set
            {
                this.l2VoiceBrowserProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool l2VoiceBrowserProfileSpecified
        {
            get
            {
                return this.l2VoiceBrowserProfileFieldSpecified;
            }
            set
            {
                this.l2VoiceBrowserProfileFieldSpecified = value;
            }
        }

        public bool minimalUACSTACallControlProfile
        {
            get
            {
                return this.minimalUACSTACallControlProfileField;
            }
            set
            {
                this.minimalUACSTACallControlProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minimalUACSTACallControlProfileSpecified
        {
            get
            {
                return this.minimalUACSTACallControlProfileFieldSpecified;
            }
            set
            {
                this.minimalUACSTACallControlProfileFieldSpecified = value;
            }
        }

        public bool basicUACSTAtCallControlProfile
        {
            get
            {
                return this.basicUACSTAtCallControlProfileField;
            }
            set
            {
                this.basicUACSTAtCallControlProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool basicUACSTAtCallControlProfileSpecified
        {
            get
            {
                return this.basicUACSTAtCallControlProfileFieldSpecified;
            }
            set
            {
                this.basicUACSTAtCallControlProfileFieldSpecified = value;
            }
        }

        public bool advancedUACSTACallControlProfile
        {
            get
            {
                return this.advancedUACSTACallControlProfileField;
            }
            set
            {
                this.advancedUACSTACallControlProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool advancedUACSTACallControlProfileSpecified
        {
            get
            {
                return this.advancedUACSTACallControlProfileFieldSpecified;
            }
            set
            {
                this.advancedUACSTACallControlProfileFieldSpecified = value;
            }
        }

        public bool conferencingUACSTACallControlProfile
        {
            get
            {
                return this.conferencingUACSTACallControlProfileField;
            }
            set
            {
                this.conferencingUACSTACallControlProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool conferencingUACSTACallControlProfileSpecified
        {
            get
            {
                return this.conferencingUACSTACallControlProfileFieldSpecified;
            }
            set
            {
                this.conferencingUACSTACallControlProfileFieldSpecified = value;
            }
        }

        public bool basicUACSTADeviceFeatureProfile
        {
            get
            {
                return this.basicUACSTADeviceFeatureProfileField;
            }
            set
            {
                this.basicUACSTADeviceFeatureProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool basicUACSTADeviceFeatureProfileSpecified
        {
            get
            {
                return this.basicUACSTADeviceFeatureProfileFieldSpecified;
            }
            set
            {
                this.basicUACSTADeviceFeatureProfileFieldSpecified = value;
            }
        }

        public bool speakerUACSTADeviceFeatureProfile
        {
            get
            {
                return this.speakerUACSTADeviceFeatureProfileField;
            }
            set
            {
                this.speakerUACSTADeviceFeatureProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speakerUACSTADeviceFeatureProfileSpecified
        {
            get
            {
                return this.speakerUACSTADeviceFeatureProfileFieldSpecified;
            }
            set
            {
                this.speakerUACSTADeviceFeatureProfileFieldSpecified = value;
            }
        }

        public bool basicSpeechServiceProfile
        {
            get
            {
                return this.basicSpeechServiceProfileField;
            }
            set
            {
                this.basicSpeechServiceProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool basicSpeechServiceProfileSpecified
        {
            get
            {
                return this.basicSpeechServiceProfileFieldSpecified;
            }
            set
            {
                this.basicSpeechServiceProfileFieldSpecified = value;
            }
        }

        public bool advancedSpeechServiceProfile
        {
            get
            {
                return this.advancedSpeechServiceProfileField;
            }
            set
            {
                this.advancedSpeechServiceProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool advancedSpeechServiceProfileSpecified
        {
            get
            {
                return this.advancedSpeechServiceProfileFieldSpecified;
            }
            set
            {
                this.advancedSpeechServiceProfileFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LogDevEvtsList
    {

        private CallControlEvtsList callControlEvtsListField;

        private CallAssociatedEvtsList callAssociatedEvtsListField;

        private LogicalEvtsList logicalEvtsListField;

        private MediaEvtsList mediaEvtsListField;

        private VoiceEvtsList voiceEvtsListField;

        public CallControlEvtsList callControlEvtsList
        {
            get
            {
                return this.callControlEvtsListField;
            }
            set
            {
                this.callControlEvtsListField = value;
            }
        }

        public CallAssociatedEvtsList callAssociatedEvtsList
        {
            get
            {
                return this.callAssociatedEvtsListField;
            }
            set
            {
                this.callAssociatedEvtsListField = value;
            }
        }

        public LogicalEvtsList logicalEvtsList
        {
            get
            {
                return this.logicalEvtsListField;
            }
            set
            {
                this.logicalEvtsListField = value;
            }
        }

        public MediaEvtsList mediaEvtsList
        {
            get
            {
                return this.mediaEvtsListField;
            }
            set
            {
                this.mediaEvtsListField = value;
            }
        }

        public VoiceEvtsList voiceEvtsList
        {
            get
            {
                return this.voiceEvtsListField;
            }
            set
            {
                this.voiceEvtsListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LogDevServList
    {

        private CallControlServList callControlServListField;

        private CallAssociatedServList callAssociatedServListField;

        private LogicalServList logicalServListField;

        private MediaServList mediaServListField;

        private IOServicesServList iOServicesServListField;

        private DataCollectionServList dataCollectionServListField;

        private VoiceServList voiceServListField;

        public CallControlServList callControlServList
        {
            get
            {
                return this.callControlServListField;
            }
            set
            {
                this.callControlServListField = value;
            }
        }

        public CallAssociatedServList callAssociatedServList
        {
            get
            {
                return this.callAssociatedServListField;
            }
            set
            {
                this.callAssociatedServListField = value;
            }
        }

        public LogicalServList logicalServList
        {
            get
            {
                return this.logicalServListField;
            }
            set
            {
                this.logicalServListField = value;
            }
        }

        public MediaServList mediaServList
        {
            get
            {
                return this.mediaServListField;
            }
            set
            {
                this.mediaServListField = value;
            }
        }

        public IOServicesServList iOServicesServList
        {
            get
            {
                return this.iOServicesServListField;
            }
            set
            {
                this.iOServicesServListField = value;
            }
        }

        public DataCollectionServList dataCollectionServList
        {
            get
            {
                return this.dataCollectionServListField;
            }
            set
            {
                this.dataCollectionServListField = value;
            }
        }

        public VoiceServList voiceServList
        {
            get
            {
                return this.voiceServListField;
            }
            set
            {
                this.voiceServListField = value;
            }
        }
    }
    #endregion
}
