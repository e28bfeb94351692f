/*
 * Holds one overflow record per call list and overflow index, with the queued time stored as text.
 */
using System;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public interface ICallOverflowStatistics
    {
        long CallListID { get; set; }
        int OverflowIndex { get; set; }
        string QueuedTime { get; set; }
        DateTime CallDateTime { get; set; }
        string UserName { get; set; }
    }
}
