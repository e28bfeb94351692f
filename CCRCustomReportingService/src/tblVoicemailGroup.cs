/*
 * Represents one row of the tblVoicemailGroup table in the CCRModel entity model as an Entity
 * Framework object that can be tracked and serialized. The static factory fills every non-nullable
 * scalar through its property setter. Each setter wraps the write to its private backing field in
 * a changing/changed report, so the change tracker sees the old value before it is replaced. The
 * two navigation properties do not store anything themselves: they fetch the related switch
 * reference and the voicemail channel collection from the entity's RelationshipManager, using
 * fixed association and role names.
 */
namespace CCRCustomReportingService
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable, DataContract(IsReference=true), EdmEntityType(NamespaceName="CCRModel", Name="tblVoicemailGroup")]
    public class tblVoicemailGroup : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new tblVoicemailGroup object.
        /// </summary>
        /// <param name="voicemailGroupID">Initial value of the VoicemailGroupID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="switchID">Initial value of the SwitchID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="isModified">Initial value of the IsModified property.</param>
        public static tblVoicemailGroup CreatetblVoicemailGroup(global::System.Int16 voicemailGroupID, global::System.String name, global::System.Int32 switchID, global::System.DateTime createDate, global::System.Boolean isModified)
        {
            // Assignments go through the public setters rather than the fields, so change
            // reporting runs even on a new object. DestroyDate is not a parameter and stays null.
            tblVoicemailGroup tblVoicemailGroup = new tblVoicemailGroup();
            tblVoicemailGroup.VoicemailGroupID = voicemailGroupID;
            // Name's setter calls SetValidValue with false as the nullable flag, so a null name is
            // rejected by StructuralObject instead of being stored.
            tblVoicemailGroup.Name = name;
            tblVoicemailGroup.SwitchID = switchID;
            tblVoicemailGroup.CreateDate = createDate;
            tblVoicemailGroup.IsModified = isModified;
            return tblVoicemailGroup;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 VoicemailGroupID
        {
            get
            {
                return _VoicemailGroupID;
            }
            set
            {
                // Only the key setter compares first. Assigning an equal key raises no
                // notifications at all, whereas every other scalar setter below reports a change
                // on every assignment, even of an equal value.
                if (_VoicemailGroupID != value)
                {
                    // Changing must come before the field write and Changed after it. This lets
                    // the tracker capture the original value, and swapping them would record the
                    // new value as the original.
                    ReportPropertyChanging("VoicemailGroupID");
                    _VoicemailGroupID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("VoicemailGroupID");
                }
            }
        }
        /// <summary>
        /// Holds 0 until the factory or a setter assigns the key.
        /// </summary>
        private global::System.Int16 _VoicemailGroupID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // This is the same changing, write, changed sequence as the key setter, but with
                // no equality check.
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 SwitchID
        {
            get
            {
                return _SwitchID;
            }
            set
            {
                ReportPropertyChanging("SwitchID");
                _SwitchID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SwitchID");
            }
        }
        private global::System.Int32 _SwitchID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                // CreateDate is a non-nullable DateTime, so an unset instance carries
                // DateTime.MinValue rather than null.
                ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.DateTime _CreateDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> DestroyDate
        {
            get
            {
                return _DestroyDate;
            }
            set
            {
                // The Nullable overload of SetValidValue accepts null, so clearing DestroyDate is
                // a valid assignment here, unlike for Name.
                ReportPropertyChanging("DestroyDate");
                _DestroyDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DestroyDate");
            }
        }
        private Nullable<global::System.DateTime> _DestroyDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsModified
        {
            get
            {
                return _IsModified;
            }
            set
            {
                ReportPropertyChanging("IsModified");
                _IsModified = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsModified");
            }
        }
        private global::System.Boolean _IsModified;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("CCRModel", "FK_tblVoicemailGroup_tblSwitch", "tblSwitch")]
        public tblSwitch tblSwitch
        {
            get
            {
                // This reads the Value of the same EntityReference that tblSwitchReference
                // returns. Setting it replaces the related switch in that shared reference, and
                // the setter never touches the SwitchID field.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblVoicemailGroup_tblSwitch", "tblSwitch").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblVoicemailGroup_tblSwitch", "tblSwitch").Value = value;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<tblSwitch> tblSwitchReference
        {
            get
            {
                // This uses the same association and role strings as tblSwitch, so both properties
                // operate on one relationship end. Exposing the reference object itself gives
                // callers its loading members, for example Load and IsLoaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblVoicemailGroup_tblSwitch", "tblSwitch");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null reference is attached through InitializeRelatedReference, which is the
                // path a deserialized DataMember value takes.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblSwitch>("CCRModel.FK_tblVoicemailGroup_tblSwitch", "tblSwitch", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [DataMember()]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("CCRModel", "FK_tblVoicemailChannel_tblVoicemailGroup", "tblVoicemailChannel")]
        public EntityCollection<tblVoicemailChannel> tblVoicemailChannels
        {
            get
            {
                // This returns the many side of FK_tblVoicemailChannel_tblVoicemailGroup, and the
                // RelationshipManager hands back the collection it manages for that role. Adding
                // or removing channels changes the relationship rather than any field on this
                // class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblVoicemailChannel>("CCRModel.FK_tblVoicemailChannel_tblVoicemailGroup", "tblVoicemailChannel");
            }
            set
            {
                // As with tblSwitchReference, null is ignored, so the collection cannot be cleared
                // by assigning null. Only a non-null collection is initialized into the
                // RelationshipManager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblVoicemailChannel>("CCRModel.FK_tblVoicemailChannel_tblVoicemailGroup", "tblVoicemailChannel", value);
                }
            }
        }

        #endregion
    }
    
}
