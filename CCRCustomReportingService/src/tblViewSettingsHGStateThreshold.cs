/*
 * Maps tblViewSettingsHGStateThreshold as an Entity Framework EntityObject, holding one threshold
 * for each pairing of a supervisor view and a state from tblHGStateLookup. The key is composite:
 * ViewID and StateID together identify a row, so one view can hold one threshold per state.
 * CreatetblViewSettingsHGStateThreshold sets all three columns on a detached object. The two
 * navigation properties then resolve the linked lookup row and view through the
 * RelationshipManager rather than through fields.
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
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblViewSettingsHGStateThreshold")]
    public partial class tblViewSettingsHGStateThreshold : EntityObject
    {
        /// <summary>
        /// Example: CreatetblViewSettingsHGStateThreshold(5, 2, 30) gives the key (5, 2) and
        /// StateThreshold 30, while (5, 3) would be a separate row under the same view.
        /// </summary>
        public static tblViewSettingsHGStateThreshold CreatetblViewSettingsHGStateThreshold(int viewID, short stateID, short stateThreshold)
        {
            tblViewSettingsHGStateThreshold tblViewSettingsHGStateThreshold = new tblViewSettingsHGStateThreshold();
            tblViewSettingsHGStateThreshold.ViewID = viewID;
            tblViewSettingsHGStateThreshold.StateID = stateID;
            tblViewSettingsHGStateThreshold.StateThreshold = stateThreshold;
            return tblViewSettingsHGStateThreshold;
        }
        /// <summary>
        /// First half of the composite key; StateID is the second.
        /// </summary>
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
                // Both key setters skip the notifications when the value is unchanged, so
                // re-assigning a key during creation or materialization is not treated as a key
                // edit.
                if (this._ViewID != value)
                {
                    this.ReportPropertyChanging("ViewID");
                    this._ViewID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ViewID");
                }
            }
        }
        private short _StateID;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public short StateID
        {
            get
            {
                return this._StateID;
            }
            set
            {
                if (this._StateID != value)
                {
                    this.ReportPropertyChanging("StateID");
                    this._StateID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("StateID");
                }
            }
        }
        private short _StateThreshold;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public short StateThreshold
        {
            get
            {
                return this._StateThreshold;
            }
            set
            {
                // StateThreshold is the only non-key column, and its setter reports a change on
                // every assignment; the Changing call before the write lets the tracker keep the
                // original value.
                this.ReportPropertyChanging("StateThreshold");
                this._StateThreshold = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StateThreshold");
            }
        }
        /// <summary>
        /// The lookup row is reached through the relationship this attribute names; XmlIgnore and
        /// SoapIgnore drop it from XML and SOAP output, while DataMember keeps it for DataContract
        /// serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblViewSettingsHGStateThreshold_tblHGStateLookup", "tblHGStateLookup")]
        public tblHGStateLookup tblHGStateLookup
        {
            get
            {
                // Value is null when no tblHGStateLookup is linked in the context; setting it to
                // null in the setter removes the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblHGStateLookup>("CCRModel.FK_tblViewSettingsHGStateThreshold_tblHGStateLookup", "tblHGStateLookup").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblHGStateLookup>("CCRModel.FK_tblViewSettingsHGStateThreshold_tblHGStateLookup", "tblHGStateLookup").Value = value;
            }
        }
        /// <summary>
        /// Raw EntityReference for Load, IsLoaded or EntityKey work, hidden from designers by
        /// Browsable(false).
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblHGStateLookup> tblHGStateLookupReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblHGStateLookup>("CCRModel.FK_tblViewSettingsHGStateThreshold_tblHGStateLookup", "tblHGStateLookup");
            }
            set
            {
                // Null is ignored so the current reference object stays in place; a non-null
                // reference is installed through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblHGStateLookup>("CCRModel.FK_tblViewSettingsHGStateThreshold_tblHGStateLookup", "tblHGStateLookup", value);
                }
            }
        }
        /// <summary>
        /// Second relationship, to the owning supervisor view, built the same way under its own
        /// relationship name; each getter and setter pair must use identical name and role strings.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblViewSettingsHGStateThreshold_tblSupervisorView", "tblSupervisorView")]
        public tblSupervisorView tblSupervisorView
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblViewSettingsHGStateThreshold_tblSupervisorView", "tblSupervisorView").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblViewSettingsHGStateThreshold_tblSupervisorView", "tblSupervisorView").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblSupervisorView> tblSupervisorViewReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblViewSettingsHGStateThreshold_tblSupervisorView", "tblSupervisorView");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblSupervisorView>("CCRModel.FK_tblViewSettingsHGStateThreshold_tblSupervisorView", "tblSupervisorView", value);
                }
            }
        }
    }
}
