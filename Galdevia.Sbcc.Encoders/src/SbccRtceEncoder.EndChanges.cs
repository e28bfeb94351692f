/*
 * Maintains the per-endpoint records (CallEnd) of a CallList as call notifications are processed.
 * It maps live call states to database state ids, chooses queued or alerting from a hunt group id,
 * and expires one-shot "first" notification flags that were not raised during the current pass.
 * UpdateEndChange is the core path. When the receiving end is not new, it clones the end into a
 * closed history record appended to the call's EndList, then resets and reuses the receiving end
 * for the new agent or hunt group. Along the way it applies queue, overflow, transfer-return,
 * refused and no-answer bookkeeping through the helpers, with the CallList's "ThisTime" flags as
 * shared state that tells later cleanup which flags were set in this pass. Hunt group ids 0 and -1
 * mean no hunt group throughout; any other value is a real one.
 */
namespace Galdevia.Sbcc.Encoders
{
	using System;

	using Galdevia.Sbcc.Calls;
	using Galdevia.Sbcc.Database;
	using Galdevia.Sbcc.CSTA;
	using Galdevia.Sbcc.EventLogging;
	using Galdevia.Sbcc.Notification;
	using Galdevia.Sbcc.Rtce;
	using Galdevia.Sbcc.Rtce.Objects;
	using Galdevia.Sbcc.State;

	public partial class SbccRtceEncoder : BaseEncoder, ICallEncoder, IStaticEncoder
	{

        #region Private Methods

	
        /// <summary>
        /// Writes a database-encoded state id onto endPoint from the live state of the call at
        /// Device. It uses the initiating side's state when initiating is true and the receiving
        /// side's otherwise. Many states collapse to a smaller set: every hold and maintenance
        /// variant becomes Held, both park variants become Parked, and ringing, routing and
        /// predictive states become Queued or Alerting depending on HuntGroupId. A null endPoint,
        /// or a state with no case here such as Null, leaves the record untouched.
        /// </summary>
        private static void UpdateEndStateId(ICallNotification callSource, Galdevia.Sbcc.Notification.IBaseNotification Device,
            int switchIdentifier, string callId, bool initiating, ref CallEnd endPoint, CallList cl, int HuntGroupId)
        {
            if (endPoint != null)
            {
                CallState currentState = CallState.Null;
                if (initiating)
                {
                    currentState = SbccRtceEncoder.GetInitiatingState(callSource, Device, cl);
                }
                else
                {
                    currentState = SbccRtceEncoder.GetReceivingState(callSource, Device, cl);
                }
                
                switch (currentState)
                {

                    case Galdevia.Sbcc.State.CallState.Connected:
                        // Connected on the initiating side is stored as Connect. On the receiving
                        // side it goes through the hunt group rule instead, for example
                        // HuntGroupId 0 gives Alerting and 30 gives Queued.
                        if (initiating)
                        {
                            endPoint.StateID = (short)CallStates.StateToDatabaseEncodingInt(CallState.Connect);
                        }
                        else
                        {
                            SbccRtceEncoder.SetEndPointQueueingorAlerting(ref endPoint, HuntGroupId);
                        }
					break;
                    // Ringing, routing, predictive-dial and redirect states all share the hunt
                    // group rule.
                    case Galdevia.Sbcc.State.CallState.Alerting:
                    case Galdevia.Sbcc.State.CallState.Queued:
					case Galdevia.Sbcc.State.CallState.Routed:
					case Galdevia.Sbcc.State.CallState.MakePredictive:
					case Galdevia.Sbcc.State.CallState.MakePredictiveAccepted:
					case Galdevia.Sbcc.State.CallState.ReturnedFromOverflow:
					case Galdevia.Sbcc.State.CallState.MakePredictiveFailed: 
					case Galdevia.Sbcc.State.CallState.Predictive:
					case Galdevia.Sbcc.State.CallState.Redirected:
                    {
                        SbccRtceEncoder.SetEndPointQueueingorAlerting(ref endPoint, HuntGroupId);
                        break;
                    }
                    // Manufactured uses the same hunt group rule as the ringing states above.
                    case Galdevia.Sbcc.State.CallState.Manufactured:
                    {
                        SbccRtceEncoder.SetEndPointQueueingorAlerting(ref endPoint, HuntGroupId);
                        break;
                    }
                    case Galdevia.Sbcc.State.CallState.Dialed:
                        // Dialed does not overwrite an end that already holds the Queued value, so
                        // a queued end stays queued when the call later reports Dialed.
                        if (endPoint.StateID != (int)CallState.Queued)
                        {
                            endPoint.StateID = (short)CallStates.StateToDatabaseEncodingInt(CallState.Dialed);
                        }
                        break;

                    case Galdevia.Sbcc.State.CallState.Transferring:
                        {
                            // A MinValue DestroyDate on the call list means no destroy date has
                            // been set. In that case a transferring call is classed as ringing
                            // (Queued or Alerting); once a destroy date exists the end is stored
                            // as Dialed. This case needs a non-null cl.
                            if (DateTime.MinValue.Equals(cl.DestroyDate))
                            {
                                SbccRtceEncoder.SetEndPointQueueingorAlerting(ref endPoint, HuntGroupId);
                            }
                            else
                            {
                                endPoint.StateID = (short)CallStates.StateToDatabaseEncodingInt(CallState.Dialed);
                            }
                            break;
                        }
					// Both dialing variants are stored as Dialing.
					case Galdevia.Sbcc.State.CallState.Dialing: 
					case Galdevia.Sbcc.State.CallState.DialingOverflow:
                        {
                            endPoint.StateID = (short)CallStates.StateToDatabaseEncodingInt(CallState.Dialing);
                            break;
                        }

					case Galdevia.Sbcc.State.CallState.Connect:
						{
                            endPoint.StateID = (short)CallStates.StateToDatabaseEncodingInt(CallState.Connect);
                            break;
                        }
					case Galdevia.Sbcc.State.CallState.Conference:
						{
                            endPoint.StateID = (short)CallStates.StateToDatabaseEncodingInt(CallState.Conference);
                            break;
                        }
					// Both park variants are stored as Parked.
					case Galdevia.Sbcc.State.CallState.Parked:
					case Galdevia.Sbcc.State.CallState.BridgeParked:
						{
                            endPoint.StateID = (short)CallStates.StateToDatabaseEncodingInt(CallState.Parked);
                            break;
                        }
					case Galdevia.Sbcc.State.CallState.Hold:
					case Galdevia.Sbcc.State.CallState.Held:
					case Galdevia.Sbcc.State.CallState.BridgeHeld:
					case Galdevia.Sbcc.State.CallState.HeldManual:
					case Galdevia.Sbcc.State.CallState.ConsultHeld:
					case Galdevia.Sbcc.State.CallState.TransferHeld:
                        {
                            endPoint.StateID = (short)CallStates.StateToDatabaseEncodingInt(CallState.Held);
                            break;
                        }
					// Maintenance states are stored as Held, the same value as the hold states
					// above.
					case Galdevia.Sbcc.State.CallState.Maintenance:
					case Galdevia.Sbcc.State.CallState.BridgeMaintenance:
						{
                            endPoint.StateID = (short)CallStates.StateToDatabaseEncodingInt(CallState.Held);
                            break;
                        }
					case Galdevia.Sbcc.State.CallState.MakeBusy:
						{
                            endPoint.StateID = (short)CallStates.StateToDatabaseEncodingInt(CallState.MakeBusy);
                            break;
                        }
					// An overflowed call is classed by the hunt group rule like a ringing one.
					case Galdevia.Sbcc.State.CallState.Overflowed:
						{
                            SbccRtceEncoder.SetEndPointQueueingorAlerting(ref endPoint, HuntGroupId);
                            break;
                        }
					case Galdevia.Sbcc.State.CallState.AutoTransfer:
						{
							endPoint.StateID = (short)CallStates.StateToDatabaseEncodingInt(CallState.AutoTransfer);
							break;
						}
					// Unknown, Incoming and BridgeAlerting keep whatever state id the end already
					// has.
					case Galdevia.Sbcc.State.CallState.Unknown:
                        {
                            break;
                        }
					case Galdevia.Sbcc.State.CallState.Incoming:
                        {
                            break;
                        }
					case Galdevia.Sbcc.State.CallState.BridgeAlerting:
						{
                            break;
                        }
                }
            }
           
        }

