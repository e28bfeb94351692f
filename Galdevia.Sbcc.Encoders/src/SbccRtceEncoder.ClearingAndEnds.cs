/*
 * Keeps the encoder's call-list records and their call ends up to date as call events arrive. It
 * covers clearing ends, numbering holds, setting speech-path flags, dating destruction, tracking
 * SCN waiting and networked-call state, creating or reusing ends, merging dialled digits and
 * pruning ends after blind transfers. In `EndList`, index 0 is read as the initiating end, index 1
 * as the receiving end and index 2, when present, as a third end. A `DestroyDate` or `CreateDate`
 * of `DateTime.MinValue` counts as "not set". `CreateHeldIndex` sets the call's
 * `HasSetHeldIndexThisTime` flag, and `UpdateHeldIndex` later consumes it, so the two share that
 * per-call state.
 */
namespace Galdevia.Sbcc.Encoders
{
    using Galdevia.Sbcc.Calls;
    using Galdevia.Sbcc.CSTA;
    using Galdevia.Sbcc.Database;
    using Galdevia.Sbcc.EventLogging;
    using Galdevia.Sbcc.Notification;
    using Galdevia.Sbcc.Rtce.Objects;
    using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
    using Galdevia.Sbcc.State;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CallList = Galdevia.Sbcc.Rtce.Objects.CallList;
    using CallEnd = Galdevia.Sbcc.Rtce.Objects.CallEnd;

    public partial class SbccRtceEncoder : BaseEncoder, ICallEncoder, IStaticEncoder
    {
        #region METHODS

        #region CLEAR CALL
        /// <summary>
        /// Does nothing for a null end or one already in the Cleared state. Otherwise it stamps
        /// both dates with the configuration's current time and passes the end to the
        /// transfer-completed path or the cleared path. Example: a Held end with TransferIndex 2
        /// first drops to 1, then gets its dates and its update.
        /// </summary>
        private void ClearEnd(CallEnd end)
        {
            if (end != null)
            {
                if (end.StateID != (int)CallState.Cleared)
                {
                    // Only a Held end gives up one transfer step; a Connected or other non-cleared
                    // end keeps its TransferIndex as it is.
                    if (end.StateID == (int)CallState.Held)
                    {
                        end.TransferIndex = end.TransferIndex - 1;
                    }

                    // Both dates take the same instant, so the end's last state change and its
                    // destruction line up exactly.
                    end.StateCreateDate = CurrentConfiguration.CurrentTime;
                    end.DestroyDate = CurrentConfiguration.CurrentTime;

                    if (IsClearEndDueToTransferComplete(end))
                        UpdateEndTransferCompleted(end);
                    else
                        UpdateEndCleared(end);
                }
                else
                {
                    end = null;
                }
            }
        }

        /// <summary>
        /// Returns true only when the end is flagged as the initiating end and its parent call list
        /// has a transfer pending. It reads `end.Parent`, so the end must already be attached to a
        /// call list, as `CreateEnds` does.
        /// </summary>
        private bool IsClearEndDueToTransferComplete(CallEnd end)
        {
            if (end.IEndFlag == true)
            {
                if (end.Parent.TransferPending == true)
                    return true;
                return false;
            }
            return false;
        }

        #endregion

        #region HELD INDEX

