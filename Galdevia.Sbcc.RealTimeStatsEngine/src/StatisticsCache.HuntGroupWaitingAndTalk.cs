/*
 * Keeps real-time per-hunt-group counters in the shared _huntGroups dictionary, copying each
 * change onto the SYSTEM_HUNTGROUP entry so that entry carries system-wide totals, and offers
 * readers that derive talk time and talk averages from the same entries. Every change to
 * _huntGroups and every read of it happens under _huntGroupsLockObject, and most methods do
 * nothing at all when the dictionary is null or the hunt group id is unknown. Inbound and internal
 * calls go to separate counters chosen by CallSourceEnum, and other directions change nothing. The
 * queue methods also keep a CallWaitingDetail per call id in a global history and in a
 * per-hunt-group history, each under its own lock. These locks are taken one after another and
 * each is released before the hunt group lock is taken, so no two of them are ever held at once.
 * Decrements stop at zero and write a trace entry instead of going negative.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RTHelpers.Utilities;

using Galdevia.Sbcc.RealTimeManagement.DataContract;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public partial class StatisticsCache
    {
        /// <summary>
        /// Increments the hunt group overflowed calls waiting.
        /// </summary>
        /// <param name="hgId">The hg id.</param>
        /// <param name="callDirection">The call direction.</param>
        public void IncrementHuntGroupOverflowedCallsWaiting(int hgId, CallSourceEnum callDirection)
        {
            // The trace runs before any guard, so the call appears in the cache trace even when
            // the hunt group is unknown and nothing changes.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9260,
                       "IncrementHuntGroupOverflowedCallsWaiting - _huntGroups -> hgId = " + hgId + " Call Direction = " + callDirection);
            // A null dictionary means there is nothing to update, and the method returns without
            // error.
            if (_huntGroups != null)
            {
                // The lock covers the lookup and both the group and system updates, so no reader
                // sees one incremented without the other.
                lock (_huntGroupsLockObject)
                {
                    // Unknown hunt group ids are ignored. SYSTEM_HUNTGROUP is indexed without its
                    // own check, so that entry must be present whenever another id is found; the
                    // Dictionary indexer throws KeyNotFoundException for an absent key.
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        // Depending on what kind of call it is..you increment either inbound counter or internal counter
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // This is the count of inbound overflowed calls now waiting;
                            // DecrementHuntGroupOverflowedCallsWaiting lowers it again.
                            _huntGroups[hgId].IncommingOverFlowedCallsWaiting += 1;
                            // When hgId equals SYSTEM_HUNTGROUP, both increments land on the same
                            // entry, so it rises by 2 for the one call.
                            _huntGroups[SYSTEM_HUNTGROUP].IncommingOverFlowedCallsWaiting += 1;
                            // Only the group's new value is logged, not the system total.
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9261,
                                "IncrementHuntGroupOverflowedCallsWaiting -> IncommingOverFlowedCallsWaiting = " +
                                _huntGroups[hgId].IncommingOverFlowedCallsWaiting);

                            // Overflowed is a running total. Unlike the waiting count, the
                            // decrement method leaves it unchanged.
                            _huntGroups[hgId].Overflowed++;
                            _huntGroups[SYSTEM_HUNTGROUP].Overflowed++;


                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // This is the internal-call counterpart. Any CallSourceEnum value
                            // other than Inbound or Internal falls past both branches and changes
                            // nothing, although the entry trace was still written.
                            _huntGroups[hgId].InternalOverFlowedCallsWaiting += 1;
                            _huntGroups[SYSTEM_HUNTGROUP].InternalOverFlowedCallsWaiting += 1;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9262,
                              "IncrementHuntGroupOverflowedCallsWaiting -> InternalOverFlowedCallsWaiting = " +
                              _huntGroups[hgId].InternalOverFlowedCallsWaiting);

                            // This is the running internal overflow total, which the decrement
                            // also leaves unchanged.
                            _huntGroups[hgId].InternalOverflowed++;
                            _huntGroups[SYSTEM_HUNTGROUP].InternalOverflowed++;


                        }

                    }
                }

            }
        }

        /// <summary>
        /// Decrements the hunt group overflowed calls waiting.
        /// </summary>
        /// <param name="hgId">The hg id.</param>
        /// <param name="callDirection">The call direction.</param>
        public void DecrementHuntGroupOverflowedCallsWaiting(int hgId, CallSourceEnum callDirection)
        {
            // The guard order matches the increment: trace, null check, lock, then the hunt group
            // lookup.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9270,
                       "IncrementHuntGroupOverflowedCallsWaiting - _huntGroups -> hgId = " + hgId + " Call Direction = " + callDirection);
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        // Depending on what kind of call it is..you decrement either inbound counter or internal counter
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // The count has a floor of zero. A decrement with no matching
                            // increment is traced as an error instead of making the count
                            // negative. For example, with a count of 0 this branch is skipped and
                            // the error trace fires.
                            if (_huntGroups[hgId].IncommingOverFlowedCallsWaiting > 0)
                            {
                                _huntGroups[hgId].IncommingOverFlowedCallsWaiting -= 1;
                                // The system total is checked on its own and is lowered only when
                                // the group count was lowered. A group at 0 therefore never pulls
                                // the system total down, and the system total itself never drops
                                // below 0.
                                if (_huntGroups[SYSTEM_HUNTGROUP].IncommingOverFlowedCallsWaiting > 0)
                                {
                                    _huntGroups[SYSTEM_HUNTGROUP].IncommingOverFlowedCallsWaiting -= 1;
                                }
                                // The trace runs after the decrement and shows the value that
                                // remains.
                                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9271,
                                "IncrementHuntGroupOverflowedCallsWaiting -> IncommingOverFlowedCallsWaiting = " +
                                _huntGroups[hgId].IncommingOverFlowedCallsWaiting);
                            }
                            else
                            {
                                // Nothing is changed in this case; only the error entry is
                                // written.
                                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Error, 9261,
                                    "DecrementHuntGroupOverflowedCallsWaiting would go negative");
                            }

                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // The same zero floor applies to the internal overflowed waiting
                            // count.
                            if (_huntGroups[hgId].InternalOverFlowedCallsWaiting > 0)
                            {
                                _huntGroups[hgId].InternalOverFlowedCallsWaiting -= 1;
                                // As on the inbound side, the system total is lowered only
                                // alongside the group and never below 0.
                                if (_huntGroups[SYSTEM_HUNTGROUP].InternalOverFlowedCallsWaiting > 0)
                                {
                                    _huntGroups[SYSTEM_HUNTGROUP].InternalOverFlowedCallsWaiting -= 1;
                                }
                                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9272,
                                  "DecrementHuntGroupOverflowedCallsWaiting -> IncommingOverFlowedCallsWaiting = " +
                                  _huntGroups[hgId].IncommingOverFlowedCallsWaiting);
                            }
                            else
                            {
                                // When the internal count is already 0, only the error trace runs
                                // and no counter changes.
                                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Error, 9272,
                                    "DecrementHuntGroupOverflowedCallsWaiting would go negative");
                            }
                        }


                    }
                }

            }
        }

        /// <summary>
        /// Increments the hunt group lost call origin.
        /// </summary>
        /// <param name="hgId">The hg id.</param>
        /// <param name="callDirection">The call direction.</param>
        public void IncrementHuntGroupLostCallOrigin(int hgId, CallSourceEnum callDirection)
        {
            // Counts calls that overflowed from this hunt group and were lost, split by direction
            // and copied onto the system entry.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9150,
                "IncrementHuntGroupLostCallOrigin - _huntGroups -> hgId = " + hgId + " Call Direction = " + callDirection);
            if (_huntGroups != null)
            {
                // The lookup and both increments run under one lock, so the group and system
                // counts move together.
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        // Depending on what kind of call it is..you increment either inbound counter or internal counter
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // This trace shows the value before the increment.
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9155,
                                "IncommingOverFlowedFromAndLost = " + _huntGroups[hgId].IncommingOverFlowedFromAndLost);
                            _huntGroups[hgId].IncommingOverFlowedFromAndLost += 1;
                            _huntGroups[SYSTEM_HUNTGROUP].IncommingOverFlowedFromAndLost += 1;
                            // The early return makes the inbound and internal branches exclusive,
                            // even though the second test is a plain if.
                            return;
                        }
                        if (callDirection == CallSourceEnum.Internal)
                        {
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9156,
                                "InternalOverFlowedFromAndLost = " + _huntGroups[hgId].InternalOverFlowedFromAndLost);
                            // For internal calls, the group and system counts rise by one each.
                            // Other directions change nothing.
                            _huntGroups[hgId].InternalOverFlowedFromAndLost += 1;
                            _huntGroups[SYSTEM_HUNTGROUP].InternalOverFlowedFromAndLost += 1;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Increments hunt group calls waiting.
        /// </summary>
        /// <param name="hgId">The hg id.</param>
        /// <param name="callDirection">The call direction.</param>
        /// <param name="callId">The callid.</param>
        public void IncrementHuntGroupCallsWaiting(int hgId, CallSourceEnum callDirection, int callId)
        {
            // Records a call joining a hunt group queue. It first does the CallWaitingDetail
            // bookkeeping in both histories, then raises the waiting counters.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9280,
                "IncrementHuntGroupCallsWaiting - _huntGroups -> hgId = " + hgId + " Call Direction = " + callDirection + " CallId =" + callId);
            // An unknown hunt group id skips both the history bookkeeping and the counter update.
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                // This stays null when the global history is null. In that case the counters below
                // still change, but no per-call record is touched.
                CallWaitingDetail callWaitingDetail = null;
                // Any exception from the history bookkeeping is only traced. The counter update
                // after the catch still runs, with whatever record was obtained before the
                // failure.
                try
                {

                    if (_callWaitingGlobalHistory != null)
                    {
                        lock (_callWaitingGlobalHistoryLockObject)
                        {
                            // A call id that is already present keeps its original record, so
                            // FirstQueued and HuntGroup keep the values from the first time the
                            // call was queued.
                            if (!_callWaitingGlobalHistory.TryGetValue(callId, out callWaitingDetail))
                            {

                                callWaitingDetail = new CallWaitingDetail();

                                // Local clock time of the first queueing.
                                callWaitingDetail.FirstQueued = System.DateTime.Now;
                                callWaitingDetail.CurrentFocusHuntGroup = hgId;
                                callWaitingDetail.CallId = callId;
                                // HuntGroup holds the first group the call queued in.
                                // CurrentFocusHuntGroup is moved to the latest group further down.
                                callWaitingDetail.HuntGroup = hgId;
                                callWaitingDetail.CallState = CurrentCallState.Queued;

                                // The global history is keyed by call id, so there is at most one
                                // record per call.
                                _callWaitingGlobalHistory.Add(callId, callWaitingDetail);
                            }
                        }

                        Dictionary<int, CallWaitingDetail> callWaitingHgHistory = null;
                        // This separate lock is taken after the global lock was released. The same
                        // CallWaitingDetail instance is stored in both maps, so a change made
                        // through either map is seen in both.
                        lock (_callWaitingHuntGroupHistoryLockObject)
                        {
                            // The first call for a hunt group creates that group's dictionary,
                            // keyed by call id.
                            if (!_callWaitingHuntGroupHistory.ContainsKey(hgId))
                            {
                                callWaitingHgHistory = new Dictionary<int, CallWaitingDetail>();
                                callWaitingHgHistory.Add(callId, callWaitingDetail);
                                _callWaitingHuntGroupHistory.Add(hgId, callWaitingHgHistory);
                            }
                            else
                            {
                                // A call id already in this group is skipped, because
                                // Dictionary.Add throws ArgumentException for an existing key.
                                if (!_callWaitingHuntGroupHistory[hgId].ContainsKey(callId))
                                {
                                    _callWaitingHuntGroupHistory[hgId].Add(callId, callWaitingDetail);
                                }
                            }
                        }
                    }



                }
                catch (Exception ex)
                {

                    // Only the message is logged, on the call-waiting trace source rather than the
                    // cache one.
                    RealtimeUtilities.CallWaitingTraceSource.TraceEvent(TraceEventType.Error, 9281, ex.Message);
                }


                // Example: call 500 is queued first in group 10, then in group 20. The second call
                // finds the existing record with HuntGroup 10, adds it to group 20's dictionary,
                // and here sets CurrentFocusHuntGroup to 20 while HuntGroup stays 10.
                if (callWaitingDetail != null)
                {
                    if (callWaitingDetail.CurrentFocusHuntGroup != hgId)
                    {
                        callWaitingDetail.CurrentFocusHuntGroup = hgId;

                    }
                }

                // The counter update takes only the hunt group lock. The record's tally fields are
                // changed under this lock, not under the history locks.
                lock (_huntGroupsLockObject)
                {
                if (callDirection == CallSourceEnum.Inbound)
                {
                    // The inbound waiting count rises for both the group and the system entry.
                    _huntGroups[hgId].CallsWaiting++;
                    _huntGroups[SYSTEM_HUNTGROUP].CallsWaiting++;

                    RealtimeUtilities.CallWaitingTraceSource.TraceEvent(TraceEventType.Verbose, 9281,
                  "IncrementHuntGroupCallsWaiting -> CallsWaiting = " + _huntGroups[hgId].CallsWaiting + " CallId =" + callId + " HG = " + hgId);
                    if (callWaitingDetail != null)
                    {
                        // This is a per-call tally of inbound queue increments.
                        // DecrementHuntGroupCallsWaiting keeps the matching QDecrementCount, so
                        // comparing the two shows whether a call's ups and downs balanced.
                        callWaitingDetail.QIncrementCount++;
                    }
                }
                else if (callDirection == CallSourceEnum.Internal)
                {
                    // The internal waiting count is paired with the system entry in the same way.
                    _huntGroups[hgId].InternalCallsWaiting++;
                    _huntGroups[SYSTEM_HUNTGROUP].InternalCallsWaiting++;

                    RealtimeUtilities.CallWaitingTraceSource.TraceEvent(TraceEventType.Verbose, 9282,
                      "IncrementHuntGroupCallsWaiting -> InternalCallsWaiting = " + _huntGroups[hgId].InternalCallsWaiting + " CallId =" + callId + " HG = " + hgId);
                    if (callWaitingDetail != null)
                    {
                        // This internal tally pairs with the QInternalDecrementCount kept by the
                        // decrement.
                        callWaitingDetail.QInternalIncrementCount++;
                    }
                }
                }
            }
        }

        /// <summary>
        /// Decrements hunt group calls waiting.
        /// </summary>
        /// <param name="hgId">The hg id.</param>
        /// <param name="callDirection">The call direction.</param>
        /// <param name="callId">The call id.</param>
        public void DecrementHuntGroupCallsWaiting(int hgId, CallSourceEnum callDirection, int callId)
        {
            // Records a call leaving a hunt group queue. It keeps the same two histories as the
            // increment and lowers the waiting counters without going below zero.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9290,
                "DecrementHuntGroupCallsWaiting - _huntGroups -> hgId = " + hgId + " Call Direction = " + callDirection + " CallId =" + callId);
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                CallWaitingDetail callWaitingDetail = null;
                try
                {

                    // A decrement for an unseen call id still creates a record, so the per-call
                    // tallies are kept even when no matching increment was recorded.
                    lock (_callWaitingGlobalHistoryLockObject)
                    {
                        if (!_callWaitingGlobalHistory.TryGetValue(callId, out callWaitingDetail))
                        {
                            // A record created here has only CallId and HuntGroup set.
                            // FirstQueued, CurrentFocusHuntGroup and CallState keep their default
                            // values.
                            callWaitingDetail = new CallWaitingDetail();
                            callWaitingDetail.CallId = callId;
                            callWaitingDetail.HuntGroup = hgId;
                            _callWaitingGlobalHistory.Add(callId, callWaitingDetail);
                        }
                    }

                    Dictionary<int, CallWaitingDetail> callWaitingHgHistory = null;
                    // The per-group registration is the same as in the increment. A call
                    // decremented in a group it never queued in therefore still appears in that
                    // group's history.
                    lock (_callWaitingHuntGroupHistoryLockObject)
                    {
                        if (!_callWaitingHuntGroupHistory.ContainsKey(hgId))
                        {
                            callWaitingHgHistory = new Dictionary<int, CallWaitingDetail>();
                            callWaitingHgHistory.Add(callId, callWaitingDetail);
                            _callWaitingHuntGroupHistory.Add(hgId, callWaitingHgHistory);
                        }
                        else
                        {
                            if (!_callWaitingHuntGroupHistory[hgId].ContainsKey(callId))
                            {
                                _callWaitingHuntGroupHistory[hgId].Add(callId, callWaitingDetail);
                            }
                        }
                    }


                }
                catch (Exception ex)
                {

                    // As in the increment, the error is only traced and the counters below are
                    // still adjusted.
                    RealtimeUtilities.CallWaitingTraceSource.TraceEvent(TraceEventType.Error, 9291, ex.Message);
                }


                // CurrentFocusHuntGroup is not changed when a call leaves a queue.
                lock (_huntGroupsLockObject)
                {
                if (callDirection == CallSourceEnum.Inbound)
                {
                    // The tally counts the request even when the counter below is already zero.
                    // Example: with CallsWaiting at 0, a decrement leaves it at 0 and logs the
                    // zero case, yet QDecrementCount rises above QIncrementCount.
                    if (callWaitingDetail != null)
                    {
                        callWaitingDetail.QDecrementCount++;
                    }
                    // Zero floor for the group's inbound waiting count.
                    if (_huntGroups[hgId].CallsWaiting > 0)
                    {
                        _huntGroups[hgId].CallsWaiting--;
                        // The system total is lowered only alongside the group and never below 0.
                        if (_huntGroups[SYSTEM_HUNTGROUP].CallsWaiting > 0)
                        {
                            _huntGroups[SYSTEM_HUNTGROUP].CallsWaiting--;
                        }
                        RealtimeUtilities.CallWaitingTraceSource.TraceEvent(TraceEventType.Verbose, 9291,
                  "DecrementHuntGroupCallsWaiting -> CallsWaiting = " + _huntGroups[hgId].CallsWaiting + " CallId =" + callId + " HG = " + hgId);

                    }
                    else
                    {
                        // A decrement at zero is logged at verbose level, not as an error.
                        RealtimeUtilities.CallWaitingTraceSource.TraceEvent(TraceEventType.Verbose, 9392,
                  "DecrementHuntGroupCallsWaiting -> [CallWait Zero] CallsWaiting = " + _huntGroups[hgId].CallsWaiting + " CallId =" + callId + " HG = " + hgId);
                    }

                }
                else if (callDirection == CallSourceEnum.Internal)
                {

                    // The internal tally is counted before the floor check, like the inbound one.
                    if (callWaitingDetail != null)
                    {
                        callWaitingDetail.QInternalDecrementCount++;
                    }
                    // Zero floor for the internal waiting count.
                    if (_huntGroups[hgId].InternalCallsWaiting > 0)
                    {
                        _huntGroups[hgId].InternalCallsWaiting--;
                        // As for inbound, the system's internal total is lowered only with the
                        // group and never below 0.
                        if (_huntGroups[SYSTEM_HUNTGROUP].InternalCallsWaiting > 0)
                        {
                            _huntGroups[SYSTEM_HUNTGROUP].InternalCallsWaiting--;
                        }
                        RealtimeUtilities.CallWaitingTraceSource.TraceEvent(TraceEventType.Verbose, 9292,
                    "DecrementHuntGroupCallsWaiting -> InternalCallsWaiting = " + _huntGroups[hgId].InternalCallsWaiting + " CallId =" + callId + " HG = " + hgId);
                    }
                    else
                    {
                        // Nothing changes here; only the zero case is traced.
                        RealtimeUtilities.CallWaitingTraceSource.TraceEvent(TraceEventType.Verbose, 9392,
                            "DecrementHuntGroupCallsWaiting -> [CallWait Zero] InternalCallsWaiting = " + _huntGroups[hgId].InternalCallsWaiting + " CallId =" + callId + " HG = " + hgId);
                    }


                }
                }
            }
        }

        /// <summary>
        /// Sets the hunt group wait details.
        /// </summary>
        /// <param name="hgId">The hg id.</param>
        /// <param name="callDirection">The call direction.</param>
        /// <param name="waitSeconds">The wait seconds.</param>
        public void IncrementHuntGroupWaitDetails(int hgId, CallSourceEnum callDirection, int waitSeconds)
        {
            // This method assigns rather than adds: the wait values become waitSeconds and replace
            // what was stored. For example, with TotalWaitSeconds at 40, a call with waitSeconds
            // 12 leaves both LongestWaitPeakSeconds and TotalWaitSeconds at 12. The system entry
            // is not updated here.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 93300,
                   "IncrementHuntGroupWaitDetails - _huntGroups -> hgId = " + hgId + " Call Direction = " + callDirection);
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    // Unknown ids, or a null dictionary, leave every value unchanged.
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        // Depending on what kind of call it is..you set either inbound values or internal values
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // Set the LongestWaitPeakSeconds and TotalWaitSeconds to the waitSeconds, because it is the first time the HG is entered into by the call
                            _huntGroups[hgId].LongestWaitPeakSeconds = waitSeconds;
                            // After this line, the peak and the total hold the same value.
                            _huntGroups[hgId].TotalWaitSeconds = waitSeconds;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92300,
                                "IncrementHuntGroupWaitDetails -> LongestWaitPeakSeconds = " + _huntGroups[hgId].LongestWaitPeakSeconds);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // Set the LongestWaitPeakSeconds and TotalWaitSeconds to the waitSeconds, because it is the first time the HG is entered into by the call
                            _huntGroups[hgId].LongestWaitPeakSecondsInternal = waitSeconds;
                            // Internal counterpart of the inbound assignment. Other directions
                            // change nothing.
                            _huntGroups[hgId].TotalWaitSecondsInternal = waitSeconds;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92300,
                                "IncrementHuntGroupWaitDetails -> LongestWaitPeakSecondsInternal = " + _huntGroups[hgId].LongestWaitPeakSecondsInternal);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the overflow hunt group wait details.
        /// </summary>
        /// <param name="hgId">The hg id.</param>
        /// <param name="callDirection">The call direction.</param>
        /// <param name="waitSeconds">The wait seconds.</param>
        public void IncrementOverflowHuntGroupWaitDetails(int hgId, CallSourceEnum callDirection, int waitSeconds)
        {
            // Uses the same assignment pattern for the overflow wait values. It also overwrites
            // the ordinary longest-wait peak for the same direction with waitSeconds.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 93300,
                   "IncrementHuntGroupWaitDetails - _huntGroups -> hgId = " + hgId + " Call Direction = " + callDirection);
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        // Depending on what kind of call it is..you set either inbound values or internal values
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // Set the LongestOverflowWaitPeakSeconds and TotalOverflowWaitSeconds to the waitSeconds, because it is the first time the HG is entered into by the call
                            _huntGroups[hgId].LongestOverflowWaitPeakSeconds = waitSeconds;
                            // Example: waitSeconds 30 leaves LongestOverflowWaitPeakSeconds,
                            // TotalOverflowWaitSeconds and LongestWaitPeakSeconds all at 30.
                            // TotalWaitSeconds is left as it was.
                            _huntGroups[hgId].TotalOverflowWaitSeconds = waitSeconds;
                            // Set the LongestWaitPeakSeconds to the waitSeconds, because it is the first time the HG is entered into by the call
                            _huntGroups[hgId].LongestWaitPeakSeconds = waitSeconds;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92300,
                                "IncrementOverflowHuntGroupWaitDetails -> LongestOverflowWaitPeakSeconds = " + _huntGroups[hgId].LongestOverflowWaitPeakSeconds);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // Set the LongestOverflowWaitPeakSeconds and TotalOverflowWaitSeconds to the waitSeconds, because it is the first time the HG is entered into by the call
                            _huntGroups[hgId].LongestOverflowWaitPeakSecondsInternal = waitSeconds;
                            // Internal counterparts, including LongestWaitPeakSecondsInternal.
                            // TotalWaitSecondsInternal is left as it was.
                            _huntGroups[hgId].TotalOverflowWaitSecondsInternal = waitSeconds;
                            // Set the LongestWaitPeakSecondsInternal to the waitSeconds, because it is the first time the HG is entered into by the call
                            _huntGroups[hgId].LongestWaitPeakSecondsInternal = waitSeconds;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92300,
                                "IncrementOverflowHuntGroupWaitDetails -> LongestOverflowWaitPeakSecondsInternal = " + _huntGroups[hgId].LongestWaitPeakSecondsInternal);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the hunt group transfer from call origin.
        /// </summary>
        /// <param name="hgId">The hg id.</param>
        /// <param name="callDirection">The call direction.</param>
        public int GetHuntGroupTransferFromCallOrigin(int hgId, CallSourceEnum callDirection)
        {
            // Reads the transferred-from count for one group and direction.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92500, "GetHuntGroupTransferFrom >>>>>");
            // Stays 0 for a null dictionary, an unknown id, or a direction other than Inbound or
            // Internal.
            int transferFromCount = 0;
            if (_huntGroups != null)
            {
                // The lookup and read happen under the same lock that
                // IncrementHuntGroupTransferFromCallOrigin uses.
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92501,
                        "Checking _huntGroup Contains Key Value = HgId:" + hgId);
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        // Depending on what kind of call it is..you read either inbound counter or internal counter
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // For SYSTEM_HUNTGROUP this reads the copied total that the increment
                            // below adds to for every other group.
                            transferFromCount = _huntGroups[hgId].TransferedFrom;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92502,
                                "The hgId - Inbound Transferred From value = " + transferFromCount);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            transferFromCount = _huntGroups[hgId].TransferedFromInternal;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92503,
                                "The hgId - Internal Transferred value = " + transferFromCount);
                        }
                    }
                }
            }
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92500, "<<<<<<< GetHuntGroupTransferFrom");
            // Callers cannot tell an unknown hunt group from a real count of 0.
            return transferFromCount;
        }


        /// <summary>
        /// Increments the hunt group transfer from call origin.
        /// </summary>
        /// <param name="hgId">The hg id.</param>
        /// <param name="callDirection">The call direction.</param>
        public void IncrementHuntGroupTransferFromCallOrigin(int hgId, CallSourceEnum callDirection)
        {
            // Counts calls transferred out of a hunt group, split by direction and copied onto the
            // system entry.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9150,
                "IncrementHuntGroupTransferredFromCallOrigin - _huntGroups -> hgId = " + hgId + " Call Direction = " + callDirection);
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    // Unknown ids are ignored. The system entry is indexed without a check, as in
                    // the other counters.
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        // Depending on what kind of call it is..you increment either inbound counter or internal counter
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // This trace shows the value before the increment.
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9155,
                                "_transferedFrom = " + _huntGroups[hgId].TransferedFrom);
                            // The guard stops the system entry from counting one call twice. An
                            // hgId equal to SYSTEM_HUNTGROUP changes nothing; without the guard,
                            // both increments would land on that one entry.
                            if (hgId != SYSTEM_HUNTGROUP)
                            {
                                _huntGroups[hgId].TransferedFrom += 1;
                                _huntGroups[SYSTEM_HUNTGROUP].TransferedFrom += 1;
                            }
                            // The method returns even when the guard skipped the increment, so the
                            // internal branch never runs for an inbound call.
                            return;
                        }
                        if (callDirection == CallSourceEnum.Internal)
                        {
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9156,
                                "_transferedFromInternal = " + _huntGroups[hgId].TransferedFromInternal);
                            // The same guard applies to internal transfers.
                            if (hgId != SYSTEM_HUNTGROUP)
                            {
                                _huntGroups[hgId].TransferedFromInternal += 1;
                                _huntGroups[SYSTEM_HUNTGROUP].TransferedFromInternal += 1;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the hunt group talk.
        /// </summary>
        /// <param name="hgId">The hg id.</param>
        /// <param name="callDirection">The call direction.</param>
        public float GetHuntGroupTalk(int hgId, CallSourceEnum callDirection)
        {
            // Returns the accumulated seconds of one direction's state for a hunt group, as a
            // float.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92200, "GetHuntGroupTalk >>>>>");
            // Stays 0 for a null dictionary, an unknown id, or an unmatched direction.
            float hgTalk = 0;

            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92201,
                        "Checking _huntGroup Contains Key Value = HgId:" + hgId);
                    // Each direction maps to its own TimeSpan. Outbound is handled here as well,
                    // not just Inbound and Internal.
                    switch (callDirection)
                    {
                        case CallSourceEnum.Outbound:
                            // TotalSeconds is a double that includes fractional seconds. Casting
                            // it to float keeps the fraction but with fewer significant digits.
                            hgTalk = (float)_huntGroups[hgId].TimeInOutBoundState.TotalSeconds;
                            break;
                        case CallSourceEnum.Inbound:
                            hgTalk = (float)_huntGroups[hgId].TimeInInBoundState.TotalSeconds;
                            break;
                        case CallSourceEnum.Internal:
                            hgTalk = (float)_huntGroups[hgId].TimeInInternalState.TotalSeconds;
                            break;
                        // Any other CallSourceEnum value leaves the result at 0.
                        default:
                            
                            break;
                    }
                }
            }
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92200, "<<<<<<< GetHuntGroupTalk");

            // The value returned is total time, not an average per call.
            return hgTalk;
        }

        /// <summary>
        /// Gets the hunt group talk total.
        /// </summary>
        /// <param name="hgId">The hg id.</param>
        public float GetHuntGroupTalkTotal(int hgId)
        {
            // Adds outbound and inbound talk seconds; internal time is not included. For example,
            // 120 s outbound and 300 s inbound return 420.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92200, "GetHuntGroupTalkTotal >>>>>");
            // Stays 0 when the dictionary is null or the id is unknown.
            float hgTalk = 0;

            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92201,
                        "Checking _huntGroup Contains Key Value = HgId:" + hgId);

                    // Each TimeSpan is cast to float separately before the two are added.
                    hgTalk = (float)_huntGroups[hgId].TimeInOutBoundState.TotalSeconds + (float)_huntGroups[hgId].TimeInInBoundState.TotalSeconds;
                }
            }
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92200, "<<<<<<< GetHuntGroupTalkTotal");

            return hgTalk;
        }

        /// <summary>
        /// Get talk average for hunt group
        /// </summary>
        /// <param name="hgId">The hg id.</param>
        /// <param name="callDirection">The call direction.</param>
        public float GetTalkAverageHuntGroup(int hgId, CallSourceEnum callDirection)
        {
            // Returns the average talk seconds per call for one direction. It is 0 when the
            // divisor is zero or the direction is neither Inbound nor Outbound.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92200, "GetTalkAverageHuntGroup >>>>>");
            // Returned unchanged as 0 when no branch below assigns it.
            float hgTalkAverage = 0;
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92201,
                        "Checking _huntGroup Contains Key Value = HgId:" + hgId);

                    switch (callDirection)
                    {
                        case CallSourceEnum.Inbound:
                            // The guard keeps the result at 0. Without it, float division by zero
                            // would give Infinity or NaN instead of throwing.
                            if (_huntGroups[hgId].Answered != 0)
                            {
                                // Example: 300 s inbound over Answered 4 gives 75. Because the
                                // numerator is a float, this is floating-point division, so 10 s
                                // over 4 calls gives 2.5, not 2.
                                hgTalkAverage = ((float)_huntGroups[hgId].TimeInInBoundState.TotalSeconds / _huntGroups[hgId].Answered);
                            }
                            break;

                        case CallSourceEnum.Outbound:
                            // Outbound divides by OutgoingTrunkSiezed instead of by answered
                            // calls, again guarded against zero.
                            if (_huntGroups[hgId].OutgoingTrunkSiezed != 0)
                            {
                                hgTalkAverage = ((float)_huntGroups[hgId].TimeInOutBoundState.TotalSeconds / _huntGroups[hgId].OutgoingTrunkSiezed);
                            }
                            break;
                        // Internal and any other direction return 0 here, even though
                        // GetHuntGroupTalk reports internal time.
                        default:
                            break;
                    }
                }
            }
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92200, "<<<<<<< GetTalkAverageHuntGroup");
            // The result is a float average in seconds, or 0 when no average could be formed.
            return hgTalkAverage;
        }
    }
}
