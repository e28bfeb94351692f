/*
 * Serialized congestion snapshot for one trunk id: a congested flag plus counts of total,
 * administered and used trunks, as public fields.
 */
using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract]
    public class LineCongestionStatus
    {
        [DataMember]
        public int trunkId;
        [DataMember]
        public bool congested;
        [DataMember]
        public int totalTrunks;
        [DataMember]
        public int administeredTrunks;
        [DataMember]
        public int usedTrunks;
     }
}
