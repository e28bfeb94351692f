/*
 * Keeps per-hunt-group call and agent counters in the shared StatisticsCache, keyed by hunt group
 * ID in _huntGroups, with per-agent availability in _huntGroupMembership and a companion HGState
 * per group in _huntGroupStates. Groups are registered through AddHuntGroupToCache. The
 * agent-state methods then read, set, increment or decrement single counters on the cached HG
 * object; for an ID that was never registered they do nothing, return 0, or return an empty name.
 * The call-outcome methods take _huntGroupsLockObject and usually mirror the event onto the
 * SYSTEM_HUNTGROUP entry, which therefore carries a system-wide total. IncrementHuntGroupAnswered
 * and IncrementHuntGroupLostCall also split credit between a group and the group a call overflowed
 * from, and some of their overflow branches skip the system total.
 */
using System;
using System.Collections.Generic;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RTHelpers.Utilities;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public partial class StatisticsCache
    {
        /// <summary>
        /// Registers a hunt group once: a second call with the same HGID keeps the first HG object
        /// and does not reset its counters or its HGState. Either dictionary may be null, in which
        /// case that half of the registration is skipped.
        /// </summary>
        public void AddHuntGroupToCache(HG item)
        {
            if (_huntGroups != null)
            {
                if (!_huntGroups.ContainsKey(item.HGID))
                {
                    _huntGroups.Add(item.HGID, item);
                }
            }
            // The state map is changed under _huntGroupStatesLockObject, and the new HGState is
            // given only the group ID here.
            if (_huntGroupStates != null)
            {
                lock (_huntGroupStatesLockObject)
                {
                    if (!_huntGroupStates.ContainsKey(item.HGID))
                    {
                        HGState hg = new HGState();
                        hg.HGId = item.HGID;
                        _huntGroupStates.Add(item.HGID,hg);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new list of the groups on the given switch whose DestroyDate is still
        /// DateTime.MinValue, meaning no destroy date has been set. The result is empty when
        /// nothing matches and null when _huntGroups has not been created, so callers must tell
        /// those two cases apart.
        /// </summary>
        public List<HG> GetHuntGroupCache(int switchIdentifier)
        {
            if (_huntGroups != null)
            {
                List<HG> ret = new List<HG>();
                foreach (HG hg in _huntGroups.Values)
                {
                    if (hg.SwitchID == switchIdentifier && hg.DestroyDate == DateTime.MinValue)
                    {
                        ret.Add(hg);
                    }
                }
                return ret;
            }
            return null;
        }

        /// <summary>
        /// Answers whether an agent is marked available in a group. Passing SYSTEM_HUNTGROUP widens
        /// the question to every group in _huntGroupMembership and returns true at the first group
        /// where the agent is available; for example, an agent available only in group 7 makes the
        /// system-wide query true. Returns false when the membership map is null.
        /// </summary>
        public bool GetHuntGroupMemberActive(int hgId, int agentId)
        {
            if (_huntGroupMembership != null)
            {
                if (hgId == SYSTEM_HUNTGROUP)
                {
                    foreach (int hunGroupId in _huntGroupMembership.Keys)
                    {
                        if (RetrieveHuntGroupAvailability(hunGroupId, agentId))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                return RetrieveHuntGroupAvailability(hgId, agentId);
            }
            return false;
        }

        /// <summary>
        /// Scans the whole member list without stopping, so if the agent appears more than once the
        /// last entry decides: entries (agent 5, available) then (agent 5, not available) give
        /// false. An unknown group, or an agent not in the list, also gives false. Relies on the
        /// caller having checked that _huntGroupMembership is not null.
        /// </summary>
        private bool RetrieveHuntGroupAvailability(int hgId, int agentId)
        {
            bool ret = false;
            if (_huntGroupMembership.ContainsKey(hgId))
            {
                foreach (AgentAvailability aa in _huntGroupMembership[hgId])
                {
                    if (aa.AgentId == agentId)
                    {
                        ret = aa.Available;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Only writes a verbose trace and hands back the active argument; no cached counter or
        /// membership entry is read or changed.
        /// </summary>
        public bool SetHuntGroupMemberActive(int hgId, int agentId, bool active)
        {
            RealtimeUtilities.AgentActivtyTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 50801, "SetHuntGroupMemberActive - HgId = " + hgId + " AgentId = " + agentId + " Param Active = " + active);
            return active;
        }

        /// <summary>
        /// Returns an empty string rather than null when the cache is absent or the ID is unknown.
        /// </summary>
        public string GetHuntGroupName(int huntGroupId)
        {
            string ret = "";
            if (_huntGroups != null && _huntGroups.ContainsKey(huntGroupId))
            {
                ret = _huntGroups[huntGroupId].Name;
            }
            return ret;
        }

        /// <summary>
        /// Reads the current ready count for the group, or 0 when the cache or the group is
        /// missing, so 0 cannot distinguish an idle group from an unregistered one.
        /// </summary>
        public int HuntGroupCSRReady(int hgId)
        {
            int ret = 0;
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                ret = _huntGroups[hgId].CSRReady;
            }
            return ret;
        }

        /// <summary>
        ///     Increments the agent CSRReady number for the hunt group
        ///     when an agent goes ready.
        /// </summary>
        public void IncrementHuntGroupCSRReady(int hgId)
        {
            // An unregistered ID is ignored without a trace, so only real updates appear in the
            // trace log under event 50816.
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRReady++;
                RealtimeUtilities.AgentActivtyTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 50816, "HuntGroup Ready Incremented HgId = " + hgId + " New Value = " + _huntGroups[hgId].CSRReady);
            }
        }

        /// <summary>
        ///     Decrements the agent CSRReady number for the hunt group when
        ///     an agent moves from the Ready state to Not-Ready.
        /// </summary>
        public void DecrementHuntGroupCSRReady(int hgId)
        {
            // Nothing clamps the count at zero, so each call should follow a matching increment
            // for the same group or the ready figure can go negative.
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRReady--;
                RealtimeUtilities.AgentActivtyTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 50817, "HuntGroup Ready Decrement HgId = " + hgId + " New Value = " + _huntGroups[hgId].CSRReady);
            }
        }

        /// <summary>
        /// This is the counter that HuntGroupCSRRinging reads and SetHuntGroupAlerting overwrites,
        /// so increments made here are replaced by any later Set call.
        /// </summary>
        public void IncrementHuntGroupCSRAlerting(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRAlerting++;
            }
        }

        /// <summary>
        /// Like the other decrements in this file, this applies no lower bound and writes no trace,
        /// and an unknown ID is ignored.
        /// </summary>
        public void DecrementHuntGroupCSRAlerting(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRAlerting--;
            }
        }

        /// <summary>
        /// Updates CSRIncoming in place on the cached HG object, so any caller holding that object
        /// from GetHuntGroupCache sees the change.
        /// </summary>
        public void IncrementHuntGroupCSRIncoming(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRIncoming++;
            }
        }

        public void DecrementHuntGroupCSRIncoming(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRIncoming--;
            }
        }

        /// <summary>
        /// Returns the CSRPause field, the same one that IncrementHuntGroupCSRPause,
        /// DecrementHuntGroupCSRPause and SetHuntGroupBusyNA change.
        /// </summary>
        public int HuntGroupCSRBusyNotAvailable(int hgId)
        {
            int ret = 0;
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                ret = _huntGroups[hgId].CSRPause;
            }
            return ret;
        }

        /// <summary>
        /// Raises the value that HuntGroupCSRBusyNotAvailable reports for this group.
        /// </summary>
        public void IncrementHuntGroupCSRPause(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRPause++;
            }
        }

        public void DecrementHuntGroupCSRPause(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRPause--;
            }
        }

        /// <summary>
        /// The hold count moves only through this increment and decrement pair; unlike ready or
        /// ACW, no Set method here replaces it.
        /// </summary>
        public void IncrementHuntGroupCSRHold(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRHold++;
            }
        }

        public void DecrementHuntGroupCSRHold(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRHold--;
            }
        }

        /// <summary>
        ///     Returns the After Call Work (ACW) state for the 
        ///     hunt group.
        /// </summary>
        /// <param name="hgId">The hgId.</param>
        /// <returns>After Call work for the hgId</returns>
        public int HuntGroupCSRACW(int hgId)
        {
            // Returns 0 for an unknown group, the same value as for a group with no agents in ACW.
            int ret = 0;
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                ret = _huntGroups[hgId].CSRAcw;
            }
            return ret;
        }

        /// <summary>
        /// ACW has both stepwise updates and SetHuntGroupACW, which overwrites whatever these steps
        /// have accumulated.
        /// </summary>
        public void IncrementHuntGroupCSRAcw(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRAcw++;
            }
        }

        public void DecrementHuntGroupCSRAcw(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRAcw--;
            }
        }

        /// <summary>
        /// Overwrites the logged-off count outright, discarding any earlier increments or
        /// decrements.
        /// </summary>
        public void SetHuntGroupCSRLoggedOff(int hgId, int value)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRLoggedOff = value;
            }
        }

        public void IncrementHuntGroupCSRLoggedOff(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRLoggedOff++;
            }
        }

        public void DecrementHuntGroupCSRLoggedOff(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRLoggedOff--;
            }
        }

        /// <summary>
        /// Returns the logged-in count straight from the cached group, or 0 when the group is not
        /// cached.
        /// </summary>
        public int HuntGroupCSRLoggedIn(int hgId)
        {
            int ret;
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                ret = _huntGroups[hgId].CSRLoggedIn;
                return ret;
            }
            return 0;
        }

        public void SetHuntGroupCSRLoggedIn(int hgId, int value)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRLoggedIn = value;
            }
        }

        /// <summary>
        /// Writes CSRAvailable, the field that HuntGroupCSRAvailable later reads back.
        /// </summary>
        public void SetHuntGroupLoggon(int hgId, int value)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRAvailable = value;
            }
        }

        /// <summary>
        /// Writes CSRAlerting, replacing any count built up by IncrementHuntGroupCSRAlerting and
        /// DecrementHuntGroupCSRAlerting.
        /// </summary>
        public void SetHuntGroupAlerting(int hgId, int value)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRAlerting = value;
            }
        }

        /// <summary>
        /// Writes CSRPause, the value that HuntGroupCSRBusyNotAvailable returns.
        /// </summary>
        public void SetHuntGroupBusyNA(int hgId, int value)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRPause = value;
            }
        }

        /// <summary>
        /// Replaces the ACW count that HuntGroupCSRACW returns.
        /// </summary>
        public void SetHuntGroupACW(int hgId, int value)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRAcw = value;
            }
        }

        /// <summary>
        /// Replaces the ready count that HuntGroupCSRReady returns and that the ready increments
        /// and decrements step from.
        /// </summary>
        public void SetHuntGroupReady(int hgId, int value)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRReady = value;
            }
        }

        /// <summary>
        /// Sets CSRPresent; HuntGroupCSRPresent reads it back under _huntGroupsLockObject, while
        /// this write takes no lock.
        /// </summary>
        public void SetHuntGroupPresent(int hgId, int value)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRPresent = value;
            }
        }

        public void IncrementHuntGroupCSRLoggedIn(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRLoggedIn++;
            }
        }

        public void DecrementHuntGroupCSRLoggedIn(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRLoggedIn--;
            }
        }

        /// <summary>
        /// CSRUnavailable, CSROutgoing, CSRInternalMade and CSRInternalRecvd are step-only
        /// counters: each has an increment and a decrement here and nothing that sets it outright.
        /// </summary>
        public void IncrementHuntGroupCSRUnavailable(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRUnavailable++;
            }
        }

        public void DecrementHuntGroupCSRUnavailable(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRUnavailable--;
            }
        }

        public void IncrementHuntGroupCSROutgoing(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSROutgoing++;
            }
        }

        public void DecrementHuntGroupCSROutgoing(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSROutgoing--;
            }
        }

        public void IncrementHuntGroupCSRInternalMade(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRInternalMade++;
            }
        }

        public void DecrementHuntGroupCSRInternalMade(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRInternalMade--;
            }
        }

        public void IncrementHuntGroupCSRInternalRecvd(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRInternalRecvd++;
            }
        }

        public void DecrementHuntGroupCSRInternalRecvd(int hgId)
        {
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                _huntGroups[hgId].CSRInternalRecvd--;
            }
        }

        /// <summary>
        /// Returns CSRAvailable, which SetHuntGroupLoggon is the only method here to write.
        /// </summary>
        public int HuntGroupCSRAvailable(int hgId)
        {
            int ret = 0;
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                ret = _huntGroups[hgId].CSRAvailable;
            }
            return ret;
        }

        /// <summary>
        /// Ringing is reported from CSRAlerting, so it follows the alerting increments and
        /// decrements and SetHuntGroupAlerting.
        /// </summary>
        public int HuntGroupCSRRinging(int hgId)
        {
            int ret = 0;
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                ret = _huntGroups[hgId].CSRAlerting;
            }
            return ret;
        }

        /// <summary>
        /// Unlike the other getters here, this one reads inside _huntGroupsLockObject, so it waits
        /// for any call-outcome update that currently holds that lock.
        /// </summary>
        public int HuntGroupCSRPresent(int hgId)
        {
            int ret = 0;
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        ret = _huntGroups[hgId].CSRPresent;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns 0 for an unknown group, matching the default of the other getters.
        /// </summary>
        public int GetHuntGroupCSRLoggedOffValue(int hgId)
        {
            int ret = 0;
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                ret = _huntGroups[hgId].CSRLoggedOff;
            }
            return ret;
        }

        /// <summary>
        /// Credits an answered call to hunt group counters and chooses which group receives the
        /// credit. Nothing happens unless callend.HGID is cached and the direction is Incoming or
        /// Internal. callend.OverflowedFromHGID and SYSTEM_HUNTGROUP are read with the dictionary
        /// indexer and no key check, so on the branches that use them they must be cached, or a
        /// KeyNotFoundException propagates out of the lock.
        /// </summary>
        public void IncrementHuntGroupAnswered(CallEnd callend, CallSourceEnum callDirection, int overflowParent)
        {
            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 92200, "IncrementHuntGroupAnswered - _huntGroups -> hgId = " + callend.HGID + " Call Direction = " + callDirection);
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(callend.HGID))
                    {
                        if (callDirection == CallSourceEnum.Incoming)
                        {
                            // The trace reads Answered before any increment, so it logs the old
                            // value.
                            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 92200, "IncrementHuntGroupAnswered -> Answered = " + _huntGroups[callend.HGID].Answered);
                            // For an overflowed call, the group it overflowed from always gets
                            // IncommingOverFlowedAndAnswered. If overflowParent equals HGID, the
                            // answering group and the system total get Answered; otherwise the
                            // source group gets Answered and the system total is left alone.
                            // Example: HGID 20, OverflowedFromHGID 10 and overflowParent 20 add
                            // one to group 10's overflow count, group 20's Answered and the system
                            // Answered; with overflowParent 10, both increments land on group 10.
                            if (overflowParent > 0)
                            {
                                _huntGroups[callend.OverflowedFromHGID].IncommingOverFlowedAndAnswered++;

                                if (overflowParent == callend.HGID)
                                {
                                    _huntGroups[callend.HGID].Answered++;
                                    _huntGroups[SYSTEM_HUNTGROUP].Answered++;
                                }
                                else
                                    _huntGroups[callend.OverflowedFromHGID].Answered++;

                            }
                            else
                            {
                                // On a first transfer, the group is credited only if the answering
                                // agent is one of its members, but the system total below is still
                                // incremented either way.
                                if (callend.FirstTransfer)
                                {
                                    if (IsAgentMemberOfHuntGroup(callend.AgentID, callend.HGID))
                                    {
                                        _huntGroups[callend.HGID].Answered++;
                                    }
                                }
                                else
                                {
                                    // A call answered elsewhere after overflowing is credited to
                                    // the group it overflowed from when the agent belongs there,
                                    // and to HGID otherwise; for example, HGID 20,
                                    // OverflowedFromHGID 10 and an agent in group 10 add one to
                                    // group 10.
                                    if (callend.IsAnsweredOther && callend.IsOverflowed)
                                    {
                                        if (IsAgentMemberOfHuntGroup(callend.AgentID, callend.OverflowedFromHGID))
                                        {
                                            _huntGroups[callend.OverflowedFromHGID].Answered++;
                                        }
                                        else
                                        {
                                            _huntGroups[callend.HGID].Answered++;
                                        }
                                    }
                                    else
                                    {
                                        _huntGroups[callend.HGID].Answered++;
                                    }
                                }
                                // Every non-overflowed incoming answer counts once in the system
                                // total, whichever group above received the credit.
                                _huntGroups[SYSTEM_HUNTGROUP].Answered++;
                            }
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // Internal answers move InternalRecvd and InternalAnswered together,
                            // and this trace shows InternalRecvd before the increment.
                            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 92200, "IncrementHuntGroupAnswered -> InternalRecvd = " + _huntGroups[callend.HGID].InternalRecvd);
                            // Uses the same overflow split as the incoming branch, except that no
                            // system-wide counter changes when overflowParent is positive.
                            if (overflowParent > 0)
                            {
                                _huntGroups[callend.OverflowedFromHGID].InternalOverFlowedAndAnswered++;
                                if (overflowParent == callend.HGID)
                                {
                                    _huntGroups[callend.HGID].InternalRecvd++;
                                    _huntGroups[callend.HGID].InternalAnswered++;
                                }
                                else
                                {
                                    _huntGroups[callend.OverflowedFromHGID].InternalRecvd++;
                                    _huntGroups[callend.OverflowedFromHGID].InternalAnswered++;
                                }
                            }
                            else
                            {
                                // As with incoming calls, a first transfer credits HGID only when
                                // the agent is a member; every other non-overflowed internal call
                                // credits HGID.
                                if (callend.FirstTransfer)
                                {
                                    if (IsAgentMemberOfHuntGroup(callend.AgentID, callend.HGID))
                                    {
                                        _huntGroups[callend.HGID].InternalRecvd++;
                                        _huntGroups[callend.HGID].InternalAnswered++;
                                    }
                                }
                                else
                                {
                                    _huntGroups[callend.HGID].InternalRecvd++;
                                    _huntGroups[callend.HGID].InternalAnswered++;
                                }
                                // System totals go up for every non-overflowed internal answer,
                                // including first transfers that the membership check skipped.
                                _huntGroups[SYSTEM_HUNTGROUP].InternalRecvd++;
                                _huntGroups[SYSTEM_HUNTGROUP].InternalAnswered++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts an answered call that reached hgId by overflow, on that group and on the system
        /// total, using the incoming or internal pair of fields according to direction. Other
        /// directions and uncached groups change nothing. SYSTEM_HUNTGROUP must be cached, because
        /// it is indexed without a check.
        /// </summary>
        public void IncrementHuntGroupOverflowInAnswered(int hgId, CallSourceEnum callDirection)
        {
            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 92200, "IncrementHuntGroupOverflowInAnswered - _huntGroups -> hgId = " + hgId + " Call Direction = " + callDirection);
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Incoming)
                        {
                            _huntGroups[hgId].IncommingOverFlowedToAnswered++;
                            _huntGroups[SYSTEM_HUNTGROUP].IncommingOverFlowedToAnswered++;
                            // The traces run after the increments, so they report the new value.
                            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 92200, "IncrementHuntGroupOverflowInAnswered -> AnsweredOverflowIn = " + _huntGroups[hgId].IncommingOverFlowedToAnswered);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            _huntGroups[hgId].InternalOverFlowedToAnswered++;
                            _huntGroups[SYSTEM_HUNTGROUP].InternalOverFlowedToAnswered++;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 92200, "IncrementHuntGroupOverflowInAnswered -> InternalAnsweredOverflowIn = " + _huntGroups[hgId].InternalOverFlowedToAnswered);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts a call answered by another party for hgId and mirrors it onto the system total;
        /// Incoming uses AnsweredOther and Internal uses InternalAnsweredOther.
        /// </summary>
        public void IncrementHuntGroupAnsweredOther(int hgId, CallSourceEnum callDirection)
        {
            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 92200, "IncrementHuntGroupAnsweredOther - _huntGroups -> hgId = " + hgId + " Call Direction = " + callDirection);
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Incoming)
                        {
                            _huntGroups[hgId].AnsweredOther++;
                            _huntGroups[SYSTEM_HUNTGROUP].AnsweredOther++;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 92200, "IncrementHuntGroupAnsweredOther -> AnsweredOther = " + _huntGroups[hgId].AnsweredOther);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            _huntGroups[hgId].InternalAnsweredOther++;
                            _huntGroups[SYSTEM_HUNTGROUP].InternalAnsweredOther++;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 92200, "IncrementHuntGroupAnsweredOther -> InternalAnsweredOther = " + _huntGroups[hgId].InternalAnsweredOther);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts a call that ended in voicemail for hgId and in the system total, split by
        /// direction; calls of any other direction leave the counters untouched.
        /// </summary>
        public void IncrementHuntGroupAnsweredVoiceMail(int hgId, CallSourceEnum callDirection)
        {
            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 92200, "IncrementHuntGroupAnsweredVoiceMail - _huntGroups -> hgId = " + hgId + " Call Direction = " + callDirection);
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Incoming)
                        {
                            _huntGroups[hgId].AnsweredVoiceMail++;
                            _huntGroups[SYSTEM_HUNTGROUP].AnsweredVoiceMail++;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 92200, "IncrementHuntGroupAnsweredVoiceMail -> AnsweredVoiceMail = " + _huntGroups[hgId].AnsweredVoiceMail);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            _huntGroups[hgId].InternalAnsweredVoiceMail++;
                            _huntGroups[SYSTEM_HUNTGROUP].InternalAnsweredVoiceMail++;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 92200, "IncrementHuntGroupAnsweredVoiceMail -> InternalAnsweredVoiceMail = " + _huntGroups[hgId].InternalAnsweredVoiceMail);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one to IncommingOverFlowedFromAndAnswered or InternalOverFlowedFromAndAnswered,
        /// chosen by direction, for hgId and for the system total.
        /// </summary>
        public void IncrementHuntGroupAnsweredCallOrigin(int hgId, CallSourceEnum callDirection)
        {
            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 9150, "IncrementHuntGroupAnsweredCallOrigin - _huntGroups -> hgId = " + hgId + " Call Direction = " + callDirection);

            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Incoming)
                        {
                            // Unlike the neighbouring methods, the trace runs before the
                            // increment, so it logs the value from before this call.
                            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 9155, "IncommingOverFlowedFromAndAnswered = " + _huntGroups[hgId].IncommingOverFlowedFromAndAnswered);
                            _huntGroups[hgId].IncommingOverFlowedFromAndAnswered++;
                            _huntGroups[SYSTEM_HUNTGROUP].IncommingOverFlowedFromAndAnswered++;
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 9156, "InternalOverFlowedFromAndAnswered = " + _huntGroups[hgId].InternalOverFlowedFromAndAnswered);
                            _huntGroups[hgId].InternalOverFlowedFromAndAnswered++;
                            _huntGroups[SYSTEM_HUNTGROUP].InternalOverFlowedFromAndAnswered++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts a refused call on hgId and on the system total, using Refused for incoming calls
        /// and InternalRefused for internal ones; the group must be cached for anything to change.
        /// </summary>
        public void IncrementHuntGroupRefusedCall(int hgId, CallSourceEnum callDirection)
        {
            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 9260, "IncrementHuntGroupRefusedCall - _huntGroups -> hgId = " + hgId + " Call Direction = " + callDirection);
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Incoming)
                        {
                            _huntGroups[hgId].Refused++;
                            _huntGroups[SYSTEM_HUNTGROUP].Refused++;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 9261, "IncrementHuntGroupAnswered -> Refused = " + _huntGroups[hgId].Refused);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            _huntGroups[hgId].InternalRefused++;
                            _huntGroups[SYSTEM_HUNTGROUP].InternalRefused++;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 9262, "IncrementHuntGroupAnswered -> InternalRefused = " + _huntGroups[hgId].InternalRefused);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Credits a lost call under the same overflow rules as IncrementHuntGroupAnswered, but
        /// without the membership and transfer checks. The same preconditions apply: callend.HGID
        /// must be cached for anything to happen, and OverflowedFromHGID and SYSTEM_HUNTGROUP must
        /// be cached on the branches that index them.
        /// </summary>
        public void IncrementHuntGroupLostCall(CallEnd callend, CallSourceEnum callDirection, int overflowParent)
        {
            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 9150, "IncrementHuntGroupLostCall - _huntGroups -> hgId = " + callend.HGID + " Call Direction = " + callDirection);
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    if (_huntGroups.ContainsKey(callend.HGID))
                    {
                        if (callDirection == CallSourceEnum.Incoming)
                        {
                            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 9155, "IncrementHuntGroupLostCall -> Lost = " + _huntGroups[callend.HGID].Lost);
                            // For an overflowed incoming loss, the source group always gets
                            // IncommingOverFlowedAndLost. Lost goes to HGID plus the system total
                            // when overflowParent equals HGID, and to the source group alone
                            // otherwise. Example: HGID 20, OverflowedFromHGID 10 and
                            // overflowParent 10 add one to both of group 10's counters and leave
                            // the system Lost unchanged.
                            if (overflowParent > 0)
                            {
                                _huntGroups[callend.OverflowedFromHGID].IncommingOverFlowedAndLost++;
                                if (overflowParent == callend.HGID)
                                {
                                    _huntGroups[callend.HGID].Lost++;
                                    _huntGroups[SYSTEM_HUNTGROUP].Lost++;
                                }
                                else
                                    _huntGroups[callend.OverflowedFromHGID].Lost++;
                            }
                            else
                            {
                                // Non-overflowed incoming losses always count on HGID and in the
                                // system total.
                                _huntGroups[callend.HGID].Lost++;
                                _huntGroups[SYSTEM_HUNTGROUP].Lost++;
                            }
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 9156, "IncrementHuntGroupLostCall -> InternalLost = " + _huntGroups[callend.HGID].InternalLost);
                            // Internal overflowed losses follow the same split but never touch a
                            // system-wide counter.
                            if (overflowParent > 0)
                            {
                                _huntGroups[callend.OverflowedFromHGID].InternalOverFlowedAndLost++;
                                if (overflowParent == callend.HGID)
                                {
                                    _huntGroups[callend.HGID].InternalLost++;
                                }
                                else
                                {
                                    _huntGroups[callend.OverflowedFromHGID].InternalLost++;
                                }
                                RealtimeUtilities.CacheTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 9156, "IncrementHuntGroupLostCall -> InternalOverflowed = " + _huntGroups[callend.HGID].InternalOverFlowedAndLost);
                            }
                            else
                            {
                                // Non-overflowed internal losses count on HGID and on the system
                                // total.
                                _huntGroups[callend.HGID].InternalLost++;
                                _huntGroups[SYSTEM_HUNTGROUP].InternalLost++;
                            }
                        }
                    }
                }
            }
        }
    }
}
