namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class DataCollectedCaps {
        
        private bool digitsDurationField;
        
        private bool digitsDurationFieldSpecified;
        
        private bool digitsPauseDurationField;
        
        private bool digitsPauseDurationFieldSpecified;
        
        private bool toneDetectedBeepField;
        
        private bool toneDetectedBeepFieldSpecified;
        
        private bool toneDetectedBillingField;
        
        private bool toneDetectedBillingFieldSpecified;
        
        private bool toneDetectedBusyField;
        
        private bool toneDetectedBusyFieldSpecified;
        
        private bool toneDetectedCarrierField;
        
        private bool toneDetectedCarrierFieldSpecified;
        
        private bool toneDetectedConfirmationField;
        
        private bool toneDetectedConfirmationFieldSpecified;
        
        private bool toneDetectedDialField;
        
        private bool toneDetectedDialFieldSpecified;
        
        private bool toneDetectedFaxCNGField;
        
        private bool toneDetectedFaxCNGFieldSpecified;
        
        private bool toneDetectedHoldField;
        
        private bool toneDetectedHoldFieldSpecified;
        
        private bool toneDetectedHowlerField;
        
        private bool toneDetectedHowlerFieldSpecified;
        
        private bool toneDetectedIntrusionField;
        
        private bool toneDetectedIntrusionFieldSpecified;
        
        private bool toneDetectedModemCNGField;
        
        private bool toneDetectedModemCNGFieldSpecified;
        
        private bool toneDetectedParkField;
        
        private bool toneDetectedParkFieldSpecified;
        
        private bool toneDetectedRecordWarningField;
        
        private bool toneDetectedRecordWarningFieldSpecified;
        
        private bool toneDetectedReorderField;
        
        private bool toneDetectedReorderFieldSpecified;
        
        private bool toneDetectedRingbackField;
        
        private bool toneDetectedRingbackFieldSpecified;
        
        private bool toneDetectedSilenceField;
        
        private bool toneDetectedSilenceFieldSpecified;
        
        private bool toneDetectedSitVCField;
        
        private bool toneDetectedSitVCFieldSpecified;
        
        private bool toneDetectedSitICField;
        
        private bool toneDetectedSitICFieldSpecified;
        
        private bool toneDetectedSitROField;
        
        private bool toneDetectedSitROFieldSpecified;
        
        private bool toneDetectedSitNCField;
        
        private bool toneDetectedSitNCFieldSpecified;
        
        private bool toneDetectedSf0Field;
        
        private bool toneDetectedSf0FieldSpecified;
        
        private bool toneDetectedSf1Field;
        
        private bool toneDetectedSf1FieldSpecified;
        
        private bool toneDetectedSf2Field;
        
        private bool toneDetectedSf2FieldSpecified;
        
        private bool toneDetectedSf3Field;
        
        private bool toneDetectedSf3FieldSpecified;
        
        private bool toneDetectedSf4Field;
        
        private bool toneDetectedSf4FieldSpecified;
        
        private bool toneDetectedSf5Field;
        
        private bool toneDetectedSf5FieldSpecified;
        
        private bool toneDetectedSf6Field;
        
        private bool toneDetectedSf6FieldSpecified;
        
        private bool toneDetectedSf7Field;
        
        private bool toneDetectedSf7FieldSpecified;
        
        private bool toneDetectedSf8Field;
        
        private bool toneDetectedSf8FieldSpecified;
        
        private bool toneDetectedSf9Field;
        
        private bool toneDetectedSf9FieldSpecified;
        
        private bool toneDetectedSf10Field;
        
        private bool toneDetectedSf10FieldSpecified;
        
        private bool toneDetectedOtherField;
        
        private bool toneDetectedOtherFieldSpecified;
        
        private bool toneFrequencyField;
        
        private bool toneFrequencyFieldSpecified;
        
        private bool toneDurationField;
        
        private bool toneDurationFieldSpecified;
        
        private bool tonePauseDurationField;
        
        private bool tonePauseDurationFieldSpecified;
        
        private bool connectionInfoField;
        
        private bool connectionInfoFieldSpecified;
        
        private bool dcollCauseFushCharReceivedField;
        
        private bool dcollCauseFushCharReceivedFieldSpecified;
        
        private bool dcollCauseCharCountReachedField;
        
        private bool dcollCauseCharCountReachedFieldSpecified;
        
        private bool dcollCauseTimeoutField;
        
        private bool dcollCauseTimeoutFieldSpecified;
        
        private bool dcollCauseSFTerminatedField;
        
        private bool dcollCauseSFTerminatedFieldSpecified;
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        /// <remarks/>
        public bool digitsDuration {
            get {
                return this.digitsDurationField;
            }
            set {
                this.digitsDurationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool digitsDurationSpecified {
            get {
                return this.digitsDurationFieldSpecified;
            }
            set {
                this.digitsDurationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool digitsPauseDuration {
            get {
                return this.digitsPauseDurationField;
            }
            set {
                this.digitsPauseDurationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool digitsPauseDurationSpecified {
            get {
                return this.digitsPauseDurationFieldSpecified;
            }
            set {
                this.digitsPauseDurationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedBeep {
            get {
                return this.toneDetectedBeepField;
            }
            set {
                this.toneDetectedBeepField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedBeepSpecified {
            get {
                return this.toneDetectedBeepFieldSpecified;
            }
            set {
                this.toneDetectedBeepFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedBilling {
            get {
                return this.toneDetectedBillingField;
            }
            set {
                this.toneDetectedBillingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedBillingSpecified {
            get {
                return this.toneDetectedBillingFieldSpecified;
            }
            set {
                this.toneDetectedBillingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedBusy {
            get {
                return this.toneDetectedBusyField;
            }
            set {
                this.toneDetectedBusyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedBusySpecified {
            get {
                return this.toneDetectedBusyFieldSpecified;
            }
            set {
                this.toneDetectedBusyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedCarrier {
            get {
                return this.toneDetectedCarrierField;
            }
            set {
                this.toneDetectedCarrierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedCarrierSpecified {
            get {
                return this.toneDetectedCarrierFieldSpecified;
            }
            set {
                this.toneDetectedCarrierFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedConfirmation {
            get {
                return this.toneDetectedConfirmationField;
            }
            set {
                this.toneDetectedConfirmationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedConfirmationSpecified {
            get {
                return this.toneDetectedConfirmationFieldSpecified;
            }
            set {
                this.toneDetectedConfirmationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedDial {
            get {
                return this.toneDetectedDialField;
            }
            set {
                this.toneDetectedDialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedDialSpecified {
            get {
                return this.toneDetectedDialFieldSpecified;
            }
            set {
                this.toneDetectedDialFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedFaxCNG {
            get {
                return this.toneDetectedFaxCNGField;
            }
            set {
                this.toneDetectedFaxCNGField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedFaxCNGSpecified {
            get {
                return this.toneDetectedFaxCNGFieldSpecified;
            }
            set {
                this.toneDetectedFaxCNGFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedHold {
            get {
                return this.toneDetectedHoldField;
            }
            set {
                this.toneDetectedHoldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedHoldSpecified {
            get {
                return this.toneDetectedHoldFieldSpecified;
            }
            set {
                this.toneDetectedHoldFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedHowler {
            get {
                return this.toneDetectedHowlerField;
            }
            set {
                this.toneDetectedHowlerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedHowlerSpecified {
            get {
                return this.toneDetectedHowlerFieldSpecified;
            }
            set {
                this.toneDetectedHowlerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedIntrusion {
            get {
                return this.toneDetectedIntrusionField;
            }
            set {
                this.toneDetectedIntrusionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedIntrusionSpecified {
            get {
                return this.toneDetectedIntrusionFieldSpecified;
            }
            set {
                this.toneDetectedIntrusionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedModemCNG {
            get {
                return this.toneDetectedModemCNGField;
            }
            set {
                this.toneDetectedModemCNGField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedModemCNGSpecified {
            get {
                return this.toneDetectedModemCNGFieldSpecified;
            }
            set {
                this.toneDetectedModemCNGFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedPark {
            get {
                return this.toneDetectedParkField;
            }
            set {
                this.toneDetectedParkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedParkSpecified {
            get {
                return this.toneDetectedParkFieldSpecified;
            }
            set {
                this.toneDetectedParkFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedRecordWarning {
            get {
                return this.toneDetectedRecordWarningField;
            }
            set {
                this.toneDetectedRecordWarningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedRecordWarningSpecified {
            get {
                return this.toneDetectedRecordWarningFieldSpecified;
            }
            set {
                this.toneDetectedRecordWarningFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedReorder {
            get {
                return this.toneDetectedReorderField;
            }
            set {
                this.toneDetectedReorderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedReorderSpecified {
            get {
                return this.toneDetectedReorderFieldSpecified;
            }
            set {
                this.toneDetectedReorderFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedRingback {
            get {
                return this.toneDetectedRingbackField;
            }
            set {
                this.toneDetectedRingbackField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedRingbackSpecified {
            get {
                return this.toneDetectedRingbackFieldSpecified;
            }
            set {
                this.toneDetectedRingbackFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedSilence {
            get {
                return this.toneDetectedSilenceField;
            }
            set {
                this.toneDetectedSilenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSilenceSpecified {
            get {
                return this.toneDetectedSilenceFieldSpecified;
            }
            set {
                this.toneDetectedSilenceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedSitVC {
            get {
                return this.toneDetectedSitVCField;
            }
            set {
                this.toneDetectedSitVCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSitVCSpecified {
            get {
                return this.toneDetectedSitVCFieldSpecified;
            }
            set {
                this.toneDetectedSitVCFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedSitIC {
            get {
                return this.toneDetectedSitICField;
            }
            set {
                this.toneDetectedSitICField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSitICSpecified {
            get {
                return this.toneDetectedSitICFieldSpecified;
            }
            set {
                this.toneDetectedSitICFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedSitRO {
            get {
                return this.toneDetectedSitROField;
            }
            set {
                this.toneDetectedSitROField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSitROSpecified {
            get {
                return this.toneDetectedSitROFieldSpecified;
            }
            set {
                this.toneDetectedSitROFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedSitNC {
            get {
                return this.toneDetectedSitNCField;
            }
            set {
                this.toneDetectedSitNCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSitNCSpecified {
            get {
                return this.toneDetectedSitNCFieldSpecified;
            }
            set {
                this.toneDetectedSitNCFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedSf0 {
            get {
                return this.toneDetectedSf0Field;
            }
            set {
                this.toneDetectedSf0Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf0Specified {
            get {
                return this.toneDetectedSf0FieldSpecified;
            }
            set {
                this.toneDetectedSf0FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedSf1 {
            get {
                return this.toneDetectedSf1Field;
            }
            set {
                this.toneDetectedSf1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf1Specified {
            get {
                return this.toneDetectedSf1FieldSpecified;
            }
            set {
                this.toneDetectedSf1FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedSf2 {
            get {
                return this.toneDetectedSf2Field;
            }
            set {
                this.toneDetectedSf2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf2Specified {
            get {
                return this.toneDetectedSf2FieldSpecified;
            }
            set {
                this.toneDetectedSf2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedSf3 {
            get {
                return this.toneDetectedSf3Field;
            }
            set {
                this.toneDetectedSf3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf3Specified {
            get {
                return this.toneDetectedSf3FieldSpecified;
            }
            set {
                this.toneDetectedSf3FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedSf4 {
            get {
                return this.toneDetectedSf4Field;
            }
            set {
                this.toneDetectedSf4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf4Specified {
            get {
                return this.toneDetectedSf4FieldSpecified;
            }
            set {
                this.toneDetectedSf4FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedSf5 {
            get {
                return this.toneDetectedSf5Field;
            }
            set {
                this.toneDetectedSf5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf5Specified {
            get {
                return this.toneDetectedSf5FieldSpecified;
            }
            set {
                this.toneDetectedSf5FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedSf6 {
            get {
                return this.toneDetectedSf6Field;
            }
            set {
                this.toneDetectedSf6Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf6Specified {
            get {
                return this.toneDetectedSf6FieldSpecified;
            }
            set {
                this.toneDetectedSf6FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedSf7 {
            get {
                return this.toneDetectedSf7Field;
            }
            set {
                this.toneDetectedSf7Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf7Specified {
            get {
                return this.toneDetectedSf7FieldSpecified;
            }
            set {
                this.toneDetectedSf7FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedSf8 {
            get {
                return this.toneDetectedSf8Field;
            }
            set {
                this.toneDetectedSf8Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf8Specified {
            get {
                return this.toneDetectedSf8FieldSpecified;
            }
            set {
                this.toneDetectedSf8FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedSf9 {
            get {
                return this.toneDetectedSf9Field;
            }
            set {
                this.toneDetectedSf9Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf9Specified {
            get {
                return this.toneDetectedSf9FieldSpecified;
            }
            set {
                this.toneDetectedSf9FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedSf10 {
            get {
                return this.toneDetectedSf10Field;
            }
            set {
                this.toneDetectedSf10Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedSf10Specified {
            get {
                return this.toneDetectedSf10FieldSpecified;
            }
            set {
                this.toneDetectedSf10FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDetectedOther {
            get {
                return this.toneDetectedOtherField;
            }
            set {
                this.toneDetectedOtherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDetectedOtherSpecified {
            get {
                return this.toneDetectedOtherFieldSpecified;
            }
            set {
                this.toneDetectedOtherFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneFrequency {
            get {
                return this.toneFrequencyField;
            }
            set {
                this.toneFrequencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneFrequencySpecified {
            get {
                return this.toneFrequencyFieldSpecified;
            }
            set {
                this.toneFrequencyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool toneDuration {
            get {
                return this.toneDurationField;
            }
            set {
                this.toneDurationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toneDurationSpecified {
            get {
                return this.toneDurationFieldSpecified;
            }
            set {
                this.toneDurationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool tonePauseDuration {
            get {
                return this.tonePauseDurationField;
            }
            set {
                this.tonePauseDurationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tonePauseDurationSpecified {
            get {
                return this.tonePauseDurationFieldSpecified;
            }
            set {
                this.tonePauseDurationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool connectionInfo {
            get {
                return this.connectionInfoField;
            }
            set {
                this.connectionInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionInfoSpecified {
            get {
                return this.connectionInfoFieldSpecified;
            }
            set {
                this.connectionInfoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool dcollCauseFushCharReceived {
            get {
                return this.dcollCauseFushCharReceivedField;
            }
            set {
                this.dcollCauseFushCharReceivedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dcollCauseFushCharReceivedSpecified {
            get {
                return this.dcollCauseFushCharReceivedFieldSpecified;
            }
            set {
                this.dcollCauseFushCharReceivedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool dcollCauseCharCountReached {
            get {
                return this.dcollCauseCharCountReachedField;
            }
            set {
                this.dcollCauseCharCountReachedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dcollCauseCharCountReachedSpecified {
            get {
                return this.dcollCauseCharCountReachedFieldSpecified;
            }
            set {
                this.dcollCauseCharCountReachedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool dcollCauseTimeout {
            get {
                return this.dcollCauseTimeoutField;
            }
            set {
                this.dcollCauseTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dcollCauseTimeoutSpecified {
            get {
                return this.dcollCauseTimeoutFieldSpecified;
            }
            set {
                this.dcollCauseTimeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool dcollCauseSFTerminated {
            get {
                return this.dcollCauseSFTerminatedField;
            }
            set {
                this.dcollCauseSFTerminatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dcollCauseSFTerminatedSpecified {
            get {
                return this.dcollCauseSFTerminatedFieldSpecified;
            }
            set {
                this.dcollCauseSFTerminatedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }
    }
}
