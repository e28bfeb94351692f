/*
 * Updates the receiving end of a call when a notification shows it has moved to another hunt
 * group, another agent, a trunk or a voicemail channel. Each path decides whether the end really
 * changed, mostly through UpdateEndChangeEx. The caller reads the outcome from the ref flags
 * changedState and requireChange and from the bits ORed into changedReason. The trunk and
 * voicemail paths then pass the same ref state on to UpdateReceivingEnd, sometimes by way of
 * ProcessVoicemailChange. Across these methods, ids and channels of 0 or -1 both mean "not set".
 */
using System;
using System.Security.Cryptography;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.Rtce;
using Galdevia.Sbcc.State;
using Galdevia.Sbcc.Rtce.Objects;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.CSTA;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using CallEnd = Galdevia.Sbcc.Rtce.Objects.CallEnd;
using CallList = Galdevia.Sbcc.Rtce.Objects.CallList;

namespace Galdevia.Sbcc.Encoders
{
    public partial class SbccRtceEncoder: BaseEncoder, ICallEncoder, IStaticEncoder
    {
		/// <summary>
		/// Marks the receiving end as an automatic transfer and resets the call list's previous
		/// assistance ids to -1. It fills the end's transfer-from agent and hunt group only when
		/// they are unset and the call list holds a set assistance value. Example:
		/// TransferFromAgentId 0 with TransferAssistanceAgentId 12 gives 12, while an existing
		/// TransferFromAgentId of 7 stays 7.
		/// </summary>
		private static void SetTransferSourceInformation(CallList cl, CallEnd rce)
		{
			rce.IsAutoTransfer = true;			
			cl.PreviousTransferAssistanceToAgentId = -1;
			cl.PreviousTransferAssistanceToHuntGroupId = -1;

			if (rce.TransferFromAgentId == 0 || rce.TransferFromAgentId == -1)
			{
				if (cl.TransferAssistanceAgentId != 0 && cl.TransferAssistanceAgentId != -1)
				{
					rce.TransferFromAgentId = cl.TransferAssistanceAgentId;
				}
			}

			if (rce.TransferFromHuntGroupId == 0 || rce.TransferFromHuntGroupId == -1)
			{
				if (cl.TransferAssistanceHuntGroupId != 0 && cl.TransferAssistanceHuntGroupId != -1)
				{
					rce.TransferFromHuntGroupId = cl.TransferAssistanceHuntGroupId;
				}
			}
		}

        #region update methods

		/// <summary>
		/// Handles a receiving end whose hunt group changed. A new id of 0 is ignored unless the
		/// owner destroyed the call. A three-way member on hold is left as it is and requireChange
		/// is cleared. Otherwise the change is applied, requireChange mirrors the result, and
		/// SbccState and TransferAssistance are added.
		/// </summary>
		private void UpdateReceivingEndAgentChangeDueToHuntgroup(ICallNotification callSource, int switchId, CSTARoutingIdentifier callRouting,
			ref DateTime eventTime, CallList cl, DestroyState destroying, CallEnd ice, CallEnd rce, 
			ref Boolean changedState, ref Boolean requireChange, ref ReasonForChange changedReason, CallState receivingDeviceCallEndState, int newAgentId, int newHGID, bool vmTransfer)
		{
			TraceLogger.CallsTrace(string.Format(" {0} Update End - changed hunt group id old:{1}, new: {2}",
				HostIPAddress(switchId), rce.HGID, newHGID));

			// This early return leaves changedState and requireChange as the caller passed them;
			// only the hold case below clears requireChange.
			if ( (destroying != DestroyState.OwnerDestroyedCall) && (newHGID == 0))
			{
				TraceLogger.CallsTrace(string.Format(" {0} Update End (ignored)- changed hunt group id old:{1}, new: {2}",
					HostIPAddress(switchId), rce.HGID, newHGID));
				return;
			}

			
			// Hold detection here looks at the initiating end as well as the receiving device's
			// state.
			bool isHoldState = RetrieveIsHoldState(ice, receivingDeviceCallEndState);
			if ((rce.StateID == (int)CallState.ConnectedThreeWayMember) &&
				isHoldState == true)
			{
				TraceLogger.CallsTrace(string.Format(" {0} Update End (ignored, receiving end is holding)- changed hunt group id old:{1}, new: {2}",
					HostIPAddress(switchId), rce.HGID, newHGID));
				requireChange = false;
				return;
			}

			UpdateEndChangeEx(callSource, eventTime, switchId, callRouting, destroying, cl, ice, rce, newAgentId, 
				newHGID, ref changedState, requireChange, ref changedReason, vmTransfer, true);

			// Overwriting requireChange with the result means the caller sees true only when the
			// end actually changed.
			requireChange = changedState;
			if (requireChange == true)
			{
				changedReason |= ReasonForChange.SbccState;
				changedReason |= ReasonForChange.TransferAssistance;
			}
		}

