namespace Galdevia.Sbcc.State
{
    /// <summary>
    /// Values are exchanged between components as integers, so numbers must stay fixed and new
    /// members need unused values.
    /// </summary>
    public enum UserState : int
    {
        Unknown = 0,
        Idle = 1,
        Alerting = 2,
        Incoming = 3,
        BusyNA = 4,
        Hold = 5,
        ACW = 6,
        LoggedOffByUser = 7,
        LoggedIn = 8,
        Busy = 9,
        Outgoing = 10,
        InternalMade = 11,
        InternalReceived = 12,
        AvailableForHuntGroup = 13,
        UnAvailableForHuntGroup = 14,
        BusyAltQueue = 15,
        BusyNonQueue = 16,
        RingAltQueue = 17,
        RingNonQueue = 18,

        /// <summary>
        /// The numbering jumps from 18 to 33, and 19 to 32 are not used by any member here.
        /// </summary>
        Available = 33,
        LoggedInInitial = 35,
        ForwardingIndication = 36,
        LoggedOffNoUser = 37,
        LoggedOffAll = 38,
        LoggedOffTransition = 39,
        LoggedOffKnowledge = 40,
        AGENT_LOGGED_OFF_RECONCILED,
        AGENT_READY_RECONCILED,
        USER_AVAILABLE,
        AGENT_NOT_READY_RECONCILED,
        AGENT_LOGGED_OFF_LOGOFFSP1CPC,
        LOGON = LoggedIn,
        UNKNOWN = Unknown,
        AvailableForWork,
        NotReady,
        Made,
        AlertingOrQueuing,
        OnSelective_Hold,
        Disconnected,
        WorkNotReady,
        OutOfService,
        OnQueue_Hold,
        LoggedOut,
        NotReadyNotAvailable,
        ReadyLoggedIn,
        NotReadyLoggedIn,
        UserLoggedOut,
        NotLoggedOut,
        NotLoggedIn,
        NoStateChange,
        EndPending,
        Waiting,
        Originated,
        NoOp,
        Outbound,
    }
}
