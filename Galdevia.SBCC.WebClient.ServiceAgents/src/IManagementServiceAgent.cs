/*
 * Declares the contract a web client uses to call management operations: sign-in and sessions,
 * super admin and wallboard accounts, supervisors with their trunk group, hunt group and view
 * assignments, CSRs, system lookups and settings, switches, wallboards, wallboard messages,
 * dashboards and restart. Because it extends IDisposable, whoever creates an implementation owns
 * it and must dispose it when done. Password changes and resets take the password hash as a
 * SecureString rather than a plain string.
 */
using System;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using System.Security;
using Galdevia.SBCC.Security;

namespace Galdevia.SBCC.WebClient.ServiceAgents
{
    public interface IManagementServiceAgent : IDisposable
    {
        #region Login/Password MANAGEMENT_SERVICE_METHODS

        /// <summary>
        /// Takes no user argument, so the user whose roles come back is decided inside the
        /// implementation, not by the caller.
        /// </summary>
        UserBase GetLoginRoles();

        /// <summary>
        /// Looks a user up from a session id the caller already holds, instead of signing in again.
        /// </summary>
        UserBase RecoverSession(string existingSessionId);

        void Logout();

        /// <summary>
        /// Unlike Logout, which takes nothing, this names the session to end by its id.
        /// </summary>
        void ForceLogout(string sessionId);

        /// <summary>
        /// Names no account, whereas ResetPassword picks the account by email address and takes a
        /// ResetPasswordOption to choose how the reset is done.
        /// </summary>
        ServiceResponseBase ChangePassword(SecureString passwordHash);

        ServiceResponseBase ResetPassword(string emailAddress, SecureString passwordHash, ResetPasswordOption resetOption);

        #endregion

        #region SuperAdmin MANAGEMENT_SERVICE_METHODS
        SuperAdminResponse CreateSuperAdmin(SuperAdmin admin);

        SuperAdminResponse UpdateSuperAdmin(SuperAdmin admin);

        GetSuperAdminServiceResponse GetSuperAdmin();

        IsSuperAdminCreatedServiceResponse IsSuperAdminCreated();
        #endregion

        #region Wallboard User MANAGEMENT_SERVICE_METHODS
        WallboardUserResponse CreateWallboardUser(WallboardUser wallboardUser);

        /// <summary>
        /// Returns the base type UserBase rather than WallboardUser, as do GetLoginRoles and
        /// GetWallboardUserByUniqueID.
        /// </summary>
        UserBase[] ListAllWallboardUsers();

        /// <summary>
        /// Wallboard users are found by a string unique id, while supervisors and CSRs are found by
        /// an int userId.
        /// </summary>
        UserBase GetWallboardUserByUniqueID(string uniqueID);

        IsWallboardUserCreatedServiceResponse IsWallboardUserCreated();

        ServiceResponseBase DeleteWallboardUser(WallboardUser wallboardUser);
        #endregion

        #region Supervisor MANAGEMENT_SERVICE_METHODS

        /// <summary>
        /// The flag asks for login state to be filled in on each returned supervisor, matching
        /// ListAllWallboards.
        /// </summary>
        Supervisor[] ListAllSupervisors(bool populateLoggedIn);

        GetSupervisorServiceResponse GetSupervisor(int userId);

        SupervisorResponse CreateSupervisor(Supervisor supervisor);

        SupervisorResponse UpdateSupervisor(Supervisor supervisor);

        ServiceResponseBase DeleteSupervisor(Supervisor supervisor);
        
        /// <summary>
        /// Trunk group and hunt group links to a supervisor are pairs of ids, so they can only be
        /// created or deleted, never updated.
        /// </summary>
        TrunkGroup[] GetTrunkGroupSupervisor(int userId);

        ServiceResponseBase CreateTrunkGroupSupervisor(int userId, int trunkGroupId);

        ServiceResponseBase DeleteTrunkGroupSupervisor(int userId, int trunkGroupId);

        HuntGroup[] GetHuntGroupsSupervisor(int userId);

        ServiceResponseBase CreateHuntGroupSupervisor(int userId, int huntGroupId);

        ServiceResponseBase DeleteHuntGroupSupervisor(int userId, int huntGroupId);

        SupervisorView[] GetSupervisorViews(int userId);

        SupervisorViewResponse CreateSupervisorView(SupervisorView view);

        SupervisorViewResponse UpdateSupervisorView(SupervisorView view);

        HuntGroup[] GetHuntGroupsView(int viewId);

        /// <summary>
        /// A hunt group in a view carries a sortOrder; UpdateHuntGroupView changes the order of an
        /// existing view and hunt group pair, and DeleteHuntGroupView needs only the pair.
        /// </summary>
        ServiceResponseBase CreateHuntGroupView(int viewId, int huntGroupId, int sortOrder);

        ServiceResponseBase UpdateHuntGroupView(int viewId, int huntGroupId, int sortOrder);

        ServiceResponseBase DeleteHuntGroupView(int viewId, int huntGroupId);

        /// <summary>
        /// Stats in a view are keyed by view id, view component and stat id; create and update also
        /// carry a sortOrder.
        /// </summary>
        StatLookup[] GetStatLookupView(int viewId, int viewComponent);

