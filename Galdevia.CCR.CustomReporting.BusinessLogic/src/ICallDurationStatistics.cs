/*
 * Holds one call-duration record per call list, agent and transfer index, with the duration stored
 * as text.
 */
using System;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public interface ICallDurationStatistics
    {
        long CallListID { get; set; }
        int AgentId { get; set; }
        int TransferIndex { get; set; }
        DateTime StateCreateDate { get; set; }
        string CallDuration { get; set; }
    }
}
