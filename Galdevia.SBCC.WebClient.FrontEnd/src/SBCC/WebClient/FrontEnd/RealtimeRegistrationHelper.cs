using System;
using System.Collections.Generic;

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;
using HuntGroupState = Galdevia.SBCC.WebClient.ServiceAgents.managementService.HuntGroupState;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Realtime registration helper class.
    /// </summary>
    ///
    internal static class RealtimeRegistrationHelper
    {
        /// <summary>
        /// System queue idnetifier
        /// </summary>
        private const int m_systemQueueId = 0;
    
        /// <summary>
        /// Nested class used to define state based alarms that are delivered to the alarms components
        /// on initial registration.
        /// </summary>
        internal class StateBasedAlarm
        {
            /// <summary>
            /// Statistic identifier
            /// </summary>
            private readonly int m_statId;

            /// <summary>
            /// View identifier
            /// </summary>
            private readonly int m_viewId;

            /// <summary>
            /// Threshold value represents the alarm activation value. Values below this are deactivated.
            /// </summary>
            private readonly int m_threshold;

            /// <summary>
            /// Queue state
            /// </summary>
            private readonly HGStateDatabaseEnum m_queueState;
            
            /// <summary>
            /// Agent state
            /// </summary>
            private readonly AgentStateDatabaseEnum m_agentState;

            /// <summary>
            /// Constructor based around HG state alarms
            /// </summary>
            /// 
            /// <param name="statId">A statId value.</param>
            /// <param name="viewId">A viewId value.</param>
            /// <param name="threshold">A threshold value.</param>
            /// <param name="state">A state value.</param>
            /// 
            internal StateBasedAlarm(int statId, int viewId, int threshold, HGStateDatabaseEnum state)
            {
                m_statId = statId;
                m_viewId = viewId;
                m_threshold = threshold;
                m_queueState = state;
            }

            /// <summary>
            /// Constructor based around HG agent alarms
            /// </summary>
            /// 
            /// <param name="statId">A statId value.</param>
            /// <param name="viewId">A viewId value.</param>
            /// <param name="threshold">A threshold value.</param>
            /// <param name="state">A state value.</param>
            /// 
            internal StateBasedAlarm(int statId, int viewId, int threshold, AgentStateDatabaseEnum state)
            {
                m_statId = statId;
                m_viewId = viewId;
                m_threshold = threshold;
                m_agentState = state;
            }

            /// <summary>
            /// Gets the view identifier.
            /// </summary>
            /// 
            /// <value>
            /// The view identifier.
            /// </value>
            /// 
            internal int ViewId
            {
                get
                {
                    return m_viewId;
                }
            }

            /// <summary>
            /// Gets the statistic identifier.
            /// </summary>
            /// 
            /// <value>
            /// The statistic identifier.
            /// </value>
            /// 
            internal int StatId
            {
                get
                {
                    return m_statId;
                }
            }

            /// <summary>
            /// Gets the threshold.
            /// </summary>
            /// 
            /// <value>
            /// The threshold.
            /// </value>
            /// 
            internal int Threshold
            {
                get
                {
                    return m_threshold;
                }
            }

            /// <summary>
            /// Gets the state of the queue.
            /// </summary>
            /// 
            /// <value>
            /// The state of the queue.
            /// </value>
            /// 
            internal HGStateDatabaseEnum QueueState
            {
                get
                {
                    return m_queueState;
                }
            }

            /// <summary>
            /// Gets the state of the agent.
            /// </summary>
            /// 
            /// <value>
            /// The state of the agent.
            /// </value>
            /// 
            internal AgentStateDatabaseEnum AgentState
            {
                get
                {
                    return m_agentState;
                }
            }
        }

        /// <summary>
        /// Register view. Must match the view requirement logic used when displaying
        /// the queue and agent statistics. Otherwise the associated statistics
        /// are not going to be downloaded to the web client and no alarms are going to be
        /// raised.
        /// </summary>
        /// 
        /// <param name="viewId">The view identifier.</param>
        /// <param name="agentHuntGroupIds">[OUT] Id of the agent hunt group.</param>
        /// <param name="targetIds">[OUT] List of identifiers for the targets.</param>
        /// <param name="viewComponents">[OUT] List of identifiers for the view components.</param>
        /// <param name="updateIntervalMs">Update interval in milliseconds.</param>
        /// <param name="stateAlarms">true to register state based alarms.</param>
        /// <param name="includeSystemQueue">true to include the system queue.</param>
        /// 
        /// <returns>
        /// The registration identifiers.
        /// </returns>
        /// 
        public static List<string> RegisterView(int viewId, ICollection<int> agentHuntGroupIds, 
                                                 ICollection<StatGroup> targetIds, 
                                                 ICollection<RealtimeViewComponent.ViewComponent> viewComponents,
                                                 int updateIntervalMs, bool stateAlarms, 
                                                 bool includeSystemQueue)
        {
            // Result container.
            List<string> registerUids = new List<string>();

            // Used to store the call statistic scope per stat.
            Dictionary<int, CallStatType> cachedScopes = new Dictionary<int, CallStatType>();

            // Container for registration items until the number of items are known, and can be 
            // sent to the registration function.
            List<StatRequest> registerStatistics = new List<StatRequest>();

            // Collection of all state based alarms that should to be applied to the entire system.
            List<StateBasedAlarm> stateBasedAlarms = new List<StateBasedAlarm>();

            // Cached view settings.
            ViewSettings viewSettings = null;

            // Instantiate collection of hunt groups
            HuntGroupCollection hugGroupsCollection = WebController.GetHuntGroupsInView(viewId);

            // For each queue.
            foreach (HuntGroup hugGroup in hugGroupsCollection)
            {
                // The same registerStatistics list collects the requests for every queue, so all
                // queue statistics, and the system queue's if included, go to the server in one
                // call.
                RegisterQueue(hugGroup.HuntGroupId, viewId, stateAlarms, cachedScopes, stateBasedAlarms,
                              registerStatistics, ref viewSettings);
            }  // for each queue.

            // Add system queue queue statistics if required.
            if (includeSystemQueue)
            {
                RegisterQueue(m_systemQueueId, viewId, stateAlarms, cachedScopes, stateBasedAlarms, 
                              registerStatistics, ref viewSettings);
            }

            // The queue summary registration is recorded against id 0 and StatGroup.Group, even
            // when the system queue was not included. Every caller relies on the four output lists
            // staying index-aligned with registerUids.
            if (0 < registerStatistics.Count)
            {
                // Register all queue statistics.
                RealtimeStatisticsManager.AddViewerStatisticsResponse response =
                    WebController.AddViewerStatistics(registerStatistics, viewId,
                                                      RealtimeViewComponent.ViewComponent.QueueSummary,
                                                      updateIntervalMs);
                // If valid response received.
                if (Guid.Empty != response.RegistrationId)
                {
                    registerUids.Add((response.RegistrationId).ToString());
                    // This always adds 0, whichever queues the batch actually covered.
                    agentHuntGroupIds.Add(m_systemQueueId);
                    targetIds.Add(StatGroup.Group);
                    viewComponents.Add(RealtimeViewComponent.ViewComponent.QueueSummary);
                }
                else
                {
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning,
                        LocalizationHelper.GetStringResource("ERROR_MESSAGE_15"));
                }
            }

            //container rebind prvided to aid reuse
            cachedScopes = new Dictionary<int, CallStatType>();

            // For each queue.
            foreach (HuntGroup hugGroup in hugGroupsCollection)
            {
                // Each queue gets its own agent request list, so every hunt group makes a separate
                // AgentSummary registration recorded against that queue's id.
                registerStatistics = new List<StatRequest>();
                RegisterAgents(hugGroup.HuntGroupId, viewId, stateAlarms, cachedScopes, stateBasedAlarms,
                               registerStatistics,ref viewSettings);

                //are there any statistics to register?
                if (0 < registerStatistics.Count)
                {
                    // Register all agent statistics.
                    RealtimeStatisticsManager.AddViewerStatisticsResponse response =
                        WebController.AddViewerStatistics(registerStatistics, viewId,
                                                          RealtimeViewComponent.ViewComponent.AgentSummary,
                                                          updateIntervalMs);
                    // If valid response received.
                    if (Guid.Empty != response.RegistrationId)
                    {
                        registerUids.Add((response.RegistrationId).ToString());
                        agentHuntGroupIds.Add(hugGroup.HuntGroupId);
                        targetIds.Add(StatGroup.Target);
                        viewComponents.Add(RealtimeViewComponent.ViewComponent.AgentSummary);
                    }
                    else
                    {
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning,
                            LocalizationHelper.GetStringResource("ERROR_MESSAGE_16"));
                    }
                }   
            }  //for each queue

            // Add system queue agent statistics if required.
            if (includeSystemQueue)
            {
                // The system queue id 0 is passed to GetCSRsInHuntGroup to register agents under
                // the system queue. What that returns depends on WebController.
                registerStatistics = new List<StatRequest>();
                RegisterAgents(m_systemQueueId, viewId, stateAlarms, cachedScopes, stateBasedAlarms,
                               registerStatistics, ref viewSettings);
                if (0 < registerStatistics.Count)
                {
                    // Register all agent statistics.
                    RealtimeStatisticsManager.AddViewerStatisticsResponse response = 
                        WebController.AddViewerStatistics(registerStatistics, viewId, 
                                                          RealtimeViewComponent.ViewComponent.AgentSummary, 
                                                          updateIntervalMs);
                    // If valid response received.
                    if (Guid.Empty != response.RegistrationId)
                    {
                        registerUids.Add((response.RegistrationId).ToString());
                        agentHuntGroupIds.Add(m_systemQueueId);
                        targetIds.Add(StatGroup.Target);
                        viewComponents.Add(RealtimeViewComponent.ViewComponent.AgentSummary);
                    }
                    else
                    {
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, 
                            LocalizationHelper.GetStringResource("ERROR_MESSAGE_16"));
                    }
                }
            }

            // Register any state based alarams.
            foreach (StateBasedAlarm alarm in stateBasedAlarms)
            {
                // Queue state alarms.
                if (alarm.QueueState != HGStateDatabaseEnum.Null)
                {
                     // The same threshold is passed as both the activation and the deactivation
                     // value.
                     WebController.AddRealtimeHuntGroupStateAlarm((short) alarm.StatId, alarm.ViewId,
                                                                  alarm.Threshold, alarm.Threshold,
                                                                  alarm.QueueState);
                }
                else if (alarm.AgentState != AgentStateDatabaseEnum.Null)
                {
                    WebController.AddRealtimeAgentStateAlarm((short) alarm.StatId, alarm.ViewId, alarm.Threshold,
                                                             alarm.Threshold, alarm.AgentState);
                }
                else
                {
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning,
                                                     "Invalid state based alarm encountered during registration");
                }
            }

            return registerUids;
        } // RegisterView


        /// <summary>
        /// Register queue.
        /// </summary>
        /// 
        /// <param name="huntGroupId">super hunt group identifier. 0 for system queue.</param>
        /// <param name="viewId">The view identifier.</param>
        /// <param name="stateAlarms">true to state alarms.</param>
        /// <param name="scopes">A scopes value.</param>
        /// <param name="alarms">The alarms.</param>
        /// <param name="registerStatistics">[OUT] The register statistics.</param>
        /// <param name="viewSettings">[OUT] The view settings.</param>
        /// 
        private static void
            RegisterQueue(int huntGroupId, int viewId, bool stateAlarms, 
                          IDictionary<int, CallStatType> scopes, ICollection<StateBasedAlarm> alarms,
                          ICollection<StatRequest> registerStatistics, ref ViewSettings viewSettings)
        {
            //Get all required statistics
            List<StatLookup> statistics = WebController.GetStatisticsInView(viewId, 
                                                    RealtimeViewComponent.ViewComponent.QueueSummary, false);

            // Iterate over all statistics to be registered for this queue.
            bool bFirstStateAlarmAdded = false;

            foreach (StatLookup lookup in statistics)
            {
                // Queue, view and stat id for this registration. 
                StatRequest request = new StatRequest();

                request.TargetId = huntGroupId;
                request.StatGroupId = StatGroup.Group;
                request.StatId = (short) lookup.StatId;
                request.ViewId = viewId;

                // Set statistic call type.
                if (!scopes.ContainsKey(lookup.StatId))
                {
                    // The scope is computed once per stat id for each component. Later queues
                    // reuse the cached value instead of calling GetScope again.
                    CallStatType callType = StatisticConfiguration.GetScope(viewId, 
                                            RealtimeViewComponent.ViewComponent.QueueSummary, lookup.StatId);
                    request.CallType = callType;
                    scopes.Add(lookup.StatId, callType);
                }
                else
                {
                    request.CallType = scopes[lookup.StatId];
                }

                registerStatistics.Add(request);

                // Statistic alarm generated for this queue.
                if (stateAlarms && lookup.HasStateAlarms && !bFirstStateAlarmAdded)
                {
                    // Unlike RegisterAgents, this fetch happens every time, even when viewSettings
                    // is already set.
                    viewSettings = WebController.GetSupervisorViewSettings(viewId);

                    HuntGroupStateCollection queueState = WebController.ListAllHuntGroupStates(false);

                    // Get thresholds.
                    StateThresholdsCollection thresholds = 
                        new StateThresholdsCollection(viewSettings.QueueStateThresholds);

                    // Correlate queue state with threshold value.
                    foreach (HuntGroupState state in queueState.Values)
                    {
                        // Find threshold for the state.
                        ViewSettingsStateThreshold threshold = thresholds.Find(state.StateId);

                        // A threshold of zero or less means no alarm is set for that state.
                        if (null != threshold && 0 < threshold.StateThreshold)
                        {
                            StateBasedAlarm stateAlarm =
                                new StateBasedAlarm(lookup.StatId, viewId, threshold.StateThreshold,
                                                    RealtimeViewHuntGroupAgent.MapHuntGroupState(state.StateId));
                            alarms.Add(stateAlarm);
                        }    
                    }

                    // First state alarm for this queue added.
                    bFirstStateAlarmAdded = true;
                } // state alarm for queue
            }  // per stat in queue
             
        } // RegisterQueue


        /// <summary>
        /// Register agents.
        /// </summary>
        /// 
        /// <param name="huntGroupId">super hunt group identifier. 0 for system queue.</param>
        /// <param name="viewId">The view identifier.</param>
        /// <param name="stateAlarms">true to state alarms.</param>
        /// <param name="scopes">A scopes value.</param>
        /// <param name="alarms">The alarms.</param>
        /// <param name="registerStatistics">[OUT] The register statistics.</param>
        /// <param name="viewSettings">[IN/OUT] The view settings.</param>
        /// 
        private static void
            RegisterAgents(int huntGroupId,int viewId, bool stateAlarms, 
                           IDictionary<int, CallStatType> scopes, ICollection<StateBasedAlarm> alarms, 
                           ICollection<StatRequest> registerStatistics, 
                           ref ViewSettings viewSettings)
        {
            // Get all required statistics
            List<StatLookup> statistics = WebController.GetStatisticsInView(viewId,
                                            RealtimeViewComponent.ViewComponent.AgentSummary, false);

            //state based alarms not yet added?
            bool bFirstStateAlarmAdded = false;

            // Get all agents within the specified queue.
            AgentCollection agents = WebController.GetCSRsInHuntGroup(huntGroupId);

            // For each agent.
            foreach (CSR agent in agents)
            {
                foreach (StatLookup lookup in statistics)
                {
                    // Agent, view and stat id for this registration. 
                    StatRequest request = new StatRequest();

                    // Define registration payload.
                    request.TargetId = agent.UserId;
                    request.StatGroupId = StatGroup.Target;
                    request.StatId = (short) lookup.StatId;
                    // ParentId links the agent statistic to its queue, so the same agent appearing
                    // in two queues gets separate registrations.
                    request.ParentId = huntGroupId;
                    request.ViewId = viewId;

                    // Set statistic call type.
                    if (!scopes.ContainsKey(lookup.StatId))
                    {
                        CallStatType callType = StatisticConfiguration.GetScope(viewId,
                                RealtimeViewComponent.ViewComponent.AgentSummary, lookup.StatId);
                        request.CallType = callType;
                        scopes.Add(lookup.StatId, callType);
                    }
                    else
                    {
                        request.CallType = scopes[lookup.StatId];
                    }

                    registerStatistics.Add(request);

                    // Statistic alarm generated for this agent.
                    if (stateAlarms && lookup.HasStateAlarms && !bFirstStateAlarmAdded)
                    {
                        //if hasn't yet been loaded, load view settings for supervisor which are
                        // used to define thresholds for all agents in the views
                        if (null == viewSettings)
                        {
                            viewSettings = WebController.GetSupervisorViewSettings(viewId);
                        }

                        // Get all activities.
                        ActivityCollection agentState = WebController.ListAllCSRActivities(false);

                        // Get thresholds.
                        StateThresholdsCollection thresholds = 
                            new StateThresholdsCollection(viewSettings.AgentStateThresholds);

                        // Correlate agent state with threshold value.
                        foreach (Activity activity in agentState.Values)
                        {
                            // Find threshold for the state.
                            ViewSettingsStateThreshold threshold = thresholds.Find(activity.ActivityId);

                            // Only states with a positive threshold raise an alarm.
                            if (null != threshold && 0 < threshold.StateThreshold)
                            {
                                StateBasedAlarm stateAlarm =
                                    new StateBasedAlarm(lookup.StatId, viewId, threshold.StateThreshold,
                                            RealtimeViewHuntGroupAgent.MapAgentState(activity.ActivityId));
                                alarms.Add(stateAlarm);
                            }    
                        }

                        // First state alarm for these agents added.
                        bFirstStateAlarmAdded = true;
                    } // state alarm for agents

                }  //for each stat per agent

            } // for each agent
        }
    }
}
