namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SPML {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:1:0")]
    public partial class StatusResponse : SpmlResponse {
        
        private ModifyResponse modifyResponseField;
        
        private AddResponse addResponseField;
        
        private DeleteResponse deleteResponseField;
        
        private ExtendedResponse extendedResponseField;
        
        private SearchResponse searchResponseField;
        
        private SchemaResponse schemaResponseField;
        
        private BatchResponse batchResponseField;
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ModifyResponse modifyResponse {
            get {
                return this.modifyResponseField;
            }
            set {
                this.modifyResponseField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AddResponse addResponse {
            get {
                return this.addResponseField;
            }
            set {
                this.addResponseField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeleteResponse deleteResponse {
            get {
                return this.deleteResponseField;
            }
            set {
                this.deleteResponseField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ExtendedResponse extendedResponse {
            get {
                return this.extendedResponseField;
            }
            set {
                this.extendedResponseField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SearchResponse searchResponse {
            get {
                return this.searchResponseField;
            }
            set {
                this.searchResponseField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SchemaResponse schemaResponse {
            get {
                return this.schemaResponseField;
            }
            set {
                this.schemaResponseField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public BatchResponse batchResponse {
            get {
                return this.batchResponseField;
            }
            set {
                this.batchResponseField = value;
            }
        }
    }
}
