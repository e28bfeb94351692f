using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract()]
    public enum ReasonForNetworkInformation
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Initiating = 1,
        [EnumMember]
        ClearingRefused = 2,
        [EnumMember]
        ClearingLost = 3,
        [EnumMember]
        Additional = 4,
        [EnumMember]
        DistHGAlerting = 5
    }
}
