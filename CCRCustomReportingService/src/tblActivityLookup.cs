/*
 * Defines the Entity Framework entity for the CCRModel type tblActivityLookup, keyed by its Int16
 * ActivityID and carrying three more required columns. Each scalar setter runs a partial Changing
 * hook, reports the change to the EntityObject base so its tracking and listeners see it, and
 * stores the value through StructuralObject.SetValidValue. It then reports completion and runs a
 * partial Changed hook. The static factory feeds its four arguments through those setters, and the
 * one navigation property asks the relationship manager for the related
 * tblViewSettingsStateThreshold collection on each access.
 */
namespace CCRCustomReportingService
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblActivityLookup")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class tblActivityLookup : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblActivityLookup object.
        /// </summary>
        /// <param name="activityID">Initial value of the ActivityID property.</param>
        /// <param name="activity">Initial value of the Activity property.</param>
        /// <param name="priority">Initial value of the Priority property.</param>
        /// <param name="system">Initial value of the System property.</param>
        public static tblActivityLookup CreatetblActivityLookup(global::System.Int16 activityID, global::System.String activity, global::System.Int16 priority, global::System.Boolean system)
        {
            // Uses the public setters, not the fields, so validation and change reports run
            // exactly as for later assignments. For example, CreatetblActivityLookup(0, "A", 1,
            // false) leaves ActivityID untouched, because the guarded key setter sees 0 equal to
            // the field's default and skips every step.
            tblActivityLookup tblActivityLookup = new tblActivityLookup();
            tblActivityLookup.ActivityID = activityID;
            tblActivityLookup.Activity = activity;
            tblActivityLookup.Priority = priority;
            tblActivityLookup.System = system;
            return tblActivityLookup;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int16 ActivityID
        {
            get
            {
                return _ActivityID;
            }
            set
            {
                // ActivityID is the entity key, so only this setter compares first: reassigning
                // the current value does nothing, and the tracker hears about a key change only
                // when there is one.
                if (_ActivityID != value)
                {
                    // The hook gets the new value while _ActivityID still holds the old one; if no
                    // other part of this partial class gives it a body, the call has no effect.
                    OnActivityIDChanging(value);
                    ReportPropertyChanging("ActivityID");
                    // ReportPropertyChanging has already let the base class record the old value,
                    // which is why the store sits between the two reports; SetValidValue returns
                    // an Int16 unchanged.
                    _ActivityID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ActivityID");
                    OnActivityIDChanged();
                }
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
        public global::System.String Activity
        {
            get
            {
                return _Activity;
            }
            set
            {
                // No equality check here, so writing the same text again still sends both reports
                // and runs both hooks.
                OnActivityChanging(value);
                ReportPropertyChanging("Activity");
                // The false argument marks the value non-nullable, so null is rejected here. That
                // happens after the Changing hook and ReportPropertyChanging have already run, and
                // the factory cannot take a null activity either.
                _Activity = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Activity");
                OnActivityChanged();
            }
        }
        private global::System.String _Activity;
        partial void OnActivityChanging(global::System.String value);
        partial void OnActivityChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int16 Priority
        {
            get
            {
                return _Priority;
            }
            set
            {
                OnPriorityChanging(value);
                ReportPropertyChanging("Priority");
                _Priority = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Priority");
                OnPriorityChanged();
            }
        }
        private global::System.Int16 _Priority;
        partial void OnPriorityChanging(global::System.Int16 value);
        partial void OnPriorityChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Boolean System
        {
            get
            {
                return _System;
            }
            set
            {
                // Because this property is named System, every framework type in the class is
                // written with global::, which resolves the namespace instead of this member.
                OnSystemChanging(value);
                ReportPropertyChanging("System");
                _System = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("System");
                OnSystemChanged();
            }
        }
        private global::System.Boolean _System;
        partial void OnSystemChanging(global::System.Boolean value);
        partial void OnSystemChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblViewSettingsStateThreshold_tblViewSettingsStateThreshold", "tblViewSettingsStateThreshold")]
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<tblViewSettingsStateThreshold> tblViewSettingsStateThresholds
        {
            // XmlIgnore and SoapIgnore keep the XML and SOAP serializers off this collection,
            // while DataMember keeps it in data-contract output, where IsReference on the class
            // lets a shared entity appear once.
            get
            {
                // The association and role strings must match the CCRModel conceptual model
                // exactly; renaming either there means changing both this getter and the setter.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblViewSettingsStateThreshold>("CCRModel.FK_tblViewSettingsStateThreshold_tblViewSettingsStateThreshold", "tblViewSettingsStateThreshold");
            }
            set
            {
                // Null is ignored rather than clearing anything; a non-null collection, such as
                // one rebuilt by data-contract deserialization, is installed as the related end.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblViewSettingsStateThreshold>("CCRModel.FK_tblViewSettingsStateThreshold_tblViewSettingsStateThreshold", "tblViewSettingsStateThreshold", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
