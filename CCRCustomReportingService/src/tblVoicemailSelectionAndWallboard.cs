/*
 * Defines three Entity Framework entity classes in the CCRModel conceptual model. The first is a
 * voicemail selection linked to a call-end record. The second is a wallboard definition linked to
 * a supervisor view, a user, an optional lock and a collection of messages. The third is the
 * wallboard lock, which links back to its definition. Each scalar property keeps its value in a
 * private field; its setter calls a partial Changing hook, notifies the change tracker before and
 * after writing the field, then calls a partial Changed hook. Navigation properties keep no state
 * of their own and read and write only through the RelationshipManager, naming a relationship and
 * a target role. Factory methods build a detached instance through the same setters, so every
 * non-nullable column is filled in one call.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace CCRCustomReportingService
{
    #region ENTITIES
    [Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "CCRModel", Name = "tblVoicemailSelection")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public partial class tblVoicemailSelection : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblVoicemailSelection object.
        /// </summary>
        /// <param name="vMSelectionID">Initial value of the VMSelectionID property.</param>
        /// <param name="callEndID">Initial value of the CallEndID property.</param>
        /// <param name="selectionDate">Initial value of the SelectionDate property.</param>
        /// <param name="annotation">Initial value of the Annotation property.</param>
        /// <param name="groupName">Initial value of the GroupName property.</param>
        /// <param name="topic">Initial value of the Topic property.</param>
        /// <param name="completed">Initial value of the Completed property.</param>
        /// <param name="isModified">Initial value of the IsModified property.</param>
        /// <param name="callListID">Initial value of the CallListID property.</param>
        public static tblVoicemailSelection CreatetblVoicemailSelection(long vMSelectionID, long callEndID, global::System.DateTime selectionDate, global::System.String annotation, global::System.String groupName, global::System.String topic, global::System.Boolean completed, global::System.Boolean isModified, long callListID)
        {
            // Builds a detached entity by assigning through each public setter rather than the
            // fields, so the same hooks, notifications and null checks run as for any later
            // assignment. Passing null for annotation, groupName or topic makes the matching
            // setter throw partway through, leaving a partly filled object that is never returned.
            // No object context is involved, so the result still has to be added to one before it
            // can be saved.
            tblVoicemailSelection tblVoicemailSelection = new tblVoicemailSelection();
            // A new instance starts with VMSelectionID 0, and the key setter skips equal values. A
            // factory call with vMSelectionID 0 therefore runs no hooks for the key, while 17 runs
            // them once.
            tblVoicemailSelection.VMSelectionID = vMSelectionID;
            tblVoicemailSelection.CallEndID = callEndID;
            tblVoicemailSelection.SelectionDate = selectionDate;
            tblVoicemailSelection.Annotation = annotation;
            tblVoicemailSelection.GroupName = groupName;
            tblVoicemailSelection.Topic = topic;
            tblVoicemailSelection.Completed = completed;
            tblVoicemailSelection.IsModified = isModified;
            tblVoicemailSelection.CallListID = callListID;
            return tblVoicemailSelection;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]            
        public long VMSelectionID
        {
            get
            {
                return _VMSelectionID;
            }
            set
            {
                // Only key setters compare before writing. Assigning 5 over 5 does nothing at all,
                // so re-assigning an unchanged key never reaches the change tracker. Entity
                // Framework rejects key changes on entities it already tracks as unchanged or
                // modified.
                if (_VMSelectionID != value)
                {
                    // The partial Changing hook sees the incoming value while the field still
                    // holds the old one. If no other part of this partial class implements the
                    // hook, the call does nothing.
                    this.OnVMSelectionIDChanging(value);
                    // The tracker is told before the field is written, so the value it can read at
                    // this moment is still the original one. Swapping this line with the
                    // assignment below would show the tracker the new value as the original.
                    this.ReportPropertyChanging("VMSelectionID");
                    // For a long, SetValidValue returns the value unchanged. It is called so that
                    // every setter follows one pattern, and only the string overloads add a real
                    // check.
                    _VMSelectionID = StructuralObject.SetValidValue(value);
                    // Reported only after the write. For a change from 5 to 7, both
                    // PropertyChanged listeners and the tracker see 7 here.
                    this.ReportPropertyChanged("VMSelectionID");
                    this.OnVMSelectionIDChanged();
                }
            }
        }
        private long _VMSelectionID;
        partial void OnVMSelectionIDChanging(long value);
        partial void OnVMSelectionIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long CallEndID
        {
            get
            {
                return _CallEndID;
            }
            set
            {
                // Unlike the key, non-key setters have no equality check. Assigning the CallEndID
                // already held, say 42 over 42, still runs both hooks and reports a change, which
                // the tracker can record as a modified property.
                this.OnCallEndIDChanging(value);
                this.ReportPropertyChanging("CallEndID");
                _CallEndID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CallEndID");
                this.OnCallEndIDChanged();
            }
        }
        /// <summary>
        /// Backing field that holds 0 until set. Nothing in this class copies it to or from the
        /// tblCallEnd navigation property, so the two are assigned independently here.
        /// </summary>
        private long _CallEndID;
        partial void OnCallEndIDChanging(long value);
        partial void OnCallEndIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime SelectionDate
        {
            get
            {
                return _SelectionDate;
            }
            set
            {
                // SelectionDate is a value type with no null check. If neither the factory nor
                // this setter runs, the field keeps DateTime.MinValue.
                this.OnSelectionDateChanging(value);
                this.ReportPropertyChanging("SelectionDate");
                _SelectionDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SelectionDate");
                this.OnSelectionDateChanged();
            }
        }
        /// <summary>
        /// Holds whatever DateTime kind the caller passes. The setter neither converts nor
        /// normalises it.
        /// </summary>
        private global::System.DateTime _SelectionDate;
        partial void OnSelectionDateChanging(global::System.DateTime value);
        partial void OnSelectionDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Annotation
        {
            get
            {
                return _Annotation;
            }
            set
            {
                // Runs before validation, so for a null argument this hook and
                // ReportPropertyChanging below have already fired by the time SetValidValue
                // throws.
                this.OnAnnotationChanging(value);
                this.ReportPropertyChanging("Annotation");
                // The false argument marks the column as non-nullable, so SetValidValue throws for
                // null and the field keeps its previous value.
                _Annotation = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Annotation");
                this.OnAnnotationChanged();
            }
        }
        private global::System.String _Annotation;
        partial void OnAnnotationChanging(global::System.String value);
        partial void OnAnnotationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String GroupName
        {
            get
            {
                return _GroupName;
            }
            set
            {
                this.OnGroupNameChanging(value);
                this.ReportPropertyChanging("GroupName");
                // Same non-nullable rule as Annotation: null is rejected here after the hook and
                // the changing notification have already run.
                _GroupName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("GroupName");
                this.OnGroupNameChanged();
            }
        }
        private global::System.String _GroupName;
        partial void OnGroupNameChanging(global::System.String value);
        partial void OnGroupNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Topic
        {
            get
            {
                return _Topic;
            }
            set
            {
                this.OnTopicChanging(value);
                this.ReportPropertyChanging("Topic");
                // Topic follows the same rule: null throws and the old value stays in the field.
                _Topic = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Topic");
                this.OnTopicChanged();
            }
        }
        private global::System.String _Topic;
        partial void OnTopicChanging(global::System.String value);
        partial void OnTopicChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Completed
        {
            get
            {
                return _Completed;
            }
            set
            {
                // Booleans carry no nullability check. Setting false over false still reports a
                // change, as with every non-key property.
                this.OnCompletedChanging(value);
                this.ReportPropertyChanging("Completed");
                _Completed = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Completed");
                this.OnCompletedChanged();
            }
        }
        private global::System.Boolean _Completed;
        partial void OnCompletedChanging(global::System.Boolean value);
        partial void OnCompletedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsModified
        {
            get
            {
                return _IsModified;
            }
            set
            {
                // IsModified is an ordinary mapped column. The tracker's own modified state for
                // this entity is separate and is neither read nor written through this property.
                this.OnIsModifiedChanging(value);
                this.ReportPropertyChanging("IsModified");
                _IsModified = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsModified");
                this.OnIsModifiedChanged();
            }
        }
        private global::System.Boolean _IsModified;
        partial void OnIsModifiedChanging(global::System.Boolean value);
        partial void OnIsModifiedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long CallListID
        {
            get
            {
                return _CallListID;
            }
            set
            {
                // A plain long with no navigation property in this class, unlike CallEndID, which
                // has tblCallEnd alongside it.
                this.OnCallListIDChanging(value);
                this.ReportPropertyChanging("CallListID");
                _CallListID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CallListID");
                this.OnCallListIDChanged();
            }
        }
        private long _CallListID;
        partial void OnCallListIDChanging(long value);
        partial void OnCallListIDChanged();
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblVMSelection_tblCallEnd", "tblCallEnd")]
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        public tblCallEnd tblCallEnd
        {
            get
            {
                // Reads the related call-end from the RelationshipManager, using the relationship
                // name and the role of the far end. Value may be null when no related entity is
                // attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblCallEnd>("CCRModel.FK_tblVMSelection_tblCallEnd", "tblCallEnd").Value;
            }
            // Assigning stores the related call-end into the same EntityReference the getter
            // reads. Assigning null clears the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblCallEnd>("CCRModel.FK_tblVMSelection_tblCallEnd", "tblCallEnd").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMemberAttribute()]
        public EntityReference<tblCallEnd> tblCallEndReference
        {
            get
            {
                // Exposes the EntityReference itself, which callers use for Load, IsLoaded or
                // EntityKey. The relationship name and role must match the ones in tblCallEnd
                // above, otherwise the two properties would address different relationships.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblCallEnd>("CCRModel.FK_tblVMSelection_tblCallEnd", "tblCallEnd");
            }
            set
            {
                // Null is ignored, so assigning null leaves the reference untouched. A non-null
                // value goes to InitializeRelatedReference, which attaches that reference object
                // to this entity, as when a serializer restores it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblCallEnd>("CCRModel.FK_tblVMSelection_tblCallEnd", "tblCallEnd", value);
                }
            }
        }

        #endregion
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblWallboardDefinition")]
    public partial class tblWallboardDefinition : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblWallboardDefinition object.
        /// </summary>
        /// <param name="wallboardID">Initial value of the WallboardID property.</param>
        /// <param name="wallboardName">Initial value of the WallboardName property.</param>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="viewID">Initial value of the ViewID property.</param>
        public static tblWallboardDefinition CreatetblWallboardDefinition(int wallboardID, global::System.String wallboardName, int userID, int viewID)
        {
            // Sets only the four non-nullable columns. WallboardDefinition and UniqueID stay null
            // and no navigation property is set. A null wallboardName throws inside the
            // WallboardName setter after WallboardID has already been assigned.
            tblWallboardDefinition tblWallboardDefinition = new tblWallboardDefinition();
            tblWallboardDefinition.WallboardID = wallboardID;
            tblWallboardDefinition.WallboardName = wallboardName;
            tblWallboardDefinition.UserID = userID;
            tblWallboardDefinition.ViewID = viewID;
            return tblWallboardDefinition;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int WallboardID
        {
            get
            {
                return _WallboardID;
            }
            set
            {
                // Same guard as the other keys. A new definition starts with WallboardID 0, so
                // passing 0 skips all hooks and notifications, while passing 12 runs them once.
                if (_WallboardID != value)
                {
                    this.OnWallboardIDChanging(value);
                    this.ReportPropertyChanging("WallboardID");
                    _WallboardID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("WallboardID");
                    this.OnWallboardIDChanged();
                }
            }
        }
        private int _WallboardID;
        partial void OnWallboardIDChanging(int value);
        partial void OnWallboardIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String WallboardName
        {
            get
            {
                return _WallboardName;
            }
            set
            {
                this.OnWallboardNameChanging(value);
                this.ReportPropertyChanging("WallboardName");
                // The false argument makes WallboardName non-nullable, so null throws here and the
                // previous name stays.
                _WallboardName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("WallboardName");
                this.OnWallboardNameChanged();
            }
        }
        private global::System.String _WallboardName;
        partial void OnWallboardNameChanging(global::System.String value);
        partial void OnWallboardNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                this.OnUserIDChanging(value);
                this.ReportPropertyChanging("UserID");
                // The UserID column and the tblUser navigation property are set independently in
                // this class. Nothing here copies the user's key into this field or the reverse.
                _UserID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UserID");
                this.OnUserIDChanged();
            }
        }
        private int _UserID;
        partial void OnUserIDChanging(int value);
        partial void OnUserIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ViewID
        {
            get
            {
                return _ViewID;
            }
            set
            {
                this.OnViewIDChanging(value);
                this.ReportPropertyChanging("ViewID");
                // ViewID and the tblSupervisorView navigation property follow the same rule as
                // UserID: this class does not keep them in step.
                _ViewID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ViewID");
                this.OnViewIDChanged();
            }
        }
        private int _ViewID;
        partial void OnViewIDChanging(int value);
        partial void OnViewIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String WallboardDefinition
        {
            get
            {
                return _WallboardDefinition;
            }
            set
            {
                this.OnWallboardDefinitionChanging(value);
                this.ReportPropertyChanging("WallboardDefinition");
                // The true argument allows null, so WallboardDefinition is the only string in this
                // file that can be stored as null without an error. The factory leaves it null.
                _WallboardDefinition = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("WallboardDefinition");
                this.OnWallboardDefinitionChanged();
            }
        }
        private global::System.String _WallboardDefinition;
        partial void OnWallboardDefinitionChanging(global::System.String value);
        partial void OnWallboardDefinitionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> UniqueID
        {
            get
            {
                return _UniqueID;
            }
            set
            {
                this.OnUniqueIDChanging(value);
                this.ReportPropertyChanging("UniqueID");
                // A Nullable<Guid> passes through unchanged, null included. Nothing in this class
                // generates a Guid, so it stays null unless a caller assigns one or a query loads
                // one.
                _UniqueID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UniqueID");
                this.OnUniqueIDChanged();
            }
        }
        private Nullable<global::System.Guid> _UniqueID;
        partial void OnUniqueIDChanging(Nullable<global::System.Guid> value);
        partial void OnUniqueIDChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblWallboardDefinition_tblSupervisorView", "tblSupervisorView")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        public tblSupervisorView tblSupervisorView
        {
            get
            {
                // Reads the related supervisor view through the relationship
                // FK_tblWallboardDefinition_tblSupervisorView. The result may be null when nothing
                // is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblWallboardDefinition_tblSupervisorView", "tblSupervisorView").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblWallboardDefinition_tblSupervisorView", "tblSupervisorView").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMemberAttribute()]
        public EntityReference<tblSupervisorView> tblSupervisorViewReference
        {
            get
            {
                // Returns the EntityReference for the supervisor view. It carries the same
                // relationship name and role as tblSupervisorView above, so both see the same
                // link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblWallboardDefinition_tblSupervisorView", "tblSupervisorView");
            }
            set
            {
                // A null value is ignored. A non-null one is attached with
                // InitializeRelatedReference, as a serializer restoring the entity would do.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblSupervisorView>("CCRModel.FK_tblWallboardDefinition_tblSupervisorView", "tblSupervisorView", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblWallboardDefinition_tblUsers", "tblUser")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        public tblUser tblUser
        {
            get
            {
                // The relationship name ends in tblUsers while the role is tblUser. Both strings
                // must match the model exactly, or the RelationshipManager cannot resolve the
                // relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblWallboardDefinition_tblUsers", "tblUser").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblWallboardDefinition_tblUsers", "tblUser").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMemberAttribute()]
        public EntityReference<tblUser> tblUserReference
        {
            get
            {
                // Returns the user EntityReference using the same two strings as tblUser, so
                // loading through it fills tblUser.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblWallboardDefinition_tblUsers", "tblUser");
            }
            set
            {
                // Null leaves the user reference as it is. Any other value is attached as this
                // entity's reference object.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblUser>("CCRModel.FK_tblWallboardDefinition_tblUsers", "tblUser", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblWallboardLock_tblWallboardDefinition", "tblWallboardLock")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        public tblWallboardLock tblWallboardLock
        {
            get
            {
                // The lock is reached through a single reference rather than a collection, so at
                // most one lock relates to a definition through this relationship. Both classes
                // are DataContracts with IsReference=true, so a definition and its lock that point
                // at each other serialize as shared objects instead of recursing. XmlSerializer
                // skips these navigation properties altogether.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblWallboardLock>("CCRModel.FK_tblWallboardLock_tblWallboardDefinition", "tblWallboardLock").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblWallboardLock>("CCRModel.FK_tblWallboardLock_tblWallboardDefinition", "tblWallboardLock").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMemberAttribute()]
        public EntityReference<tblWallboardLock> tblWallboardLockReference
        {
            get
            {
                // Same relationship name as tblWallboardLock.tblWallboardDefinition with the roles
                // reversed, so both navigation properties describe one link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblWallboardLock>("CCRModel.FK_tblWallboardLock_tblWallboardDefinition", "tblWallboardLock");
            }
            set
            {
                // As with the other reference setters, null is ignored and any other value is
                // attached through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblWallboardLock>("CCRModel.FK_tblWallboardLock_tblWallboardDefinition", "tblWallboardLock", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblWallboardMessage_tblWallboardDefinition", "tblWallboardMessage")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        public EntityCollection<tblWallboardMessage> tblWallboardMessages
        {
            get
            {
                // Returns the EntityCollection held by the RelationshipManager. Adding a
                // tblWallboardMessage to it relates that message to this definition, and removing
                // it breaks that link. The collection may be empty until its contents are loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblWallboardMessage>("CCRModel.FK_tblWallboardMessage_tblWallboardDefinition", "tblWallboardMessage");
            }
            set
            {
                // Null leaves the current collection in place. Any other value is attached with
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblWallboardMessage>("CCRModel.FK_tblWallboardMessage_tblWallboardDefinition", "tblWallboardMessage", value);
                }
            }
        }

        #endregion
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>   
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblWallboardLock")]
    public partial class tblWallboardLock : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblWallboardLock object.
        /// </summary>
        /// <param name="wallboardID">Initial value of the WallboardID property.</param>
        /// <param name="wallboardLockTime">Initial value of the WallboardLockTime property.</param>
        public static tblWallboardLock CreatetblWallboardLock(int wallboardID, global::System.DateTime wallboardLockTime)
        {
            // Needs only the key and the lock time. No link to a definition is set here, so it has
            // to be set afterwards through tblWallboardDefinition or
            // tblWallboardDefinitionReference.
            tblWallboardLock tblWallboardLock = new tblWallboardLock();
            tblWallboardLock.WallboardID = wallboardID;
            tblWallboardLock.WallboardLockTime = wallboardLockTime;
            return tblWallboardLock;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int WallboardID
        {
            get
            {
                return _WallboardID;
            }
            set
            {
                // A new lock starts with WallboardID 0. As with the other keys, an equal value
                // skips the hooks and notifications, and only a different value reaches the
                // tracker.
                if (_WallboardID != value)
                {
                    this.OnWallboardIDChanging(value);
                    this.ReportPropertyChanging("WallboardID");
                    _WallboardID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("WallboardID");
                    this.OnWallboardIDChanged();
                }
            }
        }
        private int _WallboardID;
        partial void OnWallboardIDChanging(int value);
        partial void OnWallboardIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime WallboardLockTime
        {
            get
            {
                return _WallboardLockTime;
            }
            set
            {
                // The time is stored as given. Nothing in this class compares it with the current
                // time or clears it, so no expiry is computed here.
                this.OnWallboardLockTimeChanging(value);
                this.ReportPropertyChanging("WallboardLockTime");
                _WallboardLockTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WallboardLockTime");
                this.OnWallboardLockTimeChanged();
            }
        }
        private global::System.DateTime _WallboardLockTime;
        partial void OnWallboardLockTimeChanging(global::System.DateTime value);
        partial void OnWallboardLockTimeChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblWallboardLock_tblWallboardDefinition", "tblWallboardDefinition")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        public tblWallboardDefinition tblWallboardDefinition
        {
            get
            {
                // Reverse side of tblWallboardDefinition.tblWallboardLock: same relationship name,
                // with tblWallboardDefinition as the far role. The result may be null when no
                // definition is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblWallboardDefinition>("CCRModel.FK_tblWallboardLock_tblWallboardDefinition", "tblWallboardDefinition").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblWallboardDefinition>("CCRModel.FK_tblWallboardLock_tblWallboardDefinition", "tblWallboardDefinition").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMemberAttribute()]
        public EntityReference<tblWallboardDefinition> tblWallboardDefinitionReference
        {
            get
            {
                // Returns the EntityReference for the owning definition, which gives access to its
                // EntityKey or loads it on demand.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblWallboardDefinition>("CCRModel.FK_tblWallboardLock_tblWallboardDefinition", "tblWallboardDefinition");
            }
            set
            {
                // Null leaves the reference unchanged. A non-null reference object is attached to
                // this lock with InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblWallboardDefinition>("CCRModel.FK_tblWallboardLock_tblWallboardDefinition", "tblWallboardDefinition", value);
                }
            }
        }

        #endregion
    }
    #endregion
}
