namespace CCRCustomReportingService {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    
    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmComplexTypeAttribute(NamespaceName="CCRModel", Name="spCustomReportsBasicResult")]
        [DataContractAttribute(IsReference=true)]
        [Serializable()]
        public partial class spCustomReportsBasicResult : ComplexObject {
            #region Factory Method
            
            /// <summary>
            /// Create a new spCustomReportsBasicResult object.
            /// </summary>
            /// <param name="callsTotal">Initial value of the CallsTotal property.</param>
            /// <param name="callsCustomer">Initial value of the CallsCustomer property.</param>
            /// <param name="callsPresented">Initial value of the CallsPresented property.</param>
            /// <param name="callsAnswered">Initial value of the CallsAnswered property.</param>
            /// <param name="callsLost">Initial value of the CallsLost property.</param>
            /// <param name="callsRefused">Initial value of the CallsRefused property.</param>
            /// <param name="callsRoutedToVoicemail">Initial value of the CallsRoutedToVoicemail property.</param>
            /// <param name="callsOverflowAnswered">Initial value of the CallsOverflowAnswered property.</param>
            /// <param name="callsOverflowLost">Initial value of the CallsOverflowLost property.</param>
            /// <param name="targetName">Initial value of the TargetName property.</param>
            /// <param name="callsRoutedToOther">Initial value of the CallsRoutedToOther property.</param>
            /// <param name="callsTransferred">Initial value of the CallsTransferred property.</param>
            public static spCustomReportsBasicResult CreatespCustomReportsBasicResult(global::System.Int32 callsTotal, global::System.Int32 callsCustomer, global::System.Int32 callsPresented, global::System.Int32 callsAnswered, global::System.Int32 callsLost, global::System.Int32 callsRefused, global::System.Int32 callsRoutedToVoicemail, global::System.Int32 callsOverflowAnswered, global::System.Int32 callsOverflowLost, global::System.String targetName, global::System.Int32 callsRoutedToOther, global::System.Int32 callsTransferred) {
                spCustomReportsBasicResult spCustomReportsBasicResult = new spCustomReportsBasicResult();
                spCustomReportsBasicResult.CallsTotal = callsTotal;
                spCustomReportsBasicResult.CallsCustomer = callsCustomer;
                spCustomReportsBasicResult.CallsPresented = callsPresented;
                spCustomReportsBasicResult.CallsAnswered = callsAnswered;
                spCustomReportsBasicResult.CallsLost = callsLost;
                spCustomReportsBasicResult.CallsRefused = callsRefused;
                spCustomReportsBasicResult.CallsRoutedToVoicemail = callsRoutedToVoicemail;
                spCustomReportsBasicResult.CallsOverflowAnswered = callsOverflowAnswered;
                spCustomReportsBasicResult.CallsOverflowLost = callsOverflowLost;
                spCustomReportsBasicResult.TargetName = targetName;
                spCustomReportsBasicResult.CallsRoutedToOther = callsRoutedToOther;
                spCustomReportsBasicResult.CallsTransferred = callsTransferred;
                return spCustomReportsBasicResult;
            }
            
            #endregion
            #region Simple Properties
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 CallsTotal {
                get {
                    return _CallsTotal;
                }
                set {
                    OnCallsTotalChanging(value);
                    ReportPropertyChanging("CallsTotal");
                    _CallsTotal = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallsTotal");
                    OnCallsTotalChanged();
                }
            }
            private global::System.Int32 _CallsTotal;
            partial void OnCallsTotalChanging(global::System.Int32 value);
            partial void OnCallsTotalChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 CallsCustomer {
                get {
                    return _CallsCustomer;
                }
                set {
                    OnCallsCustomerChanging(value);
                    ReportPropertyChanging("CallsCustomer");
                    _CallsCustomer = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallsCustomer");
                    OnCallsCustomerChanged();
                }
            }
            private global::System.Int32 _CallsCustomer;
            partial void OnCallsCustomerChanging(global::System.Int32 value);
            partial void OnCallsCustomerChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 CallsPresented {
                get {
                    return _CallsPresented;
                }
                set {
                    OnCallsPresentedChanging(value);
                    ReportPropertyChanging("CallsPresented");
                    _CallsPresented = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallsPresented");
                    OnCallsPresentedChanged();
                }
            }
            private global::System.Int32 _CallsPresented;
            partial void OnCallsPresentedChanging(global::System.Int32 value);
            partial void OnCallsPresentedChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 CallsAnswered {
                get {
                    return _CallsAnswered;
                }
                set {
                    OnCallsAnsweredChanging(value);
                    ReportPropertyChanging("CallsAnswered");
                    _CallsAnswered = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallsAnswered");
                    OnCallsAnsweredChanged();
                }
            }
            private global::System.Int32 _CallsAnswered;
            partial void OnCallsAnsweredChanging(global::System.Int32 value);
            partial void OnCallsAnsweredChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 CallsLost {
                get {
                    return _CallsLost;
                }
                set {
                    OnCallsLostChanging(value);
                    ReportPropertyChanging("CallsLost");
                    _CallsLost = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallsLost");
                    OnCallsLostChanged();
                }
            }
            private global::System.Int32 _CallsLost;
            partial void OnCallsLostChanging(global::System.Int32 value);
            partial void OnCallsLostChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 CallsRefused {
                get {
                    return _CallsRefused;
                }
                set {
                    OnCallsRefusedChanging(value);
                    ReportPropertyChanging("CallsRefused");
                    _CallsRefused = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallsRefused");
                    OnCallsRefusedChanged();
                }
            }
            private global::System.Int32 _CallsRefused;
            partial void OnCallsRefusedChanging(global::System.Int32 value);
            partial void OnCallsRefusedChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 CallsRoutedToVoicemail {
                get {
                    return _CallsRoutedToVoicemail;
                }
                set {
                    OnCallsRoutedToVoicemailChanging(value);
                    ReportPropertyChanging("CallsRoutedToVoicemail");
                    _CallsRoutedToVoicemail = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallsRoutedToVoicemail");
                    OnCallsRoutedToVoicemailChanged();
                }
            }
            private global::System.Int32 _CallsRoutedToVoicemail;
            partial void OnCallsRoutedToVoicemailChanging(global::System.Int32 value);
            partial void OnCallsRoutedToVoicemailChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 CallsOverflowAnswered {
                get {
                    return _CallsOverflowAnswered;
                }
                set {
                    OnCallsOverflowAnsweredChanging(value);
                    ReportPropertyChanging("CallsOverflowAnswered");
                    _CallsOverflowAnswered = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallsOverflowAnswered");
                    OnCallsOverflowAnsweredChanged();
                }
            }
            private global::System.Int32 _CallsOverflowAnswered;
            partial void OnCallsOverflowAnsweredChanging(global::System.Int32 value);
            partial void OnCallsOverflowAnsweredChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 CallsOverflowLost {
                get {
                    return _CallsOverflowLost;
                }
                set {
                    OnCallsOverflowLostChanging(value);
                    ReportPropertyChanging("CallsOverflowLost");
                    _CallsOverflowLost = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallsOverflowLost");
                    OnCallsOverflowLostChanged();
                }
            }
            private global::System.Int32 _CallsOverflowLost;
            partial void OnCallsOverflowLostChanging(global::System.Int32 value);
            partial void OnCallsOverflowLostChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String TargetName {
                get {
                    return _TargetName;
                }
                set {
                    OnTargetNameChanging(value);
                    ReportPropertyChanging("TargetName");
                    _TargetName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("TargetName");
                    OnTargetNameChanged();
                }
            }
            private global::System.String _TargetName;
            partial void OnTargetNameChanging(global::System.String value);
            partial void OnTargetNameChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 CallsRoutedToOther {
                get {
                    return _CallsRoutedToOther;
                }
                set {
                    OnCallsRoutedToOtherChanging(value);
                    ReportPropertyChanging("CallsRoutedToOther");
                    _CallsRoutedToOther = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallsRoutedToOther");
                    OnCallsRoutedToOtherChanged();
                }
            }
            private global::System.Int32 _CallsRoutedToOther;
            partial void OnCallsRoutedToOtherChanging(global::System.Int32 value);
            partial void OnCallsRoutedToOtherChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 CallsTransferred {
                get {
                    return _CallsTransferred;
                }
                set {
                    OnCallsTransferredChanging(value);
                    ReportPropertyChanging("CallsTransferred");
                    _CallsTransferred = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallsTransferred");
                    OnCallsTransferredChanged();
                }
            }
            private global::System.Int32 _CallsTransferred;
            partial void OnCallsTransferredChanging(global::System.Int32 value);
            partial void OnCallsTransferredChanged();

        #endregion
    
    }
    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmComplexTypeAttribute(NamespaceName="CCRModel", Name="spCustomReportsCallAnsweredDurationResult")]
        [DataContractAttribute(IsReference=true)]
        [Serializable()]
        public partial class spCustomReportsCallAnsweredDurationResult : ComplexObject {
            #region Factory Method
            
            /// <summary>
            /// Create a new spCustomReportsCallAnsweredDurationResult object.
            /// </summary>
            /// <param name="agentID">Initial value of the AgentID property.</param>
            /// <param name="callListID">Initial value of the CallListID property.</param>
            /// <param name="answeredDuration">Initial value of the AnsweredDuration property.</param>
            /// <param name="stateCreateDate">Initial value of the StateCreateDate property.</param>
            public static spCustomReportsCallAnsweredDurationResult CreatespCustomReportsCallAnsweredDurationResult(global::System.Int32 agentID, global::System.Int64 callListID, global::System.String answeredDuration, global::System.DateTime stateCreateDate) {
                spCustomReportsCallAnsweredDurationResult spCustomReportsCallAnsweredDurationResult = new spCustomReportsCallAnsweredDurationResult();
                spCustomReportsCallAnsweredDurationResult.AgentID = agentID;
                spCustomReportsCallAnsweredDurationResult.CallListID = callListID;
                spCustomReportsCallAnsweredDurationResult.AnsweredDuration = answeredDuration;
                spCustomReportsCallAnsweredDurationResult.StateCreateDate = stateCreateDate;
                return spCustomReportsCallAnsweredDurationResult;
            }
            
            #endregion
            #region Simple Properties
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 AgentID {
                get {
                    return _AgentID;
                }
                set {
                    OnAgentIDChanging(value);
                    ReportPropertyChanging("AgentID");
                    _AgentID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AgentID");
                    OnAgentIDChanged();
                }
            }
            private global::System.Int32 _AgentID;
            partial void OnAgentIDChanging(global::System.Int32 value);
            partial void OnAgentIDChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int64 CallListID {
                get {
                    return _CallListID;
                }
                set {
                    OnCallListIDChanging(value);
                    ReportPropertyChanging("CallListID");
                    _CallListID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallListID");
                    OnCallListIDChanged();
                }
            }
            private global::System.Int64 _CallListID;
            partial void OnCallListIDChanging(global::System.Int64 value);
            partial void OnCallListIDChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String AnsweredDuration {
                get {
                    return _AnsweredDuration;
                }
                set {
                    OnAnsweredDurationChanging(value);
                    ReportPropertyChanging("AnsweredDuration");
                    _AnsweredDuration = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("AnsweredDuration");
                    OnAnsweredDurationChanged();
                }
            }
            private global::System.String _AnsweredDuration;
            partial void OnAnsweredDurationChanging(global::System.String value);
            partial void OnAnsweredDurationChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.DateTime StateCreateDate {
                get {
                    return _StateCreateDate;
                }
                set {
                    OnStateCreateDateChanging(value);
                    ReportPropertyChanging("StateCreateDate");
                    _StateCreateDate = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StateCreateDate");
                    OnStateCreateDateChanged();
                }
            }
            private global::System.DateTime _StateCreateDate;
            partial void OnStateCreateDateChanging(global::System.DateTime value);
            partial void OnStateCreateDateChanged();

        #endregion
    
    }
    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmComplexTypeAttribute(NamespaceName="CCRModel", Name="spCustomReportsCallBasicResult")]
        [DataContractAttribute(IsReference=true)]
        [Serializable()]
        public partial class spCustomReportsCallBasicResult : ComplexObject {
            #region Factory Method
            
            /// <summary>
            /// Create a new spCustomReportsCallBasicResult object.
            /// </summary>
            /// <param name="callListID">Initial value of the CallListID property.</param>
            /// <param name="callDateTime">Initial value of the CallDateTime property.</param>
            public static spCustomReportsCallBasicResult CreatespCustomReportsCallBasicResult(global::System.Int64 callListID, global::System.DateTime callDateTime) {
                spCustomReportsCallBasicResult spCustomReportsCallBasicResult = new spCustomReportsCallBasicResult();
                spCustomReportsCallBasicResult.CallListID = callListID;
                spCustomReportsCallBasicResult.CallDateTime = callDateTime;
                return spCustomReportsCallBasicResult;
            }
            
            #endregion
            #region Simple Properties
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int64 CallListID {
                get {
                    return _CallListID;
                }
                set {
                    OnCallListIDChanging(value);
                    ReportPropertyChanging("CallListID");
                    _CallListID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallListID");
                    OnCallListIDChanged();
                }
            }
            private global::System.Int64 _CallListID;
            partial void OnCallListIDChanging(global::System.Int64 value);
            partial void OnCallListIDChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.DateTime CallDateTime {
                get {
                    return _CallDateTime;
                }
                set {
                    OnCallDateTimeChanging(value);
                    ReportPropertyChanging("CallDateTime");
                    _CallDateTime = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallDateTime");
                    OnCallDateTimeChanged();
                }
            }
            private global::System.DateTime _CallDateTime;
            partial void OnCallDateTimeChanging(global::System.DateTime value);
            partial void OnCallDateTimeChanged();

        #endregion
    
    }
    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmComplexTypeAttribute(NamespaceName="CCRModel", Name="spCustomReportsCallDurationResult")]
        [DataContractAttribute(IsReference=true)]
        [Serializable()]
        public partial class spCustomReportsCallDurationResult : ComplexObject {
            #region Factory Method
            
            /// <summary>
            /// Create a new spCustomReportsCallDurationResult object.
            /// </summary>
            /// <param name="callListID">Initial value of the CallListID property.</param>
            /// <param name="callDuration">Initial value of the CallDuration property.</param>
            /// <param name="agentId">Initial value of the AgentId property.</param>
            /// <param name="transferIndex">Initial value of the TransferIndex property.</param>
            /// <param name="stateCreateDate">Initial value of the StateCreateDate property.</param>
            public static spCustomReportsCallDurationResult CreatespCustomReportsCallDurationResult(global::System.Int64 callListID, global::System.String callDuration, global::System.Int32 agentId, global::System.Int32 transferIndex, global::System.DateTime stateCreateDate) {
                spCustomReportsCallDurationResult spCustomReportsCallDurationResult = new spCustomReportsCallDurationResult();
                spCustomReportsCallDurationResult.CallListID = callListID;
                spCustomReportsCallDurationResult.CallDuration = callDuration;
                spCustomReportsCallDurationResult.AgentId = agentId;
                spCustomReportsCallDurationResult.TransferIndex = transferIndex;
                spCustomReportsCallDurationResult.StateCreateDate = stateCreateDate;
                return spCustomReportsCallDurationResult;
            }
            
            #endregion
            #region Simple Properties
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int64 CallListID {
                get {
                    return _CallListID;
                }
                set {
                    OnCallListIDChanging(value);
                    ReportPropertyChanging("CallListID");
                    _CallListID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallListID");
                    OnCallListIDChanged();
                }
            }
            private global::System.Int64 _CallListID;
            partial void OnCallListIDChanging(global::System.Int64 value);
            partial void OnCallListIDChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String CallDuration {
                get {
                    return _CallDuration;
                }
                set {
                    OnCallDurationChanging(value);
                    ReportPropertyChanging("CallDuration");
                    _CallDuration = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CallDuration");
                    OnCallDurationChanged();
                }
            }
            private global::System.String _CallDuration;
            partial void OnCallDurationChanging(global::System.String value);
            partial void OnCallDurationChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 AgentId {
                get {
                    return _AgentId;
                }
                set {
                    OnAgentIdChanging(value);
                    ReportPropertyChanging("AgentId");
                    _AgentId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AgentId");
                    OnAgentIdChanged();
                }
            }
            private global::System.Int32 _AgentId;
            partial void OnAgentIdChanging(global::System.Int32 value);
            partial void OnAgentIdChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 TransferIndex {
                get {
                    return _TransferIndex;
                }
                set {
                    OnTransferIndexChanging(value);
                    ReportPropertyChanging("TransferIndex");
                    _TransferIndex = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TransferIndex");
                    OnTransferIndexChanged();
                }
            }
            private global::System.Int32 _TransferIndex;
            partial void OnTransferIndexChanging(global::System.Int32 value);
            partial void OnTransferIndexChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.DateTime StateCreateDate {
                get {
                    return _StateCreateDate;
                }
                set {
                    OnStateCreateDateChanging(value);
                    ReportPropertyChanging("StateCreateDate");
                    _StateCreateDate = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StateCreateDate");
                    OnStateCreateDateChanged();
                }
            }
            private global::System.DateTime _StateCreateDate;
            partial void OnStateCreateDateChanging(global::System.DateTime value);
            partial void OnStateCreateDateChanged();

        #endregion
    
    }
    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmComplexTypeAttribute(NamespaceName="CCRModel", Name="spCustomReportsCallHeldTimeResult")]
        [DataContractAttribute(IsReference=true)]
        [Serializable()]
        public partial class spCustomReportsCallHeldTimeResult : ComplexObject {
            #region Factory Method
            
            /// <summary>
            /// Create a new spCustomReportsCallHeldTimeResult object.
            /// </summary>
            /// <param name="callListID">Initial value of the CallListID property.</param>
            /// <param name="heldDuration">Initial value of the HeldDuration property.</param>
            /// <param name="agentID">Initial value of the AgentID property.</param>
            /// <param name="stateCreateDate">Initial value of the StateCreateDate property.</param>
            public static spCustomReportsCallHeldTimeResult CreatespCustomReportsCallHeldTimeResult(global::System.Int64 callListID, global::System.String heldDuration, global::System.Int32 agentID, global::System.DateTime stateCreateDate) {
                spCustomReportsCallHeldTimeResult spCustomReportsCallHeldTimeResult = new spCustomReportsCallHeldTimeResult();
                spCustomReportsCallHeldTimeResult.CallListID = callListID;
                spCustomReportsCallHeldTimeResult.HeldDuration = heldDuration;
                spCustomReportsCallHeldTimeResult.AgentID = agentID;
                spCustomReportsCallHeldTimeResult.StateCreateDate = stateCreateDate;
                return spCustomReportsCallHeldTimeResult;
            }
            
            #endregion
            #region Simple Properties
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int64 CallListID {
                get {
                    return _CallListID;
                }
                set {
                    OnCallListIDChanging(value);
                    ReportPropertyChanging("CallListID");
                    _CallListID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallListID");
                    OnCallListIDChanged();
                }
            }
            private global::System.Int64 _CallListID;
            partial void OnCallListIDChanging(global::System.Int64 value);
            partial void OnCallListIDChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String HeldDuration {
                get {
                    return _HeldDuration;
                }
                set {
                    OnHeldDurationChanging(value);
                    ReportPropertyChanging("HeldDuration");
                    _HeldDuration = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("HeldDuration");
                    OnHeldDurationChanged();
                }
            }
            private global::System.String _HeldDuration;
            partial void OnHeldDurationChanging(global::System.String value);
            partial void OnHeldDurationChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 AgentID {
                get {
                    return _AgentID;
                }
                set {
                    OnAgentIDChanging(value);
                    ReportPropertyChanging("AgentID");
                    _AgentID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AgentID");
                    OnAgentIDChanged();
                }
            }
            private global::System.Int32 _AgentID;
            partial void OnAgentIDChanging(global::System.Int32 value);
            partial void OnAgentIDChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.DateTime StateCreateDate {
                get {
                    return _StateCreateDate;
                }
                set {
                    OnStateCreateDateChanging(value);
                    ReportPropertyChanging("StateCreateDate");
                    _StateCreateDate = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StateCreateDate");
                    OnStateCreateDateChanged();
                }
            }
            private global::System.DateTime _StateCreateDate;
            partial void OnStateCreateDateChanging(global::System.DateTime value);
            partial void OnStateCreateDateChanged();

        #endregion
    
    }
    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmComplexTypeAttribute(NamespaceName="CCRModel", Name="spCustomReportsCallOverflowResult")]
        [DataContractAttribute(IsReference=true)]
        [Serializable()]
        public partial class spCustomReportsCallOverflowResult : ComplexObject {
            #region Factory Method
            
            /// <summary>
            /// Create a new spCustomReportsCallOverflowResult object.
            /// </summary>
            /// <param name="callListID">Initial value of the CallListID property.</param>
            /// <param name="queuedTime">Initial value of the QueuedTime property.</param>
            /// <param name="callDateTime">Initial value of the CallDateTime property.</param>
            /// <param name="userName">Initial value of the UserName property.</param>
            /// <param name="overflowIndex">Initial value of the OverflowIndex property.</param>
            public static spCustomReportsCallOverflowResult CreatespCustomReportsCallOverflowResult(global::System.Int64 callListID, global::System.String queuedTime, global::System.DateTime callDateTime, global::System.String userName, global::System.Int32 overflowIndex) {
                spCustomReportsCallOverflowResult spCustomReportsCallOverflowResult = new spCustomReportsCallOverflowResult();
                spCustomReportsCallOverflowResult.CallListID = callListID;
                spCustomReportsCallOverflowResult.QueuedTime = queuedTime;
                spCustomReportsCallOverflowResult.CallDateTime = callDateTime;
                spCustomReportsCallOverflowResult.UserName = userName;
                spCustomReportsCallOverflowResult.OverflowIndex = overflowIndex;
                return spCustomReportsCallOverflowResult;
            }
            
            #endregion
            #region Simple Properties
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int64 CallListID {
                get {
                    return _CallListID;
                }
                set {
                    OnCallListIDChanging(value);
                    ReportPropertyChanging("CallListID");
                    _CallListID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallListID");
                    OnCallListIDChanged();
                }
            }
            private global::System.Int64 _CallListID;
            partial void OnCallListIDChanging(global::System.Int64 value);
            partial void OnCallListIDChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String QueuedTime {
                get {
                    return _QueuedTime;
                }
                set {
                    OnQueuedTimeChanging(value);
                    ReportPropertyChanging("QueuedTime");
                    _QueuedTime = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("QueuedTime");
                    OnQueuedTimeChanged();
                }
            }
            private global::System.String _QueuedTime;
            partial void OnQueuedTimeChanging(global::System.String value);
            partial void OnQueuedTimeChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.DateTime CallDateTime {
                get {
                    return _CallDateTime;
                }
                set {
                    OnCallDateTimeChanging(value);
                    ReportPropertyChanging("CallDateTime");
                    _CallDateTime = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallDateTime");
                    OnCallDateTimeChanged();
                }
            }
            private global::System.DateTime _CallDateTime;
            partial void OnCallDateTimeChanging(global::System.DateTime value);
            partial void OnCallDateTimeChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String UserName {
                get {
                    return _UserName;
                }
                set {
                    OnUserNameChanging(value);
                    ReportPropertyChanging("UserName");
                    _UserName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("UserName");
                    OnUserNameChanged();
                }
            }
            private global::System.String _UserName;
            partial void OnUserNameChanging(global::System.String value);
            partial void OnUserNameChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 OverflowIndex {
                get {
                    return _OverflowIndex;
                }
                set {
                    OnOverflowIndexChanging(value);
                    ReportPropertyChanging("OverflowIndex");
                    _OverflowIndex = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("OverflowIndex");
                    OnOverflowIndexChanged();
                }
            }
            private global::System.Int32 _OverflowIndex;
            partial void OnOverflowIndexChanging(global::System.Int32 value);
            partial void OnOverflowIndexChanged();

        #endregion
    
    }
    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmComplexTypeAttribute(NamespaceName="CCRModel", Name="spCustomReportsCallQueueTimeResult")]
        [DataContractAttribute(IsReference=true)]
        [Serializable()]
        public partial class spCustomReportsCallQueueTimeResult : ComplexObject {
            #region Factory Method
            
            /// <summary>
            /// Create a new spCustomReportsCallQueueTimeResult object.
            /// </summary>
            /// <param name="callListID">Initial value of the CallListID property.</param>
            /// <param name="queuedTime">Initial value of the QueuedTime property.</param>
            /// <param name="agentId">Initial value of the AgentId property.</param>
            /// <param name="hGID">Initial value of the HGID property.</param>
            /// <param name="bDate">Initial value of the BDate property.</param>
            public static spCustomReportsCallQueueTimeResult CreatespCustomReportsCallQueueTimeResult(global::System.Int64 callListID, global::System.String queuedTime, global::System.Int32 agentId, global::System.Int32 hGID, global::System.DateTime bDate) {
                spCustomReportsCallQueueTimeResult spCustomReportsCallQueueTimeResult = new spCustomReportsCallQueueTimeResult();
                spCustomReportsCallQueueTimeResult.CallListID = callListID;
                spCustomReportsCallQueueTimeResult.QueuedTime = queuedTime;
                spCustomReportsCallQueueTimeResult.AgentId = agentId;
                spCustomReportsCallQueueTimeResult.HGID = hGID;
                spCustomReportsCallQueueTimeResult.BDate = bDate;
                return spCustomReportsCallQueueTimeResult;
            }
            
            #endregion
            #region Simple Properties
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int64 CallListID {
                get {
                    return _CallListID;
                }
                set {
                    OnCallListIDChanging(value);
                    ReportPropertyChanging("CallListID");
                    _CallListID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallListID");
                    OnCallListIDChanged();
                }
            }
            private global::System.Int64 _CallListID;
            partial void OnCallListIDChanging(global::System.Int64 value);
            partial void OnCallListIDChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String QueuedTime {
                get {
                    return _QueuedTime;
                }
                set {
                    OnQueuedTimeChanging(value);
                    ReportPropertyChanging("QueuedTime");
                    _QueuedTime = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("QueuedTime");
                    OnQueuedTimeChanged();
                }
            }
            private global::System.String _QueuedTime;
            partial void OnQueuedTimeChanging(global::System.String value);
            partial void OnQueuedTimeChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 AgentId {
                get {
                    return _AgentId;
                }
                set {
                    OnAgentIdChanging(value);
                    ReportPropertyChanging("AgentId");
                    _AgentId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AgentId");
                    OnAgentIdChanged();
                }
            }
            private global::System.Int32 _AgentId;
            partial void OnAgentIdChanging(global::System.Int32 value);
            partial void OnAgentIdChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 HGID {
                get {
                    return _HGID;
                }
                set {
                    OnHGIDChanging(value);
                    ReportPropertyChanging("HGID");
                    _HGID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("HGID");
                    OnHGIDChanged();
                }
            }
            private global::System.Int32 _HGID;
            partial void OnHGIDChanging(global::System.Int32 value);
            partial void OnHGIDChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.DateTime BDate {
                get {
                    return _BDate;
                }
                set {
                    OnBDateChanging(value);
                    ReportPropertyChanging("BDate");
                    _BDate = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BDate");
                    OnBDateChanged();
                }
            }
            private global::System.DateTime _BDate;
            partial void OnBDateChanging(global::System.DateTime value);
            partial void OnBDateChanged();

        #endregion
    
    }
    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmComplexTypeAttribute(NamespaceName="CCRModel", Name="spCustomReportsCallStatusResult")]
        [DataContractAttribute(IsReference=true)]
        [Serializable()]
        public partial class spCustomReportsCallStatusResult : ComplexObject {
            #region Factory Method
            
            /// <summary>
            /// Create a new spCustomReportsCallStatusResult object.
            /// </summary>
            /// <param name="callListID">Initial value of the CallListID property.</param>
            /// <param name="statusId">Initial value of the StatusId property.</param>
            public static spCustomReportsCallStatusResult CreatespCustomReportsCallStatusResult(global::System.Int64 callListID, global::System.Int32 statusId) {
                spCustomReportsCallStatusResult spCustomReportsCallStatusResult = new spCustomReportsCallStatusResult();
                spCustomReportsCallStatusResult.CallListID = callListID;
                spCustomReportsCallStatusResult.StatusId = statusId;
                return spCustomReportsCallStatusResult;
            }
            
            #endregion
            #region Simple Properties
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int64 CallListID {
                get {
                    return _CallListID;
                }
                set {
                    OnCallListIDChanging(value);
                    ReportPropertyChanging("CallListID");
                    _CallListID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallListID");
                    OnCallListIDChanged();
                }
            }
            private global::System.Int64 _CallListID;
            partial void OnCallListIDChanging(global::System.Int64 value);
            partial void OnCallListIDChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 StatusId {
                get {
                    return _StatusId;
                }
                set {
                    OnStatusIdChanging(value);
                    ReportPropertyChanging("StatusId");
                    _StatusId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StatusId");
                    OnStatusIdChanged();
                }
            }
            private global::System.Int32 _StatusId;
            partial void OnStatusIdChanging(global::System.Int32 value);
            partial void OnStatusIdChanged();

        #endregion
    
    }
    /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmComplexTypeAttribute(NamespaceName="CCRModel", Name="spCustomReportsCallTransferResult")]
        [DataContractAttribute(IsReference=true)]
        [Serializable()]
        public partial class spCustomReportsCallTransferResult : ComplexObject {
            #region Factory Method
            
            /// <summary>
            /// Create a new spCustomReportsCallTransferResult object.
            /// </summary>
            /// <param name="callListID">Initial value of the CallListID property.</param>
            /// <param name="transferer">Initial value of the Transferer property.</param>
            /// <param name="transferDate">Initial value of the TransferDate property.</param>
            /// <param name="transferIndex">Initial value of the TransferIndex property.</param>
            /// <param name="transferFromAgentID">Initial value of the TransferFromAgentID property.</param>
            public static spCustomReportsCallTransferResult CreatespCustomReportsCallTransferResult(global::System.Int64 callListID, global::System.String transferer, global::System.DateTime transferDate, global::System.Int32 transferIndex, global::System.Int32 transferFromAgentID) {
                spCustomReportsCallTransferResult spCustomReportsCallTransferResult = new spCustomReportsCallTransferResult();
                spCustomReportsCallTransferResult.CallListID = callListID;
                spCustomReportsCallTransferResult.Transferer = transferer;
                spCustomReportsCallTransferResult.TransferDate = transferDate;
                spCustomReportsCallTransferResult.TransferIndex = transferIndex;
                spCustomReportsCallTransferResult.TransferFromAgentID = transferFromAgentID;
                return spCustomReportsCallTransferResult;
            }
            
            #endregion
            #region Simple Properties
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int64 CallListID {
                get {
                    return _CallListID;
                }
                set {
                    OnCallListIDChanging(value);
                    ReportPropertyChanging("CallListID");
                    _CallListID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallListID");
                    OnCallListIDChanged();
                }
            }
            private global::System.Int64 _CallListID;
            partial void OnCallListIDChanging(global::System.Int64 value);
            partial void OnCallListIDChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String Transferer {
                get {
                    return _Transferer;
                }
                set {
                    OnTransfererChanging(value);
                    ReportPropertyChanging("Transferer");
                    _Transferer = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Transferer");
                    OnTransfererChanged();
                }
            }
            private global::System.String _Transferer;
            partial void OnTransfererChanging(global::System.String value);
            partial void OnTransfererChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.DateTime TransferDate {
                get {
                    return _TransferDate;
                }
                set {
                    OnTransferDateChanging(value);
                    ReportPropertyChanging("TransferDate");
                    _TransferDate = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TransferDate");
                    OnTransferDateChanged();
                }
            }
            private global::System.DateTime _TransferDate;
            partial void OnTransferDateChanging(global::System.DateTime value);
            partial void OnTransferDateChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 TransferIndex {
                get {
                    return _TransferIndex;
                }
                set {
                    OnTransferIndexChanging(value);
                    ReportPropertyChanging("TransferIndex");
                    _TransferIndex = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TransferIndex");
                    OnTransferIndexChanged();
                }
            }
            private global::System.Int32 _TransferIndex;
            partial void OnTransferIndexChanging(global::System.Int32 value);
            partial void OnTransferIndexChanged();
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 TransferFromAgentID {
                get {
                    return _TransferFromAgentID;
                }
                set {
                    OnTransferFromAgentIDChanging(value);
                    ReportPropertyChanging("TransferFromAgentID");
                    _TransferFromAgentID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TransferFromAgentID");
                    OnTransferFromAgentIDChanged();
                }
            }
            private global::System.Int32 _TransferFromAgentID;
            partial void OnTransferFromAgentIDChanging(global::System.Int32 value);
            partial void OnTransferFromAgentIDChanged();

        #endregion
    
    }
}
