// Proxy data types of the real-time statistics service as a generated service reference holds them:
// produced from the data contracts of 079 (names and XML namespaces as the service publishes them) and
// the completed-event arguments of the asynchronous operations in GaldeviaSbccRealTimeStatContract.
namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Agent", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class Agent : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int AgentIDField;
        
        private System.DateTime CreateDateField;
        
        private System.DateTime DestroyDateField;
        
        private string EmailIDField;
        
        private string ExtensionField;
        
        private string FullNameField;
        
        private System.Collections.Generic.Dictionary<MarkerInfoType, MarkerInfo> MarkerInfoField;
        
        private string ShortNameField;
        
        private int SwitchIDField;
        
        private string UsernameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AgentID {
            get {
                return this.AgentIDField;
            }
            set {
                if ((this.AgentIDField.Equals(value) != true)) {
                    this.AgentIDField = value;
                    this.RaisePropertyChanged("AgentID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                if ((this.CreateDateField.Equals(value) != true)) {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DestroyDate {
            get {
                return this.DestroyDateField;
            }
            set {
                if ((this.DestroyDateField.Equals(value) != true)) {
                    this.DestroyDateField = value;
                    this.RaisePropertyChanged("DestroyDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailID {
            get {
                return this.EmailIDField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailIDField, value) != true)) {
                    this.EmailIDField = value;
                    this.RaisePropertyChanged("EmailID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Extension {
            get {
                return this.ExtensionField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtensionField, value) != true)) {
                    this.ExtensionField = value;
                    this.RaisePropertyChanged("Extension");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullName {
            get {
                return this.FullNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FullNameField, value) != true)) {
                    this.FullNameField = value;
                    this.RaisePropertyChanged("FullName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<MarkerInfoType, MarkerInfo> MarkerInfo {
            get {
                return this.MarkerInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.MarkerInfoField, value) != true)) {
                    this.MarkerInfoField = value;
                    this.RaisePropertyChanged("MarkerInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShortName {
            get {
                return this.ShortNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ShortNameField, value) != true)) {
                    this.ShortNameField = value;
                    this.RaisePropertyChanged("ShortName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SwitchID {
            get {
                return this.SwitchIDField;
            }
            set {
                if ((this.SwitchIDField.Equals(value) != true)) {
                    this.SwitchIDField = value;
                    this.RaisePropertyChanged("SwitchID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Username {
            get {
                return this.UsernameField;
            }
            set {
                if ((object.ReferenceEquals(this.UsernameField, value) != true)) {
                    this.UsernameField = value;
                    this.RaisePropertyChanged("Username");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AgentActivity", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class AgentActivity : object, System.ComponentModel.INotifyPropertyChanged {
        
        private short ActivityIDField;
        
        private int AgentIDField;
        
        private short CallCategoryIdField;
        
        private short CallInformationActionField;
        
        private long CallListIDField;
        
        private System.Guid CallListUIDField;
        
        private short CallTargetIndexField;
        
        private System.DateTime EndDateField;
        
        private int HGIDField;
        
        private bool IsForcedField;
        
        private bool IsTransferSetupField;
        
        private string NumberDialledField;
        
        private int OriginalHGIDField;
        
        private string ReasonCodeField;
        
        private string ReasonDescriptionField;
        
        private System.DateTime StartDateField;
        
        private int SupervisorIDField;
        
        private System.Collections.ObjectModel.ObservableCollection<HuntGroupAssistance> TargetHuntGroupsField;
        
        private short TransferredCallCategoryIdField;
        
        private System.Guid TransferredCallGuidField;
        
        private System.DateTime TrunkSiezureTimeField;
        
        private bool isAddedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short ActivityID {
            get {
                return this.ActivityIDField;
            }
            set {
                if ((this.ActivityIDField.Equals(value) != true)) {
                    this.ActivityIDField = value;
                    this.RaisePropertyChanged("ActivityID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AgentID {
            get {
                return this.AgentIDField;
            }
            set {
                if ((this.AgentIDField.Equals(value) != true)) {
                    this.AgentIDField = value;
                    this.RaisePropertyChanged("AgentID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short CallCategoryId {
            get {
                return this.CallCategoryIdField;
            }
            set {
                if ((this.CallCategoryIdField.Equals(value) != true)) {
                    this.CallCategoryIdField = value;
                    this.RaisePropertyChanged("CallCategoryId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short CallInformationAction {
            get {
                return this.CallInformationActionField;
            }
            set {
                if ((this.CallInformationActionField.Equals(value) != true)) {
                    this.CallInformationActionField = value;
                    this.RaisePropertyChanged("CallInformationAction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CallListID {
            get {
                return this.CallListIDField;
            }
            set {
                if ((this.CallListIDField.Equals(value) != true)) {
                    this.CallListIDField = value;
                    this.RaisePropertyChanged("CallListID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CallListUID {
            get {
                return this.CallListUIDField;
            }
            set {
                if ((this.CallListUIDField.Equals(value) != true)) {
                    this.CallListUIDField = value;
                    this.RaisePropertyChanged("CallListUID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short CallTargetIndex {
            get {
                return this.CallTargetIndexField;
            }
            set {
                if ((this.CallTargetIndexField.Equals(value) != true)) {
                    this.CallTargetIndexField = value;
                    this.RaisePropertyChanged("CallTargetIndex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDate {
            get {
                return this.EndDateField;
            }
            set {
                if ((this.EndDateField.Equals(value) != true)) {
                    this.EndDateField = value;
                    this.RaisePropertyChanged("EndDate");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsForced {
            get {
                return this.IsForcedField;
            }
            set {
                if ((this.IsForcedField.Equals(value) != true)) {
                    this.IsForcedField = value;
                    this.RaisePropertyChanged("IsForced");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTransferSetup {
            get {
                return this.IsTransferSetupField;
            }
            set {
                if ((this.IsTransferSetupField.Equals(value) != true)) {
                    this.IsTransferSetupField = value;
                    this.RaisePropertyChanged("IsTransferSetup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberDialled {
            get {
                return this.NumberDialledField;
            }
            set {
                if ((object.ReferenceEquals(this.NumberDialledField, value) != true)) {
                    this.NumberDialledField = value;
                    this.RaisePropertyChanged("NumberDialled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OriginalHGID {
            get {
                return this.OriginalHGIDField;
            }
            set {
                if ((this.OriginalHGIDField.Equals(value) != true)) {
                    this.OriginalHGIDField = value;
                    this.RaisePropertyChanged("OriginalHGID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReasonCode {
            get {
                return this.ReasonCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ReasonCodeField, value) != true)) {
                    this.ReasonCodeField = value;
                    this.RaisePropertyChanged("ReasonCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReasonDescription {
            get {
                return this.ReasonDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.ReasonDescriptionField, value) != true)) {
                    this.ReasonDescriptionField = value;
                    this.RaisePropertyChanged("ReasonDescription");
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
        public int SupervisorID {
            get {
                return this.SupervisorIDField;
            }
            set {
                if ((this.SupervisorIDField.Equals(value) != true)) {
                    this.SupervisorIDField = value;
                    this.RaisePropertyChanged("SupervisorID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<HuntGroupAssistance> TargetHuntGroups {
            get {
                return this.TargetHuntGroupsField;
            }
            set {
                if ((object.ReferenceEquals(this.TargetHuntGroupsField, value) != true)) {
                    this.TargetHuntGroupsField = value;
                    this.RaisePropertyChanged("TargetHuntGroups");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short TransferredCallCategoryId {
            get {
                return this.TransferredCallCategoryIdField;
            }
            set {
                if ((this.TransferredCallCategoryIdField.Equals(value) != true)) {
                    this.TransferredCallCategoryIdField = value;
                    this.RaisePropertyChanged("TransferredCallCategoryId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TransferredCallGuid {
            get {
                return this.TransferredCallGuidField;
            }
            set {
                if ((this.TransferredCallGuidField.Equals(value) != true)) {
                    this.TransferredCallGuidField = value;
                    this.RaisePropertyChanged("TransferredCallGuid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TrunkSiezureTime {
            get {
                return this.TrunkSiezureTimeField;
            }
            set {
                if ((this.TrunkSiezureTimeField.Equals(value) != true)) {
                    this.TrunkSiezureTimeField = value;
                    this.RaisePropertyChanged("TrunkSiezureTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isAdded {
            get {
                return this.isAddedField;
            }
            set {
                if ((this.isAddedField.Equals(value) != true)) {
                    this.isAddedField = value;
                    this.RaisePropertyChanged("isAdded");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AgentHG", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class AgentHG : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int AgentIDField;
        
        private System.DateTime CreateDateField;
        
        private int HGIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AgentID {
            get {
                return this.AgentIDField;
            }
            set {
                if ((this.AgentIDField.Equals(value) != true)) {
                    this.AgentIDField = value;
                    this.RaisePropertyChanged("AgentID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                if ((this.CreateDateField.Equals(value) != true)) {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AgentToHG", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class AgentToHG : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<AgentHG> AgentHGListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<AgentHG> AgentHGList {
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmStatusResult", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class AlarmStatusResult : object, System.ComponentModel.INotifyPropertyChanged {
        
        private TimeInStateAlarm agentTimeInStateField;
        
        private AlarmBehaviour alarmBehaviourField;
        
        private int alarmIDField;
        
        private System.Single cautionValueField;
        
        private System.Single criticalValueField;
        
        private AlarmStatus currentStatusField;
        
        private System.Single currentValueField;
        
        private object refTagField;
        
        private System.DateTime timeEnteredStatusField;
        
        private int viewIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TimeInStateAlarm agentTimeInState {
            get {
                return this.agentTimeInStateField;
            }
            set {
                if ((object.ReferenceEquals(this.agentTimeInStateField, value) != true)) {
                    this.agentTimeInStateField = value;
                    this.RaisePropertyChanged("agentTimeInState");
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
        public int alarmID {
            get {
                return this.alarmIDField;
            }
            set {
                if ((this.alarmIDField.Equals(value) != true)) {
                    this.alarmIDField = value;
                    this.RaisePropertyChanged("alarmID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Single cautionValue {
            get {
                return this.cautionValueField;
            }
            set {
                if ((this.cautionValueField.Equals(value) != true)) {
                    this.cautionValueField = value;
                    this.RaisePropertyChanged("cautionValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Single criticalValue {
            get {
                return this.criticalValueField;
            }
            set {
                if ((this.criticalValueField.Equals(value) != true)) {
                    this.criticalValueField = value;
                    this.RaisePropertyChanged("criticalValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlarmStatus currentStatus {
            get {
                return this.currentStatusField;
            }
            set {
                if ((this.currentStatusField.Equals(value) != true)) {
                    this.currentStatusField = value;
                    this.RaisePropertyChanged("currentStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Single currentValue {
            get {
                return this.currentValueField;
            }
            set {
                if ((this.currentValueField.Equals(value) != true)) {
                    this.currentValueField = value;
                    this.RaisePropertyChanged("currentValue");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime timeEnteredStatus {
            get {
                return this.timeEnteredStatusField;
            }
            set {
                if ((this.timeEnteredStatusField.Equals(value) != true)) {
                    this.timeEnteredStatusField = value;
                    this.RaisePropertyChanged("timeEnteredStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int viewID {
            get {
                return this.viewIDField;
            }
            set {
                if ((this.viewIDField.Equals(value) != true)) {
                    this.viewIDField = value;
                    this.RaisePropertyChanged("viewID");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Attachment", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class Attachment : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string NameField;
        
        private string ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueField, value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CallEnd", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class CallEnd : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string AccountCodeField;
        
        private bool ActiveEndField;
        
        private int AgentIDField;
        
        private int AnsweredOtherAgentIdField;
        
        private System.Guid CallEndUIDField;
        
        private int ConferenceTableIDField;
        
        private System.DateTime CreateDateField;
        
        private System.DateTime DestroyDateField;
        
        private int ExtensionIDField;
        
        private bool FirstAnsweredField;
        
        private bool FirstOutgoingCallIndicationField;
        
        private bool FirstOverflowedField;
        
        private bool FirstQueuedField;
        
        private bool FirstTransferField;
        
        private bool FirstTransferSetupAnsweredField;
        
        private bool FrontEndedByVoicemailField;
        
        private int HGIDField;
        
        private bool HasChangedField;
        
        private bool IEndFlagField;
        
        private bool IsAnsweredField;
        
        private bool IsAnsweredOtherField;
        
        private bool IsAutoForwardField;
        
        private bool IsAutoTransferField;
        
        private bool IsHGCallField;
        
        private bool IsLostField;
        
        private bool IsManualForwardField;
        
        private bool IsManualTransferField;
        
        private bool IsMissedField;
        
        private bool IsNewField;
        
        private bool IsOutgoingFailedField;
        
        private bool IsOverflowedField;
        
        private bool IsOverflowingField;
        
        private bool IsRefusedField;
        
        private bool IsRoutingToVoicemailField;
        
        private bool IsTransferSetupField;
        
        private bool IsTransferSetupAnsweredField;
        
        private bool IsTransferSetupLostField;
        
        private bool IsTrunkToTrunkField;
        
        private bool IsTwinnedField;
        
        private bool IsVMAnsweredField;
        
        private bool IsVMLostField;
        
        private bool IsVMTransferField;
        
        private bool IsVMTransferringField;
        
        private bool IsVoicemailField;
        
        private int NewCallEndsWaterMarkField;
        
        private int OriginalHGIDField;
        
        private bool OverflowClearedField;
        
        private int OverflowIndexField;
        
        private int OverflowedFromHGIDField;
        
        private int OverflowingToHGIDField;
        
        private string ParkSlotField;
        
        private bool QueueClearedField;
        
        private bool QueueDestinationChangedField;
        
        private System.DateTime QueueStartTimeField;
        
        private bool QueuedField;
        
        private bool SpeechPathField;
        
        private System.DateTime StateCreateDateField;
        
        private short StateIDField;
        
        private int SwitchIDField;
        
        private string TagField;
        
        private int TransferFromAgentIdField;
        
        private int TransferFromHuntGroupIdField;
        
        private int TransferIndexField;
        
        private bool TransferReturnField;
        
        private int TransferReturnHGIDField;
        
        private string TransferToNumberField;
        
        private short TrunkChannelIDField;
        
        private short VMChannelIDField;
        
        private int VoicemailAgentIDField;
        
        private string VoicemailAnnotationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountCode {
            get {
                return this.AccountCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountCodeField, value) != true)) {
                    this.AccountCodeField = value;
                    this.RaisePropertyChanged("AccountCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ActiveEnd {
            get {
                return this.ActiveEndField;
            }
            set {
                if ((this.ActiveEndField.Equals(value) != true)) {
                    this.ActiveEndField = value;
                    this.RaisePropertyChanged("ActiveEnd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AgentID {
            get {
                return this.AgentIDField;
            }
            set {
                if ((this.AgentIDField.Equals(value) != true)) {
                    this.AgentIDField = value;
                    this.RaisePropertyChanged("AgentID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AnsweredOtherAgentId {
            get {
                return this.AnsweredOtherAgentIdField;
            }
            set {
                if ((this.AnsweredOtherAgentIdField.Equals(value) != true)) {
                    this.AnsweredOtherAgentIdField = value;
                    this.RaisePropertyChanged("AnsweredOtherAgentId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CallEndUID {
            get {
                return this.CallEndUIDField;
            }
            set {
                if ((this.CallEndUIDField.Equals(value) != true)) {
                    this.CallEndUIDField = value;
                    this.RaisePropertyChanged("CallEndUID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ConferenceTableID {
            get {
                return this.ConferenceTableIDField;
            }
            set {
                if ((this.ConferenceTableIDField.Equals(value) != true)) {
                    this.ConferenceTableIDField = value;
                    this.RaisePropertyChanged("ConferenceTableID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                if ((this.CreateDateField.Equals(value) != true)) {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DestroyDate {
            get {
                return this.DestroyDateField;
            }
            set {
                if ((this.DestroyDateField.Equals(value) != true)) {
                    this.DestroyDateField = value;
                    this.RaisePropertyChanged("DestroyDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExtensionID {
            get {
                return this.ExtensionIDField;
            }
            set {
                if ((this.ExtensionIDField.Equals(value) != true)) {
                    this.ExtensionIDField = value;
                    this.RaisePropertyChanged("ExtensionID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FirstAnswered {
            get {
                return this.FirstAnsweredField;
            }
            set {
                if ((this.FirstAnsweredField.Equals(value) != true)) {
                    this.FirstAnsweredField = value;
                    this.RaisePropertyChanged("FirstAnswered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FirstOutgoingCallIndication {
            get {
                return this.FirstOutgoingCallIndicationField;
            }
            set {
                if ((this.FirstOutgoingCallIndicationField.Equals(value) != true)) {
                    this.FirstOutgoingCallIndicationField = value;
                    this.RaisePropertyChanged("FirstOutgoingCallIndication");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FirstOverflowed {
            get {
                return this.FirstOverflowedField;
            }
            set {
                if ((this.FirstOverflowedField.Equals(value) != true)) {
                    this.FirstOverflowedField = value;
                    this.RaisePropertyChanged("FirstOverflowed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FirstQueued {
            get {
                return this.FirstQueuedField;
            }
            set {
                if ((this.FirstQueuedField.Equals(value) != true)) {
                    this.FirstQueuedField = value;
                    this.RaisePropertyChanged("FirstQueued");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FirstTransfer {
            get {
                return this.FirstTransferField;
            }
            set {
                if ((this.FirstTransferField.Equals(value) != true)) {
                    this.FirstTransferField = value;
                    this.RaisePropertyChanged("FirstTransfer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FirstTransferSetupAnswered {
            get {
                return this.FirstTransferSetupAnsweredField;
            }
            set {
                if ((this.FirstTransferSetupAnsweredField.Equals(value) != true)) {
                    this.FirstTransferSetupAnsweredField = value;
                    this.RaisePropertyChanged("FirstTransferSetupAnswered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FrontEndedByVoicemail {
            get {
                return this.FrontEndedByVoicemailField;
            }
            set {
                if ((this.FrontEndedByVoicemailField.Equals(value) != true)) {
                    this.FrontEndedByVoicemailField = value;
                    this.RaisePropertyChanged("FrontEndedByVoicemail");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasChanged {
            get {
                return this.HasChangedField;
            }
            set {
                if ((this.HasChangedField.Equals(value) != true)) {
                    this.HasChangedField = value;
                    this.RaisePropertyChanged("HasChanged");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IEndFlag {
            get {
                return this.IEndFlagField;
            }
            set {
                if ((this.IEndFlagField.Equals(value) != true)) {
                    this.IEndFlagField = value;
                    this.RaisePropertyChanged("IEndFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAnswered {
            get {
                return this.IsAnsweredField;
            }
            set {
                if ((this.IsAnsweredField.Equals(value) != true)) {
                    this.IsAnsweredField = value;
                    this.RaisePropertyChanged("IsAnswered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAnsweredOther {
            get {
                return this.IsAnsweredOtherField;
            }
            set {
                if ((this.IsAnsweredOtherField.Equals(value) != true)) {
                    this.IsAnsweredOtherField = value;
                    this.RaisePropertyChanged("IsAnsweredOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAutoForward {
            get {
                return this.IsAutoForwardField;
            }
            set {
                if ((this.IsAutoForwardField.Equals(value) != true)) {
                    this.IsAutoForwardField = value;
                    this.RaisePropertyChanged("IsAutoForward");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAutoTransfer {
            get {
                return this.IsAutoTransferField;
            }
            set {
                if ((this.IsAutoTransferField.Equals(value) != true)) {
                    this.IsAutoTransferField = value;
                    this.RaisePropertyChanged("IsAutoTransfer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsHGCall {
            get {
                return this.IsHGCallField;
            }
            set {
                if ((this.IsHGCallField.Equals(value) != true)) {
                    this.IsHGCallField = value;
                    this.RaisePropertyChanged("IsHGCall");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLost {
            get {
                return this.IsLostField;
            }
            set {
                if ((this.IsLostField.Equals(value) != true)) {
                    this.IsLostField = value;
                    this.RaisePropertyChanged("IsLost");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsManualForward {
            get {
                return this.IsManualForwardField;
            }
            set {
                if ((this.IsManualForwardField.Equals(value) != true)) {
                    this.IsManualForwardField = value;
                    this.RaisePropertyChanged("IsManualForward");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsManualTransfer {
            get {
                return this.IsManualTransferField;
            }
            set {
                if ((this.IsManualTransferField.Equals(value) != true)) {
                    this.IsManualTransferField = value;
                    this.RaisePropertyChanged("IsManualTransfer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMissed {
            get {
                return this.IsMissedField;
            }
            set {
                if ((this.IsMissedField.Equals(value) != true)) {
                    this.IsMissedField = value;
                    this.RaisePropertyChanged("IsMissed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNew {
            get {
                return this.IsNewField;
            }
            set {
                if ((this.IsNewField.Equals(value) != true)) {
                    this.IsNewField = value;
                    this.RaisePropertyChanged("IsNew");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOutgoingFailed {
            get {
                return this.IsOutgoingFailedField;
            }
            set {
                if ((this.IsOutgoingFailedField.Equals(value) != true)) {
                    this.IsOutgoingFailedField = value;
                    this.RaisePropertyChanged("IsOutgoingFailed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOverflowed {
            get {
                return this.IsOverflowedField;
            }
            set {
                if ((this.IsOverflowedField.Equals(value) != true)) {
                    this.IsOverflowedField = value;
                    this.RaisePropertyChanged("IsOverflowed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOverflowing {
            get {
                return this.IsOverflowingField;
            }
            set {
                if ((this.IsOverflowingField.Equals(value) != true)) {
                    this.IsOverflowingField = value;
                    this.RaisePropertyChanged("IsOverflowing");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRefused {
            get {
                return this.IsRefusedField;
            }
            set {
                if ((this.IsRefusedField.Equals(value) != true)) {
                    this.IsRefusedField = value;
                    this.RaisePropertyChanged("IsRefused");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRoutingToVoicemail {
            get {
                return this.IsRoutingToVoicemailField;
            }
            set {
                if ((this.IsRoutingToVoicemailField.Equals(value) != true)) {
                    this.IsRoutingToVoicemailField = value;
                    this.RaisePropertyChanged("IsRoutingToVoicemail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTransferSetup {
            get {
                return this.IsTransferSetupField;
            }
            set {
                if ((this.IsTransferSetupField.Equals(value) != true)) {
                    this.IsTransferSetupField = value;
                    this.RaisePropertyChanged("IsTransferSetup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTransferSetupAnswered {
            get {
                return this.IsTransferSetupAnsweredField;
            }
            set {
                if ((this.IsTransferSetupAnsweredField.Equals(value) != true)) {
                    this.IsTransferSetupAnsweredField = value;
                    this.RaisePropertyChanged("IsTransferSetupAnswered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTransferSetupLost {
            get {
                return this.IsTransferSetupLostField;
            }
            set {
                if ((this.IsTransferSetupLostField.Equals(value) != true)) {
                    this.IsTransferSetupLostField = value;
                    this.RaisePropertyChanged("IsTransferSetupLost");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTrunkToTrunk {
            get {
                return this.IsTrunkToTrunkField;
            }
            set {
                if ((this.IsTrunkToTrunkField.Equals(value) != true)) {
                    this.IsTrunkToTrunkField = value;
                    this.RaisePropertyChanged("IsTrunkToTrunk");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTwinned {
            get {
                return this.IsTwinnedField;
            }
            set {
                if ((this.IsTwinnedField.Equals(value) != true)) {
                    this.IsTwinnedField = value;
                    this.RaisePropertyChanged("IsTwinned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVMAnswered {
            get {
                return this.IsVMAnsweredField;
            }
            set {
                if ((this.IsVMAnsweredField.Equals(value) != true)) {
                    this.IsVMAnsweredField = value;
                    this.RaisePropertyChanged("IsVMAnswered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVMLost {
            get {
                return this.IsVMLostField;
            }
            set {
                if ((this.IsVMLostField.Equals(value) != true)) {
                    this.IsVMLostField = value;
                    this.RaisePropertyChanged("IsVMLost");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVMTransfer {
            get {
                return this.IsVMTransferField;
            }
            set {
                if ((this.IsVMTransferField.Equals(value) != true)) {
                    this.IsVMTransferField = value;
                    this.RaisePropertyChanged("IsVMTransfer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVMTransferring {
            get {
                return this.IsVMTransferringField;
            }
            set {
                if ((this.IsVMTransferringField.Equals(value) != true)) {
                    this.IsVMTransferringField = value;
                    this.RaisePropertyChanged("IsVMTransferring");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVoicemail {
            get {
                return this.IsVoicemailField;
            }
            set {
                if ((this.IsVoicemailField.Equals(value) != true)) {
                    this.IsVoicemailField = value;
                    this.RaisePropertyChanged("IsVoicemail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NewCallEndsWaterMark {
            get {
                return this.NewCallEndsWaterMarkField;
            }
            set {
                if ((this.NewCallEndsWaterMarkField.Equals(value) != true)) {
                    this.NewCallEndsWaterMarkField = value;
                    this.RaisePropertyChanged("NewCallEndsWaterMark");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OriginalHGID {
            get {
                return this.OriginalHGIDField;
            }
            set {
                if ((this.OriginalHGIDField.Equals(value) != true)) {
                    this.OriginalHGIDField = value;
                    this.RaisePropertyChanged("OriginalHGID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverflowCleared {
            get {
                return this.OverflowClearedField;
            }
            set {
                if ((this.OverflowClearedField.Equals(value) != true)) {
                    this.OverflowClearedField = value;
                    this.RaisePropertyChanged("OverflowCleared");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OverflowIndex {
            get {
                return this.OverflowIndexField;
            }
            set {
                if ((this.OverflowIndexField.Equals(value) != true)) {
                    this.OverflowIndexField = value;
                    this.RaisePropertyChanged("OverflowIndex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OverflowedFromHGID {
            get {
                return this.OverflowedFromHGIDField;
            }
            set {
                if ((this.OverflowedFromHGIDField.Equals(value) != true)) {
                    this.OverflowedFromHGIDField = value;
                    this.RaisePropertyChanged("OverflowedFromHGID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OverflowingToHGID {
            get {
                return this.OverflowingToHGIDField;
            }
            set {
                if ((this.OverflowingToHGIDField.Equals(value) != true)) {
                    this.OverflowingToHGIDField = value;
                    this.RaisePropertyChanged("OverflowingToHGID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParkSlot {
            get {
                return this.ParkSlotField;
            }
            set {
                if ((object.ReferenceEquals(this.ParkSlotField, value) != true)) {
                    this.ParkSlotField = value;
                    this.RaisePropertyChanged("ParkSlot");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QueueCleared {
            get {
                return this.QueueClearedField;
            }
            set {
                if ((this.QueueClearedField.Equals(value) != true)) {
                    this.QueueClearedField = value;
                    this.RaisePropertyChanged("QueueCleared");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QueueDestinationChanged {
            get {
                return this.QueueDestinationChangedField;
            }
            set {
                if ((this.QueueDestinationChangedField.Equals(value) != true)) {
                    this.QueueDestinationChangedField = value;
                    this.RaisePropertyChanged("QueueDestinationChanged");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime QueueStartTime {
            get {
                return this.QueueStartTimeField;
            }
            set {
                if ((this.QueueStartTimeField.Equals(value) != true)) {
                    this.QueueStartTimeField = value;
                    this.RaisePropertyChanged("QueueStartTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Queued {
            get {
                return this.QueuedField;
            }
            set {
                if ((this.QueuedField.Equals(value) != true)) {
                    this.QueuedField = value;
                    this.RaisePropertyChanged("Queued");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SpeechPath {
            get {
                return this.SpeechPathField;
            }
            set {
                if ((this.SpeechPathField.Equals(value) != true)) {
                    this.SpeechPathField = value;
                    this.RaisePropertyChanged("SpeechPath");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StateCreateDate {
            get {
                return this.StateCreateDateField;
            }
            set {
                if ((this.StateCreateDateField.Equals(value) != true)) {
                    this.StateCreateDateField = value;
                    this.RaisePropertyChanged("StateCreateDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short StateID {
            get {
                return this.StateIDField;
            }
            set {
                if ((this.StateIDField.Equals(value) != true)) {
                    this.StateIDField = value;
                    this.RaisePropertyChanged("StateID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SwitchID {
            get {
                return this.SwitchIDField;
            }
            set {
                if ((this.SwitchIDField.Equals(value) != true)) {
                    this.SwitchIDField = value;
                    this.RaisePropertyChanged("SwitchID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Tag {
            get {
                return this.TagField;
            }
            set {
                if ((object.ReferenceEquals(this.TagField, value) != true)) {
                    this.TagField = value;
                    this.RaisePropertyChanged("Tag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransferFromAgentId {
            get {
                return this.TransferFromAgentIdField;
            }
            set {
                if ((this.TransferFromAgentIdField.Equals(value) != true)) {
                    this.TransferFromAgentIdField = value;
                    this.RaisePropertyChanged("TransferFromAgentId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransferFromHuntGroupId {
            get {
                return this.TransferFromHuntGroupIdField;
            }
            set {
                if ((this.TransferFromHuntGroupIdField.Equals(value) != true)) {
                    this.TransferFromHuntGroupIdField = value;
                    this.RaisePropertyChanged("TransferFromHuntGroupId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransferIndex {
            get {
                return this.TransferIndexField;
            }
            set {
                if ((this.TransferIndexField.Equals(value) != true)) {
                    this.TransferIndexField = value;
                    this.RaisePropertyChanged("TransferIndex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TransferReturn {
            get {
                return this.TransferReturnField;
            }
            set {
                if ((this.TransferReturnField.Equals(value) != true)) {
                    this.TransferReturnField = value;
                    this.RaisePropertyChanged("TransferReturn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransferReturnHGID {
            get {
                return this.TransferReturnHGIDField;
            }
            set {
                if ((this.TransferReturnHGIDField.Equals(value) != true)) {
                    this.TransferReturnHGIDField = value;
                    this.RaisePropertyChanged("TransferReturnHGID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransferToNumber {
            get {
                return this.TransferToNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.TransferToNumberField, value) != true)) {
                    this.TransferToNumberField = value;
                    this.RaisePropertyChanged("TransferToNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short TrunkChannelID {
            get {
                return this.TrunkChannelIDField;
            }
            set {
                if ((this.TrunkChannelIDField.Equals(value) != true)) {
                    this.TrunkChannelIDField = value;
                    this.RaisePropertyChanged("TrunkChannelID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short VMChannelID {
            get {
                return this.VMChannelIDField;
            }
            set {
                if ((this.VMChannelIDField.Equals(value) != true)) {
                    this.VMChannelIDField = value;
                    this.RaisePropertyChanged("VMChannelID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VoicemailAgentID {
            get {
                return this.VoicemailAgentIDField;
            }
            set {
                if ((this.VoicemailAgentIDField.Equals(value) != true)) {
                    this.VoicemailAgentIDField = value;
                    this.RaisePropertyChanged("VoicemailAgentID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VoicemailAnnotation {
            get {
                return this.VoicemailAnnotationField;
            }
            set {
                if ((object.ReferenceEquals(this.VoicemailAnnotationField, value) != true)) {
                    this.VoicemailAnnotationField = value;
                    this.RaisePropertyChanged("VoicemailAnnotation");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CallList", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class CallList : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string CLIField;
        
        private System.Single CallChargeField;
        
        private int CallIDField;
        
        private long CallListIDField;
        
        private System.Guid CallListUIDField;
        
        private bool CallbackRequestedField;
        
        private string CallerNameField;
        
        private int CampaignIDField;
        
        private short CategoryIDField;
        
        private int ConnectedIDField;
        
        private System.DateTime CreateDateField;
        
        private string DDIField;
        
        private System.DateTime DestroyDateField;
        
        private string DigitsToCOField;
        
        private System.Collections.ObjectModel.ObservableCollection<CallEnd> EndListField;
        
        private string InitiatingSCNPeerField;
        
        private int InitiatingSCNSwitchIdentifierField;
        
        private bool IsBrokenField;
        
        private bool IsCallRecordedField;
        
        private bool IsTransferSetupField;
        
        private int NewCallEndsWaterMarkField;
        
        private string NumberDialledField;
        
        private string PeerEndpointIdField;
        
        private string ReceivingSCNPeerField;
        
        private int ReceivingSCNSwitchIdentifierField;
        
        private int RelatedCallIdField;
        
        private int SwitchIDField;
        
        private System.Guid TransferredCallGuidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CLI {
            get {
                return this.CLIField;
            }
            set {
                if ((object.ReferenceEquals(this.CLIField, value) != true)) {
                    this.CLIField = value;
                    this.RaisePropertyChanged("CLI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Single CallCharge {
            get {
                return this.CallChargeField;
            }
            set {
                if ((this.CallChargeField.Equals(value) != true)) {
                    this.CallChargeField = value;
                    this.RaisePropertyChanged("CallCharge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CallID {
            get {
                return this.CallIDField;
            }
            set {
                if ((this.CallIDField.Equals(value) != true)) {
                    this.CallIDField = value;
                    this.RaisePropertyChanged("CallID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CallListID {
            get {
                return this.CallListIDField;
            }
            set {
                if ((this.CallListIDField.Equals(value) != true)) {
                    this.CallListIDField = value;
                    this.RaisePropertyChanged("CallListID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CallListUID {
            get {
                return this.CallListUIDField;
            }
            set {
                if ((this.CallListUIDField.Equals(value) != true)) {
                    this.CallListUIDField = value;
                    this.RaisePropertyChanged("CallListUID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CallbackRequested {
            get {
                return this.CallbackRequestedField;
            }
            set {
                if ((this.CallbackRequestedField.Equals(value) != true)) {
                    this.CallbackRequestedField = value;
                    this.RaisePropertyChanged("CallbackRequested");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CallerName {
            get {
                return this.CallerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CallerNameField, value) != true)) {
                    this.CallerNameField = value;
                    this.RaisePropertyChanged("CallerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CampaignID {
            get {
                return this.CampaignIDField;
            }
            set {
                if ((this.CampaignIDField.Equals(value) != true)) {
                    this.CampaignIDField = value;
                    this.RaisePropertyChanged("CampaignID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short CategoryID {
            get {
                return this.CategoryIDField;
            }
            set {
                if ((this.CategoryIDField.Equals(value) != true)) {
                    this.CategoryIDField = value;
                    this.RaisePropertyChanged("CategoryID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ConnectedID {
            get {
                return this.ConnectedIDField;
            }
            set {
                if ((this.ConnectedIDField.Equals(value) != true)) {
                    this.ConnectedIDField = value;
                    this.RaisePropertyChanged("ConnectedID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                if ((this.CreateDateField.Equals(value) != true)) {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DDI {
            get {
                return this.DDIField;
            }
            set {
                if ((object.ReferenceEquals(this.DDIField, value) != true)) {
                    this.DDIField = value;
                    this.RaisePropertyChanged("DDI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DestroyDate {
            get {
                return this.DestroyDateField;
            }
            set {
                if ((this.DestroyDateField.Equals(value) != true)) {
                    this.DestroyDateField = value;
                    this.RaisePropertyChanged("DestroyDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DigitsToCO {
            get {
                return this.DigitsToCOField;
            }
            set {
                if ((object.ReferenceEquals(this.DigitsToCOField, value) != true)) {
                    this.DigitsToCOField = value;
                    this.RaisePropertyChanged("DigitsToCO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CallEnd> EndList {
            get {
                return this.EndListField;
            }
            set {
                if ((object.ReferenceEquals(this.EndListField, value) != true)) {
                    this.EndListField = value;
                    this.RaisePropertyChanged("EndList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InitiatingSCNPeer {
            get {
                return this.InitiatingSCNPeerField;
            }
            set {
                if ((object.ReferenceEquals(this.InitiatingSCNPeerField, value) != true)) {
                    this.InitiatingSCNPeerField = value;
                    this.RaisePropertyChanged("InitiatingSCNPeer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InitiatingSCNSwitchIdentifier {
            get {
                return this.InitiatingSCNSwitchIdentifierField;
            }
            set {
                if ((this.InitiatingSCNSwitchIdentifierField.Equals(value) != true)) {
                    this.InitiatingSCNSwitchIdentifierField = value;
                    this.RaisePropertyChanged("InitiatingSCNSwitchIdentifier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBroken {
            get {
                return this.IsBrokenField;
            }
            set {
                if ((this.IsBrokenField.Equals(value) != true)) {
                    this.IsBrokenField = value;
                    this.RaisePropertyChanged("IsBroken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCallRecorded {
            get {
                return this.IsCallRecordedField;
            }
            set {
                if ((this.IsCallRecordedField.Equals(value) != true)) {
                    this.IsCallRecordedField = value;
                    this.RaisePropertyChanged("IsCallRecorded");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTransferSetup {
            get {
                return this.IsTransferSetupField;
            }
            set {
                if ((this.IsTransferSetupField.Equals(value) != true)) {
                    this.IsTransferSetupField = value;
                    this.RaisePropertyChanged("IsTransferSetup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NewCallEndsWaterMark {
            get {
                return this.NewCallEndsWaterMarkField;
            }
            set {
                if ((this.NewCallEndsWaterMarkField.Equals(value) != true)) {
                    this.NewCallEndsWaterMarkField = value;
                    this.RaisePropertyChanged("NewCallEndsWaterMark");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberDialled {
            get {
                return this.NumberDialledField;
            }
            set {
                if ((object.ReferenceEquals(this.NumberDialledField, value) != true)) {
                    this.NumberDialledField = value;
                    this.RaisePropertyChanged("NumberDialled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PeerEndpointId {
            get {
                return this.PeerEndpointIdField;
            }
            set {
                if ((object.ReferenceEquals(this.PeerEndpointIdField, value) != true)) {
                    this.PeerEndpointIdField = value;
                    this.RaisePropertyChanged("PeerEndpointId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReceivingSCNPeer {
            get {
                return this.ReceivingSCNPeerField;
            }
            set {
                if ((object.ReferenceEquals(this.ReceivingSCNPeerField, value) != true)) {
                    this.ReceivingSCNPeerField = value;
                    this.RaisePropertyChanged("ReceivingSCNPeer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReceivingSCNSwitchIdentifier {
            get {
                return this.ReceivingSCNSwitchIdentifierField;
            }
            set {
                if ((this.ReceivingSCNSwitchIdentifierField.Equals(value) != true)) {
                    this.ReceivingSCNSwitchIdentifierField = value;
                    this.RaisePropertyChanged("ReceivingSCNSwitchIdentifier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RelatedCallId {
            get {
                return this.RelatedCallIdField;
            }
            set {
                if ((this.RelatedCallIdField.Equals(value) != true)) {
                    this.RelatedCallIdField = value;
                    this.RaisePropertyChanged("RelatedCallId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SwitchID {
            get {
                return this.SwitchIDField;
            }
            set {
                if ((this.SwitchIDField.Equals(value) != true)) {
                    this.SwitchIDField = value;
                    this.RaisePropertyChanged("SwitchID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TransferredCallGuid {
            get {
                return this.TransferredCallGuidField;
            }
            set {
                if ((this.TransferredCallGuidField.Equals(value) != true)) {
                    this.TransferredCallGuidField = value;
                    this.RaisePropertyChanged("TransferredCallGuid");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CallTypeEnum", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public enum CallTypeEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        External = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internal = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknwon = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Incoming = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Outgoing = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INTERNAL = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EXTERNAL = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DASwitchLinkOperationalStatus", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public enum DASwitchLinkOperationalStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Connected = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disconnected = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SwitchLinkConnected = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SwitchLinkDisconnected = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DASwitchRegistrationListUpdate", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class DASwitchRegistrationListUpdate : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<SwitchConnectionConfiguration> managedSwitchListField;
        
        private System.Guid uniqueIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<SwitchConnectionConfiguration> managedSwitchList {
            get {
                return this.managedSwitchListField;
            }
            set {
                if ((object.ReferenceEquals(this.managedSwitchListField, value) != true)) {
                    this.managedSwitchListField = value;
                    this.RaisePropertyChanged("managedSwitchList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid uniqueID {
            get {
                return this.uniqueIDField;
            }
            set {
                if ((this.uniqueIDField.Equals(value) != true)) {
                    this.uniqueIDField = value;
                    this.RaisePropertyChanged("uniqueID");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DataAnalyzerRegistration", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class DataAnalyzerRegistration : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string daInstanceNameField;
        
        private string ipAdresssField;
        
        private string licenceHostField;
        
        private System.Collections.ObjectModel.ObservableCollection<SwitchConnectionConfiguration> managedSwitchListField;
        
        private System.DateTime registrationTimeField;
        
        private int switchIdentifierField;
        
        private string switchIpAdresssField;
        
        private System.Guid uniqueIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string daInstanceName {
            get {
                return this.daInstanceNameField;
            }
            set {
                if ((object.ReferenceEquals(this.daInstanceNameField, value) != true)) {
                    this.daInstanceNameField = value;
                    this.RaisePropertyChanged("daInstanceName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ipAdresss {
            get {
                return this.ipAdresssField;
            }
            set {
                if ((object.ReferenceEquals(this.ipAdresssField, value) != true)) {
                    this.ipAdresssField = value;
                    this.RaisePropertyChanged("ipAdresss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string licenceHost {
            get {
                return this.licenceHostField;
            }
            set {
                if ((object.ReferenceEquals(this.licenceHostField, value) != true)) {
                    this.licenceHostField = value;
                    this.RaisePropertyChanged("licenceHost");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<SwitchConnectionConfiguration> managedSwitchList {
            get {
                return this.managedSwitchListField;
            }
            set {
                if ((object.ReferenceEquals(this.managedSwitchListField, value) != true)) {
                    this.managedSwitchListField = value;
                    this.RaisePropertyChanged("managedSwitchList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime registrationTime {
            get {
                return this.registrationTimeField;
            }
            set {
                if ((this.registrationTimeField.Equals(value) != true)) {
                    this.registrationTimeField = value;
                    this.RaisePropertyChanged("registrationTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int switchIdentifier {
            get {
                return this.switchIdentifierField;
            }
            set {
                if ((this.switchIdentifierField.Equals(value) != true)) {
                    this.switchIdentifierField = value;
                    this.RaisePropertyChanged("switchIdentifier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string switchIpAdresss {
            get {
                return this.switchIpAdresssField;
            }
            set {
                if ((object.ReferenceEquals(this.switchIpAdresssField, value) != true)) {
                    this.switchIpAdresssField = value;
                    this.RaisePropertyChanged("switchIpAdresss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid uniqueID {
            get {
                return this.uniqueIDField;
            }
            set {
                if ((this.uniqueIDField.Equals(value) != true)) {
                    this.uniqueIDField = value;
                    this.RaisePropertyChanged("uniqueID");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Extension", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class Extension : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime CreateDateField;
        
        private System.DateTime DestroyDateField;
        
        private int ExtensionIDField;
        
        private int SwitchIDField;
        
        private string UserNameField;
        
        private string UserNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                if ((this.CreateDateField.Equals(value) != true)) {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DestroyDate {
            get {
                return this.DestroyDateField;
            }
            set {
                if ((this.DestroyDateField.Equals(value) != true)) {
                    this.DestroyDateField = value;
                    this.RaisePropertyChanged("DestroyDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExtensionID {
            get {
                return this.ExtensionIDField;
            }
            set {
                if ((this.ExtensionIDField.Equals(value) != true)) {
                    this.ExtensionIDField = value;
                    this.RaisePropertyChanged("ExtensionID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SwitchID {
            get {
                return this.SwitchIDField;
            }
            set {
                if ((this.SwitchIDField.Equals(value) != true)) {
                    this.SwitchIDField = value;
                    this.RaisePropertyChanged("SwitchID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UserNameField, value) != true)) {
                    this.UserNameField = value;
                    this.RaisePropertyChanged("UserName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserNumber {
            get {
                return this.UserNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.UserNumberField, value) != true)) {
                    this.UserNumberField = value;
                    this.RaisePropertyChanged("UserNumber");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ExtensionHG", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class ExtensionHG : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime CreateDateField;
        
        private int ExtensionIDField;
        
        private int HGIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                if ((this.CreateDateField.Equals(value) != true)) {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExtensionID {
            get {
                return this.ExtensionIDField;
            }
            set {
                if ((this.ExtensionIDField.Equals(value) != true)) {
                    this.ExtensionIDField = value;
                    this.RaisePropertyChanged("ExtensionID");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ExtensionToHG", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class ExtensionToHG : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<ExtensionHG> ExtHGListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<ExtensionHG> ExtHGList {
            get {
                return this.ExtHGListField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtHGListField, value) != true)) {
                    this.ExtHGListField = value;
                    this.RaisePropertyChanged("ExtHGList");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="HuntGroupAssistance", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class HuntGroupAssistance : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool ActiveField;
        
        private int HGIDField;
        
        private bool IsLoggedOnSystemField;
        
        private bool MemberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Active {
            get {
                return this.ActiveField;
            }
            set {
                if ((this.ActiveField.Equals(value) != true)) {
                    this.ActiveField = value;
                    this.RaisePropertyChanged("Active");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLoggedOnSystem {
            get {
                return this.IsLoggedOnSystemField;
            }
            set {
                if ((this.IsLoggedOnSystemField.Equals(value) != true)) {
                    this.IsLoggedOnSystemField = value;
                    this.RaisePropertyChanged("IsLoggedOnSystem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Member {
            get {
                return this.MemberField;
            }
            set {
                if ((this.MemberField.Equals(value) != true)) {
                    this.MemberField = value;
                    this.RaisePropertyChanged("Member");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="LineCongestionStatus", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class LineCongestionStatus : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int administeredTrunksField;
        
        private bool congestedField;
        
        private int totalTrunksField;
        
        private int trunkIdField;
        
        private int usedTrunksField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int administeredTrunks {
            get {
                return this.administeredTrunksField;
            }
            set {
                if ((this.administeredTrunksField.Equals(value) != true)) {
                    this.administeredTrunksField = value;
                    this.RaisePropertyChanged("administeredTrunks");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool congested {
            get {
                return this.congestedField;
            }
            set {
                if ((this.congestedField.Equals(value) != true)) {
                    this.congestedField = value;
                    this.RaisePropertyChanged("congested");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int totalTrunks {
            get {
                return this.totalTrunksField;
            }
            set {
                if ((this.totalTrunksField.Equals(value) != true)) {
                    this.totalTrunksField = value;
                    this.RaisePropertyChanged("totalTrunks");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int trunkId {
            get {
                return this.trunkIdField;
            }
            set {
                if ((this.trunkIdField.Equals(value) != true)) {
                    this.trunkIdField = value;
                    this.RaisePropertyChanged("trunkId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int usedTrunks {
            get {
                return this.usedTrunksField;
            }
            set {
                if ((this.usedTrunksField.Equals(value) != true)) {
                    this.usedTrunksField = value;
                    this.RaisePropertyChanged("usedTrunks");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="RealTimeCacheInfo", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class RealTimeCacheInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CacheStatus currentCacheStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CacheStatus currentCacheStatus {
            get {
                return this.currentCacheStatusField;
            }
            set {
                if ((this.currentCacheStatusField.Equals(value) != true)) {
                    this.currentCacheStatusField = value;
                    this.RaisePropertyChanged("currentCacheStatus");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ResetVolatileStatsMsg", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class ResetVolatileStatsMsg : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ResetStatsLevelEnum levelField;
        
        private int switchIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResetStatsLevelEnum level {
            get {
                return this.levelField;
            }
            set {
                if ((this.levelField.Equals(value) != true)) {
                    this.levelField = value;
                    this.RaisePropertyChanged("level");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int switchId {
            get {
                return this.switchIdField;
            }
            set {
                if ((this.switchIdField.Equals(value) != true)) {
                    this.switchIdField = value;
                    this.RaisePropertyChanged("switchId");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="StatRequest", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class StatRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CallStatType CallTypeField;
        
        private StatGroup StatGroupIdField;
        
        private string _statHashValueField;
        
        private string _statViewHashValueField;
        
        private int parentIdField;
        
        private short statidField;
        
        private int targetIDField;
        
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
        public string _statHashValue {
            get {
                return this._statHashValueField;
            }
            set {
                if ((object.ReferenceEquals(this._statHashValueField, value) != true)) {
                    this._statHashValueField = value;
                    this.RaisePropertyChanged("_statHashValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string _statViewHashValue {
            get {
                return this._statViewHashValueField;
            }
            set {
                if ((object.ReferenceEquals(this._statViewHashValueField, value) != true)) {
                    this._statViewHashValueField = value;
                    this.RaisePropertyChanged("_statViewHashValue");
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
        public short statid {
            get {
                return this.statidField;
            }
            set {
                if ((this.statidField.Equals(value) != true)) {
                    this.statidField = value;
                    this.RaisePropertyChanged("statid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int targetID {
            get {
                return this.targetIDField;
            }
            set {
                if ((this.targetIDField.Equals(value) != true)) {
                    this.targetIDField = value;
                    this.RaisePropertyChanged("targetID");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="StatResult", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class StatResult : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<Attachment> AttachmentsField;
        
        private CallStatType CallTypeField;
        
        private System.Collections.Generic.Dictionary<MarkerInfoType, MarkerInfo> MarkerInfoField;
        
        private StatGroup StatGroupIdField;
        
        private int ViewIDField;
        
        private string _statHashValueField;
        
        private string _statViewHashValueField;
        
        private System.Collections.ObjectModel.ObservableCollection<AlarmStatusResult> aListField;
        
        private AgentState agStateField;
        
        private HuntGroupState hgStateField;
        
        private int parentIdField;
        
        private short statidField;
        
        private System.Single svalueField;
        
        private int targetIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Attachment> Attachments {
            get {
                return this.AttachmentsField;
            }
            set {
                if ((object.ReferenceEquals(this.AttachmentsField, value) != true)) {
                    this.AttachmentsField = value;
                    this.RaisePropertyChanged("Attachments");
                }
            }
        }
        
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
        public System.Collections.Generic.Dictionary<MarkerInfoType, MarkerInfo> MarkerInfo {
            get {
                return this.MarkerInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.MarkerInfoField, value) != true)) {
                    this.MarkerInfoField = value;
                    this.RaisePropertyChanged("MarkerInfo");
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
        public string _statHashValue {
            get {
                return this._statHashValueField;
            }
            set {
                if ((object.ReferenceEquals(this._statHashValueField, value) != true)) {
                    this._statHashValueField = value;
                    this.RaisePropertyChanged("_statHashValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string _statViewHashValue {
            get {
                return this._statViewHashValueField;
            }
            set {
                if ((object.ReferenceEquals(this._statViewHashValueField, value) != true)) {
                    this._statViewHashValueField = value;
                    this.RaisePropertyChanged("_statViewHashValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<AlarmStatusResult> aList {
            get {
                return this.aListField;
            }
            set {
                if ((object.ReferenceEquals(this.aListField, value) != true)) {
                    this.aListField = value;
                    this.RaisePropertyChanged("aList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AgentState agState {
            get {
                return this.agStateField;
            }
            set {
                if ((object.ReferenceEquals(this.agStateField, value) != true)) {
                    this.agStateField = value;
                    this.RaisePropertyChanged("agState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HuntGroupState hgState {
            get {
                return this.hgStateField;
            }
            set {
                if ((object.ReferenceEquals(this.hgStateField, value) != true)) {
                    this.hgStateField = value;
                    this.RaisePropertyChanged("hgState");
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
        public short statid {
            get {
                return this.statidField;
            }
            set {
                if ((this.statidField.Equals(value) != true)) {
                    this.statidField = value;
                    this.RaisePropertyChanged("statid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Single svalue {
            get {
                return this.svalueField;
            }
            set {
                if ((this.svalueField.Equals(value) != true)) {
                    this.svalueField = value;
                    this.RaisePropertyChanged("svalue");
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SwitchConnectionConfiguration", Namespace="http://Galdevia.example/Sbcc/RealTimeStat/2008/01/DataContracts")]
    public partial class SwitchConnectionConfiguration : object, System.ComponentModel.INotifyPropertyChanged {
        
        private SwitchConfigurationStatus currentStatusField;
        
        private string ipAddressField;
        
        private string serviceNameField;
        
        private string servicePasswordField;
        
        private int switchIDField;
        
        private string switchNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SwitchConfigurationStatus currentStatus {
            get {
                return this.currentStatusField;
            }
            set {
                if ((this.currentStatusField.Equals(value) != true)) {
                    this.currentStatusField = value;
                    this.RaisePropertyChanged("currentStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ipAddress {
            get {
                return this.ipAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.ipAddressField, value) != true)) {
                    this.ipAddressField = value;
                    this.RaisePropertyChanged("ipAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string serviceName {
            get {
                return this.serviceNameField;
            }
            set {
                if ((object.ReferenceEquals(this.serviceNameField, value) != true)) {
                    this.serviceNameField = value;
                    this.RaisePropertyChanged("serviceName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string servicePassword {
            get {
                return this.servicePasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.servicePasswordField, value) != true)) {
                    this.servicePasswordField = value;
                    this.RaisePropertyChanged("servicePassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int switchID {
            get {
                return this.switchIDField;
            }
            set {
                if ((this.switchIDField.Equals(value) != true)) {
                    this.switchIDField = value;
                    this.RaisePropertyChanged("switchID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string switchName {
            get {
                return this.switchNameField;
            }
            set {
                if ((object.ReferenceEquals(this.switchNameField, value) != true)) {
                    this.switchNameField = value;
                    this.RaisePropertyChanged("switchName");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="SwitchUnitMessage", Namespace="http://vendor.example/Sbcc/RealTimeStat/2008/01/DataContracts")]
    public partial class SwitchUnitMessage : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime CreateDateField;
        
        private string DAIPField;
        
        private System.DateTime DestroyDateField;
        
        private string DomainNameField;
        
        private string FirmwareVersionField;
        
        private string IPField;
        
        private System.DateTime LastConfigMergeField;
        
        private long MacAddressLowerField;
        
        private long MacAddressUpperField;
        
        private string NameField;
        
        private string SSIPasswordField;
        
        private string SSIUserNameField;
        
        private SwitchConfigurationStatus StatusField;
        
        private int SwitchIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                if ((this.CreateDateField.Equals(value) != true)) {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DAIP {
            get {
                return this.DAIPField;
            }
            set {
                if ((object.ReferenceEquals(this.DAIPField, value) != true)) {
                    this.DAIPField = value;
                    this.RaisePropertyChanged("DAIP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DestroyDate {
            get {
                return this.DestroyDateField;
            }
            set {
                if ((this.DestroyDateField.Equals(value) != true)) {
                    this.DestroyDateField = value;
                    this.RaisePropertyChanged("DestroyDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DomainName {
            get {
                return this.DomainNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DomainNameField, value) != true)) {
                    this.DomainNameField = value;
                    this.RaisePropertyChanged("DomainName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirmwareVersion {
            get {
                return this.FirmwareVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.FirmwareVersionField, value) != true)) {
                    this.FirmwareVersionField = value;
                    this.RaisePropertyChanged("FirmwareVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IP {
            get {
                return this.IPField;
            }
            set {
                if ((object.ReferenceEquals(this.IPField, value) != true)) {
                    this.IPField = value;
                    this.RaisePropertyChanged("IP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastConfigMerge {
            get {
                return this.LastConfigMergeField;
            }
            set {
                if ((this.LastConfigMergeField.Equals(value) != true)) {
                    this.LastConfigMergeField = value;
                    this.RaisePropertyChanged("LastConfigMerge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MacAddressLower {
            get {
                return this.MacAddressLowerField;
            }
            set {
                if ((this.MacAddressLowerField.Equals(value) != true)) {
                    this.MacAddressLowerField = value;
                    this.RaisePropertyChanged("MacAddressLower");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MacAddressUpper {
            get {
                return this.MacAddressUpperField;
            }
            set {
                if ((this.MacAddressUpperField.Equals(value) != true)) {
                    this.MacAddressUpperField = value;
                    this.RaisePropertyChanged("MacAddressUpper");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SSIPassword {
            get {
                return this.SSIPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.SSIPasswordField, value) != true)) {
                    this.SSIPasswordField = value;
                    this.RaisePropertyChanged("SSIPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SSIUserName {
            get {
                return this.SSIUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SSIUserNameField, value) != true)) {
                    this.SSIUserNameField = value;
                    this.RaisePropertyChanged("SSIUserName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SwitchConfigurationStatus Status {
            get {
                return this.StatusField;
            }
            set {
                if ((this.StatusField.Equals(value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SwitchID {
            get {
                return this.SwitchIDField;
            }
            set {
                if ((this.SwitchIDField.Equals(value) != true)) {
                    this.SwitchIDField = value;
                    this.RaisePropertyChanged("SwitchID");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="TrunkChannel", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class TrunkChannel : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string NameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="TrunkGroup", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class TrunkGroup : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<TrunkChannel> ChannelListField;
        
        private System.DateTime CreateDateField;
        
        private System.DateTime DestroyDateField;
        
        private string NameField;
        
        private int SwitchIDField;
        
        private short TrunkGroupIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<TrunkChannel> ChannelList {
            get {
                return this.ChannelListField;
            }
            set {
                if ((object.ReferenceEquals(this.ChannelListField, value) != true)) {
                    this.ChannelListField = value;
                    this.RaisePropertyChanged("ChannelList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                if ((this.CreateDateField.Equals(value) != true)) {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DestroyDate {
            get {
                return this.DestroyDateField;
            }
            set {
                if ((this.DestroyDateField.Equals(value) != true)) {
                    this.DestroyDateField = value;
                    this.RaisePropertyChanged("DestroyDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SwitchID {
            get {
                return this.SwitchIDField;
            }
            set {
                if ((this.SwitchIDField.Equals(value) != true)) {
                    this.SwitchIDField = value;
                    this.RaisePropertyChanged("SwitchID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short TrunkGroupID {
            get {
                return this.TrunkGroupIDField;
            }
            set {
                if ((this.TrunkGroupIDField.Equals(value) != true)) {
                    this.TrunkGroupIDField = value;
                    this.RaisePropertyChanged("TrunkGroupID");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VMChannel", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class VMChannel : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string AANameField;
        
        private string NameField;
        
        private string VMEntrypointField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AAName {
            get {
                return this.AANameField;
            }
            set {
                if ((object.ReferenceEquals(this.AANameField, value) != true)) {
                    this.AANameField = value;
                    this.RaisePropertyChanged("AAName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VMEntrypoint {
            get {
                return this.VMEntrypointField;
            }
            set {
                if ((object.ReferenceEquals(this.VMEntrypointField, value) != true)) {
                    this.VMEntrypointField = value;
                    this.RaisePropertyChanged("VMEntrypoint");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VMGroup", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class VMGroup : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<VMChannel> ChannelListField;
        
        private System.DateTime CreateDateField;
        
        private System.DateTime DestroyDateField;
        
        private string NameField;
        
        private int SwitchIDField;
        
        private short VoicemailGroupIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<VMChannel> ChannelList {
            get {
                return this.ChannelListField;
            }
            set {
                if ((object.ReferenceEquals(this.ChannelListField, value) != true)) {
                    this.ChannelListField = value;
                    this.RaisePropertyChanged("ChannelList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                if ((this.CreateDateField.Equals(value) != true)) {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DestroyDate {
            get {
                return this.DestroyDateField;
            }
            set {
                if ((this.DestroyDateField.Equals(value) != true)) {
                    this.DestroyDateField = value;
                    this.RaisePropertyChanged("DestroyDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SwitchID {
            get {
                return this.SwitchIDField;
            }
            set {
                if ((this.SwitchIDField.Equals(value) != true)) {
                    this.SwitchIDField = value;
                    this.RaisePropertyChanged("SwitchID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short VoicemailGroupID {
            get {
                return this.VoicemailGroupIDField;
            }
            set {
                if ((this.VoicemailGroupIDField.Equals(value) != true)) {
                    this.VoicemailGroupIDField = value;
                    this.RaisePropertyChanged("VoicemailGroupID");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VMSelection", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class VMSelection : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string AnnotationField;
        
        private long CallEndIDField;
        
        private System.Guid CallEndUIDField;
        
        private long CallListIDField;
        
        private System.Guid CallListUIDField;
        
        private bool CompletedField;
        
        private System.DateTime EventDateField;
        
        private string GroupNameField;
        
        private string TopicField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Annotation {
            get {
                return this.AnnotationField;
            }
            set {
                if ((object.ReferenceEquals(this.AnnotationField, value) != true)) {
                    this.AnnotationField = value;
                    this.RaisePropertyChanged("Annotation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CallEndID {
            get {
                return this.CallEndIDField;
            }
            set {
                if ((this.CallEndIDField.Equals(value) != true)) {
                    this.CallEndIDField = value;
                    this.RaisePropertyChanged("CallEndID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CallEndUID {
            get {
                return this.CallEndUIDField;
            }
            set {
                if ((this.CallEndUIDField.Equals(value) != true)) {
                    this.CallEndUIDField = value;
                    this.RaisePropertyChanged("CallEndUID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CallListID {
            get {
                return this.CallListIDField;
            }
            set {
                if ((this.CallListIDField.Equals(value) != true)) {
                    this.CallListIDField = value;
                    this.RaisePropertyChanged("CallListID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CallListUID {
            get {
                return this.CallListUIDField;
            }
            set {
                if ((this.CallListUIDField.Equals(value) != true)) {
                    this.CallListUIDField = value;
                    this.RaisePropertyChanged("CallListUID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Completed {
            get {
                return this.CompletedField;
            }
            set {
                if ((this.CompletedField.Equals(value) != true)) {
                    this.CompletedField = value;
                    this.RaisePropertyChanged("Completed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EventDate {
            get {
                return this.EventDateField;
            }
            set {
                if ((this.EventDateField.Equals(value) != true)) {
                    this.EventDateField = value;
                    this.RaisePropertyChanged("EventDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GroupName {
            get {
                return this.GroupNameField;
            }
            set {
                if ((object.ReferenceEquals(this.GroupNameField, value) != true)) {
                    this.GroupNameField = value;
                    this.RaisePropertyChanged("GroupName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Topic {
            get {
                return this.TopicField;
            }
            set {
                if ((object.ReferenceEquals(this.TopicField, value) != true)) {
                    this.TopicField = value;
                    this.RaisePropertyChanged("Topic");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VoiceMessageBoxMsgStatus", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.DataContracts")]
    public partial class VoiceMessageBoxMsgStatus : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int HuntGroupIdField;
        
        private int NewMessagesField;
        
        private int ReadMessagesField;
        
        private int UnreadMessagesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HuntGroupId {
            get {
                return this.HuntGroupIdField;
            }
            set {
                if ((this.HuntGroupIdField.Equals(value) != true)) {
                    this.HuntGroupIdField = value;
                    this.RaisePropertyChanged("HuntGroupId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NewMessages {
            get {
                return this.NewMessagesField;
            }
            set {
                if ((this.NewMessagesField.Equals(value) != true)) {
                    this.NewMessagesField = value;
                    this.RaisePropertyChanged("NewMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReadMessages {
            get {
                return this.ReadMessagesField;
            }
            set {
                if ((this.ReadMessagesField.Equals(value) != true)) {
                    this.ReadMessagesField = value;
                    this.RaisePropertyChanged("ReadMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UnreadMessages {
            get {
                return this.UnreadMessagesField;
            }
            set {
                if ((this.UnreadMessagesField.Equals(value) != true)) {
                    this.UnreadMessagesField = value;
                    this.RaisePropertyChanged("UnreadMessages");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UnRegisterDataAnalyzerInstanceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public UnRegisterDataAnalyzerInstanceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RefreshManagedSwitchListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RefreshManagedSwitchListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ConfigurationInitializedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ConfigurationInitializedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DiagnosticsGetUpTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public DiagnosticsGetUpTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetDiagnosticsRawAnsweredTotalCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetDiagnosticsRawAnsweredTotalCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetQueueManagementCountersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetQueueManagementCountersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetStackDumpCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetStackDumpCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetStackDumpItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetStackDumpItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetCacheStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetCacheStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RealTimeCacheInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RealTimeCacheInfo)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ResetVolatileStatsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ResetVolatileStatsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ReleaseLicenceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ReleaseLicenceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ConsumeLicenceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ConsumeLicenceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LicenceCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public LicenceCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LicenceTotalCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public LicenceTotalCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetSwitchCacheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetSwitchCacheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<SwitchUnitMessage> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<SwitchUnitMessage>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetAgentCacheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetAgentCacheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<Agent> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<Agent>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetHuntGroupCacheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetHuntGroupCacheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<HG> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<HG>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetHuntGroupMembershipCacheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetHuntGroupMembershipCacheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<AgentToHGSimple> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<AgentToHGSimple>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetViewDefinitionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetViewDefinitionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<SupervisorViews> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<SupervisorViews>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetStatsROTCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetStatsROTCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<StatDefinition> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<StatDefinition>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SetASAThresholdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SetASAThresholdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetASAThresholdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetASAThresholdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ThresholdSecondsValue Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ThresholdSecondsValue)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetAgentActivityStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetAgentActivityStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ManageSwitchRegistrationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ManageSwitchRegistrationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetServerTimeReferenceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetServerTimeReferenceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ServiceTimeReference Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ServiceTimeReference)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AddSwitchUnitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public AddSwitchUnitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AddAgentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public AddAgentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RemoveAgentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RemoveAgentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AddHGStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public AddHGStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AddHGCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public AddHGCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RemoveHGCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RemoveHGCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AddAgentsToHGCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public AddAgentsToHGCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RemoveAgentsFromHGCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RemoveAgentsFromHGCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AddExtensionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public AddExtensionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RemoveExtensionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RemoveExtensionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AddExtensionsToHGCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public AddExtensionsToHGCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RemoveExtensiosFromHGCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RemoveExtensiosFromHGCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AddTrunkGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public AddTrunkGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public short Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((short)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AddVMGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public AddVMGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public short Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((short)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AddVMSelectionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public AddVMSelectionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public short Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((short)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetLineCongestionStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetLineCongestionStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<int> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<int>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RemoveTrunkGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RemoveTrunkGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RemoveVMGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RemoveVMGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RemoveSwitchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RemoveSwitchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RequestStatsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RequestStatsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<StatResult> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<StatResult>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetLastResetTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetLastResetTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public LastStatsReset Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((LastStatsReset)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AddAlarmCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public AddAlarmCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetAlarmsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetAlarmsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<AddAlarmRequest> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<AddAlarmRequest>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RegisterDataAnalyzerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RegisterDataAnalyzerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public long Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long)(this.results[0]));
            }
        }
    }
    }
