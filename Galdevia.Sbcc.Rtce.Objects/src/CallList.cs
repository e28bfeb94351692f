/*
 * Holds the state of one tracked call as a serializable, cloneable record. It stores identifiers,
 * dialled and caller numbers, many transfer, queue, overflow, park and per-pass flags, a list of
 * CallEnd items, and destruction timing. The constructor gives each CallList its own SCNRecord,
 * which keeps a reference back to that CallList. Clone builds a new instance through the
 * constructor, copies a chosen set of fields, clones each CallEnd onto the new list, and copies
 * service-chain values into the clone's own SCNRecord. SCNRecord allows only one-way changes: once
 * the initiating end is marked as provided, that mark stays set and waiting can no longer become
 * true.
 */
namespace Galdevia.Sbcc.Rtce.Objects
{
    using System;
    using System.Collections.Generic;


    /// <summary>
    /// Each [NonSerialized] below covers only the one field after it, so those fields are left out
    /// when this object is serialized. Clone still copies several of them by hand, so a clone keeps
    /// values that a serialize and deserialize round trip would drop.
    /// </summary>
    [Serializable]
    public class CallList : ICloneable
    {
        #region public variables

        public Guid CallListUID;
        public long CallListID;
        public short CategoryID;
        public int SwitchID;
        public int CampaignID;
        public string NumberDialled;
        public string DDI;
        public string CLI;
        public int CallID;
        public int NewCallId; 
        /// <summary>
        /// Clone copies OriginalCallID, RelatedCallID and RelatedCallGuid but does not assign this
        /// field, so a clone keeps the initial 0.
        /// </summary>
        public int OriginalSwitchID = 0;
        public int OriginalCallID = 0;
        public int RelatedCallID = 0;
        public System.Guid RelatedCallGuid = System.Guid.Empty;
        public string CallerName;
        public int ConnectedID;
        public string DigitsToCO;
        public int NewCallEndsWaterMark = 0; // used to check for late new call ends.  This query is why there needs to be an endlist item for new calls and not just 1 endtime on parent item
        public bool IsCallRecorded;
        public string VMGroupName = string.Empty;
        public string VMTopic = string.Empty;
        public string VMAnnotation = string.Empty;

        public DateTime CreateDate;
        /// <summary>
        /// Set to DateTime.MinValue through DestroyDate in the constructor, and only read or
        /// written through that property.
        /// </summary>
        private DateTime _destroydate;
        /// <summary>
        /// Changed only by SetLastDestroyDate, which lets it move forward but never back.
        /// </summary>
        private DateTime _lastDestroyDate = DateTime.MinValue;

        public bool IsBroken;
        public bool CallbackRequested;

        /// <summary>
        /// The constructor does not create this list, so it stays null until assigned. Equals
        /// compares it position by position, and Clone rebuilds it from cloned entries.
        /// </summary>
        public List<CallEnd> EndList;

        public bool VMAnswered;
        public bool IsTransferSetup;
        public bool IsBeingTransferred;
        public bool TransferSetupAnswered;
        public bool TransferSetupLost;
        public string TransferAssistanceNumberDialled;
        /// <summary>
        /// These ids start at -1. Clone copies all of them except TransferAssistanceToAgentId, so a
        /// clone's TransferAssistanceToAgentId reads -1.
        /// </summary>
        public int TransferAssistanceAgentId = -1;
        public int TransferAssistanceHuntGroupId = -1;
        public int TransferAssistanceToHuntGroupId = -1;
        public int TransferAssistanceToAgentId = -1;
        public int PreviousTransferAssistanceToHuntGroupId = -1;
        public int PreviousTransferAssistanceToAgentId = -1;
        public int InitialTransferAssistanceToHuntGroupId = -1;
        /// <summary>
        /// Set to 0 by the constructor and not copied by Clone, so a clone always starts both times
        /// at 0.
        /// </summary>
        internal Single AnswerTime;
        internal Single QueuedTime;

