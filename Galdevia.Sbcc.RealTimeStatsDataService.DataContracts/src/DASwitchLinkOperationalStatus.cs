/*
 * Reports the switch link state. The SwitchLink-prefixed names alias 1 and 2.
 */
using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract()]
    public enum DASwitchLinkOperationalStatus
    {
        [EnumMember]
        Connected = 1,
        [EnumMember]
        Disconnected = 2,
        SwitchLinkConnected = Connected,
        SwitchLinkDisconnected = Disconnected
    }
}
