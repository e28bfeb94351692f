/*
 * Exposes the management service operations, each guarded by a role check and handed on to a
 * business object. Each operation runs a lambda through Call, which usually calls Demand first
 * with the roles that operation accepts. A failed Demand throws ManagementServiceException, and
 * Call records every exception in m_lastException, logs it at Error level and rethrows it. Roles
 * come from User.IsInRole with UserRole names, and target-user checks compare the
 * CustomPrincipal's UserId with the id in the request. Respond returns an empty
 * ServiceResponseBase, so failures reach clients only as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.Services.BusinessLogic;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.ManagementService.BusinessLogic;
using Galdevia.SBCC.Services.ServiceContracts;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;
using Switch = Galdevia.SBCC.Services.BusinessLogic.Entities.Switch;

namespace Galdevia.SBCC.Services.ManagementService.Implementation
{
    /// <summary>
    /// The operations of the management service contract. Each checks the caller's licensed roles
    /// (set by the CustomSOAPExtension) and hands on to the business objects.
    /// </summary>
    public partial class ManagementService
    {
        /// <summary>
        /// Each business object is created with the service instance, so every instance works
        /// through its own set; huntGroupBo also serves the supervisor view and CSR operations.
        /// </summary>
        private readonly HuntGroupBusinessObject huntGroupBo = new HuntGroupBusinessObject();
        private readonly TrunkGroupBusinessObject trunkGroupBo = new TrunkGroupBusinessObject();
        private readonly SwitchBusinessObject switchBo = new SwitchBusinessObject();
        private readonly CSRBusinessObject csrBo = new CSRBusinessObject();
        /// <summary>
        /// Backs GetMonitoringAlarms and the schema and database version calls.
        /// </summary>
        private readonly MonitoringBusinessObject monitoringBo = new MonitoringBusinessObject();
        /// <summary>
        /// Backs the system setting reads and writes; of these, only SetSystemSetting demands a
        /// role.
        /// </summary>
        private readonly SettingBusinessObject settingBo = new SettingBusinessObject();

        /// <summary>
        /// The SOAP headers the service does not know, among them the CustomSOAPHeader with the
        /// browser session id.
        /// </summary>
        public SoapUnknownHeader[] unknownHeaders;

        #region Helpers
        /// <summary>
        /// Roles are matched by the UserRole member's name as a string, so the role strings on the
        /// principal must match those names.
        /// </summary>
        private bool IsSuperAdmin { get { return User.IsInRole(UserRole.SuperAdmin.ToString()); } }
        private bool IsSupervisor { get { return User.IsInRole(UserRole.Supervisor.ToString()); } }
        private bool IsWallboard { get { return User.IsInRole(UserRole.Wallboard.ToString()); } }
        /// <summary>
        /// True when the WSE request context carries no identity token. ForceLogout,
        /// ListAllSwitches, UpdateSwitchLocation and GetMonitoringAlarms accept such callers in
        /// place of a role.
        /// </summary>
        private bool CallWithoutUserToken { get { return Microsoft.Web.Services3.RequestSoapContext.Current.IdentityToken == null; } }

        /// <summary>
        /// Only a CustomPrincipal can match, so any other principal fails every target-user check;
        /// the id from the request is compared with the principal's own UserId.
        /// </summary>
        private bool IsUser(int userId)
        {
            CustomPrincipal principal = User as CustomPrincipal;
            return principal != null && principal.UserId == userId;
        }

        /// <summary>
        /// Throws ManagementServiceException instead of returning a default id, so ChangePassword
        /// never acts on an unknown user.
        /// </summary>
        private int CurrentUserId
        {
            get
            {
                CustomPrincipal principal = User as CustomPrincipal;
                if (principal == null)
                {
                    throw new ManagementServiceException("No authenticated user");
                }
                return principal.UserId;
            }
        }

        /// <summary>
        /// Read from the request's Items under "sessionId"; yields null when the key is absent or
        /// holds a value that is not a string.
        /// </summary>
        private static string SessionId
        {
            get { return HttpContext.Current.Items["sessionId"] as string; }
        }

        /// <summary>
        /// Throws instead of returning a flag, so inside Call a refused check skips the business
        /// call and is logged and rethrown like any other failure.
        /// </summary>
        private static void Demand(bool allowed, string message)
        {
            if (!allowed)
            {
                throw new ManagementServiceException(message);
            }
        }

        /// <summary>
        /// Every operation passes through here. The bare throw keeps the stack trace, and because
        /// the method is static, m_lastException holds the most recent failure across all
        /// instances.
        /// </summary>
        private static T Call<T>(Func<T> operation)
        {
            try
            {
                return operation();
            }
            catch (Exception ex)
            {
                m_lastException = ex;
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Turns a void operation into a function whose dummy true result is discarded, so it
        /// shares the same logging.
        /// </summary>
        private static void Call(Action operation)
        {
            Call(() => { operation(); return true; });
        }

        /// <summary>
        /// The password travels in Password; the data access reads it from SecurePassword.
        /// </summary>
        private static T Secure<T>(T user) where T : UserBase
        {
            // A null user or null password passes through untouched. Otherwise SecurePassword is
            // built from Password and Password is cleared, changing the same object in place; for
            // example, Password "x" ends as null with SecurePassword holding "x".
            if (user != null && user.Password != null)
            {
                user.SecurePassword = SecurityCommon.CreateSecureString(user.Password);
                user.Password = null;
            }
            return user;
        }

        /// <summary>
        /// Returns an empty ServiceResponseBase only when the operation finishes; a failure
        /// propagates as an exception, not as a response field.
        /// </summary>
        private static ServiceResponseBase Respond(Action operation)
        {
            Call(operation);
            return new ServiceResponseBase();
        }
        #endregion

        #region Login
        /// <summary>
        /// The SoapHeader attribute makes ASP.NET place the request's unrecognised headers into
        /// unknownHeaders before this method runs.
        /// </summary>
        [SoapHeader("unknownHeaders")]
        public UserBase GetLoginRoles()
        {
            return Call(() =>
            {
                string sessionId = null;
                // A null header array is treated as empty; when several headers match, the last
                // one wins.
                foreach (SoapUnknownHeader header in unknownHeaders ?? new SoapUnknownHeader[0])
                {
                    // Headers are recognised by an element name equal to the CustomSOAPHeader type
                    // name.
                    if (header.Element.Name.Equals(typeof(Galdevia.SBCC.Core.CustomSOAPHeader).Name))
                    {
                        // Drops as many leading characters as CustomHeaderName has and keeps the
                        // rest as the session id. Text shorter than that makes Substring throw
                        // ArgumentOutOfRangeException, which Call logs and rethrows.
                        sessionId = header.Element.InnerText.Substring(Galdevia.SBCC.Core.CustomSOAPHeader.CustomHeaderName.Length);
                    }
                }
                // A missing or empty id stops the login before any user name is read.
                Demand(!String.IsNullOrEmpty(sessionId), "No browser session id");
                // The user name comes from the WSE identity token with surrounding white space
                // removed; both the name and the browser session id go to GetLoginRoles.
                string username = Microsoft.Web.Services3.RequestSoapContext.Current.IdentityToken.Identity.Name.Trim();
                return authenticationBO.GetLoginRoles(username, sessionId);
            });
        }

        public UserBase RecoverSession(string existingSessionId)
        {
            // When m_recoveryEnabled is false, the call returns null without reaching the business
            // object.
            return Call(() => m_recoveryEnabled ? authenticationBO.RecoverSession(existingSessionId) : null);
        }

        public void Logout()
        {
            // Logs out the session stored for this request and demands no role.
            Call(() => authenticationBO.Logout(SessionId));
        }

        public void ForceLogout(string sessionId)
        {
            Call(() =>
            {
                // Either a caller without an identity token or a super admin may end any session
                // by its id.
                Demand(CallWithoutUserToken || IsSuperAdmin, superAdminRequired);
                authenticationBO.Logout(sessionId);
            });
        }
        #endregion

        #region Super Admin
        public SuperAdminResponse CreateSuperAdmin(SuperAdmin adminToBeCreated)
        {
            // The new super admin's password is secured before the business object sees it; no
            // role is demanded.
            return Call(() => superAdminBO.CreateSuperAdmin(Secure(adminToBeCreated)));
        }

        public SuperAdminResponse UpdateSuperAdmin(SuperAdmin adminToBeUpdated)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin, superAdminRequired);
                return superAdminBO.UpdateSuperAdmin(Secure(adminToBeUpdated));
            });
        }

        public GetSuperAdminServiceResponse GetSuperAdmin()
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin, superAdminRequired);
                // Only super admins can read the super admin's details.
                return new GetSuperAdminServiceResponse { SuperAdminDetails = superAdminBO.GetSuperAdmin() };
            });
        }

        public IsSuperAdminCreatedServiceResponse IsSuperAdminCreated()
        {
            // Reports only whether a super admin exists and demands no role.
            return Call(() => new IsSuperAdminCreatedServiceResponse { Created = superAdminBO.DoesSuperAdminExist() });
        }
        #endregion

        #region Supervisor
        public List<Supervisor> ListAllSupervisors(bool populateLoggedIn)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                // populateLoggedIn is passed through unchanged.
                return supervisorBO.ListAllSupervisors(populateLoggedIn);
            });
        }

        public SupervisorResponse CreateSupervisor(Supervisor supervisorToBeCreated)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin, superAdminRequired);
                // Only super admins create supervisors, and the password is secured first.
                return supervisorBO.CreateSupervisor(Secure(supervisorToBeCreated));
            });
        }

        public SupervisorResponse UpdateSupervisor(Supervisor supervisorToBeUpdated)
        {
            return Call(() =>
            {
                // A super admin may update anyone, and a supervisor may update only their own
                // record, matched by UserId.
                Demand(IsSuperAdmin || IsUser(supervisorToBeUpdated.UserId), superAdminOrTargetSupervisorRequired);
                // IsSuperAdmin is evaluated again and passed on, so the business object learns
                // whether a super admin made the change.
                return supervisorBO.UpdateSupervisor(supervisorToBeUpdated, IsSuperAdmin);
            });
        }

        public ServiceResponseBase DeleteSupervisor(Supervisor supervisorToBeDeleted)
        {
            return Respond(() =>
            {
                Demand(IsSuperAdmin, superAdminRequired);
                // Respond discards nothing from the business call but its completion; success is
                // an empty response.
                supervisorBO.DeleteSupervisor(supervisorToBeDeleted);
            });
        }

        public GetSupervisorServiceResponse GetSupervisor(int supervisorId)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsUser(supervisorId), superAdminOrTargetSupervisorRequired);
                // The same self-or-super-admin rule guards the reads by supervisor id for trunk
                // groups, hunt groups, views, wallboards and dashboards.
                return new GetSupervisorServiceResponse { SupervisorDetails = supervisorBO.GetSupervisor(supervisorId) };
            });
        }

        /// <summary>
        /// The CustomSOAPExtension extends the session's time-out on every call; this call only
        /// has to pass it.
        /// </summary>
        public void SupervisorKeepAlive()
        {
            // The Demand is the whole body: callers with the Supervisor role succeed, and others
            // get ManagementServiceException.
            Call(() => Demand(IsSupervisor, supervisorRequired));
        }

        public ServiceResponseBase ChangePassword(string newPassword)
        {
            // The password changed is always the caller's own, found through CurrentUserId.
            return Respond(() => authenticationBO.ChangePassword(CurrentUserId, newPassword));
        }

        public ServiceResponseBase ResetPassword(string emailAddress, string newPassword, ResetPasswordOption resetOption)
        {
            // Maps the option to a flag that is true only for ResetByUsername; emailAddress is
            // passed as given, and no role is demanded.
            return Respond(() => authenticationBO.ResetPassword(emailAddress, newPassword, resetOption == ResetPasswordOption.ResetByUsername));
        }
        #endregion

        #region Switch
        public GetSwitchResponse ListAllSwitches()
        {
            return Call(() =>
            {
                // Callers without an identity token may list switches, as well as super admins and
                // supervisors.
                Demand(CallWithoutUserToken || IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                return new GetSwitchResponse { Switch = switchBo.ListAllSwitches() };
            });
        }

        public void DeleteSwitch(int switchId)
        {
            Call(() =>
            {
                Demand(IsSuperAdmin, superAdminRequired);
                switchBo.DeleteSwitch(switchId);
            });
        }

        public void UpdateSwitch(Switch switchObj)
        {
            Call(() =>
            {
                Demand(IsSuperAdmin, superAdminRequired);
                switchBo.UpdateSwitch(switchObj);
            });
        }

        public void UpdateSwitchLocation(Switch switchObj)
        {
            Call(() =>
            {
                // Unlike UpdateSwitch, the location may also be changed by a caller without an
                // identity token.
                Demand(CallWithoutUserToken || IsSuperAdmin, superAdminRequired);
                switchBo.UpdateSwitchLocation(switchObj);
            });
        }
        #endregion

        #region Hunt Group and Trunk Group
        public List<HuntGroup> GetHuntGroups()
        {
            return Call(() =>
            {
                // Wallboards may read hunt groups too, but the assignments below need super admin
                // or supervisor.
                Demand(IsSuperAdmin || IsSupervisor || IsWallboard, superAdminOrSupervisorOrWallboardRequired);
                return huntGroupBo.GetHuntGroups();
            });
        }

        public List<HuntGroupState> ListAllHuntGroupStates()
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor || IsWallboard, superAdminOrSupervisorOrWallboardRequired);
                return huntGroupBo.ListAllHuntGroupStates();
            });
        }

        public List<TrunkGroup> GetTrunkGroups()
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                return trunkGroupBo.GetTrunkGroups();
            });
        }

        public List<TrunkGroup> GetTrunkGroupsSupervisor(int supervisorId)
        {
            return Call(() =>
            {
                // Supervisors may read only the trunk groups of their own id; super admins may
                // read any.
                Demand(IsSuperAdmin || IsUser(supervisorId), superAdminOrTargetSupervisorRequired);
                return trunkGroupBo.GetTrunkGroupsSupervisor(supervisorId);
            });
        }

        public ServiceResponseBase CreateTrunkGroupSupervisor(int supervisorId, int trunkGroupId)
        {
            return Respond(() =>
            {
                Demand(IsSuperAdmin, superAdminRequired);
                // Create maps to SetTrunkGroupSupervisor and Delete maps to
                // RemoveTrunkGroupSupervisor on the same business object.
                trunkGroupBo.SetTrunkGroupSupervisor(supervisorId, trunkGroupId);
            });
        }

        public ServiceResponseBase DeleteTrunkGroupSupervisor(int supervisorId, int trunkGroupId)
        {
            return Respond(() =>
            {
                Demand(IsSuperAdmin, superAdminRequired);
                trunkGroupBo.RemoveTrunkGroupSupervisor(supervisorId, trunkGroupId);
            });
        }
        #endregion

        #region Supervisor View
        public List<HuntGroup> GetHuntGroupsSupervisor(int supervisorId)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsUser(supervisorId), superAdminOrTargetSupervisorRequired);
                return huntGroupBo.GetHuntGroupsSupervisor(supervisorId);
            });
        }

        public ServiceResponseBase CreateHuntGroupSupervisor(int supervisorId, int huntGroupId)
        {
            return Respond(() =>
            {
                Demand(IsSuperAdmin, superAdminRequired);
                // Assigning a hunt group to a supervisor needs super admin; a supervisor cannot do
                // it for themselves.
                huntGroupBo.SetHuntGroupSupervisor(supervisorId, huntGroupId);
            });
        }

        public ServiceResponseBase DeleteHuntGroupSupervisor(int supervisorId, int huntGroupId)
        {
            return Respond(() =>
            {
                Demand(IsSuperAdmin, superAdminRequired);
                huntGroupBo.RemoveHuntGroupSupervisor(supervisorId, huntGroupId);
            });
        }

        public List<HuntGroup> GetHuntGroupsView(int viewId)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor || IsWallboard, superAdminOrSupervisorOrWallboardRequired);
                return huntGroupBo.GetHuntGroupsView(viewId);
            });
        }

        public SupervisorViewResponse CreateSupervisorView(SupervisorView supervisorView)
        {
            // Creating and updating share one path, with the same role check and the same
            // SetSupervisorView call.
            return UpdateSupervisorView(supervisorView);
        }

        public SupervisorViewResponse UpdateSupervisorView(SupervisorView supervisorView)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                // The ViewId comes from SetSupervisorView, so the id of a newly created view
                // reaches the client.
                return new SupervisorViewResponse { ViewId = supervisorViewBO.SetSupervisorView(supervisorView) };
            });
        }

        public List<SupervisorView> GetSupervisorViews(int supervisorId)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsUser(supervisorId), superAdminOrTargetSupervisorRequired);
                return supervisorViewBO.GetSupervisorViews(supervisorId);
            });
        }

        public SupervisorViewResponse UpdateSupervisorViewSettings(ViewSettings viewSettings)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                supervisorViewBO.SetSupervisorViewSettings(viewSettings);
                // The ViewId returned is the one sent in viewSettings, not a value from the
                // business object.
                return new SupervisorViewResponse { ViewId = viewSettings.ViewId };
            });
        }

        public ViewSettings GetSupervisorViewSettings(int viewId)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor || IsWallboard, superAdminOrSupervisorOrWallboardRequired);
                return supervisorViewBO.GetSupervisorViewSettings(viewId);
            });
        }

        public ServiceResponseBase UpdateHuntGroupView(int viewId, int huntGroupId, int sortOrder)
        {
            return Respond(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                // sortOrder is passed on as given with the view and hunt group ids.
                huntGroupBo.SetHuntGroupView(viewId, huntGroupId, sortOrder);
            });
        }

        public ServiceResponseBase DeleteHuntGroupView(int viewId, int huntGroupId)
        {
            return Respond(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                huntGroupBo.DeleteHuntGroupView(viewId, huntGroupId);
            });
        }

        public List<StatLookup> GetStatLookupView(int viewId, int viewComponent)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor || IsWallboard, superAdminOrSupervisorOrWallboardRequired);
                // Wallboards may read view statistics, but only super admins and supervisors
                // change them.
                return supervisorViewBO.GetStatLookupView(viewId, viewComponent);
            });
        }

        public ServiceResponseBase UpdateStatLookupView(int viewId, int viewComponent, int statId, int sortOrder)
        {
            return Respond(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                supervisorViewBO.SetStatLookupView(viewId, viewComponent, statId, sortOrder);
            });
        }

        public ServiceResponseBase DeleteStatLookupView(int viewId, int viewComponent, int statId)
        {
            return Respond(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                supervisorViewBO.DeleteStatLookupView(viewId, viewComponent, statId);
            });
        }

        public List<StatLookup> GetStatLookup()
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor || IsWallboard, superAdminOrSupervisorOrWallboardRequired);
                return supervisorViewBO.GetStatLookup();
            });
        }

        public ServiceResponseBase UpdateStatParameter(StatParameter parameter)
        {
            return Respond(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                supervisorViewBO.SetStatParameter(parameter);
            });
        }

        public List<StatParameter> GetStatParameters(int viewId, int viewComponent, int statId)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor || IsWallboard, superAdminOrSupervisorOrWallboardRequired);
                return supervisorViewBO.GetStatParameters(viewId, viewComponent, statId);
            });
        }
        #endregion

        #region CSR
        public List<CSR> ListAllCSRs()
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                // CSR lists need super admin or supervisor; no target-user rule applies.
                return csrBo.ListAllCSRs();
            });
        }

        public List<CSR> ListAllQueueCSRs()
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                return csrBo.ListAllQueueCSRs();
            });
        }

        public List<CSR> GetCSRsInHuntGroup(int huntGroupId)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                return huntGroupBo.GetCSRsInHuntGroup(huntGroupId);
            });
        }

        public List<HuntGroup> GetHuntGroupsForCSR(int userId)
        {
            return Call(() =>
            {
                // A CSR may read their own hunt groups, and super admins and supervisors may read
                // anyone's.
                Demand(IsSuperAdmin || IsSupervisor || IsUser(userId), superAdminOrSupervisorOrTargetAgentRequired);
                return huntGroupBo.GetHuntGroupsForCSR(userId);
            });
        }

        public List<Activity> ListAllCSRActivities()
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                return csrBo.ListAllCSRActivities();
            });
        }

        public CSR GetCSR(int userId)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor || IsUser(userId), superAdminOrSupervisorOrTargetAgentRequired);
                return csrBo.GetCSR(userId);
            });
        }

        public CSRResponse UpdateCSR(CSR userToBeUpdated)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                // The caller's super admin status is passed for both flags of UpdateCSR.
                return csrBo.UpdateCSR(userToBeUpdated, IsSuperAdmin, IsSuperAdmin);
            });
        }
        #endregion

        #region Monitoring, database and settings
        public List<MonitorAlarm> GetMonitoringAlarms()
        {
            return Call(() =>
            {
                // As with ListAllSwitches, alarms may be read by a caller without an identity
                // token.
                Demand(CallWithoutUserToken || IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                return monitoringBo.GetMonitoringAlarms();
            });
        }

        public string GetSchemaVersion()
        {
            // The version and setting reads run without any role check.
            return Call(() => monitoringBo.GetSchemaVersion());
        }

        public string GetDatabaseVersion()
        {
            return Call(() => monitoringBo.GetDatabaseVersion());
        }

        public string GetSystemSetting(string name)
        {
            return Call(() => settingBo.GetSystemSetting(name));
        }

        public void SetSystemSetting(string name, string value)
        {
            Call(() =>
            {
                // Writing a setting needs super admin, while reading settings needs no role.
                Demand(IsSuperAdmin, superAdminRequired);
                settingBo.SetSystemSetting(name, value);
            });
        }

        public List<SystemSetting> GetSystemSettings()
        {
            return Call(() => settingBo.GetSystemSettings());
        }
        #endregion

        #region Wallboard
        public List<WallboardDefinition> ListAllWallboards(bool populateLoggedIn)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                // populateLoggedIn passes through unchanged; the Wallboard role cannot list
                // wallboards.
                return wallboardBo.ListAllWallboards(populateLoggedIn);
            });
        }

        public List<UserBase> ListAllWallboardUsers()
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                return wallboardBo.ListAllWallboardUsers();
            });
        }

        public UserBase GetWallboardUserByUniqueID(string uniqueID)
        {
            // Looks up a wallboard user by unique ID without any role check.
            return Call(() => wallboardBo.GetWallboardUserByUniqueID(uniqueID));
        }

        public List<WallboardDefinition> GetWallboardsForSupervisor(int supervisorId)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsUser(supervisorId), superAdminOrTargetSupervisorRequired);
                return wallboardBo.GetWallboardsForSupervisor(supervisorId);
            });
        }

        public WallboardDefinition GetWallboardDefinition(int wallboardId)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor || IsWallboard, superAdminOrSupervisorOrWallboardRequired);
                return wallboardBo.GetWallboardDefinition(wallboardId);
            });
        }

        public void UpdateWallboardDefinition(WallboardDefinition wallboardDefinition, bool updateXMLDefinition)
        {
            Call(() =>
            {
                // Wallboards may update a definition as well as read it, although only super
                // admins and supervisors create one.
                Demand(IsSuperAdmin || IsSupervisor || IsWallboard, superAdminOrSupervisorOrWallboardRequired);
                wallboardBo.UpdateWallboardDefinition(wallboardDefinition, updateXMLDefinition);
            });
        }

        public WallboardDefinition CreateWallboardDefinition(WallboardDefinition wallboardDefinition)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                // The definition returned comes from the business object, not from the argument.
                return wallboardBo.CreateWallboardDefinition(wallboardDefinition);
            });
        }

        public bool IsWallboardLocked(int wallboardId)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor || IsWallboard, superAdminOrSupervisorOrWallboardRequired);
                // Wallboards may also read the lock state.
                return wallboardBo.IsWallboardLocked(wallboardId);
            });
        }

        public void WallboardKeepAlive(int wallboardId)
        {
            Call(() =>
            {
                // Only the Wallboard role may keep a wallboard alive.
                Demand(IsWallboard, wallboardRequired);
                wallboardBo.WallboardKeepAlive(wallboardId);
            });
        }

        public WallboardUserResponse CreateWallboardUser(WallboardUser wallboardUserToBeCreated)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin, superAdminRequired);
                // The wallboard user's password is secured before the business object sees it.
                return wallboardBo.CreateWallboardUser(Secure(wallboardUserToBeCreated));
            });
        }

        public IsWallboardUserCreatedServiceResponse IsWallboardUserCreated()
        {
            // Reports only whether a wallboard user exists and demands no role.
            return Call(() => new IsWallboardUserCreatedServiceResponse { Created = wallboardBo.DoesWallboardUserExist() });
        }

        public ServiceResponseBase DeleteWallboardUser(WallboardUser wallboardToBeDeleted)
        {
            return Respond(() =>
            {
                Demand(IsSuperAdmin, superAdminRequired);
                wallboardBo.DeleteWallboardUser(wallboardToBeDeleted);
            });
        }
        #endregion

        #region Message Broker
        public int WallboardMessageAdd(WallboardMessage message)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                // Returns the int from WallboardMessageAdd as given.
                return wallboardBo.WallboardMessageAdd(message);
            });
        }

        public void WallboardMessageUpdate(WallboardMessage message)
        {
            Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                wallboardBo.WallboardMessageUpdate(message);
            });
        }

        public WallboardMessage WallboardMessageGet(int messageId)
        {
            return Call(() =>
            {
                // Wallboards may read messages; adding, updating and deleting them needs super
                // admin or supervisor.
                Demand(IsSuperAdmin || IsSupervisor || IsWallboard, superAdminOrSupervisorOrWallboardRequired);
                return wallboardBo.WallboardMessageGet(messageId);
            });
        }

        public List<WallboardMessage> WallboardMessageGetAll()
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor || IsWallboard, superAdminOrSupervisorOrWallboardRequired);
                return wallboardBo.WallboardMessageGetAll();
            });
        }

        public void WallboardMessageDelete(int messageId)
        {
            Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                wallboardBo.WallboardMessageDelete(messageId);
            });
        }
        #endregion

        #region Dashboard
        public List<DashboardPane> GetDashboardPanes(int supervisorId)
        {
            return Call(() =>
            {
                // Dashboard reads are limited to super admins and the supervisor whose id is
                // requested, while updates need only the supervisor role.
                Demand(IsSuperAdmin || IsUser(supervisorId), superAdminOrTargetSupervisorRequired);
                return dashboardBo.GetDashboardPanes(supervisorId);
            });
        }

        public void UpdateDashboardPane(DashboardPane pane)
        {
            Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                dashboardBo.SetDashboardPane(pane);
            });
        }

        public DashboardGoal GetDashboardGoal(int supervisorId)
        {
            return Call(() =>
            {
                Demand(IsSuperAdmin || IsUser(supervisorId), superAdminOrTargetSupervisorRequired);
                return dashboardBo.GetDashboardGoal(supervisorId);
            });
        }

        public void UpdateDashboardGoal(DashboardGoal goal)
        {
            Call(() =>
            {
                Demand(IsSuperAdmin || IsSupervisor, superAdminOrSupervisorRequired);
                dashboardBo.SetDashboardGoal(goal);
            });
        }
        #endregion

        /// <summary>
        /// Restarts the service's application domain.
        /// </summary>
        public void Restart()
        {
            Call(() =>
            {
                Demand(IsSuperAdmin, superAdminRequired);
                // Runs only after the super admin check passes; ASP.NET recycles the application
                // domain and starts a new one on the next request.
                HttpRuntime.UnloadAppDomain();
            });
        }
    }
}
