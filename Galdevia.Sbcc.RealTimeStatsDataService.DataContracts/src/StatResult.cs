/*
 * Returns one statistic's value with the same identifying members as StatRequest: group, id, call
 * type, target, parent, view and hash strings. It can also carry agent or hunt group state, alarm
 * statuses, attachments and markers keyed by MarkerInfoType. StatValue, StatID, TargetId, ParentId
 * and the hash properties wrap private fields that carry the DataMember attributes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts {

   [DataContract]
   public class StatResult
   {
      /// <summary>
      /// Only MarkerInfo is created here, and Attachments by its initializer; aList, agState and
      /// hgState start null until set. On deserialization neither runs, so both collections hold
      /// only what was sent.
      /// </summary>
      public StatResult()
      {
         MarkerInfo = new Dictionary<MarkerInfoType, MarkerInfo>();
      }

      public string StatHashValue {
         get {
            return _statHashValue;
         }
         set {
            _statHashValue = value;
         }
      }

      public string StatViewHashValue {
         get {
            return _statViewHashValue;
         }
         set {
            _statViewHashValue = value;
         }
      }

      [DataMember]
      public AgentState agState;
      [DataMember]
      public List<Attachment> Attachments = new List<Attachment>();

      [DataMember]
      public Dictionary<MarkerInfoType, MarkerInfo> MarkerInfo;

      [DataMember]
      public List<AlarmStatusResult> aList;

      [DataMember]
      public CallStatType CallType;

      [DataMember]
      public HuntGroupState hgState;

      [DataMember]
      private int parentId;

      [DataMember]
      public StatGroup StatGroupId;

      [DataMember]
      private short statid;

      [DataMember]
      private float svalue;

      [DataMember]
      private int targetId;
      
      [DataMember]
      private string _statHashValue;
      [DataMember]
      private string _statViewHashValue;
      [DataMember]
      public int ViewID;

      
      public float StatValue {
         get {
            return svalue;
         }
         set {
            svalue = value;
         }
      }
      public short StatID {
         get {
            return statid;
         }
         set {
            statid = value;
         }
      }
      public int TargetId {
         get {
            return targetId;
         }
         set {
            targetId = value;
         }
      }
      public int ParentId {
         get {
            return parentId;
         }
         set {
            parentId = value;
         }
      }
   }
}
