/*
 * Declares the same callback shape for CallList data, with a by-reference event time.
 */
using System;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.WebClient.ServiceAgents
{
    public delegate void RaiseTimedCallEvent(ref DateTime eventime, CallList activity, bool Add);
}
