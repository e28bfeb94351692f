/*
 * Reads per-hunt-group call counters out of the shared _huntGroups dictionary for real-time
 * statistics. Most methods follow one pattern: check that the dictionary is non-null, take
 * _huntGroupsLockObject, look up the hunt group by id, and return the Inbound or the Internal
 * variant of one counter. They fall back to 0 when the collection is null, the id is absent, or
 * the direction is neither Inbound nor Internal. Two methods derive values instead: a talk-time
 * average built from GetHuntGroupTalkTotal and the answered and trunk-seized counts, and a
 * combined wait average that can span every live hunt group. Verbose trace events mark entry to
 * and exit from most methods.
 */
using System.ServiceModel;
using System.Diagnostics;
using Galdevia.Sbcc.RTHelpers.Utilities;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using System.Linq;
using System;
namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public partial class StatisticsCache
    {
        #region GetStatisticCacheObject
        /// <summary>
        /// This will return the average talk time of the connected calls for a particular hunt group
        /// </summary>
        /// <param name="hgId"></param>
        /// <returns></returns>
        public float GetTalkTotalAverageHuntGroup(int hgId)
        {

            // The entry trace uses id 92200, and the matching exit trace below uses the same id,
            // so the two events bracket one call in the trace log.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92200, String.Format("GetTalkAverageHuntGroup >>>>>"));
            // Starts at 0.0f and is returned unchanged when the collection is null, the id is
            // missing, or the denominator is zero, so callers never see NaN or Infinity from this
            // method.
            var talkTotalAverageValue = Convert.ToSingle(0.0);

            float talkTotalValue;
            int answeredAndOutgoingTrunkSeizedCalls;

            // The null and key checks happen before the lock is taken. When either check fails,
            // the method returns 0 without ever locking.
            if (_huntGroups != null && _huntGroups.ContainsKey(hgId))
            {
                // The lock is held across the talk-total call and both counter reads, so the
                // numerator and denominator come from the same snapshot of the hunt group.
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92201, "Checking _huntGroup Contains Key Value = HgId:" + hgId);

                    // The total comes from GetHuntGroupTalkTotal. Monitor locks in C# are
                    // reentrant for the owning thread, so that call can take _huntGroupsLockObject
                    // again without deadlocking here.
                    talkTotalValue = GetHuntGroupTalkTotal(hgId); //Hunt group talk total

                    // The denominator counts inbound answered calls plus outgoing trunk-seized
                    // calls, so both kinds of connected call share one average. For example,
                    // Answered 8 and OutgoingTrunkSiezed 2 give 10.
                    answeredAndOutgoingTrunkSeizedCalls = _huntGroups[hgId].Answered + _huntGroups[hgId].OutgoingTrunkSiezed;

                    // A float divided by an int zero does not throw; it yields Infinity or NaN.
                    // This guard keeps the result at 0 when no calls have connected yet.
                    if (answeredAndOutgoingTrunkSeizedCalls != 0)
                    {
                        // The int denominator is promoted to float, so the result is not
                        // truncated. A total of 125 over 4 calls gives 31.25, and 600 over 10
                        // gives 60.0.
                        talkTotalAverageValue = talkTotalValue / answeredAndOutgoingTrunkSeizedCalls;
                    }
                }
            }
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92200, String.Format("<<<<<<< GetTalkAverageHuntGroup"));
            return talkTotalAverageValue;
        }

        /// <summary>
        /// Total no of calls answered by Person or extension
        /// </summary>
        /// <param name="hgId"></param>
        /// <param name="callDirection"></param>
        /// <returns></returns>
        public int GetHuntGroupAnsweredCall(int hgId, CallSourceEnum callDirection)
        {
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92200, String.Format("GetHuntGroupAnsweredCall >>>>>"));
            // Stays 0 for a null collection, an unknown hgId, or any CallSourceEnum value other
            // than Inbound and Internal.
            var returnValue = 0;
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92201, "Checking _huntGroup Contains Key Value = HgId:" + hgId);
                    // Unlike the talk average, this method tests the key inside the lock, so the
                    // lookup and the reads below see the same dictionary state.
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        // Only Inbound and Internal are handled. Any other direction falls through
                        // both branches and leaves returnValue at 0.
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // This is the same Answered counter that forms part of the denominator
                            // in GetTalkTotalAverageHuntGroup.
                            returnValue = _huntGroups[hgId].Answered;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92202, "The hgId - Inbound Answered value = " + returnValue);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // For internal calls, the value comes from InternalRecvd rather than
                            // from a field named for answered calls.
                            returnValue = _huntGroups[hgId].InternalRecvd;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92203, "The hgId - Internal Recvd value = " + returnValue);
                        }
                    }
                }
            }

            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92200, String.Format("<<<<<<< GetHuntGroupAnsweredCall"));

            return returnValue;
        }
        /// <summary>
        /// Total no of calls answered by Other than a  person or extension thing
        /// </summary>
        /// <param name="hgId"></param>
        /// <param name="callDirection"></param>
        /// <returns></returns>
        public int GetHuntGroupAnsweredCallOther(int hgId, CallSourceEnum callDirection)
        {
            // Mirrors GetHuntGroupAnsweredCall but reads the counters kept for calls answered by
            // something other than a person or extension.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92200, String.Format("GetHuntGroupAnsweredCallOther >>>>>"));
            // Stays 0 when the collection is null, the id is unknown, or the direction is neither
            // Inbound nor Internal.
            var returnValue = 0;
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92201, "Checking _huntGroup Contains Key Value = HgId:" + hgId);
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // The inbound counter here is AnsweredOther. The trace text is the
                            // same as in GetHuntGroupAnsweredCall, so the log is told apart only
                            // by the entry marker.
                            returnValue = _huntGroups[hgId].AnsweredOther;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92202, "The hgId - Inbound Answered value = " + returnValue);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // Internal calls read InternalAnsweredOther.
                            returnValue = _huntGroups[hgId].InternalAnsweredOther;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92203, "The hgId - Internal Recvd value = " + returnValue);
                        }
                    }
                }
            }

            // The exit marker text reads GetHuntGroupAnsweredCall, so the exits of the two methods
            // look identical in the trace log.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92200, String.Format("<<<<<<< GetHuntGroupAnsweredCall"));

            return returnValue;
        }

        /// <summary>
        /// Returns AnsweredVoiceMail for Inbound and InternalAnsweredVoiceMail for Internal. It
        /// returns 0 for any other direction, an unknown hgId, or a null collection.
        /// </summary>
        public int GetHuntGroupAnsweredVoiceMail(int hgId, CallSourceEnum callDirection)
        {
            // The entry and exit trace ids match the other answered-call getters, so voicemail
            // lookups share the 92200 range in the log.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92200, String.Format("GetHuntGroupAnsweredVoiceMail >>>>>"));
            var returnValue = 0;
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92201, "Checking _huntGroup Contains Key Value = HgId:" + hgId);
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // Inbound voicemail count. The trace text reused here does not mention
                            // voicemail.
                            returnValue = _huntGroups[hgId].AnsweredVoiceMail;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92202, "The hgId - Inbound Answered value = " + returnValue);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // Internal voicemail count.
                            returnValue = _huntGroups[hgId].InternalAnsweredVoiceMail;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92203, "The hgId - Internal Recvd value = " + returnValue);
                        }
                    }
                }
            }

            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 92200, String.Format("<<<<<<< GetHuntGroupAnsweredCall"));

            return returnValue;
        }
        /// <summary>
        /// Total no of calls refused by agent or person or extension to accept a call
        /// </summary>
        /// <param name="hgId"></param>
        /// <param name="callDirection"></param>
        /// <returns></returns>
        public int GetHuntGroupRefusedCall(int hgId, CallSourceEnum callDirection)
        {
            // The refused-call getter uses trace ids 9260 to 9262, separate from the 922xx range
            // used by the answered-call getters.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9260, String.Format("GetHuntGroupRefusedCall >>>>>"));
            // Stays 0 unless a known hgId and a direction of Inbound or Internal select a counter.
            var returnValue = 0;

            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9261, "Checking _huntGroup Contains Key Value = HgId:" + hgId);
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // Inbound refusals, meaning calls offered to the group that were
                            // turned down, are read from Refused.
                            returnValue = _huntGroups[hgId].Refused;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9262, "The hgId - Inbound Refused value = " + returnValue);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // Internal refusals come from InternalRefused.
                            returnValue = _huntGroups[hgId].InternalRefused;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9262, "The hgId - Inbound InternalRefused value = " + returnValue);
                        }
                    }
                    //else no hunt group was found
                    else
                    {
                        // When the id is missing, the trace records the dictionary size, so a log
                        // reader can tell an empty cache from a missing entry. A null collection
                        // produces no trace here.
                        RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9262, "The hgId was not found in the global hunt group, _huntGroups count = " + _huntGroups.Count);
                    }
                }
            }

            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9260, String.Format("<<<<<<< GetHuntGroupRefusedCall"));

            return returnValue;
        }
        /// <summary>
        ///   Total no of calls Lost by the system 
        /// </summary>
        /// <param name="hgId"></param>
        /// <param name="callDirection"></param>
        /// <returns></returns>
        public int GetHuntGroupLostCall(int hgId, CallSourceEnum callDirection)
        {
            // The lost-call getter uses trace ids 9150 to 9152. Unlike the refused getter, it also
            // traces the case of a null collection.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9150, String.Format("GetHuntGroupLostCall >>>>>"));
            // The default of 0 covers a null collection, an unknown id and an unhandled direction
            // alike, so a zero result alone does not say which case occurred.
            var returnValue = 0;

            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9151, "Checking _huntGroup Contains Key Value = HgId:" + hgId);
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // Inbound lost calls are read from Lost.
                            returnValue = _huntGroups[hgId].Lost;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9152, "The hgId - Inbound lost value = " + returnValue);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // Internal lost calls are read from InternalLost.
                            returnValue = _huntGroups[hgId].InternalLost;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9152, "The hgId - Internal lost value = " + returnValue);
                        }
                    }
                    //else no hunt group was found
                    else
                    {
                        // Records the dictionary size alongside the missing id to help tell an
                        // unpopulated cache from an unknown group.
                        RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9152, "The hgId was not found in the global hunt group, _huntGroups count = " + _huntGroups.Count);
                    }
                }
            }
            else
            {
                // This branch runs only when _huntGroups itself is null. The method still returns
                // 0.
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9151, "The hunt groups collection is null");
            }

            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9150, String.Format("<<<<<<< GetHuntGroupLostCall"));

            return returnValue;
        }
        /// <summary>
        ///  Total no of calls lost in overflowed state call  by the system 
        /// </summary>
        /// <param name="hgId"></param>
        /// <param name="callDirection"></param>
        /// <returns></returns>
        public int GetHuntGroupLostOverflowedCall(int hgId, CallSourceEnum callDirection)
        {
            // The overflow getters that follow all share trace ids 9160 to 9162, so their events
            // are told apart by message text rather than by id.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, String.Format("GetHuntGroupLostOverflowedCall >>>>>"));
            var returnValue = 0;
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9161, "Checking _huntGroup Contains Key Value = HgId:" + hgId);
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // Reads the "OverFlowedAndLost" counter. The companion method below
                            // reads the "OverFlowedFromAndLost" counter, which is a separate field
                            // on the same hunt group.
                            returnValue = _huntGroups[hgId].IncommingOverFlowedAndLost;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - Inbound Overflowed value = " + returnValue);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // The internal counterpart is InternalOverFlowedAndLost.
                            returnValue = _huntGroups[hgId].InternalOverFlowedAndLost;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - Internal InternalOverflowed value = " + returnValue);
                        }
                    }
                    //else no hunt group was found
                    else
                    {
                        // Same not-found trace as the other getters, carrying the current
                        // dictionary count.
                        RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId was not found in the global hunt group, _huntGroups count = " + _huntGroups.Count);
                    }
                }
            }
            else
            {
                // A null collection is traced and the method returns 0.
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9161, "The hunt groups collection is null");
            }
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, String.Format("<<<<<<< GetHuntGroupLostOverflowedCall"));
            return returnValue;
        }

        /// <summary>
        /// Total no of calls lost in overflowed state move specific to origin call  by the system 
        /// </summary>
        /// <param name="hgId"></param>
        /// <param name="callDirection"></param>
        /// <returns></returns>
        public int GetHuntGroupLostOverflowedCallOrigin(int hgId, CallSourceEnum callDirection)
        {
            // Same lock-and-lookup pattern as GetHuntGroupLostOverflowedCall, but it reads the
            // "From" variants of the lost-overflow counters.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, String.Format("GetHuntGroupLostOverflowedCallOrigin >>>>>"));
            var returnValue = 0;
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9161, "Checking _huntGroup Contains Key Value = HgId:" + hgId);
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // IncommingOverFlowedFromAndLost is kept separately from
                            // IncommingOverFlowedAndLost, so the two methods can return different
                            // numbers for the same hgId.
                            returnValue = _huntGroups[hgId].IncommingOverFlowedFromAndLost;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - IncommingOverFlowedFromAndLost value = " + returnValue);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // The internal counterpart is InternalOverFlowedFromAndLost.
                            returnValue = _huntGroups[hgId].InternalOverFlowedFromAndLost;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - InternalOverFlowedFromAndLost value = " + returnValue);
                        }
                    }
                    //else no hunt group was found
                    else
                    {
                        // A missing hgId leaves returnValue at 0 and records the dictionary count.
                        RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId was not found in the global hunt group, _huntGroups count = " + _huntGroups.Count);
                    }
                }
            }
            else
            {
                // A null collection is traced and the method returns 0.
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9161, "The hunt groups collection is null");
            }
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, String.Format("<<<<<<< GetHuntGroupLostOverflowedCallOrigin"));
            return returnValue;
        }

        /// <summary>
        /// No of calls In Overflowed call but answered
        /// </summary>
        /// <param name="hgId"></param>
        /// <param name="callDirection"></param>
        /// <returns></returns>
        public int GetHuntGroupOverflowedCallInAnswered(int hgId, CallSourceEnum callDirection)
        {
            // Reads the "OverFlowedToAnswered" counters, which are distinct from the
            // "OverFlowedAndAnswered" counters read by GetHuntGroupAnsweredOverflowedCall.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, String.Format("GetHuntGroupOverflowedCallInAnswered >>>>>"));
            var returnValue = 0;
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9161, "Checking _huntGroup Contains Key Value = HgId:" + hgId);
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // The inbound value comes from IncommingOverFlowedToAnswered.
                            returnValue = _huntGroups[hgId].IncommingOverFlowedToAnswered;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - Inbound Overflowed Into value = " + returnValue);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // The internal value comes from InternalOverFlowedToAnswered.
                            returnValue = _huntGroups[hgId].InternalOverFlowedToAnswered;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - Internal InternalOverflowed Into value = " + returnValue);
                        }
                    }
                    //else no hunt group was found
                    else
                    {
                        RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId was not found in the global hunt group, _huntGroups count = " + _huntGroups.Count);
                    }
                }
            }
            else
            {
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9161, "The hunt groups collection is null");
            }
            // The exit trace text names GetHuntGroupLostOverflowedCall, so the log exit for this
            // method looks like that method's exit.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, String.Format("<<<<<<< GetHuntGroupLostOverflowedCall"));
            return returnValue;
        }
        /// <summary>
        /// No of Overflowed calls answered 
        /// </summary>
        /// <param name="hgId"></param>
        /// <param name="callDirection"></param>
        /// <returns></returns>
        public int GetHuntGroupAnsweredOverflowedCall(int hgId, CallSourceEnum callDirection)
        {
            // The counterpart of the lost-overflow getter, reading the answered side of the
            // overflow counters.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, String.Format("GetHuntGroupAnsweredOverflowedCall >>>>>"));
            var returnValue = 0;
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9161, "Checking _huntGroup Contains Key Value = HgId:" + hgId);
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // The inbound value is IncommingOverFlowedAndAnswered. Its trace text
                            // matches the lost-overflow getter, so only the entry marker
                            // distinguishes them.
                            returnValue = _huntGroups[hgId].IncommingOverFlowedAndAnswered;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - Inbound Overflowed value = " + returnValue);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // The internal value is InternalOverFlowedAndAnswered.
                            returnValue = _huntGroups[hgId].InternalOverFlowedAndAnswered;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - Internal InternalOverflowed value = " + returnValue);
                        }
                    }
                    //else no hunt group was found
                    else
                    {
                        RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId was not found in the global hunt group, _huntGroups count = " + _huntGroups.Count);
                    }
                }
            }
            else
            {
                // A null collection is traced and the method returns 0.
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9161, "The hunt groups collection is null");
            }
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, String.Format("<<<<<<< GetHuntGroupLostOverflowedCall"));
            return returnValue;
        }
        /// <summary>
        /// No of Overflowed calls answered originated by a particular form hunt group.
        /// </summary>
        /// <param name="hgId"></param>
        /// <param name="callDirection"></param>
        /// <returns></returns>
        public int GetHuntGroupAnsweredOverflowedCallOrigin(int hgId, CallSourceEnum callDirection)
        {
            // Same pattern again, reading the "From" variants of the answered-overflow counters.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, String.Format("GetHuntGroupAnsweredOverflowedCallOrigin >>>>>"));
            var returnValue = 0;
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9161, "Checking _huntGroup Contains Key Value = HgId:" + hgId);
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // The inbound value comes from IncommingOverFlowedFromAndAnswered.
                            returnValue = _huntGroups[hgId].IncommingOverFlowedFromAndAnswered;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - IncommingOverFlowedFromAndAnswered value = " + returnValue);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // The internal value comes from InternalOverFlowedFromAndAnswered.
                            returnValue = _huntGroups[hgId].InternalOverFlowedFromAndAnswered;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - InternalOverFlowedFromAndAnswered value = " + returnValue);
                        }
                    }
                    //else no hunt group was found
                    else
                    {
                        RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId was not found in the global hunt group, _huntGroups count = " + _huntGroups.Count);
                    }
                }
            }
            else
            {
                // A null collection is traced and the method returns 0.
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9161, "The hunt groups collection is null");
            }
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, String.Format("<<<<<<< GetHuntGroupAnsweredOverflowedCallOrigin"));
            return returnValue;
        }


        /// <summary>
        /// Total no of calls waiting for agent
        /// </summary>
        /// <param name="hgId"></param>
        /// <param name="callDirection"></param>
        /// <returns></returns>
        public int GetHuntGroupCallWaiting(int hgId, CallSourceEnum callDirection)
        {
            // The entry uses trace id 9160 but the key check uses 9261, so this method's events
            // are split across the overflow and refused id ranges.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, String.Format("GetHuntGroupCallWaiting >>>>>"));
            // Stays 0 unless a known hgId and a direction of Inbound or Internal select a counter.
            var returnValue = 0;
            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9261, "Checking _huntGroup Contains Key Value = HgId:" + hgId);
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        if (callDirection == CallSourceEnum.Inbound)
                        {
                            // The inbound value is read from CallsWaiting.
                            returnValue = _huntGroups[hgId].CallsWaiting;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - Inbound callWaiting value = " + returnValue);
                        }
                        else if (callDirection == CallSourceEnum.Internal)
                        {
                            // The internal value is read from InternalCallsWaiting.
                            returnValue = _huntGroups[hgId].InternalCallsWaiting;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId - Internal call waiting value = " + returnValue);
                        }
                    }
                    //else no hunt group was found
                    else
                    {
                        RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9162, "The hgId was not found in the global hunt group, _huntGroups count = " + _huntGroups.Count);
                    }
                }
            }
            else
            {
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9161, "The hunt groups collection is null");
            }
            // The exit trace text names GetHuntGroupLostOverflowedCall, not this method.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9160, String.Format("<<<<<<< GetHuntGroupLostOverflowedCall"));
            return returnValue;

        }
        /// <summary>
        /// This will return the combined call wait average of a hunt group, or of all active hunt groups when hgId is 0
        /// </summary>
        /// <returns></returns>
        public uint GetHuntGroupCombinedCallWaitingAvg(int hgId)
        {
            // Only an entry trace is written. The method returns without an exit trace, so a log
            // reader sees no closing marker for it.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9166, String.Format("GetHuntGroupCombinedCallWaitingAvg >>>>>"));
            // The value is unsigned, and it is reused first as a running sum and then as the
            // average.
            uint returnValue = 0;

            // Counts only the hunt groups that contributed a nonzero value, so the average is
            // taken over active groups rather than all entries.
            int hgNonZeroRecordCount;

            if (_huntGroups != null)
            {
                lock (_huntGroupsLockObject)
                {
                    // Even the all-groups case needs SYSTEM_HUNTGROUP to be present as a key.
                    // Otherwise nothing is summed and the result is 0.
                    if (_huntGroups.ContainsKey(hgId))
                    {
                        //get for single hg
                        if ((hgId) != SYSTEM_HUNTGROUP)
                        {
                            // For a single group, the stored CombinedAgerageWaitSeconds is
                            // returned as is, after a cast to uint.
                            returnValue = (uint)_huntGroups[hgId].CombinedAgerageWaitSeconds;
                        }
                        //get for all hg
                        else
                        {
                            // The count is reset here and is only read in the aggregate branch.
                            hgNonZeroRecordCount = 0;
                            foreach (HG hg in _huntGroups.Values)
                            {
                                // Skips the system entry itself, any entry named NON_HUNTGROUP,
                                // and any group whose DestroyDate has been set away from
                                // DateTime.MinValue. This keeps placeholder and destroyed groups
                                // out of the average.
                                if (((hg.HGID) != SYSTEM_HUNTGROUP) && (hg.Name != NON_HUNTGROUP) && (DateTime.MinValue == hg.DestroyDate))
                                {
                                    // Zero averages are left out, so idle groups don't pull the
                                    // result down. For example, values 30, 0 and 50 give a sum of
                                    // 80 over a count of 2.
                                    if ((hg.CombinedAgerageWaitSeconds)!= 0)
                                    {
                                        returnValue += (uint)hg.CombinedAgerageWaitSeconds;
                                        hgNonZeroRecordCount++;
                                    }
                                }
                            }
                            // With zero contributors the sum stays 0, which avoids dividing by
                            // zero. With one contributor the sum already equals that group's
                            // value, so the division is needed only when the count is above 1.
                            if (hgNonZeroRecordCount > 1)
                            {
                                // Unsigned integer division truncates. A sum of 81 over 2 groups
                                // gives 40, not 40.5.
                                returnValue = returnValue / (uint)hgNonZeroRecordCount;
                            }
                        }
                    }
                }
            }
            // Returns 0 when the collection is null, hgId is absent, or no live group has a
            // nonzero wait average.
            return returnValue;

        }
       
    }
    #endregion
}
