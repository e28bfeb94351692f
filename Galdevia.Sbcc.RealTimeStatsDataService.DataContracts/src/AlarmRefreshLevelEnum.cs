using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    /// <summary>
    /// Defines the level of refresh components based on refresh operation
    /// </summary>
    [DataContract()]
    public enum AlarmRefreshLevelEnum
    {
        /// <summary>
        /// The values run backwards, so zero, the default for unset fields, means refresh both
        /// levels.
        /// </summary>
        [EnumMember]
        CautionLevel = 2,
        [EnumMember]
        CriticalLevel = 1,
        [EnumMember]
        CautionAndCriticalLevel = 0,
    }
}