        //CT Additions 
        public bool ParkingInvolvemnent; // this is true if at any time the call was (1:) transferred to an answering end who parks the call (2) call was parked not (re-loaded after having been transferred)
        public bool ConnectedSinceParkingInvolvement; // becomes true after park/retrieve involvement is true and call connects again
        public bool ParkPickup; // becomes true after the call has involvement in a park, when connected again, this is marked as true at this time
        public bool InitiatingEndIsMobile = false;
        public bool InitiatingEndIsTelecommuter = false;
        public bool InitiatingEndIsActiveCall = false;
        public bool ReceivingEndIsActiveCall = false;
        public int RoutingAssitanceHGID = -1;
        public bool ApplyRoutingAssitance = false;
        public bool FirstTransferSetThisTime = false;  // if this is the first time processed the transfer target has been set
        /// <summary>
        /// Clone copies every flag from FirstTransferSetThisTime through
        /// VoicemailFlagSetByAnnotation. RoutingAssitanceHGID and ApplyRoutingAssitance above are
        /// not copied.
        /// </summary>
        public bool ClearedQueueThisTime = false;
        public bool FirstQueueThisTime = false;
        public bool FirstAnsweredThisTime = false;
        public bool FirstOverflowedThisTime = false;
        public bool ClearedOverflowThisTime = false;
        public bool FirstTransferSetupAnsweredThisTime = false;
        public bool QueueDestinationChangedThisTime = false;
        public bool VoicemailFlagSetByAnnotation = false;

        // used only for the transfer case for where consult call is answered and we can not determine connection destination yet
        public bool TransferPending;
        public int TransferPendingIndex;
        /// <summary>
        /// Created with the object, so TransferPendingInformation is non-null unless a caller
        /// assigns null. Clone copies four of its members into the clone's own instance instead of
        /// sharing this one.
        /// </summary>
        private PendingInformation _pendingInformation = new PendingInformation();
        public PendingInformation TransferPendingInformation { get { return _pendingInformation; } set { _pendingInformation = value; } }

        /// <summary>
        /// Clone copies AnsweredOtherPending, its reason and AnsweredOtherPendingAgentId only. The
        /// hunt group and original ids and TransferReturn keep their defaults in a clone.
        /// </summary>
        public bool AnsweredOtherPending;
        public AnsweredOtherPendingReasons AnsweredOtherPendingReason;
        public int AnsweredOtherPendingAgentId;
        public int AnsweredOtherPendingHuntgroupId;
        public int AnsweredOtherPendingOriginalAgentId;
        public int AnsweredOtherPendingOriginalHuntgroupId;
        public bool TransferReturn;

        // used to only count the indication to the outgoing leg once for contact center agents in talk off only campaigns
        public bool OutgoingAnsweredIndication;
        public bool OutgoingAnsweredIndicationThisTime;
        public bool HasSetOverflowing;
        public bool OverflowedThisSegment;
        public bool VMTransferThisTime;
        public int OverflowIndex;
        public int TransferIndex;
        public int CallTransferIndex;
        public bool TransferIndexSetThisTime;
        public bool OverflowIndexSetThisTime;
        public bool HasSetTransferIndex;

        [NonSerialized]
        public int HeldIndex;
        [NonSerialized]
        public DateTime InitiatingEndSiezeTime;
        [NonSerialized]
        public bool HasSetHeldIndexThisTime;
        // CT Additions, these are not serialized
        [NonSerialized]
        public bool IsSetToBlindTransfer;
        [NonSerialized]
        public bool IsBlindTransferred;
        [NonSerialized]
        public int TransferCount;
        [NonSerialized]
        public bool IsBlindTransferTargetAnAgent;
        [NonSerialized]
        public bool IsFrontEndedByVoiceMailThistime;
        [NonSerialized]
        public bool ForwardPending;
        [NonSerialized]
        public int ForwardingFromAgentId;
        [NonSerialized]
        public int ForwardingToAgentId;
        [NonSerialized]
        public bool IsTransferSetupCallRoutedtoOther;
        [NonSerialized]
        public bool IsCallDirectionUpdatedThistime;
        [NonSerialized]
        public bool IsCallDirectionUpdateProcessed;
        /// <summary>
        /// No attribute comes before HasHadReceivingEnd, CallHasAnswered, AChange or BChange, so
        /// these are serialized, unlike the fields marked just above.
        /// </summary>
        public bool HasHadReceivingEnd;
        public bool CallHasAnswered;
        public string AChange = string.Empty;
        public string BChange = string.Empty;

