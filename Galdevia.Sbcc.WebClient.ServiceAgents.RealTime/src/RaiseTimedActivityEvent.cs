/*
 * Declares a callback that takes an AgentActivity and a boolean, with the event time passed by
 * reference so handlers can change it.
 */
using System;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.WebClient.ServiceAgents
{
    public delegate void RaiseTimedActivityEvent(ref DateTime eventime, AgentActivity activity, bool Add);
}