        /// <summary>
        /// Decides whether this event starts a new hold or ends or continues one. It needs at least
        /// two ends and a non-null initiating end. The end compared with the initiating end is the
        /// third end when the list has exactly three ends, and `rce` otherwise. Example: with three
        /// ends, ice Held and EndList[2] Held, a new held index is created; with two ends, ice Held
        /// and rce Connected, the index is updated instead.
        /// </summary>
        private void UpdateHeldIndexIfRequired(CallList changingCall, CallEnd ice, CallEnd rce)
        {
            try
            {
                if (changingCall != null && changingCall.EndList.Count > 1 && ice != null)
                {
                    CallState initiatingEndState = (CallState)ice.StateID;
                    CallState receivingEndState = (CallState)(changingCall.EndList.Count == 3 ? changingCall.EndList[2].StateID : rce.StateID);
                    CallEnd currentEnd = changingCall.EndList.Count == 3 ? changingCall.EndList[2] : rce;
                    if (IsCallBeingHeld(initiatingEndState, receivingEndState))
                        CreateHeldIndex(changingCall, ice, currentEnd);
                    else
                    {
                        // For incoming calls the initiating end's state decides whether the hold
                        // number is kept; for every other category the compared end's state
                        // decides.
                        CallState activeEndState = changingCall.CategoryID == (int)CallCategory.Incoming ? initiatingEndState : receivingEndState;
                        UpdateHeldIndex(activeEndState, changingCall, ice, currentEnd);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above is logged and swallowed, so the event keeps
                // going with whatever held-index fields were already written.
                TraceLogger.LogException(ex);
            }
        }

        /// <summary>
        /// A call counts as held only when both compared ends are Held; one held end alone does not
        /// start a hold.
        /// </summary>
        private bool IsCallBeingHeld(CallState initiatingEndState, CallState receivingEndState)
        {
            if (initiatingEndState == CallState.Held && receivingEndState == CallState.Held)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// When the active end is Connected or Cleared and a hold was numbered in this round, both
        /// ends get the call's HeldIndex and the flag is cleared, so the next hold is numbered
        /// afresh. In every other case both ends fall back to 0. Example: call HeldIndex 3, flag
        /// set, active end Connected gives both ends 3 and the flag false.
        /// </summary>
        private void UpdateHeldIndex(CallState activeEndState, CallList changingCall, CallEnd ice, CallEnd rce)
        {
            if (changingCall != null)
            {
                if (activeEndState == CallState.Connected || activeEndState == CallState.Cleared)
                {
                    if (changingCall.HasSetHeldIndexThisTime)
                    {
                        if (ice != null)
                            ice.HeldIndex = changingCall.HeldIndex;
                        if (rce != null)
                            rce.HeldIndex = changingCall.HeldIndex;
                        changingCall.HasSetHeldIndexThisTime = false;
                    }
                    else
                    {
                        // No hold was numbered in this round, so the ends carry no held index.
                        ice.HeldIndex = 0;
                        rce.HeldIndex = 0;
                    }
                }
                else
                {
                    ice.HeldIndex = 0;
                    rce.HeldIndex = 0;
                }
            }
        }

        /// <summary>
        /// Raises the call's held counter at most once while the flag is set, so repeated events
        /// with both ends still held do not keep counting. Example: HeldIndex 2 becomes 3 on the
        /// first both-held event, and both ends take 3.
        /// </summary>
        private void CreateHeldIndex(CallList changingCall, CallEnd ice, CallEnd rce)
        {
            if (changingCall != null && ice != null && rce != null)
            {
                if (!changingCall.HasSetHeldIndexThisTime)
                {
                    changingCall.HeldIndex = changingCall.HeldIndex + 1;
                    ice.HeldIndex = changingCall.HeldIndex;
                    rce.HeldIndex = changingCall.HeldIndex;
                    changingCall.HasSetHeldIndexThisTime = true;
                }
            }
        }

        #endregion

        #region SPEECHPATH
        /// <summary>
        /// Speech path is true only when both ends exist and are Connected. Otherwise false is
        /// written to whichever ends exist, so an end that was connected loses the flag as soon as
        /// either side changes state. The call list itself is only checked for null.
        /// </summary>
        private static void SetCallSpeechPath(CallList cl, CallEnd ice, CallEnd rce)
        {
            if (cl != null)
            {
                bool SpeechPath = false;
                if (ice != null && rce != null)
                {
                    if (ice.StateID == (int)CallState.Connected && rce.StateID == (int)CallState.Connected)
                    {
                        SpeechPath = true;
                    }
                }
                ApplySpeechPathValues(ice, rce, SpeechPath);
            }
        }

        /// <summary>
        /// Writes the same value to each end that is not null; a missing end is skipped, not
        /// created.
        /// </summary>
        private static void ApplySpeechPathValues(CallEnd ice, CallEnd rce, bool SpeechPath)
        {
            if (ice != null)
            {
                ice.SpeechPath = SpeechPath;
            }
            if (rce != null)
            {
                rce.SpeechPath = SpeechPath;
            }
        }

        #endregion

        #region CLEANUP
        /// <summary>
        /// Runs only when the call is marked for some kind of destruction. It marks the first
        /// retrieved call list once and gives the last one a DestroyDate taken from its ends: none
        /// gives now; one end gives that end's date if set, else now; two or more give the later of
        /// the first two ends' dates. Example: end dates 10:05 and 10:07 give 10:07.
        /// </summary>
        private void CleanUp(int switchId, string callId, DestroyState destroying)
        {
            if (destroying != DestroyState.NotToBeDestroyed)
            {
                List<CallList> cll = null;

                if (RetrieveCallList(switchId, callId, out cll))
                {
                    if (cll.Count > 0)
                    {
                        // This guard makes repeat calls for the same call a no-op once the first
                        // list has been marked.
                        if (cll[0].MarkedForDestruction == false)
                        {
                            cll[0].MarkedForDestruction = true;
                            // The mark goes on the first list while the date goes on the last;
                            // with a single list they are the same object.
                            if (cll[cll.Count - 1].EndList != null)
                            {
                                if (cll[cll.Count - 1].EndList.Count == 0)
                                {
                                    cll[cll.Count - 1].DestroyDate = CurrentConfiguration.CurrentTime;
                                }
                                else if (cll[cll.Count - 1].EndList.Count == 1)
                                {
                                    // An end with no DestroyDate of its own yields the current
                                    // time instead.
                                    if (cll[cll.Count - 1].EndList[0].DestroyDate != DateTime.MinValue)
                                    {
                                        cll[cll.Count - 1].DestroyDate = cll[cll.Count - 1].EndList[0].DestroyDate;
                                    }
                                    else
                                    {
                                        cll[cll.Count - 1].DestroyDate = CurrentConfiguration.CurrentTime;
                                    }

                                }
                                else
                                {
                                    // Only the first two ends are compared; a third end's
                                    // DestroyDate is not read.
                                    DateTime endOneDestryDate = cll[cll.Count - 1].EndList[0].DestroyDate;
                                    DateTime endTwoDestryDate = cll[cll.Count - 1].EndList[1].DestroyDate;

                                    // If both dates are equal, or both are unset, the second end's
                                    // value is used, which gives the same result.
                                    if (endOneDestryDate > endTwoDestryDate)
                                    {
                                        cll[cll.Count - 1].DestroyDate = endOneDestryDate;
                                    }
                                    else
                                    {
                                        cll[cll.Count - 1].DestroyDate = endTwoDestryDate;
                                    }
                                }
                            }
                            else
                            {
                                cll[cll.Count - 1].DestroyDate = CurrentConfiguration.CurrentTime;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On the first pass (DestroyDate unset) it takes LastDestroyDate when one exists, else
        /// destroyTime, allows processing to continue and reports BeginningDestruction. Once a date
        /// exists it only reports ContinuingDestruction and leaves mayContinue as the caller passed
        /// it. destroyTime is read but not written.
        /// </summary>
        private static void UpdateClearingCallList(ref DateTime destroyTime, CallList cl, ref bool mayContinue, ref DestroyState destroying)
        {
            if (cl.DestroyDate == DateTime.MinValue)
            {
                if (cl.LastDestroyDate != DateTime.MinValue)
                {
                    cl.DestroyDate = cl.LastDestroyDate;
                }
                else
                {
                    cl.DestroyDate = destroyTime;
                }
                mayContinue = true;
                destroying = DestroyState.BeginningDestruction;
            }
            else
            {
                destroying = DestroyState.ContinuingDestruction;
            }
        }

        #endregion

        #region NORMAL CALL
        /// <summary>
        /// Works in two phases. When the initiating device is valid for the switch, it updates the
        /// call's SCN flags and the networkUpdate flag from the trunk types and registered data
        /// analysers on each side. Then, if processing may continue and a transfer is pending or
        /// complete, it dates the call's creation and revives it. mayContinue is left at the
        /// caller's value if the identifier is not valid.
        /// </summary>
        private void UpdateNonClearingCallList(ICallNotification callSource, int switchId, string callId, IBaseNotification initiatingDevice, IBaseNotification receivingDevice, CSTARoutingIdentifier callRouting, ref DateTime eventTime, CallList cl, ref bool created, ref bool mayContinue, ref bool networkUpdate)
        {
            if (validIdentifier(initiatingDevice, switchId))
            {
                mayContinue = true;
                bool scnRecalculation = true;
                CallState initiatingState = callSource.GetCallEndState(initiatingDevice);

                // A cleared initiating end stops the second phase and resets FirstAnswered on the
                // receiving end, when one exists.
                if (initiatingState.Equals(CallState.Cleared))
                {
                    mayContinue = false;

                    if (cl.EndList != null && cl.EndList.Count > 1)
                        cl.EndList[1].FirstAnswered = false;
                }

                // -1 is the value the trace below describes as the initiating device having no scn
                // source number.
                if (initiatingDevice.SCNSwitchIdentifier != -1)
                {
                    if (initiatingDevice.Type == NotificationType.Trunk)
                    {
                        if (CurrentDataPump.RegisteredDataAnalyser(initiatingDevice.SCNSwitchIdentifier) == true)
                        {
                            // Runs only until the initiating end's networked data has been
                            // supplied; after that the call is reported as already identified.
                            if (cl.SCNInformation.SCNInitiatingEndProvided == false)
                            {
                                cl.SCNInformation.IsSCNCall = true;

                                if (cl.SCNInformation.SCNWaiting == false)
                                {
                                    cl.SCNInformation.SCNWaiting = true;
                                    TraceLogger.CallsTrace(String.Format(" {0} SCN Waiting set", HostIPAddress(switchId)));
                                }
                                else
                                {
                                    TraceLogger.CallsTrace(String.Format(" {0} SCN Waiting (already set)", HostIPAddress(switchId)));
                                }

                                // Recalculation is turned off only for a non-trunk receiving
                                // device; a trunk or missing receiving device leaves it on.
                                if (receivingDevice != null && receivingDevice.Type != NotificationType.Trunk)
                                {
                                    scnRecalculation = false;
                                }
                                else if (receivingDevice != null)
                                {
                                    scnRecalculation = true;
                                }

                                // Tries to pair this call with stored networked-call info for its
                                // switch. Waiting stays set unless a match is found and applied.
                                if (_NetworkedCallInfo.Count > 0)
                                {
                                    Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList clNI = MatchingNetworkCalls(cl.SwitchID, cl);

                                    if (clNI != null)
                                    {
                                        // On a successful merge the waiting flag is cleared and
                                        // the matched entry is removed, so it cannot pair with
                                        // another call. The initiating end is also marked
                                        // provided, so later events skip this whole block.
                                        if (UpdateNetworkCallEnds(cl, clNI, ReasonForNetworkInformation.SCNEventProcessing) == true)
                                        {
                                            TraceLogger.CallsTrace(String.Format(" {0} Matching Networked Call Info found and updated", HostIPAddress(switchId)));
                                            cl.SCNInformation.SCNWaiting = false;
                                            RemoveNetworkCallInformation(HostIPAddress(cl.SwitchID), clNI);
                                            TraceLogger.CallsTrace(String.Format(" {0} SCN Waiting cleared", HostIPAddress(switchId)));
                                            cl.SCNInformation.SCNInitiatingEndProvided = true;
                                        }
                                        else
                                        {
                                            TraceLogger.CallsTrace(String.Format(" {0} Matching Networked Call Info found(but not updated)", HostIPAddress(switchId)));
                                        }
                                    }
                                    else
                                    {
                                        TraceLogger.CallsTrace(String.Format(" {0} No Matching Networked Call Info", HostIPAddress(switchId)));
                                    }
                                }
                                else
                                {
                                    TraceLogger.CallsTrace(String.Format(" {0} No Networked Call Info", HostIPAddress(switchId)));
                                }
                            }
                            else
                            {
                                TraceLogger.CallsTrace(String.Format(" {0} Networked Call already identified", HostIPAddress(switchId)));
                            }
                        }
                        else
                        {
                            // The initiating trunk's SCN switch has no registered data analyser,
                            // so any waiting state is dropped.
                            if (cl.SCNInformation.SCNWaiting == true)
                            {
                                TraceLogger.CallsTrace(String.Format(" {0} SCN waiting reset(initiating side no longer a voip trunk)", HostIPAddress(switchId)));
                                cl.SCNInformation.SCNWaiting = false;
                            }
                        }
                    }
                    else
                    {
                        // The initiating device has an SCN switch but is not a trunk, so any
                        // waiting state is dropped.
                        if (cl.SCNInformation.SCNWaiting == true)
                        {
                            TraceLogger.CallsTrace(String.Format(" {0} SCN waiting reset(Registered Data Analyser unavailable)", HostIPAddress(switchId)));
                            cl.SCNInformation.SCNWaiting = false;
                        }
                    }
                }
                else
                {
                    // A relinquished call keeps its waiting flag even without an SCN source
                    // number.
                    if (cl.SCNInformation.SCNWaiting == true && cl.SCNInformation.SCNCallRelinquished == false)
                    {
                        TraceLogger.CallsTrace(String.Format(" {0} SCN waiting reset(initiating device does not have scn source number)", HostIPAddress(switchId)));
                        cl.SCNInformation.SCNWaiting = false;
                    }
                }

                if (scnRecalculation == true)
                {
                    if (receivingDevice != null)
                    {
                        // Recalculation only happens when the initiating device belongs to the
                        // switch being processed.
                        if (initiatingDevice.SwitchIdentifier == switchId)
                        {
                            if (receivingDevice.SCNSwitchIdentifier != -1)
                            {
                                // A receiving trunk whose SCN switch has a registered analyser
                                // marks the call as SCN, unless the initiating side was already
                                // supplied.
                                if (receivingDevice.Type == NotificationType.Trunk)
                                {
                                    if (CurrentDataPump.RegisteredDataAnalyser(receivingDevice.SCNSwitchIdentifier) == true)
                                    {
                                        if (cl.SCNInformation.SCNInitiatingEndProvided == false)
                                        {
                                            cl.SCNInformation.IsSCNCall = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // When neither side is a trunk, an SCN call is demoted and its
                                    // waiting flag cleared.
                                    if (initiatingDevice != null)
                                    {
                                        if (initiatingDevice.Type != NotificationType.Trunk)
                                        {
                                            if (cl.SCNInformation.IsSCNCall == true)
                                            {
                                                cl.SCNInformation.IsSCNCall = false;
                                                cl.SCNInformation.SCNWaiting = false;
                                                TraceLogger.CallsTrace(String.Format(" {0} SCN waiting cleared", HostIPAddress(switchId)));
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (cl.SCNInformation.SCNWaiting == true)
                                {
                                    cl.SCNInformation.SCNWaiting = false;
                                }
                            }

                            // networkUpdate is only ever set to true here. It is set when the
                            // receiving device is on another switch with a registered analyser, or
                            // on this switch as a trunk whose SCN switch has one.
                            if (receivingDevice.SwitchIdentifier != switchId)
                            {
                                if (CurrentDataPump.RegisteredDataAnalyser(receivingDevice.SwitchIdentifier) == true)
                                {
                                    networkUpdate = true;
                                }
                            }
                            else
                            {
                                if (receivingDevice.Type == NotificationType.Trunk)
                                {
                                    if (CurrentDataPump.RegisteredDataAnalyser(receivingDevice.SCNSwitchIdentifier) == true)
                                    {
                                        networkUpdate = true;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // This branch only runs when the receiving device is a non-trunk, so a
                    // non-trunk initiating device is enough to demote an SCN call.
                    if (cl != null)
                    {
                        if (cl.SCNInformation.IsSCNCall == true)
                        {
                            if (initiatingDevice != null)
                            {
                                if (initiatingDevice.Type != NotificationType.Trunk)
                                {
                                    if (receivingDevice != null)
                                    {
                                        if (receivingDevice.Type != NotificationType.Trunk)
                                        {
                                            cl.SCNInformation.IsSCNCall = false;
                                            cl.SCNInformation.SCNWaiting = false;
                                            TraceLogger.CallsTrace(String.Format("{0} - SCN waiting cleared", HostIPAddress(switchId)));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (mayContinue)
            {
                // Transfer state gates the second phase; when it is false the call stops being
                // processed.
                bool transferPendingOrComplete = GetTransferPendingCompleteState(callSource, cl);

                if (transferPendingOrComplete)
                {
                    // CreateDate is written only once, from this event's time; created turns true
                    // only on that first write.
                    if (cl.CreateDate == DateTime.MinValue)
                    {
                        cl.CreateDate = eventTime;
                        if (created == false)
                        {
                            created = true;
                            CallState initState = GetInitiatingState(callSource, initiatingDevice, cl);
                        }
                    }
                    // Clearing DestroyDate brings a call that was being destroyed back to life
                    // while a transfer is in play.
                    cl.DestroyDate = DateTime.MinValue;
                }
                else
                {
                    mayContinue = false;
                }
            }
            else
            {
                // A stopped call is not reported as newly created, even if the caller passed true.
                created = false;
            }
        }

        /// <summary>
        /// Resets only the device's end state held by the call source, to NoState.
        /// </summary>
        private static void ClearEndCallState(ICallNotification callSource, IBaseNotification device, int switchIdentifier, string callId)
        {
            callSource.SetCallEndState(device, CallState.NoState);
        }

        #endregion

        #region INITIALISE
        /// <summary>
        /// Fills the defaults of a newly created call list: a GUID when the business rule asks for
        /// it, zeroed campaign and connected IDs, cleared flags, and the call ID parsed from
        /// callId. int.Parse throws on a non-numeric or out-of-range callId. SwitchID and a missing
        /// category (0 or -1) are set on every call, new or not.
        /// </summary>
        private void InitialiseCreation(int switchId, string callId, bool created, CallList cl)
        {
            if (created)
            {
                if (CurrentConfiguration.BusinessRules.GenerateGuids == true)
                {
                    cl.CallListUID = System.Guid.NewGuid();
                }

                cl.CampaignID = 0;
                cl.ConnectedID = 0;

                if (!string.IsNullOrEmpty(callId))
                {
                    cl.CallID = int.Parse(callId);
                }
                cl.IsCallRecorded = false;
                cl.IsBroken = false;
                cl.CallbackRequested = false;
            }

            cl.SwitchID = switchId;

            if (cl.CategoryID == 0 || cl.CategoryID == -1)
            {
                UpdateCallCategory(cl, CallDirection.UnKnown);
            }
        }

        #endregion

        #region ENDS

        /// <summary>
        /// Makes sure the call has an end list, then sets ice to index 0 and rce to index 1,
        /// creating ends for the devices present. It reports new objects through createdList,
        /// createIEnd and createREnd. A new list is made only when EndList is null.
        /// </summary>
        private void CreateEnds(IBaseNotification initiatingDevice, IBaseNotification receivingDevice, DateTime eventTime, CallList cl, ref bool createdList, ref bool createIEnd, ref bool createREnd, ref CallEnd ice, ref CallEnd rce, ref List<CallEnd> el)
        {
            if (cl.EndList == null)
            {
                el = new List<CallEnd>();
                cl.EndList = el;
                createdList = true;
            }

            // For a fresh list each non-null device gets a new end, initiating first. If only the
            // receiving device is present, its end sits at index 0.
            if (createdList)
            {
                if (initiatingDevice != null)
                {
                    ice = new CallEnd();
                    ice.Parent = cl;
                    el.Add(ice);
                    createIEnd = true;

                    ice.IsNew = true;
                    // A GUID is assigned only if the end has none yet and GenerateGuids is on;
                    // otherwise the UID is left as it is.
                    if (ice.CallEndUID == System.Guid.Empty)
                    {
                        if (CurrentConfiguration.BusinessRules.GenerateGuids == true)
                        {
                            ice.CallEndUID = System.Guid.NewGuid();
                        }
                    }
                }

                if (receivingDevice != null)
                {
                    rce = new CallEnd();
                    rce.Parent = cl;
                    el.Add(rce);
                    createREnd = true;

                    rce.IsNew = true;
                    if (rce.CallEndUID == System.Guid.Empty)
                    {
                        if (CurrentConfiguration.BusinessRules.GenerateGuids == true)
                        {
                            rce.CallEndUID = System.Guid.NewGuid();
                        }
                    }
                }
            }
            else
            {
                el = cl.EndList;

                // Drops every end that has a DestroyDate, walking backwards so each removal does
                // not shift indices still to be visited. A list with a single end is left
                // untouched. Example: [live, destroyed, destroyed] becomes [live].
                if (el.Count > 1)
                {
                    for (int i = el.Count - 1; i >= 0; i--)
                    {
                        if (el[i].DestroyDate != DateTime.MinValue)
                        {
                            if (i < el.Count)
                            {
                                el.RemoveAt(i);
                            }
                        }
                    }
                }

                // An empty list gets a new initiating end; otherwise the first end is reused and
                // marked not new. With no initiating device, the first end is picked up if there
                // is one, and its IsNew flag is left alone.
                if (initiatingDevice != null)
                {
                    if (el.Count == 0)
                    {
                        ice = new CallEnd();
                        ice.Parent = cl;
                        el.Add(ice);
                        createIEnd = true;

                        ice.IsNew = true;
                        if (ice.CallEndUID == System.Guid.Empty)
                        {
                            if (CurrentConfiguration.BusinessRules.GenerateGuids == true)
                            {
                                ice.CallEndUID = System.Guid.NewGuid();
                            }
                        }
                    }
                    else
                    {
                        ice = el[0];
                        ice.IsNew = false;
                    }
                }
                else
                {
                    if (el.Count > 0)
                    {
                        ice = el[0];
                    }
                }

                // A list holding exactly one end gets a new receiving end appended at index 1;
                // otherwise the second end is reused and marked not new.
                if (receivingDevice != null)
                {
                    if (el.Count == 1)
                    {
                        rce = new CallEnd();
                        rce.Parent = cl;
                        el.Add(rce);
                        createREnd = true;

                        rce.IsNew = true;
                        if (rce.CallEndUID == System.Guid.Empty)
                        {
                            if (CurrentConfiguration.BusinessRules.GenerateGuids == true)
                            {
                                rce.CallEndUID = System.Guid.NewGuid();
                            }
                        }
                    }
                    else
                    {
                        rce = el[1];
                        rce.IsNew = false;
                    }
                }
                else
                {
                    if (el.Count > 1)
                    {
                        rce = el[1];
                    }
                }
            }

            // Every end picked here starts with HeldIndex 0 and this event's timestamp, so any
            // held index has to be reapplied afterwards.
            if (ice != null)
            {
                ice.HeldIndex = 0;
                ice.EventTimeStamp = eventTime;
            }
            if (rce != null)
            {
                rce.HeldIndex = 0;
                rce.EventTimeStamp = eventTime;
            }
        }

        #endregion

        #region DIGITS
        /// <summary>
        /// Merges the digits from the event into the call and returns a flag for each field that
        /// changed, or None. DigitsToCO, DDI, CLI and NumberDialled are filled when empty, and
        /// replaced only by a longer value. Example: stored CLI "123", incoming "01234" replaces it
        /// and sets CLI; incoming "99" is ignored.
        /// </summary>
        private static NumbersChanges UpdateCallNumbers(IBaseNotification initiatingDevice, CSTADigitsIdentifier callNumbers, CallList cl)
        {
            NumbersChanges changedNumbers = NumbersChanges.None;

            if (callNumbers != null)
            {
                if (cl.DigitsToCO == null)
                {
                    if (callNumbers.DigitsToCTO != null)
                    {
                        cl.DigitsToCO = callNumbers.DigitsToCTO;
                        changedNumbers = changedNumbers | NumbersChanges.CTO;
                    }
                }
                else
                {
                    if (callNumbers.DigitsToCTO != null)
                    {
                        if (callNumbers.DigitsToCTO.Length > cl.DigitsToCO.Length)
                        {
                            cl.DigitsToCO = callNumbers.DigitsToCTO;
                            changedNumbers = changedNumbers | NumbersChanges.CTO;
                        }
                    }
                }

                if (cl.DDI == null)
                {
                    if (callNumbers.DDI != null)
                    {
                        if (cl.IsCallSplit && !string.IsNullOrEmpty(cl.DDI))
                        { }
                        else
                        {
                            cl.DDI = callNumbers.DDI;
                            changedNumbers = changedNumbers | NumbersChanges.DDI;
                        }
                    }
                }
                else
                {
                    if (callNumbers.DDI != null)
                    {
                        if (callNumbers.DDI.Length > cl.DDI.Length)
                        {
                            // A split call with a non-empty DDI keeps it even when a longer DDI
                            // arrives.
                            if (cl.IsCallSplit && !string.IsNullOrEmpty(cl.DDI))
                            { }
                            else
                            {
                                cl.DDI = callNumbers.DDI;
                                changedNumbers = changedNumbers | NumbersChanges.DDI;
                            }
                        }
                    }
                }

                if (cl.CLI == null)
                {
                    if (callNumbers.CLI != null)
                    {
                        cl.CLI = callNumbers.CLI;
                        changedNumbers = changedNumbers | NumbersChanges.CLI;
                    }
                }
                else
                {
                    if (callNumbers.CLI != null)
                    {
                        if (callNumbers.CLI.Length > cl.CLI.Length)
                        {
                            cl.CLI = callNumbers.CLI;
                            changedNumbers = changedNumbers | NumbersChanges.CLI;
                        }
                    }
                }

                // OriginalCallID is set once, from the first non-empty id; int.Parse throws on a
                // non-numeric value.
                if (cl.OriginalCallID == 0)
                {
                    if (!string.IsNullOrEmpty(callNumbers.OriginalId))
                    {
                        cl.OriginalCallID = int.Parse(callNumbers.OriginalId);
                        changedNumbers = changedNumbers | NumbersChanges.OID;
                        TraceLogger.TransferTrace(String.Format(" Transfer Original call id set {0}", cl.OriginalCallID));
                    }
                }

                // An empty related id counts as 0.
                int currentRelatedCallId = string.IsNullOrEmpty(callNumbers.RelatedCallId) ? 0 : int.Parse(callNumbers.RelatedCallId);

                // While the stored related id is 0, every event rewrites it and sets REL, even
                // when the incoming id is also 0.
                if (cl.RelatedCallID == 0)
                    UpdateRelatedCallDetails(currentRelatedCallId, cl, ref changedNumbers);
                else
                {
                    // Once a related id is stored, only int.MaxValue can replace it, and only for
                    // a call that is not blind-transferred.
                    if ((!cl.IsBlindTransferred && (currentRelatedCallId == int.MaxValue)))
                        UpdateRelatedCallDetails(currentRelatedCallId, cl, ref changedNumbers);
                }

                if (cl.NumberDialled == null)
                {
                    if (callNumbers.NumberDialled != null)
                    {
                        cl.NumberDialled = callNumbers.NumberDialled;
                        changedNumbers = changedNumbers | NumbersChanges.NDB;
                    }
                }
                else
                {
                    if (callNumbers.NumberDialled != null)
                    {
                        if (callNumbers.NumberDialled.Length > cl.NumberDialled.Length)
                        {
                            cl.NumberDialled = callNumbers.NumberDialled;
                            changedNumbers = changedNumbers | NumbersChanges.NDB;
                        }
                        else
                        {
                            // Unlike the other numbers, NumberDialled also takes any differing
                            // value that is shorter or the same length. Example: "12345" replaced
                            // by "67890" sets NDB.
                            if (!cl.NumberDialled.Equals(callNumbers.NumberDialled))
                            {
                                cl.NumberDialled = callNumbers.NumberDialled;
                                changedNumbers = changedNumbers | NumbersChanges.NDB;
                            }
                        }
                    }
                }
            }

            // If no CLI came from the event or was stored before, the initiating device's
            // extension is used as the CLI.
            if (initiatingDevice != null)
            {
                if (cl.CLI == null)
                {
                    if (initiatingDevice.Extension != null)
                    {
                        cl.CLI = initiatingDevice.Extension;
                        changedNumbers = changedNumbers | NumbersChanges.CLI;
                    }
                }
            }

            return changedNumbers;
        }

        /// <summary>
        /// Stores the related id and always sets the REL flag. An id of int.MaxValue becomes 0 when
        /// the call was front-ended by voice mail this time.
        /// </summary>
        private static void UpdateRelatedCallDetails(int currentRelatedCallId, CallList cl, ref NumbersChanges changedNumbers)
        {
            cl.RelatedCallID = currentRelatedCallId;

            if ((cl.RelatedCallID == int.MaxValue))
                if (cl.IsFrontEndedByVoiceMailThistime) cl.RelatedCallID = 0;

            changedNumbers = changedNumbers | NumbersChanges.REL;
            TraceLogger.TransferTrace(String.Format(" Transfer Related Original call id set {0}", cl.OriginalCallID));
        }

        #endregion

        #region OTHER

        /// <summary>
        /// Only blind-transferred calls, or calls set to be, are pruned; for other calls the end
        /// list is left as it is.
        /// </summary>
        private void RemoveUnwantedCallEnds(CallList cl)
        {
            Predicate<CallEnd> pr = null;

            if (cl.IsBlindTransferred || cl.IsSetToBlindTransfer)
            {
                pr = new Predicate<CallEnd>(RemoveUnAnsweredHeldMessages);
            }

            if (cl != null && pr != null)
            {
                cl.EndList.RemoveAll(pr);
            }
        }

        /// <summary>
        /// Selects a receiving-side end that has an agent, was never answered by it or by another
        /// party, and is still Held. Example: AgentID 12, IEndFlag false, not answered, Held
        /// selects it; AgentID 0 keeps it.
        /// </summary>
        private static bool RemoveUnAnsweredHeldMessages(CallEnd ce)
        {
            bool removeCallEnd = false;

            if (ce != null)
            {
                bool valid = ce.AgentID > 0 ? true : false;
                bool inBound = !ce.IEndFlag;
                bool notAnswered = !ce.IsAnswered && !ce.IsAnsweredOther;
                bool held = ce.StateID == (int)CallState.Held ? true : false;

                if (valid && notAnswered && held && inBound)
                {
                    removeCallEnd = true;
                }
            }

            return removeCallEnd;
        }

        /// <summary>
        /// With three or more ends, a cleared and answered third end clears the blind-transfer
        /// flags. With two ends, the second must be cleared and answered and the first cleared too.
        /// With fewer than two ends nothing changes.
        /// </summary>
        private static void ClearBlindTransferForThisCallLeg(CallList cl)
        {
            if (cl.EndList.Count > 2)
            {
                if (cl.EndList[2].StateID == (int)CallState.Cleared && cl.EndList[2].IsAnswered == true)
                {
                    CleanupBlindTransferFlags(cl);
                }
            }
            else
            {
                if (cl.EndList.Count > 1)
                {
                    if (cl.EndList[1].StateID == (int)CallState.Cleared && cl.EndList[1].IsAnswered == true)
                    {
                        if (cl.EndList[0].StateID == (int)CallState.Cleared)
                        {
                            CleanupBlindTransferFlags(cl);
                        }
                    }
                }
            }
        }

        #endregion
        #endregion
    }
}