		/// <summary>
		/// Chooses the transfer-return reason for UpdateEndChange. A transfer-return call uses
		/// TransferAssistance with the call list's assistance hunt group; any other call uses
		/// Transfer with -1. The result is written to changedState and also returned, so callers
		/// that assign the return value get the same thing. requireChange is input only here.
		/// </summary>
		private bool UpdateEndChangeEx(ICallNotification callSource, DateTime eventTime, int switchId, CSTARoutingIdentifier callRouting, DestroyState destroying,
			CallList cl, CallEnd ice, CallEnd rce, int newAgentId, int newHGID, ref Boolean changedState, Boolean requireChange, 
			ref ReasonForChange changedReason, bool vmTransfer, bool allowZeroCheck)
		{
			if (cl.TransferReturn == true)
			{
				int huntgroupValue = cl.TransferAssistanceHuntGroupId;
				changedState = UpdateEndChange(callSource, eventTime, switchId, callRouting, destroying, 
					cl, ice, rce, newAgentId, newHGID, TransferReturnReason.TransferAssistance, huntgroupValue, vmTransfer, ref changedReason, allowZeroCheck);
				if (requireChange == true)
				{
					// This tests the caller's requireChange, not the new changedState, so
					// BillingTransferAssistance can be added even when UpdateEndChange reported no
					// change.
					changedReason |= ReasonForChange.BillingTransferAssistance;
				}
			}
			else
			{
				changedState = UpdateEndChange(callSource, eventTime, switchId, callRouting, destroying, 
					cl, ice, rce, newAgentId, newHGID, TransferReturnReason.Transfer, -1, vmTransfer, ref changedReason, allowZeroCheck);
			}

			return changedState;
		}

		/// <summary>
		/// Agent-to-agent move on the receiving end. Parking involvement is cleared before anything
		/// else, and -1 is passed as the hunt group so only the agent changes. AgentToAgentChange
		/// is added only when the change took effect.
		/// </summary>
		private void UpdateReceivingEndChangeFromAgentToAlternateAgent(ICallNotification callSource, ref DateTime eventTime, int switchId, 
			CSTARoutingIdentifier callRouting, CallList cl, DestroyState destroying, CallEnd ice, CallEnd rce, ref Boolean changedState, ref Boolean requireChange, ref ReasonForChange changedReason, 
			int newAgentId, bool vmTransfer)
		{
			ClearParkingInvolvement(cl);

			TraceLogger.CallsTrace(string.Format(" {0} Update End - changed agent id old:{1}, new: {2}",
				HostIPAddress(switchId), rce.AgentID, newAgentId));

			changedState = UpdateEndChangeEx (callSource, eventTime, switchId, callRouting, destroying, 
				cl, ice, rce, newAgentId, -1, ref changedState, requireChange, ref changedReason, vmTransfer, true);

			requireChange = changedState;
			if (requireChange == true)
			{
				changedReason |= ReasonForChange.AgentToAgentChange;
            }
        }

