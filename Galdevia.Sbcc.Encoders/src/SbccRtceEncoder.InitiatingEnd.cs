/*
 * Builds and updates the initiating call end of a call list record from a CSTA call notification,
 * with ProcessInitiatingEnd as the entry point. It reads the initiating and receiving end states
 * from the notification and decides whether the end counts as new. It then stamps create and
 * destroy dates, fills agent, trunk or voicemail details by device type, and either applies a new
 * state through UpdateInitiatingEndState or refreshes the agent's state when the state is
 * unchanged. The helpers change the shared CallEnd and CallList in place and report through a ref
 * change flag and a ReasonForChange bit set, which the entry point hands back to its caller. When
 * no initiating device is given, the end is either forced to Disconnected (receiving end held) or
 * cleaned up as destroyed.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Galdevia.Sbcc.CSTA;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Calls.CallInformation;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.Rtce.Objects;
using Galdevia.Sbcc.State;

namespace Galdevia.Sbcc.Encoders
{
    public partial class SbccRtceEncoder : BaseEncoder, ICallEncoder, IStaticEncoder
    {
        #region Block of code to handle the initiating end object
        /// <summary>
        /// Expects cl and ice to be set whenever initiatingDevice is set, since that branch uses
        /// both without checks. changedCallState is only ever OR'd towards true, never cleared, and
        /// changedInitiatingEnd is overwritten only when something changed. eventTime and
        /// destroyTime are passed by ref so the helpers share the same values.
        /// </summary>
        private void ProcessInitiatingEnd(ICallNotification callSource, int switchId,
            IBaseNotification initiatingDevice, IBaseNotification receivingDevice, CSTARoutingIdentifier callRouting,
            ref DateTime eventTime, long transactionValue,
            ref DateTime destroyTime, bool created, CallList cl, ref bool changedCallState,
            ref ReasonForChange changedInitiatingEnd, ref bool incomplete, DestroyState destroying,
            bool createIEnd, CallEnd ice, CallEnd rce)
        {
            // These two locals gather changes from every step below and are published to the
            // caller only once, at the end of the method.
            bool stateHasChanged = false;
            // Set by UpdateInitiatingEndWhenAgent when the end moves from one real agent to
            // another. UpdateInitiatingEndState uses it to choose which call-set transition to
            // record.
            bool changeAgent = false;
            ReasonForChange reason = 0;
            // Stays empty when there is no call list and is passed on to the state helpers as the
            // call identifier.
            string callId = string.Empty;
            if (cl != null)
            {
                callId = cl.CallID.ToString();
            }

            if ( initiatingDevice != null)
            {
                // Both end states are read before anything changes. The receiving state is needed
                // later to decide whether an initiating Connected state may be applied.
                CallState newInitiatingCallEndState = GetInitiatingState(callSource,
                    initiatingDevice, cl);

                CallState newReceivingCallEndState = GetReceivingState(callSource,
                    receivingDevice, cl);

                // Marks this CallEnd as the initiating end for the given switch on every pass,
                // whether it is new or reused.
                ice.SwitchID = switchId;
                ice.IEndFlag = true;

                // With AnalogueFixes off, the end is marked new when createIEnd or created is set,
                // and also whenever it already has a UID. For example, an existing end with a
                // non-empty CallEndUID and both flags false still gets IsNew = true.
                if ( !base.CurrentConfiguration.BusinessRules.AnalogueFixes )
                {
                    if ( createIEnd || created || ice.CallEndUID != Guid.Empty )
                    {                        
                        ice.IsNew = true;

                        // A missing UID is filled only when the GenerateGuids rule is on;
                        // otherwise CallEndUID stays Guid.Empty.
                        if ( ice.CallEndUID == Guid.Empty )
                        {
                            if ( base.CurrentConfiguration.BusinessRules.GenerateGuids )
                            {
                                ice.CallEndUID = Guid.NewGuid();
                            }
                        }

                        // if there is a heldcall update the call list in case there was a CSTA forward instruction
                        if (initiatingDevice.HeldCall != 0)
                        {
                            // Only a hold caused by a transfer or conference links the held call
                            // to this call list through RelatedCallID.
                            if (initiatingDevice.IsHeldCallDueToTransferOrConference)
                            {
                                cl.RelatedCallID = initiatingDevice.HeldCall;
                            }
                        }
                    }
                    else
                    {
                        ice.IsNew = false;
                    }


                }
                else
                {
                    ///////
                    // Analogue Fixes means that the call was initiated by an analogue endpoint but created via a CDLAY/CONLST UMAL so require a new iEnd
                    ///////
                    if ((createIEnd || created || ice.CallEndUID != Guid.Empty) && destroying == DestroyState.None)
                    {
                        // Same rule as the branch above, with one addition: a destroy event never
                        // marks the end new here, so a closing notification cannot trigger the
                        // new-end reset below.
                        ice.IsNew = true;

                        if ( ice.CallEndUID == Guid.Empty )
                        {
                            // guid must be set at this point!
                            if ( base.CurrentConfiguration.BusinessRules.GenerateGuids )
                            {
                                ice.CallEndUID = Guid.NewGuid();
                            }
                        }

                        // if there is a heldcall update the call list in case there was a CSTA forward instruction
                        if ( initiatingDevice.HeldCall != 0 )
                        {
                            if (initiatingDevice.IsHeldCallDueToTransferOrConference)
                            {
                                cl.RelatedCallID = initiatingDevice.HeldCall;
                            }
                        }
                    }
                    else
                    {
                        ice.IsNew = false;
                    }
                }

                // First date pass. Without a destroy time, the create date is filled once and the
                // destroy date is cleared. With a destroy time, the MinValue guard stamps the
                // destroy date only once, so a repeated destroy event neither moves the date nor
                // raises DestroyDateTime again.
                if (destroyTime == DateTime.MinValue)
                {
                    if (ice.CreateDate == DateTime.MinValue)
                    {
                        ice.CreateDate = eventTime;
                    }
                    ice.DestroyDate = DateTime.MinValue;
                }
                else
                {
                    if (ice.CreateDate == DateTime.MinValue)
                    {
                        ice.CreateDate = eventTime;
                    }
                    if (ice.DestroyDate == DateTime.MinValue)
                    {
                        ice.DestroyDate = destroyTime;
                        cl.SetLastDestroyDate(destroyTime);
                        stateHasChanged = true;
                        reason |= ReasonForChange.DestroyDateTime;
                        // First-notification cleanup runs only when this pass is the one that
                        // closes the end.
                        CleanupFirstNotifications(cl, ice);
                    }          
                }

                // Must run before the device-type branch below. It zeroes VMChannelID,
                // TrunkChannelID and the hunt group IDs of a new end, which those branches then
                // fill in again.
                InitializeIendIfNew(ice);

                // SCN-supplied initiating details take precedence over the device type. An end
                // with an agent marks the call AgentToTrunk; otherwise a voicemail channel marks
                // it as voicemail. A freshly reset new end has VMChannelID 0, so it is not marked.
                if (cl.SCNInformation.SCNInitiatingEndProvided)
                {
                    if (ice.AgentID != 0)
                    {
                        UpdateCallCategory(cl, CallDirection.AgentToTrunk);
                    }
                    else if (ice.VMChannelID != 0)
                    {
                        ice.IsVoicemail = true;
                    }
                }
                else if (initiatingDevice.Type == NotificationType.Extension ||
                        initiatingDevice.Type == NotificationType.Agent)
                {
                    UpdateInitiatingEndWhenAgent(initiatingDevice, eventTime, cl, ice, rce, newInitiatingCallEndState, ref changeAgent, destroying);
                }
                else if (initiatingDevice.Type == NotificationType.StationTrunkChannel ||
                         initiatingDevice.Type == NotificationType.RoutingTrunkGroup)
                {
                    incomplete = UpdateInitiatingEndWhenTrunk(initiatingDevice, incomplete, ice);
                }
                else if (initiatingDevice.Type == NotificationType.VoiceMailGroup)
                {
                    // short.Parse throws if the identifier is not a number in short range, and the
                    // exception leaves this method.
                    ice.VMChannelID = short.Parse(initiatingDevice.Identifier);
                    ice.IsVoicemail = true;
                }
                else if ( initiatingDevice.Type == NotificationType.ParkedCall )
                {
                    // A parked-call device clears the park state recorded on this end.
                    ClearCallDueToParkForThisCallEnd(ice);
                }

                // The state from before any change is captured here so that
                // CheckInitiatingStateChange can compare against it after UpdateInitiatingEndState
                // has overwritten ice.StateID.
                short ICEOldID = ice.StateID;
                // NoValidCallState means the notification carried no usable state for this end.
                // The end's state is left as it is and the call is flagged incomplete.
                if (newInitiatingCallEndState != CallState.NoValidCallState)
                {
                    // While destroying, any non-Null state is replaced by Null, both here and in
                    // the notification.
                    short newStateID = GetInitiatingEndStateId(callSource, initiatingDevice, destroying, newInitiatingCallEndState);

                    // Only a real state change goes through the allow/apply gate. An unchanged
                    // state takes the else path, which refreshes answered/direction data and may
                    // still push agent state.
                    if (newStateID != ice.StateID)
                    {
                        // Both default to true; RequireCallAndAgentStateChange can only turn them
                        // false.
                        bool allowState = true;
                        bool applyAgentStateChange = true;
                        RequireCallAndAgentStateChange(callSource, receivingDevice, cl, ice,
                            newInitiatingCallEndState, newReceivingCallEndState, ref allowState, ref applyAgentStateChange);

                        if (allowState)
                        {
                            UpdateInitiatingEndState(callSource, switchId, initiatingDevice, receivingDevice, ref eventTime,
                                transactionValue, ref destroyTime, cl, destroying, ref ice, rce,
                                ref stateHasChanged, ref reason, callId, ICEOldID, newStateID, changeAgent, applyAgentStateChange);
                        }
                    }
                    else
                    {
                        // Runs even though the state did not change, so answered and direction
                        // data and the derived user state stay current on repeated notifications.
                        UserState newUserAgentState = UpdateAnsweredAndDirection(eventTime, callSource, initiatingDevice, receivingDevice, cl, ice, rce,
                            switchId, callId, ref stateHasChanged, ref reason);

                        IUserNotification aUser = base.CurrentDeviceHandler.GetUserObjectByIdentifier(ice.AgentID.ToString());

                        if ( aUser != null)
                        {
                            // Parked-call ends never push agent state from this path.
                            if ( initiatingDevice.Type != NotificationType.ParkedCall )
                            {
                                bool requireAgentUpdate = false;
                                string numberDialledInformation = string.Empty;

                                // Here newStateID equals ice.StateID, so RequireAgentStateUpdate
                                // takes its Held branch only when the end is still Held.
                                RequireAgentStateUpdate(cl, ice, rce, newStateID, aUser, ref requireAgentUpdate, ref numberDialledInformation, newUserAgentState);

                                if (requireAgentUpdate)
                                {
                                    aUser.ApplyState(newUserAgentState, eventTime, ice.HGID, ice.OriginalHGID, cl.CallListUID, numberDialledInformation, transactionValue, cl.SCNInformation.SCNWaiting, false);
                                }
                            }
                        }
                    }
                }
                else
                {
                    incomplete = true;
                }

                // ExtensionID is cleared on every pass with an initiating device, whatever the
                // device type.
                ice.ExtensionID = 0;

                // Account codes, transfer data and the no-answer count are copied only when the
                // notification carries routing information; otherwise the previous values stay.
                if ( callRouting != null )
                {
                    UpdateAccountCodes(callRouting, ice, ref stateHasChanged, ref reason);

                    UpdateInitiatingEndTransferInformation(callSource, switchId, callRouting, cl, ice);

                    ice.NoAnswerCount = callRouting.NoAnswerCount;
                }

                // Second date pass, after the state update. Destruction now goes through
                // UpdateInitiatingEndWhenDestroying, which also works out refused/lost and closes
                // the receiving end.
                if (destroyTime == DateTime.MinValue)
                {
                    if (ice.CreateDate == DateTime.MinValue)
                    {
                        ice.CreateDate = eventTime;
                    }
                    ice.DestroyDate = DateTime.MinValue;
                }
                else
                {
                    UpdateInitiatingEndWhenDestroying(callSource, ref eventTime, ref destroyTime, cl, destroying, ice, rce,
                        ref stateHasChanged, ref reason);
                }


            }
            else
            {
                /////
                // If there is NO Initiating Call End then the call is probably in conference - doing a chained conference
                /////
                if (rce != null && rce.StateID == (short)CallState.Held)
                {
                    // No initiating device and a held receiving end: the initiating end is forced
                    // to Disconnected unless it is already Disconnected or Held, and the change is
                    // tagged ChainedConferenceFixApplied.
                    if (ice != null && ice.StateID != (short)CallState.Disconnected && ice.StateID != (short)CallState.Held)
                    {
                        stateHasChanged = true;
                        reason |= ReasonForChange.State;
                        reason |= ReasonForChange.ChainedConferenceFixApplied;
                        ice.StateID = (short)CallState.Disconnected;
                    }
                }
                else
                {
                    // Any other case without an initiating device is treated as the end being torn
                    // down.
                    CleanupInitiatingEnd(ref eventTime, ref destroyTime, destroying, cl, ice, ref stateHasChanged, ref reason);
                }
            }
            // The watermark is bumped once per call that changed something, however many steps
            // contributed.
            if (stateHasChanged)
            {
                changedCallState = changedCallState || stateHasChanged;
                changedInitiatingEnd = reason;
                ice.HasChanged = true;
                ice.NewCallEndsWaterMark++;
            }
        }


        /// <summary>
        /// Decides whether agent state must be pushed when the initiating state has not changed.
        /// requireUpdate is only ever set to true here, so the caller must pass it in as false.
        /// numberDialledInformation is always overwritten.
        /// </summary>
        private static void RequireAgentStateUpdate(CallList cl, CallEnd ice, CallEnd rce, short newid, IUserNotification aUser, ref bool requireUpdate, ref string numberDialledInformation, UserState newstate)
        {
            numberDialledInformation = GetNumberDialledInformation(cl, rce);

            // Held to Held: push only when the agent's most recently cleared call is also the
            // agent's last call.
            if ( newid == (short)CallState.Held && ice.StateID == (short)CallState.Held )
            {
                ICallInformation lastCleared = aUser.CurrentCallSet.GetLastClearedCall(null);
                if ( lastCleared != null )
                {
                    if ( lastCleared.CallGuid == aUser.LastCallId )
                    {
                        requireUpdate = true;
                    }
                }
            }
            else
            {
                // A different user state always needs a push. With the same state, a new non-empty
                // dialled number or a direction update made this time is enough. The direction
                // case also marks that update as processed, so it triggers only once.
                if ( aUser.State != newstate )
                {
                    requireUpdate = true;
                }
                else
                {
                    if ( !string.IsNullOrEmpty(numberDialledInformation) && !numberDialledInformation.Equals(aUser.LastNumberDialled))
                    {
                        requireUpdate = true;
                    }

                    if (cl.IsCallDirectionUpdatedThistime)
                    {
                        requireUpdate = true;
                        cl.IsCallDirectionUpdateProcessed = true;
                    }
                }
            }

        }

        /// <summary>
        /// The first matching branch wins. A Connected initiating end is allowed only if the
        /// receiving end, read again from the notification, is also Connected; with no receiving
        /// device, allowStateChange keeps the caller's value. The other branches let the call state
        /// change but stop the agent state from being applied.
        /// </summary>
        private static void RequireCallAndAgentStateChange(ICallNotification callSource, IBaseNotification receivingDevice, CallList cl, CallEnd ice, CallState initiatingState, CallState receivingState, ref bool allowStateChange, ref bool applyAgentStateChange)
        {
            /////
            // hook in from disconnecting to sorting out the holding to works for in counts
            /////
            if ( initiatingState == CallState.Connected )
            {
                if ( receivingDevice != null )
                {
                    if ( GetReceivingState(callSource, receivingDevice, cl) == CallState.Connected)
                    {
                        allowStateChange = true;
                    }
                    else
                    {
                        allowStateChange = false;
                    }
                }
            }
            else if ( ice.StateID == (short)CallState.Held && RetrieveIsHoldState(initiatingState) )
            {
                applyAgentStateChange = false;
            }
            else if ( receivingState == CallState.Disconnected && initiatingState == CallState.Disconnected &&  ice.StateID == (short)CallState.Held )
            {
                // For example, an end held before the event with both ends now Disconnected still
                // records Disconnected, but the agent's state is left alone.
                applyAgentStateChange = false;
            }
            else if ( receivingState == CallState.Null && initiatingState == CallState.Disconnected )
            {
                applyAgentStateChange = false;
            }
        }

        /// <summary>
        /// Returns the requested state as a short, except while destroying. For example, destroying
        /// with a requested Connected returns Null and writes Null back to the notification; a
        /// requested Null is returned without a write.
        /// </summary>
        private static short GetInitiatingEndStateId(ICallNotification callSource, IBaseNotification initiatingDevice, DestroyState destroying, CallState newInitiatingCallEndState)
        {
            short result = (short)newInitiatingCallEndState;
            if (destroying != DestroyState.None)
            {
                if (newInitiatingCallEndState != CallState.Null)
                {
                    callSource.SetCallEndState(initiatingDevice, CallState.Null);
                    result = (short)CallState.Null;
                }
            }

            return result;
        }

        /// <summary>
        /// Resets flags and IDs only on ends marked new. AgentID, the dates and the state are left
        /// as they are.
        /// </summary>
        private static void InitializeIendIfNew(CallEnd ice)
        {
            if ( ice.IsNew )
            {
                ice.IsVoicemail = false;
                ice.IsOverflowed = false;
                ice.OverflowedFromHGID = 0;
                ice.IsTwinned = false;
                ice.IsManualTransfer = false;
                ice.IsAutoTransfer = false;
                ice.IsManualForward = false;
                ice.IsAutoForward = false;
                ice.ConferenceTableID = 0;
                ice.VMChannelID = 0;
                ice.TrunkChannelID = 0;
                ice.HGID = 0;
                ice.OriginalHGID = 0;
            }
        }

        /// <summary>
        /// A transfer target on the receiving end wins over the number dialled for the call. For
        /// example, an empty TransferToNumber with NumberDialled "1234" gives "1234"; with both
        /// empty the result stays string.Empty. Without a receiving end, cl.NumberDialled is
        /// returned as it is.
        /// </summary>
        private static string GetNumberDialledInformation(CallList cl, CallEnd rce)
        {
            string result = string.Empty;

            if ( rce != null )
            {
                if ( !string.IsNullOrEmpty(rce.TransferToNumber))
                {
                    result = rce.TransferToNumber;
                }
                else
                {
                    if ( !string.IsNullOrEmpty(cl.NumberDialled))
                    {
                        result = cl.NumberDialled;
                    }
                }
            }
            else
            {
                result = cl.NumberDialled;
            }

            return result;
        }

        /// <summary>
        /// Applies a state change that has passed the gate. It sets the state and its timestamp,
        /// derives the user state, records the call-set transition for the agent and pushes agent
        /// state, and finally raises the change flags.
        /// </summary>
        private void UpdateInitiatingEndState(ICallNotification callSource, int switchId, IBaseNotification initiatingDevice, IBaseNotification receivingDevice, ref DateTime eventTime, long transactionValue, ref DateTime destroyTime, CallList cl, DestroyState destroying, ref CallEnd ice, CallEnd rce,
            ref bool changedState, ref ReasonForChange changedReason, string callId, short initialIceState, short newid, bool initiatingAgentChange, bool applyAgentState)
        {
            // The state from before the overwrite decides which call-set transition is recorded
            // below.
            CallState roriginalstate = (CallState)ice.StateID;
            ice.StateID = newid;

            // While destroying, the state is timed at the destroy time rather than at the event
            // time.
            if (destroying != DestroyState.None)
            {
                ice.StateCreateDate = destroyTime;
            }
            else
            {
                ice.StateCreateDate = eventTime;
            }

            if (base.CurrentConfiguration.BusinessRules.SetCreateDateOnStateChange)
            {
                ice.CreateDate = eventTime;
            }

            // Answered and direction data give a first user state, which MapState then refines
            // using the receiving end's hunt group ID (0 when there is no receiving end).
            UserState newuserstate = UpdateAnsweredAndDirection(eventTime, callSource, initiatingDevice, receivingDevice, cl, ice, rce,
                switchId, callId, ref changedState, ref changedReason);
            
            CallEnd mobCallEnd = null;
            if (ice != null)
            {
                int hgId = 0;
                if (rce != null)
                {
                    hgId = rce.HGID;
                }
                newuserstate = MapState(callSource, initiatingDevice, true, cl.SwitchID, cl.CallID.ToString(), ref ice, cl, newuserstate, hgId);
            }
            else
            {
                newuserstate = MapState(callSource, initiatingDevice, true, cl.SwitchID, cl.CallID.ToString(), ref mobCallEnd, cl, newuserstate, 0);
            }

            if (destroying == DestroyState.None)
            {
                    // AgentID values 0 and -1 are both treated as having no agent, so no call-set
                    // entry is recorded and no agent state is pushed.
                    if (ice.AgentID != 0 && ice.AgentID != -1)
                    {
                        // A plain state change records a transition; an agent swap records a
                        // reconnect and also forces the change flag.
                        if ( !initiatingAgentChange )
                        {
                            UpdateInitiatingAgentCallSetOnCallStateChange(eventTime, ice, roriginalstate);
                        }
                        else
                        {
                            changedState = true; // need to ensure new call object shared to clients to draw status
                            UpdateInitiatingAgentCallSetOnAgentChange(ice, roriginalstate);
                        }

                        IUserNotification aUser = this.CurrentDeviceHandler.GetUserObjectByIdentifier(ice.AgentID.ToString());
                        if (aUser != null)
                        {
                            string numberDialledInformation = GetNumberDialledInformation(cl, rce);

                            // When applyAgentState is false, ApplyState is skipped but the mobile
                            // markers below are still set.
                            if ( applyAgentState )
                                aUser.ApplyState(newuserstate, eventTime, ice.HGID, ice.OriginalHGID, cl.CallListUID, numberDialledInformation, transactionValue, cl.SCNInformation.SCNWaiting, false);
                        
                            // Mobile and telecommuter initiating ends are handled the same way:
                            // the agent is marked as mobile-ended for this call, and the call list
                            // records a mobile initiating end.
                            if ( callSource.InitiatingEndIsMobile)
                            {
                                aUser.CurrentMobileState = MobileState.MobileEndedResponded;
                                aUser.CurrentMobileCallId = callSource.CallId;
                                cl.InitiatingEndIsMobile = true;
                            }
                            else if ( callSource.InitiatingEndIsTelecommuter)
                            {
                                aUser.CurrentMobileState = MobileState.MobileEndedResponded;
                                aUser.CurrentMobileCallId = callSource.CallId;
                                cl.InitiatingEndIsMobile = true;
                            }
                        }
                    }
            }
            else
            {
                // While destroying, agent state is touched only for calls with a mobile initiating
                // end. An answered receiving end sends the agent to Idle unconditionally;
                // otherwise Idle is applied only if the agent agrees, and the mobile state returns
                // to idle.
                if (cl.InitiatingEndIsMobile)
                {
                    IUserNotification aUser = base.CurrentDeviceHandler.GetUserObjectByIdentifier(ice.AgentID.ToString());
                    if (aUser != null)
                    {
                        if (rce != null && rce.IsAnswered)
                        {
                            newuserstate = UserState.Idle;
                            aUser.ApplyState(newuserstate, destroyTime, 0, 0, Guid.Empty, string.Empty, transactionValue, cl.SCNInformation.SCNWaiting, false);
                            aUser.CurrentMobileState = MobileState.MobileMediaResponded;
                        }
                        else
                        {
                            if (aUser.ShouldApplyIdleState())
                            {
                                newuserstate = UserState.Idle;
                                aUser.ApplyState(newuserstate, destroyTime, 0, 0, Guid.Empty, string.Empty, transactionValue, cl.SCNInformation.SCNWaiting, false);
                            }
                            aUser.CurrentMobileState = MobileState.MobileIdle;
                        }
                    }
                }
            }

            // Change flags are raised only for ends that have an agent or a trunk channel;
            // otherwise this step leaves changedState as it was.
            if (ice.AgentID != 0 && ice.AgentID != -1)
            {
                CheckInitiatingStateChange(callSource, ice, ref changedState, ref changedReason, initialIceState);
            }
            else
            {
                if (ice.TrunkChannelID != 0 && ice.TrunkChannelID != -1)
                {
                    CheckInitiatingStateChange(callSource, ice, ref changedState, ref changedReason, initialIceState);
                }
            }
        }

        /// <summary>
        /// After an agent swap, only a move into Connected from Disconnected or Held is recorded,
        /// as an active answer, and the end leaves the park slot. Other transitions record nothing.
        /// </summary>
        private void UpdateInitiatingAgentCallSetOnAgentChange(CallEnd ice, CallState previousInitiatingEndState)
        {
            if (ice.StateID == (short)CallState.Connected && previousInitiatingEndState == CallState.Disconnected)
            {
                base.CurrentUserCallInformationHandler.MarkConnected(ice.AgentID, BaseCallInformation.GetCallInformation(ice, CallInformationActionState.ActiveAnswered));
                ice.IsAtParkSlot = false;
            }
            else if (ice.StateID == (short)CallState.Connected && previousInitiatingEndState == CallState.Held)
            {
                base.CurrentUserCallInformationHandler.MarkConnected(ice.AgentID, BaseCallInformation.GetCallInformation(ice,CallInformationActionState.ActiveAnswered));
                ice.IsAtParkSlot = false;
            }
        }

        /// <summary>
        /// Maps the previous and new state to a call-set action. NoValid to Dialling or Ringing
        /// records a dial, Held to Connected records an answer, Connected to Held updates the trunk
        /// seizure time and records a hold, and Disconnected to Connected records an answer and
        /// leaves the park slot. Any other pair records nothing.
        /// </summary>
        private void UpdateInitiatingAgentCallSetOnCallStateChange(DateTime eventTime, CallEnd ice, CallState previousInitiatingEndState)
        {
            if ( ice.StateID == (short)CallState.Dialling && previousInitiatingEndState == CallState.NoValidCallState )
            {
                base.CurrentUserCallInformationHandler.MarkDialled(ice.AgentID, BaseCallInformation.GetCallInformation(ice, CallInformationActionState.Dialled));
            }
            else if (ice.StateID == (short)CallState.Ringing && previousInitiatingEndState == CallState.NoValidCallState)
            {
                base.CurrentUserCallInformationHandler.MarkDialled(ice.AgentID, BaseCallInformation.GetCallInformation(ice, CallInformationActionState.Dialled));
            }
            else if (ice.StateID == (short)CallState.Connected && previousInitiatingEndState == CallState.Held)
            {
                base.CurrentUserCallInformationHandler.MarkConnected(ice.AgentID, BaseCallInformation.GetCallInformation(ice, CallInformationActionState.Answered));
            }
            else if ( ice.StateID == (short)CallState.Held && previousInitiatingEndState == CallState.Connected )
            {
                UpdateTrunkSiezureTime(eventTime, ice, true);
                base.CurrentUserCallInformationHandler.MarkHeld(ice.AgentID, BaseCallInformation.GetCallInformation(ice, CallInformationActionState.Held));
            }
            else if ( ice.StateID == (short)CallState.Connected && previousInitiatingEndState == CallState.Disconnected )
            {
                // this code required for when a held agent call is dropped and CSTA comes crashing through - only happens for held agents AFAIK
                base.CurrentUserCallInformationHandler.MarkConnected(ice.AgentID, BaseCallInformation.GetCallInformation(ice, CallInformationActionState.Answered));
                ice.IsAtParkSlot = false;
            }
        }
        /// <summary>
        /// Raises State and DataUpdatefromCSTA when the state moved, with one exception for coming
        /// off Held. No flag is raised if the receiving end is also Held, or if identifiers exist
        /// but carry no receiving device. For example, Held to Connected with the receiving end
        /// Held raises nothing; with no identifiers at all the flag is raised.
        /// </summary>
        private static void CheckInitiatingStateChange(ICallNotification callSource, CallEnd ice,
            ref bool changedState, ref ReasonForChange changedReason, short initialIceState)
        {
            if (initialIceState != ice.StateID)
            {
                bool ContInit = true;
                if (initialIceState == (short)CallState.Held)
                {
                    CallState currentRState = CallState.NoValidCallState;
                    if (callSource.Identifiers != null)
                    {
                        if (callSource.Identifiers.ReceivingDevice != null)
                        {
                            currentRState = callSource.GetCallEndState(callSource.Identifiers.ReceivingDevice);
                            // Recieving end holds, the trunk state needs to go to ringing
                            if (currentRState == CallState.Held)
                            {
                                ContInit = false;
                            }
                        }
                        else
                        {
                            ContInit = false;
                        }
                    }
                }

                if (ContInit)
                {
                    changedState = true;
                    changedReason |= ReasonForChange.State;
                    changedReason |= ReasonForChange.DataUpdatefromCSTA;
                }
            }
        }

        /// <summary>
        /// Does anything only when there is an end and a destroy time. It closes the end, stamps
        /// missing dates once, and clears the transfer flag on the related call list.
        /// </summary>
        private void CleanupInitiatingEnd(ref DateTime eventTime, ref DateTime destroyTime, DestroyState destroying, CallList cl, CallEnd ice,
            ref bool changedState, ref ReasonForChange changedReason)
        {
            if (ice != null)
            {
                if (destroyTime != DateTime.MinValue)
                {
                    // The clearing state is worked out before the destroy date is stamped.
                    UpdateClearingEndStateOnDestruction(destroyTime, destroying, cl, ice);
                    if (ice.CreateDate == DateTime.MinValue)
                    {
                        ice.CreateDate = eventTime;
                        changedState = true;
                        changedReason |= ReasonForChange.DestroyDateTime;
                    }
                    if (ice.DestroyDate == DateTime.MinValue)
                    {
                        ice.DestroyDate = destroyTime;
                        cl.SetLastDestroyDate(destroyTime);
                        changedState = true;
                        changedReason |= ReasonForChange.DestroyDateTime;
                    }

                    CleanupFirstNotifications(cl, ice);

                    // A related call that is still marked as being transferred is released,
                    // because this call has ended.
                    CallList relatedCallList = RetrieveCallListItem(CallProcessingType.CallListTables, cl.RelatedCallID);

                    if ( relatedCallList != null )
                    {
                        if ( relatedCallList.IsBeingTransferred )
                        {
                            relatedCallList.IsBeingTransferred = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closes both ends on destruction. Refused/lost is worked out first, while the destroy
        /// dates may still be unset. Each date is stamped only if still MinValue, so repeated
        /// destroy events keep the first times.
        /// </summary>
        private void UpdateInitiatingEndWhenDestroying(ICallNotification callSource, ref DateTime eventTime, ref DateTime destroyTime, CallList cl, DestroyState destroying, CallEnd ice, CallEnd rce,
            ref bool changedState, ref ReasonForChange changedReason)
        {
            UpdateRefusedAndLost(callSource, eventTime, cl, destroying, ice, rce);

            if (ice.CreateDate == DateTime.MinValue)
            {
                ice.CreateDate = eventTime;
                changedState = true;
                changedReason |= ReasonForChange.DestroyDateTime;
            }
            if (ice.DestroyDate == DateTime.MinValue)
            {
                ice.DestroyDate = destroyTime;
                cl.SetLastDestroyDate(destroyTime);
                ice.StateCreateDate = destroyTime;
                changedState = true;
                changedReason |= ReasonForChange.DestroyDateTime;
            }
            if (rce != null)
            {
                if (rce.CreateDate == DateTime.MinValue)
                {
                    rce.CreateDate = eventTime;
                    changedState = true;
                    changedReason |= ReasonForChange.DestroyDateTime;
                }
                // The receiving end gets its clearing state before its own destroy date is set,
                // matching the order used in CleanupInitiatingEnd.
                UpdateClearingEndStateOnDestruction(destroyTime, destroying, cl, rce);
                if (rce.DestroyDate == DateTime.MinValue)
                {
                    rce.DestroyDate = destroyTime;
                    cl.SetLastDestroyDate(destroyTime);
                    rce.StateCreateDate = destroyTime;
                    changedState = true;
                    changedReason |= ReasonForChange.DestroyDateTime;
                }
            }
        }

        /// <summary>
        /// Returns the incoming incomplete value unless the identifier is empty or "-1", in which
        /// case it returns true; it never clears the value. For example, "12" sets TrunkChannelID
        /// to 12 and returns the input unchanged. short.Parse throws on non-numeric input.
        /// </summary>
        private static bool UpdateInitiatingEndWhenTrunk(IBaseNotification initiatingDevice, bool incomplete, CallEnd ice)
        {
            if (!string.IsNullOrEmpty(initiatingDevice.Identifier))
            {
                if (!initiatingDevice.Identifier.Equals("-1"))
                {
                    ice.TrunkChannelID = short.Parse(initiatingDevice.Identifier);
                }
                else
                {
                    incomplete = true;
                }
            }
            else
            {
                incomplete = true;
            }
            return incomplete;
        }

        /// <summary>
        /// When the end moves from one real agent to another, the current end is cloned into a
        /// closed record in the call's end list. The live end is then reset under a new UID for the
        /// new agent.
        /// </summary>
        private void UpdateInitiatingEndWhenAgent(IBaseNotification initiatingDevice, DateTime eventTime, CallList cl, CallEnd ice, CallEnd rce, CallState newInitiatingEndState, ref bool initiatingAgentChanged, DestroyState destroying)
        {
            int agentId = initiatingDevice.GetAgentIdentifier();

            // Targeting information is updated before AgentID is overwritten below.
            UpdateInitiatingEndTargettingInformation(ice, newInitiatingEndState, agentId);

            if ( ice.AgentID != agentId )
            {
                /////
                // First process a copy of the call so a record of it is available at the final stage.
                ////
                if ( ice.AgentID != 0 && ice.AgentID != -1 )
                {
                    // The copy keeps the old agent, UID, state and dates, and becomes the closed
                    // record of that agent's part of the call.
                    CallEnd iceCopy = (CallEnd)ice.Clone(); // seemed such a waste - but...

                    ice.IsNew = true;
                    ice.CallEndUID = Guid.NewGuid();
                    ice.IsAnswered = false;
                    ice.FirstAnswered = false;
                    ice.IsLost = false;
                    ice.IsManualTransfer = false;

                    // FirstTransfer survives only if it was set during this same processing pass.
                    if ( !cl.FirstTransferSetThisTime )
                    {
                        ice.FirstTransfer = false;
                    }
                    ice.StateCreateDate = eventTime;

                    // The copy is closed at the event time and parented to this call list before
                    // its clearing state is worked out.
                    iceCopy.DestroyDate = eventTime;

                    iceCopy.Parent = cl;

                    UpdateClearingEndStateOnDestruction(eventTime, destroying, cl, iceCopy);

                    cl.SetLastDestroyDate(eventTime);

                    cl.EndList.Add(iceCopy);

                    // When the receiving end is a trunk channel, its answered flag is reset so the
                    // new agent's answer can be counted.
                    if ( rce != null && rce.TrunkChannelID > 0 )
                        rce.IsAnswered = false;

                    initiatingAgentChanged = true;
                }
            }

            // Runs whether or not the agent changed, so the caller name always follows the current
            // initiating device.
            ice.AgentID = agentId;
            cl.CallerName = initiatingDevice.Name;
        }

        private void UpdateInitiatingEndTargettingInformation(CallEnd ice, CallState newInitiatingEndState, int newAgentId)
        {
            // Retargeting is recorded only when IsInitiatingEndReTargettingUsers reports a new
            // target.
            if ( IsInitiatingEndReTargettingUsers(ice, newInitiatingEndState, ice.PreviousAgentID, newAgentId))
            {
                UpdateEndTargetIndex(ice);
                UpdateCurrentTargettingInformation(ice, newAgentId);
            }
        }

        /// <summary>
        /// True only for Dialling, Ringing or Connected with a target different from the previous
        /// one. For example, previous 101 and new 102 while Ringing gives true; the same pair while
        /// Held gives false.
        /// </summary>
        private bool IsInitiatingEndReTargettingUsers(CallEnd initiatingEnd, CallState newInitiatingCallEndState, int previousTargetUserId, int newTargetUserId)
        {
            bool result = false;

            if (newInitiatingCallEndState == CallState.Dialling ||
                newInitiatingCallEndState == CallState.Ringing ||
                newInitiatingCallEndState == CallState.Connected)
            {
                if ( newTargetUserId != previousTargetUserId )
                    result = true;
                
            }
            return result;
        }

        /// <summary>
        /// Both state readers ask the notification for the state of the given device.
        /// </summary>
        private static CallState GetInitiatingState(ICallNotification callSource, IBaseNotification initiatingDevice, CallList cl)
        {
            return callSource.GetCallEndState(initiatingDevice);
        }

        private static CallState GetReceivingState(ICallNotification callSource, IBaseNotification receivingDevice, CallList cl)
        {
            return callSource.GetCallEndState(receivingDevice);
        }

        private static bool GetTransferPendingCompleteState(ICallNotification callSource, CallList cl)
        {
            return true;
        }
#endregion

        /// <summary>
        /// Converts the numeric reference to its string form and passes it to the string overload
        /// of Status.
        /// </summary>
        public string Status(long referenceId, object item)
        {
            return Status(referenceId.ToString(), item);
        }
    }
}
