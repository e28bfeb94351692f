/*
 * Describes one statistic as a flat set of flags and values: identity and sort order, group, scope
 * defaults, threshold and alarm settings, value format and a help reference. Nothing here computes
 * anything. Every field starts at false, 0 or null until a caller fills it, and no field is
 * checked against another.
 */
namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Describes one statistic: its group, scope defaults, thresholds, alarms and format.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class StatLookup
    {
        #region Private variables
        /// <summary>
        /// StatId and SortOrder are separate fields, so display order need not follow ID order.
        /// </summary>
        private int statId;
        private string statName;
        /// <summary>
        /// StatGroup is used twice, for the statistic's own group and for alarmGroup, so the two
        /// may be set to different groups.
        /// </summary>
        private StatGroup statGroup;
        private int sortOrder;
        /// <summary>
        /// Each scope default sits beside a Has flag, but the class does not tie them, so a default
        /// may be true while its Has flag is false.
        /// </summary>
        private bool hasScope;
        private bool scopeDefaultInternal;
        private bool scopeDefaultExternal;
        private bool hasScopeOverflowed;
        private bool scopeDefaultOverflowed;
        private bool hasASAThreshold;
        private bool hasGOSThreshold;
        private bool hasAlarms;
        private int alarmType;
        /// <summary>
        /// The alarm maximum and minimum are independent ints; nothing here keeps the minimum at or
        /// below the maximum.
        /// </summary>
        private int alarmThresholdMaximum;
        private int alarmThresholdMinimum;
        private bool hasStateAlarms;
        private bool hasExtendedInformation;
        /// <summary>
        /// TotalType is stored as given; how totals are formed from it is decided outside this
        /// class.
        /// </summary>
        private TotalType totalType;
        /// <summary>
        /// IsPercentage, IsFloatingPoint and IsTimespan are separate flags, so more than one of
        /// them can be true at once.
        /// </summary>
        private bool isPercentage;
        private string helpFile;
        /// <summary>
        /// HelpFile and HelpId are stored separately, and a HelpId of 0 cannot be told apart from
        /// an unset one.
        /// </summary>
        private int helpId;
        private bool isFloatingPoint;
        private bool hasTalkThresholds;
        private StatGroup alarmGroup;
        private bool isTimespan;
        #endregion

        #region Public properties
        public int StatId { get { return statId; } set { statId = value; } }
        public string StatName { get { return statName; } set { statName = value; } }
        public StatGroup StatGroup { get { return statGroup; } set { statGroup = value; } }
        public int SortOrder { get { return sortOrder; } set { sortOrder = value; } }
        public bool HasScope { get { return hasScope; } set { hasScope = value; } }
        public bool ScopeDefaultInternal { get { return scopeDefaultInternal; } set { scopeDefaultInternal = value; } }
        public bool ScopeDefaultExternal { get { return scopeDefaultExternal; } set { scopeDefaultExternal = value; } }
        public bool HasScopeOverflowed { get { return hasScopeOverflowed; } set { hasScopeOverflowed = value; } }
        public bool ScopeDefaultOverflowed { get { return scopeDefaultOverflowed; } set { scopeDefaultOverflowed = value; } }
        public bool HasASAThreshold { get { return hasASAThreshold; } set { hasASAThreshold = value; } }
        public bool HasGOSThreshold { get { return hasGOSThreshold; } set { hasGOSThreshold = value; } }
        public bool HasAlarms { get { return hasAlarms; } set { hasAlarms = value; } }
        public int AlarmType { get { return alarmType; } set { alarmType = value; } }
        public int AlarmThresholdMaximum { get { return alarmThresholdMaximum; } set { alarmThresholdMaximum = value; } }
        public int AlarmThresholdMinimum { get { return alarmThresholdMinimum; } set { alarmThresholdMinimum = value; } }
        public bool HasStateAlarms { get { return hasStateAlarms; } set { hasStateAlarms = value; } }
        public bool HasExtendedInformation { get { return hasExtendedInformation; } set { hasExtendedInformation = value; } }
        public TotalType TotalType { get { return totalType; } set { totalType = value; } }
        public bool IsPercentage { get { return isPercentage; } set { isPercentage = value; } }
        public string HelpFile { get { return helpFile; } set { helpFile = value; } }
        public int HelpId { get { return helpId; } set { helpId = value; } }
        public bool IsFloatingPoint { get { return isFloatingPoint; } set { isFloatingPoint = value; } }
        public bool HasTalkThresholds { get { return hasTalkThresholds; } set { hasTalkThresholds = value; } }
        public StatGroup AlarmGroup { get { return alarmGroup; } set { alarmGroup = value; } }
        public bool IsTimespan { get { return isTimespan; } set { isTimespan = value; } }
        #endregion
    }
}