        ServiceResponseBase CreateStatLookupView(int viewId, int viewComponent, int statId, int sortOrder);

        ServiceResponseBase UpdateStatLookupView(int viewId, int viewComponent, int statId, int sortOrder);

        ServiceResponseBase DeleteStatLookupView(int viewId, int viewComponent, int statId);

        ViewSettings GetSupervisorViewSettings(int viewId);

        SupervisorViewResponse UpdateSupervisorViewSettings(ViewSettings viewSettings);

        CSR[] ListAllCSRs();

        CSR[] GetCSRsInHuntGroup(int huntGroupId);

        HuntGroup[] GetHuntGroupsForCSR(int userId);

        CSR GetCSR(int userId);

        CSRResponse UpdateCSR(CSR agent);

        ServiceResponseBase CreateStatParameter(StatParameter parameter);

        ServiceResponseBase UpdateStatParameter(StatParameter parameter);

        /// <summary>
        /// Parameters use the same view, component and stat key as GetStatLookupView, so they
        /// belong to one stat within one component of a view.
        /// </summary>
        StatParameter[] GetStatParameters(int viewId, int viewComponent, int statId);

        #endregion

        #region System MANAGEMENT_SERVICE_METHODS
        
        HuntGroup[] GetHuntGroups();

        TrunkGroup[] GetTrunkGroups();

        GetSwitchResponse ListAllSwitches();

        HuntGroupState[] ListAllHuntGroupStates();

        StatLookup[] GetStatLookup();

        Activity[] ListAllCSRActivities();

        MonitorAlarm[] GetMonitoringAlarms();

        /// <summary>
        /// The schema version and the database version are read by two separate calls, each
        /// returned as a string.
        /// </summary>
        string GetSchemaVersion();

        string GetDatabaseVersion();
        
        #endregion

        #region SYSTEM_SETTINGS

        /// <summary>
        /// Settings are untyped name and value strings; GetSystemSettings returns them all at once.
        /// </summary>
        string GetSystemSetting(string name);
        
        void SetSystemSetting(string name, string value);

        SystemSetting[] GetSystemSettings();
        
        #endregion

        /// <summary>
        /// A switch is deleted by its id, while UpdateSwitch and UpdateSwitchLocation take the
        /// whole Switch object.
        /// </summary>
        void DeleteSwitch(int switchId);

        #region Wallboards
        /// <summary>
        /// Retrieves a list of all wallboards
        /// </summary>
        /// <param name="populateLoggedIn"></param>
        WallboardDefinition[] ListAllWallboards(bool populateLoggedIn);

        /// <summary>
        /// Retrieves a list of all wallboards for a specified supervisor
        /// </summary>
        /// <param name="userId"></param>
        WallboardDefinition[] GetWallboardsForSupervisor(int userId);

        /// <summary>
        /// Retrieves a WallboardDefinition by its Id.
        /// </summary>
        /// <param name="wallboardId"></param>
        WallboardDefinition GetWallboard(int wallboardId);

        /// <summary>
        /// Creates a new Wallboard Definition
        /// </summary>
        /// <param name="wallboardDefinition"></param>
        WallboardDefinition CreateWallboardDefinition(WallboardDefinition wallboardDefinition);
        /// <summary>
        /// Updates an existing Wallboard Definition
        /// </summary>
        /// <param name="wallboardDefinition"></param>
        void UpdateWallboardDefinition(WallboardDefinition wallboardDefinition, bool updateXMLDefinition);

        #endregion

        #region Wallboard Message

        /// <summary>
        /// Adds a Wallboard Message.
        /// </summary>
        /// <param name="messagingTask"></param>
        int WallboardMessageAdd(WallboardMessage messagingTask);

        /// <summary>
        /// Updates a Wallboard Message with the details passed as parameter.
        /// </summary>
        /// <param name="message">WallboardMessage object.</param>
        void WallboardMessageUpdate(WallboardMessage message);

        /// <summary>
        /// Returns the Wallboard Message with the given id.
        /// </summary>
        /// <param name="messageId"></param>
        WallboardMessage WallboardMessageGet(int messageId);

        /// <summary>
        /// Gets all Wallboard Messages
        /// </summary>
        WallboardMessage[] WallboardMessageGetAll();

        /// <summary>
        /// Deletes the Wallboard Message with the id passed as parameter 
        /// </summary>
        /// <param name="messageId">Message Id.</param>
        void WallboardMessageDelete(int messageId);
        #endregion

        #region Dashboard MANAGEMENT_SERVICE_METHODS

        void UpdateSwitch(Switch switchObj);

        void UpdateSwitchLocation(Switch switchObj);

        /// <summary>
        /// Dashboard data belongs to one supervisor: an array of panes and a single goal, each
        /// updated by passing the object back.
        /// </summary>
        DashboardPane[] GetDashboardPanes(int supervisorId);
        void UpdateDashboardPane(DashboardPane pane);
        DashboardGoal GetDashboardGoal(int supervisorId);
        void UpdateDashboardGoal(DashboardGoal goal);

        #endregion

        #region Restart 

        /// <summary>
        /// Takes and returns nothing, so the caller gets no result to check.
        /// </summary>
        void Restart();
        #endregion
    }


}
