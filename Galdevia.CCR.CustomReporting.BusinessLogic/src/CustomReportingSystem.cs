/*
 * Gathers system-wide call statistics into one object whose public read-write properties can be
 * written by XmlSerializer, apart from the two marked XmlIgnore. Each AssignSystem method copies
 * one statistics interface into its group of properties and overwrites what was there.
 * IncludeQueueStatistics then adds one queue's figures onto the current values. Counters are
 * numbers and are summed directly, but durations are text produced by TimespanFormatter, so every
 * addition parses the text, adds seconds and formats it again with the caller's culture. Calling
 * an Assign method after IncludeQueueStatistics overwrites the sums already made for its group, so
 * the order of calls decides the result.
 */
using System;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Globalization;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// Holds system-wide call statistics for report output. Each Assign method overwrites its group
    /// of values, and IncludeQueueStatistics adds one queue's figures on top of them.
    /// </summary>
    public class CustomReportingSystem : ICustomReportingSystem
    {
        #region Represents CM Basic Statistics contained in PA XML file
        /// <summary>
        /// c20 to c28, c98 and c99 hold the basic counters. AssignSystemBasicStatistics sets them
        /// from IBasicStatistics, and IncludeQueueStatistics adds to them.
        /// </summary>
        public long c20 { get; set; }
        public long c21 { get; set; }
        public long c22 { get; set; }
        public long c23 { get; set; }
        public long c24 { get; set; }
        public long c25 { get; set; }
        public long c26 { get; set; }
        public long c27 { get; set; }
        public long c28 { get; set; }
        public long c98 { get; set; }

        /// <summary>
        /// c99 takes CallsTransferred. It belongs to the same group as c98, is assigned and summed
        /// together with it, and keeps 0 until an Assign or Include call runs.
        /// </summary>
        public long c99 { get; set; }

        #endregion

        #region Reperesents CM Time Statistics contained in PA XML file
        /// <summary>
        /// c49 to c58 are durations held as formatted text rather than numbers. Code that changes
        /// one must go through TimespanFormatter.Parse and Format with the culture that wrote it,
        /// as IncludeQueueStatistics does.
        /// </summary>
        public string c49 { get; set; }
        public string c50 { get; set; }
        public string c51 { get; set; }
        public string c52 { get; set; }
        public string c53 { get; set; }
        public string c54 { get; set; }
        public string c55 { get; set; }
        public string c56 { get; set; }
        public string c57 { get; set; }
        public string c58 { get; set; }
        #endregion

        #region Represents CM Threshold Dependant Statistics contained in PA XML file
        /// <summary>
        /// c65 and c66 are plain counters. Unlike c90 and c91, they take part in accumulation.
        /// </summary>
        public long c65 { get; set; }
        public long c66 { get; set; }
        /// <summary>
        /// Excluded from XML serialization, so these two totals exist only in memory while the
        /// report is being built.
        /// </summary>
        [XmlIgnore]
        public long c88 { get; set; }
        [XmlIgnore]
        public long c89 { get; set; }
        /// <summary>
        /// c90 is the raw AverageAnswerTimeSeconds value, with no formatting applied. c91 has no
        /// starting value in the constructor, so it is null until
        /// AssignSystemThresholdDependantStatistics runs.
        /// </summary>
        public double c90 { get; set; }
        public string c91 { get; set; }
        #endregion

        #region Represents CM Timecard Statistics contained in PA XML file
        /// <summary>
        /// The timecard group mixes three kinds of value: formatted durations (c117, c118, c122 to
        /// c127), counters (c119 to c121, c129 to c133) and one raw double (c128).
        /// </summary>
        public string c117 { get; set; }
        public string c118 { get; set; }
        public long c119 { get; set; }
        public long c120 { get; set; }
        public long c121 { get; set; }
        public string c122 { get; set; }
        public string c123 { get; set; }
        public string c124 { get; set; }
        public string c125 { get; set; }
        public string c126 { get; set; }
        public string c127 { get; set; }
        /// <summary>
        /// c128 is stored as the raw AnswerTimeAverage value and is only ever set by
        /// AssignSystemTimecardStatistics.
        /// </summary>
        public double c128 { get; set; }
        public long c129 { get; set; }
        public long c130 { get; set; }
        public long c131 { get; set; }
        public long c132 { get; set; }
        public long c133 { get; set; }
        #endregion

        #region Represents CM Interval Statistics contained in PA XML file
        /// <summary>
        /// c162 to c168 count answered calls by answer-time band, and c169 to c175 count lost calls
        /// the same way. In each set of seven, the first six are the "within" bands 1 to 6 and the
        /// last is the "above 6" band.
        /// </summary>
        public long c162 { get; set; }
        public long c163 { get; set; }
        public long c164 { get; set; }
        public long c165 { get; set; }
        public long c166 { get; set; }
        public long c167 { get; set; }
        public long c168 { get; set; }
        public long c169 { get; set; }
        public long c170 { get; set; }
        public long c171 { get; set; }
        public long c172 { get; set; }
        public long c173 { get; set; }
        public long c174 { get; set; }
        public long c175 { get; set; }
        #endregion

        #region Represents CM Agent Statistics contained in PA XML file
        public float d44 { get; set; }
        public float d45 { get; set; }
        public float d66 { get; set; }
        public int d71 { get; set; }
        public int d72 { get; set; }
        public int d73 { get; set; }
        public int d74 { get; set; }
        public string d75 { get; set; }
        public int d83 { get; set; }
        public string d76 { get; set; }
        public string d77 { get; set; }
        public string d78 { get; set; }
        public float d79 { get; set; }
        public string d80 { get; set; }
        public float d81 { get; set; }
        public string d82 { get; set; }
        #endregion


        #region Represents CM Outgoing Calls statistics contained in PA XML file
        /// <summary>
        /// c176 holds the outgoing call count, assigned from IOutgoingStatistics and summed per
        /// queue.
        /// </summary>
        public long c176 { get; set; }

        #endregion

        /// <summary>
        /// base() resolves to the object constructor, because the class only implements an
        /// interface. Number properties start at their default of zero, while string properties
        /// that are not set here, such as c91 and the d strings, start as null.
        /// </summary>
        public CustomReportingSystem()
            : base()
        {
            // Every time field starts as the text "0". IncludeQueueStatistics parses these
            // strings, so it needs them to be parseable before any Assign call has run.
            this.c49 = this.c50 = this.c51 = this.c52 = this.c53 = this.c54 = this.c55 = this.c56 = this.c57 = this.c58 = 0.ToString();
            this.c117 = this.c118 = this.c122 = this.c123 = this.c124 = this.c125 = this.c126 = this.c127 = 0.ToString();
        }

        /// <summary>
        /// Every value in the group is overwritten, so any queue totals already added to these
        /// counters are lost. If basicStatistics is null, the first property access throws
        /// NullReferenceException.
        /// </summary>
        public void AssignSystemBasicStatistics(IBasicStatistics basicStatistics)
        {
            this.c20 = basicStatistics.CallsTotal;
            this.c21 = basicStatistics.CallsCustomer;
            this.c22 = basicStatistics.CallsPresented;
            this.c23 = basicStatistics.CallsAnswered;
            this.c24 = basicStatistics.CallsLost;
            this.c25 = basicStatistics.CallsRefused;
            this.c26 = basicStatistics.CallsRoutedToVoicemail;
            this.c27 = basicStatistics.CallsOverflowAnswered;
            this.c28 = basicStatistics.CallsOverflowLost;
            this.c98 = basicStatistics.CallsRoutedToOther;
            this.c99 = basicStatistics.CallsTransferred;
        }

        /// <summary>
        /// Time values arrive as seconds and are stored as culture-formatted text. Later
        /// accumulation has to parse them back with the same culture.
        /// </summary>
        public void AssignSystemTimeStatistics(ITimeStatistics timeStatistics, System.Globalization.CultureInfo culture)
        {
            // Each value is turned into a TimeSpan before formatting. For example, 3725 seconds
            // becomes 1 hour, 2 minutes and 5 seconds, and its exact text depends on
            // TimespanFormatter and the culture. TimeSpan.FromSeconds throws OverflowException for
            // values outside the TimeSpan range.
            this.c49 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.HuntGroupEnabledTimeSeconds), culture);
            this.c50 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.RingingTimeSeconds), culture);
            this.c51 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.TalkInboundTimeSeconds), culture);
            this.c52 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.TalkOutboundTimeSeconds), culture);
            this.c53 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.TalkInternalTimeSeconds), culture);
            this.c54 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.BusyNotAvailableTimeSeconds), culture);
            this.c55 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.AfterCallWorkTimeSeconds), culture);
            this.c56 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.HoldTimeSeconds), culture);
            this.c57 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.OffHookTimeSeconds), culture);
            this.c58 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.NonQueueTimeSeconds), culture);
        }

        /// <summary>
        /// The average answer time is kept as a raw double, while the average abandon time is
        /// stored as formatted text.
        /// </summary>
        public void AssignSystemThresholdDependantStatistics(IThresholdDependantStatistics thresholdDependantStatistics, System.Globalization.CultureInfo culture)
        {
            // The four counters set here are the same four that IncludeQueueStatistics later sums.
            this.c65 = thresholdDependantStatistics.CallsWithinAnswerThreshold;
            this.c66 = thresholdDependantStatistics.CallsWithinLostThreshold;
            this.c88 = thresholdDependantStatistics.CallsAnsweredByQueue;
            this.c89 = thresholdDependantStatistics.CallsOverflowAnswered;
            // This is the only double in the group, and it is copied without conversion.
            this.c90 = thresholdDependantStatistics.AverageAnswerTimeSeconds;
            // Only the abandon average goes through the formatter, so c91 must be parsed if it is
            // ever combined with other values.
            this.c91 = TimespanFormatter.Format(TimeSpan.FromSeconds(thresholdDependantStatistics.AverageAbandonTimeSeconds), culture);
        }

        public void AssignSystemTimecardStatistics(ITimecardStatistics timecardStatistics, System.Globalization.CultureInfo culture)
        {
            // The two total durations come first and are formatted the same way as the time
            // statistics.
            this.c117 = TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.InboundDuration), culture);
            this.c118 = TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.OutboundDuration), culture);
            this.c119 = timecardStatistics.AnsweredCount;
            this.c120 = timecardStatistics.OutboundCount;
            this.c121 = timecardStatistics.RefusedCount;
            this.c122 = TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.ShiftDuration), culture);
            this.c123 = TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.LunchDuration), culture);
            this.c124 = TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.BreakDuration), culture);
            this.c125 = TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.InboundAverageDuration), culture);
            this.c126 = TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.OutboundAverageDuration), culture);
            this.c127 = TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.TotalAverageDuration), culture);
            // The answer-time average is kept numeric, unlike the three average durations above
            // it, which are stored as text.
            this.c128 = timecardStatistics.AnswerTimeAverage;
            this.c129 = timecardStatistics.APFWithinThreshold;
            this.c130 = timecardStatistics.APFTotalCount;
            this.c131 = timecardStatistics.APFLostBeforeThreshold;
            this.c132 = timecardStatistics.AnsweredWithinThreshold;
            this.c133 = timecardStatistics.AnsweredExternalNonQueue;
        }

        public void AssignSystemIntervalStatistics(IIntervalStatistics intervalStatistics, System.Globalization.CultureInfo culture)
        {
            // The fourteen bands are copied in order: the six answer "within" bands, the answer
            // "above" band, and then the same pattern for lost calls.
            this.c162 = intervalStatistics.CallsWithinAnswerInterval;
            this.c163 = intervalStatistics.CallsWithin2AnswerInterval;
            this.c164 = intervalStatistics.CallsWithin3AnswerInterval;
            this.c165 = intervalStatistics.CallsWithin4AnswerInterval;
            this.c166 = intervalStatistics.CallsWithin5AnswerInterval;
            this.c167 = intervalStatistics.CallsWithin6AnswerInterval;
            this.c168 = intervalStatistics.CallsAbove6AnswerInterval;
            this.c169 = intervalStatistics.CallsWithinLostInterval;
            this.c170 = intervalStatistics.CallsWithin2LostInterval;
            this.c171 = intervalStatistics.CallsWithin3LostInterval;
            this.c172 = intervalStatistics.CallsWithin4LostInterval;
            this.c173 = intervalStatistics.CallsWithin5LostInterval;
            this.c174 = intervalStatistics.CallsWithin6LostInterval;
            this.c175 = intervalStatistics.CallsAbove6LostInterval;
        }

        public void AssignSystemOutgoingStatistics(IOutgoingStatistics outgoingStatistics, System.Globalization.CultureInfo culture)
        {
            // c176 is the only outgoing figure in this class.
            this.c176 = outgoingStatistics.CallsOutgoing;
        }

        /// <summary>
        /// Adds one queue's statistics to the running totals. Counters are summed directly. Time
        /// fields are parsed back to seconds, the new seconds are added, and the result is
        /// reformatted. For example, "0" plus 90 seconds gives the formatted text for 90 seconds.
        /// The culture passed in must match the one used when the text was written.
        /// </summary>
        public void IncludeQueueStatistics(IBasicStatistics queueStatistics, IThresholdDependantStatistics thresholdDependantStatistics, ITimeStatistics timeStatistics, ITimecardStatistics timecardStatistics, IIntervalStatistics intervalStatistics, IOutgoingStatistics outgoingStatistics, System.Globalization.CultureInfo culture)
        {
            // Each counter is simply added. For example, if AssignSystemBasicStatistics set c23 to
            // 40 and this queue reports CallsAnswered as 15, c23 becomes 55.
            this.c20 += queueStatistics.CallsTotal;
            this.c21 += queueStatistics.CallsCustomer;
            this.c22 += queueStatistics.CallsPresented;
            this.c23 += queueStatistics.CallsAnswered;
            this.c24 += queueStatistics.CallsLost;
            this.c25 += queueStatistics.CallsRefused;
            this.c26 += queueStatistics.CallsRoutedToVoicemail;
            this.c27 += queueStatistics.CallsOverflowAnswered;
            this.c28 += queueStatistics.CallsOverflowLost;
            this.c98 += queueStatistics.CallsRoutedToOther;
            this.c99 += queueStatistics.CallsTransferred;

            // The round trip through the formatter keeps only as much precision as the formatted
            // text holds, so fractions it drops are lost at each addition.
            this.c49 = TimespanFormatter.Format(TimeSpan.FromSeconds(TimespanFormatter.Parse(this.c49, culture).TotalSeconds + timeStatistics.HuntGroupEnabledTimeSeconds), culture);
            // Each line reads and writes only its own field, so the lines in this block do not
            // depend on one another. For example, a c50 of "0" plus a RingingTimeSeconds of 30
            // becomes the formatted text for 30 seconds.
            this.c50 = TimespanFormatter.Format(TimeSpan.FromSeconds(TimespanFormatter.Parse(this.c50, culture).TotalSeconds + timeStatistics.RingingTimeSeconds), culture);
            this.c51 = TimespanFormatter.Format(TimeSpan.FromSeconds(TimespanFormatter.Parse(this.c51, culture).TotalSeconds + timeStatistics.TalkInboundTimeSeconds), culture);
            this.c52 = TimespanFormatter.Format(TimeSpan.FromSeconds(TimespanFormatter.Parse(this.c52, culture).TotalSeconds + timeStatistics.TalkOutboundTimeSeconds), culture);
            this.c53 = TimespanFormatter.Format(TimeSpan.FromSeconds(TimespanFormatter.Parse(this.c53, culture).TotalSeconds + timeStatistics.TalkInternalTimeSeconds), culture);
            this.c54 = TimespanFormatter.Format(TimeSpan.FromSeconds(TimespanFormatter.Parse(this.c54, culture).TotalSeconds + timeStatistics.BusyNotAvailableTimeSeconds), culture);
            this.c55 = TimespanFormatter.Format(TimeSpan.FromSeconds(TimespanFormatter.Parse(this.c55, culture).TotalSeconds + timeStatistics.AfterCallWorkTimeSeconds), culture);
            this.c56 = TimespanFormatter.Format(TimeSpan.FromSeconds(TimespanFormatter.Parse(this.c56, culture).TotalSeconds + timeStatistics.HoldTimeSeconds), culture);
            this.c57 = TimespanFormatter.Format(TimeSpan.FromSeconds(TimespanFormatter.Parse(this.c57, culture).TotalSeconds + timeStatistics.OffHookTimeSeconds), culture);
            this.c58 = TimespanFormatter.Format(TimeSpan.FromSeconds(TimespanFormatter.Parse(this.c58, culture).TotalSeconds + timeStatistics.NonQueueTimeSeconds), culture);

            // c90 and c91 are not accumulated. They keep whatever value the last Assign call set.
            this.c65 += thresholdDependantStatistics.CallsWithinAnswerThreshold;
            this.c66 += thresholdDependantStatistics.CallsWithinLostThreshold;
            // c88 and c89 are summed like the other counters, even though XmlSerializer leaves
            // them out of the output.
            this.c88 += thresholdDependantStatistics.CallsAnsweredByQueue;
            this.c89 += thresholdDependantStatistics.CallsOverflowAnswered;

            // The inbound and outbound totals are accumulated in the same parse, add and format
            // round trip as the time statistics.
            this.c117 = TimespanFormatter.Format(TimeSpan.FromSeconds(TimespanFormatter.Parse(this.c117, culture).TotalSeconds + timecardStatistics.InboundDuration), culture);
            this.c118 = TimespanFormatter.Format(TimeSpan.FromSeconds(TimespanFormatter.Parse(this.c118, culture).TotalSeconds + timecardStatistics.OutboundDuration), culture);
            // These three timecard counters are summed directly, like the basic counters.
            this.c119 += timecardStatistics.AnsweredCount;
            this.c120 += timecardStatistics.OutboundCount;
            this.c121 += timecardStatistics.RefusedCount;

            // Shift, lunch and break durations follow the same round trip. Each starts from "0" if
            // no Assign call has run.
            this.c122 = TimespanFormatter.Format(TimeSpan.FromSeconds(TimespanFormatter.Parse(this.c122, culture).TotalSeconds + timecardStatistics.ShiftDuration), culture);
            this.c123 = TimespanFormatter.Format(TimeSpan.FromSeconds(TimespanFormatter.Parse(this.c123, culture).TotalSeconds + timecardStatistics.LunchDuration), culture);
            this.c124 = TimespanFormatter.Format(TimeSpan.FromSeconds(TimespanFormatter.Parse(this.c124, culture).TotalSeconds + timecardStatistics.BreakDuration), culture);
            // These three fields are strings, so they are parsed, added and reformatted like the
            // other durations.
            this.c125 = TimespanFormatter.Format(TimeSpan.FromSeconds(TimespanFormatter.Parse(this.c125, culture).TotalSeconds + timecardStatistics.InboundAverageDuration), culture);
            this.c126 = TimespanFormatter.Format(TimeSpan.FromSeconds(TimespanFormatter.Parse(this.c126, culture).TotalSeconds + timecardStatistics.OutboundAverageDuration), culture);
            // Adding averages gives a sum of the per-queue averages. For example, queue averages
            // of 60 and 90 seconds produce the text for 150 seconds, not an average.
            this.c127 = TimespanFormatter.Format(TimeSpan.FromSeconds(TimespanFormatter.Parse(this.c127, culture).TotalSeconds + timecardStatistics.TotalAverageDuration), culture);
            // c128 is not accumulated here.
            this.c129 += timecardStatistics.APFWithinThreshold;
            this.c130 += timecardStatistics.APFTotalCount;
            this.c131 += timecardStatistics.APFLostBeforeThreshold;
            this.c132 += timecardStatistics.AnsweredWithinThreshold;
            this.c133 += timecardStatistics.AnsweredExternalNonQueue;

            // Each band is added to the matching band, so the answer and lost distributions keep
            // their shape. For example, a c162 of 10 plus 4 from a queue gives 14.
            this.c162 += intervalStatistics.CallsWithinAnswerInterval;
            this.c163 += intervalStatistics.CallsWithin2AnswerInterval;
            this.c164 += intervalStatistics.CallsWithin3AnswerInterval;
            this.c165 += intervalStatistics.CallsWithin4AnswerInterval;
            this.c166 += intervalStatistics.CallsWithin5AnswerInterval;
            this.c167 += intervalStatistics.CallsWithin6AnswerInterval;
            this.c168 += intervalStatistics.CallsAbove6AnswerInterval;
            this.c169 += intervalStatistics.CallsWithinLostInterval;
            this.c170 += intervalStatistics.CallsWithin2LostInterval;
            this.c171 += intervalStatistics.CallsWithin3LostInterval;
            this.c172 += intervalStatistics.CallsWithin4LostInterval;
            this.c173 += intervalStatistics.CallsWithin5LostInterval;
            this.c174 += intervalStatistics.CallsWithin6LostInterval;
            this.c175 += intervalStatistics.CallsAbove6LostInterval;
            // The outgoing count is summed last, and no other field depends on it.
            this.c176 += outgoingStatistics.CallsOutgoing;
        }
    }
}
