/*
 * Identifies a voicemail by call and end ids, with its annotation, group, topic, event date and
 * completed flag. Being Serializable without DataContract, every field is serialized and the
 * DataMember attributes are ignored.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts {
  [Serializable]
  public class VMSelection {
    [DataMember]
    public string Annotation;
    [DataMember]
    public long CallEndID;
    [DataMember]
    public Guid CallEndUID;
    [DataMember]
    public long CallListID;
    [DataMember]
    public Guid CallListUID;
    [DataMember]
    public bool Completed;
    [DataMember]
    public DateTime EventDate;
    [DataMember]
    public string GroupName;
    [DataMember]
    public string Topic;
  }
}
