/*
 * Adjusts a call's rce (and sometimes ice) for hunt-group, unknown-trunk and park-slot cases, then
 * settles its state when the call is torn down, sets the call's direction and answered flags, and
 * marks missed, refused, lost and voicemail-lost outcomes. The three UpdateReceivingEndWhen*
 * methods each change the end and the shared ref flags (changedState, changedReason,
 * changedCallState) before handing the same values on to UpdateReceivingEnd, so that call always
 * sees this pass's changes. Most state is shared through the CallList: its EndList, transfer
 * indices and per-pass flags. Cross-call lookups go through _knownCalls under knownCallsLock, and
 * agent-level effects go to CurrentUserCallInformationHandler.
 */
using System;
using System.Collections.Generic;

using Galdevia.Sbcc;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.CSTA;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.Encoders;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.Rtce;
using Galdevia.Sbcc.Rtce.Objects;
using Galdevia.Sbcc.State;

namespace Galdevia.Sbcc.Encoders
{
    public partial class SbccRtceEncoder : 
        BaseEncoder, ICallEncoder, IStaticEncoder
    {
        /// <summary>
        /// Runs HuntGroupChange on rce while keeping a clone of the prior end, so a change that
        /// only re-adds a party can be undone, then clears the voicemail fields and forwards
        /// everything to UpdateReceivingEnd.
        /// </summary>
        private void UpdateReceivingEndWhenHuntGroup(ICallNotification callSource, int switchId, IBaseNotification receivingDevice, CSTARoutingIdentifier callRouting, ref DateTime eventTime, long transactionValue, ref DateTime destroyTime, CallList cl, ref bool changedCallState, ref ReasonForChange changedReceivingEnd, DestroyState destroying, CallEnd ice, CallEnd rce, ref bool changedState, ref bool requireChange, ref ReasonForChange changedReason, CallState receivingDeviceCallEndState)
        {
            bool hadVM = false;

            // VMChannelID values of 0 and -1 both mean no channel here, and any other value counts
            // as attached; hadVM must be read before HuntGroupChange runs because it is passed
            // into that call.
            if (rce.VMChannelID != -1 && rce.VMChannelID != 0) 
            {
                hadVM = true;
            }
            // Only a positive trunk channel is dropped, so a marker such as -2 set by the
            // unknown-trunk path survives; for example 5 becomes 0 and trunk-to-trunk is cleared,
            // while -2 is left as it is.
            if (rce.TrunkChannelID > 0)
            {
                rce.TrunkChannelID = 0;
                rce.IsTrunkToTrunk = false;
            }
            // Captured before HuntGroupChange so the check below can tell whether the HGID was
            // changed by that call.
            int hgId = rce.HGID;
            cl.IsFrontEndedByVoiceMailThistime = false;
            // A snapshot taken before the change; it is compared with rce afterwards and can be
            // copied back into rce to restore it.
            CallEnd updatedEnd = (CallEnd)rce.Clone();
            ReasonForChange hgReason = HuntGroupChange(callSource, switchId, receivingDevice, callRouting, ref eventTime, destroying, cl, ice, rce, ref changedState, ref requireChange, receivingDeviceCallEndState, hadVM);
            if (changedState)
            {
                changedReason |= ReasonForChange.StateChange;
                changedReason |= ReasonForChange.HuntGroupChange;
                // The following steps run only when HuntGroupChange reported a change but left the
                // HGID unchanged.
                if (hgId == rce.HGID)
                {
                    if (updatedEnd.Equals(rce))
                    {
                        // With exactly three ends, an rce that compares equal to the snapshot but
                        // carries a different CallEndUID means a party came back; the third end is
                        // dropped and the snapshot is copied back. Resetting changedReason to None
                        // also removes the StateChange and HuntGroupChange bits set just above, so
                        // the result holds only HuntGroup plus any hgReason.
                        if (cl.EndList.Count == 3)
                        {
                            if (rce.CallEndUID != updatedEnd.CallEndUID)
                            {
                                // The call party has been removed again - changed state and move changed info to active party
                                cl.EndList.RemoveAt(2);
                                updatedEnd.CopyToCallEnd(rce);
                                changedState = false;
                                changedReason = ReasonForChange.None;
                            }
                        }
                    }

                    changedReason |= ReasonForChange.HuntGroup;
                }
                // hgReason is merged only when changedState was true on return; a reason returned
                // without a state change is discarded.
                if (hgReason != 0) { changedReason |= hgReason; }
            }

            // While the call is not being destroyed, the voicemail channel is cleared if the state
            // changed or voicemail was never answered. An answered voicemail leg with no state
            // change keeps its channel, and on destruction the fields are always kept.
            if (rce.VMChannelID != -1 && rce.VMChannelID != 0)
            {
                if (destroying == DestroyState.None && (changedState || !rce.IsVMAnswered))
                {
                    rce.VMChannelID = 0;
                    rce.IsVMAnswered = false;
                    rce.IsVoicemail = false;
                }
            }
            UpdateReceivingEnd(callSource, switchId, receivingDevice, callRouting, ref eventTime, transactionValue, ref destroyTime, cl, ref changedCallState, ref changedReceivingEnd, destroying, ice, ref rce, ref changedState, ref requireChange, ref changedReason, receivingDeviceCallEndState);
        }

        /// <summary>
        /// Always reports a change with reason Other. changedReceivingEnd is overwritten, not
        /// OR'ed, with the accumulated changedReason before UpdateReceivingEnd is called.
        /// </summary>
        private void UpdateReceivingEndWhenUnknownTrunk(ICallNotification callSource, int switchId, IBaseNotification receivingDevice, CSTARoutingIdentifier callRouting, ref DateTime eventTime, long transactionValue, ref DateTime destroyTime, CallList cl, ref bool changedCallState, ref ReasonForChange changedReceivingEnd, DestroyState destroying, CallEnd ice, CallEnd rce, ref bool changedState, ref bool requireChange, ref ReasonForChange changedReason, CallState receivingDeviceCallEndState)
        {
            changedState = true;
            changedReason |= ReasonForChange.Other;
            changedCallState |= changedState;
            changedReceivingEnd = changedReason;
            if (destroying == DestroyState.None)
            {
                // When no trunk is set (0 or -1), TrunkChannelID becomes -2. Because
                // UpdateCallCategory tests TrunkChannelID != 0, a -2 end is treated as outbound
                // there, and it is reset to 0 once it is seen unanswered outside destruction.
                if (rce.TrunkChannelID == 0 || rce.TrunkChannelID == -1)
                {
                    rce.TrunkChannelID = -2;
                    rce.HasChanged = true;
                }
                else
                {
                    // With a real trunk already present, an UnknownTrunkDestroying state is
                    // replaced by the end's own stored StateID before being passed on, so
                    // UpdateReceivingEnd gets the last known state instead.
                    if (receivingDeviceCallEndState == CallState.UnknownTrunkDestroying)
                    {
                        receivingDeviceCallEndState = (CallState)rce.StateID;
                    }
                }
            }
            // An unknown-trunk end that was never answered is counted as a failed outgoing
            // attempt, on both ends when ice exists.
            if (!rce.IsAnswered)
            {
                rce.IsOutgoingFailed = true;
                if (ice != null)
                {
                    ice.IsOutgoingFailed = true;
                }
            }
            UpdateReceivingEnd(callSource, switchId, receivingDevice, callRouting, ref eventTime, transactionValue, ref destroyTime, cl, ref changedCallState, ref changedReceivingEnd, destroying, ice, ref rce, ref changedState, ref requireChange, ref changedReason, receivingDeviceCallEndState);
        }

	    /// <summary>
	    /// A change is reported only when rce is not already Held. Clearing for park is done
	    /// through ClearCallDueToParkForThisCallEnd, which guards itself, so repeated park events
	    /// do not mark the end cleared twice.
	    /// </summary>
	    private void UpdateReceivingEndWhenParkSlot(ICallNotification callSource, int switchId, IBaseNotification receivingDevice, CSTARoutingIdentifier callRouting, ref DateTime eventTime, long transactionValue, ref DateTime destroyTime, CallList cl, ref bool changedCallState, ref ReasonForChange changedReceivingEnd, DestroyState destroying, CallEnd ice, CallEnd rce, ref bool changedState, ref bool requireChange, ref ReasonForChange changedReason, CallState receivingDeviceCallEndState)
        {
            if (rce.StateID != (int)CallState.Held)
            {
                changedState = true;
                changedReason |= ReasonForChange.Other;
                changedCallState |= changedState;
                changedReceivingEnd = changedReason;
                rce.HasChanged = true;
            }
            cl.IsFrontEndedByVoiceMailThistime = false;
            ClearCallDueToParkForThisCallEnd(rce);

	        UpdateReceivingEnd(callSource, switchId, receivingDevice, callRouting, ref eventTime, transactionValue, ref destroyTime, cl, ref changedCallState, ref changedReceivingEnd, destroying, ice, ref rce, ref changedState, ref requireChange, ref changedReason, receivingDeviceCallEndState);
        }

	    /// <summary>
	    /// The IsAtParkSlot flag makes this run once per end: the first call tells the handler the
	    /// end was cleared with the Parked action and sets the flag, and later calls do nothing.
	    /// For an end with IEndFlag, the trunk seizure time is also updated with DateTime.MinValue.
	    /// </summary>
	    private void ClearCallDueToParkForThisCallEnd(CallEnd callEnd)
        {
            if (!callEnd.IsAtParkSlot)
            {
                // New UserCallInformation handling
                CurrentUserCallInformationHandler.MarkCleared(callEnd.AgentID, BaseCallInformation.GetCallInformation(callEnd, CallInformationActionState.Parked));
                callEnd.IsAtParkSlot = true;
                if (callEnd.IEndFlag)
                    UpdateTrunkSiezureTime(DateTime.MinValue, callEnd, true);
            }
        }

        /// <summary>
        /// Passes false for all flags, so an Alerting end is always cleared rather than re-queued,
        /// and the transfer-completed path can never be taken.
        /// </summary>
        private void UpdateClearingEndStateOnDestruction(DateTime destroyTime, DestroyState destroying, CallList cl, CallEnd rce)
        {
            UpdateClearingEndStateOnDestruction(destroyTime, destroying, cl, rce, false, false, false, false);
        }

        /// <summary>
        /// Chooses the final state by the current one. Queued is cleared only while destroying.
        /// Alerting goes back to Queued only when sameAgent and isHuntGroup are true and
        /// sameHuntGroup is false, and is cleared otherwise. Any other live state is cleared as
        /// transfer-completed or as plain cleared. StateCreateDate is set to destroyTime whenever
        /// the end was not already Cleared, even when a Queued end stays Queued.
        /// </summary>
        private void UpdateClearingEndStateOnDestruction(DateTime destroyTime, DestroyState destroying, CallList cl, CallEnd rce, bool sameAgent, bool sameHuntGroup, bool isHuntGroup, bool isDueToEndChange)
        {
            if (rce.StateID != (int)CallState.Cleared)
            {
                if (rce.StateID == (int)CallState.Queued)
                {
                    if (destroying != DestroyState.None)
                    {
                        UpdateEndCleared(rce);
                    }
                }
                else
                {
                    if (rce.StateID == (int)CallState.Alerting)
                    {
                        if (sameAgent && !sameHuntGroup && isHuntGroup)
                        {
                            rce.StateID = (int)CallState.Queued;
                        }
                        else
                        {
                            UpdateEndCleared(rce);
                        }
                    }
                    else
                    {
                        if (IsEndChangeDueToTransferComplete(cl, isDueToEndChange))
                        {
                            UpdateEndTransferCompleted(rce);
                        }
                        else
                        {
                            UpdateEndCleared(rce);
                        }
                    }
                }
                rce.StateCreateDate = destroyTime;
            }
            else
            {
                // An end that is already Cleared is reported to the handler as cleared again; its
                // StateCreateDate is not touched.
                UpdateEndCleared(rce);
            }

            // The split flag is dropped on every clearing, and the transfer index is then moved on
            // according to the end's new state.
            if (cl.IsCallSplit)
                cl.IsCallSplit = false;
            UpdateTransferIndexOnClearing(cl, rce);
        }

        /// <summary>
        /// True only when a transfer is pending and the clearing came from an end change; either
        /// condition alone gives false.
        /// </summary>
        private bool IsEndChangeDueToTransferComplete(CallList cl, bool isDueToEndChange)
        {
            if (cl.TransferPending && isDueToEndChange)
                return true; else return false;
        }

        /// <summary>
        /// UpdateEndCleared and UpdateEndTransferCompleted set the same Cleared state and differ
        /// only in the action state reported to CurrentUserCallInformationHandler.
        /// </summary>
        private void UpdateEndCleared(CallEnd rce)
        {
            rce.StateID = (int)CallState.Cleared;
            CurrentUserCallInformationHandler.MarkCleared(rce.AgentID, BaseCallInformation.GetCallInformation(rce, CallInformationActionState.Cleared));
        }

        private void UpdateEndTransferCompleted(CallEnd rce)
        {
            rce.StateID = (int)CallState.Cleared;
            CurrentUserCallInformationHandler.MarkCleared(rce.AgentID, BaseCallInformation.GetCallInformation(rce, CallInformationActionState.TransferCompleted));
        }

        /// <summary>
        /// Acts only on a Cleared end without IEndFlag and only when the call's CallTransferIndex
        /// is nonzero. For example, with CallTransferIndex 2 and TransferIndex 3, a manual transfer
        /// gives rce.TransferIndex 2 and CallTransferIndex 3 and sets TransferIndexSetThisTime. A
        /// non-manual end only copies TransferIndex across, and only when it is positive.
        /// </summary>
        private static void UpdateTransferIndexOnClearing(CallList cl, CallEnd rce)
        {
            if (rce.StateID == (int)CallState.Cleared)
            {
                if (!rce.IEndFlag)
                {
                    if (cl.CallTransferIndex != 0)
                    {
                        if (rce.IsManualTransfer)
                        {
                            rce.TransferIndex = cl.CallTransferIndex;
                            cl.CallTransferIndex = cl.TransferIndex;
                            cl.TransferIndexSetThisTime = true;
                        }
                        else
                        {
                            if (cl.TransferIndex > 0)
                            {
                                cl.CallTransferIndex = cl.TransferIndex;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ice must not be null because its StateID is read. A Held ice makes the result true even
        /// when the receiving state itself is not a hold state.
        /// </summary>
        private static bool RetrieveIsHoldState(CallEnd ice, CallState receivingDeviceCallEndState)
        {
            bool result = RetrieveIsHoldState(receivingDeviceCallEndState);
            if (ice.StateID == (int)CallState.Held) result = true;
            return result;
        }

        /// <summary>
        /// The six hold variants and ForwardingIndication count as hold. Connected and every
        /// unlisted state give false.
        /// </summary>
        private static bool RetrieveIsHoldState(CallState callEndState)
        {
            bool result = false;
            switch (callEndState)
            {
                case CallState.Holding:
                case CallState.Held:
                case CallState.HeldForTransfer:
                case CallState.HeldForConference:
                case CallState.HeldAtCO:
                case CallState.HoldReminder:
                    {
                        result = true;
                    }
                    break;
                case CallState.ForwardingIndication: result = true; break;
                case CallState.Connected: break;
            }
            return result;
        }

        /// <summary>
        /// Only Connected and ConnectedBlind count as connected.
        /// </summary>
        private static bool RetrieveIsConnectedState(CallState receivingDeviceCallEndState)
        {
            bool result = false;
            switch (receivingDeviceCallEndState)
            {
                case CallState.Connected: result = true; break;
                case CallState.ConnectedBlind: result = true; break;
            }
            return result;
        }

        /// <summary>
        /// The return value of UpdateEndChangeEx overwrites changedState, even though that call
        /// also receives changedState by ref, and requireChange then mirrors it. The reason filled
        /// in by that call is kept in a local and dropped.
        /// </summary>
        private void UpdateQueueChange(ICallNotification callSource, ref DateTime eventTime, int switchId, CSTARoutingIdentifier callRouting, DestroyState destroying, CallList cl, CallEnd ice, CallEnd rce, ref bool changedState, ref bool requireChange, int newAgentId, bool vmTransfer)
        {
            TraceLogger.CallsTrace(string.Format(" {0} Update End -  Queue changed", HostIPAddress(switchId)));
            ReasonForChange reason = ReasonForChange.None;
            changedState = UpdateEndChangeEx(callSource, eventTime, switchId, callRouting, destroying, cl, ice, rce, newAgentId, -1,
                ref changedState, requireChange, ref reason, vmTransfer, true);
            requireChange = changedState;
        }

	    /// <summary>
	    /// Queue fields are applied only the first time an end enters a qualifying state, while
	    /// rce.Queued is still false; the method returns true only on that first application.
	    /// </summary>
	    private bool UpdateQueueState(CallList cl, CallEnd rce, CallState receivingEndState, DateTime eventTime)
        {
            bool result = false;
            if (RetrieveIsQueueingOrAlerting(receivingEndState))
            {
                if (!rce.Queued)
                {
                    ApplyFirstQueueFields(cl, rce, eventTime);
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Connected and Held qualify as well as the alerting and queueing states listed below;
        /// every other state returns false.
        /// </summary>
        private static bool RetrieveIsQueueingOrAlerting(CallState receivingEndState)
        {
            bool condition = (receivingEndState == CallState.Connected || receivingEndState == CallState.Held);
            if (!condition)
            {
                switch (receivingEndState)
                {
                    case CallState.Alerting:
                    case CallState.AlertingAnnouncement:
                    case CallState.Queued:
                    case CallState.QueueingAlerting:
                    case CallState.QueueingAnnouncement:
                    case CallState.QueueingDestroying:
                        condition = true;
                        break;
                    default:
                        break;
                }
                if (condition)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only for Seized.
        /// </summary>
        private static bool RetrieveIsSiezed(CallState receivingEndState)
        {
            if (receivingEndState == CallState.Seized) return true; else return false;
        }

        /// <summary>
        /// Works out the user state to report for the call. Starting from Alerting, it sets
        /// answered flags when rce is Connected (or is an outgoing trunk end and
        /// AlwaysMarkOutgoingCallsAsAnswered is set). It picks the call direction from the trunk
        /// fields: ice trunk gives Inbound, otherwise rce trunk gives Outbound, otherwise Internal.
        /// MapState then has the final say on the state returned.
        /// </summary>
        private UserState UpdateCallCategory(DateTime eventTime, int switchId, ICallNotification callSource, IBaseNotification receivingDevice, CallList cl, DestroyState destroying, CallEnd ice, ref CallEnd rce, ref bool changedState, ref ReasonForChange changedReason, ref bool requireChange)
        {
            UserState newUserState = UserState.Alerting;

            bool isAnsweredInBusinessRuleForCdrLegs = false;
            bool isOutgoing = false;
            // A positive trunk channel marks the call as outgoing; the business rule can make such
            // a leg count as answered even when rce is not Connected.
            if (rce.TrunkChannelID > 0)
            {
                isOutgoing = true;
                if (base.CurrentConfiguration.BusinessRules.AlwaysMarkOutgoingCallsAsAnswered)
                {
                    isAnsweredInBusinessRuleForCdrLegs = true;
                }
            }

            if (rce.StateID == (int)CallState.Connected || isAnsweredInBusinessRuleForCdrLegs)
            {
                // CallHasAnswered is set only when the first two ends in EndList are both
                // Connected; UpdateRefusedAndLost later uses it to decide whether an answered
                // trunk end counts as missed.
                if (cl.EndList.Count >= 2)
                {
                    if (cl.EndList[0].StateID == (int)CallState.Connected &&
                        cl.EndList[1].StateID == (int)CallState.Connected)
                    {
                        cl.CallHasAnswered = true;
                    }
                }

                if (ice != null)
                {
                    if (isOutgoing)
                    {
                        // OutgoingAnsweredIndication makes the first-outgoing indication fire once
                        // per call; the ThisTime flag records that it fired in this pass.
                        if (!cl.OutgoingAnsweredIndication)
                        {
                            ice.FirstOutgoingCallIndication = true;
                            cl.OutgoingAnsweredIndication = true;
                            cl.OutgoingAnsweredIndicationThisTime = true;
                        }
                    }
                    // For an rce already answered, the first-answered handling runs once per pass,
                    // guarded by FirstAnsweredThisTime.
                    if (rce.IsAnswered)
                    {
                        if (!cl.FirstAnsweredThisTime)
                        {
                            SetFirstAnswered(eventTime, switchId, cl, rce, false, ice, true, ref changedReason);
                        }
                    }

                    if (ice.StateID == (int)CallState.Connected || isAnsweredInBusinessRuleForCdrLegs)
                    {
                        // When ice is connected but rce has not been answered yet, a true result
                        // from SetFirstAnswered makes this an answered change. ice is marked
                        // answered too if needed, and a queued rce gets its queue-cleared fields
                        // with DestroyState.None.
                        if (!rce.IsAnswered)
                        {
                            if (SetFirstAnswered(eventTime, switchId, cl, rce, true, ice, true, ref changedReason))
                            {
                                changedReason |= ReasonForChange.AnsweredCall;
                                changedState = true;
                                requireChange = changedState;
                                if (!ice.IsAnswered)
                                {
                                    SetFirstAnswered(eventTime, switchId, cl, ice, true, rce, true, ref changedReason);
                                }
                                if (rce.Queued)
                                {
                                    ApplyQueueClearedFields(eventTime, DestroyState.None, cl, rce);
                                    changedState = true;
                                    requireChange = changedState;
                                    changedReason |= ReasonForChange.QueueChange;
                                }
                            }
                        }
                        else
                        {
                            // On an already answered end, QueueCleared is reset unless the call
                            // list records a queue clear in this pass.
                            if (!cl.ClearedQueueThisTime)
                            {
                                if (rce.QueueCleared)
                                {
                                    rce.QueueCleared = false;
                                }
                            }
                            if (!cl.FirstAnsweredThisTime)
                            {
                                SetFirstAnswered(eventTime, switchId, cl, rce, false, ice, true, ref changedReason);
                            }
                        }
                    }
                }

                if (ice != null)
                {
                    // Any nonzero ice trunk, including markers such as -2, makes the call Inbound.
                    // A transfer pending at that moment also reports rce to the handler as
                    // connected by transfer.
                    if (ice.TrunkChannelID != 0)
                    {
                        newUserState = UserState.Incoming;
                        UpdateReceivingAgentCallSetOnTransferPending(cl, rce);
                        UpdateCallCategory(cl, CallDirection.Inbound);
                    }
                    else
                    {
                        if (rce.TrunkChannelID != 0)
                        {
                            newUserState = UserState.Outgoing;
                            UpdateCallCategory(cl, CallDirection.Outbound);
                            // Outbound calls record the trunk seizure time on ice and report ice
                            // to the handler as a direct dial.
                            UpdateTrunkSiezureTime(eventTime, ice, false);
                            CurrentUserCallInformationHandler.MarkDialled(ice.AgentID, BaseCallInformation.GetCallInformation(ice, CallInformationActionState.DirectDialled));
                        }
                        else
                        {
                            newUserState = UserState.InternalReceived;
                            UpdateCallCategory(cl, CallDirection.Internal);
                        }
                    }
                }
                else
                {
                    // With no ice, the direction is set to Internal only while the call is not
                    // being destroyed; during destruction the state stays Alerting.
                    if (destroying == DestroyState.None)
                    {
                        newUserState = UserState.InternalReceived;
                        UpdateCallCategory(cl, CallDirection.Internal);
                    }
                }
            }
            else
            {
                if (ice != null)
                {
                    if (ice.TrunkChannelID != 0)
                    {
                        UpdateCallCategory(cl, CallDirection.Inbound);
                    }
                    else
                    {
                        if (rce.TrunkChannelID != 0)
                        {
                            UpdateTrunkSiezureTime(eventTime, ice, false);
                            UpdateCallCategory(cl, CallDirection.Outbound);
                            if (destroying == DestroyState.None)
                            {
                                // An unanswered -2 marker is reset to 0 while not destroying,
                                // after seizure time and Outbound have already been recorded for
                                // this pass.
                                if (rce.TrunkChannelID == -2)
                                {
                                    rce.TrunkChannelID = 0;
                                }
                            }
                        }
                        else
                        {
                            UpdateCallCategory(cl, CallDirection.Internal);
                        }
                    }
                }
                else
                {
                    if (destroying == DestroyState.None)
                    {
                        UpdateCallCategory(cl, CallDirection.Internal);
                    }
                }
            }
            
            if (rce != null)
            {
                int rceId = -1;
                // With exactly three ends, the HGID passed to MapState comes from the third end
                // instead of rce.
                if (cl.EndList.Count == 3)
                {
                    rceId = cl.EndList[2].HGID;
                }
                else
                {
                    rceId = rce.HGID;
                }
                newUserState = MapState(callSource, receivingDevice, false, cl.SwitchID, cl.CallID.ToString(), ref rce, cl, newUserState, rceId);
            }
            else
            {
                CallEnd nullEnd = null;
                newUserState = MapState(callSource, receivingDevice, false, cl.SwitchID, cl.CallID.ToString(), ref nullEnd, cl, newUserState, 0);
            }
            return newUserState;
        }

        /// <summary>
        /// Reports rce to the handler as transfer-connected only while a transfer is pending.
        /// </summary>
        private void UpdateReceivingAgentCallSetOnTransferPending(CallList cl, CallEnd rce)
        {
            if (cl.TransferPending)
            {
                CurrentUserCallInformationHandler.MarkConnected(rce.AgentID, BaseCallInformation.GetCallInformation(rce, CallInformationActionState.TransferedConnected));
            }
        }

        /// <summary>
        /// Sets outcome flags when a call is torn down. An unanswered rce may become refused,
        /// missed, broken (if Held) or lost, with transfer-setup and enquiry cases handled
        /// separately. An answered rce on a trunk may become missed and outgoing-failed. Both paths
        /// finish with the voicemail-lost check. Nothing happens when rce is null or the call is
        /// not being destroyed, apart from that final voicemail check for answered ends.
        /// </summary>
        private void UpdateRefusedAndLost(ICallNotification callSource, DateTime eventTime, CallList cl, DestroyState destroying, CallEnd ice, CallEnd rce)
        {
            if (rce != null)
            {
                if (!rce.IsAnswered)
                {
                    if (destroying != DestroyState.None)
                    {
                        if (base.CurrentConfiguration.BusinessRules.LostIsRefused)
                        {
                            SetRefusedAndMissed(cl, rce);
                        }

                        if (rce.StateID == (int)CallState.Held)
                        {
                            cl.IsBroken = true;
                        }
                        if (rce.Queued)
                        {
                            ApplyQueueClearedFields(eventTime, destroying, cl, rce);
                        }

                        // An HGID of 0 or -1 is treated as no hunt group, so the end is simply
                        // missed; any other value takes the transfer path.
                        if (rce.HGID == 0 || rce.HGID == -1)
                        {
                            SetMissed(cl, rce);

                            if (cl.IsTransferSetup)
                            {
                                if (!rce.IsTransferSetupAnswered)
                                {
                                    rce.IsTransferSetup = true;
                                    rce.IsTransferSetupLost = true;
                                    UpdateTransferSetupLost(cl);
                                }
                            }
                        }
                        else
                        { // Transferred
                            ProvideTransferandOverflowingIndices(cl);

                            if (!cl.IsTransferSetup)
                            { // Completed transfer
                                // A pending transfer finishing here marks rce as the first manual
                                // transfer with the assisting agent and hunt group, then clears
                                // the pending state. The end is counted lost either way.
                                if (cl.TransferPending)
                                {
                                    rce.IsManualTransfer = true;
                                    rce.FirstTransfer = true;
                                    rce.TransferFromAgentId = cl.TransferAssistanceAgentId;
                                    rce.TransferFromHuntGroupId = cl.TransferAssistanceHuntGroupId;
                                    cl.FirstTransferSetThisTime = true;
                                    ClearTransferPending(cl);
                                }
                                ApplyIsLostFields(rce);
                            }
                            else
                            { // Transfer setup
                                if (!rce.IsTransferSetupAnswered)
                                {
                                    rce.IsTransferSetup = true;
                                    rce.IsTransferSetupLost = true;
                                    UpdateTransferSetupLost(cl);
                                    bool tempBool = true;
                                    // For a lost transfer setup, the related call is looked up;
                                    // rce is counted lost only when EnquiryCallMayBeLost is set
                                    // and that call's receiving end is active.
                                    CallList tempList = RetrieveCallListItem(cl.SwitchID, cl.RelatedCallID.ToString(), false, ref tempBool);
                                    if (tempList != null)
                                    {
                                        if (base.CurrentConfiguration.BusinessRules.EnquiryCallMayBeLost && tempList.ReceivingEndIsActiveCall)
                                        {
                                            ApplyIsLostFields(rce);
                                        }
                                    }
                                }
                            }
                        }
                        rce.IsRefused = false;
                        if (ice != null)
                        {
                            // When ice was answered, the same HGID split is applied again. Without
                            // a hunt group, rce is marked outgoing-failed; with one, the lost flag
                            // goes on ice rather than rce.
                            if (ice.IsAnswered)
                            {
                                if (rce.HGID == 0 || rce.HGID == -1)
                                {
                                    SetOutGoingFailed(cl, rce);
                                }
                                else
                                {
                                    if (!cl.IsTransferSetup)
                                    {
                                        // Completed transfer
                                        if (cl.TransferPending)
                                        {
                                            rce.IsManualTransfer = true;
                                            rce.FirstTransfer = true;
                                            cl.FirstTransferSetThisTime = true;
                                            ClearTransferPending(cl);
                                        }
                                        ApplyIsLostFields(ice);
                                    }
                                    else
                                    { // Transfer setup
                                        if (!rce.IsTransferSetupAnswered)
                                        {
                                            rce.IsTransferSetup = true;
                                            rce.IsTransferSetupLost = true;
                                            UpdateTransferSetupLost(cl);

                                            // Things like enquiry calls can be losted too
                                            bool tempBool = true;
                                            CallList tempList = RetrieveCallListItem(cl.SwitchID, cl.RelatedCallID.ToString(), false, ref tempBool);
                                            if (tempList != null)
                                            {
                                                if (base.CurrentConfiguration.BusinessRules.EnquiryCallMayBeLost && tempList.ReceivingEndIsActiveCall)
                                                {
                                                    ApplyIsLostFields(ice);
                                                }
                                            }
                                        }
                                    }
                                }
                                ice.IsRefused = false;
                            }
                        }
                        UpdateReceivingEndVoicemailFields(callSource, cl, destroying, rce);
                    }
                }
                else
                {
                    // For an answered rce on a trunk (any value but 0 or -1, so -2 counts), a
                    // destroyed call that is not a transfer setup and never had both first ends
                    // Connected marks both ends missed and outgoing-failed.
                    if (rce.TrunkChannelID != 0 && rce.TrunkChannelID != -1)
                    {
                        if (destroying != DestroyState.None)
                        {
                            if (!rce.IsMissed)
                            {
                                if (!cl.IsTransferSetup)
                                {
                                    if (!cl.CallHasAnswered)
                                    {
                                        rce.IsMissed = true;
                                        rce.IsOutgoingFailed = true;
                                        if (ice != null)
                                        {
                                            ice.IsMissed = true;
                                            ice.IsOutgoingFailed = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    UpdateReceivingEndVoicemailFields(callSource, cl, destroying, rce);
                }
            }
        }

        /// <summary>
        /// Marks the related call as having lost its transfer setup. It first looks up the related
        /// call id as a key and uses the newest CallList in that list. If that fails, it scans
        /// every list on the switch and marks each one whose newest entry has a matching NewCallId;
        /// the scan does not stop at the first match. Entries that are themselves transfer setups
        /// are never marked.
        /// </summary>
        private void UpdateTransferSetupLost(CallList changingCall)
        {
            if (changingCall.RelatedCallID != 0 && changingCall.RelatedCallID != -1)
            {
                Dictionary<string, List<CallList>> chId;
                // knownCallsLock is held for both the lookup and the scan, so _knownCalls cannot
                // change between them.
                lock (knownCallsLock)
                {
                    if (_knownCalls.TryGetValue(changingCall.SwitchID, out chId))
                    {
                        List<CallList> oldCalls;
                        string relatedCallId = changingCall.RelatedCallID.ToString();
                        bool foundAndSet = false;
                        if (chId.TryGetValue(relatedCallId, out oldCalls))
                        {
                            if (oldCalls.Count > 0)
                            {
                                CallList cl = oldCalls[oldCalls.Count - 1];
                                if (!cl.IsTransferSetup)
                                {
                                    cl.TransferSetupLost = true;
                                    foundAndSet = true;
                                }
                            }
                        }
                        if (!foundAndSet)
                        {
                            foreach (KeyValuePair<string, List<CallList>> item in chId)
                            {
                                if (item.Value != null)
                                {
                                    CallList cl = item.Value[item.Value.Count - 1];
                                    if (cl.NewCallId.Equals(changingCall.RelatedCallID))
                                    {
                                        if (!cl.IsTransferSetup)
                                        {
                                            cl.TransferSetupLost = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The performance counter is raised only for ends without IEndFlag, but IsLost is set on
        /// every end passed in.
        /// </summary>
        private static void ApplyIsLostFields(CallEnd changingEnd)
        {
            if (!changingEnd.IEndFlag)
                PerformanceCounters.IncrementLost();
            changingEnd.IsLost = true;
        }

        /// <summary>
        /// Returns true when this call newly marks rce as voicemail-lost, or when voicemail was
        /// answered on the call but not on this end. A second call for an already lost end returns
        /// false, so the lost state is reported once.
        /// </summary>
        private bool UpdateReceivingEndVoicemailFields(ICallNotification callSource, CallList cl, DestroyState destroying, CallEnd rce)
        {
            if (rce != null)
            {
                if (rce.VMChannelID != 0 && rce.VMChannelID != -1)
                {
                    if (!cl.VMAnswered)
                    {
                        if (destroying != DestroyState.None)
                        {
                            bool continueLostCheck = true; // default value;
                            // With OnlyIncomingCallsAreLostInVoicemail set, a call whose
                            // CategoryID is 3 skips the lost check entirely.
                            if (base.CurrentConfiguration.BusinessRules.OnlyIncomingCallsAreLostInVoicemail)
                            {
                                if (cl.CategoryID == 3)
                                {
                                    continueLostCheck = false;
                                }
                            }

                            if (continueLostCheck)
                            {
                                if (!rce.IsVMAnswered)
                                {
                                    if (!rce.IsVMLost)
                                    {
                                        rce.IsVMLost = true;
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (!rce.IsVMAnswered)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }
}
