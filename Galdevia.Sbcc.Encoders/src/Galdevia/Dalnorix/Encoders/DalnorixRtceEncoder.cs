/*
 * Turns a call notification for one device into the RealTime user state and keeps the shared
 * CallList and CallEnd bookkeeping current along the way. MapState is the entry point: it gets the
 * device's call state from the initiating or receiving side and switches on it, and most cases
 * follow one pattern. That pattern is UpdateEndStateId, then SetEndState or SetQueingOrAlerting,
 * then a chosen UserState. Hold-like states go through the held and holding helpers, which also
 * track blind transfers, transfer assistance and transfer indexes on the CallList. Order inside
 * those helpers matters, because each step reads flags and ids that the step before may have just
 * written.
 */
using System;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.CSTA;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.Rtce.Objects;
using Galdevia.Sbcc.State;

namespace Galdevia.Sbcc.Encoders
{
	/// <summary>
	/// This encoder calculates the state for RealTime (via Rtce) 
	/// </summary>
	public partial class SbccRtceEncoder : BaseEncoder, ICallEncoder, IStaticEncoder
	{
		/// <summary>
		/// Returns the user state for this device on this call, starting from newstate and
		/// replacing it only in the cases that assign one. Any state the switch does not name
		/// returns newstate unchanged. endPoint is passed by ref because UpdateEndStateId and the
		/// helpers may replace it, and later steps read whatever value they leave.
		/// </summary>
		private UserState MapState(ICallNotification callSource, IBaseNotification Device, bool initiating, int switchIdentifier, string callIdentifier, ref CallEnd endPoint, CallList cl, UserState newstate, int huntgroupAssistance)
		{
			// Computed once here and handed to the held and holding helpers for
			// transfer-assistance bookkeeping.
			int callTransferIndex = RetrieveTransferIndex(callSource);
			int endPointHuntGroupId = -1;
			
			// With no end yet, the hunt group id passed on to the helpers stays -1.
			if (endPoint != null)
			{
				endPointHuntGroupId = endPoint.HGID;
			}
			
			CallState deviceState = CallState.CSTA;
			CallState deviceEndState = CallState.CSTA;
			
			// deviceState picks the case below; deviceEndState is read only by the Active case and
			// the two Queued cases.
			if (initiating)
			{
				deviceState = GetInitiatingState(callSource, Device, cl);
				deviceEndState = callSource.GetCallEndStateFromType(Device);
			}
			else
			{
				deviceState = GetReceivingState(callSource, Device, cl);
				deviceEndState = callSource.GetCallEndStateFromType(Device);
			}
			
			switch (deviceState)
			{
					
				// Initiated, Held and both fork states all take the held path, and each passes its
				// own state on as the helper's deviceEndState.
				case CallState.Initiated:
				case CallState.Held:
				case CallState.Fork_Held:
				case CallState.Fork_Active:
					UpdateCallEndInformationOnHeld(
						callSource,
						Device,
						initiating,
						switchIdentifier,
						callIdentifier,
						ref endPoint,
						cl,
						ref newstate,
						huntgroupAssistance,
						callTransferIndex,
						endPointHuntGroupId,
						deviceState);
					break;
					
				case CallState.Active:
					
					// Active with a Fork_Active end state still takes the held path but passes
					// Active. In that helper, this means the blind-transfer check runs its Active
					// branch and IsHeldCallDueToTransferOrConference ends up false.
					if (deviceEndState == CallState.Fork_Active)
					{
						
						UpdateCallEndInformationOnHeld(
							callSource,
							Device,
							initiating,
							switchIdentifier,
							callIdentifier,
							ref endPoint,
							cl,
							ref newstate,
							huntgroupAssistance,
							callTransferIndex,
							endPointHuntGroupId,
							deviceState);
					}
					else
					{
						
						UpdateCallEndInformationOnHolding(
							callSource,
							Device,
							initiating,
							switchIdentifier,
							callIdentifier,
							ref endPoint,
							cl,
							ref newstate,
							huntgroupAssistance,
							callTransferIndex,
							endPointHuntGroupId,
							deviceState);
					}
					
					break;

				// A failed call yields AlertingOrQueuing for both the initiating and the receiving
				// side.
				case CallState.Failed:
					UpdateEndStateId(
						callSource,
						Device,
						switchIdentifier,
						callIdentifier,
						initiating,
						ref endPoint,
						cl,
						endPointHuntGroupId);
					
					SetEndState(
						callSource,
						Device,
						switchIdentifier,
						callIdentifier,
						CallState.Failed);
					
					newstate = UserState.AlertingOrQueuing;

					break;
				
				case CallState.Busy:
					
					// The initiating side is marked Busy and its end state recorded as Busy; the
					// receiving side is marked queuing or alerting instead.
					if (initiating)
					{
						UpdateEndStateId(
							callSource,
							Device,
							switchIdentifier,
							callIdentifier,
							initiating,
							ref endPoint,
							cl,
							endPointHuntGroupId);
						
						newstate = DetermineInitiatingBusyState(callSource, newstate);
						
						SetEndState(
							callSource,
							Device,
							switchIdentifier,
							callIdentifier,
							CallState.Busy);
					}
					else
					{
						UpdateEndStateId(
							callSource,
							Device,
							switchIdentifier,
							callIdentifier,
							initiating,
							ref endPoint,
							cl,
							endPointHuntGroupId);
						
						SetQueingOrAlerting(
							callSource,
							Device,
							switchIdentifier,
							callIdentifier,
							endPointHuntGroupId);
						
						newstate = UserState.AlertingOrQueuing;
					}
					break;

				// Flags the call as involved in parking and clears any earlier
				// connected-since-parking mark, so ClearParkingInvolvement will not act until that
				// mark is set again.
				case CallState.Park_Parked:

					cl.ParkingInvolvemnent = true;
					
					if (cl.ConnectedSinceParkingInvolvement)
					{
						cl.ConnectedSinceParkingInvolvement = false;
					}

					// Passing true lets the first hold assign a new transfer index, as on the held
					// path.
					UpdateTransferIndexOnHold(
						initiating, 
						cl,
						endPoint,
						true);

					// *****************
					// Process Transfer information, could update the hunt group
					// *****************
					bool markParked = UpdateParkTransferInformation(
						callSource,
						initiating,
						switchIdentifier,
						cl,
						huntgroupAssistance);

					UpdateEndStateId(
						callSource,
						Device,
						switchIdentifier,
						callIdentifier,
						initiating,
						ref endPoint,
						cl,
						endPointHuntGroupId);
					
					
					// The user sees a selective hold, and the end state below is recorded as Held
					// rather than Park_Parked.
					newstate = UserState.OnSelective_Hold;

					SetEndState(
						callSource,
						Device,
						switchIdentifier,
						callIdentifier,
						CallState.Held);
					
					break;

				// Retrieval from park updates the end id and state only; no transfer index or
				// parking flags are touched.
				case CallState.Park_Retrieved:
					
					UpdateEndStateId(
						callSource,
						Device,
						switchIdentifier,
						callIdentifier,
						initiating,
						ref endPoint,
						cl,
						endPointHuntGroupId);
					
					newstate = UserState.OnSelective_Hold;
					
					SetEndState(callSource, 
						Device, 
						switchIdentifier,
						callIdentifier, 
						CallState.Park_Retrieved);

					break;

				case CallState.Dropped:
					
					UpdateEndStateId(
						callSource,
						Device,
						switchIdentifier,
						callIdentifier,
						initiating,
						ref endPoint,
						cl,
						endPointHuntGroupId);
					
					// With no device, newstate passes through unchanged; a device already
					// Disconnected is reported as Busy, and any other device keeps its own current
					// state.
					if (null != Device)
					{
						if (Device.State != UserState.Disconnected)
						{
							newstate = Device.State;
						}
                        else
                        {
                            newstate = UserState.Busy;
                        }
					}

					SetEndState(
						callSource,
						Device,
						switchIdentifier,
						callIdentifier,
						CallState.Dropped);
					
					break;
				
				case CallState.Queued:
					
					UpdateEndStateId(
						callSource,
						Device,
						switchIdentifier,
						callIdentifier,
						initiating,
						ref endPoint,
						cl,
						endPointHuntGroupId);
					
					// Only the initiating side records a Queued end state; the receiving side goes
					// through SetQueingOrAlerting.
					if (initiating)
					{
						newstate = DetermineInitiatingBusyState(callSource, newstate);

						SetEndState(
							callSource,
							Device,
							switchIdentifier,
							callIdentifier,
							CallState.Queued);
					}
					else
					{						
						newstate = UserState.AlertingOrQueuing;

						SetQueingOrAlerting(
							callSource,
							Device,
							switchIdentifier,
							callIdentifier,
							endPointHuntGroupId);
					}
					break;

				case CallState.CallPickupInitiated:

					// Both branches end in AlertingOrQueuing and differ only in recording a
					// CallPickupInitiated end state versus the queuing or alerting path.
					if (initiating)
					{
						UpdateEndStateId(
							callSource,
							Device,
							switchIdentifier,
							callIdentifier,
							initiating,
							ref endPoint,
							cl,
							endPointHuntGroupId);

						SetEndState(
							callSource,
							Device,
							switchIdentifier,
							callIdentifier,
							CallState.CallPickupInitiated);

						newstate = UserState.AlertingOrQueuing;
					}
					else
					{
						UpdateEndStateId(
							callSource,
							Device,
							switchIdentifier,
							callIdentifier,
							initiating,
							ref endPoint,
							cl,
							endPointHuntGroupId);

						SetQueingOrAlerting(
							callSource,
							Device,
							switchIdentifier,
							callIdentifier,
							endPointHuntGroupId);

						newstate = UserState.AlertingOrQueuing;
					}
					break;
				
				case CallState.Idle:

					// An initiating device in Idle is left untouched, so newstate comes back as
					// given.
					if (!initiating)
					{
						UpdateEndStateId(
							callSource,
							Device,
							switchIdentifier,
							callIdentifier,
							initiating,
							ref endPoint,
							cl,
							endPointHuntGroupId);

						SetQueingOrAlerting(
							callSource,
							Device,
							switchIdentifier,
							callIdentifier,
							endPointHuntGroupId);

						newstate = UserState.AlertingOrQueuing;
					}
					
					break;

				case CallState.CallCoveragePendingAnswer:
					
					UpdateEndStateId(
						callSource,
						Device,
						switchIdentifier,
						callIdentifier,
						initiating,
						ref endPoint,
						cl,
						endPointHuntGroupId);
					
					// Same split as Queued, except the initiating side records
					// CallCoveragePendingAnswer.
					if (initiating)
					{
						newstate = DetermineInitiatingBusyState(callSource, newstate);

						SetEndState(
							callSource,
							Device,
							switchIdentifier,
							callIdentifier,
							CallState.CallCoveragePendingAnswer);
					}
					else
					{
						SetQueingOrAlerting(
							callSource,
							Device,
							switchIdentifier,
							callIdentifier,
							endPointHuntGroupId);

						newstate = UserState.AlertingOrQueuing;
					}
					break;
				
				// Offering is handled by the shared queuing/alerting helper, which applies the
				// initiating versus receiving split.
				case CallState.Offering:

					UpdateCallEndInformationOnQueuingAlerting(
						callSource,
						Device,
						initiating,
						switchIdentifier,
						callIdentifier,
						ref endPoint,
						cl,
						ref newstate,
						endPointHuntGroupId);

					break;

				case CallState.Restricted:
					
					// Restricted and the two management states give AlertingOrQueuing whatever the
					// direction.
					UpdateEndStateId(
						callSource,
						Device,
						switchIdentifier,
						callIdentifier,
						initiating,
						ref endPoint,
						cl,
						endPointHuntGroupId);

					SetQueingOrAlerting(
						callSource,
						Device,
						switchIdentifier,
						callIdentifier,
						endPointHuntGroupId);

					newstate = UserState.AlertingOrQueuing;
					
					break;

				case CallState.ManagementNotReady:
				case CallState.ManagementAfterCall:

					UpdateEndStateId(
						callSource,
						Device,
						switchIdentifier,
						callIdentifier,
						initiating,
						ref endPoint,
						cl,
						endPointHuntGroupId);

					SetQueingOrAlerting(
						callSource,
						Device,
						switchIdentifier,
						callIdentifier,
						endPointHuntGroupId);

					newstate = UserState.AlertingOrQueuing;

					break;

				case CallState.RedirectedHeld:
					
					UpdateEndStateId(
						callSource,
						Device,
						switchIdentifier,
						callIdentifier,
						initiating,
						ref endPoint,
						cl,
						endPointHuntGroupId);

					// Same split as CallCoveragePendingAnswer, recording RedirectedHeld for the
					// initiating side.
					if (initiating)
					{
						newstate = DetermineInitiatingBusyState(callSource, newstate);

						SetEndState(
							callSource,
							Device,
							switchIdentifier,
							callIdentifier,
							CallState.RedirectedHeld);
					}
					else
					{
						SetQueingOrAlerting(
							callSource,
							Device,
							switchIdentifier,
							callIdentifier,
							endPointHuntGroupId);

						newstate = UserState.AlertingOrQueuing;
					}
					break;

				case CallState.QueuedAsReady:
				case CallState.QueuedAsNotReady:
					
					// A queued device whose end is still Offering is treated exactly like the
					// Offering case.
					if (deviceEndState == CallState.Offering)
					{
						UpdateCallEndInformationOnQueuingAlerting(
							callSource,
							Device,
							initiating,
							switchIdentifier,
							callIdentifier,
							ref endPoint,
							cl,
							ref newstate,
							endPointHuntGroupId);
					}
					else
					{						
						UpdateEndStateId(
							callSource,
							Device,
							switchIdentifier,
							callIdentifier,
							initiating,
							ref endPoint,
							cl,
							endPointHuntGroupId);
						
						// QueuedAsReady is recorded for both queued variants.
						SetEndState(
							callSource,
							Device,
							switchIdentifier,
							callIdentifier,
							CallState.QueuedAsReady);

						// Inbound maps to AvailableForWork and Outbound to NotReady; a direction
						// id matching none of the three leaves newstate unchanged.
						if (callSource.DirectionId ==
							CallDirectionHelper.CallDirectionToDatabaseId(CallDirection.Inbound))
						{
							newstate = UserState.AvailableForWork;
						}
						else if (callSource.DirectionId ==
                                 CallDirectionHelper.CallDirectionToDatabaseId(CallDirection.Outbound))
						{
							newstate = UserState.NotReady;
						}
						else if (callSource.DirectionId ==
                                 CallDirectionHelper.CallDirectionToDatabaseId(CallDirection.Internal))
						{
							// For internal calls an incoming NotReady or AvailableForWork is kept.
							// Otherwise the initiating side becomes Made or Busy depending on the
							// receiving end's state, and the receiving side becomes WorkNotReady.
							if (initiating)
							{
								if (newstate != UserState.NotReady)
								{
									if (newstate != UserState.AvailableForWork) // KEEP AS IS - Other cases where we don't override the state
									{
										newstate = DetermineInitiatingBusyorMadeState(callSource, newstate);
									}
								}
							}
							else
							{
								if (newstate != UserState.NotReady)
								{
									if (newstate != UserState.AvailableForWork) // KEEP AS IS - Other cases where we don't override the state
									{
										newstate = UserState.WorkNotReady;
									}
								}
							}
						}
					}
					break;

				case CallState.FailedBusy:
					// FailedBusy records an Idle end state while the user is shown OutOfService.
					UpdateEndStateId(
						callSource,
						Device,
						switchIdentifier,
						callIdentifier,
						initiating,
						ref endPoint,
						cl,
						endPointHuntGroupId);

					SetEndState(
						callSource,
						Device,
						switchIdentifier,
						callIdentifier,
						CallState.Idle);

					newstate = UserState.OutOfService;
					
					break;

				// Unlisted states change nothing and return newstate as received.
				default:
					
					break;
			}

			return newstate;
		}

