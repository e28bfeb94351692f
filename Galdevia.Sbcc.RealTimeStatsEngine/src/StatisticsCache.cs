using System;
        using System.Collections.Generic;
        using Galdevia.Sbcc.RealTimeStatsEngine.CacheObjects;
        using Galdevia.Sbcc.Statistics.Entities;
        using System.Diagnostics;
        using Galdevia.Sbcc.RTHelpers;
        using Galdevia.Sbcc.Statistics;
        using System.Threading;
        using System.Linq;
        using Galdevia.Sbcc.Statistics.Interfaces;
        using Galdevia.Sbcc.RealTimeManagement.DataContract;
        using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
        using Galdevia.Sbcc.RTHelpers.Utilities;
        using CallSourceEnum = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallSourceEnum;

        namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
        {
            
        /// <summary>
        /// 
        /// Statistics Cache using StatisticsEngine class defined in CppToDotNet CS
        /// </summary>
        public partial class StatisticsCache
        {
            /// <summary>
            /// Records the first time a call is queued, keyed by call id. The entry is added only
            /// if the call id is not already present, so later queue events for the same call keep
            /// the original FirstQueued time and hunt group.
            /// </summary>
            public void OnHuntGroupCallFirstQueue(CallEnd callEnd, StatisticsEngine asaEngine)
            {
                
                CallWaitingDetail pending = null;
                try
                {
                    // When the global history dictionary is null, nothing is recorded and the
                    // method returns silently.
                    if (_callWaitingGlobalHistory != null)
                    {
                        lock (_callWaitingGlobalHistoryLockObject)
                        {
                            // The lookup and the add happen under the same lock, so two threads
                            // reporting the same call cannot both add it. Otherwise Dictionary.Add
                            // would throw on the duplicate key.
                            if (!_callWaitingGlobalHistory.TryGetValue(callEnd.CallID, out pending))
                            {
                                pending = new CallWaitingDetail();
                                // Uses local time (DateTime.Now), so any wait time later derived
                                // from FirstQueued is also in local time.
                                pending.FirstQueued = DateTime.Now;
                                pending.CurrentFocusHuntGroup = callEnd.HGID;
                                pending.CallId = callEnd.CallID;
                                pending.HuntGroup = callEnd.HGID;
                                pending.CallState = CurrentCallState.Queued;
                                _callWaitingGlobalHistory.Add(callEnd.CallID, pending);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only traced at Verbose level and not rethrown, so a failed
                    // insert leaves no history entry for the call.
                    RealtimeUtilities.CallWaitingTraceSource.TraceEvent(TraceEventType.Verbose, (int)LogMessages.STATS_CACHE_FAILURE_INFO, "OnHuntGroupCallFirstQueue failed Ex = " + ex.Message);
                }

            }
            /// <summary>
            /// Retrieve's the agent's talk total from the cache for the specific hunt group
            /// </summary>
            /// <param name="agentId">the agent's id</param>
            /// <param name="hgId">the hunt group's id</param>
            /// <returns>the talk total</returns>
            public float GetTalkTotal(int agentId, int hgId)
            {
                // Returns 0 when the agent is not in the cache or the cache is null, so callers
                // cannot tell an unknown agent from one with no talk time.
                float talkTotal = 0.0f;

                if (_agentStats != null && _agentStats.ContainsKey(agentId))
                {
                    GetCallStatValuesInterface agentStat = _agentStats[agentId];
                    talkTotal = agentStat.GetTotalTalkTime(agentId, hgId);
                }

                return talkTotal;
            }

            /// <summary>
            /// Retrieve's the agent's talk average from the cache for the specific hunt group
            /// </summary>
            /// <param name="agentId">the agent's id</param>
            /// <param name="huntGroupId">the hunt group's id</param>
            /// <param name="callSourceEnum">the call source</param>
            /// <returns>the talk avg</returns>
            public float GetTalkAverage(int agentId, int huntGroupId, CallSourceEnum callSourceEnum)
            {
                float talkAverage = 0.0f;

                if (_agentStats != null && _agentStats.ContainsKey(agentId))
                {
                    GetCallStatValuesInterface agentStat = _agentStats[agentId];
                    // The trailing 1 is passed through unchanged to the agent stat's average
                    // calculation.
                    talkAverage = agentStat.GetTalkAverage(agentId, huntGroupId, callSourceEnum, 1);
                }

                return talkAverage;
            }

            /// <summary>
            /// Retrieve's the agent's talk time from the cache for the specific hunt group
            /// </summary>
            /// <param name="agentId">the agent's id</param>
            /// <param name="huntGroupId">the hunt group's id</param>
            /// <param name="callSourceEnum">the call source</param>
            /// <returns>the total talk time</returns>
            public float GetAgentTalk(int agentId, int huntGroupId, CallSourceEnum callSourceEnum)
            {
                float talkTotal = 0.0f;

                if (_agentStats != null && _agentStats.ContainsKey(agentId))
                {
                    GetCallStatValuesInterface agentStat = _agentStats[agentId];
                    talkTotal = agentStat.GetTalkTime(agentId, huntGroupId, callSourceEnum);
                }

                return talkTotal;
            }

            /// <summary>
            /// Retrieve's the agent's talk average from the cache for the specific hunt group
            /// </summary>
            /// <param name="agentId">the agent's id</param>
            /// <param name="huntGroupId">the hunt group's id</param>
            /// <returns>the talk avg</returns>
            public float GetTalkTotalAverage(int agentId, int huntGroupId)
            {
                float talkAverage = 0.0f;

                if (_agentStats != null && _agentStats.ContainsKey(agentId))
                {
                    GetCallStatValuesInterface agentStat = _agentStats[agentId];
                    // As in GetTalkAverage, the literal 1 is passed straight through to the agent
                    // stat.
                    talkAverage = agentStat.GetTalkTotalAverage(agentId, huntGroupId, 1);
                }

                return talkAverage;
            }
            /// <summary>
            /// Clears the callListUid in the call ref call  - floe placed so all callrefs will not reference the same uid
            /// </summary>
            /// <param name="callListUID">call list uid</param>
            /// <param name="agentId">agent id</param>
            public void RemoveCallListId(Guid callListUID, int agentId)
            {
                // Does nothing for an agent that is not cached.
                if (_agentStats != null && _agentStats.ContainsKey(agentId))
                {
                    _agentStats[agentId].RemoveClearedCalls(agentId, callListUID);
                }
            }

            /// <summary>
            /// Peforms the APF calculation on the talk time data event
            /// </summary>
            /// <param name="sender">the AgentStat object</param>
            /// <param name="e">the talk time data</param>
            public void CalculateAPFParameters(object sender, TalkTimeDataEventArgs e)
            {
                // The sender must be an AgentStat, or the cast throws InvalidCastException.
                AgentStat agentStat = (AgentStat)sender;
                Dictionary<int, ViewThreshold> viewThresholds = this._asaEngine.GetViewThresholds();
                // One talk-time event can satisfy several views. The rules run once for every view
                // whose first-generation list contains the call's hunt group. If a hunt group
                // appears twice in a view's list, the rules run twice for that view.
                foreach (ViewThreshold viewThreshold in viewThresholds.Values)
                {
                    foreach (int huntGroup in viewThreshold.GetFirstGenerationList())
                    {
                        if (e.TalkTimeData.HuntGroupId == huntGroup)
                        {
                            // A fresh executer is created for each match, and IncrementAPFParams
                            // is attached only while ExecuteRules runs. Any condition raised by
                            // the rules is handled synchronously, and the handler is detached
                            // before the next view is tried.
                            IAPFRulesExecuter aPFRulesExecuter = new APFRulesExecuter();
                            aPFRulesExecuter.ConditionHandler += new EventHandler<TalkTimeDataEventArgs>(IncrementAPFParams);
                            aPFRulesExecuter.ExecuteRules(e.TalkTimeData, viewThreshold.AnswerThresholdSeconds, viewThreshold.LostCallThresholdSeconds, viewThreshold.ViewID, viewThreshold.MinTalkTime, viewThreshold.MaxTalkTime);
                            aPFRulesExecuter.ConditionHandler -= new EventHandler<TalkTimeDataEventArgs>(IncrementAPFParams);
                        }
                    }
                }
                // The call is purged only after every view has been evaluated. Purging earlier
                // would drop data that the remaining views still need.
                agentStat.PurgeCompletedCalls(e.TalkTimeData.CallId);
            }
            /// <summary>
            /// Increments the APF parameter indecies
            /// </summary>
            /// <param name="sender">the APFRulesExecuter object</param>
            /// <param name="e">the call talk time data</param>
            private void IncrementAPFParams(object sender, TalkTimeDataEventArgs e)
            {
                // The sender must be an APFRulesExecuter, because IncrementBoth is read from it
                // below.
                APFRulesExecuter aPFRulesExecuter = (APFRulesExecuter)sender;

                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, (int)LogMessages.STATS_CACHE_INFO, "IncrementAPFParams begin: " + e.TalkTimeData.AgentId + " HGId: " + e.TalkTimeData.HuntGroupId + " Call Direction = " + e.TalkTimeData.CallDirection);

                if (_agentStats != null && _agentStats.ContainsKey(e.TalkTimeData.AgentId))
                {
                    IncrementCallStatInterface agentStat = _agentStats[e.TalkTimeData.AgentId];
                    if (agentStat != null)
                    {
                        // This assumes the view id raised by the executer is still known to the
                        // engine. A view that is missing here would cause a null dereference.
                        List<int> huntGroupsToIncrement = this._asaEngine.GetViewThreshold(e.ViewId).GetFirstGenerationList();
                        RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, (int)LogMessages.STATS_CACHE_INFO, "IncrementAPFParams Started: " + e.TalkTimeData.AgentId + " HGId: " + e.TalkTimeData.HuntGroupId + " Call Direction = " + e.TalkTimeData.CallDirection);
                        // The call is counted against its own hunt group first.
                        agentStat.IncrementAPFParams(e.ViewId, e.TalkTimeData.AgentId, e.TalkTimeData.HuntGroupId, e.TalkTimeData.CallDirection, aPFRulesExecuter.IncrementBoth, _huntGroups, huntGroupsToIncrement);
                        // It is then counted again under hunt group 0, which keeps a total for the
                        // agent across all hunt groups.
                        agentStat.IncrementAPFParams(e.ViewId, e.TalkTimeData.AgentId, SYSTEM_HUNTGROUP, e.TalkTimeData.CallDirection, aPFRulesExecuter.IncrementBoth, _huntGroups, huntGroupsToIncrement);
                    }
                }
            }
            /// <summary>
            /// Retrieve's the avg processed factor from the cache
            /// </summary>
            /// <param name="stat">the statistic object</param>
            public void GetAPF(ref Statistic stat)
            {
                // An agent that is not cached reports an APF of 0. For hunt groups,
                // GetHuntGroupAPF reports 100 when no data exists.
                float apf = 0;

                if (_agentStats != null && _agentStats.ContainsKey(stat.TargetId))
                {
                    GetCallStatValuesInterface agentstat = _agentStats[stat.TargetId];
                    apf = agentstat.GetAPF(stat.TargetId, stat.ParentId, stat.ViewId);
                    stat.StatValue = apf;
                }

                // This repeats the assignment made inside the if block, so StatValue is always
                // set, even to 0 for an unknown agent.
                stat.StatValue = apf;
            }

            /// <summary>
            /// Retrieve's the hunt group avg processed factor from the cache
            /// </summary>
            /// <param name="stat">the stat object to retrieve (trgtid = hgid)</param>
            public void GetHuntGroupAPF(ref Statistic stat)
            {
                int hgId = stat.TargetId;

                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92200, "GetHuntGroupAPF >>>>>");

                float apf = 0.0f;

                // A hunt group that is not cached reports an APF of 0. A known hunt group with no
                // stats for this view reports 100.
                if (_huntGroups != null)
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        // The key check is made before taking the lock. The indexer inside the
                        // lock assumes the hunt group was not removed in between.
                        lock (_huntGroupsLockObject)
                        {
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92201, "Checking _huntGroup Contains Key Value = HgId:" + hgId);
                            HgPerformanceStats hgPerformanceStat;
                            if (_huntGroups[hgId].HgPerformanceStats.TryGetValue(stat.ViewId, out hgPerformanceStat))
                            {
                                List<Attachment> attachments = new List<Attachment>();
                                Attachment attachment = new Attachment();
                                attachment.Name = "TotalAPF";
                                // The TotalAPF attachment carries TotalCallsAnswered, not the
                                // computed factor.
                                attachment.Value = hgPerformanceStat.TotalCallsAnswered.ToString();
                                attachments.Add(attachment);

                                // With no answered calls, the factor is reported as 100 instead of
                                // calling GetAPF. This avoids a ratio over zero calls and treats
                                // the group as fully performing.
                                if (hgPerformanceStat.TotalCallsAnswered == 0)
                                {
                                    apf = 100;
                                }
                                else
                                {
                                    apf = hgPerformanceStat.GetAPF();
                                }

                                stat.Attachments = attachments;
                            }
                            else
                            {
                                apf = 100f;
                            }
                        }
                    }
                }

                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92200, "<<<<<<< GetHuntGroupAPF");

                stat.StatValue = apf;
            }
            //-----------------------------------------------------Methods to manage the input queue----------------------------

            /// <summary>
            /// simple method for dynamically sizing the _agentActivityRecordInputQueue
            /// </summary>
            /// <returns>the number of active input agent activities</returns>
            private int GetAgentActivityBatchCount()
            {
                // Batch size is the queue length while it is 30 or fewer, and 10 once it is
                // longer. For example, 25 queued gives 25, but 31 queued gives only 10.
                int batchCount = 0;
                bool locked = false;
                try
                {
                    Monitor.Enter(_agentActivityRecordInputQueueLockObject, ref locked);
                    int queueSize = _agentActivityRecordInputQueue.Count;
                    // The sampled queue size is published while still under the lock, so it
                    // matches the count used to size the batch.
                    _agentActivityEventsQueueSize = queueSize;

                    if (queueSize > 30)
                    {
                        batchCount = 10;
                    }
                    else
                    {
                        batchCount = queueSize;
                    }
                }
                finally
                {
                    if (locked)
                        Monitor.Exit(_agentActivityRecordInputQueueLockObject);
                }

                return batchCount;
            }

            /// <summary>
            /// add an agent activity record to the input queue for agent activity to db persistence
            /// </summary>
            /// <param name="agentActivity">agent activity</param>
            public void AddAgentActivityRecordToQueue(AgentActivity agentActivity)
            {
                // Both call-list ids are resolved before the queue lock is taken, so these lookups
                // do not extend the time the lock is held.
                long callRefId = GetCallListIdFromCallRefGuid(agentActivity.CallListUID);
                long xferCallref = GetCallListIdFromCallRefGuid(agentActivity.TransferredCallGuid);
                bool locked = false;
                try
                {
                    Monitor.Enter(_agentActivityRecordInputQueueLockObject, ref locked);
                    //update the call id
                    if (callRefId > 0)
                    {
                        agentActivity.CallListID = callRefId;
                    }
                    // update the transfer id
                    if (xferCallref > 0)
                    {
                        agentActivity.TransferredCallListId = xferCallref;
                    }
                    // The queued counter counts every enqueue since startup. It is not the current
                    // queue depth.
                    Interlocked.Increment(ref _agentActivitiesQueuedCounter);
                    _agentActivitiesLastQueuedTime = agentActivity.StartDate;
                    // The read of the two counters and the exchange are not one atomic step. The
                    // max is only consistent because every enqueue happens under the queue lock.
                    Interlocked.Exchange(ref _agentActivitiesMaxCounter, Math.Max(_agentActivitiesMaxCounter, _agentActivitiesQueuedCounter));
                    _agentActivityRecordInputQueue.Enqueue(agentActivity);
                }
                finally
                {
                    if (locked)
                        Monitor.Exit(_agentActivityRecordInputQueueLockObject);
                }
            }

            /// <summary>
            /// get the next agent activity record from input queue
            /// </summary>
            /// <returns>next activity for processing</returns>
            public AgentActivity GetNextAgentActivityRecordFromInputQueue()
            {
                AgentActivity agentActivity = null;
                bool locked = false;
                try
                {
                    Monitor.Enter(_agentActivityRecordInputQueueLockObject, ref locked);
                    // Returns null when the queue is empty, rather than throwing.
                    if (_agentActivityRecordInputQueue.Count > 0)
                    {
                        agentActivity = _agentActivityRecordInputQueue.Dequeue();
                        Interlocked.Increment(ref _agentActivitiesDeQueuedCounter);
                    }
                }
                finally
                {
                    if (locked)
                        Monitor.Exit(_agentActivityRecordInputQueueLockObject);
                }
                return agentActivity;
            }

            /// <summary>
            /// returns a list of completed activities
            /// </summary>
            /// <returns></returns>
            public List<AgentActivity> GetCompletedAgentActivities()
            {
                List<AgentActivity> completedActivities = new List<AgentActivity>();

                long callListId;

                bool locked = false;
                try
                {
                    if (_agentActivities != null)
                    {
                        Monitor.Enter(_agentActivityRecordListLockObject, ref locked);
                        foreach (List<AgentActivity> agentActivityList in _agentActivities.Values)
                        {
                            // This pass both fixes up ids and selects records, so it changes
                            // activities while reading them. CallListID follows these rules: 0
                            // means not resolved yet, -1 means there is no call and an expiry is
                            // set, and a positive value is a resolved call list.
                            foreach (AgentActivity agentActivity in agentActivityList)
                            {
                                if (agentActivity.CallListUID != Guid.Empty)
                                {
                                    // A GUID that still cannot be resolved leaves CallListID at 0,
                                    // so the activity is not selected on this pass.
                                    if (agentActivity.CallListID == 0)
                                    {
                                        callListId = GetCallListIdFromCallRefGuid(agentActivity.CallListUID);
                                        if (callListId > 0)
                                        {
                                            agentActivity.CallListID = callListId;
                                        }
                                    }
                                }
                                else if (agentActivity.CallListID != -1)
                                {
                                    //Set the Activity to expire after two minutes
                                    agentActivity.expireTime = DateTime.Now.AddMinutes(2);
                                    agentActivity.CallListID = -1;
                                }

                                //we have completed activity with a callListId
                                if (agentActivity.EndDate != DateTime.MinValue && agentActivity.CallListID != 0 && !agentActivity.hasBeenPersisted)
                                {
                                    completedActivities.Add(agentActivity);
                                }
                                //activity without a call that has expired and has not been persisted
                                else if (agentActivity.CallListID == -1 && !agentActivity.hasBeenPersisted && agentActivity.expireTime < DateTime.Now)
                                {
                                    // Call-less activities with ids 4 and 6 are never returned
                                    // through the expiry path. They can still be returned through
                                    // the ended path above.
                                    if (agentActivity.ActivityID != 4 && agentActivity.ActivityID != 6)
                                    {
                                        completedActivities.Add(agentActivity);
                                    }
                                }
                                //we have stale bnas...just remove them
                                else if (agentActivity.CallListID == -1 && agentActivity.hasBeenPersisted && agentActivity.expireTime < DateTime.Now)
                                {
                                    //set the AgentActivityRecordId to a non zero value so we don't update this record again.
                                    //Note that we don't actually persist this to the DB.
                                    //The RemoveCompletedAgentActivities method
                                    //will take care of removing it from the _agentActivities dictionary list
                                    agentActivity.AgentActivityRecordId = 1;
                                    // Persisted, expired, call-less records are returned here and
                                    // may be returned again on every pass until removal succeeds.
                                    completedActivities.Add(agentActivity);
                                }
                            }
                        }
                    }
                }
                finally
                {
                    if (locked)
                        Monitor.Exit(_agentActivityRecordListLockObject);
                }

                return completedActivities;
            }


            /// <summary>
            /// look up incomplete activities to determine weather or not we should set the end
            /// date to a expirey time
            /// </summary>
            public List<AgentActivity> GetExpiredAgentActivities()
            {
                bool locked = false;
                List<AgentActivity> expiredActivities = new List<AgentActivity>();
                long callListId;
                try
                {

                    if (_agentActivities != null)
                    {
                        Monitor.Enter(_agentActivityRecordListLockObject, ref locked);
                        foreach (List<AgentActivity> agentActivityList in _agentActivities.Values)
                        {
                            foreach (AgentActivity agentActivity in agentActivityList)
                            {
                                //update the call id if we have outsanding expirey activities
                                if (agentActivity.CallListID <= 0)
                                {
                                    callListId = GetCallListIdFromCallRefGuid(agentActivity.CallListUID);
                                    if (callListId > 0)
                                    {
                                        agentActivity.CallListID = callListId;
                                    }
                                }

                                //this activity is for an incompleted call, has not been persisted
                                //and has a calllistid and is Expired based upon our external request interval
                                if (agentActivity.EndDate == DateTime.MinValue && agentActivity.CallListID != 0 && !agentActivity.hasBeenPersisted && !agentActivity.expiredCandidate && agentActivity.expireTime <= DateTime.Now)
                                {
                                    agentActivity.expiredCandidate = true;
                                    expiredActivities.Add(agentActivity);
                                }
                                // if this is an agent activity that was done in conjunction with 
                                // a call blit the duration of the call to the agent ACD activity
                                else if (agentActivity.EndDate != DateTime.MinValue && agentActivity.CallListID != 0 && !agentActivity.expiredCandidate)
                                {
                                    agentActivity.expiredCandidate = true;
                                    expiredActivities.Add(agentActivity);
                                }
                            }
                        }
                    }
                }
                finally
                {
                    if (locked)
                        Monitor.Exit(_agentActivityRecordListLockObject);
                }

                return expiredActivities;
            }

            /// <summary>
            /// remove the completed activity list from the current agent activity list
            /// </summary>
            /// <param name="completedActivities"></param>
            /// <returns></returns>
            public void RemoveCompletedAgentActivities(List<AgentActivity> completedActivities)
            {
                // An empty list returns before taking the lock.
                if (completedActivities.Count < 1)
                    return;

                List<AgentActivity> agentActivityList;
                Predicate<AgentActivity> removalPredicate = null;
                bool locked = false;
                try
                {
                    if (_agentActivities != null)
                    {
                        Monitor.Enter(_agentActivityRecordListLockObject, ref locked);
                        foreach (AgentActivity activity in completedActivities)
                        {
                            agentActivityList = null;
                            // Waits up to 20 ms per activity for the completed-call event, while
                            // holding the activity lock. A batch of 50 can therefore hold the lock
                            // for up to about a second.
                            _completedCallItemsWaitEvent.WaitOne(20, true);
                            // If the agent has no list, agentActivityList stays null and the
                            // RemoveAll call below throws NullReferenceException. Activities later
                            // in the batch are then not removed, but the lock is still released.
                            _agentActivities.TryGetValue(activity.AgentID, out agentActivityList);
                            
                            // use a closure (technically a predicate at this point) that removes candidate records from the agent activity list
                            // if called on the list that they are contained in
                            removalPredicate = delegate(AgentActivity lookupActivity)
                            {
                                // Only persisted records with a positive record id that match both
                                // activity id and call GUID are removed. Unpersisted duplicates
                                // are kept.
                                if (lookupActivity.ActivityID == activity.ActivityID && lookupActivity.CallListUID == activity.CallListUID && lookupActivity.hasBeenPersisted && lookupActivity.AgentActivityRecordId > 0)
                                {
                                    // Records with ids 4 and 6 are removed only once they have an
                                    // end date. Every other matching activity is removed whether
                                    // or not it has ended.
                                    if (lookupActivity.ActivityID == 4 || lookupActivity.ActivityID == 6)
                                    {
                                        if (lookupActivity.EndDate != DateTime.MinValue)
                                        {
                                            return true;
                                        }
                                    }

                                    if (lookupActivity.ActivityID != 4 && lookupActivity.ActivityID != 6)
                                    {
                                        return true;
                                    }
                                }

                                return false;
                            };

                            agentActivityList.RemoveAll(removalPredicate);
                        }
                    }
                }
                finally
                {
                    if (locked)
                        Monitor.Exit(_agentActivityRecordListLockObject);
                }
            }

            //----------------------------------------------------------------End Agent Activity Queue Methods---------------

            //------------------------------------------------------------------BNA Proximity Detection Routines-------------
            /// <summary>
            /// Takes the 2 agent activity base timestamps, if they match - then a call has been transferred.  
            /// For second generation and higher incovings, we miss this give away and have to look at the behaviors 
            /// entirely after the fact....since we defer activity is current state until after the last activity in 
            /// an set has been processed (in the case of transfers and conferences which we miss the assco of in generation two handling)
            /// I am adding this methods
            /// </summary>
            /// <param name="previousEventTime">timestamp of the previous bna</param>
            /// <param name="currentEventTime">current event timestamp</param>
            /// <returns>true or false</returns>
            private bool SkipProximityAgentEvent(DateTime previousEventTime, DateTime currentEventTime)
            {
                // Two events carrying exactly the same base timestamp are treated as a transfer.
                // The comparison is by exact tick, so a 1 ms difference is not treated as equal.
                bool equalTimeStamps = false;

                //if the base timestamps are equal...then we need to check to see if we have a previous bna
                //for the agent twice in a row--making a case that the first event is a transfer since they have the same
                //timestamp.
                if (previousEventTime == currentEventTime)
                {
                    equalTimeStamps = true;
                }

                return equalTimeStamps;
            }

            /// <summary>
            /// boolean indicates weather or not the event being processed does in fact have a BNA that it is related to.
            /// we use it to indicate weather or not we should be applying the supplied BNA duration to the current event
            /// </summary>
            /// <param name="activityList">list to examine</param>
            /// <returns>boolean indicating if the activity is in there</returns>
            private bool CheckIfBNAExists(List<AgentActivity> activityList)
            {
                foreach (AgentActivity checkReadyActivity in activityList)
                {
                    // Activity id 4 is the marker this method looks for. The first match returns
                    // true, and an empty list returns false.
                    if (checkReadyActivity.ActivityID == 4)
                        return true;
                }

                // no bna has occurred
                return false;
            }
            //------------------------------------------------------------------End BNA Proximity Detection Routines---------    

            /// <summary>
            /// Takes a current snapshot of agent types for producing agent state statistics in real time
            /// </summary>
            /// <param name="huntGroupsList">hunt group list to gather agentHuntGroupStatus</param>
            private void HarvestHuntGroupAgentStatus(int[] huntGroupsList)
            {
                if (_huntGroupMembership != null)
                {
                    foreach (int hgid in huntGroupsList)
                    {
                        int csrLoggedOff = 0;
                        int csrLoggedIn = 0;
                        // Available agents start out in both the available and ready counts. Ready
                        // is then reduced below for alerting, ring-no-answer, busy and ACW agents.
                        int csrAvailable = 0;//This agent is both available and ready
                        int csrReady = 0;
                        int csrPresent = 0;
                        int csrAlerting = 0;
                        int csrPause = 0;
                        int csrBusy = 0;
                        int csrAcw = 0;
                        int csrRingNoAnswer = 0;

                        List<AgentAvailability> agents = null;
                        _huntGroupMembership.TryGetValue(hgid, out agents);
                        if (agents != null)
                        {
                            try
                            {
                                // The membership list is enumerated without a lock. If another
                                // thread changes it, the InvalidOperationException is caught and
                                // the partial counts gathered so far are still published.
                                foreach (AgentAvailability agent in agents)
                                {
                                    RealtimeUtilities.AgentActivtyHuntGroupTraceSource.TraceEvent(TraceEventType.Verbose, (int)LogMessages.AGENT_ACTIVITIES_INFO, agent.ToString());
                                    if (agent.Available) csrAvailable++;
                                    if (agent.Available) csrReady++;
                                    agent.GetCurrentActivityStatus();

                                    if (agent.IsPresent)
                                    {
                                        csrPresent++;
                                    }

                                    if (agent.IsLoggedOn)
                                    {
                                        csrLoggedIn++;
                                    }
                                    else
                                    {
                                        csrLoggedOff++;
                                    }

                                    // GetCurrentActivityStatus is called again for each test, so
                                    // the state can change between branches during one agent's
                                    // checks.
                                    if (agent.GetCurrentActivityStatus() == AgentHuntGroupActvityEnum.Alerting)
                                    {
                                        csrAlerting++;

                                        // Alerting reduces ready for every agent, including agents
                                        // that are not available. Ready can therefore go negative
                                        // before the correction below.
                                        csrReady--;
                                    }

                                    if (agent.GetCurrentActivityStatus() == AgentHuntGroupActvityEnum.Paused)
                                    {
                                        csrPause++;
                                    }

                                    // An agent whose activity is Paused and whose statistic state
                                    // is AgentAuxPause is counted in pause twice.
                                    if (agent.AgentStatisticState == AgentStateStatisticEnum.AgentAuxPause)
                                    {
                                        csrPause++;
                                    }

                                    if (agent.GetCurrentActivityStatus() == AgentHuntGroupActvityEnum.RingNoAnswer)
                                    {
                                        csrRingNoAnswer++;
                                    }

                                    if (agent.GetCurrentActivityStatus() == AgentHuntGroupActvityEnum.Auxillirary)
                                    {
                                        csrBusy++;
                                    }

                                    if (agent.GetCurrentActivityStatus() == AgentHuntGroupActvityEnum.GaldeviaAuxillirary)
                                    {
                                        csrBusy++;
                                    }

                                    if (agent.GetCurrentActivityStatus() == AgentHuntGroupActvityEnum.Acw)
                                    {
                                        csrAcw++;
                                    }

                                    if (agent.GetCurrentActivityStatus() == AgentHuntGroupActvityEnum.Busy)
                                    {
                                        csrBusy++;
                                    }
                                }
                            }
                            catch (InvalidOperationException oevent)
                            {
                                RealtimeUtilities.AgentActivtyHuntGroupTraceSource.TraceEvent(TraceEventType.Information, (int)LogMessages.HARVEST_AGENT_ACTIVITIES_INFO, "HarvestHuntGroupAgentStatus - Exception =  " + oevent.Message);
                            }

                            //BNA Agents has a current status of available, but this is misleading - They 
                            //are not actually available - They have not sent an galdevia auxillirary code.
                            //They are excluded from the presented stat values
                            //Decrement the ready value by number of agents in BNA, busy or ACW for this hgid
                            if (csrAvailable > 0)
                            {
                                // For example, 5 available agents with 1 ring-no-answer, 2 busy
                                // and 1 ACW give 5 - 4 = 1, minus any alerting agents already
                                // subtracted.
                                csrReady -= (csrRingNoAnswer + csrBusy + csrAcw);

                                if (csrReady < 0)
                                {
                                    RealtimeUtilities.AgentActivtyHuntGroupTraceSource.TraceEvent(TraceEventType.Warning, (int)LogMessages.HANDLE_DATABASE_INCONSISTENCIES, "HuntGroupStatsCount HGId = " + hgid
                                           + " Login = " + csrLoggedIn + " Avail = " + csrAvailable + " Alerting = " + csrAlerting
                                           + " Ready = " + csrReady + " BNA = " + csrRingNoAnswer +
                                           " Busy = " + csrBusy + " ACW = " + csrAcw);


                                    // Inside this branch csrReady is always below 0, so this test
                                    // always passes. A negative ready count is clamped to 0.
                                    if (csrReady != 0)
                                    {
                                        RealtimeUtilities.AgentActivtyHuntGroupTraceSource.TraceEvent(TraceEventType.Warning, (int)LogMessages.DATABASE_WRITE_FAILURE, "HuntGroupStatsCount HGId = " + hgid + " Login = " + csrLoggedIn + " Avail = " + csrAvailable + " Alerting = " + csrAlerting
                                               + " Ready = " + csrReady + " BNA = " + csrRingNoAnswer +
                                               " Busy = " + csrBusy + " ACW = " + csrAcw);
                                        csrReady = 0;
                                    }

                                }

                                // Ready can never be reported above available. For example, busy
                                // agents who are not available could otherwise leave ready above
                                // available.
                                if (csrReady > csrAvailable)
                                {
                                    RealtimeUtilities.AgentActivtyHuntGroupTraceSource.TraceEvent(TraceEventType.Warning, (int)LogMessages.DATABASE_READ_FAILURE, "HuntGroupStatsCount HGId = " + hgid + " Login = " + csrLoggedIn + " Avail = " + csrAvailable + " Alerting = " + csrAlerting
                                           + " Ready = " + csrReady + " BNA = " + csrRingNoAnswer +
                                           " Busy = " + csrBusy + " ACW = " + csrAcw);
                                    csrReady = csrAvailable;

                                }
                            }
                        }

                        // The counts are published even when the hunt group has no membership
                        // list, so an unknown hunt group is reset to zero.
                        SetHuntGroupCSRLoggedIn(hgid, csrLoggedIn);
                        SetHuntGroupCSRLoggedOff(hgid, csrLoggedOff);
                        SetHuntGroupLoggon(hgid, csrAvailable);
                        SetHuntGroupAlerting(hgid, csrAlerting);
                        SetHuntGroupBusyNA(hgid, csrRingNoAnswer);
                        SetHuntGroupACW(hgid, csrAcw);
                        SetHuntGroupPresent(hgid, csrPresent);
                        SetHuntGroupReady(hgid, csrReady);
                        RealtimeUtilities.AgentActivtyHuntGroupTraceSource.TraceEvent(TraceEventType.Verbose, 4444, "HuntGroupStatsCount HGId = " + hgid +
						        " Login = " + csrLoggedIn +
						        " Avail = " + csrAvailable +
						        " Alerting = " + csrAlerting +
						        " Ready = "+ csrReady +
						        " BNA = " + csrRingNoAnswer +
						        " Busy = "+ csrBusy +
						        " ACW = " + csrAcw);
                        // Hunt group ids of 0 or below have their counts published but no state
                        // change.
                        if (hgid > 0)
                        {
                            //Update the hunt group state.
                            HGStatesEnum huntGroupState = this.GetHuntGroupState(hgid);
                            // States NoPendingCalls and CallWaiting are left as they are by this
                            // harvest. Only the other states are moved.
                            if (huntGroupState != HGStatesEnum.NoPendingCalls && huntGroupState != HGStatesEnum.CallWaiting)
                            {
                                // The AllAgentsLoggedOff state is driven by the available count,
                                // not the logged-in count.
                                if (csrAvailable == 0 && huntGroupState != HGStatesEnum.AllAgentsLoggedOff)
                                {
                                    this.AdvanceHuntGroupState(hgid, HGStatesEnum.AllAgentsLoggedOff);
                                }
                                else
                                {
                                    if (csrLoggedIn > 0 && csrAvailable > 0)
                                    {
                                        // If agents are logged in and available but none are
                                        // ready, the group is treated as all busy.
                                        if (csrReady <= 0)
                                        {
                                            if (huntGroupState != HGStatesEnum.AllAgentsBusy)
                                            {
                                                this.AdvanceHuntGroupState(hgid, HGStatesEnum.AllAgentsBusy);
                                            }
                                        }
                                        else
                                        {
                                            if (huntGroupState != HGStatesEnum.AgentsAvailable)
                                            {
                                                this.AdvanceHuntGroupState(hgid, HGStatesEnum.AgentsAvailable);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            private void HarvestHuntGroupAgentStatusSystem(int[] huntGroupsList)
            {
                if (_huntGroupMembership != null)
                {

                    // The system hunt group's counters are zeroed before the recount, and the
                    // recount reads from agent stats instead of membership lists. Busy and
                    // ring-no-answer are not part of this reset, and the switch below never
                    // changes them.
                    _huntGroups[SystemStatsHuntGroup.HUNTGROUP_ID].CSRLoggedIn = _huntGroups[SystemStatsHuntGroup.
                        HUNTGROUP_ID].CSRAvailable = _huntGroups[SystemStatsHuntGroup.HUNTGROUP_ID].CSRReady = _huntGroups[SystemStatsHuntGroup.HUNTGROUP_ID].CSRPresent = _huntGroups[SystemStatsHuntGroup.HUNTGROUP_ID].CSRAlerting = _huntGroups[SystemStatsHuntGroup.HUNTGROUP_ID].CSRPause = _huntGroups[SystemStatsHuntGroup.HUNTGROUP_ID].CSRAcw = 0;

                    // Keys are enumerated under the agent-stats lock. This lock only protects
                    // against writers that take the same lock.
                    lock (_agentStatsLockObject)
                    {
                        foreach (int agentid in this._agentStats.Keys)
                        {
                            AgentStat agentStats = _agentStats[agentid];
                            AgentStateStatisticInterface agentStatsInterface = agentStats;

                            bool isMemberOfSystemHuntGroup = false;
                            List<int> hgids = new List<int>();
                            // If TryGetValue fails, hgids is set to null, but the && stops
                            // Contains from being called on it.
                            if (_agentHuntGroupMembership.TryGetValue(agentid, out hgids) && hgids.Contains(SystemStatsHuntGroup.HUNTGROUP_ID))
                            {
                                isMemberOfSystemHuntGroup = true;
                            }

                            // Only real, non-destroyed agents are counted. A DestroyDate of
                            // MinValue means the agent has not been destroyed.
                            if (_agents.ContainsKey(agentid) && NON_AGENT != _agents[agentid].Username && DateTime.MinValue == _agents[agentid].DestroyDate)
                            {

                                //all loggedon
                                if (isMemberOfSystemHuntGroup)
                                {
                                    _huntGroups[SystemStatsHuntGroup.HUNTGROUP_ID].CSRLoggedIn++;

                                    switch (agentStatsInterface.GetAgentStateSystem())
                                    {
                                        case AgentStateStatisticEnum.Available:
                                            _huntGroups[SystemStatsHuntGroup.HUNTGROUP_ID].CSRAvailable++;
                                            _huntGroups[SystemStatsHuntGroup.HUNTGROUP_ID].CSRReady++;
                                            break;
                                        case AgentStateStatisticEnum.Present:
                                            _huntGroups[SystemStatsHuntGroup.HUNTGROUP_ID].CSRPresent++;
                                            break;
                                        case AgentStateStatisticEnum.LoggedOn:
                                        case AgentStateStatisticEnum.NoState:
                                        case AgentStateStatisticEnum.RingNoAnswer:
                                        case AgentStateStatisticEnum.Busy:
                                            break;
                                        // Every member is counted as logged in first. Logged-off
                                        // and undefined states then take that count back, so the
                                        // net effect is that they are not counted.
                                        case AgentStateStatisticEnum.LoggedOff:
                                        case AgentStateStatisticEnum.Undefined:
                                            _huntGroups[SystemStatsHuntGroup.HUNTGROUP_ID].CSRLoggedIn -= 1;
                                            break;
                                        case AgentStateStatisticEnum.Alerting:
                                            _huntGroups[SystemStatsHuntGroup.HUNTGROUP_ID].CSRAlerting++;
                                            break;
                                        case AgentStateStatisticEnum.AgentPause:
                                            _huntGroups[SystemStatsHuntGroup.HUNTGROUP_ID].CSRPause++;
                                            break;
                                        case AgentStateStatisticEnum.AgentAcw:
                                            _huntGroups[SystemStatsHuntGroup.HUNTGROUP_ID].CSRAcw++;
                                            break;
                                    }
                                }
                            }

                        }
                    }
                }
            }
            /// <summary>
            /// Builds the hint targets array to refresh agent states for given agent.
            /// </summary>
            /// <param name="hints">array list of hint id's</param>
            /// <param name="agentId">agent's id</param>
            private void BuildAgentStateHintTargets(ref Dictionary<int, int> hints, int agentId)
            {
                // If the system hunt group is already a hint target, no per-agent hunt groups are
                // added. The id is used as both key and value so that the same target is never
                // added twice.
                if (!hints.ContainsKey(SystemStatsHuntGroup.HUNTGROUP_ID))
                {
                    // The key check is made outside the lock, so the indexer inside assumes the
                    // membership entry was not removed in between.
                    if (_agentHuntGroupMembership != null && _agentHuntGroupMembership.ContainsKey(agentId))
                    {
                        lock (_agentHuntGroupMembershipLockObject)
                        {
                            foreach (int curHgID in _agentHuntGroupMembership[agentId])
                            {
                                if (!hints.ContainsKey(curHgID))
                                {
                                    hints.Add(curHgID, curHgID);
                                }
                            }
                        }
                    }
                }
            }

            public int GetAgentId(int switchId, string shortName)
            {
                int agentId = -1;
                if (_agents != null)
                {
                    // The lookup returns the first live agent with a matching short name and
                    // switch, or -1 if none is found. Destroyed agents are skipped.
                    lock (_agents)
                    {
                        foreach (Agent agent in _agents.Values)
                        {
                            if (agent.ShortName == shortName && agent.SwitchID == switchId && agent.DestroyDate == DateTime.MinValue)
                            {
                                agentId = agent.AgentID;
                                break;
                            }
                        }
                    }
                }

                return agentId;
            }

            /// <summary>
            /// used to destroy an agent during runtime provision messages
            /// </summary>
            /// <param name="agent">agent to technically destroy</param>
            /// <returns>-1 or the existing agent id</returns>
            public int SetAgentDestroyDate(Agent agent)
            {
                int agentId = -1;
                if (_agents != null)
                {
                    lock (_agents)
                    {
                        // Unlike GetAgentId, destroyed agents are not skipped here, so the first
                        // match by short name and switch is updated even if it is already
                        // destroyed.
                        foreach (Agent lookupAgent in _agents.Values)
                        {
                            if (lookupAgent.ShortName == agent.ShortName && lookupAgent.SwitchID == agent.SwitchID)
                            {
                                agentId = lookupAgent.AgentID;
                                lookupAgent.DestroyDate = agent.DestroyDate;
                                break;
                            }
                        }
                    }
                }

                return agentId;
            }
        }
        }
