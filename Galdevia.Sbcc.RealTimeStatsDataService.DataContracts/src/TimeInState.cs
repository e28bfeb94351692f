/*
 * Reports the seconds, held as a long, that the subject in subjectState has spent in its state,
 * with its stat group, view, stat reference and alarm id.
 */
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
   [DataContract]
   public class TimeInState
   {
      [DataMember]
      public TimeInStateAlarm subjectState;

      [DataMember]
      public StatGroup subjectType;

      [DataMember]
      public long numberOfSeconds;

      [DataMember]
      public int viewId;

      [DataMember]
      public int statRef;

      [DataMember]
      public int alarmId;
   }
}
