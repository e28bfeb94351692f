/*
 * Handles supervisor work for the web front end: updating, deleting and listing supervisors, and
 * reading the hunt groups and views that a supervisor can see. Each read checks GlobalCache first
 * and calls ManagementServiceManager only on a miss. It stores fresh results under the
 * m_syncCacheManagement lock and returns the DeepClone of the collection rather than the cached
 * instance. When the session has a nonzero AgentSupervisorId, hunt group results are narrowed to
 * groups that also appear in the session user's own CSR hunt groups, and the narrowed result is
 * cached under a key that combines both ids. Every method handles a ServiceException the same way:
 * authorization, authentication and out-of-service errors log the user off with a localized
 * message, and any other type is logged as an error and passed to ReportError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Diagnostics;

using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    internal static partial class WebController
    {
        #region Class Methods

        /// <summary>
        /// This method updates the supervisor
        /// </summary>
        /// <param name="supervisor">The supervisor to update</param>
        /// <param name="failureText">The localized failure message from the serve that will be displayed to the user</param>
        /// <returns>True upon success</returns>
        public static bool UpdateSupervisor(Supervisor supervisor, List<int> trunkGroupIds, List<int> huntGroupIds, List<string> viewNames, out string failureText)
        {
            // success becomes true only if every step in the try block finishes; failureText stays
            // empty unless a RANGE_CONSTRAINT failure fills it in.
            bool success = false;
            failureText = string.Empty;

            try
            {
                // The service is called before the cache is touched, so if it throws, the cached
                // supervisor data and the views are left unchanged.
                ManagementServiceManager.UpdateSupervisor(supervisor);
                lock (m_syncCacheManagement)
                {
                    // The per-user entry is replaced with the object the caller passed in, and the
                    // whole sorted list is cleared so that the next ListAllSupervisors(false) call
                    // fetches it again from the service.
                    GlobalCache.SetSupervisor((long)supervisor.UserId, supervisor);
                    GlobalCache.Supervisors = null;
                }
                // Views are written only after the supervisor record and cache. If this call
                // throws a ServiceException, the supervisor is already updated and cached, but the
                // method still returns false.
                UpdateViews(supervisor.UserId, trunkGroupIds, huntGroupIds, viewNames);

                LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateSupervisor successful", "UserId", supervisor.UserId);
                success = true;
            }
            catch (ServiceException se)
            {
                // Only ServiceException is caught here; any other exception from the service call,
                // the cache or the view update reaches the caller.
                switch (se.Type)
                {
                    case ServiceException.ServiceExceptionType.AUTHORIZATION:
                    case ServiceException.ServiceExceptionType.AUTHENTICATION:
                        // Authorization and authentication failures share one message and one
                        // logoff path, so both cases log the user off with the CONTROLLER_ERROR_1
                        // text.
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateSupervisor failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    // An out-of-service error also ends the session, but with the
                    // CONTROLLER_ERROR_2 text.
                    case ServiceException.ServiceExceptionType.OUT_OF_SERVICE:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateSupervisor failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    // Of the methods here, only this one handles RANGE_CONSTRAINT, and it returns
                    // the localized text to the caller through failureText instead of logging off.
                    // In the other methods this type falls through to the default case.
                    case ServiceException.ServiceExceptionType.RANGE_CONSTRAINT:
                        failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_3");
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateSupervisor failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_3"));
                        break;
                    default:
                        // Every unhandled type is logged at Error level with the full exception
                        // text and then passed to ReportError, and the method returns false.
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, se.ToString());
                        ReportError(se);
                        break;
                }
            }

            return success;
        }

        /// <summary>
        /// This method deletes the supervisor
        /// </summary>
        /// <param name="userId">The user id of the supervisor to delete</param>
        public static void DeleteSupervisor(int userId)
        {
            try
            {
                // The delete request needs only the user id, so a new Supervisor is created with
                // just UserId set.
                ManagementServiceManager.DeleteSupervisor(
                        new Supervisor()
                        {
                            UserId = userId
                        });

                // Only the full list is cleared after a delete; the per-user entry that
                // UpdateSupervisor stores through SetSupervisor is not removed here.
                lock (m_syncCacheManagement)
                {
                    GlobalCache.Supervisors = null;
                }
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "DeleteSupervisor successful", "UserId", userId);
            }
            catch (ServiceException se)
            {
                switch (se.Type)
                {
                    case ServiceException.ServiceExceptionType.AUTHORIZATION:
                    case ServiceException.ServiceExceptionType.AUTHENTICATION:
                        // This log entry records the userId along with the reason, unlike the
                        // other failure entries in this method.
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "DeleteSupervisor failed", "UserId", userId, "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.OUT_OF_SERVICE:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "DeleteSupervisor failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, se.ToString());
                        ReportError(se);
                        break;
                }
            }
        }

        /// <summary>
        /// This method gets all the supervisors
        /// </summary>
        /// <param name="populateLoggedIn">Whether logged in time should be populated for supervisors</param>
        /// <returns>A SupervisorCollection</returns>
        public static SupervisorCollection ListAllSupervisors(bool populateLoggedIn)
        {
            // If a ServiceException is caught, this empty collection is the one that gets cloned
            // and returned, so a failure yields an empty list rather than null.
            SupervisorCollection supervisors = new SupervisorCollection();

            try
            {
                // Passing populateLoggedIn as true always skips the cache and calls the service.
                // The fresh result still replaces the cache, so a later call with false returns
                // the list from that fetch.
                if ((GlobalCache.Supervisors != null) && (!populateLoggedIn))
                {
                    supervisors = GlobalCache.Supervisors;
                }
                else
                {
                    supervisors = new SupervisorCollection(ManagementServiceManager.ListAllSupervisors(populateLoggedIn));
                    // The list is sorted before it is cached, so a cache hit returns the same
                    // order as a fresh fetch.
                    supervisors.Sort();
                    lock (m_syncCacheManagement)
                    {
                        GlobalCache.Supervisors = supervisors;
                    }
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "ListAllSupervisors successful", "Count", supervisors.Count);
                }
            }
            catch (ServiceException se)
            {
                switch (se.Type)
                {
                    case ServiceException.ServiceExceptionType.AUTHORIZATION:
                    case ServiceException.ServiceExceptionType.AUTHENTICATION:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllSupervisors failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.OUT_OF_SERVICE:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllSupervisors failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, se.ToString());
                        ReportError(se);
                        break;
                }
            }

            // Both the cached path and the fetched path return the DeepClone result, not the
            // collection held in GlobalCache.
            return supervisors.DeepClone();
        }

        /// <summary>
        /// Returns a list of hunt group assigned to the supervisor.
        /// If the agent is a supervisor, all the hunt groups assigned to the supervisor are returned.
        /// If the agent is also a supervisor, then only the hunt group assigned to the supervisor and the
        /// agent are returned.
        /// </summary>
        /// <param name="userId">UserId of the Supervisor</param>
        /// <param name="includeSystemQueue">Whether or not the system queue for the tenant should be included</param>
        /// <returns>A HuntGpoup Collection</returns>
        public static HuntGroupCollection GetHuntGroupsForSupervisor(int userId, bool includeSystemQueue)
        {
            // If a ServiceException is caught, this empty collection is cloned and returned.
            HuntGroupCollection huntGroups = new HuntGroupCollection();

            try
            {
                // A zero AgentSupervisorId selects the plain supervisor lookup keyed by userId.
                // Any other value selects the filtered lookup keyed by AgentSupervisorId and the
                // session UserId.
                if (SessionState.AgentSupervisorId == 0)
                {
                    // The cache is read twice: once to test for null and once to take the value.
                    if (GlobalCache.GetHuntGroupsSupervisor(userId) != null)
                    {
                        huntGroups = GlobalCache.GetHuntGroupsSupervisor(userId);
                    }
                    else
                    {
                        // On a miss, the hunt groups are sorted before caching so that later cache
                        // hits come back in the same order.
                        huntGroups = new HuntGroupCollection(ManagementServiceManager.GetHuntGroupSupervisor(userId));
                        huntGroups.Sort();
                        lock (m_syncCacheManagement)
                        {
                            GlobalCache.SetHuntGroupsSupervisor(userId, huntGroups);
                        }
                        LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetHuntGroupsForSupervisor successful", "UserId", userId, "Count", huntGroups.Count);
                    }

                    // The extra system queue entry, with HuntGroupId 0 and the localized SYSTEM
                    // name, is added only in this branch; the nonzero AgentSupervisorId branch
                    // does not check includeSystemQueue.
                    if (includeSystemQueue)
                    {
                        HuntGroup hg = new HuntGroup();
                        hg.HuntGroupId = 0;
                        hg.Name = LocalizationHelper.GetStringResource("SYSTEM");
                        // Add is called on the result of DeepClone rather than on the instance
                        // taken from or stored in GlobalCache, so the cached collection does not
                        // get the system entry.
                        huntGroups = huntGroups.DeepClone();
                        huntGroups.Add(hg);
                    }
                }
                else
                {
                    // In this branch the cache key and the service call use the session ids; the
                    // userId parameter appears only in the log entry.
                    if (GlobalCache.GetHuntGroupsSupervisorAgent(SessionState.AgentSupervisorId, SessionState.UserId) != null)
                    {
                        huntGroups = GlobalCache.GetHuntGroupsSupervisorAgent(SessionState.AgentSupervisorId, SessionState.UserId);
                    }
                    else
                    {
                        // The supervisor's hunt groups are fetched with AgentSupervisorId, not
                        // with the userId argument.
                        huntGroups = new HuntGroupCollection(ManagementServiceManager.GetHuntGroupSupervisor(SessionState.AgentSupervisorId));
                        huntGroups.Sort();
                        LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetHuntGroupsForSupervisor successful", "UserId", userId, "Count", huntGroups.Count);

                        // Only the supervisor's groups that the session user's CSR collection
                        // Contains are kept, in the supervisor's sorted order. For example,
                        // supervisor groups A, B, C and CSR groups B, C, D give B, C.
                        HuntGroupCollection huntGroupsCSR = GetHuntGroupsForCSR(SessionState.UserId);
                        HuntGroupCollection result = new HuntGroupCollection();
                        foreach (HuntGroup hg in huntGroups)
                        {
                            if (huntGroupsCSR.Contains(hg))
                            {
                                result.Add(hg);
                            }
                        }
                        huntGroups = result;

                        // The filtered result is what gets cached, so a later hit skips both the
                        // service call and the filtering step.
                        lock (m_syncCacheManagement)
                        {
                            GlobalCache.SetHuntGroupsSupervisorAgent(SessionState.AgentSupervisorId, SessionState.UserId, huntGroups);
                        }
                    }
                }
            }
            catch (ServiceException se)
            {
                switch (se.Type)
                {
                    case ServiceException.ServiceExceptionType.AUTHORIZATION:
                    case ServiceException.ServiceExceptionType.AUTHENTICATION:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetHuntGroupsForSupervisor failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.OUT_OF_SERVICE:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetHuntGroupsForSupervisor failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, se.ToString());
                        ReportError(se);
                        break;
                }
            }
            // Every path returns the DeepClone of huntGroups, including the empty collection
            // created when a ServiceException is caught.
            return huntGroups.DeepClone();
        }

        /// <summary>
        /// Returns a list of supervisor views accessible by the supervisor
        /// </summary>
        /// <returns>A list of supervisor views</returns>
        public static SupervisorViewsCollection GetViewsForSupervisor(int userId)
        {
            // If a ServiceException is caught, this empty collection is what gets cloned and
            // returned.
            SupervisorViewsCollection supervisorViews = new SupervisorViewsCollection();

            try
            {
                if (GlobalCache.GetSupervisorViews(userId) != null)
                {
                    supervisorViews = GlobalCache.GetSupervisorViews(userId);
                }
                else
                {
                    List<SupervisorView> views = ManagementServiceManager.GetSupervisorViews(userId);

                    // Only keep the max allowed.
                    if (views.Count > m_maxViewsPerSupervisor)
                    {
                        views.RemoveRange(m_maxViewsPerSupervisor, views.Count - m_maxViewsPerSupervisor);
                    }
                    
                    // Unlike the hunt group lists, the views are not sorted; they keep the order
                    // the service returned them in.
                    supervisorViews = new SupervisorViewsCollection(views);
                    lock (m_syncCacheManagement)
                    {
                        GlobalCache.SetSupervisorViews(userId, supervisorViews);
                    }
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetViewsForSupervisor successful", "UserId", userId, "Count", supervisorViews.Count);
                }
            }
            catch (ServiceException se)
            {
                switch (se.Type)
                {
                    case ServiceException.ServiceExceptionType.AUTHORIZATION:
                    case ServiceException.ServiceExceptionType.AUTHENTICATION:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetViewsForSupervisor failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.OUT_OF_SERVICE:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetViewsForSupervisor failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, se.ToString());
                        ReportError(se);
                        break;
                }
            }

            return supervisorViews.DeepClone();
        }

        /// <summary>
        /// Returns the supervisor view from an existing list of views
        /// </summary>
        /// <param name="viewId">The view id to search for</param>
        /// <returns>The supervisor view</returns>
        public static SupervisorView GetViewForSupervisor(int userId, int viewId)
        {
            SupervisorView view = null;

            // The views come through GetViewsForSupervisor, so this lookup uses the same cache,
            // truncation, error handling and logoff behaviour as that method.
            SupervisorViewsCollection supervisorViews = GetViewsForSupervisor(userId);
            if (supervisorViews != null)
            {
                // The result is whatever Find returns for viewId; the null check only guards
                // against a missing collection.
                view = supervisorViews.Find(viewId);
            }
            else
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Supervisor view not found in collection");
            }

            return view;
        }

        /// <summary>
        /// Gets the supervisor views based on the current user and session values
        /// </summary>
        /// <returns>A SupervisorViewsCOllection</returns>
        public static SupervisorViewsCollection GetSupervisorViews()
        {
            // The method returns null when the role is neither Supervisor nor CSR with a nonzero
            // AgentSupervisorId, so callers must handle null.
            SupervisorViewsCollection supervisorViews = null;
            if (SessionState.SelectedRole == UserRole.Supervisor)
            {
                supervisorViews = GetViewsForSupervisor(SessionState.UserId);
            }
            else if (SessionState.SelectedRole == UserRole.CSR && SessionState.AgentSupervisorId != 0)
            {
                // A CSR with a supervisor set gets that supervisor's views, not views of their
                // own.
                supervisorViews = GetViewsForSupervisor(SessionState.AgentSupervisorId);
            }

            return supervisorViews;
        }

        /// <summary>
        /// The method pulls the hunt groups associated with the view based on the view id passed in.
        /// </summary>
        /// <param name="viewId">The viewId</param>
        /// <returns>Collection of hunt groups</returns>
        public static HuntGroupCollection GetHuntGroupsInView(int viewId)
        {
            // If a ServiceException is caught, this empty collection is cloned and returned.
            HuntGroupCollection huntGroups = new HuntGroupCollection();

            try
            {
                // As in GetHuntGroupsForSupervisor, a zero AgentSupervisorId caches by view id
                // alone, and a nonzero value caches by view id plus the session UserId.
                if (SessionState.AgentSupervisorId == 0)
                {
                    if (GlobalCache.GetHuntGroupsView(viewId) != null)
                    {
                        huntGroups = GlobalCache.GetHuntGroupsView(viewId);
                    }
                    else
                    {
                        // Hunt groups for a view are not sorted before caching; they keep the
                        // order the service returned them in.
                        huntGroups = new HuntGroupCollection(ManagementServiceManager.GetHuntGroupsView(viewId));
                        lock (m_syncCacheManagement)
                        {
                            GlobalCache.SetHuntGroupsView(viewId, huntGroups);
                        }
                        LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetHuntGroupsInView successful", "ViewId", viewId, "Count", huntGroups.Count);
                    }
                }
                else
                {
                    if (GlobalCache.GetHuntGroupsViewAgent(viewId, SessionState.UserId) != null)
                    {
                        huntGroups = GlobalCache.GetHuntGroupsViewAgent(viewId, SessionState.UserId);
                    }
                    else
                    {
                        // The same view is fetched from the service, and the result is then
                        // narrowed to the session user's own CSR hunt groups.
                        huntGroups = new HuntGroupCollection(ManagementServiceManager.GetHuntGroupsView(viewId));
                        LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetHuntGroupsInView successful", "ViewId", viewId, "Count", huntGroups.Count);

                        // Only groups that the session user's CSR collection Contains are kept, in
                        // the view's order. For example, view groups A, B and CSR groups B give B.
                        HuntGroupCollection huntGroupsCSR = GetHuntGroupsForCSR(SessionState.UserId);
                        HuntGroupCollection result = new HuntGroupCollection();
                        foreach (HuntGroup hg in huntGroups)
                        {
                            if (huntGroupsCSR.Contains(hg))
                            {
                                result.Add(hg);
                            }
                        }
                        huntGroups = result;


                        // The narrowed list is cached under the view id and the session UserId, so
                        // another user on the same view gets their own filtered entry.
                        lock (m_syncCacheManagement)
                        {
                            GlobalCache.SetHuntGroupsViewAgent(viewId, SessionState.UserId, huntGroups);
                        }
                    }
                }
            }
            catch (ServiceException se)
            {
                switch (se.Type)
                {
                    case ServiceException.ServiceExceptionType.AUTHORIZATION:
                    case ServiceException.ServiceExceptionType.AUTHENTICATION:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetHuntGroupsInView failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.OUT_OF_SERVICE:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetHuntGroupsInView failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, se.ToString());
                        ReportError(se);
                        break;
                }
            }

            // The return value is the DeepClone of huntGroups, whether it came from the cache, a
            // fresh fetch, or the empty collection left after a caught ServiceException.
            return huntGroups.DeepClone();
        }
        #endregion
    }
}
