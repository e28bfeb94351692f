/*
 * Wraps every operation of the management web service so that web-client pages call plain methods
 * and get back either the service's result or a ServiceException whose type they can switch on.
 * The constructor builds one proxy per agent from the ManagementWebServiceAddress app setting and
 * a security header, and every later method shares that proxy. Each method wraps its arguments in
 * the generated request and body types, reads the result from the response body, and sends any
 * failure through HandleException. The create methods also check the service's result code and
 * throw through Refused before returning. Dispose closes the proxy's channel, and the agent is not
 * used after that.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Security;
using System.ServiceModel;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Switch = Galdevia.SBCC.WebClient.ServiceAgents.managementService.Switch;

namespace Galdevia.SBCC.WebClient.ServiceAgents
{
    /// <summary>
    /// Agent of the management service: each call goes through the generated ManagementService client,
    /// with the user's name and password hash (and the browser session id) in the headers of every message.
    /// </summary>
    public sealed class ManagementServiceAgent : ServiceAgentBase, IManagementServiceAgent
    {
        /// <summary>
        /// Proxy to the web service.
        /// </summary>
        private ManagementServiceClient serviceProxy;

        /// <summary>
        /// Read by HandleException to decide whether a failed call also goes to the event log. The
        /// trace entry in LoggingManager is written either way.
        /// </summary>
        private readonly bool m_suppressEvents;

        /// <summary>
        /// Anonymous agent: no credentials travel with the calls.
        /// </summary>
        public ManagementServiceAgent()
            : this(null, null, null, 0, false)
        {
        }

        /// <summary>
        /// Agent for a user.
        /// </summary>
        public ManagementServiceAgent(LoginBase login, SecureString passwordHash, string browserSessionId)
            : this(login, passwordHash, browserSessionId, 0, false)
        {
        }

        /// <summary>
        /// Agent for a user with a per-call timeout (0 keeps the binding's) and optionally no event-log entries.
        /// </summary>
        public ManagementServiceAgent(LoginBase login, SecureString passwordHash, string browserSessionId, int timeoutMs, bool suppressEvents)
        {
            // Set before the try so that HandleException has the setting for every later call. The
            // catch below reads the parameter directly instead.
            m_suppressEvents = suppressEvents;
            try
            {
                // The header is built even for the anonymous agent, so the browser session id
                // travels with every call. When login is null the header has no Identity.
                var securityHeader = new UserNameSecurityData { BrowserSessionId = browserSessionId };
                if (login != null)
                {
                    // RecoverSecureString turns the SecureString back into the plain string that
                    // UserIdentity takes. The value is passed on as the caller hashed it, and
                    // nothing in this class hashes it.
                    securityHeader.Identity = new UserIdentity(login.Username, SecurityCommon.RecoverSecureString(passwordHash));
                }

                // ConfigurationManager returns null when the key is absent from appSettings, and
                // the next check turns that null into an exception.
                string serviceAddress = ConfigurationManager.AppSettings["ManagementWebServiceAddress"];
                if (serviceAddress == null)
                {
                    // Thrown inside the try, so this exception is written to the logs below before
                    // it leaves the constructor like any other failure.
                    throw new System.ApplicationException("Management service URL was not available");
                }

                // The proxy and its header are set only here and stay fixed for the agent's life,
                // so a different user or session needs a new agent.
                serviceProxy = ProxyFactory.CreateProxy<ManagementServiceClient, ManagementService>(serviceAddress, securityHeader);
                // Only a positive value changes the channel's OperationTimeout, and 0 or a
                // negative value keeps the binding's. For example, 30000 gives a TimeSpan of
                // 00:00:30 for every call made through this proxy.
                if (timeoutMs > 0)
                {
                    serviceProxy.InnerChannel.OperationTimeout = TimeSpan.FromMilliseconds(timeoutMs);
                }
            }
            catch (Exception ex)
            {
                // Event id 2008 is the same one HandleException uses, so construction failures and
                // call failures are logged alike. suppressEvents skips only the event log, not the
                // trace entry below.
                if (!suppressEvents)
                {
                    EventLogger.Log(EventLogger.EventLogSource.SourceName, EventLogEntryType.Error, EventLogger.EventLogCategory.SourceName, 2008, "Exception: " + ex.ToString());
                }
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                // throw; rethrows the original exception with its stack. A construction failure is
                // never turned into a ServiceException, because HandleException is not called
                // here.
                throw;
            }
        }

        /// <summary>
        /// Closes the proxy; the agent is not used afterwards.
        /// </summary>
        public void Dispose()
        {
            // The first Dispose clears the field, so this check makes a second Dispose a no-op.
            if (serviceProxy != null)
            {
                // CloseProxy is given the proxy's inner channel, not the generated client object.
                CloseProxy(serviceProxy.InnerChannel);
                // A call made after this line reaches a null proxy and fails with a
                // NullReferenceException. HandleException logs that exception and passes it on as
                // it is.
                serviceProxy = null;
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Turns a failed call into the ServiceException the callers switch on: a refused user name token is
        /// CallFailedAuthentication, a session without role licences CallFailedAuthorization, no answer
        /// CommunicationFailure or TimeoutOnOperation. A refusal (Refused) is passed on as it is; other failures are
        /// logged and passed on unchanged.
        /// </summary>
        private Exception HandleException(Exception ex)
        {
            // This covers the ServiceExceptions that Refused raises inside the methods' own try
            // blocks. They go back untouched and unlogged, so a refused create never reaches the
            // event log.
            if (ex is ServiceException)
            {
                return ex;
            }
            // The message is lowered once so that the text checks below match in any case. For
            // example, a fault reading "SecurityFault: token rejected" contains "securityfault".
            string lowerMsg = ex.Message.ToLower();
            // This check comes first. The new ServiceException keeps only the message, not the
            // original exception or its stack.
            if (ex is TimeoutException)
            {
                return new ServiceException(ex.Message, ServiceException.ServiceExceptionType.TimeoutOnOperation);
            }
            // FaultException is tested before CommunicationException because it derives from it. A
            // fault whose text matches none of the three checks leaves this branch and is logged
            // and returned unchanged, so it is not read as CommunicationFailure.
            if (ex is FaultException)
            {
                // The fault text of the service: WSE's refusal of the user name token, or the licence check
                // of the session (025 CustomSOAPExtension).
                if (lowerMsg.Contains("securityfault") || lowerMsg.Contains("could not be authenticated"))
                {
                    // The checks run in order. A text holding both "could not be authenticated"
                    // and "no licenses available" is therefore read as CallFailedAuthentication.
                    return new ServiceException(ex.Message, ServiceException.ServiceExceptionType.CallFailedAuthentication);
                }
                if (lowerMsg.Contains("no licenses available"))
                {
                    return new ServiceException(ex.Message, ServiceException.ServiceExceptionType.CallFailedAuthorization);
                }
                if (lowerMsg.Contains("user logon not enabled"))
                {
                    // Like the two checks above, this text is matched only inside a fault. The
                    // same words in any other exception are not translated.
                    return new ServiceException(ex.Message, ServiceException.ServiceExceptionType.LogonNotEnabled);
                }
            }
            else if (ex is CommunicationException)
            {
                // Any other CommunicationException, such as an endpoint that cannot be reached,
                // becomes CommunicationFailure. Every translated exception returns before the
                // logging below, so none of them is logged here.
                return new ServiceException(ex.Message, ServiceException.ServiceExceptionType.CommunicationFailure);
            }
            // Only exceptions left untranslated reach this point. The trace entry is always
            // written, and the event-log entry only when the agent was built without
            // suppressEvents.
            LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
            if (!m_suppressEvents)
            {
                EventLogger.Log(EventLogger.EventLogSource.SourceName, EventLogEntryType.Error, EventLogger.EventLogCategory.SourceName, 2008, "Exception: " + ex.ToString());
            }
            // The same object is returned, so the caller's throw raises the original exception
            // type rather than a ServiceException.
            return ex;
        }

        /// <summary>
        /// The service answers a refused create with its result code (and a negative id in place of the new user's);
        /// the web client reads the refusal as the ServiceException of the type given for the code.
        /// </summary>
        private static ServiceException Refused(object resultCode, ServiceException.ServiceExceptionType type)
        {
            // Enum result codes concatenate by name, so DuplicateLogin gives "The management
            // service refused the call: DuplicateLogin". The exception is thrown inside the
            // caller's try and passes through HandleException unchanged.
            return new ServiceException("The management service refused the call: " + resultCode, type);
        }

        public UserBase GetLoginRoles()
        {
            try
            {
                // The request body is empty, so the only input this class sends is the header set
                // in the constructor. The UserBase is read from the response body.
                return serviceProxy.GetLoginRoles(new GetLoginRolesRequest(new GetLoginRolesRequestBody())).Body.GetLoginRolesResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public UserBase RecoverSession(string existingSessionId)
        {
            try
            {
                // The earlier session id goes in the body. A fault such as a refused token reaches
                // the caller as a ServiceException by way of HandleException.
                return serviceProxy.RecoverSession(new RecoverSessionRequest(new RecoverSessionRequestBody(existingSessionId))).Body.RecoverSessionResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public void Logout()
        {
            try
            {
                // Unlike ForceLogout, this proxy operation takes no argument, so the only data
                // sent is the constructor's header.
                serviceProxy.Logout();
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public void ForceLogout(string sessionId)
        {
            try
            {
                // The session id to end goes in the body. The response is not read, so success
                // shows only as the absence of an exception.
                serviceProxy.ForceLogout(new ForceLogoutRequest(new ForceLogoutRequestBody(sessionId)));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public ServiceResponseBase ChangePassword(SecureString passwordHash)
        {
            try
            {
                // The new hash is recovered to plain text for the body. The header still carries
                // the hash given to the constructor, because nothing here updates it.
                return serviceProxy.ChangePassword(new ChangePasswordRequest(new ChangePasswordRequestBody(SecurityCommon.RecoverSecureString(passwordHash)))).Body.ChangePasswordResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public ServiceResponseBase ResetPassword(string emailAddress, SecureString passwordHash, ResetPasswordOption resetOption)
        {
            try
            {
                // The e-mail address, the recovered hash and the reset option travel together in
                // one body. The result is returned without any check, so the caller reads the
                // outcome from it.
                return serviceProxy.ResetPassword(new ResetPasswordRequest(new ResetPasswordRequestBody(emailAddress, SecurityCommon.RecoverSecureString(passwordHash), resetOption))).Body.ResetPasswordResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public SuperAdminResponse CreateSuperAdmin(SuperAdmin admin)
        {
            try
            {
                // the create-admin page's AllowRelogin is no role of the service's contract (it cannot be sent); the
                // service makes the account a super administrator itself
                admin.UserRole &= ~UserRole.AllowRelogin;
                // The mask clears the flag on the caller's own object, so it stays cleared after
                // the call, even when the create is refused. For example, a role holding
                // AllowRelogin and one other flag is sent with only the other flag, and a role
                // without AllowRelogin is sent unchanged.
                SuperAdminResponse response = serviceProxy.CreateSuperAdmin(new CreateSuperAdminRequest(new CreateSuperAdminRequestBody(admin))).Body.CreateSuperAdminResult;
                switch (response.CreateSuperAdminResponse)
                {
                    case CreateSuperAdminResult.DuplicateLogin:
                    case CreateSuperAdminResult.DuplicateEmail:
                        // Both duplicate codes map to one type, so the caller can tell a duplicate
                        // login from a duplicate e-mail only by the code named in the message.
                        throw Refused(response.CreateSuperAdminResponse, ServiceException.ServiceExceptionType.UsernameOrEmailAlreadyExists);
                    case CreateSuperAdminResult.DuplicateAdmin:
                        // Any result code not listed, success included, leaves the switch, and the
                        // response is returned to the caller.
                        throw Refused(response.CreateSuperAdminResponse, ServiceException.ServiceExceptionType.LastSuperAdminCreated);
                }
                return response;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public SuperAdminResponse UpdateSuperAdmin(SuperAdmin admin)
        {
            try
            {
                // Unlike the create, the update sends the admin as given and returns the response
                // without checking its result code.
                return serviceProxy.UpdateSuperAdmin(new UpdateSuperAdminRequest(new UpdateSuperAdminRequestBody(admin))).Body.UpdateSuperAdminResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public GetSuperAdminServiceResponse GetSuperAdmin()
        {
            try
            {
                // The body is empty. The GetSuperAdminServiceResponse comes back as the service
                // sends it.
                return serviceProxy.GetSuperAdmin(new GetSuperAdminRequest(new GetSuperAdminRequestBody())).Body.GetSuperAdminResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public IsSuperAdminCreatedServiceResponse IsSuperAdminCreated()
        {
            try
            {
                // The body is empty, and the response is returned without any check. The caller
                // reads from it whether the account exists.
                return serviceProxy.IsSuperAdminCreated(new IsSuperAdminCreatedRequest(new IsSuperAdminCreatedRequestBody())).Body.IsSuperAdminCreatedResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public WallboardUserResponse CreateWallboardUser(WallboardUser wallboardUser)
        {
            try
            {
                WallboardUserResponse response = serviceProxy.CreateWallboardUser(new CreateWallboardUserRequest(new CreateWallboardUserRequestBody(wallboardUser))).Body.CreateWallboardUserResult;
                // The result code is checked here, inside the try, so a refusal thrown below is
                // caught and passed on unchanged by HandleException.
                switch (response.CreateWallboardUserResponse)
                {
                    // The web client's create of a wallboard user reads a name in use and the reached number of
                    // accounts as UserMaxAccountsOverride (its UserNameNonUnique adds a view to the user of that name).
                    case CreateWallboardUserResult.UsernameInUse:
                    case CreateWallboardUserResult.TooManySupervisors:
                    case CreateWallboardUserResult.TooManyWallboardUsers:
                        // All three codes map to one type, so the enum name in the message is the
                        // only way to tell them apart.
                        throw Refused(response.CreateWallboardUserResponse, ServiceException.ServiceExceptionType.UserMaxAccountsOverride);
                }
                // Every other code, success included, returns the full response, and the caller
                // reads any other outcome from it.
                return response;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public UserBase[] ListAllWallboardUsers()
        {
            try
            {
                // The array is returned as the proxy gives it, and the agent adds no filtering or
                // null handling.
                return serviceProxy.ListAllWallboardUsers(new ListAllWallboardUsersRequest(new ListAllWallboardUsersRequestBody())).Body.ListAllWallboardUsersResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public UserBase GetWallboardUserByUniqueID(string uniqueID)
        {
            try
            {
                // The unique id is passed through as a string, and the UserBase is read from the
                // response body.
                return serviceProxy.GetWallboardUserByUniqueID(new GetWallboardUserByUniqueIDRequest(new GetWallboardUserByUniqueIDRequestBody(uniqueID))).Body.GetWallboardUserByUniqueIDResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public IsWallboardUserCreatedServiceResponse IsWallboardUserCreated()
        {
            try
            {
                // The body is empty. As with IsSuperAdminCreated, the caller reads the answer from
                // the response.
                return serviceProxy.IsWallboardUserCreated(new IsWallboardUserCreatedRequest(new IsWallboardUserCreatedRequestBody())).Body.IsWallboardUserCreatedResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public ServiceResponseBase DeleteWallboardUser(WallboardUser wallboardUser)
        {
            try
            {
                // The whole WallboardUser object is sent, not just an id. The ServiceResponseBase
                // is returned without checking.
                return serviceProxy.DeleteWallboardUser(new DeleteWallboardUserRequest(new DeleteWallboardUserRequestBody(wallboardUser))).Body.DeleteWallboardUserResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public Supervisor[] ListAllSupervisors(bool populateLoggedIn)
        {
            try
            {
                // populateLoggedIn is forwarded unchanged in the body, and the array is returned
                // as the service sends it.
                return serviceProxy.ListAllSupervisors(new ListAllSupervisorsRequest(new ListAllSupervisorsRequestBody(populateLoggedIn))).Body.ListAllSupervisorsResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public GetSupervisorServiceResponse GetSupervisor(int userId)
        {
            try
            {
                // The user id goes in the body, and the response wrapper is returned without any
                // check.
                return serviceProxy.GetSupervisor(new GetSupervisorRequest(new GetSupervisorRequestBody(userId))).Body.GetSupervisorResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public SupervisorResponse CreateSupervisor(Supervisor supervisor)
        {
            try
            {
                // The result code is checked inside the try, as in CreateSuperAdmin, so each
                // Refused exception passes through HandleException without being logged.
                SupervisorResponse response = serviceProxy.CreateSupervisor(new CreateSupervisorRequest(new CreateSupervisorRequestBody(supervisor))).Body.CreateSupervisorResult;
                switch (response.CreateSupervisorResponse)
                {
                    case CreateSupervisorResult.DuplicateLogin:
                    case CreateSupervisorResult.DuplicateEmail:
                        // As in CreateSuperAdmin, both duplicate codes become
                        // UsernameOrEmailAlreadyExists.
                        throw Refused(response.CreateSupervisorResponse, ServiceException.ServiceExceptionType.UsernameOrEmailAlreadyExists);
                    // KnownError is the data layer's -3: the licensed number of supervisors is reached.
                    case CreateSupervisorResult.KnownError:
                        throw Refused(response.CreateSupervisorResponse, ServiceException.ServiceExceptionType.SessionLimitReached);
                }
                // Any code not listed above, success included, returns the response to the caller.
                return response;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public SupervisorResponse UpdateSupervisor(Supervisor supervisor)
        {
            try
            {
                // Unlike the create, the update returns the response without checking its result
                // code.
                return serviceProxy.UpdateSupervisor(new UpdateSupervisorRequest(new UpdateSupervisorRequestBody(supervisor))).Body.UpdateSupervisorResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public ServiceResponseBase DeleteSupervisor(Supervisor supervisor)
        {
            try
            {
                // The whole Supervisor object is sent, and the response is returned without
                // checking.
                return serviceProxy.DeleteSupervisor(new DeleteSupervisorRequest(new DeleteSupervisorRequestBody(supervisor))).Body.DeleteSupervisorResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public TrunkGroup[] GetTrunkGroupSupervisor(int userId)
        {
            try
            {
                // The proxy operation is GetTrunkGroupsSupervisor in the plural, while this
                // method's name is singular. The result is the trunk groups for the user id.
                return serviceProxy.GetTrunkGroupsSupervisor(new GetTrunkGroupsSupervisorRequest(new GetTrunkGroupsSupervisorRequestBody(userId))).Body.GetTrunkGroupsSupervisorResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public ServiceResponseBase CreateTrunkGroupSupervisor(int userId, int trunkGroupId)
        {
            try
            {
                // The user id and trunk group id are sent together to link the two, and the
                // response is returned without checking.
                return serviceProxy.CreateTrunkGroupSupervisor(new CreateTrunkGroupSupervisorRequest(new CreateTrunkGroupSupervisorRequestBody(userId, trunkGroupId))).Body.CreateTrunkGroupSupervisorResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public ServiceResponseBase DeleteTrunkGroupSupervisor(int userId, int trunkGroupId)
        {
            try
            {
                // Removes the pairing made by CreateTrunkGroupSupervisor, taking the same two ids.
                return serviceProxy.DeleteTrunkGroupSupervisor(new DeleteTrunkGroupSupervisorRequest(new DeleteTrunkGroupSupervisorRequestBody(userId, trunkGroupId))).Body.DeleteTrunkGroupSupervisorResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public HuntGroup[] GetHuntGroupsSupervisor(int userId)
        {
            try
            {
                // The hunt groups for one user id are returned as an array from the response body.
                return serviceProxy.GetHuntGroupsSupervisor(new GetHuntGroupsSupervisorRequest(new GetHuntGroupsSupervisorRequestBody(userId))).Body.GetHuntGroupsSupervisorResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public ServiceResponseBase CreateHuntGroupSupervisor(int userId, int huntGroupId)
        {
            try
            {
                // The user id and hunt group id are sent together to link the two, and the
                // response is returned without checking.
                return serviceProxy.CreateHuntGroupSupervisor(new CreateHuntGroupSupervisorRequest(new CreateHuntGroupSupervisorRequestBody(userId, huntGroupId))).Body.CreateHuntGroupSupervisorResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public ServiceResponseBase DeleteHuntGroupSupervisor(int userId, int huntGroupId)
        {
            try
            {
                // Removes the pairing made by CreateHuntGroupSupervisor, taking the same two ids.
                return serviceProxy.DeleteHuntGroupSupervisor(new DeleteHuntGroupSupervisorRequest(new DeleteHuntGroupSupervisorRequestBody(userId, huntGroupId))).Body.DeleteHuntGroupSupervisorResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public SupervisorView[] GetSupervisorViews(int userId)
        {
            try
            {
                // The views for one user id are returned as the service sends them.
                return serviceProxy.GetSupervisorViews(new GetSupervisorViewsRequest(new GetSupervisorViewsRequestBody(userId))).Body.GetSupervisorViewsResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public SupervisorViewResponse CreateSupervisorView(SupervisorView view)
        {
            try
            {
                // The whole SupervisorView goes in the body, and the SupervisorViewResponse is
                // returned without checking its outcome.
                return serviceProxy.CreateSupervisorView(new CreateSupervisorViewRequest(new CreateSupervisorViewRequestBody(view))).Body.CreateSupervisorViewResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public SupervisorViewResponse UpdateSupervisorView(SupervisorView view)
        {
            try
            {
                // Same shape as CreateSupervisorView, with the update operation.
                return serviceProxy.UpdateSupervisorView(new UpdateSupervisorViewRequest(new UpdateSupervisorViewRequestBody(view))).Body.UpdateSupervisorViewResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public HuntGroup[] GetHuntGroupsView(int viewId)
        {
            try
            {
                // The hunt groups are keyed by the view id alone.
                return serviceProxy.GetHuntGroupsView(new GetHuntGroupsViewRequest(new GetHuntGroupsViewRequestBody(viewId))).Body.GetHuntGroupsViewResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public ServiceResponseBase CreateHuntGroupView(int viewId, int huntGroupId, int sortOrder)
        {
            try
            {
                // sortOrder travels with the view id and hunt group id. The agent does not check
                // or renumber it.
                return serviceProxy.CreateHuntGroupView(new CreateHuntGroupViewRequest(new CreateHuntGroupViewRequestBody(viewId, huntGroupId, sortOrder))).Body.CreateHuntGroupViewResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public ServiceResponseBase UpdateHuntGroupView(int viewId, int huntGroupId, int sortOrder)
        {
            try
            {
                // This takes the same three values as CreateHuntGroupView, so a hunt group's order
                // in a view is changed through this call.
                return serviceProxy.UpdateHuntGroupView(new UpdateHuntGroupViewRequest(new UpdateHuntGroupViewRequestBody(viewId, huntGroupId, sortOrder))).Body.UpdateHuntGroupViewResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public ServiceResponseBase DeleteHuntGroupView(int viewId, int huntGroupId)
        {
            try
            {
                // Only the view id and hunt group id are sent. sortOrder plays no part in a
                // delete.
                return serviceProxy.DeleteHuntGroupView(new DeleteHuntGroupViewRequest(new DeleteHuntGroupViewRequestBody(viewId, huntGroupId))).Body.DeleteHuntGroupViewResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public StatLookup[] GetStatLookupView(int viewId, int viewComponent)
        {
            try
            {
                // The lookups are keyed by the pair of view id and view component.
                return serviceProxy.GetStatLookupView(new GetStatLookupViewRequest(new GetStatLookupViewRequestBody(viewId, viewComponent))).Body.GetStatLookupViewResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public ServiceResponseBase CreateStatLookupView(int viewId, int viewComponent, int statId, int sortOrder)
        {
            try
            {
                // A stat entry is identified by view id, view component and stat id, and sortOrder
                // travels alongside them.
                return serviceProxy.CreateStatLookupView(new CreateStatLookupViewRequest(new CreateStatLookupViewRequestBody(viewId, viewComponent, statId, sortOrder))).Body.CreateStatLookupViewResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public ServiceResponseBase UpdateStatLookupView(int viewId, int viewComponent, int statId, int sortOrder)
        {
            try
            {
                // This takes the same four values as CreateStatLookupView.
                return serviceProxy.UpdateStatLookupView(new UpdateStatLookupViewRequest(new UpdateStatLookupViewRequestBody(viewId, viewComponent, statId, sortOrder))).Body.UpdateStatLookupViewResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public ServiceResponseBase DeleteStatLookupView(int viewId, int viewComponent, int statId)
        {
            try
            {
                // The delete is keyed by the three ids, without sortOrder.
                return serviceProxy.DeleteStatLookupView(new DeleteStatLookupViewRequest(new DeleteStatLookupViewRequestBody(viewId, viewComponent, statId))).Body.DeleteStatLookupViewResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public ViewSettings GetSupervisorViewSettings(int viewId)
        {
            try
            {
                // The ViewSettings for one view id are read from the response body.
                return serviceProxy.GetSupervisorViewSettings(new GetSupervisorViewSettingsRequest(new GetSupervisorViewSettingsRequestBody(viewId))).Body.GetSupervisorViewSettingsResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public SupervisorViewResponse UpdateSupervisorViewSettings(ViewSettings viewSettings)
        {
            try
            {
                // The whole ViewSettings object is sent, and a SupervisorViewResponse is returned,
                // as with the other view updates.
                return serviceProxy.UpdateSupervisorViewSettings(new UpdateSupervisorViewSettingsRequest(new UpdateSupervisorViewSettingsRequestBody(viewSettings))).Body.UpdateSupervisorViewSettingsResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public CSR[] ListAllCSRs()
        {
            try
            {
                // The body is empty, and the full CSR array is returned as the service sends it.
                return serviceProxy.ListAllCSRs(new ListAllCSRsRequest(new ListAllCSRsRequestBody())).Body.ListAllCSRsResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public CSR[] GetCSRsInHuntGroup(int huntGroupId)
        {
            try
            {
                // The CSRs are filtered by hunt group id, and that filtering happens on the
                // service side.
                return serviceProxy.GetCSRsInHuntGroup(new GetCSRsInHuntGroupRequest(new GetCSRsInHuntGroupRequestBody(huntGroupId))).Body.GetCSRsInHuntGroupResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public HuntGroup[] GetHuntGroupsForCSR(int userId)
        {
            try
            {
                // This is the reverse of GetCSRsInHuntGroup: it returns the hunt groups for one
                // CSR's user id.
                return serviceProxy.GetHuntGroupsForCSR(new GetHuntGroupsForCSRRequest(new GetHuntGroupsForCSRRequestBody(userId))).Body.GetHuntGroupsForCSRResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public CSR GetCSR(int userId)
        {
            try
            {
                // The user id goes in the body, and a single CSR comes back.
                return serviceProxy.GetCSR(new GetCSRRequest(new GetCSRRequestBody(userId))).Body.GetCSRResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public CSRResponse UpdateCSR(CSR agent)
        {
            try
            {
                // The whole CSR object is sent, and the CSRResponse is returned without checking.
                return serviceProxy.UpdateCSR(new UpdateCSRRequest(new UpdateCSRRequestBody(agent))).Body.UpdateCSRResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public ServiceResponseBase CreateStatParameter(StatParameter parameter)
        {
            try
            {
                // The whole StatParameter is sent, and the response is returned without checking.
                return serviceProxy.CreateStatParameter(new CreateStatParameterRequest(new CreateStatParameterRequestBody(parameter))).Body.CreateStatParameterResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public ServiceResponseBase UpdateStatParameter(StatParameter parameter)
        {
            try
            {
                // This has the same shape as CreateStatParameter, with the update operation.
                return serviceProxy.UpdateStatParameter(new UpdateStatParameterRequest(new UpdateStatParameterRequestBody(parameter))).Body.UpdateStatParameterResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public StatParameter[] GetStatParameters(int viewId, int viewComponent, int statId)
        {
            try
            {
                // The same three keys as the stat lookups select the parameters.
                return serviceProxy.GetStatParameters(new GetStatParametersRequest(new GetStatParametersRequestBody(viewId, viewComponent, statId))).Body.GetStatParametersResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public HuntGroup[] GetHuntGroups()
        {
            try
            {
                // The body is empty, and all hunt groups come back from the response body.
                return serviceProxy.GetHuntGroups(new GetHuntGroupsRequest(new GetHuntGroupsRequestBody())).Body.GetHuntGroupsResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public TrunkGroup[] GetTrunkGroups()
        {
            try
            {
                // The body is empty, and all trunk groups come back.
                return serviceProxy.GetTrunkGroups(new GetTrunkGroupsRequest(new GetTrunkGroupsRequestBody())).Body.GetTrunkGroupsResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public GetSwitchResponse ListAllSwitches()
        {
            try
            {
                // The result is a GetSwitchResponse wrapper, not a plain array, so the caller
                // unpacks the switches from it.
                return serviceProxy.ListAllSwitches(new ListAllSwitchesRequest(new ListAllSwitchesRequestBody())).Body.ListAllSwitchesResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public HuntGroupState[] ListAllHuntGroupStates()
        {
            try
            {
                // The body is empty, and the states array is returned as the service sends it.
                return serviceProxy.ListAllHuntGroupStates(new ListAllHuntGroupStatesRequest(new ListAllHuntGroupStatesRequestBody())).Body.ListAllHuntGroupStatesResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public StatLookup[] GetStatLookup()
        {
            try
            {
                // This has no view or component filter, unlike GetStatLookupView.
                return serviceProxy.GetStatLookup(new GetStatLookupRequest(new GetStatLookupRequestBody())).Body.GetStatLookupResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public Activity[] ListAllCSRActivities()
        {
            try
            {
                // The body is empty, and the activities are returned as the service sends them.
                return serviceProxy.ListAllCSRActivities(new ListAllCSRActivitiesRequest(new ListAllCSRActivitiesRequestBody())).Body.ListAllCSRActivitiesResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public MonitorAlarm[] GetMonitoringAlarms()
        {
            try
            {
                // The body is empty, and the alarm array comes back unchanged.
                return serviceProxy.GetMonitoringAlarms(new GetMonitoringAlarmsRequest(new GetMonitoringAlarmsRequestBody())).Body.GetMonitoringAlarmsResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public string GetSchemaVersion()
        {
            try
            {
                // The string is returned as the service sends it. The agent does not parse or
                // compare it.
                return serviceProxy.GetSchemaVersion(new GetSchemaVersionRequest(new GetSchemaVersionRequestBody())).Body.GetSchemaVersionResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public string GetDatabaseVersion()
        {
            try
            {
                // The string is returned as the service sends it, without any check.
                return serviceProxy.GetDatabaseVersion(new GetDatabaseVersionRequest(new GetDatabaseVersionRequestBody())).Body.GetDatabaseVersionResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public string GetSystemSetting(string name)
        {
            try
            {
                // The setting name goes in the body, and the value comes back as a string.
                return serviceProxy.GetSystemSetting(new GetSystemSettingRequest(new GetSystemSettingRequestBody(name))).Body.GetSystemSettingResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public void SetSystemSetting(string name, string value)
        {
            try
            {
                // The name and value go in the body. The response is not read, so failure shows
                // only as an exception.
                serviceProxy.SetSystemSetting(new SetSystemSettingRequest(new SetSystemSettingRequestBody(name, value)));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public SystemSetting[] GetSystemSettings()
        {
            try
            {
                // The body is empty, and every setting is returned as SystemSetting objects.
                return serviceProxy.GetSystemSettings(new GetSystemSettingsRequest(new GetSystemSettingsRequestBody())).Body.GetSystemSettingsResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public void DeleteSwitch(int switchId)
        {
            try
            {
                // Like Logout, this proxy operation takes its argument directly, with no request
                // wrapper, and returns nothing.
                serviceProxy.DeleteSwitch(switchId);
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public WallboardDefinition[] ListAllWallboards(bool populateLoggedIn)
        {
            try
            {
                // populateLoggedIn is forwarded unchanged, as in ListAllSupervisors.
                return serviceProxy.ListAllWallboards(new ListAllWallboardsRequest(new ListAllWallboardsRequestBody(populateLoggedIn))).Body.ListAllWallboardsResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public WallboardDefinition[] GetWallboardsForSupervisor(int userId)
        {
            try
            {
                // The wallboards are selected by the supervisor's user id.
                return serviceProxy.GetWallboardsForSupervisor(new GetWallboardsForSupervisorRequest(new GetWallboardsForSupervisorRequestBody(userId))).Body.GetWallboardsForSupervisorResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public WallboardDefinition GetWallboard(int wallboardId)
        {
            try
            {
                // The proxy operation is GetWallboardDefinition, and a single definition comes
                // back.
                return serviceProxy.GetWallboardDefinition(new GetWallboardDefinitionRequest(new GetWallboardDefinitionRequestBody(wallboardId))).Body.GetWallboardDefinitionResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public WallboardDefinition CreateWallboardDefinition(WallboardDefinition wallboardDefinition)
        {
            try
            {
                // The caller gets the definition the service returns, not the object passed in.
                return serviceProxy.CreateWallboardDefinition(new CreateWallboardDefinitionRequest(new CreateWallboardDefinitionRequestBody(wallboardDefinition))).Body.CreateWallboardDefinitionResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public void UpdateWallboardDefinition(WallboardDefinition wallboardDefinition, bool updateXMLDefinition)
        {
            try
            {
                // updateXMLDefinition is forwarded alongside the definition, and the response is
                // not read.
                serviceProxy.UpdateWallboardDefinition(new UpdateWallboardDefinitionRequest(new UpdateWallboardDefinitionRequestBody(wallboardDefinition, updateXMLDefinition)));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public int WallboardMessageAdd(WallboardMessage messagingTask)
        {
            try
            {
                // The int result of WallboardMessageAdd is returned as the service gives it.
                return serviceProxy.WallboardMessageAdd(new WallboardMessageAddRequest(new WallboardMessageAddRequestBody(messagingTask))).Body.WallboardMessageAddResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public void WallboardMessageUpdate(WallboardMessage message)
        {
            try
            {
                // The whole message goes in the body. Failure shows only as an exception.
                serviceProxy.WallboardMessageUpdate(new WallboardMessageUpdateRequest(new WallboardMessageUpdateRequestBody(message)));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public WallboardMessage WallboardMessageGet(int messageId)
        {
            try
            {
                // The message id goes in the body, and one WallboardMessage comes back.
                return serviceProxy.WallboardMessageGet(new WallboardMessageGetRequest(new WallboardMessageGetRequestBody(messageId))).Body.WallboardMessageGetResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public WallboardMessage[] WallboardMessageGetAll()
        {
            try
            {
                // The body is empty, and every message is returned.
                return serviceProxy.WallboardMessageGetAll(new WallboardMessageGetAllRequest(new WallboardMessageGetAllRequestBody())).Body.WallboardMessageGetAllResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public void WallboardMessageDelete(int messageId)
        {
            try
            {
                // Like DeleteSwitch, this operation takes the id directly, with no request
                // wrapper.
                serviceProxy.WallboardMessageDelete(messageId);
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public void UpdateSwitch(Switch switchObj)
        {
            try
            {
                // The whole Switch object is sent, and nothing is returned.
                serviceProxy.UpdateSwitch(new UpdateSwitchRequest(new UpdateSwitchRequestBody(switchObj)));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public void UpdateSwitchLocation(Switch switchObj)
        {
            try
            {
                // The whole Switch object is sent here too, but through the separate location
                // operation.
                serviceProxy.UpdateSwitchLocation(new UpdateSwitchLocationRequest(new UpdateSwitchLocationRequestBody(switchObj)));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public DashboardPane[] GetDashboardPanes(int supervisorId)
        {
            try
            {
                // The panes are selected by the supervisor id.
                return serviceProxy.GetDashboardPanes(new GetDashboardPanesRequest(new GetDashboardPanesRequestBody(supervisorId))).Body.GetDashboardPanesResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public void UpdateDashboardPane(DashboardPane pane)
        {
            try
            {
                // The whole pane is sent, and the response is not read.
                serviceProxy.UpdateDashboardPane(new UpdateDashboardPaneRequest(new UpdateDashboardPaneRequestBody(pane)));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public DashboardGoal GetDashboardGoal(int supervisorId)
        {
            try
            {
                // One goal is returned for the supervisor id.
                return serviceProxy.GetDashboardGoal(new GetDashboardGoalRequest(new GetDashboardGoalRequestBody(supervisorId))).Body.GetDashboardGoalResult;
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public void UpdateDashboardGoal(DashboardGoal goal)
        {
            try
            {
                // The whole goal is sent, and failure shows only as an exception.
                serviceProxy.UpdateDashboardGoal(new UpdateDashboardGoalRequest(new UpdateDashboardGoalRequestBody(goal)));
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }

        public void Restart()
        {
            try
            {
                // Like Logout, this operation takes no arguments. A timeout or a dropped channel
                // reaches the caller as TimeoutOnOperation or CommunicationFailure.
                serviceProxy.Restart();
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
        }
    }
}
