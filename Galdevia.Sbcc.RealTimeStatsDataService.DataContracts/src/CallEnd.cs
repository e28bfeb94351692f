/*
 * Describes one end of a call, the kind CallList keeps in its EndList: the agent, extension, trunk
 * or voicemail channel and hunt group it involves, plus flags and dates for answer, loss,
 * overflow, transfer, queueing and voicemail. Only members marked DataMember are serialized. The
 * plain fields, such as the names, CallEndID, CallID, CallListUID and CategoryID, stay local and
 * hold their defaults on a deserialized copy. The copy constructor yields an independent
 * duplicate, because every member is a value type or an immutable string.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts {
  #region CallEnd

  /// <summary>
  /// DataContract makes serialization opt-in: a field added later without DataMember is left out of
  /// every message without any error.
  /// </summary>
  [DataContract]
  public class CallEnd {
    #region CallEnd Constructors

    /// <summary>
    ///   Default constructor
    /// </summary>
    public CallEnd() {
      // DataContractSerializer does not run this when it builds a received CallEnd; those values
      // come from the data instead. DateTime.MinValue and false are also what these fields hold
      // when nothing is assigned, so a new end matches a field-default object.
      DestroyDate = DateTime.MinValue;
      IsNew = false;
      IsLost = false;
    }
    /// <summary>
    /// Copy constructor
    /// </summary>
    public CallEnd(CallEnd ce)
    {
      // Copies member by member from ce, which must not be null or a NullReferenceException is
      // thrown, and does not chain to the default constructor. A field added to the class keeps
      // its default in the copy unless it is also assigned here. Since each assigned member is a
      // value type or a string, later changes to the copy do not reach the source.
      this.CallEndUID = ce.CallEndUID;
      this.IsNew = ce.IsNew;
      this.CallEndID = ce.CallEndID;
      this.CategoryID = ce.CategoryID;
      this.CallCreateDate = ce.CallCreateDate;
      this.CallListUID = ce.CallListUID;
      this.CallID = ce.CallID;
      this.CallEndUID = ce.CallEndUID;
      this.SwitchID = ce.SwitchID;
      this.IEndFlag = ce.IEndFlag;
      this.CreateDate = ce.CreateDate;
      this.DestroyDate = ce.DestroyDate;
      this.IsVoicemail = ce.IsVoicemail;
      this.IsOverflowed = ce.IsOverflowed;
      this.IsOverflowing = ce.IsOverflowing;
      this.OverflowedFromHGID = ce.OverflowedFromHGID;
      this.OverflowingToHGID = ce.OverflowingToHGID;
      this.IsTwinned = ce.IsTwinned;
      this.IsManualTransfer = ce.IsManualTransfer;
      this.IsAutoTransfer = ce.IsAutoTransfer;
      this.IsManualForward = ce.IsManualForward;
      this.IsAutoForward = ce.IsAutoForward;
      this.IsAnswered = ce.IsAnswered;
      this.IsAnsweredOther = ce.IsAnsweredOther;
      this.AnsweredOtherAgentId = ce.AnsweredOtherAgentId;
      this.IsRefused = ce.IsRefused;
      this.IsMissed = ce.IsMissed;
      this.IsLost = ce.IsLost;
      this.IsHGCall = ce.IsHGCall;
      this.ConferenceTableID = ce.ConferenceTableID;
      this.VMChannelID = ce.VMChannelID;
      this.VoicemailAgentID = ce.VoicemailAgentID;
      this.TrunkChannelID = ce.TrunkChannelID;
      this.AgentID = ce.AgentID;
      this.ExtensionID = ce.ExtensionID;
      this.HGID = ce.HGID;
      this.OriginalHGID = ce.OriginalHGID;
      this.AccountCode = ce.AccountCode;
      this.StateID = ce.StateID;
      this.StateCreateDate = ce.StateCreateDate;
      this.SpeechPath = ce.SpeechPath;
      this.ParkSlot = ce.ParkSlot;
      this.FirstAnswered = ce.FirstAnswered;
      this.FirstOverflowed = ce.FirstOverflowed;
      this.OverflowCleared = ce.OverflowCleared;
      this.Queued = ce.Queued;
      this.FirstQueued = ce.FirstQueued;
      this.HasChanged = ce.HasChanged;
      this.NewCallEndsWaterMark = ce.NewCallEndsWaterMark;
      this.QueueCleared = ce.QueueCleared;
      this.FirstTransfer = ce.FirstTransfer;
      this.TransferFromAgentId = ce.TransferFromAgentId;
      this.TransferFromHuntGroupId = ce.TransferFromHuntGroupId;
      this.Tag = ce.Tag;
      this.VoicemailAnnotation = ce.VoicemailAnnotation;
      this.IsVMLost = ce.IsVMLost;
      this.IsVMAnswered = ce.IsVMAnswered;
      this.IsTransferSetup = ce.IsTransferSetup;
      this.IsTransferSetupAnswered = ce.IsTransferSetupAnswered;
      this.IsTransferSetupLost = ce.IsTransferSetupLost;
      this.FirstTransferSetupAnswered = ce.FirstTransferSetupAnswered;
      this.IsOutgoingFailed = ce.IsOutgoingFailed;
      this.QueueStartTime = ce.QueueStartTime;
      this.QueueDestinationChanged = ce.QueueDestinationChanged;
      this.TransferToNumber = ce.TransferToNumber;
      this.IsRoutingToVoicemail = ce.IsRoutingToVoicemail;
      this.IsTrunkToTrunk = ce.IsTrunkToTrunk;
      this.FirstOutgoingCallIndication = ce.FirstOutgoingCallIndication;
      this.IsVMTransferring = ce.IsVMTransferring;
      this.IsVMTransfer = ce.IsVMTransfer;
      this.FrontEndedByVoicemail = ce.FrontEndedByVoicemail;
      this.TransferReturn = ce.TransferReturn;
      this.TransferReturnHGID = ce.TransferReturnHGID;
      this.ActiveEnd = ce.ActiveEnd;
      this.OverflowIndex = ce.OverflowIndex;
      this.TransferIndex = ce.TransferIndex;
    }
    #endregion CallEnd Constructors

    #region Parameters

    [DataMember]
    public string AccountCode;
    [DataMember]
    public int AgentID;
    /// <summary>
    /// AgentsName, CallCreateDate and CallEndID have no DataMember attribute, so they exist only on
    /// the local object.
    /// </summary>
    public string AgentsName;
    public DateTime CallCreateDate;
    public long CallEndID;
    [DataMember]
    public Guid CallEndUID;
    /// <summary>
    /// CallersName, CallID, CallListUID and CategoryID are likewise not serialized. A received end
    /// therefore holds null, 0 or Guid.Empty in them, even though the copy constructor carries the
    /// last four between local objects.
    /// </summary>
    public string CallersName;
    public int CallID;
    public Guid CallListUID;
    public short CategoryID;
    [DataMember]
    public int ConferenceTableID; /* conference table id this End joined silence/conference/transfer/queue on a MAP board */
    [DataMember]
    public DateTime CreateDate;
    /// <summary>
    /// Starts as DateTime.MinValue from the default constructor; on a received object it is
    /// whatever the sender had.
    /// </summary>
    [DataMember]
    public DateTime DestroyDate;
    [DataMember]
    public int ExtensionID;
    [DataMember]
    public bool FirstAnswered;
    [DataMember]
    public bool FirstOverflowed;
    [DataMember]
    public bool FirstQueued;
    [DataMember]
    public bool FirstTransfer;
    [DataMember]
    public bool HasChanged;
    [DataMember]
    public int HGID; /* Current Hunt Group. Gets updated after queueing*/

    [DataMember]
    public int OriginalHGID;  /* Original Hunt Group it was queued on */
    [DataMember]
    public bool IEndFlag;
    [DataMember]
    public bool IsAnswered;
    [DataMember]
    public bool IsAnsweredOther;
    /// <summary>
    /// Paired with IsAnsweredOther; as an int it reads 0 whenever no agent id has been set.
    /// </summary>
    [DataMember]
    public int AnsweredOtherAgentId;
    [DataMember]
    public bool IsAutoForward;
    [DataMember]
    public bool IsAutoTransfer;
    [DataMember]
    public bool IsHGCall;
    [DataMember]
    public bool IsLost;
    [DataMember]
    public bool IsManualForward;
    [DataMember]
    public bool IsManualTransfer;
    [DataMember]
    public bool IsMissed;
    [DataMember]
    public bool IsNew;	 /* New EndID that has not been resolved yet to find its callListID */
    [DataMember]
    public bool IsOverflowed;
    [DataMember]
    public bool IsRefused;
    [DataMember]
    public bool IsTwinned;
    [DataMember]
    public bool IsVoicemail;
    [DataMember]
    public int NewCallEndsWaterMark;
    [DataMember]
    public int OverflowedFromHGID;
    [DataMember]
    public string ParkSlot;
    [DataMember]
    public bool QueueCleared;
    [DataMember]
    public bool Queued;
    [DataMember]
    public DateTime StateCreateDate;
    [DataMember]
    public short StateID; /* On Answered end : CallActivityEnum. On hold(agent not multiline): CallActivityEnum ForceOnHold. On other End: TWO_PARTY_IN_USE etc for transfer targeted operations*/
    [DataMember]
    public int SwitchID;
    [DataMember]
    public int TransferFromAgentId;
    [DataMember]
    public int TransferFromHuntGroupId;
    [DataMember]
    public short TrunkChannelID;
    /// <summary>
    /// Not serialized, like the other name strings above, and arrives null on a received end.
    /// </summary>
    public string ViaHuntGroupName;
    [DataMember]
    public short VMChannelID;
    [DataMember]
    public string VoicemailAnnotation;
    [DataMember]
    public string Tag;
    [DataMember]
    public int VoicemailAgentID;
    [DataMember]
    public bool IsVMLost;
    [DataMember]
    public bool IsVMAnswered;
    [DataMember]
    public bool IsTransferSetup;
    [DataMember]
    public bool IsTransferSetupAnswered;
    [DataMember]
    public bool FirstTransferSetupAnswered;
    [DataMember]
    public bool IsTransferSetupLost;
    [DataMember]
    public bool IsOutgoingFailed;
    [DataMember]
    public DateTime QueueStartTime;
    [DataMember]
    public bool QueueDestinationChanged;
    [DataMember]
    public bool IsOverflowing;
    [DataMember]
    public int OverflowingToHGID;
    [DataMember]
    public string TransferToNumber;
    [DataMember]
    public bool IsRoutingToVoicemail;
    [DataMember]
    public bool IsTrunkToTrunk;
    [DataMember]
    public bool FirstOutgoingCallIndication;
    [DataMember]
    public bool OverflowCleared;
    [DataMember]
    public bool IsVMTransferring;
    [DataMember]
    public bool IsVMTransfer;
    [DataMember]
    public bool FrontEndedByVoicemail;
    [DataMember]
    public bool TransferReturn;
    [DataMember]
    public int TransferReturnHGID;

    [DataMember]
    public bool ActiveEnd;
    [DataMember]
    public int OverflowIndex;
    [DataMember]
    public int TransferIndex;

    [DataMember]
    public bool SpeechPath;
    
    #endregion
  }

  #endregion
}
