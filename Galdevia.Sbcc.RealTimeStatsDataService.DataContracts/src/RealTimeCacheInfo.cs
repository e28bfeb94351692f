/*
 * Wraps the current cache status as the only data member of a serializable message.
 */
using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract]
    public class RealTimeCacheInfo
    {
        [DataMember]
        public CacheStatus currentCacheStatus;
    }
}
