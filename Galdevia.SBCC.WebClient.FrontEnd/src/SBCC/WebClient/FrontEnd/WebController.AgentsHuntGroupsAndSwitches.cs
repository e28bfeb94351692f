/*
 * Fetches agents (CSRs), hunt groups, statistic parameters and switches from the management
 * service for the web front end, and keeps the results in GlobalCache so later calls skip the
 * service. The readers check GlobalCache first. On a miss they call ManagementServiceManager,
 * store the result while holding m_syncCacheManagement and log a verbose entry. The update and
 * delete methods call the service first and then patch or replace the matching cache entry under
 * the same lock. A nonzero SessionState.AgentSupervisorId narrows agent and hunt group results to
 * the current user. In the catch blocks, session, user and license-limit ServiceExceptions mostly
 * log the user off with a localized reason, other types are logged and reported, and the method
 * returns its starting value.
 */
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;

#pragma warning disable 1591
namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Contains functionality that interfaces with business logic to perform user actions.
    /// </summary>
    internal static partial class WebController
    {
        #region Public static methods
        /// <summary>
        /// Retrieves the list of CSRs in a hunt group.
        /// </summary>
        /// <param name="huntGroupId">The id of the hunt group to retrieve CSRs for.</param>
        /// <returns>Returns the list of CSRs in a hunt group.</returns>
        public static AgentCollection GetCSRsInHuntGroup(int huntGroupId)
        {
            // Starts as an empty collection, so a ServiceException from the service call leaves an
            // empty list rather than null to be cloned and returned.
            var result = new AgentCollection();

            try
            {
                // Only writes to GlobalCache take the lock; this read does not. A non-null cached
                // collection is used as it is, which skips the service call, the sort and the log
                // entry.
                if (GlobalCache.GetHuntGroupCSRs(huntGroupId) != null)
                    result = GlobalCache.GetHuntGroupCSRs(huntGroupId);
                else
                {
                    // On a cache miss the service result is wrapped in a new AgentCollection and
                    // sorted before caching, so cached and returned lists share the order that
                    // AgentCollection.Sort defines.
                    result = new AgentCollection(ManagementServiceManager.GetCSRsInHuntGroup(huntGroupId));
                    result.Sort();

#pragma warning disable 0728
                    // The cache write goes through the same lock object as every other GlobalCache
                    // change in this class.
                    lock (m_syncCacheManagement)
                    {
                        GlobalCache.SetHuntGroupCSRs(huntGroupId, result);
                    }
#pragma warning restore 0728
                    // The verbose log is written only on a cache miss, so cache hits leave no
                    // trace.
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetCSRsInHuntGroup successful", "HuntGroupId", huntGroupId, "Count", result.Count);
                }

                // A zero AgentSupervisorId keeps the full list. The filter below runs on both
                // cached and freshly loaded lists.
                if(SessionState.AgentSupervisorId != 0)
                {
                    // This is basically the logic to support the ASAIM (multi-site) functionality.
                    // We do not want a site level supervisor to be able to log into a specific agent
                    // at another site.  In order to prevent this, we will filter the results to only 
                    // include the agent that the supervisor is logging into (at that site).
#pragma warning disable 0728
                    lock (m_syncCacheManagement)
                    {
                        // Filtering into a new collection leaves the collection read from or
                        // stored in GlobalCache unchanged, because only temp is modified.
                        var temp = new AgentCollection();
                        // For example, with agents whose UserIds are 5, 7 and 9 and
                        // SessionState.UserId 7, the result becomes only agent 7. With no match it
                        // becomes an empty collection.
                        foreach (var item in result)
                        {
                            if (item.UserId == SessionState.UserId)
                            {
                                temp.Add(item);
                                // Stops at the first match, so at most one agent is kept even if
                                // the same UserId appears more than once.
                                break;
                            }
                        }
                        result = temp;
                    }
#pragma warning restore 0728
                }
            }
            catch (ServiceException ex)
            {
                // The numeric ex.Type is cast to ServiceExceptionType to choose how the failure is
                // handled.
                switch ((ServiceException.ServiceExceptionType)ex.Type)
                {
                    // Session or user errors end the session. The localized CONTROLLER_ERROR_1
                    // text is logged at Information level and passed to Global.Logoff together
                    // with the current request and response.
                    case ServiceException.ServiceExceptionType.InvalidSessionId:
                    case ServiceException.ServiceExceptionType.InvalidUser:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetCSRsInHuntGroup failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                            HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    // License-limit errors also log the user off, with CONTROLLER_ERROR_2 as the
                    // reason.
                    case ServiceException.ServiceExceptionType.ServiceExceededLicenseLimits:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetCSRsInHuntGroup failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"),
                            HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        // Any other ServiceException type is logged in full at Error level and
                        // handed to ReportError, and the session is kept.
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;

                }
            }
            // The result passes through DeepClone on every path, including the empty collection
            // left after a failure.
            return result.DeepClone();
        }

        /// <summary>
        /// Retrieves the list of hunt groups for a given CSR.
        /// </summary>
        /// <param name="userId">The id of the CSR to retrieving hunt groups for.</param>
        /// <returns>Returns the list of hunt groups for a given CSR.</returns>
        public static HuntGroupCollection GetHuntGroupsForCSR(int userId)
        {
            // Starts as null, unlike the other list readers, so a ServiceException makes this
            // method return null. ListAllHuntGroups handles this with a null-coalescing fallback.
            HuntGroupCollection result = null;

            try
            {
                // The cache is keyed by the CSR's userId. A hit returns the cached collection
                // without sorting or logging.
                if (GlobalCache.GetHuntGroupsAgent(userId) != null)
                    result = GlobalCache.GetHuntGroupsAgent(userId);
                else
                {
                    // A miss loads the CSR's hunt groups from the service, then wraps and sorts
                    // them before storing them under the same userId.
                    result = new HuntGroupCollection(ManagementServiceManager.GetHuntGroupsForCSR(userId));
                    result.Sort();

#pragma warning disable 0728
                    lock (m_syncCacheManagement)
                    {
                        GlobalCache.SetHuntGroupsAgent(userId, result);
                    }
#pragma warning restore 0728
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetHuntGroupsForCSR successful", "UserId", userId, "Count", result.Count);
                }
            }
            catch (ServiceException ex)
            {
                // Same three-way handling as the other readers: logoff for session, user and
                // license errors, and log-and-report for the rest.
                switch ((ServiceException.ServiceExceptionType)ex.Type)
                {
                    case ServiceException.ServiceExceptionType.InvalidSessionId:
                    case ServiceException.ServiceExceptionType.InvalidUser:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetHuntGroupsForCSR failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                            HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.ServiceExceededLicenseLimits:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetHuntGroupsForCSR failed",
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

            // Returned without DeepClone, unlike GetCSRsInHuntGroup and ListAllHuntGroups.
            return result;
        }

        /// <summary>
        /// Retrieves the agent of the given CSR user.
        /// </summary>
        /// <returns>Returns the retrieved CSR or null if a CSR was not found.</returns>
        public static CSR GetCSR()
        {
            // Only a session whose SelectedRole is CSR looks up its own UserId. Any other role
            // gets null without touching the cache or the service.
            return SessionState.SelectedRole == UserRole.CSR ? GetCSR(SessionState.UserId) : null;
        }

        /// <summary>
        /// Retrieves the CSR of a given user
        /// </summary>
        /// <param name="userId">The id of the CSR to retrieve.</param>
        /// <returns>Returns the retrieved CSR or null if a CSR was not found.</returns>
        public static CSR GetCSR(int userId)
        {
            // Stays null when the service call throws a ServiceException.
            CSR result = null;

            try
            {
                // The cache is keyed by userId, and a hit returns the cached CSR.
                if (GlobalCache.GetCSR(userId) != null)
                    result = GlobalCache.GetCSR(userId);
                else
                {
                    // The service result is stored as returned, so whatever the service gives back
                    // becomes the cache entry for this userId.
                    result = ManagementServiceManager.GetCSR(userId);

#pragma warning disable 0728
                    lock (m_syncCacheManagement)
                    {
                        GlobalCache.SetCSR(userId, result);
                    }
#pragma warning restore 0728
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetCSR successful", "UserId", userId);
                }
            }
            catch (ServiceException ex)
            {
                // Failures are handled as in the other readers. A CONTROLLER_ERROR_1 or
                // CONTROLLER_ERROR_2 logoff ends the session, and every failure returns null.
                switch ((ServiceException.ServiceExceptionType)ex.Type)
                {
                    case ServiceException.ServiceExceptionType.InvalidSessionId:
                    case ServiceException.ServiceExceptionType.InvalidUser:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetCSR failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                            HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.ServiceExceededLicenseLimits:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetCSR failed",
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

            return result;
        }

        /// <summary>
        /// Updates an existing CSR.
        /// </summary>
        /// <param name="agent">The CSR to update.</param>
        /// <param name="failureText">Returns the localized reason text when the password format is invalid.</param>
        /// <returns><c>true</c> if the CSR was successfully updated, otherwise <c>false</c>.</returns>
        public static bool UpdateCSR(CSR agent, out string failureText)
        {
            // Becomes true only after both the service update and the cache write complete.
            var result = false;
            // Stays empty unless the service rejects the password format.
            failureText = string.Empty;

            try
            {
                // The service call comes first. If it throws, the cache write is skipped and the
                // previously cached CSR stays in place.
                ManagementServiceManager.UpdateCSR(agent);

#pragma warning disable 0728
                lock (m_syncCacheManagement)
                {
                    // Stores the passed agent object under its UserId, replacing any cached entry,
                    // so the next GetCSR for this user reads it without a service call.
                    GlobalCache.SetCSR(agent.UserId, agent);
                }
#pragma warning restore 0728
                result = true;
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateCSR successful", "UserId", agent.UserId);
            }
            catch (ServiceException ex)
            {
                switch ((ServiceException.ServiceExceptionType)ex.Type)
                {
                    // This is the only method here that handles InvalidPasswordFormat. The
                    // localized CONTROLLER_ERROR_3 text goes back through failureText for the
                    // caller to show, and the session is kept.
                    case ServiceException.ServiceExceptionType.InvalidPasswordFormat:
                        failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_3");
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateCSR failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_3"));
                        break;
                    // Session and user errors log the user off with CONTROLLER_ERROR_1, and
                    // failureText stays empty.
                    case ServiceException.ServiceExceptionType.InvalidSessionId:
                    case ServiceException.ServiceExceptionType.InvalidUser:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateCSR failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                            HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.ServiceExceededLicenseLimits:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateCSR failed",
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

            // False after any ServiceException, including a rejected password format.
            return result;
        }

        /// <summary>
        /// Retrieves the parameters for a given statistic.
        /// </summary>
        /// <param name="viewId">The id of the parent view.</param>
        /// <param name="viewComponent">The view component that the statistic is included in.</param>
        /// <param name="statisticId">The id of the statistic to retrieve parameters for.</param>
        /// <returns>Returns the list of parameters of the given statistic.</returns>
        public static StatParameterCollection GetStatisticParameters(int viewId, RealtimeViewComponent.ViewComponent viewComponent, int statisticId)
        {
            // Starts as an empty collection, so a failed service call returns an empty cloned
            // collection.
            var result = new StatParameterCollection();

            try
            {
                // The cache is keyed by the triple of view id, view component and statistic id.
                // The same statistic in another view or component has its own entry.
                if (GlobalCache.GetStatisticParameters(viewId, viewComponent, statisticId) != null)
                    result = GlobalCache.GetStatisticParameters(viewId, viewComponent, statisticId);
                else
                {
                    // Unlike agents and hunt groups, parameters are not sorted, so they keep the
                    // order the service returned.
                    result = new StatParameterCollection(ManagementServiceManager.GetStatParameters(viewId, viewComponent, statisticId));

#pragma warning disable 0728
                    lock (m_syncCacheManagement)
                    {
                        GlobalCache.SetStatisticParameters(viewId, viewComponent, statisticId, result);
                    }
#pragma warning restore 0728
                    // A dictionary carries the log fields here because four key/value pairs are
                    // recorded.
                    var eventInfo = new Dictionary<string, object>();
                    eventInfo.Add("ViewId", viewId);
                    eventInfo.Add("ViewComponent", viewComponent);
                    eventInfo.Add("StatisticId", statisticId);
                    eventInfo.Add("Count", result.Count);
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetStatParameters successful", eventInfo);
                }
            }
            catch (ServiceException ex)
            {
                // Failure handling matches the other readers, and the empty starting collection is
                // what gets cloned and returned.
                switch ((ServiceException.ServiceExceptionType)ex.Type)
                {
                    case ServiceException.ServiceExceptionType.InvalidSessionId:
                    case ServiceException.ServiceExceptionType.InvalidUser:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetStatParameters failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                            HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.ServiceExceededLicenseLimits:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetStatParameters failed",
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

            // Cloned on both the cached and the freshly loaded path.
            return result.DeepClone();
        }

        /// <summary>
        /// Updates a statistic parameter.
        /// </summary>
        /// <param name="viewId">The id of the parent view.</param>
        /// <param name="statisticId">The id of the statistic to update.</param>
        /// <param name="viewComponentId">The view component that the statistic is included in.</param>
        /// <param name="name">The name of the statistic parameter.</param>
        /// <param name="value">The new value of the statistic parameter.</param>
        public static void UpdateStatisticParameter(int viewId, int statisticId, RealtimeViewComponent.ViewComponent viewComponentId, string name, string value)
        {
            // Builds the changed parameter from the arguments. The view component enum is stored
            // in ViewComponentId as its int value.
            var parameter = new StatParameter();
            parameter.ViewId = viewId;
            parameter.StatId = statisticId;
            parameter.ViewComponentId = (int)viewComponentId;
            parameter.ParameterName = name;
            parameter.ParameterValue = value;
            // The request carries the current identity name, the session's PasswordHash and
            // SessionId, and the parameter.
            var request = new ViewSettingsManager.SettingsUpdate(HttpContext.Current.User.Identity.Name,
                SessionState.PasswordHash, SessionState.SessionId, parameter);

            // There is no try/catch in this method, so any exception from PerformUpdate reaches
            // the caller and the cache below is not touched.
            ViewSettingsManager.Instance.PerformUpdate(request);

#pragma warning disable 0728
            lock (m_syncCacheManagement)
            {
                // Looks up the cached collection with the same triple GetStatisticParameters uses
                // and updates it in place through Set. If nothing is cached yet, the next
                // GetStatisticParameters call loads the parameters from the service.
                var parameters = GlobalCache.GetStatisticParameters(viewId, viewComponentId, statisticId);
                if (parameters != null)
                    parameters.Set(parameter);
            }
#pragma warning restore 0728
            // The log records the parameter's keys and name but not its new value.
            var eventInfo = new Dictionary<string, object>();
            eventInfo.Add("ViewId", parameter.ViewId);
            eventInfo.Add("ViewComponent", parameter.ViewComponentId);
            eventInfo.Add("StatisticId", parameter.StatId);
            eventInfo.Add("Name", parameter.ParameterName);
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateStatParameter successful", eventInfo);
        }


        /// <summary>
        /// Lists the hunt groups that the user is enabled for monitoring.
        /// </summary>
        /// <param name="includeSystemQueue"><c>true</c> if system queue is to be included in result</param>
        /// <returns>Returns the list of all hunt groups.</returns>
        public static HuntGroupCollection ListAllHuntGroups(bool includeSystemQueue)
        {
            // Starts as an empty collection, so a ServiceException returns an empty cloned list.
            HuntGroupCollection result = new HuntGroupCollection();

            try
            {
                // Without an agent supervisor id the user gets every hunt group from the shared
                // cache. Otherwise only the current user's own hunt groups are returned.
                if (SessionState.AgentSupervisorId == 0)
                {
                    // GlobalCache.HuntGroups is a single entry shared by all users. It is filled
                    // on first need and cleared by InvalidateHuntGroupsCache.
                    if (GlobalCache.HuntGroups != null)
                        result = GlobalCache.HuntGroups;
                    else
                    {
                        result = new HuntGroupCollection(ManagementServiceManager.GetHuntGroups());
                        result.Sort();

#pragma warning disable 0728
                        lock (m_syncCacheManagement)
                        {
                            GlobalCache.HuntGroups = result;
                        }
#pragma warning restore 0728
                        LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "ListAllHuntGroups successful", "Count", result.Count);
                    }

                    // The system queue entry is added only in this branch. The supervisor branch
                    // ignores includeSystemQueue.
                    if (includeSystemQueue)
                    {
                        // The system queue is built here rather than loaded from the service. It
                        // has HuntGroupId 0 and a localized name and is appended after the sorted
                        // groups.
                        var systemQueue = new HuntGroup();
                        systemQueue.HuntGroupId = 0;
                        systemQueue.Name = LocalizationHelper.GetStringResource("SYSTEM");

                        // DeepClone is called before Add, so Add is applied to the clone and not
                        // to the object assigned to GlobalCache.HuntGroups.
                        result = result.DeepClone();
                        result.Add(systemQueue);
                    }
                }
                else
                {
                    // A null from GetHuntGroupsForCSR is replaced by an empty collection so the final DeepClone succeeds.
                    result = GetHuntGroupsForCSR(SessionState.UserId) ?? new HuntGroupCollection();
                }
            }
            catch (ServiceException ex)
            {
                // Failure handling matches the other readers. A failure inside the nested
                // GetHuntGroupsForCSR call is handled there and does not reach this catch.
                switch ((ServiceException.ServiceExceptionType)ex.Type)
                {
                    case ServiceException.ServiceExceptionType.InvalidSessionId:
                    case ServiceException.ServiceExceptionType.InvalidUser:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllHuntGroups failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                            HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.ServiceExceededLicenseLimits:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllHuntGroups failed",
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

            // Cloned once more on every path, including the one that already cloned to append the
            // system queue.
            return result.DeepClone();
        }

        /// <summary>
        /// Invalidte the current hunt groups cache.
        /// </summary>
        public static void InvalidateHuntGroupsCache()
        {
#pragma warning disable 0728
            // Setting the entry to null makes the next ListAllHuntGroups call without an agent
            // supervisor id reload and re-sort from the service. Per-user entries from
            // GetHuntGroupsForCSR and GetHuntGroupCSRs are left as they are.
            lock (m_syncCacheManagement)
            {
                GlobalCache.HuntGroups = null;
            }
#pragma warning restore 0728
        }

        /// <summary>
        /// Invalidte the current switches cache.
        /// </summary>
        public static void InvalidateSwitchesCache()
        {
#pragma warning disable 0728
            lock (m_syncCacheManagement)
            {
                // Setting the entry to null makes the next ListAllSwitches call load the list from
                // the service again.
                GlobalCache.Switches = null;
            }
#pragma warning restore 0728
        }

        /// <summary>
        /// Lists all of the switches.
        /// </summary>
        /// <returns>Returns the list of all switches.</returns>
        public static SwitchCollection ListAllSwitches()
        {
            // Starts as an empty collection, so a failed load returns an empty cloned list.
            var result = new SwitchCollection();

            try
            {
                if (GlobalCache.Switches != null)
                    result = GlobalCache.Switches;
                else
                {
                    // The response's Switch member supplies the list, which is cached without
                    // sorting.
                    GetSwitchResponse response = ManagementServiceManager.ListAllSwitches();
                    result = new SwitchCollection(response.Switch);

#pragma warning disable 0728
                    lock (m_syncCacheManagement)
                    {
                        GlobalCache.Switches = result;
                    }
#pragma warning restore 0728
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "ListAllSwitches successful", "Count", result.Count);
                }
            }
            catch (ServiceException ex)
            {
                // Only a default case exists, so every ServiceException type, including session
                // and license errors, is logged at Error level and reported, and no logoff
                // happens.
                switch ((ServiceException.ServiceExceptionType)ex.Type)
                {
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }

            // Cloned on both the cached and the freshly loaded path.
            return result.DeepClone();
        }


        /// <summary>
        /// Deletes a switch in the database.
        /// </summary>
        /// <param name="switchId">The id of the switch to delete.</param>
        public static void DeleteSwitch(int switchId)
        {
            try
            {
                // The service delete runs first. A ServiceException skips the cache edit below.
                ManagementServiceManager.DeleteSwitch(switchId);
                
#pragma warning disable 0728
                lock (m_syncCacheManagement)
                {
                    // With nothing cached there is nothing to patch, and the next ListAllSwitches
                    // call loads the current list from the service.
                    if (GlobalCache.Switches != null)
                    {
                        // FindIndex returns -1 when nothing matches, and the check below then
                        // leaves the cached list as it is. A found entry is removed in place from
                        // the shared cached collection.
                        int index = GlobalCache.Switches.FindIndex(switchId);
                        if (-1 != index)
                        {
                            GlobalCache.Switches.RemoveAt(index);
                        }
                    }
                }
#pragma warning restore 0728
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "DeleteSwitch successful", "SwitchId", switchId);
            }
            catch (ServiceException ex)
            {
                // Failures are handled as in the readers: logoff for session, user and license
                // errors, and log-and-report for the rest.
                switch ((ServiceException.ServiceExceptionType)ex.Type)
                {
                    case ServiceException.ServiceExceptionType.InvalidSessionId:
                    case ServiceException.ServiceExceptionType.InvalidUser:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "DeleteSwitch failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"),
                            HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.ServiceExceededLicenseLimits:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "DeleteSwitch failed",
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
        }

        #endregion Public static methods
    }
}
#pragma warning restore 1591
