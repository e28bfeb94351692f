/*
 * Maps tblViewSettingsStateThreshold as an Entity Framework EntityObject that holds an
 * ActivityThreshold for each pairing of a supervisor view and an agent activity. ViewID and
 * AgentActivityID form the composite key, and CreatetblViewSettingsStateThreshold fills both of
 * them plus the threshold on a new detached object. The scalar setters report changes to the
 * EntityObject base so an attached ObjectContext can track them. The navigation properties reach
 * tblActivityLookup and tblSupervisorView through the RelationshipManager.
 */
namespace CCRCustomReportingService
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblViewSettingsStateThreshold")]
    public partial class tblViewSettingsStateThreshold : EntityObject
    {
        /// <summary>
        /// Example: CreatetblViewSettingsStateThreshold(5, 4, 120) yields key (5, 4) and
        /// ActivityThreshold 120; the related entities are not set and stay unlinked until they are
        /// assigned or loaded.
        /// </summary>
        public static tblViewSettingsStateThreshold CreatetblViewSettingsStateThreshold(int viewID, short agentActivityID, short activityThreshold)
        {
            tblViewSettingsStateThreshold tblViewSettingsStateThreshold = new tblViewSettingsStateThreshold();
            tblViewSettingsStateThreshold.ViewID = viewID;
            tblViewSettingsStateThreshold.AgentActivityID = agentActivityID;
            tblViewSettingsStateThreshold.ActivityThreshold = activityThreshold;
            return tblViewSettingsStateThreshold;
        }
        private int _ViewID;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int ViewID
        {
            get
            {
                return this._ViewID;
            }
            set
            {
                // The equality guard keeps a re-assignment of the same key silent; only an actual
                // change of ViewID reaches the change tracker.
                if (this._ViewID != value)
                {
                    this.ReportPropertyChanging("ViewID");
                    this._ViewID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ViewID");
                }
            }
        }
        private short _AgentActivityID;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public short AgentActivityID
        {
            get
            {
                return this._AgentActivityID;
            }
            set
            {
                // AgentActivityID is the second key column and uses the same guard, so the pair
                // (ViewID, AgentActivityID) is only reported as changed when a value differs.
                if (this._AgentActivityID != value)
                {
                    this.ReportPropertyChanging("AgentActivityID");
                    // SetValidValue returns a short unchanged, so any value from -32768 to 32767
                    // is stored as given.
                    this._AgentActivityID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("AgentActivityID");
                }
            }
        }
        private short _ActivityThreshold;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public short ActivityThreshold
        {
            get
            {
                return this._ActivityThreshold;
            }
            set
            {
                // Non-key setter: notifications fire on every assignment, Changing before the
                // write and Changed after, so the tracker sees the original value and then the new
                // one.
                this.ReportPropertyChanging("ActivityThreshold");
                this._ActivityThreshold = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ActivityThreshold");
            }
        }
        /// <summary>
        /// The relationship name for the activity lookup is the one given in this attribute, and it
        /// is repeated in every call below; all copies must stay identical for the getter and
        /// setter to address the same end.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblViewSettingsStateThreshold_tblViewSettingsStateThreshold", "tblActivityLookup")]
        public tblActivityLookup tblActivityLookup
        {
            get
            {
                // Value is null when no activity lookup row is linked; assigning null through the
                // setter removes the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblActivityLookup>("CCRModel.FK_tblViewSettingsStateThreshold_tblViewSettingsStateThreshold", "tblActivityLookup").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblActivityLookup>("CCRModel.FK_tblViewSettingsStateThreshold_tblViewSettingsStateThreshold", "tblActivityLookup").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides this raw EntityReference from designers; it gives access to Load
        /// and EntityKey for the activity link.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblActivityLookup> tblActivityLookupReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblActivityLookup>("CCRModel.FK_tblViewSettingsStateThreshold_tblViewSettingsStateThreshold", "tblActivityLookup");
            }
            set
            {
                // A null assignment is ignored, leaving the current reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblActivityLookup>("CCRModel.FK_tblViewSettingsStateThreshold_tblViewSettingsStateThreshold", "tblActivityLookup", value);
                }
            }
        }
        /// <summary>
        /// Link to the owning supervisor view; as with the lookup link, XmlIgnore and SoapIgnore
        /// keep it out of XML and SOAP output, while DataMember keeps it in DataContract output.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblViewSettingsStateThreshold_tblSupervisorView", "tblSupervisorView")]
        public tblSupervisorView tblSupervisorView
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblViewSettingsStateThreshold_tblSupervisorView", "tblSupervisorView").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblViewSettingsStateThreshold_tblSupervisorView", "tblSupervisorView").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblSupervisorView> tblSupervisorViewReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblViewSettingsStateThreshold_tblSupervisorView", "tblSupervisorView");
            }
            set
            {
                // Only non-null references are installed through InitializeRelatedReference; null
                // leaves the existing one untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblSupervisorView>("CCRModel.FK_tblViewSettingsStateThreshold_tblSupervisorView", "tblSupervisorView", value);
                }
            }
        }
    }
}
