namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class StartDataCollectionCaps {
        
        private bool objectDeviceField;
        
        private bool objectDeviceFieldSpecified;
        
        private bool objectCallField;
        
        private bool objectCallFieldSpecified;
        
        private bool dataCollectionTypeDigitsField;
        
        private bool dataCollectionTypeDigitsFieldSpecified;
        
        private bool dataCollectionTypeTonesField;
        
        private bool dataCollectionTypeTonesFieldSpecified;
        
        private bool digitsReportingCriteriaNumCharsField;
        
        private bool digitsReportingCriteriaNumCharsFieldSpecified;
        
        private bool digitsReportingCriteriaFlushCharField;
        
        private bool digitsReportingCriteriaFlushCharFieldSpecified;
        
        private bool digitsReportingCriteriaTimeoutField;
        
        private bool digitsReportingCriteriaTimeoutFieldSpecified;
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        /// <remarks/>
        public bool objectDevice {
            get {
                return this.objectDeviceField;
            }
            set {
                this.objectDeviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectDeviceSpecified {
            get {
                return this.objectDeviceFieldSpecified;
            }
            set {
                this.objectDeviceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool objectCall {
            get {
                return this.objectCallField;
            }
            set {
                this.objectCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectCallSpecified {
            get {
                return this.objectCallFieldSpecified;
            }
            set {
                this.objectCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool dataCollectionTypeDigits {
            get {
                return this.dataCollectionTypeDigitsField;
            }
            set {
                this.dataCollectionTypeDigitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataCollectionTypeDigitsSpecified {
            get {
                return this.dataCollectionTypeDigitsFieldSpecified;
            }
            set {
                this.dataCollectionTypeDigitsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool dataCollectionTypeTones {
            get {
                return this.dataCollectionTypeTonesField;
            }
            set {
                this.dataCollectionTypeTonesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataCollectionTypeTonesSpecified {
            get {
                return this.dataCollectionTypeTonesFieldSpecified;
            }
            set {
                this.dataCollectionTypeTonesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool digitsReportingCriteriaNumChars {
            get {
                return this.digitsReportingCriteriaNumCharsField;
            }
            set {
                this.digitsReportingCriteriaNumCharsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool digitsReportingCriteriaNumCharsSpecified {
            get {
                return this.digitsReportingCriteriaNumCharsFieldSpecified;
            }
            set {
                this.digitsReportingCriteriaNumCharsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool digitsReportingCriteriaFlushChar {
            get {
                return 
                       this.digitsReportingCriteriaFlushCharField;
            }
            set {
                this.digitsReportingCriteriaFlushCharField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool digitsReportingCriteriaFlushCharSpecified {
            get {
                return this.digitsReportingCriteriaFlushCharFieldSpecified;
            }
            set {
                this.digitsReportingCriteriaFlushCharFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool digitsReportingCriteriaTimeout {
            get {
                return this.digitsReportingCriteriaTimeoutField;
            }
            set {
                this.digitsReportingCriteriaTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool digitsReportingCriteriaTimeoutSpecified {
            get {
                return this.digitsReportingCriteriaTimeoutFieldSpecified;
            }
            set {
                this.digitsReportingCriteriaTimeoutFieldSpecified = value;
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
