namespace Galdevia.SBCC.WebClient.ServiceAgents.managementService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewSettings", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public class ViewSettings : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int ViewIdField;
        
        private int ASAThresholdField;
        
        private int LostCallThresholdField;
        
        private int MinTalkTimeField;
        
        private int MaxTalkTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ViewSettingsStateThreshold[] AgentStateThresholdsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ViewSettingsStateThreshold[] QueueStateThresholdsField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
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
        public ViewSettingsStateThreshold[] AgentStateThresholds {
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
        public ViewSettingsStateThreshold[] QueueStateThresholds {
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

    [System.Runtime.Serialization.DataContractAttribute(Name="ViewSettingsStateThreshold", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ViewSettingsStateThreshold : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int StateIdField;
        
        private int StateThresholdField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatLookup", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public class StatLookup : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int StatIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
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
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HelpFileField;
        
        private int HelpIdField;
        
        private bool IsFloatingPointField;
        
        private bool HasTalkThresholdsField;
        
        private StatGroup AlarmGroupField;
        
        private bool IsTimespanField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=15)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=16)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=17)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=18)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=20)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=21)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=22)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=23)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=24)]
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
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatParameter", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public class StatParameter : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int StatIdField;
        
        private int ViewIdField;
        
        private int ViewComponentIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParameterNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParameterValueField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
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
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Activity", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public class Activity : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int ActivityIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivityNameField;
        
        private short ActivityPriorityField;
        
        private bool SystemLevelField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
}
