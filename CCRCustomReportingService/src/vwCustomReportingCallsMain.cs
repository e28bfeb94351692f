/*
 * Maps one row of the CCRModel entity type vwCustomReportingCallsMain onto an Entity Framework
 * EntityObject with 32 scalar properties. The 15 non-nullable ones together form the composite
 * entity key, and the other 17 accept null. Every setter follows the same order: the OnXChanging
 * partial hook, ReportPropertyChanging, storing through StructuralObject.SetValidValue,
 * ReportPropertyChanged, then the OnXChanged hook. Change tracking and property-change listeners
 * therefore see each assignment in that order. Key setters skip the whole sequence when the value
 * is unchanged. The static factory fills only the key properties, and the serialization attributes
 * let instances travel through binary or WCF data-contract serialization with object references
 * preserved.
 */
using System.Data.Objects.DataClasses;

namespace CCRCustomReportingService
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="vwCustomReportingCallsMain")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class vwCustomReportingCallsMain : global::System.Data.Objects.DataClasses.EntityObject
    {
    	/// <summary>
    	/// Create a new vwCustomReportingCallsMain object.
    	/// </summary>
    	/// <param name="callListID">Initial value of the CallListID property.</param>
    	/// <param name="callID">Initial value of the CallID property.</param>
    	/// <param name="isTransferSetup">Initial value of the IsTransferSetup property.</param>
    	/// <param name="isManualTransfer">Initial value of the IsManualTransfer property.</param>
    	/// <param name="isLost">Initial value of the IsLost property.</param>
    	/// <param name="isAnswered">Initial value of the IsAnswered property.</param>
    	/// <param name="isVoiceMail">Initial value of the IsVoiceMail property.</param>
    	/// <param name="isRoutingToVoiceMail">Initial value of the IsRoutingToVoiceMail property.</param>
    	/// <param name="isTrunkToTrunk">Initial value of the IsTrunkToTrunk property.</param>
    	/// <param name="overflowedFromHGID">Initial value of the OverflowedFromHGID property.</param>
    	/// <param name="categoryID">Initial value of the CategoryID property.</param>
    	/// <param name="isOverflowing">Initial value of the IsOverflowing property.</param>
    	/// <param name="iEndFlag">Initial value of the IEndFlag property.</param>
    	/// <param name="isVMAnswered">Initial value of the IsVMAnswered property.</param>
    	/// <param name="subStatusId">Initial value of the SubStatusId property.</param>
        public static vwCustomReportingCallsMain CreatevwCustomReportingCallsMain(global::System.Int64 callListID, global::System.Int32 callID, global::System.Boolean isTransferSetup, global::System.Boolean isManualTransfer, global::System.Boolean isLost, global::System.Boolean isAnswered, global::System.Boolean isVoiceMail, global::System.Boolean isRoutingToVoiceMail, global::System.Boolean isTrunkToTrunk, global::System.Int32 overflowedFromHGID, global::System.Int16 categoryID, global::System.Boolean isOverflowing, global::System.Boolean iEndFlag, global::System.Boolean isVMAnswered, global::System.Int32 subStatusId)
        {
            // The local variable has the same name as the class, so on the lines that follow, the
            // name resolves to this new instance and not to the type. Each assignment below is
            // therefore an instance property set that runs the full setter.
            vwCustomReportingCallsMain vwCustomReportingCallsMain = new vwCustomReportingCallsMain();
            // Values go through the setters rather than the backing fields, so the equality guard
            // applies. For example, a callListID of 42 differs from the default 0, so the hooks
            // and notifications run. A callID of 0 equals the default, so its setter body is
            // skipped, and the field keeps 0 with the same result.
            vwCustomReportingCallsMain.CallListID = callListID;
            vwCustomReportingCallsMain.CallID = callID;
            vwCustomReportingCallsMain.IsTransferSetup = isTransferSetup;
            vwCustomReportingCallsMain.IsManualTransfer = isManualTransfer;
            vwCustomReportingCallsMain.IsLost = isLost;
            vwCustomReportingCallsMain.IsAnswered = isAnswered;
            vwCustomReportingCallsMain.IsVoiceMail = isVoiceMail;
            vwCustomReportingCallsMain.IsRoutingToVoiceMail = isRoutingToVoiceMail;
            vwCustomReportingCallsMain.IsTrunkToTrunk = isTrunkToTrunk;
            vwCustomReportingCallsMain.OverflowedFromHGID = overflowedFromHGID;
            // categoryID is declared Int16, so a caller passing an int variable must cast it. A
            // constant literal such as 3 converts implicitly only because it fits the short range.
            vwCustomReportingCallsMain.CategoryID = categoryID;
            vwCustomReportingCallsMain.IsOverflowing = isOverflowing;
            vwCustomReportingCallsMain.IEndFlag = iEndFlag;
            vwCustomReportingCallsMain.IsVMAnswered = isVMAnswered;
            // The 15 parameters match the 15 properties marked EntityKeyProperty=true one for one.
            // A caller cannot build an instance through this factory without supplying every key
            // member.
            vwCustomReportingCallsMain.SubStatusId = subStatusId;
            // Non-key properties are left at their defaults (null for strings and Nullable
            // values). The instance is not attached to any ObjectContext until a caller adds or
            // attaches it.
            return vwCustomReportingCallsMain;
        }
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int64 CallListID
        {
            // Returns the backing field directly, with no hooks or tracking calls on read.
            get
            {
                return _CallListID;
            }
            set
            {
                // For key members, an assignment that does not change the value does nothing at
                // all. On an entity tracked by an ObjectContext, reporting a change to a key
                // member raises an error, so this guard lets code reassign the identical key
                // without failing.
                if (_CallListID != value)
                {
                    OnCallListIDChanging(value);
                    ReportPropertyChanging("CallListID");
                    // For a non-nullable value type, SetValidValue returns the value unchanged.
                    // The call keeps every setter on the same validation path.
                    _CallListID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallListID");
                    OnCallListIDChanged();
                }
            }
        }
        /// <summary>
        /// Defaults to 0, which is also a legitimate key value. A row whose CallListID is 0 cannot
        /// be told apart from an instance whose property was never set.
        /// </summary>
        private global::System.Int64 _CallListID;
        /// <summary>
        /// Partial hooks run only if another part of this partial class implements them. An
        /// unimplemented partial method call is dropped together with the evaluation of its
        /// arguments, so each pair costs nothing by default.
        /// </summary>
        partial void OnCallListIDChanging(global::System.Int64 value);
        partial void OnCallListIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> CallDateTime
        {
            get
            {
                return _CallDateTime;
            }
            set
            {
                // Non-key setters have no equality guard. Assigning the same value again still
                // runs both hooks and both tracking notifications.
                OnCallDateTimeChanging(value);
                ReportPropertyChanging("CallDateTime");
                // Null is accepted here because the property type is Nullable<DateTime>. HasValue
                // is false when the column is empty.
                _CallDateTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallDateTime");
                OnCallDateTimeChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _CallDateTime;
        partial void OnCallDateTimeChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnCallDateTimeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 CallID
        {
            get
            {
                return _CallID;
            }
            set
            {
                // CallID is only one part of the 15-member composite key. Two instances with the
                // same CallID but a different value in any other key member are treated as
                // different entities.
                if (_CallID != value)
                {
                    OnCallIDChanging(value);
                    ReportPropertyChanging("CallID");
                    _CallID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallID");
                    OnCallIDChanged();
                }
            }
        }
        private global::System.Int32 _CallID;
        partial void OnCallIDChanging(global::System.Int32 value);
        partial void OnCallIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String CLI
        {
            get
            {
                return _CLI;
            }
            set
            {
                OnCLIChanging(value);
                ReportPropertyChanging("CLI");
                // The second argument, true, declares the column nullable. A null string is
                // therefore stored as is rather than rejected by SetValidValue.
                _CLI = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CLI");
                OnCLIChanged();
            }
        }
        /// <summary>
        /// Holds whatever SetValidValue returned, including null when the view column has no value.
        /// </summary>
        private global::System.String _CLI;
        partial void OnCLIChanging(global::System.String value);
        partial void OnCLIChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String DDI
        {
            get
            {
                return _DDI;
            }
            set
            {
                OnDDIChanging(value);
                // The string passed to ReportPropertyChanging and ReportPropertyChanged must equal
                // the mapped property name. The tracker locates the member by that text, so
                // renaming the property without updating both literals breaks change reporting for
                // it.
                ReportPropertyChanging("DDI");
                _DDI = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DDI");
                OnDDIChanged();
            }
        }
        private global::System.String _DDI;
        partial void OnDDIChanging(global::System.String value);
        partial void OnDDIChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String NumberDialled
        {
            get
            {
                return _NumberDialled;
            }
            set
            {
                OnNumberDialledChanging(value);
                ReportPropertyChanging("NumberDialled");
                // Same nullable-string path as CLI and DDI: null passes through, and both
                // notifications fire even when the text is unchanged.
                _NumberDialled = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NumberDialled");
                OnNumberDialledChanged();
            }
        }
        private global::System.String _NumberDialled;
        partial void OnNumberDialledChanging(global::System.String value);
        partial void OnNumberDialledChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String AccountCode
        {
            get
            {
                return _AccountCode;
            }
            set
            {
                OnAccountCodeChanging(value);
                ReportPropertyChanging("AccountCode");
                // The changing hook receives the proposed value while _AccountCode still holds the
                // old one. An implementation can compare the two, or throw to stop the assignment
                // before the tracker is told anything.
                _AccountCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AccountCode");
                OnAccountCodeChanged();
            }
        }
        private global::System.String _AccountCode;
        partial void OnAccountCodeChanging(global::System.String value);
        partial void OnAccountCodeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> StateId
        {
            get
            {
                return _StateId;
            }
            set
            {
                OnStateIdChanging(value);
                ReportPropertyChanging("StateId");
                // A null StateId passes through unchanged. A non-null value is an Int16, so
                // callers holding an int must cast before assigning.
                _StateId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StateId");
                OnStateIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _StateId;
        partial void OnStateIdChanging(global::System.Nullable<global::System.Int16> value);
        partial void OnStateIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Boolean IsTransferSetup
        {
            get
            {
                return _IsTransferSetup;
            }
            set
            {
                // Boolean key members start as false. When the factory passes false, this guard
                // skips the setter, and the field is already false, so the outcome is the same
                // either way.
                if (_IsTransferSetup != value)
                {
                    OnIsTransferSetupChanging(value);
                    ReportPropertyChanging("IsTransferSetup");
                    _IsTransferSetup = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsTransferSetup");
                    OnIsTransferSetupChanged();
                }
            }
        }
        private global::System.Boolean _IsTransferSetup;
        partial void OnIsTransferSetupChanging(global::System.Boolean value);
        partial void OnIsTransferSetupChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Boolean IsManualTransfer
        {
            get
            {
                return _IsManualTransfer;
            }
            set
            {
                if (_IsManualTransfer != value)
                {
                    // If OnIsManualTransferChanging throws, neither the field nor the tracker has
                    // been touched yet, so the entity stays consistent with its old value.
                    OnIsManualTransferChanging(value);
                    ReportPropertyChanging("IsManualTransfer");
                    _IsManualTransfer = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsManualTransfer");
                    OnIsManualTransferChanged();
                }
            }
        }
        private global::System.Boolean _IsManualTransfer;
        partial void OnIsManualTransferChanging(global::System.Boolean value);
        partial void OnIsManualTransferChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Boolean IsLost
        {
            get
            {
                return _IsLost;
            }
            set
            {
                if (_IsLost != value)
                {
                    OnIsLostChanging(value);
                    // Reporting before the write lets the tracker record the state before the
                    // change. Reversing these two steps would make the tracker see the new value
                    // as the original.
                    ReportPropertyChanging("IsLost");
                    _IsLost = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsLost");
                    OnIsLostChanged();
                }
            }
        }
        private global::System.Boolean _IsLost;
        partial void OnIsLostChanging(global::System.Boolean value);
        partial void OnIsLostChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Boolean IsAnswered
        {
            get
            {
                return _IsAnswered;
            }
            set
            {
                if (_IsAnswered != value)
                {
                    OnIsAnsweredChanging(value);
                    ReportPropertyChanging("IsAnswered");
                    _IsAnswered = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsAnswered");
                    // OnIsAnsweredChanged runs after both the field write and
                    // ReportPropertyChanged. Inside it, reading IsAnswered already returns the new
                    // value.
                    OnIsAnsweredChanged();
                }
            }
        }
        private global::System.Boolean _IsAnswered;
        partial void OnIsAnsweredChanging(global::System.Boolean value);
        partial void OnIsAnsweredChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Boolean IsVoiceMail
        {
            get
            {
                return _IsVoiceMail;
            }
            set
            {
                if (_IsVoiceMail != value)
                {
                    OnIsVoiceMailChanging(value);
                    ReportPropertyChanging("IsVoiceMail");
                    // Like every key setter here, this body runs only for a real change, for
                    // example false to true. A second true-to-true assignment produces no events.
                    _IsVoiceMail = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsVoiceMail");
                    OnIsVoiceMailChanged();
                }
            }
        }
        private global::System.Boolean _IsVoiceMail;
        partial void OnIsVoiceMailChanging(global::System.Boolean value);
        partial void OnIsVoiceMailChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Boolean IsRoutingToVoiceMail
        {
            get
            {
                return _IsRoutingToVoiceMail;
            }
            set
            {
                if (_IsRoutingToVoiceMail != value)
                {
                    OnIsRoutingToVoiceMailChanging(value);
                    ReportPropertyChanging("IsRoutingToVoiceMail");
                    // No validation beyond SetValidValue applies. Any combination of this flag
                    // with the other boolean key members is accepted.
                    _IsRoutingToVoiceMail = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsRoutingToVoiceMail");
                    OnIsRoutingToVoiceMailChanged();
                }
            }
        }
        private global::System.Boolean _IsRoutingToVoiceMail;
        partial void OnIsRoutingToVoiceMailChanging(global::System.Boolean value);
        partial void OnIsRoutingToVoiceMailChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Boolean IsTrunkToTrunk
        {
            get
            {
                return _IsTrunkToTrunk;
            }
            set
            {
                if (_IsTrunkToTrunk != value)
                {
                    OnIsTrunkToTrunkChanging(value);
                    ReportPropertyChanging("IsTrunkToTrunk");
                    _IsTrunkToTrunk = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsTrunkToTrunk");
                    // Being part of the key, any change to this flag on an attached entity changes
                    // which entity the object represents. The tracker treats that as an error
                    // rather than an update.
                    OnIsTrunkToTrunkChanged();
                }
            }
        }
        private global::System.Boolean _IsTrunkToTrunk;
        partial void OnIsTrunkToTrunkChanging(global::System.Boolean value);
        partial void OnIsTrunkToTrunkChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> HGID
        {
            get
            {
                return _HGID;
            }
            set
            {
                OnHGIDChanging(value);
                ReportPropertyChanging("HGID");
                // HGID is nullable and not a key member, unlike OverflowedFromHGID. Assigning null
                // here is valid and raises the usual notifications.
                _HGID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HGID");
                OnHGIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _HGID;
        partial void OnHGIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnHGIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> OriginalHGID
        {
            get
            {
                return _OriginalHGID;
            }
            set
            {
                OnOriginalHGIDChanging(value);
                ReportPropertyChanging("OriginalHGID");
                // Independent of HGID: the two fields are set separately, and nothing in this
                // class keeps them in step.
                _OriginalHGID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OriginalHGID");
                OnOriginalHGIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _OriginalHGID;
        partial void OnOriginalHGIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnOriginalHGIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 OverflowedFromHGID
        {
            get
            {
                return _OverflowedFromHGID;
            }
            set
            {
                // Unlike HGID and OriginalHGID, this member is a non-nullable Int32 in the key. An
                // absent value cannot be represented as null, and a value of 0 matches the field
                // default.
                if (_OverflowedFromHGID != value)
                {
                    OnOverflowedFromHGIDChanging(value);
                    ReportPropertyChanging("OverflowedFromHGID");
                    _OverflowedFromHGID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("OverflowedFromHGID");
                    OnOverflowedFromHGIDChanged();
                }
            }
        }
        private global::System.Int32 _OverflowedFromHGID;
        partial void OnOverflowedFromHGIDChanging(global::System.Int32 value);
        partial void OnOverflowedFromHGIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> AgentID
        {
            get
            {
                return _AgentID;
            }
            set
            {
                OnAgentIDChanging(value);
                ReportPropertyChanging("AgentID");
                // A null AgentID is stored as is. Callers comparing it to an int must handle
                // HasValue false, since an int comparison with a null Nullable is false.
                _AgentID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AgentID");
                OnAgentIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _AgentID;
        partial void OnAgentIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnAgentIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> TransferFromHGID
        {
            get
            {
                return _TransferFromHGID;
            }
            set
            {
                OnTransferFromHGIDChanging(value);
                ReportPropertyChanging("TransferFromHGID");
                // Set independently of TransferFromAgentID. Each of the pair can be null while the
                // other has a value.
                _TransferFromHGID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TransferFromHGID");
                OnTransferFromHGIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _TransferFromHGID;
        partial void OnTransferFromHGIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnTransferFromHGIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> TransferFromAgentID
        {
            get
            {
                return _TransferFromAgentID;
            }
            set
            {
                OnTransferFromAgentIDChanging(value);
                ReportPropertyChanging("TransferFromAgentID");
                // Every assignment fires both notifications, even of an equal value or of null
                // over null.
                _TransferFromAgentID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TransferFromAgentID");
                OnTransferFromAgentIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _TransferFromAgentID;
        partial void OnTransferFromAgentIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnTransferFromAgentIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> VoiceMailAgentID
        {
            get
            {
                return _VoiceMailAgentID;
            }
            set
            {
                OnVoiceMailAgentIDChanging(value);
                ReportPropertyChanging("VoiceMailAgentID");
                // Same nullable Int32 pattern as AgentID. Null passes through SetValidValue
                // without checks.
                _VoiceMailAgentID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VoiceMailAgentID");
                OnVoiceMailAgentIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _VoiceMailAgentID;
        partial void OnVoiceMailAgentIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnVoiceMailAgentIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                // The Int16 operands are promoted to int for the comparison. For example, a stored
                // 5 and an assigned 5 compare equal and skip the body, while 5 to 6 runs it.
                if (_CategoryID != value)
                {
                    OnCategoryIDChanging(value);
                    ReportPropertyChanging("CategoryID");
                    _CategoryID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CategoryID");
                    OnCategoryIDChanged();
                }
            }
        }
        private global::System.Int16 _CategoryID;
        partial void OnCategoryIDChanging(global::System.Int16 value);
        partial void OnCategoryIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Boolean IsOverflowing
        {
            get
            {
                return _IsOverflowing;
            }
            set
            {
                if (_IsOverflowing != value)
                {
                    OnIsOverflowingChanging(value);
                    ReportPropertyChanging("IsOverflowing");
                    // One of the boolean key members set by the factory. Its default of false
                    // needs no explicit assignment to take effect.
                    _IsOverflowing = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsOverflowing");
                    OnIsOverflowingChanged();
                }
            }
        }
        private global::System.Boolean _IsOverflowing;
        partial void OnIsOverflowingChanging(global::System.Boolean value);
        partial void OnIsOverflowingChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Boolean IEndFlag
        {
            get
            {
                return _IEndFlag;
            }
            set
            {
                if (_IEndFlag != value)
                {
                    OnIEndFlagChanging(value);
                    ReportPropertyChanging("IEndFlag");
                    // The property name IEndFlag appears verbatim in both tracking calls and in
                    // the EDM mapping attribute above. All three must agree.
                    _IEndFlag = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IEndFlag");
                    OnIEndFlagChanged();
                }
            }
        }
        private global::System.Boolean _IEndFlag;
        partial void OnIEndFlagChanging(global::System.Boolean value);
        partial void OnIEndFlagChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Boolean IsVMAnswered
        {
            get
            {
                return _IsVMAnswered;
            }
            set
            {
                if (_IsVMAnswered != value)
                {
                    OnIsVMAnsweredChanging(value);
                    ReportPropertyChanging("IsVMAnswered");
                    // The last boolean key member. Like the others, it has no relation enforced in
                    // this class with IsVoiceMail or IsAnswered.
                    _IsVMAnswered = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsVMAnswered");
                    OnIsVMAnsweredChanged();
                }
            }
        }
        private global::System.Boolean _IsVMAnswered;
        partial void OnIsVMAnsweredChanging(global::System.Boolean value);
        partial void OnIsVMAnsweredChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> TransferIndex
        {
            get
            {
                return _TransferIndex;
            }
            set
            {
                OnTransferIndexChanging(value);
                ReportPropertyChanging("TransferIndex");
                // Nullable Int32 with no range check. Negative values and null are stored exactly
                // as assigned.
                _TransferIndex = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TransferIndex");
                OnTransferIndexChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _TransferIndex;
        partial void OnTransferIndexChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnTransferIndexChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> OverflowIndex
        {
            get
            {
                return _OverflowIndex;
            }
            set
            {
                OnOverflowIndexChanging(value);
                ReportPropertyChanging("OverflowIndex");
                // Set independently of IsOverflowing. This class does not require OverflowIndex to
                // have a value when IsOverflowing is true.
                _OverflowIndex = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OverflowIndex");
                OnOverflowIndexChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _OverflowIndex;
        partial void OnOverflowIndexChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnOverflowIndexChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> StatusId
        {
            get
            {
                return _StatusId;
            }
            set
            {
                OnStatusIdChanging(value);
                ReportPropertyChanging("StatusId");
                // StatusId is nullable and outside the key, while SubStatusId is a required key
                // member. A row can carry a SubStatusId without any StatusId.
                _StatusId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StatusId");
                OnStatusIdChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _StatusId;
        partial void OnStatusIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnStatusIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 SubStatusId
        {
            get
            {
                return _SubStatusId;
            }
            set
            {
                // The last factory parameter lands here. As with CallID, a value of 0 equals the
                // default and leaves the setter body unrun during construction.
                if (_SubStatusId != value)
                {
                    OnSubStatusIdChanging(value);
                    ReportPropertyChanging("SubStatusId");
                    _SubStatusId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SubStatusId");
                    OnSubStatusIdChanged();
                }
            }
        }
        private global::System.Int32 _SubStatusId;
        partial void OnSubStatusIdChanging(global::System.Int32 value);
        partial void OnSubStatusIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String HGName
        {
            get
            {
                return _HGName;
            }
            set
            {
                OnHGNameChanging(value);
                ReportPropertyChanging("HGName");
                // The nullable-string path again: null is accepted, and an unchanged name still
                // produces both notifications.
                _HGName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HGName");
                OnHGNameChanged();
            }
        }
        private global::System.String _HGName;
        partial void OnHGNameChanging(global::System.String value);
        partial void OnHGNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                OnUserNameChanging(value);
                ReportPropertyChanging("UserName");
                // The last property in the class follows the same sequence as every non-key
                // member. Hook, tracker notice, validated write, tracker notice, and hook always
                // run in that order.
                _UserName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserName");
                OnUserNameChanged();
            }
        }
        /// <summary>
        /// Holds null until assigned, since the factory does not set it.
        /// </summary>
        private global::System.String _UserName;
        partial void OnUserNameChanging(global::System.String value);
        partial void OnUserNameChanged();

    	#endregion

    }

    #endregion
    
}