        /// <summary>
        /// Has no [NonSerialized], so the mark survives serialization. It is changed only through
        /// MarkedForDestruction, which also stamps _markedTime.
        /// </summary>
        bool _markedForDestruction = false;
        [NonSerialized]
        public bool IsCallSplit = false;
        [NonSerialized]
        public bool IsNewCallDueToSplit = false;
        [NonSerialized]
        public DateTime LastHoldTime = DateTime.MinValue;
        [NonSerialized]
        public DateTime LastQueueTime = DateTime.MinValue;
        [NonSerialized]
        public Guid TransferredCallGuid = Guid.Empty;

        // Service Chain Information (SCN)
        public SCNRecord SCNInformation = null;

        #endregion


        #region constructor

        public CallList()
        {
            // Goes through the property, so _destroydate is DateTime.MinValue until a caller sets
            // a real date.
            DestroyDate = DateTime.MinValue;
            AnswerTime = 0f;
            QueuedTime = 0f;

            // create a SCN record for the information
            SCNInformation = new SCNRecord(this);
        }

        #endregion

        #region public properties


        public DateTime DestroyDate { get { return _destroydate; } set { _destroydate = value; } }



        public DateTime LastDestroyDate
        {
            get
            {
                return _lastDestroyDate;
            }
        }


        /// <summary>
        /// Keeps the latest value ever passed, and an equal or earlier value is ignored. For
        /// example, with 10:05 stored, passing 10:00 or 10:05 leaves 10:05, while passing 10:10
        /// stores 10:10.
        /// </summary>
        public void SetLastDestroyDate(DateTime value)
        {
            if (value > _lastDestroyDate)
            {
                _lastDestroyDate = value;
            }
        }



        /// <summary>
        /// Holds local time (DateTime.Now) from the most recent time MarkedForDestruction was set
        /// to true. It stays DateTime.MinValue if that never happened.
        /// </summary>
        DateTime _markedTime = DateTime.MinValue;
        public DateTime MarkedTime
        {
            get
            {
                return _markedTime;
            }
        }

