// Proxy data types of the management service as a generated service reference holds them: produced from the
// types the service contract (028) and its entities (018) publish, in the service's XML namespace.
namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Activity", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class Activity : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int ActivityIdField;
        
        private string ActivityNameField;
        
        private short ActivityPriorityField;
        
        private bool SystemLevelField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public int ActivityId {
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ActivityName {
            get {
                return this.ActivityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivityNameField, value) != true)) {
                    this.ActivityNameField = value;
                    this.RaisePropertyChanged("ActivityName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public short ActivityPriority {
            get {
                return this.ActivityPriorityField;
            }
            set {
                if ((this.ActivityPriorityField.Equals(value) != true)) {
                    this.ActivityPriorityField = value;
                    this.RaisePropertyChanged("ActivityPriority");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public bool SystemLevel {
            get {
                return this.SystemLevelField;
            }
            set {
                if ((this.SystemLevelField.Equals(value) != true)) {
                    this.SystemLevelField = value;
                    this.RaisePropertyChanged("SystemLevel");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CSR", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Supervisor))]
    public partial class CSR : UserBase {
        
        private int CsrSwitchIdField;
        
        private System.DateTime CreateDateField;
        
        private System.DateTime DestroyDateField;
        
        private string ExtensionField;
        
        private int HgIdField;
        
        private string HGExtensionField;
        
        private string HuntgroupNameField;
        
        private string AgentUserNameField;
        
        private string AgentFullNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public int CsrSwitchId {
            get {
                return this.CsrSwitchIdField;
            }
            set {
                if ((this.CsrSwitchIdField.Equals(value) != true)) {
                    this.CsrSwitchIdField = value;
                    this.RaisePropertyChanged("CsrSwitchId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public int HgId {
            get {
                return this.HgIdField;
            }
            set {
                if ((this.HgIdField.Equals(value) != true)) {
                    this.HgIdField = value;
                    this.RaisePropertyChanged("HgId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string HGExtension {
            get {
                return this.HGExtensionField;
            }
            set {
                if ((object.ReferenceEquals(this.HGExtensionField, value) != true)) {
                    this.HGExtensionField = value;
                    this.RaisePropertyChanged("HGExtension");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string HuntgroupName {
            get {
                return this.HuntgroupNameField;
            }
            set {
                if ((object.ReferenceEquals(this.HuntgroupNameField, value) != true)) {
                    this.HuntgroupNameField = value;
                    this.RaisePropertyChanged("HuntgroupName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string AgentUserName {
            get {
                return this.AgentUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AgentUserNameField, value) != true)) {
                    this.AgentUserNameField = value;
                    this.RaisePropertyChanged("AgentUserName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string AgentFullName {
            get {
                return this.AgentFullNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AgentFullNameField, value) != true)) {
                    this.AgentFullNameField = value;
                    this.RaisePropertyChanged("AgentFullName");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DashboardGoal", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class DashboardGoal : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int SupervisorIdField;
        
        private int StatIdField;
        
        private int HuntGroupIdField;
        
        private System.Single GoalValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public int SupervisorId {
            get {
                return this.SupervisorIdField;
            }
            set {
                if ((this.SupervisorIdField.Equals(value) != true)) {
                    this.SupervisorIdField = value;
                    this.RaisePropertyChanged("SupervisorId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public int StatId {
            get {
                return this.StatIdField;
            }
            set {
                if ((this.StatIdField.Equals(value) != true)) {
                    this.StatIdField = value;
                    this.RaisePropertyChanged("StatId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public System.Single GoalValue {
            get {
                return this.GoalValueField;
            }
            set {
                if ((this.GoalValueField.Equals(value) != true)) {
                    this.GoalValueField = value;
                    this.RaisePropertyChanged("GoalValue");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DashboardPane", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class DashboardPane : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int SupervisorIdField;
        
        private PaneLocation LocationField;
        
        private PaneType TypeField;
        
        private string PaneDefinitionField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public int SupervisorId {
            get {
                return this.SupervisorIdField;
            }
            set {
                if ((this.SupervisorIdField.Equals(value) != true)) {
                    this.SupervisorIdField = value;
                    this.RaisePropertyChanged("SupervisorId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public PaneLocation Location {
            get {
                return this.LocationField;
            }
            set {
                if ((this.LocationField.Equals(value) != true)) {
                    this.LocationField = value;
                    this.RaisePropertyChanged("Location");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public PaneType Type {
            get {
                return this.TypeField;
            }
            set {
                if ((this.TypeField.Equals(value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string PaneDefinition {
            get {
                return this.PaneDefinitionField;
            }
            set {
                if ((object.ReferenceEquals(this.PaneDefinitionField, value) != true)) {
                    this.PaneDefinitionField = value;
                    this.RaisePropertyChanged("PaneDefinition");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="HuntGroup", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class HuntGroup : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int HuntGroupIdField;
        
        private int SwitchIdField;
        
        private string NameField;
        
        private string ExtensionField;
        
        private int SortOrderField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public int SwitchId {
            get {
                return this.SwitchIdField;
            }
            set {
                if ((this.SwitchIdField.Equals(value) != true)) {
                    this.SwitchIdField = value;
                    this.RaisePropertyChanged("SwitchId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public int SortOrder {
            get {
                return this.SortOrderField;
            }
            set {
                if ((this.SortOrderField.Equals(value) != true)) {
                    this.SortOrderField = value;
                    this.RaisePropertyChanged("SortOrder");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="HuntGroupState", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class HuntGroupState : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int StateIdField;
        
        private string StateNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public int StateId {
            get {
                return this.StateIdField;
            }
            set {
                if ((this.StateIdField.Equals(value) != true)) {
                    this.StateIdField = value;
                    this.RaisePropertyChanged("StateId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string StateName {
            get {
                return this.StateNameField;
            }
            set {
                if ((object.ReferenceEquals(this.StateNameField, value) != true)) {
                    this.StateNameField = value;
                    this.RaisePropertyChanged("StateName");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="MonitorAlarm", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class MonitorAlarm : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int AlarmIdField;
        
        private System.DateTime CreateDateField;
        
        private double CapacityPercentageField;
        
        private bool ArchivedField;
        
        private bool MonitoredField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public int AlarmId {
            get {
                return this.AlarmIdField;
            }
            set {
                if ((this.AlarmIdField.Equals(value) != true)) {
                    this.AlarmIdField = value;
                    this.RaisePropertyChanged("AlarmId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public double CapacityPercentage {
            get {
                return this.CapacityPercentageField;
            }
            set {
                if ((this.CapacityPercentageField.Equals(value) != true)) {
                    this.CapacityPercentageField = value;
                    this.RaisePropertyChanged("CapacityPercentage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public bool Archived {
            get {
                return this.ArchivedField;
            }
            set {
                if ((this.ArchivedField.Equals(value) != true)) {
                    this.ArchivedField = value;
                    this.RaisePropertyChanged("Archived");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public bool Monitored {
            get {
                return this.MonitoredField;
            }
            set {
                if ((this.MonitoredField.Equals(value) != true)) {
                    this.MonitoredField = value;
                    this.RaisePropertyChanged("Monitored");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="StatLookup", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class StatLookup : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int StatIdField;
        
        private string StatNameField;
        
        private StatGroup StatGroupField;
        
        private int SortOrderField;
        
        private bool HasScopeField;
        
        private bool ScopeDefaultInternalField;
        
        private bool ScopeDefaultExternalField;
        
        private bool HasScopeOverflowedField;
        
        private bool ScopeDefaultOverflowedField;
        
        private bool HasASAThresholdField;
        
        private bool HasGOSThresholdField;
        
        private bool HasAlarmsField;
        
        private int AlarmTypeField;
        
        private int AlarmThresholdMaximumField;
        
        private int AlarmThresholdMinimumField;
        
        private bool HasStateAlarmsField;
        
        private bool HasExtendedInformationField;
        
        private TotalType TotalTypeField;
        
        private bool IsPercentageField;
        
        private string HelpFileField;
        
        private int HelpIdField;
        
        private bool IsFloatingPointField;
        
        private bool HasTalkThresholdsField;
        
        private StatGroup AlarmGroupField;
        
        private bool IsTimespanField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public int StatId {
            get {
                return this.StatIdField;
            }
            set {
                if ((this.StatIdField.Equals(value) != true)) {
                    this.StatIdField = value;
                    this.RaisePropertyChanged("StatId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string StatName {
            get {
                return this.StatNameField;
            }
            set {
                if ((object.ReferenceEquals(this.StatNameField, value) != true)) {
                    this.StatNameField = value;
                    this.RaisePropertyChanged("StatName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public StatGroup StatGroup {
            get {
                return this.StatGroupField;
            }
            set {
                if ((this.StatGroupField.Equals(value) != true)) {
                    this.StatGroupField = value;
                    this.RaisePropertyChanged("StatGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public int SortOrder {
            get {
                return this.SortOrderField;
            }
            set {
                if ((this.SortOrderField.Equals(value) != true)) {
                    this.SortOrderField = value;
                    this.RaisePropertyChanged("SortOrder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public bool HasScope {
            get {
                return this.HasScopeField;
            }
            set {
                if ((this.HasScopeField.Equals(value) != true)) {
                    this.HasScopeField = value;
                    this.RaisePropertyChanged("HasScope");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public bool ScopeDefaultInternal {
            get {
                return this.ScopeDefaultInternalField;
            }
            set {
                if ((this.ScopeDefaultInternalField.Equals(value) != true)) {
                    this.ScopeDefaultInternalField = value;
                    this.RaisePropertyChanged("ScopeDefaultInternal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public bool ScopeDefaultExternal {
            get {
                return this.ScopeDefaultExternalField;
            }
            set {
                if ((this.ScopeDefaultExternalField.Equals(value) != true)) {
                    this.ScopeDefaultExternalField = value;
                    this.RaisePropertyChanged("ScopeDefaultExternal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public bool HasScopeOverflowed {
            get {
                return this.HasScopeOverflowedField;
            }
            set {
                if ((this.HasScopeOverflowedField.Equals(value) != true)) {
                    this.HasScopeOverflowedField = value;
                    this.RaisePropertyChanged("HasScopeOverflowed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public bool ScopeDefaultOverflowed {
            get {
                return this.ScopeDefaultOverflowedField;
            }
            set {
                if ((this.ScopeDefaultOverflowedField.Equals(value) != true)) {
                    this.ScopeDefaultOverflowedField = value;
                    this.RaisePropertyChanged("ScopeDefaultOverflowed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public bool HasASAThreshold {
            get {
                return this.HasASAThresholdField;
            }
            set {
                if ((this.HasASAThresholdField.Equals(value) != true)) {
                    this.HasASAThresholdField = value;
                    this.RaisePropertyChanged("HasASAThreshold");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public bool HasGOSThreshold {
            get {
                return this.HasGOSThresholdField;
            }
            set {
                if ((this.HasGOSThresholdField.Equals(value) != true)) {
                    this.HasGOSThresholdField = value;
                    this.RaisePropertyChanged("HasGOSThreshold");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public bool HasAlarms {
            get {
                return this.HasAlarmsField;
            }
            set {
                if ((this.HasAlarmsField.Equals(value) != true)) {
                    this.HasAlarmsField = value;
                    this.RaisePropertyChanged("HasAlarms");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public int AlarmType {
            get {
                return this.AlarmTypeField;
            }
            set {
                if ((this.AlarmTypeField.Equals(value) != true)) {
                    this.AlarmTypeField = value;
                    this.RaisePropertyChanged("AlarmType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public int AlarmThresholdMaximum {
            get {
                return this.AlarmThresholdMaximumField;
            }
            set {
                if ((this.AlarmThresholdMaximumField.Equals(value) != true)) {
                    this.AlarmThresholdMaximumField = value;
                    this.RaisePropertyChanged("AlarmThresholdMaximum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public int AlarmThresholdMinimum {
            get {
                return this.AlarmThresholdMinimumField;
            }
            set {
                if ((this.AlarmThresholdMinimumField.Equals(value) != true)) {
                    this.AlarmThresholdMinimumField = value;
                    this.RaisePropertyChanged("AlarmThresholdMinimum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public bool HasStateAlarms {
            get {
                return this.HasStateAlarmsField;
            }
            set {
                if ((this.HasStateAlarmsField.Equals(value) != true)) {
                    this.HasStateAlarmsField = value;
                    this.RaisePropertyChanged("HasStateAlarms");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public bool HasExtendedInformation {
            get {
                return this.HasExtendedInformationField;
            }
            set {
                if ((this.HasExtendedInformationField.Equals(value) != true)) {
                    this.HasExtendedInformationField = value;
                    this.RaisePropertyChanged("HasExtendedInformation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public TotalType TotalType {
            get {
                return this.TotalTypeField;
            }
            set {
                if ((this.TotalTypeField.Equals(value) != true)) {
                    this.TotalTypeField = value;
                    this.RaisePropertyChanged("TotalType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public bool IsPercentage {
            get {
                return this.IsPercentageField;
            }
            set {
                if ((this.IsPercentageField.Equals(value) != true)) {
                    this.IsPercentageField = value;
                    this.RaisePropertyChanged("IsPercentage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string HelpFile {
            get {
                return this.HelpFileField;
            }
            set {
                if ((object.ReferenceEquals(this.HelpFileField, value) != true)) {
                    this.HelpFileField = value;
                    this.RaisePropertyChanged("HelpFile");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public int HelpId {
            get {
                return this.HelpIdField;
            }
            set {
                if ((this.HelpIdField.Equals(value) != true)) {
                    this.HelpIdField = value;
                    this.RaisePropertyChanged("HelpId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public bool IsFloatingPoint {
            get {
                return this.IsFloatingPointField;
            }
            set {
                if ((this.IsFloatingPointField.Equals(value) != true)) {
                    this.IsFloatingPointField = value;
                    this.RaisePropertyChanged("IsFloatingPoint");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public bool HasTalkThresholds {
            get {
                return this.HasTalkThresholdsField;
            }
            set {
                if ((this.HasTalkThresholdsField.Equals(value) != true)) {
                    this.HasTalkThresholdsField = value;
                    this.RaisePropertyChanged("HasTalkThresholds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public StatGroup AlarmGroup {
            get {
                return this.AlarmGroupField;
            }
            set {
                if ((this.AlarmGroupField.Equals(value) != true)) {
                    this.AlarmGroupField = value;
                    this.RaisePropertyChanged("AlarmGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public bool IsTimespan {
            get {
                return this.IsTimespanField;
            }
            set {
                if ((this.IsTimespanField.Equals(value) != true)) {
                    this.IsTimespanField = value;
                    this.RaisePropertyChanged("IsTimespan");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="StatParameter", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class StatParameter : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int StatIdField;
        
        private int ViewIdField;
        
        private int ViewComponentIdField;
        
        private string ParameterNameField;
        
        private string ParameterValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public int StatId {
            get {
                return this.StatIdField;
            }
            set {
                if ((this.StatIdField.Equals(value) != true)) {
                    this.StatIdField = value;
                    this.RaisePropertyChanged("StatId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public int ViewId {
            get {
                return this.ViewIdField;
            }
            set {
                if ((this.ViewIdField.Equals(value) != true)) {
                    this.ViewIdField = value;
                    this.RaisePropertyChanged("ViewId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public int ViewComponentId {
            get {
                return this.ViewComponentIdField;
            }
            set {
                if ((this.ViewComponentIdField.Equals(value) != true)) {
                    this.ViewComponentIdField = value;
                    this.RaisePropertyChanged("ViewComponentId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string ParameterName {
            get {
                return this.ParameterNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ParameterNameField, value) != true)) {
                    this.ParameterNameField = value;
                    this.RaisePropertyChanged("ParameterName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string ParameterValue {
            get {
                return this.ParameterValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ParameterValueField, value) != true)) {
                    this.ParameterValueField = value;
                    this.RaisePropertyChanged("ParameterValue");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Supervisor", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GenericUser))]
    public partial class Supervisor : CSR {
        
        private bool SelfAdministrateViewsField;
        
        private bool EnabledField;
        
        private bool ResetStatisticsField;
        
        private bool LoggedInField;
        
        private bool AudioField;
        
        private bool HelpTooltipsField;
        
        private bool HighlightStatisticsField;
        
        private bool ForceAgentStateField;
        
        private int RecentReportsArchiveDaysField;
        
        private bool OpenReportsInNewWindowField;
        
        private bool ShowLoggedOffAgentsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public bool SelfAdministrateViews {
            get {
                return this.SelfAdministrateViewsField;
            }
            set {
                if ((this.SelfAdministrateViewsField.Equals(value) != true)) {
                    this.SelfAdministrateViewsField = value;
                    this.RaisePropertyChanged("SelfAdministrateViews");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                if ((this.EnabledField.Equals(value) != true)) {
                    this.EnabledField = value;
                    this.RaisePropertyChanged("Enabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public bool ResetStatistics {
            get {
                return this.ResetStatisticsField;
            }
            set {
                if ((this.ResetStatisticsField.Equals(value) != true)) {
                    this.ResetStatisticsField = value;
                    this.RaisePropertyChanged("ResetStatistics");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public bool LoggedIn {
            get {
                return this.LoggedInField;
            }
            set {
                if ((this.LoggedInField.Equals(value) != true)) {
                    this.LoggedInField = value;
                    this.RaisePropertyChanged("LoggedIn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public bool Audio {
            get {
                return this.AudioField;
            }
            set {
                if ((this.AudioField.Equals(value) != true)) {
                    this.AudioField = value;
                    this.RaisePropertyChanged("Audio");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public bool HelpTooltips {
            get {
                return this.HelpTooltipsField;
            }
            set {
                if ((this.HelpTooltipsField.Equals(value) != true)) {
                    this.HelpTooltipsField = value;
                    this.RaisePropertyChanged("HelpTooltips");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public bool HighlightStatistics {
            get {
                return this.HighlightStatisticsField;
            }
            set {
                if ((this.HighlightStatisticsField.Equals(value) != true)) {
                    this.HighlightStatisticsField = value;
                    this.RaisePropertyChanged("HighlightStatistics");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public bool ForceAgentState {
            get {
                return this.ForceAgentStateField;
            }
            set {
                if ((this.ForceAgentStateField.Equals(value) != true)) {
                    this.ForceAgentStateField = value;
                    this.RaisePropertyChanged("ForceAgentState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public int RecentReportsArchiveDays {
            get {
                return this.RecentReportsArchiveDaysField;
            }
            set {
                if ((this.RecentReportsArchiveDaysField.Equals(value) != true)) {
                    this.RecentReportsArchiveDaysField = value;
                    this.RaisePropertyChanged("RecentReportsArchiveDays");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public bool OpenReportsInNewWindow {
            get {
                return this.OpenReportsInNewWindowField;
            }
            set {
                if ((this.OpenReportsInNewWindowField.Equals(value) != true)) {
                    this.OpenReportsInNewWindowField = value;
                    this.RaisePropertyChanged("OpenReportsInNewWindow");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public bool ShowLoggedOffAgents {
            get {
                return this.ShowLoggedOffAgentsField;
            }
            set {
                if ((this.ShowLoggedOffAgentsField.Equals(value) != true)) {
                    this.ShowLoggedOffAgentsField = value;
                    this.RaisePropertyChanged("ShowLoggedOffAgents");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SupervisorView", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class SupervisorView : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<HuntGroup> HuntGroupsField;
        
        private ViewSettings ViewSettingField;
        
        private int ViewIdField;
        
        private int SupervisorIdField;
        
        private string NameField;
        
        private bool EnableAlarmsField;
        
        private bool HasSubTotalField;
        
        private bool HasTotalField;
        
        private AlarmViewerType TopAlarmViewerTypeField;
        
        private AlarmViewerType BottomAlarmViewerTypeField;
        
        private bool IsDefaultField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<HuntGroup> HuntGroups {
            get {
                return this.HuntGroupsField;
            }
            set {
                if ((object.ReferenceEquals(this.HuntGroupsField, value) != true)) {
                    this.HuntGroupsField = value;
                    this.RaisePropertyChanged("HuntGroups");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ViewSettings ViewSetting {
            get {
                return this.ViewSettingField;
            }
            set {
                if ((object.ReferenceEquals(this.ViewSettingField, value) != true)) {
                    this.ViewSettingField = value;
                    this.RaisePropertyChanged("ViewSetting");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public int ViewId {
            get {
                return this.ViewIdField;
            }
            set {
                if ((this.ViewIdField.Equals(value) != true)) {
                    this.ViewIdField = value;
                    this.RaisePropertyChanged("ViewId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public int SupervisorId {
            get {
                return this.SupervisorIdField;
            }
            set {
                if ((this.SupervisorIdField.Equals(value) != true)) {
                    this.SupervisorIdField = value;
                    this.RaisePropertyChanged("SupervisorId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public bool EnableAlarms {
            get {
                return this.EnableAlarmsField;
            }
            set {
                if ((this.EnableAlarmsField.Equals(value) != true)) {
                    this.EnableAlarmsField = value;
                    this.RaisePropertyChanged("EnableAlarms");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public bool HasSubTotal {
            get {
                return this.HasSubTotalField;
            }
            set {
                if ((this.HasSubTotalField.Equals(value) != true)) {
                    this.HasSubTotalField = value;
                    this.RaisePropertyChanged("HasSubTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public bool HasTotal {
            get {
                return this.HasTotalField;
            }
            set {
                if ((this.HasTotalField.Equals(value) != true)) {
                    this.HasTotalField = value;
                    this.RaisePropertyChanged("HasTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public AlarmViewerType TopAlarmViewerType {
            get {
                return this.TopAlarmViewerTypeField;
            }
            set {
                if ((this.TopAlarmViewerTypeField.Equals(value) != true)) {
                    this.TopAlarmViewerTypeField = value;
                    this.RaisePropertyChanged("TopAlarmViewerType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public AlarmViewerType BottomAlarmViewerType {
            get {
                return this.BottomAlarmViewerTypeField;
            }
            set {
                if ((this.BottomAlarmViewerTypeField.Equals(value) != true)) {
                    this.BottomAlarmViewerTypeField = value;
                    this.RaisePropertyChanged("BottomAlarmViewerType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public bool IsDefault {
            get {
                return this.IsDefaultField;
            }
            set {
                if ((this.IsDefaultField.Equals(value) != true)) {
                    this.IsDefaultField = value;
                    this.RaisePropertyChanged("IsDefault");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Switch", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class Switch : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int SwitchIdField;
        
        private string NameField;
        
        private string IPAddressField;
        
        private string FirmwareVersionField;
        
        private System.DateTime LastConfigMergeField;
        
        private System.DateTime CreateDateField;
        
        private long MacAddressUpperField;
        
        private long MacAddressLowerField;
        
        private string DAIPField;
        
        private string DomainNameField;
        
        private System.Collections.ObjectModel.ObservableCollection<HuntGroup> HuntGroupsField;
        
        private string SSIUsernameField;
        
        private string SSIPasswordField;
        
        private double LocationLatitudeField;
        
        private double LocationLongitudeField;
        
        private bool LocationPublicField;
        
        private string LocationDescriptionField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public int SwitchId {
            get {
                return this.SwitchIdField;
            }
            set {
                if ((this.SwitchIdField.Equals(value) != true)) {
                    this.SwitchIdField = value;
                    this.RaisePropertyChanged("SwitchId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string IPAddress {
            get {
                return this.IPAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.IPAddressField, value) != true)) {
                    this.IPAddressField = value;
                    this.RaisePropertyChanged("IPAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public System.Collections.ObjectModel.ObservableCollection<HuntGroup> HuntGroups {
            get {
                return this.HuntGroupsField;
            }
            set {
                if ((object.ReferenceEquals(this.HuntGroupsField, value) != true)) {
                    this.HuntGroupsField = value;
                    this.RaisePropertyChanged("HuntGroups");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string SSIUsername {
            get {
                return this.SSIUsernameField;
            }
            set {
                if ((object.ReferenceEquals(this.SSIUsernameField, value) != true)) {
                    this.SSIUsernameField = value;
                    this.RaisePropertyChanged("SSIUsername");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public double LocationLatitude {
            get {
                return this.LocationLatitudeField;
            }
            set {
                if ((this.LocationLatitudeField.Equals(value) != true)) {
                    this.LocationLatitudeField = value;
                    this.RaisePropertyChanged("LocationLatitude");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public double LocationLongitude {
            get {
                return this.LocationLongitudeField;
            }
            set {
                if ((this.LocationLongitudeField.Equals(value) != true)) {
                    this.LocationLongitudeField = value;
                    this.RaisePropertyChanged("LocationLongitude");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public bool LocationPublic {
            get {
                return this.LocationPublicField;
            }
            set {
                if ((this.LocationPublicField.Equals(value) != true)) {
                    this.LocationPublicField = value;
                    this.RaisePropertyChanged("LocationPublic");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string LocationDescription {
            get {
                return this.LocationDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationDescriptionField, value) != true)) {
                    this.LocationDescriptionField = value;
                    this.RaisePropertyChanged("LocationDescription");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemSetting", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class SystemSetting : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string SettingNameField;
        
        private string SettingValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string SettingName {
            get {
                return this.SettingNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SettingNameField, value) != true)) {
                    this.SettingNameField = value;
                    this.RaisePropertyChanged("SettingName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string SettingValue {
            get {
                return this.SettingValueField;
            }
            set {
                if ((object.ReferenceEquals(this.SettingValueField, value) != true)) {
                    this.SettingValueField = value;
                    this.RaisePropertyChanged("SettingValue");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="TrunkGroup", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class TrunkGroup : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int TrunkGroupIdField;
        
        private int SwitchIdField;
        
        private string NameField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public int TrunkGroupId {
            get {
                return this.TrunkGroupIdField;
            }
            set {
                if ((this.TrunkGroupIdField.Equals(value) != true)) {
                    this.TrunkGroupIdField = value;
                    this.RaisePropertyChanged("TrunkGroupId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public int SwitchId {
            get {
                return this.SwitchIdField;
            }
            set {
                if ((this.SwitchIdField.Equals(value) != true)) {
                    this.SwitchIdField = value;
                    this.RaisePropertyChanged("SwitchId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="UserBase", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CSR))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SignOn))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SuperAdmin))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WallboardUser))]
    public partial class UserBase : LoginBase {
        
        private int UserIdField;
        
        private string EmailField;
        
        private UserRole UserRoleField;
        
        private UserRole LicensedUserRoleField;
        
        private UserRole DeniedRoleField;
        
        private string DeniedRoleLicensesField;
        
        private UserRole CurrentRoleField;
        
        private string SessionIdField;
        
        private System.DateTime TimeOutField;
        
        private string FullNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailField, value) != true)) {
                    this.EmailField = value;
                    this.RaisePropertyChanged("Email");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public UserRole UserRole {
            get {
                return this.UserRoleField;
            }
            set {
                if ((this.UserRoleField.Equals(value) != true)) {
                    this.UserRoleField = value;
                    this.RaisePropertyChanged("UserRole");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public UserRole LicensedUserRole {
            get {
                return this.LicensedUserRoleField;
            }
            set {
                if ((this.LicensedUserRoleField.Equals(value) != true)) {
                    this.LicensedUserRoleField = value;
                    this.RaisePropertyChanged("LicensedUserRole");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public UserRole DeniedRole {
            get {
                return this.DeniedRoleField;
            }
            set {
                if ((this.DeniedRoleField.Equals(value) != true)) {
                    this.DeniedRoleField = value;
                    this.RaisePropertyChanged("DeniedRole");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string DeniedRoleLicenses {
            get {
                return this.DeniedRoleLicensesField;
            }
            set {
                if ((object.ReferenceEquals(this.DeniedRoleLicensesField, value) != true)) {
                    this.DeniedRoleLicensesField = value;
                    this.RaisePropertyChanged("DeniedRoleLicenses");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public UserRole CurrentRole {
            get {
                return this.CurrentRoleField;
            }
            set {
                if ((this.CurrentRoleField.Equals(value) != true)) {
                    this.CurrentRoleField = value;
                    this.RaisePropertyChanged("CurrentRole");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string SessionId {
            get {
                return this.SessionIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SessionIdField, value) != true)) {
                    this.SessionIdField = value;
                    this.RaisePropertyChanged("SessionId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public System.DateTime TimeOut {
            get {
                return this.TimeOutField;
            }
            set {
                if ((this.TimeOutField.Equals(value) != true)) {
                    this.TimeOutField = value;
                    this.RaisePropertyChanged("TimeOut");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewSettings", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ViewSettings : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int ViewIdField;
        
        private int ASAThresholdField;
        
        private int LostCallThresholdField;
        
        private int MinTalkTimeField;
        
        private int MaxTalkTimeField;
        
        private System.Collections.ObjectModel.ObservableCollection<ViewSettingsStateThreshold> AgentStateThresholdsField;
        
        private System.Collections.ObjectModel.ObservableCollection<ViewSettingsStateThreshold> QueueStateThresholdsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public int ViewId {
            get {
                return this.ViewIdField;
            }
            set {
                if ((this.ViewIdField.Equals(value) != true)) {
                    this.ViewIdField = value;
                    this.RaisePropertyChanged("ViewId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public int ASAThreshold {
            get {
                return this.ASAThresholdField;
            }
            set {
                if ((this.ASAThresholdField.Equals(value) != true)) {
                    this.ASAThresholdField = value;
                    this.RaisePropertyChanged("ASAThreshold");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public int LostCallThreshold {
            get {
                return this.LostCallThresholdField;
            }
            set {
                if ((this.LostCallThresholdField.Equals(value) != true)) {
                    this.LostCallThresholdField = value;
                    this.RaisePropertyChanged("LostCallThreshold");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public int MinTalkTime {
            get {
                return this.MinTalkTimeField;
            }
            set {
                if ((this.MinTalkTimeField.Equals(value) != true)) {
                    this.MinTalkTimeField = value;
                    this.RaisePropertyChanged("MinTalkTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public int MaxTalkTime {
            get {
                return this.MaxTalkTimeField;
            }
            set {
                if ((this.MaxTalkTimeField.Equals(value) != true)) {
                    this.MaxTalkTimeField = value;
                    this.RaisePropertyChanged("MaxTalkTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public System.Collections.ObjectModel.ObservableCollection<ViewSettingsStateThreshold> AgentStateThresholds {
            get {
                return this.AgentStateThresholdsField;
            }
            set {
                if ((object.ReferenceEquals(this.AgentStateThresholdsField, value) != true)) {
                    this.AgentStateThresholdsField = value;
                    this.RaisePropertyChanged("AgentStateThresholds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public System.Collections.ObjectModel.ObservableCollection<ViewSettingsStateThreshold> QueueStateThresholds {
            get {
                return this.QueueStateThresholdsField;
            }
            set {
                if ((object.ReferenceEquals(this.QueueStateThresholdsField, value) != true)) {
                    this.QueueStateThresholdsField = value;
                    this.RaisePropertyChanged("QueueStateThresholds");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="WallboardDefinition", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class WallboardDefinition : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int WallboardIdField;
        
        private string WallboardNameField;
        
        private int UserIdField;
        
        private int ViewIdField;
        
        private string DefinitionField;
        
        private bool AvailableField;
        
        private System.DateTime CreateDateField;
        
        private System.Guid UniqueIDField;
        
        private bool LoggedInField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public int WallboardId {
            get {
                return this.WallboardIdField;
            }
            set {
                if ((this.WallboardIdField.Equals(value) != true)) {
                    this.WallboardIdField = value;
                    this.RaisePropertyChanged("WallboardId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string WallboardName {
            get {
                return this.WallboardNameField;
            }
            set {
                if ((object.ReferenceEquals(this.WallboardNameField, value) != true)) {
                    this.WallboardNameField = value;
                    this.RaisePropertyChanged("WallboardName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public int ViewId {
            get {
                return this.ViewIdField;
            }
            set {
                if ((this.ViewIdField.Equals(value) != true)) {
                    this.ViewIdField = value;
                    this.RaisePropertyChanged("ViewId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Definition {
            get {
                return this.DefinitionField;
            }
            set {
                if ((object.ReferenceEquals(this.DefinitionField, value) != true)) {
                    this.DefinitionField = value;
                    this.RaisePropertyChanged("Definition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public System.Guid UniqueID {
            get {
                return this.UniqueIDField;
            }
            set {
                if ((this.UniqueIDField.Equals(value) != true)) {
                    this.UniqueIDField = value;
                    this.RaisePropertyChanged("UniqueID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public bool LoggedIn {
            get {
                return this.LoggedInField;
            }
            set {
                if ((this.LoggedInField.Equals(value) != true)) {
                    this.LoggedInField = value;
                    this.RaisePropertyChanged("LoggedIn");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="WallboardMessage", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class WallboardMessage : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int WallboardMessageIdField;
        
        private int WallboardDefinitionIdField;
        
        private string WallboardNameField;
        
        private string WallboardTaskNameField;
        
        private string WallboardMessageTextField;
        
        private string StartTimeField;
        
        private string EndTimeField;
        
        private System.DateTime ExpiryDateField;
        
        private int FrequencyField;
        
        private int WeeklyDayOfWeekField;
        
        private int MonthlyOptionField;
        
        private int MonthlyDayOfMonthField;
        
        private int MonthlyOccurenceField;
        
        private int MonthlyDayOfWeekField;
        
        private bool InstantMessageField;
        
        private string GuidField;
        
        private System.DateTime ServerTimeField;
        
        private int UserIdField;
        
        private System.DateTime LastModifiedDateField;
        
        private string MessageColourField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public int WallboardMessageId {
            get {
                return this.WallboardMessageIdField;
            }
            set {
                if ((this.WallboardMessageIdField.Equals(value) != true)) {
                    this.WallboardMessageIdField = value;
                    this.RaisePropertyChanged("WallboardMessageId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public int WallboardDefinitionId {
            get {
                return this.WallboardDefinitionIdField;
            }
            set {
                if ((this.WallboardDefinitionIdField.Equals(value) != true)) {
                    this.WallboardDefinitionIdField = value;
                    this.RaisePropertyChanged("WallboardDefinitionId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string WallboardName {
            get {
                return this.WallboardNameField;
            }
            set {
                if ((object.ReferenceEquals(this.WallboardNameField, value) != true)) {
                    this.WallboardNameField = value;
                    this.RaisePropertyChanged("WallboardName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string WallboardTaskName {
            get {
                return this.WallboardTaskNameField;
            }
            set {
                if ((object.ReferenceEquals(this.WallboardTaskNameField, value) != true)) {
                    this.WallboardTaskNameField = value;
                    this.RaisePropertyChanged("WallboardTaskName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string WallboardMessageText {
            get {
                return this.WallboardMessageTextField;
            }
            set {
                if ((object.ReferenceEquals(this.WallboardMessageTextField, value) != true)) {
                    this.WallboardMessageTextField = value;
                    this.RaisePropertyChanged("WallboardMessageText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.StartTimeField, value) != true)) {
                    this.StartTimeField = value;
                    this.RaisePropertyChanged("StartTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string EndTime {
            get {
                return this.EndTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.EndTimeField, value) != true)) {
                    this.EndTimeField = value;
                    this.RaisePropertyChanged("EndTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public System.DateTime ExpiryDate {
            get {
                return this.ExpiryDateField;
            }
            set {
                if ((this.ExpiryDateField.Equals(value) != true)) {
                    this.ExpiryDateField = value;
                    this.RaisePropertyChanged("ExpiryDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public int Frequency {
            get {
                return this.FrequencyField;
            }
            set {
                if ((this.FrequencyField.Equals(value) != true)) {
                    this.FrequencyField = value;
                    this.RaisePropertyChanged("Frequency");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public int WeeklyDayOfWeek {
            get {
                return this.WeeklyDayOfWeekField;
            }
            set {
                if ((this.WeeklyDayOfWeekField.Equals(value) != true)) {
                    this.WeeklyDayOfWeekField = value;
                    this.RaisePropertyChanged("WeeklyDayOfWeek");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public int MonthlyOption {
            get {
                return this.MonthlyOptionField;
            }
            set {
                if ((this.MonthlyOptionField.Equals(value) != true)) {
                    this.MonthlyOptionField = value;
                    this.RaisePropertyChanged("MonthlyOption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public int MonthlyDayOfMonth {
            get {
                return this.MonthlyDayOfMonthField;
            }
            set {
                if ((this.MonthlyDayOfMonthField.Equals(value) != true)) {
                    this.MonthlyDayOfMonthField = value;
                    this.RaisePropertyChanged("MonthlyDayOfMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public int MonthlyOccurence {
            get {
                return this.MonthlyOccurenceField;
            }
            set {
                if ((this.MonthlyOccurenceField.Equals(value) != true)) {
                    this.MonthlyOccurenceField = value;
                    this.RaisePropertyChanged("MonthlyOccurence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public int MonthlyDayOfWeek {
            get {
                return this.MonthlyDayOfWeekField;
            }
            set {
                if ((this.MonthlyDayOfWeekField.Equals(value) != true)) {
                    this.MonthlyDayOfWeekField = value;
                    this.RaisePropertyChanged("MonthlyDayOfWeek");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public bool InstantMessage {
            get {
                return this.InstantMessageField;
            }
            set {
                if ((this.InstantMessageField.Equals(value) != true)) {
                    this.InstantMessageField = value;
                    this.RaisePropertyChanged("InstantMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string Guid {
            get {
                return this.GuidField;
            }
            set {
                if ((object.ReferenceEquals(this.GuidField, value) != true)) {
                    this.GuidField = value;
                    this.RaisePropertyChanged("Guid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public System.DateTime ServerTime {
            get {
                return this.ServerTimeField;
            }
            set {
                if ((this.ServerTimeField.Equals(value) != true)) {
                    this.ServerTimeField = value;
                    this.RaisePropertyChanged("ServerTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public System.DateTime LastModifiedDate {
            get {
                return this.LastModifiedDateField;
            }
            set {
                if ((this.LastModifiedDateField.Equals(value) != true)) {
                    this.LastModifiedDateField = value;
                    this.RaisePropertyChanged("LastModifiedDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string MessageColour {
            get {
                return this.MessageColourField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageColourField, value) != true)) {
                    this.MessageColourField = value;
                    this.RaisePropertyChanged("MessageColour");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="WallboardUser", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class WallboardUser : UserBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SuperAdmin", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class SuperAdmin : UserBase {
        
        private string ExtensionField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SuperAdminResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class SuperAdminResponse : ServiceResponseBase {
        
        private CreateSuperAdminResult CreateSuperAdminResponseField;
        
        private int SuperAdminIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CreateSuperAdminResult CreateSuperAdminResponse {
            get {
                return this.CreateSuperAdminResponseField;
            }
            set {
                if ((this.CreateSuperAdminResponseField.Equals(value) != true)) {
                    this.CreateSuperAdminResponseField = value;
                    this.RaisePropertyChanged("CreateSuperAdminResponse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public int SuperAdminId {
            get {
                return this.SuperAdminIdField;
            }
            set {
                if ((this.SuperAdminIdField.Equals(value) != true)) {
                    this.SuperAdminIdField = value;
                    this.RaisePropertyChanged("SuperAdminId");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SupervisorResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class SupervisorResponse : ServiceResponseBase {
        
        private CreateSupervisorResult CreateSupervisorResponseField;
        
        private int SupervisorIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CreateSupervisorResult CreateSupervisorResponse {
            get {
                return this.CreateSupervisorResponseField;
            }
            set {
                if ((this.CreateSupervisorResponseField.Equals(value) != true)) {
                    this.CreateSupervisorResponseField = value;
                    this.RaisePropertyChanged("CreateSupervisorResponse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public int SupervisorId {
            get {
                return this.SupervisorIdField;
            }
            set {
                if ((this.SupervisorIdField.Equals(value) != true)) {
                    this.SupervisorIdField = value;
                    this.RaisePropertyChanged("SupervisorId");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IsSuperAdminCreatedServiceResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class IsSuperAdminCreatedServiceResponse : ServiceResponseBase {
        
        private bool CreatedField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public bool Created {
            get {
                return this.CreatedField;
            }
            set {
                if ((this.CreatedField.Equals(value) != true)) {
                    this.CreatedField = value;
                    this.RaisePropertyChanged("Created");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetSuperAdminServiceResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetSuperAdminServiceResponse : ServiceResponseBase {
        
        private SuperAdmin SuperAdminDetailsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SuperAdmin SuperAdminDetails {
            get {
                return this.SuperAdminDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.SuperAdminDetailsField, value) != true)) {
                    this.SuperAdminDetailsField = value;
                    this.RaisePropertyChanged("SuperAdminDetails");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceResponseBase", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CSRResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IsWallboardUserCreatedServiceResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SuperAdminResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SupervisorResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetSuperAdminServiceResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetSupervisorServiceResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetSwitchResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IsSuperAdminCreatedServiceResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SupervisorViewResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WallboardUserResponse))]
    public partial class ServiceResponseBase : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GenericUser", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GenericUser : Supervisor {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmViewerType", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public enum AlarmViewerType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ListCurrentView = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TicketCurrentView = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ListAllViews = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TickerAllViews = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginBase", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserBase))]
    public partial class LoginBase : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string UsernameField;
        
        private string PasswordField;
        
        private System.Security.SecureString SecurePasswordField;
        
        private System.DateTime LoginTTLField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.PasswordField, value) != true)) {
                    this.PasswordField = value;
                    this.RaisePropertyChanged("Password");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public System.Security.SecureString SecurePassword {
            get {
                return this.SecurePasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.SecurePasswordField, value) != true)) {
                    this.SecurePasswordField = value;
                    this.RaisePropertyChanged("SecurePassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public System.DateTime LoginTTL {
            get {
                return this.LoginTTLField;
            }
            set {
                if ((this.LoginTTLField.Equals(value) != true)) {
                    this.LoginTTLField = value;
                    this.RaisePropertyChanged("LoginTTL");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="SignOn", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class SignOn : UserBase {
        
        private long IdField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public long Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewSettingsStateThreshold", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ViewSettingsStateThreshold : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int StateIdField;
        
        private int StateThresholdField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public int StateId {
            get {
                return this.StateIdField;
            }
            set {
                if ((this.StateIdField.Equals(value) != true)) {
                    this.StateIdField = value;
                    this.RaisePropertyChanged("StateId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public int StateThreshold {
            get {
                return this.StateThresholdField;
            }
            set {
                if ((this.StateThresholdField.Equals(value) != true)) {
                    this.StateThresholdField = value;
                    this.RaisePropertyChanged("StateThreshold");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateSuperAdminResult", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public enum CreateSuperAdminResult : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Created = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailAlreadyExists = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlreadyExists = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExistingAccountModified = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExistingAccountPasswordModified = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateLogin = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateEmail = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateEmployeeId = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateAdmin = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KnownError = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 11,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateSupervisorResult", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public enum CreateSupervisorResult : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Created = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailAlreadyExists = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TooManySupervisors = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExistingAccountModified = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlreadyExists = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExistingAccountPasswordModified = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateLogin = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateEmail = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateEmployeeId = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KnownError = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LockDataBaseFailed = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 12,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CSRResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CSRResponse : ServiceResponseBase {
        
        private CreateCSRResult CreateCSRResponseField;
        
        private int AgentIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CreateCSRResult CreateCSRResponse {
            get {
                return this.CreateCSRResponseField;
            }
            set {
                if ((this.CreateCSRResponseField.Equals(value) != true)) {
                    this.CreateCSRResponseField = value;
                    this.RaisePropertyChanged("CreateCSRResponse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IsWallboardUserCreatedServiceResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class IsWallboardUserCreatedServiceResponse : ServiceResponseBase {
        
        private bool CreatedField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public bool Created {
            get {
                return this.CreatedField;
            }
            set {
                if ((this.CreatedField.Equals(value) != true)) {
                    this.CreatedField = value;
                    this.RaisePropertyChanged("Created");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetSupervisorServiceResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetSupervisorServiceResponse : ServiceResponseBase {
        
        private Supervisor SupervisorDetailsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Supervisor SupervisorDetails {
            get {
                return this.SupervisorDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.SupervisorDetailsField, value) != true)) {
                    this.SupervisorDetailsField = value;
                    this.RaisePropertyChanged("SupervisorDetails");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetSwitchResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetSwitchResponse : ServiceResponseBase {
        
        private System.Collections.ObjectModel.ObservableCollection<Switch> SwitchField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Collections.ObjectModel.ObservableCollection<Switch> Switch {
            get {
                return this.SwitchField;
            }
            set {
                if ((object.ReferenceEquals(this.SwitchField, value) != true)) {
                    this.SwitchField = value;
                    this.RaisePropertyChanged("Switch");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SupervisorViewResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class SupervisorViewResponse : ServiceResponseBase {
        
        private int ViewIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public int ViewId {
            get {
                return this.ViewIdField;
            }
            set {
                if ((this.ViewIdField.Equals(value) != true)) {
                    this.ViewIdField = value;
                    this.RaisePropertyChanged("ViewId");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WallboardUserResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class WallboardUserResponse : ServiceResponseBase {
        
        private CreateWallboardUserResult CreateWallboardUserResponseField;
        
        private int WallboardUserIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CreateWallboardUserResult CreateWallboardUserResponse {
            get {
                return this.CreateWallboardUserResponseField;
            }
            set {
                if ((this.CreateWallboardUserResponseField.Equals(value) != true)) {
                    this.CreateWallboardUserResponseField = value;
                    this.RaisePropertyChanged("CreateWallboardUserResponse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public int WallboardUserId {
            get {
                return this.WallboardUserIdField;
            }
            set {
                if ((this.WallboardUserIdField.Equals(value) != true)) {
                    this.WallboardUserIdField = value;
                    this.RaisePropertyChanged("WallboardUserId");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateCSRResult", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public enum CreateCSRResult : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Created = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailAlreadyExists = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 3,
    }
    
}
