/*
 * Reads per-agent call counters and agent state from the _agentStats dictionary, records
 * agent-initiated calls, keeps the last statistics-reset record, and deletes or re-levels alarms.
 * Each agent getter has the same shape: a null dictionary or an unknown agent id gives a default
 * (0, None or DateTime.MinValue), and otherwise the agent's entry, used through one of its
 * interfaces, produces the value. Alarms are tracked in two layers. TrackRealAlarmId maps a real
 * alarm id from the database, through _realAlarmIdToStatAutoLookup, to the auto-increment instance
 * ids that the alarms manager and the statistics use, and RefreshAlarmTriggerLevel and
 * ReleaseAlarmTracking walk that map. Deleting an alarm removes its database row first and then
 * releases the in-memory references under the cache's two alarm locks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RealTimeStatsEngine.CacheObjects;
using Galdevia.Sbcc.RTHelpers.Utilities;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public partial class StatisticsCache
    {
        /// <summary>
        /// Returns the agent's "answered other" count for one call direction, always asking for the
        /// SYSTEM_HUNTGROUP hunt group rather than a caller-supplied one.
        /// </summary>
        public int GetAgentAnsweredCallOther(int agentId, CallSourceEnum callDirection)
        {
            var value = 0;

            // Both a missing dictionary and an agent id that was never added give 0, so callers
            // cannot tell an unknown agent from one with no calls.
            if (_agentStats==null||!_agentStats.ContainsKey(agentId)) return value;

            // The same per-agent entry is used through several interfaces in this file; here only
            // its call-statistic getters are needed.
            GetCallStatValuesInterface interfaceClassValues = _agentStats[agentId];

            // A key may map to a null entry, which also leaves the result at 0.
            if (interfaceClassValues != null)
            {
                value = interfaceClassValues.GetAnsweredOther(agentId, SYSTEM_HUNTGROUP, callDirection);
            }
            return value;
        }

        /// <summary>
        /// Voice-mail answers for one agent in one hunt group and direction, with the result traced
        /// at verbose level.
        /// </summary>
        public int GetAgentAnsweredVoiceMail(int agentId, int hgId, CallSourceEnum callDirection)
        {
            var value = 0;

            if (_agentStats == null || !_agentStats.ContainsKey(agentId)) return value;

            GetCallStatValuesInterface interfaceClassValues = _agentStats[agentId];

            if (interfaceClassValues != null)
            {
                value = interfaceClassValues.GetAnsweredVoiceMail(agentId, hgId, callDirection);
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9200, "Get Answered Other for agent: "+ agentId+"HGId: "+hgId+"Value = "+value);
            }

            return value;
        }

        /// <summary>
        /// Overload without a hunt group; it passes hunt group id 0 to the agent entry instead of a
        /// caller value or SYSTEM_HUNTGROUP.
        /// </summary>
        public int GetAgentAnsweredVoiceMail(int agentId, CallSourceEnum callDirection)
        {
            var value = 0;

            if (_agentStats == null || !_agentStats.ContainsKey(agentId)) return value;

            GetCallStatValuesInterface interfaceClassValues = _agentStats[agentId];

            if (interfaceClassValues != null)
            {
                value = interfaceClassValues.GetAnsweredVoiceMail(agentId,0, callDirection);
            }
            return value;
        }

        /// <summary>
        /// Refused-call count for the agent, hunt group and direction; same lookup and zero default
        /// as the other getters.
        /// </summary>
        public int GetAgentRefusedCalls(int agentId, int hgId, CallSourceEnum callDirection)
        {
            var value = 0;

            if (_agentStats == null || !_agentStats.ContainsKey(agentId)) return value;

            GetCallStatValuesInterface interfaceClassValues = _agentStats[agentId];

            if (interfaceClassValues != null)
            {
                value = interfaceClassValues.GetRefusedCall(agentId, hgId, callDirection);
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9201, "Get Refused Calls for agent: "+ agentId +"HGId: "+hgId+"Value = "+value);
            }
            return value;
        }

        /// <summary>
        /// Lost-call count for the agent within one hunt group and direction.
        /// </summary>
        public int GetAgentLostCalls(int agentId, int hgId, CallSourceEnum callDirection)
        {
            var value = 0;

            if (_agentStats == null || !_agentStats.ContainsKey(agentId)) return value;

            GetCallStatValuesInterface interfaceClassValues = _agentStats[agentId];

            if (interfaceClassValues != null)
            {
                value = interfaceClassValues.GetLostCall(agentId, hgId, callDirection);
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9200, "Get Lost Calls for agent: "+ agentId+"HGId: "+hgId+"Value = "+value);
            }
            return value;
        }

        /// <summary>
        /// Answered count taken from the agent entry's GetAnswered; isSystemQueue is passed
        /// straight through, so the entry decides how a system queue is counted.
        /// </summary>
        public int GetAgentAnsweredOverflowedCalls(int agentId, int hgId, CallSourceEnum callDirection, bool isSystemQueue)
        {
            var value = 0;

            if (_agentStats == null || !_agentStats.ContainsKey(agentId)) return value;

            GetCallStatValuesInterface interfaceClassValues = _agentStats[agentId];

            if (interfaceClassValues != null)
            {
                value = interfaceClassValues.GetAnswered(agentId, hgId, callDirection, isSystemQueue);

                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9200, "Get Answered for agent: "+ agentId +"HGId: "+hgId+"Value = "+value);
            }
            return value;

        }

        /// <summary>
        /// Counts answered overflowed calls attributed to their origin, read through
        /// GetOverflowedAnsweredOrigin on the agent entry.
        /// </summary>
        public int GetAgentAnsweredOverflowedCallsOrigin(int agentId, int hgId, CallSourceEnum callDirection)
        {
            var value = 0;

            if (_agentStats == null || !_agentStats.ContainsKey(agentId)) return value;

            GetCallStatValuesInterface interfaceClassValues = _agentStats[agentId];

            if (interfaceClassValues != null)
            {
                value = interfaceClassValues.GetOverflowedAnsweredOrigin(agentId, hgId, callDirection);

                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9200, "Get GetOverflowedAnsweredOrigin for agent: "+ agentId +"HGId: "+hgId+"Value = "+value);
            }
            return value;
        }

        /// <summary>
        /// Overflowed calls the agent lost in the given hunt group and direction.
        /// </summary>
        public int GetAgentOverflowedLostCalls(int agentId, int hgId, CallSourceEnum callDirection)
        {
            var value = 0;

            if (_agentStats == null || !_agentStats.ContainsKey(agentId)) return value;

            GetCallStatValuesInterface interfaceClassValues = _agentStats[agentId];

            if (interfaceClassValues != null)
            {
                value = interfaceClassValues.GetOverflowedLost(agentId, hgId, callDirection);

                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9200, "Get Answered for agent: "+ agentId+"HGId: "+hgId+"Value = "+value);
            }
            return value;
        }

        /// <summary>
        /// Origin-side counterpart of the overflowed-lost count, read from GetOverflowedLostOrigin.
        /// </summary>
        public int GetAgentOverflowedLostCallsOrigin(int agentId, int hgId, CallSourceEnum callDirection)
        {
            var value = 0;

            if (_agentStats == null || !_agentStats.ContainsKey(agentId)) return value;

            GetCallStatValuesInterface interfaceClassValues = _agentStats[agentId];

            if (interfaceClassValues != null)
            {
                value = interfaceClassValues.GetOverflowedLostOrigin(agentId, hgId, callDirection);

                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9200, "Get GetOverflowedLostOrigin for agent: "+ agentId +"HGId: "+hgId+"Value = "+value);
            }
            return value;
        }

        /// <summary>
        /// Transferred calls counted by origin for the agent, hunt group and direction.
        /// </summary>
        public int GetAgentTransferCallFromOrigin(int agentId, int hgId, CallSourceEnum callDirection)
        {
            var value = 0;

            if (_agentStats == null || !_agentStats.ContainsKey(agentId)) return value;

            GetCallStatValuesInterface interfaceClassValues = _agentStats[agentId];

            if (interfaceClassValues != null)
            {
                value = interfaceClassValues.GetTransferredCallOrigin(agentId, hgId, callDirection);

                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9200, "Get GetTransferredCallOrigin for agent: "+ agentId +"HGId: "+hgId+"Value = "+value);
            }
            return value;
        }

        /// <summary>
        /// Computes the agent's share of a hunt group's answered calls for one direction; the
        /// hunt-group total is built here and the agent entry does the division.
        /// </summary>
        public float GetAgentCallSharePercentage(int agentId, int hgId, CallSourceEnum callDirection, bool isSystemQueue)
        {
            var agentSharePercentageVal = (float)0;
            var hgDenominator = (float)0;

            // The denominator sums three hunt-group counters for the same direction, e.g. 10
            // answered + 3 answered overflowed + 2 overflowed-in answered = 15, which is what the
            // agent entry receives.
            hgDenominator = GetHuntGroupAnsweredCall(hgId, callDirection);
            hgDenominator += GetHuntGroupAnsweredOverflowedCall(hgId, callDirection);
            hgDenominator += GetHuntGroupOverflowedCallInAnswered(hgId, callDirection);
            // A total of 0 or less, or an unknown agent, returns 0 without consulting the agent
            // entry.
            if (hgDenominator > 0 && _agentStats != null && _agentStats.ContainsKey(agentId))
            {
                agentSharePercentageVal = _agentStats[agentId].GetAgentPercentageCallShare(hgId, hgDenominator, callDirection, isSystemQueue);               
            }

            return agentSharePercentageVal;
        }

        /// <summary>
        /// Same share calculation across both directions, passing no direction to the agent entry.
        /// </summary>
        public float GetAgentCallSharePercentageBoth(int agentId, int hgId, bool isSystemQueue)
        {
            var agentSharePercentageVal = (float)0;
            var hgDenominator = (float)0;

            // The total adds inbound and outbound answered plus inbound and outbound overflowed-in
            // answered, e.g. 8 + 4 + 1 + 1 = 14; unlike the single-direction version,
            // GetHuntGroupAnsweredOverflowedCall is not added.
            hgDenominator = GetHuntGroupAnsweredCall(hgId, CallSourceEnum.Inbound);
            hgDenominator += GetHuntGroupAnsweredCall(hgId, CallSourceEnum.Outbound);
            hgDenominator += GetHuntGroupOverflowedCallInAnswered(hgId, CallSourceEnum.Inbound);
            hgDenominator += GetHuntGroupOverflowedCallInAnswered(hgId, CallSourceEnum.Outbound);
            if (hgDenominator > 0 && _agentStats != null && _agentStats.ContainsKey(agentId))
            {
                agentSharePercentageVal = _agentStats[agentId].GetAgentPercentageCallShareBoth(hgId, hgDenominator, isSystemQueue);
            }

            return agentSharePercentageVal;
        }

        /// <summary>
        /// Current state of the agent in a hunt group, or None when the agent is unknown or its
        /// entry is null.
        /// </summary>
        public AgentStateStatisticEnum GetAgentStateStatistic(int agentId, int hgId)
        {
            AgentStateStatisticEnum state = AgentStateStatisticEnum.None;

            if (_agentStats != null && _agentStats.ContainsKey(agentId))
            {
                AgentStateStatisticInterface agentStateStatistic = _agentStats[agentId];

                if (agentStateStatistic != null)
                {
                    state = agentStateStatistic.GetAgentState(agentId, hgId);
                }
            }

            return state;
        }

        /// <summary>
        /// Time the agent's state in the hunt group was set, or DateTime.MinValue when it cannot be
        /// found.
        /// </summary>
        public DateTime GetAgentStateStatisticTimeStamp(int agentId, int hgId)
        {
            var stateTimeStamp = DateTime.MinValue;

            if (_agentStats != null)
            {
                // Only this getter traces an unknown agent, at error level on the VerboseTimers
                // source; a null dictionary returns MinValue silently.
                if (_agentStats.ContainsKey(agentId))
                {
                    AgentStateStatisticInterface agentStateStatistic = _agentStats[agentId];

                    if (agentStateStatistic != null)
                    {
                        stateTimeStamp = agentStateStatistic.GetAgentStateTimeStamp(agentId, hgId);
                    }
                }
                else
                {
                    RealtimeUtilities.VerboseTimers.TraceEvent(TraceEventType.Error, 6543, "AgentStateStatisticTimeStamp agentID Not in collection agentId = "
                    + agentId + " HuntGroupId = " + hgId);
                }
            }

            return stateTimeStamp;
        }

        /// <summary>
        /// Presented-call count for the agent, hunt group and direction.
        /// </summary>
        public int GetAgentPresentedCalls(int agentId, int hgId, CallSourceEnum callDirection)
        {
            var value = 0;

            if (_agentStats == null || !_agentStats.ContainsKey(agentId)) return value;

            GetCallStatValuesInterface interfaceClassValues = _agentStats[agentId];

            if (interfaceClassValues != null)
            {
                value = interfaceClassValues.GetPresentedCall(agentId, hgId, callDirection);
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9200, "Get Lost Calls for agent: "+ agentId+ "HGId: "+hgId+"Value = "+value);
            }
            return value;
        }

        /// <summary>
        /// Records one more call made by the agent in the given direction; the hunt-group
        /// collection is handed over so the agent entry can update more than its own totals.
        /// </summary>
        public void IncrementAgentInitiatedCalls(int agentId, CallSourceEnum callDirection)
        {
            // An unknown agent or null entry means the call is dropped without any trace.
            if (_agentStats != null && _agentStats.ContainsKey(agentId))
            {
                InitiatedCallStatInterface interfaceClassValues = _agentStats[agentId];
                if (interfaceClassValues != null)
                {
                    interfaceClassValues.IncrementCallMade(agentId, callDirection, _huntGroups);
                }
            }
        }
        /// <summary>
        /// Reads back the count that IncrementAgentInitiatedCalls raises, through a separate
        /// read-only interface on the same entry.
        /// </summary>
        public int GetAgentInitiatedCalls(int agentId, CallSourceEnum callDirection)
        {
            var value = 0;

            if (_agentStats == null || !_agentStats.ContainsKey(agentId)) return value;

            GetInitiatedCallStatValueInterface interfaceClassValues = _agentStats[agentId];

            if (interfaceClassValues != null)
            {
                value = interfaceClassValues.GetOutBoundCallValue(agentId, callDirection);
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9200, "Get Agent Initiated AgentId: "+ agentId +" CallDirection: "+callDirection+"Value = "+value);
            }

            return value;
        }

        /// <summary>
        /// Reset without a requesting user, recorded with user id 0.
        /// </summary>
        public void ResetStatsTime(ResetStatsEnum resetStatsType)
        {
            ResetStatsTime(resetStatsType, 0);
        }
        /// <summary>
        /// Records the reset kind, user and the local time on the shared _lastStatsReset, then
        /// persists it through the data analyzer tier; the in-memory record is changed before the
        /// persistence call, so a failure there still leaves it updated.
        /// </summary>
        public void ResetStatsTime(ResetStatsEnum resetStatsType, int userId)
        {
            _lastStatsReset.ResetType = resetStatsType;
            _lastStatsReset.UserId = userId;
            _lastStatsReset.ResetDate=DateTime.Now;
            _dataAnalyzerDataTier.LastStatsReset(_lastStatsReset);
        }

        /// <summary>
        /// Returns the record last written by ResetStatsTime, or whatever _lastStatsReset held
        /// before any reset.
        /// </summary>
        public LastStatsReset GetResetStatsTime()
        {
            return _lastStatsReset;
        }

        /// <summary>
        /// Deletes each listed alarm from the database and then drops all in-memory tracking for
        /// it.
        /// </summary>
        public void DeleteAlarmEx(RemoveAlarmRequestEx alarmDeletionRequest)
        {
            try
            {
                RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 4888, "DeleteAlarmEx - AlarmDelete Request UserID = " + alarmDeletionRequest.RequestorID);

                // Without a client data tier nothing is deleted, neither in the database nor in
                // memory.
                if (_clientDataTier != null)
                {
                    // One try surrounds the whole loop, so an exception on one item skips every
                    // later item; a null request or list is caught the same way.
                    foreach (var alarmDeletionItem in alarmDeletionRequest.AlarmDeletionRequestList)
                    {
                        RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 4889, "DeleteAlarmEx - Deleting Request UserID = " + alarmDeletionRequest.RequestorID +
                        " AlarmTemplateID = "+alarmDeletionItem.AlarmID +" StatHash = "+alarmDeletionItem.StatHashRef);

                        // The database row goes before the in-memory release, so the in-memory
                        // structures are not released for an item whose database delete throws.
                        _clientDataTier.DeleteAlarmById(alarmDeletionItem.AlarmID);
                        ReleaseAlarmTracking(alarmDeletionItem.AlarmID);
                    }
                }
            }
            catch (Exception ex)
            {     RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Error, 4578, "DeleteAlarmEx -Attempt to delete alarm by id failed Ex = " + ex.Message);
                
            }
        }

        /// <summary>
        /// RefreshAlarmTriggerLevel - Changes the values of the current running alarm thresholds in the active collections and in the database for later startup
        /// </summary>
        /// <param name="alarmsRefreshList">Alarm ids with their new caution and critical levels</param>
        public void RefreshAlarmTriggerLevel(RefreshAlarmTriggerLevel alarmsRefreshList)
        {
            // The outer catch covers RefreshAlarmLevels failures, which end processing of the
            // remaining items; database failures are caught per item further down.
            try
            {
                // Without an alarms manager no levels change anywhere, including the database.
                if (_alarmsManager != null)
                {
                    foreach (AlarmTriggerLevel alarmItemData in alarmsRefreshList.AlarmsRefreshList)
                    {
                        RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 48896, "RefreshAlarmTriggerLevel - Refreshing AlarmTemplateID " + alarmItemData.AlarmID);

                        // Without the id lookup the database and alarm masters are not updated
                        // either, since that update sits inside this check.
                        if (_realAlarmIdToStatAutoLookup != null)
                        {
                            List<int> phantomAlarms = null;
                            // One real alarm may have several instance ids, e.g. real id 7 tracked
                            // as [101, 102], and each instance gets the new caution and critical
                            // levels.
                            if (_realAlarmIdToStatAutoLookup.TryGetValue(alarmItemData.AlarmID, out phantomAlarms))
                            {
                                foreach (var alarmIds in phantomAlarms)
                                {
                                    _alarmsManager.RefreshAlarmLevels(alarmIds, alarmItemData.CautionLevel, alarmItemData.CriticalLevel);
                                    RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Error, 4581, 
                                        "RefreshAlarmTriggerLevel - Real AlarmID = " + alarmItemData.AlarmID+ " Phantom AlarmID = "+alarmIds);
                                }
                            }
                            else
                            {
                                // A real id with no instances is traced but still falls through to
                                // the database update below.
                                RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 4582,
                                    "RefreshAlarmTriggerLevel - AlarmTemplateID " +alarmItemData.AlarmID+" Not present, no phantom alarms to process found!!");
                            }
                            
                            // The inner try lets a failing database update be traced and the loop
                            // continue with the next alarm.
                            try
                            {
                                if (_clientDataTier != null)
                                {
                                    _clientDataTier.UpdateAlarmThresholds(alarmItemData.AlarmID, alarmItemData.CautionLevel, alarmItemData.CriticalLevel);

                                    // The alarm master is updated only after the database write
                                    // succeeds, so its levels stay the same as the stored ones for
                                    // later startup.
                                    var activeAlarmMaster = _alarmMasters.Find(alRequestMasterToRefresh => alRequestMasterToRefresh.alarmId == alarmItemData.AlarmID);

                                    if (activeAlarmMaster != null)
                                    {
                                        activeAlarmMaster.cautionLevel = alarmItemData.CautionLevel;
                                        activeAlarmMaster.criticalLevel = alarmItemData.CriticalLevel;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Error, 4579, "RefreshAlarmTriggerLevel attempt to update levels in db,  alarm by id failed Ex = " 
                                    + ex.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Error, 4580, "RefreshAlarmTriggerLevel error Ex = " + ex.Message);
                
            }
            
        }

        /// <summary>
        /// Track actual alarm ID that refers to a AlarmTemplate as an array of Phantom Autoincremented AlarmInstanceIds
        /// </summary>
        /// <param name="realAlarmId">Real AlarmId as in Alarm Instance Table</param>
        /// <param name="autoIncrementAlarmId">Phantom AlarmInstance Id, as in the alarm instance collection</param>
        private void TrackRealAlarmId(int realAlarmId, int autoIncrementAlarmId)
        {
            // Nothing is recorded when the lookup dictionary is null.
            if (_realAlarmIdToStatAutoLookup != null)
            {
                List<int> alarmIds = null;
                // Repeated pairs are ignored: Track(7, 101), Track(7, 102), Track(7, 101) leaves 7
                // mapped to [101, 102].
                if (_realAlarmIdToStatAutoLookup.TryGetValue(realAlarmId, out alarmIds))
                {
                    if (!alarmIds.Contains(autoIncrementAlarmId))
                    {
                        alarmIds.Add(autoIncrementAlarmId);
                    }
                }
                else
                {
                    // The first instance for a real id creates its list.
                    alarmIds = new List<int>();
                    alarmIds.Add(autoIncrementAlarmId);
                    _realAlarmIdToStatAutoLookup.Add(realAlarmId, alarmIds);
                }

            }
        }

        /// <summary>
        /// ReleaseAlarmTracking - Releases , Removes Alarm Specification from Phantom Prefixed Alarms as from Real AlarmId as in Alarm Instance Table
        /// </summary>
        /// <param name="realAlarmId">Real AlarmId as in Alarm Instance Table</param>
        private void ReleaseAlarmTracking(int realAlarmId)
        {
            #region StatisticsCache._alarmMasters Remove/Cleanup Collections
            //remove in StatisticsCache class collection = AlarmMasters
            try
            {
                // Masters are removed under _alarmMasterLockObj before the instance ids are
                // walked.
                lock (_alarmMasterLockObj)
                {
                    // The masters go whether or not a statistic carries an instance of the
                    // alarm, so that a deleted alarm leaves the list GetAlarms returns.
                    _alarmMasters.RemoveAll(alRequestMasterToRefresh => alRequestMasterToRefresh.alarmId == realAlarmId);
                }
            }
            catch (Exception ex)
            {
                RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Error, 48892, "ReleaseAlarmTracking - AlarmMaster removeAll Alarm Ex = " + ex.Message);
            }
            #endregion

            if (_realAlarmIdToStatAutoLookup != null)
            {
                List<int> alarmIds = null;
                // The real id's list drives the cleanup; each instance id in it is removed from
                // the alarms manager, the statistic that carries it and the alarm lookup.
                if (_realAlarmIdToStatAutoLookup.TryGetValue(realAlarmId, out alarmIds))
                {
                    RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 48895, "ReleaseAlarmTracking - Found AlarmID " 
                        + realAlarmId.ToString()+" no of phantom alarm references = "+alarmIds.Count);

                    foreach (var autoIncrementAlarmId in alarmIds)
                    {
                        #region AlarmsManager Remove/Removing Phantom Alarms
                        //remove in AlarmsManager class collection = AddAlarm
                        try
                        {
                            // Each instance removal has its own try, so one failing id does not
                            // stop the others or the statistic cleanup below.
                            if (_alarmsManager != null)
                            {
                                _alarmsManager.RemoveAlarm(autoIncrementAlarmId);
                            }
                        }
                        catch (Exception ex)
                        {
                            RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Error, 48890, "ReleaseAlarmTracking - Remove Alarm Ex = " + ex.Message);
                        }
                        #endregion
                      
                        #region StatisticsCache._statistics, _statisticAlarmsLookup Remove/Cleanup Collections
                        //remove in StatisticsCache class collection = statistics, statisticsAlarmsLookup
                        try
                        {
                            // Statistic and alarm lookups are changed under _alarmManagerLockObj.
                            lock (_alarmManagerLockObj)
                            {
                                if (_statisticsLookup != null && _statisticsLookup.ContainsKey(autoIncrementAlarmId))
                                {
                                    var statistic = _statisticsLookup[autoIncrementAlarmId];

                                    var statisticAlarms = statistic.AlarmList;

                                    try
                                    {
                                        // Every alarm on the statistic that has an open detail row
                                        // is closed here, while only those whose instance id
                                        // matches are removed from the list afterwards.
                                        foreach (var alarm in statisticAlarms)
                                        {
                                            if (alarm.AlarmDetailId > 0)
                                            {
                                                // The detail is written with the alarm's current
                                                // value, false and 0 as the closing values, and its
                                                // reason text.
                                                _clientDataTier.UpdateAlarmDetails(alarm.AlarmDetailId,
                                                                                alarm.AlarmStatus.currentValue, false, 0,alarm.ReasonDescription);

                                                AlarmDetailState alarmDetailState = null;
                                                // The state key depends on the group: an agent key
                                                // is (alarm id, agent target, parent), a hunt-group
                                                // key is (alarm id, 0, target); any other group
                                                // builds no key and removes no state.
                                                switch (statistic.StatGroupId)
                                                {
                                                    case StatGroup.Agent:
                                                        alarmDetailState = new AlarmDetailState(alarm.AlarmStatus.alarmID, statistic.TargetId, statistic.ParentId);
                                                        break;
                                                    case StatGroup.HuntGroup:
                                                        alarmDetailState = new AlarmDetailState(alarm.AlarmStatus.alarmID, 0, statistic.TargetId);
                                                        break;
                                                }

                                                if (alarmDetailState != null && _statisticAlarmsState.ContainsKey(alarmDetailState))
                                                {
                                                    _statisticAlarmsState.Remove(alarmDetailState);
                                                }

                                                // Zeroing the detail id marks the detail as closed,
                                                // so a later pass skips it.
                                                alarm.AlarmDetailId = 0;
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure while closing details is caught here so the
                                        // statistic's alarm list and lookup entry are still
                                        // removed below.
                                        RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Error, 48892, "ReleaseAlarmTracking - Closing Details Items Ex = " + ex.Message);
                                    }


                                    statisticAlarms.RemoveAll(alRequestMasterToRefresh => alRequestMasterToRefresh.AlarmInstanceId == autoIncrementAlarmId);
                                    _statisticsLookup.Remove(autoIncrementAlarmId);
                                }

                                // The alarm lookup entry is removed even when no statistic was
                                // found for the instance id.
                                _statisticAlarmsLookup.Remove(autoIncrementAlarmId);
                            }
                        }
                        catch (Exception ex)
                        {
                            RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Error, 48893, "ReleaseAlarmTracking - Statistic Alarm, StatisiticsXX remove Alarm Ex = " + ex.Message);
                        }
                        #endregion
                    }

                    // The real id's entry is dropped only after all its instance ids were
                    // processed, whatever failed on the way.
                    _realAlarmIdToStatAutoLookup.Remove(realAlarmId);
                }
                else
                {
                    // An id that no statistic carries is only traced here; its master went above.
                    RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 48894,
                        "ReleaseAlarmTracking - AlarmID" + realAlarmId.ToString() + " not in tracking container!!");
                }

               
            }
        }
    }
}
