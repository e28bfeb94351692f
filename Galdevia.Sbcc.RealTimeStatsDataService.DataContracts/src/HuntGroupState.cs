/*
 * Holds a hunt group's activity id, its id and when that state began. As in AgentState, DataMember
 * is on the private fields, so actvityId, ghId and startDate are the names in the data.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts {

  [DataContract]
  public class HuntGroupState {
    [DataMember]
    private short actvityId;
    [DataMember]
    private int ghId;
    [DataMember]
    private DateTime startDate;

    public short ActivityId {
      get {
        return actvityId;
      }
      set {
        actvityId = value;
      }
    }

    public int HGId
    {
      get
      {
        return ghId;
      }
      set
      {
        ghId = value;
      }
    }

    public DateTime StartDate {
      get {
        return startDate;
      }
      set {
        startDate = value;
      }
    }
  }
}