		/// <summary>
		/// Handles a receiving end that had no agent. Unlike the sibling paths, requireChange is
		/// not reassigned here, so the NewCall flag depends on the value the caller passed in.
		/// After the change, the hunt group is recomputed from the receiving device's initiating
		/// state. The two out values from that call are not read afterwards.
		/// </summary>
		private void UpdateReceivingEndToNewAgent(ICallNotification callSource, ref DateTime eventTime, int switchId, CSTARoutingIdentifier callRouting,
			DestroyState destroying, CallList cl, CallEnd ice, CallEnd rce,
			ref Boolean changedState, ref Boolean requireChange, ref ReasonForChange changedReason,
			int newAgentId, bool vmTransfer)
		{
			TraceLogger.CallsTrace(string.Format(" {0} Update End - previous agent id 0", HostIPAddress(switchId)));
            changedState = UpdateEndChangeEx (callSource, eventTime, switchId, callRouting, destroying, 
				cl, ice, rce, newAgentId, -1, ref changedState, requireChange, ref changedReason, vmTransfer, true);

            if (requireChange == true)
            {
                changedReason |= ReasonForChange.NewCall;
            }

            CallState receivingDeviceInitiatingState= GetInitiatingState(callSource,callSource.Identifiers.ReceivingDevice, cl);
            bool crsInvolved = false;
            int huntgroupId = -1;
            UpdateHuntGroupValue(switchId, callRouting, cl, destroying, ice, rce, receivingDeviceInitiatingState, out crsInvolved, out huntgroupId, false);
        }
		/// <summary>
		/// Updates the receiving end when the receiving device is a trunk. It returns false when it
		/// has finished the end itself, either through SCN handling or for an unknown device during
		/// destruction; both early exits mark the end changed and bump its watermark. Otherwise it
		/// returns true after handing on to UpdateReceivingEnd.
		/// </summary>
		private bool UpdateReceivingEndWhenTrunk(ICallNotification callSource, ref DateTime eventTime, int switchId, CSTARoutingIdentifier callRouting,
			DestroyState destroying, IBaseNotification receivingDevice,string referenceId, long transactionValue, ref DateTime destroyTime, 
			CallList cl, ref Boolean changedCallState, ref ReasonForChange changedReceivingEnd, CallEnd ice, CallEnd rce, bool networkUpdate,
			ref ReasonForNetworkInformation reason, ref bool changedState, ref bool requireChange, ref ReasonForChange changedReason,
			CallState receivingDeviceCallEndState)
		{
			bool trunkInvolved = false;
			// An initiating end on a real trunk channel (neither 0 nor -1) makes this
			// trunk-to-trunk. That also keeps the hunt group data on the receiving end, because
			// ClearHuntGroupCall runs only when no trunk is involved.
			if ((ice.TrunkChannelID != 0) && (ice.TrunkChannelID != -1))
			{
				rce.IsTrunkToTrunk = true;
				trunkInvolved = true;
			}

			// A nonzero voicemail channel means the end was on voicemail, so it is moved off
			// voicemail first. That call overwrites changedState.
			if (rce.VMChannelID != 0)
			{
				UpdateEndFromVoicemailToTrunk(callSource, ref eventTime, switchId, callRouting, destroying, 
					cl, ice, rce, ref changedState);
			}
			
			if (trunkInvolved == false)
			{
				ClearHuntGroupCall(rce);
			}

			// Agent end going to a trunk. For an unknown device the end is simply flagged as a
			// zero-end continuation. Otherwise the end is changed to agent 0 and hunt group 0,
			// with no voicemail transfer and no zero check.
			if (rce.AgentID != 0)
			{
				TraceLogger.CallsTrace(string.Format(" {0} Update End - agent to trunk", HostIPAddress(switchId)));
				UpdateAnsweredOtherPending(cl, rce, AnsweredOtherPendingReasons.AgentToTrunk);
				if (receivingDevice.Type == NotificationType.ReceivingEndIsUnknown)
				{
                    changedState = true;
					changedReason |= ReasonForChange.ZeroEndContinuation;
				}
				else
				{
					changedState = UpdateEndChangeEx(callSource, eventTime, switchId, callRouting, destroying, 
						cl, ice, rce, 0, 0, ref changedState, requireChange, ref changedReason, false, false);
				}

				// Network updates take the SCN path. If the end's hunt group is not found, or
				// belongs to another switch, the call is treated as a refused SCN call and
				// changedState ends false. Otherwise the call is closed as forwarded or abandoned
				// and its data is sent.
				if ((changedState == true) && (networkUpdate == true))
				{
					reason = ReasonForNetworkInformation.ProbableSCNNetwork;
					IHuntgroupNotification iHG = CurrentDeviceHandler.GetHuntgroupObjectByIdentifier(rce.HGID.ToString());
                    if ((iHG == null) || (iHG.SwitchIdentifier != switchId))
                    {
                        // The stored call list keeps its ends; only the clone drops the end at
                        // index 1 and is updated. EndList must hold at least two ends here, or
                        // RemoveAt throws ArgumentOutOfRangeException.
                        CallList localCL = (CallList)cl.Clone();
                        localCL.EndList.RemoveAt(1);
                        localCL.SCNInformation.IsSCNCall = false;
                        Update(switchId, localCL.CallID.ToString(), localCL);

                        TraceLogger.CallsTrace(string.Format("PerformCallEvent - Update Call[SCN Refused] :{0}", Status(referenceId, localCL)));
                        changedState = false;
                    }
                    else
                    {
					    reason = ReasonForNetworkInformation.CallForwardedNetwork;
					    // Any destroy state other than NotDestroyed replaces CallForwardedNetwork
					    // with PCERAbandoned.
					    if (destroying != DestroyState.NotDestroyed)
					    {
						    reason = ReasonForNetworkInformation.PCERAbandoned;
					    }
                        // DateTime.MinValue stands for "no destroy time given"; in that case the
                        // configured current time is used instead.
                        if (destroyTime != DateTime.MinValue)
                        {
                            rce.DestroyDate = destroyTime;
                        }
                        else
                        {
                            rce.DestroyDate = CurrentConfiguration.CurrentTime;
                        }
                        cl.SetLastDestroyDate(rce.DestroyDate);
                        SetRefusedAndMissed(cl, rce);
                        SendCallData(switchId, transactionValue, cl.CallID.ToString(), cl);
                    }

					// Both SCN outcomes reach this exit, add the same flags, fold changedState
					// into changedCallState and return false, so the caller skips the regular
					// trunk update.
					changedReason |= ReasonForChange.EndEndFromAgentToTrunk;
					changedReason |= ReasonForChange.SCNStateChange;
					changedCallState |= changedState;
					changedReceivingEnd = changedReason;
					rce.HasChanged = true;
					rce.NewCallEndsWaterMark++;
					return false;	
				}
			}

			// An unknown receiving device during destruction closes the end with changedState
			// false. While the call is not being destroyed, processing simply continues.
			if (receivingDevice.Type == NotificationType.ReceivingEndIsUnknown)
			{
				if (destroying != DestroyState.NotDestroyed)
				{
					changedReason |= ReasonForChange.EndEndFromAgentToTrunk;
					changedReason |= ReasonForChange.ZeroEndContinuation;
					changedState = false;
					changedCallState |= changedState;
					changedReceivingEnd = changedReason;
					rce.HasChanged = true;
					rce.NewCallEndsWaterMark++;
					return false;				
				}
            }
            else
            {
                if (destroying == DestroyState.NotDestroyed)
                {
                    // The device identifier is parsed as a trunk channel; Int16.Parse throws for
                    // text that is not numeric or is outside the Int16 range. Channels 0 and -1
                    // are ignored, -2 fills only an unset channel, and any other value replaces
                    // the current one. Example: stored 5 with -2 stays 5, and stored 5 with 9
                    // becomes 9.
                    Int16 channel = Int16.Parse(receivingDevice.Identifier);
                    if ((channel != -1) && (channel != 0))
                    {
                        if (channel == -2)
                        {
                            if ((rce.TrunkChannelID == -1) || (rce.TrunkChannelID == 0))
                            {
                                rce.TrunkChannelID = channel;
                            }
                        }
                        else
                        {
                            rce.TrunkChannelID = channel;
                        }
                    }
                }
            }

            // A differing state counts as a change unless a three-way member moves to hold, which
            // is logged as suppressed. This step can only set changedState to true; it never
            // clears a change found earlier.
            if (rce.StateID != (int)receivingDeviceCallEndState)
            {
                bool isHoldState = RetrieveIsHoldState(receivingDeviceCallEndState);
                if ((rce.StateID == (int)CallState.ConnectedThreeWayMember) &&
                    isHoldState == true)
                {
                    TraceLogger.RTCEVerboseCallTrace(string.Format(" {0} Update End - trunk state change(suppressed) {1} : {2} - {3}", 
                        HostIPAddress(switchId), rce.StateID, receivingDeviceCallEndState, isHoldState));
                }
                else
                {
                    TraceLogger.RTCEVerboseCallTrace(string.Format(" {0} Update End - trunk state change {1} : {2} - {3}", 
                        HostIPAddress(switchId), rce.StateID, receivingDeviceCallEndState, isHoldState));
                    changedState = true;
                }
            }
			// requireChange takes the accumulated changedState before the SbccState and TrunkId
			// flags are added.
			requireChange = changedState;

			if (changedState == true)
			{
				changedReason |= ReasonForChange.SbccState;
				changedReason |= ReasonForChange.TrunkId;
			}

			// UpdateReceivingEnd receives rce by ref, so it may replace the end object the caller
			// holds.
			UpdateReceivingEnd(callSource, switchId, receivingDevice, callRouting, ref eventTime, transactionValue, 
				ref destroyTime, cl, ref changedCallState, ref changedReceivingEnd, destroying, 
				ice, ref rce, ref changedState, ref requireChange, ref changedReason, receivingDeviceCallEndState);
			
			return true;
		}

