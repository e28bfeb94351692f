///////////////////////////////////////////////////////////////////////////////
// File:        WebController.cs
// Description: Web controller to answer web requests and dispatch to services
// Created:     04/19/2012
// Language:    C#
///////////////////////////////////////////////////////////////////////////////
using System;
using System.Security;
using System.Web;
using System.Collections.Generic;
using System.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    internal static partial class WebController
    {
        #region Login

        /// <summary>
        ///     Changes the logged in user's password.
        /// </summary>
        /// <param name="newHashedPassword">The new password as a secure string hash.</param>
        /// <param name="failureText">When unsuccessful, contains details of the failure.</param>
        /// <returns>Success/Failure of password change attempt.</returns>
        public static bool ChangePassword(SecureString newHashedPassword, out string failureText)
        {
            bool success = false;
            failureText = string.Empty;

            try
            {
                // The service call runs first, so if it throws, none of the later steps run and
                // both the session and the historical report store keep the previous hash.
                ManagementServiceManager.ChangePassword(newHashedPassword);
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "ChangePassword successful");

                // Success is recorded only after the service has accepted the new hash and the
                // change has been logged; any ServiceException raised by the service call leaves
                // it false.
                success = true;

                // The session copy has to be updated before the next call because that call reads
                // SessionState.PasswordHash rather than the newHashedPassword parameter.
                SessionState.PasswordHash = newHashedPassword;

                // The username comes from the authenticated identity of the current HTTP request,
                // so this method needs a live request context to run.
                HistoricalReportManager.ChangePassword(HttpContext.Current.User.Identity.Name, SessionState.PasswordHash);
            }
            catch (ServiceException ex)
            {
                // Authorization and credential failures, as well as communication errors, end the
                // session through Global.Logoff with a localized message. Every other exception
                // type is logged as an Error and passed to ReportError.
                switch (ex.Type)
                {
                    // Both labels share one branch, so an expired authorization and bad
                    // credentials get the same message and the same logoff.
                    case ServiceException.ServiceExceptionType.AuthorizationFailure:
                    case ServiceException.ServiceExceptionType.InvalidCredentials:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ChangePassword failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));

                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                                      HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.CommunicationsError:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ChangePassword failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));

                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"),
                                      HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        // ex.ToString() writes the exception type, message and stack trace into
                        // the log entry.
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }

            return success;
        }

        /// <summary>
        ///     Resets the specified login's password either to the default or emails the password depending on the reset option.
        /// </summary>
        /// <param name="emailAddressOrUsername">Email address or Username of login to reset the passwrod for.</param>
        /// <param name="passwordHash">If password reset should be to a specific password then supply it here, otherwise leave null.</param>
        /// <param name="resetOption">Indicates if password should be reset or not</param>
        public static void ResetPassword(string emailAddressOrUsername, SecureString passwordHash,
                                         ResetPasswordOption resetOption)
        {
            // The method has no return value. A failed reset is only logged and reported, so the
            // caller cannot tell from this method whether the reset worked.
            try
            {
                // passwordHash is passed through unchanged and may be null. How the service uses
                // it or ignores it depends on resetOption.
                ManagementServiceManager.ResetPassword(emailAddressOrUsername, passwordHash, resetOption);
                // The log records whatever identifier the caller passed, which can be either an
                // email address or a username.
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "ResetPassword successful",
                                                 "Email Address/Username", emailAddressOrUsername);
            }
            catch (ServiceException ex)
            {
                // The switch has only a default branch, so every ServiceException type is logged
                // and reported. Unlike ChangePassword, no case here logs the user off.
                switch (ex.Type)
                {
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }
        }

        /// <summary>
        /// Logs out the User
        /// </summary>
        public static void Logoff()
        {
            // A failed logout is logged and swallowed. The caller gets no result and no exception,
            // and ReportError is not called.
            try
            {
                ManagementServiceManager.Logout();
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "Logoff successful (Explicit)");
            }
            catch (ServiceException ex)
            {
                // Every exception type falls to the default branch, which only logs at Error
                // level.
                switch (ex.Type)
                {
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        break;
                }
            }
        }

        /// <summary>
        /// Forces the login of a user to logout.
        /// </summary>
        /// <param name="sessionId">The session id to force log off.</param>
        public static void ForceLogoff(string sessionId)
        {
            // sessionId goes to the service as given, and nothing here checks it before the call.
            try
            {
                ManagementServiceManager.ForceLogout(sessionId);
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "ForceLogoff successful",
                                                 "SessionId", sessionId);
            }
            catch (ServiceException ex)
            {
                // As in Logoff, every ServiceException is logged and swallowed, so the caller
                // cannot tell whether the other session was ended.
                switch (ex.Type)
                {
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        break;
                }
            }
        }

        #endregion

        #region SuperAdmin

        /// <summary>
        /// Determines if Super Admin is Created
        /// </summary>
        /// <returns>True if Super Admin is Created</returns>
        public static bool IsSuperAdminCreated()
        {
            // The result starts as true. If the service call throws a ServiceException, the method
            // therefore reports the super admin as created, and only a successful response can
            // return false.
            bool success = true;
            try
            {
                IsSuperAdminCreatedServiceResponse response = ManagementServiceManager.IsSuperAdminCreated();
                // The returned value is the service's Created flag. It is not cached, so each call
                // goes to the service.
                success = response.Created;
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "IsSuperAdminCreated successful", "Created",
                                                 response.Created);
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }

            return success;
        }

        /// <summary>
        /// Gets the SuperAdmin
        /// </summary>
        /// <returns>The super admin GlobalCache.SuperAdmin if it exists, else it first tries to fetch it from the service</returns>
        public static SuperAdmin GetSuperAdmin()
        {
            // The result stays null unless it is found in the cache or fetched from the service.
            // On any handled ServiceException the method returns null.
            SuperAdmin superAdminDetails = null;
            try
            {
                // First check the global cache
                if (GlobalCache.SuperAdmin != null)
                {
                    // The cache is read without taking m_syncCacheManagement; only the writes
                    // below are locked.
                    superAdminDetails = GlobalCache.SuperAdmin;
                }
                else
                {
                    // This is reached only on a cache miss. Two concurrent requests that both miss
                    // will each call the service, and the last write to the cache wins.
                    GetSuperAdminServiceResponse response = ManagementServiceManager.GetSuperAdmin();

                    // m_syncCacheManagement is the single lock used for every GlobalCache write in
                    // these methods, so the writes cannot interleave.
                    lock (m_syncCacheManagement)
                    {
                        // The response value is stored as it is. If SuperAdminDetails is null, the
                        // cache stays null and the next call fetches from the service again.
                        GlobalCache.SuperAdmin = response.SuperAdminDetails;
                    }

                    superAdminDetails = response.SuperAdminDetails;
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetSuperAdmin successful");
                }
            }
            catch (ServiceException ex)
            {
                // Authorization, credential and communication errors log the user off. Any other
                // type is reported, and the method then returns null.
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.AuthorizationFailure:
                    case ServiceException.ServiceExceptionType.InvalidCredentials:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetSuperAdmin failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));

                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                                      HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.CommunicationsError:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetSuperAdmin failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));

                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"),
                                      HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }

            return superAdminDetails;
        }

        /// <summary>
        /// Executes the Create SuperAdmin page
        /// </summary>
        /// <param name="admin">SuperAdmin being created</param>
        /// <param name="failureText">If Failure then populates with the failure text</param>
        /// <returns>Success/Failure of createing SuperAdmin</returns>
        public static bool CreateSuperAdmin(SuperAdmin admin, out string failureText)
        {
            // success becomes true only after the service has created the record, the cache is set
            // and SuperAdminCreated is raised. failureText is filled only for the branches that
            // set it below.
            bool success = false;
            failureText = string.Empty;
            try
            {
                // The service returns the new identifier, and that identifier is the only field of
                // the response used here.
                SuperAdminResponse response = ManagementServiceManager.CreateSuperAdmin(admin);
                // The identifier issued by the service is written onto admin before it is cached,
                // so the cached details carry a real UserId rather than the caller's value.
                admin.UserId = response.SuperAdminId;

                lock (m_syncCacheManagement)
                {
                    GlobalCache.SuperAdmin = admin;
                }

                LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateSuperAdmin successful",
                                                 "UserId", response.SuperAdminId);
                // The application-wide flag is raised only after the cache has been updated.
                Global.SuperAdminCreated = true;
                success = true;
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    // A duplicate username or email only sets failureText. The session is kept so
                    // the user can change the input and try again.
                    case ServiceException.ServiceExceptionType.UsernameOrEmailAlreadyExists:
                        failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_3");
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateSuperAdmin failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_3"));
                        break;
                    case ServiceException.ServiceExceptionType.EmailSendFailure:
                    case ServiceException.ServiceExceptionType.PermissionDenied:
                        // Both exception types share this branch, and the ternary chooses the
                        // message: EmailSendFailure gives CONTROLLER_ERROR_7, and PermissionDenied
                        // gives CONTROLLER_ERROR_11.
                        failureText = (ex.Type.Equals(ServiceException.ServiceExceptionType.EmailSendFailure))
                                          ? LocalizationHelper.GetStringResource("CONTROLLER_ERROR_7")
                                          : LocalizationHelper.GetStringResource("CONTROLLER_ERROR_11");
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateSuperAdmin failed",
                            "Reason", failureText);
                        // In both of these cases the super admin is treated as existing, and the
                        // user is logged off with failureText as the message.
                        Global.SuperAdminCreated = true;
                        Global.Logoff(failureText, HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    // This case also marks the super admin as created and ends the session, using
                    // CONTROLLER_ERROR_6.
                    case ServiceException.ServiceExceptionType.LastSuperAdminCreated:
                        failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_6");
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateSuperAdmin failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_6"));

                        Global.SuperAdminCreated = true;

                        Global.Logoff(failureText,
                                      HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    // Exception types with no case of their own leave failureText empty and go to
                    // ReportError.
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }

            return success;
        }

        /// <summary>
        /// Updates the SuperAdmin details
        /// </summary>
        /// <param name="admin">SuperAdmin being updated</param>
        /// <param name="failureText">If Failure then populates with the failure text</param>
        /// <returns>Success/Failure of updating SuperAdmin</returns>
        public static bool UpdateSuperAdmin(SuperAdmin admin, out string failureText)
        {
            bool success = false;
            failureText = string.Empty;
            try
            {
                // The cache is replaced only after the service accepts the update, so a failed
                // update leaves the previously cached details in place.
                ManagementServiceManager.UpdateSuperAdmin(admin);

                lock (m_syncCacheManagement)
                {
                    // The caller's object becomes the cached super admin, so its UserId must
                    // already be set when this method is called.
                    GlobalCache.SuperAdmin = admin;
                }

                LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateSuperAdmin successful",
                                                 "UserId", admin.UserId);
                success = true;
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.AuthorizationFailure:
                    case ServiceException.ServiceExceptionType.InvalidCredentials:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateSuperAdmin failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));

                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                                      HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.CommunicationsError:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateSuperAdmin failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));

                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"),
                                      HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    // A duplicate username or email is the only case in this method that fills
                    // failureText. The session is kept.
                    case ServiceException.ServiceExceptionType.UsernameOrEmailAlreadyExists:
                        failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_3");
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateSuperAdmin failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_3"));
                        break;
                    // Other exception types leave failureText empty and are reported.
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }

            return success;
        }

        #endregion

        #region Supervisor

        /// <summary>
        /// Gets the Supervisor from current login session.
        /// </summary>
        /// <returns>The Supervisor, or null if the selected role is not Supervisor</returns>
        public static Supervisor GetSupervisor()
        {
            // Only a session whose selected role is Supervisor resolves to a record, and it is
            // looked up by the session's own UserId. Any other role returns null without
            // contacting the service.
            if (SessionState.SelectedRole == UserRole.Supervisor)
                return GetSupervisor(SessionState.UserId);
            else
                return null;
        }


        /// <summary>
        /// Gets the Supervisor
        /// </summary>
        /// <param name="userId">Identifies the Supervisor</param>
        /// <returns>Returns the Supervisor</returns>
        public static Supervisor GetSupervisor(int userId)
        {
            // The result is null on every handled ServiceException.
            Supervisor supervisorDetails = null;
            try
            {
                // The cache is looked up twice on a hit, both times without the lock, so an entry
                // written between the two reads is the one returned.
                if (GlobalCache.GetSupervisor(userId) != null)
                {
                    supervisorDetails = GlobalCache.GetSupervisor(userId);
                }
                else
                {
                    // On a miss, a Supervisor carrying only UserId is built to serve as the lookup
                    // key for the service request.
                    Supervisor supervisor = new Supervisor();
                    supervisor.UserId = userId;

                    GetSupervisorServiceResponse response = ManagementServiceManager.GetSupervisor(supervisor);

                    lock (m_syncCacheManagement)
                    {
                        // The entry is cached under the requested userId, not the UserId in the
                        // response, so the next lookup for that id hits the cache.
                        GlobalCache.SetSupervisor(userId, response.SupervisorDetails);
                    }

                    supervisorDetails = response.SupervisorDetails;
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetSupervisor successful",
                        "UserId", response.SupervisorDetails.UserId);
                }
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.AuthorizationFailure:
                    case ServiceException.ServiceExceptionType.InvalidCredentials:
                        // This branch logs the requested userId together with the reason, which
                        // the communication-error branch does not.
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetSupervisor failed",
                            "UserId", userId, "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));

                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                                      HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.CommunicationsError:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetSupervisor failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));

                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"),
                                      HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }

            return supervisorDetails;
        }

        /// <summary>
        /// Creates a Supervisor
        /// </summary>
        /// <param name="supervisor">The Supervisor details</param>        
        /// <param name="failureText">If unsuccessful, contains details of the failure</param>        
        /// <returns>Success/Failure of Supervisor creation</returns>
        public static bool CreateSupervisor(Supervisor supervisor, List<int> trunkGroupIds, List<int> huntGroupIds, List<string> viewNames, out string failureText)
        {
            // The three lists are not sent with the supervisor. They are used only by CreateViews
            // once the supervisor has an identifier.
            bool success = false;
            failureText = string.Empty;
            
            try
            {
                // The service creates the supervisor and returns the identifier it assigned.
                SupervisorResponse response = ManagementServiceManager.CreateSupervisor(supervisor);                               

                // The identifier must be copied onto the supervisor before it is cached and before
                // the views are created, because both use supervisor.UserId.
                supervisor.UserId = response.SupervisorId; // Update the UserId from the service
                lock (m_syncCacheManagement)
                {
                    GlobalCache.SetSupervisor(supervisor.UserId, supervisor);
                    // Clearing the cached list under the same lock forces the next listing to be
                    // rebuilt, since the stored list does not contain the new supervisor.
                    GlobalCache.Supervisors = null;
                }
                // A ServiceException thrown by CreateViews is handled by the catch below, and
                // success is still false at that point.
                CreateViews(supervisor.UserId, trunkGroupIds, huntGroupIds, viewNames);
                
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateSupervisor successful", 
                    "UserId", supervisor.UserId);
                success = true;
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.AuthorizationFailure:
                    case ServiceException.ServiceExceptionType.InvalidCredentials:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateSupervisor failed",
                            "Username", supervisor.Username, "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));

                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                                      HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.CommunicationsError:
                       
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateSupervisor failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));

                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"),
                                      HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.UsernameOrEmailAlreadyExists:
                        failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_3");
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateSupervisor failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_3"));
                        break;
                    // When the session limit is reached, only failureText is set and the session
                    // is kept.
                    case ServiceException.ServiceExceptionType.SessionLimitReached:
                        failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_8");
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateSupervisor failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_8"));
                        break;
                    case ServiceException.ServiceExceptionType.EmailSendFailure:
                    case ServiceException.ServiceExceptionType.PermissionDenied:
                        // As in CreateSuperAdmin, EmailSendFailure maps to CONTROLLER_ERROR_7 and
                        // PermissionDenied to CONTROLLER_ERROR_11. This branch, however, carries
                        // on to set up views instead of logging off.
                        failureText = (ex.Type.Equals(ServiceException.ServiceExceptionType.EmailSendFailure))
                                          ? LocalizationHelper.GetStringResource("CONTROLLER_ERROR_7")
                                          : LocalizationHelper.GetStringResource("CONTROLLER_ERROR_11");
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateSupervisor failed",
                            "Reason", failureText);
                        // The cached list is cleared first so that ListAllSupervisors can return a
                        // list that includes the supervisor, if the service created it.
                        lock (m_syncCacheManagement)
                        {
                            GlobalCache.Supervisors = null;
                        }

                        // The exception carries no identifier, so the supervisor has to be found
                        // by username in the full list before views can be attached to it.
                        SupervisorCollection supervisors = ListAllSupervisors(false);
                        if (supervisors != null)
                        {
                            // The parameter is replaced with the listed entry, which holds the
                            // identifier issued by the service. A null result means no supervisor
                            // with that username was found.
                            supervisor = supervisors.Find(supervisor.Username);
                            if (supervisor != null)
                            {
                                lock (m_syncCacheManagement)
                                {
                                    GlobalCache.SetSupervisor(supervisor.UserId, supervisor);
                                }
                                // The views are created and the supervisor is cached, yet the
                                // method still returns false with failureText set, so the caller
                                // shows the failure.
                                CreateViews(supervisor.UserId, trunkGroupIds, huntGroupIds, viewNames);
                            }
                            else
                            {
                                // With no matching username, no views are created, and only a
                                // warning records this.
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                                    "Supervisor was not found in collection for view creation");
                            }
                        }
                        else
                        {
                            // A null list also skips view creation and is recorded only as a
                            // warning.
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                                "Supervisor was not found in empty collection for view creation");
                        }
                        break;
                    // A missing group gives CONTROLLER_ERROR_5 and keeps the session.
                    case ServiceException.ServiceExceptionType.GroupNotFound:
                        failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_5");
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateSupervisor failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_5"));
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }

            // success is true only when the service call, the caching and CreateViews all
            // completed without a ServiceException.
            return success;
        }
        #endregion
    }
}