		/// <summary>
		/// Shared by Offering and by the queued states whose end is Offering. The receiving side
		/// goes to queuing or alerting with AlertingOrQueuing, while the initiating side becomes
		/// Busy with an Offering end state.
		/// </summary>
		private static void UpdateCallEndInformationOnQueuingAlerting(
			ICallNotification callSource,
			IBaseNotification Device,
			bool initiating,
			int switchIdentifier,
			string callIdentifier,
			ref CallEnd endPoint,
			CallList cl,
			ref UserState newstate,
			int HuntGroupId)
		{
			if (!initiating)
			{
				UpdateEndStateId(
					callSource,
					Device,
					switchIdentifier,
					callIdentifier,
					initiating,
					ref endPoint,
					cl,
					HuntGroupId);

				SetQueingOrAlerting(
					callSource,
					Device,
					switchIdentifier,
					callIdentifier,
					HuntGroupId);

				newstate = UserState.AlertingOrQueuing;
			}
			else
			{
				UpdateEndStateId(
					callSource,
					Device,
					switchIdentifier,
					callIdentifier,
					initiating,
					ref endPoint,
					cl,
					HuntGroupId);
					
				newstate = DetermineInitiatingBusyState(callSource, newstate);

				SetEndState(
					callSource,
					Device,
					switchIdentifier,
					callIdentifier,
					CallState.Offering);
			}
		}

