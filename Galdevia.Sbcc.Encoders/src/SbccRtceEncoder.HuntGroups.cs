using System;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.CSTA;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.Rtce.Objects;
using Galdevia.Sbcc.State;

namespace Galdevia.Sbcc.Encoders

{
    /// <summary>
    /// Hides the complexity of real-time encoding when used for realtimeontrol applications
    /// Real-time control only cares about some aspects of a call.
    /// </summary>
    /// <remarks>
    /// The tells the system programmer (but probably not the average system supervisor / administrator)
    /// when expansions are not available and why.
    /// </remarks>
    public partial class SbccRtceEncoder : BaseEncoder, ICallEncoder, IStaticEncoder
    {

        /// <summary>
        /// Contains (or will contain) the logic to determine huntgroup serving a call and
        /// it is uses can be limited as much as possible
        /// </summary>
        /// <remarks>
        /// And optimisation can be made to skip some processing when transferring is not pending
        /// </remarks>
        private int ObtainHuntgroupId(int switchId, CSTARoutingIdentifier callRouting, CallList cl, DestroyState destroying, CallState receivingEndState
                    , int oldHGID, ref bool transferChange, ref bool transferAgentChange, ref bool unannouncedTransfer, bool checking)
        {
            // -1 means no hunt group could be worked out and the caller should leave the end as it
            // is; 0 means the call is held by an agent or a park pickup rather than a group.
            int hgid = -1;
            transferChange = false;
            transferAgentChange = false;

            // Ringing and Ringing_Offering count as "no answer yet"; unannouncedTransfer is only
            // raised outside these states, so a transfer seen while the target still rings is
            // never marked unannounced.
            bool whilstNoAnswer = false;
            if (receivingEndState == CallState.Ringing || receivingEndState == CallState.Ringing_Offering)
            {
                whilstNoAnswer = true;
            }

            // cl.ParkPickup is read before the null test on the next branch, so a null cl throws
            // here instead of reaching that test.
            if (cl.ParkPickup)
            {
                // doesn't apply
                hgid = 0;
            }
            else if (cl != null)
            {
                if (callRouting != null)
                {
                    // Both 0 and -1 mean routing assistance has not been recorded yet, so the
                    // first routing report for the call seeds it.
                    if ((cl.RoutingAssitanceHGID == 0 || cl.RoutingAssitanceHGID == -1))
                    {
                        // With checking set the method only computes a result and leaves the call
                        // list unchanged, so it can be run as a dry run before the real update.
                        if (!checking)
                        {
                            // Encoders are not thedependent thrad, so OK to do here
                            cl.RoutingAssitanceHGID = callRouting.HuntgroupId;
                        }
                        if (cl.TransferPending)
                        {
                            if (cl.TransferAssistanceToHuntGroupId != -1 && cl.TransferAssistanceToHuntGroupId != 0)
                            {
                                // The routing-assistance group is used only while the transfer
                                // target group differs from it and the consultation leg is still
                                // unanswered; in every other case hgid stays -1 and the transfer
                                // target is picked further down.
                                if (cl.TransferAssistanceToHuntGroupId != cl.RoutingAssitanceHGID && cl.RoutingAssitanceHGID != 0 && !cl.TransferSetupAnswered)
                                {
                                    hgid = cl.RoutingAssitanceHGID;
                                }
                                transferChange = true;

                                if (!whilstNoAnswer)
                                {
                                    if (!cl.TransferSetupAnswered && cl.TransferSetupLost)
                                    {
                                        // if the transfer setup wasn't answered and we are moving on from this event
                                        unannouncedTransfer = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A different group in the routing report replaces the stored one only
                        // while the receiving end is queueing or alerting, so a report that comes
                        // in after answer cannot move the call to another group.
                        if (cl.RoutingAssitanceHGID != callRouting.HuntgroupId)
                        {
                            if (RetrieveIsQueueingOrAlerting(receivingEndState))
                            {
                                if (!checking)
                                {
                                    // Encoders are not thedependent thrad, so OK to do here
                                    cl.RoutingAssitanceHGID = callRouting.HuntgroupId;
                                    cl.ApplyRoutingAssitance = true;
                                }
                                hgid = cl.RoutingAssitanceHGID;
                            }
                        }
                        else if (cl.ApplyRoutingAssitance)
                        {
                            hgid = cl.RoutingAssitanceHGID;
                        }

                        // A report flagged as a new group target always overrides the stored
                        // routing-assistance group, whatever the end state, and marks it for use
                        // on later events.
                        if (callRouting.NewGroupTarget)
                        {
                            if (!checking)
                            {
                                // Encoders are not thedependent thrad, so OK to do here
                                cl.RoutingAssitanceHGID = callRouting.HuntgroupId;
                                cl.ApplyRoutingAssitance = true;
                            }
                            hgid = cl.RoutingAssitanceHGID;

                        }
                    }
                }
                else if (cl.ApplyRoutingAssitance)
                {
                    hgid = cl.RoutingAssitanceHGID;
                }

                // The fallbacks run in priority order: current transfer group, current transfer
                // agent, blind transfer to an agent, previous transfer group, previous transfer
                // agent, then the group in the routing report.
                if (hgid == -1)
                {
                    if (cl.TransferPending)
                    {
                        if (cl.TransferAssistanceToHuntGroupId != -1 && cl.TransferAssistanceToHuntGroupId != 0)
                        {
                            hgid = cl.TransferAssistanceToHuntGroupId;
                            transferChange = true;

                            if (!whilstNoAnswer)
                            {
                                if (!cl.TransferSetupAnswered && cl.TransferSetupLost)
                                {
                                    // if the transfer setup wasn't answered and we are moving on from this event
                                    unannouncedTransfer = true;
                                }
                            }
                        }
                        else if (cl.TransferAssistanceToAgentId != -1 && cl.TransferAssistanceToAgentId != 0)
                        {
                            // Transfer to an agent resolves to 0, the "no hunt group" value, and
                            // raises transferAgentChange instead of transferChange.
                            hgid = 0;
                            transferAgentChange = true;

                            if (!whilstNoAnswer)
                            {
                                if (!cl.TransferSetupAnswered && cl.TransferSetupLost)
                                {
                                    // if the transfer setup wasn't answered and we are moving on from this event
                                    unannouncedTransfer = true;
                                }
                            }
                        }
                        else if (cl.IsBlindTransferTargetAnAgent)
                        {
                            hgid = 0;
                            transferAgentChange = true;
                        }
                        else if (cl.PreviousTransferAssistanceToHuntGroupId != -1 && cl.PreviousTransferAssistanceToHuntGroupId != 0)
                        {
                            hgid = cl.PreviousTransferAssistanceToHuntGroupId;
                        }
                        else if (cl.PreviousTransferAssistanceToAgentId != -1 && cl.PreviousTransferAssistanceToAgentId != 0)
                        {
                            hgid = 0;
                        }
                        else if (callRouting != null)
                        {
                            if (cl.IsBlindTransferred)
                            {
                                if (cl.IsBlindTransferTargetAnAgent)
                                {
                                    hgid = 0;
                                }
                                else
                                {
                                    hgid = callRouting.HuntgroupId;
                                }

                            }
                            else if (callRouting.HuntgroupId != 0)
                            {
                                hgid = callRouting.HuntgroupId;
                            }
                        }
                    }
                    else if (cl.PreviousTransferAssistanceToHuntGroupId != -1 && cl.PreviousTransferAssistanceToHuntGroupId != 0)
                    {
                        // A previous transfer group is used again only when the second end still
                        // holds a positive group; with one end or none the test is skipped and the
                        // previous group applies.
                        bool lastHasHGId = true;

                        if (cl.EndList != null && cl.EndList.Count > 1)
                            lastHasHGId = cl.EndList[1].HGID > 0;

                        if (lastHasHGId)
                        {
                            if (cl.IsBlindTransferTargetAnAgent)
                            {
                                hgid = 0;
                            }
                            else
                            {
                                hgid = cl.PreviousTransferAssistanceToHuntGroupId;
                            }

                        }
                    }
                    else if (cl.PreviousTransferAssistanceToAgentId != -1 && cl.PreviousTransferAssistanceToAgentId != 0)
                    {
                        hgid = 0;
                    }
                    else if (callRouting != null)
                    {
                        if (cl.IsBlindTransferred)
                        {
                            if (cl.IsBlindTransferTargetAnAgent)
                            {
                                hgid = 0;
                            }
                            else
                            {
                                hgid = callRouting.HuntgroupId;
                            }
                        }
                        else if (callRouting.HuntgroupId != 0)
                        {
                            hgid = callRouting.HuntgroupId;
                        }
                    }
                }
            }

            return hgid;
        }

        /// <summary>
        /// Apply state updates and Overflow information for a Hunt Group Change
        /// </summary>
        private void UpdateEndAfterHuntGroupChange(CallList cl, CallEnd rce, CallEnd rce2, int newHGID, CallState receivingDeviceCallEndState, DateTime eventTime
                        , TransferReturnReason transferReturn, ref ReasonForChange changedReason)
        {
            // With a transfer pending, queue state is refreshed before the overflow data; without
            // one the overflow data comes first, so each path reads the other's results in a
            // different order.
            if (cl.TransferPending)
            {
                if (rce.Queued)
                {
                    // When both ends are queued, the receiving end's queue is closed out as
                    // transferred and the initiating end stops counting as queued, so one queue
                    // entry is not counted twice.
                    if (rce2.Queued)
                    {
                        ApplyQueueClearedFields(eventTime, DestroyState.Transferring, cl, rce2);
                        rce.Queued = false;
                    }
                }

                UpdateQueueState(cl, rce, receivingDeviceCallEndState, eventTime);
                // The overflow data changes when the new group differs from the transfer target,
                // or when the receiving end is already overflowed and in state 18 or 19.
                if (cl.TransferAssistanceToHuntGroupId != newHGID)
                {
                    UpdateOverflowInformation(cl, rce, rce2, newHGID, transferReturn);
                }
                else
                {
                    if (rce2.IsOverflowed)
                    {
                        if (rce2.StateID == (int)CallState.Queued || rce2.StateID == (int)CallState.Cleared)
                            UpdateOverflowInformation(cl, rce, rce2, newHGID, transferReturn);
                    }
                }
            }
            else
            {
                if (rce.Queued)
                {
                    if (rce2.Queued)
                    {
                        ApplyQueueClearedFields(eventTime, DestroyState.Transferring, cl, rce2);
                        rce.Queued = false;
                    }
                    else
                    {
                        // The queue-cleared flag is reset only when the queue was not cleared
                        // during this same event, so a clear that happened now still gets
                        // reported.
                        if (!cl.ClearedQueueThisTime)
                        {
                            rce2.QueueCleared = false;
                        }
                    }
                }

                if (!rce.IsOverflowed)
                {
                    UpdateOverflowInformation(cl, rce, rce2, newHGID, transferReturn);
                }
                else
                {
                    UpdateOverflowInformation(cl, rce, rce2, newHGID, transferReturn);
                }
                UpdateQueueState(cl, rce, receivingDeviceCallEndState, eventTime);
            }

            // An end that is overflowing is forced to state 18 after the updates, whatever state
            // the queue update left on it.
            if (rce2.IsOverflowing)
            {
                rce2.StateID = (int)CallState.Queued;
            }

            // An end that is still not queued gets a queue update as Queueing, so a group change
            // always leaves the end with queue state applied.
            if (!rce.Queued)
            {
                // Examins the value of the rce
                UpdateQueueState(cl, rce, CallState.Queueing, eventTime);
            }
        }

        private static bool UpdateHuntgroupIdentifiers(CallList cl, CallEnd rce, bool transferChanged, int hgid, int ohgid)
        {
            bool ret = false;

            // Returns true only when the current group actually changes; writing OriginalHGID
            // alone does not count as a change.
            if (rce.HGID != hgid)
            {
                rce.HGID = hgid;
                ret = true;
            }

            // original hunt group applied
            if (rce.OriginalHGID == 0 || rce.OriginalHGID == -1)
            {
                if (cl.TransferPending)
                {
                    UpdateOriginalHGIDForTransfer(rce, hgid);
                }
                else
                {
                    rce.OriginalHGID = ohgid;
                }
            }
            else if (cl.TransferPending && !rce.IsOverflowed && !rce.IsVMAnswered)
            {
                UpdateOriginalHGIDForTransfer(rce, hgid);
            }

            return ret;
        }

        private static void UpdateOriginalHGIDForTransfer(CallEnd rce, int hgid)
        {
            if (rce.OriginalHGID != hgid)
            {
                rce.OriginalHGID = hgid;
            }
        }

        /// <summary>
        /// Applies the group target identifier to the end - works on the understanding that the source
        /// endpoint always has the hunt group target in it's reported state and when
        /// a hunt group let is selected by the system. Also there is only one hunt group let per
        /// datagram and datagram handling, without transfers and such will only affect one call at a time.
        /// </summary>
        /// <returns>Flag indicating that the actual hunt groups has changed (or lost)</returns>
        private bool UpdateHuntGroupCallFlag(DateTime eventTime, int switchId, CSTARoutingIdentifier callRouting, CallList cl,
                                DestroyState destroying, CallEnd ice, CallEnd rce, CallState receivingEndState)
        {
            // Applies the huntgroupID for hunt groups and queues
            bool changedHuntGroupOrQueues = false;
            bool transferChanged = false;
            int hgid = -1;

            // The first end of the list is passed as the initiating end, so EndList must hold at
            // least one end here or this throws.
            UpdateHuntGroupValue(switchId, callRouting, cl, destroying, cl.EndList[0], rce, receivingEndState, out transferChanged, out hgid, false);

            // Group 0 is applied with itself as the signalled group, so a call that has left its
            // group also clears the original group it reports.
            if (hgid == 0)
            {
                // Queueing assumed to be clear - restart
                int signalGroupId = hgid;
                UpdateHuntgroupIdentifiersAndQueuing(cl, rce, receivingEndState, ref eventTime, ref changedHuntGroupOrQueues, transferChanged, hgid, signalGroupId);
            }
            else if (hgid != -1)
            {
                int signalGroupId = hgid;
                if (callRouting != null)
                {
                    // The first group in the routing chain, when the switch reports one, is kept
                    // as the original group; for example a call routed from group 5 on to 7 gets
                    // HGID 7 and OriginalHGID 5.
                    if (callRouting.FirstGroupTargetId != 0)
                    {
                        signalGroupId = callRouting.FirstGroupTargetId;
                    }
                }
                UpdateHuntgroupIdentifiersAndQueuing(cl, rce, receivingEndState, ref eventTime, ref changedHuntGroupOrQueues, transferChanged, hgid, signalGroupId);
            }

            if (changedHuntGroupOrQueues)
            {
                if (hgid > 0)
                {
                    // On a blind transfer the transfer-to number is rewritten to the group's
                    // extension so the target appears as the group and not as the device it rang.
                    if (cl.IsBlindTransferred)
                    {
                        IHuntgroupNotification huntgroup = base.CurrentDeviceHandler.GetHuntgroupObjectByIdentifier(hgid);
                        if (huntgroup != null)
                        {
                            // Ensures that the translation is correct when this is blind transfer
                            if (ice != null) ice.TransferToNumber = huntgroup.Extension;
                            if (rce != null) rce.TransferToNumber = huntgroup.Extension;
                        }
                    }
                }
            }

            return changedHuntGroupOrQueues;
        }

        /// <summary>
        /// Apply information calculated by UpdateHuntGroupCallFlag
        /// </summary>
        private void UpdateHuntgroupIdentifiersAndQueuing(CallList cl, CallEnd rce
                                                    , CallState receivingEndState, ref DateTime eventTime, ref bool queueingChanged
                                                    , bool transferChanged, int hgid, int ohgid)
        {
            // When the group changes on an end that is already queued, FirstQueued is cleared
            // unless the first queueing happened during this event, so the first-queued figure is
            // counted only once per call.
            if (rce.HGID != hgid)
            {
                if (UpdateHuntgroupIdentifiers(cl, rce, transferChanged, hgid, ohgid))
                {
                    queueingChanged = true;

                    // On a blind transfer the original group follows the new group, so the
                    // transfer target is reported as the origin.
                    if (cl.IsBlindTransferred)
                    {
                        rce.OriginalHGID = hgid;
                    }
                }

                if (rce.Queued)
                {
                    if (!cl.FirstQueueThisTime)
                    {
                        rce.FirstQueued = false;
                    }
                }
                else
                {
                    // Queued after transfer
                    if (hgid != 0 && hgid != -1)
                    {
                        queueingChanged |= UpdateQueueState(cl, rce, receivingEndState, eventTime);
                    }
                }
            }
            else
            {
                if (UpdateHuntgroupIdentifiers(cl, rce, transferChanged, hgid, ohgid))
                {
                    queueingChanged = true;
                }

                if (rce.Queued)
                {
                    if (!cl.FirstQueueThisTime)
                    {
                        if (rce.FirstQueued)
                        {
                            rce.FirstQueued = false;
                        }
                    }
                }
                else
                {
                    // Queued after transfer
                    if (transferChanged || cl.IsBlindTransferred)
                    {
                        if (hgid != 0 && hgid != -1)
                        {
                            queueingChanged = UpdateQueueState(cl, rce, receivingEndState, eventTime);
                        }
                    }
                    else if (!transferChanged && cl.TransferPending)
                    {
                        // Special instance where the applied hunt group can remain the same
                        if (receivingEndState == CallState.Queueing || receivingEndState == CallState.Alerting)
                        {
                            // must be ringing or attempting to when this occurs -- otherwise we'll end up with
                            // the queueing subscribed flags set on transfers
                            if (cl.TransferAssistanceToHuntGroupId == rce.HGID && rce.HGID > 0)
                            {
                                queueingChanged = UpdateQueueState(cl, rce, receivingEndState, eventTime);
                            }
                        }
                    }
                }

                if (!cl.ClearedQueueThisTime)
                {
                    // Caused by transfer to a hunt-group 
                    if (rce.QueueCleared)
                    {
                        rce.QueueCleared = false;
                    }
                }
            }

            // The hunt-group flag follows the group value: 0 and -1 clear it, and any other value
            // sets it.
            if (hgid == 0 || hgid == -1)
            {
                ClearIsHuntGroup(rce);
            }
            else
            {
                SetIsHuntGroup(rce);
            }
        }

        /// <summary>
        /// Applies changes in the hunt group target
        /// </summary>
        /// <returns>Changed state flag</returns>
        private State.ReasonForChange HuntGroupChange(ICallNotification callSource, int switchId, IBaseNotification receivingDevice, CSTARoutingIdentifier callRouting
                                    , ref DateTime eventTime, DestroyState destroying, CallList cl, CallEnd ice, CallEnd rce, ref bool changedState, ref bool requireChange
                                    , CallState receivingDeviceCallEndState, bool vmTransfer)
        {
            State.ReasonForChange reason = State.ReasonForChange.None;

            // An incoming changedState means a remote end was just added, and that is kept as a
            // reason even if nothing else changes.
            if (changedState)
            {
                reason |= State.ReasonForChange.CausedByRemoteAdded;
            }

            // The current hunt group value sent by the switch
            int hgid = 0;
            int attributeHGID = 0;

            if (!string.IsNullOrEmpty(receivingDevice.Identifier))
            {
                // A non-empty receiving-device identifier must parse as an integer; any other text
                // makes int.Parse throw.
                attributeHGID = int.Parse(receivingDevice.Identifier);
            }

            // The processed value - 99 for changes, other for facility codes etc
            int newHGID = -1;
            bool knownHuntGroup = false;

            // newHGID was only just set to -1, so this test always passes and the lookup always
            // runs, in checking mode so the call list is not changed.
            if (newHGID == -1)
            {
                UpdateHuntGroupValue(switchId, callRouting, cl, destroying, ice, rce, receivingDeviceCallEndState, out knownHuntGroup, out newHGID, true);
            }

            // the trigger that no further processing is to be done because the target isn't valid
            bool applyHuntGroup = false;

            if (newHGID != -1)
            {
                // The computed group overrides the group in the device identifier, and only a real
                // difference forces it to be applied.
                if (newHGID != attributeHGID)
                {
                    attributeHGID = newHGID;
                    reason |= State.ReasonForChange.LocksfteySignalling;

                    applyHuntGroup = true;
                }
            }

            // When the group and agent match and nothing forces an update, only a state change
            // during destroy is recorded; an active call gets no reason for the change.
            if (rce.HGID == attributeHGID && rce.AgentID == 0 && !applyHuntGroup)
            {
                if (rce.StateID != (int)receivingDeviceCallEndState)
                {
                    if (destroying != DestroyState.Active)
                    {
                        // A state change - due to the call being cleared by software, this must be applied
                        changedState = true;
                        reason |= State.ReasonForChange.StateChanged;
                    }
                }
            }
            else
            {
                // re-establish lost hunt group
                // set the first new queueing event flag - if it is a real queueing event rather than an interregnum event
                if (rce.HGID != attributeHGID)
                {
                    reason |= State.ReasonForChange.HGChanged;
                }
                if (rce.AgentID != 0)
                {
                    reason |= State.ReasonForChange.SetToSkillNo;
                }

                bool applyHuntGroupLowered = true;

                // While the call is being destroyed the lowered group is never applied, so the end
                // keeps its last group for the final report.
                if (destroying != DestroyState.Active)
                {
                    // When destroy is occuring we don't really need to do too much because there is also
                    // either routing uperating - only want the final flag to stop the huntgroup afterwards
                    if (rce.AgentID != 0)
                    {
                        TraceLogger.CallsTrace(String.Format(" {0} Hunt group target changed to empty (ignored destroying)", HostIPAddress(switchId)));
                        applyHuntGroupLowered = false;
                    }
                    else
                    {
                        TraceLogger.CallsTrace(String.Format(" {0} Agent target changed to empty (ignored destroying)", HostIPAddress(switchId)));
                        applyHuntGroupLowered = false;
                    }
                }
                else
                {
                    if (rce.HGID == attributeHGID)
                    {
                        // When the group is the same and no transfer or routing flag came back,
                        // there is nothing to lower, so the queue update is skipped.
                        if (!knownHuntGroup)
                        {
                            applyHuntGroupLowered = false;
                        }

                        if (cl.TransferPending)
                        {
                            if (receivingDeviceCallEndState == CallState.Queueing || receivingDeviceCallEndState == CallState.Alerting)
                            {
                                if (cl.IsBlindTransferred)
                                {
                                    if (rce.HGID > 0)
                                    {
                                        applyHuntGroupLowered = true;
                                    }
                                }
                                else if (cl.TransferAssistanceToHuntGroupId == rce.HGID && rce.HGID > 0 && cl.TransferAssistanceHuntGroupId != cl.TransferAssistanceToHuntGroupId)
                                {
                                    // On a consultation transfer to a different group, the queue
                                    // update is held back until the end has reached the routing
                                    // no-answer count; without a routing report it is applied.
                                    if (callRouting != null && rce.NoAnswerCount < callRouting.NoAnswerCount)
                                    {
                                        applyHuntGroupLowered = false;
                                    }
                                    else
                                    {
                                        applyHuntGroupLowered = true;
                                    }
                                }
                            }
                        }

                        TraceLogger.CallsTrace(String.Format(" {0} Hunt group target changed to empty (ignored)", HostIPAddress(switchId)));
                    }
                    else if (!base.CurrentConfiguration.BusinessRules.AnalogueFixes)
                    {
                        if (rce.StateID == (int)CallState.Cleared)
                        {
                            applyHuntGroupLowered = false;
                            TraceLogger.CallsTrace(String.Format(" {0} Hunt group target changed (ignored, last user state was clearing)", HostIPAddress(switchId)));
                        }
                    }
                    else if (rce.StateID == (int)CallState.Cleared || rce.StateID == (int)CallState.QueueingDestroying)
                    {
                        // Does not apply if the state is clearing or before the call is even queued (so there's no huntgroup to be reverted to).
                        applyHuntGroupLowered = false;
                        TraceLogger.CallsTrace(String.Format(" {0} Hunt group target changed (ignored, last user state was clearing)", HostIPAddress(switchId)));
                    }
                }

                if (applyHuntGroupLowered)
                {
                    reason |= State.ReasonForChange.CausedByQueued;
                    // hgid is still 0 here: it goes in as the new agent id, so the end returns to
                    // its group with no agent and UpdateEndChange looks the group up.
                    UpdateQueueChange(callSource, ref eventTime, switchId, callRouting, destroying, cl, ice, rce, ref changedState, ref requireChange, hgid, vmTransfer);
                }
            }

            return reason;
        }

        private static void ClearHuntGroupCall(CallEnd changingEnd)
        {
            // Clearing is skipped when HGID is already 0, so an end left at -1 is still cleared
            // and gets its group reset to 0.
            if (changingEnd.HGID != 0)
            {
                ClearIsHuntGroup(changingEnd);

                changingEnd.HGID = 0;
                changingEnd.OriginalHGID = 0;
            }
        }

        private static bool ClearIsHuntGroup(CallEnd changingEnd)
        {
            if (changingEnd.IsHGCall)
            {
                changingEnd.IsHGCall = false;
                return true;
            }
            return false;
        }

        private static bool SetIsHuntGroup(CallEnd changingEnd)
        {
            if (!changingEnd.IsHGCall)
            {
                changingEnd.IsHGCall = true;
                return true;
            }
            else
            {
                return false;
            }
        }

        #region SCN ROUTING INFORMATION

        /// <summary>
        /// It is likely that the SCN Peer / Switch will change during a call,
        /// and although more data is generally reported with the latter, it
        /// is important to know that the call has rerouted as well.
        /// </summary>
        /// <param name="callRouting">The current SCN routing data</param>
        /// <param name="cl">The APIs available calllist object</param>
        private void UpdateSCNData(CSTARoutingIdentifier callRouting, CallList cl)
        {
            // Update Provider and Switch ID's if available
            if (callRouting != null)
            {
                // The stored peer and switch values are replaced only by values the report
                // actually holds; an empty peer name or switch -1 keeps what was there, so a later
                // report with less detail cannot erase a known route.
                if (!cl.SCNInformation.InitiatingSCNPeer.Equals(callRouting.IntitiatingSCNPeer, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (!string.IsNullOrEmpty(callRouting.IntitiatingSCNPeer))
                    {
                        cl.SCNInformation.InitiatingSCNPeer = callRouting.IntitiatingSCNPeer;
                    }
                }
                if (cl.SCNInformation.InitiatingSCNSwitchIdentifier != callRouting.IntitiatingSCNSwitchIdentifier)
                {
                    if (callRouting.IntitiatingSCNSwitchIdentifier != -1)
                    {
                        cl.SCNInformation.InitiatingSCNSwitchIdentifier = callRouting.IntitiatingSCNSwitchIdentifier;
                    }
                }

                if (!cl.SCNInformation.ReceivingSCNPeer.Equals(callRouting.ReceivingSCNPeer, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (!string.IsNullOrEmpty(callRouting.ReceivingSCNPeer))
                    {
                        cl.SCNInformation.ReceivingSCNPeer = callRouting.ReceivingSCNPeer;
                    }
                }
                if (cl.SCNInformation.ReceivingSCNSwitchIdentifier != callRouting.ReceivingSCNSwitchIdentifier)
                {
                    if (callRouting.ReceivingSCNSwitchIdentifier != -1)
                    {
                        cl.SCNInformation.ReceivingSCNSwitchIdentifier = callRouting.ReceivingSCNSwitchIdentifier;
                    }
                }

                if (!cl.SCNInformation.PeerEndpointId.Equals(callRouting.PeerEndpointId, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (!string.IsNullOrEmpty(callRouting.PeerEndpointId))
                    {
                        cl.SCNInformation.PeerEndpointId = callRouting.PeerEndpointId;
                    }
                }
            }
        }
        #endregion

    }
}