		/// <summary>
		/// Takes an end off voicemail before it moves to a trunk. The pending reason is recorded
		/// and the voicemail fields are cleared before the end is changed to ids 0, with vmTransfer
		/// true. changedReason and requireChange are locals, so only changedState reaches the
		/// caller.
		/// </summary>
		private void UpdateEndFromVoicemailToTrunk(ICallNotification callSource, ref DateTime eventTime, int switchId, CSTARoutingIdentifier callRouting, 
			DestroyState destroying, CallList cl, CallEnd ice, CallEnd rce, ref Boolean changedState)
		{
			UpdateAnsweredOtherPending(cl, rce, AnsweredOtherPendingReasons.AgentToVoicemail);
			CleanUpReceivingEndVoicemailFields(destroying, rce);

            ReasonForChange changedReason = ReasonForChange.None;
			bool requireChange = false;
			changedState = UpdateEndChangeEx (callSource, eventTime, switchId, callRouting, destroying, 
				cl, ice, rce, 0, 0, ref changedState, requireChange, ref changedReason, true, false);
		}
		/// <summary>
		/// Routes a move onto voicemail in a fixed order. An agent end is checked first and marked
		/// cleared in the user call information; a hunt group end is checked next. Each of these
		/// returns after its own handler. Otherwise the end is either already on voicemail or
		/// reaching it for the first time, and both cases then go through ProcessVoicemailChange.
		/// </summary>
		private void UpdateReceivingEndWhenVoicemail(ICallNotification callSource, ref DateTime eventTime, int switchId, CSTARoutingIdentifier callRouting,
			IBaseNotification receivingDevice, long transactionValue, ref DateTime destroyTime,
			CallList cl, ref Boolean changedCallState, ref ReasonForChange changedReceivingEnd,
			DestroyState destroying, CallEnd ice, CallEnd rce, ref Boolean changedState, ref Boolean requireChange,
			ref ReasonForChange changedReason, CallState receivingDeviceCallEndState)
		{
			int agentId = 0;
			int huntgroupId = 0;

			if (rce.AgentID != 0)
			{
				agentId = rce.AgentID;
				CurrentUserCallInformationHandler.MarkCleared(rce.AgentID, 
					BaseCallInformation.GetCallInformation(rce, CallInformationActionState.Cleared));
				UpdateReceivingEndFromAgentToVoicemail(callSource, ref eventTime, switchId, callRouting, receivingDevice, transactionValue, 
					ref destroyTime, cl, ref changedCallState, ref changedReceivingEnd, destroying, ice, ref rce, 
					ref changedState, ref requireChange, ref changedReason, receivingDeviceCallEndState);
				return;
			}
			
			if (rce.HGID != 0)
			{
				huntgroupId = rce.HGID;
				UpdateReceivingEndFromHuntgroupToVoicemail(callSource, ref eventTime, switchId, callRouting, receivingDevice,transactionValue, 
					ref destroyTime, cl, ref changedCallState, ref changedReceivingEnd, destroying, ice, ref rce, ref changedState, ref requireChange, 
					ref changedReason, receivingDeviceCallEndState);
				return;
			}

			// An existing channel is compared by CheckVoicemailChange. A first arrival on
			// voicemail is always marked changed, whatever UpdateEndChangeEx returned;
			// requireChange is not updated in that branch.
			if (rce.VMChannelID != 0)
			{
				CheckVoicemailChange(callSource, ref eventTime, switchId, callRouting, receivingDevice, cl, destroying, ice, rce, ref changedState, 
					ref requireChange, ref changedReason, receivingDeviceCallEndState);
			}
			else
			{
				TraceLogger.CallsTrace(string.Format(" {0} Update End - vm change", HostIPAddress(switchId)));
				changedState = UpdateEndChangeEx (callSource, eventTime, switchId, callRouting, destroying, 
					cl, ice, rce, 0, 0, ref changedState, requireChange, ref changedReason, false, false);

				// When voicemail is the first receiving end the call has had, the call is flagged
				// as front-ended. Setting HasHadReceivingEnd makes this happen at most once per
				// call list.
				if (cl.HasHadReceivingEnd == false)
				{
					cl.HasHadReceivingEnd = true;
					rce.FrontEndedByVoicemail = true;
					cl.IsFrontEndedByVoiceMailThistime = true;
					changedReason |= ReasonForChange.FrontEndedByVoicemail;
				}

				changedState = true;
				changedReason |= ReasonForChange.SbccState;
				changedReason |= ReasonForChange.VoicemailTransition;
			}

			// This path calls ProcessVoicemailChange even when CheckVoicemailChange found no
			// change. The agent and hunt group paths call it only on a change.
			ProcessVoicemailChange(callSource, ref eventTime, switchId, callRouting, receivingDevice,
				transactionValue, ref destroyTime, cl, ref changedCallState, ref changedReceivingEnd, destroying, ice, ref rce, 
				ref changedState, ref requireChange, ref changedReason, receivingDeviceCallEndState);
		}