		/// <summary>
		/// Handles an Active device outside the fork case. The end state is recorded as Active, but
		/// the user state is a hold state chosen by whether the end was answered.
		/// </summary>
		private void UpdateCallEndInformationOnHolding(
			ICallNotification callSource,
			IBaseNotification Device,
			bool initiating,
			int switchIdentifier,
			string callIdentifier,
			ref CallEnd endPoint,
			CallList cl,
			ref UserState newstate,
			int huntgroupAssistance,
			int transferIndex,
			int HuntGroupId,
			CallState deviceEndState)
		{
			// Runs before the RelatedCallID test below: a blind transfer detected here sets
			// RelatedCallID to the call's own id, which also enables the assistance update unless
			// CallID is 0 or -1.
			UpdateBlindTransferFlagsOnHeld(
				callSource, 
				cl,
				deviceEndState);

			// Transfer assistance is only considered once the call has a related call; 0 and -1
			// both mean none.
			if (cl.RelatedCallID != 0 && cl.RelatedCallID != -1)
			{
				//After a Transfer the state of the endpoint doesn't seem to always
				//be set to Held, but is Active instead.
				// This will rectify this.
				UpdateTransferAssistance(
					callSource, 
					switchIdentifier, 
					endPoint, 
					huntgroupAssistance, 
					cl, 
					transferIndex);
			}

			UpdateEndStateId(
				callSource,
				Device,
				switchIdentifier,
				callIdentifier,
				initiating,
				ref endPoint,
				cl,
				HuntGroupId);

			SetEndState(
				callSource,
				Device,
				switchIdentifier,
				callIdentifier,
				CallState.Active);
			
			// endPoint is read after UpdateEndStateId, which takes it by ref, so it must be
			// non-null by this point. Answered gives OnSelective_Hold and unanswered gives
			// OnQueue_Hold.
			if (endPoint.IsAnswered)
			{
				newstate = UserState.OnSelective_Hold;
			}
			else
			{
				newstate = UserState.OnQueue_Hold;
			}

			// False here means no new index is allocated; an index already set on the call is only
			// copied onto an end that has none.
			UpdateTransferIndexOnHold(
				initiating, 
				cl, 
				endPoint,
				false);
		}

