/*
 * Asks for one statistic: stat group and id, call type, target, parent and view, plus two hash
 * strings. Most serialized members are private fields behind properties. The data therefore uses
 * field names such as statid, targetID and _statHashValue rather than the property names.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts {

   [DataContract]
   public class StatRequest {
      [DataMember]
      public CallStatType CallType;
      [DataMember]
      private int parentId;
      [DataMember]
      public StatGroup StatGroupId;
      [DataMember]
      private short statid;
      [DataMember]
      private int targetID;
      [DataMember]
      private int viewId;

      [DataMember]
      private String _statHashValue;
      [DataMember]
      private String _statViewHashValue;

      /// <summary>
      /// Starts both hashes as empty strings, not null, for requests created with new. A received
      /// request gets them from the data, because the constructor is skipped.
      /// </summary>
      public StatRequest() {
         _statHashValue = String.Empty;
         _statViewHashValue = String.Empty;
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

      public short StatId {
         get {
            return statid;
         }
         set {
            statid = value;
         }
      }
      public int TargetId {
         get {
            return targetID;
         }
         set {
            targetID = value;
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

      public int ViewId
      {
         get
         {
            return viewId;
         }
         set
         {
            viewId = value;
         }
      }
   }
}
