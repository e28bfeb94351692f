namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class GetAutoWorkModeCaps {
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool autoWorkIntervalInAckField;
        
        private bool autoWorkIntervalInAckFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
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
        public bool autoWorkIntervalInAck {
            get {
                return this.autoWorkIntervalInAckField;
            }
            set {
                this.autoWorkIntervalInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoWorkIntervalInAckSpecified {
            get {
                return this.autoWorkIntervalInAckFieldSpecified;
            }
            set {
                this.autoWorkIntervalInAckFieldSpecified = value;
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class GetCallBackCaps {
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class GetCallerIDStatusCaps {
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class GetDoNotDisturbCaps {
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool callOriginParameterInAckField;
        
        private bool callOriginParameterInAckFieldSpecified;
        
        private bool callOriginInternInAckField;
        
        private bool callOriginInternInAckFieldSpecified;
        
        private bool callOriginExternInAckField;
        
        private bool callOriginExternInAckFieldSpecified;
        
        private bool callingDeviceListInAckField;
        
        private bool callingDeviceListInAckFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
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
        public bool callOriginParameterInAck {
            get {
                return this.callOriginParameterInAckField;
            }
            set {
                this.callOriginParameterInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callOriginParameterInAckSpecified {
            get {
                return this.callOriginParameterInAckFieldSpecified;
            }
            set {
                this.callOriginParameterInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callOriginInternInAck {
            get {
                return this.callOriginInternInAckField;
            }
            set {
                this.callOriginInternInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callOriginInternInAckSpecified {
            get {
                return this.callOriginInternInAckFieldSpecified;
            }
            set {
                this.callOriginInternInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callOriginExternInAck {
            get {
                return this.callOriginExternInAckField;
            }
            set {
                this.callOriginExternInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callOriginExternInAckSpecified {
            get {
                return this.callOriginExternInAckFieldSpecified;
            }
            set {
                this.callOriginExternInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool callingDeviceListInAck {
            get {
                return this.callingDeviceListInAckField;
            }
            set {
                this.callingDeviceListInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callingDeviceListInAckSpecified {
            get {
                return this.callingDeviceListInAckFieldSpecified;
            }
            set {
                this.callingDeviceListInAckFieldSpecified = value;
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class GetForwardingCaps {
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool forwardListInAckField;
        
        private bool forwardListInAckFieldSpecified;
        
        private bool forwardListImmediateInAckField;
        
        private bool forwardListImmediateInAckFieldSpecified;
        
        private bool forwardListBusyInAckField;
        
        private bool forwardListBusyInAckFieldSpecified;
        
        private bool forwardListDNDInAckField;
        
        private bool forwardListDNDInAckFieldSpecified;
        
        private bool forwardListNoAnsInAckField;
        
        private bool forwardListNoAnsInAckFieldSpecified;
        
        private bool forwardListBusyIntInAckField;
        
        private bool forwardListBusyIntInAckFieldSpecified;
        
        private bool forwardListBusyExtInAckField;
        
        private bool forwardListBusyExtInAckFieldSpecified;
        
        private bool forwardListDNDIntInAckField;
        
        private bool forwardListDNDIntInAckFieldSpecified;
        
        private bool forwardListDNDExtInAckField;
        
        private bool forwardListDNDExtInAckFieldSpecified;
        
        private bool forwardListNoAnsIntInAckField;
        
        private bool forwardListNoAnsIntInAckFieldSpecified;
        
        private bool forwardListNoAnsExtInAckField;
        
        private bool forwardListNoAnsExtInAckFieldSpecified;
        
        private bool forwardListImmIntInAckField;
        
        private bool forwardListImmIntInAckFieldSpecified;
        
        private bool forwardListImmExtInAckField;
        
        private bool forwardListImmExtInAckFieldSpecified;
        
        private bool forwardDNInAckField;
        
        private bool forwardDNInAckFieldSpecified;
        
        private bool forwardDefaultInAckField;
        
        private bool forwardDefaultInAckFieldSpecified;
        
        private bool forwardDefaultTypeAndDNInAckField;
        
        private bool forwardDefaultTypeAndDNInAckFieldSpecified;
        
        private bool forwardDefaultTypeInAckField;
        
        private bool forwardDefaultTypeInAckFieldSpecified;
        
        private bool forwardDefaultDNInAckField;
        
        private bool forwardDefaultDNInAckFieldSpecified;
        
        private bool ringCountInAckField;
        
        private bool ringCountInAckFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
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
        public bool forwardListInAck {
            get {
                return this.forwardListInAckField;
            }
            set {
                this.forwardListInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListInAckSpecified {
            get {
                return this.forwardListInAckFieldSpecified;
            }
            set {
                this.forwardListInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListImmediateInAck {
            get {
                return this.forwardListImmediateInAckField;
            }
            set {
                this.forwardListImmediateInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListImmediateInAckSpecified {
            get {
                return this.forwardListImmediateInAckFieldSpecified;
            }
            set {
                this.forwardListImmediateInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListBusyInAck {
            get {
                return this.forwardListBusyInAckField;
            }
            set {
                this.forwardListBusyInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListBusyInAckSpecified {
            get {
                return this.forwardListBusyInAckFieldSpecified;
            }
            set {
                this.forwardListBusyInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListDNDInAck {
            get {
                return this.forwardListDNDInAckField;
            }
            set {
                this.forwardListDNDInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListDNDInAckSpecified {
            get {
                return this.forwardListDNDInAckFieldSpecified;
            }
            set {
                this.forwardListDNDInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListNoAnsInAck {
            get {
                return this.forwardListNoAnsInAckField;
            }
            set {
                this.forwardListNoAnsInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListNoAnsInAckSpecified {
            get {
                return this.forwardListNoAnsInAckFieldSpecified;
            }
            set {
                this.forwardListNoAnsInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListBusyIntInAck {
            get {
                return this.forwardListBusyIntInAckField;
            }
            set {
                this.forwardListBusyIntInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListBusyIntInAckSpecified {
            get {
                return this.forwardListBusyIntInAckFieldSpecified;
            }
            set {
                this.forwardListBusyIntInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListBusyExtInAck {
            get {
                return this.forwardListBusyExtInAckField;
            }
            set {
                this.forwardListBusyExtInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListBusyExtInAckSpecified {
            get {
                return this.forwardListBusyExtInAckFieldSpecified;
            }
            set {
                this.forwardListBusyExtInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListDNDIntInAck {
            get {
                return this.forwardListDNDIntInAckField;
            }
            set {
                this.forwardListDNDIntInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListDNDIntInAckSpecified {
            get {
                return this.forwardListDNDIntInAckFieldSpecified;
            }
            set {
                this.forwardListDNDIntInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListDNDExtInAck {
            get {
                return this.forwardListDNDExtInAckField;
            }
            set {
                this.forwardListDNDExtInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListDNDExtInAckSpecified {
            get {
                return this.forwardListDNDExtInAckFieldSpecified;
            }
            set {
                this.forwardListDNDExtInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListNoAnsIntInAck {
            get {
                return this.forwardListNoAnsIntInAckField;
            }
            set {
                this.forwardListNoAnsIntInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListNoAnsIntInAckSpecified {
            get {
                return this.forwardListNoAnsIntInAckFieldSpecified;
            }
            set {
                this.forwardListNoAnsIntInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListNoAnsExtInAck {
            get {
                return this.forwardListNoAnsExtInAckField;
            }
            set {
                this.forwardListNoAnsExtInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListNoAnsExtInAckSpecified {
            get {
                return this.forwardListNoAnsExtInAckFieldSpecified;
            }
            set {
                this.forwardListNoAnsExtInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListImmIntInAck {
            get {
                return this.forwardListImmIntInAckField;
            }
            set {
                this.forwardListImmIntInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListImmIntInAckSpecified {
            get {
                return this.forwardListImmIntInAckFieldSpecified;
            }
            set {
                this.forwardListImmIntInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardListImmExtInAck {
            get {
                return this.forwardListImmExtInAckField;
            }
            set {
                this.forwardListImmExtInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardListImmExtInAckSpecified {
            get {
                return this.forwardListImmExtInAckFieldSpecified;
            }
            set {
                this.forwardListImmExtInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardDNInAck {
            get {
                return this.forwardDNInAckField;
            }
            set {
                this.forwardDNInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardDNInAckSpecified {
            get {
                return this.forwardDNInAckFieldSpecified;
            }
            set {
                this.forwardDNInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardDefaultInAck {
            get {
                return this.forwardDefaultInAckField;
            }
            set {
                this.forwardDefaultInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardDefaultInAckSpecified {
            get {
                return this.forwardDefaultInAckFieldSpecified;
            }
            set {
                this.forwardDefaultInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardDefaultTypeAndDNInAck {
            get {
                return this.forwardDefaultTypeAndDNInAckField;
            }
            set {
                this.forwardDefaultTypeAndDNInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardDefaultTypeAndDNInAckSpecified {
            get {
                return this.forwardDefaultTypeAndDNInAckFieldSpecified;
            }
            set {
                this.forwardDefaultTypeAndDNInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardDefaultTypeInAck {
            get {
                return this.forwardDefaultTypeInAckField;
            }
            set {
                this.forwardDefaultTypeInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardDefaultTypeInAckSpecified {
            get {
                return this.forwardDefaultTypeInAckFieldSpecified;
            }
            set {
                this.forwardDefaultTypeInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwardDefaultDNInAck {
            get {
                return this.forwardDefaultDNInAckField;
            }
            set {
                this.forwardDefaultDNInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardDefaultDNInAckSpecified {
            get {
                return this.forwardDefaultDNInAckFieldSpecified;
            }
            set {
                this.forwardDefaultDNInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ringCountInAck {
            get {
                return this.ringCountInAckField;
            }
            set {
                this.ringCountInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ringCountInAckSpecified {
            get {
                return this.ringCountInAckFieldSpecified;
            }
            set {
                this.ringCountInAckFieldSpecified = value;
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class GetLastNumberDialedCaps {
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class GetRouteingModeCaps {
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class SetAgentStateCaps {
        
        private bool requestedAgentStateLoggedOnField;
        
        private bool requestedAgentStateLoggedOnFieldSpecified;
        
        private bool requestedAgentStateLoggedOffField;
        
        private bool requestedAgentStateLoggedOffFieldSpecified;
        
        private bool requestedAgentStateNotReadyField;
        
        private bool requestedAgentStateNotReadyFieldSpecified;
        
        private bool requestedAgentStateReadyField;
        
        private bool requestedAgentStateReadyFieldSpecified;
        
        private bool requestedAgentStateWorkingAfterCallField;
        
        private bool requestedAgentStateWorkingAfterCallFieldSpecified;
        
        private bool agentIDField;
        
        private bool agentIDFieldSpecified;
        
        private bool passwordField;
        
        private bool passwordFieldSpecified;
        
        private bool groupField;
        
        private bool groupFieldSpecified;
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool pendingAgentStateWorkingAfterCallInAckField;
        
        private bool pendingAgentStateWorkingAfterCallInAckFieldSpecified;
        
        private bool pendingAgentStateNotReadyInAckField;
        
        private bool pendingAgentStateNotReadyInAckFieldSpecified;
        
        private bool pendingAgentStateNullInAckField;
        
        private bool pendingAgentStateNullInAckFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        private bool ackModelMultiStepField;
        
        private bool ackModelMultiStepFieldSpecified;
        
        private bool groupDeviceAllowedInReqField;
        
        private bool groupDeviceAllowedInReqFieldSpecified;
        
        private bool aCDDeviceAllowedInReqField;
        
        private bool aCDDeviceAllowedInReqFieldSpecified;
        
        private bool delayTransitionIfBusyField;
        
        private bool delayTransitionIfBusyFieldSpecified;
        
        private bool delayTransitionIfWorkingAfterCallField;
        
        private bool delayTransitionIfWorkingAfterCallFieldSpecified;
        
        /// <remarks/>
        public bool requestedAgentStateLoggedOn {
            get {
                return this.requestedAgentStateLoggedOnField;
            }
            set {
                this.requestedAgentStateLoggedOnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedAgentStateLoggedOnSpecified {
            get {
                return this.requestedAgentStateLoggedOnFieldSpecified;
            }
            set {
                this.requestedAgentStateLoggedOnFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool requestedAgentStateLoggedOff {
            get {
                return this.requestedAgentStateLoggedOffField;
            }
            set {
                this.requestedAgentStateLoggedOffField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedAgentStateLoggedOffSpecified {
            get {
                return this.requestedAgentStateLoggedOffFieldSpecified;
            }
            set {
                this.requestedAgentStateLoggedOffFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool requestedAgentStateNotReady {
            get {
                return this.requestedAgentStateNotReadyField;
            }
            set {
                this.requestedAgentStateNotReadyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedAgentStateNotReadySpecified {
            get {
                return this.requestedAgentStateNotReadyFieldSpecified;
            }
            set {
                this.requestedAgentStateNotReadyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool requestedAgentStateReady {
            get {
                return this.requestedAgentStateReadyField;
            }
            set {
                this.requestedAgentStateReadyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedAgentStateReadySpecified {
            get {
                return this.requestedAgentStateReadyFieldSpecified;
            }
            set {
                this.requestedAgentStateReadyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool requestedAgentStateWorkingAfterCall {
            get {
                return this.requestedAgentStateWorkingAfterCallField;
            }
            set {
                this.requestedAgentStateWorkingAfterCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedAgentStateWorkingAfterCallSpecified {
            get {
                return this.requestedAgentStateWorkingAfterCallFieldSpecified;
            }
            set {
                this.requestedAgentStateWorkingAfterCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool agentID {
            get {
                return this.agentIDField;
            }
            set {
                this.agentIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentIDSpecified {
            get {
                return this.agentIDFieldSpecified;
            }
            set {
                this.agentIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool passwordSpecified {
            get {
                return this.passwordFieldSpecified;
            }
            set {
                this.passwordFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupSpecified {
            get {
                return this.groupFieldSpecified;
            }
            set {
                this.groupFieldSpecified = value;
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
        public bool pendingAgentStateWorkingAfterCallInAck {
            get {
                return this.pendingAgentStateWorkingAfterCallInAckField;
            }
            set {
                this.pendingAgentStateWorkingAfterCallInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pendingAgentStateWorkingAfterCallInAckSpecified {
            get {
                return this.pendingAgentStateWorkingAfterCallInAckFieldSpecified;
            }
            set {
                this.pendingAgentStateWorkingAfterCallInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool pendingAgentStateNotReadyInAck {
            get {
                return this.pendingAgentStateNotReadyInAckField;
            }
            set {
                this.pendingAgentStateNotReadyInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pendingAgentStateNotReadyInAckSpecified {
            get {
                return this.pendingAgentStateNotReadyInAckFieldSpecified;
            }
            set {
                this.pendingAgentStateNotReadyInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool pendingAgentStateNullInAck {
            get {
                return this.pendingAgentStateNullInAckField;
            }
            set {
                this.pendingAgentStateNullInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pendingAgentStateNullInAckSpecified {
            get {
                return this.pendingAgentStateNullInAckFieldSpecified;
            }
            set {
                this.pendingAgentStateNullInAckFieldSpecified = value;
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
        
        /// <remarks/>
        public bool ackModelMultiStep {
            get {
                return this.ackModelMultiStepField;
            }
            set {
                this.ackModelMultiStepField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified {
            get {
                return this.ackModelMultiStepFieldSpecified;
            }
            set {
                this.ackModelMultiStepFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool groupDeviceAllowedInReq {
            get {
                return this.groupDeviceAllowedInReqField;
            }
            set {
                this.groupDeviceAllowedInReqField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupDeviceAllowedInReqSpecified {
            get {
                return this.groupDeviceAllowedInReqFieldSpecified;
            }
            set {
                this.groupDeviceAllowedInReqFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool aCDDeviceAllowedInReq {
            get {
                return this.aCDDeviceAllowedInReqField;
            }
            set {
                this.aCDDeviceAllowedInReqField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aCDDeviceAllowedInReqSpecified {
            get {
                return this.aCDDeviceAllowedInReqFieldSpecified;
            }
            set {
                this.aCDDeviceAllowedInReqFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool delayTransitionIfBusy {
            get {
                return this.delayTransitionIfBusyField;
            }
            set {
                this.delayTransitionIfBusyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delayTransitionIfBusySpecified {
            get {
                return this.delayTransitionIfBusyFieldSpecified;
            }
            set {
                this.delayTransitionIfBusyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool delayTransitionIfWorkingAfterCall {
            get {
                return this.delayTransitionIfWorkingAfterCallField;
            }
            set {
                this.delayTransitionIfWorkingAfterCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delayTransitionIfWorkingAfterCallSpecified {
            get {
                return this.delayTransitionIfWorkingAfterCallFieldSpecified;
            }
            set {
                this.delayTransitionIfWorkingAfterCallFieldSpecified = value;
            }
        }
    }
}
