/*
 * Keeps an in-memory cache of requested statistics, a set of view keys, and per-hunt-group state
 * records, and handles cleanup when hunt groups or memberships are destroyed. Requests enter
 * through the two add methods. They derive composite string keys when the request has none and
 * insert entries with a check, lock and re-check on _statFulfilmentLockObj, a single lock that
 * guards both the statistic cache and the view cache. The update methods copy a value, agent state
 * or hunt group state onto the cached Statistic instance, and removal deletes alarms and drops
 * both keys. Hunt group state lives in _huntGroupStates under _huntGroupStatesLockObject. A state
 * change first records the outgoing state's duration and previous state, then overwrites State and
 * StartDate. Destroying a hunt group removes each member's memberships, forces the group out of
 * service and then removes it from _huntGroups.
 */
namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Text;
    using System.Threading;

    using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
    using Galdevia.Sbcc.RTHelpers.Utilities;

    /// <summary>
    /// This class is used as a repository to store Statistic in memory.
    /// </summary>
    public partial class StatisticsCache
    {
        #region Methods

        #region Fulfilment Cache Methods

        /// <summary>
        /// Both the request counter and the key derivation act on every call, including duplicates,
        /// and the derived key is written back onto the caller's request. A new entry starts at
        /// value 0 with JustAdded set and a TimeToLive four minutes from now.
        /// </summary>
        public void FulfilmentAddStatToCache(StatRequest request)
        {
            // This counts requests, not distinct statistics, because it is incremented before any
            // duplicate check. _statFulfilmentCurrentRequestsCounter is the one that tracks live
            // entries.
            Interlocked.Increment(ref _statFulfilmentTotalRequestsCounter);
        
            if (request.StatHashValue == null || request.StatHashValue == string.Empty)
            {
                var key = FulfilmentHashStatKey(request.StatId, (int)request.StatGroupId, (int)request.CallType, request.TargetId, request.ParentId, request.ViewId);
                request.StatHashValue = key;
            }

            // This unlocked check only skips building a Statistic when the key is already present.
            // The repeated check under the lock is what stops two racing threads from both calling
            // Add, which would throw ArgumentException on the duplicate key.
            if (!_statFulfilmentCache.ContainsKey(request.StatHashValue))
            {
                // StatViewHashValue is copied as it stands on the request. If
                // FulfilmentAddStatToViewCache has not filled it yet, the entry holds null or
                // empty, and FulfilmentRemoveStatFromCache will then leave the view cache
                // untouched for this statistic.
                var statistic = new Statistic
                    {
                        StatId = request.StatId,
                        StatGroupId = request.StatGroupId,
                        CallType = request.CallType,
                        TargetId = request.TargetId,
                        ParentId = request.ParentId,
                        ViewId = request.ViewId,
                        StatValue = 0f,
                        TimeToLive = DateTime.Now.AddMinutes(4),
                        AlarmList = null,
                        JustAdded = true,
                        StatHashValue = request.StatHashValue,
                        StatViewHashValue = request.StatViewHashValue,
                    };

                RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, (int)StatFulfilmentEventIds.AddStatToCache, "Adding Stat to  fulfilment cache - stat ID:" + statistic.StatId + " Name:" + statistic.StatName + " TimeToLive:" + statistic.TimeToLive.ToShortTimeString());

                lock (_statFulfilmentLockObj)
                {
                    if (!_statFulfilmentCache.ContainsKey(request.StatHashValue))
                    {
                        // Incremented only when an entry is actually added and decremented only
                        // when one is actually removed, so it follows the number of cached
                        // statistics.
                        Interlocked.Increment(ref _statFulfilmentCurrentRequestsCounter);
                        _statFulfilmentCache.Add(request.StatHashValue, statistic);
                    }
                }
            }
        }

        /// <summary>
        /// Registers a view key with the value true, using the same check, lock and re-check
        /// pattern and the same lock object as the statistic cache. The key is derived with
        /// FulfilmentHashViewKey and written back onto the request when missing.
        /// </summary>
        public void FulfilmentAddStatToViewCache(StatRequest request)
        {
            if (request.StatViewHashValue == null || request.StatViewHashValue == string.Empty)
            {
                var key = FulfilmentHashViewKey(request.StatId, (int)request.StatGroupId, (int)request.CallType, request.TargetId, request.ParentId, request.ViewId);
                request.StatViewHashValue = key;
            }

            if (!_statViewCache.ContainsKey(request.StatViewHashValue))
            {
                lock (_statFulfilmentLockObj)
                {
                    if (!_statViewCache.ContainsKey(request.StatViewHashValue))
                    {
                        _statViewCache.Add(request.StatViewHashValue, true);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy. The add and remove methods change it under
        /// _statFulfilmentLockObj, which callers of this method do not hold while they read it.
        /// </summary>
        public Dictionary<string,Statistic> FulfilmentGetStatsFromCache()
        {
            return _statFulfilmentCache;
        }

        /// <summary>
        /// Returns the live view-key dictionary itself, with the same locking caveat as
        /// FulfilmentGetStatsFromCache.
        /// </summary>
        public Dictionary<string, bool> FulfilmentGetViewStatsFromCache()
        {
            return _statViewCache;
        }

        /// <summary>
        /// Copies the current values into a new array while holding the lock, so later adds and
        /// removes do not affect the array. The elements are the same Statistic instances held in
        /// the cache, so value and state updates made later are visible through it.
        /// </summary>
        public Statistic[] GetSafeStatisticCache()
        {
            Statistic[] statArray = null;

            lock (_statFulfilmentLockObj)
            {
                statArray = new Statistic[_statFulfilmentCache.Count];
                _statFulfilmentCache.Values.CopyTo(statArray, 0);
            }

            return statArray;
        }

        /// <summary>
        /// For each statistic, alarms are deleted first, whether or not the statistic is still
        /// cached. The whole list is processed under one lock acquisition. An exception aborts the
        /// remaining items; it is traced and not rethrown.
        /// </summary>
        public void FulfilmentRemoveStatFromCache(List<Statistic> toBeDeleted)
        {
            try
            {
                lock (_statFulfilmentLockObj)
                {
                    foreach (var stat in toBeDeleted)
                    {
                        DeleteAlarmsForStatistic(stat);

                        // ContainsValue scans every value in the dictionary, so each removal costs
                        // time linear in the cache size. Presence is tested by value, but removal
                        // uses the statistic's StatHashValue key.
                        if (_statFulfilmentCache.ContainsValue(stat))
                        {
                            _statFulfilmentCache.Remove(stat.StatHashValue);
                            Interlocked.Decrement(ref _statFulfilmentCurrentRequestsCounter);
                        }
                        else
                        {
                            RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Critical, (int)StatFulfilmentEventIds.StatFulfilmentCacheError, "FulfilmentRemoveStatFromCache - Invalid cache entry key to delete");
                        }

                        // The view key is dropped only when the statistic carries one, so a
                        // statistic added before its view key was derived leaves its view entry in
                        // place.
                        if (!string.IsNullOrEmpty(stat.StatViewHashValue) && _statViewCache.ContainsKey(stat.StatViewHashValue))
                        {
                            _statViewCache.Remove(stat.StatViewHashValue);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Critical, (int)StatFulfilmentEventIds.StatFulfilmentCacheError, "FulfilmentRemoveStatFromCache - " + e.Message);
            }
        }

        /// <summary>
        /// Only StatValue is copied onto the cached instance; every other field of the passed
        /// statistic is ignored. Alarms are then updated from the passed statistic, outside the
        /// lock, and only when it has a non-empty alarm list.
        /// </summary>
        public void FulfilmentUpdateStatValue(Statistic stat)
        {
            try
            {
                RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, (int)StatFulfilmentEventIds.StatFulfilmentUpdateStatFlow, ">>>>>>>>>> FulfilmentUpdateStatValue");

                // A key is derived only for an exactly empty string. A null key reaches
                // ContainsKey, whose ArgumentNullException is caught and traced below.
                if (stat.StatHashValue == string.Empty)
                {
                    var key = FulfilmentHashStatKey(stat.StatId, (int)stat.StatGroupId, (int)stat.CallType, stat.TargetId, stat.ParentId, stat.ViewId);
                    stat.StatHashValue = key;
                }

                lock (_statFulfilmentLockObj)
                {
                    if (_statFulfilmentCache.ContainsKey(stat.StatHashValue))
                    {
                        _statFulfilmentCache[stat.StatHashValue].StatValue = stat.StatValue;
                    }
                    else
                    {
                        RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Error, (int)StatFulfilmentEventIds.StatFulfilmentUpdateStatErrorIndex, "Stat Fulfilment attempt to access a non existent index" + " Stat Id = " + stat.StatId + " ViewId = " + stat.ViewId + " Target = " + stat.TargetId + " Parent = " + stat.ParentId);
                    }
                }

                RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, (int)StatFulfilmentEventIds.StatFulfilmentUpdateStatFlow, "Calling UpdateAlarmsForStatistics");

                if (stat.AlarmList != null && stat.AlarmList.Count > 0)
                {
                    UpdateAlarmsForStatistic(stat);
                }

                RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, (int)StatFulfilmentEventIds.StatFulfilmentUpdateStatFlow, "<<<<<<<<< FulfilmentUpdateStatValue");
            }
            catch (Exception exception)
            {
                RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Error, (int)StatFulfilmentEventIds.StatFulfilmentUpdateStatError, exception.Message);
            }

            // Runs on both the success and the exception path, and it logs the same entry marker
            // text as the start of the method.
            RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, (int)StatFulfilmentEventIds.StatFulfilmentUpdateStatFlow, ">>>>>>>>>> FulfilmentUpdateStatValue");
        }

        /// <summary>
        /// Unlike FulfilmentUpdateStatValue, this reads and writes the cache without taking
        /// _statFulfilmentLockObj, and a missing key is ignored silently. Its trace messages reuse
        /// the FulfilmentUpdateStatValue text, so these log lines cannot be told apart from those
        /// of the value update.
        /// </summary>
        public void FulfilmentUpdateAgentState(AgentState agentState, Statistic stat)
        {
            try
            {
                RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, (int)StatFulfilmentEventIds.StatFulfilmentUpdateStatFlow, ">>>>>>>>>> FulfilmentUpdateStatValue");

                if (stat.StatHashValue == string.Empty)
                {
                    var key = FulfilmentHashStatKey(stat.StatId, (int)stat.StatGroupId, (int)stat.CallType, stat.TargetId, stat.ParentId, stat.ViewId);
                    stat.StatHashValue = key;
                }

                if (_statFulfilmentCache.ContainsKey(stat.StatHashValue))
                {
                    _statFulfilmentCache[stat.StatHashValue].AgentState = agentState;
                }

                RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, (int)StatFulfilmentEventIds.StatFulfilmentUpdateStatFlow, "<<<<<<<<< FulfilmentUpdateStatValue");
            }
            catch (Exception exception)
            {
                RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Error, (int)StatFulfilmentEventIds.StatFulfilmentUpdateStatError, exception.Message);
            }

            RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, (int)StatFulfilmentEventIds.StatFulfilmentUpdateStatFlow, ">>>>>>>>>> FulfilmentUpdateStatValue");
        }


        /// <summary>
        /// Sets HuntGroupState on the cached entry without taking the lock. A missing key is traced
        /// at Verbose level, not at the Error level used by FulfilmentUpdateStatValue.
        /// </summary>
        public void FulfilmentUpdateHGState(HuntGroupState hgState, Statistic stat)
        {
            try
            {
                RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, (int)StatFulfilmentEventIds.StatFulfilmentUpdateStatFlow, ">>>>>>>>>> FulfilmentUpdateStatValue");

                if (stat.StatHashValue == string.Empty)
                {
                    var key = FulfilmentHashStatKey(stat.StatId, (int)stat.StatGroupId, (int)stat.CallType, stat.TargetId, stat.ParentId, stat.ViewId);
                    stat.StatHashValue = key;
                }

                if (_statFulfilmentCache.ContainsKey(stat.StatHashValue))
                {
                    _statFulfilmentCache[stat.StatHashValue].HuntGroupState = hgState;
                }
                else
                {
                    RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, (int)StatFulfilmentEventIds.StatFulfilmentUpdateStatErrorIndex, "Stat Fulfilment attempt to access a non existent index");
                }

                RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, (int)StatFulfilmentEventIds.StatFulfilmentUpdateStatFlow, "<<<<<<<<< FulfilmentUpdateStatValue");
            }
            catch (Exception exception)
            {
                RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Error, (int)StatFulfilmentEventIds.StatFulfilmentUpdateStatError, exception.Message);
            }

            RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, (int)StatFulfilmentEventIds.StatFulfilmentUpdateStatFlow, ">>>>>>>>>> FulfilmentUpdateStatValue");
        }

        /// <summary>
        /// Builds the key "statId+group+calls+target+parent". For the six agent staffing, state and
        /// availability statistics listed below, "+viewId" is appended, so those get one cache
        /// entry per view, while all other statistics share one entry across views. For example, a
        /// statId of 42 outside the list, with group 2, calls 1, target 10, parent 5 and view 7,
        /// yields "42+2+1+10+5".
        /// </summary>
        public static string FulfilmentHashStatKey(int statId, int statGroupId, int calls, int targetId, int parentId, int viewId)
        {
            var sb = new StringBuilder();

            // match statid with cases in router 
            switch(statId)
            {
                case (int)StatisticsEnum.AvgAgentsStaffed:
                case (int)StatisticsEnum.InfoAgentsStaffed:
                case (int)StatisticsEnum.InfoAgentState:
                case (int)StatisticsEnum.AgentsLoggedIn:
                case (int)StatisticsEnum.AgentsAvailable:
                case (int)StatisticsEnum.InfoAgentsAvailable:
                    sb.AppendFormat("{0}+{1}+{2}+{3}+{4}+{5}", statId, statGroupId, calls, targetId, parentId, viewId);
                break;
                default:
                    sb.AppendFormat("{0}+{1}+{2}+{3}+{4}", statId, statGroupId, calls, targetId, parentId);
                break;
            }

            string hash = sb.ToString();

            return hash;
        }

        /// <summary>
        /// Always includes viewId. For five statistics, the calls argument is replaced by a fixed
        /// CallsType first, so requests for those statistics that differ only in call type collapse
        /// to one view key. For example, a LocalQTime request with any calls value gets the
        /// INTERNAL value in its third part.
        /// </summary>
        public static string FulfilmentHashViewKey(int statId, int statGroupId, int calls, int targetId, int parentId, int viewId)
        {
            switch (statId)
            {
                case (int)StatisticsEnum.AntiStallTimer:
                    calls = (int)CallsType.INTERNAL;
                    break;
                case (int)StatisticsEnum.LocalQTime:
                    calls = (int)CallsType.INTERNAL;
                    break;
                case (int)StatisticsEnum.OldestCallWaitingTime:
                    calls = (int)CallsType.INCOMING;
                    break;
                case (int)StatisticsEnum.AvgAgentWorkingAfterCallTimeMins:
                    calls = (int)CallsType.HandledByAgent;
                    break;
                case (int)StatisticsEnum.AgentForcedBusyLegacy:
                    calls = (int)CallsType.HandledByAgent;
                    break;
            }

            var sb = new StringBuilder();
            sb.AppendFormat("{0}+{1}+{2}+{3}+{4}+{5}", statId, statGroupId, calls, targetId, parentId, viewId);
            return sb.ToString();
        }
        #endregion
        #region Hunt Group/Agent State Methods

        /// <summary>
        /// The hunt group state.
        /// </summary>
        /// <param name="hgId">
        /// The hg id.
        /// </param>
        /// <returns>
        /// The <see cref="HGStatesEnum"/>.
        /// </returns>
        public HGStatesEnum GetHuntGroupState(int hgId)
        {
            // OUTOFSERVICE is returned when the state table is null or the id is unknown.
            var hgState = HGStatesEnum.OUTOFSERVICE;

            if (_huntGroupStates != null)
            {
                lock (_huntGroupStatesLockObject)
                {
                    if (_huntGroupStates.ContainsKey(hgId))
                    {
                        hgState = _huntGroupStates[hgId].State;

                        // Reading a group that is still INITIALIZED resets its StartDate to now
                        // and reports OUTOFSERVICE, but the stored State stays INITIALIZED. Each
                        // such read therefore restarts the group's time-in-state clock.
                        if (hgState == HGStatesEnum.INITIALIZED)
                        {
                            _huntGroupStates[hgId].StartDate = DateTime.Now;
                            hgState = HGStatesEnum.OUTOFSERVICE;
                        }
                    }
                }
            }

            return hgState;
        }

        /// <summary>
        /// The get agent time in current state.
        /// </summary>
        /// <param name="timeInStateRequest">
        /// The time in state request.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool GetAgentTimeInCurrentState(TimeInState timeInStateRequest)
        {
            var found = false;

            // Answers only agent requests that carry a subject state. The agent's stats object
            // fills in the request, and the method returns false when the agent is unknown.
            if (timeInStateRequest.subjectType == StatGroup.Agent && timeInStateRequest.subjectState != null && _agentStats != null)
            {
                lock (_agentStatsLockObject)
                {
                    if (_agentStats.ContainsKey(timeInStateRequest.subjectState.agentID))
                    {
                        found = _agentStats[timeInStateRequest.subjectState.agentID].GetTimeInCurrentState(ref timeInStateRequest);
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// The get hunt group time in current state.
        /// </summary>
        /// <param name="timeInStateRequest">
        /// The time in state request.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool GetHuntGroupTimeInCurrentState(TimeInState timeInStateRequest)
        {
            var found = false;

            // Reports the group's state, mapped to the database enum, and the whole seconds since
            // StartDate, truncated. A StartDate of DateTime.MinValue means it was never set and
            // reports 0. For example, a StartDate 90.7 seconds ago gives 90.
            if (timeInStateRequest.subjectType == StatGroup.HuntGroup && timeInStateRequest.subjectState != null && _huntGroupStates != null)
            {
                lock (_huntGroupStatesLockObject)
                {
                    if (_huntGroupStates.ContainsKey(timeInStateRequest.subjectState.huntGroupID))
                    {
                        found = true;

                        timeInStateRequest.subjectState.huntGroupState = MapHuntGroupStateToDatabaseEnum(_huntGroupStates[timeInStateRequest.subjectState.huntGroupID].State);

                        var currentDateTime = DateTime.Now;

                        if (_huntGroupStates[timeInStateRequest.subjectState.huntGroupID].StartDate != DateTime.MinValue)
                        {
                            var timeSpan = currentDateTime.Subtract(_huntGroupStates[timeInStateRequest.subjectState.huntGroupID].StartDate);

                            timeInStateRequest.numberOfSeconds = (long)timeSpan.TotalSeconds;
                        }
                        else
                        {
                            timeInStateRequest.numberOfSeconds = 0;
                        }
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// The set hunt group state.
        /// </summary>
        /// <param name="hgId">
        /// The hg id.
        /// </param>
        /// <param name="state">
        /// The state.
        /// </param>
        public void SetHuntGroupState(int hgId, HGStatesEnum state)
        {
            // Does nothing for an unknown id or an unchanged state, so repeated reports of the
            // same state do not reset StartDate. The nested lock taken by
            // SetHuntGroupPreviousState is on the same object, and a Monitor lock is re-entrant
            // for the thread that already holds it.
            if (_huntGroupStates != null)
            {
                lock (_huntGroupStatesLockObject)
                {
                    if (_huntGroupStates.ContainsKey(hgId))
                    {
                        // check to see if its changing first 
                        if (_huntGroupStates[hgId].State != state)
                        {
                            // Remember the state prior to transition to the next state.
                            SetHuntGroupPreviousState(hgId, state);

                            // This must follow SetHuntGroupPreviousState, because that call
                            // measures the outgoing state's duration from the old StartDate before
                            // it is overwritten here.
                            _huntGroupStates[hgId].State = state;
                            _huntGroupStates[hgId].StartDate = DateTime.Now;

                            RealtimeUtilities.AgentActivtyHuntGroupTraceSource.TraceEvent(
                                TraceEventType.Verbose, 
                                (int)AlarmsHuntGroupEventIds.HuntGroupStateChange, 
                                "SetHuntGroupState - HgId = " + hgId + " New HG State = " + state);

                            // A requested INSERVICE is stored as NOAGENTSLOGGEDIN when no CSR is
                            // available, otherwise as ALLBUSY when none is ready. The trace above
                            // shows the requested state, not the stored one. Because the change
                            // test compares against the stored state, requesting INSERVICE again
                            // for a group stored as ALLBUSY counts as a change and restarts the
                            // clock.
                            if (state == HGStatesEnum.INSERVICE && HuntGroupCSRAvailable(hgId) == 0)
                            {
                                _huntGroupStates[hgId].State = HGStatesEnum.NOAGENTSLOGGEDIN;
                            }
                            else if (state == HGStatesEnum.INSERVICE && HuntGroupCSRReady(hgId) == 0)
                            {
                                _huntGroupStates[hgId].State = HGStatesEnum.ALLBUSY;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The set hunt group state.
        /// </summary>
        /// <param name="state">
        /// The state.
        /// </param>
        public void SetHuntGroupState(HGState state)
        {
            // Adds unknown groups by storing the passed object itself, so later changes through
            // this cache mutate the caller's HGState. For known groups it updates State and
            // StartDate only. It neither records the previous state and duration nor applies the
            // INSERVICE downgrade.
            if (_huntGroupStates != null)
            {
                lock (_huntGroupStatesLockObject)
                {
                    if (_huntGroupStates.ContainsKey(state.HGId))
                    {
                        if (_huntGroupStates[state.HGId].State != state.State)
                        {
                            _huntGroupStates[state.HGId].StartDate = DateTime.Now;
                            RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, (int)AlarmsHuntGroupEventIds.HuntGroupStatusOOSBegun, "Hunt Group Status Event Time Reset HGID = " + state.HGId);
                            _huntGroupStates[state.HGId].State = state.State;
                        }
                    }
                    else
                    {
                        _huntGroupStates.Add(state.HGId, state);
                    }
                }
            }
        }

        /// <summary>
        /// The set hunt group previous state.
        /// </summary>
        /// <param name="hgId">
        /// The hg id.
        /// </param>
        /// <param name="state">
        /// The state.
        /// </param>
        public void SetHuntGroupPreviousState(int hgId, HGStatesEnum state)
        {
            // Runs only when the given state differs from the stored one. All five totals are
            // cleared, then the seconds spent in the outgoing state go into its matching total, so
            // each total holds the most recent interval, not a running sum. For example, if the
            // group has been INSERVICE for 150 seconds, InServiceTotalTimeSeconds becomes 150 and
            // the other four totals become 0. A state outside the five, such as INITIALIZED,
            // leaves all totals at 0.
            if (_huntGroupStates != null)
            {
                lock (_huntGroupStatesLockObject)
                {
                    if (_huntGroupStates.ContainsKey(hgId))
                    {
                        // check to see if its changing first 
                        if (_huntGroupStates[hgId].State != state)
                        {
                            var currentDateTime = DateTime.Now;

                            if (_huntGroupStates[hgId].StartDate != DateTime.MinValue)
                            {
                                var timeSpan = currentDateTime.Subtract(_huntGroupStates[hgId].StartDate);

                                _huntGroupStates[hgId].InServiceTotalTimeSeconds = 0;
                                _huntGroupStates[hgId].AllAgentBusyTotalTimeSeconds = 0;
                                _huntGroupStates[hgId].NoAgentsLoggedInTotalTimeSeconds = 0;
                                _huntGroupStates[hgId].OutOfServiceTotalTimeSeconds = 0;
                                _huntGroupStates[hgId].NightServiceTotalTimeSeconds = 0;

                                // used for the database valus time in the states with totals
                                if (_huntGroupStates[hgId].State == HGStatesEnum.INSERVICE)
                                {
                                    _huntGroupStates[hgId].InServiceTotalTimeSeconds = (int)timeSpan.TotalSeconds;
                                }
                                else if (_huntGroupStates[hgId].State == HGStatesEnum.ALLBUSY)
                                {
                                    _huntGroupStates[hgId].AllAgentBusyTotalTimeSeconds = (int)timeSpan.TotalSeconds;
                                }
                                else if (_huntGroupStates[hgId].State == HGStatesEnum.NOAGENTSLOGGEDIN)
                                {
                                    _huntGroupStates[hgId].NoAgentsLoggedInTotalTimeSeconds = (int)timeSpan.TotalSeconds;
                                }
                                else if (_huntGroupStates[hgId].State == HGStatesEnum.OUTOFSERVICE)
                                {
                                    _huntGroupStates[hgId].OutOfServiceTotalTimeSeconds = (int)timeSpan.TotalSeconds;
                                }
                                else if (_huntGroupStates[hgId].State == HGStatesEnum.NIGHTSERVICE)
                                {
                                    _huntGroupStates[hgId].NightServiceTotalTimeSeconds = (int)timeSpan.TotalSeconds;
                                }
                            }
                            else
                            {
                                // Initialize the start date and time to the current date and time for the unknown state
                                _huntGroupStates[hgId].StartDate = currentDateTime;
                            }

                            // PrevState is set in both branches, and always to the state being
                            // left.
                            _huntGroupStates[hgId].PrevState = _huntGroupStates[hgId].State;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The hunt group previous state.
        /// </summary>
        /// <param name="hgId">
        /// The hg id.
        /// </param>
        /// <returns>
        /// The <see cref="HGStatesEnum"/>.
        /// </returns>
        public HGStatesEnum GetHuntGroupPreviousState(int hgId)
        {
            // Unknown ids and a null table both report OUTOFSERVICE.
            var prevHgState = HGStatesEnum.OUTOFSERVICE;

            if (_huntGroupStates != null)
            {
                lock (_huntGroupStatesLockObject)
                {
                    if (_huntGroupStates.ContainsKey(hgId))
                    {
                        prevHgState = _huntGroupStates[hgId].PrevState;
                    }
                }
            }

            return prevHgState;
        }

        /// <summary>
        /// The first call usually does nothing: GetHuntGroupState returns the stored state, and
        /// SetHuntGroupPreviousState acts only on a difference. It has an effect for an INITIALIZED
        /// group, which reads as OUTOFSERVICE, so PrevState becomes INITIALIZED with all totals at
        /// 0 and StartDate reset. SetHuntGroupState then performs the real transition, including
        /// its own previous-state recording.
        /// </summary>
        public void AdvanceHuntGroupState(int hgId, HGStatesEnum newState)
        {
            // Set the previous state for duration calculations.
            SetHuntGroupPreviousState(hgId, this.GetHuntGroupState(hgId));

            // Set the new state for duration calculations.
            SetHuntGroupState(hgId, newState);
        }

        /// <summary>
        /// The verify hunt group exists.
        /// </summary>
        /// <param name="huntGroupId">
        /// The hunt group id.
        /// </param>
        /// <param name="switchId">
        /// The switch id.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool VerifyHuntGroupExists(int huntGroupId, int switchId)
        {
            // True only when the id is known and the stored group belongs to the given switch.
            var found = false;

            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(huntGroupId) && switchId == _huntGroups[huntGroupId].SwitchID)
                    {
                        found = true;
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// The hunt group current state time stamp.
        /// </summary>
        /// <param name="hgId">
        /// The hg id.
        /// </param>
        /// <returns>
        /// The <see cref="DateTime"/>.
        /// </returns>
        public DateTime HuntGroupCurrentStateTimeStamp(int hgId)
        {
            // StartDate is returned only for a group present in both _huntGroups and
            // _huntGroupStates; otherwise the result is DateTime.MinValue. The groups lock is
            // taken before the states lock, the same order SetHuntGroupDestroyed uses when it
            // calls SetHuntGroupState.
            var stateTime = DateTime.MinValue;

            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        lock (_huntGroupStatesLockObject)
                        {
                            if (_huntGroupStates.ContainsKey(hgId))
                            {
                                stateTime = _huntGroupStates[hgId].StartDate;
                            }
                        }
                    }
                }
            }

            return stateTime;
        }

        /// <summary>
        /// Linear scan for the first group with a matching name and switch that has not been
        /// destroyed, meaning its DestroyDate is still DateTime.MinValue. The result is -1 when
        /// none matches.
        /// </summary>
        public int GetHuntGroupId(HG huntGroup)
        {
            var hgid = -1;

            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    foreach (var hg in _huntGroups.Values)
                    {
                        if (hg.Name == huntGroup.Name && hg.SwitchID == huntGroup.SwitchID && hg.DestroyDate == DateTime.MinValue)
                        {
                            hgid = hg.HGID;
                            break;
                        }
                    }
                }
            }

            return hgid;
        }

        /// <summary>
        /// The group's HGID is returned only when the switch matches. The member cleanup and the
        /// removal from _huntGroups below run whenever the id is found, even when the switch
        /// differs. The whole method holds _huntGroupsLockObject.
        /// </summary>
        public int SetHuntGroupDestroyed(HG huntGroup)
        {
            var destroyed = -1;

            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    HG hg = null;
                    if (_huntGroups.TryGetValue(huntGroup.HGID, out hg))
                    {
                        if (hg.SwitchID == huntGroup.SwitchID)
                        {
                            destroyed = hg.HGID;
                            hg.DestroyDate = huntGroup.DestroyDate;
                        }

                        // quick and dirty remove all agents in the hunt group
                        // make list first to get rid of enumeration errors
                        // This should already have been done by the agent moving
                        // changes but good to be careful
                        List<AgentAvailability> huntGroupMembers = null;
                        if (_huntGroupMembership.TryGetValue(huntGroup.HGID, out huntGroupMembers))
                        {
                            // The snapshot is needed because RemoveAgentFromHuntGroup, through
                            // CleanupAvailability, removes entries from this same huntGroupMembers
                            // list.
                            var membershipsToRemove = new List<AgentHG>();
                            lock (_agents)
                            {
                                foreach (var ag in huntGroupMembers)
                                {
                                    if (_agents.ContainsKey(ag.AgentId))
                                    {
                                        var aghg = new AgentHG();
                                        aghg.AgentID = _agents[ag.AgentId].AgentID;
                                        aghg.HGID = huntGroup.HGID;
                                        membershipsToRemove.Add(aghg);
                                    }
                                }
                            }

                            foreach (var aghg in membershipsToRemove)
                            {
                                RemoveAgentFromHuntGroup(aghg);
                            }
                        }

                        if (_huntGroups.ContainsKey(hg.HGID))
                        {
                            // Forcing OUTOFSERVICE records the outgoing state's duration and
                            // restarts the clock before the group is removed. The state record
                            // stays in _huntGroupStates, but HuntGroupCurrentStateTimeStamp
                            // returns DateTime.MinValue afterwards because the group is gone from
                            // _huntGroups.
                            SetHuntGroupState(hg.HGID, HGStatesEnum.OUTOFSERVICE);

                            _huntGroups.Remove(hg.HGID);
                        }
                    }
                }
            }

            return destroyed;
        }


        /// <summary>
        /// A null argument or a null list is ignored; otherwise each listed membership is removed
        /// in turn.
        /// </summary>
        public void SetAgentsInHuntGroupDestroyed(AgentToHG aghg)
        {
            if (aghg != null && aghg.AgentHGList != null)
            {
                foreach (var hg in aghg.AgentHGList)
                {
                    RemoveAgentFromHuntGroup(hg);
                }
            }
        }

        /// <summary>
        /// Drops the system hunt group only when it is the agent's last remaining membership. For
        /// example, [5, SYSTEM] becomes [SYSTEM] after group 5 is removed, so this returns true and
        /// empties the list; [5, 7, SYSTEM] after removing 5 returns false.
        /// </summary>
        private bool RemoveAgentFromSystemHuntgroup(List<int> huntgroupList)
        {
            if (huntgroupList.Count == 1 && huntgroupList[0] == SYSTEM_HUNTGROUP)
            {
                huntgroupList.Remove(SYSTEM_HUNTGROUP);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Works in two phases under two separate, non-nested locks. First it updates the agent's
        /// list of hunt groups. Then, only if the hunt group has a membership entry, it clears
        /// availability and recomputes status for the group and for the system reporting group.
        /// </summary>
        private void RemoveAgentFromHuntGroup(AgentHG aghg)
        {
            var removeFromSystem = false;

            lock (_agentHuntGroupMembershipLockObject)
            {
                if (_agentHuntGroupMembership != null && _agentHuntGroupMembership.ContainsKey(aghg.AgentID))
                {
                    List<int> hgs = null;
                    if (_agentHuntGroupMembership.TryGetValue(aghg.AgentID, out hgs))
                    {
                        hgs.Remove(aghg.HGID);
                        // The result tells the second phase whether the agent's
                        // ACD_AGENTS_IN_SYSTEM availability must be cleaned up as well.
                        removeFromSystem = RemoveAgentFromSystemHuntgroup(hgs);
                    }
                }
            }

            lock (_huntGroupMembershipLockObject)
            {
                // now for this hg remove the agent from the agent availablity
                //check if agent is in availablity
                if (_huntGroupMembership != null && _huntGroupMembership.ContainsKey(aghg.HGID))
                {
                    this.CleanupAvailability(aghg.AgentID, aghg.HGID);

                    if (removeFromSystem == true)
                    {
                        this.CleanupAvailability(aghg.AgentID, (int)ReportingHGIDS.ACD_AGENTS_IN_SYSTEM);
                    }

                    // Despite its name, the array holds hunt group ids: the group just left and
                    // the system reporting group.
                    int[] agents = { aghg.HGID, (int)ReportingHGIDS.ACD_AGENTS_IN_SYSTEM };
                    //NOTE: when removing and agent from a hunt group call the states for the hunt group membership FIRST
                    //See code comments in HarvestHuntGroupAgentStatus()
                    HarvestHuntGroupAgentStatus(agents);
                    HarvestHuntGroupAgentStatusSystem(agents);
                }
            }
        }

        /// <summary>
        /// Each availability entry for the agent is released from that agent's stats, if the agent
        /// has stats. Only the last matching entry is removed from the list, and only after the
        /// loop, because removing during the foreach would throw. An unknown hunt group id does
        /// nothing.
        /// </summary>
        private void CleanupAvailability(int AgentID, int HGID)
        {
            // Really should not get an  AvailabilityRemove where we cannot find the Availability
            List<AgentAvailability> list = null;
            if (_huntGroupMembership.TryGetValue(HGID, out list))
            {
                AgentAvailability availabilityToRemove = null;

                foreach (var availability in list)
                {
                    if (availability.AgentId == AgentID)
                    {
                        availabilityToRemove = availability;

                        lock (_agentStatsLockObject)
                        {
                            if (_agentStats.ContainsKey(AgentID))
                            {
                                this._agentStats[AgentID].ReleaseAgentAvailabilityInstance(availability);

                                RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose, (int)AgentStatsEventIds.AvailabilityTest, "Releasing Agent Stat AgentAvailabilityInstance ref: " + availability.AgentId + " HuntGroup: " + availability.MemberOfHuntGroup);
                            }
                        }
                    }
                }

                // A null value means the agent had no availability in this group, and the list is
                // left unchanged.
                if (availabilityToRemove != null)
                {
                    list.Remove(availabilityToRemove);
                }
            }
        }
        #endregion
        #endregion
    }
}
