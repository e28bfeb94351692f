/*
 * Holds ten per-target time totals, all typed long and named in seconds, covering hunt-group,
 * ringing, talk, busy, after-call work, hold, off-hook and non-queue time.
 */
namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public interface ITimeStatistics
    {
        string TargetName { get; set; }

        long HuntGroupEnabledTimeSeconds { get; set; }
        long RingingTimeSeconds { get; set; }
        long TalkInboundTimeSeconds { get; set; }
        long TalkOutboundTimeSeconds { get; set; }
        long TalkInternalTimeSeconds { get; set; }
        long BusyNotAvailableTimeSeconds { get; set; }
        long AfterCallWorkTimeSeconds { get; set; }
        long HoldTimeSeconds { get; set; }
        long OffHookTimeSeconds { get; set; }
        long NonQueueTimeSeconds { get; set; }
    }
}
