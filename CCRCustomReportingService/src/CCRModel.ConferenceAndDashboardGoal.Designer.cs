namespace CCRCustomReportingService {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblConference")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class tblConference : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new tblConference object.
        /// </summary>
        /// <param name="conferenceTableID">Initial value of the ConferenceTableID property.</param>
        /// <param name="switchID">Initial value of the SwitchID property.</param>
        /// <param name="conferenceID">Initial value of the ConferenceID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="typeID">Initial value of the TypeID property.</param>
        /// <param name="isModified">Initial value of the IsModified property.</param>
        public static tblConference CreatetblConference(global::System.Int32 conferenceTableID, global::System.Int32 switchID, global::System.Int32 conferenceID, global::System.DateTime createDate, global::System.String name, global::System.Int32 typeID, global::System.Boolean isModified) {
            tblConference tblConference = new tblConference();
            tblConference.ConferenceTableID = conferenceTableID;
            tblConference.SwitchID = switchID;
            tblConference.ConferenceID = conferenceID;
            tblConference.CreateDate = createDate;
            tblConference.Name = name;
            tblConference.TypeID = typeID;
            tblConference.IsModified = isModified;
            return tblConference;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ConferenceTableID {
            get {
                return _ConferenceTableID;
            }
            set {
                if (_ConferenceTableID != value) {
                    OnConferenceTableIDChanging(value);
                    ReportPropertyChanging("ConferenceTableID");
                    _ConferenceTableID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ConferenceTableID");
                    OnConferenceTableIDChanged();
                }
            }
        }
        private global::System.Int32 _ConferenceTableID;
        partial void OnConferenceTableIDChanging(global::System.Int32 value);
        partial void OnConferenceTableIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SwitchID {
            get {
                return _SwitchID;
            }
            set {
                OnSwitchIDChanging(value);
                ReportPropertyChanging("SwitchID");
                _SwitchID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SwitchID");
                OnSwitchIDChanged();
            }
        }
        private global::System.Int32 _SwitchID;
        partial void OnSwitchIDChanging(global::System.Int32 value);
        partial void OnSwitchIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ConferenceID {
            get {
                return _ConferenceID;
            }
            set {
                OnConferenceIDChanging(value);
                ReportPropertyChanging("ConferenceID");
                _ConferenceID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConferenceID");
                OnConferenceIDChanged();
            }
        }
        private global::System.Int32 _ConferenceID;
        partial void OnConferenceIDChanging(global::System.Int32 value);
        partial void OnConferenceIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreateDate {
            get {
                return _CreateDate;
            }
            set {
                OnCreateDateChanging(value);
                ReportPropertyChanging("CreateDate");
                _CreateDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
                OnCreateDateChanged();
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
        public global::System.Nullable<global::System.DateTime> ClearedDate {
            get {
                return _ClearedDate;
            }
            set {
                OnClearedDateChanging(value);
                ReportPropertyChanging("ClearedDate");
                _ClearedDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClearedDate");
                OnClearedDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _ClearedDate;
        partial void OnClearedDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnClearedDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 TypeID {
            get {
                return _TypeID;
            }
            set {
                OnTypeIDChanging(value);
                ReportPropertyChanging("TypeID");
                _TypeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TypeID");
                OnTypeIDChanged();
            }
        }
        private global::System.Int32 _TypeID;
        partial void OnTypeIDChanging(global::System.Int32 value);
        partial void OnTypeIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsModified {
            get {
                return _IsModified;
            }
            set {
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
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblCallEnd_tblConference", "tblCallEnd")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<tblCallEnd> tblCallEnds {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblCallEnd>("CCRModel.FK_tblCallEnd_tblConference", "tblCallEnd");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblCallEnd>("CCRModel.FK_tblCallEnd_tblConference", "tblCallEnd", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblConference_tblSwitch", "tblSwitch")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public tblSwitch tblSwitch {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblConference_tblSwitch", "tblSwitch").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblConference_tblSwitch", "tblSwitch").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<tblSwitch> tblSwitchReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblConference_tblSwitch", "tblSwitch");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblSwitch>("CCRModel.FK_tblConference_tblSwitch", "tblSwitch", value);
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblDashboardGoal")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class tblDashboardGoal : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new tblDashboardGoal object.
        /// </summary>
        /// <param name="userId">Initial value of the UserId property.</param>
        /// <param name="statID">Initial value of the StatID property.</param>
        /// <param name="hGID">Initial value of the HGID property.</param>
        /// <param name="goalValue">Initial value of the GoalValue property.</param>
        public static tblDashboardGoal CreatetblDashboardGoal(global::System.Int32 userId, global::System.Int16 statID, global::System.Int32 hGID, global::System.Double goalValue) {
            tblDashboardGoal tblDashboardGoal = new tblDashboardGoal();
            tblDashboardGoal.UserId = userId;
            tblDashboardGoal.StatID = statID;
            tblDashboardGoal.HGID = hGID;
            tblDashboardGoal.GoalValue = goalValue;
            return tblDashboardGoal;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 UserId {
            get {
                return _UserId;
            }
            set {
                if (_UserId != value) {
                    OnUserIdChanging(value);
                    ReportPropertyChanging("UserId");
                    _UserId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserId");
                    OnUserIdChanged();
                }
            }
        }
        private global::System.Int32 _UserId;
        partial void OnUserIdChanging(global::System.Int32 value);
        partial void OnUserIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 StatID {
            get {
                return _StatID;
            }
            set {
                OnStatIDChanging(value);
                ReportPropertyChanging("StatID");
                _StatID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StatID");
                OnStatIDChanged();
            }
        }
        private global::System.Int16 _StatID;
        partial void OnStatIDChanging(global::System.Int16 value);
        partial void OnStatIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 HGID {
            get {
                return _HGID;
            }
            set {
                OnHGIDChanging(value);
                ReportPropertyChanging("HGID");
                _HGID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HGID");
                OnHGIDChanged();
            }
        }
        private global::System.Int32 _HGID;
        partial void OnHGIDChanging(global::System.Int32 value);
        partial void OnHGIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double GoalValue {
            get {
                return _GoalValue;
            }
            set {
                OnGoalValueChanging(value);
                ReportPropertyChanging("GoalValue");
                _GoalValue = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GoalValue");
                OnGoalValueChanged();
            }
        }
        private global::System.Double _GoalValue;
        partial void OnGoalValueChanging(global::System.Double value);
        partial void OnGoalValueChanged();
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblDashboardGoal_tblRTStatLookup", "tblRTStatLookup")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public tblRTStatLookup tblRTStatLookup {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblRTStatLookup>("CCRModel.FK_tblDashboardGoal_tblRTStatLookup", "tblRTStatLookup").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblRTStatLookup>("CCRModel.FK_tblDashboardGoal_tblRTStatLookup", "tblRTStatLookup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<tblRTStatLookup> tblRTStatLookupReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblRTStatLookup>("CCRModel.FK_tblDashboardGoal_tblRTStatLookup", "tblRTStatLookup");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblRTStatLookup>("CCRModel.FK_tblDashboardGoal_tblRTStatLookup", "tblRTStatLookup", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblDashboardGoal_tblUsers", "tblUser")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public tblUser tblUser {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblDashboardGoal_tblUsers", "tblUser").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblDashboardGoal_tblUsers", "tblUser").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<tblUser> tblUserReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblDashboardGoal_tblUsers", "tblUser");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblUser>("CCRModel.FK_tblDashboardGoal_tblUsers", "tblUser", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
