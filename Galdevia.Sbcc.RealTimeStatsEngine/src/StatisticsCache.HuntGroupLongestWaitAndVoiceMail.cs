/*
 * Tracks and reports hunt group queue state inside the shared statistics cache: which calls are
 * still waiting, how long the oldest has waited, how many new voice messages are pending, and how
 * many agents are in a given state. Each method here that reads or writes _huntGroups first checks
 * it for null and then holds _huntGroupsLockObject, so those reads and writes do not overlap. The
 * two removal methods take a call out of a group's wait lists; the cleanup one also lowers the
 * waiting counters, while the recall one does not. The longest-wait and voice-message queries
 * treat SYSTEM_HUNTGROUP as a total over the other groups that are not yet destroyed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RTHelpers.Utilities;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public partial class StatisticsCache
    {
        /// <summary>
        /// Removes one call from a group's normal and overflow wait lists for the given direction.
        /// It lowers a waiting counter only when the call was found in the matching list. Because
        /// Contains is checked before Remove, a second call for the same id finds nothing and
        /// decrements nothing. The lists are searched by the id's string form. An unknown group, or
        /// a direction other than External or Internal, leaves everything unchanged.
        /// </summary>
        public void RemoveHuntGroupLongestTimeInCurrentQueueCleanupSupport(int hgId, int callId, CallSourceEnum callDirection)
        {
            if (_huntGroups != null)
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.External)
                        {
                            if (_huntGroups[hgId].LongestWaitTimeInCurrentQueueExternal.Contains(callId.ToString()))
                            {
                                // The trace runs before the decrement, so it logs CallsWaiting as
                                // it stood while this call was still counted.
                                RealtimeUtilities.CallWaitingTraceSource.TraceEvent(TraceEventType.Verbose, 9296, "RemoveHuntGroupLongestWaitCleanup -> Current CallsWaiting = " + _huntGroups[hgId].CallsWaiting + " CallId =" + callId);
                                // The decrement runs while the entry is still in the list. The
                                // Remove below runs whether or not the entry was found.
                                DecrementHuntGroupCallsWaiting(hgId, callDirection, callId);
                            }
                            _huntGroups[hgId].LongestWaitTimeInCurrentQueueExternal.Remove(callId.ToString());
                            if (_huntGroups[hgId].OverflowLongestWaitTimeInCurrentQueueExternal.Contains(callId.ToString()))
                            {
                                // The overflow counter is handled separately, so a call held in
                                // both lists lowers both counters.
                                DecrementHuntGroupOverflowedCallsWaiting(hgId, callDirection);
                            }
                            _huntGroups[hgId].OverflowLongestWaitTimeInCurrentQueueExternal.Remove(callId.ToString());
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // Same steps as the external branch, applied to the internal lists and
                            // counters.
                            if (_huntGroups[hgId].LongestWaitTimeInCurrentQueueInternal.Contains(callId.ToString()))
                            {
                                RealtimeUtilities.CallWaitingTraceSource.TraceEvent(TraceEventType.Verbose, 9296, "RemoveHuntGroupLongestWaitCleanup -> Current CallsWaiting = " + _huntGroups[hgId].CallsWaiting + " CallId =" + callId);
                                DecrementHuntGroupCallsWaiting(hgId, callDirection, callId);
                            }
                            _huntGroups[hgId].LongestWaitTimeInCurrentQueueInternal.Remove(callId.ToString());
                            if (_huntGroups[hgId].OverflowLongestWaitTimeInCurrentQueueInternal.Contains(callId.ToString()))
                            {
                                DecrementHuntGroupOverflowedCallsWaiting(hgId, callDirection);
                            }
                            _huntGroups[hgId].OverflowLongestWaitTimeInCurrentQueueInternal.Remove(callId.ToString());
                        }
                    }
                }
        }

        /// <summary>
        /// Drops a call from both wait lists of one direction without calling either decrement
        /// method, so CallsWaiting and the overflow counter still include the call afterwards. An
        /// unknown group, or a direction other than External or Internal, is ignored.
        /// </summary>
        public void RemoveHuntGroupLongestTimeInCurrentQueueOnRecallCleanup(int hgId, int callId, CallSourceEnum callDirection)
        {
            if (_huntGroups != null)
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.External)
                        {
                            _huntGroups[hgId].LongestWaitTimeInCurrentQueueExternal.Remove(callId.ToString());
                            _huntGroups[hgId].OverflowLongestWaitTimeInCurrentQueueExternal.Remove(callId.ToString());
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            _huntGroups[hgId].LongestWaitTimeInCurrentQueueInternal.Remove(callId.ToString());
                            _huntGroups[hgId].OverflowLongestWaitTimeInCurrentQueueInternal.Remove(callId.ToString());
                        }
                    }
                }
        }

        /// <summary>
        /// Being static, this one lock object is shared by every StatisticsCache instance.
        /// </summary>
        private static readonly object _alarmManagerLockObj = new object();

        /// <summary>
        /// Immutable triple of alarm id, agent id and queue id. It overrides Equals and
        /// GetHashCode, so two instances built from the same three numbers count as the same key in
        /// hashed collections.
        /// </summary>
        private class AlarmDetailState
        {
            private readonly int alarmId;
            private readonly int agentId;
            private readonly int queueId;
            public AlarmDetailState(int alarmId, int agentId, int queueId)
            {
                this.alarmId = alarmId;
                this.agentId = agentId;
                this.queueId = queueId;
            }

            /// <summary>
            /// Returns true only when obj is an AlarmDetailState whose three ids all match. A null
            /// or any other type gives false.
            /// </summary>
            public override bool Equals(object obj)
            {
                AlarmDetailState alarmDetailObj = obj as AlarmDetailState;
                if (alarmDetailObj != null)
                {
                    if (alarmDetailObj.alarmId == alarmId)
                    {
                        if (alarmDetailObj.agentId == agentId)
                        {
                            if (alarmDetailObj.queueId == queueId)
                                return true;
                            else
                                return false;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            /// <summary>
            /// Sums the three ids, so equal objects always share a hash. Different triples can
            /// collide: (1, 2, 3) and (3, 2, 1) both give 6, and Equals then tells them apart. In
            /// the default unchecked context a very large sum wraps instead of throwing.
            /// </summary>
            public override int GetHashCode()
            {
                return alarmId + agentId + queueId;
            }
        };

        /// <summary>
        /// Signature for a handler that takes a hunt group id and returns nothing.
        /// </summary>
        public delegate void IncrementHuntGroupStatistic(int hgid);

        /// <summary>
        /// Returns, in seconds, how long the oldest call has waited. An id of 0 means the maximum
        /// across all hunt groups. An unknown id or an empty list gives 0. This method reads
        /// _huntGroups while holding _huntGroupsLockObject.
        /// </summary>
        public double GetHuntGroupLongestTimeInCurrentQueue(int hgId, CallSourceEnum callDirection, bool forOverflow = false)
        {
            // Starts as a zero TimeSpan, which is what the method returns when no branch below
            // assigns a value.
            var retValue = new TimeSpan();

            // The lock has no braces, so it covers the whole if statement that follows. Every read
            // below, including the aggregate loops, runs while the lock is held.
            if (_huntGroups != null)
                lock (_huntGroupsLockObject) // need to suspend the updating while the data is being extracted
            if (_huntGroups.ContainsKey(hgId))
            {
                // A named group reads only its own list. This path does not check DestroyDate, so
                // a destroyed group that is still in the dictionary still reports its wait.
                if (hgId != SYSTEM_HUNTGROUP)
                {
                    if (callDirection == CallSourceEnum.External)
                    {
                        if (forOverflow)
                        {
                            // Entry 0 is taken as the start time, so the result is the longest
                            // wait only if the list keeps its earliest call first. A group named
                            // NON_HUNTGROUP reports 0.
                            if (_huntGroups[hgId].OverflowLongestWaitTimeInCurrentQueueExternal.Count > 0 &&
                                !_huntGroups[hgId].Name.Equals(NON_HUNTGROUP))
                                retValue = (DateTime.Now.Subtract((DateTime)_huntGroups[hgId].OverflowLongestWaitTimeInCurrentQueueExternal[0]));

                        }
                        else
                        {
                            if (_huntGroups[hgId].LongestWaitTimeInCurrentQueueExternal.Count > 0 &&
                                !_huntGroups[hgId].Name.Equals(NON_HUNTGROUP))
                                retValue = (DateTime.Now.Subtract((DateTime)_huntGroups[hgId].LongestWaitTimeInCurrentQueueExternal[0]));
                        }
                    }
                    else if (callDirection == CallSourceEnum.Internal)
                    {
                        if (forOverflow)
                        {
                            if (_huntGroups[hgId].OverflowLongestWaitTimeInCurrentQueueInternal.Count > 0 &&
                                !_huntGroups[hgId].Name.Equals(NON_HUNTGROUP))
                                retValue = (DateTime.Now.Subtract((DateTime)_huntGroups[hgId].OverflowLongestWaitTimeInCurrentQueueInternal[0]));

                        }
                        else
                        {
                            if (_huntGroups[hgId].LongestWaitTimeInCurrentQueueInternal.Count > 0 &&
                                !_huntGroups[hgId].Name.Equals(NON_HUNTGROUP))
                                retValue = (DateTime.Now.Subtract((DateTime)_huntGroups[hgId].LongestWaitTimeInCurrentQueueInternal[0]));
                        }
                    }
                }
                else
                {
                    // This aggregate branch is reached only when the dictionary holds an entry for
                    // SYSTEM_HUNTGROUP itself; without that entry the system id returns 0.
                    if (callDirection == CallSourceEnum.External)
                    {
                        if (forOverflow)
                        {
                            // Keeps the largest wait found. A group counts only if it is not the
                            // system record, its list has entries, its DestroyDate is still
                            // DateTime.MinValue, and its name is not NON_HUNTGROUP. Example: live
                            // groups waiting 90 s and 30 s, plus a destroyed group at 200 s, give
                            // 90 s.
                            retValue = TimeSpan.Zero;
                            // ToArray copies the dictionary values into an array, and the loop
                            // then indexes that array.
                            var huntGroupLongestWaitTimeValues = _huntGroups.Values.ToArray();
                            for (int i = 0; i < huntGroupLongestWaitTimeValues.GetLength(0); i++)
                            {
                                if ((huntGroupLongestWaitTimeValues[i].HGID != SYSTEM_HUNTGROUP) &&
                                    (huntGroupLongestWaitTimeValues[i].OverflowLongestWaitTimeInCurrentQueueExternal.Count > 0 &&
                                    DateTime.MinValue == huntGroupLongestWaitTimeValues[i].DestroyDate &&
                                    (!huntGroupLongestWaitTimeValues[i].Name.Equals(NON_HUNTGROUP))))
                                {
                                    var hgLongestWaitTime = DateTime.Now.Subtract((DateTime)huntGroupLongestWaitTimeValues[i].OverflowLongestWaitTimeInCurrentQueueExternal[0]);
                                    if (hgLongestWaitTime > retValue)
                                        retValue = hgLongestWaitTime;
                                }
                            }
                        }
                        else
                        {
                            // Same maximum as the overflow loop above, taken over the normal
                            // external lists.
                            retValue = TimeSpan.Zero;
                            var huntGroupLongestWaitTimeValues = _huntGroups.Values.ToArray();
                            for (int i = 0; i < huntGroupLongestWaitTimeValues.GetLength(0); i++)
                            {
                                if ((huntGroupLongestWaitTimeValues[i].HGID != SYSTEM_HUNTGROUP) &&
                                    (huntGroupLongestWaitTimeValues[i].LongestWaitTimeInCurrentQueueExternal.Count > 0 &&
                                    DateTime.MinValue == huntGroupLongestWaitTimeValues[i].DestroyDate &&
                                    (!huntGroupLongestWaitTimeValues[i].Name.Equals(NON_HUNTGROUP))))
                                {
                                    var hgLongestWaitTime = DateTime.Now.Subtract((DateTime)huntGroupLongestWaitTimeValues[i].LongestWaitTimeInCurrentQueueExternal[0]);
                                    if (hgLongestWaitTime > retValue)
                                        retValue = hgLongestWaitTime;
                                }
                            }
                        }
                    }
                    else if (callDirection == CallSourceEnum.Internal)
                    {
                        if (forOverflow)
                        {
                            // Same maximum, taken over the overflow internal lists.
                            retValue = TimeSpan.Zero;
                            var huntGroupLongestWaitTimeValues = _huntGroups.Values.ToArray();
                            for (int i = 0; i < huntGroupLongestWaitTimeValues.GetLength(0); i++)
                            {
                                if ((huntGroupLongestWaitTimeValues[i].HGID != SYSTEM_HUNTGROUP) &&
                                    (huntGroupLongestWaitTimeValues[i].OverflowLongestWaitTimeInCurrentQueueInternal.Count > 0 &&
                                    DateTime.MinValue == huntGroupLongestWaitTimeValues[i].DestroyDate &&
                                    (!huntGroupLongestWaitTimeValues[i].Name.Equals(NON_HUNTGROUP))))
                                {
                                    var hgLongestWaitTime = DateTime.Now.Subtract((DateTime)huntGroupLongestWaitTimeValues[i].OverflowLongestWaitTimeInCurrentQueueInternal[0]);
                                    if (hgLongestWaitTime > retValue)
                                        retValue = hgLongestWaitTime;
                                }
                            }
                        }
                        else
                        {
                            // Same maximum, taken over the normal internal lists.
                            retValue = TimeSpan.Zero;
                            var huntGroupLongestWaitTimeValues = _huntGroups.Values.ToArray();
                            for (int i = 0; i < huntGroupLongestWaitTimeValues.GetLength(0); i++)
                            {
                                if ((huntGroupLongestWaitTimeValues[i].HGID != SYSTEM_HUNTGROUP) &&
                                    (huntGroupLongestWaitTimeValues[i].LongestWaitTimeInCurrentQueueInternal.Count > 0 &&
                                    DateTime.MinValue == huntGroupLongestWaitTimeValues[i].DestroyDate &&
                                     (!huntGroupLongestWaitTimeValues[i].Name.Equals(NON_HUNTGROUP))))
                                {
                                    var hgLongestWaitTime = DateTime.Now.Subtract((DateTime)huntGroupLongestWaitTimeValues[i].LongestWaitTimeInCurrentQueueInternal[0]);
                                    if (hgLongestWaitTime > retValue)
                                        retValue = hgLongestWaitTime;
                                }
                            }
                        }
                    }
                }
            }

            // TotalSeconds keeps the fraction, so a wait of ninety and a half seconds returns
            // 90.5.
            return retValue.TotalSeconds;
        }

        /// <summary>
        /// Set the New VoiceMessageCount for hunt group.
        /// </summary>
        public void SetHuntGroupNewVoiceMessageCount(int hgId, int value)
        {
            // An unknown group id is ignored. The value replaces the stored count rather than
            // adding to it. A value set on the system record is stored there, but
            // GetHuntGroupNewVoiceMessageCount skips that record when it sums.
            if (_huntGroups != null)
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        _huntGroups[hgId].NewVoiceMailCount = value;
                    }
                }
        }

        /// <summary>
        /// Returns the stored count for one group. For SYSTEM_HUNTGROUP it returns the sum over all
        /// other groups whose DestroyDate is still DateTime.MinValue; for example, live groups
        /// holding 2 and 3 plus a destroyed group holding 5 give 5. Unlike the longest-wait query,
        /// this sum includes groups named NON_HUNTGROUP. A null dictionary, an unknown id, or a
        /// missing system entry gives 0.
        /// </summary>
        public int GetHuntGroupNewVoiceMessageCount(int hgId)
        {
            int NewVoiceMessageCount = 0;

            if (_huntGroups != null)
                lock (_huntGroupsLockObject) // need to suspend the updating while the data is being extracted
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (hgId != SYSTEM_HUNTGROUP)
                        {
                            NewVoiceMessageCount = _huntGroups[hgId].NewVoiceMailCount;
                        }
                        else
                        {
                            foreach (HG hgRecord in _huntGroups.Values)
                            {
                                if (hgRecord.HGID != SYSTEM_HUNTGROUP && DateTime.MinValue == hgRecord.DestroyDate)
                                {
                                    NewVoiceMessageCount += hgRecord.NewVoiceMailCount;
                                }
                            }
                        }
                    }
                }

            return NewVoiceMessageCount;
        }

        /// <summary>
        /// Maps the requested kind of agent count to its per-group helper. Any NumberofStatus value
        /// not listed returns 0. Unlike the other methods shown here, this one takes no lock
        /// itself.
        /// </summary>
        public int GetHuntGroupNumberOf(int hgId, NumberofStatus requiredStat)
        {
            int retVal = 0;

            switch (requiredStat)
            {
                case NumberofStatus.NumberOfACW:
                    retVal = HuntGroupCSRACW(hgId);
                    break;
                case NumberofStatus.NumberOfAvailable:
                    retVal = HuntGroupCSRReady(hgId);
                    break;
                case NumberofStatus.NumberOfBusy:
                    retVal = HuntGroupCSRBusyNotAvailable(hgId);
                    break;
                case NumberofStatus.NumberOfLoggedIn:
                    retVal = HuntGroupCSRLoggedIn(hgId);
                    break;
                case NumberofStatus.NumberOfPresent:
                    retVal = HuntGroupCSRPresent(hgId);
                    break;
                case NumberofStatus.NumberOfRinging:
                    retVal = HuntGroupCSRRinging(hgId);
                    break;
            }
            return retVal;
        }
    }
}
