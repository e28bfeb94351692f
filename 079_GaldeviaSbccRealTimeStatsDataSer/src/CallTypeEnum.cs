using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract()]
    public enum CallTypeEnum
    {
        [EnumMember]
        External = 1,
        [EnumMember]
        Internal = 2
    }
}
