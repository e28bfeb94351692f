namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class SynthesizeMessage {
        
        private string textToBeSynthesizedField;
        
        private ControlData controlField;
        
        private CSTACommonArguments extensionsField;
        
        /// <remarks/>
        public string textToBeSynthesized {
            get {
                return this.textToBeSynthesizedField;
            }
            set {
                this.textToBeSynthesizedField = value;
            }
        }
        
        /// <remarks/>
        public ControlData control {
            get {
                return this.controlField;
            }
            set {
                this.controlField = value;
            }
        }
        
        /// <remarks/>
        public CSTACommonArguments extensions {
            get {
                return this.extensionsField;
            }
            set {
                this.extensionsField = value;
            }
        }
    }
}
