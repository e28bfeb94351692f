using System;
using System.Globalization;
using Galdevia.CCR.CustomReporting.BusinessLogic;

namespace CCRCustomReportingService
{
    /// <summary>
    /// Defines the properties and methods of custom report queue statistics
    /// </summary>
    public interface ICustomReportingQueue
    {
        #region "Properties"

        #region "Non-string properties"

        /// <summary>
        /// Numeric statistics are stored as long counts, except where a fractional value is needed,
        /// which is why c86 is a double and d40 and d41 are floats.
        /// </summary>
        long c2 { get; set; }
        long c3 { get; set; }
        long c4 { get; set; }
        long c5 { get; set; }
        long c6 { get; set; }
        long c7 { get; set; }
        long c8 { get; set; }
        long c9 { get; set; }
        long c10 { get; set; }
        long c94 { get; set; }
        long c95 { get; set; }
        long c61 { get; set; }
        long c62 { get; set; }
        long c84 { get; set; }
        long c85 { get; set; }
        /// <summary>
        /// This member is typed as a double while its neighbours are long, so an implementation
        /// that assigns it must not truncate to a whole number.
        /// </summary>
        double c86 { get; set; }
        long c148 { get; set; }
        long c149 { get; set; }
        long c150 { get; set; }
        long c151 { get; set; }
        long c152 { get; set; }
        long c153 { get; set; }
        long c154 { get; set; }
        long c155 { get; set; }
        long c156 { get; set; }
        long c157 { get; set; }
        long c158 { get; set; }
        long c159 { get; set; }
        long c160 { get; set; }
        long c161 { get; set; }
        /// <summary>
        /// d40 and d41 are float rather than double, so they carry less precision than c86 and any
        /// value copied from a double loses digits.
        /// </summary>
        float d40 { get; set; }
        float d41 { get; set; }

        #endregion

        #region "String properties"

        /// <summary>
        /// String members hold values formatted for display, and the Assign methods that take a
        /// CultureInfo are the ones expected to fill them using that culture's formatting.
        /// </summary>
        string c29 { get; set; }
        string c30 { get; set; }
        string c31 { get; set; }
        string c32 { get; set; }
        string c33 { get; set; }
        string c34 { get; set; }
        string c35 { get; set; }
        string c36 { get; set; }
        string c37 { get; set; }
        string c38 { get; set; }
        string c87 { get; set; }
        /// <summary>
        /// d50 sits apart from the c-numbered strings, so the string group does not follow a single
        /// numbering run and members cannot be matched by position.
        /// </summary>
        string d50 { get; set; }

        #endregion

        #endregion

        #region "Methods"

        /// <summary>
        /// Assigns the basic statistics to a custom reporting queue statistics group
        /// </summary>
        /// <param name="basicStatistics">the class instance containing the queue's basic statistics</param>
        void AssignQueueBasicStatistics(IBasicStatistics basicStatistics);

        /// <summary>
        /// Assigns the time statistics to a custom reporting queue statistics group
        /// </summary>
        /// <param name="timeStatistics">the class instance containing the queue's time statistics</param>
        void AssignQueueTimeStatistics(ITimeStatistics timeStatistics, CultureInfo culture);

        /// <summary>
        /// Assigns the threshold dependant statistics to a custom reporting queue statistics group
        /// </summary>
        /// <param name="thresholdDependantStatistics">the class instance containing the queue's threshold dependant statistics</param>
        void AssignQueueThresholdDependantStatistics(IThresholdDependantStatistics thresholdDependantStatistics, CultureInfo culture);

        /// <summary>
        /// Assigns the interval statistics to a custom reporting queue statistics group
        /// </summary>
        /// <param name="intervalStatistics">the class instance containing the queue's interval statistics</param>
        void AssignQueueIntervalStatistics(IIntervalStatistics intervalStatistics, CultureInfo culture);

        #endregion
    }
}
