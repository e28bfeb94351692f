/*
 * Serves real-time statistic values to clients and keeps the alarm state attached to those
 * statistics in step with the alarms manager. GetStatistics answers each request from
 * _statFulfilmentCache and adds the alarms that match the request. On a cache miss it returns a
 * zero-valued placeholder and registers the request for later. StatisticAlarmUpdate and
 * DeleteAlarmsForStatistic share _statisticAlarmsLookup, _statisticsLookup and
 * _statisticAlarmsState under _alarmManagerLockObj, and they open and close alarm detail records
 * through _clientDataTier. The ASA helpers turn per-view call data from _asaEngine into
 * percentage, time and grade-of-service values. CleanupStaleStatRegistrations drops entries whose
 * TimeToLive has passed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.Rtce.AlarmsManager;
using Galdevia.Sbcc.RTHelpers.Utilities;
using Galdevia.Sbcc.Statistics;
using Galdevia.Sbcc.Statistics.Asa;
using Galdevia.Sbcc.Statistics.Interfaces;
using Galdevia.Sbcc.RealTimeStatsEngine.DataTier;
using System.Diagnostics;
using Attachment = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.Attachment;
using CallSourceEnum = Galdevia.Sbcc.Statistics.Interfaces.CallSourceEnum;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public partial class StatisticsCache
    {
        /// <summary>
        /// Unregisters every alarm of a statistic. Each alarm is removed from the alarms manager
        /// and from both lookups keyed by AlarmInstanceId. If the alarm has an open detail record,
        /// that record is closed and the matching _statisticAlarmsState entry is removed.
        /// </summary>
        private void DeleteAlarmsForStatistic(Statistic statistic)
        {
            // Any exception is only traced at Verbose level. It stops the loop part way and skips
            // the final Clear, so the statistic keeps the alarms that were not yet processed.
            try
            {
                if (statistic.AlarmList != null)
                {
                    foreach (StatisticAlarm alarm in statistic.AlarmList)
                    {
                        // The lock is held only around the in-memory lookups and the alarms
                        // manager call. It is released before the data-tier write below.
                        bool lockTaken = false;
                        try
                        {
                            Monitor.Enter(_alarmManagerLockObj, ref lockTaken);
                            _alarmsManager.RemoveAlarm(alarm.AlarmInstanceId);
                            _statisticAlarmsLookup.Remove(alarm.AlarmInstanceId);
                            _statisticsLookup.Remove(alarm.AlarmInstanceId);
                        }
                        finally
                        {
                            if (lockTaken) Monitor.Exit(_alarmManagerLockObj);
                        }

                        // AlarmDetailId above zero means a detail record is open for this alarm.
                        // It is closed with the statistic's current value before its state key is
                        // rebuilt.
                        if (alarm.AlarmDetailId > 0)
                        {
                            _clientDataTier.UpdateAlarmDetails(alarm.AlarmDetailId, statistic.StatValue, false, 0,alarm.ReasonDescription);

                            // The state key must match the one StatisticAlarmUpdate built for this
                            // alarm. Agent stats use (alarmID, TargetId, ParentId) and hunt group
                            // stats use (alarmID, 0, TargetId). For any other group the key stays
                            // null and no state entry is removed.
                            AlarmDetailState alarmState = null;
                            switch(statistic.StatGroupId)
                            {
                                case StatGroup.AgentStatContainer:
                                    alarmState=new AlarmDetailState(alarm.AlarmStatus.alarmID, statistic.TargetId, statistic.ParentId);
                                    break;
                                case StatGroup.HuntGroupStatContainer:
                                    alarmState=new AlarmDetailState(alarm.AlarmStatus.alarmID, 0, statistic.TargetId);
                                    break;
                            }
                            // The lock is taken a second time so that the read and the remove on
                            // _statisticAlarmsState happen as one step.
                            bool lockTakenInner=false;
                            try
                            {
                                Monitor.Enter(_alarmManagerLockObj, ref lockTakenInner);
                                if (alarmState != null)
                                {
                                    if (_statisticAlarmsState.ContainsKey(alarmState))
                                    {
                                        _statisticAlarmsState.Remove(alarmState);
                                    }
                                }
                            }
                            finally
                            {
                                if (lockTakenInner) Monitor.Exit(_alarmManagerLockObj);
                            }

                            // Resetting to zero marks the alarm as having no open detail record.
                            alarm.AlarmDetailId = 0;
                        }
                    }
                    // Reached only when every alarm was processed without an exception.
                    statistic.AlarmList.Clear();
                }
            }
            catch (Exception exception)
            {
                // Failures here are traced at Verbose level only and are not passed on to the
                // caller.
                RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55209, "Alarm DeleteAlarmsForStatistic Exception = " + exception.Message);
            }
        }

        /// <summary>
        /// Handles a state change raised by the alarms manager. The whole update runs under
        /// _alarmManagerLockObj, and each early return still releases the lock through the finally
        /// block. It copies the manager's alarm data into the matching StatisticAlarm and closes
        /// any open detail record. For some states it then opens a new detail record.
        /// </summary>
        private void StatisticAlarmUpdate(object sender, AlarmsManager.AlarmRaisedEventArgs e)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(_alarmManagerLockObj, ref lockTaken);
                // An alarm id that is missing from either lookup has already been deleted or was
                // never registered, and the event is then ignored.
                if (_statisticAlarmsLookup.ContainsKey(e.AlarmID) && _statisticsLookup.ContainsKey(e.AlarmID))
                {
                    var statAlarm = _statisticAlarmsLookup[e.AlarmID];
                    var stat = _statisticsLookup[e.AlarmID];
                    // The manager's own copy of the alarm supplies the timestamps, trigger
                    // settings and thresholds. If it returns null, nothing is changed.
                    var controlAlarm = _alarmsManager.GetAlarm(e.AlarmID);
                    if (controlAlarm != null)
                    {
                        // currentValue is first taken from the statistic, but further down it is
                        // overwritten with the manager's CurrentValue. That second value is the
                        // one stored and written to the detail record.
                        statAlarm.AlarmStatus.currentStatus = e.AlarmState;
                        statAlarm.AlarmStatus.timeEnteredStatus = controlAlarm.LastUpdateDateTime;
                        statAlarm.AlarmStatus.currentValue = stat.StatValue;
                        statAlarm.RefTag = controlAlarm.RefTag;
                        // agentTimeInState is created when missing, so the behaviour-specific
                        // fields below can always be set.
                        if (statAlarm.AlarmStatus.agentTimeInState == null)
                        {
                            statAlarm.AlarmStatus.agentTimeInState = new TimeInStateAlarm();
                        }
                        statAlarm.AlarmBehaviour = controlAlarm.AlarmBehaviour;
                        // Hunt-group time alarms record only the hunt group and its state trigger.
                        // State-in-time alarms also record the agent and the agent state trigger.
                        if (statAlarm.AlarmBehaviour == AlarmBehaviour.StatTimeInHuntGroup)
                        {
                            statAlarm.AlarmStatus.agentTimeInState.huntGroupState = controlAlarm.HuntGroupStateTrigger;
                            statAlarm.AlarmStatus.agentTimeInState.huntGroupID = controlAlarm.HuntGroupId;
                        }
                        else if (statAlarm.AlarmBehaviour == AlarmBehaviour.StateInTimeAlarm)
                        {
                            statAlarm.AlarmStatus.agentTimeInState.agentID = controlAlarm.AgentId;
                            statAlarm.AlarmStatus.agentTimeInState.agentState = controlAlarm.AgentStateTrigger;
                            statAlarm.AlarmStatus.agentTimeInState.huntGroupID = controlAlarm.HuntGroupId;
                            // Only for the DN agent state trigger is the manager's description
                            // copied into ReasonDescription.
                            if (controlAlarm.AgentStateTrigger == AgentStateDatabaseEnum.DN)
                            {
                                statAlarm.ReasonDescription = controlAlarm.Description;
                            }
                        }
                        statAlarm.AlarmStatus.currentValue = controlAlarm.CurrentValue;
                        // Key for _statisticAlarmsState built from the alarm id, agent id and hunt
                        // group id. It is used both to clear the old state and to record the new
                        // one.
                        AlarmDetailState alarmState = new AlarmDetailState(statAlarm.AlarmStatus.alarmID, controlAlarm.AgentId,controlAlarm.HuntGroupId);
                        // An open detail record is closed on every state change before any new one
                        // is opened. This keeps a statistic alarm at no more than one open detail
                        // record.
                        if (statAlarm.AlarmDetailId > 0)
                        {
                            _clientDataTier.UpdateAlarmDetails(statAlarm.AlarmDetailId,statAlarm.AlarmStatus.currentValue,false,0,controlAlarm.Description);
                            if (_statisticAlarmsState.ContainsKey(alarmState))
                            {
                                _statisticAlarmsState.Remove(alarmState);
                            }
                            statAlarm.AlarmDetailId = 0;
                        }
                        // Only Good, GoodToCaution, CautionToCritical and CriticalToCaution go on
                        // to the detail-record step. Critical, Caution, CautionToGood and any
                        // other state return here, after the old record has already been closed.
                        switch (e.AlarmState)
                        {
                            case AlarmStatus.Critical:
                                return;
                            case AlarmStatus.Caution:
                                return;
                            case AlarmStatus.Good:
                                break;
                            case AlarmStatus.GoodToCaution:
                                break;
                            case AlarmStatus.CautionToCritical:
                                break;
                            case AlarmStatus.CriticalToCaution:
                                break;
                            case AlarmStatus.CautionToGood:
                                return;
                            default:
                                return;
                        }

                        // A new detail record needs a nonzero hunt group and no existing state
                        // entry. Its view key must also be present in the view cache returned by
                        // FulfilmentGetViewStatsFromCache.
                        bool addAlarmDetails = false;
                        //only add alarm details if you have a hunt group or agent to attribute to
                        if (controlAlarm.HuntGroupId != 0 && !_statisticAlarmsState.ContainsKey(alarmState))
                        {
                            var statCache=FulfilmentGetViewStatsFromCache();
                            string hashString;
                            // Agent stats build the view key with the agent as target and the hunt
                            // group as parent. Other groups use the hunt group as target and 0 as
                            // parent. Both use the alarm's TiedViewId.
                            switch (stat.StatGroupId)
                            {
                                case StatGroup.AgentStatContainer:
                                    hashString = FulfilmentHashViewKey(stat.StatId, (int)stat.StatGroupId, (int)stat.CallType, controlAlarm.AgentId, controlAlarm.HuntGroupId, statAlarm.TiedViewId);
                                    break;
                                default:
                                    hashString = FulfilmentHashViewKey(stat.StatId, (int)stat.StatGroupId, (int)stat.CallType, controlAlarm.HuntGroupId, 0, statAlarm.TiedViewId);
                                    break;
                            }
                            if (statCache.ContainsKey(hashString))
                            {
                                addAlarmDetails = true;
                            }
                        }                            
                        if (addAlarmDetails)
                        {
                            // The display name comes from the hunt group or agent cache keyed by
                            // the statistic's TargetId. Other stat groups send an empty name.
                            string targetName = string.Empty;
                            switch (stat.StatGroupId)
                            {
                                case StatGroup.HuntGroupStatContainer:
                                    targetName = _huntGroups[stat.TargetId].Name;
                                    break;
                                case StatGroup.AgentStatContainer:
                                    targetName = _agents[stat.TargetId].ShortName;
                                    break;
                            }
                            // The state entry is added before the record is written. A second
                            // event for the same key will then fail the ContainsKey check above
                            // and not open a duplicate record.
                            _statisticAlarmsState.Add(alarmState,false);
                            // The id returned by the data tier is stored on the alarm. The next
                            // state change or a deletion then closes this record.
                            int alarmDetailId = _clientDataTier.AddAlarmDetails(statAlarm.AlarmStatus.alarmID,controlAlarm.CautionValue,controlAlarm.CriticalValue,
                                                                                statAlarm.AlarmStatus.currentValue,e.AlarmState,targetName,0,
                                                                                controlAlarm.Description);
                            statAlarm.AlarmDetailId = alarmDetailId;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(_alarmManagerLockObj);
            }
        }

        /// <summary>
        /// Compares the second argument against the first, so sorting with it puts the newest
        /// timeEnteredStatus first. For example, 10:05 sorts ahead of 10:01.
        /// </summary>
        static int AlarmDateTimeComparison(AlarmStatusResult alarm1, AlarmStatusResult alarm2)
        {
            return alarm2.timeEnteredStatus.CompareTo(alarm1.timeEnteredStatus);
        }

        /// <summary>
        /// Counts one answered call for the hunt group in the given view. When incrementBoth is
        /// true, it also counts the call as meeting SLA. Calls for hunt groups not present in
        /// _huntGroups are ignored.
        /// </summary>
        private void IncrementHuntGroupAPFParams(bool incrementBoth, TalkTimeDataEventArgs e)
        {
            //if this hunt group is not in the cache, then do nothing
            if (_huntGroups != null && _huntGroups.ContainsKey(e.TalkTimeData.HuntGroupId))
            {
                HgPerformanceStats perfStats;
                //only create the hg performance stats for the hunt group for the specified view if they have not been added yet
                if (!_huntGroups[e.TalkTimeData.HuntGroupId].HgPerformanceStats.TryGetValue(e.ViewId,out perfStats))
                {
                   // First call for this view: a new record starts at zero and is stored after the
                   // increment. With incrementBoth true it holds 1 meeting SLA out of 1 answered.
                   perfStats=new HgPerformanceStats();
                   if (incrementBoth)
                   {
                       perfStats.TotalCallsMeetingSLA += 1;
                       perfStats.TotalCallsAnswered += 1;
                   }
                   else
                   {
                       perfStats.TotalCallsAnswered += 1;
                   }
                   _huntGroups[e.TalkTimeData.HuntGroupId].HgPerformanceStats[e.ViewId] = perfStats;
                }
                else
                {
                   // Existing record: answered always goes up by one, and the SLA count goes up
                   // only with incrementBoth. For example, 3/4 becomes 4/5 or 3/5.
                   if (incrementBoth) perfStats.TotalCallsMeetingSLA += 1;
                   perfStats.TotalCallsAnswered += 1;
                }
            }
        }

        #region StatFilfillmentCalls
        /// <summary>
        /// Writes the agent's ASA percentage into the statistic. It also attaches the number of
        /// answered calls used in the calculation as "TotalCallsAnswered", replacing any earlier
        /// attachments.
        /// </summary>
        public void GetAgentASAPercentage(ref Statistic stat)
        {
            AsaStatistic asaStat = GetAgentAsaStats(stat);
            List<Attachment> attachments = new List<Attachment>();
            Attachment attachment = new Attachment();
            attachment.Name = "TotalCallsAnswered";
            attachment.Value = asaStat.GetASACalculationTotalAnswered().ToString();
            attachments.Add(attachment);
            stat.StatValue = asaStat.GetAgentASAPercentage();
            stat.Attachments = attachments;
        }

        public void GetHuntGroupASAPercentage(ref Statistic stat)
        {
            AsaStatistic asaStat = GetHuntgroupAsaStats(stat);
            List<Attachment> attachments = new List<Attachment>();
            Attachment attachment = new Attachment();
            attachment.Name = "TotalCallsAnswered";
            attachment.Value = asaStat.GetASACalculationTotalAnswered().ToString();
            attachments.Add(attachment);
            stat.StatValue = asaStat.GetASAPercentage();
            stat.Attachments = attachments;
        }

        /// <summary>
        /// Sets only StatValue to the agent's average time. Any existing attachments on the
        /// statistic are left as they were.
        /// </summary>
        public void GetAgentAsaTime(ref Statistic stat)
        {
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 2400, "GetAgentAsaTime for agentid = " + stat.TargetId + " ParentId = " + stat.ParentId);
            AsaStatistic asaStat = GetAgentAsaStats(stat);
            stat.StatValue = asaStat.GetAgentASTA();

        }

        public void GetHuntGroupAsaTime(ref Statistic stat)
        {
            AsaStatistic asaStat = GetHuntgroupAsaStats(stat);
            List<Attachment> attachments = new List<Attachment>();
            Attachment attachment = new Attachment();
            attachment.Name = "TotalCallsAnswered";
            attachment.Value = asaStat.GetASACalculationTotalAnswered().ToString();
            attachments.Add(attachment);
            stat.Attachments = attachments;
            stat.StatValue = asaStat.GetASAT();
        }

        /// <summary>
        /// Sets only StatValue. Unlike the hunt group version, it adds no "TotalPresented"
        /// attachment.
        /// </summary>
        public void GetAgentGOS(ref Statistic stat)
        {
            AsaStatistic asaStat = GetAgentAsaStats(stat);
            stat.StatValue = asaStat.GetGOS();
        }

        public void GetHuntGroupGOS(ref Statistic stat)
        {
            AsaStatistic asaStat = GetHuntgroupAsaStats(stat);
            List<Attachment> attachments = new List<Attachment>();
            Attachment attachment = new Attachment();
            attachment.Name = "TotalPresented";
            attachment.Value = asaStat.GetASAPresented().ToString();
            attachments.Add(attachment);
            stat.Attachments = attachments;
            stat.StatValue = asaStat.GetGOS();
        }

        /// <summary>
        /// Returns the predictive grade of service and does not change the statistic.
        /// </summary>
        public float GetAgentCustomerGOS(Statistic stat)
        {
            AsaStatistic asaStat = GetAgentAsaStats(stat);
            return asaStat.GetPredictiveGOS();
        }

        public float GetHuntGroupCustomerGOS(Statistic stat)
        {
            AsaStatistic asaStat = GetHuntgroupAsaStats(stat);
            return asaStat.GetPredictiveGOS();
        }

        /// <summary>
        /// Builds an AsaStatistic for one agent. The agent id goes into the id list and ParentId is
        /// passed separately to the view-based query on _asaEngine. The returned data is
        /// accumulated into a new AsaStatistic.
        /// </summary>
        AsaStatistic GetAgentAsaStats(Statistic stat)
        {
            RealtimeUtilities.CacheTraceSource.TraceInformation("ASA GetAgentAsaStats START *******");
            AsaStatistic asaStat = new AsaStatistic();
            // CallType4 maps to InboundPredictive, CallType1 to InboundNonPredictive and CallType2
            // to OutboundPredictive. Any other call type keeps the InboundPredictive default.
            CallSourceEnum asaCallType = CallSourceEnum.InboundPredictive;
            switch (stat.CallType)
            {
                case CallStatType.CallType4:
                    asaCallType = CallSourceEnum.InboundPredictive;                    
                    break;
                case CallStatType.CallType1:
                    asaCallType = CallSourceEnum.InboundNonPredictive;
                    break;
                case CallStatType.CallType2:
                    asaCallType = CallSourceEnum.OutboundPredictive;
                    break;
            }
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 2410, "ASAS GetAgentAsaStats CallSource Request =  " + asaCallType + " AgentId = " + stat.TargetId);
            // The list carries the agent id even though it is named for hunt groups.
            List<int> hgs = new List<int>();
            hgs.Add(stat.TargetId);
            asaStat.AccumulateData(_asaEngine.GetStatDataForViewId(stat.ViewId, stat.ParentId, hgs, asaCallType));
            RealtimeUtilities.CacheTraceSource.TraceInformation("ASA GetAgentAsaStats END **********************************");
            return asaStat;
        }

        /// <summary>
        /// Builds an AsaStatistic for a hunt group and uses the same call type mapping as the agent
        /// version. A SYSTEM_HUNTGROUP target gathers data for every other cached hunt group
        /// instead of for itself.
        /// </summary>
        AsaStatistic GetHuntgroupAsaStats(Statistic stat)
        {
            AsaStatistic asaStat = new AsaStatistic();
            CallSourceEnum asaCallType = CallSourceEnum.InboundPredictive;
            switch(stat.CallType)
            {
                case CallStatType.CallType4:
                    asaCallType = CallSourceEnum.InboundPredictive;                    
                    break;
                case CallStatType.CallType1:
                    asaCallType = CallSourceEnum.InboundNonPredictive;
                    break;
                case CallStatType.CallType2:
                    asaCallType = CallSourceEnum.OutboundPredictive;
                    break;
            }
            var hgs = new List<int>();
            // Example: if _huntGroups holds SYSTEM_HUNTGROUP, 5 and 7, a system target queries [5,
            // 7].
            if (stat.TargetId == SYSTEM_HUNTGROUP)
            {
                foreach (var hunt in _huntGroups.Values)
                {
                    if (hunt.HGID != SYSTEM_HUNTGROUP)
                    {
                        hgs.Add(hunt.HGID);
                    }
                }
            }
            else
            {
                hgs.Add(stat.TargetId);
            }
            asaStat.AccumulateData(_asaEngine.GetStatDataForViewId(stat.ViewId, hgs,asaCallType));
            return asaStat;
        
        }

#endregion

        #region StatisticFacadeCalls
        /// <summary>
        /// Returns the overall average time per request, as last computed by GetStatistics.
        /// </summary>
        public float MgtGetStatsOverallRequestAvgTime()
        {
            return _statRequestOverallAvgTime;
        }

        public float MgtGetStatsRequestsAvgPayload()
        {
            return _avgStatsPerRequestSampled;
        }

        public float MgtGetStatsRequestsAvgTimeSampled()
        {
            return _avgStatsTimePerRequestSampled;
        }

        /// <summary>
        /// Interlocked.Read gives an atomic 64-bit read even on 32-bit processes.
        /// </summary>
        public long MgtGetStatsRequestsHighWaterMark()
        {
            return Interlocked.Read(ref _largestStatsRequestMark);
        }

        /// <summary>
        /// Answers a batch of stat requests in order, one StatResult per request. Each request's
        /// hash keys are stored on the request itself. Cached values and matching alarms are copied
        /// into the result, and unknown requests are registered. Afterwards the request counters
        /// and the averages read by the Mgt methods are updated.
        /// </summary>
        public List<StatResult> GetStatistics(List<StatRequest> statRequest)
        {
            var result = new List<StatResult>();
            // A null list throws here, outside the try block, so the exception reaches the caller.
            long count = statRequest.Count;
            RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6002, "GetStatistics:Request Count = " + count);
            try
            {
                // The high-water mark records the largest batch size seen.
                if (statRequest.Count > _largestStatsRequestMark)
                {
                    Interlocked.Exchange(ref _largestStatsRequestMark, count);
                }
                // Running totals: stats requested across all calls and number of calls. Their
                // ratio gives the average payload below.
                Interlocked.Exchange(ref _totalStatsRequestsSampled, (_totalStatsRequestsSampled + count));
                Interlocked.Increment(ref _totalStatRequests);
                var timer = new System.Diagnostics.Stopwatch();
                timer.Start();
                long statCounter = 0;
                foreach (var sr in statRequest)
                {
                    Interlocked.Increment(ref _statFulfilmentTotalRequestServerdCounter);
                    //always create the hashkey for the request - it  is needed to match against cache and calc the value, 
                    //avoids need to store request parameters in stat result for each stat
                    if (sr.StatHashValue == null || sr.StatHashValue == string.Empty)
                    {
                        // Both keys are derived from the same six request fields but through
                        // different hash functions. One is for the stat cache and one is for the
                        // view cache that StatisticAlarmUpdate checks.
                        string hashString = FulfilmentHashStatKey(sr.StatId, (int)sr.StatGroupId, (int)sr.CallType, sr.TargetId, sr.ParentId, sr.ViewId);
                        sr.StatHashValue = hashString;
                    }

                    if (sr.StatViewHashValue == null || sr.StatViewHashValue == string.Empty)
                    {
                        string viewHashString = FulfilmentHashViewKey(sr.StatId, (int)sr.StatGroupId, (int)sr.CallType, sr.TargetId, sr.ParentId, sr.ViewId);
                        sr.StatViewHashValue = viewHashString;
                    }

                    StatResult stat = new StatResult();
                    // Cache hit: every field is copied from the cached Statistic, including its
                    // value, states, markers and attachments.
                    if (_statFulfilmentCache.ContainsKey(sr.StatHashValue))
                    {
                        stat.StatID = _statFulfilmentCache[sr.StatHashValue].StatId;
                        stat.StatGroupId = _statFulfilmentCache[sr.StatHashValue].StatGroupId;
                        stat.CallType = _statFulfilmentCache[sr.StatHashValue].CallType;
                        stat.TargetId = _statFulfilmentCache[sr.StatHashValue].TargetId;
                        stat.ParentId = _statFulfilmentCache[sr.StatHashValue].ParentId;
                        stat.StatValue = _statFulfilmentCache[sr.StatHashValue].StatValue;
                        stat.ViewID = _statFulfilmentCache[sr.StatHashValue].ViewId;
                        stat.agState = _statFulfilmentCache[sr.StatHashValue].AgentState;
                        stat.hgState = _statFulfilmentCache[sr.StatHashValue].HuntGroupState;
                        stat.MarkerInfo = _statFulfilmentCache[sr.StatHashValue].MarkerInfo;
                        stat.Attachments = _statFulfilmentCache[sr.StatHashValue].Attachments;
                        stat.StatHashValue = _statFulfilmentCache[sr.StatHashValue].StatHashValue;
                        stat.StatViewHashValue = _statFulfilmentCache[sr.StatHashValue].StatViewHashValue;
                        // A list is ensured before alarms are added, so callers always receive a
                        // non-null alarm list on a hit.
                        if (stat.aList == null)
                        {
                            stat.aList = new List<AlarmStatusResult>();
                        }
                        // Only alarms whose StatRef equals the requested StatId are considered.
                        // Which of them are returned then depends on the alarm's behaviour.
                        if (_statFulfilmentCache[sr.StatHashValue].AlarmList != null)
                        {
                            foreach (StatisticAlarm genAlarm in _statFulfilmentCache[sr.StatHashValue].AlarmList)
                            {
                                RealtimeUtilities.AlarmResultTraceSource.TraceEvent(TraceEventType.Verbose, 1000,
                                                                             "AlarmResult - StatisticAlarm present in stat alarm list Stat = " + genAlarm.StatRef + " Alarm Instance Id = " + genAlarm.AlarmInstanceId.ToString() + " AlarmView Id =  " + genAlarm.AlarmStatus.viewID);
                                if (sr.StatId == genAlarm.StatRef)
                                {
                                    RealtimeUtilities.AlarmResultTraceSource.TraceEvent(TraceEventType.Verbose, 1001,
                                                                                 "AlarmResult - StatisticAlarm Match on stat ref id - " + genAlarm.StatRef);

                                    //check if the view id for the requested alarm and the stat's view id are the same, if so then add it to the list if stat value returned
                                    //assumption is that the request for a stat and the view id will return the target alarm for that view id, if there is such an alarm
                                    //apf to apf alarms in the pas are only tied to a stat and have their state calculated by the stats cache so they will match on view id
                                    //in terms of there being no assigned target agent or target hg.  
                                    //asa alarms for agents and hgs are tied to a stat/agent/hg and view id and will statcache will look for matches to these if the request
                                    //matches these criterial then the alarm for this stat is returned

                                    if (genAlarm.AlarmBehaviour == AlarmBehaviour.StateInTimeAlarm ||
                                        genAlarm.AlarmBehaviour == AlarmBehaviour.StatTimeInHuntGroup)
                                    {
                                        //the system does not store alarm instances per hg state so any request with this alarm needs to get the target stat reset - it will handle the right state display for the grid object
                                        RealtimeUtilities.AlarmResultTraceSource.TraceEvent(TraceEventType.Verbose, 1002,"AlarmResult - StatisticAlarm Alarm is a StateInTime alarm");
                                        // State-in-time and hunt-group time alarms must match the
                                        // request's view. A hunt group request then takes every
                                        // such alarm for that hunt group, whatever the agent.
                                        // Other requests need both the agent (TargetId) and the
                                        // hunt group (ParentId) to match.
                                        if (sr.ViewId == genAlarm.AlarmStatus.viewID)
                                        {
                                            RealtimeUtilities.AlarmResultTraceSource.TraceEvent(TraceEventType.Verbose, 1003, "AlarmResult - StatisticAlarm Alarm ViewId match");
                                            if (genAlarm.AlarmStatus != null && genAlarm.AlarmStatus.agentTimeInState != null)
                                            {
                                                if (sr.StatGroupId == StatGroup.HuntGroupStatContainer)
                                                {
                                                    //alarm includes agent data at the request is only for hg infor than show all alarms for target hg
                                                    if (sr.TargetId == genAlarm.AlarmStatus.agentTimeInState.huntGroupID)
                                                    {
                                                        //add to list to be returned
                                                        if (genAlarm.AlarmStatus != null)
                                                        {
                                                            RealtimeUtilities.AlarmResultTraceSource.TraceEvent(TraceEventType.Verbose, 1003, "AlarmResult - StatisticAlarm Adding to State Request Result Alarm Instance Id = " + genAlarm.AlarmInstanceId.ToString() + " AlarmDetailId = " + genAlarm.AlarmDetailId.ToString() + " AlarmBehaviour = " + genAlarm.AlarmStatus.alarmBehaviour.ToString() + " Current Status = " + genAlarm.AlarmStatus.currentStatus.ToString());
                                                            stat.aList.Add(genAlarm.AlarmStatus);
                                                        }
                                                        else
                                                        {
                                                            RealtimeUtilities.AlarmResultTraceSource.TraceEvent(TraceEventType.Verbose, 1003, "AlarmResult - StatisticAlarm Erorr AlarmStatus is null Request Result Alarm Instance Id = " + genAlarm.AlarmInstanceId.ToString());
                                                        }
                                                    }
                                                }
                                                else if(sr.TargetId == genAlarm.AlarmStatus.agentTimeInState.agentID && sr.ParentId == genAlarm.AlarmStatus.agentTimeInState.huntGroupID)
                                                //the the alarm agent or hg is the same, add to return
                                                {
                                                    //add to list to be returned
                                                    if (genAlarm.AlarmStatus != null)
                                                    {
                                                        RealtimeUtilities.AlarmResultTraceSource.TraceEvent(TraceEventType.Verbose, 1003, "AlarmResult - StatisticAlarm Adding to State Request Result Alarm Instance Id = " + genAlarm.AlarmInstanceId.ToString() + " AlarmBehaviour = " + genAlarm.AlarmStatus.alarmBehaviour.ToString() + " Current Status = " + genAlarm.AlarmStatus.currentStatus.ToString());
                                                        stat.aList.Add(genAlarm.AlarmStatus);
                                                    }
                                                    else
                                                    {
                                                        RealtimeUtilities.AlarmResultTraceSource.TraceEvent(TraceEventType.Verbose, 1003, "AlarmResult - StatisticAlarm Erorr AlarmStatus is null Request Result Alarm Instance Id = " + genAlarm.AlarmInstanceId.ToString());
                                                    }
                                                }
                                            }                                            
                                        }
                                    }
                                    else//sta - apf alarms determened on view id not agent or hg
                                            if (genAlarm.AlarmStatus != null && genAlarm.TiedViewId == sr.ViewId)
                                            {
                                                // All other alarm behaviours are matched only on
                                                // their TiedViewId against the requested view.
                                                RealtimeUtilities.AlarmResultTraceSource.TraceEvent(TraceEventType.Verbose, 1003, "AlarmResult - StatisticAlarm Adding to State Request Result Alarm Instance Id = " + genAlarm.AlarmInstanceId.ToString() + " AlarmBehaviour = " + genAlarm.AlarmStatus.alarmBehaviour.ToString() + " Current Status = " + genAlarm.AlarmStatus.currentStatus.ToString());
                                                stat.aList.Add(genAlarm.AlarmStatus);
                                            }
                                }
                            }
                            // With two or more alarms, the newest status change comes first.
                            if (stat.aList.Count > 1)
                            {
                                stat.aList.Sort(AlarmDateTimeComparison);
                            }
                        }
                        // Each hit pushes TimeToLive four minutes ahead.
                        // CleanupStaleStatRegistrations compares this value against the current
                        // time.
                        _statFulfilmentCache[sr.StatHashValue].TimeToLive = DateTime.Now.AddMinutes(4);
                    }
                    else
                    {
                        // Cache miss: the result echoes the request with a zero value and empty
                        // states, markers, attachments and alarms. The request is then registered
                        // through FulfilmentAddStatToCache.
                        stat.StatID = sr.StatId;
                        stat.StatGroupId = sr.StatGroupId;
                        stat.CallType = sr.CallType;
                        stat.TargetId = sr.TargetId;
                        stat.ParentId = sr.ParentId;
                        stat.ViewID = sr.ViewId;
                        stat.StatValue = 0;
                        stat.agState = new AgentState();
                        stat.hgState = new HuntGroupState();
                        stat.MarkerInfo = new Dictionary<MarkerInfoType, MarkerInfo>();
                        stat.Attachments = new List<Attachment>();
                        stat.aList = new List<AlarmStatusResult>();
                        stat.StatHashValue = sr.StatHashValue;
                        stat.StatViewHashValue = sr.StatViewHashValue;
                        FulfilmentAddStatToCache(sr);
                        RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6000, "Get Stat Request - not in cache, added to fulfilment cache - stat ID:" + stat.StatID.ToString());
                    }
                    // The view key is registered separately when absent, whether or not the stat
                    // key was found.
                    if (!_statViewCache.ContainsKey(sr.StatViewHashValue))
                    {
                        FulfilmentAddStatToViewCache(sr);
                    }
                    result.Add(stat);

                    // Throttle: after every fifth stat the loop waits up to 20 ms on
                    // _requestThrottleEvent. A batch of 12 waits after the 5th and 10th.
                    statCounter++;
                    // Add Throttle
                    if (statCounter % 5 == 0)
                        _requestThrottleEvent.WaitOne(20, true);
                }
                // Averages are updated only when the loop handled every request. An exception
                // jumps to the catch block and skips them, and a run measured at 0 ms is also
                // skipped.
                if (statCounter >= count)
                {
                    long endTime = timer.ElapsedMilliseconds;
                    if (endTime > 0)
                    {
                        //calculate stat time sampling
                        _totalStatRequestTime = _totalStatRequestTime + endTime;
                        // Example: 100 stats in 50 ms gives 0.5 ms per stat for this batch. The
                        // other two values divide the running totals by the number of calls.
                        Interlocked.Exchange(ref _avgStatsTimePerRequestSampled, (float)endTime / (float)statCounter);
                        Interlocked.Exchange(ref _avgStatsPerRequestSampled, (float) _totalStatsRequestsSampled / (float) _totalStatRequests);
                        Interlocked.Exchange(ref _statRequestOverallAvgTime, (float) _totalStatRequestTime / (float) _totalStatRequests);
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is traced and the results built so far are returned, so the list
                // can be shorter than the request list.
                RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Critical, 6020, "Get Stat Request - Exception:" + e.Message);
            }
            return result;
        }


        /// <summary>
        /// Collects the statistics whose TimeToLive has passed from a snapshot taken by
        /// GetSafeStatisticCache. Removal is skipped unless more than 10 are expired, and those
        /// entries stay until a later pass.
        /// </summary>
        public void CleanupStaleStatRegistrations()
        {
            Statistic[] safeStatCache = null;

            safeStatCache = GetSafeStatisticCache();

            List<Statistic> itemsToRemove = new List<Statistic>();

            try
            {
                foreach (var cacheEntry in safeStatCache)
                {
                    Statistic stat = cacheEntry;
                    // An entry not requested for over four minutes since its last hit is due,
                    // because each hit in GetStatistics resets TimeToLive.
                    if (stat.TimeToLive < DateTime.Now)
                    {
                        itemsToRemove.Add(stat);
                    }

                }
                // With 10 or fewer expired entries nothing is removed in this pass.
                if (itemsToRemove.Count > 10)
                {
                    FulfilmentRemoveStatFromCache(itemsToRemove);
                }
            }
            catch (Exception e)
            {
                RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Critical, 6020, "CleaupStaleStatRegistrations - Exception:" + e.Message);
            }
            finally
            {
                safeStatCache = null;
                itemsToRemove = null;
            }
        }

        #endregion
    }
}