		/// <summary>
		/// Stores the parsed voicemail channel, which throws on a non-numeric identifier, and marks
		/// the end as voicemail. TransferIndexSetThisTime is cleared only when a transfer index was
		/// set and the end's hunt group matches the routing hunt group. The updated end then goes
		/// to UpdateReceivingEnd.
		/// </summary>
		private void ProcessVoicemailChange(ICallNotification callSource, ref DateTime eventTime, int switchId, CSTARoutingIdentifier callRouting,
			IBaseNotification receivingDevice, long transactionValue, ref DateTime destroyTime,
			CallList cl, ref Boolean changedCallState, ref ReasonForChange changedReceivingEnd,
			DestroyState destroying, CallEnd ice, ref CallEnd rce, ref Boolean changedState, ref Boolean requireChange,
			ref ReasonForChange changedReason, CallState receivingDeviceCallEndState)
		{
			rce.VMChannelID = Int16.Parse(receivingDevice.Identifier);
			rce.IsVoicemail = true;
			if ((cl.HasSetTransferIndex == true) && (rce.HGID == callRouting.HuntgroupId))
			{
				cl.TransferIndexSetThisTime = false;
			}
			
			UpdateReceivingEnd(callSource, switchId, receivingDevice, callRouting, ref eventTime, transactionValue, 
				ref destroyTime, cl, ref changedCallState, ref changedReceivingEnd, destroying, 
				ice, ref rce, ref changedState, ref requireChange, ref changedReason, receivingDeviceCallEndState);
		}