		/// <summary>
		/// Handles held and fork states. Unlike the holding path, it tries the transfer-assistance
		/// update without checking RelatedCallID, and it records a Held end state.
		/// </summary>
		private void UpdateCallEndInformationOnHeld(
			ICallNotification callSource,
			IBaseNotification Device,
			bool initiating,
			int switchIdentifier,
			string callIdentifier,
			ref CallEnd endPoint,
			CallList cl,
			ref UserState newstate,
			int huntgroupAssistance,
			int transferIndex,
			int HuntGroupId,
			CallState deviceEndState)
		{
			UpdateBlindTransferFlagsOnHeld(
				callSource,
				cl,
				deviceEndState);
			
			//After a Transfer the state of the endpoint doesn't seem to always
			//be set to Held, but is Active instead.
			// This will rectify this.
			UpdateTransferAssistance(
					callSource,
					switchIdentifier,
					endPoint,
					huntgroupAssistance,
					cl,
					transferIndex);

			UpdateEndStateId(
				callSource,
				Device,
				switchIdentifier,
				callIdentifier,
				initiating,
				ref endPoint,
				cl,
				HuntGroupId);
			
			if (endPoint.IsAnswered)
			{
				newstate = UserState.OnSelective_Hold;
			}
			else
			{
				newstate = UserState.OnQueue_Hold;
			}

			SetEndState(
				callSource,
				Device,
				switchIdentifier,
				callIdentifier,
				CallState.Held);

			// The held call id is stored on the device only when IsT3 is set; Device is
			// dereferenced here and below, so it must not be null on this path.
			if (Device.IsT3)
			{
				Device.HeldCall = cl.CallID;
			}
			// Only fork states mark the hold as caused by a transfer or conference; Held,
			// Initiated and the Active-with-fork route all clear it.
			if (deviceEndState == CallState.Fork_Held || deviceEndState == CallState.Fork_Active)
			{
				Device.IsHeldCallDueToTransferOrConference = true;
			}
			else
			{
				Device.IsHeldCallDueToTransferOrConference = false;
			}

			// True allows the first hold on the call to allocate a transfer index.
			UpdateTransferIndexOnHold(
				initiating, 
				cl, 
				endPoint,
				true);	
		}

