/*
 * Indexes 0 through 5 for agent status counts, with NumberOf and Agents aliases sharing those
 * values.
 */
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    public enum NumberofStatus
    {
	    Available = 0,
	    LoggedIn = 1,
	    ACW = 2,
	    BusyNotAvailable = 3,
	    Present = 4,
	    Ringing = 5,
        /// <summary>
        /// Aliases equal their base values, so a switch cannot list an alias and its base as
        /// separate cases.
        /// </summary>
        NumberOfACW = ACW,
        NumberOfAvailable = Available,
        NumberOfBusy = BusyNotAvailable,
        NumberOfLoggedIn = LoggedIn,
        NumberOfPresent = Present,
        NumberOfRinging = Ringing,
        AgentsAvailable = Available,
        AgentsBusyNotAvailable = BusyNotAvailable,
        AgentsLoggedIn = LoggedIn,
        AgentsPresent = Present,
        AgentsRinging = Ringing,
    }


}
