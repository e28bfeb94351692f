namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class SendMulticastDataCaps
    {

        private bool ioDataField;

        private bool ioDataFieldSpecified;

        private bool displayAttribPhyBaseRowNumberField;

        private bool displayAttribPhyBaseRowNumberFieldSpecified;

        private bool displayAttribPhyBaseColumnNumberField;

        private bool displayAttribPhyBaseColumnNumberFieldSpecified;

        private bool displayAttribOffsetField;

        private bool displayAttribOffsetFieldSpecified;

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        private bool privateDataInAckField;

        private bool privateDataInAckFieldSpecified;

        private bool supportsModifyingPositionField;

        private bool supportsModifyingPositionFieldSpecified;

        /// <remarks/>
        public bool ioData
        {
            get
            {
                return this.ioDataField;
            }
            set
            {
                this.ioDataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ioDataSpecified
        {
            get
            {
                return this.ioDataFieldSpecified;
            }
            set
            {
                this.ioDataFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool displayAttribPhyBaseRowNumber
        {
            get
            {
                return this.displayAttribPhyBaseRowNumberField;
            }
            set
            {
                this.displayAttribPhyBaseRowNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool displayAttribPhyBaseRowNumberSpecified
        {
            get
            {
                return this.displayAttribPhyBaseRowNumberFieldSpecified;
            }
            set
            {
                this.displayAttribPhyBaseRowNumberFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool displayAttribPhyBaseColumnNumber
        {
            get
            {
                return this.displayAttribPhyBaseColumnNumberField;
            }
            set
            {
                this.displayAttribPhyBaseColumnNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool displayAttribPhyBaseColumnNumberSpecified
        {
            get
            {
                return this.displayAttribPhyBaseColumnNumberFieldSpecified;
            }
            set
            {
                this.displayAttribPhyBaseColumnNumberFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool displayAttribOffset
        {
            get
            {
                return this.displayAttribOffsetField;
            }
            set
            {
                this.displayAttribOffsetField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool displayAttribOffsetSpecified
        {
            get
            {
                return this.displayAttribOffsetFieldSpecified;
            }
            set
            {
                this.displayAttribOffsetFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool privateDataInAck
        {
            get
            {
                return this.privateDataInAckField;
            }
            set
            {
                this.privateDataInAckField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified
        {
            get
            {
                return this.privateDataInAckFieldSpecified;
            }
            set
            {
                this.privateDataInAckFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool supportsModifyingPosition
        {
            get
            {
                return this.supportsModifyingPositionField;
            }
            set
            {
                this.supportsModifyingPositionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsModifyingPositionSpecified
        {
            get
            {
                return this.supportsModifyingPositionFieldSpecified;
            }
            set
            {
                this.supportsModifyingPositionFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class StartDataPathCaps
    {

        private bool objectDeviceField;

        private bool objectDeviceFieldSpecified;

        private bool objectCallField;

        private bool objectCallFieldSpecified;

        private bool dataPathDirectionCfToObjectField;

        private bool dataPathDirectionCfToObjectFieldSpecified;

        private bool dataPathDirectionObjectToCfField;

        private bool dataPathDirectionObjectToCfFieldSpecified;

        private bool dataPathDirectionBidirectionalField;

        private bool dataPathDirectionBidirectionalFieldSpecified;

        private bool dataPathTypeTextField;

        private bool dataPathTypeTextFieldSpecified;

        private bool dataPathTypeVoiceField;

        private bool dataPathTypeVoiceFieldSpecified;

        private bool numberOfCharsToCollectField;

        private bool numberOfCharsToCollectFieldSpecified;

        private bool terminationCharField;

        private bool terminationCharFieldSpecified;

        private bool timeoutField;

        private bool timeoutFieldSpecified;

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        private bool numberOfCharsToCollectInAckField;

        private bool numberOfCharsToCollectInAckFieldSpecified;

        private bool terminationCharInAckField;

        private bool terminationCharInAckFieldSpecified;

        private bool timeoutInAckField;

        private bool timeoutInAckFieldSpecified;

        private bool privateDataInAckField;

        private bool privateDataInAckFieldSpecified;

        /// <remarks/>
        public bool objectDevice
        {
            get
            {
                return this.objectDeviceField;
            }
            set
            {
                this.objectDeviceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectDeviceSpecified
        {
            get
            {
                return this.objectDeviceFieldSpecified;
            }
            set
            {
                this.objectDeviceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool objectCall
        {
            get
            {
                return this.objectCallField;
            }
            set
            {
                this.objectCallField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectCallSpecified
        {
            get
            {
                return this.objectCallFieldSpecified;
            }
            set
            {
                this.objectCallFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool dataPathDirectionCfToObject
        {
            get
            {
                return this.dataPathDirectionCfToObjectField;
            }
            set
            {
                this.dataPathDirectionCfToObjectField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataPathDirectionCfToObjectSpecified
        {
            get
            {
                return this.dataPathDirectionCfToObjectFieldSpecified;
            }
            set
            {
                this.dataPathDirectionCfToObjectFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool dataPathDirectionObjectToCf
        {
            get
            {
                return this.dataPathDirectionObjectToCfField;
            }
            set
            {
                this.dataPathDirectionObjectToCfField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataPathDirectionObjectToCfSpecified
        {
            get
            {
                return this.dataPathDirectionObjectToCfFieldSpecified;
            }
            set
            {
                this.dataPathDirectionObjectToCfFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool dataPathDirectionBidirectional
        {
            get
            {
                return this.dataPathDirectionBidirectionalField;
            }
            set
            {
                this.dataPathDirectionBidirectionalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataPathDirectionBidirectionalSpecified
        {
            get
            {
                return this.dataPathDirectionBidirectionalFieldSpecified;
            }
            set
            {
                this.dataPathDirectionBidirectionalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool dataPathTypeText
        {
            get
            {
                return this.dataPathTypeTextField;
            }
            set
            {
                this.dataPathTypeTextField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataPathTypeTextSpecified
        {
            get
            {
                return this.dataPathTypeTextFieldSpecified;
            }
            set
            {
                this.dataPathTypeTextFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool dataPathTypeVoice
        {
            get
            {
                return this.dataPathTypeVoiceField;
            }
            set
            {
                this.dataPathTypeVoiceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataPathTypeVoiceSpecified
        {
            get
            {
                return this.dataPathTypeVoiceFieldSpecified;
            }
            set
            {
                this.dataPathTypeVoiceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool numberOfCharsToCollect
        {
            get
            {
                return this.numberOfCharsToCollectField;
            }
            set
            {
                this.numberOfCharsToCollectField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfCharsToCollectSpecified
        {
            get
            {
                return this.numberOfCharsToCollectFieldSpecified;
            }
            set
            {
                this.numberOfCharsToCollectFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool terminationChar
        {
            get
            {
                return this.terminationCharField;
            }
            set
            {
                this.terminationCharField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminationCharSpecified
        {
            get
            {
                return this.terminationCharFieldSpecified;
            }
            set
            {
                this.terminationCharFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool timeout
        {
            get
            {
                return this.timeoutField;
            }
            set
            {
                this.timeoutField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeoutSpecified
        {
            get
            {
                return this.timeoutFieldSpecified;
            }
            set
            {
                this.timeoutFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool numberOfCharsToCollectInAck
        {
            get
            {
                return this.numberOfCharsToCollectInAckField;
            }
            set
            {
                this.numberOfCharsToCollectInAckField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfCharsToCollectInAckSpecified
        {
            get
            {
                return this.numberOfCharsToCollectInAckFieldSpecified;
            }
            set
            {
                this.numberOfCharsToCollectInAckFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool terminationCharInAck
        {
            get
            {
                return this.terminationCharInAckField;
            }
            set
            {
                this.terminationCharInAckField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminationCharInAckSpecified
        {
            get
            {
                return this.terminationCharInAckFieldSpecified;
            }
            set
            {
                this.terminationCharInAckFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool timeoutInAck
        {
            get
            {
                return this.timeoutInAckField;
            }
            set
            {
                this.timeoutInAckField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeoutInAckSpecified
        {
            get
            {
                return this.timeoutInAckFieldSpecified;
            }
            set
            {
                this.timeoutInAckFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool privateDataInAck
        {
            get
            {
                return this.privateDataInAckField;
            }
            set
            {
                this.privateDataInAckField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified
        {
            get
            {
                return this.privateDataInAckFieldSpecified;
            }
            set
            {
                this.privateDataInAckFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class StopDataPathCaps
    {

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        private bool privateDataInAckField;

        private bool privateDataInAckFieldSpecified;

        /// <remarks/>
        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool privateDataInAck
        {
            get
            {
                return this.privateDataInAckField;
            }
            set
            {
                this.privateDataInAckField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified
        {
            get
            {
                return this.privateDataInAckFieldSpecified;
            }
            set
            {
                this.privateDataInAckFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class SuspendDataPathCaps
    {

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        private bool privateDataInAckField;

        private bool privateDataInAckFieldSpecified;

        /// <remarks/>
        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool privateDataInAck
        {
            get
            {
                return this.privateDataInAckField;
            }
            set
            {
                this.privateDataInAckField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified
        {
            get
            {
                return this.privateDataInAckFieldSpecified;
            }
            set
            {
                this.privateDataInAckFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class DataCollectionServList
    {

        private DataCollectedCaps dataCollectedField;

        private DataCollectionResumedCaps dataCollectionResumedField;

        private DataCollectionSuspendedCaps dataCollectionSuspendedField;

        private ResumeDataCollectionCaps resumeDataCollectionField;

        private StartDataCollectionCaps startDataCollectionField;

        private StopDataCollectionCaps stopDataCollectionField;

        private SuspendDataCollectionCaps suspendDataCollectionField;

        /// <remarks/>
        public DataCollectedCaps dataCollected
        {
            get
            {
                return this.dataCollectedField;
            }
            set
            {
                this.dataCollectedField = value;
            }
        }

        /// <remarks/>
        public DataCollectionResumedCaps dataCollectionResumed
        {
            get
            {
                return this.dataCollectionResumedField;
            }
            set
            {
                this.dataCollectionResumedField = value;
            }
        }

        /// <remarks/>
        public DataCollectionSuspendedCaps dataCollectionSuspended
        {
            get
            {
                return this.dataCollectionSuspendedField;
            }
            set
            {
                this.dataCollectionSuspendedField = value;
            }
        }

        /// <remarks/>
        public ResumeDataCollectionCaps resumeDataCollection
        {
            get
            {
                return this.resumeDataCollectionField;
            }
            set
            {
                this.resumeDataCollectionField = value;
            }
        }

        /// <remarks/>
        public StartDataCollectionCaps startDataCollection
        {
            get
            {
                return this.startDataCollectionField;
            }
            set
            {
                this.startDataCollectionField = value;
            }
        }

        /// <remarks/>
        public StopDataCollectionCaps stopDataCollection
        {
            get
            {
                return this.stopDataCollectionField;
            }
            set
            {
                this.stopDataCollectionField = value;
            }
        }

        /// <remarks/>
        public SuspendDataCollectionCaps suspendDataCollection
        {
            get
            {
                return this.suspendDataCollectionField;
            }
            set
            {
                this.suspendDataCollectionField = value;
            }
        }
    }
}
