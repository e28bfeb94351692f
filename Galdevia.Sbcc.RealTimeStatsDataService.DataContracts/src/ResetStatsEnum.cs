/*
 * Who triggered a statistics reset: system, user or Unkown, numbered 1 to 3; 0 names no member.
 */
using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract()]
    public enum ResetStatsEnum
    {
        [EnumMember]
        System = 1,
        [EnumMember]
        User = 2,
        [EnumMember]
        Unkown = 3,
    }

    
}
