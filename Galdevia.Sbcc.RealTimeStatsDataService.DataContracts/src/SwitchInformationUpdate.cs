using System;
using System.Runtime.Serialization;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    /// <summary>
    /// Published on the wire as SwitchDetailsUpdate within the fixed namespace.
    /// </summary>
    [DataContract(Namespace = "http://Galdevia.example/Sbcc/RealTimeStat/2008/01/DataContracts", Name = "SwitchDetailsUpdate")]
    public class SwitchInformationUpdate
    {
        /* Fields are a combination of configuration and registration, 
            The ID operates under the DB for the configuration and the registration
            process. */

        //Data Relared
        [DataMember]
        public int switchID;
        [DataMember]
        public String switchName;


        //IP Related
        [DataMember]
        public String ipAddress;

        
        //Software Related
        [DataMember]
        public String firmWareVersion;

        /// <summary>
        /// The MAC address is split across two 64-bit fields, upper and lower.
        /// </summary>
        [DataMember]
        public Int64 macAddressUpper;
        [DataMember]
        public Int64 macAddressLower;
        
       
        //DA Related Data , Configuration Status, and Registration 
        [DataMember]
        public String domain;
        [DataMember]
        public DateTime lastConfigMerge;
        /// <summary>
        /// Registration id as a Guid; Guid.Empty means no registration.
        /// </summary>
        [DataMember]
        public Guid daRegistration;
        [DataMember]
        public SwitchConfigurationStatus status;
        [DataMember]
        public String daIPAddress;
    }

   
}
