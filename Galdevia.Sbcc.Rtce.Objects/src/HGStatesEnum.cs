/*
 * Serializable enum of service states numbered from one, so default zero names none.
 */
using System;

namespace Galdevia.Sbcc.Rtce.Objects
{
    [Serializable()]
    public enum HGStatesEnum
    {
        AllCSRBusy = 1,
        NightService = 2,
        OutOfService = 3,
        NoCSRLoggedOn = 4,
        InService = 5,
        /// <summary>
        /// Implicitly takes value 6, one past InService.
        /// </summary>
        AgentAvailable,
    } // end enumeration of HGStates
}
