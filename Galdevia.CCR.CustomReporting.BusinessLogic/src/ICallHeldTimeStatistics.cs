/*
 * Holds one held-time record per call list and agent, with the duration stored as text.
 */
using System;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public interface ICallHeldTimeStatistics
    {
        long CallListID { get; set; }
        int AgentID { get; set; }
        DateTime StateCreateDate { get; set; }
        string HeldDuration { get; set; }
    }
}
