using Galdevia.SBCC.WebClient.ServiceAgents.customReportingService;
namespace CCRCustomReportSchedulerTask.customReportingService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(vwCustomReportingVoicemailTag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(vwCustomReportingAgent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(vwCustomReportingCall))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(vwCustomReportingSystemDowntime))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(vwCustomReportingMessage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(vwCustomReportingAlarm))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(vwCustomReportingState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(vwCustomReportingQueue))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    public abstract class EntityObject : StructuralObject {

        private EntityKey entityKeyField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EntityKey EntityKey {
            get {
                return this.entityKeyField;
            }
            set {
                this.entityKeyField = value;
                this.RaisePropertyChanged("EntityKey");
            }
        }

        protected EntityObject() {
        }
    }
}
