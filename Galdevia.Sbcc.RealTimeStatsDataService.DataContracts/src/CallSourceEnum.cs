/*
 * Gives the source of a call. Only OutBound, InBound, Internal and Recording are EnumMember; the
 * other names reuse 0, 1 or 2.
 */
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
        Internal = 3,
        Inbound = 2,
        Outbound = 1,
        AgentInitiated = 1,
        Incoming = 2,
        NotDefined = 0,
        Unknwon = 0,
        Unknown = 0,
        Incomming = 2,
        /// <summary>
        /// External here equals InBound (2), while in CallTypeEnum External is 1.
        /// </summary>
        External = 2,
        // names the web client (035) uses
        [EnumMember]
        Recording = 4,
        OUTBOUND = OutBound,
        INBOUND = InBound,
        INTERNAL = Internal,
    }
}
