/*
 * Holds one answered-duration record per call list and agent, with the duration kept as a string.
 */
using System;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public interface ICallAnsweredDurationStatistics
    {
        long CallListID { get; set; }
        int AgentID { get; set; }
        
        DateTime StateCreateDate { get; set; }
        string AnsweredDuration { get; set; }
    }
}
