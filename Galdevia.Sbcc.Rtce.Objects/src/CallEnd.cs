/*
 * Holds the state of one call end as a flat set of public fields: ids, timestamps, counters and
 * many flags that other code sets and reads directly, since the class has no transition logic of
 * its own. Instances are serializable, and a few fields are marked NonSerialized, so they return
 * as type defaults after deserialization. Clone creates a fresh instance and fills it through
 * CopyToCallEnd, which assigns every field and property one by one, so a new field must be added
 * there too. Equals compares most fields value by value but ignores identity and bookkeeping
 * fields such as CallEndUID, Parent and HasChanged.
 */
using System;
namespace Galdevia.Sbcc.Rtce.Objects
{
    /// <summary>
    /// With the runtime's formatter-based serialization, every field not marked NonSerialized is
    /// written, including the CallList object referenced by Parent, so that object is serialized as
    /// part of the same graph.
    /// </summary>
    [Serializable]
    public class CallEnd : ICloneable
    {
        #region
        /// <summary>
        /// Not compared in Equals, so two ends with different CallEndUID values can still be equal;
        /// CopyToCallEnd does copy it.
        /// </summary>
        public Guid CallEndUID;
        /// <summary>
        /// A back-reference to the owning list; CopyToCallEnd copies the reference itself, so a
        /// clone points at the same CallList object, and Equals never looks at it.
        /// </summary>
        public CallList Parent;
        /// <summary>
        /// OverflowIndex, TransferIndex and HeldIndex are copied by CopyToCallEnd but are not
        /// checked by Equals.
        /// </summary>
        public int OverflowIndex;
        public int TransferIndex;
        /// <summary>
        /// Formatter deserialization creates the object without running field initializers or the
        /// constructor, so HeldIndex and the other NonSerialized fields below come back as 0, false
        /// or DateTime.MinValue, whatever they held before.
        /// </summary>
        [NonSerialized]
        public int HeldIndex;
        public bool IsNew;
        public bool ActiveEnd;
        public bool IsComplete;
        public int SwitchID;
        public bool IEndFlag;
        /// <summary>
        /// Equals compares this and the other DateTime fields with DateTime.Equals, which compares
        /// ticks only and ignores Kind, so a Utc value and a Local value with the same ticks count
        /// as equal.
        /// </summary>
        public DateTime CreateDate;

        public DateTime DestroyDate;
        public bool IsVoicemail;
        public bool IsOverflowed;
        public bool IsOverflowing;

        public int OverflowingToHGID;
        public int OverflowedFromHGID;

        public bool OverflowCleared;

        public bool IsTwinned;

        public bool IsManualTransfer;
        public bool IsAutoTransfer;

        public bool IsManualForward;
        public bool IsAutoForward;
        public bool IsAnswered;

        public bool IsAnsweredOther;
        public int AnsweredOtherAgentId = 0;

        public bool IsRefused;
        public bool IsMissed;
        public bool IsForwardingFrom;
        public bool IsForwardedTo;
        public bool IsLost;

        public bool IsHGCall;
        public int ConferenceTableID;
        public short VMChannelID;
        public short TrunkChannelID;
        [NonSerialized]
        public DateTime TrunkSiezedTime;
        public int AgentID;
        public int ExtensionID;

        /// <summary>
        /// The setter writes the backing field only when the new value differs; either way the
        /// getter then returns the last value set, and no other state changes.
        /// </summary>
        public int HGID
        {
            get { return _hgid; }
            set
            {
                if (value != _hgid)
                {
                    _hgid = value;
                }
            }
        }
        private int _hgid;
        /// <summary>
        /// Stored separately from HGID, and Equals checks both, so changing only the current HGID
        /// makes an end unequal to an earlier clone of itself.
        /// </summary>
        public int OriginalHGID;
        public string AccountCode;
        public short StateID;
        public DateTime StateCreateDate;
        public bool SpeechPath;
        public string ParkSlot;
        [NonSerialized]
        public bool IsAtParkSlot;
        [NonSerialized]
        public DateTime EventTimeStamp;
        /// <summary>
        /// Copied by CopyToCallEnd but left out of Equals, so setting this flag does not change
        /// equality.
        /// </summary>
        public bool HasChanged;


