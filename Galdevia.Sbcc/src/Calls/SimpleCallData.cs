/*
 * Serializable flat record of a single call. It holds call identifiers, creation and destruction
 * times, CLI, DDI and NDBO strings, and the call direction. For each end it keeps a name, a
 * notification type, a call state, a duration and the time that state began. It also holds a hunt
 * group name and answered and lost flags. Every property is a plain get and set over its own
 * backing field, and no value is derived from any other.
 */
using System;
using Galdevia.Sbcc.Notification;

namespace Galdevia.Sbcc.Calls
{
	    /// <summary>
    /// A lightweight version of the CallData object.
    /// </summary>
    [Serializable]
    public class SimpleCallData
    {
        #region Fields

        private int _callId;
        /// <summary>
        /// Kept independently of _callId. Nothing in this class links the two values or derives one
        /// from the other.
        /// </summary>
        private int _newCallId;
        private DateTime _createDate;
        private DateTime _destroyDate;

        private string _cli;
        private string _ddi;
        private string _ndbo;
        private CallDirection _direction;

        private string _initiator;
        private NotificationType _initiatorType;
        /// <summary>
        /// Written with the full namespace because Galdevia.Sbcc.State is not among this file's
        /// using directives.
        /// </summary>
        private Galdevia.Sbcc.State.CallState _initiatorState;
        /// <summary>
        /// Durations are stored exactly as set. Nothing here computes them from the state create
        /// dates, CreateDate or DestroyDate.
        /// </summary>
        private TimeSpan _initiatorDuration;
        private DateTime _initiatorStateCreateDate;

        private string _receiver;
        private NotificationType _receiverType;
        private Galdevia.Sbcc.State.CallState _receiverState;
        private TimeSpan _receiverDuration;
        private DateTime _receiverStateCreateDate;

        private string _huntGroup;
        private bool _answered;
        private bool _lost;
        #endregion

        #region Properties

        public int CallId { get { return _callId; } set { _callId = value; } }
        public int NewCallId { get { return _newCallId; } set { _newCallId = value; } }
        public DateTime CreateDate { get { return _createDate; } set { _createDate = value; } }
        public DateTime DestroyDate { get { return _destroyDate; } set { _destroyDate = value; } }

        public string Initiator { get { return _initiator; } set { _initiator = value; } }
        public NotificationType InitiatorType { get { return _initiatorType; } set { _initiatorType = value; } }
        public Galdevia.Sbcc.State.CallState InitiatorState { get { return _initiatorState; } set { _initiatorState = value; } }
        public TimeSpan InitiatorDuration { get { return _initiatorDuration; } set { _initiatorDuration = value; } }
        public DateTime InitiatorStateCreateDate { get { return _initiatorStateCreateDate; } set { _initiatorStateCreateDate = value; } }

        public string Receiver { get { return _receiver; } set { _receiver = value; } }
        public NotificationType ReceiverType { get { return _receiverType; } set { _receiverType = value; } }
        public Galdevia.Sbcc.State.CallState ReceiverState { get { return _receiverState; } set { _receiverState = value; } }
        public TimeSpan ReceiverDuration { get { return _receiverDuration; } set { _receiverDuration = value; } }
        public DateTime ReceiverStateCreateDate { get { return _receiverStateCreateDate; } set { _receiverStateCreateDate = value; } }
        public string HuntGroup { get { return _huntGroup; } set { _huntGroup = value; } }

        public string CLI { get { return _cli; } set { _cli = value; } }
        public string DDI { get { return _ddi; } set { _ddi = value; } }
        public string NDBO { get { return _ndbo; } set { _ndbo = value; } }
        public CallDirection Direction { get { return _direction; } set { _direction = value; } }
        public bool Answered { get { return _answered; } set { _answered = value; } }
        public bool Lost { get { return _lost; } set { _lost = value; } }
        #endregion
    }
}
