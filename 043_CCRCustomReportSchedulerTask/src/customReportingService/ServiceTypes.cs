// The service's data types that the generated client below (Reference*.cs) uses but did not bring along:
// StandardParameters, CustomReportingSystem, CustomReportingVoicemail, EntityKey and EntityKeyMember as Mono's
// wsdl tool generates them from the CustomReporting service's WSDL, plus the StructuralObject base and the
// client channel interface.
namespace CCRCustomReportSchedulerTask.customReportingService {

    public interface CustomReportingSoapChannel : CustomReportingSoap, System.ServiceModel.IClientChannel {
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EntityObject))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    public abstract partial class StructuralObject : System.ComponentModel.INotifyPropertyChanged {

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    public partial class EntityKey {
        
        private string entitySetNameField;
        
        private string entityContainerNameField;
        
        private EntityKeyMember[] entityKeyValuesField;
        
        /// <remarks/>
        public string EntitySetName {
            get {
                return this.entitySetNameField;
            }
            set {
                this.entitySetNameField = value;
            }
        }
        
        /// <remarks/>
        public string EntityContainerName {
            get {
                return this.entityContainerNameField;
            }
            set {
                this.entityContainerNameField = value;
            }
        }
        
        /// <remarks/>
        public EntityKeyMember[] EntityKeyValues {
            get {
                return this.entityKeyValuesField;
            }
            set {
                this.entityKeyValuesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    public partial class EntityKeyMember {
        
        private string keyField;
        
        private object valueField;
        
        /// <remarks/>
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        public object Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    public partial class StandardParameters {
        
        private System.DateTime startDateField;
        
        private System.DateTime endDateField;
        
        private string startHoursField;
        
        private string endHoursField;
        
        private bool includeSaturdaysField;
        
        private bool includeSundaysField;
        
        private bool includeInternalCallsField;
        
        private int answerThresholdField;
        
        private int lostThresholdField;
        
        private int minTalkThresholdField;
        
        private int maxTalkThresholdField;
        
        private bool previewOnlyField;
        
        /// <remarks/>
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        /// <remarks/>
        public string StartHours {
            get {
                return this.startHoursField;
            }
            set {
                this.startHoursField = value;
            }
        }
        
        /// <remarks/>
        public string EndHours {
            get {
                return this.endHoursField;
            }
            set {
                this.endHoursField = value;
            }
        }
        
        /// <remarks/>
        public bool IncludeSaturdays {
            get {
                return this.includeSaturdaysField;
            }
            set {
                this.includeSaturdaysField = value;
            }
        }
        
        /// <remarks/>
        public bool IncludeSundays {
            get {
                return this.includeSundaysField;
            }
            set {
                this.includeSundaysField = value;
            }
        }
        
        /// <remarks/>
        public bool IncludeInternalCalls {
            get {
                return this.includeInternalCallsField;
            }
            set {
                this.includeInternalCallsField = value;
            }
        }
        
        /// <remarks/>
        public int AnswerThreshold {
            get {
                return this.answerThresholdField;
            }
            set {
                this.answerThresholdField = value;
            }
        }
        
        /// <remarks/>
        public int LostThreshold {
            get {
                return this.lostThresholdField;
            }
            set {
                this.lostThresholdField = value;
            }
        }
        
        /// <remarks/>
        public int MinTalkThreshold {
            get {
                return this.minTalkThresholdField;
            }
            set {
                this.minTalkThresholdField = value;
            }
        }
        
        /// <remarks/>
        public int MaxTalkThreshold {
            get {
                return this.maxTalkThresholdField;
            }
            set {
                this.maxTalkThresholdField = value;
            }
        }
        
        /// <remarks/>
        public bool PreviewOnly {
            get {
                return this.previewOnlyField;
            }
            set {
                this.previewOnlyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    public partial class CustomReportingSystem {
        
        private long c20Field;
        
        private long c21Field;
        
        private long c22Field;
        
        private long c23Field;
        
        private long c24Field;
        
        private long c25Field;
        
        private long c26Field;
        
        private long c27Field;
        
        private long c28Field;
        
        private long c98Field;
        
        private long c99Field;
        
        private string c49Field;
        
        private string c50Field;
        
        private string c51Field;
        
        private string c52Field;
        
        private string c53Field;
        
        private string c54Field;
        
        private string c55Field;
        
        private string c56Field;
        
        private string c57Field;
        
        private string c58Field;
        
        private long c65Field;
        
        private long c66Field;
        
        private double c90Field;
        
        private string c91Field;
        
        private string c117Field;
        
        private string c118Field;
        
        private long c119Field;
        
        private long c120Field;
        
        private long c121Field;
        
        private string c122Field;
        
        private string c123Field;
        
        private string c124Field;
        
        private string c125Field;
        
        private string c126Field;
        
        private string c127Field;
        
        private double c128Field;
        
        private long c129Field;
        
        private long c130Field;
        
        private long c131Field;
        
        private long c132Field;
        
        private long c133Field;
        
        private long c162Field;
        
        private long c163Field;
        
        private long c164Field;
        
        private long c165Field;
        
        private long c166Field;
        
        private long c167Field;
        
        private long c168Field;
        
        private long c169Field;
        
        private long c170Field;
        
        private long c171Field;
        
        private long c172Field;
        
        private long c173Field;
        
        private long c174Field;
        
        private long c175Field;
        
        private float d44Field;
        
        private float d45Field;
        
        private float d66Field;
        
        private int d71Field;
        
        private int d72Field;
        
        private int d73Field;
        
        private int d74Field;
        
        private string d75Field;
        
        private int d83Field;
        
        private string d76Field;
        
        private string d77Field;
        
        private string d78Field;
        
        private float d79Field;
        
        private string d80Field;
        
        private float d81Field;
        
        private string d82Field;
        
        private long c176Field;
        
        /// <remarks/>
        public long c20 {
            get {
                return this.c20Field;
            }
            set {
                this.c20Field = value;
            }
        }
        
        /// <remarks/>
        public long c21 {
            get {
                return this.c21Field;
            }
            set {
                this.c21Field = value;
            }
        }
        
        /// <remarks/>
        public long c22 {
            get {
                return this.c22Field;
            }
            set {
                this.c22Field = value;
            }
        }
        
        /// <remarks/>
        public long c23 {
            get {
                return this.c23Field;
            }
            set {
                this.c23Field = value;
            }
        }
        
        /// <remarks/>
        public long c24 {
            get {
                return this.c24Field;
            }
            set {
                this.c24Field = value;
            }
        }
        
        /// <remarks/>
        public long c25 {
            get {
                return this.c25Field;
            }
            set {
                this.c25Field = value;
            }
        }
        
        /// <remarks/>
        public long c26 {
            get {
                return this.c26Field;
            }
            set {
                this.c26Field = value;
            }
        }
        
        /// <remarks/>
        public long c27 {
            get {
                return this.c27Field;
            }
            set {
                this.c27Field = value;
            }
        }
        
        /// <remarks/>
        public long c28 {
            get {
                return this.c28Field;
            }
            set {
                this.c28Field = value;
            }
        }
        
        /// <remarks/>
        public long c98 {
            get {
                return this.c98Field;
            }
            set {
                this.c98Field = value;
            }
        }
        
        /// <remarks/>
        public long c99 {
            get {
                return this.c99Field;
            }
            set {
                this.c99Field = value;
            }
        }
        
        /// <remarks/>
        public string c49 {
            get {
                return this.c49Field;
            }
            set {
                this.c49Field = value;
            }
        }
        
        /// <remarks/>
        public string c50 {
            get {
                return this.c50Field;
            }
            set {
                this.c50Field = value;
            }
        }
        
        /// <remarks/>
        public string c51 {
            get {
                return this.c51Field;
            }
            set {
                this.c51Field = value;
            }
        }
        
        /// <remarks/>
        public string c52 {
            get {
                return this.c52Field;
            }
            set {
                this.c52Field = value;
            }
        }
        
        /// <remarks/>
        public string c53 {
            get {
                return this.c53Field;
            }
            set {
                this.c53Field = value;
            }
        }
        
        /// <remarks/>
        public string c54 {
            get {
                return this.c54Field;
            }
            set {
                this.c54Field = value;
            }
        }
        
        /// <remarks/>
        public string c55 {
            get {
                return this.c55Field;
            }
            set {
                this.c55Field = value;
            }
        }
        
        /// <remarks/>
        public string c56 {
            get {
                return this.c56Field;
            }
            set {
                this.c56Field = value;
            }
        }
        
        /// <remarks/>
        public string c57 {
            get {
                return this.c57Field;
            }
            set {
                this.c57Field = value;
            }
        }
        
        /// <remarks/>
        public string c58 {
            get {
                return this.c58Field;
            }
            set {
                this.c58Field = value;
            }
        }
        
        /// <remarks/>
        public long c65 {
            get {
                return this.c65Field;
            }
            set {
                this.c65Field = value;
            }
        }
        
        /// <remarks/>
        public long c66 {
            get {
                return this.c66Field;
            }
            set {
                this.c66Field = value;
            }
        }
        
        /// <remarks/>
        public double c90 {
            get {
                return this.c90Field;
            }
            set {
                this.c90Field = value;
            }
        }
        
        /// <remarks/>
        public string c91 {
            get {
                return this.c91Field;
            }
            set {
                this.c91Field = value;
            }
        }
        
        /// <remarks/>
        public string c117 {
            get {
                return this.c117Field;
            }
            set {
                this.c117Field = value;
            }
        }
        
        /// <remarks/>
        public string c118 {
            get {
                return this.c118Field;
            }
            set {
                this.c118Field = value;
            }
        }
        
        /// <remarks/>
        public long c119 {
            get {
                return this.c119Field;
            }
            set {
                this.c119Field = value;
            }
        }
        
        /// <remarks/>
        public long c120 {
            get {
                return this.c120Field;
            }
            set {
                this.c120Field = value;
            }
        }
        
        /// <remarks/>
        public long c121 {
            get {
                return this.c121Field;
            }
            set {
                this.c121Field = value;
            }
        }
        
        /// <remarks/>
        public string c122 {
            get {
                return this.c122Field;
            }
            set {
                this.c122Field = value;
            }
        }
        
        /// <remarks/>
        public string c123 {
            get {
                return this.c123Field;
            }
            set {
                this.c123Field = value;
            }
        }
        
        /// <remarks/>
        public string c124 {
            get {
                return this.c124Field;
            }
            set {
                this.c124Field = value;
            }
        }
        
        /// <remarks/>
        public string c125 {
            get {
                return this.c125Field;
            }
            set {
                this.c125Field = value;
            }
        }
        
        /// <remarks/>
        public string c126 {
            get {
                return this.c126Field;
            }
            set {
                this.c126Field = value;
            }
        }
        
        /// <remarks/>
        public string c127 {
            get {
                return this.c127Field;
            }
            set {
                this.c127Field = value;
            }
        }
        
        /// <remarks/>
        public double c128 {
            get {
                return this.c128Field;
            }
            set {
                this.c128Field = value;
            }
        }
        
        /// <remarks/>
        public long c129 {
            get {
                return this.c129Field;
            }
            set {
                this.c129Field = value;
            }
        }
        
        /// <remarks/>
        public long c130 {
            get {
                return this.c130Field;
            }
            set {
                this.c130Field = value;
            }
        }
        
        /// <remarks/>
        public long c131 {
            get {
                return this.c131Field;
            }
            set {
                this.c131Field = value;
            }
        }
        
        /// <remarks/>
        public long c132 {
            get {
                return this.c132Field;
            }
            set {
                this.c132Field = value;
            }
        }
        
        /// <remarks/>
        public long c133 {
            get {
                return this.c133Field;
            }
            set {
                this.c133Field = value;
            }
        }
        
        /// <remarks/>
        public long c162 {
            get {
                return this.c162Field;
            }
            set {
                this.c162Field = value;
            }
        }
        
        /// <remarks/>
        public long c163 {
            get {
                return this.c163Field;
            }
            set {
                this.c163Field = value;
            }
        }
        
        /// <remarks/>
        public long c164 {
            get {
                return this.c164Field;
            }
            set {
                this.c164Field = value;
            }
        }
        
        /// <remarks/>
        public long c165 {
            get {
                return this.c165Field;
            }
            set {
                this.c165Field = value;
            }
        }
        
        /// <remarks/>
        public long c166 {
            get {
                return this.c166Field;
            }
            set {
                this.c166Field = value;
            }
        }
        
        /// <remarks/>
        public long c167 {
            get {
                return this.c167Field;
            }
            set {
                this.c167Field = value;
            }
        }
        
        /// <remarks/>
        public long c168 {
            get {
                return this.c168Field;
            }
            set {
                this.c168Field = value;
            }
        }
        
        /// <remarks/>
        public long c169 {
            get {
                return this.c169Field;
            }
            set {
                this.c169Field = value;
            }
        }
        
        /// <remarks/>
        public long c170 {
            get {
                return this.c170Field;
            }
            set {
                this.c170Field = value;
            }
        }
        
        /// <remarks/>
        public long c171 {
            get {
                return this.c171Field;
            }
            set {
                this.c171Field = value;
            }
        }
        
        /// <remarks/>
        public long c172 {
            get {
                return this.c172Field;
            }
            set {
                this.c172Field = value;
            }
        }
        
        /// <remarks/>
        public long c173 {
            get {
                return this.c173Field;
            }
            set {
                this.c173Field = value;
            }
        }
        
        /// <remarks/>
        public long c174 {
            get {
                return this.c174Field;
            }
            set {
                this.c174Field = value;
            }
        }
        
        /// <remarks/>
        public long c175 {
            get {
                return this.c175Field;
            }
            set {
                this.c175Field = value;
            }
        }
        
        /// <remarks/>
        public float d44 {
            get {
                return this.d44Field;
            }
            set {
                this.d44Field = value;
            }
        }
        
        /// <remarks/>
        public float d45 {
            get {
                return this.d45Field;
            }
            set {
                this.d45Field = value;
            }
        }
        
        /// <remarks/>
        public float d66 {
            get {
                return this.d66Field;
            }
            set {
                this.d66Field = value;
            }
        }
        
        /// <remarks/>
        public int d71 {
            get {
                return this.d71Field;
            }
            set {
                this.d71Field = value;
            }
        }
        
        /// <remarks/>
        public int d72 {
            get {
                return this.d72Field;
            }
            set {
                this.d72Field = value;
            }
        }
        
        /// <remarks/>
        public int d73 {
            get {
                return this.d73Field;
            }
            set {
                this.d73Field = value;
            }
        }
        
        /// <remarks/>
        public int d74 {
            get {
                return this.d74Field;
            }
            set {
                this.d74Field = value;
            }
        }
        
        /// <remarks/>
        public string d75 {
            get {
                return this.d75Field;
            }
            set {
                this.d75Field = value;
            }
        }
        
        /// <remarks/>
        public int d83 {
            get {
                return this.d83Field;
            }
            set {
                this.d83Field = value;
            }
        }
        
        /// <remarks/>
        public string d76 {
            get {
                return this.d76Field;
            }
            set {
                this.d76Field = value;
            }
        }
        
        /// <remarks/>
        public string d77 {
            get {
                return this.d77Field;
            }
            set {
                this.d77Field = value;
            }
        }
        
        /// <remarks/>
        public string d78 {
            get {
                return this.d78Field;
            }
            set {
                this.d78Field = value;
            }
        }
        
        /// <remarks/>
        public float d79 {
            get {
                return this.d79Field;
            }
            set {
                this.d79Field = value;
            }
        }
        
        /// <remarks/>
        public string d80 {
            get {
                return this.d80Field;
            }
            set {
                this.d80Field = value;
            }
        }
        
        /// <remarks/>
        public float d81 {
            get {
                return this.d81Field;
            }
            set {
                this.d81Field = value;
            }
        }
        
        /// <remarks/>
        public string d82 {
            get {
                return this.d82Field;
            }
            set {
                this.d82Field = value;
            }
        }
        
        /// <remarks/>
        public long c176 {
            get {
                return this.c176Field;
            }
            set {
                this.c176Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "0.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    public partial class CustomReportingVoicemail {
        
        private long c59Field;
        
        private long c60Field;
        
        private long c93Field;
        
        /// <remarks/>
        public long c59 {
            get {
                return this.c59Field;
            }
            set {
                this.c59Field = value;
            }
        }
        
        /// <remarks/>
        public long c60 {
            get {
                return this.c60Field;
            }
            set {
                this.c60Field = value;
            }
        }
        
        /// <remarks/>
        public long c93 {
            get {
                return this.c93Field;
            }
            set {
                this.c93Field = value;
            }
        }
    }
}
