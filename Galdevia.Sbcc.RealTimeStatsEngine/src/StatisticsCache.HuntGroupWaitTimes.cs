/*
 * Reads per-hunt-group wait-time, overflow and presented-call statistics from the shared
 * _huntGroups cache. It also keeps, for each group, lists of the start times of calls still queued
 * as they enter, overflow between, return to and leave hunt groups. Every method checks that
 * _huntGroups is not null and takes _huntGroupsLockObject before touching it. Each getter returns
 * 0 when the collection is null, the id is absent or the direction is neither Inbound nor
 * Internal. Passing SYSTEM_HUNTGROUP to the combined-average and peak getters aggregates over live
 * groups instead of reading one record. Per direction, the queue lists are a regular list and an
 * overflow list, keyed by the call id as text and holding the call's original start time.
 */
using System ;
using System.Collections.Generic ;
using System.Diagnostics ;
using System.Timers ;

using Galdevia.Sbcc.RTHelpers.Utilities ;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts ;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
	public partial class StatisticsCache
	{
        /// <summary>
        /// Returns the combined average wait in seconds for one group and direction. For
        /// SYSTEM_HUNTGROUP it instead returns an unweighted mean of the other live groups'
        /// combined averages. The SYSTEM_HUNTGROUP entry must itself be in _huntGroups, because the
        /// aggregate is only reached after the ContainsKey check.
        /// </summary>
        public UInt32 GetHuntGroupCombinedCallWaitingAvg(int hgId, CallSourceEnum callDirection)
        {
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9166, "GetHuntGroupCombinedCallWaitingAvg >>>>>");
            // Stays 0 for a null collection, an unknown id, a direction other than Inbound or
            // Internal, or an aggregate with no contributing groups.
            UInt32 count = 0;

            if (_huntGroups != null)
            {
                // The lock guards both the single lookup and the enumeration of _huntGroups.Values
                // below, so the dictionary cannot change while it is being read.
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        // A regular group's own stored average is returned as it is, with no
                        // further arithmetic.
                        if (hgId != SYSTEM_HUNTGROUP)
                        {
                            if (callDirection == CallSourceEnum.Inbound)
                                count = (UInt32)_huntGroups[hgId].CombinedIncommingAgerageWaitSeconds;
                            else if (callDirection == CallSourceEnum.Internal)
                                count = (UInt32)_huntGroups[hgId].CombinedInternalAgerageWaitSeconds;
                        }
                        else
                        {
                            //Get the total for No HuntGroup 
                            if (callDirection == CallSourceEnum.Inbound)
                            {
                                // Counts only the groups that added to the sum, so the divisor
                                // matches the number of averages summed.
                                int counter = 0;
                                foreach (HG hg in _huntGroups.Values)
                                {
                                    // Skips the system entry itself, any group named NON_HUNTGROUP
                                    // and destroyed groups; a DestroyDate of DateTime.MinValue
                                    // marks a group that is still live.
                                    if ((hg.HGID != SYSTEM_HUNTGROUP) && (NON_HUNTGROUP != hg.Name) && (hg.DestroyDate == DateTime.MinValue))
                                        if (hg.CombinedIncommingAgerageWaitSeconds != 0)
                                        {
                                            // Groups whose average is 0 are left out of both the
                                            // sum and the count, so idle groups do not pull the
                                            // mean down. For averages 30, 0 and 50, count becomes
                                            // 80 and counter becomes 2.
                                            count += (UInt32)hg.CombinedIncommingAgerageWaitSeconds;
                                            counter++;
                                        }
                                }
                                // With counter 2 and a sum of 80 the result is 40. With counter 1
                                // the sum already equals the single average, and with counter 0 no
                                // division happens, so the result stays 0.
                                if (counter > 1)
                                    count /= (uint)counter;
                            }
                            else if (callDirection == CallSourceEnum.Internal)
                            {
                                // Same aggregation as the inbound branch, but over the internal
                                // combined averages.
                                int counter = 0;
                                foreach (HG hg in _huntGroups.Values)
                                {
                                    if ((hg.HGID != SYSTEM_HUNTGROUP) && (NON_HUNTGROUP != hg.Name) && (hg.DestroyDate == DateTime.MinValue))
                                        if (hg.CombinedInternalAgerageWaitSeconds != 0)
                                        {
                                            count += (UInt32)hg.CombinedInternalAgerageWaitSeconds;
                                            counter++;
                                        }
                                }
                                if (counter > 1)
                                    count /= (uint)counter;
                            }
                        }
                    }

                }
            }
            return count;
        }

        /// <summary>
        /// Returns one group's average wait in seconds for the given direction. When forOverflow is
        /// true it reads the overflow average instead. Unlike the combined and peak getters,
        /// SYSTEM_HUNTGROUP is read as an ordinary record with no aggregation.
        /// </summary>
        public UInt32 GetHuntGroupCallWaitingAvgWait(int hgId, CallSourceEnum callDirection, bool forOverflow)
        {
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, "GetHuntGroupCallWaitingAvgWait >>>>>");
            UInt32 count = 0;

            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9261, "Checking _huntGroup Contains Key Value = HgId:" + hgId);
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        // Unknown directions fall through both branches, and count stays 0.
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            if (forOverflow == false)
                                count = (UInt32)_huntGroups[hgId].AverageWaitSeconds;
                            else
                                count = (UInt32)_huntGroups[hgId].OverflowAverageWaitSeconds;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - Inbound GetHuntGroupCallWaitingAvgWait value = " + count);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            if (forOverflow == false)
                                count = (UInt32)_huntGroups[hgId].AverageWaitSecondsInternal;
                            else
                                count = (UInt32)_huntGroups[hgId].OverflowAverageWaitSecondsInternal;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - Internal GetHuntGroupCallWaitingAvgWait value = " + count);
                        }
                    }
                    else
                    {
                        // A missing id is only traced, and the caller still receives 0, which
                        // looks the same as a real zero average.
                        RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId was not found in the global hunt group, _huntGroups count = " + _huntGroups.Count);
                    }
                }
            }
            else
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9161, "The hunt groups collection is null");
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, "<<<<<<< GetHuntGroupCallWaitingAvgWait");
            return count;
        }
        /// <summary>
        /// Returns the longest wait peak in seconds for one group, direction and overflow choice.
        /// For SYSTEM_HUNTGROUP it returns the maximum of the chosen peak over all live non-system
        /// groups.
        /// </summary>
        public UInt32 GetHuntGroupCallWaitingPeak(int hgId, CallSourceEnum callDirection, bool forOverflow)
        {
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, "GetHuntGroupCallWaitingPeak >>>>>");
            // Starting at 0 also makes 0 the result of the maximum when no live group qualifies.
            UInt32 count = 0;

            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9261, "Checking _huntGroup Contains Key Value = HgId:" + hgId);
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        // A regular group's stored peak is returned directly.
                        if (hgId != SYSTEM_HUNTGROUP)
                        {
                            if (callDirection == CallSourceEnum.Inbound)
                            {
                                if (forOverflow == false)
                                    count = (UInt32)_huntGroups[hgId].LongestWaitPeakSeconds;
                                else
                                    count = (UInt32)_huntGroups[hgId].LongestOverflowWaitPeakSeconds;
                                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - Inbound GetHuntGroupCallWaitingPeak value = " + count);
                            }
                            else if (callDirection == CallSourceEnum.Internal)
                            {
                                if (forOverflow == false)
                                    count = (UInt32)_huntGroups[hgId].LongestWaitPeakSecondsInternal;
                                else
                                    count = (UInt32)_huntGroups[hgId].LongestOverflowWaitPeakSecondsInternal;
                                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - Internal GetHuntGroupCallWaitingPeak value = " + count);
                            }
                        }
                        else
                        {
                            //Get the total for No HuntGroup 
                            if (callDirection == CallSourceEnum.Inbound)
                            {
                                // Unlike the combined average, this aggregate does not exclude the
                                // group named NON_HUNTGROUP, and zero peaks need no filtering
                                // because Math.Max ignores them. For peaks 12, 45 and 30, count
                                // goes 12, 45, 45.
                                if (forOverflow == false)
                                {
                                    foreach (HG hg in _huntGroups.Values)
                                    {
                                        //Get Only non Destroyed
                                        if ((hg.HGID != SYSTEM_HUNTGROUP) && (hg.DestroyDate == DateTime.MinValue))
                                            count = Math.Max((UInt32)hg.LongestWaitPeakSeconds, count);
                                    }
                                }
                                else
                                {
                                    foreach (HG hg in _huntGroups.Values)
                                    {
                                        //Get Only non Destroyed
                                        if ((hg.HGID != SYSTEM_HUNTGROUP) && (hg.DestroyDate == DateTime.MinValue))
                                            count = Math.Max((UInt32)hg.LongestOverflowWaitPeakSeconds, count);
                                    }
                                }
                                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - Inbound GetHuntGroupCallWaitingPeak value = " + count);
                            }
                            else if (callDirection == CallSourceEnum.Internal)
                            {
                                // Same maximum as the inbound branch, over the internal regular or
                                // internal overflow peaks.
                                if (forOverflow == false)
                                {
                                    foreach (HG hg in _huntGroups.Values)
                                    {
                                        //Get Only non Destroyed
                                        if ((hg.HGID != SYSTEM_HUNTGROUP) && (hg.DestroyDate == DateTime.MinValue))
                                            count = Math.Max((UInt32)hg.LongestWaitPeakSecondsInternal, count);
                                    }
                                }
                                else
                                {
                                    foreach (HG hg in _huntGroups.Values)
                                    {
                                        //Get Only non Destroyed
                                        if ((hg.HGID != SYSTEM_HUNTGROUP) && (hg.DestroyDate == DateTime.MinValue))
                                            count = Math.Max((UInt32)hg.LongestOverflowWaitPeakSecondsInternal, count);
                                    }
                                }
                                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - Internal GetHuntGroupCallWaitingPeak value = " + count);
                            }
                        }
                    }
                    else
                    {
                        RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId was not found in the global hunt group, _huntGroups count = " + _huntGroups.Count);
                    }
                }
            }
            else
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9161, "The hunt groups collection is null");
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, "<<<<<<< GetHuntGroupCallWaitingPeak");
            return count;
        }

        /// <summary>
        /// Returns how many overflowed calls are currently waiting in one group for the given
        /// direction. There is no SYSTEM_HUNTGROUP aggregation, and 0 is returned when the group or
        /// direction is not matched.
        /// </summary>
        public int GetHuntGroupOverflowedCallWaiting(int hgId, CallSourceEnum callDirection)
        {
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, "GetHuntGroupOverflowedCallWaiting >>>>>");
            int count = 0;

            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9161, "Checking _huntGroup Contains Key Value = HgId:" + hgId);
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // The stored counter is returned as it is, with no cast, because the
                            // result type is int.
                            count = _huntGroups[hgId].IncommingOverFlowedCallsWaiting;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - Inbound Overflowed Calls Waiting value = " + count);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            count = _huntGroups[hgId].InternalOverFlowedCallsWaiting;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - Internal InternalOverflowed Calls Waitnig value = " + count);
                        }
                    }
                    else
                    {
                        RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId was not found in the global hunt group, _huntGroups count = " + _huntGroups.Count);
                    }
                }
            }
            else
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9161, "The hunt groups collection is null");
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, "<<<<<<< GetHuntGroupOverflowedCallWaiting");
            return count;
        }

        /// <summary>
        /// Returns one group's running total of overflowed calls for the given direction, read from
        /// Overflowed or InternalOverflowed. The result is 0 when the group is missing or the
        /// direction is not matched.
        /// </summary>
        public int GetHuntGroupOverflowedTotalsOrigin(int hgId, CallSourceEnum callDirection)
        {
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, "GetHuntGroupOverflowedTotalsOrigin >>>>>");
            int count = 0;

            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9161, "Checking _huntGroup Contains Key Value = HgId:" + hgId);
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            count = _huntGroups[hgId].Overflowed;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - Inbound Overflowed  value = " + count);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            count = _huntGroups[hgId].InternalOverflowed;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - Internal InternalOverflowed value = " + count);
                        }
                    }
                    else
                    {
                        RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId was not found in the global hunt group, _huntGroups count = " + _huntGroups.Count);
                    }
                }
            }
            else
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9161, "The hunt groups collection is null");
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, "<<<<<<< GetHuntGroupOverflowedTotalsOrigin");
            return count;
        }

        /// <summary>
        /// Returns the number of calls presented to one group as a sum of six outcome counters for
        /// the direction. Unlike the other getters, it traces nothing when the group or collection
        /// is missing, and simply returns 0.
        /// </summary>
        public int GetHuntGroupPresentedCall(int hgId, CallSourceEnum callDirection)
        {

            // The trace text names GetHuntGroupAnsweredCall, and the event ids in this method are
            // in the 922xx range rather than the 916x range used by the other getters.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92200, "GetHuntGroupAnsweredCall >>>>>");
            int count = 0;

            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92201, "Checking _huntGroup Contains Key Value = HgId:" + hgId);
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // Inbound presented calls are the sum of answered, lost,
                            // overflowed-and-lost, answered by voice mail, answered other and
                            // overflowed-and-answered. For 10, 2, 1, 3, 0 and 4 the result is 20.
                            count = _huntGroups[hgId].Answered + _huntGroups[hgId].Lost + _huntGroups[hgId].IncommingOverFlowedFromAndLost + _huntGroups[hgId].AnsweredVoiceMail + _huntGroups[hgId].AnsweredOther + _huntGroups[hgId].IncommingOverFlowedFromAndAnswered;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92202, "The hgId - Inbound Answered value = " + count);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // The internal sum uses InternalRecvd in the place where the inbound
                            // sum uses Answered, and the matching Internal counters for the other
                            // five terms.
                            count = _huntGroups[hgId].InternalRecvd + _huntGroups[hgId].InternalLost + _huntGroups[hgId].InternalOverFlowedFromAndLost + _huntGroups[hgId].InternalAnsweredVoiceMail + _huntGroups[hgId].InternalAnsweredOther + _huntGroups[hgId].InternalOverFlowedFromAndAnswered;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92203, "The hgId - Internal Recvd value = " + count);
                        }
                    }
                }
            }
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92200, "<<<<<<< GetHuntGroupAnsweredCall");
            return count;
        }

        /// <summary>
        /// Records when a call started waiting in a group's regular queue list for its direction.
        /// Later overflow methods copy this start time on, so wait time keeps being measured from
        /// the first queueing.
        /// </summary>
        public void AddHuntGroupLongestTimeInCurrentQueue(int hgId, int callId, DateTime startDate, CallSourceEnum callDirection)
        {
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // Only a call that is not yet listed is added. A repeated report for
                            // the same call keeps the first start time, and Add is never reached
                            // with a key that already exists.
                            if (_huntGroups[hgId].LongestWaitTimeInCurrentQueueExternal.Contains(callId.ToString()) == false)
                            {
                                _huntGroups[hgId].LongestWaitTimeInCurrentQueueExternal.Add(callId.ToString(), startDate);
                            }
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {

                            if (_huntGroups[hgId].LongestWaitTimeInCurrentQueueInternal.Contains(callId.ToString()) == false)
                            {
                                _huntGroups[hgId].LongestWaitTimeInCurrentQueueInternal.Add(callId.ToString(), startDate);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Moves a queued call's start time on overflow. In overflowParent, the entry goes from the
        /// regular list to the overflow list. In hgId, the same start time is added to the regular
        /// list. Only hgId is checked with ContainsKey, and overflowParent is indexed directly.
        /// </summary>
        public void AddOverflowHuntGroupLongestTimeInCurrentQueue(int overflowParent, int hgId, int callId, CallSourceEnum callDirection)
        {
            Object dt = 0;
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // If overflowParent already has the call in its overflow list, the
                            // whole move is skipped, so repeating the overflow changes nothing.
                            if (_huntGroups[overflowParent].OverflowLongestWaitTimeInCurrentQueueExternal.Contains(callId.ToString()) == false)
                            {

                                // The value read is the start time recorded by
                                // AddHuntGroupLongestTimeInCurrentQueue, and it is passed on
                                // unchanged.
                                dt = _huntGroups[overflowParent].LongestWaitTimeInCurrentQueueExternal[callId.ToString()];
                                // Parking the entry in overflowParent's overflow list lets
                                // OverflowBackToHuntGroupLongestTimeInCurrentQueue restore it
                                // later.
                                _huntGroups[overflowParent].OverflowLongestWaitTimeInCurrentQueueExternal.Add(callId.ToString(), dt);
                                _huntGroups[overflowParent].LongestWaitTimeInCurrentQueueExternal.Remove(callId.ToString());

                                // The target keeps any start time it already holds for this call
                                // rather than taking the parent's.
                                if (_huntGroups[hgId].LongestWaitTimeInCurrentQueueExternal.Contains(callId.ToString()) == false)
                                {
                                    _huntGroups[hgId].LongestWaitTimeInCurrentQueueExternal.Add(callId.ToString(), dt);
                                }
                            }
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // Internal counterpart of the inbound move, acting on the Internal
                            // regular and overflow lists.
                            if (_huntGroups[overflowParent].OverflowLongestWaitTimeInCurrentQueueInternal.Contains(callId.ToString()) == false)
                            {
                                dt = _huntGroups[overflowParent].LongestWaitTimeInCurrentQueueInternal[callId.ToString()];
                                _huntGroups[overflowParent].OverflowLongestWaitTimeInCurrentQueueInternal.Add(callId.ToString(), dt);
                                _huntGroups[overflowParent].LongestWaitTimeInCurrentQueueInternal.Remove(callId.ToString());
                                
                                if (_huntGroups[hgId].LongestWaitTimeInCurrentQueueInternal.Contains(callId.ToString()) == false)
                                {
                                    _huntGroups[hgId].LongestWaitTimeInCurrentQueueInternal.Add(callId.ToString(), dt);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method which adds call startTime to the ovrflowed HuntGroups list of queued calls
        /// from the main HuntGroup
        /// </summary>
        /// <param name="overflowParent"></param>
        /// <param name="hgId"></param>
        /// <param name="callId"></param>
        /// <param name="callDirection"></param>
        public void OverflowHuntGroupLongestTimeInCurrentQueue(int overflowParent, int hgId, int callId, CallSourceEnum callDirection)
        {
            // Unlike AddOverflowHuntGroupLongestTimeInCurrentQueue, this method keeps no
            // overflow-list copy in the parent. The call leaves the parent completely.
            Object dt = 0;
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    // The parent is checked for existence here. hgId is checked before its list is written.
                    if (_huntGroups.ContainsKey(overflowParent))
                    {
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // Nothing happens unless the parent still lists the call in its
                            // regular queue, so there is a start time to carry over.
                            if (_huntGroups[overflowParent].LongestWaitTimeInCurrentQueueExternal.Contains(callId.ToString()))
                            {
                                dt = _huntGroups[overflowParent].LongestWaitTimeInCurrentQueueExternal[callId.ToString()];
                                // If hgId is not cached, the copy is skipped, but the call is
                                // still removed from the parent below.
                                if (_huntGroups.ContainsKey(hgId) && _huntGroups[hgId].LongestWaitTimeInCurrentQueueExternal.Contains(callId.ToString()) == false)
                                    _huntGroups[hgId].LongestWaitTimeInCurrentQueueExternal.Add(callId.ToString(), dt);

                                // The removal clears both the regular and the overflow list of the
                                // parent. It takes _huntGroupsLockObject again on the same thread,
                                // which the C# lock statement allows because Monitor is reentrant.
                                RemoveHuntGroupLongestTimeInCurrentQueue(overflowParent, callId, callDirection);
                            }
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            if (_huntGroups[overflowParent].LongestWaitTimeInCurrentQueueInternal.Contains(callId.ToString()))
                            {
                                dt = _huntGroups[overflowParent].LongestWaitTimeInCurrentQueueInternal[callId.ToString()];
                                if (_huntGroups.ContainsKey(hgId) && _huntGroups[hgId].LongestWaitTimeInCurrentQueueInternal.Contains(callId.ToString()) == false)
                                    _huntGroups[hgId].LongestWaitTimeInCurrentQueueInternal.Add(callId.ToString(), dt);
                                
                                RemoveHuntGroupLongestTimeInCurrentQueue(overflowParent, callId, callDirection);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reverses a parked overflow. hgId here is the group whose overflow list holds the call,
        /// which is the group passed as overflowParent to
        /// AddOverflowHuntGroupLongestTimeInCurrentQueue. The entry moves back to that group's
        /// regular list with its original start time. The call is then removed from the other
        /// group's regular list.
        /// </summary>
        public void OverflowBackToHuntGroupLongestTimeInCurrentQueue(int overflowParent, int hgId, int callId, CallSourceEnum callDirection)
        {
            Object dt = 0;
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // Only a call parked in hgId's overflow list is moved back. Otherwise
                            // nothing changes.
                            if (_huntGroups[hgId].OverflowLongestWaitTimeInCurrentQueueExternal.Contains(callId.ToString()))
                            {
                                dt = _huntGroups[hgId].OverflowLongestWaitTimeInCurrentQueueExternal[callId.ToString()];
                                // The Add comes before the Remove, so the start time is copied out
                                // before the overflow entry is deleted.
                                _huntGroups[hgId].LongestWaitTimeInCurrentQueueExternal.Add(callId.ToString(), dt);
                                _huntGroups[hgId].OverflowLongestWaitTimeInCurrentQueueExternal.Remove(callId.ToString());
                                

                                // overflowParent here is the group the call had overflowed to, and
                                // its copy is dropped so the call is no longer counted as queued
                                // there.
                                if (_huntGroups[overflowParent].LongestWaitTimeInCurrentQueueExternal.Contains(callId.ToString()))
                                {
                                    _huntGroups[overflowParent].LongestWaitTimeInCurrentQueueExternal.Remove(callId.ToString());
                                }
                            }
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // Internal counterpart of the inbound restore.
                            if (_huntGroups[hgId].OverflowLongestWaitTimeInCurrentQueueInternal.Contains(callId.ToString()))
                            {
                                dt = _huntGroups[hgId].OverflowLongestWaitTimeInCurrentQueueInternal[callId.ToString()];
                                _huntGroups[hgId].LongestWaitTimeInCurrentQueueInternal.Add(callId.ToString(), dt);
                                _huntGroups[hgId].OverflowLongestWaitTimeInCurrentQueueInternal.Remove(callId.ToString());
                                if (_huntGroups[overflowParent].LongestWaitTimeInCurrentQueueInternal.Contains(callId.ToString()))
                                {
                                    _huntGroups[overflowParent].LongestWaitTimeInCurrentQueueInternal.Remove(callId.ToString());
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Forgets a call in one group for one direction by removing it from both the regular and
        /// the overflow list. OverflowHuntGroupLongestTimeInCurrentQueue also calls this while
        /// already holding the lock.
        /// </summary>
        public void RemoveHuntGroupLongestTimeInCurrentQueue(int hgId, int callId, CallSourceEnum callDirection)
        {
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // Both lists are cleared, so a call that was parked for a possible
                            // return is dropped as well.
                            _huntGroups[hgId].LongestWaitTimeInCurrentQueueExternal.Remove(callId.ToString());
                            _huntGroups[hgId].OverflowLongestWaitTimeInCurrentQueueExternal.Remove(callId.ToString());
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // Internal counterpart: clears the call from both Internal lists of
                            // the group.
                            _huntGroups[hgId].LongestWaitTimeInCurrentQueueInternal.Remove(callId.ToString());
                            _huntGroups[hgId].OverflowLongestWaitTimeInCurrentQueueInternal.Remove(callId.ToString());
                        }
                    }
                }
            }
        }
	}
}
