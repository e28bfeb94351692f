using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

[assembly: EdmSchemaAttribute()]
namespace CCRCustomReportingService
{
    #region Entities

    #region tblSwitch
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblSwitch")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblSwitch : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblSwitch object.
        /// </summary>
        /// <param name="switchID">Initial value of the SwitchID property.</param>
        /// <param name="iP">Initial value of the IP property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="macAddressUpper">Initial value of the MacAddressUpper property.</param>
        /// <param name="macAddressLower">Initial value of the MacAddressLower property.</param>
        /// <param name="sSIUserName">Initial value of the SSIUserName property.</param>
        /// <param name="isModified">Initial value of the IsModified property.</param>
        /// <param name="statusID">Initial value of the StatusID property.</param>
        /// <param name="locationLatitude">Initial value of the LocationLatitude property.</param>
        /// <param name="locationLongitude">Initial value of the LocationLongitude property.</param>
        /// <param name="locationPublic">Initial value of the LocationPublic property.</param>
        public static tblSwitch CreatetblSwitch(global::System.Int32 switchID, global::System.String iP, global::System.DateTime createDate, global::System.Int64 macAddressUpper, global::System.Int64 macAddressLower, global::System.String sSIUserName, global::System.Boolean isModified, global::System.Int32 statusID, global::System.Double locationLatitude, global::System.Double locationLongitude, global::System.Boolean locationPublic)
        {
            tblSwitch tblSwitch = new tblSwitch();
            tblSwitch.SwitchID = switchID;
            tblSwitch.IP = iP;
            tblSwitch.CreateDate = createDate;
            tblSwitch.MacAddressUpper = macAddressUpper;
            tblSwitch.MacAddressLower = macAddressLower;
            tblSwitch.SSIUserName = sSIUserName;
            tblSwitch.IsModified = isModified;
            tblSwitch.StatusID = statusID;
            tblSwitch.LocationLatitude = locationLatitude;
            tblSwitch.LocationLongitude = locationLongitude;
            tblSwitch.LocationPublic = locationPublic;
            return tblSwitch;
        }

