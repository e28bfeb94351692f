/*
 * Part of the statistics cache that loads answer-time view thresholds into the ASA engine, resets
 * cached statistics, keeps lookup caches for switch units, trunk groups and voicemail groups, and
 * wraps the per-call CallMaster dictionary. InitASAEngineData fills _asaStatisticCache from the
 * data tier, builds the default view over every hunt group, adds hunt group 0 to each loaded view,
 * and creates one engine threshold per view and hunt group. It then links the engine's internals
 * and subscribes to its snapshot event. ResetStatistics zeroes agent and hunt group counters and
 * then re-runs InitASAEngineData. The call list helpers share _currentCallsList, keyed by call
 * guid and guarded by _currentCallsListLockObj, and most of them do nothing or return a default
 * when the guid is unknown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RealTimeStatsEngine.CacheObjects;
using Galdevia.Sbcc.Statistics;
using Galdevia.Sbcc.Statistics.Interfaces;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public partial class StatisticsCache
    {
        /// <summary>
        /// Creates the default view, the default view is used for select all of the system 
        /// Hunt group collections
        /// </summary>
        private void CreateDefaultView()
        {
            // Everything is caught here and traced under 4104, so an exception rarely reaches the
            // 4103 handler in InitASAEngineData.
            try
            {
            // These defaults are used only when no views were loaded; otherwise the first loaded
            // view's values replace them.
            int answerTimeThreshold = 120;
            int huntGroupPresentedTimeThreshold = 20;
            // Take the first one from the list as the default.
            if (_asaStatisticCache != null && _asaStatisticCache.Count > 0)
            {
                // "First" is whichever view the dictionary's Values enumeration yields first; the
                // break stops after one view.
                foreach (AsaViewCacheStatistic abstraction in _asaStatisticCache.Values)
                {
                    answerTimeThreshold = abstraction.answerTimeThreshold;
                    huntGroupPresentedTimeThreshold = abstraction.huntGroupPresentedTimeThreshold;
                    break;
                }
            }
            // View id 0 marks the default view. MinTalkTime and MaxTalkTime are not set here, so
            // they keep the class's default values.
            AsaViewCacheStatistic asaVcsDefaultView = new AsaViewCacheStatistic
                                                  {
                                                      answerTimeThreshold = answerTimeThreshold,
                                                      huntGroupPresentedTimeThreshold = huntGroupPresentedTimeThreshold,
                                                      viewId = 0
                                                  };

            // The default view covers every hunt group id that has a membership entry. The
            // capacity is preset to the number of keys.
            List<int> huntGroupCollection = new List<int>(_huntGroupMembership.Count);
            foreach (int hgId in _huntGroupMembership.Keys)
            {
                huntGroupCollection.Add(hgId);
            }

                asaVcsDefaultView.viewHGCollection = huntGroupCollection;
            // Each hunt group in the default view gets its own threshold. A hunt group missing
            // from the membership dictionary is traced under 4202 and skipped.
            foreach (int HGid in asaVcsDefaultView.viewHGCollection)
                {
                    List<AgentAvailability> AllHGCollection;
                   
                    if (_huntGroupMembership.TryGetValue(HGid, out AllHGCollection))
                    {
                     List<int>_HGCollection=new List<int>();

                     // The lock is held only while agent ids are copied into a local list, so the
                     // engine call below runs without it. If walking the members throws, the
                     // partial list is still passed on.
                     lock (_huntGroupMembershipLockObject)
                       {
                        try
                        {
                            foreach (AgentAvailability aa in AllHGCollection)
                            {
                                _HGCollection.Add(aa.AgentId);
                                Galdevia.Sbcc.RTHelpers.Utilities.RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, 1215, "AgentInit - Building Hunt Group Membership (Default View) for ASAInit associating AgentId = " + aa.AgentId.ToString() + " to HgId = " + HGid.ToString() + " Ref ViewId = " + asaVcsDefaultView.viewId.ToString());
                            }

                        }
                        catch (Exception ex)
                        {
                            Galdevia.Sbcc.RTHelpers.Utilities.RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Error, 4203, "InitializeCache - InitASAEngineData walking hg members (Default View) availability collection failed HG= " + HGid + " Exception = " + ex.Message);

                        }
                       }
                        // This registers the view 0 threshold for this hunt group with the agent
                        // ids collected above.
                        _asaEngine.CreateViewThreshold(asaVcsDefaultView.viewId, true, true, asaVcsDefaultView.answerTimeThreshold, asaVcsDefaultView.huntGroupPresentedTimeThreshold, HGid, _HGCollection, asaVcsDefaultView.MinTalkTime,
                                                       asaVcsDefaultView.MaxTalkTime);
                    }
                    else
                    {
                        Galdevia.Sbcc.RTHelpers.Utilities.RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Error, 4202, "InitializeCache - InitASAEngineData Default View hunt group not found in _huntGroupMembership collection HG= " + HGid);
                    }
                }
            }
            catch (Exception ex)
            {
                Galdevia.Sbcc.RTHelpers.Utilities.RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Error, 4104, "InitializeCache - (Default View) InitASAEngineData Error = " + ex.Message);
            }
        }

        /// <summary>
        /// Seeds the ASA engine with every view threshold and then wires up its snapshot event. It
        /// does nothing but log when _asaEngine is null, and ResetStatistics calls it again after
        /// clearing counters.
        /// </summary>
        public void InitASAEngineData()
        {

            try
            {
                if (_asaEngine != null)
                {
                    // The cache is passed by reference, so the data tier may replace the
                    // dictionary. The count logged next is read from whatever instance comes back.
                    _dataAnalyzerDataTier.PopulateViewThresholdHGCollection(ref _asaStatisticCache);
                    RTHelpers.Utilities.RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Information, 4101, "InitializeCache - InitASAEngineData view threshold population records returned = " + _asaStatisticCache.Count);
                    try
                    {
                        // The default view is built before the loaded views and has its own catch,
                        // so a failure here still lets the loaded views be processed.
                        CreateDefaultView();
                    }
                    catch (Exception exDefaultView)
                    {
                        Galdevia.Sbcc.RTHelpers.Utilities.RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Error, 4103, "InitializeCache - Call to CreateSystemView failed" + exDefaultView.Message);
                    }
                    try
                    {


                        // Every view gets hunt group 0 added to its collection if it is missing,
                        // so each loaded view also builds a threshold for id 0. Collections that
                        // are null are skipped here and in the loop below.
                        foreach (AsaViewCacheStatistic cacheDataStatistic in _asaStatisticCache.Values)
                        {
                            if (cacheDataStatistic.viewHGCollection != null &&
                                !cacheDataStatistic.viewHGCollection.Contains(SYSTEM_HUNTGROUP))
                            {
                                cacheDataStatistic.viewHGCollection.Add(SYSTEM_HUNTGROUP);
                            }
                        }
                    
                    
                    // For each view, every hunt group in its collection becomes one threshold.
                    // Hunt groups absent from _huntGroupMembership are skipped without a trace,
                    // unlike in the default view. Example: views with collections {5} and {5,7},
                    // after 0 is added, give 2 and 3 CreateViewThreshold calls when 0, 5 and 7 all
                    // have membership.
                    foreach (AsaViewCacheStatistic cacheDataStatistic in _asaStatisticCache.Values)
                        {
                    if (cacheDataStatistic.viewHGCollection == null) continue;
                    foreach (int HGid in cacheDataStatistic.viewHGCollection)
                    {
                        List<AgentAvailability > HGCollection;
                        if (_huntGroupMembership.TryGetValue(HGid, out HGCollection))
                        {
                            List<int> HGMembershipCollection = new List<int>();
                            // Same pattern as the default view: agent ids are copied under the
                            // membership lock, and the engine call follows outside it.
                            lock (_huntGroupMembershipLockObject)
                             {
                                try
                                {
                                    foreach (AgentAvailability aa in HGCollection)
                                    {
                                        HGMembershipCollection.Add(aa.AgentId);
                                        Galdevia.Sbcc.RTHelpers.Utilities.RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, 1215, "AgentInit - Building Hunt Group Membership for ASAInit associating AgentId = " + aa.AgentId.ToString() + " to HgId = " + HGid.ToString() + " Ref ViewId = " + cacheDataStatistic.viewId.ToString());
                                    }

                                }
                                catch (Exception ex)
                                {
                                    Galdevia.Sbcc.RTHelpers.Utilities.RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Error, 4103, "InitializeCache - InitASAEngineData walking hg members availability collection failed HG= " + HGid + " Exception = " + ex.Message);
                                   
                                }
                             }
                            // Each threshold carries the view's own answer-time, presented-time
                            // and talk-time settings.
                            _asaEngine.CreateViewThreshold(cacheDataStatistic.viewId, true, true, cacheDataStatistic.answerTimeThreshold, cacheDataStatistic.huntGroupPresentedTimeThreshold, HGid, HGMembershipCollection, cacheDataStatistic.MinTalkTime,
                                                           cacheDataStatistic.MaxTalkTime);
                        }
                    }
                 }
                    }
                            catch (Exception asaEx5DefThresh)
                            {
                                // One exception here stops the remaining views and hunt groups
                                // from being processed, but initialization carries on below.
                                Galdevia.Sbcc.RTHelpers.Utilities.RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Error, 4104, "InitializeCache - InitASAEngineData Error = " + asaEx5DefThresh.Message);
                            }
                    try
                    {
                        // This runs only after all thresholds exist. A failure is written to the
                        // application event log under 4265, and the event subscription below still
                        // happens.
                        _asaEngine.InitializeInternalRelationships();
                    }
                    catch (Exception e)
                    {
                        _applicationEventLog.WriteEntry("The ASA Engine was unable to complete initialization Reason = " + e.Message, EventLogEntryType.Error, 4265);
                       
                    }

      
                    // The subscription is added on every successful pass through this branch.
                    _asaEngine.StatSnapShotUpdatedEvent += _asaEngine_StatSnapShotUpdatedEvent;

                }
                else
                {
                    // With no engine instance, no view data is loaded; the problem is reported
                    // both to the trace source and to the application event log.
                    RTHelpers.Utilities.RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Critical, 4264, "The ASA instance was not created");
                    _applicationEventLog.WriteEntry("The ASA instance was not created, initialization can not be completed!!", EventLogEntryType.Error, 4264);
                }
            }
            catch (Exception exASAPopEx)
            {
                RTHelpers.Utilities.RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Critical, 4244, exASAPopEx.Message);
                _applicationEventLog.WriteEntry("Building ASA View Data failed Ex: " + exASAPopEx.Message, EventLogEntryType.Error, 4244);

            }
        }

       

      
        /// <summary>
        /// Only traces the event arguments at Verbose level, using their string form.
        /// </summary>
        void _asaEngine_StatSnapShotUpdatedEvent(object sender, AsaStatSnapShotChangedEventArgs e)
        {
         
RTHelpers.Utilities.RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 4801, "ASA Event: "+e);
        }

        /// <summary>
        /// Replaces the ASA engine instance with the one that is passed in
        /// </summary>
        /// <param name="asaStatsEngine"></param>
        public void ReplaceASAEngineInstance(ref StatisticsEngine asaStatsEngine)
        {
            // The trace is written even when the argument is null.
            RTHelpers.Utilities.RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Information, 47800, "ReplaceASAEngineInstance  - replacing ASA Engine Instance");
            // A null argument leaves the current engine in place. The new engine receives view
            // data only when InitASAEngineData runs.
            if (asaStatsEngine != null)
            {
                _asaEngine = asaStatsEngine;
            }
        }

        /// <summary>
        /// Resets Statistics Values in preperation for a call to InitASAEngineData
        /// where the stats are imported into the ASA Engine.
        /// This is used where there is catastrophic failure in the database or the RTAService and the older values match the
        /// newly persisted DB entires. 
        /// </summary>
        public void ResetStatistics()
        {
            // Agent statistics are cleared through ClearStatsValueInterface, and null entries are
            // skipped. No lock is taken on _agentStats here.
            if (_agentStats != null)
            {
                foreach (KeyValuePair<int, AgentStat> pair in _agentStats)
                {
                    ClearStatsValueInterface cache = pair.Value;
                    if (cache != null)
                    {
                        cache.ClearStat();
                    }
                }
            }
            if (_huntGroups != null)
            {
                // Every hunt group is reset while _huntGroupsLockObject is held for the whole
                // loop.
                lock (_huntGroupsLockObject)
                {
                    foreach (HG hg in _huntGroups.Values)
                    {
                        hg.Answered = 0;
                        hg.AnsweredOther = 0;
                        hg.AnsweredVoiceMail = 0;
                        hg.Refused = 0;
                        hg.Lost = 0;
                        hg.Broken = 0;
                        hg.RefusedLost = 0;
                        hg.Overflowed = 0;
                        hg.InternalOverflowed = 0;
                        hg.Incoming = 0;
                        hg.InternalAnswered = 0;
                        hg.InternalLost = 0;
                        hg.InternalRefused = 0;
                        hg.InternalRecvd = 0;
                        hg.CallsWaiting = 0;
                        hg.InternalCallsWaiting = 0;
                        hg.ASATime = 0;
                        hg.ASAPercentage = 0;
                        hg.GOS = 0;
                        hg.CSRIncoming = 0;
                        hg.CSRHold = 0;
                        hg.CSRUnavailable = 0;
                        hg.CSROutgoing = 0;
                        hg.CSRInternalMade = 0;
                        hg.CSRInternalRecvd = 0;
                        hg.InternalOverFlowedAndAnswered = 0;
                        hg.IncommingOverFlowedAndLost = 0;
                        hg.IncommingOverFlowedCallsWaiting = 0;
                        hg.IncommingOverFlowedFromAndAnswered = 0;
                        hg.IncommingOverFlowedFromAndLost = 0;
                        hg.InternalOverFlowedAndAnswered = 0;
                        hg.InternalOverFlowedAndLost = 0;
                        hg.InternalOverFlowedCallsWaiting = 0;
                        hg.InternalOverFlowedFromAndAnswered = 0;
                        hg.InternalOverFlowedFromAndLost = 0;
                        hg.InternalAnsweredOther = 0;
                        hg.InternalAnsweredVoiceMail = 0;
                        hg.TransferedFrom = 0;
                        hg.TransferedFromInternal = 0;
                        hg.TotalWaitSeconds = 0;
                        hg.TotalWaitSecondsInternal = 0;
                        hg.TimeInOutBoundState = TimeSpan.Zero;
                        hg.TimeInInBoundState = TimeSpan.Zero;
                        hg.TimeInInternalState = TimeSpan.Zero;
                        // The peak wait and the current-queue wait trackers are cleared through
                        // method calls, not by assignment.
                        hg.ResetLongestWaitPeak();
                        hg.LongestWaitTimeInCurrentQueueExternal.Clear();
                        hg.LongestWaitTimeInCurrentQueueInternal.Clear();
                        hg.OverflowLongestWaitTimeInCurrentQueueExternal.Clear();
                        hg.OverflowLongestWaitTimeInCurrentQueueInternal.Clear();
                        hg.InternalOverFlowedToAnswered = 0;
                        hg.IncommingOverFlowedToAnswered = 0;
                        hg.OutgoingTrunkSiezed = 0;

                        // HgPerformanceStats may be null and is cleared only when present.
                        if (hg.HgPerformanceStats != null) hg.HgPerformanceStats.Clear();
                    }
                }
            }
            // Once the counters are zero, the ASA engine is re-seeded with view thresholds. This
            // step is skipped when there is no engine.
            if (_asaEngine != null)
            {
                InitASAEngineData();
            }
        }

        /// <summary>
        /// Linear search that needs both Name and IP to match, and the first match wins. It returns
        /// -1 when nothing matches or the cache is null.
        /// </summary>
        public int GetSwitchUnitId(SwitchUnit switchUnit)
        {
            int retVal = -1;
            if (_switchUnits != null)
            {
                lock (_switchUnitsLockObject)
                {
                    foreach (SwitchUnit item in _switchUnits.Values)
                    {
                        if (item.Name == switchUnit.Name && item.IP == switchUnit.IP)
                        {
                            retVal = item.SwitchID;
                            break;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Entries are keyed by SwitchID. An id that is already present is ignored and the existing
        /// entry kept; a null cache makes this a no-op.
        /// </summary>
        public void AddSwitchUnitToCache(SwitchUnit switchUnit)
        {
            if (_switchUnits != null)
            {
                lock (_switchUnitsLockObject)
                {
                    if (!_switchUnits.ContainsKey(switchUnit.SwitchID))
                    {
                        _switchUnits.Add(switchUnit.SwitchID, switchUnit);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new list copied from the values, so callers can change it without touching the
        /// cache. It returns null when the cache is null and takes no lock.
        /// </summary>
        public List<SwitchUnit> GetSwitchCache()
        {
            if (_switchUnits != null)
            {
                List<SwitchUnit> switchUnits = new List<SwitchUnit>();
                switchUnits.AddRange(_switchUnits.Values);
                return switchUnits;
            }
            return null;
        }

        /// <summary>
        /// Only Name is compared here. It returns the first matching TrunkGroupID, or -1 when there
        /// is no match or no cache.
        /// </summary>
        public int GetTrunkGroupId(TrunkGroup trunkGroup)
        {
            int retVal = -1;
            if (_trunkgroups != null)
            {
                lock (_trunkgroupsLockObject)
                {
                    foreach (TrunkGroup item in _trunkgroups.Values)
                    {
                        if (item.Name == trunkGroup.Name)
                        {
                            retVal = item.TrunkGroupID;
                            break;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// A TrunkGroupID that is already cached is ignored.
        /// </summary>
        public void AddTrunkGroupToCache(TrunkGroup trunkGroup)
        {
            if (_trunkgroups != null)
            {
                lock (_trunkgroupsLockObject)
                {
                    if (!_trunkgroups.ContainsKey(trunkGroup.TrunkGroupID))
                    {
                        _trunkgroups.Add(trunkGroup.TrunkGroupID, trunkGroup);
                    }
                }
            }
        }

        /// <summary>
        /// Only Name is compared here. It returns the first matching VoicemailGroupID, or -1.
        /// </summary>
        public int GetVMGroupId(VMGroup vmGroup)
        {
            int retVal = -1;
            if (_vmGroups != null)
            {
                lock (_vmGroupsLockObject)
                {
                    foreach (VMGroup item in _vmGroups.Values)
                    {
                        if (item.Name == vmGroup.Name)
                        {
                            retVal = item.VoicemailGroupID;
                            break;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// A VoicemailGroupID that is already cached is ignored.
        /// </summary>
        public void AddVMGroupToCache(VMGroup vmGroup)
        {
            if (_vmGroups != null)
            {
                lock (_vmGroupsLockObject)
                {
                    if (!_vmGroups.ContainsKey(vmGroup.VoicemailGroupID))
                    {
                        _vmGroups.Add(vmGroup.VoicemailGroupID, vmGroup);
                    }
                }
            }
        }

        #region call list helper functions

        /// <summary>
        /// Gets the Completed call list items.
        /// </summary>
        /// <returns></returns>
        public List<CallList> GetCompletedCallListItems()
        {
            List<CallList> retVal = null;
            int itemsCheckCount = 0;
            int cnt = 0;
            CallMaster[] checkList = null;
            // The CallMasters are copied into an array under the lock, so the slower collection
            // loop below runs without holding it.
            lock (_currentCallsListLockObj)
            {
                itemsCheckCount = _currentCallsList.Count;
                if (itemsCheckCount > 0)
                {
                    checkList = new CallMaster[itemsCheckCount];
                    _currentCallsList.Values.CopyTo(checkList, 0);
                    // Capacity is the number of calls plus 10, though each call may add more than
                    // one record.
                    retVal = new List<CallList>(itemsCheckCount + 10);
                }
                else
                {
                    retVal = new List<CallList>();
                }
            }
            if (itemsCheckCount > 0)
            {
                foreach (CallMaster value in checkList)
                {
                    cnt ++;
                    // Every 160th CallMaster, the loop waits up to 60 ms on
                    // _completedCallItemsWaitEvent, or less if it is signalled. Example: 400 calls
                    // pause after the 160th and the 320th.
                    if (cnt % 160 == 0)
                    {
                        _completedCallItemsWaitEvent.WaitOne(60, true);
                    }
                    // Each CallMaster adds whatever records it reports as ready for persistence,
                    // possibly none.
                    retVal.AddRange(value.GetCallRecordsReadyForPersistence());
                }
            }
            return retVal;
        }

        /// <summary>
        /// Gathers the same records as GetCompletedCallListItems from the same snapshot, but
        /// without the periodic waits.
        /// </summary>
        public List<CallList> GetNewCallListItems()
        {
            List<CallList> retVal = new List<CallList>();
            int itemsCheckCount = 0;
            CallMaster[] checkList = null;
            lock (_currentCallsListLockObj)
            {
                itemsCheckCount = _currentCallsList.Count;
                if (itemsCheckCount > 0)
                {
                    checkList = new CallMaster[itemsCheckCount];
                    _currentCallsList.Values.CopyTo(checkList, 0);
                    retVal = new List<CallList>(itemsCheckCount + 10);
                }
                else
                {
                    retVal = new List<CallList>();
                }
            }
            if (itemsCheckCount > 0)
            {
                foreach (CallMaster value in checkList)
                {
                    retVal.AddRange(value.GetCallRecordsReadyForPersistence());
                }
            }
            return retVal;
        }

        /// <summary>
        /// Removes the specified entries from the call list cache
        /// </summary>
        /// <param name="removeList">The list of objects to be removed</param>
        public void RemoveCallListItems(List<CallList> removeList)
        {
            // Every 100th item in removeList triggers a wait of up to 60 ms on the same event used
            // by GetCompletedCallListItems.
            int cnt = 0;
            foreach (CallList item in removeList)
            {
                cnt++;
                if (cnt % 100 == 0)
                {
                    _completedCallItemsWaitEvent.WaitOne(60, true);
                }
                // The unlocked check avoids taking the lock for unknown ids. The check is repeated
                // under the lock because the dictionary indexer throws KeyNotFoundException for a
                // missing key.
                if (_currentCallsList.ContainsKey(item.CallListUID))
                {
                    lock (_currentCallsListLockObj)
                    {
                        if (_currentCallsList.ContainsKey(item.CallListUID))
                        {
                            _currentCallsList[item.CallListUID].RemoveCallListItem(item);
                            // Counts each removal that found its CallMaster. The increment is
                            // atomic.
                            Interlocked.Increment(ref _callMasterRecordsTotalCallListsRemoved);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Single-item form of RemoveCallListItems that always takes the lock and never waits.
        /// </summary>
        public void RemoveCallListItem(CallList removeItem)
        {
            lock (_currentCallsListLockObj)
            {
                if (_currentCallsList.ContainsKey(removeItem.CallListUID))
                {
                    _currentCallsList[removeItem.CallListUID].RemoveCallListItem(removeItem);
                    Interlocked.Increment(ref _callMasterRecordsTotalCallListsRemoved);
                }
            }
        }

        /// <summary>
        /// Adds a CallList object to the Call List cache
        /// </summary>
        /// <param name="callList"></param>
        public void AddCallListItem(CallList callList)
        {
            // The existence check and the add run under the same lock, so no other thread can
            // add the same id in between.
            lock (_currentCallsListLockObj)
            {
            // When the call already exists, the record is appended to its CallMaster. The inner
            // lock re-enters the monitor this thread already holds, which C# allows without
            // blocking.
            if (CallListItemExists(callList.CallListUID))
            {
                //check for database links first, these are the 'earliest in the chain'.

                lock (_currentCallsListLockObj)
                {
                    // Database ids already known for the call or its transfer source are copied
                    // onto the incoming record, but only when they are greater than 0. Example: a
                    // stored CallDatabaseId of 42 sets CallListID to 42, while 0 leaves the record
                    // unchanged.
                    long localCallListLink = _currentCallsList[callList.CallListUID].CallDatabaseId;
                    long localTransferCallListLink = 0;
                    // The transfer source is looked up by TransferredCallGuid in the same call
                    // dictionary.
                    if (CallListItemExists(callList.TransferredCallGuid))
                    {
                        localTransferCallListLink = _currentCallsList[callList.TransferredCallGuid].CallDatabaseId;
                    }
                    if (localCallListLink > 0)
                    {
                        callList.CallListID = localCallListLink;
                    }
                    if (localTransferCallListLink > 0)
                    {
                        callList.TransferredCallListId = localTransferCallListLink;
                    }
                    _currentCallsList[callList.CallListUID].AddCallRecord(callList);
                    Interlocked.Increment(ref _callMasterRecordsTotalCallListsAdded);
                }
            }
            else
            {
                //Adding a CallList object does not imply that we are ready to pull this into MSDB
                //this table is written to only by s6.  before we do any type of batching, we need a 
                //CallEnds entry that references the primary key of the CallList object
                //which then allows us to write stats for CSR/HG/Agent that reference the Call End.
                lock (_currentCallsListLockObj)
                {
                    // A new call gets a CallMaster with the configured purge time-to-live, and
                    // this record becomes its first entry.
                    CallMaster newCallItem = new CallMaster();
                    newCallItem.PurgeTimeToLive = _callMasterPurgeTimeToLive;
                    newCallItem.AddCallRecord(callList);
                    _currentCallsList.Add(callList.CallListUID, newCallItem);
                    Interlocked.Increment(ref _callMasterRecordsTotalCreated);
                }
            }
            }
        }

        /// <summary>
        /// Returns true if the call id exists in the collection
        /// </summary>
        /// <param name="callListGuid">The TSAPI Call ID</param>
        /// <returns>True Or False depending on exists</returns>
        public bool CallListItemExists(Guid callListGuid)
        {
            // Plain dictionary lookup without the lock; the setters below call it before taking
            // the lock themselves.
            return _currentCallsList.ContainsKey(callListGuid);
        }

        /// <summary>
        /// Sets the call list ref call list ID.
        /// </summary>
        /// <param name="callListGuid">The call list GUID.</param>
        /// <param name="callListId">The call list id.</param>
        public void SetCallListRefCallListID(Guid callListGuid, long callListId)
        {
            // An unknown guid is ignored; otherwise the database id is stored on the CallMaster
            // under the lock.
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    _currentCallsList[callListGuid].SetCallDataBaseId(callListId);
                }
            }
        }

        /// <summary>
        /// Returns -1 for an unknown call. The stored id is read without the lock.
        /// </summary>
        public long GetCallListIdFromCallRefGuid(Guid callListGuid)
        {
            long retVal = -1;
            if (CallListItemExists(callListGuid))
            {
                retVal = _currentCallsList[callListGuid].CallDatabaseId;
            }
            return retVal;
        }

        /// <summary>
        /// Returns the CallEndID whose CallEndUID matches callEndGuid, or -1. The loop has no
        /// break, so if several ends match, the last one wins.
        /// </summary>
        public long GetCallEndIdFromCallRefGuid(Guid callListGuid, Guid callEndGuid)
        {
            long retVal = -1;
            if (CallListItemExists(callListGuid))
            {
                List<CallEnd> endsList = null;

                lock (_currentCallsListLockObj)
                {
                    // The list is fetched under the lock and scanned after the lock is released.
                    endsList = _currentCallsList[callListGuid].GetMostRecentCallEndsList();
                }
                if (endsList != null)
                {
                    foreach (CallEnd item in endsList)
                    {
                        if (item.CallEndUID.Equals(callEndGuid))
                        {
                            retVal = item.CallEndID;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Gets the time span from the creation time of the call list request
        /// this is a resolution in milliseconds
        /// </summary>
        /// <param name="callListGuid">The call list GUID.</param>
        /// <returns>A Timespan Structure</returns>
        public TimeSpan GetCallListTimeSpanFromCreateTime(Guid callListGuid, DateTime eventTIme)
        {
            //to avoid returning nulls as a Timespan
            TimeSpan retVal = new TimeSpan();

            // For an unknown call the result is TimeSpan.Zero; otherwise CallMaster measures from
            // its creation time to eventTIme.
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    retVal = _currentCallsList[callListGuid].GetTimeSpanFromCreationTime(eventTIme);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Resets the call creation time.
        /// </summary>
        /// <param name="callListGuid">The call list GUID.</param>
        /// <param name="eventTime">The event time.</param>
        public void ResetCallCreationTime(Guid callListGuid, DateTime eventTime)
        {
            // An unknown guid is ignored. Otherwise the CallMaster's creation time is replaced,
            // which changes what GetCallListTimeSpanFromCreateTime returns afterwards.
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    _currentCallsList[callListGuid].ResetCallCreationTime(eventTime);
                }

            }
        }

        /// <summary>
        /// Gets the call hunt group queuing time.
        /// </summary>
        /// <param name="callListGuid">The call list GUID.</param>
        /// <param name="eventTIme">The event T ime.</param>
        /// <returns></returns>
        public TimeSpan GetCallHuntGroupQueuingTime(Guid callListGuid, DateTime eventTIme)
        {
            //to avoid returning nulls as a Timespan
            TimeSpan retVal = new TimeSpan();

            // Returns TimeSpan.Zero for an unknown call. This one reads without taking the lock.
            if (CallListItemExists(callListGuid))
            {
                retVal = _currentCallsList[callListGuid].GetCallHuntGroupQueuingTime(eventTIme);
            }
            return retVal;
        }

        /// <summary>
        /// Sets the call hunt group queuing time.
        /// </summary>
        /// <param name="callListGuid">The call list GUID.</param>
        /// <param name="eventTIme">The event T ime.</param>
        public void SetCallHuntGroupQueuingTime(Guid callListGuid, DateTime eventTIme)
        {
            // Marks the start of hunt group queuing for the call, without the lock; unknown guids
            // are ignored.
            if (CallListItemExists(callListGuid))
            {
                _currentCallsList[callListGuid].SetCallHuntGroupQueuingTimeStart(eventTIme);
            }
        }

        /// <summary>
        /// Gets the call transfer time, this is used to determine the amomunt of time the call was in an untransferred state
        /// </summary>
        /// <param name="callListGuid">The call list GUID.</param>
        /// <param name="eventTime">The event time.</param>
        /// <returns></returns>
        public TimeSpan GetCallTransferTime(Guid callListGuid, DateTime eventTime)
        {
            //to avoid returning nulls as a Timespan
            TimeSpan retVal = new TimeSpan();
            // Returns TimeSpan.Zero for an unknown call and reads without the lock.
            if (CallListItemExists(callListGuid))
            {
                retVal = _currentCallsList[callListGuid].GetCallTransferTime(eventTime);
            }
            return retVal;
        }

        /// <summary>
        /// Sets the call transfer time.
        /// </summary>
        /// <param name="callListGuid">The call list GUID.</param>
        /// <param name="eventTime">The event time.</param>
        public void SetCallTransferTime(Guid callListGuid, DateTime eventTime)
        {
            // Unknown guids are ignored; the CallMaster is updated without the lock.
            if (CallListItemExists(callListGuid))
            {
                _currentCallsList[callListGuid].SetCallTransferTime(eventTime);
            }
        }

        /// <summary>
        /// Gets the calls ends from call list.
        /// </summary>
        /// <param name="callListGuid">The call list GUID.</param>
        /// <returns></returns>
        public List<CallEnd> GetCallsEndsFromCallList(Guid callListGuid)
        {
            // An unknown call yields an empty list with capacity 100. A known call yields the
            // CallMaster's own list instead.
            List<CallEnd> retVal = new List<CallEnd>(100);
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    retVal = _currentCallsList[callListGuid].GetMostRecentCallEndsList();
                }
            }
            return retVal;
        }

        public Guid GetCallLostStatusGuid(Guid callListGuid)
        {
            // Guid.Empty here means either an unknown call or no lost notification stored.
            Guid retVal = new Guid();
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    retVal = _currentCallsList[callListGuid].CallLostNotified;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Stores which call end reported the loss; unknown calls are ignored.
        /// </summary>
        public void SetCallLostStatusGuid(Guid callListGuid, Guid callEndNotifier)
        {
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    _currentCallsList[callListGuid].CallLostNotified = callEndNotifier;
                }
            }
        }

        /// <summary>
        /// Guid.Empty here means either an unknown call or no refused notification stored.
        /// </summary>
        public Guid GetCallRefusedStatusGuid(Guid callListGuid)
        {
            Guid retVal = new Guid();
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    retVal = _currentCallsList[callListGuid].CallRefusedNotified;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Stores which call end reported the refusal; unknown calls are ignored.
        /// </summary>
        public void SetCallRefusedStatusGuid(Guid callListGuid, Guid callEndNotifier)
        {
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    _currentCallsList[callListGuid].CallRefusedNotified = callEndNotifier;
                }
            }
        }

        /// <summary>
        /// Records when the given agent started alerting for this call, together with the notifier
        /// and call id; unknown calls are ignored.
        /// </summary>
        public void SetCallAgentAlertingStatusGuid(Guid callListGuid, int agentId, Guid callEndNotifier,
                                                    DateTime startAlerting, int callId)
        {
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    _currentCallsList[callListGuid].SetAgentAlertingStatus(agentId, callEndNotifier, startAlerting,
                                                                            callId);
                }
            }
        }

        /// <summary>
        /// Returns 0 for an unknown call. Otherwise CallMaster works out the alerting seconds from
        /// the stored alerting state and endAlerting.
        /// </summary>
        public int GetCallAgentAlertingSeconds(Guid callListGuid, int agentId, Guid callEndNotifier, DateTime endAlerting,
                                                int callId)
        {
            int retVal = 0;
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    retVal = _currentCallsList[callListGuid].GetAgentAlertingStatus(agentId, callEndNotifier, endAlerting,
                                                                                     callId);
                }
            }
            return retVal;
        }


        /// <summary>
        /// Sets the call type on the CallMaster under the lock; unknown calls are ignored.
        /// </summary>
        public void SetCallType(Guid callListGuid, CallTypeEnum callType)
        {
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    _currentCallsList[callListGuid].SetCallType(callType);
                }
            }
        }

        #endregion

    }
}
