namespace CCRCustomReportingService
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblTrunkChannel")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblTrunkChannel : EntityObject
    {
        public static tblTrunkChannel CreatetblTrunkChannel(global::System.Int16 trunkChannelID, global::System.Int16 trunkGroupID, global::System.String name)
        {
            tblTrunkChannel tblTrunkChannel = new tblTrunkChannel();
            tblTrunkChannel.TrunkChannelID = trunkChannelID;
            tblTrunkChannel.TrunkGroupID = trunkGroupID;
            tblTrunkChannel.Name = name;
            return tblTrunkChannel;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 TrunkChannelID
        {
            get
            {
                return _TrunkChannelID;
            }
            set
            {
                if (_TrunkChannelID != value)
                {
                    this.ReportPropertyChanging("TrunkChannelID");
                    _TrunkChannelID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TrunkChannelID");
                }
            }
        }
        private global::System.Int16 _TrunkChannelID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 TrunkGroupID
        {
            get
            {
                return _TrunkGroupID;
            }
            set
            {
                this.ReportPropertyChanging("TrunkGroupID");
                _TrunkGroupID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TrunkGroupID");
            }
        }
        private global::System.Int16 _TrunkGroupID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblCallEnd_tblTrunkChannel", "tblCallEnd")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<tblCallEnd> tblCallEnds
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblCallEnd>("CCRModel.FK_tblCallEnd_tblTrunkChannel", "tblCallEnd");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblCallEnd>("CCRModel.FK_tblCallEnd_tblTrunkChannel", "tblCallEnd", value);
                }
            }
        }
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblTrunkChannel_tblTrunkGroup", "tblTrunkGroup")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public tblTrunkGroup tblTrunkGroup
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblTrunkGroup>("CCRModel.FK_tblTrunkChannel_tblTrunkGroup", "tblTrunkGroup").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblTrunkGroup>("CCRModel.FK_tblTrunkChannel_tblTrunkGroup", "tblTrunkGroup").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblTrunkGroup> tblTrunkGroupReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblTrunkGroup>("CCRModel.FK_tblTrunkChannel_tblTrunkGroup", "tblTrunkGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblTrunkGroup>("CCRModel.FK_tblTrunkChannel_tblTrunkGroup", "tblTrunkGroup", value);
                }
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblTrunkGroup")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblTrunkGroup : EntityObject
    {
        #region Factory Method
        
        public static tblTrunkGroup CreatetblTrunkGroup(global::System.Int16 trunkGroupID, global::System.String name, global::System.Int32 switchID, global::System.DateTime createDate, global::System.Boolean isModified)
        {
            tblTrunkGroup tblTrunkGroup = new tblTrunkGroup();
            tblTrunkGroup.TrunkGroupID = trunkGroupID;
            tblTrunkGroup.Name = name;
            tblTrunkGroup.SwitchID = switchID;
            tblTrunkGroup.CreateDate = createDate;
            tblTrunkGroup.IsModified = isModified;
            return tblTrunkGroup;
        }
        #endregion

        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 TrunkGroupID
        {
            get
            {
                return _TrunkGroupID;
            }
            set
            {
                if (_TrunkGroupID != value)
                {
                    this.ReportPropertyChanging("TrunkGroupID");
                    _TrunkGroupID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TrunkGroupID");
                }
            }
        }
        private global::System.Int16 _TrunkGroupID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SwitchID
        {
            get
            {
                return _SwitchID;
            }
            set
            {
                this.ReportPropertyChanging("SwitchID");
                _SwitchID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SwitchID");
            }
        }
        private global::System.Int32 _SwitchID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                this.ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.DateTime _CreateDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DestroyDate
        {
            get
            {
                return _DestroyDate;
            }
            set
            {
                this.ReportPropertyChanging("DestroyDate");
                _DestroyDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DestroyDate");
            }
        }
        private Nullable<global::System.DateTime> _DestroyDate;
    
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
                this.ReportPropertyChanging("IsModified");
                _IsModified = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsModified");
            }
        }
        private global::System.Boolean _IsModified;
        #endregion

        #region Navigation Properties
        
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblTrunkGroup_tblSwitch", "tblSwitch")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public tblSwitch tblSwitch
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblTrunkGroup_tblSwitch", "tblSwitch").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblTrunkGroup_tblSwitch", "tblSwitch").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblSwitch> tblSwitchReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblTrunkGroup_tblSwitch", "tblSwitch");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblSwitch>("CCRModel.FK_tblTrunkGroup_tblSwitch", "tblSwitch", value);
                }
            }
        }
        
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblTrunkChannel_tblTrunkGroup", "tblTrunkChannel")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<tblTrunkChannel> tblTrunkChannels
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblTrunkChannel>("CCRModel.FK_tblTrunkChannel_tblTrunkGroup", "tblTrunkChannel");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblTrunkChannel>("CCRModel.FK_tblTrunkChannel_tblTrunkGroup", "tblTrunkChannel", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblTrunkGroupBusyTime_tblTrunkGroup", "tblTrunkGroupBusyTime")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<tblTrunkGroupBusyTime> tblTrunkGroupBusyTimes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblTrunkGroupBusyTime>("CCRModel.FK_tblTrunkGroupBusyTime_tblTrunkGroup", "tblTrunkGroupBusyTime");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblTrunkGroupBusyTime>("CCRModel.FK_tblTrunkGroupBusyTime_tblTrunkGroup", "tblTrunkGroupBusyTime", value);
                }
            }
        }
    
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblTrunkSupervisorBridge_tblTrunkGroup", "tblTrunkSupervisorBridge")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<tblTrunkSupervisorBridge> tblTrunkSupervisorBridges
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblTrunkSupervisorBridge>("CCRModel.FK_tblTrunkSupervisorBridge_tblTrunkGroup", "tblTrunkSupervisorBridge");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblTrunkSupervisorBridge>("CCRModel.FK_tblTrunkSupervisorBridge_tblTrunkGroup", "tblTrunkSupervisorBridge", value);
                }
            }
        }
        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblTrunkGroupBusyTime")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblTrunkGroupBusyTime : EntityObject
    {
        #region Factory Method
        
        public static tblTrunkGroupBusyTime CreatetblTrunkGroupBusyTime(global::System.Int32 trunkBusyID, global::System.Int16 trunkGroupID, global::System.DateTime createDate, global::System.Boolean isModified)
        {
            tblTrunkGroupBusyTime tblTrunkGroupBusyTime = new tblTrunkGroupBusyTime();
            tblTrunkGroupBusyTime.TrunkBusyID = trunkBusyID;
            tblTrunkGroupBusyTime.TrunkGroupID = trunkGroupID;
            tblTrunkGroupBusyTime.CreateDate = createDate;
            tblTrunkGroupBusyTime.IsModified = isModified;
            return tblTrunkGroupBusyTime;
        }
        #endregion

        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TrunkBusyID
        {
            get
            {
                return _TrunkBusyID;
            }
            set
            {
                if (_TrunkBusyID != value)
                {
                    this.ReportPropertyChanging("TrunkBusyID");
                    _TrunkBusyID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TrunkBusyID");
                }
            }
        }
        private global::System.Int32 _TrunkBusyID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 TrunkGroupID
        {
            get
            {
                return _TrunkGroupID;
            }
            set
            {
                this.ReportPropertyChanging("TrunkGroupID");
                _TrunkGroupID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TrunkGroupID");
            }
        }
        private global::System.Int16 _TrunkGroupID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                this.ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.DateTime _CreateDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DestroyDate
        {
            get
            {
                return _DestroyDate;
            }
            set
            {
                this.ReportPropertyChanging("DestroyDate");
                _DestroyDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DestroyDate");
            }
        }
        private Nullable<global::System.DateTime> _DestroyDate;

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
                this.ReportPropertyChanging("IsModified");
                _IsModified = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsModified");
            }
        }
        private global::System.Boolean _IsModified;

        #endregion

        #region Navigation Properties
        
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblTrunkGroupBusyTime_tblTrunkGroup", "tblTrunkGroup")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public tblTrunkGroup tblTrunkGroup
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblTrunkGroup>("CCRModel.FK_tblTrunkGroupBusyTime_tblTrunkGroup", "tblTrunkGroup").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblTrunkGroup>("CCRModel.FK_tblTrunkGroupBusyTime_tblTrunkGroup", "tblTrunkGroup").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblTrunkGroup> tblTrunkGroupReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblTrunkGroup>("CCRModel.FK_tblTrunkGroupBusyTime_tblTrunkGroup", "tblTrunkGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblTrunkGroup>("CCRModel.FK_tblTrunkGroupBusyTime_tblTrunkGroup", "tblTrunkGroup", value);
                }
            }
        }
        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblTrunkSupervisorBridge")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblTrunkSupervisorBridge : EntityObject
    {
        #region Factory Method
        
        public static tblTrunkSupervisorBridge CreatetblTrunkSupervisorBridge(global::System.Int16 trunkGroupID, global::System.Int32 supervisorID, global::System.DateTime createDate, global::System.Boolean isModified)
        {
            tblTrunkSupervisorBridge tblTrunkSupervisorBridge = new tblTrunkSupervisorBridge();
            tblTrunkSupervisorBridge.TrunkGroupID = trunkGroupID;
            tblTrunkSupervisorBridge.SupervisorID = supervisorID;
            tblTrunkSupervisorBridge.CreateDate = createDate;
            tblTrunkSupervisorBridge.IsModified = isModified;
            return tblTrunkSupervisorBridge;
        }
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 TrunkGroupID
        {
            get
            {
                return _TrunkGroupID;
            }
            set
            {
                if (_TrunkGroupID != value)
                {
                    this.ReportPropertyChanging("TrunkGroupID");
                    _TrunkGroupID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TrunkGroupID");
                }
            }
        }
        private global::System.Int16 _TrunkGroupID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SupervisorID
        {
            get
            {
                return _SupervisorID;
            }
            set
            {
                if (_SupervisorID != value)
                {
                    this.ReportPropertyChanging("SupervisorID");
                    _SupervisorID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("SupervisorID");
                }
            }
        }
        private global::System.Int32 _SupervisorID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                if (_CreateDate != value)
                {
                    this.ReportPropertyChanging("CreateDate");
                    _CreateDate = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("CreateDate");
                }
            }
        }
        private global::System.DateTime _CreateDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DestroyDate
        {
            get
            {
                return _DestroyDate;
            }
            set
            {
                this.ReportPropertyChanging("DestroyDate");
                _DestroyDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DestroyDate");
            }
        }
        private Nullable<global::System.DateTime> _DestroyDate;
    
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
                this.ReportPropertyChanging("IsModified");
                _IsModified = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsModified");
            }
        }
        private global::System.Boolean _IsModified;
        #endregion
    
        #region Navigation Properties
        
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblTrunkSupervisorBridge_tblTrunkGroup", "tblTrunkGroup")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public tblTrunkGroup tblTrunkGroup
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblTrunkGroup>("CCRModel.FK_tblTrunkSupervisorBridge_tblTrunkGroup", "tblTrunkGroup").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblTrunkGroup>("CCRModel.FK_tblTrunkSupervisorBridge_tblTrunkGroup", "tblTrunkGroup").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblTrunkGroup> tblTrunkGroupReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblTrunkGroup>("CCRModel.FK_tblTrunkSupervisorBridge_tblTrunkGroup", "tblTrunkGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblTrunkGroup>("CCRModel.FK_tblTrunkSupervisorBridge_tblTrunkGroup", "tblTrunkGroup", value);
                }
            }
        }
        
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblTrunkSupervisorBridge_tblUsers", "tblUser")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public tblUser tblUser
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblTrunkSupervisorBridge_tblUsers", "tblUser").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblTrunkSupervisorBridge_tblUsers", "tblUser").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblUser> tblUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblTrunkSupervisorBridge_tblUsers", "tblUser");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblUser>("CCRModel.FK_tblTrunkSupervisorBridge_tblUsers", "tblUser", value);
                }
            }
        }
        #endregion
    }
}
