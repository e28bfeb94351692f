namespace Galdevia.Sbcc.RealTimeStatsEngine.CacheObjects
{
    /// <summary>
    /// These codes are read as numbers, so changing a value changes what stored or received data
    /// means. BusyNAPause is given the code 4 left free by Hold = 5. Busy = 15 follows
    /// HuntGroupDisable at 14, so no two members share a code.
    /// </summary>
    public enum AgentHuntGroupActvityEnum
    {
        BootStrapBill = 0,
        
        Ready,

        Alerting,
        
        Incomming,
        
        Hold = 5,
        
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
        
        AlertingElseWhere,
        
        Undefined = 100
    }

    /// <summary>
    /// Members run from 30 to 43 in order, so a member inserted mid-list shifts every code after
    /// it.
    /// </summary>
    public enum AgentStateStatisticEnum
    {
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

        Undefined = 100
    }
}
