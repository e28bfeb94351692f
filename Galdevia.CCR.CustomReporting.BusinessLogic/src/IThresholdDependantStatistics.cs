/*
 * Holds per-target threshold counts and averages; the answer average is a double, while the
 * abandon average is whole seconds.
 */
namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public interface IThresholdDependantStatistics
    {
        string TargetName { get; set; }
        int CallsWithinAnswerThreshold { get; set; }
        int CallsWithinLostThreshold { get; set; }
        int CallsAnsweredByQueue { get; set; }
        int CallsOverflowAnswered { get; set; }
        double AverageAnswerTimeSeconds { get; set; }
        int AverageAbandonTimeSeconds { get; set; }
    }
}
