/*
 * Pairs the server's local time with its UTC time in one serialized message. DataMember sits on
 * the private fields, so those field names form the wire contract.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract]
    public class ServiceTimeReference
    {
        [DataMember]
        private DateTime _serverLocalTime;
        public DateTime ServerLocalTime
        {
            get { return _serverLocalTime; }
            set { _serverLocalTime = value;
            }
        }

        [DataMember]
        private DateTime _serverUTCTime;

        public DateTime ServerUTCTime
        {
            get { return _serverUTCTime; }
            set { _serverUTCTime = value; }
        }

    }
}