		/// <summary>
		/// Compares the current voicemail end with the device. A different channel changes the end
		/// to ids 0 and adds VoicemailTransition. The same channel in a new state adds NewCall. The
		/// same channel still in Initiate, while the initiating end is connected and this end is
		/// unanswered, adds SbccState. In every other case changedState keeps the caller's value,
		/// and requireChange is set only in the first case.
		/// </summary>
		private void CheckVoicemailChange(ICallNotification callSource, ref DateTime eventTime, int switchId, CSTARoutingIdentifier callRouting,
			IBaseNotification receivingDevice, CallList cl, DestroyState destroying, CallEnd ice, CallEnd rce, ref Boolean changedState, ref Boolean requireChange, 
			ref ReasonForChange changedReason, CallState receivingDeviceCallEndState)
		{
			if (rce.VMChannelID != Int16.Parse(receivingDevice.Identifier))
			{
				TraceLogger.CallsTrace(string.Format(" {0} Update End - vm change", HostIPAddress(switchId)));
				changedState = UpdateEndChangeEx (callSource, eventTime, switchId, callRouting, destroying, 
					cl, ice, rce, 0, 0, ref changedState, requireChange, ref changedReason, false, false);

				requireChange = changedState;
				if (changedState == true)
				{
					changedReason |= ReasonForChange.SbccState;
					changedReason |= ReasonForChange.VoicemailTransition;
				}
			}
			else
			{
				if (rce.StateID != (int)receivingDeviceCallEndState)
				{
					changedState = true;
					changedReason |= ReasonForChange.SbccState;
					changedReason |= ReasonForChange.NewCall;
				}
				else
				{
					if (receivingDeviceCallEndState == CallState.Initiate)
					{
						// Only this branch checks the initiating end for null.
						if (ice != null)
						{
							if (ice.StateID == (int)CallState.ConnectedMember)
							{
								if (rce.IsAnswered == false)
								{
									changedState = true;
									changedReason |= ReasonForChange.SbccState;
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Hunt group end moving to voicemail. With no channel yet, the pending reason is recorded
		/// when the business rule asks for it, and the voicemail agent is resolved; the channel
		/// itself is not stored on this path. With a channel already set, the end is rechecked and
		/// processed only when it changed.
		/// </summary>
		private void UpdateReceivingEndFromHuntgroupToVoicemail(ICallNotification callSource, ref DateTime eventTime, int switchId, CSTARoutingIdentifier callRouting,
			IBaseNotification receivingDevice, long transactionValue, ref DateTime destroyTime,
			CallList cl, ref Boolean changedCallState, ref ReasonForChange changedReceivingEnd,
			DestroyState destroying, CallEnd ice, ref CallEnd rce, ref Boolean changedState, ref Boolean requireChange,
			ref ReasonForChange changedReason, CallState receivingDeviceCallEndState)
		{
			if (rce.VMChannelID == 0)
			{
				TraceLogger.CallsTrace(string.Format(" {0} Update End - hg to vm", HostIPAddress(switchId)));
				if (CurrentConfiguration.BusinessRules.SetAnsweredOtherOnAgentToVoicemail == true)
				{
					UpdateAnsweredOtherPending(cl, rce, AnsweredOtherPendingReasons.AgentToVoicemail);
				}
				UpdateEndChangeToVoicemailEx(ref eventTime, callRouting, receivingDevice, cl, destroying, rce, 
					ref changedState);

				requireChange = changedState;
				if (changedState == true)
				{
					changedReason |= ReasonForChange.SbccState;
					changedReason |= ReasonForChange.VoicemailTransition;
				}
			}
			else
			{
				CheckVoicemailChange(callSource, ref eventTime, switchId, callRouting, receivingDevice, cl, destroying, ice, rce, 
					ref changedState, ref requireChange, ref changedReason, receivingDeviceCallEndState);

				if (changedState == true)
				{
					ProcessVoicemailChange(callSource, ref eventTime, switchId, callRouting, receivingDevice,
						transactionValue, ref destroyTime, cl, ref changedCallState, ref changedReceivingEnd, destroying, 
						ice, ref rce, ref changedState, ref requireChange, ref changedReason, receivingDeviceCallEndState);
				}
			}
		}

		/// <summary>
		/// Resolves the voicemail agent before changing the end. With hunt group 0 and no resolved
		/// agent, VoicemailAgentID falls back to the current AgentID, yet -1 is still passed on.
		/// Example: HGID 0, device name without "#" and AgentID 42 store 42 and pass -1.
		/// </summary>
		private void UpdateEndChangeToVoicemailEx(ref DateTime eventTime, CSTARoutingIdentifier callRouting,
			IBaseNotification receivingDevice, CallList cl, DestroyState destroying, CallEnd rce, 
			ref Boolean changedState)
		{
			bool receivingDeviceUpdated = false;
			if (rce.HGID == 0)
			{
				receivingDeviceUpdated = UpdateVoicemailAgentId(receivingDevice, rce);
				if (receivingDeviceUpdated == false)
				{
					rce.VoicemailAgentID = rce.AgentID;
				}
			}
			else
			{
				receivingDeviceUpdated = UpdateVoicemailAgentId(receivingDevice, rce);
			}

			if (receivingDeviceUpdated == true)
			{
				changedState = UpdateEndChangeToVoicemail(callRouting, destroying, eventTime, cl, rce, 
					0, rce.VoicemailAgentID);
			}
			else
			{
				changedState = UpdateEndChangeToVoicemail(callRouting, destroying, eventTime, cl, rce, 
					0, -1);
			}
		}
		
		/// <summary>
		/// Follows the same steps as the hunt group variant, but for an end that currently has an
		/// agent.
		/// </summary>
		private void UpdateReceivingEndFromAgentToVoicemail(ICallNotification callSource, ref DateTime eventTime, int switchId, CSTARoutingIdentifier callRouting,
			IBaseNotification receivingDevice, long transactionValue, ref DateTime destroyTime,
			CallList cl, ref Boolean changedCallState, ref ReasonForChange changedReceivingEnd,
			DestroyState destroying, CallEnd ice, ref CallEnd rce, ref Boolean changedState, ref Boolean requireChange,
			ref ReasonForChange changedReason, CallState receivingDeviceCallEndState)
		{
			if (rce.VMChannelID == 0)
			{
				TraceLogger.CallsTrace(string.Format(" {0} Update End - agent to vm", HostIPAddress(switchId)));
                if (CurrentConfiguration.BusinessRules.SetAnsweredOtherOnAgentToVoicemail == true)
                {
                    UpdateAnsweredOtherPending(cl, rce, AnsweredOtherPendingReasons.AgentToVoicemail);
                }

                UpdateEndChangeToVoicemailEx(ref eventTime, callRouting, receivingDevice, cl, destroying, rce, ref changedState);

				requireChange = changedState;
				if (changedState == true)
				{
					changedReason |= ReasonForChange.SbccState;
					changedReason |= ReasonForChange.VoicemailTransition;
				}
			}
			else
			{
				CheckVoicemailChange(callSource, ref eventTime, switchId, callRouting, receivingDevice, cl, destroying, ice, rce, 
					ref changedState, ref requireChange, ref changedReason, receivingDeviceCallEndState);

				if (changedState == true)
				{
					ProcessVoicemailChange(callSource, ref eventTime, switchId, callRouting, receivingDevice,
						transactionValue, ref destroyTime, cl, ref changedCallState, ref changedReceivingEnd, destroying, 
						ice, ref rce, ref changedState, ref requireChange, ref changedReason, receivingDeviceCallEndState);
				}
			}
		}
		/// <summary>
		/// Returns true only when the device name starts with "#", the rest of the name is a user
		/// on the device's switch, that user is an agent, and that user's agent id differs from the
		/// stored one. Example: "#1234" looks up user "1234". A null device returns false.
		/// </summary>
		private bool UpdateVoicemailAgentId(IBaseNotification receivingDevice, CallEnd rce)
		{
			bool receivingDeviceUpdated = false;

			if (receivingDevice != null)
			{
				string receivingDeviceName = receivingDevice.Name;
				if (receivingDeviceName.StartsWith("#"))
				{
					string name = receivingDeviceName.Substring(1);
					IUserNotification user = CurrentDeviceHandler.GetUserObject(receivingDevice.SwitchIdentifier, name);
					if (user != null)
					{
						if (user.IsAgent == true)
						{
							// An agent id equal to the stored one returns false, so
							// UpdateEndChangeToVoicemailEx then passes -1 even though the agent is
							// known.
							if (rce.VoicemailAgentID != user.GetAgentIdentifier())
							{
								rce.VoicemailAgentID = user.GetAgentIdentifier();
								receivingDeviceUpdated = true;
							}
						}
					}
				}
			}

			return receivingDeviceUpdated;
		}
        #endregion
    }
}