        public bool MarkedForDestruction
        {
            get
            {
                return _markedForDestruction;
            }
            // Setting true stamps the time again even if the call was already marked. Setting
            // false clears the flag but leaves the last stamp in place.
            set
            {
                _markedForDestruction = value;

                // mark the time when it became marked for destruction
                if (value)
                {
                    _markedTime = System.DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Starts at 0. This class never reads or changes it, and Clone does not copy it.
        /// </summary>
        public int AttemptedToDestroy = 0;

        /// <summary>
        /// Compares only a fixed set of fields: callback, CLI, caller name, category, create and
        /// destroy dates, DDI, digits to CO, the end list, broken, recorded and number dialled. Ids
        /// such as CallID and CallListUID are not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null or non-CallList argument falls to object.Equals, which compares references,
            // so the result is false.
            if (!(obj is CallList)) return base.Equals(obj);

            CallList other = (CallList)obj;

            if (!this.CallbackRequested.Equals(other.CallbackRequested)) return false;

            // When this side's string is null the field is skipped, so any value on the other side
            // passes. The same applies to CallerName, DDI, DigitsToCO and NumberDialled below.
            if (this.CLI != null)
            {
                if (!this.CLI.Equals(other.CLI)) return false;
            }

            if (this.CallerName != null)
            {
                if (!this.CallerName.Equals(other.CallerName)) return false;
            }

            if (!this.CategoryID.Equals(other.CategoryID)) return false;

            if (!this.CreateDate.Equals(other.CreateDate)) return false;

            if (this.DDI != null)
            {
                if (!this.DDI.Equals(other.DDI)) return false;
            }

            if (!this.DestroyDate.Equals(other.DestroyDate)) return false;

            if (this.DigitsToCO != null)
            {
                if (!this.DigitsToCO.Equals(other.DigitsToCO)) return false;
            }

            // Ends are matched by position using CallEnd.Equals. The same ends in a different
            // order, or a different count, make the call lists unequal.
            if (this.EndList != null)
            {
                // check the equals for the call ends
                if (this.EndList.Count != other.EndList.Count) return false;

                int counter = 0;
                foreach (CallEnd ce in this.EndList)
                {
                    CallEnd otherce = other.EndList[counter];

                    if (!otherce.Equals(ce)) return false;

                    counter++;
                }
            }

            if (!this.IsBroken.Equals(other.IsBroken)) return false;

            if (!this.IsCallRecorded.Equals(other.IsCallRecorded)) return false;

            if (this.NumberDialled != null)
            {
                if (!this.NumberDialled.Equals(other.NumberDialled)) return false;
            }
            return true;

        }

        /// <summary>
        /// Building the copy through the constructor gives it its own SCNRecord and
        /// PendingInformation. Value fields and string references are copied directly, and any
        /// field not assigned here keeps its initializer or constructor value.
        /// </summary>
        public object Clone()
        {
            CallList newCL = new CallList();
            newCL.CallbackRequested = CallbackRequested;
            newCL.CallerName = CallerName;
            newCL.CallID = CallID;
            newCL.NewCallId = NewCallId;
            newCL.OriginalCallID = OriginalCallID;
            newCL.RelatedCallID = RelatedCallID;
            newCL.RelatedCallGuid = RelatedCallGuid;
            newCL.CallListID = CallListID;
            newCL.CallListUID = CallListUID;
            newCL.CampaignID = CampaignID;
            newCL.CategoryID = CategoryID;
            newCL.ConnectedID = ConnectedID;
            newCL.CreateDate = CreateDate;
            newCL.DDI = DDI;
            newCL.DestroyDate = DestroyDate;
            newCL._lastDestroyDate = _lastDestroyDate;
            newCL.DigitsToCO = DigitsToCO;

            newCL.EndList = new List<CallEnd>();
            foreach (CallEnd ce in EndList)
            {
                // Each end is cloned instead of shared, and its Parent is moved to the new list.
                // This way a change to an end of one call does not affect the other, and each end
                // points back to the list that holds it.
                CallEnd ncl = (CallEnd)ce.Clone();
                // tie the cloned CallEnd to the new CallList
                ncl.Parent = newCL;
                newCL.EndList.Add(ncl);
            }

            newCL.IsBroken = IsBroken;
            newCL.IsCallRecorded = IsCallRecorded;
            newCL.NumberDialled = NumberDialled;
            newCL.SwitchID = SwitchID;

            newCL.IsTransferSetup = IsTransferSetup;
            newCL.TransferSetupAnswered = TransferSetupAnswered;
            newCL.TransferSetupLost = TransferSetupLost;
            newCL.TransferPending = TransferPending;
            newCL.TransferPendingIndex = TransferPendingIndex;
            // Copies the members one by one into the clone's own PendingInformation so the two
            // calls never share one instance.
            newCL.TransferPendingInformation.AgentId = TransferPendingInformation.AgentId;
            newCL.TransferPendingInformation.LastGroupTarget = TransferPendingInformation.LastGroupTarget;
            newCL.TransferPendingInformation.LastUserTarget = TransferPendingInformation.LastUserTarget;
            newCL.TransferPendingInformation.TransferCount = TransferPendingInformation.TransferCount;
            newCL.IsBeingTransferred = IsBeingTransferred;
            newCL.ParkingInvolvemnent = ParkingInvolvemnent;
            newCL.ParkPickup = ParkPickup;
            newCL.ConnectedSinceParkingInvolvement = ConnectedSinceParkingInvolvement;
            
            newCL.TransferAssistanceAgentId = TransferAssistanceAgentId;
            newCL.TransferAssistanceHuntGroupId = TransferAssistanceHuntGroupId;
            newCL.TransferAssistanceToHuntGroupId = TransferAssistanceToHuntGroupId;
            newCL.PreviousTransferAssistanceToHuntGroupId = PreviousTransferAssistanceToHuntGroupId;
            newCL.PreviousTransferAssistanceToAgentId = PreviousTransferAssistanceToAgentId;
            newCL.InitialTransferAssistanceToHuntGroupId = InitialTransferAssistanceToHuntGroupId;
            newCL.TransferAssistanceNumberDialled = TransferAssistanceNumberDialled;

            newCL.FirstTransferSetThisTime = FirstTransferSetThisTime;
            newCL.ClearedQueueThisTime = ClearedQueueThisTime;
            newCL.FirstQueueThisTime = FirstQueueThisTime;
            newCL.FirstOverflowedThisTime = FirstOverflowedThisTime;
            newCL.ClearedOverflowThisTime = ClearedOverflowThisTime;
            newCL.FirstAnsweredThisTime = FirstAnsweredThisTime;
            newCL.FirstTransferSetupAnsweredThisTime = FirstTransferSetupAnsweredThisTime;
            newCL.QueueDestinationChangedThisTime = QueueDestinationChangedThisTime;
            newCL.VoicemailFlagSetByAnnotation = VoicemailFlagSetByAnnotation;

            newCL.AnsweredOtherPending = AnsweredOtherPending;
            newCL.AnsweredOtherPendingReason = AnsweredOtherPendingReason;
            newCL.AnsweredOtherPendingAgentId = AnsweredOtherPendingAgentId;
           
            // Service Chain Information
            newCL.SCNInformation.SCNCallID = SCNInformation.SCNCallID;
            newCL.SCNInformation.IsSCNCall = SCNInformation.IsSCNCall;
            newCL.SCNInformation.SCNWaiting = SCNInformation.SCNWaiting;

            newCL.SCNInformation.SCNCallRelinquished = SCNInformation.SCNCallRelinquished;
            newCL.SCNInformation.SCNCallRelinquishedTo = SCNInformation.SCNCallRelinquishedTo;
            newCL.SCNInformation.SCNOriginalCallId = SCNInformation.SCNOriginalCallId;
            newCL.SCNInformation.SCNInitiatingEndProvided = SCNInformation.SCNInitiatingEndProvided;
            newCL.SCNInformation.InitiatingSCNPeer = SCNInformation.InitiatingSCNPeer;
            newCL.SCNInformation.InitiatingSCNSwitchIdentifier = SCNInformation.InitiatingSCNSwitchIdentifier;
            newCL.SCNInformation.ReceivingSCNPeer = SCNInformation.ReceivingSCNPeer;
            newCL.SCNInformation.ReceivingSCNSwitchIdentifier = SCNInformation.ReceivingSCNSwitchIdentifier;
            newCL.SCNInformation.PeerEndpointId = SCNInformation.PeerEndpointId;
            
            newCL.InitiatingEndIsMobile = InitiatingEndIsMobile;
            newCL.InitiatingEndIsTelecommuter = InitiatingEndIsTelecommuter;
            newCL.InitiatingEndIsActiveCall = InitiatingEndIsActiveCall;
            newCL.ReceivingEndIsActiveCall = ReceivingEndIsActiveCall;

            // CME reload migration information (for CME)
            newCL.HasSetOverflowing = HasSetOverflowing;
            newCL.OverflowedThisSegment = OverflowedThisSegment;
            newCL.HasHadReceivingEnd = HasHadReceivingEnd;
            newCL.CallHasAnswered = CallHasAnswered;
            newCL.AChange = AChange;
            newCL.BChange = BChange;

            // call split migration information
            newCL.IsCallSplit = IsCallSplit;
            newCL.IsNewCallDueToSplit = IsNewCallDueToSplit;
            newCL.LastHoldTime = LastHoldTime;
            newCL.LastQueueTime = LastQueueTime;
            newCL.TransferredCallGuid = TransferredCallGuid;

            newCL.ForwardPending = ForwardPending;
            newCL.ForwardingFromAgentId = ForwardingFromAgentId;
            newCL.ForwardingToAgentId = ForwardingToAgentId;

            newCL.IsTransferSetupCallRoutedtoOther = IsTransferSetupCallRoutedtoOther;

            newCL.IsCallDirectionUpdatedThistime = IsCallDirectionUpdatedThistime;
            newCL.IsCallDirectionUpdateProcessed = IsCallDirectionUpdateProcessed;

            // talk off information
            newCL.OutgoingAnsweredIndication = OutgoingAnsweredIndication;
            newCL.OutgoingAnsweredIndicationThisTime = OutgoingAnsweredIndicationThisTime;
            newCL.VMTransferThisTime = VMTransferThisTime;

            // call recording held index of the call 
            newCL.HeldIndex = HeldIndex;
            newCL.HasSetHeldIndexThisTime = HasSetHeldIndexThisTime;
            newCL.InitiatingEndSiezeTime = InitiatingEndSiezeTime;

            return newCL;
        }

        /// <summary>
        /// Returns object's default, identity-based hash rather than one built from the fields
        /// Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
    #region public class
    /// <summary>
    /// Holds service-chain data for one CallList, which passes itself in when it builds the record.
    /// It limits two flags so they can only change in one direction.
    /// </summary>
    [Serializable]
    public class SCNRecord
    {
        public int SCNCallID = 0;
        bool _SCNCall = false;
        bool _scnWaiting = false;
        bool _scnInitiatingEndProvided = false;
        public bool SCNCallRelinquished = false;
        public int SCNCallRelinquishedTo = -1;
        public string SCNOriginalCallId = string.Empty;
        public string InitiatingSCNPeer = string.Empty;
        public int InitiatingSCNSwitchIdentifier = -1;
        public string ReceivingSCNPeer = string.Empty;
        public int ReceivingSCNSwitchIdentifier = -1;
        public String PeerEndpointId = String.Empty;
        /// <summary>
        /// Set once by the constructor to the CallList that owns this record.
        /// </summary>
        private CallList _callList;

        public SCNRecord(CallList callList)
        {
            _callList = callList;
        }

        public bool IsSCNCall
        {
            get
            {
                return _SCNCall;
            }
            set
            {
                _SCNCall = value;
            }
        }

        public bool SCNWaiting
        {
            get
            {
                // Both branches return the stored value, so reading does not depend on
                // SCNInitiatingEndProvided.
                if (SCNInitiatingEndProvided)
                {
                    return _scnWaiting;
                }
                else
                {
                    return _scnWaiting;
                }
            }
            set
            {
                // Once the initiating end is provided, assigning true stores false and assigning
                // false stores false. So waiting can be cleared but never set again. Before that
                // point, any value is stored as given.
                if (SCNInitiatingEndProvided)
                {
                    // cannot go from false to true!
                    if (value)
                    {
                        _scnWaiting = false;
                    }
                    else
                    {
                        _scnWaiting = value;
                    }
                    
                }
                else
                {
                    _scnWaiting = value;
                }
            }
        }

        /// <summary>
        /// Works as a latch. While false it accepts any value, and once true it ignores further
        /// assignments. For example, setting true and then false leaves it true. Setting it true
        /// also turns every later SCNWaiting = true into false.
        /// </summary>
        public bool SCNInitiatingEndProvided
        {
            get
            {
                return _scnInitiatingEndProvided;
            }
            set
            {
                // cannot go from true to false!
                if (!_scnInitiatingEndProvided)
                {
                    _scnInitiatingEndProvided = value;
                }
            }
        }


   
    }
    #endregion


}
