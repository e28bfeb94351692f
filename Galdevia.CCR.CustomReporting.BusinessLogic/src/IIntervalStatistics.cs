/*
 * Counts calls for one target in answer-time buckets and lost-time buckets, seven of each.
 */
namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public interface IIntervalStatistics
    {
        string TargetName { get; set; }

        /// <summary>
        /// The buckets run Within, then Within2 up to Within6, and finally Above6 for calls past
        /// the sixth interval.
        /// </summary>
        int CallsWithinAnswerInterval { get; set; }
        int CallsWithin2AnswerInterval { get; set; }
        int CallsWithin3AnswerInterval { get; set; }
        int CallsWithin4AnswerInterval { get; set; }
        int CallsWithin5AnswerInterval { get; set; }
        int CallsWithin6AnswerInterval { get; set; }
        int CallsAbove6AnswerInterval { get; set; }

        /// <summary>
        /// Lost calls use the same seven-bucket layout as the answered calls above.
        /// </summary>
        int CallsWithinLostInterval { get; set; }
        int CallsWithin2LostInterval { get; set; }
        int CallsWithin3LostInterval { get; set; }
        int CallsWithin4LostInterval { get; set; }
        int CallsWithin5LostInterval { get; set; }
        int CallsWithin6LostInterval { get; set; }
        int CallsAbove6LostInterval { get; set; }
    }
}
