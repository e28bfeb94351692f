using System;

namespace CCRCustomReportingService
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblHGStateLookup")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class tblHGStateLookup : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new tblHGStateLookup object.
        /// </summary>
        /// <param name="hGStateID">Initial value of the HGStateID property.</param>
        /// <param name="hGState">Initial value of the HGState property.</param>
        public static tblHGStateLookup CreatetblHGStateLookup(global::System.Int16 hGStateID, global::System.String hGState)
        {
            tblHGStateLookup tblHGStateLookup = new tblHGStateLookup();
            tblHGStateLookup.HGStateID = hGStateID;
            tblHGStateLookup.HGState = hGState;
            return tblHGStateLookup;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 HGStateID
        {
            get
            {
                return _HGStateID;
            }
            set
            {
                if (_HGStateID != value)
                {
                    OnHGStateIDChanging(value);
                    ReportPropertyChanging("HGStateID");
                    _HGStateID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("HGStateID");
                    OnHGStateIDChanged();
                }
            }
        }
        private global::System.Int16 _HGStateID;
        partial void OnHGStateIDChanging(global::System.Int16 value);
        partial void OnHGStateIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String HGState
        {
            get
            {
                return _HGState;
            }
            set
            {
                OnHGStateChanging(value);
                ReportPropertyChanging("HGState");
                _HGState = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("HGState");
                OnHGStateChanged();
            }
        }
        private global::System.String _HGState;
        partial void OnHGStateChanging(global::System.String value);
        partial void OnHGStateChanged();
        
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblViewSettingsHGStateThreshold_tblHGStateLookup", "tblViewSettingsHGStateThreshold")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<tblViewSettingsHGStateThreshold> tblViewSettingsHGStateThresholds
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblViewSettingsHGStateThreshold>("CCRModel.FK_tblViewSettingsHGStateThreshold_tblHGStateLookup", "tblViewSettingsHGStateThreshold");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblViewSettingsHGStateThreshold>("CCRModel.FK_tblViewSettingsHGStateThreshold_tblHGStateLookup", "tblViewSettingsHGStateThreshold", value);
                }
            }
        }
    
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblHGSupervisorBridge")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class tblHGSupervisorBridge : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new tblHGSupervisorBridge object.
        /// </summary>
        /// <param name="supervisorID">Initial value of the SupervisorID property.</param>
        /// <param name="hGID">Initial value of the HGID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        public static tblHGSupervisorBridge CreatetblHGSupervisorBridge(global::System.Int32 supervisorID, global::System.Int32 hGID, global::System.DateTime createDate)
        {
            tblHGSupervisorBridge tblHGSupervisorBridge = new tblHGSupervisorBridge();
            tblHGSupervisorBridge.SupervisorID = supervisorID;
            tblHGSupervisorBridge.HGID = hGID;
            tblHGSupervisorBridge.CreateDate = createDate;
            return tblHGSupervisorBridge;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    OnSupervisorIDChanging(value);
                    ReportPropertyChanging("SupervisorID");
                    _SupervisorID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SupervisorID");
                    OnSupervisorIDChanged();
                }
            }
        }
        private global::System.Int32 _SupervisorID;
        partial void OnSupervisorIDChanging(global::System.Int32 value);
        partial void OnSupervisorIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 HGID
        {
            get
            {
                return _HGID;
            }
            set
            {
                if (_HGID != value)
                {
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    OnCreateDateChanging(value);
                    ReportPropertyChanging("CreateDate");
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> DestroyDate
        {
            get
            {
                return _DestroyDate;
            }
            set
            {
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
        
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblHGSupervisorBridge_tblHuntGroup", "tblHuntGroup")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public tblHuntGroup tblHuntGroup
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblHuntGroup>("CCRModel.FK_tblHGSupervisorBridge_tblHuntGroup", "tblHuntGroup").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblHuntGroup>("CCRModel.FK_tblHGSupervisorBridge_tblHuntGroup", "tblHuntGroup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblHuntGroup> tblHuntGroupReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblHuntGroup>("CCRModel.FK_tblHGSupervisorBridge_tblHuntGroup", "tblHuntGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblHuntGroup>("CCRModel.FK_tblHGSupervisorBridge_tblHuntGroup", "tblHuntGroup", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblHGSupervisorBridge_tblUsers", "tblUser")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public tblUser tblUser
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblHGSupervisorBridge_tblUsers", "tblUser").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblHGSupervisorBridge_tblUsers", "tblUser").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblUser> tblUserReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblHGSupervisorBridge_tblUsers", "tblUser");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblUser>("CCRModel.FK_tblHGSupervisorBridge_tblUsers", "tblUser", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblHGViewBridge")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class tblHGViewBridge : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new tblHGViewBridge object.
        /// </summary>
        /// <param name="viewID">Initial value of the ViewID property.</param>
        /// <param name="hGID">Initial value of the HGID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="isModified">Initial value of the IsModified property.</param>
        /// <param name="sortOrder">Initial value of the SortOrder property.</param>
        public static tblHGViewBridge CreatetblHGViewBridge(global::System.Int32 viewID, global::System.Int32 hGID, global::System.DateTime createDate, global::System.Boolean isModified, global::System.Int32 sortOrder)
        {
            tblHGViewBridge tblHGViewBridge = new tblHGViewBridge();
            tblHGViewBridge.ViewID = viewID;
            tblHGViewBridge.HGID = hGID;
            tblHGViewBridge.CreateDate = createDate;
            tblHGViewBridge.IsModified = isModified;
            tblHGViewBridge.SortOrder = sortOrder;
            return tblHGViewBridge;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ViewID
        {
            get
            {
                return _ViewID;
            }
            set
            {
                if (_ViewID != value)
                {
                    OnViewIDChanging(value);
                    ReportPropertyChanging("ViewID");
                    _ViewID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ViewID");
                    OnViewIDChanged();
                }
            }
        }
        private global::System.Int32 _ViewID;
        partial void OnViewIDChanging(global::System.Int32 value);
        partial void OnViewIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 HGID
        {
            get
            {
                return _HGID;
            }
            set
            {
                if (_HGID != value)
                {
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    OnCreateDateChanging(value);
                    ReportPropertyChanging("CreateDate");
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> DestroyDate
        {
            get
            {
                return _DestroyDate;
            }
            set
            {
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsModified
        {
            get
            {
                return _IsModified;
            }
            set
            {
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SortOrder
        {
            get
            {
                return _SortOrder;
            }
            set
            {
                OnSortOrderChanging(value);
                ReportPropertyChanging("SortOrder");
                _SortOrder = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortOrder");
                OnSortOrderChanged();
            }
        }
        private global::System.Int32 _SortOrder;
        partial void OnSortOrderChanging(global::System.Int32 value);
        partial void OnSortOrderChanged();
        
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblHGProfileBridge_tblHuntGroup", "tblHuntGroup")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public tblHuntGroup tblHuntGroup
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblHuntGroup>("CCRModel.FK_tblHGProfileBridge_tblHuntGroup", "tblHuntGroup").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblHuntGroup>("CCRModel.FK_tblHGProfileBridge_tblHuntGroup", "tblHuntGroup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblHuntGroup> tblHuntGroupReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblHuntGroup>("CCRModel.FK_tblHGProfileBridge_tblHuntGroup", "tblHuntGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblHuntGroup>("CCRModel.FK_tblHGProfileBridge_tblHuntGroup", "tblHuntGroup", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblHGViewBridge_tblSupervisorView", "tblSupervisorView")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public tblSupervisorView tblSupervisorView
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblHGViewBridge_tblSupervisorView", "tblSupervisorView").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblHGViewBridge_tblSupervisorView", "tblSupervisorView").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblSupervisorView> tblSupervisorViewReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblHGViewBridge_tblSupervisorView", "tblSupervisorView");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblSupervisorView>("CCRModel.FK_tblHGViewBridge_tblSupervisorView", "tblSupervisorView", value);
                }
            }
        }

        #endregion
    }

    #endregion
}
