using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading;


using Galdevia.Sbcc.Statistics;
using Galdevia.Sbcc.Statistics.Entities;
using Galdevia.Sbcc.RTHelpers;
using Galdevia.Sbcc.RTHelpers.Utilities;
using Galdevia.Sbcc.RealTimeStatsEngine.CacheObjects;
using Galdevia.Sbcc.RealTimeManagement.DataContract;

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public partial class StatisticsCache
    {
        #region public methods

        #region Basic Call Management
        /// <summary>
        /// Sets the call source of specified call list item
        /// </summary>
        /// <param name="callListGuid">Guid of the callllist item to modify</param>
        /// <param name="callSource">Incomming or Internal</param>
        public void SetCallSource(Guid callListGuid, CallSourceEnum callSource)
        {
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    _currentCallsList[callListGuid].SetCallSource(callSource);
                }
            }
        }

        /// <summary>
        /// Get the call type of a callmaster item
        /// </summary>
        /// <param name="callListGuid">Guid of tehe callList item</param>
        /// <returns>Internal or Incoming</returns>
        public CallTypeEnum GetCallType(Guid callListGuid)
        {
            CallTypeEnum callType = CallTypeEnum.Unknown;
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    callType = _currentCallsList[callListGuid].GetCallType();
                }
            }

            return callType;
        }

        /// <summary>
        /// Returns the call source of the call. topical if a callGuid is know befor call source is set
        /// </summary>
        /// <param name="callListGuid">Guid of the call list</param>
        /// <returns>Incomming - Intternal</returns>
        public CallSourceEnum GetCallSource(Guid callListGuid)
        {
            // This reads the call under _currentCallsListLockObj, like GetCallType. The same
            // holds for GetCLI, SetCLI, GetSwitchId and SetSwitchId.
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    CallMaster call;
                    if (_currentCallsList.TryGetValue(callListGuid, out call))
                        return call.GetCallSource();
                }
            }

            return CallSourceEnum.Unknown;
        }

        /// <summary>
        /// Gets the CLI associated with this CallList item - Used for calls waiting
        /// </summary>
        /// <param name="callListGuid">Guid of the CallList item</param>
        /// <returns>Calling Line Identity - may be empty</returns>
        public string GetCLI(Guid callListGuid)
        {
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    CallMaster call;
                    if (_currentCallsList.TryGetValue(callListGuid, out call))
                        return call.CLI();
                }
            }
            
            return String.Empty;
        }

        /// <summary>
        /// Set the CLI on the call list item - Used for calls waiting
        /// </summary>
        /// <param name="callListGuid">Guid of the CallList item</param>
        /// <param name="cli">Calling Line Identity to set</param>
        public void SetCLI(Guid callListGuid, string cli)
        {
            if (CallListItemExists(callListGuid))
            {
                // The CLI is set only while it is still empty, so the first value recorded for a
                // call is kept and later updates are dropped.
                lock (_currentCallsListLockObj)
                {
                    CallMaster call;
                    if (_currentCallsList.TryGetValue(callListGuid, out call) && string.IsNullOrEmpty(call.CLI()))
                        call.SetCLI(cli);
                }
            }
        }

        /// <summary>
        /// Get the address dialled by the caller
        /// </summary>
        /// <param name="callListGuid">Guid of the call</param>
        /// <returns>Dialling address</returns>
        public string GetNumberDialled(Guid callListGuid)
        {
            string result;
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    result = _currentCallsList[callListGuid].NumberDialled();
                }
            }
            else
            {
                return string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Sets the address dialled by the caller (callers selection)
        /// </summary>
        /// <param name="callListGuid">Guid of the call</param>
        /// <param name="numberDialled">Dialling adress</param>
        public void SetNumberDialled(Guid callListGuid, string numberDialled)
        {
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    _currentCallsList[callListGuid].SetNumberDialled(numberDialled);
                }
            }
        }

        /// <summary>
        /// Gets the switch ID associated with this call
        /// </summary>
        /// <param name="callListGuid">Guid of teh call list item</param>
        /// <returns>Switch Id of 0 if not set</returns>
        public int GetSwitchId(Guid callListGuid)
        {           
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    CallMaster call;
                    if (_currentCallsList.TryGetValue(callListGuid, out call))
                        return call.SwitchId();
                }
            }
            return 0;                
        }

        /// <summary>
        /// Set the Switch Id of the switch on whic the calls launched
        /// </summary>
        /// <param name="callListGuid"></param>
        /// <param name="switchId"></param>
        public void SetSwitchId(Guid callListGuid, int switchId)
        {
            if (CallListItemExists(callListGuid))
            {
                // The switch id is set only while it is still unset (0), so the first value
                // recorded for a call is kept and later updates are dropped.
                lock (_currentCallsListLockObj)
                {
                    CallMaster call;
                    if (_currentCallsList.TryGetValue(callListGuid, out call) && call.SwitchId() == 0)
                        call.SetSwitchId(switchId);
                }
            }
        }
        #endregion // Basic Call Management


        #region Call Overflow Management 

        /// <summary>
        /// Determines if the specified call list state item has overflowed
        /// </summary>
        /// <param name="callListGuid">Tif of the calllist item to read</param>
        /// <returns></returns>
        public bool HasCallOverflowed(Guid callListGuid)
        {
            bool result = false;
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    result = _currentCallsList[callListGuid].HasOverflowed;
                }

            }
            else
            {
                return false;
            }

            return result;
        }


        /// <summary>
        /// Examines the hostory table for the CallMaster and gets the overflow parent
        /// </summary>
        /// <param name="callListGuid">Guid of the CallMaster</param>
        /// <param name="TransferedFromHGId">HG in historu table that will have the oveflow host</param>
        /// <returns>the host hg</returns>
        public int GetOverflowedHost(Guid callListGuid, int TransferedFromHGId)
        {
            int overflowedHost;
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    overflowedHost = _currentCallsList[callListGuid].GetOverflowHostFromHistory(TransferedFromHGId);
                }
            }
            else
            {
                // -1 means the call is not in the list. GetCallOverflowParent returns 0 in the
                // same case.
                return -1;
            }

            return overflowedHost;

        }


        /// <summary>
        /// Called when a call is transfered to new hunt group by overflow
        /// </summary>
        /// <param name="callListGuid">Guidof the call</param>
        /// <param name="overFlowParent">Parent HGP</param>
        /// <param name="overflowedTo">Where the call is queued on host</param>
        /// <param name="startOverflowTime">DateTime the call was overflowed</param>
        public void SetCallOverflowedStatus(Guid callListGuid, int overFlowParent, int overflowedTo, DateTime startOverflowTime)
        {
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    _currentCallsList[callListGuid].SetOverflowedStatus(overFlowParent, overflowedTo, startOverflowTime);
                }
            }
        }

        /// <summary>
        /// Clear the overflowed status of aspecified call list item
        /// </summary>
        /// <param name="callListGuid">Guid of the call overfowed</param>
        /// <param name="endOverflowTime">Time the call dequeued from the overflowed host</param>
        public void ClearCallOverflowedStatus(Guid callListGuid, DateTime endOverflowTime)
        {
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    _currentCallsList[callListGuid].ClearCurrentOverflowedStatus(endOverflowTime);
                }
            }
        }

        /// <summary>
        /// Gets the host hg that will overflow the call
        /// </summary>
        /// <param name="callListGuid">The picked guid</param>
        /// <returns>Overflwoed hunt group</returns>
        public int GetCallOverflowParent(Guid callListGuid)
        {
            int overflowHost = 0;

            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    overflowHost = _currentCallsList[callListGuid].GetOverFlowedParent();
                }
            }

            return overflowHost;
        }
        #endregion // Call Overflow Management



        #region Purge Call List
        /// <summary>
        /// Completed calls are calls where the total call time has been called
        /// </summary>
        /// <returns>The count of completed call that where purged from the current call list</returns>
        public int PurgeCompletedCallListItems()
        {
            int result = 0;
            int entryCount = 0;
            CallMaster[] itemArray = null;

            // Early exit when the call list is empty: nothing is copied, nothing is purged, and
            // PurgeCompletedQueueCallStatus is not run on this pass, so purged call waiting
            // entries stay until a later purge finds at least one call.
            if (_currentCallsList.Count < 1)
                return result;

            List<Guid> selectedForPurge = new List<Guid>(200);

            /// copy the dictionary in a safe lock
            entryCount = _currentCallsList.Count;
            if (entryCount > 0)
            {
                lock (_currentCallsListLockObj)
                {
                    entryCount = _currentCallsList.Count;
                    // The array is sized from the count taken under the lock, so CopyTo cannot
                    // overrun even if the unlocked count is already out of date.
                    itemArray = new CallMaster[entryCount];
                    _currentCallsList.Values.CopyTo(itemArray, 0);
                }

                ///for each entry check is expired
                foreach (CallMaster record in itemArray)
                {
                    if (record.ReadyToPurge)
                    {
                        // Each record has its own try/catch so that one failing cleanup is traced
                        // and the rest of the array is still processed. The guid is added before
                        // any cleanup work, so a record whose cleanup throws is still removed from
                        // the list below.
                        try
                        {
                            selectedForPurge.Add(record.CallGuid);
                            record.SelectedForPurge = true;

                            List<int> callHg = record.CallHuntGroupHistory;
                            if (callHg != null)
                            {
                                // Every hunt group the call visited gets a cleanup call, not only
                                // the last one. A call moved by transfer or overflow may still
                                // count toward the longest time in queue of an earlier group.
                                foreach (int hgid in callHg)
                                {
                                    RemoveHuntGroupLongestTimeInCurrentQueueCleanupSupport(hgid, record.CallId, record.GetCallSource());
                                }
                                if (_callWaitingGlobalHistory != null)
                                {
                                    // The matching call waiting detail is only marked CallPurged
                                    // here, with its purge time and group history. It is actually
                                    // deleted later, in PurgeCompletedQueueCallStatus.
                                    lock (_callWaitingGlobalHistoryLockObject)
                                    {
                                        CallWaitingDetail detail = null;
                                        if (_callWaitingGlobalHistory.TryGetValue(record.CallId, out detail))
                                        {
                                            detail.CallPurged = true;
                                            detail.callHgHistory = callHg;
                                            detail.CallPurgeTime = DateTime.Now;

                                            // An increment count that differs from the decrement
                                            // count means the call was queued and dequeued an
                                            // unequal number of times. This is only traced, and
                                            // the history is written out to help diagnosis.
                                            // Internal counts are checked first, so the external
                                            // pair is traced only when the internal pair balances.
                                            if (detail.QInternalIncrementCount!= detail.QInternalDecrementCount)
                                            {
                                                RealtimeUtilities.CallWaitingTraceSource.TraceEvent(TraceEventType.Verbose, 9394, "PostCallEndCallsWaitingValidation [Internal Calls]  CallId =" + detail.CallId + " HG = " + detail.HuntGroup + " Increment = " + detail.QInternalIncrementCount + " Decrement = " + detail.QInternalDecrementCount);
                                                if (detail.callHgHistory != null)
                                                {
                                                    foreach (int hg in detail.callHgHistory)
                                                    {
                                                        RealtimeUtilities.CallWaitingTraceSource.TraceEvent(TraceEventType.Verbose, 9395, "PostCallEndCallsWaitingValidation [Internal Calls] Visited HG history  CallId =" + detail.CallId + " HG = " + hg);
                                                    }
                                                }
                                                
                                            }
                                            else if (detail.QIncrementCount != detail.QDecrementCount)
                                            {
                                                RealtimeUtilities.CallWaitingTraceSource.TraceEvent(TraceEventType.Verbose, 9396, "PostCallEndCallsWaitingValidation [External Calls]  CallId =" + detail.CallId + " HG = " + detail.HuntGroup + " Increment = " + detail.QIncrementCount + " Decrement = " + detail.QDecrementCount);
                                                if (detail.callHgHistory != null)
                                                {
                                                    foreach (int hg in detail.callHgHistory)
                                                    {
                                                        RealtimeUtilities.CallWaitingTraceSource.TraceEvent(TraceEventType.Verbose, 9397, "PostCallEndCallsWaitingValidation [External Calls] Visited HG history  CallId =" + detail.CallId + " HG = " + hg);
                                                    }
                                                }
                                            } 
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception exe)
                        {
                            RealtimeUtilities.CallListTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 20166, "Calling Purged CallMaster - PrepareCallEndHistory faulted ex = " + exe.Message);
                        }
                    }
                }
            }

            /// perge all call master items that satisfy the conditions
            result = selectedForPurge.Count;
            foreach (Guid callguid in selectedForPurge)
            {
                // ContainsKey is checked outside the lock. Dictionary.Remove returns false for a
                // missing key, so a call removed in between does no harm, but the purged total may
                // then be incremented for a record this pass did not remove.
                if (_currentCallsList.ContainsKey(callguid))
                {
                    lock (_currentCallsListLockObj)
                    {
                        _currentCallsList.Remove(callguid);
                    }
                    // Interlocked keeps the running purged total correct when purges overlap.
                    Interlocked.Increment(ref _callMasterRecordsTotalPurged);
                }
                else
                {
                    RealtimeUtilities.CallListTraceSource.TraceEvent(TraceEventType.Verbose, 20102, "Purge did not find CallList Guid in current list : " + callguid);
                }
            }

            //purge completed calls waiting calls
            try
            {
                PurgeCompletedQueueCallStatus();
            }
            catch (Exception exe)
            {
                RealtimeUtilities.CallWaitingTraceSource.TraceEvent(TraceEventType.Verbose, 20144, "PurgeCompletedQueueCallStatus failed : ex = " + exe.Message);
            }

            return result;
        }
        #endregion // Purge Calls


        #region Call Waiting

       

        /// <summary>
        /// Gets a snapshot of the calls waiting details, for one call or for all calls
        /// </summary>
        /// <param name="callId"></param>
        /// <returns></returns>
        public CallWaitingSnapshot MgtGetCallWaitingSnapshot(int callId)
        {
            CallWaitingSnapshot snap = null;
            if (_callWaitingGlobalHistory != null)
            {
                snap = new CallWaitingSnapshot();
                // A callId of zero or less means a snapshot of all calls. A positive id that is
                // not found gives an empty snapshot. The result is null only when no call waiting
                // history exists.
                if (callId > 0)
                {
                    lock (_callWaitingGlobalHistoryLockObject)
                    {
                        if (_callWaitingGlobalHistory.ContainsKey(callId))
                        {
                            snap.AddCallWaitingDetail(_callWaitingGlobalHistory[callId]);
                        }
                    }
                }
                else
                {
                    CallWaitingDetail[] detailArray;
                    // The values are copied under the lock, and the snapshot is built after the
                    // lock is released. The snapshot holds the same detail objects, so later
                    // updates to those objects can show up in it.
                    lock (_callWaitingGlobalHistoryLockObject)
                    {
                        detailArray = new CallWaitingDetail[_callWaitingGlobalHistory.Count];
                        _callWaitingGlobalHistory.Values.CopyTo(detailArray, 0);
                    }
                    foreach (CallWaitingDetail detail in detailArray)
                    {
                        snap.AddCallWaitingDetail(detail);
                    }
                }
            }
            return snap;
        }


        /// <summary>
        /// Update callStatus of the item being ended or dequeqeued
        /// we are keeping this as a unque transaction - because we set the CallQueue cleared and DataLogging has no select share rights on table 
        /// </summary>
        /// <param name="callId">id of the call</param>
        /// <param name="callState">current state of the call</param>
        public void UpdateQueueCallStatus(int callId, CurrentCallState callState)
        {
            if (_callWaitingGlobalHistory != null)
            {
                lock (_callWaitingGlobalHistoryLockObject)
                {
                    CallWaitingDetail detail = null;
                    if (_callWaitingGlobalHistory.TryGetValue(callId, out detail))
                    {
                        detail.CallState = callState;
                        // The queue is marked as cleared only for Answered or Abandoned. For any
                        // other state only CallState changes, and DequeuedQueued keeps its old
                        // value.
                        if ((callState == CurrentCallState.Answered) || (callState == CurrentCallState.Abandoned))
                        {
                            detail.CallQueueCleared = true;
                            detail.DequeuedQueued = DateTime.Now;
                           
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called from PurgeCompledListItems 
        /// </summary>
        private void PurgeCompletedQueueCallStatus()
        {
            if (_callWaitingGlobalHistory != null)
            {
                CallWaitingDetail[] detailArray;
                lock (_callWaitingGlobalHistoryLockObject)
                {
                    detailArray = new CallWaitingDetail[_callWaitingGlobalHistory.Count];
                    _callWaitingGlobalHistory.Values.CopyTo(detailArray, 0);
                }
                foreach (CallWaitingDetail detail in detailArray)
                {
                    // A purged detail whose hunt group is no longer in _huntGroups is never
                    // removed here, so it stays in the global history.
                    if ((detail.CallPurged) && (_huntGroups != null) && (_huntGroups.ContainsKey(detail.HuntGroup)))
                    {
                        // The entry is removed from the per hunt group history before the global
                        // history, and each step takes its own lock. A reader between the two
                        // steps can find the call in the global history but not in its group. The
                        // per group indexer assumes every known hunt group has a history entry.
                        lock (_callWaitingHuntGroupHistoryLockObject)
                        {
                            _callWaitingHuntGroupHistory[detail.HuntGroup].Remove(detail.CallId);
                        }

                        lock (_callWaitingGlobalHistoryLockObject)
                        {
                            _callWaitingGlobalHistory.Remove(detail.CallId);
                        }

                        RealtimeUtilities.CallWaitingTraceSource.TraceEvent(TraceEventType.Verbose, 9420, "PurgeCompletedQueueCallStatus Cleanup Q item Callid = " + detail.CallId);

                    }
                }
            }
        }


        #endregion // Call Waiting



        #region Set Call Expiration Time

        /// <summary>
        /// Sets the call master call purge time to live
        /// This can be udpate on the fly
        /// </summary>
        /// <param name="timeToLive"></param>
        public void SetCallPurgeTime(int timeToLive)
        {
            _callMasterPurgeTimeToLive = timeToLive;
        }
        #endregion // Set Call Expiration Time

        #region Alarms

        /// <summary>
        /// Sets a line alarm into the cache so we know there is a trunk allarm - this will be checked on every trunkDownReport
        /// </summary>
        /// <param name="trunkId">The trunk Id that had alarm state</param>
        public void SetLineCongestionState(int trunkId)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_lineAlarmsLockObject, ref lockTaken);
                // The Contains check stops duplicates, so each trunk appears at most once.
                if (!_lineAlarms.Contains(trunkId))
                    _lineAlarms.Add(trunkId);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(_lineAlarmsLockObject);
            }
        }


        /// <summary>
        /// Gets the stored line alams recieved by remote fault end point
        /// We will to not much with these since no prior line status is available 
        /// this is managed by trunk congeston below
        /// </summary>
        /// <returns>A list of trunkIds with congestion alarm server by the RTC remote fault service</returns>
        public List<int> GetLineCongestionState()
        {
            // This returns the live list and not a copy. Callers that iterate it without
            // _lineAlarmsLockObject can fail while Set or Remove changes it.
            return _lineAlarms;
        }

        /// <summary>
        /// Remove a line Congestion from memory
        /// </summary>
        /// <param name="trunkId">Pass as input on event where conguestion event received</param>
        public void RemoveLineCongestionState(int trunkId)
        {

            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_lineAlarmsLockObject, ref lockTaken);
                if (_lineAlarms.Contains(trunkId))
                    _lineAlarms.Remove(trunkId);
            }
            finally
            {
                if (lockTaken)
                    System.Threading.Monitor.Exit(_lineAlarmsLockObject);
            }
        }

        /// <summary>
        /// Access to the current list of alarms
        /// </summary>
        /// <returns>Current list of alarms</returns>
        public List<AddAlarmRequest> GetAlarms()
        {
            return _alarmMasters;
        }




        /// <summary>
        /// Adds Hunt Group state to a queue, on performance tests, pre populating the table with 100 hunt groups states took 6000ms to complete, this solution was created to solve this performance problem
        /// this method is called from the alias service
        /// </summary>
        public void AddPreCacheInitHuntGroupStateToQueue(HGState huntGroupState)
        {
            // The list is created on the first add, with room for 100 states. This buffering path
            // avoids writing each hunt group state to the table one by one.
            if (_preCacheHuntGroupStateTemp == null)
            {
                _preCacheHuntGroupStateTemp = new List<HGState>(100);
                _preCacheHuntGroupStateTemp.Add(huntGroupState);
            }
            else
            {
                _preCacheHuntGroupStateTemp.Add(huntGroupState);
            }
        }
        #endregion // Alarms

        /// <summary>
        /// Adds a hunt group to the ASA Engine. also populates the HG Agents, and initial Hg SEED
        /// The view id is passed in so that the hunt groups belonging to the same view(same view ID) will receive the same Min and Max talk time ( from the view) for consitency.
        /// </summary>
        public void AddHuntGroupToAsaEngineView(int huntGroupId, int viewId)
        {
            ViewThreshold viewThreshold = null;
            //check if the view was not added, then only add it.
            viewThreshold = _asaEngine.GetViewThreshold(viewId);
            // Work is done only when the view has no threshold yet, so later hunt groups in a
            // loaded view are skipped. The huntGroupId argument is not used. Every hunt group of
            // the view is loaded from the data tier instead.
            if (viewThreshold == null)
            {
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 4400, "AddHuntGroupToAsaEngine - viewThreadhold not found - ViewId = " + viewId + " Attempt to locate view and load into colection");

                Dictionary<int, AsaViewCacheStatistic> _viewThresholdsHGCollection = new Dictionary<int, AsaViewCacheStatistic>();

                _dataAnalyzerDataTier.PopulateViewThresholdHGCollection(ref _viewThresholdsHGCollection);

                foreach (AsaViewCacheStatistic view in _viewThresholdsHGCollection.Values)
                {
                    if (viewId == view.viewId)
                    {
                        foreach (int hgId in view.viewHGCollection)
                        {
                            List<AgentAvailability> agents = null;

                            agents = GetAgentsForHuntGroup(hgId);


                            // A view threshold is created only for hunt groups that have agents.
                            // The group is still seeded either way. Here the agents list is
                            // assumed to be non-null, while SeedHuntGroup checks it for null.
                            if (agents.Count > 0)
                            {
                                List<int> agentsId = new List<int>();
                                foreach (AgentAvailability agent in agents)
                                {
                                    agentsId.Add(agent.AgentId);
                                }
                                _asaEngine.CreateViewThreshold(view.viewId, true, true, view.answerTimeThreshold,
                                                                                        view.huntGroupPresentedTimeThreshold,
                                                                                        hgId, agentsId, view.MinTalkTime, view.MaxTalkTime);
                            }

                            SeedHuntGroup(hgId, view.viewId);
                        }
                    }
                }
            }
        }

        private void SeedHuntGroup(int huntGroupId, int viewId)
        {
            AsaSeed hgSeed = new AsaSeed();
            // The seed holds answered and lost counts split by call source (Internal and
            // Incoming), taken from the cache, for the group and then for each of its agents. This
            // lets the ASA engine start from current totals and not from zero.
            hgSeed.InternalAnsweredCalls = this.GetHuntGroupAnsweredCall(huntGroupId, Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallSourceEnum.Internal);
            hgSeed.IncomingAnsweredCalls = this.GetHuntGroupAnsweredCall(huntGroupId, Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallSourceEnum.Incomming);
            hgSeed.InternalLostCalls = this.GetHuntGroupLostCall(huntGroupId, Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallSourceEnum.Internal);
            hgSeed.IncomingLostCalls = this.GetHuntGroupLostCall(huntGroupId, Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallSourceEnum.Incomming);
            List<AgentAvailability> agents = GetAgentsForHuntGroup(huntGroupId);

            if (agents != null)
            {
                AsaSeedAgent asaSeedAgent;
                foreach (AgentAvailability availableAgent in agents)
                {
                    asaSeedAgent = new AsaSeedAgent();
                    asaSeedAgent.InternalAnsweredCalls = this.GetAgentAnsweredCalls(availableAgent.AgentId, huntGroupId, CallSourceEnum.Internal, false);
                    asaSeedAgent.IncomingAnsweredCalls = this.GetAgentAnsweredCalls(availableAgent.AgentId, huntGroupId, CallSourceEnum.Incomming, false);
                    asaSeedAgent.InternalLostCalls = this.GetAgentLostCalls(availableAgent.AgentId, huntGroupId, CallSourceEnum.Internal);
                    asaSeedAgent.IncomingLostCalls = this.GetAgentLostCalls(availableAgent.AgentId, huntGroupId, CallSourceEnum.Incomming);
                    // Dictionary.Add throws if an agent id appears twice in the agents list.
                    hgSeed.Agents.Add(availableAgent.AgentId, asaSeedAgent);
                }
            }

            _asaEngine.AddHuntGroupToAsa(huntGroupId, viewId, hgSeed);
        }

        /// <summary>
        /// The request was received by an MRAPI client - It was not set by a message from the RTC Service
        /// The database save is part of real time update
        /// </summary>
        /// <param name="state">Requested State to have the hunt group set to</param>
        /// <returns>True state request was accepted, false if state is not set due to internal error or state request was disallowed</returns>
        public static HGStateDatabaseEnum MapHuntGroupStateToDatabaseEnum(HGStatesEnum state)
        {
            // A state not listed below maps to default(HGStateDatabaseEnum), which is the enum
            // member with value zero. No error is raised.
            HGStateDatabaseEnum dbValue = default(HGStateDatabaseEnum);

            switch (state)
            {
               	case HGStatesEnum.Busy:
                    dbValue = HGStateDatabaseEnum.Busy;
                    break;
                case HGStatesEnum.Closed:
                    dbValue = HGStateDatabaseEnum.Closed;
                    break;
                case HGStatesEnum.Night:
                    dbValue = HGStateDatabaseEnum.Night;
                    break;
                case HGStatesEnum.Out_of_service:
                    dbValue = HGStateDatabaseEnum.Out_Of_Service;
                    break;
                case HGStatesEnum.Live:
                    dbValue = HGStateDatabaseEnum.Live;
                    break;
                default:

                    break;
            
            }

            return dbValue;

        }


        /// <summary>
        /// The request was received by an MRAPI client - It was not set by a message from the RTC Service
        /// The database save is part of real time update
        /// </summary>
        /// <param name="state">Requested State to have the Agent set to</param>
        /// <returns>True state request was accepted, false if state is not set due to internal error or state request was disallowed</returns>
        public static AgentStateDatabaseEnum MapAgentStateToDatabaseEnum(AgentStateStatisticEnum state)
        {
            // AfterCallWork and NotReady both map to AuxOut. AgentGroupMeeting and
            // ManagerRequestedReason both map to ManReq. AutoIn and UserDefinedAvailable both map
            // to AutoIn2. Because of this the mapping cannot be reversed.
            AgentStateDatabaseEnum dbValue = AgentStateDatabaseEnum.LogOut;
            switch (state)
            {
                case AgentStateStatisticEnum.LoggedOut:
                    dbValue =  AgentStateDatabaseEnum.LogOut;
                    break;
                case AgentStateStatisticEnum.AvailableAgent:
                    dbValue = AgentStateDatabaseEnum.Login;
                    break;
                case AgentStateStatisticEnum.AfterCallWork:
                    dbValue = AgentStateDatabaseEnum.AuxOut;
                    break;
                case AgentStateStatisticEnum.PersonalAway:
                    dbValue = AgentStateDatabaseEnum.AuxPa;
                    break;
                case AgentStateStatisticEnum.Break:
                    dbValue = AgentStateDatabaseEnum.AuxBr;
                    break;
                case AgentStateStatisticEnum.AgentGroupMeeting:
                case AgentStateStatisticEnum.ManagerRequestedReason:
                    dbValue = AgentStateDatabaseEnum.ManReq;
                    break;
                case AgentStateStatisticEnum.Lunch:
                    dbValue = AgentStateDatabaseEnum.AuxBr2;
                    break;
                case AgentStateStatisticEnum.OutboundAgent:
                    dbValue =  AgentStateDatabaseEnum.AuxBr3;
                    break;
                case AgentStateStatisticEnum.AutoAfterCallWork:
                    dbValue = AgentStateDatabaseEnum.AuxAcw;
                    break;
                case AgentStateStatisticEnum.AutoIn:
                case AgentStateStatisticEnum.UserDefinedAvailable:
                    dbValue = AgentStateDatabaseEnum.AutoIn2;
                    break;
                case AgentStateStatisticEnum.UserDefinedNotReady2:
                    dbValue = AgentStateDatabaseEnum.UserDefNotReday2;
                    break;
                case AgentStateStatisticEnum.UserDefinedNotReady3:
                    dbValue = AgentStateDatabaseEnum.UserDefNotReday3;
                    break;
                case AgentStateStatisticEnum.NotReady:
                    dbValue = AgentStateDatabaseEnum.AuxOut;
                    break;
                default:
                    dbValue = AgentStateDatabaseEnum.Unknown;
                    break;
            }

            return dbValue;
            
        }

        #region RTC client request to force state - section did not make it into do 1

        /// <summary>
        /// Called by a client that recived a ClearVolitileStats notification
        /// This is used for testing it does not have to be called from the client
        /// </summary>
        /// <param name="resetMsg">The notification receieved by the client</param>
        /// <returns>True if we knew the switch is and the hunt group existed on the switch, ddeby it was maintined</returns>
        public bool ResetVolatileStats(ResetVolatileStatsMsg resetMsg)
        {
            bool result = false;

            // Only switch-level resets with a positive switch id are acted on. Any other level
            // returns false and changes nothing.
            if (resetMsg.switchId > 0)
            {
                if (resetMsg.level == ResetStatsLevelEnum.Switch)
                {
                    lock (_switchUnitsLockObject)
                    {
                        // The switch units lock is held while the hunt groups lock is taken. Other
                        // code that takes both locks must take them in the same order, or threads
                        // can deadlock.
                        if ((_switchUnits != null) && (_switchUnits.ContainsKey(resetMsg.switchId)))
                        {
                            lock (_huntGroupsLockObject)
                            {
                                foreach (HG group in _huntGroups.Values)
                                {
                                    if (group.SwitchID == resetMsg.switchId)
                                    {
                                        // Only the call waiting counters are zeroed. The result is
                                        // true if at least one hunt group on the switch was reset,
                                        // and false for a known switch that has no groups.
                                        group.CallsWaiting = 0;
                                        group.InternalCallsWaiting = 0;
                                        group.InternalOverFlowedCallsWaiting = 0;
                                        group.IncommingOverFlowedCallsWaiting = 0;
                                        result = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }



        /// <summary>
        /// This is a diret agent state chnage based on interpretation of what the RTC client sends
        /// and executed by this service - code may be refactored out and reused - this is why it is entered this way
        /// </summary>
        /// <param name="agentActivity"></param>
        /// <returns></returns>
        public bool SetAgentActivityStateDirect(AgentActivity agentActivity)
        {
            bool result = false;

            if (_agentStats != null)
            {
                // Agents not held in the cache are ignored and the method returns false.
                if (_agentStats.ContainsKey(agentActivity.AgentID))
                {
                    //agent is stored in cache maintain the activity satte in cache
                    _agentStats[agentActivity.AgentID].UpdateAgentActivityStatus(agentActivity);
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Hands an agent activity to the agent's talk and ring time tracking with the cache's hunt
        /// groups and agent hunt-group membership; agents not held in the cache are ignored.
        /// </summary>
        /// <param name="agentActivity"></param>
        public void StartAgentTimeTracking(AgentActivity agentActivity)
        {
            AgentStat agentStat;
            if (_agentStats != null && _agentStats.TryGetValue(agentActivity.AgentID, out agentStat))
            {
                agentStat.StartAgentTimeTracking(agentActivity, _huntGroups, _agentHuntGroupMembership);
            }
        }

        #endregion // RTC

        #region AgentSelectAndDialInitiator
        /// <summary>
        /// Sets the flag when a call is created and it was intiated by the agent  - we need this to increment agent count
        /// this matches the event that activity state changed fro LineTalk on the phone interface thru RTC
        /// </summary>
        /// <param name="callListGuid">The picked GUID</param>
        /// <param name="agentId">Id of the agent that selecteeds the call - the phone number is not known - but the agent is</param>
        public void SetCallAgentInitiatedCalls(Guid callListGuid, int agentId)
        {
            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    _currentCallsList[callListGuid].SetCallAgentInitiatedCalls(agentId);
                }
            }
        }


        /// <summary>
        /// Gets the CallMaster - AgentInitiated Calls boolean
        /// </summary>
        /// <param name="callListGuid">Guid of the CallMaster</param>
        /// <param name="agentId">AgentId associated with call list item</param>
        /// <returns>True if the call was initiated by agent that is key and mouse select and number dial</returns>
        public bool GetCallAgentInitiatedCalls(Guid callListGuid, int agentId)
        {
            bool result = false;

            if (CallListItemExists(callListGuid))
            {
                lock (_currentCallsListLockObj)
                {
                    result = _currentCallsList[callListGuid].GetCallAgentInitiatedCalls(agentId);
                }
            }

            return result;


        }

        #endregion // AgentSelectAndDialInitiator

        #endregion public methods
    }
}
