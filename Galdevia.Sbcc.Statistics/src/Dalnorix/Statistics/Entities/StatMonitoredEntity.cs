/*
 * Keeps the ASA statistics for one monitored entity: for each view there is a set of three, for
 * all calls, incoming calls and internal calls, and a root entity also keeps a per-agent set
 * grouped by view. Call events reach the statistics through EvaluateNotificationData. A root
 * entity also takes child results through the handler from GetSubscribersSink, or through
 * OverflowChildStatValueUpdatedEvent, and consolidates them into its own views and into per-agent
 * sets. Views must be registered with AddViewStat first, because the update paths only touch view
 * ids already in the cache. The Get methods read snapshots back and return default structures when
 * nothing matches, and ClearStat resets every statistic while keeping all keys.
 */
using Galdevia.Sbcc.Statistics.Asa;
using Galdevia.Sbcc.Statistics.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Galdevia.Sbcc.Statistics.Entities
{
    public class StatMonitoredEntity
    {

        /// <summary>
        /// Maps a view id to its three statistics in a fixed order: index 0 is Both, 1 is Incoming
        /// and 2 is Internal, as AddViewStat creates them.
        /// </summary>
        private Dictionary<Int32, List<AsaStatistic>> _maintainedStats;
        /// <summary>
        /// Maps an agent entity id, then a view id, to three agent statistics in the same Both,
        /// Incoming, Internal order, and the index lookups depend on that order. The constructor
        /// creates it only for a root entity, so it stays null otherwise.
        /// </summary>
        private Dictionary<Int32, Dictionary<Int32, List<AsaStatistic>>> _subGroupAgent;
        /// <summary>
        /// This id is matched against a call's TargetId and ViaSource, and against ViaSource on
        /// child updates, to decide whether an event concerns this entity.
        /// </summary>
        private Int32 _entityID;
        private Boolean _isRoot;
        /// <summary>
        /// Only stored and exposed through LongestLostCallThreshold; nothing in this class reads
        /// it.
        /// </summary>
        private Int32 _longestLostCallThreshold;

        #region public properties

        /// <summary>
        /// Extracts the set of elements which make up the calculation for the agreggated
        /// stats
        /// </summary>
        /// <param name="viewId"></param>
        /// <returns></returns>
        public AsaData GetStatElementsDetailForViewId(Int32 viewId)
        {
            // Delegates with CallSourceEnum.Both, so the caller gets the all-calls statistic for
            // the view.
            return this.GetStatElementsDetailForViewId(viewId, CallSourceEnum.Both);
        }
        /// <summary>
        /// Returns a snapshot of the first statistic in the view whose CallSource equals filterOn.
        /// If the view or the source is missing, it returns a fresh AsaData carrying only the
        /// requested ViewID and CallSource.
        /// </summary>
        public AsaData GetStatElementsDetailForViewId(Int32 viewId, CallSourceEnum filterOn)
        {
            AsaData statBasicSnapShot = new AsaData();
            statBasicSnapShot.ViewID = viewId;
            statBasicSnapShot.CallSource = filterOn;

            List<AsaStatistic> statisticsList = null;
            try
            {
                // An unregistered view id is not an error here; the placeholder built above is
                // returned as is.
                if (_maintainedStats.TryGetValue(viewId, out statisticsList))
                {
                    foreach (AsaStatistic stat in statisticsList)
                    {
                        if (stat.CallSource == filterOn)
                        {
                            // The placeholder is replaced by the statistic's own snapshot, so
                            // ViewID now comes from SnapShotData rather than from the viewId
                            // argument.
                            statBasicSnapShot = stat.SnapShotData();
                            // CallSource is set again from the statistic after the snapshot is
                            // taken, so the result always carries the matched source.
                            statBasicSnapShot.CallSource = stat.CallSource;
                            
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and swallowed, and the caller still gets whichever
                // snapshot was built before the failure.
                StatEngineTrace._statsMonitoredEntityTrace.TraceEvent(TraceEventType.Error, 5003, e.Message);
            }
            return statBasicSnapShot;
        }

        /// <summary>
        /// hunt group agent view stats cache is a nested dictionary level1 agentId, level 2
        /// is viewId and the last is list of AIStatistics , for agents percentage ans is
        /// calculated from all related hunt groups delivered by ACRs making it a much more complex
        /// unique calc requirement probably best always for each default i.e. ViewID 0
        /// </summary>
        /// <param name="viewId">any guids not matching cache will return a 0 value structure</param>
        /// <param name="agentId">any agent id not matching cache will return a 0 value structure</param>
        /// <returns></returns>
        public AsaData GetStatElementsDetailForCSRHuntGroupViewId(Int32 viewId, Int32 agentId, CallSourceEnum filterOn)
        {
            // Stays a default AsaData unless the agent, the view and a known filter value all
            // match; that includes a filter value outside the three handled cases.
            AsaData returnData = new AsaData();
            StatEngineTrace._statsMonitoredEntityTrace.TraceInformation("ASA StatMonitoredEntity GetStatElementsDetailForCSRHuntGroupViewId START *******");
            try
            {
                Dictionary<Int32, List<AsaStatistic>> viewsAndStatistics;

                // The outer key is the agent id, not this entity's id; ChildStatValueUpdatedEvent
                // and OverflowChildStatValueUpdatedEvent fill these entries from
                // AsaStatData.EntityID.
                if (_subGroupAgent.TryGetValue(agentId, out viewsAndStatistics))
                {
                    StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 2405, "ASAS GetStatElementsDetailForCSRHuntGroupViewId found agentId in _subGroupAgent for viewId = " + viewId + " AgentId = " + agentId);

                    List<AsaStatistic> agentsHuntGroupStatisticsList;

                    if (viewsAndStatistics.TryGetValue(viewId, out agentsHuntGroupStatisticsList))
                    {
                        // The positional picks depend on the sets always being built in Both,
                        // Incoming, Internal order. For example, filterOn Incoming for agent 42
                        // and view 7 reads _subGroupAgent[42][7][1].
                        if (filterOn == CallSourceEnum.Both)
                        {
                            returnData = agentsHuntGroupStatisticsList[0].SnapShotData();
                        }
                        else if (filterOn == CallSourceEnum.Incoming)
                        {
                            returnData = agentsHuntGroupStatisticsList[1].SnapShotData();
                        }
                        else if (filterOn == CallSourceEnum.Internal)
                        {
                            returnData = agentsHuntGroupStatisticsList[2].SnapShotData();
                        }
                        StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 2407, "ASAS GetStatElementsDetailForCSRHuntGroupViewId for viewId = " + viewId + " AgentId = " + agentId+ " Snapshot = " +returnData.ToString());

                    }
                    else
                    {
                        // With the agent known but the view absent, only the number of views held
                        // for that agent is traced and the default result is returned.
                        StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 2420, "ASAS GetStatElementsDetailForCSRHuntGroupViewId for viewId = " + viewId + " AgentId = " + agentId +"Agents View Set did not contain an AgentsHuntGroupStatisticsList there are " +viewsAndStatistics.Count + "Views for this agent");
                        foreach (List<AsaStatistic> stats in viewsAndStatistics.Values)
                        {
                            StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 2421, "ASAS ASAStats List for agent dump AgentId = " + agentId);
                        }
                    }

                }
            }
            catch (Exception e)
            {
                StatEngineTrace._statsMonitoredEntityTrace.TraceEvent(TraceEventType.Error, 5003, e.Message);
            }
            StatEngineTrace._statsMonitoredEntityTrace.TraceInformation("ASA StatMonitoredEntity GetStatElementsDetailForCSRHuntGroupViewId END *******");
            return returnData;
        }


        /// <summary>
        /// Builds the exported snapshot from the all-calls (Both) statistic only. An unknown view
        /// returns the struct default with every number at zero.
        /// </summary>
        public AsaSnapShot GetStatForViewId(Int32 viewId)
        {
            AsaSnapShot statBasicSnapShot = new AsaSnapShot();
            List<AsaStatistic> statisticsList = null;
            try
            {
                if (_maintainedStats.TryGetValue(viewId, out statisticsList))
                {
                    foreach (AsaStatistic stat in statisticsList)
                    {
                        // The Incoming and Internal statistics of the view are passed over here,
                        // so the exported values always describe all calls.
                        if (stat.CallSource == CallSourceEnum.Both)
                        {
                            statBasicSnapShot.EntityID = this._entityID;
                            statBasicSnapShot.ViewID = stat.ViewID;
                            // The ASA time, ASA percentage and GOS each come from separate getters
                            // on the statistic, read at the moment of the call.
                            statBasicSnapShot.AsaValue = stat.GetASAT();
                            statBasicSnapShot.AsaPercentValue = stat.GetASAPercentage();
                            statBasicSnapShot.GosValue = stat.GetGOS();
                            statBasicSnapShot.CallSource = CallSourceEnum.Both;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // On an exception, any fields already copied stay in the returned struct and the
                // rest keep their defaults.
                StatEngineTrace._statsMonitoredEntityTrace.TraceEvent(TraceEventType.Error, 5005, e.Message);
            }
            return statBasicSnapShot;
        }


        /// <summary>
        /// The setter may change IsRoot after construction, but _subGroupAgent is allocated only by
        /// the constructor.
        /// </summary>
        public Int32 LongestLostCallThreshold { get { return _longestLostCallThreshold; } set { _longestLostCallThreshold = value; } }
        public Boolean IsRoot { get { return _isRoot; } set { _isRoot = value; } }

        #endregion public properties

        /// <summary>
        /// A root node also gets the per-agent cache, which ChildStatValueUpdatedEvent and
        /// OverflowChildStatValueUpdatedEvent fill.
        /// </summary>
        public StatMonitoredEntity(Int32 entityID, Boolean rootNode)
        {
            _entityID = entityID;
            _isRoot = rootNode;
            try
            {
                _maintainedStats = new Dictionary<Int32, List<AsaStatistic>>();
                if (_isRoot)
                {
                    _subGroupAgent = new Dictionary<Int32, Dictionary<Int32, List<AsaStatistic>>>();
                }
            }
            catch (InsufficientMemoryException e)
            {
                StatEngineTrace._statsMonitoredEntityTrace.TraceEvent(TraceEventType.Error, 5007, e.Message);
            }
        }

        /// <summary>
        /// Registers a view by creating its three statistics on first use, then returns them as an
        /// array in Both, Incoming, Internal order. A second call for the same ViewID creates
        /// nothing and returns the same statistic instances again.
        /// </summary>
        public AsaStatistic[] AddViewStat(ViewThreshold viewStat)
        {
            List<AsaStatistic> viewStatCollection = null;
            StatEngineTrace._statsMonitoredEntityTrace.TraceEvent(TraceEventType.Verbose, 5101, ("ASAEng AddViewStat ViewID" + viewStat.ViewID));
            try
            {
                // The key check makes registration idempotent, so repeated thresholds for one view
                // don't add duplicate keys or statistics.
                if (!this._maintainedStats.TryGetValue(viewStat.ViewID, out viewStatCollection))
                {
                    viewStatCollection = new List<AsaStatistic>();
                    // The order of these three Adds fixes the positions that every index-based
                    // lookup in this class relies on.
                    viewStatCollection.Add(new AsaStatistic(viewStat, this._entityID, this._isRoot, CallSourceEnum.Both));
                    viewStatCollection.Add(new AsaStatistic(viewStat, this._entityID, this._isRoot, CallSourceEnum.Incoming));
                    viewStatCollection.Add(new AsaStatistic(viewStat, this._entityID, this._isRoot, CallSourceEnum.Internal));
                    if (viewStatCollection != null)
                    {
                        this._maintainedStats.Add(viewStat.ViewID, viewStatCollection);
                    }
                }
            }
            catch (Exception e)
            {
                StatEngineTrace._statsMonitoredEntityTrace.TraceEvent(TraceEventType.Error, 5006, e.Message);
            }
            // ToArray gives a new array, but its elements are the same objects held in the cache,
            // so changes to them show up in this entity's results.
            return viewStatCollection.ToArray();
        }


        // -------------------------------------------------------------- //
        // method for obtaining the root node sink
        // -------------------------------------------------------------- //
        public EventHandler<AsaStatChangedEventArgs> GetSubscribersSink()
        {
            // Wraps this instance's ChildStatValueUpdatedEvent so it can be attached to child
            // events. Only a root instance acts on what arrives, because the handler returns at
            // once for a non-root.
            return new EventHandler<AsaStatChangedEventArgs>(this.ChildStatValueUpdatedEvent);
        }

        /// <summary>
        /// Passes a call event to every statistic of every registered view, but only when this
        /// entity is the call's target or the source it came via.
        /// </summary>
        public void EvaluateNotificationData(CallEvent callEvent)
        {
            try
            {
                // For example, with _entityID 12, a call with TargetId 12 or ViaSource 12 is
                // evaluated, while one with TargetId 30 and ViaSource 31 is ignored.
                if ((callEvent.TargetId == this._entityID) || (callEvent.ViaSource == this._entityID))
                {
                    foreach (List<AsaStatistic> viewStatList in this._maintainedStats.Values)
                    {
                        foreach (AsaStatistic tmpStat in viewStatList)
                        {
                            // All three call-source variants of each view receive the same event,
                            // and each AsaStatistic applies its own evaluation.
                            tmpStat.EvaluateCallNotification(callEvent);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                StatEngineTrace._statsMonitoredEntityTrace.TraceEvent(TraceEventType.Error, 5001, e.Message);
            }
        }

        /// <summary>
        /// Root-only handler for a child's updated statistic. It consolidates the child data into
        /// every statistic of the event's view and, when this root is the data's ViaSource,
        /// accumulates the data into the per-agent set for that view.
        /// </summary>
        public void ChildStatValueUpdatedEvent(object sender, AsaStatChangedEventArgs e)
        {
            if (this.IsRoot)
            {
                StatEngineTrace._statsMonitoredEntityTrace.TraceEvent(TraceEventType.Verbose, 5099,
                        "ASA ChildStatValueUpdatedEvent ChildStatValueUpdated Sinking Event - Root object my id = " + this._entityID);
                List<AsaStatistic> viewStatCollection = null;
                try
                {
                    // The lookup uses the event's ViewID, not AsaStatData.ViewID. A view this root
                    // has not registered is skipped entirely, including the per-agent tracking.
                    if (this._maintainedStats.TryGetValue(e.ViewID, out viewStatCollection))
                    {
                        foreach (AsaStatistic stat in viewStatCollection)
                        {
                            StatEngineTrace._statsMonitoredEntityTrace.TraceEvent(TraceEventType.Verbose, 5099,
                                "ASA ChildStatValueUpdatedEvent ChildStatValueUpdated Root object my id = " + this._entityID+" Obtained Stats Collection for viewId = "+e.ViewID +" Calling Consolidate on each container");
                            // All three statistics of the view get the same data through
                            // ConsolidateStat.
                            stat.ConsolidateStat(e.AsaStatData);
                        }
                        // Maintain aset of stats per agent
                        if (this.IsRoot && this._entityID == e.AsaStatData.ViaSource)
                        {
                            // Per-agent tracking runs only for data routed via this root. The
                            // agent key is AsaStatData.EntityID, which can differ from the event's
                            // EntityID.
                            StatEngineTrace._statsMonitoredEntityTrace.TraceEvent(TraceEventType.Verbose, 5100, "ASA ChildStatValueUpdatedEvent ChildStat notification matchs instance id = " + _entityID + " Event from id:" + e.EntityID);
                            Dictionary<Int32, List<AsaStatistic>> agentViewSet;
                            List<AsaStatistic> agentsHuntGroupStatisticsList;
                            if (_subGroupAgent.TryGetValue(e.AsaStatData.EntityID, out agentViewSet))
                            {

                                // For example, an Incoming update for agent 42 on view 7, when 42
                                // and 7 both exist, goes into _subGroupAgent[42][7][1]; all other
                                // agent statistics stay unchanged.
                                if (agentViewSet.TryGetValue(e.ViewID, out agentsHuntGroupStatisticsList))
                                {
                                    if (e.AsaStatData.CallSource == CallSourceEnum.Both)
                                    {
                                        agentsHuntGroupStatisticsList[0].AccumulateData(e.AsaStatData);
                                    }
                                    else if (e.AsaStatData.CallSource == CallSourceEnum.Incoming)
                                    {
                                        agentsHuntGroupStatisticsList[1].AccumulateData(e.AsaStatData);
                                    }
                                    else if (e.AsaStatData.CallSource == CallSourceEnum.Internal)
                                    {
                                        agentsHuntGroupStatisticsList[2].AccumulateData(e.AsaStatData);
                                    }

                                }
                                else
                                {
                                    // First update for this view on a known agent: the three
                                    // statistics are built in the fixed order with isRoot false,
                                    // and the current update seeds the matching one.
                                    agentsHuntGroupStatisticsList = new List<AsaStatistic>();
                                    agentsHuntGroupStatisticsList.Add(new AsaStatistic(e.ViewID, e.AsaStatData.EntityID, false, CallSourceEnum.Both));
                                    agentsHuntGroupStatisticsList.Add(new AsaStatistic(e.ViewID, e.AsaStatData.EntityID, false, CallSourceEnum.Incoming));
                                    agentsHuntGroupStatisticsList.Add(new AsaStatistic(e.ViewID, e.AsaStatData.EntityID, false, CallSourceEnum.Internal));
                                    if (e.AsaStatData.CallSource == CallSourceEnum.Both)
                                    {
                                        agentsHuntGroupStatisticsList[0].AccumulateData(e.AsaStatData);
                                    }
                                    else if (e.AsaStatData.CallSource == CallSourceEnum.Incoming)
                                    {
                                        agentsHuntGroupStatisticsList[1].AccumulateData(e.AsaStatData);
                                    }
                                    else if (e.AsaStatData.CallSource == CallSourceEnum.Internal)
                                    {
                                        agentsHuntGroupStatisticsList[2].AccumulateData(e.AsaStatData);
                                    }
                                    // Added only after seeding, so a later update for the same
                                    // agent and view takes the accumulate branch above.
                                    agentViewSet.Add(e.ViewID, agentsHuntGroupStatisticsList);
                                }
                            }
                            else
                            {
                                StatEngineTrace._statsMonitoredEntityTrace.TraceEvent(TraceEventType.Verbose, 5101, "ASA ChildStatValueUpdatedEvent Notification from Agent : " + e.AsaStatData.EntityID + " not found in container creating new stat set in _subGroupAgent, my instance id = " + _entityID + " Event from id:" + e.EntityID);
                                // First update from this agent at all: a new view map holding one
                                // seeded three-statistic set is built, then registered under the
                                // agent id.
                                agentViewSet = new Dictionary<Int32, List<AsaStatistic>>();
                                agentsHuntGroupStatisticsList = new List<AsaStatistic>();
                                agentsHuntGroupStatisticsList.Add(new AsaStatistic(e.ViewID, e.AsaStatData.EntityID, false, CallSourceEnum.Both));
                                agentsHuntGroupStatisticsList.Add(new AsaStatistic(e.ViewID, e.AsaStatData.EntityID, false, CallSourceEnum.Incoming));
                                agentsHuntGroupStatisticsList.Add(new AsaStatistic(e.ViewID, e.AsaStatData.EntityID, false, CallSourceEnum.Internal));
                                if (e.AsaStatData.CallSource == CallSourceEnum.Both)
                                {
                                    agentsHuntGroupStatisticsList[0].AccumulateData(e.AsaStatData);
                                }
                                else if (e.AsaStatData.CallSource == CallSourceEnum.Incoming)
                                {
                                    agentsHuntGroupStatisticsList[1].AccumulateData(e.AsaStatData);
                                }
                                else if (e.AsaStatData.CallSource == CallSourceEnum.Internal)
                                {
                                    agentsHuntGroupStatisticsList[2].AccumulateData(e.AsaStatData);
                                }
                                agentViewSet.Add(e.ViewID, agentsHuntGroupStatisticsList);
                                StatEngineTrace._statsMonitoredEntityTrace.TraceEvent(TraceEventType.Verbose, 5102, "ASA ChildStatValueUpdatedEvent Created new AgentViewSet for Agent : " + e.AsaStatData.EntityID +" ViewID = "+e.ViewID+ "adding to _subGroupAgent, my instance id = " + _entityID+" Event from id:" + e.EntityID);
                                _subGroupAgent.Add(e.AsaStatData.EntityID, agentViewSet);
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    // A failure is logged and dropped, so a partially applied update is not rolled
                    // back.
                    StatEngineTrace._statsMonitoredEntityTrace.TraceEvent(TraceEventType.Error, 5002, "ASA ChildStatValueUpdatedEvent Error = " + exp.Message);
                }
            }
        }

        /// <summary>
        /// Root-only handler for overflow updates. Unlike ChildStatValueUpdatedEvent, it applies
        /// the data to every registered view rather than only the event's view, using
        /// OverflowedConsolidateStat, and it repeats the per-agent accumulation once per view.
        /// </summary>
        public void OverflowChildStatValueUpdatedEvent(object sender, AsaStatChangedEventArgs e)
        {
            if (this.IsRoot)
            {
                StatEngineTrace._asaOverFlowAnsTrace.TraceEvent(TraceEventType.Verbose, 5099,
                        "ASAOverflow OverflowChildStatValueUpdatedEvent - ChildStatValueUpdated Sinking Direct Event from " + e.EntityID +
                        " - Current Root object my id = " + this._entityID + " CallID = " + e.CallId + " Event ViewID = " + e.ViewID + " Maintained Stats Count = " + _maintainedStats.Count);
                List<AsaStatistic> viewStatCollection = null;
                try
                {

                    // The shared event data keeps the last view id from the loop.
                    foreach (Int32 viewIdKey in _maintainedStats.Keys)
                    {
                        // The key comes from Keys of the same dictionary, so this lookup finds it;
                        // only the view ids and the stored data are read, and the dictionary
                        // itself is not changed during the loop.
                        if (this._maintainedStats.TryGetValue(viewIdKey, out viewStatCollection))
                        {
                            foreach (AsaStatistic stat in viewStatCollection)
                            {
                                // The view id is written into the data before each consolidate so
                                // that each statistic receives data tagged with its own view.
                                e.AsaStatData.ViewID = viewIdKey;//set the Kview Id used to each in turn to something that will match for each view object
                                // For example, with views 1 and 3 registered, each of the six
                                // statistics receives the data once, first tagged with view 1 and
                                // then with view 3.
                                stat.OverflowedConsolidateStat(e.AsaStatData);
                            }
                            // Maintain aset of stats per agent
                            if (this.IsRoot && this._entityID == e.AsaStatData.ViaSource)
                            {
                                StatEngineTrace._asaOverFlowAnsTrace.TraceEvent(TraceEventType.Verbose, 5100,
                                    "ASAOverflow OverflowChildStatValueUpdatedEvent - ChildStat notification matchs instance id = " + _entityID + " Event from id:" +
                                    e.EntityID);
                                Dictionary<Int32, List<AsaStatistic>> agentViewSet;
                                List<AsaStatistic> agentsHuntGroupStatisticsList;
                                // For an Incoming update from agent 42 with views 1 and 3
                                // registered, both _subGroupAgent[42][1][1] and
                                // _subGroupAgent[42][3][1] accumulate it.
                                if (_subGroupAgent.TryGetValue(e.AsaStatData.EntityID, out agentViewSet))
                                {
                                    StatEngineTrace._asaOverFlowAnsTrace.TraceEvent(TraceEventType.Verbose, 5100,
                                    "ASAOverflow OverflowChildStatValueUpdatedEvent - Found AgentViewSet in _subGroupAgent collection id = " + _entityID + " Event from id:" +
                                    e.EntityID);
                                    // When the agent already exists but has no set for this view,
                                    // the set is created in the fixed order and seeded with this
                                    // update, as ChildStatValueUpdatedEvent does.
                                    if (agentViewSet.TryGetValue(viewIdKey, out agentsHuntGroupStatisticsList))
                                    {
                                        StatEngineTrace._asaOverFlowAnsTrace.TraceEvent(TraceEventType.Verbose, 5100,
                                        "ASAOverflow OverflowChildStatValueUpdatedEvent - Found sasAgentbyHuntGroupStatisticList in AgentViewSet in _subGroupAgent collection id = " + _entityID + " Event from id:" +
                                        e.EntityID+" Calling Consolidate for each based on ViewID:"+viewIdKey.ToString());
                                        if (e.AsaStatData.CallSource == CallSourceEnum.Both)
                                        {
                                            agentsHuntGroupStatisticsList[0].AccumulateData(e.AsaStatData);
                                        }
                                        else if (e.AsaStatData.CallSource == CallSourceEnum.Incoming)
                                        {
                                            agentsHuntGroupStatisticsList[1].AccumulateData(e.AsaStatData);
                                        }
                                        else if (e.AsaStatData.CallSource == CallSourceEnum.Internal)
                                        {
                                            agentsHuntGroupStatisticsList[2].AccumulateData(e.AsaStatData);
                                        }

                                    }
                                    else
                                    {
                                        agentsHuntGroupStatisticsList = new List<AsaStatistic>();
                                        agentsHuntGroupStatisticsList.Add(new AsaStatistic(viewIdKey, e.AsaStatData.EntityID, false, CallSourceEnum.Both));
                                        agentsHuntGroupStatisticsList.Add(new AsaStatistic(viewIdKey, e.AsaStatData.EntityID, false, CallSourceEnum.Incoming));
                                        agentsHuntGroupStatisticsList.Add(new AsaStatistic(viewIdKey, e.AsaStatData.EntityID, false, CallSourceEnum.Internal));
                                        if (e.AsaStatData.CallSource == CallSourceEnum.Both)
                                        {
                                            agentsHuntGroupStatisticsList[0].AccumulateData(e.AsaStatData);
                                        }
                                        else if (e.AsaStatData.CallSource == CallSourceEnum.Incoming)
                                        {
                                            agentsHuntGroupStatisticsList[1].AccumulateData(e.AsaStatData);
                                        }
                                        else if (e.AsaStatData.CallSource == CallSourceEnum.Internal)
                                        {
                                            agentsHuntGroupStatisticsList[2].AccumulateData(e.AsaStatData);
                                        }
                                        agentViewSet.Add(viewIdKey, agentsHuntGroupStatisticsList);
                                    }
                                }
                                else
                                {
                                    StatEngineTrace._asaOverFlowAnsTrace.TraceEvent(TraceEventType.Verbose, 5100,
                                    "ASAOverflow OverflowChildStatValueUpdatedEvent - Creating new AgentViewSet and stats collection set for id = " + _entityID + " Event from id:" +
                                    e.EntityID);
                                    // A new agent map is created and added on the first view of
                                    // the loop; on the next view the agent is found and the branch
                                    // above adds or accumulates.
                                    agentViewSet = new Dictionary<Int32, List<AsaStatistic>>();
                                    agentsHuntGroupStatisticsList = new List<AsaStatistic>();
                                    agentsHuntGroupStatisticsList.Add(new AsaStatistic(viewIdKey, e.AsaStatData.EntityID, false, CallSourceEnum.Both));
                                    agentsHuntGroupStatisticsList.Add(new AsaStatistic(viewIdKey, e.AsaStatData.EntityID, false, CallSourceEnum.Incoming));
                                    agentsHuntGroupStatisticsList.Add(new AsaStatistic(viewIdKey, e.AsaStatData.EntityID, false, CallSourceEnum.Internal));
                                    if (e.AsaStatData.CallSource == CallSourceEnum.Both)
                                    {
                                        agentsHuntGroupStatisticsList[0].AccumulateData(e.AsaStatData);
                                    }
                                    else if (e.AsaStatData.CallSource == CallSourceEnum.Incoming)
                                    {
                                        agentsHuntGroupStatisticsList[1].AccumulateData(e.AsaStatData);
                                    }
                                    else if (e.AsaStatData.CallSource == CallSourceEnum.Internal)
                                    {
                                        agentsHuntGroupStatisticsList[2].AccumulateData(e.AsaStatData);
                                    }
                                    StatEngineTrace._asaOverFlowAnsTrace.TraceEvent(TraceEventType.Verbose, 5100,
                                    "ASAOverflow OverflowChildStatValueUpdatedEvent - Creating new AgentViewSet added stats collection for viewID id = " + e.ViewID + " to my _subGroupAgent container " + _entityID + " New Entity Id:" +
                                    e.AsaStatData.EntityID);
                                    agentViewSet.Add(viewIdKey, agentsHuntGroupStatisticsList);
                                    // Adding the agent inside the view loop is safe, since the
                                    // loop enumerates _maintainedStats, not _subGroupAgent.
                                    _subGroupAgent.Add(e.AsaStatData.EntityID, agentViewSet);
                                }
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    // Errors are logged to the overflow trace, and views already processed keep
                    // their updates.
                    StatEngineTrace._asaOverFlowAnsTrace.TraceEvent(TraceEventType.Error, 5002, exp.Message);
                }
            }
        }
        /// <summary>
        /// Resets every statistic in both caches without removing any view or agent entry, so later
        /// updates reuse the same objects and the arrays returned by AddViewStat stay linked to
        /// live statistics.
        /// </summary>
        public void ClearStat()
        {
            if (this._maintainedStats != null && this._maintainedStats.Count > 0)
            {
                foreach (KeyValuePair<Int32, List<AsaStatistic>> viewStatCollection in this._maintainedStats)
                {
                    foreach (AsaStatistic tmpStat in viewStatCollection.Value)
                    {
                        tmpStat.ClearStat();
                    }
                }
            }
            // The null check matters because a non-root entity never allocates the per-agent
            // cache.
            if (_subGroupAgent != null && _subGroupAgent.Count > 0)
            {
                foreach (KeyValuePair<Int32, Dictionary<Int32, List<AsaStatistic>>> agent in this._subGroupAgent)
                {
                    foreach (KeyValuePair<Int32, List<AsaStatistic>> viewStatCollection in agent.Value)
                    {
                        foreach (AsaStatistic tmpStat in viewStatCollection.Value)
                        {
                            tmpStat.ClearStat();
                        }
                    }
                }
            }

        }
    }
}
