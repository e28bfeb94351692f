/*
 * Defines the Entity Framework entity for the CCRModel type tblAgentActivity, keyed by a 64-bit
 * AgentActivityID. It carries AgentID, HGID, ActivityID, CallListID and SupervisorID values, a
 * start and optional end time, two flags, and optional reason and call fields. The static factory
 * fills only the nine non-nullable properties, so the six nullable ones stay null until set. Every
 * scalar setter follows one order (Changing hook, ReportPropertyChanging, store through
 * StructuralObject.SetValidValue, ReportPropertyChanged, Changed hook), and only the key setter
 * checks for a real change first. Navigation to tblCallList, tblHuntGroup and tblUser comes in
 * pairs, one property for the related entity and one for its EntityReference, both resolved
 * through the relationship manager on every access.
 */
using System;

namespace CCRCustomReportingService
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblAgentActivity")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class tblAgentActivity : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblAgentActivity object.
        /// </summary>
        /// <param name="agentActivityID">Initial value of the AgentActivityID property.</param>
        /// <param name="agentID">Initial value of the AgentID property.</param>
        /// <param name="hGID">Initial value of the HGID property.</param>
        /// <param name="activityID">Initial value of the ActivityID property.</param>
        /// <param name="startDate">Initial value of the StartDate property.</param>
        /// <param name="callListID">Initial value of the CallListID property.</param>
        /// <param name="isForced">Initial value of the IsForced property.</param>
        /// <param name="supervisorID">Initial value of the SupervisorID property.</param>
        /// <param name="isModified">Initial value of the IsModified property.</param>
        public static tblAgentActivity CreatetblAgentActivity(global::System.Int64 agentActivityID, global::System.Int32 agentID, global::System.Int32 hGID, global::System.Int16 activityID, global::System.DateTime startDate, global::System.Int64 callListID, global::System.Boolean isForced, global::System.Int32 supervisorID, global::System.Boolean isModified)
        {
            // Builds a detached object and assigns each required value through its setter, so
            // notifications and SetValidValue run as they would later. ReasonCode,
            // ReasonDescription, EndDate, NumberDialled, CallTargetIndex and CallInformationAction
            // are not parameters and stay null. Passing agentActivityID 0 leaves the key at its
            // default without any notification, since the guarded key setter sees no change.
            tblAgentActivity tblAgentActivity = new tblAgentActivity();
            tblAgentActivity.AgentActivityID = agentActivityID;
            tblAgentActivity.AgentID = agentID;
            tblAgentActivity.HGID = hGID;
            tblAgentActivity.ActivityID = activityID;
            tblAgentActivity.StartDate = startDate;
            tblAgentActivity.CallListID = callListID;
            tblAgentActivity.IsForced = isForced;
            tblAgentActivity.SupervisorID = supervisorID;
            tblAgentActivity.IsModified = isModified;
            return tblAgentActivity;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int64 AgentActivityID
        {
            get
            {
                return _AgentActivityID;
            }
            set
            {
                // AgentActivityID is the only key member, so only this setter compares first: a
                // value equal to the field, such as 0 on a new object, skips both hooks and both
                // reports. Every other setter in this class reports even when the value is the
                // same.
                if (_AgentActivityID != value)
                {
                    // The hook sees the incoming value while _AgentActivityID still holds the old
                    // one; with no implementing part of this partial class the call does nothing.
                    OnAgentActivityIDChanging(value);
                    ReportPropertyChanging("AgentActivityID");
                    // ReportPropertyChanging has already let the base class capture the old value,
                    // which is why the store sits between the two reports; SetValidValue returns
                    // an Int64 as is.
                    _AgentActivityID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AgentActivityID");
                    OnAgentActivityIDChanged();
                }
            }
        }
        private global::System.Int64 _AgentActivityID;
        partial void OnAgentActivityIDChanging(global::System.Int64 value);
        partial void OnAgentActivityIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int32 AgentID
        {
            get
            {
                return _AgentID;
            }
            set
            {
                // No equality check here: writing the same AgentID again still sends both reports
                // to the base class and runs both hooks.
                OnAgentIDChanging(value);
                ReportPropertyChanging("AgentID");
                _AgentID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int32 HGID
        {
            get
            {
                return _HGID;
            }
            set
            {
                // SetValidValue returns the Int32 unchanged and nothing here limits its range, so
                // zero and negative values are stored as given.
                OnHGIDChanging(value);
                ReportPropertyChanging("HGID");
                _HGID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String ReasonCode
        {
            get
            {
                return _ReasonCode;
            }
            set
            {
                OnReasonCodeChanging(value);
                ReportPropertyChanging("ReasonCode");
                // The true argument allows null, matching IsNullable=true on the attribute, so
                // assigning null clears the reason code without error; tblActivityLookup.Activity
                // passes false instead and rejects null.
                _ReasonCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReasonCode");
                OnReasonCodeChanged();
            }
        }
        private global::System.String _ReasonCode;
        partial void OnReasonCodeChanging(global::System.String value);
        partial void OnReasonCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String ReasonDescription
        {
            get
            {
                return _ReasonDescription;
            }
            set
            {
                OnReasonDescriptionChanging(value);
                ReportPropertyChanging("ReasonDescription");
                // Also accepts null; the string is stored exactly as given, with no trimming or
                // length check in this setter.
                _ReasonDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReasonDescription");
                OnReasonDescriptionChanged();
            }
        }
        private global::System.String _ReasonDescription;
        partial void OnReasonDescriptionChanging(global::System.String value);
        partial void OnReasonDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int16 ActivityID
        {
            get
            {
                return _ActivityID;
            }
            set
            {
                // Holds only the number, of the same Int16 type as tblActivityLookup.ActivityID;
                // nothing in this class checks that such a lookup row exists.
                OnActivityIDChanging(value);
                ReportPropertyChanging("ActivityID");
                _ActivityID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ActivityID");
                OnActivityIDChanged();
            }
        }
        private global::System.Int16 _ActivityID;
        partial void OnActivityIDChanging(global::System.Int16 value);
        partial void OnActivityIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.DateTime StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                // Required and not nullable, so an object made with new and never assigned holds
                // DateTime.MinValue here rather than null; the factory's startDate argument gives
                // it its first real value.
                OnStartDateChanging(value);
                ReportPropertyChanging("StartDate");
                _StartDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartDate");
                OnStartDateChanged();
            }
        }
        private global::System.DateTime _StartDate;
        partial void OnStartDateChanging(global::System.DateTime value);
        partial void OnStartDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public Nullable<global::System.DateTime> EndDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                // Nullable, so null is a legal state and the one a factory-built object starts in;
                // SetValidValue passes the Nullable<DateTime> through unchanged. Nothing here
                // compares EndDate with StartDate, so an end earlier than the start is stored as
                // given.
                OnEndDateChanging(value);
                ReportPropertyChanging("EndDate");
                _EndDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EndDate");
                OnEndDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _EndDate;
        partial void OnEndDateChanging(Nullable<global::System.DateTime> value);
        partial void OnEndDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int64 CallListID
        {
            get
            {
                return _CallListID;
            }
            set
            {
                // Required Int64 kept apart from the tblCallList navigation below; 0 is stored
                // like any other value, and the factory insists on an argument for it.
                OnCallListIDChanging(value);
                ReportPropertyChanging("CallListID");
                _CallListID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Boolean IsForced
        {
            get
            {
                return _IsForced;
            }
            set
            {
                // Required flag that reads false on a new object until the factory or a caller
                // assigns it.
                OnIsForcedChanging(value);
                ReportPropertyChanging("IsForced");
                _IsForced = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsForced");
                OnIsForcedChanged();
            }
        }
        private global::System.Boolean _IsForced;
        partial void OnIsForcedChanging(global::System.Boolean value);
        partial void OnIsForcedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int32 SupervisorID
        {
            get
            {
                return _SupervisorID;
            }
            set
            {
                // No guard, so the factory's assignment always reports a change, even when it
                // passes 0, which equals the field's default.
                OnSupervisorIDChanging(value);
                ReportPropertyChanging("SupervisorID");
                _SupervisorID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SupervisorID");
                OnSupervisorIDChanged();
            }
        }
        private global::System.Int32 _SupervisorID;
        partial void OnSupervisorIDChanging(global::System.Int32 value);
        partial void OnSupervisorIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Boolean IsModified
        {
            get
            {
                return _IsModified;
            }
            set
            {
                // An ordinary stored column like the others: assigning it sends the usual two
                // reports, and nothing in this class reads it to decide tracking state.
                OnIsModifiedChanging(value);
                ReportPropertyChanging("IsModified");
                _IsModified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsModified");
                OnIsModifiedChanged();
            }
        }
        private global::System.Boolean _IsModified;
        partial void OnIsModifiedChanging(global::System.Boolean value);
        partial void OnIsModifiedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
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
                // Nullable string stored as given; assigning null clears it without error because
                // of the true argument.
                _NumberDialled = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public Nullable<global::System.Int16> CallTargetIndex
        {
            get
            {
                return _CallTargetIndex;
            }
            set
            {
                OnCallTargetIndexChanging(value);
                ReportPropertyChanging("CallTargetIndex");
                // Nullable Int16 left null by the factory, so readers must handle null before
                // treating it as a number; SetValidValue returns it unchanged, null included.
                _CallTargetIndex = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallTargetIndex");
                OnCallTargetIndexChanged();
            }
        }
        private Nullable<global::System.Int16> _CallTargetIndex;
        partial void OnCallTargetIndexChanging(Nullable<global::System.Int16> value);
        partial void OnCallTargetIndexChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public Nullable<global::System.Int16> CallInformationAction
        {
            get
            {
                return _CallInformationAction;
            }
            set
            {
                OnCallInformationActionChanging(value);
                ReportPropertyChanging("CallInformationAction");
                // Same nullable Int16 pattern as CallTargetIndex, with no range check in the
                // setter.
                _CallInformationAction = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallInformationAction");
                OnCallInformationActionChanged();
            }
        }
        private Nullable<global::System.Int16> _CallInformationAction;
        partial void OnCallInformationActionChanging(Nullable<global::System.Int16> value);
        partial void OnCallInformationActionChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblAgentActivity_tblCallList", "tblCallList")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public tblCallList tblCallList
        {
            // Returns the Value of the EntityReference for association
            // FK_tblAgentActivity_tblCallList, which is null when the reference holds no related
            // tblCallList.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblCallList>("CCRModel.FK_tblAgentActivity_tblCallList", "tblCallList").Value;
            }
            // Assigning an entity sets or replaces the relationship through the same
            // EntityReference; assigning null removes it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblCallList>("CCRModel.FK_tblAgentActivity_tblCallList", "tblCallList").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblCallList> tblCallListReference
        {
            // Exposes the EntityReference itself, so callers can Load it, check IsLoaded or read
            // its EntityKey; Browsable(false) hides it from designers and property grids.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblCallList>("CCRModel.FK_tblAgentActivity_tblCallList", "tblCallList");
            }
            set
            {
                // Null is ignored; a non-null reference, such as one rebuilt by data-contract
                // deserialization of this DataMember, is installed through
                // InitializeRelatedReference for the same association and role.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblCallList>("CCRModel.FK_tblAgentActivity_tblCallList", "tblCallList", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblAgentActivity_tblHuntGroup", "tblHuntGroup")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public tblHuntGroup tblHuntGroup
        {
            get
            {
                // Same pattern as tblCallList, for association FK_tblAgentActivity_tblHuntGroup;
                // null means the reference holds no hunt group.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblHuntGroup>("CCRModel.FK_tblAgentActivity_tblHuntGroup", "tblHuntGroup").Value;
            }
            // Assigning null removes the relationship; an entity sets or replaces it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblHuntGroup>("CCRModel.FK_tblAgentActivity_tblHuntGroup", "tblHuntGroup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblHuntGroup> tblHuntGroupReference
        {
            get
            {
                // Gives access to the underlying EntityReference for loading or key inspection.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblHuntGroup>("CCRModel.FK_tblAgentActivity_tblHuntGroup", "tblHuntGroup");
            }
            set
            {
                // Null is ignored here rather than clearing the reference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblHuntGroup>("CCRModel.FK_tblAgentActivity_tblHuntGroup", "tblHuntGroup", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblAgentActivity_tblUsers", "tblUser")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public tblUser tblUser
        {
            get
            {
                // The association is FK_tblAgentActivity_tblUsers while the role is tblUser, and
                // both strings must match the model exactly. They recur in this getter, the setter
                // and the reference property, so a rename needs all of them changed.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblAgentActivity_tblUsers", "tblUser").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblAgentActivity_tblUsers", "tblUser").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblUser> tblUserReference
        {
            get
            {
                // Underlying EntityReference for the tblUser relationship, hidden from designers.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblAgentActivity_tblUsers", "tblUser");
            }
            set
            {
                // Null is ignored; a non-null reference replaces the related end.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblUser>("CCRModel.FK_tblAgentActivity_tblUsers", "tblUser", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
