namespace Galdevia.SBCC.WebClient.ServiceAgents.managementService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", ConfigurationName="managementService.ManagementService")]
    public interface ManagementService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetLoginRoles", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetLoginRolesResponse GetLoginRoles(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetLoginRolesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/RecoverSession", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.RecoverSessionResponse RecoverSession(Galdevia.SBCC.WebClient.ServiceAgents.managementService.RecoverSessionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/Logout", ReplyAction="*")]
        void Logout();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ForceLogout", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.ForceLogoutResponse ForceLogout(Galdevia.SBCC.WebClient.ServiceAgents.managementService.ForceLogoutRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateSuperAdmin", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateSuperAdminResponse CreateSuperAdmin(Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateSuperAdminRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateSuperAdmin", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateSuperAdminResponse UpdateSuperAdmin(Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateSuperAdminRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSuperAdmin", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetSuperAdminResponse GetSuperAdmin(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetSuperAdminRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/IsSuperAdminCreated", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.IsSuperAdminCreatedResponse IsSuperAdminCreated(Galdevia.SBCC.WebClient.ServiceAgents.managementService.IsSuperAdminCreatedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllSupervisors", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.ListAllSupervisorsResponse ListAllSupervisors(Galdevia.SBCC.WebClient.ServiceAgents.managementService.ListAllSupervisorsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateSupervisor", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateSupervisorResponse CreateSupervisor(Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateSupervisorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateSupervisor", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateSupervisorResponse UpdateSupervisor(Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateSupervisorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteSupervisor", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.DeleteSupervisorResponse DeleteSupervisor(Galdevia.SBCC.WebClient.ServiceAgents.managementService.DeleteSupervisorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSupervisor", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetSupervisorResponse GetSupervisor(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetSupervisorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/SupervisorKeepAlive", ReplyAction="*")]
        void SupervisorKeepAlive();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ChangePassword", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.ChangePasswordResponse ChangePassword(Galdevia.SBCC.WebClient.ServiceAgents.managementService.ChangePasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ResetPassword", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.ResetPasswordResponse ResetPassword(Galdevia.SBCC.WebClient.ServiceAgents.managementService.ResetPasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllSwitches", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.ListAllSwitchesResponse ListAllSwitches(Galdevia.SBCC.WebClient.ServiceAgents.managementService.ListAllSwitchesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteSwitch", ReplyAction="*")]
        void DeleteSwitch(int switchId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateSwitch", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateSwitchResponse UpdateSwitch(Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateSwitchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateSwitchLocation", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateSwitchLocationResponse UpdateSwitchLocation(Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateSwitchLocationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetHuntGroups", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetHuntGroupsResponse GetHuntGroups(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetHuntGroupsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllHuntGroupStates", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.ListAllHuntGroupStatesResponse ListAllHuntGroupStates(Galdevia.SBCC.WebClient.ServiceAgents.managementService.ListAllHuntGroupStatesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetTrunkGroups", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetTrunkGroupsResponse GetTrunkGroups(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetTrunkGroupsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetTrunkGroupsSupervisor", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetTrunkGroupsSupervisorResponse GetTrunkGroupsSupervisor(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetTrunkGroupsSupervisorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateTrunkGroupSupervisor", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateTrunkGroupSupervisorResponse CreateTrunkGroupSupervisor(Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateTrunkGroupSupervisorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteTrunkGroupSupervisor", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.DeleteTrunkGroupSupervisorResponse DeleteTrunkGroupSupervisor(Galdevia.SBCC.WebClient.ServiceAgents.managementService.DeleteTrunkGroupSupervisorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetHuntGroupsSupervisor", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetHuntGroupsSupervisorResponse GetHuntGroupsSupervisor(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetHuntGroupsSupervisorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateHuntGroupSupervisor", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateHuntGroupSupervisorResponse CreateHuntGroupSupervisor(Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateHuntGroupSupervisorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteHuntGroupSupervisor", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.DeleteHuntGroupSupervisorResponse DeleteHuntGroupSupervisor(Galdevia.SBCC.WebClient.ServiceAgents.managementService.DeleteHuntGroupSupervisorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetHuntGroupsView", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetHuntGroupsViewResponse GetHuntGroupsView(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetHuntGroupsViewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateSupervisorView", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateSupervisorViewResponse CreateSupervisorView(Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateSupervisorViewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateSupervisorView", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateSupervisorViewResponse UpdateSupervisorView(Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateSupervisorViewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSupervisorViews", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetSupervisorViewsResponse GetSupervisorViews(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetSupervisorViewsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSupervisorViewSettings", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetSupervisorViewSettingsResponse GetSupervisorViewSettings(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetSupervisorViewSettingsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateSupervisorViewSettings", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateSupervisorViewSettingsResponse UpdateSupervisorViewSettings(Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateSupervisorViewSettingsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateHuntGroupView", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateHuntGroupViewResponse CreateHuntGroupView(Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateHuntGroupViewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateHuntGroupView", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateHuntGroupViewResponse UpdateHuntGroupView(Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateHuntGroupViewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteHuntGroupView", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.DeleteHuntGroupViewResponse DeleteHuntGroupView(Galdevia.SBCC.WebClient.ServiceAgents.managementService.DeleteHuntGroupViewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetStatLookupView", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetStatLookupViewResponse GetStatLookupView(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetStatLookupViewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateStatLookupView", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateStatLookupViewResponse CreateStatLookupView(Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateStatLookupViewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateStatLookupView", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateStatLookupViewResponse UpdateStatLookupView(Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateStatLookupViewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteStatLookupView", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.DeleteStatLookupViewResponse DeleteStatLookupView(Galdevia.SBCC.WebClient.ServiceAgents.managementService.DeleteStatLookupViewRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetStatLookup", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetStatLookupResponse GetStatLookup(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetStatLookupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateStatParameter", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateStatParameterResponse CreateStatParameter(Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateStatParameterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateStatParameter", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateStatParameterResponse UpdateStatParameter(Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateStatParameterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetStatParameters", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetStatParametersResponse GetStatParameters(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetStatParametersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllCSRs", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.ListAllCSRsResponse ListAllCSRs(Galdevia.SBCC.WebClient.ServiceAgents.managementService.ListAllCSRsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllQueueCSRs", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.ListAllQueueCSRsResponse ListAllQueueCSRs(Galdevia.SBCC.WebClient.ServiceAgents.managementService.ListAllQueueCSRsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetCSRsInHuntGroup", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetCSRsInHuntGroupResponse GetCSRsInHuntGroup(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetCSRsInHuntGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetHuntGroupsForCSR", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetHuntGroupsForCSRResponse GetHuntGroupsForCSR(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetHuntGroupsForCSRRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllCSRActivities", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.ListAllCSRActivitiesResponse ListAllCSRActivities(Galdevia.SBCC.WebClient.ServiceAgents.managementService.ListAllCSRActivitiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetCSR", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetCSRResponse GetCSR(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetCSRRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateCSR", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateCSRResponse UpdateCSR(Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateCSRRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetMonitoringAlarms", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetMonitoringAlarmsResponse GetMonitoringAlarms(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetMonitoringAlarmsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSchemaVersion", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetSchemaVersionResponse GetSchemaVersion(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetSchemaVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetDatabaseVersion", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetDatabaseVersionResponse GetDatabaseVersion(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetDatabaseVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSystemSetting", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetSystemSettingResponse GetSystemSetting(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetSystemSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/SetSystemSetting", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.SetSystemSettingResponse SetSystemSetting(Galdevia.SBCC.WebClient.ServiceAgents.managementService.SetSystemSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSystemSettings", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetSystemSettingsResponse GetSystemSettings(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetSystemSettingsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllWallboards", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.ListAllWallboardsResponse ListAllWallboards(Galdevia.SBCC.WebClient.ServiceAgents.managementService.ListAllWallboardsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetWallboardsForSupervisor", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetWallboardsForSupervisorResponse GetWallboardsForSupervisor(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetWallboardsForSupervisorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetWallboardDefinition", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetWallboardDefinitionResponse GetWallboardDefinition(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetWallboardDefinitionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateWallboardDefinition", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateWallboardDefinitionResponse UpdateWallboardDefinition(Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateWallboardDefinitionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateWallboardDefinition", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateWallboardDefinitionResponse CreateWallboardDefinition(Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateWallboardDefinitionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/IsWallboardLocked", ReplyAction="*")]
        bool IsWallboardLocked(int wallboardId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/WallboardKeepAlive", ReplyAction="*")]
        void WallboardKeepAlive(int wallboardId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateWallboardUser", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateWallboardUserResponse CreateWallboardUser(Galdevia.SBCC.WebClient.ServiceAgents.managementService.CreateWallboardUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/IsWallboardUserCreated", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.IsWallboardUserCreatedResponse IsWallboardUserCreated(Galdevia.SBCC.WebClient.ServiceAgents.managementService.IsWallboardUserCreatedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteWallboardUser", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.DeleteWallboardUserResponse DeleteWallboardUser(Galdevia.SBCC.WebClient.ServiceAgents.managementService.DeleteWallboardUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllWallboardUsers", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.ListAllWallboardUsersResponse ListAllWallboardUsers(Galdevia.SBCC.WebClient.ServiceAgents.managementService.ListAllWallboardUsersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetWallboardUserByUniqueID", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetWallboardUserByUniqueIDResponse GetWallboardUserByUniqueID(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetWallboardUserByUniqueIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/WallboardMessageAdd", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.WallboardMessageAddResponse WallboardMessageAdd(Galdevia.SBCC.WebClient.ServiceAgents.managementService.WallboardMessageAddRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/WallboardMessageUpdate", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.WallboardMessageUpdateResponse WallboardMessageUpdate(Galdevia.SBCC.WebClient.ServiceAgents.managementService.WallboardMessageUpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/WallboardMessageGet", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.WallboardMessageGetResponse WallboardMessageGet(Galdevia.SBCC.WebClient.ServiceAgents.managementService.WallboardMessageGetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/WallboardMessageGetAll", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.WallboardMessageGetAllResponse WallboardMessageGetAll(Galdevia.SBCC.WebClient.ServiceAgents.managementService.WallboardMessageGetAllRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/WallboardMessageDelete", ReplyAction="*")]
        void WallboardMessageDelete(int messageId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetDashboardPanes", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetDashboardPanesResponse GetDashboardPanes(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetDashboardPanesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateDashboardPane", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateDashboardPaneResponse UpdateDashboardPane(Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateDashboardPaneRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetDashboardGoal", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetDashboardGoalResponse GetDashboardGoal(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetDashboardGoalRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateDashboardGoal", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateDashboardGoalResponse UpdateDashboardGoal(Galdevia.SBCC.WebClient.ServiceAgents.managementService.UpdateDashboardGoalRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetLastException", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetLastExceptionResponse GetLastException(Galdevia.SBCC.WebClient.ServiceAgents.managementService.GetLastExceptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/Restart", ReplyAction="*")]
        void Restart();
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserRole", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.Flags()]
    public enum UserRole : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CSR = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Supervisor = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SuperAdmin = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wallboard = 16,
        
        // Names the web client's pages test that the service never sends (no user holds them).
        NoneDefined = None,
        FullyLicensed = 32,
        AllowRelogin = 64,
        UserPermission = 128,
        Reporting = 256,
        QUEUE_ANALYST = 512,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResetPasswordOption", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public enum ResetPasswordOption : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResetByEmail = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResetByUsername = 1,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatGroup", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.Flags()]
    public enum StatGroup : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CSR = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HuntGroup = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CallCategory = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Trunk = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TrunkChannel = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        View = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        System = 128,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Gateway = 256,
        
        // the name the web client (038) tests a statistic's group with
        Any_CSR = CSR,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PaneLocation", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public enum PaneLocation : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Left = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RightTop = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RightBottom = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ticker = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bottom = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        BottomLeft = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Large = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        N = 7,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SmallBottom = 8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SmallTop = 9,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Tall = 10,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TopRight = 11,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PaneType", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public enum PaneType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlarmsCube = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StatisticsCube = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StatisticsTable = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PieChart = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MultiChart = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SingleChart = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScatterPlot = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SinglePie = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ticker = 8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        BarGraph = 9,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClusterBarGraph = 10,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrentState = 11,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrentStatePie = 12,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FillGaugeHorizontal = 13,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Grid = 14,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        HistoricalMultiple = 15,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        HistoricalScatter = 16,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        HistoricalSingle = 17,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        HistoricalSinglePie = 18,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        LineGraph = 19,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MultiLineGraph = 20,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MultiPlot = 21,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RealtimePie = 22,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RealtimeScatter = 23,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RealtimeTable = 24,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RestRooms = 25,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScatterCube = 26,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SinglePlot = 27,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TotalType", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public enum TotalType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sum = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mean = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WeightedMean = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Maximum = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Minimum = 5,
        
        // the names the web client (038) totals a column with
        Average = Mean,
        WeightedAverage = WeightedMean,
        Largest = Maximum,
        Smallest = Minimum,
        Total = Sum,
    }
}
