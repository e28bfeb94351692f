/*
 * Represents one row of the CCRModel tblViewSetting entity as an Entity Framework EntityObject:
 * thresholds, alarm flags and talk-time limits keyed by ViewID, plus a link to a
 * tblSupervisorView. New rows are built through CreatetblViewSetting, which fills every
 * non-nullable column, or are materialized by the ObjectContext from queries. Each scalar setter
 * places the field write between ReportPropertyChanging and ReportPropertyChanged, and that is how
 * an attached context learns of edits before SaveChanges. The related view is kept in the entity's
 * RelationshipManager, not in a field, so both navigation members read and write the same
 * EntityReference.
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
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblViewSetting")]
    public partial class tblViewSetting : EntityObject
    {
        /// <summary>
        /// Fills all nine non-nullable columns in one call on a detached object, so the setters'
        /// change reports only reach a context after it is added or attached. Example:
        /// CreatetblViewSetting(5, 20, 3, true, false, true, false, 10, 600) yields ViewID 5,
        /// ASAThreshold 20, LostcallThreshold 3, MinTalkTime 10 and MaxTalkTime 600.
        /// </summary>
        public static tblViewSetting CreatetblViewSetting(int viewID, short aSAThreshold, short lostcallThreshold, bool allAgentsBusyAlarm, bool noAgentsLoggedOnAlarm, bool isDefault, bool isModified, short minTalkTime, short maxTalkTime)
        {
            tblViewSetting tblViewSetting = new tblViewSetting();
            tblViewSetting.ViewID = viewID;
            tblViewSetting.ASAThreshold = aSAThreshold;
            tblViewSetting.LostcallThreshold = lostcallThreshold;
            tblViewSetting.AllAgentsBusyAlarm = allAgentsBusyAlarm;
            tblViewSetting.NoAgentsLoggedOnAlarm = noAgentsLoggedOnAlarm;
            tblViewSetting.IsDefault = isDefault;
            tblViewSetting.IsModified = isModified;
            tblViewSetting.MinTalkTime = minTalkTime;
            tblViewSetting.MaxTalkTime = maxTalkTime;
            return tblViewSetting;
        }
        /// <summary>
        /// Backing field of the single-column entity key; EF identifies this row by this value
        /// alone.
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
                // Only a real change of the key is reported, so assigning the same ViewID again
                // raises no key-modification notice to the change tracker.
                if (this._ViewID != value)
                {
                    // Changing has to run before the write so the tracker can capture the original
                    // value; Changed then records the new one.
                    this.ReportPropertyChanging("ViewID");
                    // For an int, SetValidValue returns the value as given, so no range check
                    // happens here.
                    this._ViewID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ViewID");
                }
            }
        }
        private short _ASAThreshold;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public short ASAThreshold
        {
            get
            {
                return this._ASAThreshold;
            }
            set
            {
                // Unlike the key setter, non-key setters report a change on every assignment, even
                // when the new value equals the old one.
                this.ReportPropertyChanging("ASAThreshold");
                this._ASAThreshold = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ASAThreshold");
            }
        }
        private short _LostcallThreshold;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public short LostcallThreshold
        {
            get
            {
                return this._LostcallThreshold;
            }
            set
            {
                this.ReportPropertyChanging("LostcallThreshold");
                this._LostcallThreshold = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LostcallThreshold");
            }
        }
        private bool _AllAgentsBusyAlarm;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool AllAgentsBusyAlarm
        {
            get
            {
                return this._AllAgentsBusyAlarm;
            }
            set
            {
                this.ReportPropertyChanging("AllAgentsBusyAlarm");
                this._AllAgentsBusyAlarm = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AllAgentsBusyAlarm");
            }
        }
        private bool _NoAgentsLoggedOnAlarm;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool NoAgentsLoggedOnAlarm
        {
            get
            {
                return this._NoAgentsLoggedOnAlarm;
            }
            set
            {
                this.ReportPropertyChanging("NoAgentsLoggedOnAlarm");
                this._NoAgentsLoggedOnAlarm = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NoAgentsLoggedOnAlarm");
            }
        }
        private bool _IsDefault;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool IsDefault
        {
            get
            {
                return this._IsDefault;
            }
            set
            {
                this.ReportPropertyChanging("IsDefault");
                this._IsDefault = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsDefault");
            }
        }
        private bool _IsModified;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool IsModified
        {
            get
            {
                return this._IsModified;
            }
            set
            {
                this.ReportPropertyChanging("IsModified");
                this._IsModified = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsModified");
            }
        }
        /// <summary>
        /// MinTalkTime and MaxTalkTime are independent shorts, and neither setter reads the other.
        /// </summary>
        private short _MinTalkTime;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public short MinTalkTime
        {
            get
            {
                return this._MinTalkTime;
            }
            set
            {
                this.ReportPropertyChanging("MinTalkTime");
                this._MinTalkTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MinTalkTime");
            }
        }
        private short _MaxTalkTime;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public short MaxTalkTime
        {
            get
            {
                return this._MaxTalkTime;
            }
            set
            {
                this.ReportPropertyChanging("MaxTalkTime");
                this._MaxTalkTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MaxTalkTime");
            }
        }
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related view out of XML and SOAP output, while
        /// DataMember keeps it in DataContract serialization, where IsReference=true lets
        /// back-references between entities serialize without looping.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblViewSettings_tblSupervisorView", "tblSupervisorView")]
        public tblSupervisorView tblSupervisorView
        {
            get
            {
                // Reads the related view through the RelationshipManager by relationship name and
                // target role; Value is null when no related view is known to the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblViewSettings_tblSupervisorView", "tblSupervisorView").Value;
            }
            // Assigning a view links it and assigning null clears the link; the name and role
            // strings must match the getter's exactly so both address the same relationship end.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblViewSettings_tblSupervisorView", "tblSupervisorView").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for calls such as Load or access to EntityKey, and
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblSupervisorView> tblSupervisorViewReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblViewSettings_tblSupervisorView", "tblSupervisorView");
            }
            set
            {
                // A null assignment is ignored, so the existing reference object is kept; a
                // non-null value is installed through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblSupervisorView>("CCRModel.FK_tblViewSettings_tblSupervisorView", "tblSupervisorView", value);
                }
            }
        }
    }
}
