/*
 * Holds one agent's statistic value for a ranking and provides two Comparison-style methods that
 * order agents by that value. Each comparer uses the numeric, textual or time span value only when
 * both agents carry the same value type. Otherwise, and on ties, it falls back to username order
 * through SortRoutines.AlphaStringComparison. The greatest-first comparer puts larger values first
 * and breaks ties by ascending username, while the least-first comparer inverts both, so each
 * order is the reverse of the other.
 */
using System;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    public class RankedAgent
    {
        public RankedAgent(string username, StatisticUpdateManager.StatisticValue value, int sortIndex)
        {
            Username = username;
            Value = value;
            SortIndex = sortIndex;
        }

        public string Username { get; set; }
        public StatisticUpdateManager.StatisticValue Value { get; set; }
        /// <summary>
        /// Neither comparer reads this; it is stored exactly as given.
        /// </summary>
        public int SortIndex { get; set; }

        /// <summary>
        /// Returns a negative number when one should come before two. For example, numeric 7
        /// against 3 gives -1, so the agent with 7 ranks first; equal values fall to username, so
        /// "amy" comes before "bob".
        /// </summary>
        public static int GreatestFirstComparison(RankedAgent one, RankedAgent two)
        {
            if (one.Value.Type == StatisticUpdateManager.StatisticValueType.Numeric && two.Value.Type == StatisticUpdateManager.StatisticValueType.Numeric)
            {
                if(one.Value.NumericValue < two.Value.NumericValue)
                {
                    return 1;
                }
                if (one.Value.NumericValue > two.Value.NumericValue)
                {
                    return -1;
                }
                // Equal numbers fall back to ascending username.
                return SortRoutines.AlphaStringComparison(one.Username, two.Username);
            }
            else if (one.Value.Type == StatisticUpdateManager.StatisticValueType.Textual && two.Value.Type == StatisticUpdateManager.StatisticValueType.Textual)
            {
                //Textual
                int comparison = SortRoutines.AlphaStringComparison(two.Value.TextualValue, one.Value.TextualValue);
                // The text arguments are swapped (two before one), so "Z" ranks ahead of "A" in
                // this greatest-first order.
                if(0 != comparison)
                {
                    return comparison;
                }
                return SortRoutines.AlphaStringComparison(one.Username, two.Username);

            }
            else if (one.Value.Type == StatisticUpdateManager.StatisticValueType.TimeSpan && two.Value.Type == StatisticUpdateManager.StatisticValueType.TimeSpan)
            {
                // Compared by TotalSeconds, so a 90-second value ranks ahead of a 60-second one.
                if (one.Value.TimeSpanValue.TimeSpan.TotalSeconds < two.Value.TimeSpanValue.TimeSpan.TotalSeconds)
                {
                    return 1;
                }
                if (one.Value.TimeSpanValue.TimeSpan.TotalSeconds > two.Value.TimeSpanValue.TimeSpan.TotalSeconds)
                {
                    return -1;
                }
                return SortRoutines.AlphaStringComparison(one.Username, two.Username);
            }
            // Reached when the two value types differ or match none of the three cases; the values
            // are then ignored and only usernames decide.
            return SortRoutines.AlphaStringComparison(one.Username, two.Username);
        }

        /// <summary>
        /// Mirror of GreatestFirstComparison: smaller values come first, and both ties and mixed
        /// types order usernames descending, so equal values put "bob" before "amy".
        /// </summary>
        public static int LeastFirstComparison(RankedAgent one, RankedAgent two)
        {
            if (one.Value.Type == StatisticUpdateManager.StatisticValueType.Numeric && two.Value.Type == StatisticUpdateManager.StatisticValueType.Numeric)
            {
                if (one.Value.NumericValue < two.Value.NumericValue)
                {
                    return -1;
                }
                if (one.Value.NumericValue > two.Value.NumericValue)
                {
                    return 1;
                }
                return SortRoutines.AlphaStringComparison(two.Username, one.Username);
            }
            else if (one.Value.Type == StatisticUpdateManager.StatisticValueType.Textual && two.Value.Type == StatisticUpdateManager.StatisticValueType.Textual)
            {
                //Textual
                int comparison = SortRoutines.AlphaStringComparison(one.Value.TextualValue, two.Value.TextualValue);
                if (0 != comparison)
                {
                    return comparison;
                }
                return SortRoutines.AlphaStringComparison(two.Username, one.Username);

            }
            else if (one.Value.Type == StatisticUpdateManager.StatisticValueType.TimeSpan && two.Value.Type == StatisticUpdateManager.StatisticValueType.TimeSpan)
            {
                //timespan
                if (one.Value.TimeSpanValue.TimeSpan.TotalSeconds < two.Value.TimeSpanValue.TimeSpan.TotalSeconds)
                {
                    return -1;
                }
                if (one.Value.TimeSpanValue.TimeSpan.TotalSeconds > two.Value.TimeSpanValue.TimeSpan.TotalSeconds)
                {
                    return 1;
                }
                return SortRoutines.AlphaStringComparison(two.Username, one.Username);
            }

            return SortRoutines.AlphaStringComparison(two.Username, one.Username);
        }
    }
}
