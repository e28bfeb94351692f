/*
 * Runs a worker thread that polls a real-time statistics service over WCF and, when the service's
 * reported uptime is read for the first time or goes down, pushes alarm state back to it. Start
 * launches the thread. The thread builds one channel from app settings and then ticks once a
 * second. It calls GetCacheStatus every IntervalSecs ticks, or on every tick until an uptime has
 * been stored. Once the cache reports full, the uptime is fetched, shown on the form and compared
 * with the value held in a static field. A smaller value first re-requests the statistics that
 * existing alarms depend on, then deletes and re-adds supervisor view alarms built from database
 * settings. Errors go to the form, the event log and the Exception property, and the loop runs
 * until Stop clears the running flag and joins the thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Configuration;
using System.Threading;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Windows.Forms;

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.ManagementService.DataAccess;
// The real-time service's stat groups and state values; a view setting's StateId holds the latter.
using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;
using HuntGroupState = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HGStateDatabaseEnum;
using AgentState = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentStateDatabaseEnum;

namespace SBCCRealtimeAlarmKeepAlive
{
    /// <summary>
    /// All state is static, so the process has at most one worker and one form to report to.
    /// </summary>
    internal class AlarmKeepAliveImpl
    {
        #region Private Constants

        /// <summary>
        /// Used only when the RealtimeWebServiceHostedAddress app setting is absent.
        /// </summary>
        private const string m_defaultEndpointUrl = "http://localhost:8135/GaldeviaSbccRTSvc/Service";

        /// <summary>
        /// Component indexes passed to the view data access calls and embedded in the parameter
        /// cache keys built in KeepAliveAlarmStatistics.
        /// </summary>
        private const int m_viewComponentHuntGroups = 0;
        private const int m_viewComponentAgents = 1;

        /// <summary>
        /// Tick length of the worker loop; it also bounds how long Stop waits for the loop to
        /// notice the cleared flag, plus the time of any service call already in progress.
        /// </summary>
        private const int THREAD_SLEEP_INTERVAL_MS = 1000;
        /// <summary>
        /// Default number of one-second ticks between cache status polls when IntervalSecs is not
        /// configured.
        /// </summary>
        private const int THREAD_DEFAULT_WAKE_INTERVAL_SECS = 60;

        /// <summary>
        /// Parameter names that GetScope looks for among a statistic's view parameters; their
        /// values are compared with the string "True".
        /// </summary>
        private const string PARAMETER_NAME_SCOPE_INTERNAL = "Scope_Internal";
        private const string PARAMETER_NAME_SCOPE_EXTERNAL = "Scope_External";

        #endregion

        #region Private Data

        /// <summary>
        /// Last exception caught by the worker; it is overwritten by later failures and never
        /// cleared.
        /// </summary>
        private static Exception m_ex;
        private static FormMain m_mainForm;
        private static Thread m_thread;
        /// <summary>
        /// MaxValue is a sentinel meaning no uptime has been stored yet. Any parsed uptime compares
        /// lower, so the first successful read also triggers the keep-alive and recreation pass.
        /// </summary>
        private static TimeSpan m_uptime = TimeSpan.MaxValue;

        /// <summary>
        /// Cleared by Stop and read by the worker loop at the start of each tick.
        /// </summary>
        private static bool m_threadRunning = true;
        /// <summary>
        /// Serializes Start and Stop; the worker thread never takes it.
        /// </summary>
        private static readonly object m_lock = new object();

        #endregion

        #region Internal Interface Methods

        /// <summary>
        /// Double-checked locking: the outer test skips the lock once a thread exists, and the
        /// inner test stops two racing callers from both creating one. A second call while a thread
        /// exists does nothing, and the form passed in that call is ignored.
        /// </summary>
        internal static void Start(FormMain form)
        {
            if (m_thread == null)
            {
                lock (m_lock)
                {
                    if (m_thread == null)
                    {
                        // The form is stored before the thread starts, so the worker's first
                        // AddOutput already reaches it.
                        m_mainForm = form;
                        m_thread = new Thread(DoWork);
                        m_thread.Name = "DoWork";
                        // A foreground thread keeps the process alive until it ends, so Stop has
                        // to be called for the application to exit.
                        m_thread.IsBackground = false;
                        m_thread.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Join blocks the caller until the worker finishes its current tick, including any service
        /// calls running in it.
        /// </summary>
        internal static void Stop()
        {
            if (m_thread != null)
            {
                lock (m_lock)
                {
                    if (m_thread != null)
                    {
                        m_threadRunning = false;
                        m_thread.Join();
                        m_thread = null;
                        AddOutput("DoWork Thread Stopped");
                    }
                }
            }
        }

        /// <summary>
        /// Exposes the last failure the worker recorded; the value stays null until something
        /// fails.
        /// </summary>
        internal static Exception Exception
        {
            get { return m_ex; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The outer try covers setup failures such as a bad URL or IntervalSecs value; those end
        /// the thread with the exception stored. The inner try inside the loop logs per-tick
        /// failures and keeps looping.
        /// </summary>
        private static void DoWork()
        {
            try
            {
                AddOutput("DoWork Thread Started...");

                String url = m_defaultEndpointUrl;
                if (ConfigurationManager.AppSettings["RealtimeWebServiceHostedAddress"] != null)
                {
                    url = ConfigurationManager.AppSettings["RealtimeWebServiceHostedAddress"];
                }

                EndpointAddress remoteServerAddress = new EndpointAddress(url);
                // The size limits are raised to Int32.MaxValue so that large alarm lists from
                // GetAlarms are not rejected by the default binding quotas.
                BasicHttpBinding basicHttpBinding = new BasicHttpBinding();
                basicHttpBinding.MaxReceivedMessageSize = Int32.MaxValue;
                basicHttpBinding.MaxBufferSize = Int32.MaxValue;
                basicHttpBinding.MaxBufferPoolSize = Int32.MaxValue;

                ChannelFactory<IRealTimeStatServiceInterface> channelFactory = new ChannelFactory<IRealTimeStatServiceInterface>(basicHttpBinding, remoteServerAddress);
                // Lifts the object-graph item limit on every operation that uses the data contract
                // serializer, for the same reason as the binding limits.
                foreach (OperationDescription op in channelFactory.Endpoint.Contract.Operations)
                {
                    DataContractSerializerOperationBehavior dataContractBehavior =
                        op.Behaviors.Find<DataContractSerializerOperationBehavior>();
                    if (dataContractBehavior != null)
                    {
                        dataContractBehavior.MaxItemsInObjectGraph = Int32.MaxValue;
                    }
                }

                IRealTimeStatServiceInterface serviceProxy = channelFactory.CreateChannel();

                int intervalSecs = THREAD_DEFAULT_WAKE_INTERVAL_SECS;
                if (ConfigurationManager.AppSettings["IntervalSecs"] != null)
                {
                    // int.Parse throws on a non-numeric value; the outer catch records that and
                    // the thread ends before polling starts.
                    intervalSecs = int.Parse(ConfigurationManager.AppSettings["IntervalSecs"]);
                }

                // Counts one-second ticks since the last successful poll. With IntervalSecs 60,
                // GetCacheStatus is called on tick 60; with 0 or a negative value it is called on
                // every tick.
                int secsCounter = 0;
                while (true == m_threadRunning)
                {
                    Thread.Sleep(THREAD_SLEEP_INTERVAL_MS);
                    ++secsCounter;
                    try
                    {
                        // While m_uptime still holds its sentinel, the service is polled every
                        // tick, so a service that is not yet reachable or whose cache is not yet
                        // full is retried each second.
                        if (secsCounter >= intervalSecs || m_uptime.Equals(TimeSpan.MaxValue))
                        {
                            RealTimeCacheInfo realTimeCacheInfo;
                            try
                            {
                                realTimeCacheInfo = serviceProxy.GetCacheStatus();
                            }
                            catch(Exception ex)
                            {
                                AddOutput("RTCE method 'GetCacheStatus' Failed, Exception = " + ex.ToString());
                                // An early failure, seen only because no uptime is stored yet,
                                // just retries on the next tick. A failure at the interval resets
                                // the counter and rethrows so the inner catch logs it and sets
                                // m_ex.
                                if (secsCounter >= intervalSecs)
                                {
                                    secsCounter = 0;
                                    throw;
                                }
                                continue;
                            }

                            // The counter resets after any successful status read, even when the
                            // cache is not yet full.
                            secsCounter = 0;

                            string serviceUptime = null;
                            // Uptime is only fetched and compared once the cache reports full, so
                            // a restart is acted on only after the service has rebuilt its cache.
                            if (realTimeCacheInfo.currentCacheStatus == CacheStatus.CacheFull)
                            {
                                try
                                {
                                    serviceUptime = serviceProxy.DiagnosticsGetUpTime();
                                }
                                catch (Exception ex)
                                {
                                    AddOutput("RTCE method 'DiagnosticsGetUpTime' Failed, Exception = " + ex.ToString());
                                    Galdevia.SBCC.Diagnostics.EventLogger.LogNonResource(Galdevia.SBCC.Diagnostics.EventLogger.EventLogSource.ManagementService,
                                        EventLogEntryType.Error, ex.ToString());
                                }

                                if (serviceUptime != null)
                                {
                                    SetUptime(serviceUptime);
                                    // TimeSpan.Parse throws on a malformed uptime string. In that
                                    // case the inner catch logs it and m_uptime stays as it was,
                                    // so the same comparison is retried later.
                                    if (TimeSpan.Parse(serviceUptime) < m_uptime)
                                    {
                                        // Runs before recreation because it reads the alarms
                                        // currently held by the service. If either call throws,
                                        // m_uptime is not updated below, so the whole pass is
                                        // attempted again on a later poll.
                                        KeepAliveAlarmStatistics(serviceProxy);
                                        TriggerRecreation(serviceProxy, "RTCE Restart Detected");
                                    }

                                    // Stored after the comparison, so a service reporting 00:05:00
                                    // after a stored 02:00:00 triggers one pass, and later reads
                                    // of 00:06:00 and onward do not.
                                    m_uptime = TimeSpan.Parse(serviceUptime);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        m_ex = ex;
                        AddOutput("Exception in DoWork Thread - Exception = " + ex.ToString());
                        Galdevia.SBCC.Diagnostics.EventLogger.LogNonResource(Galdevia.SBCC.Diagnostics.EventLogger.EventLogSource.ManagementService,
                            EventLogEntryType.Error, ex.ToString());
                    }
                }

                // Reached only when Stop ends the loop; a faulted channel must be aborted because
                // Close would throw on it.
                IClientChannel serviceProxyChannel = serviceProxy as IClientChannel;
                if (serviceProxyChannel != null)
                {
                    try
                    {
                        if (serviceProxyChannel.State == CommunicationState.Faulted)
                        {
                            serviceProxyChannel.Abort();
                        }
                        else if (serviceProxyChannel.State != CommunicationState.Closed)
                        {
                            serviceProxyChannel.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        AddOutput("Exception in DoWork Thread - Exception (Warning) = " + ex.ToString());
                        Galdevia.SBCC.Diagnostics.EventLogger.LogNonResource(Galdevia.SBCC.Diagnostics.EventLogger.EventLogSource.ManagementService,
                            EventLogEntryType.Warning, ex.ToString());
                    }
                    // Dispose runs even when Close or Abort threw, because that exception is
                    // caught just above.
                    serviceProxyChannel.Dispose();
                }
            }
            catch (Exception ex)
            {
                m_ex = ex;
                AddOutput("Exception in DoWork Thread - Exception = " + ex.ToString());
                Galdevia.SBCC.Diagnostics.EventLogger.LogNonResource(Galdevia.SBCC.Diagnostics.EventLogger.EventLogSource.ManagementService,
                    EventLogEntryType.Error, ex.ToString());
            }
        }

        /// <summary>
        /// Wraps RecreateAlarms with timing, progress output and the wait cursor. Failures are
        /// logged with the reason text and rethrown to the polling loop; the finally block restores
        /// the cursor on both paths.
        /// </summary>
        private static void TriggerRecreation(IRealTimeStatServiceInterface serviceProxy, string reasonMessage)
        {
            try
            {
                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                SetCursor(Cursors.WaitCursor);

                AddOutput(reasonMessage + " - RecreateAlarms Pending...");

                int alarms = RecreateAlarms(serviceProxy);

                long timeInMills = stopWatch.ElapsedMilliseconds;
                AddOutput(reasonMessage + " - RecreateAlarms Succeeded ("
                    + alarms.ToString() + " in " + timeInMills.ToString() + "ms)");
            }
            catch (Exception ex)
            {
                AddOutput(reasonMessage + " - RecreateAlarms Failed, Exception = " + ex.ToString());
                throw;
            }
            finally
            {
                SetCursor(Cursors.Default);
            }
        }

        /// <summary>
        /// Builds the complete delete list and add list from the database and the service's current
        /// alarms before sending anything. A data access or state-mapping exception therefore
        /// leaves the service's alarms untouched. Returns the number of AddAlarm calls that
        /// succeeded; if one throws, the earlier adds stay in place and no count is returned.
        /// </summary>
        private static int RecreateAlarms(IRealTimeStatServiceInterface serviceProxy)
        {
            int count = 0;
            SupervisorDataAccessObject supervisorDao = new SupervisorDataAccessObject();
            SupervisorViewDataAccessObject supervisorViewDao = new SupervisorViewDataAccessObject();
            HuntGroupDataAccessObject huntGroupDao = new HuntGroupDataAccessObject();

            // A single snapshot of the service's alarms is matched against every view below.
            List<AddAlarmRequest> allExistingAlarms = serviceProxy.GetAlarms();
            List<AddAlarmRequest> allRequestAlarms = new List<AddAlarmRequest>();

            RemoveAlarmRequestEx allAlarmsDeleteRequest = new RemoveAlarmRequestEx();
            // Every alarm ID to remove is gathered into this one request, which is sent as a
            // single DeleteAlarmEx call.
            allAlarmsDeleteRequest.RequestorID = 0;

            // NOTE: We only want to be concerned with alarms that are for supervisors, not agents! If
            // an agent logs-in to another machine to check they still have the alarm then there is a
            // a good chance they still have a PC leg and soclient will be expecting alarms to fire.

            // Iterate through all supervisors...
            List<Supervisor> supervisors = supervisorDao.ListAllSupervisors();
            // Only alarms in supervisor views are matched here. An existing alarm whose statistic
            // no longer has state alarms, or whose view is not found, is neither deleted nor
            // re-added.
            foreach (Supervisor supervisor in supervisors )
            {
                // Iterate through their views, where a 'view' comprises of
                //  - Components (e.g. hunt group subscriptions)
                //  - Statistics visible in each component
                List<SupervisorView> views = supervisorViewDao.GetSupervisorViews(supervisor.UserId);
                foreach (SupervisorView view in views)
                {
                    // Collect all hunt group subscriptions
                    List<HuntGroup> huntGroups = huntGroupDao.GetHuntGroupsView(view.ViewId);

                    // Find view enabled hunt group statistics that have alarms then look for
                    // actual alarms in the RealTime engine and collect them in the delete request
                    List<StatLookup> huntGroupStatistics = supervisorViewDao.GetStatLookupView(view.ViewId, m_viewComponentHuntGroups);
                    List<ViewSettingsStateThreshold> huntGroupAlarms = supervisorViewDao.GetViewSettingsHGStateThreshold(view.ViewId);

                    foreach (HuntGroup huntGroup in huntGroups)
                    {
                        foreach (StatLookup huntGroupStatistic in huntGroupStatistics)
                        {
                            if (huntGroupStatistic.HasStateAlarms)
                            {
                                // Matches on stat group, stat ID and view only, not on hunt group,
                                // so the same alarms are found again for each hunt group in the
                                // view; the lookup below keeps each ID once.
                                List<AddAlarmRequest> existingAlarms = allExistingAlarms.FindAll(
                                    delegate(AddAlarmRequest request)
                                    {
                                        return (request.StatGroupID == StatGroup.HuntGroup
                                            && request.StatID == (short)huntGroupStatistic.StatId
                                            && request.ViewID == view.ViewId);
                                    }
                                );

                                // Linear search over the collected deletions keeps alarm IDs
                                // unique, so an ID matched from several hunt groups or statistics
                                // is deleted once.
                                foreach (AddAlarmRequest existingAlarmDelete in existingAlarms)
                                {
                                    // NOTE: Check if alarm deletion request already exists?
                                    AlarmDeletionEx delete = allAlarmsDeleteRequest.AlarmDeletionRequestList.Find(
                                        delegate(AlarmDeletionEx deleteRequest)
                                        {
                                            return (deleteRequest.AlarmID == existingAlarmDelete.alarmId);
                                        }
                                    );

                                    // Only a new ID is added to the deletion list.
                                    if (delete == null)
                                    {
                                        AlarmDeletionEx deleteRequest = new AlarmDeletionEx();
                                        deleteRequest.AlarmID = existingAlarmDelete.alarmId;
                                        allAlarmsDeleteRequest.AlarmDeletionRequestList.Add(deleteRequest);
                                    }
                                }

                                // Recreate the alarms that should exist based on the view db settings
                                foreach (ViewSettingsStateThreshold alarm in huntGroupAlarms)
                                {
                                    // NOTE: Disabled alarms are essentially deserialized as 0's in the RT engine, we don't want
                                    // to add time-in-state alarms for them.
                                    if (alarm.StateThreshold > 0)
                                    {
                                        // One add request per hunt group, alarm statistic and
                                        // enabled threshold. For example, 2 hunt groups, 1 alarm
                                        // statistic and thresholds of 30, 0 and 90 give 4
                                        // requests.
                                        AddAlarmRequest newAlarm = new AddAlarmRequest();
                                        newAlarm.ViewID = view.ViewId;
                                        newAlarm.TimeInState = new TimeInStateAlarm();
                                        newAlarm.TimeInState.huntGroupID = huntGroup.HuntGroupId;
                                        // MapHuntGroupState throws for a state ID outside its
                                        // handled set, which aborts the whole recreation before
                                        // any service call.
                                        newAlarm.TimeInState.huntGroupState = MapHuntGroupState(alarm.StateId);
                                        newAlarm.TimeInState.agentID = 0;
                                        newAlarm.StatID = (short)huntGroupStatistic.StatId;
                                        newAlarm.StatGroupID = StatGroup.HuntGroup;
                                        newAlarm.alarmBehaviour = AlarmBehaviour.EnumHGCaution;
                                        // Caution and critical levels are both set to the single
                                        // configured threshold.
                                        newAlarm.cautionLevel = alarm.StateThreshold;
                                        newAlarm.criticalLevel = alarm.StateThreshold;

                                        allRequestAlarms.Add(newAlarm);
                                    }
                                }
                            }
                        }
                    }

                    // Find view enabled agent statistics that have alarms then look for
                    // actual alarms in the RealTime engine and collect them in the delete request
                    List<StatLookup> agentStatistics = supervisorViewDao.GetStatLookupView(view.ViewId, m_viewComponentAgents);
                    List<ViewSettingsStateThreshold> agentAlarms = supervisorViewDao.GetViewSettingsStateThreshold(view.ViewId);

                    // Agent alarms are built per agent per hunt group, so an agent in two of the
                    // view's hunt groups gets a separate alarm for each group.
                    foreach (HuntGroup huntGroup in huntGroups)
                    {
                        // For each hunt group collect the subordinate agents
                        List<CSR> agents = huntGroupDao.GetCSRsInHuntGroup( huntGroup.HuntGroupId );

                        foreach ( CSR agent in agents )
                        {
                            foreach (StatLookup agentStatistic in agentStatistics)
                            {
                                // If the agent statistic has configured alarms then find existing
                                // alarms for the statistic and collect them, then recreate the alarms
                                if (agentStatistic.HasStateAlarms)
                                {
                                    // Same view-wide match as the hunt group case, repeated for
                                    // every agent and hunt group; the ID lookup below keeps the
                                    // delete list free of repeats.
                                    List<AddAlarmRequest> existingAlarms = allExistingAlarms.FindAll(
                                        delegate(AddAlarmRequest request)
                                        {
                                            return (request.StatGroupID == StatGroup.Agent
                                                && request.StatID == (short)agentStatistic.StatId
                                                && request.ViewID == view.ViewId);
                                        }
                                    );

                                    foreach (AddAlarmRequest existingAlarmDelete in existingAlarms)
                                    {
                                        // NOTE: Check if alarm deletion request already exists?
                                        AlarmDeletionEx delete = allAlarmsDeleteRequest.AlarmDeletionRequestList.Find(
                                            delegate(AlarmDeletionEx deleteRequest)
                                            {
                                                return (deleteRequest.AlarmID == existingAlarmDelete.alarmId);
                                            }
                                        );

                                        if (delete == null)
                                        {
                                            AlarmDeletionEx deleteRequest = new AlarmDeletionEx();
                                            deleteRequest.AlarmID = existingAlarmDelete.alarmId;
                                            allAlarmsDeleteRequest.AlarmDeletionRequestList.Add(deleteRequest);
                                        }
                                    }

                                    // Recreate the alarms that should exist based on the view db settings
                                    foreach (ViewSettingsStateThreshold alarm in agentAlarms)
                                    {
                                        // NOTE: Disabled alarms are essentially deserialized as 0's in the RT engine, we don't want
                                        // to add time-in-state alarms for them.
                                        if (alarm.StateThreshold > 0)
                                        {
                                            AddAlarmRequest newAlarm = new AddAlarmRequest();
                                            newAlarm.ViewID = view.ViewId;
                                            newAlarm.TimeInState = new TimeInStateAlarm();
                                            // The agent and its hunt group are both set, so the
                                            // alarm is tied to that pairing.
                                            newAlarm.TimeInState.agentID = agent.UserId;
                                            newAlarm.TimeInState.agentState = MapAgentState(alarm.StateId);
                                            newAlarm.TimeInState.huntGroupID = huntGroup.HuntGroupId;
                                            newAlarm.StatID = (short)agentStatistic.StatId;
                                            newAlarm.StatGroupID = StatGroup.Agent;
                                            newAlarm.alarmBehaviour = AlarmBehaviour.EnumAgentCaution;
                                            newAlarm.cautionLevel = alarm.StateThreshold;
                                            newAlarm.criticalLevel = alarm.StateThreshold;

                                            allRequestAlarms.Add(newAlarm);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The delete call is skipped when nothing matched. Deletes are sent before adds, so
            // the new alarms are not removed by the same request.
            if (allAlarmsDeleteRequest.AlarmDeletionRequestList.Count > 0)
            {
                serviceProxy.DeleteAlarmEx(allAlarmsDeleteRequest);
            }

            // Adds are sent one call at a time, in the order the loops built them.
            foreach (AddAlarmRequest request in allRequestAlarms)
            {
                serviceProxy.AddAlarm(request);
                ++count;
            }

            return count;
        }

        /// <summary>
        /// Re-requests every statistic that the service's current alarms rely on, in one
        /// RequestStats call. Any alarm with a stat group other than HuntGroup or Agent throws and
        /// cancels the whole request.
        /// </summary>
        private static void KeepAliveAlarmStatistics(IRealTimeStatServiceInterface serviceProxy)
        {
            try
            {
                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                SetCursor(Cursors.WaitCursor);

                List<StatRequest> allRequestedStats = new List<StatRequest>();

                HuntGroupDataAccessObject huntGroupDao = new HuntGroupDataAccessObject();
                SupervisorViewDataAccessObject supervisorViewDao = new SupervisorViewDataAccessObject();
                // Loaded once and passed to GetScope for the default scope of statistics that have
                // no explicit scope parameters.
                List<StatLookup> statMetadata = supervisorViewDao.GetStatLookup();

                // Caches view parameters per view, component and statistic so each combination is
                // fetched from the database once.
                Dictionary<string, List<StatParameter>> statsParameters = new Dictionary<string,List<StatParameter>>();

                List<AddAlarmRequest> allExistingAlarms = serviceProxy.GetAlarms();
                foreach (AddAlarmRequest alarm in allExistingAlarms)
                {
                    string key;
                    List<StatParameter> parameters;
                    if (alarm.StatGroupID == StatGroup.HuntGroup)
                    {
                        // Key format is view, component and stat joined by underscores; view 12,
                        // hunt group component 0, stat 7 gives "12_0_7".
                        key = alarm.ViewID.ToString() + "_" + m_viewComponentHuntGroups.ToString()
                            + "_" + alarm.StatID.ToString();
                        if (!statsParameters.ContainsKey(key))
                        {
                            parameters = supervisorViewDao.GetStatParameters(
                                alarm.ViewID, m_viewComponentHuntGroups, alarm.StatID);
                            statsParameters.Add(key, parameters);
                        }
                        else
                        {
                            parameters = statsParameters[key];
                        }
                    }
                    else if (alarm.StatGroupID == StatGroup.Agent)
                    {
                        key = alarm.ViewID.ToString() + "_" + m_viewComponentAgents.ToString()
                            + "_" + alarm.StatID.ToString();
                        if (!statsParameters.ContainsKey(key))
                        {
                            parameters = supervisorViewDao.GetStatParameters(
                                alarm.ViewID, m_viewComponentAgents, alarm.StatID);
                            statsParameters.Add(key, parameters);
                        }
                        else
                        {
                            parameters = statsParameters[key];
                        }
                    }
                    else
                    {
                        throw new ApplicationException("Invalid statistic group Id");
                    }

                    // Time-in-state alarms carry their own target: the hunt group for hunt group
                    // cautions, and the agent with its hunt group as parent for agent cautions.
                    if (alarm.alarmBehaviour == AlarmBehaviour.EnumHGCaution)
                    {
                        StatRequest statIdHG = new StatRequest();
                        statIdHG.StatId = alarm.StatID;
                        statIdHG.ViewId = alarm.ViewID;
                        statIdHG.StatGroupId = alarm.StatGroupID;
                        statIdHG.TargetId = alarm.TimeInState.huntGroupID;
                        // Hunt group requests have no parent, so ParentId is set to 0.
                        statIdHG.ParentId = 0;
                        statIdHG.CallType = GetScope(alarm.StatID, parameters, statMetadata);

                        allRequestedStats.Add(statIdHG);
                    }
                    else if (alarm.alarmBehaviour == AlarmBehaviour.EnumAgentCaution)
                    {
                        StatRequest statIdAgent = new StatRequest();
                        statIdAgent.StatId = alarm.StatID;
                        statIdAgent.ViewId = alarm.ViewID;
                        statIdAgent.StatGroupId = alarm.StatGroupID;
                        statIdAgent.TargetId = alarm.TimeInState.agentID;
                        statIdAgent.ParentId = alarm.TimeInState.huntGroupID;
                        statIdAgent.CallType = GetScope(alarm.StatID, parameters, statMetadata);

                        allRequestedStats.Add(statIdAgent);
                    }
                    else
                    {
                        // Other alarm behaviours carry no target, so the request is expanded over
                        // every hunt group in the alarm's view, or over every agent in each of
                        // those hunt groups.
                        if (alarm.StatGroupID == StatGroup.HuntGroup)
                        {
                            List<HuntGroup> huntGroups = huntGroupDao.GetHuntGroupsView(alarm.ViewID);
                            foreach (HuntGroup huntGroup in huntGroups)
                            {
                                StatRequest statIdHG = new StatRequest();
                                statIdHG.StatId = alarm.StatID;
                                statIdHG.ViewId = alarm.ViewID;
                                statIdHG.StatGroupId = alarm.StatGroupID;
                                statIdHG.TargetId = huntGroup.HuntGroupId;
                                statIdHG.ParentId = 0;
                                statIdHG.CallType = GetScope(alarm.StatID, parameters, statMetadata);

                                allRequestedStats.Add(statIdHG);
                            }
                        }
                        else if (alarm.StatGroupID == StatGroup.Agent)
                        {
                            List<HuntGroup> huntGroups = huntGroupDao.GetHuntGroupsView(alarm.ViewID);
                            foreach (HuntGroup huntGroup in huntGroups)
                            {
                                List<CSR> agents = huntGroupDao.GetCSRsInHuntGroup(huntGroup.HuntGroupId);
                                foreach (CSR agent in agents)
                                {
                                    StatRequest statIdAgent = new StatRequest();
                                    statIdAgent.StatId = alarm.StatID;
                                    statIdAgent.ViewId = alarm.ViewID;
                                    statIdAgent.StatGroupId = alarm.StatGroupID;
                                    statIdAgent.TargetId = agent.UserId;
                                    statIdAgent.ParentId = huntGroup.HuntGroupId;
                                    statIdAgent.CallType = GetScope(alarm.StatID, parameters, statMetadata);

                                    allRequestedStats.Add(statIdAgent);
                                }
                            }
                        }
                        else
                        {
                            throw new ApplicationException("Invalid statistic group Id");
                        }
                    }
                }

                // One call carries all the requests; duplicate targets from several alarms are
                // sent as they are.
                serviceProxy.RequestStats(allRequestedStats);

                long timeInMills = stopWatch.ElapsedMilliseconds;
                AddOutput("KeepAliveAlarmStatistics Succeeded (" 
                    + allRequestedStats.Count.ToString() + " in " + timeInMills.ToString() + "ms)");
            }
            catch (Exception ex)
            {
                AddOutput("KeepAliveAlarmStatistics Failed, Exception = " + ex.ToString());
                throw;
            }
            finally
            {
                SetCursor(Cursors.Default);
            }
        }

        /// <summary>
        /// Builds CallStatType flags from the view's Scope_Internal and Scope_External parameters
        /// and fills any missing one from the statistic's defaults. Example: only Scope_Internal =
        /// "False" is present and the defaults are internal and external, so the result is External
        /// alone.
        /// </summary>
        private static CallStatType GetScope(
            int statisticId, IEnumerable<StatParameter> parameters, IEnumerable<StatLookup> statistics)
        {
            // Starts with no flags set; a scope explicitly set to false on both sides returns this
            // empty value.
            CallStatType scope = 0;

            bool foundInternal = false, foundExternal = false;
            foreach (StatParameter parameter in parameters)
            {
                if (parameter.ParameterName.Equals(PARAMETER_NAME_SCOPE_INTERNAL))
                {
                    // Case-sensitive comparison with "True"; any other text, including "true",
                    // counts as present but off, and the default is not applied.
                    if (parameter.ParameterValue.Equals(true.ToString()))
                    {
                        scope |= CallStatType.Internal;
                    }
                    foundInternal = true;
                }
                else if (parameter.ParameterName.Equals(PARAMETER_NAME_SCOPE_EXTERNAL))
                {
                    if (parameter.ParameterValue.Equals(true.ToString()))
                    {
                        scope |= CallStatType.External;
                    }
                    foundExternal = true;
                }
            }

            // With both parameters present the lookup table is not consulted, so an unknown
            // statistic ID does not throw in that case.
            if (!foundInternal || !foundExternal)
            {
                bool foundStatistic = false;

                // Stops at the first entry with a matching ID.
                foreach (StatLookup statistic in statistics)
                {
                    if (statistic.StatId == statisticId)
                    {
                        if (!foundInternal && statistic.ScopeDefaultInternal)
                        {
                            scope |= CallStatType.Internal;
                        }

                        if (!foundExternal && statistic.ScopeDefaultExternal)
                        {
                            scope |= CallStatType.External;
                        }

                        foundStatistic = true;
                        break;
                    }
                }

                // Reached only when a default was needed and the ID is missing from the lookup;
                // the exception propagates to KeepAliveAlarmStatistics and cancels its request.
                if (!foundStatistic)
                {
                    throw new ApplicationException("Invalid statistic Id");
                }
            }

            return scope;
        }

        /// <summary>
        /// Converts a stored state ID to the service's hunt group state. Only the five listed
        /// values pass; any other value throws.
        /// </summary>
        private static HGStateDatabaseEnum MapHuntGroupState(int state)
        {
            HGStateDatabaseEnum dbState;
            switch (state)
            {
                case (int)HuntGroupState.Staffed_And_Available:
                    dbState = HGStateDatabaseEnum.Staffed_And_Available;
                    break;
                case (int)HuntGroupState.Staffed_And_In_Unavailable:
                    dbState = HGStateDatabaseEnum.Staffed_And_In_Unavailable;
                    break;
                case (int)HuntGroupState.Unstaffed:
                    dbState = HGStateDatabaseEnum.Unstaffed;
                    break;
                case (int)HuntGroupState.Staffed_And_All_In_Direct_Agent_Call:
                    dbState = HGStateDatabaseEnum.Staffed_And_All_In_Direct_Agent_Call;
                    break;
                case (int)HuntGroupState.Staffed_In_After_Call_Work:
                    dbState = HGStateDatabaseEnum.Staffed_In_After_Call_Work;
                    break;
                // The exception propagates out of RecreateAlarms before any delete or add is sent.
                default:
                    throw new ApplicationException("Unhandled hunt group state supplied to converter");
            }

            return dbState;
        }

        /// <summary>
        /// Converts a stored state ID to the service's agent state. Only the twelve listed values
        /// pass, and any other throws, as for hunt groups.
        /// </summary>
        private static AgentStateDatabaseEnum MapAgentState(int state)
        {
            AgentStateDatabaseEnum dbState;
            switch (state)
            {
                case (int)AgentState.Available:
                    dbState = AgentStateDatabaseEnum.Available;
                    break;
                case (int)AgentState.SplitPending:
                    dbState = AgentStateDatabaseEnum.SplitPending;
                    break;
                case (int)AgentState.Ringing:
                    dbState = AgentStateDatabaseEnum.Ringing;
                    break;
                case (int)AgentState.WorkOnOtherMedia:
                    dbState = AgentStateDatabaseEnum.WorkOnOtherMedia;
                    break;
                case (int)AgentState.Unavailable:
                    dbState = AgentStateDatabaseEnum.Unavailable;
                    break;
                case (int)AgentState.OnACDCall:
                    dbState = AgentStateDatabaseEnum.OnACDCall;
                    break;
                case (int)AgentState.OnOutCall:
                    dbState = AgentStateDatabaseEnum.OnOutCall;
                    break;
                case (int)AgentState.HoldNonACD:
                    dbState = AgentStateDatabaseEnum.HoldNonACD;
                    break;
                case (int)AgentState.Holding:
                    dbState = AgentStateDatabaseEnum.Holding;
                    break;
                case (int)AgentState.HoldOtherMedia:
                    dbState = AgentStateDatabaseEnum.HoldOtherMedia;
                    break;
                case (int)AgentState.InterflowPending:
                    dbState = AgentStateDatabaseEnum.InterflowPending;
                    break;
                case (int)AgentState.DirectAgentPending:
                    dbState = AgentStateDatabaseEnum.DirectAgentPending;
                    break;

                default:
                    throw new ApplicationException("Unhandled agent state supplied to converter");
            }

            return dbState;
        }

        /// <summary>
        /// Output is dropped when no form was supplied to Start.
        /// </summary>
        private static void AddOutput(string message)
        {
            if (m_mainForm != null)
            {
                m_mainForm.AddOutput(message);
            }
        }

        /// <summary>
        /// Passes the raw uptime string to the form, unparsed, before the restart comparison.
        /// </summary>
        private static void SetUptime(string message)
        {
            if (m_mainForm != null)
            {
                m_mainForm.SetUptime(message);
            }
        }

        /// <summary>
        /// Used as a wait and default pair around long service passes; does nothing without a form.
        /// </summary>
        private static void SetCursor(Cursor cursor)
        {
            if ( m_mainForm != null )
            {
                m_mainForm.SetCursor(cursor);
            }
        }

        #endregion
    }
}
