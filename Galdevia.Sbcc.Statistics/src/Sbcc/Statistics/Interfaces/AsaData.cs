namespace Galdevia.Sbcc.Statistics.Interfaces
{
    /// <summary>
    /// This enum states the data source, incoming or internal
    /// </summary>
    public enum CallSourceEnum
    {
        /// <summary>
        /// This object contains data from a combination of incoming and internal.
        /// </summary>
        Both = 0,
        /// <summary>
        /// This object contains data from incoming calls only 
        /// </summary>
        Incoming = 1,
        /// <summary>
        /// This object contains data from internal calls only 
        /// </summary>
        Internal = 2,
        InboundPredictive = Both,
        InboundNonPredictive = Incoming,
        OutboundPredictive = Internal,
    }

    /// <summary>
    /// This struct is used to allow tht receiver to request which data in hte <code>AsaData</code> is
    /// valid for a given statistic calculation.
    /// </summary>
    public struct AsaStatElementsConst
    {
        /// <summary>
        /// Each constant is a distinct bit so a receiver can OR them into a mask, for example
        /// TOTALCallsAns | TOTALSecondsToAnswer gives 0x05, and test one element with a bitwise
        /// AND.
        /// </summary>
        public const int TOTALCallsAns = 0x01;
        public const int TOTALCallsASA = 0x02;
        public const int TOTALSecondsToAnswer = 0x04;
        public const int TOTALCallsNotLostHG = 0x08;
        public const int TOTALCallsPresentedToHG = 0x10;
        public const int TOTALCallsLost = 0x20;
        public const int TOTALAgentAnsTime = 0x40;
        public const int TOTALAgentCallsASA = 0x80;
        /// <summary>
        /// AllElements is the OR of all eight single-bit flags above (0x01 through 0x80), so adding
        /// a ninth element at 0x100 would need this value widened as well.
        /// </summary>
        public const int AllElements = 0xff;
    }

    /// <summary>
    /// This value is used to note the status of the call when the stat is sent.
    /// </summary>
    public enum CallStatusEnum
    {
        CallAnswered = 0,
        CallPresentedToHG = 1,
        CallLostToHG = 2,
    }

    /// <summary>
    /// This object contains the data needed to determine the correct ASA values.
    /// </summary>
    public class AsaData
    {
        /// <summary>
        /// The overflow fields sit beside the running totals but AddValues never sums them, so they
        /// describe only the single call carried by this instance.
        /// </summary>
        private bool _overflowCallLostEval;/// flag used by view to show call is overflowed and should not be counted in lost calss if it is overflowed to a staff group.
        private bool _overflowCallAnsEval;/// indicates call should be executed for overflow lost calls. This appears at the time of EV_ANSWERED
        private int _oveflowedLostSecs;/// if overflowed, this conttains the lost value from the overflowed agent
        private int _overflowedAnsSecs;/// if overflowed, this contains the answered value from the overflowed agent
        private int _viewID;
        private int _entityID;
        private int _viaSource;
        private int _callId;
        private int _overflowedParent;
        private bool _answeredByOverflowAgent;
        private float _totalCallsAnswered;
        private float _totalCallsAnsweredMeetingASA;
        private float _totalCallsPresentedToHuntGroup;
        private float _totalCallsPresentedToHuntGroupMeetingNotLost;
        private float _totalTimeInSecondsToAnswer;
        private float _totalCallsLost;
        private float _totalAgentTimeToAnswer;
        private float _totalAgentCallsAnsweredMeetingASA;
        private CallSourceEnum _callSource;
        private CallStatusEnum _callEvent;
        /// <summary>
        /// This mask is meant to hold an OR of AsaStatElementsConst flags; nothing in this class
        /// reads or sets it, so it stays zero unless a caller assigns it.
        /// </summary>
        public int statMask;

        #region GetSetMethods

        public bool OverflowCallLostEval
        {
            get { return _overflowCallLostEval; }
            set { _overflowCallLostEval = value; }
        }

        public bool OverflowCallAnsEval
        {
            get { return _overflowCallAnsEval; }
            set { _overflowCallAnsEval = value; }
        }

        public int OveflowedLostSecs
        {
            get { return _oveflowedLostSecs; }
            set { _oveflowedLostSecs = value; }
        }

        public int OverflowedAnsSecs
        {
            get { return _overflowedAnsSecs; }
            set { _overflowedAnsSecs = value; }
        }

        #endregion

        #region Constuctor/Destructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public AsaData()
        {
            // The float totals and the enum fields are not set here and keep their language
            // defaults: zero, with CallSource starting as Both and CallEvent as CallAnswered.
            _viewID = 0;
            _entityID = 0;
            _viaSource = 0;
            _callId = 0;
            _overflowedParent = 0;
            _answeredByOverflowAgent = false;
        }

        #endregion

        #region Properties

        public bool AnsweredByOverflowAgent
        {
            get { return _answeredByOverflowAgent; }
            set { _answeredByOverflowAgent = value; }
        }

        public int OverflowedParent
        {
            get { return _overflowedParent; }
            set { _overflowedParent = value; }
        }

        public int CallId
        {
            get { return _callId; }
            set { _callId = value; }
        }

        public float TotalAgentCallsAnsweredMeetingASA
        {
            get { return _totalAgentCallsAnsweredMeetingASA; }
            set { _totalAgentCallsAnsweredMeetingASA = value; }
        }

        public float TotalAgentTimeToAnswer
        {
            get { return _totalAgentTimeToAnswer; }
            set { _totalAgentTimeToAnswer = value; }
        }

        public CallStatusEnum CallEvent
        {
            get { return _callEvent; }
            set { _callEvent = value; }
        }

        /// <summary>
        /// This property is internal, so only code in the same assembly can set or read the call
        /// source, although ToString still prints it.
        /// </summary>
        internal CallSourceEnum CallSource
        {
            get { return _callSource; }
            set { _callSource = value; }
        }

        public int ViewID
        {
            get { return _viewID; }
            set { _viewID = value; }
        }

        public int EntityID
        {
            get { return _entityID; }
            set { _entityID = value; }
        }

        public int ViaSource
        {
            get { return _viaSource; }
            set { _viaSource = value; }
        }

        public float TotalCallsAnswered
        {
            get { return _totalCallsAnswered; }
            set { _totalCallsAnswered = value; }
        }

        public float TotalCallsAnsweredMeetingASA
        {
            get { return _totalCallsAnsweredMeetingASA; }
            set { _totalCallsAnsweredMeetingASA = value; }
        }

        public float TotalCallsPresentedToHuntGroup
        {
            get { return _totalCallsPresentedToHuntGroup; }
            set { _totalCallsPresentedToHuntGroup = value; }
        }

        public float TotalCallsPresentedToHuntGroupMeetingNotLost
        {
            get { return _totalCallsPresentedToHuntGroupMeetingNotLost; }
            set { _totalCallsPresentedToHuntGroupMeetingNotLost = value; }
        }

        public float TotalTimeInSecondsToAnswer
        {
            get { return _totalTimeInSecondsToAnswer; }
            set { _totalTimeInSecondsToAnswer = value; }
        }

        public float TotalCallsLost
        {
            get { return _totalCallsLost; }
            set { _totalCallsLost = value; }
        }

        #endregion

        /// <summary>
        /// Add the incoming AsaData values to the current total.
        /// </summary>
        /// <param name="dataValues">Values to add to running total</param>
        public void AddValues(AsaData dataValues)
        {
            // Only the eight float totals are summed; ids, call source, call event, overflow flags
            // and overflow seconds on this instance are left unchanged by the merge.
            StatEngineTrace._statsMonitoredEntityTrace.TraceInformation("ASA Add Values START *******");
            // The totals are floats, so once a count passes 16,777,216 (2^24) adding 1 can leave
            // it unchanged; very large running sums lose whole calls.
            _totalCallsAnswered += dataValues._totalCallsAnswered;
            _totalCallsAnsweredMeetingASA += dataValues._totalCallsAnsweredMeetingASA;
            _totalCallsPresentedToHuntGroup += dataValues._totalCallsPresentedToHuntGroup; 
            _totalCallsPresentedToHuntGroupMeetingNotLost += dataValues._totalCallsPresentedToHuntGroupMeetingNotLost;
            _totalTimeInSecondsToAnswer += dataValues._totalTimeInSecondsToAnswer;
            _totalCallsLost += dataValues._totalCallsLost;
            _totalAgentTimeToAnswer += dataValues._totalAgentTimeToAnswer;
            _totalAgentCallsAnsweredMeetingASA += dataValues._totalAgentCallsAnsweredMeetingASA;
            StatEngineTrace._statsMonitoredEntityTrace.TraceInformation("ASA Add Values END *******");
        }

        public override string ToString()
        {
            // The labels are abbreviated, with PHG standing for presented to hunt group and PHGNL
            // for presented to hunt group and not lost, matching the property names.
            string statsString = "AsaData: " +
                "CallID = " + this.CallId +
                " CallSource = " + this.CallSource +
                " ViewId = " + _viewID +
                " EntityId = " + _entityID +
                " Overflow ANS = " + this.AnsweredByOverflowAgent +
                " TotalCallsAnswered = " + _totalCallsAnswered +
                " CallsMeetingASA = " + _totalCallsAnsweredMeetingASA +
                " PHG = " + _totalCallsPresentedToHuntGroup +
                " PHGNL = " + _totalCallsPresentedToHuntGroupMeetingNotLost +
                " TotalAnsecs = " + _totalTimeInSecondsToAnswer +
                " TotalLost = " + _totalCallsLost +
                " AgentTimeToAns = " + _totalAgentTimeToAnswer +
                " AgentAnsweredMeetingASA = " + _totalAgentCallsAnsweredMeetingASA +
                " OverfAnsSecs = " + _overflowedAnsSecs +
                " OverLostSecs = " + _oveflowedLostSecs;

            return statsString;
        }
    }
}
