/*
 * Declares a report row of numbered columns typed long, string, double, float and int, together
 * with methods that take the statistics interfaces as input. Each AssignSystem method takes one
 * kind of statistics, while IncludeQueueStatistics takes six kinds at once. A caller can therefore
 * fill the row either one source at a time or from a full set in a single call. Voicemail counts
 * are not part of this row; ICustomReportingVoicemail takes them through its own method.
 */
using System.Globalization;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public interface ICustomReportingSystem
    {
        /// <summary>
        /// The c and d columns are identified only by number and are not declared in numeric order;
        /// for example, d83 sits between d75 and d76. Look each column up by name, not by position.
        /// </summary>
        long c20 { get; set; }
        long c21 { get; set; }
        long c22 { get; set; }
        long c23 { get; set; }
        long c24 { get; set; }
        long c25 { get; set; }
        long c26 { get; set; }
        long c27 { get; set; }
        long c28 { get; set; }
        long c98 { get; set; }
        long c99 { get; set; }
        string c49 { get; set; }
        string c50 { get; set; }
        string c51 { get; set; }
        string c52 { get; set; }
        string c53 { get; set; }
        string c54 { get; set; }
        string c55 { get; set; }
        string c56 { get; set; }
        string c57 { get; set; }
        string c58 { get; set; }
        long c65 { get; set; }
        long c66 { get; set; }
        long c88 { get; set; }
        long c89 { get; set; }
        double c90 { get; set; }
        string c91 { get; set; }

        string c117 { get; set; }
        string c118 { get; set; }
        long c119 { get; set; }
        long c120 { get; set; }
        long c121 { get; set; }
        string c122 { get; set; }
        string c123 { get; set; }
        string c124 { get; set; }
        string c125 { get; set; }
        string c126 { get; set; }
        string c127 { get; set; }
        double c128 { get; set; }
        long c129 { get; set; }
        long c130 { get; set; }
        long c131 { get; set; }
        long c132 { get; set; }
        long c133 { get; set; }
        long c162 { get; set; }
        long c163 { get; set; }
        long c164 { get; set; }
        long c165 { get; set; }
        long c166 { get; set; }
        long c167 { get; set; }
        long c168 { get; set; }
        long c169 { get; set; }
        long c170 { get; set; }
        long c171 { get; set; }
        long c172 { get; set; }
        long c173 { get; set; }
        long c174 { get; set; }
        long c175 { get; set; }
        long c176 { get; set; }

        float d44 { get; set; }
        float d45 { get; set; }
        float d66 { get; set; }
        int d71 { get; set; }
        int d72 { get; set; }
        int d73 { get; set; }
        int d74 { get; set; }
        string d75 { get; set; }
        int d83 { get; set; }
        string d76 { get; set; }
        string d77 { get; set; }
        string d78 { get; set; }

        float d79 { get; set; }
        string d80 { get; set; }
        float d81 { get; set; }
        string d82 { get; set; }

        /// <summary>
        /// Takes one instance each of basic, threshold, time, timecard, interval and outgoing
        /// statistics, plus the culture shared by all of them.
        /// </summary>
        void IncludeQueueStatistics(IBasicStatistics queueStatistics, IThresholdDependantStatistics thresholdDependantStatistics, ITimeStatistics timeStatistics, ITimecardStatistics timecardStatistics, IIntervalStatistics intervalStatistics, IOutgoingStatistics outgoingStatistics, CultureInfo culture);
        /// <summary>
        /// This is the only method that takes no CultureInfo, and IBasicStatistics holds only
        /// TargetName and integer counters.
        /// </summary>
        void AssignSystemBasicStatistics(IBasicStatistics basicStatistics);
        void AssignSystemTimeStatistics(ITimeStatistics timeStatistics, CultureInfo culture);
        void AssignSystemThresholdDependantStatistics(IThresholdDependantStatistics thresholdDependantStatistics, CultureInfo culture);
        void AssignSystemTimecardStatistics(ITimecardStatistics timecardStatistics, CultureInfo culture);
        void AssignSystemIntervalStatistics(IIntervalStatistics intervalStatistics, CultureInfo culture);
        void AssignSystemOutgoingStatistics(IOutgoingStatistics outgoingStatistics, CultureInfo culture);
    }
}
