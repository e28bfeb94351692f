/*
 * Holds one call as a whole: caller and dialled numbers, network peer and switch details, and its
 * ends in EndList. NetworkDetails embeds it. Fields without DataMember, including the persistence
 * flags and timestamps, AnswerTime, QueuedTime and IsNewCall, stay on the local object and are not
 * sent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts {
  #region CallList

  [DataContract]
  public class CallList {
    #region CallList Constructors

    /// <summary>
    /// Gives a new call an empty EndList rather than null, and marks it as not yet persisted.
    /// DataContractSerializer skips constructors, so a received CallList has EndList only as sent,
    /// which may be null.
    /// </summary>
    public CallList() {
      DestroyDate = DateTime.MinValue;
      AnswerTime = 0.0f;
      QueuedTime = 0.0f;
      _isNewCall = false;
      EndList = new List<CallEnd>();
      CompletedCallPersisted = false;
      NewCallPersisted = false;
      PersistedTimeStamp = DateTime.MinValue;
      NewCallPersistedTimeStamp = DateTime.MinValue;
    }

    #endregion CallList Constructors

    #region Parameters
    private bool _isNewCall;

    public float AnswerTime;
    [DataMember]
    public bool CallbackRequested;
    [DataMember]
    public float CallCharge;
    public string CalledTargetName;
    [DataMember]
    public string CallerName;
    [DataMember]
    public int CallID; /* Switch CallID*/
    [DataMember]
    public long CallListID; /* internal mysql ID for the base table */
    [DataMember]
    public Guid CallListUID;
    [DataMember]
    public Guid TransferredCallGuid;
    public long TransferredCallListId;
    [DataMember]
    public int CampaignID;
    [DataMember]
    public short CategoryID;
    [DataMember]
    public string CLI; /* This is the number which the caller is ringing from*/
    public bool CompletedCallPersisted;
    [DataMember]
    public int ConnectedID;
    [DataMember]
    public DateTime CreateDate;
    [DataMember]
    public string DDI; /* This is the number which the caller rang, i.e this is the people we care about!*/
    [DataMember]
    public DateTime DestroyDate;
    [DataMember]
    public string DigitsToCO; /* string the agent sent to CO when outgoing call*/
    [DataMember]
    public List<CallEnd> EndList;
    [DataMember]
    public string InitiatingSCNPeer;
    [DataMember]
    public int InitiatingSCNSwitchIdentifier;
    [DataMember]
    public bool IsBroken;
    [DataMember]
    public bool IsCallRecorded;
    [DataMember]
    public int NewCallEndsWaterMark;
    [DataMember]
    public bool IsTransferSetup;

    /// <summary>
    /// Wraps _isNewCall; neither has DataMember, so this flag never leaves the process.
    /// </summary>
    public bool IsNewCall {
      get { return _isNewCall; }
      set { _isNewCall = value; }
    }
    public bool NewCallPersisted;
    public DateTime NewCallPersistedTimeStamp;
    [DataMember]
    public string NumberDialled;
    [DataMember]
    public string PeerEndpointId;
    public DateTime PersistedTimeStamp;
    public float QueuedTime;
    [DataMember]
    public string ReceivingSCNPeer;
    [DataMember]
    public int ReceivingSCNSwitchIdentifier;
    public int SCNCallId;
    /// <summary>
    /// Field initializers, like constructors, do not run during DataContractSerializer
    /// deserialization, and this field is not serialized. It is therefore true on objects created
    /// with new but false on received ones.
    /// </summary>
    public bool SCNCall = true;
    public int SCNSwitchId;
    [DataMember]
    public int SwitchID;
    [DataMember]
    public int RelatedCallId;


   
    #endregion

    public string AChange;
    public string BChange;
  }
  #endregion
}
