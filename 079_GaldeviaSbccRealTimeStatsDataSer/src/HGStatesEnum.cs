using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    /// <summary>
    /// Client view of hunt group states, with the same numbers as HGStateDatabaseEnum.
    /// </summary>
    [DataContract()]
    public enum HGStatesEnum
    {
        [EnumMember]
        Undefined = 0,
        [EnumMember]
        AllCSRBusy = 1,
        [EnumMember]
        NightService = 2,
        [EnumMember]
        OutOfService = 3,
        [EnumMember]
        NoCSRLoggedOn = 4,
        [EnumMember]
        InService = 5
    }

}
