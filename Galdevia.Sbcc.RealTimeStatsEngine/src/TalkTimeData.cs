/*
 * Holds one call's talk-time record for an agent in a hunt group: the call and group ids, ring and
 * talk durations, an activity id, the call direction, a call-state code, and flags for what
 * happened during the call. It is a mutable container with plain get and set access and no checks
 * on any value. IAPFRulesExecuter.ExecuteRules takes an instance as its input.
 */
using System;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public class TalkTimeData
    {
        private bool _isBusy;
        private bool _hasGoneInACW;
        private bool _hasGoneOnHold;
        private bool _hasRangatExt;
        private bool _isInternalRecvd;
        private bool _isInternalMade;
        private bool _isLost;
        private int _huntGroupId;
        private int _agentId;
        private Guid _callId;
        private TimeSpan _ringTime;
        private TimeSpan _talkTime;
        private bool _canProcessData;
        private bool _hasCallAnswered;
        private bool _isTransferSetupCall;
        private short _agentCallState;

        /// <summary>
        /// C# already starts every bool field as false, so these assignments leave the object at
        /// its default values: an empty Guid, zero TimeSpans and ids, and every flag false,
        /// including the flags not assigned here. CanProcessData reads false until a caller sets
        /// it.
        /// </summary>
        public TalkTimeData()
        {
            _canProcessData = false;
            _isTransferSetupCall = false;
            _hasGoneOnHold = false;
            _isInternalRecvd = false;
            _isBusy = false;
            _hasGoneInACW = false;
        }

        public Guid CallId
        {
            get { return _callId; }
            set { _callId = value; }
        }
        public Int32 HuntGroupId
        {
            get { return _huntGroupId; }
            set { _huntGroupId = value; }
        }
        public Int32 AgentId
        {
            get { return _agentId; }
            set { _agentId = value; }
        }
        public TimeSpan RingTime
        {
            get { return _ringTime; }
            set { _ringTime = value; }
        }
        public TimeSpan TalkTime
        {
            get { return _talkTime; }
            set { _talkTime = value; }
        }
        /// <summary>
        /// ActivityId and CallDirection are auto-properties with no named backing field.
        /// CallDirection starts at the default value of CallSourceEnum.
        /// </summary>
        public int ActivityId { get; set; }
        public bool IsLost
        {
            get { return _isLost; }
            set { _isLost = value; }
        }
        public bool IsTransferSetupCall
        {
            get { return _isTransferSetupCall; }
            set { _isTransferSetupCall = value; }
        }
        public CallSourceEnum CallDirection { get; set; }
        public bool CanProcessData
        {
            get { return _canProcessData; }
            set { _canProcessData = value; }
        }
        public bool HasCallAnswered
        {
            get { return _hasCallAnswered; }
            set { _hasCallAnswered = value; }
        }

        public bool HasRangatExt
        {
            get { return _hasRangatExt; }
            set { _hasRangatExt = value; }
        }

        public bool HasGoneOnHold
        {
            get { return _hasGoneOnHold; }
            set { _hasGoneOnHold = value; }
        }
        public bool IsInternalRecvd
        {
            get { return _isInternalRecvd; }
            set { _isInternalRecvd = value; }
        }
        public bool IsInternalMade
        {
            get { return _isInternalMade; }
            set { _isInternalMade = value; }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            set { _isBusy = value; }
        }
        public bool HasGoneInACW
        {
            get { return _hasGoneInACW; }
            set { _hasGoneInACW = value; }
        }

        /// <summary>
        /// Stored as a short with no range check, so any value a caller assigns is kept as given.
        /// </summary>
        public short AgentCallState
        {
            get { return _agentCallState; }
            set { _agentCallState = value; }
        }
    }
}
