using System;
using System.Globalization;
using Galdevia.CCR.CustomReporting.BusinessLogic;

namespace CCRCustomReportingService
{
    /// <summary>
    /// Defines the properties and methods of custom report agent statistics
    /// </summary>
    public interface ICustomReportingAgent
    {
        #region "Properties"

        #region "Non-string Properties"
        
        /// <summary>
        /// The long members are counts or durations kept as whole numbers; c82 and c111 are double
        /// and d42, d43 and d65 are float, so those fractional members need their own handling when
        /// they are copied.
        /// </summary>
        long c11 { get; set; }
        long c12 { get; set; }
        long c13 { get; set; }
        long c14 { get; set; }
        long c15 { get; set; }
        long c16 { get; set; }
        long c17 { get; set; }
        long c18 { get; set; }
        long c19 { get; set; }
        long c96 { get; set; }
        long c97 { get; set; }
        long c63 { get; set; }
        long c80 { get; set; }
        long c81 { get; set; }
        /// <summary>
        /// This is one of only two double members in the agent shape; treating it as long would
        /// drop its fractional part.
        /// </summary>
        double c82 { get; set; }
        long c102 { get; set; }
        long c103 { get; set; }
        long c104 { get; set; }
        double c111 { get; set; }
        long c112 { get; set; }
        long c113 { get; set; }
        long c114 { get; set; }
        long c115 { get; set; }
        long c116 { get; set; }
        long c134 { get; set; }
        long c135 { get; set; }
        long c136 { get; set; }
        long c137 { get; set; }
        long c138 { get; set; }
        long c139 { get; set; }
        long c140 { get; set; }
        long c141 { get; set; }
        long c142 { get; set; }
        long c143 { get; set; }
        long c144 { get; set; }
        long c145 { get; set; }
        long c146 { get; set; }
        long c147 { get; set; }
        long c177 { get; set; }
        /// <summary>
        /// These three float members hold less precision than the double members above, so a value
        /// copied from a double may lose digits.
        /// </summary>
        float d42 { get; set; }
        float d43 { get; set; }
        float d65 { get; set; }

        #endregion

        #region "String properties"

        /// <summary>
        /// String members carry display-ready text, so their content depends on the CultureInfo
        /// given to the Assign methods that fill them.
        /// </summary>
        string c39 { get; set; }
        string c40 { get; set; }
        string c41 { get; set; }
        string c42 { get; set; }
        string c43 { get; set; }
        string c44 { get; set; }
        string c45 { get; set; }
        string c46 { get; set; }
        string c47 { get; set; }
        string c48 { get; set; }
        string c100 { get; set; }
        string c101 { get; set; }
        string c105 { get; set; }
        string c106 { get; set; }
        string c107 { get; set; }
        string c108 { get; set; }
        string c109 { get; set; }
        string c110 { get; set; }
        string d51 { get; set; }

        #endregion

        #endregion

        #region "Methods"

        /// <summary>
        /// Assigns the basic statistics to a custom reporting agent statistics group
        /// </summary>
        /// <param name="basicStatistics">the class instance containing the agent's basic statistics</param>
        void AssignAgentBasicStatistics(IBasicStatistics basicStatistics);

        /// <summary>
        /// Assigns the time statistics to a custom reporting agent statistics group
        /// </summary>
        /// <param name="timeStatistics">the class instance containing the agent's time statistics</param>
        void AssignAgentTimeStatistics(ITimeStatistics timeStatistics, CultureInfo culture);

        /// <summary>
        /// Assigns the threshold dependant statistics to a custom reporting agent statistics group
        /// </summary>
        /// <param name="thresholdDependantStatistics">the class instance containing the agent's threshold dependant statistics</param>
        void AssignAgentThresholdDependantStatistics(IThresholdDependantStatistics thresholdDependantStatistics, CultureInfo culture);

        /// <summary>
        /// Assigns the timecard statistics to a custom reporting agent statistics group
        /// </summary>
        /// <param name="timecardStatistics">the class instance containing the agent's timecard statistics</param>
        void AssignAgentTimecardStatistics(ITimecardStatistics timecardStatistics, CultureInfo culture);

        /// <summary>
        /// Assigns the interval statistics to a custom reporting agent statistics group
        /// </summary>
        /// <param name="intervalStatistics">the class instance containing the agent's interval statistics</param>
        void AssignAgentIntervalStatistics(IIntervalStatistics intervalStatistics, CultureInfo culture);

        /// <summary>
        /// Assigns the outgoing statistics to a custom reporting agent statistics group
        /// </summary>
        /// <param name="outgoingStatistics">the class instance containing the agent's outgoing statistics</param>
        void AssignAgentOutgoingStatistics(IOutgoingStatistics outgoingStatistics, CultureInfo culture);

        #endregion
    }
}
