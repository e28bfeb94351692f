namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    /// <summary>
    /// Not a data contract; the values run from zero and follow declaration order.
    /// </summary>
    public enum NumberofStatus
    {
	    Available = 0,
	    LoggedIn = 1,
	    ACW = 2,
	    BusyNotAvailable = 3,
	    Present = 4,
	    Ringing = 5,
        NumberOfACW = 6,
        NumberOfAvailable = 7,
        NumberOfBusy = 8,
        NumberOfLoggedIn = 9,
        NumberOfPresent = 10,
        NumberOfRinging = 11,
        AgentsAvailable = 12,
        AgentsBusyNotAvailable = 13,
        AgentsLoggedIn = 14,
        AgentsPresent = 15,
        AgentsRinging = 16,
    }


}