        #endregion
        public bool FirstAnswered;
        public bool FirstOverflowed;
        public bool FirstQueued;
        public bool Queued { get; set; }
        public bool QueueCleared { get; set; }
        public bool QueueDestinationChanged;
        /// <summary>
        /// Starts at 0; copied by CopyToCallEnd but not compared by Equals.
        /// </summary>
        public int NewCallEndsWaterMark = 0;

        /// <summary>
        /// TargettingCount, TransferCount and NoAnswerCount start at -1 rather than 0; they are
        /// serialized, so they keep their values across a round trip, and Equals compares all three
        /// directly.
        /// </summary>
        public int TargettingCount = -1;
        public int TransferCount = -1;
        /// <summary>
        /// Initialized to -1 for a newly constructed end, but as NonSerialized fields these two
        /// indexes read 0 after deserialization, because the initializers do not run then.
        /// </summary>
        [NonSerialized]
        public short PreviousAgentTargetIndex = -1;
        [NonSerialized]
        public short CurrentAgentTargetIndex = -1;
        public bool FirstTransfer;
        public int TransferFromAgentId;
        public int TransferFromHuntGroupId;
        public int TransferToAgentId;
        public int TransferToHuntGroupId;
        public string VoicemailAnnotation;
        public string Tag;

        public int VoicemailAgentID;
        public bool IsVMLost;
        public bool IsVMAnswered;
        public bool IsTransferSetup;
        public bool IsTransferSetupAnswered;
        public bool IsTransferSetupLost;
        public bool FirstTransferSetupAnswered = false;
        public int NoAnswerCount = -1;
        public bool IsOutgoingFailed;
        /// <summary>
        /// Copied by CopyToCallEnd but not compared by Equals.
        /// </summary>
        public DateTime QueueStartTime;
        /// <summary>
        /// Starts as null; Equals compares it with the string != operator, which compares content
        /// and treats two nulls as equal.
        /// </summary>
        public string TransferToNumber = null;
        public bool IsRoutingToVoicemail;
        public bool IsTrunkToTrunk;
        public bool FirstOutgoingCallIndication;
        public bool IsVMTransferring;
        public bool IsVMTransfer;

        public bool FrontEndedByVoicemail;

        [NonSerialized]
        public int PreviousAgentID;

        [NonSerialized]
        public bool CanReTarget;
        [NonSerialized]
        public bool CanReTargetThisTime;
        public bool TransferReturn = false;
        /// <summary>
        /// Starts at -1, like the counters above, and is both compared and copied.
        /// </summary>
        public int TransferReturnHGID = -1;

        /// <summary>
        /// Runs after the field initializers, so a new end starts with the -1 counters and indexes
        /// above, DestroyDate at DateTime.MinValue, and IsNew and IsComplete false.
        /// </summary>
        public CallEnd()
        {
            DestroyDate = DateTime.MinValue;
            IsNew = false;
            IsComplete = false;
        }
        /// <summary>
        /// Returns true only when obj is a CallEnd and every checked field matches, stopping at the
        /// first difference; null or an object of another type goes to Object.Equals, which
        /// compares references and so returns false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            CallEnd compare;

