namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Threading;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceTimeReference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DeleteAlarmLevelEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RefreshAlarmTriggerLevel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmTriggerLevel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmRefreshLevelEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HGState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HGStatesEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DASwitchLinkOperationalStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SwitchManagementOperation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AgentActivity))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<AlarmTriggerLevel>))]
    [System.Runtime.Serialization.DataContractAttribute(Name="TimeInStateAlarm", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataConta" +
        "racts")]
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
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AgentStateDatabaseEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HGStateDatabaseEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmBehaviour))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AgentState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HuntGroupState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LastStatsReset))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ResetStatsEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AddAlarmRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DeleteAlarmRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<AddAlarmRequest>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RemoveAlarmRequestEx))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<AlarmDeletionEx>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmDeletionEx))]
    public class TimeInStateAlarm : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int agentIDField;
        
        private AgentStateDatabaseEnum agentStateField;
        
        private int callIDField;
        
        private string descriptionField;
        
        private int huntGroupIDField;
        
        private HGStateDatabaseEnum huntGroupStateField;
        
        private object refTagField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int agentID {
            get {
                return this.agentIDField;
            }
            set {
                if ((this.agentIDField.Equals(value) != true)) {
                    this.agentIDField = value;
                    this.RaisePropertyChanged("agentID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AgentStateDatabaseEnum agentState {
            get {
                return this.agentStateField;
            }
            set {
                if ((this.agentStateField.Equals(value) != true)) {
                    this.agentStateField = value;
                    this.RaisePropertyChanged("agentState");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int callID {
            get {
                return this.callIDField;
            }
            set {
                if ((this.callIDField.Equals(value) != true)) {
                    this.callIDField = value;
                    this.RaisePropertyChanged("callID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.descriptionField, value) != true)) {
                    this.descriptionField = value;
                    this.RaisePropertyChanged("description");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int huntGroupID {
            get {
                return this.huntGroupIDField;
            }
            set {
                if ((this.huntGroupIDField.Equals(value) != true)) {
                    this.huntGroupIDField = value;
                    this.RaisePropertyChanged("huntGroupID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HGStateDatabaseEnum huntGroupState {
            get {
                return this.huntGroupStateField;
            }
            set {
                if ((this.huntGroupStateField.Equals(value) != true)) {
                    this.huntGroupStateField = value;
                    this.RaisePropertyChanged("huntGroupState");
                }
            }
        }
        
        /// <remarks/>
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, previous);
                }
                while ((current != previous));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, previous);
                }
                while ((current != previous));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
            if ((current != null)) {
                current(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AgentState", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataConta" +
        "racts")]
    public class AgentState : object, System.ComponentModel.INotifyPropertyChanged {
        
        private short actvityIdField;
        
        private int ghIdField;
        
        private System.DateTime startDateField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short actvityId {
            get {
                return this.actvityIdField;
            }
            set {
                if ((this.actvityIdField.Equals(value) != true)) {
                    this.actvityIdField = value;
                    this.RaisePropertyChanged("actvityId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ghId {
            get {
                return this.ghIdField;
            }
            set {
                if ((this.ghIdField.Equals(value) != true)) {
                    this.ghIdField = value;
                    this.RaisePropertyChanged("ghId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                if ((this.startDateField.Equals(value) != true)) {
                    this.startDateField = value;
                    this.RaisePropertyChanged("startDate");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, previous);
                }
                while ((current != previous));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, previous);
                }
                while ((current != previous));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
            if ((current != null)) {
                current(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HuntGroupState", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataConta" +
        "racts")]
    public class HuntGroupState : object, System.ComponentModel.INotifyPropertyChanged {
        
        private short actvityIdField;
        
        private int ghIdField;
        
        private System.DateTime startDateField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short actvityId {
            get {
                return this.actvityIdField;
            }
            set {
                if ((this.actvityIdField.Equals(value) != true)) {
                    this.actvityIdField = value;
                    this.RaisePropertyChanged("actvityId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ghId {
            get {
                return this.ghIdField;
            }
            set {
                if ((this.ghIdField.Equals(value) != true)) {
                    this.ghIdField = value;
                    this.RaisePropertyChanged("ghId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                if ((this.startDateField.Equals(value) != true)) {
                    this.startDateField = value;
                    this.RaisePropertyChanged("startDate");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, previous);
                }
                while ((current != previous));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, previous);
                }
                while ((current != previous));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
            if ((current != null)) {
                current(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LastStatsReset", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataConta" +
        "racts")]
    public class LastStatsReset : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime ResetDateField;
        
        private ResetStatsEnum ResetTypeField;
        
        private int UserIdField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ResetDate {
            get {
                return this.ResetDateField;
            }
            set {
                if ((this.ResetDateField.Equals(value) != true)) {
                    this.ResetDateField = value;
                    this.RaisePropertyChanged("ResetDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResetStatsEnum ResetType {
            get {
                return this.ResetTypeField;
            }
            set {
                if ((this.ResetTypeField.Equals(value) != true)) {
                    this.ResetTypeField = value;
                    this.RaisePropertyChanged("ResetType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UserId {
            get {
                return this.UserIdField;
            }
            set {
                if ((this.UserIdField.Equals(value) != true)) {
                    this.UserIdField = value;
                    this.RaisePropertyChanged("UserId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, previous);
                }
                while ((current != previous));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, previous);
                }
                while ((current != previous));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
            if ((current != null)) {
                current(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
