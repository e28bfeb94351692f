/*
 * Gives the web front end one static entry point to the dashboard, supervisor-view,
 * printer-discovery, message-broker and realtime-statistics services. Dashboard reads check
 * GlobalCache by session user id first; on a miss they call ManagementServiceManager and store the
 * result under m_syncCacheManagement. Dashboard writes send a SupervisorViewManager.ViewUpdate
 * built from the caller's identity, password hash and session id, then patch the cache. Most
 * public wrappers catch ServiceException, log it, and return a null or default result.
 * Session-expired, not-authorised and password-expired errors end the session through
 * Global.Logoff; other errors go to ReportError. The private CreateViews and UpdateViews methods
 * keep a supervisor's views and hunt/trunk group assignments in step with the lists they are
 * given.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Microsoft.Practices.EnterpriseLibrary.Caching;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    internal static partial class WebController
    {
        #region GetDashboardPanes

        /// <summary>
        /// Returns the current user's dashboard panes, from the cache if present, otherwise from
        /// the management service. On a ServiceException the result stays null, so callers must
        /// handle a null collection. The cache check and the cache read are two separate
        /// GlobalCache calls, both made outside the lock.
        /// </summary>
        public static DashboardPanesCollection GetDashboardPanes()
        {
            DashboardPanesCollection result = null;
            try
            {
                // check global cache
                if (GlobalCache.GetDashboardPanes(SessionState.UserId) != null)
                {
                    result = GlobalCache.GetDashboardPanes(SessionState.UserId);
                }
                // if nothing in cache then...
                else
                {
                    // The raw service result is wrapped in a DashboardPanesCollection before
                    // caching, so cached and returned values have the same type as a cache hit
                    // would give.
                    result = new DashboardPanesCollection(ManagementServiceManager.GetDashboardPanes(SessionState.UserId));

                    // update the global cache
                    lock (m_syncCacheManagement)
                    {
                        // Writes are serialized on m_syncCacheManagement, the same lock the update
                        // and view methods use for GlobalCache changes.
                        GlobalCache.SetDashboardPanes(SessionState.UserId, result);
                    }

                    // log event
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetDashboardPanes successful", "UserId", SessionState.UserId, "Count", result.Count);
                }
            }
            catch (Diagnostics.ServiceException ex)
            {
                // Only the three authentication-related types end the session; each writes an
                // Information entry with the localized reason and then calls Global.Logoff with
                // that same text.
                switch (ex.Type)
                {
                    case Diagnostics.ServiceException.ServiceExceptionType.SessionExpired:
                    case Diagnostics.ServiceException.ServiceExceptionType.UserNotAuthorised:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetDashboardPanes failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        // After logoff the method still returns, giving the caller null.
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;

                    case Diagnostics.ServiceException.ServiceExceptionType.UserPasswordExpired:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetDashboardPanes failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;

                    default:
                        // Any other service failure is logged with the full exception text at
                        // Error level and passed to ReportError; null is returned.
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }

            return result;
        }

        #endregion

        #region UpdateDashboardPane

        /// <summary>
        /// Sends the pane change to the supervisor view service and then merges it into the cached
        /// collection. There is no try/catch here, so a ServiceException from PerformUpdate
        /// propagates and the cache is left unchanged. If no panes are cached for the user, the
        /// cache is not touched; only an existing cached collection is patched.
        /// </summary>
        public static void UpdateDashboardPane(DashboardPane dashboardPane)
        {
            // update via CR
            var update = new SupervisorViewManager.ViewUpdate(HttpContext.Current.User.Identity.Name,
                                                              SessionState.PasswordHash,
                                                              SessionState.SessionId,
                                                              SupervisorViewManager.ViewUpdateType.DashboardPaneUpdate,
                                                              dashboardPane);
            // The remote update runs before the cache edit, so a failure here leaves the cache as
            // it was.
            SupervisorViewManager.Instance.PerformUpdate(update);

            // update global cache
            lock (m_syncCacheManagement)
            {
                // The check and the edit both happen inside the lock, so a concurrent update
                // cannot interleave between them.
                if (GlobalCache.GetDashboardPanes(SessionState.UserId) != null)
                {
                    var collection = GlobalCache.GetDashboardPanes(SessionState.UserId);
                    // Panes are matched by Location, not by object identity; m_invalidIndex is the
                    // value FindIndex gives when no pane has that location.
                    var index = collection.FindIndex(dashboardPane.Location);

                    // Example: if the cache holds panes at locations A and B, an update for B
                    // replaces the entry at B's index, while an update for C is appended and the
                    // count grows from 2 to 3.
                    if (index != m_invalidIndex)
                    {
                        collection[index] = dashboardPane; // found a match, update it
                    }
                    else
                    {
                        collection.Add(dashboardPane); // no match, add it
                    }
                }
            }

            // log event
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateDashboardPane successful", "UserId", SessionState.UserId);
        }

        #endregion

        #region GetDashboardGoal

        /// <summary>
        /// Returns the current user's dashboard goal using the same cache-then-service pattern as
        /// GetDashboardPanes, but the service object is cached as is without wrapping. Because a
        /// hit is detected by a non-null value, a null goal from the service is stored as null and
        /// the service is asked again on the next call. A ServiceException leaves the result null.
        /// </summary>
        public static DashboardGoal GetDashboardGoal()
        {
            DashboardGoal result = null;
            try
            {
                // check global cache
                if (GlobalCache.GetDashboardGoal(SessionState.UserId) != null)
                {
                    result = GlobalCache.GetDashboardGoal(SessionState.UserId);
                }
                // if nothing in cache then...
                else
                {
                    result = ManagementServiceManager.GetDashboardGoal(SessionState.UserId);

                    // update the global cache
                    lock (m_syncCacheManagement)
                    {
                        GlobalCache.SetDashboardGoal(SessionState.UserId, result);
                    }

                    // log event
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetDashboardGoal successful", "UserId", SessionState.UserId);
                }
            }
            catch (Diagnostics.ServiceException ex)
            {
                // Error mapping matches GetDashboardPanes: the two session/authorisation types and
                // password expiry log off with their localized reasons; everything else is logged
                // and reported.
                switch (ex.Type)
                {
                    case Diagnostics.ServiceException.ServiceExceptionType.SessionExpired:
                    case Diagnostics.ServiceException.ServiceExceptionType.UserNotAuthorised:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetDashboardGoal failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;

                    case Diagnostics.ServiceException.ServiceExceptionType.UserPasswordExpired:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetDashboardGoal failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;

                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }

            return result;
        }

        #endregion

        #region UpdateDashboardGoal

        /// <summary>
        /// Pushes the goal through SupervisorViewManager and then overwrites the cached goal
        /// unconditionally, unlike UpdateDashboardPane, which only patches an existing cached
        /// collection. Exceptions from PerformUpdate are not caught here.
        /// </summary>
        public static void UpdateDashboardGoal(DashboardGoal dashboardGoal)
        {
            // update via CR
            var update = new SupervisorViewManager.ViewUpdate(HttpContext.Current.User.Identity.Name,
                                                              SessionState.PasswordHash,
                                                              SessionState.SessionId,
                                                              SupervisorViewManager.ViewUpdateType.DashboardGoalUpdate,
                                                              dashboardGoal);
            SupervisorViewManager.Instance.PerformUpdate(update);

            // update global cache
            lock (m_syncCacheManagement)
            {
                GlobalCache.SetDashboardGoal(SessionState.UserId, dashboardGoal);
            }

            // log event
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateDashboardGoal successful", "UserId", SessionState.UserId);
        }

        #endregion

        #region CreateViews

        /// <summary>
        /// Creates one supervisor view per entry in viewNames, in list order, and then assigns the
        /// hunt groups followed by the trunk groups. viewNames is read by index and Count, so it
        /// must not be null. Either id list may be null, which skips that kind of assignment.
        /// Service errors are not caught, so a failure part way leaves earlier views or assignments
        /// already created on the service.
        /// </summary>
        private static void CreateViews(int userId, IEnumerable<int> trunkGroupIds, IEnumerable<int> huntGroupIds, IList<string> viewNames)
        {
            SupervisorViewsCollection supervisorViews = new SupervisorViewsCollection();

            for (int count = 0; count < viewNames.Count; count++)
            {
                var supervisorView = new SupervisorView();

                supervisorView.Name = viewNames[count];
                supervisorView.SupervisorId = userId;

                var result = ManagementServiceManager.CreateSupervisorView(supervisorView);
                // The id assigned by the service is copied onto the local object, so the cached
                // views carry real ids.
                supervisorView.ViewId = result.ViewId;

                supervisorViews.Add(supervisorView);
            }

            lock (m_syncCacheManagement)
            {
                // The cache entry is replaced with only the views created in this call, not merged
                // with any views cached earlier.
                GlobalCache.SetSupervisorViews(userId, supervisorViews);
            }

            if (huntGroupIds != null)
            {
                foreach (int id in huntGroupIds)
                {
                    ManagementServiceManager.CreateHuntGroupSupervisor(userId, id);
                }
            }

            if (trunkGroupIds != null)
            {
                foreach (int id in trunkGroupIds)
                {
                    ManagementServiceManager.CreateTrunkGroupSupervisor(userId, id);
                }
            }
        }

        /// <summary>
        /// Brings an existing supervisor's views and group assignments in line with the given
        /// lists. Views are renamed by position up to the shorter of the two lists. With three
        /// views and two names, views 0 and 1 are renamed and view 2 keeps its name. No views are
        /// added or removed. A null id list leaves that kind of assignment untouched, while an
        /// empty list removes every existing assignment of that kind.
        /// </summary>
        private static void UpdateViews(int userId, IEnumerable<int> trunkGroupIds, IEnumerable<int> huntGroupIds, IList<string> viewNames)
        {
            SupervisorViewsCollection supervisorViews = GetViewsForSupervisor(userId);

            for (int count = 0; count < supervisorViews.Count && count < viewNames.Count; count++)
            {
                SupervisorView supervisorView = supervisorViews[count];

                supervisorView.Name = viewNames[count];

                // Each rename goes through UpdateSupervisorView one view at a time.
                UpdateSupervisorView(supervisorView);
            }

            // Hunt Group Supervisor
            if (huntGroupIds != null)
            {
                // The current assignments are read once here and used as the snapshot for both the
                // delete pass and the add pass below.
                HuntGroupCollection huntGroups = GetHuntGroupsForSupervisor(userId, false);
                foreach (HuntGroup huntGroup in huntGroups)
                {
                    // The delete pass removes any assigned hunt group whose id is absent from
                    // huntGroupIds, using a linear scan of the requested ids for each assigned
                    // group.
                    bool delete = true;
                    foreach (int id in huntGroupIds)
                    {
                        if (id == huntGroup.HuntGroupId)
                        {
                            delete = false;
                            break;
                        }
                    }
                    if (delete)
                    {
                        ManagementServiceManager.DeleteHuntGroupSupervisor(userId, huntGroup.HuntGroupId);
                    }
                }
                // Refresh Cache
                lock (m_syncCacheManagement)
                {
                    // The supervisor-level entry, the per-agent entries for every CSR, and the
                    // per-view and per-view-per-agent entries are set to null after the deletes.
                    // ListAllCSRs is called once for the supervisor loop and once more for each
                    // view, all while the lock is held.
                    GlobalCache.SetHuntGroupsSupervisor(userId, null);

                    foreach (CSR csr in ListAllCSRs())
                    {
                        GlobalCache.SetHuntGroupsSupervisorAgent(userId, csr.UserId, null);
                    }

                    foreach (SupervisorView sv in supervisorViews)
                    {
                        GlobalCache.SetHuntGroupsView(sv.ViewId, null);

                        foreach (CSR csr in ListAllCSRs())
                        {
                            GlobalCache.SetHuntGroupsViewAgent(sv.ViewId, csr.UserId, null);
                        }
                    }
                }

                // The add pass compares against the pre-delete snapshot. Example: assigned {1, 2}
                // and requested {2, 3} deletes 1, creates 3 and leaves 2 alone. The creates run
                // after the cache entries were set to null.
                foreach (int id in huntGroupIds)
                {
                    bool add = true;
                    foreach (HuntGroup huntGroup in huntGroups)
                    {
                        if (id == huntGroup.HuntGroupId)
                        {
                            add = false;
                            break;
                        }
                    }
                    if (add)
                    {
                        ManagementServiceManager.CreateHuntGroupSupervisor(userId, id);
                    }
                }
            }

            if (trunkGroupIds != null)
            {
                // Trunk group assignments are read directly from the management service rather
                // than through a cached helper.
                List<TrunkGroup> trunkGroups = ManagementServiceManager.GetTrunkGroupSupervisor(userId);
                foreach (TrunkGroup trunkGroup in trunkGroups)
                {
                    // The delete pass works the same way as for hunt groups: remove any assigned
                    // trunk group that is not in the requested ids.
                    bool delete = true;
                    foreach (int id in trunkGroupIds)
                    {
                        if (id == trunkGroup.TrunkGroupId)
                        {
                            delete = false;
                            break;
                        }
                    }
                    if (delete)
                    {
                        ManagementServiceManager.DeleteTrunkGroupSupervisor(userId, trunkGroup.TrunkGroupId);
                    }
                }
                lock (m_syncCacheManagement)
                {
                    // Only the supervisor-level trunk group entry is reset; there are no per-agent
                    // or per-view entries as in the hunt group path.
                    GlobalCache.SetTrunkGroupsSupervisor(userId, null);
                }

                // The add pass creates only the requested ids that were not in the snapshot taken
                // before the deletes.
                foreach (int id in trunkGroupIds)
                {
                    bool add = true;
                    foreach (TrunkGroup trunkGroup in trunkGroups)
                    {
                        if (id == trunkGroup.TrunkGroupId)
                        {
                            add = false;
                            break;
                        }
                    }
                    if (add)
                    {
                        ManagementServiceManager.CreateTrunkGroupSupervisor(userId, id);
                    }
                }
            }
        }

        #endregion

        #region MessageBroker

        /// <summary>
        /// Message-broker calls are direct pass-throughs to MessageBrokerManager with no logging or
        /// exception handling, so any failure reaches the caller.
        /// </summary>
        public static void SendInstantMessage(WallboardMessageBroker.DataContracts.WallboardMessage message)
        {
            MessageBrokerManager.SendInstantMessage(message);
        }

        public static void DisconnectWallboard(string sessionId)
        {
            MessageBrokerManager.DisconnectWallboard(sessionId);
        }

        public static void InitializeMessageBroker()
        {
            MessageBrokerManager.Initialize();
        }

        #endregion
        
        #region ListAllPrinters

        /// <summary>
        /// Returns the printer names discovered by the printer service. The cache is global rather
        /// than per user and is guarded by its own m_syncCachePrinter lock. The result is passed
        /// through ObjectContractSerializer's DeepClone rather than returning the cached list
        /// object itself. If discovery throws a ServiceException, the empty list created at the
        /// start is what gets cloned and returned.
        /// </summary>
        public static List<string> ListAllPrinters()
        {
            List<string> result = new List<string>();

            try
            {
                // if there is nothing in the cache...
                if (GlobalCache.PrinterNames == null)
                {
                    result = PrinterServiceManager.FindPrinters();
                    lock (m_syncCachePrinter)
                    {
                        // The cache assignment and its log entry both happen under the printer
                        // lock; discovery itself runs before the lock is taken.
                        GlobalCache.PrinterNames = result;
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllPrinters successful", "Count", result.Count);
                    }
                }
                // if there is something in the cache...
                else
                {
                    result = GlobalCache.PrinterNames;
                }
            }
            catch (Diagnostics.ServiceException ex)
            {
                switch (ex.Type)
                {
                    // Printer-discovery failures are logged and reported with the fixed
                    // PRINTER_SERVICE_ERROR text instead of the exception; other types carry the
                    // full exception.
                    case Diagnostics.ServiceException.ServiceExceptionType.PrinterDiscoveryService:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, "ListAllPrinters failed", "Reason", PRINTER_SERVICE_ERROR);
                        ReportError(PRINTER_SERVICE_ERROR);
                        break;

                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }

            return ObjectContractSerializer<List<string>>.DeepClone(result);
        }

        #endregion

        #region RestartService

        /// <summary>
        /// Asks the printer service to restart a system service of the given type on machineName.
        /// Failures are logged and reported, and nothing is returned, so callers cannot tell
        /// success from a handled failure.
        /// </summary>
        public static void RestartService(ServiceAgents.printerDiscoveryService.SystemServiceType serviceType, string machineName)
        {
            try
            {
                PrinterServiceManager.RestartService(serviceType, machineName);
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "RestartService successful", "ServiceType", serviceType.ToString());
            }
            catch (Diagnostics.ServiceException ex)
            {
                switch (ex.Type)
                {
                    case Diagnostics.ServiceException.ServiceExceptionType.PrinterDiscoveryService:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, "RestartService failed", "Reason", PRINTER_SERVICE_ERROR);
                        ReportError(PRINTER_SERVICE_ERROR);
                        break;

                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }
        }

        /// <summary>
        /// Overload that also passes a hostname through to PrinterServiceManager. Its logging and
        /// error handling are identical to the overload above, and only the service type appears in
        /// the log.
        /// </summary>
        public static void RestartService(string hostname, ServiceAgents.printerDiscoveryService.SystemServiceType serviceType, string machineName)
        {
            try
            {
                PrinterServiceManager.RestartService(hostname, serviceType, machineName);
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "RestartService successful", "ServiceType", serviceType.ToString());
            }
            catch (Diagnostics.ServiceException ex)
            {
                switch (ex.Type)
                {
                    case Diagnostics.ServiceException.ServiceExceptionType.PrinterDiscoveryService:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, "RestartService failed", "Reason", PRINTER_SERVICE_ERROR);
                        ReportError(PRINTER_SERVICE_ERROR);
                        break;

                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }
        }
        #endregion

        #region RealtimeStatisticsManager

        /// <summary>
        /// Registers a set of statistic requests for a view component under the session user and
        /// returns the response that holds the registration id. The response starts with
        /// RegistrationId set to Guid.Empty. If the manager throws a ServiceException, that empty
        /// id is returned, which callers can test to detect a failed registration.
        /// </summary>
        public static RealtimeStatisticsManager.AddViewerStatisticsResponse AddViewerStatistics(
            List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatRequest> viewerStatistics,
            int viewId, RealtimeViewComponent.ViewComponent viewComponent, int updateIntervalTargetMs)
        {
            RealtimeStatisticsManager.AddViewerStatisticsResponse registrationIdResponse = new RealtimeStatisticsManager.AddViewerStatisticsResponse();
            registrationIdResponse.RegistrationId = Guid.Empty;

            try
            {
                registrationIdResponse = RealtimeStatisticsManager.Instance.AddViewerStatistics(viewerStatistics, viewId, viewComponent, SessionState.UserId, updateIntervalTargetMs);
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "AddViewerStatistics successful", "RegistrationId", registrationIdResponse.RegistrationId, "Count", viewerStatistics.Count);
            }
            catch (Diagnostics.ServiceException ex)
            {
                // The switch has only a default branch, so every ServiceException type is logged
                // and reported the same way and none of them logs the user off.
                switch (ex.Type)
                {
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }

            return registrationIdResponse;
        }

        /// <summary>
        /// Fetches the current values for a registration. The viewId argument is used only in the
        /// log entry. A fresh empty response is returned if the manager throws a ServiceException.
        /// </summary>
        public static RealtimeStatisticsManager.GetStatisticsResponse GetStatisticValues(Guid registrationId,
            int updateTargetIntervalMs, int viewId)
        {
            RealtimeStatisticsManager.GetStatisticsResponse statistics = new RealtimeStatisticsManager.GetStatisticsResponse();

            try
            {
                statistics = RealtimeStatisticsManager.Instance.GetViewerStatistics(registrationId, updateTargetIntervalMs);
                // The log entry is written only when both the viewer statistics and their result
                // list are present, since its Count property is read for logging.
                if (statistics.ViewerStatistics != null &&
                    statistics.ViewerStatistics.StatisticsResult != null)
                {
                    Dictionary<string, object> properties = new Dictionary<string, object>();
                    properties.Add("RegistrationId", registrationId);
                    properties.Add("ViewId", viewId);
                    properties.Add("Count", statistics.ViewerStatistics.StatisticsResult.Count);
                    // Verbose level is used here because this call is polled repeatedly, whereas
                    // registration and removal log at Information level.
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetStatisticValues successful", properties);
                }
            }
            catch (Diagnostics.ServiceException ex)
            {
                switch (ex.Type)
                {
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }

            return statistics;
        }

        /// <summary>
        /// Drops a single registration by id; failures are logged and reported but not returned to
        /// the caller.
        /// </summary>
        public static void RemoveViewerStatistics(Guid registrationId)
        {
            try
            {
                RealtimeStatisticsManager.Instance.RemoveViewerStatistics(registrationId);
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "RemoveViewerStatistics successful", "RegistrationId", registrationId);
            }
            catch (Diagnostics.ServiceException ex)
            {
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
        /// Removes every registration held by RealtimeStatisticsManager through one call. The call
        /// takes no user or session argument.
        /// </summary>
        public static void RemoveAllViewerStatistics()
        {
            try
            {
                RealtimeStatisticsManager.Instance.RemoveAllViewerStatistics();
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "RemoveAllViewerStatistics successful");
            }
            catch (Diagnostics.ServiceException ex)
            {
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
        /// Re-registers an existing registration using its own stored details, and returns the new
        /// response, or Guid.Empty if nothing is stored or the service fails. The stored UserId is
        /// reused rather than the session user, so the renewal keeps the original owner.
        /// </summary>
        public static RealtimeStatisticsManager.AddViewerStatisticsResponse RenewViewerStatistics(Guid registrationId)
        {
            RealtimeStatisticsManager.AddViewerStatisticsResponse registrationIdResponse = new RealtimeStatisticsManager.AddViewerStatisticsResponse();
            registrationIdResponse.RegistrationId = Guid.Empty;

            try
            {
                // The existing registration is read first to recover its request list, view,
                // component, owner and interval; the value 0 is passed as the interval argument
                // for this read.
                RealtimeStatisticsManager.GetStatisticsResponse getResponse = RealtimeStatisticsManager.Instance.GetViewerStatistics(registrationId, 0);
                if (getResponse.ViewerStatistics != null)
                {
                    RealtimeStatisticsManager.RealtimeViewerStatistics details = getResponse.ViewerStatistics;

                    // Passes true together with the existing registrationId, unlike the plain
                    // AddViewerStatistics path above, which passes neither.
                    registrationIdResponse = RealtimeStatisticsManager.Instance.AddViewerStatistics(
                        details.StatisticsRequest,
                        details.ViewId, details.ViewComponent,
                        details.UserId, true, registrationId,
                        details.UpdateIntervalTargetMs);

                    LoggingManager.Instance.AddEntry(TraceEventType.Information, "RenewViewerStatistics successful", "RegistrationId", registrationIdResponse.RegistrationId);
                }
            }
            catch (Diagnostics.ServiceException ex)
            {
                switch (ex.Type)
                {
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }

            return registrationIdResponse;
        }
        #endregion

        #region ResetStatistics

        /// <summary>
        /// Resets the realtime calculation statistics for the session user. Errors of the
        /// PrinterDiscoveryService type are reported with the m_realtimeServiceError text, and
        /// their log entry uses the "GetLastResetDetails failed" label. All other types are logged
        /// and reported with the full exception.
        /// </summary>
        public static void ResetStatistics()
        {
            try
            {
                RealtimeCalculationManager.ResetStats(SessionState.UserId);
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "ResetStatistics successful");
            }
            catch (Diagnostics.ServiceException ex)
            {
                switch (ex.Type)
                {
                    case Diagnostics.ServiceException.ServiceExceptionType.PrinterDiscoveryService:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, "GetLastResetDetails failed", "Reason", m_realtimeServiceError);
                        ReportError(m_realtimeServiceError);
                        break;

                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }
        }

        #endregion
    }
}