            if (obj is CallEnd)
            {
                compare = (CallEnd)obj;
                // AccountCode is compared only when this instance's value is non-null. Example:
                // this "A", other null gives "A".Equals(null), which is false; this null, other
                // "A" skips the check entirely.
                if (AccountCode != null)
                {
                    if (!AccountCode.Equals(compare.AccountCode))
                        return false;
                }

                if (!AgentID.Equals(compare.AgentID))
                    return false;

                if (!CreateDate.Equals(compare.CreateDate))
                    return false;

                if (!DestroyDate.Equals(compare.DestroyDate))
                    return false;

                if (!ExtensionID.Equals(compare.ExtensionID))
                    return false;

                if (!HGID.Equals(compare.HGID))
                    return false;

                if (!OriginalHGID.Equals(compare.OriginalHGID))
                    return false;

                if (!IsAnswered.Equals(compare.IsAnswered))
                    return false;

                if (!IsAnsweredOther.Equals(compare.IsAnsweredOther))
                    return false;

                if (!AnsweredOtherAgentId.Equals(compare.AnsweredOtherAgentId))
                    return false;

                if (!IsAutoForward.Equals(compare.IsAutoForward))
                    return false;

                if (!IsAutoTransfer.Equals(compare.IsAutoTransfer))
                    return false;

                if (!IsHGCall.Equals(compare.IsHGCall))
                    return false;

                if (!IsManualForward.Equals(compare.IsManualForward))
                    return false;

                if (!IsManualTransfer.Equals(compare.IsManualTransfer))
                    return false;

                if (!IsMissed.Equals(compare.IsMissed))
                    return false;

                if (!IsForwardingFrom.Equals(compare.IsForwardingFrom))
                    return false;

                if (!IsForwardedTo.Equals(compare.IsForwardedTo))
                    return false;

                if (!IsLost.Equals(compare.IsLost))
                    return false;

                if (!IsNew.Equals(compare.IsNew))
                    return false;

                if (!IsOverflowed.Equals(compare.IsOverflowed))
                    return false;

                if (!IsRefused.Equals(compare.IsRefused))
                    return false;

                if (!IsTwinned.Equals(compare.IsTwinned))
                    return false;

                if (!IsVoicemail.Equals(compare.IsVoicemail))
                    return false;

                if (!OverflowedFromHGID.Equals(compare.OverflowedFromHGID))
                    return false;

                // ParkSlot follows the same one-sided rule as AccountCode: a null value on this
                // instance skips the check.
                if (ParkSlot != null)
                {
                    if (!ParkSlot.Equals(compare.ParkSlot))
                        return false;
                }

                if (!StateCreateDate.Equals(compare.StateCreateDate))
                    return false;

                if (!StateID.Equals(compare.StateID))
                    return false;

                if (!SpeechPath.Equals(compare.SpeechPath))
                    return false;

                if (!SwitchID.Equals(compare.SwitchID))
                    return false;

                if (!TrunkChannelID.Equals(compare.TrunkChannelID))
                    return false;

                if (!VMChannelID.Equals(compare.VMChannelID))
                    return false;

                if (!VoicemailAgentID.Equals(compare.VoicemailAgentID))
                    return false;

                // Plain integer comparisons, so an end still at the initial -1 differs from one
                // whose counter has been set to 0.
                if (TargettingCount != compare.TargettingCount)
                    return false;

                if (TransferCount != compare.TransferCount)
                    return false;

                if (NoAnswerCount != compare.NoAnswerCount)
                    return false;

                // Unlike AccountCode, VoicemailAnnotation is null-aware on both sides: null
                // matches only null, and two non-null values are compared by content.
                if (VoicemailAnnotation == null && compare.VoicemailAnnotation != null)
                    return false;

                if (VoicemailAnnotation != null && compare.VoicemailAnnotation == null)
                    return false;

                if (VoicemailAnnotation != null && compare.VoicemailAnnotation != null)
                {
                    if (!VoicemailAnnotation.Equals(compare.VoicemailAnnotation))
                        return false;
                }

                if (IsOverflowing != compare.IsOverflowing)
                    return false;
                if (OverflowingToHGID != compare.OverflowingToHGID)
                    return false;

                if (FirstAnswered != compare.FirstAnswered)
                    return false;
                if (FirstOverflowed != compare.FirstOverflowed)
                    return false;

                if (OverflowCleared != compare.OverflowCleared)
                    return false;

                if (FirstQueued != compare.FirstQueued)
                    return false;
                if (Queued != compare.Queued)
                    return false;
                if (QueueCleared != compare.QueueCleared)
                    return false;
                if (FirstTransfer != compare.FirstTransfer)
                    return false;
                if (TransferFromAgentId != compare.TransferFromAgentId)
                    return false;
                if (TransferToAgentId != compare.TransferToAgentId)
                    return false;
                if (TransferToHuntGroupId != compare.TransferToHuntGroupId)
                    return false;

                if (TransferToNumber != compare.TransferToNumber)
                    return false;

                if (IsVMLost != compare.IsVMLost)
                    return false;
                if (IsVMAnswered != compare.IsVMAnswered)
                    return false;

                if (IsTransferSetup != compare.IsTransferSetup)
                    return false;

                if (IsTransferSetupAnswered != compare.IsTransferSetupAnswered)
                    return false;

                if (IsTransferSetupLost != compare.IsTransferSetupLost)
                    return false;

                if (FirstTransferSetupAnswered != compare.FirstTransferSetupAnswered)
                    return false;

                if (IsOutgoingFailed != compare.IsOutgoingFailed)
                    return false;

                if (QueueDestinationChanged != compare.QueueDestinationChanged)
                    return false;

                if (IsRoutingToVoicemail != compare.IsRoutingToVoicemail)
                    return false;

                if (IsTrunkToTrunk != compare.IsTrunkToTrunk)
                    return false;

                if (FirstOutgoingCallIndication != compare.FirstOutgoingCallIndication)
                    return false;

                if (IsVMTransferring != compare.IsVMTransferring)
                    return false;

                if (IsVMTransfer != compare.IsVMTransfer)
                    return false;

                if (FrontEndedByVoicemail != compare.FrontEndedByVoicemail)
                    return false;
                if (TransferReturn != compare.TransferReturn)
                    return false;
                if (TransferReturnHGID != compare.TransferReturnHGID)
                    return false;

                // The NonSerialized fields are compared too. A deserialized copy carries defaults
                // for them, so it can be unequal to its source: TrunkSiezedTime MinValue against a
                // set time fails here.
                if (TrunkSiezedTime != compare.TrunkSiezedTime)
                    return false;
                if (IsAtParkSlot != compare.IsAtParkSlot)
                    return false;
                if (EventTimeStamp != compare.EventTimeStamp)
                    return false;

                // Example: a newly constructed end holds -1 here, while the same end after
                // deserialization holds 0, so Equals returns false at this check.
                if (PreviousAgentTargetIndex != compare.PreviousAgentTargetIndex)
                    return false;

                if (CurrentAgentTargetIndex != compare.CurrentAgentTargetIndex)
                    return false;

                if (PreviousAgentID != compare.PreviousAgentID)
                    return false;

                if (CanReTarget != compare.CanReTarget)
                    return false;

                if (CanReTargetThisTime != compare.CanReTargetThisTime)
                    return false;

                return true;

            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Returns a new CallEnd filled by CopyToCallEnd. Value fields and string references are
        /// copied, strings being immutable, while the Parent list is shared with the source rather
        /// than cloned.
        /// </summary>
        public object Clone()
        {
            CallEnd copy = new CallEnd();
            CopyToCallEnd(copy);
            return (copy);
        }

        /// <summary>
        /// Overwrites every field and property of endItem with this instance's values, including
        /// the NonSerialized ones, so it can refresh an existing end in place as well as fill a
        /// clone; a null endItem throws NullReferenceException at the first assignment.
        /// </summary>
        public void CopyToCallEnd(CallEnd endItem)
        {
            endItem.AccountCode = AccountCode;
            endItem.AgentID = AgentID;
            endItem.CallEndUID = CallEndUID;
            endItem.ConferenceTableID = ConferenceTableID;
            endItem.CreateDate = CreateDate;
            endItem.DestroyDate = DestroyDate;
            endItem.ExtensionID = ExtensionID;
            // Goes through the HGID setter, which writes only when the value differs; the result
            // is the same as a direct assignment.
            endItem.HGID = HGID;
            endItem.OriginalHGID = OriginalHGID;
            endItem.IEndFlag = IEndFlag;
            endItem.IsAnswered = IsAnswered;
            endItem.IsAnsweredOther = IsAnsweredOther;
            endItem.AnsweredOtherAgentId = AnsweredOtherAgentId;
            endItem.IsAutoForward = IsAutoForward;
            endItem.IsAutoTransfer = IsAutoTransfer;
            endItem.IsHGCall = IsHGCall;
            endItem.IsManualForward = IsManualForward;
            endItem.IsManualTransfer = IsManualTransfer;
            endItem.IsMissed = IsMissed;
            endItem.IsForwardedTo = IsForwardedTo;
            endItem.IsForwardingFrom = IsForwardingFrom;
            endItem.IsLost = IsLost;
            endItem.IsNew = IsNew;
            endItem.IsComplete = IsComplete;
            endItem.IsOverflowed = IsOverflowed;
            endItem.IsOverflowing = IsOverflowing;
            endItem.IsRefused = IsRefused;
            endItem.IsTwinned = IsTwinned;
            endItem.IsVoicemail = IsVoicemail;
            endItem.OverflowedFromHGID = OverflowedFromHGID;
            endItem.OverflowingToHGID = OverflowingToHGID;
            endItem.ParkSlot = ParkSlot;
            endItem.StateCreateDate = StateCreateDate;
            endItem.StateID = StateID;
            endItem.SpeechPath = SpeechPath;
            endItem.SwitchID = SwitchID;
            endItem.TrunkChannelID = TrunkChannelID;
            endItem.VMChannelID = VMChannelID;
            endItem.VoicemailAgentID = VoicemailAgentID;
            endItem.HasChanged = HasChanged;
            endItem.FirstAnswered = FirstAnswered;
            endItem.FirstOverflowed = FirstOverflowed;
            endItem.OverflowCleared = OverflowCleared;
            endItem.FirstQueued = FirstQueued;
            endItem.Queued = Queued;
            endItem.QueueCleared = QueueCleared;
            endItem.NewCallEndsWaterMark = NewCallEndsWaterMark;
            endItem.TargettingCount = TargettingCount;
            endItem.TransferCount = TransferCount;
            endItem.FirstTransfer = FirstTransfer;
            endItem.TransferFromAgentId = TransferFromAgentId;
            endItem.TransferFromHuntGroupId = TransferFromHuntGroupId;
            endItem.TransferToAgentId = TransferToAgentId;
            endItem.TransferToHuntGroupId = TransferToHuntGroupId;
            endItem.TransferToNumber = TransferToNumber;
            endItem.Tag = Tag;
            endItem.VoicemailAnnotation = VoicemailAnnotation;
            endItem.IsVMLost = IsVMLost;
            endItem.IsVMAnswered = IsVMAnswered;
            endItem.NoAnswerCount = NoAnswerCount;

            endItem.IsTransferSetup = IsTransferSetup;
            endItem.IsTransferSetupAnswered = IsTransferSetupAnswered;
            endItem.IsTransferSetupLost = IsTransferSetupLost;
            endItem.FirstTransferSetupAnswered = FirstTransferSetupAnswered;
            endItem.IsOutgoingFailed = IsOutgoingFailed;
            endItem.QueueStartTime = QueueStartTime;
            endItem.QueueDestinationChanged = QueueDestinationChanged;
            endItem.IsRoutingToVoicemail = IsRoutingToVoicemail;
            endItem.IsTrunkToTrunk = IsTrunkToTrunk;
            endItem.FirstOutgoingCallIndication = FirstOutgoingCallIndication;
            endItem.IsVMTransferring = IsVMTransferring;
            endItem.IsVMTransfer = IsVMTransfer;
            endItem.FrontEndedByVoicemail = FrontEndedByVoicemail;
            endItem.TransferReturn = TransferReturn;
            endItem.TransferReturnHGID = TransferReturnHGID;
            endItem.ActiveEnd = ActiveEnd;
            endItem.OverflowIndex = OverflowIndex;
            endItem.TransferIndex = TransferIndex;
            // HeldIndex and the other NonSerialized fields are copied here too, so an in-memory
            // clone keeps them even though serialization drops them.
            endItem.HeldIndex = HeldIndex;
            // Only the reference is assigned, so source and copy share one Parent object.
            endItem.Parent = Parent;
            endItem.TrunkSiezedTime = TrunkSiezedTime;
            endItem.IsAtParkSlot = IsAtParkSlot;
            endItem.EventTimeStamp = EventTimeStamp;
            endItem.PreviousAgentTargetIndex = PreviousAgentTargetIndex;
            endItem.CurrentAgentTargetIndex = CurrentAgentTargetIndex;
            endItem.PreviousAgentID = PreviousAgentID;
            endItem.CanReTargetThisTime = CanReTargetThisTime;
            endItem.CanReTarget = CanReTarget;

        }

        public override int GetHashCode()
        {

            return base.GetHashCode();
        }
    }
}
