/*
 * Names the alarm to delete by stat group, stat id and view, the same three keys AddAlarmRequest
 * carries.
 */
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts {
  [DataContract]
  public class DeleteAlarmRequest {
    [DataMember]
    public StatGroup StatGroupID;

    [DataMember]
    public short StatID;

    [DataMember]
    public int ViewID;
  }
}
