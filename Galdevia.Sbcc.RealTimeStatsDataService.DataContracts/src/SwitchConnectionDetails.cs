/*
 * Connection settings for one switch: id, name, IP address, service name and password, plus
 * configuration status. They go on the wire under the contract name SwitchConnectionConfiguration
 * in the given namespace.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract(Namespace = "http://Galdevia.example/Sbcc/RealTimeStat/2008/01/DataContracts", Name = "SwitchConnectionConfiguration")]
    public class SwitchConnectionDetails
    {
        [DataMember]
        public int switchID;
        [DataMember]
        public String switchName;
        [DataMember]
        public String ipAddress;
        [DataMember]
        public String serviceName;
        [DataMember]
        public String servicePassword;
        [DataMember]
        public SwitchConfigurationStatus currentStatus;               
    }
}
