/*
 * Reports one switch's link operational status with a timestamp, serialized under the contract
 * name SwitchConnectionStatusUpdate rather than the class name.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract(Namespace = "http://Galdevia.example/Sbcc/RealTimeStat/2008/01/DataContracts", Name = "SwitchConnectionStatusUpdate")]
    public class SwitchConnectionStatus
    {
        [DataMember]
        public int switchID;
        [DataMember]
        public DASwitchLinkOperationalStatus linkStatus;
        [DataMember]
        public DateTime linkTimeStamp;                
    }
}
