/*
 * Classifies a call. Incoming and EXTERNAL alias External (1), INTERNAL aliases Internal (2), and
 * 3 is unused.
 */
using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract()]
    public enum CallTypeEnum
    {
        [EnumMember]
        External = 1,
        [EnumMember]
        Internal = 2,
        Unknwon = 0,
        Unknown = 0,
        Incoming = External,
        [EnumMember]
        Outgoing = 4,
        // names the web client (035) uses
        INTERNAL = Internal,
        EXTERNAL = External,
    }
}
