/*
 * Maps tblVoicemailChannel as an Entity Framework EntityObject keyed by VMChannelID. It holds
 * AAName, Name and an optional VMEntrypoint, plus a reference to its tblVoicemailGroup and a
 * collection of the tblCallEnd rows that point at it. CreatetblVoicemailChannel fills the four
 * non-nullable columns, and VMEntrypoint stays null until it is set. The string setters differ
 * only in the nullability flag passed to SetValidValue, and that flag decides whether null is
 * accepted.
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
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblVoicemailChannel")]
    public partial class tblVoicemailChannel : EntityObject
    {
        /// <summary>
        /// Both string arguments must be non-null because the AAName and Name setters reject null,
        /// so a null here throws before the object is returned. Example: arguments starting (7, 2,
        /// ...) set VMChannelID 7 and VoicemailGroupID 2.
        /// </summary>
        public static tblVoicemailChannel CreatetblVoicemailChannel(short vMChannelID, short voicemailGroupID, string aAName, string name)
        {
            tblVoicemailChannel tblVoicemailChannel = new tblVoicemailChannel();
            tblVoicemailChannel.VMChannelID = vMChannelID;
            tblVoicemailChannel.VoicemailGroupID = voicemailGroupID;
            tblVoicemailChannel.AAName = aAName;
            tblVoicemailChannel.Name = name;
            return tblVoicemailChannel;
        }
        private short _VMChannelID;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public short VMChannelID
        {
            get
            {
                return this._VMChannelID;
            }
            set
            {
                // Only a differing key is reported, so reassigning the same VMChannelID raises no
                // key-change notice.
                if (this._VMChannelID != value)
                {
                    this.ReportPropertyChanging("VMChannelID");
                    this._VMChannelID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("VMChannelID");
                }
            }
        }
        private short _VoicemailGroupID;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public short VoicemailGroupID
        {
            get
            {
                return this._VoicemailGroupID;
            }
            set
            {
                // Non-key setter: change events fire on every assignment, even when the value is
                // the same.
                this.ReportPropertyChanging("VoicemailGroupID");
                this._VoicemailGroupID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VoicemailGroupID");
            }
        }
        private string _AAName;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string AAName
        {
            get
            {
                return this._AAName;
            }
            set
            {
                this.ReportPropertyChanging("AAName");
                // With isNullable false, SetValidValue throws a ConstraintException on null, so a
                // null AAName is rejected before the field changes but after
                // ReportPropertyChanging has already run.
                this._AAName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("AAName");
            }
        }
        private string _VMEntrypoint;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string VMEntrypoint
        {
            get
            {
                return this._VMEntrypoint;
            }
            set
            {
                this.ReportPropertyChanging("VMEntrypoint");
                // Passing true lets null through, which matches IsNullable=true on the attribute;
                // the factory never sets this column, so new channels start with null here.
                this._VMEntrypoint = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VMEntrypoint");
            }
        }
        private string _Name;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // Same non-null rule as AAName: a null Name throws instead of being stored.
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Many side of the relationship, holding each tblCallEnd linked to this channel; XmlIgnore
        /// and SoapIgnore leave it out of XML and SOAP output.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblCallEnd_tblVoicemailChannel", "tblCallEnd")]
        public EntityCollection<tblCallEnd> tblCallEnds
        {
            get
            {
                // The RelationshipManager hands back the collection for this relationship and
                // role, so adding or removing items here changes the links the context will save.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblCallEnd>("CCRModel.FK_tblCallEnd_tblVoicemailChannel", "tblCallEnd");
            }
            set
            {
                // A null collection is ignored; a non-null one is installed through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblCallEnd>("CCRModel.FK_tblCallEnd_tblVoicemailChannel", "tblCallEnd", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblVoicemailChannel_tblVoicemailGroup", "tblVoicemailGroup")]
        public tblVoicemailGroup tblVoicemailGroup
        {
            get
            {
                // Value is null when no group is linked; setting null removes the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblVoicemailGroup>("CCRModel.FK_tblVoicemailChannel_tblVoicemailGroup", "tblVoicemailGroup").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblVoicemailGroup>("CCRModel.FK_tblVoicemailChannel_tblVoicemailGroup", "tblVoicemailGroup").Value = value;
            }
        }
        /// <summary>
        /// Raw EntityReference for the group link, hidden from designers, used for Load or access
        /// to EntityKey.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblVoicemailGroup> tblVoicemailGroupReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblVoicemailGroup>("CCRModel.FK_tblVoicemailChannel_tblVoicemailGroup", "tblVoicemailGroup");
            }
            set
            {
                // Null is ignored so the existing reference object is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblVoicemailGroup>("CCRModel.FK_tblVoicemailChannel_tblVoicemailGroup", "tblVoicemailGroup", value);
                }
            }
        }
    }
}
