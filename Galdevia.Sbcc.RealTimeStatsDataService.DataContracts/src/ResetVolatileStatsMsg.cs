/*
 * Asks for a statistics reset of one switch id at the given reset level.
 */
using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract()]
    public  class ResetVolatileStatsMsg
    {
        [DataMember]
        public int switchId;
        [DataMember]
        public ResetStatsLevelEnum level;
    }
}
