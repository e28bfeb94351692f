/*
 * Marks one busy period for a trunk group by its create and destroy times; all three members are
 * serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts {
  [DataContract]
  public class TrunkGroupBusyTime {
    #region Parameters
    [DataMember]
    public DateTime CreateDate;
    [DataMember]
    public DateTime DestroyDate;
    [DataMember]
    public short TrunkGroupID;
    #endregion Parameters
  }
}
