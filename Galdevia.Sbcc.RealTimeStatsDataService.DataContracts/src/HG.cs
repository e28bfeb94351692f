/*
 * Holds one group's call counters, agent state counts, time-in-state spans and queue wait figures,
 * and works out average wait times from the wait totals it has built up. Most counters are plain
 * public fields that callers set directly. The wait figures are different: their setters keep a
 * running peak (only a larger value is stored) or a running total (the assigned value is added).
 * The average properties combine those totals with the answered, lost and overflow-from counts, so
 * both should cover the same period before the averages are read. ResetLongestWaitPeak starts a
 * new period by zeroing the peaks and totals; it leaves the call counts as they are.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    /// <summary>
    /// With [DataContract], DataContractSerializer writes only members marked [DataMember]. Here
    /// that is the agent-group flag, the create and destroy dates, Extension, SwitchID, HGID and
    /// Name. The counters, dictionaries and wait figures are not carried. That serializer also does
    /// not run the constructor on the receiving side, so the dictionaries it would allocate are not
    /// created there.
    /// </summary>
    [DataContract]
    public class HG
    {
        /// <summary>
        /// Backing fields for the overflow counters, exposed through plain get/set properties
        /// below. The "FromAnd" pairs, unlike the others, feed the denominators of the average wait
        /// properties.
        /// </summary>
        private int _incommingOverFlowedAndAnswered;
        private int _incommingOverFlowedAndLost;
        private int _incommingOverFlowedCallsWaiting;
        private int _IncommingOverFlowedFromAndAnswered;
        private int _IncommingOverFlowedFromAndLost;
        private int _internalOverFlowedAndAnswered;
        private int _incommingOverFlowedToAnswered;
        private int _internalOverFlowedToAnswered;
        private int _internalOverFlowedAndLost;
        private int _internalOverFlowedCallsWaiting;
        private int _InternalOverFlowedFromAndAnswered;
        private int _InternalOverFlowedFromAndLost;
        /// <summary>
        /// Peak fields change only through setters that keep the larger value, or through
        /// ResetLongestWaitPeak. Total fields change by whatever is assigned, so a negative
        /// assignment lowers them.
        /// </summary>
        private int _longestWaitPeakSeconds;
        private int _longestWaitPeakSecondsInternal;
        private int _totalWaitSeconds;
        private int _totalWaitSecondsInternal;
        private int _longestOverflowWaitPeakSeconds;
        private int _longestOverflowWaitPeakSecondsInternal;
        private int _totalOverflowWaitSeconds;
        private int _totalOverflowWaitSecondsInternal;
        private int _transferedFrom;
        private int _transferedFromInternal;

        [DataMember]
        public bool AgentHuntGroup;

        public int Answered;
        public int AnsweredOther;
        public int AnsweredVoiceMail;
        public float ASAPercentage;
        public float ASATime;
        public int Broken;
        public int CallsWaiting;

        [DataMember]
        public DateTime CreateDate;

        public int CSRAcw;
        public int CSRAlerting;
        public int CSRAvailable;
        public int CSRHold;
        public int CSRIncoming;
        public int CSRInternalMade;
        public int CSRInternalRecvd;
        public int CSRLoggedIn;
        public int CSRLoggedOff;
        public int CSROutgoing;
        public int CSRPause;
        public int CSRPresent;
        public int CSRReady;
        public int CSRRinging;
        public int CSRUnavailable;

        [DataMember]
        public DateTime DestroyDate;

        [DataMember]
        public string Extension;

        public float GOS;

        /// <summary>
        /// Backs HGID, which is a serialized member even though this field is private.
        /// </summary>
        private int hgid = 0;

        public int Incoming;
        public int InternalAnswered;
        public int InternalAnsweredOther;
        public int InternalAnsweredVoiceMail;
        public int InternalCallsWaiting;
        public int InternalLost;
        public int InternalOverflowed;
        public int InternalRecvd;
        public int InternalRefused;
        public int Lost;

        private string name;
        public int NewVoiceMailCount;
        public int Overflowed;
        public int Refused;
        public int RefusedLost;
        /// <summary>
        /// The three state durations start at TimeSpan.Zero in the constructor and are otherwise
        /// only set by callers.
        /// </summary>
        public TimeSpan TimeInInBoundState;
        public TimeSpan TimeInOutBoundState;
        public TimeSpan TimeInInternalState;
        public int Outgoing;
        public int OutgoingTrunkSiezed;
        /// <summary>
        /// Created empty by the constructor, so callers can add entries without a null check on a
        /// constructed instance.
        /// </summary>
        public Dictionary<int, HgPerformanceStats> HgPerformanceStats;
        /// <summary>
        /// OrderedDictionary keeps insertion order and allows lookup both by key and by index. All
        /// four of these queue dictionaries start empty.
        /// </summary>
        public System.Collections.Specialized.OrderedDictionary LongestWaitTimeInCurrentQueueInternal;
        public System.Collections.Specialized.OrderedDictionary LongestWaitTimeInCurrentQueueExternal;

        public System.Collections.Specialized.OrderedDictionary OverflowLongestWaitTimeInCurrentQueueInternal;
        public System.Collections.Specialized.OrderedDictionary OverflowLongestWaitTimeInCurrentQueueExternal;

        [DataMember]
        public int SwitchID;

        public int IncommingOverFlowedToAnswered
        {
            get { return _incommingOverFlowedToAnswered; }
            set { _incommingOverFlowedToAnswered = value; }
        }

        public int InternalOverFlowedToAnswered
        {
            get { return _internalOverFlowedToAnswered; }
            set { _internalOverFlowedToAnswered = value; }
        }

        public int TransferedFrom
        {
            get { return _transferedFrom; }
            set { _transferedFrom = value; }
        }

        public int TransferedFromInternal
        {
            get { return _transferedFromInternal; }
            set { _transferedFromInternal = value; }
        }

        /// <summary>
        /// Allocates the five collections and resets the counters. Most of the zero assignments
        /// repeat the values the fields already have by default. DestroyDate is set to
        /// DateTime.MinValue, the same as its default. CreateDate is not assigned and also stays
        /// DateTime.MinValue.
        /// </summary>
        public HG()
        {
            LongestWaitTimeInCurrentQueueInternal = new System.Collections.Specialized.OrderedDictionary();
            LongestWaitTimeInCurrentQueueExternal = new System.Collections.Specialized.OrderedDictionary();
            OverflowLongestWaitTimeInCurrentQueueInternal = new System.Collections.Specialized.OrderedDictionary();
            OverflowLongestWaitTimeInCurrentQueueExternal = new System.Collections.Specialized.OrderedDictionary();
            DestroyDate = DateTime.MinValue;
            Answered = 0;
            AnsweredOther = 0;
            AnsweredVoiceMail = 0;
            Refused = 0;
            Lost = 0;
            Broken = 0;
            RefusedLost = 0;
            Overflowed = 0;
            InternalOverflowed = 0;
            Incoming = 0;
            InternalAnswered = 0;
            InternalAnsweredOther = 0;
            InternalAnsweredVoiceMail = 0;
            InternalLost = 0;
            InternalRefused = 0;
            InternalRecvd = 0;
            CallsWaiting = 0;
            InternalCallsWaiting = 0;
            ASATime = 0;
            ASAPercentage = 0;
            GOS = 0;
            CSRReady = 0;
            CSRAlerting = 0;
            CSRIncoming = 0;
            CSRPause = 0;
            CSRHold = 0;
            CSRAcw = 0;
            CSRLoggedOff = 0;
            CSRLoggedIn = 0;
            CSRUnavailable = 0;
            CSROutgoing = 0;
            CSRInternalMade = 0;
            CSRInternalRecvd = 0;
            CSRAvailable = 0;
            TimeInInBoundState = TimeSpan.Zero;
            TimeInOutBoundState = TimeSpan.Zero;
            TimeInInternalState = TimeSpan.Zero;
            _transferedFrom = 0;
            _transferedFromInternal = 0;

            HgPerformanceStats = new Dictionary<int, HgPerformanceStats>();
        }

        [DataMember]
        public int HGID
        {
            get { return hgid; }
            set { hgid = value; }
        }

        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Has to write the backing fields directly. Assigning 0 through the properties would
        /// change nothing: the peak setters ignore values that are not larger, and the total
        /// setters would add zero. The answered, lost and overflow counts used as divisors are not
        /// reset here.
        /// </summary>
        public void ResetLongestWaitPeak()
        {
            _longestWaitPeakSeconds = 0;
            _longestWaitPeakSecondsInternal = 0;
            _totalWaitSecondsInternal = 0;
            _totalWaitSeconds = 0;
            _longestOverflowWaitPeakSeconds = 0;
            _longestOverflowWaitPeakSecondsInternal = 0;
            _totalOverflowWaitSecondsInternal = 0;
            _totalOverflowWaitSeconds = 0;
        }

        //This properties gets and sets Highest Longest queue times
        public int LongestWaitPeakSeconds
        {
            get { return _longestWaitPeakSeconds; }
            // Keeps the maximum seen since the last reset. After assignments of 30, 12 and 45 the
            // getter returns 45; an equal or smaller value is ignored.
            set
            {
                if (value > _longestWaitPeakSeconds)
                {
                    _longestWaitPeakSeconds = value;
                }
            }
        }

        /// <summary>
        /// Same keep-the-maximum rule as LongestWaitPeakSeconds, applied to overflow waits.
        /// </summary>
        public int LongestOverflowWaitPeakSeconds
        {
            get { return _longestOverflowWaitPeakSeconds; }
            set
            {
                if (value > _longestOverflowWaitPeakSeconds)
                {
                    _longestOverflowWaitPeakSeconds = value;
                }
            }
        }

        public int TotalWaitSeconds
        {
            get { return _totalWaitSeconds; }
            // Assignment accumulates. Setting 20 and then 15 leaves 35. Writing TotalWaitSeconds
            // += 5 reads 35 and passes 40 to the setter, giving 75, so callers should assign each
            // call's wait on its own.
            set
            {
                _totalWaitSeconds += value;
            }
        }

        /// <summary>
        /// Accumulates overflow wait seconds under the same add-on-assign rule as TotalWaitSeconds.
        /// </summary>
        public int TotalOverflowWaitSeconds
        {
            get { return _totalOverflowWaitSeconds; }
            set
            {
                _totalOverflowWaitSeconds += value;
            }
        }

        public int LongestWaitPeakSecondsInternal
        {
            get { return _longestWaitPeakSecondsInternal; }
            // Keep-the-maximum rule for internal waits; reset only by ResetLongestWaitPeak.
            set
            {
                if (value > _longestWaitPeakSecondsInternal)
                {
                    _longestWaitPeakSecondsInternal = value;
                }
            }
        }

        /// <summary>
        /// Keep-the-maximum rule for internal overflow waits.
        /// </summary>
        public int LongestOverflowWaitPeakSecondsInternal
        {
            get { return _longestOverflowWaitPeakSecondsInternal; }
            set
            {
                if (value > _longestOverflowWaitPeakSecondsInternal)
                {
                    _longestOverflowWaitPeakSecondsInternal = value;
                }
            }
        }

        public int TotalWaitSecondsInternal
        {
            get { return _totalWaitSecondsInternal; }
            // Add-on-assign rule for internal wait seconds; compound assignment adds the old total
            // a second time.
            set
            {
                _totalWaitSecondsInternal += value;
            }
        }

        /// <summary>
        /// Add-on-assign rule for internal overflow wait seconds.
        /// </summary>
        public int TotalOverflowWaitSecondsInternal
        {
            get { return _totalOverflowWaitSecondsInternal; }
            set
            {
                _totalOverflowWaitSecondsInternal += value;
            }
        }

        /// <summary>
        /// Adds all four wait totals and divides by the answered and lost counts, including the
        /// overflow-from counts for both incoming and internal calls. Integer division truncates:
        /// totals 100+50+0+30 = 180 over counts 2+1+0+0+0+0+4+2 = 9 gives 20. If either sum is zero
        /// or negative, the summed seconds come back undivided, so 90 seconds with no calls returns
        /// 90.
        /// </summary>
        public int CombinedAgerageWaitSeconds
        {
            get
            {
                int CombinedAgerageWaitSeconds = 0;
                int CombinedLongestWaitPeakSeconds = _totalOverflowWaitSeconds + _totalWaitSeconds + _totalOverflowWaitSecondsInternal + _totalWaitSecondsInternal;
                int CombinedCalls = IncommingOverFlowedFromAndAnswered + IncommingOverFlowedFromAndLost;
                CombinedCalls = CombinedCalls + this.InternalAnswered + this.InternalLost;
                CombinedCalls = CombinedCalls + InternalOverFlowedFromAndAnswered + InternalOverFlowedFromAndLost;
                CombinedCalls = CombinedCalls + Answered + Lost;

                if (CombinedLongestWaitPeakSeconds > 0 && CombinedCalls > 0)
                {
                    CombinedAgerageWaitSeconds = CombinedLongestWaitPeakSeconds / CombinedCalls;
                }
                else
                {
                    CombinedAgerageWaitSeconds = CombinedLongestWaitPeakSeconds;
                }
                return CombinedAgerageWaitSeconds;
            }
        }

        /// <summary>
        /// Internal-only version of the combined average: internal and internal-overflow totals
        /// divided by the internal answered, lost and overflow-from counts. For example, 70 seconds
        /// over 3 calls returns 23. With no calls the summed seconds are returned as they are.
        /// </summary>
        public int CombinedInternalAgerageWaitSeconds
        {
            get
            {
                int CombinedInternalAgerageWaitSeconds = 0;
                int CombinedInternalLongestWaitPeakSeconds = _totalOverflowWaitSecondsInternal + _totalWaitSecondsInternal;
                int CombinedInternalCalls = this.InternalAnswered + this.InternalLost;
                CombinedInternalCalls = CombinedInternalCalls + InternalOverFlowedFromAndAnswered + InternalOverFlowedFromAndLost;

                if (CombinedInternalLongestWaitPeakSeconds > 0 && CombinedInternalCalls > 0)
                {
                    CombinedInternalAgerageWaitSeconds = CombinedInternalLongestWaitPeakSeconds / CombinedInternalCalls;
                }
                else
                {
                    CombinedInternalAgerageWaitSeconds = CombinedInternalLongestWaitPeakSeconds;
                }
                return CombinedInternalAgerageWaitSeconds;
            }
        }

        /// <summary>
        /// Incoming-only version: the regular and overflow totals divided by Answered, Lost and the
        /// incoming overflow-from counts. The same fallback applies, returning the summed seconds
        /// when either sum is not positive.
        /// </summary>
        public int CombinedIncommingAgerageWaitSeconds
        {
            get
            {
                int CombinedIncommingAgerageWaitSeconds = 0;
                int CombinedIncommingLongestWaitPeakSeconds = _totalOverflowWaitSeconds + _totalWaitSeconds;
                int CombinedIncommingCalls = IncommingOverFlowedFromAndAnswered + IncommingOverFlowedFromAndLost;
                CombinedIncommingCalls = CombinedIncommingCalls + Answered + Lost;

                if (CombinedIncommingLongestWaitPeakSeconds > 0 && CombinedIncommingCalls > 0)
                {
                    CombinedIncommingAgerageWaitSeconds = CombinedIncommingLongestWaitPeakSeconds / CombinedIncommingCalls;
                }
                else
                {
                    CombinedIncommingAgerageWaitSeconds = CombinedIncommingLongestWaitPeakSeconds;
                }
                return CombinedIncommingAgerageWaitSeconds;
            }
        }

        /// <summary>
        /// Divides the regular total by Answered + Lost, so 120 seconds with 3 answered and 1 lost
        /// gives 30. The second branch returns the total undivided when there are no calls. The
        /// last branch runs only when the regular total is zero or below, and it returns that total
        /// plus the overflow total; with 0 and 40 it returns 40.
        /// </summary>
        public int AverageWaitSeconds
        {
            get
            {
                int AgerageWaitSeconds = 0;
                if (_totalWaitSeconds > 0 && (Answered + Lost) > 0)
                {
                    AgerageWaitSeconds = _totalWaitSeconds / (Answered + Lost);
                }
                else if (_totalWaitSeconds > 0)
                {
                    AgerageWaitSeconds = _totalWaitSeconds;
                }
                else
                {
                    AgerageWaitSeconds = _totalWaitSeconds + _totalOverflowWaitSeconds;
                }
                return AgerageWaitSeconds;
            }
        }

        /// <summary>
        /// Divides the overflow total by the incoming overflow-from answered and lost counts, so 90
        /// seconds over 2 + 1 calls gives 30. Any other case returns the overflow total as it is,
        /// including zero.
        /// </summary>
        public int OverflowAverageWaitSeconds
        {
            get
            {
                int AgerageWaitSeconds = 0;
                if (_totalOverflowWaitSeconds > 0 && (IncommingOverFlowedFromAndAnswered + IncommingOverFlowedFromAndLost) > 0)
                {
                    AgerageWaitSeconds = _totalOverflowWaitSeconds / (IncommingOverFlowedFromAndAnswered + IncommingOverFlowedFromAndLost);
                }
                else
                {
                    AgerageWaitSeconds = _totalOverflowWaitSeconds;
                }
                return AgerageWaitSeconds;
            }
        }

        /// <summary>
        /// Internal version of AverageWaitSeconds with the same three branches. If the internal
        /// total is not positive, the result is the internal total plus the internal overflow
        /// total.
        /// </summary>
        public int AverageWaitSecondsInternal
        {
            get
            {
                int AgerageWaitSeconds = 0;
                if (_totalWaitSecondsInternal > 0 && (InternalAnswered + InternalLost) > 0)
                {
                    AgerageWaitSeconds = _totalWaitSecondsInternal / (InternalAnswered + InternalLost);
                }
                else if (_totalWaitSecondsInternal > 0)
                {
                    AgerageWaitSeconds = _totalWaitSecondsInternal;
                }
                else
                {
                    AgerageWaitSeconds = _totalWaitSecondsInternal + _totalOverflowWaitSecondsInternal;
                }
                return AgerageWaitSeconds;
            }
        }

        /// <summary>
        /// Internal overflow total divided by the internal overflow-from answered and lost counts,
        /// or the total undivided when either is not positive.
        /// </summary>
        public int OverflowAverageWaitSecondsInternal
        {
            get
            {
                int AgerageWaitSeconds = 0;
                if (_totalOverflowWaitSecondsInternal > 0 && (InternalOverFlowedFromAndAnswered + InternalOverFlowedFromAndLost) > 0)
                {
                    AgerageWaitSeconds = _totalOverflowWaitSecondsInternal / (InternalOverFlowedFromAndAnswered + InternalOverFlowedFromAndLost);
                }
                else
                {
                    AgerageWaitSeconds = _totalOverflowWaitSecondsInternal;
                }
                return AgerageWaitSeconds;
            }
        }

        /// <summary>
        /// Plain counters set by callers; none of these enter any average computed here.
        /// </summary>
        public int InternalOverFlowedAndLost
        {
            get { return _internalOverFlowedAndLost; }
            set { _internalOverFlowedAndLost = value; }
        }

        public int IncommingOverFlowedAndLost
        {
            get { return _incommingOverFlowedAndLost; }
            set { _incommingOverFlowedAndLost = value; }
        }

        public int InternalOverFlowedAndAnswered
        {
            get { return _internalOverFlowedAndAnswered; }
            set { _internalOverFlowedAndAnswered = value; }
        }

        public int IncommingOverFlowedAndAnswered
        {
            get { return _incommingOverFlowedAndAnswered; }
            set { _incommingOverFlowedAndAnswered = value; }
        }

        public int InternalOverFlowedCallsWaiting
        {
            get { return _internalOverFlowedCallsWaiting; }
            set { _internalOverFlowedCallsWaiting = value; }
        }

        public int IncommingOverFlowedCallsWaiting
        {
            get { return _incommingOverFlowedCallsWaiting; }
            set { _incommingOverFlowedCallsWaiting = value; }
        }

        /// <summary>
        /// Unlike the counters above, these four overflow-from counts are used as divisors by the
        /// average wait properties, so changing them shifts those results.
        /// </summary>
        public int IncommingOverFlowedFromAndAnswered
        {
            get { return _IncommingOverFlowedFromAndAnswered; }
            set { _IncommingOverFlowedFromAndAnswered = value; }
        }

        public int InternalOverFlowedFromAndAnswered
        {
            get { return _InternalOverFlowedFromAndAnswered; }
            set { _InternalOverFlowedFromAndAnswered = value; }
        }

        public int IncommingOverFlowedFromAndLost
        {
            get { return _IncommingOverFlowedFromAndLost; }
            set { _IncommingOverFlowedFromAndLost = value; }
        }

        public int InternalOverFlowedFromAndLost
        {
            get { return _InternalOverFlowedFromAndLost; }
            set { _InternalOverFlowedFromAndLost = value; }
        }
    }
}
