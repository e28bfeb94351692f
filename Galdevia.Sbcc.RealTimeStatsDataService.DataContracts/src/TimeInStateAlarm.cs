/*
 * Describes what a time-in-state alarm watches: an agent or hunt group state, the agent and hunt
 * group ids, a call id, a description and an untyped reference tag.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
   [DataContract]
   public class TimeInStateAlarm
   {
      [DataMember]
      public AgentStateDatabaseEnum agentState;

      [DataMember]
      public HGStateDatabaseEnum huntGroupState;
      
      [DataMember]
      public Int32 agentID;
      
      [DataMember]
      public Int32 huntGroupID;
      
      [DataMember]
      public Object refTag;

      [DataMember]
      public String description;

      [DataMember]
      public int callID;
   }
}
