/*
 * Converts call-centre objects between this namespace's own types and the RealTimeStatsDataService
 * data contracts, and copies contract objects member by member. Every method is static and keeps
 * no state, so calls can come in any order. Most methods create a fresh target object and copy
 * members across one at a time. Call lists convert in both directions: MapCallList converts the
 * list header and passes each kept call end to MapCallEnd, whose returning overloads create the
 * target and delegate to the ref overloads that do the copying. The Clone methods stay within the
 * contract types, and CloneCallList reaches each end through CloneEndList and CloneCallEnd.
 */
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.Rtce.Objects
{

    /// <summary>
    /// Static helper class with no fields, so callers never need an instance. Unqualified type
    /// names such as CallList and CallEnd resolve in this namespace first and the using directive
    /// second. The paired MapCallList and MapCallEnd overloads only compile as separate overloads
    /// because those unqualified names are different types from their fully qualified contract
    /// counterparts.
    /// </summary>
    public class RTCEObjectMapper
    {
        /// <summary>
        /// Builds a new SwitchUnit contract from a Switch. The identity, address, date, firmware
        /// and credential members are copied straight across. The only value this method derives is
        /// Status.
        /// </summary>
        public static Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.SwitchUnit MapSwitchObject(Switch aSwitch)
        {
            // The unqualified SwitchUnit here is found through the using directive, so the object
            // created is the contract type that the variable is declared as.
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.SwitchUnit newsw = new SwitchUnit();

            newsw.SwitchID = aSwitch.SwitchID;
            newsw.CreateDate = aSwitch.CreateDate;
            newsw.DAIP = aSwitch.DAIP;
            newsw.DestroyDate = aSwitch.DestroyDate;
            newsw.DomainName = aSwitch.DomainName;
            newsw.FirmwareVersion = aSwitch.FirmwareVersion;
            newsw.IP = aSwitch.IP;
            newsw.LastConfigMerge = aSwitch.LastConfigMerge;
            newsw.MacAddressLower = aSwitch.MacAddressLower;
            newsw.MacAddressUpper = aSwitch.MacAddressUpper;
            newsw.Name = aSwitch.Name;
            newsw.SSIPassword = aSwitch.SSIPassword;
            newsw.SSIUserName = aSwitch.SSIUserName;
            // Status is derived, not copied. It becomes Remote_Switch only when IsSCNPeer compares
            // equal to true, and CONFIGURED in every other case. If IsSCNPeer is a nullable flag,
            // a null value also lands on CONFIGURED. No other SwitchConfigurationStatus value can
            // come out of this mapping.
            newsw.Status = aSwitch.IsSCNPeer == true ? SwitchConfigurationStatus.Remote_Switch : SwitchConfigurationStatus.CONFIGURED;


            return newsw;
        }

        /// <summary>
        /// Converts a local CallList into the contract CallList. It copies the scalar members,
        /// rebuilds EndList with filtering, and flattens the nested SCNInformation object into five
        /// top-level contract members. The source must not be null, and neither may its
        /// SCNInformation, because both are dereferenced without a check.
        /// </summary>
        public static Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList MapCallList(CallList currentCallList)
        {
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList newCallListEvent = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList();
            newCallListEvent.CallbackRequested = currentCallList.CallbackRequested;
            newCallListEvent.CLI = currentCallList.CLI;
            newCallListEvent.CallerName = currentCallList.CallerName;           
            newCallListEvent.CallID = currentCallList.CallID;
            newCallListEvent.RelatedCallId = currentCallList.RelatedCallID;
            newCallListEvent.CallListID = currentCallList.CallListID;
            newCallListEvent.CallListUID = currentCallList.CallListUID;
            newCallListEvent.TransferredCallGuid = currentCallList.TransferredCallGuid;
            newCallListEvent.CampaignID = currentCallList.CampaignID;
            newCallListEvent.CategoryID = currentCallList.CategoryID;
            newCallListEvent.ConnectedID = currentCallList.ConnectedID;
            newCallListEvent.CreateDate = currentCallList.CreateDate;
            newCallListEvent.DDI = currentCallList.DDI;
            newCallListEvent.DestroyDate = currentCallList.DestroyDate;
            newCallListEvent.DigitsToCO = currentCallList.DigitsToCO;
            // EndList is always set to a new list, even when the source has no ends. A source with
            // a null EndList therefore produces an empty list rather than null, so consumers of
            // the contract can iterate it without a null test.
            newCallListEvent.EndList = new System.Collections.Generic.List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallEnd>();
            if (currentCallList.EndList != null)
            {
                foreach (CallEnd ce in currentCallList.EndList)
                {
                    // Ends whose StateID is 0 are dropped rather than mapped. For example, ends
                    // with StateIDs 0, 5 and 99 give a contract list of two ends. Those two carry
                    // StateIDs 5 and 19, because MapCallEnd rewrites 99 as 19. The order of the
                    // kept ends follows the source enumeration.
                    if (ce.StateID != 0)
                    {
                        // The argument is a local CallEnd, so overload resolution picks the
                        // MapCallEnd that returns a newly created contract CallEnd.
                        newCallListEvent.EndList.Add(MapCallEnd(ce));
                    }
                }
            }          
            newCallListEvent.IsBroken = currentCallList.IsBroken;
            newCallListEvent.IsCallRecorded = currentCallList.IsCallRecorded;
            newCallListEvent.IsTransferSetup = currentCallList.IsTransferSetup;
            newCallListEvent.NumberDialled = currentCallList.NumberDialled;
            newCallListEvent.SwitchID = currentCallList.SwitchID;
            newCallListEvent.NewCallEndsWaterMark = currentCallList.NewCallEndsWaterMark;

            // The local type keeps these five values inside SCNInformation, but the contract holds
            // them as flat members. If SCNInformation is null, this line throws
            // NullReferenceException before the rest of the mapping completes.
            newCallListEvent.InitiatingSCNPeer = currentCallList.SCNInformation.InitiatingSCNPeer;
            newCallListEvent.InitiatingSCNSwitchIdentifier = currentCallList.SCNInformation.InitiatingSCNSwitchIdentifier;
            newCallListEvent.ReceivingSCNPeer = currentCallList.SCNInformation.ReceivingSCNPeer;
            newCallListEvent.ReceivingSCNSwitchIdentifier = currentCallList.SCNInformation.ReceivingSCNSwitchIdentifier;
            newCallListEvent.PeerEndpointId = currentCallList.SCNInformation.PeerEndpointId;
            // AChange and BChange are copied unchanged in both directions of the call-list
            // mapping.
            newCallListEvent.AChange = currentCallList.AChange;
            newCallListEvent.BChange = currentCallList.BChange;

            return newCallListEvent;
        }

        /// <summary>
        /// The reverse conversion, from a contract CallList to a local CallList. It mirrors the
        /// forward overload: it copies the same scalar members, applies the same StateID 0 filter
        /// to the ends, and folds the five flat SCN members back into SCNInformation.
        /// </summary>
        public static CallList MapCallList(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList currentCallList)
        {
            // The SCN lines further down write into newCallListEvent.SCNInformation without ever
            // assigning it. This mapping therefore depends on the CallList constructor supplying a
            // non-null SCNInformation object.
            CallList newCallListEvent = new CallList();
            newCallListEvent.CallbackRequested = currentCallList.CallbackRequested;
            newCallListEvent.CLI = currentCallList.CLI;
            newCallListEvent.CallerName = currentCallList.CallerName;           
            newCallListEvent.CallID = currentCallList.CallID;
            // Only the casing of the member name differs between the two types: RelatedCallId on
            // the contract, RelatedCallID here.
            newCallListEvent.RelatedCallID = currentCallList.RelatedCallId;
            newCallListEvent.TransferredCallGuid = currentCallList.TransferredCallGuid;
            newCallListEvent.CallListID = currentCallList.CallListID;
            newCallListEvent.CallListUID = currentCallList.CallListUID;
            newCallListEvent.CampaignID = currentCallList.CampaignID;
            newCallListEvent.CategoryID = currentCallList.CategoryID;
            newCallListEvent.ConnectedID = currentCallList.ConnectedID;
            newCallListEvent.CreateDate = currentCallList.CreateDate;
            newCallListEvent.DDI = currentCallList.DDI;
            newCallListEvent.DestroyDate = currentCallList.DestroyDate;
            newCallListEvent.DigitsToCO = currentCallList.DigitsToCO;

            // As in the forward direction, EndList always starts as a new empty list. A null
            // contract EndList therefore yields an empty local list.
            newCallListEvent.EndList = new System.Collections.Generic.List<CallEnd>();

            if (currentCallList.EndList != null)
            {
                foreach (Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallEnd ce in currentCallList.EndList)
                {
                    // The same StateID 0 filter as the forward direction applies here. Contract
                    // ends with StateIDs 0 and 19 give a single local end with StateID 19.
                    if (ce.StateID != 0)
                    {
                        // The argument is a contract CallEnd, so this resolves to the MapCallEnd
                        // overload that returns a new local CallEnd.
                        newCallListEvent.EndList.Add(MapCallEnd(ce));
                    }
                }
            }
            newCallListEvent.IsBroken = currentCallList.IsBroken;
            newCallListEvent.IsCallRecorded = currentCallList.IsCallRecorded;
            newCallListEvent.IsTransferSetup = currentCallList.IsTransferSetup;
            newCallListEvent.NumberDialled = currentCallList.NumberDialled;
            newCallListEvent.SwitchID = currentCallList.SwitchID;
            newCallListEvent.NewCallEndsWaterMark = currentCallList.NewCallEndsWaterMark;

            // These writes go into the nested object that the constructor supplied. They are the
            // inverse of the flattening done in the forward MapCallList.
            newCallListEvent.SCNInformation.InitiatingSCNPeer = currentCallList.InitiatingSCNPeer;
            newCallListEvent.SCNInformation.InitiatingSCNSwitchIdentifier = currentCallList.InitiatingSCNSwitchIdentifier;
            newCallListEvent.SCNInformation.ReceivingSCNPeer = currentCallList.ReceivingSCNPeer;
            newCallListEvent.SCNInformation.ReceivingSCNSwitchIdentifier = currentCallList.ReceivingSCNSwitchIdentifier;
            newCallListEvent.SCNInformation.PeerEndpointId = currentCallList.PeerEndpointId;

            newCallListEvent.AChange = currentCallList.AChange;
            newCallListEvent.BChange = currentCallList.BChange;


            return newCallListEvent;
        }

        /// <summary>
        /// Returning wrapper for the local-to-contract direction. It creates an empty contract
        /// CallEnd and lets the ref overload fill it. Any change to the copied members belongs in
        /// that ref overload, not here.
        /// </summary>
        public static Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallEnd MapCallEnd(CallEnd anend)
        {
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallEnd newendpoint = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallEnd();
            // The argument types (local source, contract destination) select the ref overload that
            // also rewrites StateID 99.
            MapCallEnd(anend, ref newendpoint);
            return newendpoint;
        }

        /// <summary>
        /// Returning wrapper for the contract-to-local direction. It creates an empty local CallEnd
        /// and has the matching ref overload fill it.
        /// </summary>
        public static CallEnd MapCallEnd(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallEnd anend)
        {
            CallEnd newendpoint = new CallEnd();
            // The argument types select the contract-to-local ref overload, which copies StateID
            // unchanged.
            MapCallEnd(anend, ref newendpoint);
            return newendpoint;
        }

        /// <summary>
        /// Copies a local CallEnd into an existing contract CallEnd, member by member. Because
        /// destination is passed by ref, callers must hand in an assigned variable. The returning
        /// overload does this with a freshly created instance. Members the method does not assign
        /// keep whatever value the destination already held.
        /// </summary>
        public static void MapCallEnd(CallEnd source, ref Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallEnd destination)
        {
            destination.AccountCode = source.AccountCode;
            destination.AgentID = source.AgentID;            
            destination.CallEndUID = source.CallEndUID;
            destination.ConferenceTableID = source.ConferenceTableID;
            destination.CreateDate = source.CreateDate;
            destination.DestroyDate = source.DestroyDate;
            destination.ExtensionID = source.ExtensionID;
            destination.HGID = source.HGID;
            destination.OriginalHGID = source.OriginalHGID;
            destination.IEndFlag = source.IEndFlag;            
            destination.IsAnswered = source.IsAnswered;
            destination.IsAnsweredOther = source.IsAnsweredOther;
            destination.AnsweredOtherAgentId = source.AnsweredOtherAgentId; 
            destination.IsAutoForward = source.IsAutoForward;
            destination.IsAutoTransfer = source.IsAutoTransfer;
            destination.IsHGCall = source.IsHGCall;
            destination.IsManualForward = source.IsManualForward;
            destination.IsManualTransfer = source.IsManualTransfer;
            destination.IsMissed = source.IsMissed;
            destination.IsLost = source.IsLost;
            destination.IsNew = source.IsNew;
            destination.IsOverflowed = source.IsOverflowed;
            destination.IsOverflowing = source.IsOverflowing;
            destination.IsRefused = source.IsRefused;
            destination.IsTwinned = source.IsTwinned;
            destination.IsVoicemail = source.IsVoicemail;                   
            destination.OverflowedFromHGID = source.OverflowedFromHGID;
            destination.OverflowingToHGID = source.OverflowingToHGID;
            destination.ParkSlot = source.ParkSlot;
            destination.StateCreateDate = source.StateCreateDate;
            // This is the only value the local-to-contract copy transforms: a source StateID of 99
            // is written as 19, and every other value passes through. Because the reverse overload
            // copies StateID unchanged, a round trip does not restore 99. A local end at 99
            // becomes 19 on the contract and comes back as 19.
            if (source.StateID == 99)
            {
                destination.StateID = 19;
            }
            else
            {
                destination.StateID = source.StateID;
            }
                        
            destination.SpeechPath = source.SpeechPath;
            destination.SwitchID = source.SwitchID;
            destination.TrunkChannelID = source.TrunkChannelID;
            destination.VMChannelID = source.VMChannelID;
            destination.VoicemailAgentID = source.VoicemailAgentID;
            destination.HasChanged = source.HasChanged;   
            destination.FirstAnswered = source.FirstAnswered;
            destination.FirstOverflowed = source.FirstOverflowed;
            destination.OverflowCleared = source.OverflowCleared;
            destination.Queued = source.Queued;
            destination.FirstQueued = source.FirstQueued;
            destination.QueueCleared = source.QueueCleared;
            destination.FirstTransfer = source.FirstTransfer;
            destination.TransferFromAgentId = source.TransferFromAgentId;
            destination.TransferFromHuntGroupId = source.TransferFromHuntGroupId;
            destination.TransferToNumber = source.TransferToNumber;
            destination.VoicemailAnnotation = source.VoicemailAnnotation;
            destination.IsVMLost = source.IsVMLost;
            destination.IsVMAnswered = source.IsVMAnswered;
            destination.IsTransferSetup = source.IsTransferSetup;
            destination.IsTransferSetupAnswered = source.IsTransferSetupAnswered;
            destination.IsTransferSetupLost = source.IsTransferSetupLost;
            destination.FirstTransferSetupAnswered = source.FirstTransferSetupAnswered;
            destination.IsOutgoingFailed = source.IsOutgoingFailed;
            destination.Tag = source.Tag;
            destination.NewCallEndsWaterMark = source.NewCallEndsWaterMark;
            destination.QueueStartTime = source.QueueStartTime;
            destination.QueueDestinationChanged = source.QueueDestinationChanged;
            destination.IsRoutingToVoicemail = source.IsRoutingToVoicemail;
            destination.IsTrunkToTrunk = source.IsTrunkToTrunk;
            destination.FirstOutgoingCallIndication = source.FirstOutgoingCallIndication;
            destination.IsVMTransferring = source.IsVMTransferring;
            destination.IsVMTransfer = source.IsVMTransfer;
            destination.FrontEndedByVoicemail = source.FrontEndedByVoicemail ;
            destination.TransferReturn = source.TransferReturn;
            destination.TransferReturnHGID = source.TransferReturnHGID;
            destination.ActiveEnd = source.ActiveEnd;
            destination.OverflowIndex = source.OverflowIndex;
            destination.TransferIndex = source.TransferIndex;
        }

        /// <summary>
        /// Copies a contract CallEnd into an existing local CallEnd through the ref parameter. It
        /// assigns the same members as the local-to-contract overload and in the same order. The
        /// one difference is that StateID is copied as is. A member added to either type needs a
        /// line in both overloads to survive a round trip.
        /// </summary>
        public static void MapCallEnd(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallEnd source, ref CallEnd destination)
        {            
            destination.AccountCode = source.AccountCode;
            destination.AgentID = source.AgentID;            
            destination.CallEndUID = source.CallEndUID;
            destination.ConferenceTableID = source.ConferenceTableID;
            destination.CreateDate = source.CreateDate;
            destination.DestroyDate = source.DestroyDate;
            destination.ExtensionID = source.ExtensionID;
            destination.HGID = source.HGID;
            destination.OriginalHGID = source.OriginalHGID;
            destination.IEndFlag = source.IEndFlag;            
            destination.IsAnswered = source.IsAnswered;
            destination.IsAnsweredOther = source.IsAnsweredOther;
            destination.AnsweredOtherAgentId = source.AnsweredOtherAgentId;
            destination.IsAutoForward = source.IsAutoForward;
            destination.IsAutoTransfer = source.IsAutoTransfer;
            destination.IsHGCall = source.IsHGCall;
            destination.IsManualForward = source.IsManualForward;
            destination.IsManualTransfer = source.IsManualTransfer;
            destination.IsMissed = source.IsMissed;
            destination.IsLost = source.IsLost;
            destination.IsNew = source.IsNew;
            destination.IsOverflowed = source.IsOverflowed;
            destination.IsOverflowing = source.IsOverflowing;
            destination.IsRefused = source.IsRefused;
            destination.IsTwinned = source.IsTwinned;
            destination.IsVoicemail = source.IsVoicemail;                   
            destination.OverflowedFromHGID = source.OverflowedFromHGID;
            destination.OverflowingToHGID = source.OverflowingToHGID;
            destination.ParkSlot = source.ParkSlot;
            destination.StateCreateDate = source.StateCreateDate;
            // Unlike the other direction, no state translation happens here. A contract StateID of
            // 99, for example, stays 99 on the local object.
            destination.StateID = source.StateID;            
            destination.SpeechPath = source.SpeechPath;
            destination.SwitchID = source.SwitchID;
            destination.TrunkChannelID = source.TrunkChannelID;
            destination.VMChannelID = source.VMChannelID;
            destination.VoicemailAgentID = source.VoicemailAgentID;
            destination.HasChanged = source.HasChanged;   
            destination.FirstAnswered = source.FirstAnswered;
            destination.FirstOverflowed = source.FirstOverflowed;
            destination.OverflowCleared = source.OverflowCleared;
            destination.Queued = source.Queued;
            destination.FirstQueued = source.FirstQueued;
            destination.QueueCleared = source.QueueCleared;
            destination.FirstTransfer = source.FirstTransfer;
            destination.TransferFromAgentId = source.TransferFromAgentId;
            destination.TransferFromHuntGroupId = source.TransferFromHuntGroupId;
            destination.TransferToNumber = source.TransferToNumber;
            destination.VoicemailAnnotation = source.VoicemailAnnotation;
            destination.IsVMLost = source.IsVMLost;
            destination.IsVMAnswered = source.IsVMAnswered;
            destination.IsTransferSetup = source.IsTransferSetup;
            destination.IsTransferSetupAnswered = source.IsTransferSetupAnswered;
            destination.IsTransferSetupLost = source.IsTransferSetupLost;
            destination.FirstTransferSetupAnswered = source.FirstTransferSetupAnswered;
            destination.IsOutgoingFailed = source.IsOutgoingFailed;
            destination.Tag = source.Tag;
            destination.NewCallEndsWaterMark = source.NewCallEndsWaterMark;
            destination.QueueStartTime = source.QueueStartTime;
            destination.QueueDestinationChanged = source.QueueDestinationChanged;
            destination.IsRoutingToVoicemail = source.IsRoutingToVoicemail;
            destination.IsTrunkToTrunk = source.IsTrunkToTrunk;
            destination.FirstOutgoingCallIndication = source.FirstOutgoingCallIndication;
            destination.IsVMTransferring = source.IsVMTransferring;
            destination.IsVMTransfer = source.IsVMTransfer;
            destination.FrontEndedByVoicemail = source.FrontEndedByVoicemail;
            destination.TransferReturn = source.TransferReturn;
            destination.TransferReturnHGID = source.TransferReturnHGID;
            destination.ActiveEnd = source.ActiveEnd;
            destination.OverflowIndex = source.OverflowIndex;
            destination.TransferIndex = source.TransferIndex;
        }

        /// <summary>
        /// Builds a new contract Agent from a local Agent by copying its identity, naming,
        /// extension, email and switch members. Nothing is derived, and the source must not be
        /// null.
        /// </summary>
        public static Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.Agent MapAgentData(Agent agentData)
        {
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.Agent newagent = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.Agent();
            newagent.AgentID = agentData.AgentID;
            newagent.CreateDate = agentData.CreateDate;
            newagent.DestroyDate = agentData.DestroyDate;
            newagent.EmailID = agentData.EmailID;
            newagent.Extension = agentData.Extension;
            newagent.FullName = agentData.FullName;
            newagent.ShortName = agentData.ShortName;                        
            newagent.SwitchID = agentData.SwitchID;
            return newagent;
        }

        /// <summary>
        /// Builds a new contract Extension from a local Extension. It copies the identifiers, user
        /// number, user name, switch and dates straight across. Nothing is derived.
        /// </summary>
        public static Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.Extension MapExtensionData(Extension agentData)
        {
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.Extension newExtension = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.Extension();
            newExtension.ExtensionID = agentData.ExtensionID;
            newExtension.CreateDate = agentData.CreateDate;
            newExtension.DestroyDate = agentData.DestroyDate;            
            newExtension.UserNumber = agentData.UserNumber;
            newExtension.UserName = agentData.UserName;
            newExtension.SwitchID = agentData.SwitchID;
            return newExtension;
        }


        /// <summary>
        /// Builds a new contract AgentActivity from a local one. It copies the call, hunt-group,
        /// reason and date members and converts TargetHuntGroups item by item.
        /// </summary>
        public static Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentActivity MapAgentActivity(AgentActivity activity)
        {
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentActivity newAgentActivity = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentActivity();
            newAgentActivity.ActivityID = activity.ActivityID;
            newAgentActivity.AgentID = activity.AgentID;
            newAgentActivity.CallListID = activity.CallListID;
            newAgentActivity.CallListUID = activity.CallListUID;
            newAgentActivity.TransferredCallGuid = activity.TransferredCallGuid;
            // The source member is IsTransferSetupCall while the contract member is
            // IsTransferSetup. The value is copied across under the different name.
            newAgentActivity.IsTransferSetup = activity.IsTransferSetupCall;
            newAgentActivity.CallCategoryId = activity.CallCategoryId;                              
            newAgentActivity.TrunkSiezureTime = activity.TrunkSiezureTime;
            newAgentActivity.CallTargetIndex = activity.CallTargetIndex;
            newAgentActivity.CallInformationAction = activity.CallInformationAction;
            newAgentActivity.EndDate = activity.EndDate;
            newAgentActivity.HGID = activity.HGID;
            newAgentActivity.OriginalHGID = activity.OriginalHGID;
            newAgentActivity.IsForced = activity.IsForced;
            newAgentActivity.ReasonCode = activity.ReasonCode;
            newAgentActivity.ReasonDescription = activity.ReasonDescription;
            newAgentActivity.StartDate = activity.StartDate;

            // TargetHuntGroups is only created when the source list exists and has at least one
            // entry. A null or empty source list leaves the contract member at whatever the new
            // instance defaults to. For example, a source with two entries gives two new
            // HuntGroupAssistance contracts, while a source with zero entries gives none and no
            // list is assigned. CloneActivity behaves differently and keeps an empty list.
            if (activity.TargetHuntGroups != null)
            {
                if (activity.TargetHuntGroups.Count > 0)
                {
                    // Each HuntGroupAssistance is rebuilt as a separate contract object, copying
                    // Active, HGID, Member and IsLoggedOnSystem. The result therefore shares no
                    // list entries with the source.
                    newAgentActivity.TargetHuntGroups = new System.Collections.Generic.List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HuntGroupAssistance>();
                    foreach (HuntGroupAssistance aHunt in activity.TargetHuntGroups)
                    {
                        Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HuntGroupAssistance newHunt = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HuntGroupAssistance();
                        newHunt.Active = aHunt.Active;
                        newHunt.HGID = aHunt.HGID;
                        newHunt.Member = aHunt.Member;
                        newHunt.IsLoggedOnSystem = aHunt.IsLoggedOnSystem;
                        newAgentActivity.TargetHuntGroups.Add(newHunt);
                    }
                }
            }
            // NumberDialled is set after the list handling. Its value does not depend on whether
            // TargetHuntGroups was created.
            newAgentActivity.NumberDialled = activity.NumberDialled;
            return newAgentActivity;
        }

        /// <summary>
        /// Builds a new contract HG from a local HG. The dates, extension, id, name and switch are
        /// copied one by one.
        /// </summary>
        public static Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HG MapHuntGroup(HG anHuntGroup)
        {
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HG newHuntGroup = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HG();
            newHuntGroup.CreateDate = anHuntGroup.CreateDate;
            newHuntGroup.DestroyDate = anHuntGroup.DestroyDate;
            newHuntGroup.Extension = anHuntGroup.Extension;
            newHuntGroup.HGID = anHuntGroup.HGID;
            newHuntGroup.Name = anHuntGroup.Name;
            newHuntGroup.SwitchID = anHuntGroup.SwitchID;
            // AgentHuntGroup is assigned in a single step rather than rebuilt entry by entry, as
            // TargetHuntGroups and AgentHGList are elsewhere in this class.
            newHuntGroup.AgentHuntGroup = anHuntGroup.AgentHuntGroup;
            return newHuntGroup;
        }

        /// <summary>
        /// Builds a new contract HGState from a local one. It copies the start date and hunt-group
        /// id and translates the state through an explicit switch.
        /// </summary>
        public static Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HGState MapHuntGroupState(HGState anHuntGroupState)
        {
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HGState newHuntGroupState = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HGState();
            newHuntGroupState.StartDate = anHuntGroupState.StartDate;
            // The source member is HGID while the contract member is HGId.
            newHuntGroupState.HGId = anHuntGroupState.HGID;

            // The state is translated by matching each named case rather than by casting the
            // underlying number. This keeps the mapping correct even if the two enums number their
            // members differently. Only AllCSRBusy, NightService, NoCSRLoggedOn, OutOfService and
            // InService are handled. Any other source value leaves State at the new instance's
            // default, so a state added to the source enum needs its own case here.
            switch(anHuntGroupState.state)
            {
                case HGStatesEnum.AllCSRBusy:
                    newHuntGroupState.State = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HGStatesEnum.AllCSRBusy;
                    break;
                case HGStatesEnum.NightService:
                    newHuntGroupState.State = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HGStatesEnum.NightService;
                    break;
                case HGStatesEnum.NoCSRLoggedOn:
                    newHuntGroupState.State = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HGStatesEnum.NoCSRLoggedOn;
                    break;
                case HGStatesEnum.OutOfService:
                    newHuntGroupState.State = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HGStatesEnum.OutOfService;
                    break;
                case HGStatesEnum.InService:
                    newHuntGroupState.State = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HGStatesEnum.InService;
                    break;
            }
            

            return  newHuntGroupState;
        }

        /// <summary>
        /// Builds a new contract AgentToHG whose AgentHGList holds a converted copy of every source
        /// entry. AgentID, CreateDate and HGID are copied for each entry.
        /// </summary>
        public static Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentToHG MapHuntGroupMembership(AgentToHG anHuntGroupMember)
        {
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentToHG newAgentToHG = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentToHG();
            // The result list is always created, so an empty source list gives an empty result
            // list rather than null.
            newAgentToHG.AgentHGList = new System.Collections.Generic.List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentHG>();
            // The source AgentHGList is enumerated without a null check. It must therefore be
            // non-null, or the foreach throws NullReferenceException.
            foreach (AgentHG ahg in anHuntGroupMember.AgentHGList)
            {
                Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentHG newAgentHG = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentHG();
                newAgentHG.AgentID = ahg.AgentID;
                newAgentHG.CreateDate = ahg.CreateDate;
                newAgentHG.HGID = ahg.HGID;
                newAgentToHG.AgentHGList.Add(newAgentHG);
            }
            return newAgentToHG;
        }

        /// <summary>
        /// Builds a new contract TrunkGroup from a local one. The channel list is converted first,
        /// then the scalar members are copied.
        /// </summary>
        public static Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.TrunkGroup MapTrunkGroup(TrunkGroup aTrunk)
        {
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.TrunkGroup newTrunk = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.TrunkGroup();


            // A null ChannelList is tolerated. In that case the contract's ChannelList keeps its
            // default, while an empty source list gives an empty contract list. These two outcomes
            // can differ for consumers that check for null.
            if (aTrunk.ChannelList != null)
            {
                newTrunk.ChannelList = new System.Collections.Generic.List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.TrunkChannel>();
                foreach (TrunkChannel chl in aTrunk.ChannelList)
                {
                    Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.TrunkChannel newchl = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.TrunkChannel();
                    // Only each channel's Name is carried over. Every new TrunkChannel contract
                    // has its other members at their defaults.
                    newchl.Name = chl.Name;
                    newTrunk.ChannelList.Add(newchl);
                }
            }
            newTrunk.CreateDate = aTrunk.CreateDate;
            newTrunk.DestroyDate = aTrunk.DestroyDate;
            newTrunk.Name = aTrunk.Name;
            newTrunk.SwitchID = aTrunk.SwitchID;
            newTrunk.TrunkGroupID = aTrunk.TrunkGroupID;
            return newTrunk;
        }

        /// <summary>
        /// Copies a VoiceMessageBoxMsgStatus into a new instance of the same contract type. The
        /// new, read and unread message counts and the hunt-group id are copied, so later changes
        /// to the copy do not touch the source object.
        /// </summary>
        public static Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.VoiceMessageBoxMsgStatus CloneVoiceMessageBoxMsgStatus(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.VoiceMessageBoxMsgStatus source)
        {
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.VoiceMessageBoxMsgStatus result = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.VoiceMessageBoxMsgStatus();

            result.NewMessages = source.NewMessages;
            result.ReadMessages = source.ReadMessages;
            result.UnreadMessages = source.UnreadMessages;
            result.HuntGroupId = source.HuntGroupId;
            return result;
        }

        /// <summary>
        /// Copies a VMSelection contract into a new instance, member by member. It carries the
        /// annotation, call identifiers, completion flag, event date, group name and topic.
        /// </summary>
        public static Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.VMSelection CloneVMSelection(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.VMSelection source)
        {
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.VMSelection result = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.VMSelection();
            result.Annotation = source.Annotation;
            result.CallEndID = source.CallEndID;
            result.CallEndUID = source.CallEndUID;
            result.CallListID = source.CallListID;
            result.CallListUID = source.CallListUID;
            result.Completed = source.Completed;
            result.EventDate = source.EventDate;
            result.GroupName = source.GroupName;
            result.Topic = source.Topic;
            return result;
        }

        /// <summary>
        /// Copies a LineCongestionStatus contract into a new instance. The trunk counts, congestion
        /// flag and trunk id are copied. This contract type names its members in lower case.
        /// </summary>
        public static Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.LineCongestionStatus CloneLineCongestionStatus(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.LineCongestionStatus source)
        {
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.LineCongestionStatus result = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.LineCongestionStatus();
            result.administeredTrunks = source.administeredTrunks;
            result.congested = source.congested;
            result.totalTrunks = source.totalTrunks;
            result.trunkId = source.trunkId;
            result.usedTrunks = source.usedTrunks;
            return result;
        }

        /// <summary>
        /// Copies a contract CallList into a new contract CallList. Unlike the local-to-contract
        /// MapCallList, this copy also carries CallCharge. It also copies the five SCN members
        /// directly, because both sides are the flat contract type.
        /// </summary>
        public static Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList CloneCallList(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList source)
        {
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList result = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList();
            result.CallListUID = source.CallListUID;
            result.CallListID = source.CallListID;
            result.CategoryID = source.CategoryID;
            result.SwitchID = source.SwitchID;
            result.CampaignID = source.CampaignID;
            result.NumberDialled = source.NumberDialled;
            result.DDI = source.DDI;
            result.CLI = source.CLI;
            result.CallID = source.CallID;
            result.RelatedCallId = source.RelatedCallId;
            result.TransferredCallGuid = source.TransferredCallGuid;
            result.CallerName = source.CallerName;
            result.ConnectedID = source.ConnectedID;
            result.DigitsToCO = source.DigitsToCO;
            result.IsCallRecorded = source.IsCallRecorded;
            result.CreateDate = source.CreateDate;
            result.DestroyDate = source.DestroyDate;
            result.IsBroken = source.IsBroken;
            result.IsTransferSetup = source.IsTransferSetup;
            result.CallbackRequested = source.CallbackRequested;
            result.CallCharge = source.CallCharge;
            // EndList is deep-copied through CloneEndList, so the copy and the source hold
            // separate CallEnd objects. The source EndList must be non-null, because CloneEndList
            // enumerates it without a check.
            result.EndList = CloneEndList(source.EndList);
            result.NewCallEndsWaterMark = source.NewCallEndsWaterMark;
            result.InitiatingSCNPeer = source.InitiatingSCNPeer;
            result.InitiatingSCNSwitchIdentifier = source.InitiatingSCNSwitchIdentifier;
            result.ReceivingSCNPeer = source.ReceivingSCNPeer;
            result.ReceivingSCNSwitchIdentifier = source.ReceivingSCNSwitchIdentifier;
            result.PeerEndpointId = source.PeerEndpointId;
            result.AChange = source.AChange;
            result.BChange = source.BChange;
            return result;
        }

        /// <summary>
        /// Builds a new list holding a copy of each contract CallEnd, in source order. Unlike
        /// MapCallList, this method keeps ends with StateID 0 and applies no 99 to 19 rewrite.
        /// Three source ends, for example, always give three copies with identical StateIDs.
        /// </summary>
        public static System.Collections.Generic.List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallEnd> CloneEndList(System.Collections.Generic.List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallEnd> source)
        {
            System.Collections.Generic.List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallEnd> result = new System.Collections.Generic.List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallEnd>();
            // Enumerating a null source throws NullReferenceException. An empty source returns an
            // empty list.
            foreach (Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallEnd end in source)
            {
                Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallEnd clonedCallEnd = CloneCallEnd(end);
                result.Add(clonedCallEnd);
            }
            return result;
        }

        /// <summary>
        /// Private helper for CloneEndList that copies a contract CallEnd into a new contract
        /// CallEnd. It also carries CallEndID, CategoryID, CallCreateDate, CallListUID and CallID.
        /// The MapCallEnd ref overloads do not assign those members.
        /// </summary>
        private static Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallEnd CloneCallEnd(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallEnd end)
        {
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallEnd result = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallEnd();

            result.CallEndUID = end.CallEndUID;
            result.IsNew = end.IsNew;
            result.CallEndID = end.CallEndID;
            result.CategoryID = end.CategoryID;
            result.CallCreateDate = end.CallCreateDate;
            result.CallListUID = end.CallListUID;
            result.CallID = end.CallID;
            result.CallEndUID = end.CallEndUID;
            result.SwitchID = end.SwitchID;
            result.IEndFlag = end.IEndFlag;
            result.CreateDate = end.CreateDate;
            result.DestroyDate = end.DestroyDate;
            result.IsVoicemail = end.IsVoicemail;
            result.IsOverflowed = end.IsOverflowed;
            result.IsOverflowing = end.IsOverflowing;
            result.OverflowedFromHGID = end.OverflowedFromHGID;
            result.OverflowingToHGID = end.OverflowingToHGID;
            result.IsTwinned = end.IsTwinned;
            result.IsManualTransfer = end.IsManualTransfer;
            result.IsAutoTransfer = end.IsAutoTransfer;
            result.IsManualForward = end.IsManualForward;
            result.IsAutoForward = end.IsAutoForward;
            result.IsAnswered = end.IsAnswered;
            result.IsAnsweredOther = end.IsAnsweredOther;
            result.AnsweredOtherAgentId = end.AnsweredOtherAgentId;
            result.IsRefused = end.IsRefused;
            result.IsMissed = end.IsMissed;
            result.IsLost = end.IsLost;
            result.IsHGCall = end.IsHGCall;
            result.ConferenceTableID = end.ConferenceTableID;
            result.VMChannelID = end.VMChannelID;
            result.VoicemailAgentID = end.VoicemailAgentID;
            result.TrunkChannelID = end.TrunkChannelID;
            result.AgentID = end.AgentID;
            result.ExtensionID = end.ExtensionID;
            result.HGID = end.HGID;
            result.OriginalHGID = end.OriginalHGID;
            result.AccountCode = end.AccountCode;
            // StateID is copied exactly here, including 0 and 99.
            result.StateID = end.StateID;
            result.StateCreateDate = end.StateCreateDate;
            result.SpeechPath = end.SpeechPath;
            result.ParkSlot = end.ParkSlot;
            result.FirstAnswered = end.FirstAnswered;
            result.FirstOverflowed = end.FirstOverflowed;
            result.OverflowCleared = end.OverflowCleared;
            result.Queued = end.Queued;
            result.FirstQueued = end.FirstQueued;
            result.HasChanged = end.HasChanged;
            result.NewCallEndsWaterMark = end.NewCallEndsWaterMark;
            result.QueueCleared = end.QueueCleared;
            result.FirstTransfer = end.FirstTransfer;
            result.TransferFromAgentId = end.TransferFromAgentId;
            result.TransferFromHuntGroupId = end.TransferFromHuntGroupId;
            result.TransferToNumber = end.TransferToNumber;
            result.VoicemailAnnotation = end.VoicemailAnnotation;
            result.IsVMLost = end.IsVMLost;
            result.IsVMAnswered = end.IsVMAnswered;
            result.IsTransferSetup = end.IsTransferSetup;
            result.IsTransferSetupAnswered = end.IsTransferSetupAnswered;
            result.IsTransferSetupLost = end.IsTransferSetupLost;
            result.FirstTransferSetupAnswered = end.FirstTransferSetupAnswered;
            result.IsOutgoingFailed = end.IsOutgoingFailed;
            result.Tag = end.Tag;
            result.QueueStartTime = end.QueueStartTime;
            result.QueueDestinationChanged = end.QueueDestinationChanged;
            result.IsRoutingToVoicemail = end.IsRoutingToVoicemail;
            result.IsTrunkToTrunk = end.IsTrunkToTrunk;
            result.FirstOutgoingCallIndication = end.FirstOutgoingCallIndication;
            result.IsVMTransferring = end.IsVMTransferring;
            result.IsVMTransfer = end.IsVMTransfer;
            result.FrontEndedByVoicemail = end.FrontEndedByVoicemail;
            result.TransferReturn = end.TransferReturn;
            result.TransferReturnHGID = end.TransferReturnHGID;
            result.ActiveEnd = end.ActiveEnd;
            result.OverflowIndex = end.OverflowIndex;
            result.TransferIndex = end.TransferIndex;
            return result;
        }

        /// <summary>
        /// Copies a contract AgentActivity into a new instance, including SupervisorID, which
        /// MapAgentActivity does not set. TargetHuntGroups is rebuilt entry by entry.
        /// </summary>
        public static Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentActivity CloneActivity(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentActivity source)
        {
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentActivity result = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentActivity();
            result.ActivityID = source.ActivityID;
            result.CallListUID = source.CallListUID;
            result.AgentID = source.AgentID;
            result.HGID = source.HGID;
            result.OriginalHGID = source.OriginalHGID;
            result.ReasonCode = source.ReasonCode;
            result.ReasonDescription = source.ReasonDescription;
            result.ActivityID = source.ActivityID;
            result.StartDate = source.StartDate;
            result.EndDate = source.EndDate;
            result.CallListID = source.CallListID;
            result.IsForced = source.IsForced;
            result.SupervisorID = source.SupervisorID;
            result.CallCategoryId = source.CallCategoryId;
            result.TrunkSiezureTime = source.TrunkSiezureTime;
            result.CallTargetIndex = source.CallTargetIndex;
            result.CallInformationAction = source.CallInformationAction;
            result.TransferredCallGuid = source.TransferredCallGuid;
            result.IsTransferSetup = source.IsTransferSetup;

            // A non-null source list is always rebuilt, even when it is empty. For example, an
            // empty source list gives an empty list, while MapAgentActivity would leave the member
            // unset. Two entries give two new HuntGroupAssistance objects with the same Active,
            // HGID, Member and IsLoggedOnSystem values.
            if (source.TargetHuntGroups != null)
            {
                result.TargetHuntGroups = new System.Collections.Generic.List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HuntGroupAssistance>();
                foreach (Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HuntGroupAssistance aHunt in source.TargetHuntGroups)
                {
                    Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HuntGroupAssistance newHunt = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HuntGroupAssistance();
                    newHunt.Active = aHunt.Active;
                    newHunt.HGID = aHunt.HGID;
                    newHunt.Member = aHunt.Member;
                    newHunt.IsLoggedOnSystem = aHunt.IsLoggedOnSystem;
                    result.TargetHuntGroups.Add(newHunt);
                }
            }
            else
            {
                // A null source list is written explicitly as null on the copy, so null survives
                // the clone.
                result.TargetHuntGroups = null;
            }
            // NumberDialled is copied last, after the hunt-group handling. Its value does not
            // depend on which branch ran.
            result.NumberDialled = source.NumberDialled;
            return result;
        }
    }
}
