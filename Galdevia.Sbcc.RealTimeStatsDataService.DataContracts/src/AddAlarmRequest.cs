/*
 * Carries the settings for a new alarm on one statistic of one view: caution and critical
 * thresholds, the alarm behaviour and an optional time-in-state condition.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
   [DataContract]
   public class AddAlarmRequest
   {
      [DataMember]
      public AlarmBehaviour alarmBehaviour;

      [DataMember]
      public Int32 alarmId;

      [DataMember]
      public float cautionLevel;

      [DataMember]
      public float criticalLevel;

      [DataMember]
      public StatGroup StatGroupID;

      [DataMember]
      public short StatID;

      [DataMember]
      public int ViewID;

      [DataMember]
      public TimeInStateAlarm TimeInState;

      [DataMember]
      public object refTag;

      /// <summary>
      /// Has no DataMember attribute, so it is never serialized and a received request always holds
      /// false here.
      /// </summary>
      public bool addedToStatAlarmList;
   }
}
