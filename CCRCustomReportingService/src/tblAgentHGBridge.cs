/*
 * Defines the Entity Framework entity for the CCRModel type tblAgentHGBridge, each row relating
 * one tblUser to one tblHuntGroup through single-valued navigation properties alongside the HGID
 * and AgentID scalars. Its key is composite: HGID, AgentID and CreateDate together, so the same
 * HGID and AgentID pair may occur in several rows with different CreateDate values. The factory
 * sets the three key parts and IsModified, and DestroyDate stays null until assigned. Setters use
 * the same hook, report, store, report, hook order as tblAgentActivity, with equality guards on
 * the three key members only.
 */
using System;

namespace CCRCustomReportingService
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblAgentHGBridge")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class tblAgentHGBridge : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblAgentHGBridge object.
        /// </summary>
        /// <param name="hGID">Initial value of the HGID property.</param>
        /// <param name="agentID">Initial value of the AgentID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="isModified">Initial value of the IsModified property.</param>
        public static tblAgentHGBridge CreatetblAgentHGBridge(global::System.Int32 hGID, global::System.Int32 agentID, global::System.DateTime createDate, global::System.Boolean isModified)
        {
            // Each argument passes through its setter. With hGID 0, agentID 0 and createDate equal
            // to default(DateTime), the three guarded key setters all see equal values and do
            // nothing, so only IsModified raises notifications.
            tblAgentHGBridge tblAgentHGBridge = new tblAgentHGBridge();
            tblAgentHGBridge.HGID = hGID;
            tblAgentHGBridge.AgentID = agentID;
            tblAgentHGBridge.CreateDate = createDate;
            tblAgentHGBridge.IsModified = isModified;
            return tblAgentHGBridge;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int32 HGID
        {
            get
            {
                return _HGID;
            }
            set
            {
                // HGID is one of three key parts, so like AgentID and CreateDate it reports only
                // when the value differs from the field.
                if (_HGID != value)
                {
                    // The hook sees the new value while _HGID still holds the old one.
                    OnHGIDChanging(value);
                    ReportPropertyChanging("HGID");
                    _HGID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("HGID");
                    OnHGIDChanged();
                }
            }
        }
        private global::System.Int32 _HGID;
        partial void OnHGIDChanging(global::System.Int32 value);
        partial void OnHGIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int32 AgentID
        {
            get
            {
                return _AgentID;
            }
            set
            {
                // Guarded for the same reason as HGID. Together with HGID and CreateDate this
                // value identifies the row, so changing any one of the three changes which row the
                // object stands for.
                if (_AgentID != value)
                {
                    OnAgentIDChanging(value);
                    ReportPropertyChanging("AgentID");
                    _AgentID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AgentID");
                    OnAgentIDChanged();
                }
            }
        }
        private global::System.Int32 _AgentID;
        partial void OnAgentIDChanging(global::System.Int32 value);
        partial void OnAgentIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                // DateTime equality compares ticks only, so a time differing by a single tick
                // counts as a change, while a value differing only in Kind does not.
                if (_CreateDate != value)
                {
                    OnCreateDateChanging(value);
                    ReportPropertyChanging("CreateDate");
                    // SetValidValue returns the DateTime unchanged; the base class captured the
                    // old key value in ReportPropertyChanging just above.
                    _CreateDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreateDate");
                    OnCreateDateChanged();
                }
            }
        }
        private global::System.DateTime _CreateDate;
        partial void OnCreateDateChanging(global::System.DateTime value);
        partial void OnCreateDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public Nullable<global::System.DateTime> DestroyDate
        {
            get
            {
                return _DestroyDate;
            }
            set
            {
                // Not a key part, so no guard: every assignment, even null over null, sends both
                // reports. A factory-built object holds null here.
                OnDestroyDateChanging(value);
                ReportPropertyChanging("DestroyDate");
                _DestroyDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DestroyDate");
                OnDestroyDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _DestroyDate;
        partial void OnDestroyDateChanging(Nullable<global::System.DateTime> value);
        partial void OnDestroyDateChanged();
    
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
                // Required flag and the only non-key factory argument, hence the only factory
                // assignment that always reports.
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

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblAgentHGBridge_tblHuntGroup", "tblHuntGroup")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public tblHuntGroup tblHuntGroup
        {
            get
            {
                // Returns the tblHuntGroup held by the EntityReference for
                // FK_tblAgentHGBridge_tblHuntGroup, or null when none is held.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblHuntGroup>("CCRModel.FK_tblAgentHGBridge_tblHuntGroup", "tblHuntGroup").Value;
            }
            // Assigning null removes the relationship; assigning an entity sets or replaces it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblHuntGroup>("CCRModel.FK_tblAgentHGBridge_tblHuntGroup", "tblHuntGroup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblHuntGroup> tblHuntGroupReference
        {
            // Exposes the EntityReference for loading, IsLoaded checks or its EntityKey;
            // Browsable(false) hides it from designers.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblHuntGroup>("CCRModel.FK_tblAgentHGBridge_tblHuntGroup", "tblHuntGroup");
            }
            set
            {
                // Null is ignored; a non-null reference, such as one from data-contract
                // deserialization, is installed as the related end.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblHuntGroup>("CCRModel.FK_tblAgentHGBridge_tblHuntGroup", "tblHuntGroup", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblAgentHGBridge_tblUsers", "tblUser")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public tblUser tblUser
        {
            get
            {
                // Uses association FK_tblAgentHGBridge_tblUsers with role tblUser; these strings
                // recur in the setter and the reference property and must stay identical to the
                // model.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblAgentHGBridge_tblUsers", "tblUser").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblAgentHGBridge_tblUsers", "tblUser").Value = value;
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
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblAgentHGBridge_tblUsers", "tblUser");
            }
            set
            {
                // Null is ignored rather than clearing the reference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblUser>("CCRModel.FK_tblAgentHGBridge_tblUsers", "tblUser", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
