/*
 * Reads supervisor view data (statistics per view component, view settings, the CSR list) through
 * GlobalCache and falls back to ManagementServiceManager on a cache miss, storing the result for
 * later calls. The update methods first send the change through SupervisorViewManager or
 * ViewSettingsManager, using the current identity name, the session password hash and the session
 * id, and then apply the same change to the cached collection, but only if that collection is
 * already cached. Writes to GlobalCache happen inside lock (m_syncCacheManagement), while the
 * cache reads that test for a hit are made outside it. The read methods catch ServiceException: an
 * authentication, permission or expired-password failure logs the user off, and any other type is
 * logged and passed to ReportError.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    internal static partial class WebController
    {
        /// <summary>
        /// Returns an ordered list of statistics in a view
        /// </summary>
        /// <param name="viewId">View Id</param>
        /// <param name="viewComponent">Real-Time view component enum</param>
        /// <param name="display">bool, if localization of stat names</param>
        /// <returns>StatisticsCollection</returns>
        public static StatisticsCollection GetStatisticsInView(int viewId, RealtimeViewComponent.ViewComponent viewComponent, bool display)
        {
            // Starts as an empty collection, so a service failure on a cache miss returns an empty
            // list rather than null.
            StatisticsCollection statisticsInView = new StatisticsCollection();

            try
            {
                // The cache is read twice, once to test and once to fetch. On a miss the list for
                // this view and component is loaded from the management service and stored under
                // the same key pair, so the next call finds it.
                if (GlobalCache.GetStatisticsView(viewId, viewComponent) != null)
                {
                    statisticsInView = GlobalCache.GetStatisticsView(viewId, viewComponent);
                }
                else
                {
                    statisticsInView = new StatisticsCollection(ManagementServiceManager.GetStatLookupView(viewId, viewComponent));
                    // Only the cache write is made under m_syncCacheManagement; the service call
                    // runs outside the lock.
                    lock (m_syncCacheManagement)
                    {
                        GlobalCache.SetStatisticsView(viewId, viewComponent, statisticsInView);
                    }
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetStatisticsInView successful",
                        "ViewId", viewId,
                        "Count", statisticsInView.Count);
                }

                // The copy is made before localization, so replacing StatName below changes only
                // the returned objects and not the StatLookup entries held in GlobalCache. Without
                // it, each display call would localize the cached names again and write them back
                // into the shared list.
                statisticsInView = statisticsInView.DeepClone();

                // localize stat names for display
                if (display)
                {
                    // Each StatName is used as a resource key and replaced by the localized string
                    // it maps to.
                    foreach (StatLookup stat in statisticsInView)
                    {
                        stat.StatName = LocalizationHelper.GetStringResource(stat.StatName);
                    }
                }

            }
            catch (Diagnostics.ServiceException se)
            {
                // NotAuthenticated and NoPermissions share one localized reason, and
                // PasswordExpired uses another; both log at Information level and log the user off
                // with that reason. Any other type is logged as an error and reported, and the
                // method still returns the collection it holds.
                switch (se.Type)
                {
                    case Diagnostics.ServiceException.ServiceExceptionType.NotAuthenticated:
                    case Diagnostics.ServiceException.ServiceExceptionType.NoPermissions:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetStatisticsInView failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                            System.Web.HttpContext.Current.Request, System.Web.HttpContext.Current.Response);
                        break;
                    case Diagnostics.ServiceException.ServiceExceptionType.PasswordExpired:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetStatisticsInView failed",
                           "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"),
                            System.Web.HttpContext.Current.Request, System.Web.HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, se.ToString());
                        ReportError(se);
                        break;
                }
            }

            return statisticsInView;
        }

        /// <summary>
        /// existingIndex is not used here; insertIndex is a position in the cached hunt group list
        /// of the view. The cache is changed only when that list is already cached and the hunt
        /// group exists in the full hunt group list.
        /// </summary>
        public static void AddHuntGroupToView(int viewId, int huntGroupId, int sortOrder, int insertIndex)
        {
            // The update carries the caller's identity name, session password hash and session id,
            // the operation type, the hunt group, the view and the sort order.
            SupervisorViewManager.ViewUpdate update = new SupervisorViewManager.ViewUpdate(
                    System.Web.HttpContext.Current.User.Identity.Name,
                    SessionState.PasswordHash,
                    SessionState.SessionId,
                    BusinessLogic.SupervisorViewManager.ViewUpdateType.AddHuntGroup,
                    huntGroupId, viewId, sortOrder);

            SupervisorViewManager.Instance.PerformUpdate(update);    // update db

            // The name is looked up in the full hunt group list after the database update has been
            // made. The cache entry built below copies only the Id, the sort order and this name.
            HuntGroup huntGroup = WebController.ListAllHuntGroups(false).Find(huntGroupId);

            // update cache
            if (huntGroup != null)
            {
                lock (m_syncCacheManagement)
                {
                    HuntGroupCollection collection = GlobalCache.GetHuntGroupsView(viewId);
                    if (collection != null)
                    {
                        HuntGroup huntgroup = new HuntGroup();
                        huntgroup.HuntGroupId = huntGroupId;
                        huntgroup.SortOrder = sortOrder;
                        huntgroup.Name = huntGroup.Name;

                        // insertIndex is used as given, so it must match a position in the cached
                        // list as it stands now.
                        collection.Insert(insertIndex, huntgroup);

                    }
                }
            }
            else
            {
                // A missing hunt group only logs a warning. The database update has already been
                // made, and the success entry below is still written.
                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Hunt group not found in system collection");
            }

            LoggingManager.Instance.AddEntry(TraceEventType.Information, "AddHuntGroupToView successful",
                "ViewId", viewId,
                "HuntGroupId", huntGroupId);

        }

        /// <summary>
        /// existingIndex is the current position of the entry in the cached list, and insertIndex
        /// is the target position, counted in the list before the old entry is removed.
        /// </summary>
        public static void UpdateHuntGroupInView(int viewId, int huntGroupId, int sortOrder, int existingIndex, int insertIndex)
        {
            SupervisorViewManager.ViewUpdate update = new SupervisorViewManager.ViewUpdate(
                    System.Web.HttpContext.Current.User.Identity.Name,
                    SessionState.PasswordHash,
                    SessionState.SessionId,
                    BusinessLogic.SupervisorViewManager.ViewUpdateType.UpdateHuntGroup,
                    huntGroupId, viewId, sortOrder);

            SupervisorViewManager.Instance.PerformUpdate(update);    // update db

            // update cache
            lock (m_syncCacheManagement)
            {
                HuntGroupCollection collection = GlobalCache.GetHuntGroupsView(viewId);
                if (collection != null)
                {
                    // The entry at existingIndex supplies the name for the replacement. If the
                    // index is at or past the end of the list, the cache is left as it is and a
                    // warning is logged.
                    if (collection.Count > existingIndex)
                    {
                        string name = collection[existingIndex].Name;
                        HuntGroup huntgroup = new HuntGroup();
                        huntgroup.HuntGroupId = huntGroupId;
                        huntgroup.SortOrder = sortOrder;
                        huntgroup.Name = name;

                        // The order of the two steps keeps the index not yet used valid. Example
                        // with [A,B,C,D], existingIndex 1 and insertIndex 3: Insert gives
                        // [A,B,C,X,D], then RemoveAt(1) gives [A,C,X,D]. Inserting first leaves
                        // index 1 on the old entry because the insert lands after it. Moving back,
                        // with existingIndex 3 and insertIndex 1: RemoveAt(3) gives [A,B,C], then
                        // Insert(1) gives [A,X,B,C]. When the two indices are equal, the entry is
                        // replaced in place.
                        if (insertIndex > existingIndex)
                        {
                            collection.Insert(insertIndex, huntgroup);
                            collection.RemoveAt(existingIndex);
                        }
                        else
                        {
                            collection.RemoveAt(existingIndex);
                            collection.Insert(insertIndex, huntgroup);
                        }
                    }
                    else
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Hunt group to update was not found in view collection");
                    }
                }
            }

            LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateHuntGroupInView successful",
                "ViewId", viewId,
                "HuntGroupId", huntGroupId);
        }

        /// <summary>
        /// The cached entry is removed by position and is not compared with huntGroupId, so
        /// existingIndex must be the index that hunt group holds in the cached list.
        /// </summary>
        public static void RemoveHuntGroupFromView(int viewId, int huntGroupId, int existingIndex)
        {
            SupervisorViewManager.ViewUpdate update = new SupervisorViewManager.ViewUpdate(
                    System.Web.HttpContext.Current.User.Identity.Name,
                    SessionState.PasswordHash,
                    SessionState.SessionId,
                    BusinessLogic.SupervisorViewManager.ViewUpdateType.RemoveHuntGroup,
                    huntGroupId, viewId);

            SupervisorViewManager.Instance.PerformUpdate(update);    // update db

            // update cache
            if (-1 != existingIndex)
            {
                lock (m_syncCacheManagement)
                {
                    HuntGroupCollection collection = GlobalCache.GetHuntGroupsView(viewId);
                    if (collection != null)
                    {
                        collection.RemoveAt(existingIndex);
                    }
                }
            }

            LoggingManager.Instance.AddEntry(TraceEventType.Information, "RemoveHuntGroupFromView successful",
                "ViewId", viewId,
                "HuntGroupId", huntGroupId);
        }

        /// <summary>
        /// The statistic is inserted at insertIndex in the cached list for this view and component,
        /// but only if that list is already cached.
        /// </summary>
        public static void AddStatisticToView(int viewId, RealtimeViewComponent.ViewComponent viewComponent, int statisticId, int sortOrder, int insertIndex)
        {
            SupervisorViewManager.ViewUpdate update = new SupervisorViewManager.ViewUpdate(
                    System.Web.HttpContext.Current.User.Identity.Name,
                    SessionState.PasswordHash,
                    SessionState.SessionId,
                    BusinessLogic.SupervisorViewManager.ViewUpdateType.AddStatistic,
                    statisticId, viewId, viewComponent, sortOrder);

            SupervisorViewManager.Instance.PerformUpdate(update);    // update db

            // update cache
            lock (m_syncCacheManagement)
            {
                StatisticsCollection collection = GlobalCache.GetStatisticsView(viewId, viewComponent);
                if (collection != null)
                {
                    // The statistic is looked up first among the hunt group statistics, with the
                    // arguments false and 0 as they stand, and then among the agent statistics.
                    StatLookup stat = ListAllHuntGroupStatistics(false, 0).Find(statisticId);
                    if (stat == null)
                    {
                        stat = ListAllAgentStatistics(false).Find(statisticId);
                    }
                    if (stat != null)
                    {
                        // The sort order is set on the object that Find returned, and that same
                        // object is inserted into the cached list.
                        stat.SortOrder = sortOrder;
                        collection.Insert(insertIndex, stat);
                    }
                    else
                    {
                        // The exception is thrown only when the Id is in neither list. The
                        // database update has already been made, the lock is released as the
                        // exception leaves the lock block, and the success entry is not logged.
                        throw new System.ApplicationException("Invalid statistic Id for system collection");
                    }
                }
            }

            // The view component adds a third field, so the log details are passed as a dictionary
            // rather than as name/value arguments.
            Dictionary<string, object> details = new Dictionary<string, object>();
            details.Add("ViewId", viewId);
            details.Add("ViewComponent", viewComponent);
            details.Add("StatisticId", statisticId);

            LoggingManager.Instance.AddEntry(TraceEventType.Information, "AddStatisticToView successful", details);
        }

        /// <summary>
        /// Works like UpdateHuntGroupInView, but the cached entry is found by statisticId, and that
        /// same StatLookup object is moved to its new position with its new sort order.
        /// </summary>
        public static void UpdateStatisticInView(int viewId, RealtimeViewComponent.ViewComponent viewComponent,
            int statisticId, int sortOrder, int existingIndex, int insertIndex)
        {
            SupervisorViewManager.ViewUpdate update = new SupervisorViewManager.ViewUpdate(
                    System.Web.HttpContext.Current.User.Identity.Name,
                    SessionState.PasswordHash,
                    SessionState.SessionId,
                    BusinessLogic.SupervisorViewManager.ViewUpdateType.UpdateStatistic,
                    statisticId, viewId, viewComponent, sortOrder);

            SupervisorViewManager.Instance.PerformUpdate(update);    // update db

            // update cache
            lock (m_syncCacheManagement)
            {
                StatisticsCollection collection = GlobalCache.GetStatisticsView(viewId, viewComponent);
                if (collection != null)
                {
                    // The object is located by Id, while removal uses existingIndex. The caller
                    // must pass the index that this Id holds, or a different entry is removed.
                    StatLookup stat = collection.Find(statisticId);
                    if (stat != null)
                    {
                        stat.SortOrder = sortOrder;
                        if (insertIndex > existingIndex)
                        {
                            // Between Insert and RemoveAt the same object is in the list twice.
                            // The forward and backward ordering follows the same index example as
                            // in UpdateHuntGroupInView.
                            collection.Insert(insertIndex, stat);
                            collection.RemoveAt(existingIndex);
                        }
                        else
                        {
                            collection.RemoveAt(existingIndex);
                            collection.Insert(insertIndex, stat);
                        }
                    }
                    else
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Statistic to update was not found in view collection");
                    }
                }
            }

            Dictionary<string, object> details = new Dictionary<string, object>();
            details.Add("ViewId", viewId);
            details.Add("ViewComponent", viewComponent);
            details.Add("StatisticId", statisticId);

            LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateStatisticInView successful", details);
        }

        /// <summary>
        /// A sort order of 0 is passed in the update. The cache entry is removed by existingIndex,
        /// not by statisticId.
        /// </summary>
        public static void RemoveStatisticFromView(int viewId, RealtimeViewComponent.ViewComponent viewComponent, int statisticId, int existingIndex)
        {
            SupervisorViewManager.ViewUpdate update = new SupervisorViewManager.ViewUpdate(
                    System.Web.HttpContext.Current.User.Identity.Name,
                    SessionState.PasswordHash,
                    SessionState.SessionId,
                    BusinessLogic.SupervisorViewManager.ViewUpdateType.RemoveStatistic,
                    statisticId, viewId, viewComponent, 0);

            SupervisorViewManager.Instance.PerformUpdate(update);    // update db

            // update cache
            if (-1 != existingIndex)
            {
                lock (m_syncCacheManagement)
                {
                    StatisticsCollection collection = GlobalCache.GetStatisticsView(viewId, viewComponent);
                    if (collection != null)
                    {
                        collection.RemoveAt(existingIndex);
                    }
                }
            }

            Dictionary<string, object> details = new Dictionary<string, object>();
            details.Add("ViewId", viewId);
            details.Add("ViewComponent", viewComponent);
            details.Add("StatisticId", statisticId);

            LoggingManager.Instance.AddEntry(TraceEventType.Information, "RemoveStatisticFromView successful", details);
        }

        /// <summary>
        /// After the database update, the cached entry with the same ViewId in the supervisor's
        /// view list is replaced. If the view is not in that list, or the list is not cached,
        /// nothing is added.
        /// </summary>
        public static void UpdateSupervisorView(SupervisorView view)
        {
            ViewSettingsManager.SettingsUpdate update = new ViewSettingsManager.SettingsUpdate(
                System.Web.HttpContext.Current.User.Identity.Name,
                SessionState.PasswordHash,
                SessionState.SessionId,
                view);

            ViewSettingsManager.Instance.PerformUpdate(update);    // update db

            // update cache                                              
            lock (m_syncCacheManagement)
            {
                SupervisorViewsCollection collection = GlobalCache.GetSupervisorViews(view.SupervisorId);
                if (collection != null)
                {
                    int index = collection.FindIndex(view.ViewId);
                    if (-1 != index)
                    {
                        // The caller's object itself is stored, so later changes the caller makes
                        // to it also appear in the cached list.
                        collection[index] = view;
                    }
                }
            }

            LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateSupervisorView successful",
                "ViewId", view.ViewId);
        }

        /// <summary>
        /// On a hit, the cached ViewSettings object itself is returned, not a copy. If a service
        /// exception is handled, the result is null.
        /// </summary>
        public static ViewSettings GetSupervisorViewSettings(int viewId)
        {
            ViewSettings viewSettings = null;

            try
            {
                if (GlobalCache.GetSupervisorViewSettings(viewId) != null)
                {
                    viewSettings = GlobalCache.GetSupervisorViewSettings(viewId);
                }
                else
                {
                    // On a miss, the settings come from the management service and are cached
                    // under viewId before being returned.
                    viewSettings = ManagementServiceManager.GetSupervisorViewSettings(viewId);
                    lock (m_syncCacheManagement)
                    {
                        GlobalCache.SetSupervisorViewSettings(viewId, viewSettings);
                    }
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetSupervisorViewSettings successful",
                         "ViewId", viewSettings.ViewId);
                }
            }
            catch (Diagnostics.ServiceException se)
            {
                switch (se.Type)
                {
                    case Diagnostics.ServiceException.ServiceExceptionType.NotAuthenticated:
                    case Diagnostics.ServiceException.ServiceExceptionType.NoPermissions:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateSupervisorView failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                            System.Web.HttpContext.Current.Request, System.Web.HttpContext.Current.Response);
                        break;
                    case Diagnostics.ServiceException.ServiceExceptionType.PasswordExpired:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateSupervisorView failed",
                           "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"),
                            System.Web.HttpContext.Current.Request, System.Web.HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, se.ToString());
                        ReportError(se);
                        break;
                }
            }

            return viewSettings;
        }

        /// <summary>
        /// The settings are written to the cache whether or not an entry for the view existed, and
        /// the caller's object becomes the cached instance.
        /// </summary>
        public static void UpdateSupervisorViewSettings(ViewSettings settings)
        {
            ViewSettingsManager.SettingsUpdate update = new ViewSettingsManager.SettingsUpdate(
                System.Web.HttpContext.Current.User.Identity.Name,
                SessionState.PasswordHash,
                SessionState.SessionId,
                settings);

            ViewSettingsManager.Instance.PerformUpdate(update);    // update db

            // update cache                                              
            lock (m_syncCacheManagement)
            {
                GlobalCache.SetSupervisorViewSettings(settings.ViewId, settings);
            }


            LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateSupervisorViewSettings successful",
                "ViewId", settings.ViewId);
        }

        
        /// <summary>
        /// On a miss, the full CSR list is loaded, entries that are not agents are removed, and the
        /// list is sorted before it is cached, so the cached list is already filtered and sorted.
        /// </summary>
        public static AgentCollection ListAllCSRs()
        {
            AgentCollection collection = new AgentCollection();
            try
            {
                if (GlobalCache.CSRs != null)
                {
                    collection = GlobalCache.CSRs;
                }
                else
                {
                    collection = new AgentCollection(ManagementServiceManager.ListAllCSRs());
                    collection.RemoveNonAgent();
                    collection.Sort();
                    lock (m_syncCacheManagement)
                    {
                        GlobalCache.CSRs = collection;
                    }
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "ListAllCSRs successful",
                        "Count", collection.Count);
                }

                // When AgentSupervisorId is nonzero, the result is narrowed to the first CSR whose
                // UserId equals the session UserId, or to an empty list if there is no match. A
                // new collection is built, so the cached list keeps every entry.
                if (SessionState.AgentSupervisorId != 0)
                {
                    // keep only the entry of the current agent
                    lock (m_syncCacheManagement)
                    {
                        AgentCollection filteredCSRs = new AgentCollection();
                        foreach (CSR csr in collection)
                        {
                            if (csr.UserId == SessionState.UserId)
                            {
                                filteredCSRs.Add(csr);
                                break;
                            }
                        }
                        collection = filteredCSRs;
                    }
                }
            }
            catch (Diagnostics.ServiceException se)
            {
                switch (se.Type)
                {
                    case Diagnostics.ServiceException.ServiceExceptionType.NotAuthenticated:
                    case Diagnostics.ServiceException.ServiceExceptionType.NoPermissions:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllCSRs failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                            System.Web.HttpContext.Current.Request, System.Web.HttpContext.Current.Response);
                        break;
                    case Diagnostics.ServiceException.ServiceExceptionType.PasswordExpired:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllCSRs failed",
                           "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"),
                            System.Web.HttpContext.Current.Request, System.Web.HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, se.ToString());
                        ReportError(se);
                        break;
                }
            }

            // A deep copy is returned, so callers can change the list without altering
            // GlobalCache.CSRs. When the service call fails, this is a copy of the empty
            // collection created at the start.
            return collection.DeepClone();
        }
    }
}
