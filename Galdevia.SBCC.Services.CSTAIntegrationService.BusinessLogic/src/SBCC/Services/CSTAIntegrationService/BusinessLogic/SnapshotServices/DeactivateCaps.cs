using System;

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DeactivateCaps
    {
        
        private bool resourceField;
        
        private bool resourceFieldSpecified;
        
        private bool grammarNameField;
        
        private bool grammarNameFieldSpecified;
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;

        /// <remarks/>
        public bool resource
        {
            get
            {
                return this.resourceField;
            }
            set
            {
                this.resourceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resourceSpecified
        {
            get
            {
                return this.resourceFieldSpecified;
            }
            set
            {
                this.resourceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool grammarName
        {
            get
            {
                return this.grammarNameField;
            }
            set
            {
                this.grammarNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grammarNameSpecified
        {
            get
            {
                return this.grammarNameFieldSpecified;
            }
            set
            {
                this.grammarNameFieldSpecified = value;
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
    }
}
