/*
 * Updates a call's receiving end as switch events arrive for it: it works out which agent and hunt
 * group the end belongs to, keeps forwarding, retargeting and transfer-assistance data on the call
 * list, sets the end's state and timestamps, and pushes presentation, connection and user-state
 * updates to the device and call-information handlers. UpdateReceivingEndWhenAgent handles agent
 * devices and then hands on to UpdateReceivingEnd. UpdateEndFollowingStateChange applies a new
 * call state to the end and the agent's user state. The CallList and CallEnd objects are changed
 * in place. The ref flags changedState, requireChange and changedReason build up, across these
 * calls, the result the caller reads.
 */
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.Rtce.Objects;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.State;
using System.ServiceProcess;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System;
using System.Net.Sockets;
using System.Runtime;
using System.IO.Compression;
using System.Security.Cryptography;
using Galdevia.Sbcc.CSTA;
namespace Galdevia.Sbcc.Encoders
{
    public partial class SbccRtceEncoder : BaseEncoder, ICallEncoder, IStaticEncoder
    {
        /// <summary>
        /// Applies a new receiving-device state in a fixed order: hunt group flag, transfer flags,
        /// presentation mark, hold time, state and timestamps, call category and user state, change
        /// flags, then account codes. initialReceivingState is the end's state before the event;
        /// comparing it with the final StateID decides whether the change counts as switch based.
        /// </summary>
        private void UpdateEndFollowingStateChange(ICallNotification callSource, int switchId, IBaseNotification receivingDevice, CSTARoutingIdentifier callRouting, ref DateTime eventTime, long transactionValue, ref DateTime destroyTime, CallList cl, DestroyState destroying, CallEnd ice, ref CallEnd rce, ref bool changedState, ref bool requireChange, ref ReasonForChange changedReason, CallState receivingDeviceCallEndState, short initialReceivingState)
        {
            // Only adds the HGIDChange bit; changedState itself is settled further down.
            if (UpdateHuntGroupCallFlag(eventTime, switchId, callRouting, cl, destroying, ice, rce, receivingDeviceCallEndState))
            {
                changedReason |= ReasonForChange.HGIDChange;
            }
            UpdateTransferFlags(cl, callRouting, rce);
            bool bResult;
            // bResult starts true, so an alerting end is marked Presented unless a membership
            // check runs and fails. That check runs only when both HGID and AgentID are positive
            // and no answer-other, forward or forwarded-to case applies. Example: HGID 5, agent
            // 12, no forwarding, agent not a member, so the call is recorded as Ignored for agent
            // 12.
            if (RetrieveIsQueueingOrAlerting(receivingDeviceCallEndState))
            {
                bResult = true;
                if (rce.HGID > 0 && rce.AgentID > 0)
                {
                    if ((!cl.AnsweredOtherPending && !cl.ForwardPending) && !rce.IsForwardedTo)
                    {
                        bResult = base.CurrentDeviceHandler.GetUserIsHuntGroupMember(rce.HGID, rce.AgentID);
                    }
                }
                if (bResult)
                {
                    base.CurrentUserCallInformationHandler.MarkPresented(rce.AgentID, BaseCallInformation.GetCallInformation(rce, CallInformationActionState.Presented));
                }
                else
                {
                    base.CurrentUserCallInformationHandler.MarkPresented(rce.AgentID, BaseCallInformation.GetCallInformation(rce, CallInformationActionState.Ignored));
                }
            }
            // The hold time is kept on the call list, not on the end.
            if (RetrieveIsHoldState(receivingDeviceCallEndState))
            {
                cl.LastHoldTime = eventTime;
            }
            // With NoStateChange the state, user and change-flag steps are skipped, but account
            // codes below are still checked.
            if (receivingDeviceCallEndState != CallState.NoStateChange)
            {
                short sNewState = (short)receivingDeviceCallEndState;
                if (sNewState != rce.StateID)
                {
                    // During destruction an Active end keeps Active unless the new state is
                    // Transferred; other states take the new state. The timestamp becomes
                    // destroyTime even when StateID is left unchanged.
                    if (destroying != DestroyState.NotDestroying)
                    {
                        if (rce.StateID != (short)CallState.Active)
                        {
                            rce.StateID = sNewState;
                        }
                        else
                        {
                            if (sNewState == (short)CallState.Transferred)
                            {
                                rce.StateID = sNewState;
                            }
                        }
                        rce.StateCreateDate = destroyTime;
                    }
                    else
                    {
                        rce.StateID = sNewState;
                        rce.StateCreateDate = eventTime;
                    }
                    if (base.CurrentConfiguration.BusinessRules.SetCreateDateOnStateChange)
                    {
                        rce.CreateDate = eventTime;
                    }
                }
                UserState newstate;
                // Works out the user state the agent should move to and may also change rce and
                // the change flags through ref.
                newstate = UpdateCallCategory(eventTime, switchId, callSource, receivingDevice, cl, destroying, ice, ref rce, ref changedState, ref changedReason, ref requireChange);
                if (destroying == DestroyState.NotDestroying)
                {
                    // AgentID values 0 and -1 both mean the end has no agent.
                    if ((rce.AgentID != 0) && (rce.AgentID != -1))
                    {
                        int iAgentId = rce.AgentID;
                        IUserNotification user = base.CurrentDeviceHandler.GetUserObjectByIdentifier(iAgentId.ToString());
                        if (user != null)
                        {
                            bool suspendStateForHGID = false;
                            // When SCN data is still awaited and no hunt group is known, the state
                            // is still applied, but with the suspend flag set.
                            if (cl.SCNInformation.SCNWaiting)
                            {
                                if ((rce.HGID == 0) || (rce.HGID == -1))
                                {
                                    suspendStateForHGID = true;
                                    TraceLogger.CallsTrace(string.Format(" {0} User {1} state change from {2} to {3} will be suspended until we receive network information for huntgroup", HostIPAddress(switchId), user.Name, user.State, newstate));
                                }
                            }
                            if ((user.State != newstate) && (newstate != UserState.NoStateChange))
                            {
                                TraceLogger.CallsTrace(string.Format(" {0} User {1} state should change from {2} to {3} for huntgroup {4}", HostIPAddress(switchId), user.Name, user.State, newstate, rce.HGID));
                            }
                            // EndPending and NoStateChange are never pushed to the user from here.
                            if (newstate != UserState.EndPending && newstate != UserState.NoStateChange)
                            {
                                // A transferred end whose user is in the mobile LTC state keeps
                                // its current user state.
                                if ((callSource.GetCallEndState(rce.AgentID) == CallState.Transferred) && (user.CurrentMobileState == MobileState.LTC))
                                {
                                    // suppress the state change on transfer to mobile
                                }
                                else
                                {
                                    // A different state is applied normally. The same state goes
                                    // through ReapplyState, which only sends it when the call or
                                    // hunt group differs from the user's last one.
                                    if (user.State != newstate)
                                    {
                                        // The answered-on-another-terminal mark is recorded before
                                        // the state is applied.
                                        if (cl.AnsweredOtherPending)
                                        {
                                            base.CurrentUserCallInformationHandler.MarkConnected(rce.AgentID, BaseCallInformation.GetCallInformation(rce, CallInformationActionState.ConnectedAnsweringOtherTerminal));
                                        }
                                        ApplyReceivingState(user, newstate, eventTime, cl, rce, transactionValue, suspendStateForHGID, false);
                                    }
                                    else
                                    {
                                        // If a new call comes in to an agent when they already have a treatment state set
                                        // this resets the hunt group and CVID data so that RTCD will update correctly
                                        ReapplyState(user, newstate, eventTime, cl, rce, transactionValue, suspendStateForHGID);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // While destroying, only a mobile initiating end is handled, through the user
                    // of the initiating end. An answered call sends that user Idle and moves them
                    // to LTC. An unanswered one sends Idle only if the user allows it, and the
                    // mobile state goes back to Idle.
                    if (cl.InitiatingEndIsMobile)
                    {
                        IUserNotification iceUser = base.CurrentDeviceHandler.GetUserObjectByIdentifier(ice.AgentID.ToString());
                        if (iceUser != null)
                        {
                            if (rce.IsAnswered)
                            {
                                ApplyIdleState(iceUser, ref newstate, ref destroyTime, transactionValue);
                                iceUser.CurrentMobileState = MobileState.LTC;
                            }
                            else
                            {
                                if (iceUser.ShouldApplyIdleState())
                                {
                                    ApplyIdleState(iceUser, ref newstate, ref destroyTime, transactionValue);
                                }
                                iceUser.CurrentMobileState = MobileState.Idle;
                            }
                        }
                    }
                }
                // Example: the end was Ringing and is now Answered, so the change is flagged as
                // both CallStateChange and SwitchBased.
                if (initialReceivingState != rce.StateID)
                {
                    changedState = true;
                    changedReason |= ReasonForChange.CallStateChange;
                    changedReason |= ReasonForChange.SwitchBased;
                }
                else
                {
                    // When StateID did not move, changedState is replaced by requireChange,
                    // including any value UpdateCallCategory set above.
                    changedState = requireChange;
                    if (requireChange)
                    {
                        changedReason |= ReasonForChange.CallStateChange;
                    }
                }
            }
            // notify of account code
            UpdateAccountCodes(callRouting, rce, ref changedState, ref changedReason);
        }

        /// <summary>
        /// Sets the caller's newstate to Idle through ref and applies it at destroyTime with zero
        /// hunt groups, an empty call Guid and an empty dialled number, without suspend or force.
        /// </summary>
        private static void ApplyIdleState(IUserNotification aUser, ref UserState newstate, ref DateTime destroyTime, long transactionValue)
        {
            newstate = UserState.Idle;
            aUser.ApplyState(newstate, destroyTime, 0, 0, Guid.Empty, string.Empty, transactionValue, false, false);
        }

        /// <summary>
        /// The state is sent only when the receiving end is the active call, or when it is Waiting
        /// on a call involving parking; otherwise nothing happens.
        /// </summary>
        private static void ApplyReceivingState(IUserNotification aUser, UserState newstate, DateTime eventTime, CallList cl, CallEnd rce, long transactionValue, bool bSuspendCallState, bool force)
        {
            if (cl.ReceivingEndIsActiveCall || (newstate == UserState.Waiting && cl.ParkingInvolvemnent))
            {
                aUser.ApplyState(newstate, eventTime, rce.HGID, rce.OriginalHGID, cl.CallListUID, cl.NumberDialled, transactionValue, bSuspendCallState, force);
            }
        }

        /// <summary>
        /// Copies the routing account code onto the end and flags AccountCodeChange when they
        /// differ. A null routing identifier leaves everything as it is.
        /// </summary>
        private static void UpdateAccountCodes(CSTARoutingIdentifier callRouting, Galdevia.Sbcc.Rtce.Objects.CallEnd changingEnd, ref bool changedState, ref ReasonForChange changedReason)
        {
            if (callRouting != null)
            {
                // An empty end code only takes a non-empty routing code, so an empty routing code
                // never flags a change here.
                if (string.IsNullOrEmpty(changingEnd.AccountCode))
                {
                    if (!string.IsNullOrEmpty(callRouting.AccountCode))
                    {
                        changingEnd.AccountCode = callRouting.AccountCode;
                        changedState = true;
                        changedReason |= ReasonForChange.AccountCodeChange;
                    }
                }
                else
                {
                    // A set end code is replaced by any different routing code, even an empty or
                    // null one, because string.Equals returns false for null. Example: "12"
                    // against "" becomes "" and is flagged.
                    if (!changingEnd.AccountCode.Equals(callRouting.AccountCode))
                    {
                        changingEnd.AccountCode = callRouting.AccountCode;
                        changedState = true;
                        changedReason |= ReasonForChange.AccountCodeChange;
                    }
                }
            }
        }

        /// <summary>
        /// The agent-specific work runs only when the device reports a positive agent identifier.
        /// UpdateReceivingEnd runs in every case and receives rce by ref. changedCallState and
        /// changedReceivingEnd are only passed through to it.
        /// </summary>
        private void UpdateReceivingEndWhenAgent(ICallNotification callSource, int switchId, IBaseNotification receivingDevice, CSTARoutingIdentifier callRouting, ref DateTime eventTime, long transactionValue, ref DateTime destroyTime, CallList cl, ref bool changedCallState, ref ReasonForChange changedReceivingEnd, DestroyState destroying, CallEnd ice, CallEnd rce, ref bool changedState, ref bool requireChange, ref ReasonForChange changedReason, CallState receivingDeviceCallEndState, bool vmTransfer)
        {
            if (receivingDevice.GetAgentIdentifier() > 0)
            {
                // An end now held by an agent is no longer a trunk end, so its trunk channel and
                // trunk-to-trunk flag are cleared.
                if (rce.TrunkChannelID > 0)
                {
                    rce.TrunkChannelID = 0;
                    rce.IsTrunkToTrunk = false;
                }
                cl.IsFrontEndedByVoiceMailThistime = false;
                // The initiating end's state is read before any change. It is used below to skip
                // forwarding handling when this end is Forwarded while the initiating end is
                // Answered.
                CallState InitEndState = callSource.GetCallEndState(callSource.Identifiers.InitiatingDevice);
                int newAgentId = receivingDevice.GetAgentIdentifier();
                // Retargeting is checked first because it compares against PreviousAgentID before
                // the end moves to the new agent.
                UpdateReceivingEndRetargettingInformation(rce, receivingDeviceCallEndState, newAgentId);
                // The end has no agent yet, so it is assigned to the new one, with forwarding and
                // blind-transfer checks first and the presented or connected mark last.
                if (rce.AgentID == -1 || rce.AgentID == 0)
                {
                    UpdateForwardingInformationOnAgentChange(cl, rce, receivingDeviceCallEndState, newAgentId);
                    CheckIfAgentChangeisDueToBlindTransfer(cl, rce, receivingDeviceCallEndState, newAgentId);

                    UpdateReceivingEndToNewAgent(callSource, ref eventTime, switchId, callRouting, destroying, cl, ice, rce, ref changedState, ref requireChange, ref changedReason, newAgentId, vmTransfer);
                    UpdateReceivingAgentCallSetOnAgentChange(rce, receivingDeviceCallEndState, newAgentId);
                }
                else
                {
                    bool transferExited = false;
                    bool handled = false;

                    // A ringing end that connects to the same agent, in the same hunt group the
                    // routing reports, is treated as a plain answer and its pending transfer data
                    // is cleared. callRouting must be non-null on this path. iHGID is a copy, so
                    // any hunt group CleanupNonTransfer writes back is not used as newHGID.
                    if ((rce.StateID == (int)CallState.Ringing))
                    {
                        bool tmpConnected = RetrieveIsConnectedState(receivingDeviceCallEndState);

                        if (tmpConnected)
                        {
                            if (rce.AgentID == newAgentId)
                            {
                                if (callRouting.HuntgroupId == rce.HGID)
                                {
                                    int iHGID = rce.HGID;
                                    CleanupNonTransfer(cl, rce, ref requireChange, newAgentId, ref iHGID, ref transferExited);
                                }
                            }
                        }
                    }
                    CheckIfAgentChangeisDueToBlindTransfer(cl, rce, receivingDeviceCallEndState, newAgentId);
                    bool hgidChanged;
                    int newHGID;
                    // Run with checking false, so it may also write transfer numbers and transfer
                    // source data on the ends.
                    UpdateHuntGroupValue(switchId, callRouting, cl, destroying, ice, rce, receivingDeviceCallEndState, out hgidChanged, out newHGID, false);
                    // handled is set whenever the agent differs, even when a Forwarded end with an
                    // Answered initiating end skips the agent change.
                    if (rce.AgentID != newAgentId)
                    {
                        if (!(receivingDeviceCallEndState == CallState.Forwarded && InitEndState == CallState.Answered))
                        {
                            UpdateForwardingInformationOnAgentChange(cl, rce, receivingDeviceCallEndState, newAgentId);
                            UpdateReceivingEndChangeFromAgentToAlternateAgent(callSource, ref eventTime, switchId, callRouting, cl, destroying, ice, rce, ref changedState, ref requireChange, ref changedReason, newAgentId, vmTransfer);
                            UpdateReceivingAgentCallSetOnAgentChange(rce, receivingDeviceCallEndState, newAgentId);
                        }
                        handled = true;
                    }
                    // Runs when a real new hunt group differs from the end's. Example: HGID 3
                    // becomes 7 with TransferCount 0 while the end rings and is not held, so the
                    // transfer is cleaned up. If the agent is unchanged, transferExited becomes
                    // true and the hunt group move below is skipped.
                    if (!(rce.HGID == newHGID || newHGID == 0 || newHGID == -1))
                    {
                        if (hgidChanged && (callRouting.TransferCount == -1 || callRouting.TransferCount == 0 || callRouting.TransferCount == cl.TransferPendingIndex))
                        {
                            if (rce.StateID == (int)CallState.Ringing)
                            {
                                bool tmpHold = RetrieveIsHoldState(receivingDeviceCallEndState);
                                if (!tmpHold)
                                {
                                    CleanupNonTransfer(cl, rce, ref requireChange, newAgentId, ref newHGID, ref transferExited);
                                    handled = true;
                                }
                            }
                        }
                        if (!transferExited)
                        {
                            UpdateReceivingEndAgentChangeDueToHuntgroup(callSource, switchId, callRouting, ref eventTime, cl, destroying, ice, rce, ref changedState, ref requireChange, ref changedReason, receivingDeviceCallEndState, newAgentId, newHGID, vmTransfer);
                        }
                    }
                    // Only true when newHGID is exactly 0 and the end has a non-zero hunt group,
                    // for example 7 becoming 0. A newHGID of -1 does not enter. Unlike the block
                    // above, the hunt group move here also requires hgidChanged and the
                    // transfer-count test.
                    if (!(rce.HGID == newHGID || newHGID != 0))
                    {
                        if (hgidChanged && (callRouting.TransferCount == -1 || callRouting.TransferCount == 0 || callRouting.TransferCount == cl.TransferPendingIndex))
                        {
                            if (rce.StateID == (int)CallState.Ringing)
                            {
                                bool tmpHold = RetrieveIsHoldState(receivingDeviceCallEndState);
                                if (!tmpHold)
                                {
                                    CleanupNonTransfer(cl, rce, ref requireChange, newAgentId, ref newHGID, ref transferExited);
                                    handled = true;
                                }
                            }
                            if (!transferExited)
                            {
                                UpdateReceivingEndAgentChangeDueToHuntgroup(callSource, switchId, callRouting, ref eventTime, cl, destroying, ice, rce, ref changedState, ref requireChange, ref changedReason, receivingDeviceCallEndState, newAgentId, newHGID, vmTransfer);
                            }
                        }
                    }
                    // Reached when neither an agent change nor a hunt group cleanup took place.
                    if (!handled)
                    {
                        bool tmpHold = RetrieveIsHoldState(ice, receivingDeviceCallEndState);
                        // A ringing end while the initiating side holds is not reported, because
                        // requireChange is cleared. Outside transfers, the user is set Waiting
                        // only if their last active call is another call that is no longer active
                        // and they are not already Waiting.
                        if (rce.StateID == (int)CallState.Ringing && tmpHold)
                        {
                            TraceLogger.CallsTrace(string.Format(" {0} Update End (ignored, receiving end is holding)- changed hunt group id old:{1}, new: {2}", HostIPAddress(switchId), rce.HGID, newHGID));
                            requireChange = false;
                            if (!IsATransferCall(cl))
                            {
                                IUserNotification user = receivingDevice as IUserNotification;
                                if (user != null)
                                {
                                    if (user.LastActiveCallIdentifier != cl.CallID)
                                    {
                                        CallList CallListItem = RetrieveCallListItem(cl.SwitchID, user.LastActiveCallIdentifier);
                                        if (!IsAnActiveCall(CallListItem))
                                        {
                                            if (user.State != UserState.Waiting)
                                                UpdateUserState(eventTime, transactionValue, cl, rce, UserState.Waiting);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // UpdateReceivingAgentCallSetOnStateChange is called before StateID
                            // changes because it needs the old Ringing state. First-answered,
                            // first-overflowed and first-transfer markers are cleared unless the
                            // call list says they were set during this event.
                            if (rce.StateID != (int)receivingDeviceCallEndState)
                            {
                                UpdateReceivingAgentCallSetOnStateChange(eventTime, rce, receivingDeviceCallEndState);
                                changedState = true;
                                changedReason |= ReasonForChange.CallStateChange;
                                changedReason |= ReasonForChange.SwitchBased;
                                if (!cl.FirstAnsweredThisTime)
                                {
                                    ClearFirstAnswered(rce);
                                }
                                if (rce.FirstOverflowed)
                                {
                                    if (!cl.FirstOverflowedThisTime)
                                    {
                                        rce.FirstOverflowed = false;
                                    }
                                }
                                if (rce.FirstTransfer)
                                {
                                    if (!cl.FirstTransferSetThisTime)
                                    {
                                        rce.FirstTransfer = false;
                                    }
                                }
                            }
                            else
                            {
                                // suppress presentation of answered overflowed rather than go waiting
                                if (rce.StateID == (int)CallState.Answered)
                                {
                                    // An end recorded as Answered but not yet marked answered,
                                    // whose initiating end is Answered, still reports a change, so
                                    // it does not drop back to waiting.
                                    if (!rce.IsAnswered)
                                    {
                                        if (ice != null)
                                        {
                                            if (ice.StateID == (int)CallState.Answered)
                                            {
                                                changedState = true;
                                                changedReason |= ReasonForChange.InitiatingRoutingChange;
                                            }
                                        }
                                    }
                                }
                                UserState newstate = UpdateCallCategory(eventTime, switchId, callSource, receivingDevice, cl, destroying, ice, ref rce, ref changedState, ref changedReason, ref requireChange);
                                UpdateUserState(eventTime, transactionValue, cl, rce, newstate);
                            }
                        }
                    }
                }
                // Runs for every agent device, whichever branch was taken above.
                CleanUpReceivingEndVoicemailFields(destroying, rce);
            }
            UpdateReceivingEnd(callSource, switchId, receivingDevice, callRouting, ref eventTime, transactionValue, ref destroyTime, cl, ref changedCallState, ref changedReceivingEnd, destroying, ice, ref rce, ref changedState, ref requireChange, ref changedReason, receivingDeviceCallEndState);
        }

        /// <summary>
        /// Only answered-at-park, queueing or alerting, and seized states are recorded. Other
        /// states leave no mark for the new agent.
        /// </summary>
        private void UpdateReceivingAgentCallSetOnAgentChange(CallEnd rce, CallState receivingDeviceCallEndState, int newAgentId)
        {
            if ((receivingDeviceCallEndState == CallState.Answered) && (rce.IsAtParkSlot))
            {
                base.CurrentUserCallInformationHandler.MarkConnected(newAgentId, BaseCallInformation.GetCallInformation(rce, CallInformationActionState.ActiveRetrieved));
            }
            else if (RetrieveIsQueueingOrAlerting(receivingDeviceCallEndState))
            {
                base.CurrentUserCallInformationHandler.MarkPresented(newAgentId, BaseCallInformation.GetCallInformation(rce, CallInformationActionState.Presented));
            }
            else if (RetrieveIsSiezed(receivingDeviceCallEndState))
            {
                base.CurrentUserCallInformationHandler.MarkPresented(newAgentId, BaseCallInformation.GetCallInformation(rce, CallInformationActionState.Presented));
            }
        }
        /// <summary>
        /// When the end retargets, the target index moves forward and the new agent becomes
        /// PreviousAgentID, so PreviousAgentID always holds the latest target.
        /// </summary>
        private void UpdateReceivingEndRetargettingInformation(CallEnd rce, CallState receivingDeviceCallEndState, int newAgentId)
        {
            if (IsReceivingEndReTargettingUsers(rce, receivingDeviceCallEndState, rce.PreviousAgentID, newAgentId))
            {
                UpdateEndTargetIndex(rce);
                UpdateCurrentTargettingInformation(rce, newAgentId);
            }
        }
        private bool IsATransferCall(CallList cl)
        {
            if (cl.IsBeingTransferred)
            {
                return true;
            }
            else
            {
                if (cl.IsBlindTransferred)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Only users flagged as agents are updated. The given eventTime is returned unchanged.
        /// </summary>
        private DateTime UpdateUserState(DateTime eventTime, long transactionValue, CallList cl, CallEnd rce, UserState newstate)
        {
            if ((rce.AgentID != 0) && (rce.AgentID != -1))
            {
                IUserNotification user = base.CurrentDeviceHandler.GetUserObjectByIdentifier(rce.AgentID.ToString());
                if (user != null)
                {
                    if (user.IsAgent)
                    {
                        if (newstate != user.State)
                        {
                            ApplyReceivingState(user, newstate, eventTime, cl, rce, transactionValue, false, false);
                        }
                        else
                        {
                            ReapplyState(user, newstate, eventTime, cl, rce, transactionValue, false);
                        }
                    }
                }
            }
            return eventTime;
        }
        /// <summary>
        /// A Forwarded state opens a forward once: the from-agent is recorded and the to-agent is
        /// set to -1. The next non-forwarded state closes it with the to-agent. Example: agent 12
        /// forwards, so From is 12 and To is -1. Agent 20 then rings, so To is 20, pending is
        /// cleared and the end is marked forwarded-to.
        /// </summary>
        private static void UpdateForwardingInformationOnAgentChange(CallList callList, CallEnd currentReceivingEnd, CallState currentReceivingDeviceState, int newAgentId)
        {
            if (currentReceivingDeviceState == CallState.Forwarded)
            {
                if (!callList.ForwardPending)
                {
                    callList.ForwardPending = true;

                    callList.ForwardingToAgentId = -1;
                    callList.ForwardingFromAgentId = newAgentId;

                    currentReceivingEnd.IsForwardingFrom = true;
                    currentReceivingEnd.IsForwardedTo = false;
                }
            }
            else
            {
                if (callList.ForwardPending)
                {
                    callList.ForwardPending = false;

                    callList.ForwardingToAgentId = newAgentId;
                    currentReceivingEnd.IsForwardedTo = true;
                    currentReceivingEnd.IsForwardingFrom = false;
                }
            }
        }
        private static void UpdateCurrentTargettingInformation(CallEnd callEnd, int newAgentId)
        {
            callEnd.PreviousAgentID = newAgentId;
        }
        /// <summary>
        /// -1 means nothing has been targeted yet, so both indexes start at 1. Otherwise the old
        /// index moves to previous and current goes up by one, for example 2 becomes 3 with
        /// previous 2. Convert.ToInt16 throws OverflowException above 32767.
        /// </summary>
        private static void UpdateEndTargetIndex(CallEnd callEnd)
        {
            if (callEnd.CurrentAgentTargetIndex == -1)
            {
                callEnd.CurrentAgentTargetIndex = 1;
                callEnd.PreviousAgentTargetIndex = 1;
            }
            else
            {
                callEnd.PreviousAgentTargetIndex = callEnd.CurrentAgentTargetIndex;
                callEnd.CurrentAgentTargetIndex = Convert.ToInt16(callEnd.CurrentAgentTargetIndex + 1);
            }
        }
        /// <summary>
        /// Only queueing, alerting, connected or seized states can retarget. A different user
        /// always retargets. The same user retargets only while CanReTarget is set, and both flags
        /// are cleared, so the same agent retargets once for each time CanReTarget is set.
        /// </summary>
        private bool IsReceivingEndReTargettingUsers(CallEnd receivingEnd, CallState newReceivingCallEndState, int previousTargetUserId, int newTargetUserId)
        {
            bool isReTargettingUser = false;
            if (IsReceivingEndRetargetting(newReceivingCallEndState))
            {
                if (newTargetUserId != previousTargetUserId)
                {
                    receivingEnd.CanReTargetThisTime = false;
                    receivingEnd.CanReTarget = false;
                    isReTargettingUser = true;
                }
                else
                {
                    if (receivingEnd.CanReTarget)
                    {
                        isReTargettingUser = receivingEnd.CanReTarget;
                        receivingEnd.CanReTargetThisTime = false;
                        receivingEnd.CanReTarget = false;
                    }
                }
            }
            return isReTargettingUser;
        }
        private static bool IsReceivingEndRetargetting(CallState newReceivingCallEndState)
        {
            return RetrieveIsQueueingOrAlerting(newReceivingCallEndState) || RetrieveIsConnectedState(newReceivingCallEndState) || RetrieveIsSiezed(newReceivingCallEndState);
        }
        /// <summary>
        /// Acts only on Ringing to Answered. A park-slot end is reported as ActiveRetrieved, and
        /// its park flag is cleared afterwards so a later answer reports plain Connected.
        /// </summary>
        private void UpdateReceivingAgentCallSetOnStateChange(DateTime eventTime, CallEnd rce, CallState receivingDeviceCallEndState)
        {
            if ((rce.StateID == (int)CallState.Ringing) && (receivingDeviceCallEndState == CallState.Answered))
            {
                if (rce.IsAtParkSlot)
                    base.CurrentUserCallInformationHandler.MarkConnected(rce.AgentID, BaseCallInformation.GetCallInformation(rce, CallInformationActionState.ActiveRetrieved));
                else
                    base.CurrentUserCallInformationHandler.MarkConnected(rce.AgentID, BaseCallInformation.GetCallInformation(rce, CallInformationActionState.Connected));
                if (rce.IsAtParkSlot)
                    rce.IsAtParkSlot = false;
            }
        }
        /// <summary>
        /// Ends a transfer that did not happen. The pending index is read before
        /// ClearTransferPending runs, so the same-agent branch sees the value the event arrived
        /// with.
        /// </summary>
        private static void CleanupNonTransfer(CallList cl, CallEnd rce, ref bool requireChange, int newAgentId, ref int newHGID, ref bool transferExited)
        {
            int transferPendingIndex = cl.TransferPendingIndex;
            requireChange = false;

            ClearTransferPending(cl);

            // For a different agent, routing assistance is pointed at the new hunt group and
            // turned on. For the same agent, transferExited is set and, if a transfer was pending,
            // newHGID is replaced through ref by the assistance hunt group. Assistance is cleared
            // only after that copy; clearing it first would copy 0.
            if ((rce.AgentID) != newAgentId)
            {
                ClearTransferAssistance(cl);
                cl.PreviousTransferAssistanceToHuntGroupId = newHGID;
                cl.RoutingAssitanceHGID = newHGID;
                cl.ApplyRoutingAssitance = true;
            }
            else
            {
                if (transferPendingIndex > 0)
                {
                    cl.RoutingAssitanceHGID = cl.TransferAssistanceHuntGroupId;
                    newHGID = cl.TransferAssistanceHuntGroupId;
                    cl.PreviousTransferAssistanceToHuntGroupId = cl.TransferAssistanceHuntGroupId;
                    if (cl.IsBeingTransferred)
                        cl.ApplyRoutingAssitance = true;
                }
                else
                {
                    cl.PreviousTransferAssistanceToHuntGroupId = 0;
                    cl.RoutingAssitanceHGID = 0;
                    cl.ApplyRoutingAssitance = false;
                }
                ClearTransferAssistance(cl);
                transferExited = true;
            }
            // The auto-transfer and transfer-index resets touch only the first two ends, and only
            // when at least two exist.
            cl.TransferSetupAnswered = false;
            if (cl.TransferSetupLost)
            {
                cl.TransferSetupLost = false;
                if (cl.EndList.Count >= 2)
                {
                    cl.EndList[0].IsAutoTransfer = false;
                    cl.EndList[1].IsAutoTransfer = false;
                }
            }

            if (cl.HasSetTransferIndex)
            {
                cl.HasSetTransferIndex = false;
                cl.TransferIndexSetThisTime = false;
                if (cl.EndList.Count >= 2)
                {
                    cl.EndList[0].TransferIndex = 0;
                    cl.EndList[1].TransferIndex = 0;
                }
            }

            cl.RelatedCallID = 0;
        }

        /// <summary>
        /// Resets the six transfer-assistance fields together, so none of them keeps an old
        /// transfer's target.
        /// </summary>
        private static void ClearTransferAssistance(CallList cl)
        {
            cl.TransferAssistanceToHuntGroupId = 0;
            cl.TransferAssistanceToAgentId = 0;
            cl.TransferAssistanceHuntGroupId = 0;
            cl.TransferAssistanceAgentId = 0;
            cl.TransferAssistanceNumberDialled = string.Empty;
            cl.PreviousTransferAssistanceToAgentId = 0;
        }

        /// <summary>
        /// Sends a repeat of the user's current state, with force set, only when the receiving end
        /// is the active call and either the call UID or the hunt group differs from the user's
        /// last ones. Example: last hunt group 4 and end HGID 9, so the state is sent with force.
        /// </summary>
        private static void ReapplyState(IUserNotification aUser, UserState newstate, DateTime eventTime, CallList cl, CallEnd rce, long transactionValue, bool bSuspendCallState)
        {
            bool force = false;
            if (cl.ReceivingEndIsActiveCall)
            {
                // we are reapplying the same treatment state that the agent already has
                // if the call and/or hunt group are different we want to force the event
                // even if it is the same as last known state
                if (!(aUser.LastCallId.Equals(cl.CallListUID)))
                {
                    force = true;
                }
                if (!(aUser.LastHuntGroupId.Equals(rce.HGID)))
                {
                    force = true;
                }
            }
            if (force)
            {
                aUser.ApplyState(newstate, eventTime, rce.HGID, rce.OriginalHGID, cl.CallListUID, cl.NumberDialled, transactionValue, bSuspendCallState, force);
            }
        }

        /// <summary>
        /// The current hunt group is -1 when there is no end. ObtainHuntgroupId chooses newHGID and
        /// the transfer flags. When checking is true, only the hunt group and flags are computed
        /// and no transfer data is written.
        /// </summary>
        private void UpdateHuntGroupValue(int switchId, CSTARoutingIdentifier callRouting, CallList cl, DestroyState destroying, CallEnd ice, Galdevia.Sbcc.Rtce.Objects.CallEnd rce, CallState receivingDeviceCallEndState, out bool transferChanged, out int newHGID, bool checking)
        {
            transferChanged = false;
            bool transferring = false;
            bool transferringblind = false;
            int currentHGID = -1;
            if (rce != null)
            {
                currentHGID = rce.HGID;
            }
            newHGID = ObtainHuntgroupId(switchId, callRouting, cl, destroying, receivingDeviceCallEndState, currentHGID, ref transferChanged, ref transferring, ref transferringblind, checking);

            if (transferring || transferChanged)
            {
                if (!checking)
                {
                    // A supervised transfer copies the assistance dialled number to both ends. A
                    // blind transfer to an agent uses that agent's extension instead. A blind
                    // transfer to anything else leaves the numbers unchanged.
                    if (!cl.IsBlindTransferred)
                    {
                        ice.TransferToNumber = cl.TransferAssistanceNumberDialled;
                        rce.TransferToNumber = cl.TransferAssistanceNumberDialled;
                    }
                    else
                    {
                        if (cl.IsBlindTransferTargetAnAgent)
                        {
                            if (rce.AgentID > 0)
                            {
                                IUserNotification user = base.CurrentDeviceHandler.GetUserObjectByIdentifier(rce.AgentID);
                                if (user != null)
                                {
                                    ice.TransferToNumber = user.Extension;
                                    rce.TransferToNumber = user.Extension;
                                }
                            }
                        }
                    }
                }
                // A blind auto-transfer clears transferChanged, so the caller does not treat it as
                // a hunt group change. Otherwise the transfer source data is recorded, but not
                // while checking.
                if (transferringblind)
                {
                    if (!rce.IsAutoTransfer)
                    {
                        if (!checking)
                        {
                            SetTransferSourceInformation(cl, rce);
                        }
                    }
                    else
                    {
                        transferChanged = false;
                    }
                }
            }
        }
    }
}
