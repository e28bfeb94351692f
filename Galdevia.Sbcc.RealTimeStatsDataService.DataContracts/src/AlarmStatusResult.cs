/*
 * Reports the evaluated state of one alarm as public serialized fields. These are its thresholds
 * and behaviour, current value and status, when that status was entered, and, for time-in-state
 * alarms, the watched subject.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
   [DataContract]
   public class AlarmStatusResult
   {
      [DataMember]
      public AlarmBehaviour alarmBehaviour;

      [DataMember]
      public int alarmID;

      [DataMember]
      public float cautionValue;

      [DataMember]
      public float criticalValue;

      [DataMember]
      public AlarmStatus currentStatus;

      [DataMember]
      public float currentValue;

      [DataMember]
      public DateTime timeEnteredStatus;

      [DataMember]
      public int viewID;

      [DataMember]
      public TimeInStateAlarm agentTimeInState;

      [DataMember]
      public object refTag;
   }
}
