using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections;
using System.Text.RegularExpressions;

using Galdevia.Sbcc.RTHelpers.Utilities;
using Galdevia.Sbcc.Rtce;
using Galdevia.Sbcc.Rtce.AlarmsManager;
using Galdevia.Sbcc.Rtce.AlarmsManager.Alarms;
using Galdevia.Sbcc.RealTimeStatsEngine.DataTier;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

#if !DEBUG
using Galdevia.Sbcc.RealTimeStatsEngine;

using Galdevia.Sbcc.RealTimeStatsEngine.CacheObjects;
using Galdevia.Sbcc.Statistics;

#endif


#if DEBUG
using Galdevia.Sbcc.RealTimeStatsEngine.CacheObjects;
using Galdevia.Sbcc.Statistics;

#endif


namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache {
    public partial class StatisticsCache {

        public const int SYSTEM_HUNTGROUP = 0;
        public const string NON_HUNTGROUP = "Non Hunt Group";
        public const string NON_AGENT = "Non Agent";

        private readonly AlarmsManager _alarmsManager;

        private readonly EventLog _applicationEventLog;

        private int _alarmInstanceId;

        Galdevia.Sbcc.Statistics.StatisticsEngine _asaEngine;

        private DataAccessorClient _clientDataTier = null;
        private DataAccessorDataAnalyzer _dataAnalyzerDataTier = null;

        private readonly ManualResetEvent _completedCallItemsWaitEvent;



        private readonly object _agentHuntGroupMembershipLockObject;
        private readonly object _agentStatsLockObject;
        private readonly object   _callWaitingGlobalHistoryLockObject = new object();
        private readonly object   _callWaitingHuntGroupHistoryLockObject = new object();

        private readonly object _currentCallsListLockObj;
        private readonly object _huntGroupMembershipLockObject;
        private readonly object _huntGroupsLockObject;
        private readonly object _huntGroupStatesLockObject;

        public readonly Object _statFulfilmentLockObj;
        private readonly object _switchUnitsLockObject;

        private readonly object _trunkgroupsLockObject;
        private readonly object _vmGroupsLockObject;
        private readonly object _lineAlarmsLockObject;

        private  double _callMasterPurgeTimeToLive;

        /// <summary>
        /// A collection agent activity records. The key on the pair is agent id, and has a
        /// collection of activity.
        /// </summary>
        private readonly Dictionary<int, List<AgentActivity>> _agentActivities;
        private readonly Queue<AgentActivity> _agentActivityRecordInputQueue;
        private readonly object _agentActivityRecordInputQueueLockObject;
        private readonly object _agentActivityRecordListLockObject;

        /// <summary>
        /// A dictionary of current calls - with Call Id being the key
        /// </summary>
        private readonly Dictionary<Guid, CallMaster> _currentCallsList;

        /// <summary>
        /// Performance counters
        /// </summary>
        /// 

        private long _agentActivitiesDeQueuedCounter;

        private long _agentActivitiesQueuedCounter;
        private DateTime _agentActivitiesLastQueuedTime;
        private long _agentActivitiesMaxCounter;
        private long _agentActivityEventsQueueSize;
        private long _callMasterRecordsTotalCallListsAdded;
        private long _callMasterRecordsTotalCallListsRemoved;
        private long _callMasterRecordsTotalCreated;
        private long _callMasterRecordsTotalPurged;
        private long _statFulfilmentTotalRequestsCounter;
        private long _statFulfilmentCurrentRequestsCounter;
        private long _statFulfilmentTotalRequestServerdCounter;
        /// <summary>
        /// List of PerformanceTotalCallMastersPurged
        /// </summary>
        /// 
        public long PerformanceTotalCallMastersPurged() {
            return Interlocked.Read(ref _callMasterRecordsTotalPurged);
        }

        /// <summary>
        /// List of PerformanceTotalCallMastersCreated
        /// </summary>
        /// 
        public long PerformanceTotalCallMastersCreated() {
            return Interlocked.Read(ref _callMasterRecordsTotalCreated);
        }

        /// <summary>
        /// List of PerformanceTotalCallMastersCallListAdded
        /// </summary>
        /// 
        public long PerformanceTotalCallMastersCallListAdded() {
            return Interlocked.Read(ref _callMasterRecordsTotalCallListsAdded);
        }

        /// <summary>
        /// List of PerformanceTotalCallMastersCallListRemoved
        /// </summary>
        /// 
        public long PerformanceTotalCallMastersCallListRemoved() {
            return Interlocked.Read(ref _callMasterRecordsTotalCallListsRemoved);
        }

        /// <summary>
        /// List of PerformanceAgentActivitiesQueuedCounter
        /// </summary>
        /// 
        public long PerformanceAgentActivitiesQueuedCounter() {
            return Interlocked.Read(ref _agentActivitiesQueuedCounter);
        }

        /// <summary>
        ///List of PerformanceAgentActivitiesMaxCounter
        /// </summary>
        /// 
        public long PerformanceAgentActivitiesMaxCounter() {
            return Interlocked.Read(ref _agentActivitiesMaxCounter);
        }

        /// <summary>
        /// PerformanceAgentActivitiesLastQueuedTime
        /// </summary>
        /// 
        public DateTime PerformanceAgentActivitiesLastQueuedTime() {
            return _agentActivitiesLastQueuedTime;
        }

        /// <summary>
        /// PerformanceAgentActivitiesDeQueuedCounter
        /// </summary>
        /// 
        public long PerformanceAgentActivitiesDeQueuedCounter() {
            return Interlocked.Read(ref _agentActivitiesDeQueuedCounter);
        }

        /// <summary>
        /// PerformanceAgentActivitiesQueueSize
        /// </summary>
        /// 
        public long PerformanceAgentActivitiesQueueSize() {
            return Interlocked.Read(ref _agentActivityEventsQueueSize);
        }
        /// <summary>
        /// PerformanceTotalStatFulfilmentRegistrationRequestsCounter
        /// </summary>
        /// 
        public long PerformanceTotalStatFulfilmentRegistrationRequestsCounter() {
            return Interlocked.Read(ref _statFulfilmentTotalRequestsCounter);
        }

        /// <summary>
        /// PerformanceCurrentStatFulfilmentRegistrationRequestsCounter
        /// </summary>
        /// 
        public long PerformanceCurrentStatFulfilmentRegistrationRequestsCounter() {
            return Interlocked.Read(ref _statFulfilmentCurrentRequestsCounter);
        }
        public long PerformanceTotalStatFulfilmentRequestServedCounter() {
            return Interlocked.Read(ref _statFulfilmentTotalRequestServerdCounter);
        }

        public void ResetPerformanceCounters() {
            _callMasterRecordsTotalPurged = 0;
            _callMasterRecordsTotalCreated = 0;
            _callMasterRecordsTotalCallListsAdded = 0;
            _callMasterRecordsTotalCallListsRemoved = 0;
            _agentActivitiesQueuedCounter = 0;
            _agentActivitiesLastQueuedTime = DateTime.MinValue;
            _agentActivitiesDeQueuedCounter = 0;
            _agentActivitiesMaxCounter = 0;
            _statFulfilmentTotalRequestsCounter = 0;
            _statFulfilmentTotalRequestServerdCounter = 0;
            _avgStatsPerRequestSampled = 0.0f;
            _largestStatsRequestMark = 0;
            _totalStatsRequestsSampled = 0;
            _avgStatsTimePerRequestSampled = 0.0f;
            _totalStatRequestTime = 0;
            _statRequestOverallAvgTime = 0.0f;
            _totalStatRequests = 0;
        }


        private readonly Dictionary<int, Galdevia.Sbcc.RealTimeManagement.DataContract.CallWaitingDetail> _callWaitingGlobalHistory;
        private readonly Dictionary<int, Dictionary<int, Galdevia.Sbcc.RealTimeManagement.DataContract.CallWaitingDetail>> _callWaitingHuntGroupHistory;

        private Dictionary<int, List<int>> _agentHuntGroupMembership;
        private Dictionary<int, Agent> _agents;
        private Dictionary<int, AgentStat> _agentStats;




        /// <summary>
        /// Agent talk time data
        /// </summary>
        /// 
        private Dictionary<int, List<TalkTimeData>> _agentTalkTimeData;
        private List<AddAlarmRequest> _alarmMasters;
        private readonly object _alarmMasterLockObj;

        /// <summary>
        /// A dictionary of ASA Views
        /// </summary>
        private Dictionary<int, AsaViewCacheStatistic> _asaStatisticCache;


        private Dictionary<int, Extension> _extensions;

        /// <summary>
        /// Hunt group state tracking from preCache executed BEFORE InitCache(). This flags upon InitCache() will
        /// all be processed. Any hunt group states that are found in this container, will be processed as a change if
        /// that hunt group is found in pre-cached state
        /// </summary>
        private List<HGState> _preCacheHuntGroupStateTemp = null;

        private Dictionary<int, List<AgentAvailability>> _huntGroupMembership;



        private Dictionary<int, HG> _huntGroups;
        private Dictionary<int, HGState> _huntGroupStates;
        private ManualResetEvent _requestThrottleEvent = null;
        private ManualResetEvent _alarmsReHydrationThrottleEvent = null;
        private readonly Dictionary<int, StatisticAlarm> _statisticAlarmsLookup = new Dictionary<int, StatisticAlarm>();
        private readonly Dictionary<AlarmDetailState, bool> _statisticAlarmsState = new Dictionary<AlarmDetailState, bool>();
        private readonly Dictionary<int, Statistic> _statisticsLookup = new Dictionary<int, Statistic>();
        private readonly Dictionary<int, List<int>> _realAlarmIdToStatAutoLookup = new Dictionary<int, List<int>>();
        private Dictionary<int, SwitchUnit> _switchUnits;
        private Dictionary<short, TrunkGroup> _trunkgroups;
        private Dictionary<short, VMGroup> _vmGroups;
        private List<int> _lineAlarms;
        private LastStatsReset _lastStatsReset;

        private float _avgStatsPerRequestSampled = 0.0f;
        private long _largestStatsRequestMark = 0;

        private long _totalStatsRequestsSampled = 0;
        private float _avgStatsTimePerRequestSampled = 0.0f;
        private long _totalStatRequestTime = 0;

        private float _statRequestOverallAvgTime = 0.0f;
        private long _totalStatRequests = 0;

        /// <summary>
        /// A dictionary of statistic cache. Cached by call group id, stat id 
        /// </summary>
        private readonly Dictionary<string, Statistic> _statFulfilmentCache;

        private readonly Dictionary<string, bool> _statViewCache;

        /// <summary>
        /// Reset required stats cache statistics
        /// </summary>
        public void resetStatsCacheStatistics() {

            this._avgStatsPerRequestSampled = 0.0f;
            this._largestStatsRequestMark = 0;

            this._totalStatsRequestsSampled = 0;
            this._avgStatsTimePerRequestSampled = 0.0f;
            this._totalStatRequestTime = 0;

            this._statRequestOverallAvgTime = 0.0f;
            this._totalStatRequests = 0;

        }


        public StatisticsCache(ref Galdevia.Sbcc.Statistics.StatisticsEngine asaStatsEngine, ref Galdevia.Sbcc.Rtce.AlarmsManager.AlarmsManager alarmsManager) {


            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Information, 4000, "Cache CTOR");

            if(asaStatsEngine != null) {
                _asaEngine = asaStatsEngine;
            }

            if(alarmsManager != null) {
                _alarmsManager = alarmsManager;
            }

            _completedCallItemsWaitEvent = new ManualResetEvent(false);

            this._callMasterRecordsTotalPurged = 0;
            this._callMasterRecordsTotalCreated = 0;
            this._callMasterRecordsTotalCallListsAdded = 0;
            this._callMasterRecordsTotalCallListsRemoved = 0;
            this._agentActivitiesQueuedCounter = 0;
            this._agentActivitiesLastQueuedTime = DateTime.MinValue;
            this._agentActivitiesDeQueuedCounter = 0;
            this._agentActivitiesMaxCounter = 0;
            this._agentActivityEventsQueueSize = 0;
            this._statFulfilmentTotalRequestsCounter = 0;
            this._statFulfilmentCurrentRequestsCounter = 0;
            this._statFulfilmentTotalRequestServerdCounter = 0;

            this._huntGroupStatesLockObject = new object();
            this._switchUnitsLockObject = new object();
            this._huntGroupsLockObject = new object();
            this._agentStatsLockObject = new object();

            this._trunkgroupsLockObject = new object();
            this._vmGroupsLockObject = new object();
            this._lineAlarmsLockObject = new object();


            this._agentHuntGroupMembershipLockObject = new object();
            this._huntGroupMembershipLockObject = new object();
            this._huntGroupsLockObject = new object();

            this._currentCallsListLockObj = new object();
            this._agentActivityRecordInputQueueLockObject = new object();
            this._agentActivityRecordListLockObject = new object();


            this._statFulfilmentLockObj = new object();
            this._alarmMasterLockObj = new object();


            this._requestThrottleEvent = new ManualResetEvent(true);
            this._alarmsReHydrationThrottleEvent = new ManualResetEvent(true);


            this._currentCallsList = new Dictionary<Guid, CallMaster>(30);
            _agentActivities = new Dictionary<int, List<AgentActivity>>(40);
            this._agentTalkTimeData = new Dictionary<int, List<TalkTimeData>>();
            _agentActivityRecordInputQueue = new Queue<AgentActivity>(40);
            this._huntGroupStates = new Dictionary<int, HGState>(100);
            this._statFulfilmentCache = new Dictionary<string, Statistic>(100);
            this._statViewCache = new Dictionary<string, bool>(100);

            // create a dictionary of asa stats
            this._asaStatisticCache = new Dictionary<int, AsaViewCacheStatistic>(100);

            _applicationEventLog = new EventLog();

            _applicationEventLog.Source = "Galdevia IPOCCR Realtime Calculation Service";

            this._callMasterPurgeTimeToLive = 1;

            _lineAlarms = new List<int>();
            this._lastStatsReset = new LastStatsReset();
            _alarmsManager.PropertyChanged += new PropertyChangedEventHandler(_alarmsManager_PropertyChanged);
            this._callWaitingGlobalHistory = new Dictionary<int, Galdevia.Sbcc.RealTimeManagement.DataContract.CallWaitingDetail>();
            this._callWaitingHuntGroupHistory = new Dictionary<int, Dictionary<int, Galdevia.Sbcc.RealTimeManagement.DataContract.CallWaitingDetail>>();

            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Information, 4000, "Cache CTOR Completed");

        }

       

        private void _alarmsManager_PropertyChanged(object sender, PropertyChangedEventArgs e) {

            Galdevia.Sbcc.Rtce.AlarmsManager.Alarms.Alarm alarm = (Galdevia.Sbcc.Rtce.AlarmsManager.Alarms.Alarm)sender;

            switch(e.PropertyName) {

                case "Add":
                    break;
                case "Remove":
                    break;

                case "IsActive":
                    break;
            }
        }

        #region -- Cache Initialization --
        /// <summary>
        /// Fill the cache in bulk
        /// </summary>
        /// <param name="dataTierDataAnalyzer"></param>
        /// <param name="dataTierClient"></param>
        public void InitializeCache(DataAccessorDataAnalyzer dataTierDataAnalyzer, DataAccessorClient dataTierClient) {
            try {
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Information, 4001, "InitializeCache");
                _huntGroups = dataTierDataAnalyzer.FillHuntGroups(ref _huntGroupStates);
                _switchUnits = dataTierDataAnalyzer.FillSwitches(false);
                _agents = dataTierDataAnalyzer.FillAgents();
                _trunkgroups = dataTierDataAnalyzer.FillTrunkGroups();
                _vmGroups = dataTierDataAnalyzer.FillVMGroups();
                _extensions = dataTierDataAnalyzer.FillExtensions();
                _agentHuntGroupMembership = dataTierDataAnalyzer.FillAgentHG();
                RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose,
                   1996,
                   "Agent HuntGroup membership loaded via Data Tier _agentHuntGroupMembership Count =  " + _agentHuntGroupMembership.Count);

                bool lockTaken = false;

                try {
                    Monitor.Enter(_alarmManagerLockObj, ref lockTaken);
                    _alarmMasters = dataTierClient.FillMasterAlarms();
                }
                finally {
                    if (lockTaken) Monitor.Exit(_alarmManagerLockObj);
                }

                _dataAnalyzerDataTier = dataTierDataAnalyzer;
                _clientDataTier = dataTierClient;
            }
            catch(Exception ex) 
            {
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Critical, 4100, ex.Message);
                _applicationEventLog.WriteEntry("Init Cache Error : " + ex.Message, EventLogEntryType.Error, 4100);
                throw;
            }
            #region -- Build the AgentHuntGroupMembership Collection using Availability --

            try {

                RealtimeUtilities.CacheTraceSource.TraceInformation("Building HuntGroup membership - Start");
                int huntGroupCount = _huntGroups.Count;



                #region trace

                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 4203, string.Format("Hunt Groups loaded : {0} ", huntGroupCount));

                #endregion trace

                try {
                    int agentsCount = this._agents.Count;
                    if(agentsCount > 100) {
                        lock(_agentStatsLockObject) {
                            this._agentStats = new Dictionary<int, AgentStat>(agentsCount + 20);
                            RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, 1201,
                                "AgentInit InitCache, prep _agents Stats Container size great then 100, db loaded agents count = " + agentsCount);
                        }
                    }
                    else {
                        lock(_agentStatsLockObject) {
                            this._agentStats = new Dictionary<int, AgentStat>(100);
                            RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, 1201,
                                "AgentInit InitCache, prep _agents Stats Container size less then 100, db loaded agents count = " + agentsCount);
                        }

                    }

                    lock(_agents) {
                        lock(this._agentStatsLockObject) {
                            RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, 1202, "AgentInit - start processing loaded agents, AgentStat wrapper creation");
                            foreach(Agent agent in this._agents.Values) {
                                AgentStat astat = new AgentStat(agent);
                                this._agentStats.Add(agent.AgentID, astat);
                                RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, 1202, "AgentInit - start processing loaded agents, AgentStat wrapper creation");
                            }
                        }
                    } // end agents lock

                }
                catch(Exception ex) {

                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Critical, 4204, ex.Message);
                    _applicationEventLog.WriteEntry("Building AgentStat from Agents collection failed : " + ex.Message, EventLogEntryType.Error, 4203);
                    RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, 1204, "AgentInit - Building AgentStat from Agents collection failed : " + ex.Message);
                }

                RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose, 1990, "Building HuntGroup Availability membership - No HuntGroups = " + huntGroupCount);

                this._huntGroupMembership = new Dictionary<int, List<AgentAvailability>>(huntGroupCount + 100);

                RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, 1205, "AgentInit - Prep Building Traditional Hunt Group Memebersip START");


                //iterate agent membership, use the hunt group as a lookup to the agent availability for the agent
                try {
                    lock(this._huntGroupsLockObject) {

                        if(this._agentHuntGroupMembership != null) {
                            foreach(int agentId in this._agentHuntGroupMembership.Keys) {


                                foreach(int hgId in this._agentHuntGroupMembership[agentId]) {// iterate int list

                                    List<AgentAvailability> availList;

                                    if(this._huntGroupMembership.TryGetValue(hgId, out availList)) {

                                        bool foundAv = false;

                                        foreach(AgentAvailability av in availList) {

                                            if(av.AgentId == agentId) {
                                                foundAv = true;
                                                RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, 1205,
                                                    "AgentInit - Located agents AgentAvailability in hunt group membership item = " + av.ToString());
                                            }


                                        }

                                        if(foundAv == false) {
                                            AgentAvailability newAv = new AgentAvailability();
                                            newAv.AgentId = agentId;
                                            newAv.MemberOfHuntGroup = hgId;
                                            availList.Add(newAv);
                                            RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, 1206,
                                                "AgentInit - Not found, creating agents AgentAvailability in hunt group membership item = " + newAv.ToString());
                                            RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose, 1992,
                                                "Hunt Group Membership exits, agent matched, created AgentAvailility for Agent: " + agentId.ToString() + " HuntGroup: " + hgId.ToString());


                                            lock(this._agentStatsLockObject) {
                                                if(this._agentStats.ContainsKey(agentId)) {
                                                    this._agentStats[agentId].SetAgentAvailabilityInstance(ref newAv);

                                                    RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, 1206, "AgentInit - Setting AgentStat Availability ref agentid = " + agentId + " Availability Ref = " + newAv.ToString());
                                                    RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose, 1993, "Setting Agent Stat AgentAvailabilityInstance ref: " + agentId.ToString() + " HuntGroup: " + hgId.ToString());
                                                }
                                                else {

                                                    RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, 1207, "AgentInit - agent not found in _agentStats unable to set supplied ref for agentId = " + agentId + " regarding Av Ref = " + newAv.ToString());

                                                }
                                            }
                                        }



                                    }
                                    else {// no list for hg id

                                        RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, 1210, "AgentInit - HuntGroup membership found no matching availability, creating new hg av container list");


                                        availList = new List<AgentAvailability>();
                                        AgentAvailability newAv = new AgentAvailability();
                                        newAv.AgentId = agentId;
                                        newAv.MemberOfHuntGroup = hgId;
                                        availList.Add(newAv);


                                        RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, 1210, "AgentInit - HuntGroup required new container and av, created and added av = " + newAv.ToString());
                                        RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose, 1994,
                                            "Hunt Group membership created and created AgentAvailility for Agent: " + agentId.ToString() + " HuntGroup: " + hgId.ToString());

                                        lock(this._agentStatsLockObject) {
                                            if(this._agentStats.ContainsKey(agentId)) {
                                                this._agentStats[agentId].SetAgentAvailabilityInstance(ref newAv);
                                                RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, 1211, "AgentInit - Setting AgentStat Availability ref agentid = " + agentId + " Availability Ref = " + newAv.ToString());
                                                RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose, 1995, "Setting Agent Stat AgentAvailabilityInstance ref: " + agentId.ToString() + " HuntGroup: " + hgId.ToString());
                                            }
                                            else {
                                                RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, 1212, "AgentInit - Agent Not found in _agentStats - unable to set AgentStat Availability ref agentid = " + agentId + " Availability Ref = " + newAv.ToString());
                                            }
                                        }

                                        this._huntGroupMembership.Add(hgId, availList);

                                    }

                                }


                            }// agent;

                        }
                        else {
                            RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Critical, 1991, "The _agentHuntGroupMembership is null");

                        }




                    } // _huntGroupsLockObject
                }
                catch(Exception e) {

                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Critical, 4203, e.Message);
                    _applicationEventLog.WriteEntry("Building Hunt Group Membership from existing data failed : " + e.Message, EventLogEntryType.Error, 4203);
                }

                RealtimeUtilities.CacheTraceSource.TraceInformation("Building HuntGroup membership - Completed");

                #region -- preCaching of Hunt Group State to determine if they are closed --



                if(_preCacheHuntGroupStateTemp != null) {
                    foreach(var state in this._preCacheHuntGroupStateTemp) {
                        this.SetHuntGroupState(state);
                    }
                    this._preCacheHuntGroupStateTemp = null;
                }



                #endregion
                #region -- ASA load

                this.InitASAEngineData();

                #endregion

                #region --APF calculations--

                try {
                    foreach(var agentstat in _agentStats.Values) {
                        agentstat.APFhandler += new EventHandler<TalkTimeDataEventArgs>(CalculateAPFParameters);
                    }
                }
                catch(Exception e) {
                    RealtimeUtilities.CacheTraceSource.TraceInformation("Error while subscribing to CalculateAPFParameters" + e.Message);
                }

                #endregion
            }
            catch(Exception ex) {
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Critical, 4100, ex.Message);
                _applicationEventLog.WriteEntry("Init Cache Error : " + ex.Message, EventLogEntryType.Error, 4100);
            }

            #endregion
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Information, 4001, "InitializeCache - Completed");
        }

        #endregion --Cache Initialization --

    }
}
