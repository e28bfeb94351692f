/*
 * Holds an agent's activity id, a group id and the time that state began. DataMember sits on the
 * private fields, so their names, not the property names, appear in the serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts {

  [DataContract]
  public class AgentState {
    [DataMember]
    private short actvityId;
    [DataMember]
    private int ghId;
    [DataMember]
    private DateTime startDate;
    public int HGId {
      get {
        return ghId;
      }
      set {
        ghId = value;
      }
    }

    public short ActivityId {
      get {
        return actvityId;
      }
      set {
        actvityId = value;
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