		/// <summary>
		/// Sets blind-transfer flags on the CallList; states other than Fork_Active and Active
		/// change nothing.
		/// </summary>
		private void UpdateBlindTransferFlagsOnHeld(
			ICallNotification callSource,
			CallList cl,
			CallState deviceEndState)
		{
			// A fork with no related call yet (0 or -1) marks the call as set to blind transfer;
			// once set, it is not revisited here.
			if (deviceEndState == CallState.Fork_Active)
			{
				if (cl.IsSetToBlindTransfer == false)
				{
					if (cl.RelatedCallID == 0 || cl.RelatedCallID == -1)
					{
						cl.IsSetToBlindTransfer = true;
					}
				}
			}
			else if (deviceEndState == CallState.Active)
			{
				// Only a CSTA routing identifier carries the transfer count; any other routing
				// object skips the check.
				CSTARoutingIdentifier routingId = callSource.CallRouting as CSTARoutingIdentifier;
				
				if (null != routingId)
				{
					// Example: cl.TransferCount 0, routing count 1 and RelatedCallID
					// Int32.MaxValue give IsBlindTransferred true, TransferCount 1 and
					// RelatedCallID equal to CallID, so a repeat with the same count does nothing.
					if (cl.TransferCount != routingId.TransferCount && routingId.TransferCount >= 1)
					{
						if (cl.RelatedCallID == Int32.MaxValue)
						{
							cl.IsBlindTransferred = true;
							cl.TransferCount = routingId.TransferCount;
							cl.RelatedCallID = cl.CallID;
						}
					}
				}
			}
		}

