/*
 * Holds one target's timecard figures: inbound and outbound durations and counts, shift, lunch and
 * break durations, averages and threshold counts.
 */
namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public interface ITimecardStatistics
    {
        string TargetName { get; set; }

        long InboundDuration { get; set; }
        long OutboundDuration { get; set; }
        long AnsweredCount { get; set; }
        int OutboundCount { get; set; }
        int RefusedCount { get; set; }
        long ShiftDuration { get; set; }
        long LunchDuration { get; set; }
        long BreakDuration { get; set; }
        /// <summary>
        /// The per-direction and total average durations are ints, while the totals they sit beside
        /// are longs.
        /// </summary>
        int InboundAverageDuration { get; set; }
        int OutboundAverageDuration { get; set; }
        int TotalAverageDuration { get; set; }
        double AnswerTimeAverage { get; set; }
        /// <summary>
        /// The three APF counters share a prefix: within threshold, total count and lost before
        /// threshold.
        /// </summary>
        long APFWithinThreshold { get; set; }
        long APFTotalCount { get; set; }
        long APFLostBeforeThreshold { get; set; }
        long AnsweredWithinThreshold { get; set; }
        long AnsweredExternalNonQueue { get; set; }
    }
}
