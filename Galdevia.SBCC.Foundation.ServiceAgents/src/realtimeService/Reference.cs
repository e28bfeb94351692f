namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddAlarmRequest", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataCo" +
        "ntracts")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AgentActivity))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HGStatesEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmRefreshLevelEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmTriggerLevel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<AlarmTriggerLevel>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<SwitchConnectionConfiguration>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SwitchConnectionConfiguration))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<SwitchUnitMessage>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SwitchUnitMessage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SwitchConnectionStatusUpdate))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SwitchDetailsUpdate))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<MarkerInfoType, MarkerInfo>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<int, SupervisorViewItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<int>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<DataAnalyzerRegistration>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DataAnalyzerRegistration))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SwitchConfigurationStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DASwitchRegistrationListUpdate))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RealTimeCacheInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CacheStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ResetVolatileStatsMsg))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ResetStatsLevelEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Agent>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Agent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MarkerInfoType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MarkerInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CallTypeEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CallSourceEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<HG>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HG))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<AgentToHGSimple>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AgentToHGSimple))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<AgentToHGAvailabilty>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AgentToHGAvailabilty))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<SupervisorViews>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SupervisorViews))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SupervisorViewItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<StatDefinition>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatDefinition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CallStatType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ThresholdSecondsValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifySwitchManagementRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SwitchManagementOperation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceTimeReference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DASwitchLinkOperationalStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HGState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<HuntGroupAssistance>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HuntGroupAssistance))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AgentToHG))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<AgentHG>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AgentHG))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Extension))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExtensionToHG))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<ExtensionHG>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExtensionHG))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TrunkGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<TrunkChannel>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TrunkChannel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VMGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<VMChannel>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VMChannel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VoiceMessageBoxMsgStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VMSelection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LineCongestionStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CallList))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CallEnd>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CallEnd))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<StatRequest>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<StatResult>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Attachment>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Attachment))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<AlarmStatusResult>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmStatusResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TimeInStateAlarm))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AgentStateDatabaseEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HGStateDatabaseEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmBehaviour))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AgentState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HuntGroupState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LastStatsReset))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ResetStatsEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DeleteAlarmRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<AddAlarmRequest>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RemoveAlarmRequestEx))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<AlarmDeletionEx>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmDeletionEx))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DeleteAlarmLevelEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RefreshAlarmTriggerLevel))]
    public partial class AddAlarmRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private StatGroup StatGroupIDField;
        
        private short StatIDField;
        
        private TimeInStateAlarm TimeInStateField;
        
        private int ViewIDField;
        
        private AlarmBehaviour alarmBehaviourField;
        
        private int alarmIdField;
        
        private float cautionLevelField;
        
        private float criticalLevelField;
        
        private object refTagField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StatGroup StatGroupID {
            get {
                return this.StatGroupIDField;
            }
            set {
                if ((this.StatGroupIDField.Equals(value) != true)) {
                    this.StatGroupIDField = value;
                    this.RaisePropertyChanged("StatGroupID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short StatID {
            get {
                return this.StatIDField;
            }
            set {
                if ((this.StatIDField.Equals(value) != true)) {
                    this.StatIDField = value;
                    this.RaisePropertyChanged("StatID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TimeInStateAlarm TimeInState {
            get {
                return this.TimeInStateField;
            }
            set {
                if ((object.ReferenceEquals(this.TimeInStateField, value) != true)) {
                    this.TimeInStateField = value;
                    this.RaisePropertyChanged("TimeInState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewID {
            get {
                return this.ViewIDField;
            }
            set {
                if ((this.ViewIDField.Equals(value) != true)) {
                    this.ViewIDField = value;
                    this.RaisePropertyChanged("ViewID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlarmBehaviour alarmBehaviour {
            get {
                return this.alarmBehaviourField;
            }
            set {
                if ((this.alarmBehaviourField.Equals(value) != true)) {
                    this.alarmBehaviourField = value;
                    this.RaisePropertyChanged("alarmBehaviour");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int alarmId {
            get {
                return this.alarmIdField;
            }
            set {
                if ((this.alarmIdField.Equals(value) != true)) {
                    this.alarmIdField = value;
                    this.RaisePropertyChanged("alarmId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float cautionLevel {
            get {
                return this.cautionLevelField;
            }
            set {
                if ((this.cautionLevelField.Equals(value) != true)) {
                    this.cautionLevelField = value;
                    this.RaisePropertyChanged("cautionLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float criticalLevel {
            get {
                return this.criticalLevelField;
            }
            set {
                if ((this.criticalLevelField.Equals(value) != true)) {
                    this.criticalLevelField = value;
                    this.RaisePropertyChanged("criticalLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object refTag {
            get {
                return this.refTagField;
            }
            set {
                if ((object.ReferenceEquals(this.refTagField, value) != true)) {
                    this.refTagField = value;
                    this.RaisePropertyChanged("refTag");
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteAlarmRequest", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataCo" +
        "ntracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class DeleteAlarmRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private StatGroup StatGroupIDField;
        
        private short StatIDField;
        
        private int ViewIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StatGroup StatGroupID {
            get {
                return this.StatGroupIDField;
            }
            set {
                if ((this.StatGroupIDField.Equals(value) != true)) {
                    this.StatGroupIDField = value;
                    this.RaisePropertyChanged("StatGroupID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short StatID {
            get {
                return this.StatIDField;
            }
            set {
                if ((this.StatIDField.Equals(value) != true)) {
                    this.StatIDField = value;
                    this.RaisePropertyChanged("StatID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ViewID {
            get {
                return this.ViewIDField;
            }
            set {
                if ((this.ViewIDField.Equals(value) != true)) {
                    this.ViewIDField = value;
                    this.RaisePropertyChanged("ViewID");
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoveAlarmRequestEx", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataCo" +
        "ntracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class RemoveAlarmRequestEx : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<AlarmDeletionEx> _alarmDeletionListField;
        
        private int _requestorIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<AlarmDeletionEx> _alarmDeletionList {
            get {
                return this._alarmDeletionListField;
            }
            set {
                if ((object.ReferenceEquals(this._alarmDeletionListField, value) != true)) {
                    this._alarmDeletionListField = value;
                    this.RaisePropertyChanged("_alarmDeletionList");
                }
            }
        }
        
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

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmDeletionEx", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataCo" +
        "ntracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class AlarmDeletionEx : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int _AlarmIdField;
        
        private string _statHashRefField;
        
        private DeleteAlarmLevelEnum _toleranceLevelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int _AlarmId {
            get {
                return this._AlarmIdField;
            }
            set {
                if ((this._AlarmIdField.Equals(value) != true)) {
                    this._AlarmIdField = value;
                    this.RaisePropertyChanged("_AlarmId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string _statHashRef {
            get {
                return this._statHashRefField;
            }
            set {
                if ((object.ReferenceEquals(this._statHashRefField, value) != true)) {
                    this._statHashRefField = value;
                    this.RaisePropertyChanged("_statHashRef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DeleteAlarmLevelEnum _toleranceLevel {
            get {
                return this._toleranceLevelField;
            }
            set {
                if ((this._toleranceLevelField.Equals(value) != true)) {
                    this._toleranceLevelField = value;
                    this.RaisePropertyChanged("_toleranceLevel");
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RefreshAlarmTriggerLevel", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataCo" +
        "ntracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class RefreshAlarmTriggerLevel : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<AlarmTriggerLevel> _alarmsRefreshListField;
        
        private int _requestorIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<AlarmTriggerLevel> _alarmsRefreshList {
            get {
                return this._alarmsRefreshListField;
            }
            set {
                if ((object.ReferenceEquals(this._alarmsRefreshListField, value) != true)) {
                    this._alarmsRefreshListField = value;
                    this.RaisePropertyChanged("_alarmsRefreshList");
                }
            }
        }
        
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

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmTriggerLevel", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataCo" +
        "ntracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class AlarmTriggerLevel : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int _alarmIdField;
        
        private float _cautionLevelField;
        
        private float _criticalLevelField;
        
        private AlarmRefreshLevelEnum _refreshLevelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int _alarmId {
            get {
                return this._alarmIdField;
            }
            set {
                if ((this._alarmIdField.Equals(value) != true)) {
                    this._alarmIdField = value;
                    this.RaisePropertyChanged("_alarmId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float _cautionLevel {
            get {
                return this._cautionLevelField;
            }
            set {
                if ((this._cautionLevelField.Equals(value) != true)) {
                    this._cautionLevelField = value;
                    this.RaisePropertyChanged("_cautionLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float _criticalLevel {
            get {
                return this._criticalLevelField;
            }
            set {
                if ((this._criticalLevelField.Equals(value) != true)) {
                    this._criticalLevelField = value;
                    this.RaisePropertyChanged("_criticalLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlarmRefreshLevelEnum _refreshLevel {
            get {
                return this._refreshLevelField;
            }
            set {
                if ((this._refreshLevelField.Equals(value) != true)) {
                    this._refreshLevelField = value;
                    this.RaisePropertyChanged("_refreshLevel");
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

namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetDataAnalyzerRegistrationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetDataAnalyzerRegistrationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<DataAnalyzerRegistration> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<DataAnalyzerRegistration>)(this.results[0]));
            }
        }
    }
}
