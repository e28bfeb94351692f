using System;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace CCRCustomReportingService
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblUser")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class tblUser : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblUser object.
        /// </summary>
        /// <param name="userId">Initial value of the UserId property.</param>
        /// <param name="username">Initial value of the Username property.</param>
        /// <param name="roles">Initial value of the Roles property.</param>
        /// <param name="fullName">Initial value of the FullName property.</param>
        /// <param name="emailID">Initial value of the EmailID property.</param>
        /// <param name="extension">Initial value of the Extension property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="selfAdministrateViews">Initial value of the SelfAdministrateViews property.</param>
        /// <param name="enabled">Initial value of the Enabled property.</param>
        /// <param name="resetStatistics">Initial value of the ResetStatistics property.</param>
        /// <param name="display">Initial value of the Display property.</param>
        /// <param name="highlightStatistics">Initial value of the HighlightStatistics property.</param>
        /// <param name="forceAgentState">Initial value of the ForceAgentState property.</param>
        /// <param name="recentReportsArchiveDays">Initial value of the RecentReportsArchiveDays property.</param>
        /// <param name="openReportsInNewWindow">Initial value of the OpenReportsInNewWindow property.</param>
        /// <param name="showLoggedOffAgents">Initial value of the ShowLoggedOffAgents property.</param>
        public static tblUser CreatetblUser(global::System.Int32 userId, global::System.String username, global::System.Int32 roles, global::System.String fullName, global::System.String emailID, global::System.String extension, global::System.DateTime createDate, global::System.Boolean selfAdministrateViews, global::System.Boolean enabled, global::System.Boolean resetStatistics, global::System.Boolean display, global::System.Boolean highlightStatistics, global::System.Boolean forceAgentState, global::System.Int16 recentReportsArchiveDays, global::System.Boolean openReportsInNewWindow, global::System.Boolean showLoggedOffAgents)
        {
            tblUser tblUser = new tblUser();
            tblUser.UserId = userId;
            tblUser.Username = username;
            tblUser.Roles = roles;
            tblUser.FullName = fullName;
            tblUser.EmailID = emailID;
            tblUser.Extension = extension;
            tblUser.CreateDate = createDate;
            tblUser.SelfAdministrateViews = selfAdministrateViews;
            tblUser.Enabled = enabled;
            tblUser.ResetStatistics = resetStatistics;
            tblUser.Display = display;
            tblUser.HighlightStatistics = highlightStatistics;
            tblUser.ForceAgentState = forceAgentState;
            tblUser.RecentReportsArchiveDays = recentReportsArchiveDays;
            tblUser.OpenReportsInNewWindow = openReportsInNewWindow;
            tblUser.ShowLoggedOffAgents = showLoggedOffAgents;
            return tblUser;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                if (_UserId != value)
                {
                    OnUserIdChanging(value);
                    ReportPropertyChanging("UserId");
                    _UserId = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SwitchID
        {
            get
            {
                return _SwitchID;
            }
            set
            {
                OnSwitchIDChanging(value);
                ReportPropertyChanging("SwitchID");
                _SwitchID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SwitchID");
                OnSwitchIDChanged();
            }
        }
        private Nullable<global::System.Int32> _SwitchID;
        partial void OnSwitchIDChanging(Nullable<global::System.Int32> value);
        partial void OnSwitchIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Username
        {
            get
            {
                return _Username;
            }
            set
            {
                OnUsernameChanging(value);
                ReportPropertyChanging("Username");
                _Username = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Username");
                OnUsernameChanged();
            }
        }
        private global::System.String _Username;
        partial void OnUsernameChanging(global::System.String value);
        partial void OnUsernameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Password
        {
            get
            {
                return _Password;
            }
            set
            {
                OnPasswordChanging(value);
                ReportPropertyChanging("Password");
                _Password = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Password");
                OnPasswordChanged();
            }
        }
        private global::System.String _Password;
        partial void OnPasswordChanging(global::System.String value);
        partial void OnPasswordChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Roles
        {
            get
            {
                return _Roles;
            }
            set
            {
                OnRolesChanging(value);
                ReportPropertyChanging("Roles");
                _Roles = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Roles");
                OnRolesChanged();
            }
        }
        private global::System.Int32 _Roles;
        partial void OnRolesChanging(global::System.Int32 value);
        partial void OnRolesChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FullName
        {
            get
            {
                return _FullName;
            }
            set
            {
                OnFullNameChanging(value);
                ReportPropertyChanging("FullName");
                _FullName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FullName");
                OnFullNameChanged();
            }
        }
        private global::System.String _FullName;
        partial void OnFullNameChanging(global::System.String value);
        partial void OnFullNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String EmailID
        {
            get
            {
                return _EmailID;
            }
            set
            {
                OnEmailIDChanging(value);
                ReportPropertyChanging("EmailID");
                _EmailID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EmailID");
                OnEmailIDChanged();
            }
        }
        private global::System.String _EmailID;
        partial void OnEmailIDChanging(global::System.String value);
        partial void OnEmailIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Extension
        {
            get
            {
                return _Extension;
            }
            set
            {
                OnExtensionChanging(value);
                ReportPropertyChanging("Extension");
                _Extension = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Extension");
                OnExtensionChanged();
            }
        }
        private global::System.String _Extension;
        partial void OnExtensionChanging(global::System.String value);
        partial void OnExtensionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                OnCreateDateChanging(value);
                ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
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
                OnDestroyDateChanging(value);
                ReportPropertyChanging("DestroyDate");
                _DestroyDate = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean SelfAdministrateViews
        {
            get
            {
                return _SelfAdministrateViews;
            }
            set
            {
                OnSelfAdministrateViewsChanging(value);
                ReportPropertyChanging("SelfAdministrateViews");
                _SelfAdministrateViews = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SelfAdministrateViews");
                OnSelfAdministrateViewsChanged();
            }
        }
        private global::System.Boolean _SelfAdministrateViews;
        partial void OnSelfAdministrateViewsChanging(global::System.Boolean value);
        partial void OnSelfAdministrateViewsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Enabled
        {
            get
            {
                return _Enabled;
            }
            set
            {
                OnEnabledChanging(value);
                ReportPropertyChanging("Enabled");
                _Enabled = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Enabled");
                OnEnabledChanged();
            }
        }
        private global::System.Boolean _Enabled;
        partial void OnEnabledChanging(global::System.Boolean value);
        partial void OnEnabledChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ResetStatistics
        {
            get
            {
                return _ResetStatistics;
            }
            set
            {
                OnResetStatisticsChanging(value);
                ReportPropertyChanging("ResetStatistics");
                _ResetStatistics = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ResetStatistics");
                OnResetStatisticsChanged();
            }
        }
        private global::System.Boolean _ResetStatistics;
        partial void OnResetStatisticsChanging(global::System.Boolean value);
        partial void OnResetStatisticsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Display
        {
            get
            {
                return _Display;
            }
            set
            {
                OnDisplayChanging(value);
                ReportPropertyChanging("Display");
                _Display = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Display");
                OnDisplayChanged();
            }
        }
        private global::System.Boolean _Display;
        partial void OnDisplayChanging(global::System.Boolean value);
        partial void OnDisplayChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> Audio
        {
            get
            {
                return _Audio;
            }
            set
            {
                OnAudioChanging(value);
                ReportPropertyChanging("Audio");
                _Audio = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Audio");
                OnAudioChanged();
            }
        }
        private Nullable<global::System.Boolean> _Audio;
        partial void OnAudioChanging(Nullable<global::System.Boolean> value);
        partial void OnAudioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> HelpTooltips
        {
            get
            {
                return _HelpTooltips;
            }
            set
            {
                OnHelpTooltipsChanging(value);
                ReportPropertyChanging("HelpTooltips");
                _HelpTooltips = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HelpTooltips");
                OnHelpTooltipsChanged();
            }
        }
        private Nullable<global::System.Boolean> _HelpTooltips;
        partial void OnHelpTooltipsChanging(Nullable<global::System.Boolean> value);
        partial void OnHelpTooltipsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean HighlightStatistics
        {
            get
            {
                return _HighlightStatistics;
            }
            set
            {
                OnHighlightStatisticsChanging(value);
                ReportPropertyChanging("HighlightStatistics");
                _HighlightStatistics = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HighlightStatistics");
                OnHighlightStatisticsChanged();
            }
        }
        private global::System.Boolean _HighlightStatistics;
        partial void OnHighlightStatisticsChanging(global::System.Boolean value);
        partial void OnHighlightStatisticsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ForceAgentState
        {
            get
            {
                return _ForceAgentState;
            }
            set
            {
                OnForceAgentStateChanging(value);
                ReportPropertyChanging("ForceAgentState");
                _ForceAgentState = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ForceAgentState");
                OnForceAgentStateChanged();
            }
        }
        private global::System.Boolean _ForceAgentState;
        partial void OnForceAgentStateChanging(global::System.Boolean value);
        partial void OnForceAgentStateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 RecentReportsArchiveDays
        {
            get
            {
                return _RecentReportsArchiveDays;
            }
            set
            {
                OnRecentReportsArchiveDaysChanging(value);
                ReportPropertyChanging("RecentReportsArchiveDays");
                _RecentReportsArchiveDays = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RecentReportsArchiveDays");
                OnRecentReportsArchiveDaysChanged();
            }
        }
        private global::System.Int16 _RecentReportsArchiveDays;
        partial void OnRecentReportsArchiveDaysChanging(global::System.Int16 value);
        partial void OnRecentReportsArchiveDaysChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean OpenReportsInNewWindow
        {
            get
            {
                return _OpenReportsInNewWindow;
            }
            set
            {
                OnOpenReportsInNewWindowChanging(value);
                ReportPropertyChanging("OpenReportsInNewWindow");
                _OpenReportsInNewWindow = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OpenReportsInNewWindow");
                OnOpenReportsInNewWindowChanged();
            }
        }
        private global::System.Boolean _OpenReportsInNewWindow;
        partial void OnOpenReportsInNewWindowChanging(global::System.Boolean value);
        partial void OnOpenReportsInNewWindowChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ShowLoggedOffAgents
        {
            get
            {
                return _ShowLoggedOffAgents;
            }
            set
            {
                OnShowLoggedOffAgentsChanging(value);
                ReportPropertyChanging("ShowLoggedOffAgents");
                _ShowLoggedOffAgents = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowLoggedOffAgents");
                OnShowLoggedOffAgentsChanged();
            }
        }
        private global::System.Boolean _ShowLoggedOffAgents;
        partial void OnShowLoggedOffAgentsChanging(global::System.Boolean value);
        partial void OnShowLoggedOffAgentsChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblAgentActivity_tblUsers", "tblAgentActivity")]
        public EntityCollection<tblAgentActivity> tblAgentActivities
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblAgentActivity>("CCRModel.FK_tblAgentActivity_tblUsers", "tblAgentActivity");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblAgentActivity>("CCRModel.FK_tblAgentActivity_tblUsers", "tblAgentActivity", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblAgentHGBridge_tblUsers", "tblAgentHGBridge")]
        public EntityCollection<tblAgentHGBridge> tblAgentHGBridges
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblAgentHGBridge>("CCRModel.FK_tblAgentHGBridge_tblUsers", "tblAgentHGBridge");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblAgentHGBridge>("CCRModel.FK_tblAgentHGBridge_tblUsers", "tblAgentHGBridge", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblCallEnd_tblUsers", "tblCallEnd")]
        public EntityCollection<tblCallEnd> tblCallEnds
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblCallEnd>("CCRModel.FK_tblCallEnd_tblUsers", "tblCallEnd");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblCallEnd>("CCRModel.FK_tblCallEnd_tblUsers", "tblCallEnd", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblDashboardGoal_tblUsers", "tblDashboardGoal")]
        public tblDashboardGoal tblDashboardGoal
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblDashboardGoal>("CCRModel.FK_tblDashboardGoal_tblUsers", "tblDashboardGoal").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblDashboardGoal>("CCRModel.FK_tblDashboardGoal_tblUsers", "tblDashboardGoal").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblDashboardGoal> tblDashboardGoalReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblDashboardGoal>("CCRModel.FK_tblDashboardGoal_tblUsers", "tblDashboardGoal");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblDashboardGoal>("CCRModel.FK_tblDashboardGoal_tblUsers", "tblDashboardGoal", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblDashboardPane_tblUsers", "tblDashboardPane")]
        public EntityCollection<tblDashboardPane> tblDashboardPanes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblDashboardPane>("CCRModel.FK_tblDashboardPane_tblUsers", "tblDashboardPane");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblDashboardPane>("CCRModel.FK_tblDashboardPane_tblUsers", "tblDashboardPane", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblHGSupervisorBridge_tblUsers", "tblHGSupervisorBridge")]
        public EntityCollection<tblHGSupervisorBridge> tblHGSupervisorBridges
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblHGSupervisorBridge>("CCRModel.FK_tblHGSupervisorBridge_tblUsers", "tblHGSupervisorBridge");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblHGSupervisorBridge>("CCRModel.FK_tblHGSupervisorBridge_tblUsers", "tblHGSupervisorBridge", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblReportParameters_tblUsers", "tblReportParameter")]
        public EntityCollection<tblReportParameter> tblReportParameters
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblReportParameter>("CCRModel.FK_tblReportParameters_tblUsers", "tblReportParameter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblReportParameter>("CCRModel.FK_tblReportParameters_tblUsers", "tblReportParameter", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblScheduledReport_tblUsers", "tblScheduledReport")]
        public EntityCollection<tblScheduledReport> tblScheduledReports
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblScheduledReport>("CCRModel.FK_tblScheduledReport_tblUsers", "tblScheduledReport");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblScheduledReport>("CCRModel.FK_tblScheduledReport_tblUsers", "tblScheduledReport", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblSignOn_tblUsers", "tblSignOn")]
        public EntityCollection<tblSignOn> tblSignOns
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblSignOn>("CCRModel.FK_tblSignOn_tblUsers", "tblSignOn");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblSignOn>("CCRModel.FK_tblSignOn_tblUsers", "tblSignOn", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblSupervisorView_tblUsers", "tblSupervisorView")]
        public EntityCollection<tblSupervisorView> tblSupervisorViews
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblSupervisorView>("CCRModel.FK_tblSupervisorView_tblUsers", "tblSupervisorView");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblSupervisorView>("CCRModel.FK_tblSupervisorView_tblUsers", "tblSupervisorView", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblUsers_tblSwitch", "tblSwitch")]
        public tblSwitch tblSwitch
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblUsers_tblSwitch", "tblSwitch").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblUsers_tblSwitch", "tblSwitch").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblSwitch> tblSwitchReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblUsers_tblSwitch", "tblSwitch");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblSwitch>("CCRModel.FK_tblUsers_tblSwitch", "tblSwitch", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblTrunkSupervisorBridge_tblUsers", "tblTrunkSupervisorBridge")]
        public EntityCollection<tblTrunkSupervisorBridge> tblTrunkSupervisorBridges
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblTrunkSupervisorBridge>("CCRModel.FK_tblTrunkSupervisorBridge_tblUsers", "tblTrunkSupervisorBridge");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblTrunkSupervisorBridge>("CCRModel.FK_tblTrunkSupervisorBridge_tblUsers", "tblTrunkSupervisorBridge", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblWallboardDefinition_tblUsers", "tblWallboardDefinition")]
        public EntityCollection<tblWallboardDefinition> tblWallboardDefinitions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblWallboardDefinition>("CCRModel.FK_tblWallboardDefinition_tblUsers", "tblWallboardDefinition");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblWallboardDefinition>("CCRModel.FK_tblWallboardDefinition_tblUsers", "tblWallboardDefinition", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblVersion")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class tblVersion : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblVersion object.
        /// </summary>
        /// <param name="versionID">Initial value of the VersionID property.</param>
        public static tblVersion CreatetblVersion(global::System.Int32 versionID)
        {
            tblVersion tblVersion = new tblVersion();
            tblVersion.VersionID = versionID;
            return tblVersion;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 VersionID
        {
            get
            {
                return _VersionID;
            }
            set
            {
                if (_VersionID != value)
                {
                    OnVersionIDChanging(value);
                    ReportPropertyChanging("VersionID");
                    _VersionID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("VersionID");
                    OnVersionIDChanged();
                }
            }
        }
        private global::System.Int32 _VersionID;
        partial void OnVersionIDChanging(global::System.Int32 value);
        partial void OnVersionIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DatabaseVersion
        {
            get
            {
                return _DatabaseVersion;
            }
            set
            {
                OnDatabaseVersionChanging(value);
                ReportPropertyChanging("DatabaseVersion");
                _DatabaseVersion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DatabaseVersion");
                OnDatabaseVersionChanged();
            }
        }
        private global::System.String _DatabaseVersion;
        partial void OnDatabaseVersionChanging(global::System.String value);
        partial void OnDatabaseVersionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DatabaseVersionDate
        {
            get
            {
                return _DatabaseVersionDate;
            }
            set
            {
                OnDatabaseVersionDateChanging(value);
                ReportPropertyChanging("DatabaseVersionDate");
                _DatabaseVersionDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DatabaseVersionDate");
                OnDatabaseVersionDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _DatabaseVersionDate;
        partial void OnDatabaseVersionDateChanging(Nullable<global::System.DateTime> value);
        partial void OnDatabaseVersionDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SchemaDescription
        {
            get
            {
                return _SchemaDescription;
            }
            set
            {
                OnSchemaDescriptionChanging(value);
                ReportPropertyChanging("SchemaDescription");
                _SchemaDescription = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SchemaDescription");
                OnSchemaDescriptionChanged();
            }
        }
        private global::System.String _SchemaDescription;
        partial void OnSchemaDescriptionChanging(global::System.String value);
        partial void OnSchemaDescriptionChanged();

        #endregion

    }

    #endregion

    
}
