using System;
using System.Collections.Generic;
using System.Web;
using Galdevia.SBCC.WebClient.BusinessLogic;

using ProductSettings = Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using RealtimeViewComponent = Galdevia.SBCC.WebClient.DashboardHelper;
using System.Security;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.Diagnostics;
using System.Diagnostics;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Manager class for all backend calls at management service layer
    /// </summary>
    public static class ManagementServiceManager
    {
        #region Fields

        /// <summary>
        /// ServiceAgentFactory Instance for creating products
        /// </summary>
        private static readonly ServiceAgentFactory m_serviceAgentFactory = null;

        /// <summary>
        /// The anonymous service agent will be used for before the user logged in
        /// </summary>
        private static readonly IManagementServiceAgent m_anonymousServiceAgent = null;

        #endregion

        /// <summary>
        /// Static constructor.
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        static ManagementServiceManager()
        {
            // The factory and the anonymous agent are built once per application domain; any
            // failure here is logged and rethrown, so the type becomes unusable
            // (TypeInitializationException) for the life of the domain.
            try
            {
                m_serviceAgentFactory = new ServiceAgentFactory();
                // This agent carries no user credentials and is shared by every request, so it
                // only serves calls that must work before login or without a user session.
                m_anonymousServiceAgent = m_serviceAgentFactory.GetManagementServiceAgent();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        #region User Login/Logout and/or Password related
        /// <summary>
        /// Gets the loginroles for account type checking
        /// </summary>
        /// <param name="username">Username used for retrieving the user roles</param>
        /// <param name="hashedPassword">Hashed password used for verifying the user</param>
        /// <exception cref="System.ArgumentException">username is not specified</exception>
        /// <exception cref="System.ArgumentNullException">hashedPassword is null</exception>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.UserBase GetLoginRoles(string username, SecureString hashedPassword)
        {
            if (String.IsNullOrEmpty(username))
            {
                throw new ArgumentException("Username must be non-null and non-empty", "username");
            }

            if (hashedPassword == null)
            {
                throw new ArgumentNullException("hashedPassword", "Password hash cannot be empty");
            }

            var login = new ProductSettings.LoginBase();
            login.Username = username;
            // The new agent is created and used before the old one is disposed, so if the
            // credentials are rejected the existing session agent is left untouched.
            IManagementServiceAgent serviceAgent = m_serviceAgentFactory.GetManagementServiceAgent(login, hashedPassword, SessionState.SessionId);
            // This call is what checks the credentials against the back end; only after it returns
            // is the agent kept for the session.
            ProductSettings.UserBase loginRoles;
            try
            {
                loginRoles = serviceAgent.GetLoginRoles();
            }
            catch
            {
                serviceAgent.Dispose();
                throw;
            }

            // Dispose the previous instance (if it wasn't null).
            // Previous instance will be initialized if recovering a session
            if ( SessionState.ManagementServiceAgent != null ) 
            {
                // When a session is being recovered an agent already exists; disposing it before
                // replacing it avoids leaking the old connection.
                SessionState.ManagementServiceAgent.Dispose();
            }
            // From here on every session-bound call in this class goes through this agent, so it
            // must hold the credentials of the logged-in user.
            SessionState.ManagementServiceAgent = serviceAgent;
          

            return loginRoles;
        }

        /// <summary>
        /// Recovers the session given session id. Recover session will be called by the login page to determine
        /// if the entered session Id is still connected to the backend. If it is still connected, user will be 
        /// logged in immediately.
        /// </summary>
        /// <param name="existingSessionId">Session Id to be validated</param>
        public static ProductSettings.UserBase RecoverSession(String existingSessionId)
        {
            // Recovery runs from the login page before any credentials are known, so it has to use
            // the shared anonymous agent.
            IManagementServiceAgent serviceAgent = m_anonymousServiceAgent;
            return serviceAgent.RecoverSession(existingSessionId);
        }

        /// <summary>
        /// Logs the current user out
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static void Logout()
        {
            // Assumes a logged-in session; if no session agent was ever set this throws
            // NullReferenceException.
            SessionState.ManagementServiceAgent.Logout();
        }

        /// <summary>
        /// Force logout a user by sessionId. Use caution because it will result the user being logged out without saving data.
        /// </summary>
        public static void ForceLogout(String sessionId)
        {
            // Uses the anonymous agent, so it works on any session id without the caller being
            // logged in as that user.
            var serviceAgent = m_anonymousServiceAgent;

            serviceAgent.ForceLogout(sessionId);
        }

        /// <summary>
        /// Change the password of the current user
        /// </summary>
        /// <param name="newHashedPassword">the new password</param>
        /// <exception cref="System.ArgumentNullException">newHashedPassword is null</exception>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.ServiceResponseBase ChangePassword(SecureString newHashedPassword)
        {
            if (newHashedPassword == null)
            {
                throw new ArgumentNullException("newHashedPassword", "Password hash cannot be empty");
            }

            var login = new ProductSettings.LoginBase();
            // Takes the user name from the authenticated HTTP identity, so this must run inside a
            // request with a signed-in user.
            login.Username = HttpContext.Current.User.Identity.Name;

            // The password is changed through the old agent first; the agent is only rebuilt
            // afterwards, because the old credentials are what authorise the change.
            ProductSettings.ServiceResponseBase response = SessionState.ManagementServiceAgent.ChangePassword(newHashedPassword);
            if (SessionState.ManagementServiceAgent != null) 
            {
                // The old agent still carries the previous password hash and would fail later
                // calls, so it is disposed and replaced.
                SessionState.ManagementServiceAgent.Dispose();
            }
            // The replacement agent is created from the new hash and the same session id, so the
            // user stays logged in after the change.
            SessionState.ManagementServiceAgent = m_serviceAgentFactory.GetManagementServiceAgent(login, newHashedPassword, SessionState.SessionId);

            return response;
        }

        /// <summary>
        /// Reset the password of the user with specified e-mail or username, send an e-mail with plain password.
        /// </summary>
        /// <param name="emailAddressOrUsername">The e-mail/username of the user.</param>
        /// <param name="newHashedPassword">SecureString encrypted with Temporary Password</param>
        /// <param name="resetOption">whether the account is locked or simply admin can reset the password.</param>
        /// <exception cref="System.ArgumentNullException">newHashedPassword is null</exception>
        /// <exception cref="System.ArgumentException">emailAddressOrUsername is null or empty</exception>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.ServiceResponseBase ResetPassword(string emailAddressOrUsername,
                                                                         SecureString newHashedPassword,
                                                                         ProductSettings.ResetPasswordOption resetOption)
        {
            if (String.IsNullOrEmpty(emailAddressOrUsername))
            {
                throw new ArgumentException("E-mail address or username parameter must be non-null and non-empty", "emailAddressOrUsername");
            }

            if (newHashedPassword == null)
            {
                throw new ArgumentNullException("newHashedPassword", "Password hash cannot be empty");
            }

            // Password reset is used by users who cannot log in, so it goes through the anonymous
            // agent.
            IManagementServiceAgent serviceAgent = m_anonymousServiceAgent;
            var response = serviceAgent.ResetPassword(emailAddressOrUsername, newHashedPassword, resetOption);

            return response;
        }
        #endregion

        #region SuperAdmin
        /// <summary>
        /// Create super admin
        /// </summary>
        /// <param name="admin">Super admin</param>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.SuperAdminResponse CreateSuperAdmin(ProductSettings.SuperAdmin admin)
        {
            // Creating the first super admin happens before any account exists, so no session
            // agent is available and the anonymous one is used.
            IManagementServiceAgent serviceAgent = m_anonymousServiceAgent;
            return serviceAgent.CreateSuperAdmin(admin);
        }
        /// <summary>
        /// Update Super admin
        /// </summary>
        /// <param name="admin">Super admin</param>
        /// <exception cref="System.ArgumentNullException">admin is null</exception>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.SuperAdminResponse UpdateSuperAdmin(ProductSettings.SuperAdmin admin)
        {
            if (admin == null)
            {
                throw new ArgumentNullException("admin", "Administrator must be non-null");
            }

            // Requires a logged-in session agent; the anonymous agent is not used for updates.
            return SessionState.ManagementServiceAgent.UpdateSuperAdmin(admin);
        }

        /// <summary>
        /// Retrieve super admin
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.GetSuperAdminServiceResponse GetSuperAdmin()
        {
            return SessionState.ManagementServiceAgent.GetSuperAdmin();
        }

        /// <summary>
        /// Determine whether the super admin is already created
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.IsSuperAdminCreatedServiceResponse IsSuperAdminCreated()
        {
            IManagementServiceAgent serviceAgent = m_anonymousServiceAgent;
            // Checked before login to decide whether initial setup is still needed, hence the
            // anonymous agent.
            var ret = serviceAgent.IsSuperAdminCreated();

            return ret;
        }
        #endregion

        #region Supervisors
        /// <summary>
        /// List Supervisor
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static List<ProductSettings.Supervisor> ListAllSupervisors(bool populateLoggedIn)
        {
            // The service result is copied into a new List so callers get a mutable list.
            return new List<ProductSettings.Supervisor>(SessionState.ManagementServiceAgent.ListAllSupervisors(populateLoggedIn));
        }


        /// <summary>
        /// Get Supervisor by userId, supervisorPasswordHistory is populated in the reponse if supervisor is found
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.GetSupervisorServiceResponse GetSupervisor(ProductSettings.Supervisor supervisor)
        {
            if (supervisor == null)
            {
                throw new ArgumentNullException("supervisor", "Supervisor must be non-null");
            }

            // Only the UserId of the passed supervisor is sent; the other fields are ignored by
            // this call.
            return SessionState.ManagementServiceAgent.GetSupervisor(supervisor.UserId);
        }
        /// <summary>
        /// Create Supervisor
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.SupervisorResponse CreateSupervisor(ProductSettings.Supervisor supervisor)
        {
            if (supervisor == null)
            {
                throw new ArgumentNullException("supervisor", "Supervisor must be non-null");
            }

            return SessionState.ManagementServiceAgent.CreateSupervisor(supervisor);
        }
        /// <summary>
        /// Update Supervisor
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.SupervisorResponse UpdateSupervisor(ProductSettings.Supervisor supervisor)
        {
            if (supervisor == null)
            {
                throw new ArgumentNullException("supervisor", "Supervisor must be non-null");
            }

            return SessionState.ManagementServiceAgent.UpdateSupervisor(supervisor);
        }

        /// <summary>
        /// Delete Supervisor
        /// </summary>
        /// <returns>A ServiceResponseBase object.</returns>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        /// <exception cref="System.ArgumentNullException">Supervisor is null</exception>
        public static ProductSettings.ServiceResponseBase DeleteSupervisor(ProductSettings.Supervisor supervisor)
        {
            if (supervisor == null)
            {
                throw new ArgumentNullException("supervisor", "Supervisor must be non-null");
            }

            return SessionState.ManagementServiceAgent.DeleteSupervisor(supervisor);
        }
        #endregion

        #region Personal Trunk Groups
        /// <summary>
        /// Get list of trunk group for supervisor's view
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static List<ProductSettings.TrunkGroup> GetTrunkGroupSupervisor(Int32 userId)
        {
            return new List<ProductSettings.TrunkGroup>(SessionState.ManagementServiceAgent.GetTrunkGroupSupervisor(userId));
        }

        /// <summary>
        /// Create trunk group for supervisor's view
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.ServiceResponseBase CreateTrunkGroupSupervisor(Int32 userId, Int32 trunkGroupId)
        {
            return SessionState.ManagementServiceAgent.CreateTrunkGroupSupervisor(userId, trunkGroupId);
        }
        /// <summary>
        /// Delete trunk group for supervisor's view
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.ServiceResponseBase DeleteTrunkGroupSupervisor(Int32 userId, Int32 trunkGroupId)
        {
            return SessionState.ManagementServiceAgent.DeleteTrunkGroupSupervisor(userId, trunkGroupId);
        }
        #endregion

        #region Personal Hunt Groups
        /// <summary>
        /// Get list of hunt group for supervisor's view
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static List<ProductSettings.HuntGroup> GetHuntGroupSupervisor(Int32 userId)
        {
            return new List<ProductSettings.HuntGroup>(SessionState.ManagementServiceAgent.GetHuntGroupsSupervisor(userId));
        }

        /// <summary>
        /// Create hunt group for supervisor's view
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.ServiceResponseBase CreateHuntGroupSupervisor(Int32 userId, Int32 huntGroupId)
        {
            return SessionState.ManagementServiceAgent.CreateHuntGroupSupervisor(userId, huntGroupId);
        }
        /// <summary>
        /// Delete hunt group for supervisor's view
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.ServiceResponseBase DeleteHuntGroupSupervisor(Int32 userId, Int32 huntGroupId)
        {
            return SessionState.ManagementServiceAgent.DeleteHuntGroupSupervisor(userId, huntGroupId);
        }
        #endregion

        #region Supervisor Views
        /// <summary>
        /// Get Supervisor views
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static List<ProductSettings.SupervisorView> GetSupervisorViews(Int32 userId)
        {
            return new List<ProductSettings.SupervisorView>(SessionState.ManagementServiceAgent.GetSupervisorViews(userId));
        }
        /// <summary>
        /// Create Supervisor view
        /// </summary>
        /// <param name="view">a SupervisorView object</param>
        /// <returns>Supervisor View</returns>
        /// <exception cref="System.ArgumentNullException">view is null</exception>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.SupervisorViewResponse CreateSupervisorView(ProductSettings.SupervisorView view)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view", "View must be non-null");
            }

            return SessionState.ManagementServiceAgent.CreateSupervisorView(view);
        }

        /// <summary>
        /// Update Supervisor view
        /// </summary>
        public static ProductSettings.SupervisorViewResponse UpdateSupervisorView(String username, 
                                                                                  SecureString passwordHash, 
                                                                                  String browserSessionId, 
                                                                                  ProductSettings.SupervisorView view)
        {
            if (String.IsNullOrEmpty(username))
            {
                throw new ArgumentException("Username must be non-null and non-empty", "username");
            }

            if (view == null)
            {
                throw new ArgumentNullException("view", "View must be non-null");
            }

            if (String.IsNullOrEmpty(browserSessionId))
            {
                throw new ArgumentException("Session Id must be non-null and non-empty", "browserSessionId");
            }

            if (passwordHash == null)
            {
                throw new ArgumentNullException("passwordHash", "Password hash cannot be empty");
            }

            var login = new ProductSettings.LoginBase();
            login.Username = username;
            // These update calls take credentials explicitly rather than using the session agent,
            // so they can run where SessionState is not available; the agent is scoped to this one
            // call and disposed by the using block.
            using (var serviceAgent = m_serviceAgentFactory.GetManagementServiceAgent(login, passwordHash, browserSessionId))
            {
                return serviceAgent.UpdateSupervisorView(view);
            }
        }
        #endregion

        #region Supervisor Hunt Group View
        /// <summary>
        /// Get Hunt Groups view
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static List<ProductSettings.HuntGroup> GetHuntGroupsView(Int32 viewId)
        {
            // The login object built here is never passed on; the call uses the session agent
            // alone.
            var login = new ProductSettings.LoginBase();
            login.Username = HttpContext.Current.User.Identity.Name;

            return new List<ProductSettings.HuntGroup>(SessionState.ManagementServiceAgent.GetHuntGroupsView(viewId));
        }

        /// <summary>
        /// Create Huntgroup View
        /// </summary>
        /// <exception cref="System.ArgumentNullException">passwordHash is null.</exception>
        /// <exception cref="System.ArgumentException">browserSessionId or username is empty or null.</exception>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.ServiceResponseBase CreateHuntGroupView(String username, SecureString passwordHash, String browserSessionId,
                                                                               Int32 viewId, Int32 huntGroupId, Int32 sortOrder)
        {
            if (String.IsNullOrEmpty(username))
            {
                throw new ArgumentException("Username must be non-null and non-empty", "username");
            }

            if (String.IsNullOrEmpty(browserSessionId))
            {
                throw new ArgumentException("Session Id must be non-null and non-empty", "browserSessionId");
            }

            if (passwordHash == null)
            {
                throw new ArgumentNullException("passwordHash", "Password hash cannot be empty");
            }

            var login = new ProductSettings.LoginBase();
            login.Username = username;

            // A one-off agent is built from the supplied credentials and browser session id and
            // disposed as soon as the call returns.
            using (var serviceAgent = m_serviceAgentFactory.GetManagementServiceAgent(login, passwordHash, browserSessionId))
            {
                return serviceAgent.CreateHuntGroupView(viewId, huntGroupId, sortOrder);
            }
        }

        /// <summary>
        /// Update Huntgroup View
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.ServiceResponseBase UpdateHuntGroupView(String username, SecureString passwordHash, String browserSessionId,
                                                                               Int32 viewId, Int32 huntGroupId, Int32 sortOrder)
        {
            if (String.IsNullOrEmpty(username))
            {
                throw new ArgumentException("Username must be non-null and non-empty", "username");
            }

            if (String.IsNullOrEmpty(browserSessionId))
            {
                throw new ArgumentException("Session Id must be non-null and non-empty", "browserSessionId");
            }

            if (passwordHash == null)
            {
                throw new ArgumentNullException("passwordHash", "Password hash cannot be empty");
            }

            var login = new ProductSettings.LoginBase();
            login.Username = username;

            using (var serviceAgent = m_serviceAgentFactory.GetManagementServiceAgent(login, passwordHash, browserSessionId))
            {
                return serviceAgent.UpdateHuntGroupView(viewId, huntGroupId, sortOrder);
            }
        }

        /// <summary>
        /// Delete Huntgroup View
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.ServiceResponseBase DeleteHuntGroupView(String username, SecureString passwordHash, String browserSessionId,
                                                                               Int32 viewId, Int32 huntGroupId)
        {
            if (String.IsNullOrEmpty(username))
            {
                throw new ArgumentException("Username must be non-null and non-empty", "username");
            }

            if (String.IsNullOrEmpty(browserSessionId))
            {
                throw new ArgumentException("Session Id must be non-null and non-empty", "browserSessionId");
            }

            if (passwordHash == null)
            {
                throw new ArgumentNullException("passwordHash", "Password hash cannot be empty");
            }

            var login = new ProductSettings.LoginBase();
            login.Username = username;

            using (var serviceAgent = m_serviceAgentFactory.GetManagementServiceAgent(login, passwordHash, browserSessionId))
            {
                return serviceAgent.DeleteHuntGroupView(viewId, huntGroupId);
            }
        }
        #endregion

        #region StatLookup View
        /// <summary>
        /// Gets the list of Views associated with the StatLookup
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static List<ProductSettings.StatLookup> GetStatLookupView(Int32 viewId, RealtimeViewComponent.ViewComponent viewComponent)
        {

            // The ViewComponent enum is sent to the service as its integer value, so the enum's
            // numeric values must match what the back end expects.
            return new List<ProductSettings.StatLookup>(SessionState.ManagementServiceAgent.GetStatLookupView(viewId, (int)viewComponent));
        }

        /// <summary>
        /// Create Stat Lookup View
        /// </summary>
        /// <exception cref="System.ArgumentNullException">passwordHash is null.</exception>
        /// <exception cref="System.ArgumentException">browserSessionId or username is empty or null.</exception>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.ServiceResponseBase CreateStatLookupView(String username, SecureString passwordHash, String browserSessionId,
                                                                               Int32 viewId, RealtimeViewComponent.ViewComponent viewComponent, Int32 statId, Int32 sortOrder)
        {
            if (String.IsNullOrEmpty(username))
            {
                throw new ArgumentException("Username must be non-null and non-empty", "username");
            }

            if (String.IsNullOrEmpty(browserSessionId))
            {
                throw new ArgumentException("Session Id must be non-null and non-empty", "browserSessionId");
            }

            if (passwordHash == null)
            {
                throw new ArgumentNullException("passwordHash", "Password hash cannot be empty");
            }

            var login = new ProductSettings.LoginBase();
            login.Username = username;

            using (var serviceAgent = m_serviceAgentFactory.GetManagementServiceAgent(login, passwordHash, browserSessionId))
            {
                // The enum is cast to int for the service; reordering ViewComponent members would
                // change the stored component.
                return serviceAgent.CreateStatLookupView(viewId, (int)viewComponent, statId, sortOrder);
            }
        }
        /// <summary>
        /// Update Stat Lookup View
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.ServiceResponseBase UpdateStatLookupView(String username, SecureString passwordHash, String browserSessionId,
                                                                               Int32 viewId, RealtimeViewComponent.ViewComponent viewComponent, Int32 statId, Int32 sortOrder)
        {
            if (String.IsNullOrEmpty(username))
            {
                throw new ArgumentException("Username must be non-null and non-empty", "username");
            }

            if (String.IsNullOrEmpty(browserSessionId))
            {
                throw new ArgumentException("Session Id must be non-null and non-empty", "browserSessionId");
            }

            if (passwordHash == null)
            {
                throw new ArgumentNullException("passwordHash", "Password hash cannot be empty");
            }

            var login = new ProductSettings.LoginBase();
            login.Username = username;

            using (var serviceAgent = m_serviceAgentFactory.GetManagementServiceAgent(login, passwordHash, browserSessionId))
            {
                return serviceAgent.UpdateStatLookupView(viewId, (int)viewComponent, statId, sortOrder);
            }
        }
        /// <summary>
        /// Delete Stat Loookup View
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.ServiceResponseBase DeleteStatLookupView(String username, SecureString passwordHash, String browserSessionId,
                                                                               Int32 viewId, RealtimeViewComponent.ViewComponent viewComponent, Int32 statId)
        {
            if (String.IsNullOrEmpty(username))
            {
                throw new ArgumentException("Username must be non-null and non-empty", "username");
            }

            if (String.IsNullOrEmpty(browserSessionId))
            {
                throw new ArgumentException("Session Id must be non-null and non-empty", "browserSessionId");
            }

            if (passwordHash == null)
            {
                throw new ArgumentNullException("passwordHash", "Password hash cannot be empty");
            }

            var login = new ProductSettings.LoginBase();
            login.Username = username;

            using (var serviceAgent = m_serviceAgentFactory.GetManagementServiceAgent(login, passwordHash, browserSessionId))
            {
                // Same integer mapping of ViewComponent as for create and update, so all three
                // must stay consistent.
                return serviceAgent.DeleteStatLookupView(viewId, (int)viewComponent, statId);
            }
        }
        #endregion

        #region View Settings

        /// <summary>
        /// Get supervisor view settings.
        /// </summary>
        /// <param name="viewId">The Id of the view to retrieve settings for.</param>        
        /// <returns>View settings for the specified view</returns>         
        public static ProductSettings.ViewSettings GetSupervisorViewSettings(Int32 viewId)
        {
            return SessionState.ManagementServiceAgent.GetSupervisorViewSettings(viewId);            
            
        }        

        /// <summary>
        /// Update supervisor view settings.
        /// </summary>
        /// <param name="username">username</param>
        /// <param name="passwordHash">view's owner's password</param>
        /// <param name="browserSessionId">SessionId of the web session</param>
        /// <param name="viewSettings">view's associated settings</param>
        public static ProductSettings.SupervisorViewResponse UpdateSupervisorViewSettings(String username,
                                                                                          SecureString passwordHash,
                                                                                          String browserSessionId,
                                                                                          ProductSettings.ViewSettings viewSettings)
        {
            if (String.IsNullOrEmpty(username))
            {
                throw new ArgumentException("Username must be non-null and non-empty", "username");
            }

            if (viewSettings == null)
            {
                throw new ArgumentNullException("viewSettings", "View settings must be non-null");
            }

            if (String.IsNullOrEmpty(browserSessionId))
            {
                throw new ArgumentException("Session Id must be non-null and non-empty", "browserSessionId");
            }

            if (passwordHash == null)
            {
                throw new ArgumentNullException("passwordHash", "Password hash cannot be empty");
            }

            var login = new ProductSettings.LoginBase();
            login.Username = username;

            using (var serviceAgent = m_serviceAgentFactory.GetManagementServiceAgent(login, passwordHash, browserSessionId))
            {
                // The agent is created per call with the given credentials and disposed by the
                // using block even if the update throws.
                return serviceAgent.UpdateSupervisorViewSettings(viewSettings);
            }
        }   
        #endregion

        #region CSRs
        /// <summary>
        /// List All CSRs
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static List<ProductSettings.CSR> ListAllCSRs()
        {
            return new List<ProductSettings.CSR>(SessionState.ManagementServiceAgent.ListAllCSRs());
        }

        /// <summary>
        /// Get All CSRs in a huntgroup, password history is not populated in this call.
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static List<ProductSettings.CSR> GetCSRsInHuntGroup(Int32 huntGroupId)
        {
            return new List<ProductSettings.CSR>(SessionState.ManagementServiceAgent.GetCSRsInHuntGroup(huntGroupId));
        }

        /// <summary>
        /// Get personal hunt group associations for a given CSR.
        /// </summary>
        /// <param name="userId">User ID of the CSR for whom the hunt group associations will be retrieved.</param>
        /// <returns>List of HuntGroup objects representing the personal hunt group associations for the CSR.</returns>        
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static List<ProductSettings.HuntGroup> GetHuntGroupsForCSR(Int32 userId)
        {
            ProductSettings.LoginBase login = new ProductSettings.LoginBase();
            login.Username = HttpContext.Current.User.Identity.Name;
            // The login object built above is unused; the request goes through the existing
            // session agent.
            return new List<ProductSettings.HuntGroup>(SessionState.ManagementServiceAgent.GetHuntGroupsForCSR(userId)); 
        }

        /// <summary>
        /// Get CSR
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.CSR GetCSR(Int32 userId)
        {
            return SessionState.ManagementServiceAgent.GetCSR(userId);
        }

        /// <summary>
        /// Update CSR (only activity can be updated)
        /// </summary>
        /// <param name="agent">an Agent object</param>
        /// <exception cref="System.ArgumentNullException">agent is null</exception>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.CSRResponse UpdateCSR(ProductSettings.CSR agent)
        {
            if (agent == null)
            {
                throw new ArgumentNullException("agent", "Agent must be non-null");
            }

            // Only a null check is done here; any further validation of the agent object is left
            // to the service.
            return SessionState.ManagementServiceAgent.UpdateCSR(agent);
        }


        #endregion

        #region Stat Parameters
        /// <summary>
        /// Create stat parameter
        /// </summary>
        /// <param name="parameter">a StatParameter object</param>
        /// <exception cref="System.ArgumentNullException">parameter is null</exception>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.ServiceResponseBase CreateStatParameter(ProductSettings.StatParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter", "Parameter must be non-null");
            }

            return SessionState.ManagementServiceAgent.CreateStatParameter(parameter);
        }

        /// <summary>
        /// Update stat parameter
        /// </summary>
        /// <param name="username">Username of the current user</param>
        /// <param name="passwordHash">password hash of the current user</param>
        /// <param name="browserSessionId">Session Id of th current web session</param>        
        /// <param name="parameter">a StatParameter object</param>
        /// <exception cref="System.ArgumentNullException">passwordHash, parameter is null</exception>
        /// <exception cref="System.ArgumentException">username or sessionID is empty or null</exception>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.ServiceResponseBase UpdateStatParameter(String username,
                                                                              SecureString passwordHash,
                                                                              String browserSessionId,
                                                                              ProductSettings.StatParameter parameter)
        {
            if (String.IsNullOrEmpty(username))
            {
                throw new ArgumentException("Username must be non-null and non-empty", "username");
            }

            if (parameter == null)
            {
                throw new ArgumentNullException("parameter", "Parameter must be non-null");
            }

            if (String.IsNullOrEmpty(browserSessionId))
            {
                throw new ArgumentException("Session Id must be non-null and non-empty", "browserSessionId");
            }

            if (passwordHash == null)
            {
                throw new ArgumentNullException("passwordHash", "Password hash cannot be empty");
            }

            var login = new ProductSettings.LoginBase();
            login.Username = username;

            using (var serviceAgent = m_serviceAgentFactory.GetManagementServiceAgent(login, passwordHash, browserSessionId))
            {
                // A temporary agent is built from the explicit credentials and browser session id
                // and disposed after the update.
                return serviceAgent.UpdateStatParameter(parameter);
            }
        }

        /// <summary>
        /// Get stat parameter
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static List<ProductSettings.StatParameter> GetStatParameters(Int32 viewId, RealtimeViewComponent.ViewComponent viewComponent, Int32 statId)
        {
            // The view component is passed as its integer value, matching the stat lookup view
            // calls.
            return new List<ProductSettings.StatParameter>(SessionState.ManagementServiceAgent.GetStatParameters(viewId, (int)viewComponent, statId));
        }

        #endregion

        #region HuntGroup
        /// <summary>
        /// Gets the list of Hunt Groups
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static List<ProductSettings.HuntGroup> GetHuntGroups()
        {
            return new List<ProductSettings.HuntGroup>(SessionState.ManagementServiceAgent.GetHuntGroups());
        }

        #endregion

        #region TrunkGroup
        /// <summary>
        /// Gets the list of Trunk Groups
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static List<ProductSettings.TrunkGroup> GetTrunkGroups()
        {
            return new List<ProductSettings.TrunkGroup>(SessionState.ManagementServiceAgent.GetTrunkGroups());
        }

        #endregion

        #region Switch
        /// <summary>
        /// Get switch list
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.GetSwitchResponse ListAllSwitches()
        {
            // The switch list is read with the anonymous agent, so it is available before login.
            IManagementServiceAgent serviceAgent = m_anonymousServiceAgent; 
            return serviceAgent.ListAllSwitches();
        }

        /// <summary>
        /// Update switch
        /// </summary>
        public static void UpdateSwitch(ProductSettings.Switch switchObj)
        {
            // Updating a switch needs the logged-in session agent.
            SessionState.ManagementServiceAgent.UpdateSwitch(switchObj);
        }

        public static void UpdateSwitchLocation(ProductSettings.Switch switchObj)
        {
            // Unlike UpdateSwitch, the location update goes through the anonymous agent and so
            // needs no session.
            IManagementServiceAgent serviceAgent = m_anonymousServiceAgent;
            serviceAgent.UpdateSwitchLocation(switchObj);
        }

        /// <summary>
        /// Delete Switch by SwitchID
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static void DeleteSwitch(Int32 switchId)
        {
            // Requires a logged-in session agent.
            SessionState.ManagementServiceAgent.DeleteSwitch(switchId);
        }
        #endregion

        #region HuntGroupState
        /// <summary>
        /// List all hunt group states
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static List<ProductSettings.HuntGroupState> ListAllHuntGroupStates()
        {
            return new List<ProductSettings.HuntGroupState>(SessionState.ManagementServiceAgent.ListAllHuntGroupStates());
        }
        #endregion

        #region Get the StatLookup lists
        /// <summary>
        /// Gets the List of StatLookup objects in the system
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static List<ProductSettings.StatLookup> GetStatLookup()
        {
            return new List<ProductSettings.StatLookup>(SessionState.ManagementServiceAgent.GetStatLookup());
        }

        #endregion

        #region Supervisor Activities
        #region Agent Activities
        /// <summary>
        /// Get All CSR available Activities
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static List<ProductSettings.Activity> ListAllCSRActivities()
        {
            return new List<ProductSettings.Activity>(SessionState.ManagementServiceAgent.ListAllCSRActivities());
        }
        #endregion
        #endregion

        #region Monitoring
        /// <summary>
        /// Get Monitoring Alarms
        /// </summary>
        public static List<ProductSettings.MonitorAlarm> GetMonitoringAlarms()
        {
            IManagementServiceAgent serviceAgent = m_anonymousServiceAgent; 
            // Alarms are fetched with the anonymous agent, so they can be read without a user
            // session.
            return new List<ProductSettings.MonitorAlarm>(serviceAgent.GetMonitoringAlarms());
        }
        #endregion

        #region Get Schema
        /// <summary>
        /// Gets the schema version for switch
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static string GetSchemaVersion()
        {
            IManagementServiceAgent serviceAgent = m_anonymousServiceAgent;
            // Read with the anonymous agent, so it works before login.
            return serviceAgent.GetSchemaVersion();
        }
        #endregion

        #region Database
        /// <summary>
        /// Gets the database version date for feedback
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static string GetDatabaseVersion()
        {
            IManagementServiceAgent serviceAgent = m_anonymousServiceAgent;
            // Read with the anonymous agent, so it works before login.
            return serviceAgent.GetDatabaseVersion();
        }
        #endregion

        #region SystemSettings
        /// <summary>
        /// Get the system setting with the specicified name
        /// </summary>
        /// <param name="name">name of the setting</param>
        public static string GetSystemSetting(string name)
        {
            IManagementServiceAgent serviceAgent = m_anonymousServiceAgent;
            // Settings are readable without login through the anonymous agent, while writing them
            // needs the session agent.
            return serviceAgent.GetSystemSetting(name);
        }

        /// <summary>
        /// Sets the system setting with the specified name/value
        /// </summary>
        public static void SetSystemSetting(string name,string value)
        {
           // Writes go through the session agent, unlike reads, so a user must be logged in.
           SessionState.ManagementServiceAgent.SetSystemSetting(name, value);
        }

        /// <summary>
        /// Get the system settings
        /// </summary>
        public static List<ProductSettings.SystemSetting> GetSystemSettings()
        {
            IManagementServiceAgent serviceAgent = m_anonymousServiceAgent;
            // Read with the anonymous agent and copied into a new List.
            return new List<ProductSettings.SystemSetting>(serviceAgent.GetSystemSettings()); 
        }
        #endregion

        #region Wallboard User
        /// <summary>
        /// Create a sample wallboard user if not already created
        /// </summary>
        /// <param name="wallboardUser">a Wallboard User object</param>
        /// <exception cref="System.ArgumentNullException">wallboardUser is null</exception>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static ProductSettings.WallboardUserResponse CreateWallboardUser(ProductSettings.WallboardUser wallboardUser)
        {
            if (wallboardUser == null)
            {
                throw new ArgumentNullException("wallboardUser", "Wallboard user must be non-null");
            }
            // Requires a logged-in session agent.
            return SessionState.ManagementServiceAgent.CreateWallboardUser(wallboardUser);
        }

        /// <summary>
        /// List All Wallboard Users in the system
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static List<ProductSettings.UserBase> ListAllWallboardUsers()
        {
            return new List<ProductSettings.UserBase>(SessionState.ManagementServiceAgent.ListAllWallboardUsers());
        }

        /// <summary>
        /// Get a wallboard user given the unique Id
        /// </summary>
        public static ProductSettings.UserBase GetWallboardUserByUniqueID(string uniqueID)
        {
            var serviceAgent = m_anonymousServiceAgent;

            // Looked up with the anonymous agent, so a wallboard can identify itself by unique id
            // without a user session.
            return serviceAgent.GetWallboardUserByUniqueID(uniqueID);
        }

        /// <summary>
        /// Determine whether a wallboard user is already created
        /// </summary>
        public static ProductSettings.IsWallboardUserCreatedServiceResponse IsWallboardUserCreated()
        {
            return SessionState.ManagementServiceAgent.IsWallboardUserCreated();
        }

       
        /// <summary>
        /// Delete Wallboard User
        /// </summary>
        /// <returns>A ServiceResponseBase object.</returns>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        /// <exception cref="System.ArgumentNullException">wallboardUser is null</exception>
        public static ProductSettings.ServiceResponseBase DeleteWallboardUser(ProductSettings.WallboardUser wallboardUser)
        {
            if (wallboardUser == null)
            {
                throw new ArgumentNullException("wallboardUser", "Wallboard user must be non-null");
            }

            // Requires a logged-in session agent.
            return SessionState.ManagementServiceAgent.DeleteWallboardUser(wallboardUser);
        }
        #endregion        

        #region Wallboard Definitions
        /// <summary>
        /// List all wallboard definition
        /// </summary>
        /// <param name="populateLoggedIn">whether to populate logged-in status</param>
        public static List<ProductSettings.WallboardDefinition> ListAllWallboards(bool populateLoggedIn)
        {
            return new List<ProductSettings.WallboardDefinition>(SessionState.ManagementServiceAgent.ListAllWallboards(populateLoggedIn));
        }

        /// <summary>
        /// Get Single WallboardDefinition
        /// </summary>
        public static ProductSettings.WallboardDefinition GetWallboard(int wallboardId)
        {
            return SessionState.ManagementServiceAgent.GetWallboard(wallboardId);
        }

        /// <summary>
        /// Get Wallboard Definition
        /// </summary>
        public static List<ProductSettings.WallboardDefinition> GetWallboardsForSupervisor(Int32 userId)
        {
            return new List<ProductSettings.WallboardDefinition>(SessionState.ManagementServiceAgent.GetWallboardsForSupervisor(userId));
        }

        /// <summary>
        /// Create a new wallboard definition
        /// </summary>
        public static ProductSettings.WallboardDefinition CreateWallboardDefinition(ProductSettings.WallboardDefinition wallboardDefinition)
        {
            if (wallboardDefinition == null)
            {
                throw new ArgumentNullException("wallboardDefinition", "Wallboard definition must be non-null");
            }

            return SessionState.ManagementServiceAgent.CreateWallboardDefinition(wallboardDefinition);
        }

        /// <summary>
        /// Update wallboard definition
        /// </summary>
        /// <param name="wallboardDefinition">Wallboard definition</param>
        /// <param name="updateXMLDefinition">whether the wallboard's XML definition should be updated</param>
        public static void UpdateWallboardDefinition(ProductSettings.WallboardDefinition wallboardDefinition, bool updateXMLDefinition)
        {
            if (wallboardDefinition == null)
            {
                throw new ArgumentNullException("wallboardDefinition", "Wallboard definition must be non-null");
            }

            // The updateXMLDefinition flag is passed through unchanged.
            SessionState.ManagementServiceAgent.UpdateWallboardDefinition(wallboardDefinition, updateXMLDefinition);
        }

        #endregion

        #region Wallboard Messages
        /// <summary>
        /// Add a new wallboard message
        /// </summary>
        public static Int32 WallboardMessageAdd(ProductSettings.WallboardMessage message)
        {
            // Returns the id the service assigns to the new message.
            return SessionState.ManagementServiceAgent.WallboardMessageAdd(message);
        }

        /// <summary>
        /// Update an existing wallboard message
        /// </summary>
        public static void WallboardMessageUpdate(ProductSettings.WallboardMessage message)
        {
            SessionState.ManagementServiceAgent.WallboardMessageUpdate(message);
        }

        /// <summary>
        /// Get a wallboard message
        /// </summary>
        public static ProductSettings.WallboardMessage WallboardMessageGet(Int32 messageId)
        {
            return SessionState.ManagementServiceAgent.WallboardMessageGet(messageId);
        }

        /// <summary>
        /// Get all wallboard messages
        /// </summary>
        public static List<ProductSettings.WallboardMessage> WallboardMessageGetAll()
        {
            return new List<ProductSettings.WallboardMessage>(SessionState.ManagementServiceAgent.WallboardMessageGetAll());
        }

        /// <summary>
        /// Delete a wallboard message
        /// </summary>
        public static void WallboardMessageDelete(Int32 messageId)
        {
            SessionState.ManagementServiceAgent.WallboardMessageDelete(messageId);
        }

        #endregion


        #region Dashboard Panes
        /// <summary>
        /// List all panes of the specific supervisor 
        /// </summary>
        public static List<ProductSettings.DashboardPane> GetDashboardPanes(Int32 supervisorId)
        {
            return new List<ProductSettings.DashboardPane>(SessionState.ManagementServiceAgent.GetDashboardPanes(supervisorId));
        }

        /// <summary>
        /// Update a dashboard pane
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static void UpdateDashboardPane(String username,
                                               SecureString passwordHash,
                                               String browserSessionId,
                                               ProductSettings.DashboardPane pane)
        {
            if (String.IsNullOrEmpty(username))
            {
                throw new ArgumentException("Username must be non-null and non-empty", "username");
            }

            if (String.IsNullOrEmpty(browserSessionId))
            {
                throw new ArgumentException("Session Id must be non-null and non-empty", "browserSessionId");
            }

            if (passwordHash == null)
            {
                throw new ArgumentNullException("passwordHash", "Password hash cannot be empty");
            }

            var login = new ProductSettings.LoginBase();
            login.Username = username;

            // The agent is built from the explicit credentials and disposed by the using block;
            // the pane itself is passed through without a null check.
            using (var serviceAgent = m_serviceAgentFactory.GetManagementServiceAgent(login, passwordHash, browserSessionId))
            {
                serviceAgent.UpdateDashboardPane(pane);
            }
        }

        #endregion

        #region Dashboard Goals
        /// <summary>
        /// Get Dashboard goals of the specific supervisor 
        /// </summary>
        public static ProductSettings.DashboardGoal GetDashboardGoal(Int32 supervisorId)
        {
            return SessionState.ManagementServiceAgent.GetDashboardGoal(supervisorId);
        }

        /// <summary>
        /// Update a dashboard goal
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static void UpdateDashboardGoal(String username,
                                               SecureString passwordHash,
                                               String browserSessionId,
                                               ProductSettings.DashboardGoal goal)
        {
            if (String.IsNullOrEmpty(username))
            {
                throw new ArgumentException("Username must be non-null and non-empty", "username");
            }

            if (String.IsNullOrEmpty(browserSessionId))
            {
                throw new ArgumentException("Session Id must be non-null and non-empty", "browserSessionId");
            }

            if (passwordHash == null)
            {
                throw new ArgumentNullException("passwordHash", "Password hash cannot be empty");
            }

            var login = new ProductSettings.LoginBase();
            login.Username = username;

            using (var serviceAgent = m_serviceAgentFactory.GetManagementServiceAgent(login, passwordHash, browserSessionId))
            {
                // The goal is passed to the service without a null check; the temporary agent is
                // disposed afterwards.
                serviceAgent.UpdateDashboardGoal(goal);
            }
        }

        #endregion

        #region Restart

        /// <summary>
        /// Restart the product
        /// </summary>
        /// <exception cref="System.Exception">All exceptions are logged by the underlying implementations.</exception>
        public static void Restart()
        {
            // Requires a logged-in session agent.
            SessionState.ManagementServiceAgent.Restart();
        }

        #endregion
    }
}