        #endregion

        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SwitchID
        {
            get
            {
                return _SwitchID;
            }
            set
            {
                if (_SwitchID != value)
                {
                    ReportPropertyChanging("SwitchID");
                    _SwitchID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SwitchID");
                }
            }
        }
        private global::System.Int32 _SwitchID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FirmwareVersion
        {
            get
            {
                return _FirmwareVersion;
            }
            set
            {
                ReportPropertyChanging("FirmwareVersion");
                _FirmwareVersion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FirmwareVersion");
            }
        }
        private global::System.String _FirmwareVersion;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IP
        {
            get
            {
                return _IP;
            }
            set
            {
                ReportPropertyChanging("IP");
                _IP = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("IP");
            }
        }
        private global::System.String _IP;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastConfigMerge
        {
            get
            {
                return _LastConfigMerge;
            }
            set
            {
                ReportPropertyChanging("LastConfigMerge");
                _LastConfigMerge = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastConfigMerge");
            }
        }
        private Nullable<global::System.DateTime> _LastConfigMerge;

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
                ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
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
                ReportPropertyChanging("DestroyDate");
                _DestroyDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DestroyDate");
            }
        }
        private Nullable<global::System.DateTime> _DestroyDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 MacAddressUpper
        {
            get
            {
                return _MacAddressUpper;
            }
            set
            {
                ReportPropertyChanging("MacAddressUpper");
                _MacAddressUpper = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MacAddressUpper");
            }
        }
        private global::System.Int64 _MacAddressUpper;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 MacAddressLower
        {
            get
            {
                return _MacAddressLower;
            }
            set
            {
                ReportPropertyChanging("MacAddressLower");
                _MacAddressLower = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MacAddressLower");
            }
        }
        private global::System.Int64 _MacAddressLower;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DAIP
        {
            get
            {
                return _DAIP;
            }
            set
            {
                ReportPropertyChanging("DAIP");
                _DAIP = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DAIP");
            }
        }
        private global::System.String _DAIP;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SSIUserName
        {
            get
            {
                return _SSIUserName;
            }
            set
            {
                ReportPropertyChanging("SSIUserName");
                _SSIUserName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SSIUserName");
            }
        }
        private global::System.String _SSIUserName;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SSIPassword
        {
            get
            {
                return _SSIPassword;
            }
            set
            {
                ReportPropertyChanging("SSIPassword");
                _SSIPassword = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SSIPassword");
            }
        }
        private global::System.String _SSIPassword;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DomainName
        {
            get
            {
                return _DomainName;
            }
            set
            {
                ReportPropertyChanging("DomainName");
                _DomainName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DomainName");
            }
        }
        private global::System.String _DomainName;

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
                ReportPropertyChanging("IsModified");
                _IsModified = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsModified");
            }
        }
        private global::System.Boolean _IsModified;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 StatusID
        {
            get
            {
                return _StatusID;
            }
            set
            {
                ReportPropertyChanging("StatusID");
                _StatusID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StatusID");
            }
        }
        private global::System.Int32 _StatusID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double LocationLatitude
        {
            get
            {
                return _LocationLatitude;
            }
            set
            {
                ReportPropertyChanging("LocationLatitude");
                _LocationLatitude = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LocationLatitude");
            }
        }
        private global::System.Double _LocationLatitude;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double LocationLongitude
        {
            get
            {
                return _LocationLongitude;
            }
            set
            {
                ReportPropertyChanging("LocationLongitude");
                _LocationLongitude = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LocationLongitude");
            }
        }
        private global::System.Double _LocationLongitude;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean LocationPublic
        {
            get
            {
                return _LocationPublic;
            }
            set
            {
                ReportPropertyChanging("LocationPublic");
                _LocationPublic = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LocationPublic");
            }
        }
        private global::System.Boolean _LocationPublic;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LocationDescription
        {
            get
            {
                return _LocationDescription;
            }
            set
            {
                ReportPropertyChanging("LocationDescription");
                _LocationDescription = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LocationDescription");
            }
        }
        private global::System.String _LocationDescription;

        #endregion

    
        #region Navigation Properties
        
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblCallEnd_tblSwitch", "tblCallEnd")]
        public EntityCollection<tblCallEnd> tblCallEnds
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblCallEnd>("CCRModel.FK_tblCallEnd_tblSwitch", "tblCallEnd");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblCallEnd>("CCRModel.FK_tblCallEnd_tblSwitch", "tblCallEnd", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblCallList_tblSwitch", "tblCallList")]
        public EntityCollection<tblCallList> tblCallLists
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblCallList>("CCRModel.FK_tblCallList_tblSwitch", "tblCallList");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblCallList>("CCRModel.FK_tblCallList_tblSwitch", "tblCallList", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblConference_tblSwitch", "tblConference")]
        public EntityCollection<tblConference> tblConferences
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblConference>("CCRModel.FK_tblConference_tblSwitch", "tblConference");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblConference>("CCRModel.FK_tblConference_tblSwitch", "tblConference", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblExtension_tblSwitch", "tblExtension")]
        public EntityCollection<tblExtension> tblExtensions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblExtension>("CCRModel.FK_tblExtension_tblSwitch", "tblExtension");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblExtension>("CCRModel.FK_tblExtension_tblSwitch", "tblExtension", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblHuntGroup_tblSwitch", "tblHuntGroup")]
        public EntityCollection<tblHuntGroup> tblHuntGroups
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblHuntGroup>("CCRModel.FK_tblHuntGroup_tblSwitch", "tblHuntGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblHuntGroup>("CCRModel.FK_tblHuntGroup_tblSwitch", "tblHuntGroup", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblIncomingCallRoute_tblSwitch", "tblIncomingCallRoute")]
        public EntityCollection<tblIncomingCallRoute> tblIncomingCallRoutes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblIncomingCallRoute>("CCRModel.FK_tblIncomingCallRoute_tblSwitch", "tblIncomingCallRoute");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblIncomingCallRoute>("CCRModel.FK_tblIncomingCallRoute_tblSwitch", "tblIncomingCallRoute", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblLicenseInfo_tblSwitch", "tblLicenseInfo")]
        public EntityCollection<tblLicenseInfo> tblLicenseInfoes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblLicenseInfo>("CCRModel.FK_tblLicenseInfo_tblSwitch", "tblLicenseInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblLicenseInfo>("CCRModel.FK_tblLicenseInfo_tblSwitch", "tblLicenseInfo", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblTrunkGroup_tblSwitch", "tblTrunkGroup")]
        public EntityCollection<tblTrunkGroup> tblTrunkGroups
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblTrunkGroup>("CCRModel.FK_tblTrunkGroup_tblSwitch", "tblTrunkGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblTrunkGroup>("CCRModel.FK_tblTrunkGroup_tblSwitch", "tblTrunkGroup", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblUsers_tblSwitch", "tblUser")]
        public EntityCollection<tblUser> tblUsers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblUser>("CCRModel.FK_tblUsers_tblSwitch", "tblUser");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblUser>("CCRModel.FK_tblUsers_tblSwitch", "tblUser", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblVoicemailGroup_tblSwitch", "tblVoicemailGroup")]
        public EntityCollection<tblVoicemailGroup> tblVoicemailGroups
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblVoicemailGroup>("CCRModel.FK_tblVoicemailGroup_tblSwitch", "tblVoicemailGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblVoicemailGroup>("CCRModel.FK_tblVoicemailGroup_tblSwitch", "tblVoicemailGroup", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
    #region tblSwitchActivity
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblSwitchActivity")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblSwitchActivity : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblSwitchActivity object.
        /// </summary>
        /// <param name="switchActivityID">Initial value of the SwitchActivityID property.</param>
        /// <param name="switchID">Initial value of the SwitchID property.</param>
        public static tblSwitchActivity CreatetblSwitchActivity(global::System.Int32 switchActivityID, global::System.Int32 switchID)
        {
            tblSwitchActivity tblSwitchActivity = new tblSwitchActivity();
            tblSwitchActivity.SwitchActivityID = switchActivityID;
            tblSwitchActivity.SwitchID = switchID;
            return tblSwitchActivity;
        }

        #endregion

        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SwitchActivityID
        {
            get
            {
                return _SwitchActivityID;
            }
            set
            {
                if (_SwitchActivityID != value)
                {
                    ReportPropertyChanging("SwitchActivityID");
                    _SwitchActivityID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SwitchActivityID");
                }
            }
        }
        private global::System.Int32 _SwitchActivityID;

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
                ReportPropertyChanging("SwitchID");
                _SwitchID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SwitchID");
            }
        }
        private global::System.Int32 _SwitchID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DisconnectedDateTime
        {
            get
            {
                return _DisconnectedDateTime;
            }
            set
            {
                ReportPropertyChanging("DisconnectedDateTime");
                _DisconnectedDateTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DisconnectedDateTime");
            }
        }
        private Nullable<global::System.DateTime> _DisconnectedDateTime;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ConnectedDateTime
        {
            get
            {
                return _ConnectedDateTime;
            }
            set
            {
                ReportPropertyChanging("ConnectedDateTime");
                _ConnectedDateTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConnectedDateTime");
            }
        }
        private Nullable<global::System.DateTime> _ConnectedDateTime;

        #endregion
    }
    #endregion

    
    #region tblSystemParameter
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblSystemParameter")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblSystemParameter : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblSystemParameter object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static tblSystemParameter CreatetblSystemParameter(global::System.Int32 id)
        {
            tblSystemParameter tblSystemParameter = new tblSystemParameter();
            tblSystemParameter.Id = id;
            return tblSystemParameter;
        }

        #endregion

        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.Int32 _Id;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> LostCallThreshold
        {
            get
            {
                return _LostCallThreshold;
            }
            set
            {
                ReportPropertyChanging("LostCallThreshold");
                _LostCallThreshold = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LostCallThreshold");
            }
        }
        private Nullable<global::System.Int32> _LostCallThreshold;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AnsweredCallThreshold
        {
            get
            {
                return _AnsweredCallThreshold;
            }
            set
            {
                ReportPropertyChanging("AnsweredCallThreshold");
                _AnsweredCallThreshold = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AnsweredCallThreshold");
            }
        }
        private Nullable<global::System.Int32> _AnsweredCallThreshold;

        #endregion
    }

    #endregion

    
    #region tblSystemSetting
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblSystemSetting")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblSystemSetting : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblSystemSetting object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="settingName">Initial value of the SettingName property.</param>
        public static tblSystemSetting CreatetblSystemSetting(global::System.Int32 id, global::System.String settingName)
        {
            tblSystemSetting tblSystemSetting = new tblSystemSetting();
            tblSystemSetting.Id = id;
            tblSystemSetting.SettingName = settingName;
            return tblSystemSetting;
        }

        #endregion

        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.Int32 _Id;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SettingName
        {
            get
            {
                return _SettingName;
            }
            set
            {
                ReportPropertyChanging("SettingName");
                _SettingName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SettingName");
            }
        }
        private global::System.String _SettingName;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SettingValue
        {
            get
            {
                return _SettingValue;
            }
            set
            {
                ReportPropertyChanging("SettingValue");
                _SettingValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SettingValue");
            }
        }
        private global::System.String _SettingValue;

        #endregion
    }
    #endregion

    
    #region tblTotalTypeLookup
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblTotalTypeLookup")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblTotalTypeLookup : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblTotalTypeLookup object.
        /// </summary>
        /// <param name="totalTypeId">Initial value of the TotalTypeId property.</param>
        /// <param name="totalTypeName">Initial value of the TotalTypeName property.</param>
        public static tblTotalTypeLookup CreatetblTotalTypeLookup(global::System.Int16 totalTypeId, global::System.String totalTypeName)
        {
            tblTotalTypeLookup tblTotalTypeLookup = new tblTotalTypeLookup();
            tblTotalTypeLookup.TotalTypeId = totalTypeId;
            tblTotalTypeLookup.TotalTypeName = totalTypeName;
            return tblTotalTypeLookup;
        }

        #endregion

        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 TotalTypeId
        {
            get
            {
                return _TotalTypeId;
            }
            set
            {
                if (_TotalTypeId != value)
                {
                    ReportPropertyChanging("TotalTypeId");
                    _TotalTypeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TotalTypeId");
                }
            }
        }
        private global::System.Int16 _TotalTypeId;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TotalTypeName
        {
            get
            {
                return _TotalTypeName;
            }
            set
            {
                ReportPropertyChanging("TotalTypeName");
                _TotalTypeName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TotalTypeName");
            }
        }
        private global::System.String _TotalTypeName;

        #endregion

    
        #region Navigation Properties
        
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblRTStatLookup_tblTotalTypeLookup", "tblRTStatLookup")]
        public EntityCollection<tblRTStatLookup> tblRTStatLookups
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblRTStatLookup>("CCRModel.FK_tblRTStatLookup_tblTotalTypeLookup", "tblRTStatLookup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblRTStatLookup>("CCRModel.FK_tblRTStatLookup_tblTotalTypeLookup", "tblRTStatLookup", value);
                }
            }
        }

        #endregion

    }

    #endregion

    #endregion

}
