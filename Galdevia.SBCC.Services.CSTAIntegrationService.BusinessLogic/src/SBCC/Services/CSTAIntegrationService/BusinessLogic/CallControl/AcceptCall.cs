#pragma warning disable 1591

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControl {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class AcceptCall {
        
        private ConnectionID callToBeAcceptedField;
        
        private CorrelatorData correlatorDataField;
        
        private UserData userDataField;
        
        private CSTACommonArguments extensionsField;
        
        /// <remarks/>
        public ConnectionID callToBeAccepted {
            get {
                return this.callToBeAcceptedField;
            }
            set {
                this.callToBeAcceptedField = value;
            }
        }
        
        /// <remarks/>
        public CorrelatorData correlatorData {
            get {
                return this.correlatorDataField;
            }
            set {
                this.correlatorDataField = value;
            }
        }
        
        /// <remarks/>
        public UserData userData {
            get {
                return this.userDataField;
            }
            set {
                this.userDataField = value;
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


#pragma warning restore 1591
}
