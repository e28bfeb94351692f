using System;
using System.Collections.Generic;
using Galdevia.Sbcc.Rtce;
using Galdevia.Sbcc.Rtce.Objects;
using System.Xml.Serialization;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.State;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Notification;

namespace Galdevia.Sbcc.Encoders
{
    public partial class SbccRtceEncoder : BaseEncoder, ICallEncoder, IStaticEncoder
    {
        private System.Timers.Timer _housekeeping;

        /// <summary>
        /// Updates the first answered flag for a segment and any related segment
        /// </summary>
        /// <param name="eventTime">Time of the event</param>
        /// <param name="callSource">The call source for the event</param>
        /// <param name="initiatingDevice">The initiating device</param>
        /// <param name="receivingDevice">The receiving device</param>
        /// <param name="cl">The segment itself</param>
        /// <param name="ice">The initiating end if present</param>
        /// <param name="rce">The receiving end if present</param>
        /// <param name="switchIdentifier">The switch Id where the event happened</param>
        /// <param name="callId">The call id of the segment</param>
        /// <param name="changedState">Flag indicating that the updates to the first answered flag 
        /// caused a change to the call, this is to support queued intra-hg repeat calls being queued</param>
        /// <param name="changedReason">Flag indicating reason for an update have an impact on the first answer flag</param>
        private UserState UpdateAnsweredAndDirection(DateTime eventTime, ICallNotification callSource, IBaseNotification initiatingDevice,
            IBaseNotification receivingDevice, CallList cl, CallEnd ice, CallEnd rce, int switchIdentifier, string callId,
            ref bool changedState, ref ReasonForChange changedReason)
        {
            // NoOp is returned when there is no initiating end. MapState is skipped in that case
            // too.
            UserState nextState = UserState.NoOp;
            if (ice != null)
            {
                //Mark the call as answered if this call has answered
                if (cl.EndList.Count >= 2 && cl.EndList[0].StateID == (int)CallState.Alerting
                    && cl.EndList[1].StateID == (int)CallState.Alerting)
                {
                    cl.CallHasAnswered = true;
                }

                if (ice.IsAnswered)
                {
                    // newstate is false, so an end that is already answered has its first answered
                    // flag cleared through ClearFirstAnswered. The return value is ignored.
                    SetFirstAnswered(eventTime, switchIdentifier, cl, ice, false, rce,
                            true, ref changedReason);
                }

                //Determine if this is incoming or outgoing
                CallState initState = GetInitiatingState(callSource, initiatingDevice, cl);
                if (initState == CallState.Dialing)
                {
                    // Record the initiating end seize time.
                    cl.InitiatingEndSiezeTime = eventTime;
                }


                // An initiating end that is alerting means the call has turned around. A trunk on
                // the initiating end makes it outbound. A trunk only on the receiving end makes it
                // originated and incoming.
                if (initState == CallState.Alerting)
                {
                    // The call has changed direction to Oubound update trunk
                    if (ice.TrunkChannelID != 0)
                    {
                        nextState = UserState.Outbound;
                        UpdateCallCategory(cl, CallDirection.Outbound);
                    }
                    else
                    {
                        nextState = UserState.Incoming;
                        if (rce != null)
                        {
                            if (rce.TrunkChannelID != 0)
                            {
                                nextState = UserState.Originated;
                                UpdateTrunkSiezureTime(eventTime, ice, false);
                                UpdateCallCategory(cl, CallDirection.Incoming);
                            }
                        }
                    }

                    if (receivingDevice != null)
                    {
                        CallState recState = GetReceivingState(callSource, receivingDevice, cl);
                        if (recState == CallState.Alerting)
                        {
                            if (ice.IsAnswered == false)
                            {
                                // The initiating end is not yet answered here, so it is the end
                                // marked first answered. A true result flags the change so the
                                // caller can act on it, for example re-queueing intra hunt group
                                // repeat calls.
                                if (SetFirstAnswered(eventTime, switchIdentifier, cl, ice, true, rce, false, ref changedReason))
                                {
                                    changedState = true;
                                    changedReason |= ReasonForChange.AnsweredFlag;
                                }
                            }
                            else
                            {
                                // rce is used without a null check. On this path the caller must
                                // supply a receiving end whenever receivingDevice is set.
                                if (rce.IsAnswered == false)
                                {
                                    // Only runs when the initiating end is already answered: the
                                    // receiving end is the one marked first answered, and the
                                    // initiating end is passed as the other end.
                                    if (SetFirstAnswered(eventTime, switchIdentifier, cl, rce,
                                        true, ice, true, ref changedReason))
                                    {
                                        changedState = true;
                                        changedReason |= ReasonForChange.AnsweredFlag;
                                    }

                                    // A queued receiving end that has just been answered leaves
                                    // the queue. DestroyState.None means the state and state time
                                    // of the end stay as they are.
                                    if (rce.Queued)
                                    {
                                        ApplyQueueClearedFields(eventTime, DestroyState.None, cl, rce);
                                        changedState = true;
                                    }
                                }
                                else
                                {
                                    // newstate is false, so this clears the first answered flag on
                                    // a receiving end that is already answered. It neither sets
                                    // changedState nor adds a reason.
                                    SetFirstAnswered(eventTime, switchIdentifier, cl, rce, false, ice,
                                        true, ref changedReason);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // this is probable travelling ( incoming or outgoing ) trunk
                    if (ice.TrunkChannelID != 0)
                    {
                        // The initiating end did not alert. An initiating end on a trunk still
                        // marks the call outbound, but nextState is left as it is.
                        UpdateCallCategory(cl, CallDirection.Outbound);
                    }
                }
            }

            if (ice != null)
            {
                int receivingHGID = 0;
                if (rce != null)
                {
                    receivingHGID = rce.HGID;
                }

                // MapState overrides the direction chosen above, and it may replace ice through
                // the ref. For example, Incoming chosen at line 82 can come back as Originated, so
                // the checks below must use the returned state.
                nextState = MapState(callSource, initiatingDevice, true, cl.SwitchID, cl.CallID.ToString(), ref ice,
                    cl, nextState, receivingHGID);

                // Originated is also handled at line 87. Running it again here does no harm:
                // UpdateTrunkSiezureTime only writes a time that is still unset, and
                // UpdateCallCategory reports NoChange when the category is already Incoming.
                if (nextState == UserState.Originated)
                {
                    UpdateCallCategory(cl, CallDirection.Incoming);
                    UpdateTrunkSiezureTime(eventTime, ice, false);
                    CurrentUserCallInformationHandler.MarkDialled(ice.AgentID, BaseCallInformation.GetCallInformation(ice, CallInformationActionState.OriginatedCall));

                }
            }
            return nextState;
        }

        /// <summary>
        /// This is used to manage recording the first trunk siezure time, However as the 
        /// end lists are maintained at Agent/Trunk down to the Trundle {Trunk Group} it 
        /// does look like it is maintaining the trunk itself.
        /// </summary>
        /// <param name="eventTime">Time of event in switch time</param>
        /// <param name="ice">The call end object</param>
        /// <param name="reset">Reset the object assuming it was being used for short calls</param>
        private static void UpdateTrunkSiezureTime(DateTime eventTime, CallEnd ice, bool reset)
        {
            if (reset)
            {
                ice.TrunkSiezedTime = DateTime.MinValue;
            }
            else
            {
                // Only the first seizure is kept. A later call leaves an existing time alone
                // unless reset is used. Note that reset dereferences ice without the null check
                // this branch has.
                if (ice != null && ice.TrunkSiezedTime == DateTime.MinValue)
                {
                    ice.TrunkSiezedTime = eventTime;
                }
            }
        }

        /// <summary>
        /// Update the call direction of the call segment
        /// </summary>
        /// <param name="cl">The call list object</param>
        /// <param name="direction">The direction that we want the call to be</param>
        /// <returns>The direction of the call, Pending, Updated, No Change</returns>
        private static CallDirectionSupport UpdateCallCategory(CallList cl, CallDirection direction)
        {
            // Result table: Unknown with a real direction gives Updated, Unknown with Unknown
            // gives Pending, Both is never overwritten and gives NoChange, a different category is
            // replaced and gives Supported, and the same category gives NoChange.
            CallDirectionSupport support = CallDirectionSupport.Unknown;
            
            if (cl.CategoryID == (int)CallDirection.Unknown)
            {
                support = CallDirectionSupport.Pending;
                if (direction != CallDirection.Unknown)
                {
                    cl.CategoryID = (short)direction;
                    support = CallDirectionSupport.Updated;
                    // Flag used to add a category to the segment in the category
                    // match operation
                    cl.IsCallDirectionUpdatedThistime = true;
                }
            }
            else if (cl.CategoryID == (int)CallDirection.Both)
            {
                support = CallDirectionSupport.NoChange;
            }
            else if (cl.CategoryID != (short)direction)
            {
                support = CallDirectionSupport.Supported;
                cl.CategoryID = (short)direction;
                // Flag used to add a category to the segment in the category
                // match operation
                cl.IsCallDirectionUpdatedThistime = true;
            }
            else
            {
                support = CallDirectionSupport.NoChange;
            }
            return support;
        }

        /// <summary>
        /// Check the call category to determine if the state flag can change
        /// </summary>
        /// <param name="cl">The call segment</param>
        /// <param name="direction">The direction to check against</param>
        /// <returns>If we had unknown we could change it</returns>
        private static CallDirectionSupport CheckCallCategory(CallList cl, CallDirection direction)
        {
            // This mirrors UpdateCallCategory without writing anything, so callers can see what an
            // update would report before committing to it.
            CallDirectionSupport support = CallDirectionSupport.Unknown;

            if (cl.CategoryID == (int)CallDirection.Unknown)
            {
                support = CallDirectionSupport.Pending;
                if (direction != CallDirection.Unknown)
                {
                    support = CallDirectionSupport.Updated;
                }
            }
            else if (cl.CategoryID == (int)CallDirection.Both)
            {
                support = CallDirectionSupport.NoChange;
            }
            else if (cl.CategoryID != (short)direction)
            {
                support = CallDirectionSupport.Supported;
            }
            else
            {
                support = CallDirectionSupport.NoChange;
            }
            return support;
        }

        /// <summary>
        /// Clear the queued flags on the end
        /// </summary>
        /// <param name="eventTime">Switch time of event</param>
        /// <param name="destroying">Destroying the call we may not want to set the end time</param>
        /// <param name="changingCall">The related call segment</param>
        /// <param name="changingEnd">The related end segment</param>
        private static void ApplyQueueClearedFields(DateTime eventTime, DestroyState destroying, CallList changingCall,
            CallEnd changingEnd)
        {
            // Counters cover only ends whose IEndFlag is false, the same rule
            // ApplyFirstAnswerFields uses for its first answer counter.
            if (!changingEnd.IEndFlag)
            {
                PerformanceCounters.IncrementQueueCleared();
            }

            changingCall.ClearedQueueThisTime = true;
            changingEnd.Queued = false;
            changingEnd.QueueCleared = true;

            // The state is moved to NotQueued only during destroy handling. It is stamped only
            // when it actually changes, so a repeat call keeps the first time.
            if (destroying != DestroyState.None)
            {
                if (changingEnd.StateID != (int)CallState.NotQueued)
                {
                    changingEnd.StateID = (int)CallState.NotQueued;
                    changingEnd.StateCreateDate = eventTime;
                }
            }
        }

        /// <summary>
        /// Update the first answer and any related fields
        /// </summary>
        /// <param name="eventTime">Time of event in switch time</param>
        /// <param name="switchId">The switch Id origin of the event</param>
        /// <param name="changingCall">The call segment</param>
        /// <param name="changingEnd">The call end segment</param>
        /// <param name="newstate">The state of the first answer flag</param>
        /// <param name="otherEnd">Thr other end of this connection</param>
        /// <param name="useOtherEnd">Use the other end when determing answering conditions</param>
        /// <param name="changedReason">Any change reason from previous operations</param>
        /// <returns>True if there has been a change to the first answer flag</returns>
        private bool SetFirstAnswered(DateTime eventTime, int switchId, CallList changingCall, CallEnd changingEnd,
            bool newstate, CallEnd otherEnd, bool useOtherEnd, ref ReasonForChange changedReason)
        {
            if (newstate)
            {
                //Mark the call as answered if this call has answered
                if (changingCall.EndList.Count >= 2 && changingCall.EndList[0].StateID == (int)CallState.Alerting
                    && changingCall.EndList[1].StateID == (int)CallState.Alerting)
                {
                    changingCall.CallHasAnswered = true;
                }

                // Setting a flag that is already set returns false at line 443, so later answer
                // events never run the transfer or answer work again.
                if (changingEnd.FirstAnswered != newstate)
                {
                    // if the call has been answered and [IsTransferSetup == true] in the previous call
                    // then what has happened is that the transferor has set up the call to the transferee
                    // and is now answered at the transferee when it should be answered at the transferor.
                    if (!changingCall.IsTransferSetup)
                    {
                        bool forceChangingEndAsAnsweredLeg = false;
                        bool transferUpdated = false;

                        // While a transfer is pending, the answer is accepted only if
                        // UpdateTransferSettings succeeds. If it fails, nothing is applied and the
                        // method falls through to return false.
                        if (changingCall.TransferPending == true)
                        {
                            forceChangingEndAsAnsweredLeg = true;
                            //don't pass too ie as log call will be done in set transfer flags

                            if (useOtherEnd == true)
                            {
                                // When the changing end is the initiating end, the ends are
                                // swapped so the transfer settings always receive the other end
                                // first. A call with a single end is skipped.
                                if (changingEnd.IEndFlag == true)
                                {
                                    if (changingCall.EndList.Count > 1)
                                    {
                                        transferUpdated = UpdateTransferSettings(eventTime, switchId, changingCall, otherEnd,
                                                                         changingEnd, true, ref changedReason);
                                    }
                                }
                                else
                                {
                                    transferUpdated = UpdateTransferSettings(eventTime, switchId, changingCall, changingEnd,
                                                                             otherEnd, true, ref changedReason);
                                }
                            }
                            else
                            {
                                // Without useOtherEnd, only blind transfers update the transfer
                                // settings here. A pending non-blind transfer leaves
                                // transferUpdated false, so the answer is held back.
                                if (changingCall.IsBlindTransferred == true)
                                {
                                    if (changingEnd.IEndFlag == true)
                                    {
                                        if (changingCall.EndList.Count > 1)
                                        {
                                            transferUpdated = UpdateTransferSettings(eventTime, switchId, changingCall, otherEnd,
                                                                             changingEnd, true, ref changedReason);
                                        }
                                    }
                                    else
                                    {
                                        transferUpdated = UpdateTransferSettings(eventTime, switchId, changingCall, changingEnd,
                                                                                 otherEnd, true, ref changedReason);
                                    }
                                }
                            }
                        }

                        if (forceChangingEndAsAnsweredLeg && transferUpdated)
                        {
                            // The values 0 and -1 both mean no agent or hunt group. Only a real id
                            // is moved into the Previous fields.
                            if (changingCall.TransferAssistanceToAgentId != 0 && changingCall.TransferAssistanceToAgentId != -1)
                            {
                                changingCall.PreviousTransferAssistanceToAgentId = changingCall.TransferAssistanceToAgentId;
                            }

                            if (changingCall.ApplyRoutingAssitance == true)
                            {
                                // The hunt group ids shift along one place: Previous becomes
                                // Initial, then the current target becomes Previous.
                                changingCall.InitialTransferAssistanceToHuntGroupId = changingCall.PreviousTransferAssistanceToHuntGroupId;
                                changingCall.PreviousTransferAssistanceToHuntGroupId = changingCall.RoutingAssitanceHGID;

                            }
                            else if (changingCall.TransferAssistanceToHuntGroupId != 0 && changingCall.TransferAssistanceToHuntGroupId != -1)
                            {
                                changingCall.InitialTransferAssistanceToHuntGroupId = changingCall.PreviousTransferAssistanceToHuntGroupId;
                                changingCall.PreviousTransferAssistanceToHuntGroupId = changingCall.TransferAssistanceToHuntGroupId;
                            }
                            changingCall.TransferAssistanceAgentId = -1;
                            changingCall.TransferAssistanceHuntGroupId = -1;
                            ClearTransferPending(changingCall);
                        }

                        if (!forceChangingEndAsAnsweredLeg || transferUpdated)
                        {
                            ApplyFirstAnswerFields(changingCall, changingEnd);

                            return true;
                        }
                    }
                    else
                    {
                        // This is an enquiry call from a transfer setup. It is marked once per
                        // end, and line 435 returns true even if the first answer fields are not
                        // applied.
                        if (!changingEnd.IsTransferSetupAnswered)
                        {
                            #region TSA
                            changingEnd.IsTransferSetup = true;
                            changingEnd.IsTransferSetupAnswered = true;
                            changingEnd.FirstTransferSetupAnswered = true;
                            changingCall.FirstTransferSetupAnsweredThisTime = true;

                            // The related call's latest segment, the last one in its list, is told
                            // that its transfer setup was answered. It is not told if that segment
                            // is itself a transfer setup.
                            if (changingCall.RelatedCallID != 0 && changingCall.RelatedCallID != -1)
                            {
                                Dictionary<string, List<CallList>> c = null;

                                lock (knownCallsLock)
                                {
                                    if (_knownCalls.TryGetValue(switchId,out c))
                                    {
                                        List<CallList> relatedCalls = null;

                                        if (c.TryGetValue(changingCall.RelatedCallID.ToString(),out relatedCalls))
                                        {
                                            if (relatedCalls.Count > 0)
                                            {
                                                CallList relatedCall = relatedCalls[relatedCalls.Count - 1];

                                                if (relatedCall.IsTransferSetup == false)
                                                {
                                                    relatedCall.TransferSetupAnswered = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Whether answering an enquiry call counts as first answered is set by
                            // a business rule.
                            if (CurrentConfiguration.BusinessRules.EnquiryCallIsAnswered == true)
                            {
                                ApplyFirstAnswerFields(changingCall, changingEnd);
                            }

                            return true;
                            #endregion
                        }
                    }
                }
                else
                {
                    //First answered already true no change
                    return false;
                }
            }
            else
            {
                // A false newstate clears the flag instead. The result of ClearFirstAnswered
                // becomes the change result.
                return ClearFirstAnswered(changingEnd);
            }

            return false;
        }

        /// <summary>
        /// This will perform operations that occur when a call seqment is answered.
        /// </summary>
        /// <param name="changingCall">The call segmeny</param>
        /// <param name="changingEnd">The end segment</param>
        private void ApplyFirstAnswerFields(CallList changingCall, CallEnd changingEnd)
        {
            if (changingCall.ParkingInvolvemnent == true)
            {
                changingCall.ConnectedSinceParkingInvolvement = true;
            }

            // Trip the first answer flag
            if (!changingEnd.IEndFlag)
            {
                Galdevia.Sbcc.EventLogging.PerformanceCounters.IncrementFirstAnswer();
            }

            // Do not set flags again for transfers after trip.....
            if (changingCall.TransferReturn == false)
            {
                changingEnd.FirstAnswered = true;
                changingCall.FirstAnsweredThisTime = true;

                // When the call is answered reset the current ability to target re direct.
                changingEnd.CanReTarget = false;
                changingEnd.CanReTargetThisTime = false;

                UpdateReceivingAgentCallSetOnFirstAnswer(changingEnd);

                changingEnd.IsAtParkSlot = false;
            }

            //Mark the call as answered if this call has answered
            if (changingCall.EndList.Count >= 2 && changingCall.EndList[0].StateID == (int)CallState.Alerting
                && changingCall.EndList[1].StateID == (int)CallState.Alerting)
            {
                changingCall.CallHasAnswered = true;
            }

            changingEnd.IsAnswered = true;

            // When the call is answered reset the current ability to target re direct.
            changingEnd.CanReTarget = false;
            changingEnd.CanReTargetThisTime = false;

            // Copy the current index intp the target index flag.
            changingEnd.PreviousAgentTargetIndex = changingEnd.CurrentAgentTargetIndex;

            // The routing assistance hunt group is used once: it is copied into Previous and then
            // reset to 0. When the call is not a transfer setup, line 553 later sets it to -1
            // instead.
            if (changingCall.RoutingAssitanceHGID != 0 && changingCall.RoutingAssitanceHGID != -1)
            {
                if (changingCall.ApplyRoutingAssitance == true)
                {
                    if (changingCall.TransferAssistanceHuntGroupId != -1)
                    {
                        changingCall.InitialTransferAssistanceToHuntGroupId = changingCall.PreviousTransferAssistanceToHuntGroupId;
                       changingCall.PreviousTransferAssistanceToHuntGroupId = changingCall.RoutingAssitanceHGID;
                    }
                }
                changingCall.RoutingAssitanceHGID = 0;
            }

            // This must run before SetAnsweredOther and before the transfer clearing below,
            // because it consumes the overflow and transfer index flags set earlier in the
            // segment.
            ProvideTransferandOverflowingIndices(changingCall);

            changingCall.ApplyRoutingAssitance = false;

            // This needs the AnsweredOtherPending fields as they were before the answer.
            // SetAnsweredOther then clears them itself.
            SetAnsweredOther(changingCall, changingEnd);
        
            changingEnd.IsRefused = false;
            changingEnd.IsLost = false;
            changingEnd.IsMissed = false;

            // Clear Transfer states.
            if (!changingCall.IsTransferSetup)
            {
                if (!changingEnd.IEndFlag)
                {
                    if (!changingEnd.IsAutoTransfer)
                    {
                        // The previous transfer targets are wiped only for a non-initiating end
                        // that was not reached through an automatic or manual transfer. Otherwise
                        // they are kept for reporting.
                        if (!changingEnd.IsManualTransfer)
                        {
                            changingCall.PreviousTransferAssistanceToAgentId = -1;
                            changingCall.PreviousTransferAssistanceToHuntGroupId = -1;
                        }
                    }
                }

                if (changingCall.TransferReturn == true)
                {
                    changingCall.TransferReturn = false;
                    changingEnd.TransferReturn = true;
                    // The return hunt group is read before line 554 resets
                    // TransferAssistanceToHuntGroupId to -1.
                    changingEnd.TransferReturnHGID = changingCall.TransferAssistanceToHuntGroupId;
                    changingCall.PreviousTransferAssistanceToAgentId = -1;
                    changingCall.PreviousTransferAssistanceToHuntGroupId = -1;
                }

                ClearTransferPending(changingCall);

                changingCall.IsBeingTransferred = false;
                changingCall.RoutingAssitanceHGID = -1;
                changingCall.TransferAssistanceToHuntGroupId = -1;
                changingCall.TransferAssistanceToAgentId = -1;
            }
        }

        /// <summary>
        /// Update the current call set on the incoming end, the target Id  is probablt on the redirecting end, its stops 
        /// the call registering as logged out
        /// </summary>
        /// <param name="changingEnd">The end we are changing</param>
        private void UpdateReceivingAgentCallSetOnFirstAnswer(CallEnd changingEnd)
        {
            // These branches are checked in order. Retrieval from a park slot wins over a first
            // transfer, and anything else is treated as a consult merge.
            if(changingEnd.IsAtParkSlot == true)
            {
                CurrentUserCallInformationHandler.MarkConnected(changingEnd.AgentID, BaseCallInformation.GetCallInformation(changingEnd, CallInformationActionState.AgentRetrievedFromPark));
            }
            else if(changingEnd.FirstTransfer == true)
            {
                CurrentUserCallInformationHandler.MarkConnected(changingEnd.AgentID, BaseCallInformation.GetCallInformation(changingEnd, CallInformationActionState.AgentReceivedEndAfterTransfer));
            }
            else 
            {
                // Merge consult end with agent call set.
                CurrentUserCallInformationHandler.MarkConnected(changingEnd.AgentID, BaseCallInformation.GetCallInformation(changingEnd, CallInformationActionState.MergedFromConsult));
            }
        }

        /// <summary>
        /// This will copy the overflow and transfer index values into  the switch and changing call end
        /// </summary>
        /// <param name="changingCall">The call we are changing</param>
        private static void ProvideTransferandOverflowingIndices(CallList changingCall)
        {
            // Each pending index is copied once, only to the second end of the list, and then
            // flagged as set this time. With fewer than two ends, the flag still moves but nothing
            // is copied.
            if (changingCall.OverflowedThisSegment == true)
            {
                changingCall.OverflowedThisSegment = false;
                changingCall.OverflowIndexSetThisTime = true;
                if (changingCall.EndList.Count >= 2)
                {
                    changingCall.EndList[1].OverflowIndex = changingCall.OverflowIndex;
                }
            }

            if (changingCall.HasSetTransferIndex == true)
            {
                changingCall.HasSetTransferIndex = false;
                changingCall.TransferIndexSetThisTime = true;
                if (changingCall.EndList.Count >= 2)
                {
                    changingCall.EndList[1].TransferIndex = changingCall.TransferIndex;
                }
            }
        }

        /// <summary>
        /// This will check the answered other pending flag and apply a cleared to the agent using and answered 
        /// other value on the station.
        /// </summary>
        /// <param name="changingCall">The call we are changing</param>
        /// <param name="changingEnd">The end we are changing</param>
        private void SetAnsweredOther(CallList changingCall, CallEnd changingEnd)
        {
            // Answered other applies only to ends whose IEndFlag is false.
            if (!changingEnd.IEndFlag)
            {
                bool receivingEndHasHg = false;
                bool receivingAgentIsOnHg = false;
                bool markItAnsweredOther = false;

                // The values 0 and -1 mean no hunt group or no agent. Membership is looked up only
                // when both ids are real.
                if (changingEnd.HGID != 0 && changingEnd.HGID != -1)
                {
                    receivingEndHasHg = true;
                    if (changingEnd.AgentID != 0 && changingEnd.AgentID != -1)
                    {
                        receivingAgentIsOnHg = CurrentDeviceHandler.GetUserIsHuntGroupMember(changingEnd.HGID, changingEnd.AgentID);
                    }
                }

                if (changingCall.AnsweredOtherPending == true)
                {
                    markItAnsweredOther = true;

                    if (receivingEndHasHg == true)
                    {
                        // A member of the receiving hunt group answering the group's call is a
                        // normal answer, not an answered other.
                        if (receivingAgentIsOnHg == true)
                        {
                            markItAnsweredOther = false;
                        }
                    }

                    if (markItAnsweredOther == true)
                    {
                        //If enterprise transfer, we have to do this @ 'TransferInitiatedEvent'
                        TraceLogger.CallsTrace(string.Format(" Answered Other - Have Hunt Group {0} : Member of Hunt Group {1} Reason : {2}", receivingEndHasHg, receivingAgentIsOnHg, changingCall.AnsweredOtherPendingReason));

                        if(changingCall.AnsweredOtherPendingReason == AnsweredOtherPendingReasons.ParkUnpark || changingCall.AnsweredOtherPendingReason == AnsweredOtherPendingReasons.SupervisorIntrusion)
                        {
                            //Don't consider it as setting AO
                        }
                        else
                        {
                            // An agent answering a call pending for that same agent is not an
                            // answered other. An agent id of 0 sets the flag but updates no call
                            // sets.
                            if (changingEnd.AgentID != changingCall.AnsweredOtherPendingAgentId)
                            {
                                changingEnd.IsAnsweredOther = true;
                                changingEnd.AnsweredOtherAgentId = changingCall.AnsweredOtherPendingAgentId;

                                UpdateAnsweredOtherForTransferredCall(changingCall);

                                if(changingCall.AnsweredOtherPendingAgentId != 0)
                                {
                                    CurrentUserCallInformationHandler.MarkConnected(changingEnd.AgentID, BaseCallInformation.GetCallInformation(changingEnd, CallInformationActionState.LoggedAnsweredOther));
                                    CurrentUserCallInformationHandler.MarkCleared(changingEnd.AnsweredOtherAgentId, BaseCallInformation.GetCallInformation(changingEnd, CallInformationActionState.MarkSilentlyByClearingCall));
                                }
                            }
                        }
                    }
                    // The pending state is cleared even when nothing was marked, so it never
                    // carries over to a later answer. The reason is kept here, unlike at line 704.
                    changingCall.AnsweredOtherPending = false;
                    changingCall.AnsweredOtherPendingAgentId = 0;
                }
                else //This means assumption of else , if AO is false 
                {
                    if (receivingEndHasHg == true)
                    {
                        if (receivingAgentIsOnHg == false)
                        {
                            //If enterprise transfer, we have to do this @ 'TransferInitiatedEvent'
                            TraceLogger.CallsTrace(string.Format(" Answered Other - Have Hunt Group {0} : Member of Hunt Group {1} Reason : {2}", receivingEndHasHg, receivingAgentIsOnHg, changingCall.AnsweredOtherPendingReason));
                            // Park and unpark, and a first transfer set this segment without
                            // overflowing, do not count as answered other when a non-member
                            // answers.
                            if (!(changingCall.AnsweredOtherPendingReason == AnsweredOtherPendingReasons.ParkUnpark || (changingCall.FirstTransferSetThisTime && !changingCall.HasSetOverflowing)))
                            {
                                changingEnd.IsAnsweredOther = true;
                                changingEnd.AnsweredOtherAgentId = changingCall.AnsweredOtherPendingAgentId;
                                CurrentUserCallInformationHandler.MarkCleared(changingEnd.AnsweredOtherAgentId, BaseCallInformation.GetCallInformation(changingEnd, CallInformationActionState.MarkSilentlyByClearingCall));

                            }
                            else  //Case of Park TC , when an agent is blind transferring a call to HG, here HG is not answered, so agent will be removed from HG call set. 
                            {
                                // For a parked blind transfer, the transferring agent is cleared
                                // and the park slot is keyed by that agent's id.
                                if (changingCall.ParkingInvolvemnent == true)
                                {
                                    //This is blind transfer, and hence in this case its being parked
                                    changingEnd.IsAnsweredOther = true;
                                    changingEnd.AnsweredOtherAgentId = changingEnd.TransferFromAgentId;
                                    CurrentUserCallInformationHandler.MarkCleared(changingEnd.AnsweredOtherAgentId, BaseCallInformation.GetCallInformation(changingEnd, CallInformationActionState.LoggedParkedCall));

                                    changingEnd.ParkSlot = changingEnd.TransferFromAgentId.ToString();
                                    changingCall.ParkPickup = true;
                                    ClearHuntGroupCall(changingEnd);
                                }
                            }

                            changingCall.AnsweredOtherPending = false;
                            changingCall.AnsweredOtherPendingAgentId = 0;
                            changingCall.AnsweredOtherPendingReason = AnsweredOtherPendingReasons.None;
                        }
                        else //When First Answered TSA to Hunt Group, AO applicable on agent as well as hunt group,
                             //Diff Case Overflow to Agent , AO applicable on overflowed agent not group.
                        {
                            // A transfer setup that overflowed to a member passes the answered
                            // other on to the parent call. The pending fields are not cleared on
                            // this path.
                            if (changingCall.IsTransferSetup == true && changingEnd.IsOverflowed == true)
                            {
                                UpdateAnsweredOtherForTransferredCall(changingCall);
                            }
                            else if(changingCall.ParkingInvolvemnent == true)
                            {
                                //This is blind transfer, and hence in this case its being parked
                                changingEnd.ParkSlot = changingEnd.TransferFromAgentId.ToString();
                            }
                        }
                    }
                }  

            }
        }

        /// <summary>
        /// This will mark any destination of the call as answered on a call we handed off {Transferred}
        /// </summary>
        /// <param name="changingCall">The call handed off}</param>
        private void UpdateAnsweredOtherForTransferredCall(CallList changingCall)
        {
            if (changingCall.IsTransferSetup == true)
            {
                // The parent is found through RelatedCallID, and only on the answer that set
                // FirstAnsweredThisTime in this pass.
                if (changingCall.FirstAnsweredThisTime == true)
                {
                    // Access the first end to our end of the transfer.
                    CallList parent = RetrieveCallListItem(changingCall.SwitchID, changingCall.RelatedCallID);
                    if (parent != null)
                    {
                        parent.IsTransferSetupCallRoutedtoOther = true;
                        parent.AnsweredOtherPending = true;
                        parent.AnsweredOtherPendingAgentId = changingCall.AnsweredOtherPendingAgentId;
                        parent.AnsweredOtherPendingReason = AnsweredOtherPendingReasons.TransferSetup;
                    }
                }
            }
        }

        ///<summary>
        /// This will update AO pending related fields for the end on the call.
        ///</summary>
        ///<param name="cl"> CallList </param>
        ///<param name="rce"> CallEnd </param>
        ///<param name="reason"> Reason for Answered-Other Pending. </param>
        private static void UpdateAnsweredOtherPending(CallList cl, CallEnd rce, AnsweredOtherPendingReasons reason)
        {
            // The first pending agent is kept once, in the Original fields. Later calls only
            // overwrite the current agent.
            if (!cl.AnsweredOtherPending)
            {
                cl.AnsweredOtherPending = true;
                cl.AnsweredOtherPendingReason = reason;
                cl.AnsweredOtherPendingAgentId = rce.AgentID;
                // The hunt group field holds the agent id, as its own comment says.
                cl.AnsweredOtherPendingHuntgroupId = rce.AgentID; //means not huntgroup
            }
            else
            {
                if (cl.AnsweredOtherPendingOriginalAgentId == 0)
                {
                    cl.AnsweredOtherPendingOriginalAgentId = cl.AnsweredOtherPendingAgentId;
                    cl.AnsweredOtherPendingOriginalHuntgroupId = cl.AnsweredOtherPendingHuntgroupId;
                }

                cl.AnsweredOtherPendingAgentId = rce.AgentID;
                cl.AnsweredOtherPendingHuntgroupId = rce.AgentID; //means not huntgroup

            }
        }
    }
}
