namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AgentToHGSimple", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AgentToHGSimple : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<AgentToHGAvailabilty> AgentHGListField;
        
        private int HGIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<AgentToHGAvailabilty> AgentHGList {
            get {
                return this.AgentHGListField;
            }
            set {
                if ((object.ReferenceEquals(this.AgentHGListField, value) != true)) {
                    this.AgentHGListField = value;
                    this.RaisePropertyChanged("AgentHGList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HGID {
            get {
                return this.HGIDField;
            }
            set {
                if ((this.HGIDField.Equals(value) != true)) {
                    this.HGIDField = value;
                    this.RaisePropertyChanged("HGID");
                }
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AgentToHGAvailabilty", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AgentToHGAvailabilty : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int AgentIdField;
        
        private bool AvailableField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AgentId {
            get {
                return this.AgentIdField;
            }
            set {
                if ((this.AgentIdField.Equals(value) != true)) {
                    this.AgentIdField = value;
                    this.RaisePropertyChanged("AgentId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Available {
            get {
                return this.AvailableField;
            }
            set {
                if ((this.AvailableField.Equals(value) != true)) {
                    this.AvailableField = value;
                    this.RaisePropertyChanged("Available");
                }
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SupervisorViews", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    public class SupervisorViews : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string supervisorFullNameField;
        
        private int supervisorIdField;
        
        private string supervisorNameField;
        
        private System.Collections.Generic.Dictionary<int, SupervisorViewItem> viewsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string supervisorFullName {
            get {
                return this.supervisorFullNameField;
            }
            set {
                if ((object.ReferenceEquals(this.supervisorFullNameField, value) != true)) {
                    this.supervisorFullNameField = value;
                    this.RaisePropertyChanged("supervisorFullName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int supervisorId {
            get {
                return this.supervisorIdField;
            }
            set {
                if ((this.supervisorIdField.Equals(value) != true)) {
                    this.supervisorIdField = value;
                    this.RaisePropertyChanged("supervisorId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string supervisorName {
            get {
                return this.supervisorNameField;
            }
            set {
                if ((object.ReferenceEquals(this.supervisorNameField, value) != true)) {
                    this.supervisorNameField = value;
                    this.RaisePropertyChanged("supervisorName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, SupervisorViewItem> views {
            get {
                return this.viewsField;
            }
            set {
                if ((object.ReferenceEquals(this.viewsField, value) != true)) {
                    this.viewsField = value;
                    this.RaisePropertyChanged("views");
                }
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatDefinition", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    public class StatDefinition : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CallStatType CallTypeField;
        
        private int NumberOfAlarmsField;
        
        private StatGroup StatGroupIdField;
        
        private string StatHashValueField;
        
        private string StatViewHashValueField;
        
        private int parentIdField;
        
        private int statIdField;
        
        private int targetIdField;
        
        private int viewIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CallStatType CallType {
            get {
                return this.CallTypeField;
            }
            set {
                if ((this.CallTypeField.Equals(value) != true)) {
                    this.CallTypeField = value;
                    this.RaisePropertyChanged("CallType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfAlarms {
            get {
                return this.NumberOfAlarmsField;
            }
            set {
                if ((this.NumberOfAlarmsField.Equals(value) != true)) {
                    this.NumberOfAlarmsField = value;
                    this.RaisePropertyChanged("NumberOfAlarms");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StatGroup StatGroupId {
            get {
                return this.StatGroupIdField;
            }
            set {
                if ((this.StatGroupIdField.Equals(value) != true)) {
                    this.StatGroupIdField = value;
                    this.RaisePropertyChanged("StatGroupId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatHashValue {
            get {
                return this.StatHashValueField;
            }
            set {
                if ((object.ReferenceEquals(this.StatHashValueField, value) != true)) {
                    this.StatHashValueField = value;
                    this.RaisePropertyChanged("StatHashValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatViewHashValue {
            get {
                return this.StatViewHashValueField;
            }
            set {
                if ((object.ReferenceEquals(this.StatViewHashValueField, value) != true)) {
                    this.StatViewHashValueField = value;
                    this.RaisePropertyChanged("StatViewHashValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int parentId {
            get {
                return this.parentIdField;
            }
            set {
                if ((this.parentIdField.Equals(value) != true)) {
                    this.parentIdField = value;
                    this.RaisePropertyChanged("parentId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int statId {
            get {
                return this.statIdField;
            }
            set {
                if ((this.statIdField.Equals(value) != true)) {
                    this.statIdField = value;
                    this.RaisePropertyChanged("statId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int targetId {
            get {
                return this.targetIdField;
            }
            set {
                if ((this.targetIdField.Equals(value) != true)) {
                    this.targetIdField = value;
                    this.RaisePropertyChanged("targetId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int viewId {
            get {
                return this.viewIdField;
            }
            set {
                if ((this.viewIdField.Equals(value) != true)) {
                    this.viewIdField = value;
                    this.RaisePropertyChanged("viewId");
                }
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ThresholdSecondsValue", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    public class ThresholdSecondsValue : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int asaSecondsValueField;
        
        private int lostSecondsValueField;
        
        private int maximumTalkTimeSecondsValueField;
        
        private int minimumTalkTimeSecondsValueField;
        
        private int viewIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int asaSecondsValue {
            get {
                return this.asaSecondsValueField;
            }
            set {
                if ((this.asaSecondsValueField.Equals(value) != true)) {
                    this.asaSecondsValueField = value;
                    this.RaisePropertyChanged("asaSecondsValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int lostSecondsValue {
            get {
                return this.lostSecondsValueField;
            }
            set {
                if ((this.lostSecondsValueField.Equals(value) != true)) {
                    this.lostSecondsValueField = value;
                    this.RaisePropertyChanged("lostSecondsValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int maximumTalkTimeSecondsValue {
            get {
                return this.maximumTalkTimeSecondsValueField;
            }
            set {
                if ((this.maximumTalkTimeSecondsValueField.Equals(value) != true)) {
                    this.maximumTalkTimeSecondsValueField = value;
                    this.RaisePropertyChanged("maximumTalkTimeSecondsValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int minimumTalkTimeSecondsValue {
            get {
                return this.minimumTalkTimeSecondsValueField;
            }
            set {
                if ((this.minimumTalkTimeSecondsValueField.Equals(value) != true)) {
                    this.minimumTalkTimeSecondsValueField = value;
                    this.RaisePropertyChanged("minimumTalkTimeSecondsValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int viewId {
            get {
                return this.viewIdField;
            }
            set {
                if ((this.viewIdField.Equals(value) != true)) {
                    this.viewIdField = value;
                    this.RaisePropertyChanged("viewId");
                }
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ModifySwitchManagementRequest", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ModifySwitchManagementRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int _requestorIdField;
        
        private SwitchManagementOperation requestOperationField;
        
        private int switchRecordIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int _requestorId {
            get {
                return this._requestorIdField;
            }
            set {
                if ((this._requestorIdField.Equals(value) != true)) {
                    this._requestorIdField = value;
                    this.RaisePropertyChanged("_requestorId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SwitchManagementOperation requestOperation {
            get {
                return this.requestOperationField;
            }
            set {
                if ((this.requestOperationField.Equals(value) != true)) {
                    this.requestOperationField = value;
                    this.RaisePropertyChanged("requestOperation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int switchRecordId {
            get {
                return this.switchRecordIdField;
            }
            set {
                if ((this.switchRecordIdField.Equals(value) != true)) {
                    this.switchRecordIdField = value;
                    this.RaisePropertyChanged("switchRecordId");
                }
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceTimeReference", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    public class ServiceTimeReference : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime _serverLocalTimeField;
        
        private System.DateTime _serverUTCTimeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime _serverLocalTime {
            get {
                return this._serverLocalTimeField;
            }
            set {
                if ((this._serverLocalTimeField.Equals(value) != true)) {
                    this._serverLocalTimeField = value;
                    this.RaisePropertyChanged("_serverLocalTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime _serverUTCTime {
            get {
                return this._serverUTCTimeField;
            }
            set {
                if ((this._serverUTCTimeField.Equals(value) != true)) {
                    this._serverUTCTimeField = value;
                    this.RaisePropertyChanged("_serverUTCTime");
                }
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
    
    [System.Runtime.Serialization.DataContractAttribute(Name="HGState", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class HGState : object, System.ComponentModel.INotifyPropertyChanged {
        
        private short ActivityIdField;
        
        private int AllAgentBusyTotalTimeSecondsField;
        
        private int HGIdField;
        
        private int InServiceTotalTimeSecondsField;
        
        private int NightServiceTotalTimeSecondsField;
        
        private int NoAgentsLoggedInTotalTimeSecondsField;
        
        private int OutOfServiceTotalTimeSecondsField;
        
        private HGStatesEnum PrevStateField;
        
        private System.DateTime StartDateField;
        
        private HGStatesEnum StateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short ActivityId {
            get {
                return this.ActivityIdField;
            }
            set {
                if ((this.ActivityIdField.Equals(value) != true)) {
                    this.ActivityIdField = value;
                    this.RaisePropertyChanged("ActivityId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AllAgentBusyTotalTimeSeconds {
            get {
                return this.AllAgentBusyTotalTimeSecondsField;
            }
            set {
                if ((this.AllAgentBusyTotalTimeSecondsField.Equals(value) != true)) {
                    this.AllAgentBusyTotalTimeSecondsField = value;
                    this.RaisePropertyChanged("AllAgentBusyTotalTimeSeconds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HGId {
            get {
                return this.HGIdField;
            }
            set {
                if ((this.HGIdField.Equals(value) != true)) {
                    this.HGIdField = value;
                    this.RaisePropertyChanged("HGId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InServiceTotalTimeSeconds {
            get {
                return this.InServiceTotalTimeSecondsField;
            }
            set {
                if ((this.InServiceTotalTimeSecondsField.Equals(value) != true)) {
                    this.InServiceTotalTimeSecondsField = value;
                    this.RaisePropertyChanged("InServiceTotalTimeSeconds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NightServiceTotalTimeSeconds {
            get {
                return this.NightServiceTotalTimeSecondsField;
            }
            set {
                if ((this.NightServiceTotalTimeSecondsField.Equals(value) != true)) {
                    this.NightServiceTotalTimeSecondsField = value;
                    this.RaisePropertyChanged("NightServiceTotalTimeSeconds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NoAgentsLoggedInTotalTimeSeconds {
            get {
                return this.NoAgentsLoggedInTotalTimeSecondsField;
            }
            set {
                if ((this.NoAgentsLoggedInTotalTimeSecondsField.Equals(value) != true)) {
                    this.NoAgentsLoggedInTotalTimeSecondsField = value;
                    this.RaisePropertyChanged("NoAgentsLoggedInTotalTimeSeconds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OutOfServiceTotalTimeSeconds {
            get {
                return this.OutOfServiceTotalTimeSecondsField;
            }
            set {
                if ((this.OutOfServiceTotalTimeSecondsField.Equals(value) != true)) {
                    this.OutOfServiceTotalTimeSecondsField = value;
                    this.RaisePropertyChanged("OutOfServiceTotalTimeSeconds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HGStatesEnum PrevState {
            get {
                return this.PrevStateField;
            }
            set {
                if ((this.PrevStateField.Equals(value) != true)) {
                    this.PrevStateField = value;
                    this.RaisePropertyChanged("PrevState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDate {
            get {
                return this.StartDateField;
            }
            set {
                if ((this.StartDateField.Equals(value) != true)) {
                    this.StartDateField = value;
                    this.RaisePropertyChanged("StartDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HGStatesEnum State {
            get {
                return this.StateField;
            }
            set {
                if ((this.StateField.Equals(value) != true)) {
                    this.StateField = value;
                    this.RaisePropertyChanged("State");
                }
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
