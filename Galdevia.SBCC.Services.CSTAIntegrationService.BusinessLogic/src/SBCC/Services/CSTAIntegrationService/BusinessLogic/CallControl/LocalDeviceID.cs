#pragma warning disable 1591

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControl {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class LocalDeviceID {
        
        private typeOfNumberEnum typeOfNumberField;
        
        private bool typeOfNumberFieldSpecified;
        
        private MediaClassComponents[] mediaClassField;
        
        private long connectionRateField;
        
        private bool connectionRateFieldSpecified;
        
        private bitRateEnum bitRateField;
        
        private bool bitRateFieldSpecified;
        
        private long delayToleranceField;
        
        private bool delayToleranceFieldSpecified;
        
        private switchingSubDomainCCIETypeEnum switchingSubDomainCCIETypeField;
        
        private bool switchingSubDomainCCIETypeFieldSpecified;
        
        private string switchingSubDomainInformationElementsField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeOfNumberEnum typeOfNumber {
            get {
                return this.typeOfNumberField;
            }
            set {
                this.typeOfNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeOfNumberSpecified {
            get {
                return this.typeOfNumberFieldSpecified;
            }
            set {
                this.typeOfNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public MediaClassComponents[] mediaClass {
            get {
                return this.mediaClassField;
            }
            set {
                this.mediaClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long connectionRate {
            get {
                return this.connectionRateField;
            }
            set {
                this.connectionRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionRateSpecified {
            get {
                return this.connectionRateFieldSpecified;
            }
            set {
                this.connectionRateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bitRateEnum bitRate {
            get {
                return this.bitRateField;
            }
            set {
                this.bitRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bitRateSpecified {
            get {
                return this.bitRateFieldSpecified;
            }
            set {
                this.bitRateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long delayTolerance {
            get {
                return this.delayToleranceField;
            }
            set {
                this.delayToleranceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delayToleranceSpecified {
            get {
                return this.delayToleranceFieldSpecified;
            }
            set {
                this.delayToleranceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public switchingSubDomainCCIETypeEnum switchingSubDomainCCIEType {
            get {
                return this.switchingSubDomainCCIETypeField;
            }
            set {
                this.switchingSubDomainCCIETypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool switchingSubDomainCCIETypeSpecified {
            get {
                return this.switchingSubDomainCCIETypeFieldSpecified;
            }
            set {
                this.switchingSubDomainCCIETypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string switchingSubDomainInformationElements {
            get {
                return this.switchingSubDomainInformationElementsField;
            }
            set {
                this.switchingSubDomainInformationElementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

#pragma warning restore 1591
}
