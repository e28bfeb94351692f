/*
 * Holds one queue-time record per call list, agent and HGID, with the queued time stored as text.
 */
using System;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public interface ICallQueueTimeStatistics
    {
        long CallListID { get; set; }
        int AgentId { get; set; }
        int HGID { get; set; }
        DateTime BDate { get; set; }
        string QueuedTime { get; set; }
    }
}
