namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SPML {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:1:0")]
    public partial class ModifyResponse : SpmlResponse {
        
        private Modifications modificationsField;
        
        /// <remarks/>
        [XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Modifications modifications {
            get {
                return this.modificationsField;
            }
            set {
                this.modificationsField = value;
            }
        }
    }
}