		/// <summary>
		/// Finds which end of a parked call sits on a facility device and runs transfer assistance
		/// for it, returning true if one was found. EndList[0] belongs to the initiating device and
		/// EndList[1] to the receiving one, and the count checks guard both indexes.
		/// </summary>
		private bool UpdateParkTransferInformation(
			ICallNotification callSource,
			bool initiating,
			int switchIdentifier,
			CallList cl,
			int huntgroupAssistance)
		{
			int callTransferIndex = RetrieveTransferIndex(callSource);
			bool markParked = false;

			// The initiating side checks its own device first and then the receiving one; the
			// receiving side checks in reverse. The first match wins.
			if (initiating)
			{
				if (null != callSource.Identifiers.InitiatingDevice)
				{
					if (callSource.Identifiers.InitiatingDevice.Type == NotificationType.FacilityDevice)
					{
						if (cl.EndList.Count > 0)
						{
							UpdateTransferAssistance(
								callSource,
								switchIdentifier,
								cl.EndList[0],
								huntgroupAssistance,
								cl,
								callTransferIndex);

							markParked = true;
						}
					}
				}

				if (!markParked)
				{
					if (null != callSource.Identifiers.ReceivingDevice)
					{
						if (callSource.Identifiers.ReceivingDevice.Type == NotificationType.FacilityDevice)
						{
							if (cl.EndList.Count > 1)
							{
								UpdateTransferAssistance(
									callSource,
									switchIdentifier,
									cl.EndList[1],
									huntgroupAssistance,
									cl,
									callTransferIndex);

								markParked = true;
							}
						}
					}
				}
			}
			else
			{
				if (null != callSource.Identifiers.ReceivingDevice)
				{
					if (callSource.Identifiers.ReceivingDevice.Type == NotificationType.FacilityDevice)
					{
						if (cl.EndList.Count > 1)
						{
							UpdateTransferAssistance(
								callSource,
								switchIdentifier,
								cl.EndList[1],
								huntgroupAssistance,
								cl,
								callTransferIndex);

							markParked = true;
						}
					}
				}

				if (!markParked)
				{
					if (null != callSource.Identifiers.InitiatingDevice)
					{
						if (callSource.Identifiers.InitiatingDevice.Type == NotificationType.FacilityDevice)
						{
							if (cl.EndList.Count > 0)
							{
								UpdateTransferAssistance(
									callSource,
									switchIdentifier,
									cl.EndList[0],
									huntgroupAssistance,
									cl,
									callTransferIndex);

								markParked = true;
							}
						}
					}
				}
			}
			return markParked;
		}

