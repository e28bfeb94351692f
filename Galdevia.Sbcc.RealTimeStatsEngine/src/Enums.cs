/*
 * Defines two enums of numeric agent codes: one for an agent's activity within a hunt group and
 * one for agent state statistics. Each has a low block, numbered partly by counting on, and a
 * block of explicit codes from 100 up. MapAgentStateToDatabaseEnum in StatisticsCache switches on
 * AgentStateStatisticEnum members to pick a database value.
 */
namespace Galdevia.Sbcc.RealTimeStatsEngine.CacheObjects
{
    /// <summary>
    /// These codes are read as numbers, so changing a value changes what stored or received data
    /// means. BusyNAPause is given the code 4 left free by Hold = 5. Busy = 15 follows
    /// HuntGroupDisable at 14, so no two members share a code.
    /// </summary>
    public enum AgentHuntGroupActvityEnum
    {
        /// <summary>
        /// As the zero member, BootStrapBill is what default(AgentHuntGroupActvityEnum) and an
        /// unset field hold. Ready, Alerting and Incomming take 1, 2 and 3 by counting on.
        /// </summary>
        BootStrapBill = 0,
        
        Ready,

        Alerting,
        
        Incomming,
        
        Hold = 5,
        
        /// <summary>
        /// Counting on from Hold = 5 gives AfterCallWork 6, LoggedOff 7 and so on up to
        /// HuntGroupDisable 14. Inserting a member in this run moves the codes after it, and
        /// HuntGroupDisable would then collide with Busy = 15.
        /// </summary>
        AfterCallWork,
        
        LoggedOff,
        
        LoggedIn,
        
        UnAvailable,
        
        Outgoing,
        
        InternalMade,
        
        InternalRecvd,
        
        HuntGroupEnable,
        
        HuntGroupDisable,
        
        /// <summary>
        /// Takes code 4, the gap between Incomming (3) and Hold (5).
        /// </summary>
        BusyNAPause = 4,
        
        Busy = 15,
        
        /// <summary>
        /// AlertingElseWhere is 16, counted on from Busy. Codes 17 to 99 are unused.
        /// </summary>
        AlertingElseWhere,
        
        /// <summary>
        /// Every member from here has an explicit code, 100 to 135 with no gaps, so reordering
        /// these lines keeps their values.
        /// </summary>
        Undefined = 100,
        NonHuntGroupHolding = 101,
        InIntrudedCall = 102,
        AutoOriginateCall = 103,
        NotSet = 104,
        LogonAfterCallWork = 105,
        EncroachCall = 106,
        LogonAvailable = 107,
        LogonNonHuntGroupHolding = 108,
        NewCall = 109,
        Logon = 110,
        Logoff = 111,
        Available = 112,
        InEncroachCall = 113,
        EncroachInCall = 114,
        AutoInCall = 115,
        AutoIn = 116,
        InSilentCall = 117,
        AlertingNotLoggedOn = 118,
        AvailableAndLogon = 119,
        NotLoggedOn = 120,
        AfterCalWork = 121,
        AfterOtherWork = 122,
        BusyOnIncomingCall = 123,
        BusyOnInternalCall = 124,
        BusyOnInternalReceivedCall = 125,
        BusyOnInternalReceivedCallDDI = 126,
        BusyOutgoing = 127,
        BusyNotAvailable = 128,
        AlertingAndLogon = 129,
        UnknownStatus = 130,
        Paused = 131,
        RingNoAnswer = 132,
        Auxillirary = 133,
        GaldeviaAuxillirary = 134,
        Acw = 135,
    }

    /// <summary>
    /// Members run from 30 to 43 in order, so a member inserted mid-list shifts every code after
    /// it.
    /// </summary>
    public enum AgentStateStatisticEnum
    {
        /// <summary>
        /// No member is zero, so default(AgentStateStatisticEnum) matches no name. Codes here do
        /// not line up with AgentHuntGroupActvityEnum: AfterCallWork is 30 here but 6 there, so
        /// casting a number from one enum to the other changes its meaning.
        /// </summary>
        AfterCallWork = 30,
        
        BusyNAPause,
        
        LoggedOff,
        
        Present,
        
        Available,
        
        BusyThisGroup,
        
        BusyElseWhere,
        
        BusyDirect,
        
        Holding,
        
        AlertingThisGroup,
        
        AlertingElseWhere,
        
        AlertingDirect,
        
        AlertingViaHuntGroup,
        
        BusyViaHuntGroup,

        /// <summary>
        /// Explicit codes run from 100 to 157. MapAgentStateToDatabaseEnum lists only some members,
        /// such as LoggedOut (129) and AvailableAgent (130). Any member it does not list maps to
        /// AgentStateDatabaseEnum.Unknown.
        /// </summary>
        Undefined = 100,
        NewCall = 101,
        InCall = 102,
        AutoOriginateCall = 103,
        InLogoff = 104,
        AgentStateNotSet = 105,
        InNonHuntGroupHolding = 106,
        InBreak = 107,
        InAfterCallWork = 108,
        InEncroachedCall = 109,
        InAvailable = 110,
        InHuntGroupOnACall = 111,
        InAutoInCall = 112,
        InAutoInHuntGroupCall = 113,
        NotDefined = 114,
        AvailableCall = 115,
        AvailableInternalCall = 116,
        BusyCall = 117,
        BusyAfterCall = 118,
        BusyCallAppearance = 119,
        BusyForced = 120,
        BusyInternalCall = 121,
        BusyOutOfService = 122,
        BusyScheduled = 123,
        LoggedOnAndAlerting = 124,
        LogedOff = 125,
        LogedOffAndAlerting = 126,
        NotLoggedOn = 127,
        NotLoggedOnAndAlerting = 128,
        LoggedOut = 129,
        AvailableAgent = 130,
        PersonalAway = 131,
        Break = 132,
        AgentGroupMeeting = 133,
        ManagerRequestedReason = 134,
        Lunch = 135,
        OutboundAgent = 136,
        AutoAfterCallWork = 137,
        AutoIn = 138,
        UserDefinedAvailable = 139,
        UserDefinedNotReady2 = 140,
        UserDefinedNotReady3 = 141,
        NotReady = 142,
        AgentStateUnknown = 143,
        None = 144,
        AgentAuxPause = 145,
        LoggedOn = 146,
        NoState = 147,
        RingNoAnswer = 148,
        Busy = 149,
        Alerting = 150,
        AgentPause = 151,
        AgentAcw = 152,
        AgentMade = 153,
        AgentsMadeSystem = 154,
        AgentsAvailableSystem = 155,
        AgentHeld = 156,
        AgentsHeldSystem = 157,
    }
}