        /// <summary>
        /// Sets the endpoint call state to either alerting or queued based upon the 
        /// HuntGroupId
        /// </summary>
        /// <param name="endPoint"></param>
        /// <param name="HuntGroupId"></param>
        private static void SetEndPointQueueingorAlerting(ref CallEnd endPoint, int HuntGroupId)
        {
            // 0 and -1 both mean no hunt group and give Alerting; any other id, e.g. 42, gives
            // Queued. This is the same rule as SetQueingOrAlerting, but applied to the record
            // itself instead of through SetEndState.
            if (HuntGroupId == 0 || HuntGroupId == -1)
            {
                endPoint.StateID = (short)CallStates.StateToDatabaseEncodingInt(CallState.Alerting);
            }
            else
            {
                endPoint.StateID = (short)CallStates.StateToDatabaseEncodingInt(CallState.Queued);
            }
        }

        /// <summary>
        /// Sets the state of the end for this call based on the HGid.  Device = destination, not source.
        /// </summary>
        /// <param name="callSource"></param>
        /// <param name="Device"></param>
        /// <param name="switchIdentifier"></param>
        /// <param name="callIdentifier"></param>
        /// <param name="HuntGroupId"></param>
        private static void SetQueingOrAlerting(ICallNotification callSource, IBaseNotification Device, int switchIdentifier, string callIdentifier, int HuntGroupId)
        {
            // special case - 0 Means Destination is a station - determines if it is an agent later because they have an agent ID not
            // a hunt group ID - and, if we don't know of it, assume that it is an agent, but if we end up with a HuntGroupId of -1 it
            // is an agent
            if (HuntGroupId == 0 || HuntGroupId == -1)
            {
                // Example: HuntGroupId -1 reports the destination device as Alerting, while 15
                // reports it as Queued.
                SbccRtceEncoder.SetEndState(callSource, Device, switchIdentifier, callIdentifier, CallState.Alerting);
            }
            else
            {
                SbccRtceEncoder.SetEndState(callSource, Device, switchIdentifier, callIdentifier, CallState.Queued);
            }
        }
        #endregion Private Methods