		/// <summary>
		/// Both branches forward the same arguments, so the result does not depend on initiating.
		/// </summary>
		private void UpdateTransferIndexOnHold(bool initiating, CallList cl, CallEnd endPoint, bool allowSetTransferIndex)
		{
			if (!initiating)
			{
				SetEndPointTransferIndex(cl, endPoint, allowSetTransferIndex);
			}
			else
			{
				SetEndPointTransferIndex(cl, endPoint, allowSetTransferIndex);
			}
		}

		/// <summary>
		/// A null end is ignored. With allowSetTransferIndex, the first call allocates an index and
		/// later calls only fill gaps; without it, gaps are filled only if the call already has an
		/// index.
		/// </summary>
		private void SetEndPointTransferIndex(CallList cl, CallEnd endPoint, bool allowSetTransferIndex)
		{
			if (null != endPoint)
			{
				if (allowSetTransferIndex)
				{
					if (!cl.HasSetTransferIndex)
					{
						SetTransferIndex(cl, endPoint);
					}
					else
					{
						ResetTransferIndex(cl, endPoint);
					}
				}
				else
				{
					if (cl.HasSetTransferIndex)
					{
						ResetTransferIndex(cl, endPoint);
					}
				}
			}
		}

		/// <summary>
		/// Example: TransferIndex 2 becomes 3 and the end gets 3. CallTransferIndex takes 3 only if
		/// it was still 0, so it keeps the first index the call was given.
		/// </summary>
		private void SetTransferIndex(CallList cl, CallEnd endPoint)
		{
			cl.TransferIndex += 1;
			cl.HasSetTransferIndex = true;
			cl.TransferIndexSetThisTime = true;

			endPoint.TransferIndex = cl.TransferIndex;

			if (cl.CallTransferIndex == 0)
			{
				cl.CallTransferIndex = cl.TransferIndex;
			}
		}

		/// <summary>
		/// Marks the index as handled this time and gives the end the call's first index, but only
		/// when the end has none of its own and that first index exists.
		/// </summary>
		private void ResetTransferIndex(CallList cl, CallEnd endPoint)
		{
			cl.TransferIndexSetThisTime = true;

			if (cl.CallTransferIndex != 0 && endPoint.TransferIndex == 0)
			{
				endPoint.TransferIndex = cl.CallTransferIndex;
			}
		}

		/// <summary>
		/// Acts only when the call was parked and has connected since, clearing the park flags and
		/// every end's ParkSlot so that parking no longer applies to the call.
		/// </summary>
		private void ClearParkingInvolvement(CallList cl)
		{
			if (cl.ParkingInvolvemnent && cl.ConnectedSinceParkingInvolvement)
			{
				cl.ParkingInvolvemnent = false;

				if (cl.ParkPickup)
				{
					cl.ParkPickup = false;
				}

				if (null != cl.EndList)
				{
					foreach (CallEnd end in cl.EndList)
					{
						end.ParkSlot = String.Empty;
					}
				}
			}
		}

