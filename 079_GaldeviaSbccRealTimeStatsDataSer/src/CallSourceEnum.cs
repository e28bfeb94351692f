using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract()]
    public enum CallSourceEnum
    {
        [EnumMember]
        OutBound = 1,
        [EnumMember]
        InBound = 2,
        [EnumMember]
        Internal = 3
    }
}
