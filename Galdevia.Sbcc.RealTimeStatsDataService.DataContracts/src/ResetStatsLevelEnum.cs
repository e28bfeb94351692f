using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    /// <summary>
    /// The levels are ordered from lightest to most complete reset.
    /// </summary>
    [DataContract()]
    public enum ResetStatsLevelEnum
    {
        [EnumMember]
         WarmReset = 1,  // Resets only enumerable statistics (all but system)
        [EnumMember]
         ColdReset = 2,  //Resets those not supported by a warm reset
        [EnumMember]
         HardReset = 3,  //Resets all stats including dynamic stats such as LORT
        [EnumMember]
        Switch = 4,
        ResetStatsLevelSwitch = Switch,
    }
}