        /// <summary>
        /// Cleans up the queued/overflowed/transfered flags on call.EndList[endlist.Count-1] 
        /// to ensure that a setup with a cleared queue and a conferenced setup to a second target
        /// (intercom analog UUS info) dont result in the rce/ice being set as queued, overflowed and
        /// transfer
        /// If callList is null multi notifications wont be cleaned
        /// </summary>
        /// <param name="callList"></param>
        /// <param name="callEnd"></param>
        private static void CleanupFirstNotifications(CallList callList, CallEnd callEnd)
        {
            // A null end is ignored entirely.
            if (callEnd != null)
            {
                // The unconditional clears run only for an end marked FirstAnswered whose answer
                // was not flagged on the call list during this pass. With no call list, the flag
                // is always treated as stale.
                if (callEnd.FirstAnswered)
                {
                    if (callList != null)
                    {
                        if (!callList.FirstAnsweredThisTime)
                        {
                            ClearFirstAnswered(callEnd);
                            ClearIsOverflowed(callList, callEnd);
                            ClearTransferReturn(callList);
                            ClearAutoMaticTransfer(callEnd);
                            ClearTransferSetupAnsweredandLost(callList);
                            ClearOverflowandTransferIndex(callList, callEnd);
                        }
                    }
                    else
                    {
                        // This is the same clear sequence as above. Each helper accepts a null
                        // call list and then touches only the end.
                        ClearFirstAnswered(callEnd);
                        ClearIsOverflowed(callList, callEnd);
                        ClearTransferReturn(callList);
                        ClearAutoMaticTransfer(callEnd);
                        ClearTransferSetupAnsweredandLost(callList);
                        ClearOverflowandTransferIndex(callList, callEnd);
                    }
                }
                // Runs for every non-null end, whether or not FirstAnswered was set, to expire the
                // remaining one-shot flags.
                CleanupConditionalFirstNotifications(callList, callEnd);
            }
        }

        private static void ClearTransferReturn(CallList callList)
        {
            // Clears only the call-level flag. The end-level transfer return is cleared by the
            // CallEnd overload, through ClearFirstAnswered.
            if (callList != null && callList.TransferReturn)
            {
                callList.TransferReturn = false;
            }
        }

        private static void ClearTransferSetupAnsweredandLost(CallList callList)
        {
            // A null call list leaves nothing to clear.
            if (callList == null)
            {
                return;
            }
            if (callList.TransferSetupAnswered)
            {
                callList.TransferSetupAnswered = false;
            }
            if (callList.TransferSetupLost)
            {
                callList.TransferSetupLost = false;
            }

        }

        /// <summary>
        /// Needs a non-null end.
        /// </summary>
        private static void ClearAutoMaticTransfer(CallEnd changingEnd)
        {
            if (changingEnd.IsAutoTransfer)
            {
                changingEnd.IsAutoTransfer = false;
            }
        }

