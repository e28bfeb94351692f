/*
 * Saves switch records and serves cached statistic lookups to the web front end. Each list method
 * returns its category cache when that cache is set. Otherwise it makes sure the master statistics
 * list in GlobalCache.Statistics is loaded once through GetStatLookup, then filters it by bit
 * flags in StatGroup into its own category cache. When display is true, localized names are
 * written onto the collection returned by DeepClone rather than onto the cached collection. Every
 * cache write takes the shared m_syncCacheManagement lock, and every method handles
 * ServiceException the same way: it logs the user off on communication failure or session expiry,
 * reports other errors, and then returns whatever result it holds.
 */
using System;
using System.Diagnostics;
using System.Web;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Switch = Galdevia.SBCC.WebClient.ServiceAgents.managementService.Switch;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    internal static partial class WebController
    {
        // System Management APIs - Switch

        #region UpdateSwitch

        /// <summary>
        /// This method saves the configuration of a Switch record.
        /// </summary>
        public static bool UpdateSwitch(Switch switchObj, Switch existingSwitchObj)
        {
            // Stays false if any call below throws a ServiceException, so false can mean either
            // that the save failed or that the registration call returned false.
            var result = false;

            try
            {
                // The switch is saved first; if this throws, the registration request and the
                // cache update below are both skipped.
                ManagementServiceManager.UpdateSwitch(switchObj);

                // Logged only after the save call returns without throwing, and before the
                // registration step runs.
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateSwitch successful", "SwitchId", switchObj.SwitchId);

                // The method's return value comes from this call alone, and a false result here
                // does not stop the cache update that follows. The request carries the signed-in
                // user from SessionState as requestor and the saved switch's id.
                result =
                    ManageSwitchRegistration(new ModifySwitchManagementRequest
                        {
                            RequestOperation = SwitchManagementOperation.SWITCH_MANAGEMENT_OPERATION_UPDATE,
                            RequestorID = SessionState.UserId,
                            SwitchRecordId = switchObj.SwitchId
                        });

                // Uses the same lock that the list methods take when they write to GlobalCache, so
                // cache writes from different requests do not overlap.
                lock (m_syncCacheManagement)
                {
                    // When the switch list has never been cached there is nothing to replace, and
                    // the method continues without touching the cache.
                    if (GlobalCache.Switches != null)
                    {
                        // The lookup is by SwitchId, and -1 means the switch is not in the cached
                        // list.
                        var index = GlobalCache.Switches.FindIndex(switchObj.SwitchId);
                        // A switch missing from the cache is not added here; only an existing
                        // entry is replaced.
                        if (-1 != index)
                        {
                            // Stores the caller's object itself, so later edits to switchObj by
                            // the caller also show in the shared cache.
                            GlobalCache.Switches[index] = switchObj;
                        }
                    }
                }
            }
            catch (ServiceException ex)
            {
                // Only ServiceException is caught; any other exception type propagates to the
                // caller and the cache is left as it was at that point.
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.CommunicationFailure:
                    // Both communication failure types are handled the same way: the
                    // CONTROLLER_ERROR_1 resource text is logged and then shown on logoff.
                    case ServiceException.ServiceExceptionType.ServerExceptionCommunicationFailure:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateSwitch failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));

                        // Reads the request and response from HttpContext.Current, so this branch
                        // needs a live HTTP request on the current thread.
                        Global.Logoff(
                            LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                            HttpContext.Current.Request,
                            HttpContext.Current.Response);
                        break;
                    // An expired session takes the same path as a communication failure but uses
                    // the CONTROLLER_ERROR_2 resource text.
                    case ServiceException.ServiceExceptionType.SessionExpired:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateSwitch failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));

                        Global.Logoff(
                            LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"),
                            HttpContext.Current.Request,
                            HttpContext.Current.Response);
                        break;
                    default:
                        // Any other service error is logged at Error level with the full exception
                        // text, and the user is not logged off.
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());

                        // After reporting, control falls through to the return below, which yields
                        // the result value held at the moment of the throw.
                        ReportError(ex);
                        break;
                }
            }

            // Returns false after a caught service failure, or the registration result if every
            // call succeeded.
            return result;
        }

        #endregion

        // Statistics APIs - Enumeration

        #region ListAllHuntGroupStates

        public static HuntGroupStateCollection ListAllHuntGroupStates(bool display)
        {
            // This empty collection is what callers get back if the service call throws before any
            // result is assigned.
            var result = new HuntGroupStateCollection();

            try
            {
                // Service agent call
                if (GlobalCache.HuntGroupStates != null)
                {
                    // Hands back the shared cached instance itself; with display false, the caller
                    // and the cache hold the same object.
                    result = GlobalCache.HuntGroupStates;
                }
                else
                {
                    // Call the Router to get the values...
                    result = new HuntGroupStateCollection(ManagementServiceManager.ListAllHuntGroupStates());

                    // The null check above runs outside the lock, so two concurrent requests can
                    // each call the service and assign the cache, and the later assignment
                    // remains.
                    lock (m_syncCacheManagement)
                    {
                        // Update the global collection...
                        GlobalCache.HuntGroupStates = result;
                    }

                    // Logged only when the states were fetched from the service, not when they
                    // were served from the cache.
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "ListAllHuntGroupStates successful", "Count", result.Count);
                }

                // StateName values hold resource keys, and the display path turns them into
                // localized text for the user.
                if (display)
                {
                    // The names are rewritten on the collection returned by DeepClone, so the
                    // cached collection is not the object edited below.
                    result = result.DeepClone();

                    // The collection is walked through Values, and each state's resource key is
                    // replaced with the string that LocalizationHelper returns for it.
                    foreach (var hugs in result.Values)
                    {
                        // Get the string from the resource...
                        hugs.StateName = LocalizationHelper.GetStringResource(hugs.StateName);
                    }
                }
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.CommunicationFailure:
                    case ServiceException.ServiceExceptionType.ServerExceptionCommunicationFailure:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllHuntGroupStates failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));

                        Global.Logoff(
                            LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                            HttpContext.Current.Request,
                            HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.SessionExpired:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllHuntGroupStates failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));

                        Global.Logoff(
                            LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"),
                            HttpContext.Current.Request,
                            HttpContext.Current.Response);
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

        // Statistics APIs - Enumeration

        #region ListAllHuntGroupStatistics

        public static StatisticsCollection ListAllHuntGroupStatistics(bool display, int displayStatisticId = 0)
        {
            // Empty default, returned when the service call throws before the cache is filled.
            var result = new StatisticsCollection();

            try
            {
                // Service agent call
                if (GlobalCache.HuntGroupStatistics != null)
                {
                    // Once built, the hunt group subset is served from this cache without looking
                    // at the master list again.
                    result = GlobalCache.HuntGroupStatistics;
                }
                else
                {
                    // The master list is shared by all four statistics methods, so only the first
                    // of them to run calls GetStatLookup.
                    if (GlobalCache.Statistics == null)
                    {
                        // Call the Router to get the values...
                        result = new StatisticsCollection(ManagementServiceManager.GetStatLookup());

                        // Stores the full unfiltered lookup; the category filter below reads from
                        // this cache and not from result.
                        lock (m_syncCacheManagement)
                        {
                            // Update the global collection...
                            GlobalCache.Statistics = result;
                        }

                        // Logged only when the master lookup was fetched, so the count is the size
                        // of the full list, not of the filtered subset.
                        LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "ListAllHuntGroupStatistics successful", "Count", result.Count);
                    }

                    // The filter and the write to the category cache run under one lock, so other
                    // cache writers cannot change GlobalCache.Statistics while it is being walked.
                    lock (m_syncCacheManagement)
                    {
                        // Filter out the specific ones...
                        var temp = new StatisticsCollection();

                        // Reads the cache even when it was just assigned above, so the fetched and
                        // already-cached paths filter the same data.
                        foreach (var sl in GlobalCache.Statistics)
                        {
                            // Keeps entries whose StatGroup has bit 4 set; for example a StatGroup
                            // of 6 (4 plus 2) is kept, while 2 is dropped.
                            if (4 == ((int)sl.StatGroup & 4))
                            {
                                // Add to the new collection
                                temp.Add(sl);
                            }
                        }

                        // Update the global collection...
                        GlobalCache.HuntGroupStatistics = temp;

                        // Replaces whatever result held before, including the full list assigned
                        // on the fetch path.
                        result = temp;
                    }
                }

                // Without display the cached subset is returned as is, with StatName still holding
                // resource keys.
                if (display)
                {
                    result = result.DeepClone();

                    foreach (var sl in result)
                    {
                        // A displayStatisticId of 0 localizes every entry; any other value
                        // localizes only the entry with that StatId. For example, with 7 only
                        // StatId 7 gets localized text and the others keep their resource keys.
                        if ((0 == displayStatisticId) ||
                            (sl.StatId == displayStatisticId))
                        {
                            // Get the string from the resource...
                            sl.StatName = LocalizationHelper.GetStringResource(sl.StatName);
                        }
                    }
                }
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.CommunicationFailure:
                    case ServiceException.ServiceExceptionType.ServerExceptionCommunicationFailure:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllHuntGroupStatistics failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));

                        Global.Logoff(
                            LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                            HttpContext.Current.Request,
                            HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.SessionExpired:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllHuntGroupStatistics failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));

                        Global.Logoff(
                            LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"),
                            HttpContext.Current.Request,
                            HttpContext.Current.Response);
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

        // Statistics APIs - Enumeration

        #region ListAllAgentStatistics

        public static StatisticsCollection ListAllAgentStatistics(bool display)
        {
            // Empty default returned if the lookup fetch throws before a result is assigned.
            var result = new StatisticsCollection();

            try
            {
                // Service agent call
                if (GlobalCache.AgentStatistics != null)
                {
                    // The agent subset is served from the cache once it has been built.
                    result = GlobalCache.AgentStatistics;
                }
                else
                {
                    // If one of the other three statistics methods has already loaded the master
                    // list, this fetch is skipped.
                    if (GlobalCache.Statistics == null)
                    {
                        // Call the Router to get the values...
                        result = new StatisticsCollection(ManagementServiceManager.GetStatLookup());

                        lock (m_syncCacheManagement)
                        {
                            // Update the global collection...
                            GlobalCache.Statistics = result;
                        }

                        // Counts the full master list, not the agent subset built below.
                        LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "ListAllAgentStatistics successful", "Count", result.Count);
                    }

                    // Holds the shared lock while reading the master list and storing the filtered
                    // subset.
                    lock (m_syncCacheManagement)
                    {
                        // Filter out the specific ones...
                        var temp = new StatisticsCollection();

                        foreach (var sl in GlobalCache.Statistics)
                        {
                            // Keeps entries whose StatGroup has bit 2 set; a StatGroup of 2 or 6
                            // is kept, while 4 is dropped.
                            if (2 == ((int)sl.StatGroup & 2))
                            {
                                // Add to the new collection
                                temp.Add(sl);
                            }
                        }

                        // Update the global collection...
                        GlobalCache.AgentStatistics = temp;

                        // Result now refers to the same instance held in
                        // GlobalCache.AgentStatistics.
                        result = temp;
                    }
                }

                if (display)
                {
                    // Unlike the hunt group version, no single statistic can be chosen here, so
                    // every entry in the clone is localized.
                    result = result.DeepClone();

                    foreach (var sl in result)
                    {
                        // Get the string from the resource...
                        sl.StatName = LocalizationHelper.GetStringResource(sl.StatName);
                    }
                }
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.CommunicationFailure:
                    case ServiceException.ServiceExceptionType.ServerExceptionCommunicationFailure:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllAgentStatistics failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));

                        Global.Logoff(
                            LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                            HttpContext.Current.Request,
                            HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.SessionExpired:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllAgentStatistics failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));

                        Global.Logoff(
                            LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"),
                            HttpContext.Current.Request,
                            HttpContext.Current.Response);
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

        #region ListAllHuntGroupAgentStatistics

        /// <summary>
        /// Builds and caches the statistics that belong to both the agent group and the hunt group,
        /// sharing the master lookup with the methods above.
        /// </summary>
        public static StatisticsCollection ListAllHuntGroupAgentStatistics(bool display)
        {
            // Empty default returned if the service call throws before a result is assigned.
            var result = new StatisticsCollection();

            try
            {
                // Service agent call
                if (GlobalCache.HuntGroupAgentStatistics != null)
                {
                    // Served from its own cache, which is filled separately from the agent-only
                    // and hunt-group-only caches.
                    result = GlobalCache.HuntGroupAgentStatistics;
                }
                else
                {
                    // The master list is fetched only when no earlier call has loaded it.
                    if (GlobalCache.Statistics == null)
                    {
                        // Call the Router to get the values...
                        result = new StatisticsCollection(ManagementServiceManager.GetStatLookup());

                        // Stores the unfiltered lookup for use by all the category filters.
                        lock (m_syncCacheManagement)
                        {
                            // Update the global collection...
                            GlobalCache.Statistics = result;
                        }

                        LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "ListAllAgentStatistics successful", "Count", result.Count);
                    }

                    // Holds the shared lock while building the combined subset from the master
                    // list.
                    lock (m_syncCacheManagement)
                    {
                        // Filter out the specific ones...
                        var temp = new StatisticsCollection();

                        foreach (var sl in GlobalCache.Statistics)
                        {
                            // Both bits 2 and 4 must be set: a StatGroup of 6 passes, while 2
                            // alone or 4 alone fails, so this subset is the overlap of the agent
                            // and hunt group lists.
                            if ((2 == ((int)sl.StatGroup & 2)) &&
                                (4 == ((int)sl.StatGroup & 4)))
                            {
                                // Add to the new collection
                                temp.Add(sl);
                            }
                        }

                        // Update the global collection...
                        GlobalCache.HuntGroupAgentStatistics = temp;

                        // Result now refers to the cached combined subset.
                        result = temp;
                    }
                }

                if (display)
                {
                    // The names are localized on the DeepClone result, so the cached subset is not
                    // the object whose StatName values are rewritten.
                    result = result.DeepClone();

                    foreach (var sl in result)
                    {
                        // Get the string from the resource...
                        sl.StatName = LocalizationHelper.GetStringResource(sl.StatName);
                    }
                }
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.CommunicationFailure:
                    case ServiceException.ServiceExceptionType.ServerExceptionCommunicationFailure:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllAgentStatistics failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));

                        Global.Logoff(
                            LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                            HttpContext.Current.Request,
                            HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.SessionExpired:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllAgentStatistics failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));

                        Global.Logoff(
                            LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"),
                            HttpContext.Current.Request,
                            HttpContext.Current.Response);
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

        // Statistics APIs - Enumeration

        #region ListAllHuntGroupAgentSystemStatistics

        public static StatisticsCollection ListAllHuntGroupAgentSystemStatistics(bool display)
        {
            // Empty default, returned when the lookup fetch throws before any assignment.
            var result = new StatisticsCollection();

            try
            {
                // Service agent call
                if (GlobalCache.HuntGroupAgentSystemStatistics != null)
                {
                    // The three-flag subset has its own cache, separate from the other statistics
                    // caches.
                    result = GlobalCache.HuntGroupAgentSystemStatistics;
                }
                else
                {
                    // The master list is shared, so a list loaded by any sibling method is reused
                    // here.
                    if (GlobalCache.Statistics == null)
                    {
                        // Call the Router to get the values...
                        result = new StatisticsCollection(ManagementServiceManager.GetStatLookup());

                        lock (m_syncCacheManagement)
                        {
                            // Update the global collection...
                            GlobalCache.Statistics = result;
                        }

                        // Counts the full lookup that was fetched, not the three-flag subset.
                        LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "ListAllHuntGroupAgentSystemStatistics successful", "Count", result.Count);
                    }

                    // Filtering and the cache write run under the shared lock.
                    lock (m_syncCacheManagement)
                    {
                        // Filter out the specific ones...
                        var temp = new StatisticsCollection();

                        foreach (var sl in GlobalCache.Statistics)
                        {
                            // Bits 2, 4 and 128 must all be set: for example a StatGroup of 134
                            // (128 plus 4 plus 2) passes, while 6 or 132 fails.
                            if ((2 == ((int)sl.StatGroup & 2)) &&
                                (4 == ((int)sl.StatGroup & 4)) &&
                                (128 == ((int)sl.StatGroup & 128)))
                            {
                                // Add to the new collection
                                temp.Add(sl);
                            }
                        }

                        // Update the global collection...
                        GlobalCache.HuntGroupAgentSystemStatistics = temp;

                        // Result now refers to the same instance held in
                        // GlobalCache.HuntGroupAgentSystemStatistics.
                        result = temp;
                    }
                }

                if (display)
                {
                    // The localized names go onto the DeepClone result, and every entry in it is
                    // localized.
                    result = result.DeepClone();

                    foreach (var sl in result)
                    {
                        // Get the string from the resource...
                        sl.StatName = LocalizationHelper.GetStringResource(sl.StatName);
                    }
                }
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.CommunicationFailure:
                    case ServiceException.ServiceExceptionType.ServerExceptionCommunicationFailure:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllHuntGroupAgentSystemStatistics failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));

                        Global.Logoff(
                            LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                            HttpContext.Current.Request,
                            HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.SessionExpired:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllHuntGroupAgentSystemStatistics failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));

                        Global.Logoff(
                            LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"),
                            HttpContext.Current.Request,
                            HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());

                        ReportError(ex);
                        break;
                }
            }

            // Returns the cached subset, its clone, or the empty default after a caught service
            // failure.
            return result;
        }

        #endregion
    }
}
