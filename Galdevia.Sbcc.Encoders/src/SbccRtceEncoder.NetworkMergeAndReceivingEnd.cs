/*
 * Merges call details sent by another switch into a local call record, finds a local call by its
 * current or original call id, hands a local call over to a peer switch, and updates a call's
 * receiving end on each device notification. UpdateCallListItemWithNetworkInformation copies the
 * header through UpdateNetworkCallData, maps up to two ends, then sets the call category through
 * UpdateCallDirectionData. SendNetworkUpdateInfo marks a call as relinquished after a successful
 * send, and a later merge on the same record clears those flags again. ProcessReceivingEnd picks
 * one of three paths: it updates the end for a known device, parks it, or clears it. The park and
 * clear paths finish in UpdateWatermarks, which flags the end and raises its watermark only when
 * something changed. GetMatchingCallList reads the shared _knownCalls map, which is keyed by
 * switch id and then by a reference string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.CSTA;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Rtce.Objects;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.State;
using Galdevia.Sbcc.Notification;
using CallList = Galdevia.Sbcc.Rtce.Objects.CallList;
using CallEnd = Galdevia.Sbcc.Rtce.Objects.CallEnd;
using DataContracts = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.Encoders
{
	public partial class SbccRtceEncoder : BaseEncoder, ICallEncoder, IStaticEncoder
	{
		#region Call Cycle

		/// <summary>
		/// Returns true once the header, the ends and the SCN flags are merged. Returns false if
		/// any step throws; the exception is logged and fields already copied stay as they are.
		/// </summary>
		private Boolean UpdateCallListItemWithNetworkInformation(DataContracts.CallList networkCall, CallList destinationCallItem, ReasonForNetworkInformation reason)
		{
			StringBuilder builder = new StringBuilder();

			// The trace is built before UpdateNetworkCallData overwrites SwitchID, so it logs the
			// host the item belonged to before the merge.
			builder.AppendLine(string.Format("{0} - UpdateCallListItemWithNetworkInformation - Reason={1}", HostIPAddress(destinationCallItem.SwitchID), reason));
			builder.AppendLine(string.Format("    networkCall = {0}", Status(0, RTCEObjectMapper.MapCallList(networkCall))));
			builder.AppendLine(string.Format("    destinationCallItem = {0}", Status(0, destinationCallItem)));
			TraceLogger.CallsTrace(builder.ToString());

			try
			{
				// The header is copied first. OriginalCallID and OriginalSwitchID are filled only
				// on the first merge, so later merges keep the switch and id the call started
				// with.
				UpdateNetworkCallData(networkCall, destinationCallItem);

				// Ends are merged only when both sides have at least one end; otherwise only the
				// header and SCN flags change. This guard also meets UpdateCallDirectionData's
				// need for a network EndList[0].
				if (destinationCallItem.EndList != null && destinationCallItem.EndList.Count > 0 && networkCall.EndList != null && networkCall.EndList.Count > 0)
				{
					// The UID is written straight onto the local list entry before mapping, so the
					// first local end takes the network end's identity.
					destinationCallItem.EndList[0].CallEndUID = networkCall.EndList[0].CallEndUID;
					CallEnd end = destinationCallItem.EndList[0];
					RTCEObjectMapper.MapCallEnd(networkCall.EndList[0], ref end);
					destinationCallItem.SCNInformation.SCNInitiatingEndProvided = true;

					#region Call Refused
					// A first end that the network reports as lost is recorded as refused when the
					// reason is CallReceived, and its lost and missed flags are cleared.
					if (end.IsLost && reason == ReasonForNetworkInformation.CallReceived)
					{
						end.IsLost = false;
						end.IsMissed = false;
						end.IsRefused = true;
					}
					#endregion

					#region Retrieve 2nd end
					// If both sides have a second end, the local one is remapped and all three
					// outcome flags are cleared. If only the network has one, a new end is mapped,
					// given this call as Parent and appended. If the network has a single end, any
					// local second end is left untouched.
					if (networkCall.EndList.Count > 1 && destinationCallItem.EndList.Count > 1)
					{
						end = destinationCallItem.EndList[1];
						RTCEObjectMapper.MapCallEnd(networkCall.EndList[1], ref end);
						end.IsLost = false;
						end.IsMissed = false;
						end.IsRefused = false;
					}
					else if (networkCall.EndList.Count > 1)
					{
						// CallEnd_Add - sanity check
						end = new CallEnd();
						RTCEObjectMapper.MapCallEnd(networkCall.EndList[1], ref end);
						end.Parent = destinationCallItem;
						destinationCallItem.EndList.Add(end);
					}
					#endregion

					#region Reset Destroy Date
					// For these three reasons the second end is reopened by setting DestroyDate
					// back to MinValue, which the clearing code treats as not yet destroyed. Other
					// reasons, such as CallReceived, keep the existing date.
					if (destinationCallItem.EndList.Count > 1)
					{
						switch (reason)
						{
							case ReasonForNetworkInformation.CallInitiated:
							case ReasonForNetworkInformation.CallIdUpdate:
							case ReasonForNetworkInformation.PeerInformationUpdate:
								destinationCallItem.EndList[1].DestroyDate = DateTime.MinValue;
								break;
						}
					} 
					#endregion

					// The category is derived from the network ends, not from the local ones that
					// were just mapped.
					UpdateCallDirectionData(networkCall, destinationCallItem, end);
				}

				// These are set whether or not ends were merged. The record becomes an SCN call
				// held by this switch, with -1 as the reset value for the relinquish target.
				destinationCallItem.SCNInformation.IsSCNCall = true;
				destinationCallItem.SCNInformation.SCNCallRelinquished = false;
				destinationCallItem.SCNInformation.SCNCallRelinquishedTo = -1;

				return true;
			}
			catch (Exception ex)
			{
				TraceLogger.LogException(ex);
			}

			return false;
		}

		/// <summary>
		/// Precondition: networkCall.EndList has at least one end. An agent on the first end with a
		/// trunk channel on the second gives InComingTrunk, and an agent with anything else gives
		/// Internal. No agent but a trunk channel gives OutGoingTrunk; with neither, CategoryID is
		/// left unchanged. Example: AgentID 12 with second TrunkChannelID 0 gives Internal.
		/// </summary>
		private static void UpdateCallDirectionData(DataContracts.CallList networkCall, CallList destinationCallItem, CallEnd anEnd)
		{
			if (networkCall.EndList[0].AgentID != 0)
			{
				if (networkCall.EndList.Count > 1)
				{
					if (networkCall.EndList[1].TrunkChannelID != 0)
						destinationCallItem.CategoryID = (Int16)CallCategory.InComingTrunk;
					else
						destinationCallItem.CategoryID = (Int16)CallCategory.Internal;
				}
				else
					destinationCallItem.CategoryID = (Int16)CallCategory.Internal;
			}
			else if (networkCall.EndList[0].TrunkChannelID != 0)
				destinationCallItem.CategoryID = (Int16)CallCategory.OutGoingTrunk;
		}

		/// <summary>
		/// Example: a local call 500 on switch 1 merged with network call 900 on switch 2 ends with
		/// OriginalCallID 500, CallID 900, OriginalSwitchID 1, SwitchID 2, and SCNCallID 900 if it
		/// was 0.
		/// </summary>
		private static void UpdateNetworkCallData(DataContracts.CallList networkCall, CallList destinationCallItem)
		{
			if (destinationCallItem.SCNInformation.SCNCallID == 0)
				destinationCallItem.SCNInformation.SCNCallID = networkCall.CallID;

            // Saved before CallID is overwritten on the next line. GetMatchingCallList searches
            // OriginalCallID to find calls whose id was replaced this way.
            if (destinationCallItem.OriginalCallID == 0)
                destinationCallItem.OriginalCallID = destinationCallItem.CallID;

            destinationCallItem.CallID = networkCall.CallID;

			destinationCallItem.CreateDate = networkCall.CreateDate;
			destinationCallItem.CallListUID = networkCall.CallListUID;

			destinationCallItem.CallerName = networkCall.CallerName;

			destinationCallItem.CLI = networkCall.CLI;
			destinationCallItem.DDI = networkCall.DDI;
			destinationCallItem.DigitsToCO = networkCall.DigitsToCO;
			destinationCallItem.NumberDialled = networkCall.NumberDialled;

			if (destinationCallItem.OriginalSwitchID == 0)
				destinationCallItem.OriginalSwitchID = destinationCallItem.SwitchID;

			destinationCallItem.SwitchID = networkCall.SwitchID;
		}

		/// <summary>
		/// First tries a direct lookup by switch and call id text. On a miss it scans every list of
		/// every switch in _knownCalls and returns the first list whose last entry has
		/// OriginalCallID equal to the searched id.
		/// </summary>
		private Boolean GetMatchingCallList(CallList foundCall, out List<CallList> aListOfCalls)
		{
			if (RetrieveCallList(foundCall.SwitchID, foundCall.CallID.ToString(), out aListOfCalls))
			{
				TraceLogger.CallsTrace(string.Format("{0} - Found call by id- {1}", HostIPAddress(foundCall.SwitchID), foundCall.CallID.ToString()));
				return true;
			}
			else
			{
				foreach (Int32 switchId in _knownCalls.Keys)
				{
					Dictionary<String, List<CallList>> byRef;

					// Keys are read and then looked up again with TryGetValue; a key that has no
					// value is skipped.
					if (_knownCalls.TryGetValue(switchId, out byRef))
					{
						foreach (KeyValuePair<String, List<CallList>> kvp in byRef)
						{
							// Empty lists are skipped, and only the most recent entry of each list
							// is compared, so older entries with a matching OriginalCallID are not
							// found.
							if (kvp.Value.Count > 0)
							{
								CallList aRecentCallList = kvp.Value[kvp.Value.Count - 1];

								if (aRecentCallList != null && aRecentCallList.OriginalCallID == foundCall.CallID)
								{
									aListOfCalls = kvp.Value;
									TraceLogger.CallsTrace(string.Format("{0} - Found call by original id- {1}", HostIPAddress(foundCall.SwitchID), aRecentCallList.OriginalCallID.ToString()));
									return true;
								}
							}
						}
					}
				}
				TraceLogger.CallsTrace(string.Format("{0} - Didn't find call by id- {1}", HostIPAddress(foundCall.SwitchID), foundCall.CallID.ToString()));
				return false;
			}
		}

		/// <summary>
		/// Called when the switch run by this encoder updates any
		/// CTI complex and has identified a call that has been
		/// classed as SCN.
		/// The CallId is required in the receiving switch.
		/// This has the option of a temporary number
		/// </summary>
		private Boolean SendNetworkUpdateInfo(Int32 sendingSwitchId, Int32 receivingSwitchId, ReasonForNetworkInformation reason, CallList cl)
		{
			Boolean returnValue = false;

			// Nothing is sent once the call is relinquished, so a call goes to at most one peer
			// until a merge clears the flag.
			if (!cl.SCNInformation.SCNCallRelinquished)
			{
				NetworkDetails uiRelayCall = new NetworkDetails();

				uiRelayCall.CLI = cl.CLI;
				uiRelayCall.DDI = cl.DDI;
				uiRelayCall.SendingSwitch = sendingSwitchId;
				uiRelayCall.ReceivingSwitch = receivingSwitchId;
				uiRelayCall.Reason = reason;

				// An SCNCallID of 0 or -1 counts as unset, and the local CallID is sent instead.
				// Otherwise the first network id is passed on, so every hop refers to the same id.
				if (cl.SCNInformation.SCNCallID != -1 && cl.SCNInformation.SCNCallID != 0)
					uiRelayCall.OriginalCallId = cl.SCNInformation.SCNCallID;
				else
					uiRelayCall.OriginalCallId = cl.CallID;

				// Agent and trunk ids come from the first end only. Without ends these fields keep
				// the defaults of a new NetworkDetails.
				if (cl.EndList != null && cl.EndList.Count > 0)
				{
					uiRelayCall.OriginalAgentId = cl.EndList[0].AgentID;
					uiRelayCall.OriginalTrunkId = cl.EndList[0].TrunkChannelID;
				}

				uiRelayCall.InitiatingEndDatabaseCallIdentifier = cl.CallListUID;
				uiRelayCall.SCNPeerId = cl.SCNInformation.InitiatingSCNPeer;
				uiRelayCall.CallListData = RTCEObjectMapper.MapCallList(cl);

				// The result of this send decides both the return value and whether the call is
				// relinquished.
				returnValue = CurrentDataConnectorManager.SendNetworkDetails(receivingSwitchId, uiRelayCall);

				TraceLogger.CallsTrace(String.Format("SendNetworkUpdateInfo[{0}] - From {1} to {2} - ret:{3} CID:{4} CLI:{5} DDI:{6}", reason, CurrentDataPump.RetrieveSwitchIPAddress(sendingSwitchId), CurrentDataPump.RetrieveSwitchIPAddress(receivingSwitchId), returnValue, uiRelayCall.OriginalCallId, uiRelayCall.CLI, uiRelayCall.DDI));

				// The call is handed over only after a successful send. On failure it stays local
				// and not relinquished, so a later call can try again.
				if (returnValue)
				{
					cl.SCNInformation.IsSCNCall = true;
					cl.SCNInformation.SCNCallRelinquished = true;
					cl.SCNInformation.SCNCallRelinquishedTo = receivingSwitchId;
				}
			}

			return returnValue;
		}

        #endregion

        #region ProcessReceivingEnd

        /// <summary>
        /// The change flags start at false or None on every call. A known device takes the full
        /// update path. With no device and a Delivered initiating end, the receiving end is parked.
        /// Otherwise an existing end is cleared if a destroy time is set.
        /// </summary>
        private void ProcessReceivingEnd(ICallNotification callSource, Int32 switchId, IBaseNotification receivingDevice, CSTARoutingIdentifier callRouting, ref DateTime eventTime,
            string referenceId, long transactionValue, ref DateTime destroyTime, Boolean created, CallList cl, ref Boolean changedCallState, ref ReasonForChange changedReceivingEnd,
            DestroyState destroying, Boolean createREnd, CallEnd ice, CallEnd rce, List<CallEnd> el, bool networkUpdate, ref ReasonForNetworkInformation reason)
        {
            Boolean changedState = false;
            Boolean requireChange = false;
            ReasonForChange changedReason = ReasonForChange.None;

            // Splitted method
            if (receivingDevice != null)
                UpdateActiveReceivingEnd(callSource, switchId, receivingDevice, callRouting, ref eventTime, referenceId, transactionValue, ref destroyTime, created, cl, ref changedCallState, ref changedReceivingEnd,
                    destroying, createREnd, ice, ref rce, networkUpdate, ref reason, ref changedState, ref requireChange, ref changedReason);
            else if (ice != null && ice.StateID == (Int16)CallState.Delivered)
                SwitchReceivingEndToPark(ref changedCallState, ref changedReceivingEnd, rce, ref changedState, ref changedReason);
            else
            {
                if (rce != null && destroyTime != DateTime.MinValue)
                    ClearReceivingEnd(callSource, ref eventTime, ref destroyTime, cl, destroying, ice, rce, ref changedState, ref changedReason);

                // rce may be null here, but changedState is then still false, so UpdateWatermarks
                // does not touch it.
                UpdateWatermarks(ref changedCallState, ref changedReceivingEnd, rce, changedState, changedReason);
            }
        }

        private void UpdateActiveReceivingEnd(ICallNotification callSource, Int32 switchId, IBaseNotification receivingDevice, CSTARoutingIdentifier callRouting, ref DateTime eventTime,
            string referenceId, long transactionValue, ref DateTime destroyTime, Boolean created, CallList cl, ref Boolean changedCallState, ref ReasonForChange changedReceivingEnd,
            DestroyState destroying, Boolean createREnd, CallEnd ice, ref CallEnd rce, bool networkUpdate, ref ReasonForNetworkInformation reason, 
            ref Boolean changedState, ref Boolean requireChange, ref ReasonForChange changedReason)
        {
            // The raw state is normalised for the checks below: on a trunk, any queue state counts
            // as QueuedAgain, and at a hunt group start CallerQueued counts as Announced.
            CallState receivingState = GetReceivingState(callSource, receivingDevice, cl);

            switch (receivingDevice.Type)
            {
                case NotificationType.IncomingTrunk:
                case NotificationType.OutgoingTrunk:
                    switch (receivingState)
                    {
                        case CallState.CallerQueued:
                        case CallState.DeQueued:
                        case CallState.QueuedAgain:
                            receivingState = CallState.QueuedAgain;
                            break;
                    }
                    break;
                case NotificationType.HGStart:
                    if (receivingState == CallState.CallerQueued)
                        receivingState = CallState.Announced;
                    break;
            }

            // This compares the raw device state rather than the normalised one. When the call is
            // being destroyed, the device is forced to Cleared so that later steps see it as
            // cleared.
            if (destroying != DestroyState.None && GetReceivingState(callSource, receivingDevice, cl) != CallState.Cleared)
            {
                callSource.SetCallEndState(receivingDevice, CallState.Cleared);
                receivingState = CallState.Cleared;
            }

            // rce is used without a null check from here on, so callers must pass a receiving end.
            rce.SwitchID = switchId;
            rce.IEndFlag = false;

            // With AnalogueFixes off, a created call, a forced new end or an empty UID marks the
            // end as new even during destruction. With it on, destruction must also be None. A UID
            // is generated only if GenerateGuids is set, so it may stay Guid.Empty.
            if (base.CurrentConfiguration.BusinessRules.AnalogueFixes == false)
            {
                if (createREnd || created || rce.CallEndUID == Guid.Empty)
                {
                    TraceLogger.CallsTrace(String.Format(" {0} Process Receiving End - New End", HostIPAddress(switchId)));
                    rce.IsNew = true;
                    if (rce.CallEndUID == Guid.Empty)
                    {
                        if (base.CurrentConfiguration.BusinessRules.GenerateGuids)
                            rce.CallEndUID = Guid.NewGuid();
                    }
                }
                else
                    rce.IsNew = false;
            }
            else
            {
                if ((createREnd || created || rce.CallEndUID == Guid.Empty) && destroying == DestroyState.None)
                {
                    TraceLogger.CallsTrace(String.Format(" {0} Process Receiving End - New End", HostIPAddress(switchId)));
                    rce.IsNew = true;
                    if (rce.CallEndUID == Guid.Empty)
                    {
                        if (base.CurrentConfiguration.BusinessRules.GenerateGuids)
                            rce.CallEndUID = Guid.NewGuid();
                    }
                }
                else
                    rce.IsNew = false;
            }

            // The create date is set from the event only once; later events keep the first time.
            if (rce.CreateDate == DateTime.MinValue)
                rce.CreateDate = eventTime;

            // A new end starts with its twin, transfer, forward, conference and overflow markers
            // cleared.
            if (rce.IsNew)
            {
                rce.IsTwinned = false;
                rce.IsManualTransfer = false;
                rce.IsAutoTransfer = false;
                rce.IsManualForward = false;
                rce.IsAutoForward = false;
                rce.ConferenceTableID = 0;
                rce.IsOverflowed = false;
                rce.OverflowedFromHGID = 0;
            }

            // During destruction, a first-answered mark is cleared only when a transfer is being
            // set up, and first-notification data is always cleaned up.
            if (destroying != DestroyState.None)
            {
                if (rce.FirstAnswered && cl.IsTransferSetup)
                    ClearFirstAnswered(rce);

                CleanupFirstNotifications(cl, rce);
            }

            // HasHadReceivingEnd is set for agent, extension, trunk and unknown-trunk ends, but
            // not for voicemail, hunt group or park slot ends. Any other device type gets no
            // further update.
            switch (receivingDevice.Type)
            {
                case NotificationType.Agent:
                case NotificationType.ExtensionWithAddress:
                    {
                        // Both 0 and -1 count as no voicemail channel.
                        Boolean validVMChannel = false;

                        if (rce != null)
                        {
                            if (rce.VMChannelID != 0 && rce.VMChannelID != -1)
                            {
                                validVMChannel = true;
                            }
                        }

                        UpdateReceivingEndWhenAgent(callSource, switchId, receivingDevice, callRouting, ref eventTime, transactionValue, ref destroyTime, cl,
                            ref changedCallState, ref changedReceivingEnd, destroying, ice, rce, ref changedState, ref requireChange, ref changedReason, receivingState, validVMChannel);

                        cl.HasHadReceivingEnd = true;
                    }
                    break;
                case NotificationType.IncomingTrunk:
                case NotificationType.OutgoingTrunk:
                    {
                        Boolean returnValue = UpdateReceivingEndWhenTrunk(callSource, ref eventTime, switchId, callRouting, destroying, receivingDevice, referenceId, 
                            transactionValue, ref destroyTime, cl, ref changedCallState, ref changedReceivingEnd, ice, rce, networkUpdate, ref reason, ref changedState, 
                            ref requireChange, ref changedReason, receivingState);

                        cl.HasHadReceivingEnd = true;
                    }
                    break;
                case NotificationType.VoiceMail:
                    UpdateReceivingEndWhenVoicemail(callSource, ref eventTime, switchId, callRouting, receivingDevice, transactionValue, ref destroyTime, cl,
                        ref changedCallState, ref changedReceivingEnd, destroying, ice, rce, ref changedState, ref requireChange, ref changedReason, receivingState);
                    break;
                case NotificationType.HGEnqueue:
                case NotificationType.HGStart:
                case NotificationType.ManualServiceEnd:
                    UpdateReceivingEndWhenHuntGroup(callSource, switchId, receivingDevice, callRouting, ref eventTime, transactionValue, ref destroyTime, cl, 
                        ref changedCallState, ref changedReceivingEnd, destroying, ice, rce, ref changedState, ref requireChange, ref changedReason, receivingState);
                    break;
                case NotificationType.UnknownTrunk:
                    UpdateReceivingEndWhenUnknownTrunk(callSource, switchId, receivingDevice, callRouting, ref eventTime, transactionValue, ref destroyTime, cl, 
                        ref changedCallState, ref changedReceivingEnd, destroying, ice, rce, ref changedState, ref requireChange, ref changedReason, receivingState);
                    cl.HasHadReceivingEnd = true;
                    break;
                case NotificationType.ParkSlot:
                    UpdateReceivingEndWhenParkSlot(callSource, switchId, receivingDevice, callRouting, ref eventTime, transactionValue, ref destroyTime, cl,
                        ref changedCallState, ref changedReceivingEnd, destroying, ice, rce, ref changedState, ref requireChange, ref changedReason, receivingState);
                    break;
            }
        }

        /// <summary>
        /// The previous state is captured before the change handler runs, so the handler can
        /// compare old and new. Because rce is passed by ref, a replacement end set by the handler
        /// is the one whose destruction values and watermarks are then updated.
        /// </summary>
        private void UpdateReceivingEnd(ICallNotification callSource, Int32 switchId, IBaseNotification receivingDevice, CSTARoutingIdentifier callRouting, ref DateTime eventTime,
            long transactionValue, ref DateTime destroyTime, CallList cl, ref Boolean changedCallState, ref ReasonForChange changedReceivingEnd, 
            DestroyState destroying, CallEnd ice, ref CallEnd rce, ref Boolean changedState, ref Boolean requireChange, ref ReasonForChange changedReason, CallState receivingDeviceCallEndState)
        {
            short previousStateId = rce.StateID;

            if (changedState)
            {
                UpdateEndFollowingStateChange(callSource, switchId, receivingDevice, callRouting, ref eventTime, 
                    transactionValue, ref destroyTime, cl, destroying, ice, ref rce, ref changedState, ref requireChange, 
                    ref changedReason, receivingDeviceCallEndState, previousStateId);
            }

            UpdateCallDestructionValues(callSource, ref eventTime, ref destroyTime, cl, destroying, ice, rce, ref changedState, ref changedReason);
            UpdateWatermarks(ref changedCallState, ref changedReceivingEnd, rce, changedState, changedReason);            
        }

        /// <summary>
        /// Clears the end in a fixed order: clearing state first, then missing dates, then refused
        /// and lost outcomes, queue fields, the Announced state and first notifications. Each date
        /// that was still MinValue is filled and marked as a CreateDateChange, including destroy
        /// dates.
        /// </summary>
        private void ClearReceivingEnd(ICallNotification callSource, ref DateTime eventTime, ref DateTime destroyTime, CallList cl, DestroyState destroying, CallEnd ice, 
            CallEnd rce, ref Boolean changedState, ref ReasonForChange changedReason)
        {
            UpdateClearingEndStateOnDestruction(destroyTime, destroying, cl, rce);

            // A cleared end is no longer reported as new.
            if (rce.IsNew)
                rce.IsNew = false;

            if (ice != null)
            {
                // Missing create dates use the event time and missing destroy dates use
                // destroyTime. Each destroy date also updates the call's last destroy date and the
                // state time.
                if (ice.CreateDate == DateTime.MinValue)
                {
                    ice.CreateDate = eventTime;
                    changedState = true;
                    changedReason |= ReasonForChange.CreateDateChange;
                }

                if (ice.DestroyDate == DateTime.MinValue)
                {
                    ice.DestroyDate = destroyTime;
                    cl.SetLastDestroyDate(destroyTime);
                    ice.StateCreateDate = destroyTime;
                    changedState = true;
                    changedReason |= ReasonForChange.CreateDateChange;
                }
            }

            if (rce.CreateDate == DateTime.MinValue)
            {
                rce.CreateDate = eventTime;
                changedState = true;
                changedReason |= ReasonForChange.CreateDateChange;
            }

            if (rce.DestroyDate == DateTime.MinValue)
            {
                rce.DestroyDate = destroyTime;
                cl.SetLastDestroyDate(destroyTime);
                rce.StateCreateDate = destroyTime;
                changedState = true;
                changedReason |= ReasonForChange.CreateDateChange;
            }

            UpdateRefusedAndLost(callSource, eventTime, cl, destroying, ice, rce);

            if (rce.Queued)
                ApplyQueueClearedFields(eventTime, destroying, cl, rce);

            // An end still announced when cleared goes straight to Cleared, and the call's
            // transfer index is updated for it.
            if (rce.StateID == (Int16)CallState.Announced)
            {
                rce.StateID = (Int16)CallState.Cleared;
                UpdateTransferIndexOnClearing(cl, rce);
            }

            CleanupFirstNotifications(cl, rce);
        }

        /// <summary>
        /// A non-null end that is not already parked or delivered becomes ParkedCall, flagged with
        /// state and display-number changes. A null end or one already in those states changes
        /// nothing.
        /// </summary>
        private void SwitchReceivingEndToPark(ref Boolean changedCallState, ref ReasonForChange changedReceivingEnd, CallEnd rce, ref Boolean changedState, ref ReasonForChange changedReason)
        {
            if (!(rce == null || rce.StateID == (Int16)CallState.ParkedCall || rce.StateID == (Int16)CallState.Delivered))
            {
                changedState = true;
                changedReason |= ReasonForChange.StateChange;
                changedReason |= ReasonForChange.DisplayNumberChange;
                rce.StateID = (Int16)CallState.ParkedCall;
            }

            UpdateWatermarks(ref changedCallState, ref changedReceivingEnd, rce, changedState, changedReason);
        }

        /// <summary>
        /// Acts only when changedState is true. The call-level flag is ORed, but
        /// changedReceivingEnd is replaced by this end's reason set, not combined with it. Example:
        /// a reason of StateChange and DisplayNumberChange makes changedReceivingEnd exactly those
        /// two flags, and the watermark goes up by one.
        /// </summary>
        private static void UpdateWatermarks(ref Boolean changedCallState, ref ReasonForChange changedReceivingEnd, CallEnd rce, Boolean changedState, ReasonForChange changedReason)
        {
            if (changedState)
            {
                changedCallState = changedCallState || changedState;
                changedReceivingEnd = changedReason;
                rce.HasChanged = true;
                rce.NewCallEndsWaterMark++;
            }
        }

        private void UpdateCallDestructionValues(ICallNotification callSource, ref DateTime eventTime, ref DateTime destroyTime, CallList cl, DestroyState destroying, 
            CallEnd ice, CallEnd rce, ref Boolean changedState, ref ReasonForChange changedReason)
        {
            // A destroyTime of MinValue means the call is live. The end keeps or gets a create
            // date, and its DestroyDate is reset to MinValue even if set before, which reopens it.
            if (destroyTime == DateTime.MinValue)
            {
                if (rce.CreateDate == DateTime.MinValue)
                    rce.CreateDate = eventTime;

                rce.DestroyDate = DateTime.MinValue;

                // A change in voicemail fields is reported as an EndStateChange.
                if (UpdateReceivingEndVoicemailFields(callSource, cl, destroying, rce))
                {
                    changedState = true;
                    changedReason |= ReasonForChange.EndStateChange;
                }
            }
            else
            {
                // For a destroyed call, state and outcomes are settled before the dates are filled
                // in.
                UpdateClearingEndStateOnDestruction(destroyTime, destroying, cl, rce);
                UpdateRefusedAndLost(callSource, eventTime, cl, destroying, ice, rce);

                if (rce.CreateDate == DateTime.MinValue)
                {
                    // Unlike ClearReceivingEnd, a missing create date here takes destroyTime
                    // rather than the event time.
                    rce.CreateDate = destroyTime;
                    changedState = true;
                    changedReason |= ReasonForChange.CreateDateChange;
                }

                if (rce.DestroyDate == DateTime.MinValue)
                {
                    rce.DestroyDate = destroyTime;
                    cl.SetLastDestroyDate(destroyTime);
                    changedState = true;
                    changedReason |= ReasonForChange.CreateDateChange;
                }

                // Queue-cleared fields are applied only to ends that were queued.
                if (rce.Queued)
                    ApplyQueueClearedFields(eventTime, destroying, cl, rce);
            }
        }

        #endregion

    }
}
