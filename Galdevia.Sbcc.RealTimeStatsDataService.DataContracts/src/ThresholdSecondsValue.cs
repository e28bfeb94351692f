/*
 * Per-view second thresholds for asa, lost, minimum talk time and maximum talk time, with the view
 * id they apply to, as public serialized fields.
 */
using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract]
    public class ThresholdSecondsValue
    {
        [DataMember]
        public int asaSecondsValue;
        [DataMember]
        public int lostSecondsValue;
        [DataMember]
        public int minimumTalkTimeSecondsValue;
        [DataMember]
        public int maximumTalkTimeSecondsValue;
        [DataMember]
        public int  viewId; 
    }
}
