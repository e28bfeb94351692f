/*
 * Describes one statistic by its stat, view, parent and target ids, its group and call type, two
 * hash strings and its alarm count, all as public serialized fields.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract]
    public class StatDefinition
    {
        [DataMember]
        public Int32 statId;
        [DataMember]
        public Int32 viewId;
        [DataMember]
        public Int32 parentId;
        [DataMember]
        public Int32 targetId;
        [DataMember]
        public StatGroup StatGroupId;
        [DataMember]
        public CallStatType CallType;
        [DataMember]
        public String StatHashValue;
        [DataMember]
        public String StatViewHashValue; 
        [DataMember]
        public int NumberOfAlarms;     
    }



}
