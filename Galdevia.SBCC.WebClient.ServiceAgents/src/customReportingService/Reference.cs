namespace Galdevia.SBCC.WebClient.ServiceAgents.customReportingService {
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    public partial class EntityKey : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string entitySetNameField;
        
        private string entityContainerNameField;
        
        private EntityKeyMember[] entityKeyValuesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EntitySetName {
            get {
                return this.entitySetNameField;
            }
            set {
                this.entitySetNameField = value;
                this.RaisePropertyChanged("EntitySetName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string EntityContainerName {
            get {
                return this.entityContainerNameField;
            }
            set {
                this.entityContainerNameField = value;
                this.RaisePropertyChanged("EntityContainerName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public EntityKeyMember[] EntityKeyValues {
            get {
                return this.entityKeyValuesField;
            }
            set {
                this.entityKeyValuesField = value;
                this.RaisePropertyChanged("EntityKeyValues");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    public partial class EntityKeyMember : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string keyField;
        
        private object valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
                this.RaisePropertyChanged("Key");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public object Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    public partial class StandardParameters : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
                this.RaisePropertyChanged("StartDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
                this.RaisePropertyChanged("EndDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string StartHours {
            get {
                return this.startHoursField;
            }
            set {
                this.startHoursField = value;
                this.RaisePropertyChanged("StartHours");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string EndHours {
            get {
                return this.endHoursField;
            }
            set {
                this.endHoursField = value;
                this.RaisePropertyChanged("EndHours");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool IncludeSaturdays {
            get {
                return this.includeSaturdaysField;
            }
            set {
                this.includeSaturdaysField = value;
                this.RaisePropertyChanged("IncludeSaturdays");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool IncludeSundays {
            get {
                return this.includeSundaysField;
            }
            set {
                this.includeSundaysField = value;
                this.RaisePropertyChanged("IncludeSundays");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool IncludeInternalCalls {
            get {
                return this.includeInternalCallsField;
            }
            set {
                this.includeInternalCallsField = value;
                this.RaisePropertyChanged("IncludeInternalCalls");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int AnswerThreshold {
            get {
                return this.answerThresholdField;
            }
            set {
                this.answerThresholdField = value;
                this.RaisePropertyChanged("AnswerThreshold");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int LostThreshold {
            get {
                return this.lostThresholdField;
            }
            set {
                this.lostThresholdField = value;
                this.RaisePropertyChanged("LostThreshold");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int MinTalkThreshold {
            get {
                return this.minTalkThresholdField;
            }
            set {
                this.minTalkThresholdField = value;
                this.RaisePropertyChanged("MinTalkThreshold");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int MaxTalkThreshold {
            get {
                return this.maxTalkThresholdField;
            }
            set {
                this.maxTalkThresholdField = value;
                this.RaisePropertyChanged("MaxTalkThreshold");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool PreviewOnly {
            get {
                return this.previewOnlyField;
            }
            set {
                this.previewOnlyField = value;
                this.RaisePropertyChanged("PreviewOnly");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    public partial class CustomReportingSystem : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        
        private long c176Field;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long c20 {
            get {
                return this.c20Field;
            }
            set {
                this.c20Field = value;
                this.RaisePropertyChanged("c20");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long c21 {
            get {
                return this.c21Field;
            }
            set {
                this.c21Field = value;
                this.RaisePropertyChanged("c21");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long c22 {
            get {
                return this.c22Field;
            }
            set {
                this.c22Field = value;
                this.RaisePropertyChanged("c22");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long c23 {
            get {
                return this.c23Field;
            }
            set {
                this.c23Field = value;
                this.RaisePropertyChanged("c23");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long c24 {
            get {
                return this.c24Field;
            }
            set {
                this.c24Field = value;
                this.RaisePropertyChanged("c24");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long c25 {
            get {
                return this.c25Field;
            }
            set {
                this.c25Field = value;
                this.RaisePropertyChanged("c25");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public long c26 {
            get {
                return this.c26Field;
            }
            set {
                this.c26Field = value;
                this.RaisePropertyChanged("c26");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long c27 {
            get {
                return this.c27Field;
            }
            set {
                this.c27Field = value;
                this.RaisePropertyChanged("c27");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public long c28 {
            get {
                return this.c28Field;
            }
            set {
                this.c28Field = value;
                this.RaisePropertyChanged("c28");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public long c98 {
            get {
                return this.c98Field;
            }
            set {
                this.c98Field = value;
                this.RaisePropertyChanged("c98");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public long c99 {
            get {
                return this.c99Field;
            }
            set {
                this.c99Field = value;
                this.RaisePropertyChanged("c99");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string c49 {
            get {
                return this.c49Field;
            }
            set {
                this.c49Field = value;
                this.RaisePropertyChanged("c49");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string c50 {
            get {
                return this.c50Field;
            }
            set {
                this.c50Field = value;
                this.RaisePropertyChanged("c50");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string c51 {
            get {
                return this.c51Field;
            }
            set {
                this.c51Field = value;
                this.RaisePropertyChanged("c51");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string c52 {
            get {
                return this.c52Field;
            }
            set {
                this.c52Field = value;
                this.RaisePropertyChanged("c52");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string c53 {
            get {
                return this.c53Field;
            }
            set {
                this.c53Field = value;
                this.RaisePropertyChanged("c53");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string c54 {
            get {
                return this.c54Field;
            }
            set {
                this.c54Field = value;
                this.RaisePropertyChanged("c54");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string c55 {
            get {
                return this.c55Field;
            }
            set {
                this.c55Field = value;
                this.RaisePropertyChanged("c55");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string c56 {
            get {
                return this.c56Field;
            }
            set {
                this.c56Field = value;
                this.RaisePropertyChanged("c56");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string c57 {
            get {
                return this.c57Field;
            }
            set {
                this.c57Field = value;
                this.RaisePropertyChanged("c57");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string c58 {
            get {
                return this.c58Field;
            }
            set {
                this.c58Field = value;
                this.RaisePropertyChanged("c58");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public long c65 {
            get {
                return this.c65Field;
            }
            set {
                this.c65Field = value;
                this.RaisePropertyChanged("c65");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public long c66 {
            get {
                return this.c66Field;
            }
            set {
                this.c66Field = value;
                this.RaisePropertyChanged("c66");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public double c90 {
            get {
                return this.c90Field;
            }
            set {
                this.c90Field = value;
                this.RaisePropertyChanged("c90");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string c91 {
            get {
                return this.c91Field;
            }
            set {
                this.c91Field = value;
                this.RaisePropertyChanged("c91");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string c117 {
            get {
                return this.c117Field;
            }
            set {
                this.c117Field = value;
                this.RaisePropertyChanged("c117");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string c118 {
            get {
                return this.c118Field;
            }
            set {
                this.c118Field = value;
                this.RaisePropertyChanged("c118");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public long c119 {
            get {
                return this.c119Field;
            }
            set {
                this.c119Field = value;
                this.RaisePropertyChanged("c119");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public long c120 {
            get {
                return this.c120Field;
            }
            set {
                this.c120Field = value;
                this.RaisePropertyChanged("c120");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public long c121 {
            get {
                return this.c121Field;
            }
            set {
                this.c121Field = value;
                this.RaisePropertyChanged("c121");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string c122 {
            get {
                return this.c122Field;
            }
            set {
                this.c122Field = value;
                this.RaisePropertyChanged("c122");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string c123 {
            get {
                return this.c123Field;
            }
            set {
                this.c123Field = value;
                this.RaisePropertyChanged("c123");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string c124 {
            get {
                return this.c124Field;
            }
            set {
                this.c124Field = value;
                this.RaisePropertyChanged("c124");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string c125 {
            get {
                return this.c125Field;
            }
            set {
                this.c125Field = value;
                this.RaisePropertyChanged("c125");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string c126 {
            get {
                return this.c126Field;
            }
            set {
                this.c126Field = value;
                this.RaisePropertyChanged("c126");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string c127 {
            get {
                return this.c127Field;
            }
            set {
                this.c127Field = value;
                this.RaisePropertyChanged("c127");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public double c128 {
            get {
                return this.c128Field;
            }
            set {
                this.c128Field = value;
                this.RaisePropertyChanged("c128");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public long c129 {
            get {
                return this.c129Field;
            }
            set {
                this.c129Field = value;
                this.RaisePropertyChanged("c129");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public long c130 {
            get {
                return this.c130Field;
            }
            set {
                this.c130Field = value;
                this.RaisePropertyChanged("c130");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public long c131 {
            get {
                return this.c131Field;
            }
            set {
                this.c131Field = value;
                this.RaisePropertyChanged("c131");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public long c132 {
            get {
                return this.c132Field;
            }
            set {
                this.c132Field = value;
                this.RaisePropertyChanged("c132");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public long c133 {
            get {
                return this.c133Field;
            }
            set {
                this.c133Field = value;
                this.RaisePropertyChanged("c133");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public long c162 {
            get {
                return this.c162Field;
            }
            set {
                this.c162Field = value;
                this.RaisePropertyChanged("c162");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public long c163 {
            get {
                return this.c163Field;
            }
            set {
                this.c163Field = value;
                this.RaisePropertyChanged("c163");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public long c164 {
            get {
                return this.c164Field;
            }
            set {
                this.c164Field = value;
                this.RaisePropertyChanged("c164");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public long c165 {
            get {
                return this.c165Field;
            }
            set {
                this.c165Field = value;
                this.RaisePropertyChanged("c165");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public long c166 {
            get {
                return this.c166Field;
            }
            set {
                this.c166Field = value;
                this.RaisePropertyChanged("c166");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public long c167 {
            get {
                return this.c167Field;
            }
            set {
                this.c167Field = value;
                this.RaisePropertyChanged("c167");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public long c168 {
            get {
                return this.c168Field;
            }
            set {
                this.c168Field = value;
                this.RaisePropertyChanged("c168");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public long c169 {
            get {
                return this.c169Field;
            }
            set {
                this.c169Field = value;
                this.RaisePropertyChanged("c169");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public long c170 {
            get {
                return this.c170Field;
            }
            set {
                this.c170Field = value;
                this.RaisePropertyChanged("c170");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=51)]
        public long c171 {
            get {
                return this.c171Field;
            }
            set {
                this.c171Field = value;
                this.RaisePropertyChanged("c171");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=52)]
        public long c172 {
            get {
                return this.c172Field;
            }
            set {
                this.c172Field = value;
                this.RaisePropertyChanged("c172");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=53)]
        public long c173 {
            get {
                return this.c173Field;
            }
            set {
                this.c173Field = value;
                this.RaisePropertyChanged("c173");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        public long c174 {
            get {
                return this.c174Field;
            }
            set {
                this.c174Field = value;
                this.RaisePropertyChanged("c174");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=55)]
        public long c175 {
            get {
                return this.c175Field;
            }
            set {
                this.c175Field = value;
                this.RaisePropertyChanged("c175");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=56)]
        public long c176 {
            get {
                return this.c176Field;
            }
            set {
                this.c176Field = value;
                this.RaisePropertyChanged("c176");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=57)]
        public float d44 {
            get {
                return this.d44Field;
            }
            set {
                this.d44Field = value;
                this.RaisePropertyChanged("d44");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=58)]
        public float d45 {
            get {
                return this.d45Field;
            }
            set {
                this.d45Field = value;
                this.RaisePropertyChanged("d45");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=59)]
        public float d66 {
            get {
                return this.d66Field;
            }
            set {
                this.d66Field = value;
                this.RaisePropertyChanged("d66");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=60)]
        public int d71 {
            get {
                return this.d71Field;
            }
            set {
                this.d71Field = value;
                this.RaisePropertyChanged("d71");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=61)]
        public int d72 {
            get {
                return this.d72Field;
            }
            set {
                this.d72Field = value;
                this.RaisePropertyChanged("d72");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=62)]
        public int d73 {
            get {
                return this.d73Field;
            }
            set {
                this.d73Field = value;
                this.RaisePropertyChanged("d73");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=63)]
        public int d74 {
            get {
                return this.d74Field;
            }
            set {
                this.d74Field = value;
                this.RaisePropertyChanged("d74");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=64)]
        public string d75 {
            get {
                return this.d75Field;
            }
            set {
                this.d75Field = value;
                this.RaisePropertyChanged("d75");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=65)]
        public int d83 {
            get {
                return this.d83Field;
            }
            set {
                this.d83Field = value;
                this.RaisePropertyChanged("d83");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=66)]
        public string d76 {
            get {
                return this.d76Field;
            }
            set {
                this.d76Field = value;
                this.RaisePropertyChanged("d76");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=67)]
        public string d77 {
            get {
                return this.d77Field;
            }
            set {
                this.d77Field = value;
                this.RaisePropertyChanged("d77");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=68)]
        public string d78 {
            get {
                return this.d78Field;
            }
            set {
                this.d78Field = value;
                this.RaisePropertyChanged("d78");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=69)]
        public float d79 {
            get {
                return this.d79Field;
            }
            set {
                this.d79Field = value;
                this.RaisePropertyChanged("d79");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=70)]
        public string d80 {
            get {
                return this.d80Field;
            }
            set {
                this.d80Field = value;
                this.RaisePropertyChanged("d80");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=71)]
        public float d81 {
            get {
                return this.d81Field;
            }
            set {
                this.d81Field = value;
                this.RaisePropertyChanged("d81");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=72)]
        public string d82 {
            get {
                return this.d82Field;
            }
            set {
                this.d82Field = value;
                this.RaisePropertyChanged("d82");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    public partial class CustomReportingVoicemail : object, System.ComponentModel.INotifyPropertyChanged {
        
        private long c59Field;
        
        private long c60Field;
        
        private long c93Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long c59 {
            get {
                return this.c59Field;
            }
            set {
                this.c59Field = value;
                this.RaisePropertyChanged("c59");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long c60 {
            get {
                return this.c60Field;
            }
            set {
                this.c60Field = value;
                this.RaisePropertyChanged("c60");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long c93 {
            get {
                return this.c93Field;
            }
            set {
                this.c93Field = value;
                this.RaisePropertyChanged("c93");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
