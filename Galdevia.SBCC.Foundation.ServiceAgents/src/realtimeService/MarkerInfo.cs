namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    using System.Runtime.Serialization;
    using System;
    using System.Diagnostics;
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SwitchConnectionConfiguration))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AddAlarmRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DeleteAlarmRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<AddAlarmRequest>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RemoveAlarmRequestEx))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<AlarmDeletionEx>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmDeletionEx))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DeleteAlarmLevelEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RefreshAlarmTriggerLevel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<AlarmTriggerLevel>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmTriggerLevel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmRefreshLevelEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CacheStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ResetStatsEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StatGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ThresholdSecondsValue))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LastStatsReset))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DASwitchLinkOperationalStatus))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MarkerInfo", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Da" +
        "taContracts")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<SwitchConnectionConfiguration>))]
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
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ResetVolatileStatsMsg))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ResetStatsLevelEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Agent>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Agent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MarkerInfoType))]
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
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifySwitchManagementRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SwitchManagementOperation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceTimeReference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VMSelection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HuntGroupState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HGStatesEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AgentActivity))]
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
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HGState))]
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
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AgentState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmBehaviour))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HGStateDatabaseEnum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AlarmStatus))]
    public class MarkerInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool hiddenField;
        
        private MarkerInfoType markerIdField;
        
        private object markerValueField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool hidden {
            get {
                return this.hiddenField;
            }
            set {
                if ((this.hiddenField.Equals(value) != true)) {
                    this.hiddenField = value;
                    this.RaisePropertyChanged("hidden");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MarkerInfoType markerId {
            get {
                return this.markerIdField;
            }
            set {
                if ((this.markerIdField.Equals(value) != true)) {
                    this.markerIdField = value;
                    this.RaisePropertyChanged("markerId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object markerValue {
            get {
                return this.markerValueField;
            }
            set {
                if ((object.ReferenceEquals(this.markerValueField, value) != true)) {
                    this.markerValueField = value;
                    this.RaisePropertyChanged("markerValue");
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
