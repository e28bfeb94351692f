using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services.Protocols;
using System.Web.Services;
using System.Xml.Serialization;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;

namespace Galdevia.SBCC.Services.ServiceContracts
{
    /// <summary>
    /// The namespace here is the prefix of every SOAPAction below, and clients match on it exactly.
    /// Changing it, or the Name, breaks every existing client proxy. Basic Profile 1.1 conformance
    /// requires unique operation names, which is why each method carries an explicit MessageName.
    /// </summary>
    [WebServiceBinding(Name = "ManagementService", ConformsTo = WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true)]
    [WebService(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Name = "ManagementService", Description = "Galdevia SBCC Management Service")]
    public interface IManagementServiceContract
    {
        #region Login

        #region Get User Roles

        /// <summary>
        /// Every operation follows this pattern: the SOAPAction is the service namespace plus "/"
        /// plus the MessageName. Keep the two in step when adding or renaming an operation. The
        /// method takes no arguments, so whose roles are returned is not part of the request
        /// message.
        /// </summary>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetLoginRoles", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "GetLoginRoles")]
        UserBase GetLoginRoles();

        #endregion

        #region Recover Session

        /// <summary>
        /// This method is used to recovers an existing session after client application restart.
        /// Checks whether there is an active session with the given supportingSession.
        /// If an active session exist, returns the list of UserRoles for the session, if not returns an null object.
        /// </summary>
        [WebMethod(MessageName = "RecoverSession")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/RecoverSession", ParameterStyle = SoapParameterStyle.Default)]
        UserBase RecoverSession(string existingSessionId);

        #endregion

        #region Logout

        /// <summary>
        /// This method is used to Logout the session.
        /// </summary>

        [WebMethod(MessageName = "Logout")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/Logout", ParameterStyle = SoapParameterStyle.Default)]
        void Logout();

        #endregion

        #region Force Logout

        /// <summary>
        /// This method is used to Force Logout the session given the session which is supporting session of logged in user 

        /// </summary>
        [WebMethod(MessageName = "ForceLogout")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ForceLogout", ParameterStyle = SoapParameterStyle.Default)]
        void ForceLogout(string sessionId);


        #endregion

        #endregion

        #region Super Admin

        #region Create Super Admin

        /// <summary>
        /// Parameter names are serialized as XML element names in document style. Renaming
        /// adminToBeCreated changes the wire contract even though C# callers compile unchanged.
        /// </summary>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateSuperAdmin", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "CreateSuperAdmin")]
        SuperAdminResponse CreateSuperAdmin(SuperAdmin adminToBeCreated);

        #endregion

        #region Update Super Admin

        /// <summary>
        /// This has the same parameter type and response type as CreateSuperAdmin. Only the
        /// SOAPAction and MessageName tell the two operations apart.
        /// </summary>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateSuperAdmin", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "UpdateSuperAdmin")]
        SuperAdminResponse UpdateSuperAdmin(SuperAdmin adminToBeUpdated);

        #endregion

        #region Get Super Admin

        /// <summary>
        /// This method is used to get the only the only one Super Admin.
        /// </summary>
        /// <returns></returns>
        [WebMethod(MessageName = "GetSuperAdmin")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSuperAdmin", ParameterStyle = SoapParameterStyle.Default)]
        GetSuperAdminServiceResponse GetSuperAdmin();
        #endregion

        #region  Is Super Admin Created

        /// <summary>
        /// This method is used to check if Super Admin is created or not
        /// </summary>
        /// <returns></returns>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/IsSuperAdminCreated", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "IsSuperAdminCreated")]
        IsSuperAdminCreatedServiceResponse IsSuperAdminCreated();

        #endregion

        #endregion  // Super Admin

        #region Supervisor

        #region List All Supervisors

        /// <summary>
        /// This method is used to get the list of all the supervisors.
        /// </summary>
        /// <param name="populateLoggedIn">This method is used to populate logged in property of the computer</param>
        /// <returns></returns>

        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllSupervisors", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "ListAllSupervisors")]
        List<Supervisor> ListAllSupervisors(bool populateLoggedIn);

        #endregion

        #region Create Supervisor

        /// <summary>
        /// This method is used to Create the Supervisor
        /// </summary>
        /// <param name="SupervisorToBeCreated">Supervisor which has to be created.</param>
        /// <returns></returns>        
        [WebMethod(MessageName = "CreateSupervisor")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateSupervisor", ParameterStyle = SoapParameterStyle.Default)]
        SupervisorResponse CreateSupervisor(Supervisor supervisorToBeCreated);

        #endregion

        #region Update Supervisor

        /// <summary>
        /// This method is used to Update the Supervisor
        /// </summary>
        /// <param name="SupervisorToBeUpdated">Supervisor which has to be updated</param>
        /// <returns></returns>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateSupervisor", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "UpdateSupervisor")]
        SupervisorResponse UpdateSupervisor(Supervisor supervisorToBeUpdated);

        #endregion

        #region Delete Supervisor

        /// <summary>
        /// This method is used to Delete the Supervisor.
        /// </summary>
        /// <param name="supervisorToBeDeleted">Supervisor which has to be deleted.</param>
        /// <returns></returns>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteSupervisor", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "DeleteSupervisor")]
        ServiceResponseBase DeleteSupervisor(Supervisor supervisorToBeDeleted);

        #endregion

        #region Get Supervisor

        /// <summary>
        /// The id is a plain int. A value that matches no supervisor is passed through as is, and
        /// this contract does not define what comes back for it.
        /// </summary>
        [WebMethod(MessageName = "GetSupervisor")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSupervisor", ParameterStyle = SoapParameterStyle.Default)]
        GetSupervisorServiceResponse GetSupervisor(int supervisorId);

        #endregion

        #region Supervisor Keep Alive

        /// <summary>
        /// This method is called after every fixed poll interval to determine if the supervisor 
        /// is/is not still logged in.
        /// </summary>
        [WebMethod(MessageName = "SupervisorKeepAlive")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/SupervisorKeepAlive", ParameterStyle = SoapParameterStyle.Default)]
        void SupervisorKeepAlive();

        #endregion

        #region Change Password

        /// <summary>
        /// Only the new password travels in the message. No user id or old password is part of the
        /// request, so the target account is not named here.
        /// </summary>
        [WebMethod(MessageName = "ChangePassword")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ChangePassword", ParameterStyle = SoapParameterStyle.Default)]
        ServiceResponseBase ChangePassword(string newPassword);

        #endregion

        #region Reset Password

        /// <summary>
        /// Unlike ChangePassword, the target account is chosen by emailAddress. How newPassword is
        /// used depends on resetOption.
        /// </summary>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ResetPassword", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "ResetPassword")]
        ServiceResponseBase ResetPassword(string emailAddress, string newPassword, ResetPasswordOption resetOption);

        #endregion

        #endregion  // Supervisor

        #region Switch

        /// <summary>
        /// This method is used to list all the Switches.
        /// </summary>
        /// <returns></returns>
        [WebMethod(MessageName = "ListAllSwitches")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllSwitches", ParameterStyle = SoapParameterStyle.Default)]
        GetSwitchResponse ListAllSwitches();

        /// <summary>
        /// This operation returns void, so a client gets no response object to check. Any failure
        /// can only reach it as a SOAP fault.
        /// </summary>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteSwitch", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "DeleteSwitch")]
        void DeleteSwitch(int switchId);

        /// <summary>
        /// This method is used to update Switches.
        /// </summary>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateSwitch", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "UpdateSwitch")]
        void UpdateSwitch(Switch switchObj);

        /// <summary>
        /// This has the same Switch parameter as UpdateSwitch but is a separate operation. Keep the
        /// two MessageNames distinct so the SOAPActions do not collide.
        /// </summary>
        [WebMethod(MessageName = "UpdateSwitchLocation")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateSwitchLocation", ParameterStyle = SoapParameterStyle.Default)]
        void UpdateSwitchLocation(Switch switchObj);

        #endregion  // Switch

        #region Hunt Group

        /// <summary>
        /// This method is used to get the list of all the Hunt groups.
        /// </summary>
        [WebMethod(MessageName = "GetHuntGroups")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetHuntGroups", ParameterStyle = SoapParameterStyle.Default)]
        List<HuntGroup> GetHuntGroups();

        #endregion

        #region Hunt Group State

        /// <summary>
        /// This method is used to get the list of  all the Hunt Group State.
        /// </summary>
        /// <returns></returns>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllHuntGroupStates", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "ListAllHuntGroupStates")]
        List<HuntGroupState> ListAllHuntGroupStates();

        #endregion

        #region Trunk Group

        /// <summary>
        /// List&lt;T&gt; return values are serialized by XmlSerializer as XML arrays. An empty list
        /// and a null list can look different on the wire.
        /// </summary>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetTrunkGroups", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "GetTrunkGroups")]
        List<TrunkGroup> GetTrunkGroups();

        /// <summary>
        /// This returns only the trunk groups linked to the given supervisor. The link is
        /// maintained through CreateTrunkGroupSupervisor and DeleteTrunkGroupSupervisor.
        /// </summary>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetTrunkGroupsSupervisor", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "GetTrunkGroupsSupervisor")]
        List<TrunkGroup> GetTrunkGroupsSupervisor(int supervisorId);

        /// <summary>
        /// This takes an id pair, supervisorId first and trunkGroupId second. Both are ints, so
        /// swapping the arguments still compiles; keep the order the same as in
        /// DeleteTrunkGroupSupervisor.
        /// </summary>
        [WebMethod(MessageName = "CreateTrunkGroupSupervisor")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateTrunkGroupSupervisor", ParameterStyle = SoapParameterStyle.Default)]
        ServiceResponseBase CreateTrunkGroupSupervisor(int supervisorId, int trunkGroupId);

        /// <summary>
        /// This must be called with the same (supervisorId, trunkGroupId) pair used when the link
        /// was created.
        /// </summary>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteTrunkGroupSupervisor", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "DeleteTrunkGroupSupervisor")]
        ServiceResponseBase DeleteTrunkGroupSupervisor(int supervisorId, int trunkGroupId);

        #endregion

        #region Supervisor View

        /// <summary>
        /// This is the hunt-group counterpart of GetTrunkGroupsSupervisor. The link is maintained
        /// by the two operations that follow.
        /// </summary>
        [WebMethod(MessageName = "GetHuntGroupsSupervisor")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetHuntGroupsSupervisor", ParameterStyle = SoapParameterStyle.Default)]
        List<HuntGroup> GetHuntGroupsSupervisor(int supervisorId);

        /// <summary>
        /// Argument order is supervisorId first, then huntGroupId. Both are ints, so the compiler
        /// will not catch a swap.
        /// </summary>
        [WebMethod(MessageName = "CreateHuntGroupSupervisor")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateHuntGroupSupervisor", ParameterStyle = SoapParameterStyle.Default)]
        ServiceResponseBase CreateHuntGroupSupervisor(int supervisorId, int huntGroupId);

        /// <summary>
        /// This must be given the same pair that was used with CreateHuntGroupSupervisor.
        /// </summary>
        [WebMethod(MessageName = "DeleteHuntGroupSupervisor")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteHuntGroupSupervisor", ParameterStyle = SoapParameterStyle.Default)]
        ServiceResponseBase DeleteHuntGroupSupervisor(int supervisorId, int huntGroupId);

        /// <summary>
        /// This is keyed by viewId, not supervisorId. The hunt groups placed in a view are managed
        /// by CreateHuntGroupView, UpdateHuntGroupView and DeleteHuntGroupView.
        /// </summary>
        [WebMethod(MessageName = "GetHuntGroupsView")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetHuntGroupsView", ParameterStyle = SoapParameterStyle.Default)]
        List<HuntGroup> GetHuntGroupsView(int viewId);

        /// <summary>
        /// Create and Update take the same SupervisorView type and return the same response type.
        /// Only the operation name decides which one happens.
        /// </summary>
        [WebMethod(MessageName = "CreateSupervisorView")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateSupervisorView", ParameterStyle = SoapParameterStyle.Default)]
        SupervisorViewResponse CreateSupervisorView(SupervisorView supervisorView);

        /// <summary>
        /// This takes the whole view object, not an id. The view is identified from inside the
        /// SupervisorView that is passed.
        /// </summary>
        [WebMethod(MessageName = "UpdateSupervisorView")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateSupervisorView", ParameterStyle = SoapParameterStyle.Default)]
        SupervisorViewResponse UpdateSupervisorView(SupervisorView supervisorView);

        /// <summary>
        /// This returns the views for one supervisor. The viewId values it yields are the keys used
        /// by the view, settings and stat operations below.
        /// </summary>
        [WebMethod(MessageName = "GetSupervisorViews")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSupervisorViews", ParameterStyle = SoapParameterStyle.Default)]
        List<SupervisorView> GetSupervisorViews(int supervisorId);

        /// <summary>
        /// This is stored separately from the view itself. It pairs with GetSupervisorViewSettings,
        /// which reads it back by viewId.
        /// </summary>
        [WebMethod(MessageName = "UpdateSupervisorViewSettings")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateSupervisorViewSettings", ParameterStyle = SoapParameterStyle.Default)]
        SupervisorViewResponse UpdateSupervisorViewSettings(ViewSettings viewSettings);

        /// <summary>
        /// Reads back the settings written by UpdateSupervisorViewSettings.
        /// </summary>
        [WebMethod(MessageName = "GetSupervisorViewSettings")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSupervisorViewSettings", ParameterStyle = SoapParameterStyle.Default)]
        ViewSettings GetSupervisorViewSettings(int viewId);

        /// <summary>
        /// The sortOrder is given by the caller. This contract does not renumber other entries or
        /// reject duplicate sort orders.
        /// </summary>
        [WebMethod(MessageName = "CreateHuntGroupView")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateHuntGroupView", ParameterStyle = SoapParameterStyle.Default)]
        ServiceResponseBase CreateHuntGroupView(int viewId, int huntGroupId, int sortOrder);

        /// <summary>
        /// Here (viewId, huntGroupId) identifies the entry and sortOrder is the value that changes.
        /// The signature is identical to CreateHuntGroupView.
        /// </summary>
        [WebMethod(MessageName = "UpdateHuntGroupView")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateHuntGroupView", ParameterStyle = SoapParameterStyle.Default)]
        ServiceResponseBase UpdateHuntGroupView(int viewId, int huntGroupId, int sortOrder);

        /// <summary>
        /// No sortOrder is passed, because the (viewId, huntGroupId) pair alone identifies the
        /// entry.
        /// </summary>
        [WebMethod(MessageName = "DeleteHuntGroupView")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteHuntGroupView", ParameterStyle = SoapParameterStyle.Default)]
        ServiceResponseBase DeleteHuntGroupView(int viewId, int huntGroupId);

        /// <summary>
        /// Stat lookups are scoped to a view and a view component together. The same stat can
        /// appear under different components of one view.
        /// </summary>
        [WebMethod(MessageName = "GetStatLookupView")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetStatLookupView", ParameterStyle = SoapParameterStyle.Default)]
        List<StatLookup> GetStatLookupView(int viewId, int viewComponent);

        /// <summary>
        /// The key is (viewId, viewComponent, statId), and sortOrder is the stored value. All four
        /// are ints, so keep the argument order exactly as declared.
        /// </summary>
        [WebMethod(MessageName = "CreateStatLookupView")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateStatLookupView", ParameterStyle = SoapParameterStyle.Default)]
        ServiceResponseBase CreateStatLookupView(int viewId, int viewComponent, int statId, int sortOrder);

        /// <summary>
        /// This has the same signature as CreateStatLookupView. The first three arguments locate
        /// the entry and sortOrder is replaced.
        /// </summary>
        [WebMethod(MessageName = "UpdateStatLookupView")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateStatLookupView", ParameterStyle = SoapParameterStyle.Default)]
        ServiceResponseBase UpdateStatLookupView(int viewId, int viewComponent, int statId, int sortOrder);

        /// <summary>
        /// The three-part key must match what was passed to CreateStatLookupView.
        /// </summary>
        [WebMethod(MessageName = "DeleteStatLookupView")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteStatLookupView", ParameterStyle = SoapParameterStyle.Default)]
        ServiceResponseBase DeleteStatLookupView(int viewId, int viewComponent, int statId);

        /// <summary>
        /// This takes no view arguments. It returns the full set of stats that the per-view lookups
        /// choose from.
        /// </summary>
        [WebMethod(MessageName = "GetStatLookup")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetStatLookup", ParameterStyle = SoapParameterStyle.Default)]
        List<StatLookup> GetStatLookup();

        #endregion

        #region Parameter 

        /// <summary>
        /// Parameters belong to a (viewId, viewComponent, statId) entry. The key is taken from
        /// inside the StatParameter object.
        /// </summary>
        [WebMethod(MessageName = "CreateStatParameter")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateStatParameter", ParameterStyle = SoapParameterStyle.Default)]
        ServiceResponseBase CreateStatParameter(StatParameter parameter);

        /// <summary>
        /// This has the same type as CreateStatParameter. Which row gets updated is decided by the
        /// key inside the object.
        /// </summary>
        [WebMethod(MessageName = "UpdateStatParameter")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateStatParameter", ParameterStyle = SoapParameterStyle.Default)]
        ServiceResponseBase UpdateStatParameter(StatParameter parameter);

        /// <summary>
        /// Parameters are read back using the same three-part key as the stat lookup entries.
        /// </summary>
        [WebMethod(MessageName = "GetStatParameters")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetStatParameters", ParameterStyle = SoapParameterStyle.Default)]
        List<StatParameter> GetStatParameters(int viewId, int viewComponent, int statId);

        #endregion

        #region CSR
        /// <summary>
        /// Gets all csrs
        /// </summary>
        [WebMethod(MessageName = "ListAllCSRs")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllCSRs", ParameterStyle = SoapParameterStyle.Default)]
        List<CSR> ListAllCSRs();

        /// <summary>
        /// Gets all CSRs that have been to a queue
        /// </summary>
        [WebMethod(MessageName = "ListAllQueueCSRs")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllQueueCSRs", ParameterStyle = SoapParameterStyle.Default)]
        List<CSR> ListAllQueueCSRs();

        /// <summary>
        /// Returns a list of csrs who are members of the associated hunt group
        /// </summary>
        [WebMethod(MessageName = "GetCSRsInHuntGroup")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetCSRsInHuntGroup", ParameterStyle = SoapParameterStyle.Default)]
        List<CSR> GetCSRsInHuntGroup(int huntGroupId);

        /// <summary>
        /// Returns a list of hunt groups associated with the given csr
        /// </summary>
        [WebMethod(MessageName = "GetHuntGroupsForCSR")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetHuntGroupsForCSR", ParameterStyle = SoapParameterStyle.Default)]
        List<HuntGroup> GetHuntGroupsForCSR(int userId);

        /// <summary>
        /// Returns an entire list of csr activies for this installation
        /// </summary>
        [WebMethod(MessageName = "ListAllCSRActivities")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllCSRActivities", ParameterStyle = SoapParameterStyle.Default)]
        List<Activity> ListAllCSRActivities();

        /// <summary>
        /// Gets a csr, returns csr.
        /// </summary>
        /// <param name="userId"></param>
        [WebMethod(MessageName = "GetCSR")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetCSR", ParameterStyle = SoapParameterStyle.Default)]
        Galdevia.SBCC.Services.BusinessLogic.Entities.CSR GetCSR(int userId);

        /// <summary>
        /// Updates a CSR, used where alarms are assigned to a CSR
        /// </summary>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateCSR", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "UpdateCSR")]
        CSRResponse UpdateCSR(CSR userToBeUpdated);

        #endregion

        #region Monitor Alarm

        /// <summary>
        /// This method is used to get the list of Monitoring Alarms
        /// </summary>
        [WebMethod(MessageName = "GetMonitoringAlarms")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetMonitoringAlarms", ParameterStyle = SoapParameterStyle.Default)]
        List<MonitorAlarm> GetMonitoringAlarms();

        #endregion

        #region DataBase Info

        /// <summary>
        /// Gets the schema version.
        /// </summary>
        /// <returns></returns>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSchemaVersion", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "GetSchemaVersion")]
        string GetSchemaVersion();

        /// <summary>
        /// Gets the database version.
        /// </summary>
        /// <returns></returns>
        [WebMethod(MessageName = "GetDatabaseVersion")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetDatabaseVersion", ParameterStyle = SoapParameterStyle.Default)]
        string GetDatabaseVersion();

        #endregion

        #region System Settings
        /// <summary>
        /// Gets the value for the given name from the database.
        /// </summary>
        /// <returns></returns>
        [WebMethod(MessageName = "GetSystemSetting")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSystemSetting", ParameterStyle = SoapParameterStyle.Default)]
        string GetSystemSetting(string name);

        /// <summary>
        /// Sets the value for the given name in the database.
        /// </summary>
        /// <returns></returns>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/SetSystemSetting", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "SetSystemSetting")]
        void SetSystemSetting(string name, string value);

        /// <summary>
        /// Returns a list of all <see cref="SystemSetting"/> entries.
        /// </summary>
        /// <returns></returns>
        [WebMethod(MessageName = "GetSystemSettings")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetSystemSettings", ParameterStyle = SoapParameterStyle.Default)]
        List<SystemSetting> GetSystemSettings();
        #endregion

        #region Wallboard

        #region Get Wallboards List

        /// <summary>
        /// This method is used to list all the Wallboards.
        /// </summary>
        /// <returns></returns>
        [WebMethod(MessageName = "ListAllWallboards")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllWallboards", ParameterStyle = SoapParameterStyle.Default)]
        List<WallboardDefinition> ListAllWallboards(bool populateLoggedIn);

        #endregion

        #region List All WallboardUsers

        /// <summary>
        /// This returns the base type UserBase. XmlSerializer only emits derived types it is told
        /// about, so the runtime subtype of each item depends on XmlInclude declarations on the
        /// entity.
        /// </summary>
        [WebMethod(MessageName = "ListAllWallboardUsers")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListAllWallboardUsers", ParameterStyle = SoapParameterStyle.Default)]
        List<UserBase> ListAllWallboardUsers();

        #endregion

        #region Get Wallboard User By UniqueID

        /// <summary>
        ///  This method is used to get Wallboard User for the specified UniqueID.
        /// </summary>
        /// <param name="userUniqueID"></param>
        /// <returns></returns>
        [WebMethod(MessageName = "GetWallboardUserByUniqueID")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetWallboardUserByUniqueID", ParameterStyle = SoapParameterStyle.Default)]
        UserBase GetWallboardUserByUniqueID(string uniqueID);

        #endregion

        #region Get Wallboard for Supervisor List

        /// <summary>
        /// This method is used to get the Wallboards for the specified supervisor.
        /// </summary>
        /// <param name="userId">Supervisor Id ".
        /// <returns></returns>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetWallboardsForSupervisor", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "GetWallboardsForSupervisor")]
        List<WallboardDefinition> GetWallboardsForSupervisor(int supervisorId);
        #endregion

        #region Get Wallboard Definition

        /// <summary>
        /// This method is used to get the Wallboard Definition.
        /// </summary>
        /// <param name="wallboardId">Wallboard Id ".
        /// <returns></returns>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetWallboardDefinition", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "GetWallboardDefinition")]
        WallboardDefinition GetWallboardDefinition(int wallboardId);

        #endregion

        #region Update Wallboard Definition

        /// <summary>
        /// This method is used to Update WallboardDefinition
        /// </summary>
        /// <param name="WallboardDefinition">WallboardDefinition.<param name="updateXMLDefinition">Bool for Update Xml; true if Xml should be Updated".
        /// <returns></returns>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateWallboardDefinition", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "UpdateWallboardDefinition")]
        void UpdateWallboardDefinition(WallboardDefinition wallboardDefinition, bool updateXMLDefinition);
        #endregion

        #region Create Wallboard Definition

        /// <summary>
        /// This method is used to create Wallboard Definition
        /// </summary>
        /// <param name="WallboardDefinition">WallboardDefinition.
        /// <returns></returns>
        [WebMethod(MessageName = "CreateWallboardDefinition")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateWallboardDefinition", ParameterStyle = SoapParameterStyle.Default)]
        WallboardDefinition CreateWallboardDefinition(WallboardDefinition wallboardDefinition);

        #endregion

        #region Is Wallboard Locked
        /// <summary>
        /// This method is used to Check if Wallboard is currently locked for wizard. is used by the DSO
        /// </summary>
        /// <param name="WallboardDefinition">Wallboard Id.
        /// <returns></returns>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/IsWallboardLocked", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "IsWallboardLocked")]
        Boolean IsWallboardLocked(int wallboardId);
        #endregion

        #region Wallboard Keep Alive
        /// <summary>
        /// This method is called after every fixed poll interval to determine if the wallboard 
        /// is/is not still running . It also updates the time stamp in the database about the last polled
        /// time.
        /// </summary>
        /// <param name="WallboardDefinition">Wallboard Id.
        /// <returns></returns>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/WallboardKeepAlive", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "WallboardKeepAlive")]
        void WallboardKeepAlive(int wallboardId);
        #endregion

        #endregion  // Wallboard

        #region WallboardUser

        #region Create Wallboard User

        /// <summary>
        /// This method is used to Create the Wallboard User
        /// </summary>
        /// <param name="wallboardUserToBeCreated">Wallboard User which has to be created.</param>
        /// <returns></returns>        
        [WebMethod(MessageName = "CreateWallboardUser")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CreateWallboardUser", ParameterStyle = SoapParameterStyle.Default)]
        WallboardUserResponse CreateWallboardUser(WallboardUser wallboardUserToBeCreated);

        #endregion

        #region  Is Wallboard User Created

        /// <summary>
        /// This method is used to check if Wallboard User is created or not
        /// </summary>
        /// <returns></returns>
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/IsWallboardUserCreated", ParameterStyle = SoapParameterStyle.Default)]
        [WebMethod(MessageName = "IsWallboardUserCreated")]
        IsWallboardUserCreatedServiceResponse IsWallboardUserCreated();

        #endregion

        #region Delete Wallboard User

        /// <summary>
        /// The argument is the full WallboardUser, not an id, so the caller must supply a populated
        /// object to identify the user to delete.
        /// </summary>
        [WebMethod(MessageName = "DeleteWallboardUser")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteWallboardUser", ParameterStyle = SoapParameterStyle.Default)]
        ServiceResponseBase DeleteWallboardUser(WallboardUser wallboardToBeDeleted);
        #endregion

        #endregion // WallboardUser

        #region MessageBroker

        /// <summary>
        /// The returned int is the id that WallboardMessageGet and WallboardMessageDelete take as
        /// messageId.
        /// </summary>
        [WebMethod(MessageName = "WallboardMessageAdd")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/WallboardMessageAdd", ParameterStyle = SoapParameterStyle.Default)]
        int WallboardMessageAdd(WallboardMessage message);

        /// <summary>
        /// The message to update is identified from inside the WallboardMessage object. No separate
        /// id argument is passed.
        /// </summary>
        [WebMethod(MessageName = "WallboardMessageUpdate")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/WallboardMessageUpdate", ParameterStyle = SoapParameterStyle.Default)]
        void WallboardMessageUpdate(WallboardMessage message);

        /// <summary>
        /// The messageId here is the value that WallboardMessageAdd returned.
        /// </summary>
        [WebMethod(MessageName = "WallboardMessageGet")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/WallboardMessageGet", ParameterStyle = SoapParameterStyle.Default)]
        WallboardMessage WallboardMessageGet(int messageId);

        /// <summary>
        /// This takes no filter and returns every stored message.
        /// </summary>
        [WebMethod(MessageName = "WallboardMessageGetAll")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/WallboardMessageGetAll", ParameterStyle = SoapParameterStyle.Default)]
        List<WallboardMessage> WallboardMessageGetAll();

        /// <summary>
        /// This returns void, so deleting an id that does not exist gives the caller nothing to
        /// check apart from a possible SOAP fault.
        /// </summary>
        [WebMethod(MessageName = "WallboardMessageDelete")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/WallboardMessageDelete", ParameterStyle = SoapParameterStyle.Default)]
        void WallboardMessageDelete(int messageId); 
        #endregion  // MessageBroker

        #region DashboardPane

        /// <summary>
        /// Panes are listed per supervisor. UpdateDashboardPane takes a single pane back, so the
        /// pane object itself must carry its identity.
        /// </summary>
        [WebMethod(MessageName = "GetDashboardPanes")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetDashboardPanes", ParameterStyle = SoapParameterStyle.Default)]
        List<DashboardPane> GetDashboardPanes(int supervisorId);

        /// <summary>
        /// Only one pane is updated per call. A layout with several panes needs one call for each
        /// pane.
        /// </summary>
        [WebMethod(MessageName = "UpdateDashboardPane")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateDashboardPane", ParameterStyle = SoapParameterStyle.Default)]
        void UpdateDashboardPane(DashboardPane pane);

        /// <summary>
        /// There is one goal object per supervisorId, unlike panes, which are returned as a list.
        /// </summary>
        [WebMethod(MessageName = "GetDashboardGoal")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetDashboardGoal", ParameterStyle = SoapParameterStyle.Default)]
        DashboardGoal GetDashboardGoal(int supervisorId);

        /// <summary>
        /// The goal is written back as a whole object. The supervisor it belongs to is not a
        /// separate argument.
        /// </summary>
        [WebMethod(MessageName = "UpdateDashboardGoal")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateDashboardGoal", ParameterStyle = SoapParameterStyle.Default)]
        void UpdateDashboardGoal(DashboardGoal goal);

        #endregion
        #region Generic and Legacy

        /// <summary>
        /// Returns the last exception string which caused system instability to the supervisor using 
        /// the wizard so that he can communicate it to customer support rather than restart himself.
        /// </summary>
        /// <returns>Last exception string.</returns>
        [WebMethod(MessageName = "GetLastException")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetLastException", ParameterStyle = SoapParameterStyle.Default)]
        string GetLastException();

        /// <summary>
        /// Legacy method used to perform a restart during certain scenarios.
        /// </summary>
        [WebMethod(MessageName = "Restart")]
        [SoapDocumentMethod("http://Galdevia.SBCC.Services.ServiceContracts/2007/10/Restart", ParameterStyle = SoapParameterStyle.Default)]
        void Restart();

        #endregion
    }
}
