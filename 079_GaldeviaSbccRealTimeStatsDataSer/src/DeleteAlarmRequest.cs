using System.Runtime.Serialization;
using Galdevia.Sbcc.Common.Statistics;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts {
  /// <summary>
  /// Identifies the alarm to remove by the same group, statistic and view as the AddAlarmRequest.
  /// </summary>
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