        private static void ClearOverflowandTransferIndex(CallList changingCall, CallEnd changingEnd)
        {
            // With no call list both indices are reset. Otherwise an index survives only if the
            // call list set it during this pass.
            if (changingCall == null || !changingCall.TransferIndexSetThisTime)
            {
                changingEnd.TransferIndex = 0;
            }
            if (changingCall == null || !changingCall.OverflowIndexSetThisTime)
            {
                changingEnd.OverflowIndex = 0;
            }
        }
        /// <summary>
        /// Clears the overflowed Flag on the End parameter and, if the overflow was not cleared yet,
        /// marks it as cleared on the end and the call
        /// </summary>
        /// <param name="changingCall"></param>
        /// <param name="changingEnd"></param>
        private static void ClearIsOverflowed(CallList changingCall, CallEnd changingEnd)
        {
            // OverflowCleared is raised only on the first clear of an overflow; a second call
            // after IsOverflowed is already false does nothing. ClearedOverflowThisTime on the
            // call lets CleanupConditionalFirstNotifications keep OverflowCleared for the current
            // pass.
            if (changingEnd.IsOverflowed)
            {
                changingEnd.IsOverflowed = false;
                if (!changingEnd.OverflowCleared)
                {
                    changingEnd.OverflowCleared = true;
                    if (changingCall != null)
                    {
                        changingCall.ClearedOverflowThisTime = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns whether FirstAnswered was set. In both cases the end's transfer return flag and
        /// its hunt group id are cleared. Clearing FirstAnswered also resets QueueStartTime to
        /// MinValue.
        /// </summary>
        private static bool ClearFirstAnswered(CallEnd changingEnd)
        {
            if (changingEnd.FirstAnswered)
            {
                changingEnd.QueueStartTime = DateTime.MinValue;
                changingEnd.FirstAnswered = false;
                SbccRtceEncoder.ClearTransferReturn(changingEnd);
                return true;
            }
            else
            {
                SbccRtceEncoder.ClearTransferReturn(changingEnd);
                return false;
            }
        }

        private static void ClearTransferReturn(CallEnd changingEnd)
        {
            // Unlike the CallList overload, this one does no null check and also resets
            // TransferReturnHGID to 0.
            changingEnd.TransferReturn = false;
            changingEnd.TransferReturnHGID = 0;
        }
        /// <summary>
        /// Cleans up the queued/overflowed/transfered flags on call.EndList[endlist.Count-1] 
        /// to ensure that a setup with a cleared queue and a conferenced setup to a second target
        /// (intercom analog UUS info) dont result in the rce/ice being set as queued, overflowed and
        /// transfer
        /// If callList is null multi notifications wont be cleaned
        /// </summary>
        /// <param name="callList"></param>
        /// <param name="callEnd"></param>
        private static void CleanupConditionalFirstNotifications(CallList callList, CallEnd callEnd)
        {
            // Most blocks below follow one rule: a set end flag survives only when the matching
            // call list "ThisTime" flag shows it was raised in the current pass, and a null call
            // list clears it. FirstOverflowed and FirstOutgoingCallIndication have their own
            // conditions.
            if (callEnd != null)
            {
                if (callEnd.FirstOverflowed)
                {
                    if (callList != null)
                    {
                        if (!callList.FirstOverflowedThisTime)
                        {
                            // A stale FirstOverflowed is still kept when ends 1 and 2 of the call
                            // are both Queued on different hunt groups, e.g. HGID 10 and 20. Equal
                            // HGIDs, fewer than three ends, or any other state clears it.
                            if (callList.EndList.Count > 2)
                            {
                                if (callList.EndList[1].StateID == (int)CallState.Queued && callList.EndList[2].StateID == (int)CallState.Queued)
                                {
                                    if (callList.EndList[1].HGID != callList.EndList[2].HGID)
                                    {
                                        callEnd.FirstOverflowed = true;
                                    }
                                    else
                                    {
                                        callEnd.FirstOverflowed = false;
                                    }
                                }
                                else
                                {
                                    callEnd.FirstOverflowed = false;
                                }
                            }
                            else callEnd.FirstOverflowed = false;
                        }
                    }
                    else
                    {
                        callEnd.FirstOverflowed = false;
                    }
                }
                if (callEnd.IsVMTransfer)
                {
                    if (callList != null)
                    {
                        if (!callList.VMTransferThisTime)
                        {
                            callEnd.IsVMTransfer = false;
                        }
                    }
                    else
                    {
                        callEnd.IsVMTransfer = false;
                    }
                }
                if (callEnd.FirstQueued)
                {
                    if (callList != null)
                    {
                        if (!callList.FirstQueueThisTime)
                        {
                            callEnd.FirstQueued = false;
                        }
                    }
                    else
                    {
                        callEnd.FirstQueued = false;
                    }
                }
                if (callEnd.QueueDestinationChanged)
                {
                    if (callList != null)
                    {
                        if (!callList.QueueDestinationChangedThisTime)
                        {
                            callEnd.QueueDestinationChanged = false;
                        }
                    }
                    else
                    {
                        callEnd.QueueDestinationChanged = false;
                    }
                }
                if (callEnd.FirstTransfer)
                {
                    if (callList != null)
                    {
                        if (!callList.FirstTransferSetThisTime)
                        {
                            callEnd.FirstTransfer = false;
                        }
                    }
                    else
                    {
                        callEnd.FirstTransfer = false;
                    }
                }
                if (callEnd.OverflowCleared)
                {
                    if (callList != null)
                    {
                        if (!callList.ClearedOverflowThisTime)
                        {
                            callEnd.OverflowCleared = false;
                        }
                    }
                    else
                    {
                        callEnd.OverflowCleared = false;
                    }
                }
                if (callEnd.QueueCleared)
                {
                    if (callList != null)
                    {
                        if (!callList.ClearedQueueThisTime)
                        {
                            callEnd.QueueCleared = false;
                        }
                    }
                    else
                    {
                        callEnd.QueueCleared = false;
                    }
                }

                if (callEnd.FirstTransferSetupAnswered)
                {
                    if (callList != null)
                    {
                        if (!callList.FirstTransferSetupAnsweredThisTime)
                        {
                            callEnd.FirstTransferSetupAnswered = false;
                        }
                    }
                    else
                    {
                        callEnd.FirstTransferSetupAnswered = false;
                    }
                }
                // This flag is cleared only when the call list exists and shows an outgoing
                // answered indication that was not raised this pass. A null call list, or no
                // indication, leaves it set.
                if (callEnd.FirstOutgoingCallIndication)
                {
                    if (callList != null)
                    {
                        if (callList.OutgoingAnsweredIndication)
                        {
                            if (!callList.OutgoingAnsweredIndicationThisTime)
                            {
                                callEnd.FirstOutgoingCallIndication = false;
                            }
                        }
                    }
                }

                // The indices are reset to 0 unless the call list set them during this pass.
                if (callEnd.TransferIndex != 0)
                {
                    if (!callList.TransferIndexSetThisTime)
                    {
                        callEnd.TransferIndex = 0;
                    }
                }
                if (callEnd.OverflowIndex != 0)
                {
                    if (!callList.OverflowIndexSetThisTime)
                    {
                        callEnd.OverflowIndex = 0;
                    }
                }
            }
        }


		/// <summary>
		/// Calls UpdateEndChange with no notification, no routing identifier and DestroyState.None.
		/// As a result the receiving state stays Null, routing counters are not copied, and a
		/// reused end always gets StateCreateDate set to eventTime.
		/// </summary>
		private bool UpdateEndChangeSimple(DateTime eventTime, int switchId, CallList cl, CallEnd ice, CallEnd rce, 
			int newAgentId, int newHuntGroupId, TransferReturnReason transferReturn,int transferReturnHuntGroupId, bool vmTransfer, 
			ref ReasonForChange changedReason, bool allowZeroCheck)
        {
			return this.UpdateEndChange(null, eventTime, switchId, null, DestroyState.None, cl, ice, rce, newAgentId, newHuntGroupId, transferReturn,
				transferReturnHuntGroupId, vmTransfer, ref changedReason, allowZeroCheck);
        }

		/// <summary>
		/// Moves the receiving end rce to a new agent or hunt group. It returns false, with
		/// ReasonForChange.None, only from the zero check; every other path returns true. When rce
		/// is not new, its previous contents become a closed history end appended to cl.EndList,
		/// and rce is reset and re-marked new for the new target. A new rce only gets its AgentID
		/// updated.
		/// </summary>
		private bool UpdateEndChange(ICallNotification callSource, DateTime eventTime, int switchId, CSTARoutingIdentifier callRouting, DestroyState destroying, 
			CallList cl, CallEnd ice, CallEnd rce, int newAgentId, int newHuntGroupId, TransferReturnReason transferReturn,int transferReturnHuntGroupId, bool vmTransfer,
			ref ReasonForChange changedReason, bool allowZeroCheck)
		{            
			if (allowZeroCheck)
			{
				// With no agent and an unknown hunt group (-1), the hunt group is resolved first,
				// and a resolved 0 means there is nothing to record. Any other resolved value
				// carries on with newHuntGroupId still -1, which is resolved again further down.
				if (newAgentId == 0 && newHuntGroupId == -1)
				{
					CallState currentState = CallState.Null;
					if (callSource != null)
					{
						currentState = SbccRtceEncoder.GetReceivingState(callSource, callSource.Identifiers.ReceivingDevice, cl);
					}
					bool foundCorrectDevice = false;
					int returnHuntGroupId = -1;
                    UpdateHuntGroupValue(switchId, callRouting, cl, destroying, 
                        ice, rce, currentState, out foundCorrectDevice, 
                        out returnHuntGroupId, true);
					if (returnHuntGroupId == 0)
					{
						changedReason = ReasonForChange.None;
						return false;
					}
				}
				// Agent 0 with hunt group 0 is never recorded as a change.
				if (newAgentId == 0 && newHuntGroupId == 0)
				{
					changedReason = ReasonForChange.None;
					return false;
				}
			}
			// Both IsNew branches set changed, so from here the method always returns true.
			bool changed = false;
			if (rce.IsNew)
			{
				changed = true;
			}
			if (!rce.IsNew)
			{
				changed = true;
				#region Old End Work - Save and Reset
				// The clone keeps the old agent, hunt group and state and becomes the history
				// record, while rce is reused for the new target. A transfer index other than 0 or
				// -1 is not carried onto the clone: e.g. 3 becomes 0, while -1 stays.
				CallEnd oldClone = (CallEnd)rce.Clone();
				if (oldClone.TransferIndex != 0 && oldClone.TransferIndex != -1)
				{
					oldClone.TransferIndex = 0;
				}
				#region Transfer Return Connected and Manual Transfer
				// Applies only to a transfer return on a call whose ends are both Connected and
				// whose old end was queued. The history end is re-labelled with
				// transferReturnHuntGroupId, keeps the previous hunt group as OriginalHGID and is
				// closed as a cleared queue. rce is taken out of the queue and marked as a manual
				// transfer from the new agent and hunt group.
				if (transferReturn == TransferReturnReason.XFERRETURN_TranferReturn)
				{
					if (cl.TransferReturn)
					{
						#region Connected Transfer
						if (rce.StateID == (int)CallState.Connected
							&& ice.StateID == (int)CallState.Connected)
						{
							#region Manual Transfer Return
							if (oldClone.Queued)    // this is the state of the old call - 
							{
								// we are here because the one that is here now, should collectively be the transfer return end
								// the oldClone should be set to a transfer return and then everything should be copied to the new
								// queued state - update him to queued and clear - almost like a queue destination change as it 
								// specifies where the call was transfered returned from as well as the fact that it was a transfer
								// return the new I end should be queued but not transfered

								// It is manually transfered because we found evidence that it can be a silent monitor and still present
								// with all the right stuff

								oldClone.HGID = transferReturnHuntGroupId;
								oldClone.OriginalHGID = rce.HGID;
								ApplyQueueClearedFields(eventTime, DestroyState.DestroyWithStateChange, cl, oldClone);
								rce.Queued = false;
								rce.IsManualTransfer = true;
								rce.TransferFromAgentId = newAgentId;
								rce.TransferFromHuntGroupId = newHuntGroupId;
							}
							#endregion Manual Transfer Return
						}
						#endregion Connected Transfer
					}
				}
				#endregion Transfer Return Connected
				// overriding defaults - these are False by default, same goes for "queueCleared"
				if (oldClone.FirstAnswered)
				{
					// Resetting these on the clone keeps the first-answered, first-transfer and
					// first-overflow notifications on rce rather than on the history end.
					oldClone.FirstAnswered = false;
				}
				if (oldClone.FirstTransfer)
				{
					oldClone.FirstTransfer = false;
				}
				if (oldClone.FirstOverflowed)
				{
					oldClone.FirstOverflowed = false;
				}
				#endregion Old End Work - Save and Reset

				// Stays -1 unless the unanswered agent-change path below records the old agent.
				// Later comparisons with newAgentId depend on this: in the answered path, -1
				// against a new agent 7 counts as a change.
				int oldAgentId = -1;
				// overriding defaults about called end
				rce.CallEndUID = Guid.Empty;
				// Routing counters are copied only when a routing identifier was supplied.
				if (callRouting != null)
				{
					rce.TargettingCount = callRouting.TargettingCount;
					rce.TransferCount = callRouting.TransferCount;
					rce.NoAnswerCount = callRouting.NoAnswerCount;
				}
				#region Initiated End Reset
				// The initiating end's answer, loss, refusal and manual-transfer flags are reset
				// for the new segment. Overflow state on either end survives only when the call
				// overflowed during this segment.
				if (ice != null)
				{

					ice.IsAnswered = false;
					ice.IsLost = false;
					ice.IsRefused = false;
					ice.IsManualTransfer = false;
					if (!cl.OverflowedThisSegment)
					{
						SbccRtceEncoder.ClearIsOverflowed(cl, ice);
						ice.OverflowedFromHGID = 0;
					}
				}
				rce.IsAnswered = false;
				rce.IsAnsweredOther = false;
				rce.AnsweredOtherAgentId = 0;
				if (!cl.OverflowedThisSegment)
				{
					SbccRtceEncoder.ClearIsOverflowed(cl, rce);
					rce.OverflowedFromHGID = 0;
				}
				#endregion Initiated End Reset


				// StateCreateDate is not moved for destroy events. CreateDate is filled when unset
				// (MinValue) and otherwise moved only when SetCreateDateOnStateChange is on; the
				// clone follows the same rule.
				if (destroying == DestroyState.None)
				{
					rce.StateCreateDate = eventTime;
				}
				if (rce.CreateDate == DateTime.MinValue)
				{
					rce.CreateDate = eventTime;	
				}
				else
				{
					if (this.CurrentConfiguration.BusinessRules.SetCreateDateOnStateChange)
					{
						rce.CreateDate = eventTime;
					}

				}
				if (oldClone.CreateDate == DateTime.MinValue)
				{
					oldClone.CreateDate = eventTime;
				}
				else
				{
					if (this.CurrentConfiguration.BusinessRules.SetCreateDateOnStateChange)
					{
						oldClone.CreateDate = eventTime;
					}
				}
				// Stays Null without a notification, which is always the case when called from
				// UpdateEndChangeSimple.
				CallState currentState = CallState.Null;
				if (callSource != null)
				{
					currentState = SbccRtceEncoder.GetReceivingState(callSource, callSource.Identifiers.ReceivingDevice, cl);
				}
					
				if (oldClone.StateID == (int)CallState.Held)
				{
                    this.UpdateEndFromPreviousHeldState(callSource, switchId, cl, ice, rce, newAgentId, oldClone, currentState);
				}

				bool foundCorrectDevice = false;
				int returnHuntGroupId = -1;
				#region Update the HuntGroup setting
				// -1 means the hunt group is not known, so it is resolved from routing and the
				// call. Any other value, including 0, is taken as given.
				if (newHuntGroupId == -1)
				{
                    this.UpdateHuntGroupValue(switchId, callRouting, cl, destroying, 
                        ice, rce, currentState, out foundCorrectDevice,
                        out returnHuntGroupId, false);
				}
				else
				{
					returnHuntGroupId = newHuntGroupId;
				}
				#endregion Update the HuntGroup setting
				// The flags tell the clearing update whether agent and hunt group are unchanged
				// and whether the new target is a real hunt group; e.g. returnHuntGroupId 0 or -1
				// passes false for the last two.
				this.UpdateClearingEndStateOnDestruction(eventTime, destroying, cl, oldClone, (newAgentId == rce.AgentID), (returnHuntGroupId == rce.HGID),
					(returnHuntGroupId != 0 && returnHuntGroupId != -1), true);

				#region End Stuff that can't be in the update accordingly because of the order of states
				
				// The history end is closed at eventTime before UpdateEndAfterAgentChange runs.
				// That method measures the end's lifetime as DestroyDate minus StateCreateDate, so
				// this order matters.
				oldClone.DestroyDate = eventTime;
				cl.SetLastDestroyDate(eventTime);
				#endregion End Stuff that can't be in the update accordingly because of the order of states
                
                #region post running this.updateEndStateOnReceive
				// Runs after the clearing update, so a history end that has just become Cleared
				// can pass a pending retarget on to rce.
				this.UpdateReTargettingInformatoin(cl, rce, oldClone);
				bool detailUpdated = false;
				// The detailed agent and hunt group bookkeeping applies only when the old end was
				// not answered. An answered old end takes the reset path further down.
				if (!oldClone.IsAnswered)
				{
					detailUpdated = true;
				}
				if (detailUpdated)
				{
					// A changed agent, or a changed no-answer count, is handled as the call moving
					// on from the old target.
					if (oldClone.AgentID != newAgentId
						|| rce.NoAnswerCount != oldClone.NoAnswerCount)
					{
						oldAgentId = oldClone.AgentID;
						this.UpdateEndAfterAgentChange(callSource, callRouting, cl, rce, oldClone);
						this.UpdateQueueDestinationChange(cl, rce, false);
					}
					// FirstOverflowed is dropped when rce is not overflowed. FirstQueued is
					// dropped when rce is not queued and no first queue was set in this pass.
					if (rce.IsOverflowed)
					{
					}
					else
					{
						rce.FirstOverflowed = false;
					}
					if (rce.Queued)
					{
					}
					else
					{
						if (!cl.FirstQueueThisTime)
						{
							rce.FirstQueued = false;
						}
					}
					// Example: old HGID 0 and new 120 makes a first queue; old 100 and new 120 is
					// a hunt group change; old and new both 120 keep the queue but expire a
					// FirstQueued not set in this pass.
					if (returnHuntGroupId != 0 && returnHuntGroupId != -1)
					{
						if (oldClone.HGID != 0 && oldClone.HGID != -1)
						{
							if (returnHuntGroupId != oldClone.HGID)
							{
								this.UpdateEndAfterHuntGroupChange(cl, rce, oldClone, returnHuntGroupId, currentState, eventTime, transferReturn, ref changedReason);
								this.UpdateQueueDestinationChange(cl, rce, false);

							}
							// hold with alert needs this
							else
							{
								if (!cl.FirstQueueThisTime)
								{
									rce.FirstQueued = false;
								}
							}
						}
						else
						{
							// rce is marked queued in every case here. The first-queue fields,
							// including QueueStartTime and the performance counter, are applied
							// only when it is neither first-queued nor queued yet.
							if (!rce.FirstQueued)
							{
								if (!rce.Queued)
								{
									this.ApplyFirstQueueFields(cl, rce, eventTime);
								}
							}
							else
							{
								if (!cl.FirstQueueThisTime)
								{
									rce.FirstQueued = false;
								}
							}
							rce.Queued = true;
						}
					}
					else
					{
						// Leaving a real hunt group for 0 or -1 closes the history end as a
						// cleared queue.
						if (returnHuntGroupId == 0 || returnHuntGroupId == -1)
						{
							if (oldClone.HGID != 0 && oldClone.HGID != -1)
							{
								ApplyQueueClearedFields(eventTime, DestroyState.DestroyWithStateChange, cl, oldClone);
							}
						}
						// rce drops its queue membership only for non-destroy events where the
						// agent differs from oldAgentId, which is -1 unless the agent-change path
						// above set it.
						if (returnHuntGroupId == 0 || returnHuntGroupId == -1)
						{
							if (destroying == DestroyState.None)
							{
								if (oldAgentId != newAgentId)
								{
									rce.Queued = false;
									ClearHuntGroupCall(rce);
									changed = true;
								}
							}
						}
					}
				}
				else
				{
					// Answered old end: only the no-answer counters are carried across, then the
					// answer, overflow and queue flags on rce are reset.
					if (rce.NoAnswerCount != oldClone.NoAnswerCount)
					{
						this.UpdateNoAnswerValues(callSource, callRouting, rce, oldClone);
					}
					// On a non-destroy event rce starts clean. If it was still queued on a real
					// hunt group, the history end is first closed as a cleared queue. Manual and
					// first transfer survive only when the transfer was set in this pass.
					if (destroying == DestroyState.None)
					{
						rce.IsAnswered = false;
						rce.IsLost = false;
						SbccRtceEncoder.ClearIsOverflowed(cl, rce);
						rce.FirstOverflowed = false;
						rce.OverflowedFromHGID = 0;
						rce.FirstQueued = false;
						if (rce.Queued)
						{
							if (oldClone.HGID != 0 && oldClone.HGID != -1)
							{
								ApplyQueueClearedFields(eventTime, DestroyState.DestroyWithStateChange, cl, oldClone);
							}
							rce.Queued = false;
						}
						rce.QueueCleared = false;
						rce.QueueDestinationChanged = false;
						
						if (!cl.FirstTransferSetThisTime)
						{
							rce.IsManualTransfer = false;
							rce.FirstTransfer = false;
						}
					}
					else
					{
						// On a destroy event only stale first-notification flags are cleared.
						SbccRtceEncoder.ClearFirstAnswered(rce);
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
					// oldAgentId is always -1 in this branch. The hunt group call is therefore
					// cleared for any non-destroy event with no real hunt group and a newAgentId
					// other than -1.
					if (returnHuntGroupId != 0 && returnHuntGroupId != -1)
					{

					}
					else
					{
						if (destroying == DestroyState.None)
						{
							if (oldAgentId != newAgentId)
							{
								ClearHuntGroupCall(rce);
								changed = true;
							}
						}
					}

				}
				// The VM transfer is marked on both records and flagged on the call, so
				// CleanupConditionalFirstNotifications keeps IsVMTransfer for this pass.
				if (vmTransfer)
				{
					oldClone.IsVMTransferring = true;
					rce.IsVMTransfer = true;
					cl.VMTransferThisTime = true;
				}
				if (oldClone.FirstQueued)
				{
					oldClone.FirstQueued = false;
				}
				// A history end whose queue was cleared is stored as Queued if it was overflowing,
				// otherwise as Cleared. The transfer index is updated only the first time it
				// becomes Cleared.
				if (oldClone.QueueCleared)
				{
					if (oldClone.IsOverflowing)
					{
						oldClone.StateID = (int)CallState.Queued;
					}
					else
					{
						if (oldClone.StateID != (int)CallState.Cleared)
						{
							oldClone.StateID = (int)CallState.Cleared;
							UpdateTransferIndexOnClearing(cl,oldClone);
						}
					}
				}
				// Parent links the history end to its call before it is added after the ends
				// already in EndList.
				oldClone.Parent = cl;
				cl.EndList.Add(oldClone);
				#endregion post running this.updateEndStateOnReceive
			}
			// Applies to both new and reused ends; any agent difference counts as a change.
			if (rce.AgentID != newAgentId)
			{
				rce.AgentID = newAgentId;
				changed = true;
			}
			// Completes the reuse: rce becomes a new record with StateID 0 and CreateDate
			// eventTime. With GenerateGuids it gets a new GUID if its id is empty; otherwise its
			// id is Guid.Empty.
			if (!rce.IsNew)
			{
				changed = true;
				if (this.CurrentConfiguration.BusinessRules.GenerateGuids)
				{
					
					rce.IsNew = true;
					if (rce.CallEndUID == Guid.Empty)
					{
						rce.CallEndUID = Guid.NewGuid();
					}
				}
				else
				{
					rce.IsNew = true;
					rce.CallEndUID = Guid.Empty;
				}
				rce.CreateDate = eventTime;
				rce.StateID = 0;
			}
			return changed;
		}


		/// <summary>
		/// A retarget allowed for this pass becomes CanReTarget only when the previous end is
		/// Cleared and a transfer is pending. The per-pass flag is consumed at the same time, so it
		/// is promoted once.
		/// </summary>
		private void UpdateReTargettingInformatoin(CallList cl, CallEnd currentCallEnd, CallEnd previousCallEnd)
		{
			if (previousCallEnd.StateID == (int)CallState.Cleared)
			{
				if (cl.TransferPending)
				{
					if (currentCallEnd.CanReTargetThisTime)
					{
						currentCallEnd.CanReTarget = true;
						currentCallEnd.CanReTargetThisTime = false;
					}
				}
			}
		}

		/// <summary>
		/// Marks the first time an end enters a queue. It sets the call's FirstQueueThisTime so
		/// later cleanup keeps FirstQueued, starts the queue clock at eventTime, and counts the
		/// queue in the performance counters unless the end carries IEndFlag. Passing first=true
		/// forces a queue destination change whatever the business rule says.
		/// </summary>
		private void ApplyFirstQueueFields(CallList changingCall, CallEnd changingEnd, DateTime eventTime)
		{
			if (!changingEnd.IEndFlag)
			{
				PerformanceCounters.IncrementQueued();
			}
			changingCall.FirstQueueThisTime = true;
			changingEnd.FirstQueued = true;
			changingCall.LastQueueTime = eventTime;
			changingEnd.QueueStartTime = eventTime;
			changingEnd.Queued = true;
			this.UpdateQueueDestinationChange(changingCall, changingEnd, true);
		}
		/// <summary>
		/// Only a queued end can report a destination change, and outside a first queue it also
		/// needs SendQueueDestinationChangeEvent. The call-level flag keeps QueueDestinationChanged
		/// through CleanupConditionalFirstNotifications.
		/// </summary>
		private void UpdateQueueDestinationChange(CallList cl, CallEnd rce, bool first)
		{
			if (rce.Queued)
			{
				if (this.CurrentConfiguration.BusinessRules.SendQueueDestinationChangeEvent || first)
				{
					rce.QueueDestinationChanged = true;
					cl.QueueDestinationChangedThisTime = true;
				}
			}
		}
		/// <summary>
		/// Records that rce overflowed from rce2's hunt group towards newHGID, unless the reason is
		/// a transfer return, in which case nothing changes. It returns rce2.IsOverflowing as it
		/// stands afterwards, which may have been set by an earlier call.
		/// </summary>
		private bool UpdateOverflowInformation(CallList cl, CallEnd rce, CallEnd rce2, int newHGID,
			TransferReturnReason transferReturn)
		{
			if (!TransferReturnReasons.IsTransferReturn(transferReturn))
			{
				if (!rce.IsOverflowed)
				{
					rce.IsOverflowed = true;
					if (!rce.FirstOverflowed)
					{
						rce.FirstOverflowed = true;
						cl.FirstOverflowedThisTime = true;
					}
					rce.OverflowedFromHGID = rce2.HGID;
					if (this.CurrentConfiguration.BusinessRules.SendOverflowingInformation)
					{
						// The overflow index advances at most once per segment. E.g. with
						// OverflowIndex 1, the first overflow in a segment sets it to 2 and stamps
						// 2 on rce2; OverflowedThisSegment then blocks another increment.
						if (!cl.OverflowedThisSegment)
						{
							cl.HasSetOverflowing = true;						
							cl.OverflowedThisSegment = true;
							cl.OverflowIndexSetThisTime = true;
							cl.OverflowIndex++;
							rce2.IsOverflowing = true;
							rce2.OverflowingToHGID = newHGID;	
							rce2.OverflowIndex = cl.OverflowIndex;
						}
					}
					else
					{
						// Without SendOverflowingInformation only the segment flag is set. That
						// flag still protects overflow state from the resets in UpdateEndChange.
						cl.OverflowedThisSegment = true;	
					}
				}
				else
				{
					// Already overflowed: refreshes the source hunt group and, if the rule is on,
					// the overflowing target, without touching the index.
					if (!rce.FirstOverflowed)
					{
						rce.FirstOverflowed = true;
						cl.FirstOverflowedThisTime = true;
					}
					rce.OverflowedFromHGID = rce2.HGID;
					if (this.CurrentConfiguration.BusinessRules.SendOverflowingInformation)
					{
						rce2.IsOverflowing = true;
						rce2.OverflowingToHGID = newHGID;
		
					}
				}
			}
			return rce2.IsOverflowing;
		}
		/// <summary>
		/// rce2 is the closed history end, and whether it is marked refused or missed depends on
		/// how long it lasted. With MinimumRefusedDuration 5, an end alive 5 seconds or less is
		/// skipped and one alive 8 seconds is marked. A minimum of 0 or less marks every end.
		/// </summary>
		private void UpdateEndAfterAgentChange(ICallNotification callSource, CSTARoutingIdentifier callRouting, CallList cl, CallEnd rce, CallEnd rce2)
		{
			TimeSpan queuedTime = rce2.DestroyDate.Subtract(rce2.StateCreateDate);
			if (this.CurrentConfiguration.BusinessRules.MinimumRefusedDuration > 0)
			{
				if (queuedTime.TotalSeconds > this.CurrentConfiguration.BusinessRules.MinimumRefusedDuration)
				{
					this.ApplyRefusedAndMissed(cl, rce, rce2);
				}
			}
			else
			{
				this.ApplyRefusedAndMissed(cl, rce, rce2);
			}
			// A changed no-answer count takes precedence. Otherwise an old end with a real agent
			// (not 0 or -1) goes to UpdateAnsweredOtherPending with the agent-change reason.
			if (rce.NoAnswerCount != rce2.NoAnswerCount)
			{
				this.UpdateNoAnswerValues(callSource, callRouting, rce, rce2);
			}
			else
			{
				if (rce2.AgentID != -1 && rce2.AgentID != 0)
				{
					UpdateAnsweredOtherPending(cl, rce2, AnsweredOtherPendingReasons.ANSWEREDLOST_AgentChange);
				}
			}
		}
    }
}
