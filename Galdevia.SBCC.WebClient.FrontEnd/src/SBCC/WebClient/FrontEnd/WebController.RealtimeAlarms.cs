/*
 * Connects the web front end to the realtime calculation service: it reads the last stats reset
 * and the data-analyzer registrations, manages switch registration, and adds, deletes and lists
 * realtime alarms. Alarm definitions come from one GetAlarms call and are split into a non-state
 * and a state collection. Both are stored in GlobalCache and replaced together under
 * m_syncCacheRealtime, so loading either one fills both. The add and delete methods first change
 * the cached collection, then hand an AlarmUpdate built from the current user name, password hash
 * and session id to RealtimeAlarmsManager. Every method except the cache invalidation catches
 * ServiceException, logs it and passes it to ReportError instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using SBCCManagementService = Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;
using ServiceException = Galdevia.SBCC.Diagnostics.ServiceException;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    internal static partial class WebController
    {
        /// <summary>
        /// Returns the service's last reset details, or null when a ServiceException was caught, so
        /// callers must check for null. Exceptions of other types are not caught here.
        /// </summary>
        public static LastStatsReset GetLastResetDetails()
        {
            LastStatsReset returnObject = null;

            try
            {
                returnObject = RealtimeCalculationManager.GetLastResetTime();
                Diagnostics.LoggingManager.Instance.AddEntry(
                    System.Diagnostics.TraceEventType.Information,
                    "GetLastResetDetails successful");
            }
            catch (ServiceException ex)
            {
                // BackendUnreachable is reported with the fixed m_realtimeServiceError message;
                // every other exception type is reported with the exception object itself.
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.BackendUnreachable:
                        Diagnostics.LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Error,
                            "GetLastResetDetails failed", "Reason", m_realtimeServiceError);
                        ReportError(m_realtimeServiceError);
                        break;
                    default:
                        Diagnostics.LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }
            return returnObject;
        }

        /// <summary>
        /// Starts from an empty list, so a caught ServiceException gives the caller an empty list
        /// rather than null.
        /// </summary>
        public static List<DataAnalyzerRegistration> ListAllDataAnalyzerRegistrations()
        {
            List<DataAnalyzerRegistration> returnObject =
               new List<DataAnalyzerRegistration>();

            try
            {
                returnObject =
                    RealtimeCalculationManager.GetDataAnalyzerRegistrations();
                Diagnostics.LoggingManager.Instance.AddEntry(
                    System.Diagnostics.TraceEventType.Information,
                    "GetDataAnalyzerRegistrations successful", "Count", returnObject.Count);
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.BackendUnreachable:
                        Diagnostics.LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Error,
                            "GetLastResetDetails failed", "Reason", m_realtimeServiceError);
                        ReportError(m_realtimeServiceError);
                        break;
                    default:
                        Diagnostics.LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }
            return returnObject;
        }

        /// <summary>
        /// Passes the request straight to the service. The result is false both when the service
        /// answers false and when a ServiceException was caught, so callers cannot tell the two
        /// cases apart.
        /// </summary>
        public static bool ManageSwitchRegistration(ModifySwitchManagementRequest switchManagementRequest)
        {
            bool returnObject = false;

            try
            {
                returnObject =
                    RealtimeCalculationManager.ManageSwitchRegistration(switchManagementRequest);
                Diagnostics.LoggingManager.Instance.AddEntry(
                    System.Diagnostics.TraceEventType.Information,
                    "ManageSwitchRegistration successful");
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.BackendUnreachable:
                        Diagnostics.LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Error,
                            "GetLastResetDetails failed", "Reason", m_realtimeServiceError);
                        ReportError(m_realtimeServiceError);
                        break;
                    default:
                        Diagnostics.LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }
            return returnObject;
        }

        /// <summary>
        /// Adds one non-state alarm to the cached definitions. The update is sent to
        /// RealtimeAlarmsManager and logged only when that cached Add returns true.
        /// </summary>
        public static void AddRealtimeAlarm(short statisticId, StatGroup target, int viewId, float cautionValue, float criticalValue, int type)
        {
            try
            {
                bool addWasSuccess = false;

                AddAlarmRequest alarmRequest = new AddAlarmRequest();

                alarmRequest.StatID = statisticId;
                alarmRequest.StatGroupID = target;
                alarmRequest.ViewID = viewId;
                alarmRequest.cautionLevel = cautionValue;
                alarmRequest.criticalLevel = criticalValue;
                // The int is cast to AlarmBehaviour without a range check. C# accepts any int
                // value here, including ones outside the enum's declared members.
                alarmRequest.alarmBehaviour = (AlarmBehaviour)type;
                // Non-state alarms carry no TimeInState data, whereas the hunt-group and agent
                // variants below fill it.
                alarmRequest.TimeInState = null;

                // The lock spans the load and the Add, so no other request can replace the cache
                // between the null check and the Add.
                lock (m_syncCacheRealtime)
                {
                    // When the cache is empty, it is loaded here. The loader takes
                    // m_syncCacheRealtime again, which Monitor allows because it is re-entrant on
                    // the same thread.
                    if (GlobalCache.AlarmDefinitions == null)
                        ListAllRealtimeNonStateAlarms();

                    // The cache is checked again because the load catches its own ServiceException
                    // and can leave the cache null. In that case addWasSuccess stays false and
                    // nothing is sent.
                    if (GlobalCache.AlarmDefinitions != null)
                        addWasSuccess = GlobalCache.AlarmDefinitions.Add(alarmRequest);
                }

                if (addWasSuccess)
                {
                    // The update carries the caller's identity from HttpContext.Current and the
                    // session, so this method needs a live request context.
                    RealtimeAlarmsManager.AlarmUpdate update =
                        new RealtimeAlarmsManager.AlarmUpdate(
                            HttpContext.Current.User.Identity.Name,
                            SessionState.PasswordHash,
                            SessionState.SessionId,
                            alarmRequest);
                    // The update is sent after the lock is released, so the service call does not
                    // block other cache users.
                    RealtimeAlarmsManager.Instance.PerformUpdate(update);


                    Dictionary<string, object> loggingProperties = new Dictionary<string, object>();
                    loggingProperties.Add("StatId", alarmRequest.StatID);
                    loggingProperties.Add("WarningLevel", alarmRequest.cautionLevel);
                    loggingProperties.Add("CriticalLevel", alarmRequest.criticalLevel);
                    loggingProperties.Add("AlarmType", alarmRequest.alarmBehaviour.ToString());
                    Diagnostics.LoggingManager.Instance.AddEntry(
                        System.Diagnostics.TraceEventType.Information,
                        "AddRealtimeAlarm successful", loggingProperties);

                }
            }
            catch (ServiceException ex)
            {
                // This switch has only a default branch, so every ServiceException type,
                // BackendUnreachable included, is logged in full and reported as the exception.
                switch (ex.Type)
                {
                    default:
                        Diagnostics.LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }
        }

        /// <summary>
        /// Creates one HuntGroupState alarm for each hunt group in the view that does not already
        /// have a matching alarm. All new requests are sent to RealtimeAlarmsManager together in
        /// one batch.
        /// </summary>
        public static void AddRealtimeHuntGroupStateAlarm(short statisticId, int viewId, float cautionValue, float criticalValue, HGStateDatabaseEnum huntGroupState)
        {
            try
            {
                HuntGroupCollection hgCollection = GetHuntGroupsInView(viewId);
                List<RealtimeAlarmsManager.AlarmUpdate> alarmUpdatesToPerform = new List<RealtimeAlarmsManager.AlarmUpdate>();
                // Existing state alarms are loaded once, before the loop, and each hunt group is
                // checked against that result.
                StateAlarmDefinitionCollection currentStateAlarms = ListAllRealtimeStateAlarms();
                // Find receives agent id 0, agent state 0, the hunt group's id and the requested
                // state. These match the TimeInState fields set below, where agentID is also 0.
                for (int i = 0; i < hgCollection.Count; ++i)
                {
                    //If this alarm already exists, then don't create it again
                    if (currentStateAlarms.Find(statisticId, StatGroup.SBC_HUNTGROUP_STATS, viewId, 0, 0, hgCollection[i].HuntGroupId, huntGroupState) != null)
                        continue;

                    AddAlarmRequest alarmRequest = new AddAlarmRequest();

                    alarmRequest.StatID = statisticId;
                    alarmRequest.StatGroupID = StatGroup.SBC_HUNTGROUP_STATS;
                    alarmRequest.ViewID = viewId;
                    alarmRequest.cautionLevel = cautionValue;
                    alarmRequest.criticalLevel = criticalValue;
                    alarmRequest.alarmBehaviour = AlarmBehaviour.HuntGroupState;
                    // The sub-data identifies which hunt group and which hunt-group state the
                    // alarm watches.
                    TimeInStateAlarm alarmSubData = new TimeInStateAlarm();
                    alarmSubData.huntGroupState = huntGroupState;
                    alarmSubData.huntGroupID = hgCollection[i].HuntGroupId;
                    alarmSubData.agentID = 0;
                    alarmRequest.TimeInState = alarmSubData;
                    // The update is only queued here; sending happens once, after the loop.
                    alarmUpdatesToPerform.Add(
                        new RealtimeAlarmsManager.AlarmUpdate(
                            HttpContext.Current.User.Identity.Name,
                            SessionState.PasswordHash,
                            SessionState.SessionId,
                            alarmRequest));

                    // The new request is added to the cache only if the cache is already loaded. A
                    // null cache stays null, and the next listing reloads it from the service.
                    lock (m_syncCacheRealtime)
                    {
                        if (GlobalCache.StateAlarmDefinitions != null)
                            GlobalCache.StateAlarmDefinitions.Add(alarmRequest);
                    }

                    // This entry is written when the request is queued, which is before the
                    // batched PerformUpdate below runs.
                    Dictionary<string, object> loggingProperties = new Dictionary<string, object>();
                    loggingProperties.Add("StatId", alarmRequest.StatID);
                    loggingProperties.Add("HuntGroupId", hgCollection[i].HuntGroupId);
                    loggingProperties.Add("WarningLevel", alarmRequest.cautionLevel);
                    loggingProperties.Add("CriticalLevel", alarmRequest.criticalLevel);
                    loggingProperties.Add("AlarmType", alarmRequest.alarmBehaviour.ToString());
                    Diagnostics.LoggingManager.Instance.AddEntry(
                        System.Diagnostics.TraceEventType.Information,
                        "AddRealtimeHuntGroupStateAlarm successful", loggingProperties);
                }

                // No call is made when the view has no hunt groups or when every hunt group
                // already had the alarm.
                if (alarmUpdatesToPerform.Count > 0)
                {
                    // The whole batch is sent as an array in one PerformUpdate call.
                    RealtimeAlarmsManager.Instance.PerformUpdate(alarmUpdatesToPerform.ToArray());
                }
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    default:
                        Diagnostics.LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }
        }

        /// <summary>
        /// Creates one AgentState alarm for each agent in each hunt group of the view. An agent who
        /// belongs to two hunt groups gets two alarms, because the hunt group id is part of both
        /// the duplicate check and the request.
        /// </summary>
        public static void AddRealtimeAgentStateAlarm(short statisticId, int viewId, float cautionValue, float criticalValue, AgentStateDatabaseEnum agentState)
        {
            try
            {
                List<RealtimeAlarmsManager.AlarmUpdate> alarmUpdatesToPerform = new List<RealtimeAlarmsManager.AlarmUpdate>();
                StateAlarmDefinitionCollection currentStateAlarms = ListAllRealtimeStateAlarms();
                List<HuntGroup> hgCollection = GetHuntGroupsInView(viewId);
                foreach (HuntGroup hg in hgCollection)
                {
                    // The service is called once per hunt group to get that group's agents.
                    AgentCollection agentCollection = GetCSRsInHuntGroup(hg.HuntGroupId);
                    // Find receives the agent's UserId, the agent state, the hunt group id and
                    // hunt-group state 0, mirroring the sub-data filled below.
                    for (int i = 0; i < agentCollection.Count; ++i)
                    {
                        //If this alarm already exists, then don't create it again
                        if (currentStateAlarms.Find(statisticId, StatGroup.CSR_AGENT_STATS, viewId, agentCollection[i].UserId, agentState, hg.HuntGroupId, 0) != null)
                            continue;

                        AddAlarmRequest alarmRequest = new AddAlarmRequest();

                        alarmRequest.StatID = statisticId;
                        alarmRequest.StatGroupID = StatGroup.CSR_AGENT_STATS;
                        alarmRequest.ViewID = viewId;
                        alarmRequest.cautionLevel = cautionValue;
                        alarmRequest.criticalLevel = criticalValue;
                        alarmRequest.alarmBehaviour = AlarmBehaviour.AgentState;
                        // Agent-state sub-data records the agent, the state and the hunt group the
                        // agent was found in.
                        TimeInStateAlarm alarmSubData = new TimeInStateAlarm();
                        alarmSubData.agentState = agentState;
                        alarmSubData.agentID = agentCollection[i].UserId;
                        alarmSubData.huntGroupID = hg.HuntGroupId;
                        alarmRequest.TimeInState = alarmSubData;

                        alarmUpdatesToPerform.Add(
                            new RealtimeAlarmsManager.AlarmUpdate(
                                HttpContext.Current.User.Identity.Name,
                                SessionState.PasswordHash,
                                SessionState.SessionId,
                                alarmRequest));

                        // As with the hunt-group alarms, the cache is updated only when it is
                        // already loaded.
                        lock (m_syncCacheRealtime)
                        {
                            if (GlobalCache.StateAlarmDefinitions != null)
                                GlobalCache.StateAlarmDefinitions.Add(alarmRequest);
                        }

                        Dictionary<string, object> loggingProperties = new Dictionary<string, object>();
                        loggingProperties.Add("StatId", alarmRequest.StatID);
                        loggingProperties.Add("AgentId", agentCollection[i].UserId);
                        loggingProperties.Add("WarningLevel", alarmRequest.cautionLevel);
                        loggingProperties.Add("CriticalLevel", alarmRequest.criticalLevel);
                        loggingProperties.Add("AlarmType", alarmRequest.alarmBehaviour.ToString());
                        Diagnostics.LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Information,
                            "AddRealtimeAgentStateAlarm successful", loggingProperties);
                    }
                }
                // The queued requests are sent together, and only when at least one new alarm was
                // built.
                if (alarmUpdatesToPerform.Count > 0)
                {
                    RealtimeAlarmsManager.Instance.PerformUpdate(alarmUpdatesToPerform.ToArray());
                }
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    default:
                        Diagnostics.LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }
        }

        /// <summary>
        /// Removes every cached state alarm that matches the statistic, group and view. The
        /// deletion is then sent to the service by alarm id, in one request.
        /// </summary>
        public static void DeleteRealtimeStateAlarm(short statisticId, StatGroup target, int viewId)
        {
            try
            {
                List<int> removedAlarmIds = new List<int>();

                lock (m_syncCacheRealtime)
                {
                    // Clearing and then reloading inside the lock makes Remove work on a fresh
                    // GetAlarms result rather than on a cache that may be stale. The reload
                    // replaces both cached collections.
                    InvalidateRealtimeStateAlarmsCache();
                    // The return value is ignored; this call is made only so that it refills
                    // GlobalCache.
                    ListAllRealtimeStateAlarms();
                    // If the reload failed, the cache is still null and removedAlarmIds stays
                    // empty, so nothing is sent.
                    if (GlobalCache.StateAlarmDefinitions != null)
                        removedAlarmIds = GlobalCache.StateAlarmDefinitions.Remove(statisticId, target, viewId);
                }


                if (removedAlarmIds.Count > 0)
                {
                    // The requestor is identified by SessionState.UserId, while the update
                    // envelope below uses the user name, password hash and session id.
                    RemoveAlarmRequestEx alarmDeletionRequest = new RemoveAlarmRequestEx();
                    alarmDeletionRequest.RequestorID = SessionState.UserId;
                    // One AlarmDeletionEx is added for each id Remove returned. For example, a
                    // statistic that the agent method set for three agents yields three ids and
                    // three entries in this one request.
                    foreach (int alarmId in removedAlarmIds)
                    {
                        AlarmDeletionEx alarmToRemove = new AlarmDeletionEx();
                        alarmToRemove.AlarmID = alarmId;
                        alarmDeletionRequest.AlarmDeletionRequestList.Add(alarmToRemove);
                    }

                    RealtimeAlarmsManager.AlarmUpdate update =
                        new RealtimeAlarmsManager.AlarmUpdate(
                            HttpContext.Current.User.Identity.Name,
                            SessionState.PasswordHash,
                            SessionState.SessionId,
                            alarmDeletionRequest);
                    RealtimeAlarmsManager.Instance.PerformUpdate(update);

                    // One log entry is written per removed id, after PerformUpdate has returned.
                    foreach (int alarmId in removedAlarmIds)
                    {
                        Diagnostics.LoggingManager.Instance.AddEntry(
                             System.Diagnostics.TraceEventType.Information,
                             "DeleteRealtimeStateAlarm successful", "AlarmId", alarmId);
                    }
                }
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    default:
                        Diagnostics.LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }
        }

        /// <summary>
        /// Deletes a non-state alarm. Unlike the state delete, it uses the cache as it stands,
        /// loading it only when it is null, and it identifies the alarm by statistic, group and
        /// view rather than by id.
        /// </summary>
        public static void DeleteRealtimeAlarm(short statisticId, StatGroup target, int viewId)
        {
            try
            {
                bool deleteWasSuccess = false;

                lock (m_syncCacheRealtime)
                {
                    // The loader re-enters the same lock, just as it does in AddRealtimeAlarm.
                    if (GlobalCache.AlarmDefinitions == null)
                        ListAllRealtimeNonStateAlarms();

                    if (GlobalCache.AlarmDefinitions != null)
                        deleteWasSuccess = GlobalCache.AlarmDefinitions.Remove(statisticId, target, viewId);
                }

                // The service request is built only when the cached Remove reported a match;
                // otherwise the method does nothing.
                if (deleteWasSuccess)
                {
                    DeleteAlarmRequest alarmDeletionRequest = new DeleteAlarmRequest();

                    alarmDeletionRequest.StatID = statisticId;
                    alarmDeletionRequest.StatGroupID = target;
                    alarmDeletionRequest.ViewID = viewId;

                    RealtimeAlarmsManager.AlarmUpdate update =
                        new RealtimeAlarmsManager.AlarmUpdate(
                            HttpContext.Current.User.Identity.Name,
                            SessionState.PasswordHash,
                            SessionState.SessionId,
                            alarmDeletionRequest);
                    RealtimeAlarmsManager.Instance.PerformUpdate(update);


                    Dictionary<string, object> loggingProperties = new Dictionary<string, object>();
                    loggingProperties.Add("StatId", alarmDeletionRequest.StatID);

                    Diagnostics.LoggingManager.Instance.AddEntry(
                        System.Diagnostics.TraceEventType.Information,
                        "DeleteAlarmRequest successful", loggingProperties);
                }
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    default:
                        Diagnostics.LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }
        }


        /// <summary>
        /// Serves non-state alarm definitions from GlobalCache, or fetches them when the cache is
        /// empty. Each fetch also rebuilds the state collection from the same raw list.
        /// </summary>
        public static AlarmDefinitionCollection ListAllRealtimeNonStateAlarms()
        {
            AlarmDefinitionCollection returnValue = new AlarmDefinitionCollection();

            try
            {
                // The cache is read here without taking m_syncCacheRealtime. The add and delete
                // methods hold that lock around their calls to this method.
                if (GlobalCache.AlarmDefinitions != null)
                {
                    returnValue = GlobalCache.AlarmDefinitions;
                }
                else
                {
                    List<AddAlarmRequest> rawValue = RealtimeCalculationManager.GetAlarms();
                    returnValue = new AlarmDefinitionCollection(rawValue);
                    // Both collections are built from one GetAlarms result, so the two caches
                    // always come from the same fetch.
                    StateAlarmDefinitionCollection stateAlarms = new StateAlarmDefinitionCollection(rawValue);
                    // Both cache fields are assigned under one lock, so no lock holder sees one
                    // collection replaced while the other is still old.
                    lock (m_syncCacheRealtime)
                    {
                        GlobalCache.AlarmDefinitions = returnValue;
                        GlobalCache.StateAlarmDefinitions = stateAlarms;
                    }
                    Diagnostics.LoggingManager.Instance.AddEntry(
                        System.Diagnostics.TraceEventType.Verbose,
                        "ListAllRealtimeNonStateAlarms successful",
                        "Count", rawValue.Count);
                }
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.BackendUnreachable:
                        Diagnostics.LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Error,
                            "ListAllRealtimeNonStateAlarms failed", "Reason", m_realtimeServiceError);
                        ReportError(m_realtimeServiceError);
                        break;
                    default:
                        Diagnostics.LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }
            // After a caught ServiceException, the empty collection created at the start is what
            // DeepClone is called on. The cached instance itself is not returned.
            return returnValue.DeepClone();
        }

        /// <summary>
        /// Clears only the state collection. The non-state cache stays as it is until the next call
        /// to ListAllRealtimeStateAlarms replaces both.
        /// </summary>
        public static void InvalidateRealtimeStateAlarmsCache()
        {
            lock (m_syncCacheRealtime)
            {
                GlobalCache.StateAlarmDefinitions = null;
            }
        }

        /// <summary>
        /// Mirrors the non-state listing: it serves the cached state collection or fetches, splits
        /// and caches both collections. Callers get the result of DeepClone.
        /// </summary>
        public static StateAlarmDefinitionCollection ListAllRealtimeStateAlarms()
        {
            StateAlarmDefinitionCollection returnValue = new StateAlarmDefinitionCollection();

            try
            {
                if (GlobalCache.StateAlarmDefinitions != null)
                {
                    returnValue = GlobalCache.StateAlarmDefinitions;
                }
                else
                {
                    // A cache miss here, for example right after
                    // InvalidateRealtimeStateAlarmsCache, also replaces the non-state cache with
                    // freshly fetched data.
                    List<AddAlarmRequest> rawValue = RealtimeCalculationManager.GetAlarms();
                    returnValue = new StateAlarmDefinitionCollection(rawValue);
                    AlarmDefinitionCollection nonStateAlarms = new AlarmDefinitionCollection(rawValue);
                    lock (m_syncCacheRealtime)
                    {
                        GlobalCache.StateAlarmDefinitions = returnValue;
                        GlobalCache.AlarmDefinitions = nonStateAlarms;
                    }
                    Diagnostics.LoggingManager.Instance.AddEntry(
                        System.Diagnostics.TraceEventType.Verbose,
                        "ListAllRealtimeStateAlarms successful",
                        "Count", rawValue.Count);
                }
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.BackendUnreachable:
                        Diagnostics.LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Error,
                            "GetLastResetDetails failed", "Reason", m_realtimeServiceError);
                        ReportError(m_realtimeServiceError);
                        break;
                    default:
                        Diagnostics.LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Error, ex.ToString());
                        ReportError(ex);
                        break;
                }
            }
            // On a caught ServiceException the result is an empty collection, so callers such as
            // the add methods then find no existing alarms.
            return returnValue.DeepClone();
        }
    }
}
