using System.CodeDom.Compiler;
using System.ServiceModel;
using System;

namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    /// <summary>
    /// Galdevia Service Contract For Management V1
    /// </summary>
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", ConfigurationName = "managementService.ManagementService")]
    public interface ManagementService {
        
        /// <summary>
        /// Get the Login Roles
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetLoginRoles", ReplyAction="*")]
        System.IAsyncResult BeginGetLoginRoles(GetLoginRolesRequest request, System.AsyncCallback callback, object asyncState);
        
        GetLoginRolesResponse EndGetLoginRoles(System.IAsyncResult result);
        
        /// <summary>
        /// Recover Session
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/RecoverSession", ReplyAction="*")]
        System.IAsyncResult BeginRecoverSession(RecoverSessionRequest request, System.AsyncCallback callback, object asyncState);
        
        RecoverSessionResponse EndRecoverSession(System.IAsyncResult result);
        
        /// <summary>
        /// Logout Request Message
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/Logout", ReplyAction="*")]
        System.IAsyncResult BeginLogout(System.AsyncCallback callback, object asyncState);
        
        void EndLogout(System.IAsyncResult result);
        
        /// <summary>
        /// Force Logout User by User Name
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ForceLogout", ReplyAction="*")]
        System.IAsyncResult BeginForceLogout(ForceLogoutRequest request, System.AsyncCallback callback, object asyncState);
        
        ForceLogoutResponse EndForceLogout(System.IAsyncResult result);
        
        /// <summary>
        /// Create a new Super Administrator 
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateSuperAdmin", ReplyAction="*")]
        System.IAsyncResult BeginCreateSuperAdmin(CreateSuperAdminRequest request, System.AsyncCallback callback, object asyncState);
        
        CreateSuperAdminResponse EndCreateSuperAdmin(System.IAsyncResult result);
        
        /// <summary>
        /// Update a Super Administrator 
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateSuperAdmin", ReplyAction="*")]
        System.IAsyncResult BeginUpdateSuperAdmin(UpdateSuperAdminRequest request, System.AsyncCallback callback, object asyncState);
        
        UpdateSuperAdminResponse EndUpdateSuperAdmin(System.IAsyncResult result);
        
        /// <summary>
        /// Gets a Super Administrator by name 
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSuperAdmin", ReplyAction="*")]
        System.IAsyncResult BeginGetSuperAdmin(GetSuperAdminRequest request, System.AsyncCallback callback, object asyncState);
        
        GetSuperAdminResponse EndGetSuperAdmin(System.IAsyncResult result);
        
        /// <summary>
        /// Determine whether a Super Administrator is created in the system or not 
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/IsSuperAdminCreated", ReplyAction="*")]
        System.IAsyncResult BeginIsSuperAdminCreated(IsSuperAdminCreatedRequest request, System.AsyncCallback callback, object asyncState);
        
        IsSuperAdminCreatedResponse EndIsSuperAdminCreated(System.IAsyncResult result);
        
        /// <summary>
        /// List all the existing administrators
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllSupervisors", ReplyAction="*")]
        System.IAsyncResult BeginListAllSupervisors(ListAllSupervisorsRequest request, System.AsyncCallback callback, object asyncState);
        
        ListAllSupervisorsResponse EndListAllSupervisors(System.IAsyncResult result);
        
        /// <summary>
        /// Create a new administrator
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateSupervisor", ReplyAction="*")]
        System.IAsyncResult BeginCreateSupervisor(CreateSupervisorRequest request, System.AsyncCallback callback, object asyncState);
        
        CreateSupervisorResponse EndCreateSupervisor(System.IAsyncResult result);
        
        /// <summary>
        /// Update a administrator
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateSupervisor", ReplyAction="*")]
        System.IAsyncResult BeginUpdateSupervisor(UpdateSupervisorRequest request, System.AsyncCallback callback, object asyncState);
        
        UpdateSupervisorResponse EndUpdateSupervisor(System.IAsyncResult result);
        
        /// <summary>
        /// Delete a administrator
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteSupervisor", ReplyAction="*")]
        System.IAsyncResult BeginDeleteSupervisor(DeleteSupervisorRequest request, System.AsyncCallback callback, object asyncState);
        
        DeleteSupervisorResponse EndDeleteSupervisor(System.IAsyncResult result);
        
        /// <summary>
        /// Get a administrator
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSupervisor", ReplyAction="*")]
        System.IAsyncResult BeginGetSupervisor(GetSupervisorRequest request, System.AsyncCallback callback, object asyncState);
        
        GetSupervisorResponse EndGetSupervisor(System.IAsyncResult result);
        
        /// <summary>
        /// Resets supervisor inactivity timer 
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/SupervisorKeepAlive", ReplyAction="*")]
        System.IAsyncResult BeginSupervisorKeepAlive(System.AsyncCallback callback, object asyncState);
        
        void EndSupervisorKeepAlive(System.IAsyncResult result);
        
        /// <summary>
        /// change the password of the administrator
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ChangePassword", ReplyAction="*")]
        System.IAsyncResult BeginChangePassword(ChangePasswordRequest request, System.AsyncCallback callback, object asyncState);
        
        ChangePasswordResponse EndChangePassword(System.IAsyncResult result);
        
        /// <summary>
        /// Reset the password to the default one for a administrator account
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ResetPassword", ReplyAction="*")]
        System.IAsyncResult BeginResetPassword(ResetPasswordRequest request, System.AsyncCallback callback, object asyncState);
        
        ResetPasswordResponse EndResetPassword(System.IAsyncResult result);
        
        /// <summary>
        /// List all switches
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllSwitches", ReplyAction="*")]
        System.IAsyncResult BeginListAllSwitches(ListAllSwitchesRequest request, System.AsyncCallback callback, object asyncState);
        
        ListAllSwitchesResponse EndListAllSwitches(System.IAsyncResult result);
        
        /// <summary>
        /// Removes a switch
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteSwitch", ReplyAction="*")]
        System.IAsyncResult BeginDeleteSwitch(int switchId, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteSwitch(System.IAsyncResult result);
        
        /// <summary>
        /// Update a switch
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateSwitch", ReplyAction="*")]
        System.IAsyncResult BeginUpdateSwitch(UpdateSwitchRequest request, System.AsyncCallback callback, object asyncState);
        
        UpdateSwitchResponse EndUpdateSwitch(System.IAsyncResult result);
        
        /// <summary>
        /// Updates switch location
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateSwitchLocation", ReplyAction="*")]
        System.IAsyncResult BeginUpdateSwitchLocation(UpdateSwitchLocationRequest request, System.AsyncCallback callback, object asyncState);
        
        UpdateSwitchLocationResponse EndUpdateSwitchLocation(System.IAsyncResult result);
        
        /// <summary>
        /// Get all Hunt Groups sorted by Switch Name
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetHuntGroups", ReplyAction="*")]
        System.IAsyncResult BeginGetHuntGroups(GetHuntGroupsRequest request, System.AsyncCallback callback, object asyncState);
        
        GetHuntGroupsResponse EndGetHuntGroups(System.IAsyncResult result);
        
        /// <summary>
        /// List all hunt group states
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllHuntGroupStates", ReplyAction="*")]
        System.IAsyncResult BeginListAllHuntGroupStates(ListAllHuntGroupStatesRequest request, System.AsyncCallback callback, object asyncState);
        
        ListAllHuntGroupStatesResponse EndListAllHuntGroupStates(System.IAsyncResult result);
        
        /// <summary>
        /// Gets all trunk groups from the switch
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetTrunkGroups", ReplyAction="*")]
        System.IAsyncResult BeginGetTrunkGroups(GetTrunkGroupsRequest request, System.AsyncCallback callback, object asyncState);
        
        GetTrunkGroupsResponse EndGetTrunkGroups(System.IAsyncResult result);
        
        /// <summary>
        /// List all the service objects and their visibility for the given supevisor
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetTrunkGroupsSupervisor", ReplyAction="*")]
        System.IAsyncResult BeginGetTrunkGroupsSupervisor(GetTrunkGroupsSupervisorRequest request, System.AsyncCallback callback, object asyncState);
        
        GetTrunkGroupsSupervisorResponse EndGetTrunkGroupsSupervisor(System.IAsyncResult result);
        
        /// <summary>
        /// Creates or updates trunk Group supervisor.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateTrunkGroupSupervisor", ReplyAction="*")]
        System.IAsyncResult BeginCreateTrunkGroupSupervisor(CreateTrunkGroupSupervisorRequest request, System.AsyncCallback callback, object asyncState);
        
        CreateTrunkGroupSupervisorResponse EndCreateTrunkGroupSupervisor(System.IAsyncResult result);
        
        /// <summary>
        /// Deletes the trunk group supervisor association
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteTrunkGroupSupervisor", ReplyAction="*")]
        System.IAsyncResult BeginDeleteTrunkGroupSupervisor(DeleteTrunkGroupSupervisorRequest request, System.AsyncCallback callback, object asyncState);
        
        DeleteTrunkGroupSupervisorResponse EndDeleteTrunkGroupSupervisor(System.IAsyncResult result);
        
        /// <summary>
        /// List all the service objects and their visibility for the given supevisor
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetHuntGroupsSupervisor", ReplyAction="*")]
        System.IAsyncResult BeginGetHuntGroupsSupervisor(GetHuntGroupsSupervisorRequest request, System.AsyncCallback callback, object asyncState);
        
        GetHuntGroupsSupervisorResponse EndGetHuntGroupsSupervisor(System.IAsyncResult result);
        
        /// <summary>
        /// Creates or updates hunt Group supervisor.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateHuntGroupSupervisor", ReplyAction="*")]
        System.IAsyncResult BeginCreateHuntGroupSupervisor(CreateHuntGroupSupervisorRequest request, System.AsyncCallback callback, object asyncState);
        
        CreateHuntGroupSupervisorResponse EndCreateHuntGroupSupervisor(System.IAsyncResult result);
        
        /// <summary>
        /// Deletes the hunt group supervisor association
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteHuntGroupSupervisor", ReplyAction="*")]
        System.IAsyncResult BeginDeleteHuntGroupSupervisor(DeleteHuntGroupSupervisorRequest request, System.AsyncCallback callback, object asyncState);
        
        DeleteHuntGroupSupervisorResponse EndDeleteHuntGroupSupervisor(System.IAsyncResult result);
        
        /// <summary>
        /// List all the views that have hungroup as service
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetHuntGroupsView", ReplyAction="*")]
        System.IAsyncResult BeginGetHuntGroupsView(GetHuntGroupsViewRequest request, System.AsyncCallback callback, object asyncState);
        
        GetHuntGroupsViewResponse EndGetHuntGroupsView(System.IAsyncResult result);
        
        /// <summary>
        /// Creates or updates supervisor views (includes multiple services)
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateSupervisorView", ReplyAction="*")]
        System.IAsyncResult BeginCreateSupervisorView(CreateSupervisorViewRequest request, System.AsyncCallback callback, object asyncState);
        
        CreateSupervisorViewResponse EndCreateSupervisorView(System.IAsyncResult result);
        
        /// <summary>
        /// Updates  supervisor views (includes multiple services)
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateSupervisorView", ReplyAction="*")]
        System.IAsyncResult BeginUpdateSupervisorView(UpdateSupervisorViewRequest request, System.AsyncCallback callback, object asyncState);
        
        UpdateSupervisorViewResponse EndUpdateSupervisorView(System.IAsyncResult result);
        
        /// <summary>
        /// List all the views for given supevisor
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSupervisorViews", ReplyAction="*")]
        System.IAsyncResult BeginGetSupervisorViews(GetSupervisorViewsRequest request, System.AsyncCallback callback, object asyncState);
        
        GetSupervisorViewsResponse EndGetSupervisorViews(System.IAsyncResult result);
        
        /// <summary>
        /// Gets supervisor views  settings
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSupervisorViewSettings", ReplyAction="*")]
        System.IAsyncResult BeginGetSupervisorViewSettings(GetSupervisorViewSettingsRequest request, System.AsyncCallback callback, object asyncState);
        
        GetSupervisorViewSettingsResponse EndGetSupervisorViewSettings(System.IAsyncResult result);
        
        /// <summary>
        /// Updates supervisor views  settings
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateSupervisorViewSettings", ReplyAction="*")]
        System.IAsyncResult BeginUpdateSupervisorViewSettings(UpdateSupervisorViewSettingsRequest request, System.AsyncCallback callback, object asyncState);
        
        UpdateSupervisorViewSettingsResponse EndUpdateSupervisorViewSettings(System.IAsyncResult result);
        
        /// <summary>
        /// Creates  hunt group  view for supervisor.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateHuntGroupView", ReplyAction="*")]
        System.IAsyncResult BeginCreateHuntGroupView(CreateHuntGroupViewRequest request, System.AsyncCallback callback, object asyncState);
        
        CreateHuntGroupViewResponse EndCreateHuntGroupView(System.IAsyncResult result);
        
        /// <summary>
        /// updates  hunt group  view for supervisor.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateHuntGroupView", ReplyAction="*")]
        System.IAsyncResult BeginUpdateHuntGroupView(UpdateHuntGroupViewRequest request, System.AsyncCallback callback, object asyncState);
        
        UpdateHuntGroupViewResponse EndUpdateHuntGroupView(System.IAsyncResult result);
        
        /// <summary>
        /// Deletes the  hunt group  view
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteHuntGroupView", ReplyAction="*")]
        System.IAsyncResult BeginDeleteHuntGroupView(DeleteHuntGroupViewRequest request, System.AsyncCallback callback, object asyncState);
        
        DeleteHuntGroupViewResponse EndDeleteHuntGroupView(System.IAsyncResult result);
        
        /// <summary>
        /// List all the status lookup views and their visibility for the given supevisor
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetStatLookupView", ReplyAction="*")]
        System.IAsyncResult BeginGetStatLookupView(GetStatLookupViewRequest request, System.AsyncCallback callback, object asyncState);
        
        GetStatLookupViewResponse EndGetStatLookupView(System.IAsyncResult result);
        
        /// <summary>
        /// Create a new Stat Lookup view
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateStatLookupView", ReplyAction="*")]
        System.IAsyncResult BeginCreateStatLookupView(CreateStatLookupViewRequest request, System.AsyncCallback callback, object asyncState);
        
        CreateStatLookupViewResponse EndCreateStatLookupView(System.IAsyncResult result);
        
        /// <summary>
        /// Creating or updating a new Stat Lookup view
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateStatLookupView", ReplyAction="*")]
        System.IAsyncResult BeginUpdateStatLookupView(UpdateStatLookupViewRequest request, System.AsyncCallback callback, object asyncState);
        
        UpdateStatLookupViewResponse EndUpdateStatLookupView(System.IAsyncResult result);
        
        /// <summary>
        /// Deletes the Stat Lookup view
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteStatLookupView", ReplyAction="*")]
        System.IAsyncResult BeginDeleteStatLookupView(DeleteStatLookupViewRequest request, System.AsyncCallback callback, object asyncState);
        
        DeleteStatLookupViewResponse EndDeleteStatLookupView(System.IAsyncResult result);
        
        /// <summary>
        /// Get the superviosr's status lookup for the given stat lookup view
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetStatLookup", ReplyAction="*")]
        System.IAsyncResult BeginGetStatLookup(GetStatLookupRequest request, System.AsyncCallback callback, object asyncState);
        
        GetStatLookupResponse EndGetStatLookup(System.IAsyncResult result);
        
        /// <summary>
        /// Create a new Stat Lookup Parameter under the given StatLookup view
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateStatParameter", ReplyAction="*")]
        System.IAsyncResult BeginCreateStatParameter(CreateStatParameterRequest request, System.AsyncCallback callback, object asyncState);
        
        CreateStatParameterResponse EndCreateStatParameter(System.IAsyncResult result);
        
        /// <summary>
        /// Update an existing Stat Parameter under the given StatLookup view
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateStatParameter", ReplyAction="*")]
        System.IAsyncResult BeginUpdateStatParameter(UpdateStatParameterRequest request, System.AsyncCallback callback, object asyncState);
        
        UpdateStatParameterResponse EndUpdateStatParameter(System.IAsyncResult result);
        
        /// <summary>
        /// Gets the existing stat parameters for a given stat lookup id.
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetStatParameters", ReplyAction="*")]
        System.IAsyncResult BeginGetStatParameters(GetStatParametersRequest request, System.AsyncCallback callback, object asyncState);
        
        GetStatParametersResponse EndGetStatParameters(System.IAsyncResult result);
        
        /// <summary>
        /// List all the csrs
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllCSRs", ReplyAction="*")]
        System.IAsyncResult BeginListAllCSRs(ListAllCSRsRequest request, System.AsyncCallback callback, object asyncState);
        
        ListAllCSRsResponse EndListAllCSRs(System.IAsyncResult result);
        
        /// <summary>
        /// List all the queue csrs
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllQueueCSRs", ReplyAction="*")]
        System.IAsyncResult BeginListAllQueueCSRs(ListAllQueueCSRsRequest request, System.AsyncCallback callback, object asyncState);
        
        ListAllQueueCSRsResponse EndListAllQueueCSRs(System.IAsyncResult result);
        
        /// <summary>
        /// Gets the CSRs in huntgroup
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetCSRsInHuntGroup", ReplyAction="*")]
        System.IAsyncResult BeginGetCSRsInHuntGroup(GetCSRsInHuntGroupRequest request, System.AsyncCallback callback, object asyncState);
        
        GetCSRsInHuntGroupResponse EndGetCSRsInHuntGroup(System.IAsyncResult result);
        
        /// <summary>
        /// Gets the hunt groups for CSR
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetHuntGroupsForCSR", ReplyAction="*")]
        System.IAsyncResult BeginGetHuntGroupsForCSR(GetHuntGroupsForCSRRequest request, System.AsyncCallback callback, object asyncState);
        
        GetHuntGroupsForCSRResponse EndGetHuntGroupsForCSR(System.IAsyncResult result);
        
        /// <summary>
        /// Gets the csradmin activities
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllCSRActivities", ReplyAction="*")]
        System.IAsyncResult BeginListAllCSRActivities(ListAllCSRActivitiesRequest request, System.AsyncCallback callback, object asyncState);
        
        ListAllCSRActivitiesResponse EndListAllCSRActivities(System.IAsyncResult result);
        
        /// <summary>
        /// Gets information about a specific CSR
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetCSR", ReplyAction="*")]
        System.IAsyncResult BeginGetCSR(GetCSRRequest request, System.AsyncCallback callback, object asyncState);
        
        GetCSRResponse EndGetCSR(System.IAsyncResult result);
        
        /// <summary>
        /// Create or update a specific CSR
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateCSR", ReplyAction="*")]
        System.IAsyncResult BeginUpdateCSR(UpdateCSRRequest request, System.AsyncCallback callback, object asyncState);
        
        UpdateCSRResponse EndUpdateCSR(System.IAsyncResult result);
        
        /// <summary>
        /// Gets the Monitoring Alarms
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetMonitoringAlarms", ReplyAction="*")]
        System.IAsyncResult BeginGetMonitoringAlarms(GetMonitoringAlarmsRequest request, System.AsyncCallback callback, object asyncState);
        
        GetMonitoringAlarmsResponse EndGetMonitoringAlarms(System.IAsyncResult result);
        
        /// <summary>
        /// Gets the Schema Version
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSchemaVersion", ReplyAction="*")]
        System.IAsyncResult BeginGetSchemaVersion(GetSchemaVersionRequest request, System.AsyncCallback callback, object asyncState);
        
        GetSchemaVersionResponse EndGetSchemaVersion(System.IAsyncResult result);
        
        /// <summary>
        /// Gets the database version
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetDatabaseVersion", ReplyAction="*")]
        System.IAsyncResult BeginGetDatabaseVersion(GetDatabaseVersionRequest request, System.AsyncCallback callback, object asyncState);
        
        GetDatabaseVersionResponse EndGetDatabaseVersion(System.IAsyncResult result);
        
        /// <summary>
        /// Gets a System Setting
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSystemSetting", ReplyAction="*")]
        System.IAsyncResult BeginGetSystemSetting(GetSystemSettingRequest request, System.AsyncCallback callback, object asyncState);
        
        GetSystemSettingResponse EndGetSystemSetting(System.IAsyncResult result);
        
        /// <summary>
        /// Updates or creates a System Setting
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/SetSystemSetting", ReplyAction="*")]
        System.IAsyncResult BeginSetSystemSetting(SetSystemSettingRequest request, System.AsyncCallback callback, object asyncState);
        
        SetSystemSettingResponse EndSetSystemSetting(System.IAsyncResult result);
        
        /// <summary>
        /// Gets multiple System Settings
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSystemSettings", ReplyAction="*")]
        System.IAsyncResult BeginGetSystemSettings(GetSystemSettingsRequest request, System.AsyncCallback callback, object asyncState);
        
        GetSystemSettingsResponse EndGetSystemSettings(System.IAsyncResult result);
        
        /// <summary>
        /// List all WallBoards
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllWallboards", ReplyAction="*")]
        System.IAsyncResult BeginListAllWallboards(ListAllWallboardsRequest request, System.AsyncCallback callback, object asyncState);
        
        ListAllWallboardsResponse EndListAllWallboards(System.IAsyncResult result);
        
        /// <summary>
        /// List all WallBoards for the Supervisor
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetWallboardsForSupervisor", ReplyAction="*")]
        System.IAsyncResult BeginGetWallboardsForSupervisor(GetWallboardsForSupervisorRequest request, System.AsyncCallback callback, object asyncState);
        
        GetWallboardsForSupervisorResponse EndGetWallboardsForSupervisor(System.IAsyncResult result);
        
        /// <summary>
        /// Get  WallBoard Definition 
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetWallboardDefinition", ReplyAction="*")]
        System.IAsyncResult BeginGetWallboardDefinition(GetWallboardDefinitionRequest request, System.AsyncCallback callback, object asyncState);
        
        GetWallboardDefinitionResponse EndGetWallboardDefinition(System.IAsyncResult result);
        
        /// <summary>
        /// Update an existing WallBoard and its definition
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateWallboardDefinition", ReplyAction="*")]
        System.IAsyncResult BeginUpdateWallboardDefinition(UpdateWallboardDefinitionRequest request, System.AsyncCallback callback, object asyncState);
        
        UpdateWallboardDefinitionResponse EndUpdateWallboardDefinition(System.IAsyncResult result);
        
        /// <summary>
        /// Create a new WallBoard and its definition
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateWallboardDefinition", ReplyAction="*")]
        System.IAsyncResult BeginCreateWallboardDefinition(CreateWallboardDefinitionRequest request, System.AsyncCallback callback, object asyncState);
        
        CreateWallboardDefinitionResponse EndCreateWallboardDefinition(System.IAsyncResult result);
        
        /// <summary>
        /// Determine whether a wallboard is locked
        /// </summary>
        /// <param name="wallboardId">The Wall Board ID</param>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/IsWallboardLocked", ReplyAction="*")]
        System.IAsyncResult BeginIsWallboardLocked(int wallboardId, System.AsyncCallback callback, object asyncState);
        
        bool EndIsWallboardLocked(System.IAsyncResult result);
        
        /// <summary>
        /// Wallboard keep-alive
        /// </summary>
        /// <param name="wallboardId">The Wall Board ID</param>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/WallboardKeepAlive", ReplyAction="*")]
        System.IAsyncResult BeginWallboardKeepAlive(int wallboardId, System.AsyncCallback callback, object asyncState);
        
        void EndWallboardKeepAlive(System.IAsyncResult result);
        
        /// <summary>
        /// Create a WallBoardUser
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateWallboardUser", ReplyAction="*")]
        System.IAsyncResult BeginCreateWallboardUser(CreateWallboardUserRequest request, System.AsyncCallback callback, object asyncState);
        
        CreateWallboardUserResponse EndCreateWallboardUser(System.IAsyncResult result);
        
        /// <summary>
        /// Determine whether a wall board user is created in the system
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/IsWallboardUserCreated", ReplyAction="*")]
        System.IAsyncResult BeginIsWallboardUserCreated(IsWallboardUserCreatedRequest request, System.AsyncCallback callback, object asyncState);
        
        IsWallboardUserCreatedResponse EndIsWallboardUserCreated(System.IAsyncResult result);
        
        /// <summary>
        /// Delete a WallBoardUser
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteWallboardUser", ReplyAction="*")]
        System.IAsyncResult BeginDeleteWallboardUser(DeleteWallboardUserRequest request, System.AsyncCallback callback, object asyncState);
        
        DeleteWallboardUserResponse EndDeleteWallboardUser(System.IAsyncResult result);
        
        /// <summary>
        /// List all WallBoard users
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllWallboardUsers", ReplyAction="*")]
        System.IAsyncResult BeginListAllWallboardUsers(ListAllWallboardUsersRequest request, System.AsyncCallback callback, object asyncState);
        
        ListAllWallboardUsersResponse EndListAllWallboardUsers(System.IAsyncResult result);
        
        /// <summary>
        /// Get wallboard user by unique ID
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetWallboardUserByUniqueID", ReplyAction="*")]
        System.IAsyncResult BeginGetWallboardUserByUniqueID(GetWallboardUserByUniqueIDRequest request, System.AsyncCallback callback, object asyncState);
        
        GetWallboardUserByUniqueIDResponse EndGetWallboardUserByUniqueID(System.IAsyncResult result);
        
        /// <summary>
        /// Add a wallboard Message
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/WallboardMessageAdd", ReplyAction="*")]
        System.IAsyncResult BeginWallboardMessageAdd(WallboardMessageAddRequest request, System.AsyncCallback callback, object asyncState);
        
        WallboardMessageAddResponse EndWallboardMessageAdd(System.IAsyncResult result);
        
        /// <summary>
        /// Update a wallboard Message
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/WallboardMessageUpdate", ReplyAction="*")]
        System.IAsyncResult BeginWallboardMessageUpdate(WallboardMessageUpdateRequest request, System.AsyncCallback callback, object asyncState);
        
        WallboardMessageUpdateResponse EndWallboardMessageUpdate(System.IAsyncResult result);
        
        /// <summary>
        /// Get a Wallboard Message
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/WallboardMessageGet", ReplyAction="*")]
        System.IAsyncResult BeginWallboardMessageGet(WallboardMessageGetRequest request, System.AsyncCallback callback, object asyncState);
        
        WallboardMessageGetResponse EndWallboardMessageGet(System.IAsyncResult result);
        
        /// <summary>
        /// Get all Wallboard Messages given a duration
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/WallboardMessageGetAll", ReplyAction="*")]
        System.IAsyncResult BeginWallboardMessageGetAll(WallboardMessageGetAllRequest request, System.AsyncCallback callback, object asyncState);
        
        WallboardMessageGetAllResponse EndWallboardMessageGetAll(System.IAsyncResult result);
        
        /// <summary>
        /// Delete a wallboard Message
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/WallboardMessageDelete", ReplyAction="*")]
        System.IAsyncResult BeginWallboardMessageDelete(int messageId, System.AsyncCallback callback, object asyncState);
        
        void EndWallboardMessageDelete(System.IAsyncResult result);
        
        /// <summary>
        /// Gets dashboard panes for the given supervisor
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetDashboardPanes", ReplyAction="*")]
        System.IAsyncResult BeginGetDashboardPanes(GetDashboardPanesRequest request, System.AsyncCallback callback, object asyncState);
        
        GetDashboardPanesResponse EndGetDashboardPanes(System.IAsyncResult result);
        
        /// <summary>
        /// Update  dashboard panes for the given supervisor
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateDashboardPane", ReplyAction="*")]
        System.IAsyncResult BeginUpdateDashboardPane(UpdateDashboardPaneRequest request, System.AsyncCallback callback, object asyncState);
        
        UpdateDashboardPaneResponse EndUpdateDashboardPane(System.IAsyncResult result);
        
        /// <summary>
        /// List dashboard goals for the given supervisor
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetDashboardGoal", ReplyAction="*")]
        System.IAsyncResult BeginGetDashboardGoal(GetDashboardGoalRequest request, System.AsyncCallback callback, object asyncState);
        
        GetDashboardGoalResponse EndGetDashboardGoal(System.IAsyncResult result);
        
        /// <summary>
        /// Update  dashboard goals for the given supervisor
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateDashboardGoal", ReplyAction="*")]
        System.IAsyncResult BeginUpdateDashboardGoal(UpdateDashboardGoalRequest request, System.AsyncCallback callback, object asyncState);
        
        UpdateDashboardGoalResponse EndUpdateDashboardGoal(System.IAsyncResult result);
        
        /// <summary>
        /// Gets the last management exception
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetLastException", ReplyAction="*")]
        System.IAsyncResult BeginGetLastException(GetLastExceptionRequest request, System.AsyncCallback callback, object asyncState);
        
        GetLastExceptionResponse EndGetLastException(System.IAsyncResult result);
        
        /// <summary>
        /// Restarts the management service
        /// </summary>
        [OperationContract(AsyncPattern = true, Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/Restart", ReplyAction="*")]
        System.IAsyncResult BeginRestart(System.AsyncCallback callback, object asyncState);
        
        void EndRestart(System.IAsyncResult result);
    }
}