		/// <summary>
		/// Records who is getting transfer assistance, once per call, until
		/// TransferAssistanceAgentId is reset elsewhere. Both 0 and -1 count as unset, for the
		/// call's agent and for the end's agent.
		/// </summary>
		private void UpdateTransferAssistance(
			ICallNotification callSource, 
			int switchId,
			CallEnd endPoint,
			int huntgroupAssistance,			
			CallList cl,
			int transferIndex)
		{
			if (cl.TransferAssistanceAgentId == -1 ||
				cl.TransferAssistanceAgentId == 0)
			{
				if (endPoint.AgentID != 0 && endPoint.AgentID != -1)
				{
					// When the end has IEndFlag, the second end's agent is preferred. Example:
					// EndList[1].AgentID 0 gives 0 at first, and the fallback below then uses
					// endPoint.AgentID.
					int agentId = (cl.EndList != null && cl.EndList.Count > 1) ? cl.EndList[1].AgentID : endPoint.AgentID;

					cl.TransferAssistanceAgentId = endPoint.IEndFlag ? agentId : endPoint.AgentID;

					if (endPoint.IEndFlag &&
						cl.TransferAssistanceAgentId == 0)
					{
						cl.TransferAssistanceAgentId = endPoint.AgentID;
					}

					cl.TransferAssistanceHuntGroupId = huntgroupAssistance;

					// Rotates target history. Example: ToHuntGroup 7 and PreviousHuntGroup 5
					// become Initial 5 and Previous 7; a ToAgent of -1 or 0 leaves PreviousToAgent
					// as it was.
					if (cl.TransferAssistanceToAgentId != -1 &&
						cl.TransferAssistanceToAgentId != 0)
					{
						cl.PreviousTransferAssistanceToAgentId = cl.TransferAssistanceToAgentId;
					}

					if (cl.TransferAssistanceToHuntGroupId != -1 &&
						cl.TransferAssistanceToHuntGroupId != 0)
					{
						cl.InitialTransferAssistanceToHuntGroupId = cl.PreviousTransferAssistanceToHuntGroupId;
						cl.PreviousTransferAssistanceToHuntGroupId = cl.TransferAssistanceToHuntGroupId;
					}

					// Targets are reset to -1 so that the next routing step can fill them, and the
					// end is allowed to retarget this time.
					cl.TransferAssistanceToAgentId = -1;
					cl.TransferAssistanceToHuntGroupId = -1;
					endPoint.CanReTargetThisTime = true;
					SetTransferPending(
						callSource,
						cl,
						transferIndex);

					TraceLogger.TransferTrace(
						String.Format(" Transfer Assistance {0} {1}",
						endPoint.AgentID,
						endPoint.HGID));
				}
			}
		}

		/// <summary>
		/// Maps call direction to a user state: Inbound gives AvailableForWork, Outbound gives
		/// NotReady and Internal gives Made. Any other direction id returns the given state.
		/// </summary>
		private static UserState DetermineInitiatingCallState(ICallNotification callSource, UserState newstate)
		{
			if (callSource.DirectionId ==
				CallDirectionHelper.CallDirectionToDatabaseId(CallDirection.Inbound))
			{
				newstate = UserState.AvailableForWork;
			}
			else if (callSource.DirectionId ==
                     CallDirectionHelper.CallDirectionToDatabaseId(CallDirection.Outbound))
			{
				newstate = UserState.NotReady;
			}
			else if (callSource.DirectionId ==
                     CallDirectionHelper.CallDirectionToDatabaseId(CallDirection.Internal))
			{
				newstate = UserState.Made;
			}
			return newstate;
		}

		/// <summary>
		/// Null-safe: with no source or identifiers the receiving state stays CSTA, which gives
		/// Busy. Made is returned only when the receiving end is queued as ready or not ready.
		/// </summary>
		private static UserState DetermineInitiatingBusyorMadeState(ICallNotification callSource, UserState newstate)
		{
			CallState receivingState = CallState.CSTA;
			
			if (null != callSource)
			{
				if (null != callSource.Identifiers)
				{
					receivingState = callSource.GetCallEndState(callSource.Identifiers.ReceivingDevice);
				}
			}
			
			if (receivingState == CallState.QueuedAsReady ||
				receivingState == CallState.QueuedAsNotReady)
			{
				newstate = UserState.Made;
			}
			else
			{
				newstate = UserState.Busy;
			}

			return newstate;
		}

        /// <summary>
        /// Always returns Busy; both arguments are ignored.
        /// </summary>
        private static UserState DetermineInitiatingBusyState(ICallNotification callSource, UserState newstate)
		{
            newstate = UserState.Busy;

			return newstate;
		}

		/// <summary>
		/// Only callSource.SetCallEndState is called; switchIdentifier and callId are not used
		/// here.
		/// </summary>
		private static void SetEndState(
			ICallNotification callSource,
			IBaseNotification Device,
			int switchIdentifier,
			string callId,
			CallState callState)
		{
			callSource.SetCallEndState(Device, callState);
		}
	}
}
