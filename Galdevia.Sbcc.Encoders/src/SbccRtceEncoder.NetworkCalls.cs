/*
 * Adjusts RTCE call ends for several cases: a held call handed to a new agent, a voicemail leg
 * that restarts, refused and missed flags, and a clock tolerance check. It also matches network
 * and SCN call information from another switch against the calls already known for a switch.
 * UpdateNetwork accepts a CallList or a NetworkDetails and looks in _knownCalls for that switch,
 * matching on peer endpoint or through MatchingNetworkCall. Under rtceListLock it applies the
 * update according to the reason given. Information that matches no known call is parked in
 * _NetworkedCallInfo by AddNetworkCallInformation, guarded by _networkCallLock, so
 * MatchingNetworkCalls can pair it with a call later. CheckDDI and CheckCLI compare numbers and
 * use TimesWithinAcceptableLimits against the NetworkTimeDiscrepency business rule.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.CSTA;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.Rtce.Objects;
using Galdevia.Sbcc.State;
using RTCEObjectMapper=Galdevia.Sbcc.Rtce.Objects.RTCEObjectMapper;
using CallList = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList;

namespace Galdevia.Sbcc.Encoders
{
    public partial class SbccRtceEncoder : BaseEncoder, ICallEncoder, IStaticEncoder
    {

        #region End State Encoding

        /// <summary>
        /// Decides whether moving the call from the previous end's agent (rce2) to newAgentId is a
        /// completed manual transfer or only a pending one. If the initiating device and the
        /// receiving device are both in Delivered, both ends are stamped as a first manual transfer
        /// from rce2's agent and hunt group to newAgentId, and all transfer bookkeeping on the list
        /// is cleared. Otherwise the list is marked transfer pending and rce2 is remembered as the
        /// assisting agent and hunt group.
        /// </summary>
        private void UpdateEndFromPreviousHeldState(Galdevia.Sbcc.Calls.ICallNotification callSource, int switchId, Rtce.Objects.CallList cl, Rtce.Objects.CallEnd ice, Rtce.Objects.CallEnd rce, int newAgentId, Rtce.Objects.CallEnd rce2, Galdevia.Sbcc.State.CallState receivingDeviceCallEndState)
        {
            // The first test is true when no transfer is pending, or when one is pending with
            // parking involved. Example: TransferPending=true and ParkingInvolvemnent=false gives
            // false, so nothing changes. Both assistance ids must also be 0, which means no
            // earlier pending transfer has been recorded by the else branch below.
            if (!(cl.TransferPending && !cl.ParkingInvolvemnent) && cl.TransferAssistanceAgentId == 0 && cl.TransferAssistanceHuntGroupId == 0)
            {
                // The same agent staying on the call is not a transfer, so nothing is recorded.
                if (rce2.AgentID != newAgentId)
                {
                    // With no callSource the state keeps the CallState default value, and the
                    // initiating device is never queried.
                    Galdevia.Sbcc.State.CallState initiatingState = default(Galdevia.Sbcc.State.CallState);
                    if (callSource != null) initiatingState = GetInitiatingState(callSource, callSource.Identifiers.InitiatingDevice, cl);
                    if (initiatingState == Galdevia.Sbcc.State.CallState.Delivered && receivingDeviceCallEndState == Galdevia.Sbcc.State.CallState.Delivered)
                    {
                        // Pending and assistance state is wiped here so that a later event on this
                        // list does not treat the completed transfer as still outstanding.
                        ClearTransferPending(cl);
                        cl.TransferAssistanceAgentId = 0;
                        cl.TransferAssistanceHuntGroupId = 0;
                        cl.TransferAssistanceToAgentId = 0;
                        // updates the initiating end from the above condition. The previous devices ends must be updated to be manual transfers
                        ice.TransferFromAgentId = rce2.AgentID;
                        ice.TransferFromHuntGroupId = rce2.HGID;
                        ice.TransferToAgentId = newAgentId;
                        ice.IsManualTransfer = true;
                        ice.FirstTransfer = true;
                        // Flags on the list that the first transfer was set during this event, in
                        // addition to the end-level FirstTransfer flags.
                        cl.FirstTransferSetThisTime = true;
                        //and update the receiving end
                        rce.TransferFromAgentId = rce2.AgentID;
                        rce.TransferFromHuntGroupId = rce2.HGID;
                        rce.TransferToAgentId = newAgentId;
                        rce.IsManualTransfer = true;
                        rce.FirstTransfer = true;
                        // Called only after rce carries its transfer fields, so that it sees them
                        // when it runs.
                        UpdateReceivingAgentCallSetOnFirstAnswer(rce);
                    }
                    else
                    {
                        // -1 stands for an unknown transfer count when there is no call source or
                        // no routing information.
                        int transferCount = -1;
                        if (callSource != null && callSource.CallRouting != null)
                        {
                            transferCount = callSource.CallRouting.TransferCount;
                        }
                        SetTransferPending(callSource, cl, transferCount);
                        // Recording rce2 here makes the assistance-id test at the top fail on
                        // later calls, so no more transfers are evaluated while this one is
                        // pending.
                        cl.TransferAssistanceAgentId = rce2.AgentID;
                        cl.TransferAssistanceHuntGroupId = rce2.HGID;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when rce already existed (not IsNew) and has a voicemail channel other
        /// than 0 or -1. In that case a clone of rce is closed at eventTime and added to el, and
        /// rce itself carries on as a fresh record with a reset UID and a new state create date.
        /// The old leg then reports as ended and the continuing leg looks like a forwarded end.
        /// </summary>
        private bool UpdateEndChangeForVoicemailCallFlow(DateTime eventTime, Rtce.Objects.CallList cl, Rtce.Objects.CallEnd rce, List<Rtce.Objects.CallEnd> el)
        {
            bool originalWasVoicemail = false;
            if (!rce.IsNew)
            {
                if (!(rce.VMChannelID == 0 || rce.VMChannelID == -1))
                {
                    originalWasVoicemail = true;
                    Rtce.Objects.CallEnd cClone = (Rtce.Objects.CallEnd)rce.Clone();
                    // The UID is cleared before the clone is reused elsewhere. It stays Guid.Empty
                    // unless GenerateGuids is on, in which case the end is re-marked as new with a
                    // freshly generated Guid.
                    rce.CallEndUID = System.Guid.Empty;
                    if (base.CurrentConfiguration.BusinessRules.GenerateGuids)
                    {
                        rce.IsNew = true;
                        if (rce.CallEndUID == System.Guid.Empty)
                        {
                            rce.CallEndUID = Guid.NewGuid();
                        }
                    }
                    // Internal calls to voicemail / trunk calls to voicemail.
                    // The data model is setup to expect a incoming end and a forwarded end (toward voicemail).
                    // We don't really need both for a voicemail call - but we don't want to change so many
                    // parts of the encoding and interfaces - so we'll make the second call leg look just like a
                    // forwarded end.

                    // NOTE : this can lead to some screwey things for reporting - such as prominent attached data on a forward end.
                    rce.StateCreateDate = eventTime;

                    // DateTime.MinValue means the create date was never set, so it is filled in.
                    // An existing date is only overwritten when SetCreateDateOnStateChange is on.
                    if (rce.CreateDate == DateTime.MinValue)
                    {
                        rce.CreateDate = eventTime;
                    }
                    else
                    {
                        if (base.CurrentConfiguration.BusinessRules.SetCreateDateOnStateChange)
                        {
                            rce.CreateDate = eventTime;
                        }
                    }
                    // The clone follows the same create-date rule as rce, so the closed leg and
                    // the new leg start at the same time when the rule is on.
                    if (cClone.CreateDate == DateTime.MinValue)
                    {
                        cClone.CreateDate = eventTime;
                    }
                    else
                    {
                        if (base.CurrentConfiguration.BusinessRules.SetCreateDateOnStateChange)
                        {
                            cClone.CreateDate = eventTime;
                        }
                    }

                    cClone.DestroyDate = eventTime;
                    // The list's last destroy date moves to eventTime along with the closed clone.
                    cl.SetLastDestroyDate(eventTime);
                    // el is the caller's end list, so the closed voicemail leg is emitted with the
                    // other ends.
                    el.Add(cClone);
                }
            }
            return originalWasVoicemail;
        }

        /// <summary>
        /// Compares the new end (rce) with the previous end (rce2) to decide whether rce2 was
        /// refused or missed. With UseSwitchTargetting, a change in TargettingCount decides.
        /// Otherwise a change in NoAnswerCount decides, and when that count is unchanged the
        /// forwarding or missed flags are set on an unanswered agent end instead.
        /// </summary>
        private void ApplyRefusedAndMissed(Rtce.Objects.CallList cl, Rtce.Objects.CallEnd rce, Rtce.Objects.CallEnd rce2)
        {
            if (base.CurrentConfiguration.BusinessRules.UseSwitchTargetting)
            {
                if (rce.TargettingCount != rce2.TargettingCount) SetRefusedAndMissed(cl, rce2);
            }
            else
            {
                if (rce.NoAnswerCount != rce2.NoAnswerCount)
                {
                    SetRefusedAndMissed(cl, rce2);
                }
                else
                {
                    #region missed and FWD flag setting

                    if (rce2 != null && !rce2.IsAnswered)
                    {
                        // Only direct agent ends count here; hunt-group ends and ends without a
                        // positive agent id are skipped.
                        if (!rce2.IsHGCall && rce2.AgentID > 0)
                        {
                            // The agent the list says is forwarding gets IsForwardingFrom. The
                            // list value is then reset to -1 so the flag is applied only once.
                            if (cl.ForwardingFromAgentId == rce2.AgentID)
                            {
                                rce2.IsForwardingFrom = true;
                                cl.ForwardingFromAgentId = -1;
                            }
                            else
                            {
                                // The end counts as missed only when the new end has no agent
                                // (AgentID 0).
                                if (rce.AgentID == 0)
                                {
                                    rce2.IsMissed = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when rce2 is null or already answered.
                        TraceLogger.RTCECallTrace(cl.CallID + " refused request, switch no answer count not set");
                    }
                    #endregion
                }
            }
        }

        private void UpdateNoAnswerValues(Galdevia.Sbcc.Calls.ICallNotification callSource, CSTARoutingIdentifier callRouting, Rtce.Objects.CallEnd rce, Rtce.Objects.CallEnd rce2)
        {

            if (rce.NoAnswerCount != rce2.NoAnswerCount)
            {
            }
        }

        /// <summary>
        /// Stores the absolute difference between the two times in seconds in discrepencyInSeconds,
        /// whatever the outcome. Returns true when NetworkTimeDiscrepency is 0, meaning no limit,
        /// or when the difference is strictly below the limit. Example: with a limit of 5, times 3
        /// s apart give 3 &lt; 5, true; times exactly 5 s apart give false. Equal times go to the
        /// second branch with a zero span.
        /// </summary>
        private bool TimesWithinAcceptableLimits(DateTime firstTime, DateTime secondTime, ref double discrepencyInSeconds)
        {
            TimeSpan span;
            if (secondTime > firstTime)
            {
                span = secondTime.Subtract(firstTime);
                discrepencyInSeconds = span.TotalSeconds;
                if (base.CurrentConfiguration.BusinessRules.NetworkTimeDiscrepency != 0)
                {
                    if (span.TotalSeconds < base.CurrentConfiguration.BusinessRules.NetworkTimeDiscrepency)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                span = firstTime.Subtract(secondTime);
                discrepencyInSeconds = span.TotalSeconds;
                if (base.CurrentConfiguration.BusinessRules.NetworkTimeDiscrepency != 0)
                {
                    if (span.TotalSeconds < base.CurrentConfiguration.BusinessRules.NetworkTimeDiscrepency)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }


        #endregion


        #region network calls and scn calls

        /// <summary>
        /// Applies network information from another switch to a call already known for switchId. A
        /// plain CallList is handled with reason NotApplicable; a NetworkDetails also supplies the
        /// reason and the receiving switch, which is used only to look up the host address for
        /// traces. Any other item type leaves thisCall null, so no search is made. Returns true
        /// when a match was found and processed. The one exception is an already-relinquished SCN
        /// call, which returns false.
        /// </summary>
        public bool UpdateNetwork(int switchId, long referenceId, String Id, object item)
        {
            bool encodedCall = false;
            List<String> matchingCallIds = new List<String>();
            ReasonForNetworkInformation ReasonType = ReasonForNetworkInformation.NotApplicable;
            CallList thisCall = null;
            int networkCalledSwitch = -1;
            if (item is CallList)
            {
                thisCall = (CallList)item;
            }
            else
            {
                if (item is NetworkDetails)
                {
                    NetworkDetails nd = (NetworkDetails)item;
                    thisCall = nd.CallListData;
                    networkCalledSwitch = nd.ReceivingSwitch;
                    ReasonType = nd.Reason;
                }
            }

            // _knownCalls maps a switch id to call ids, and each call id to a list of CallList
            // snapshots. Only the last snapshot of each call is examined.
            if (_knownCalls != null)
            {
                if (thisCall != null)
                {
                    TraceLogger.CallsTrace(String.Format("{0} - Checking known calls - {1}", HostIPAddress(networkCalledSwitch), _knownCalls.Count));
                   
                    // index counts every entry visited, including empty ones, and only appears in
                    // MatchingNetworkCall traces.
                    int index = 0;
                    if (_knownCalls.Count > 0)
                    {
                        Dictionary<String, List<Rtce.Objects.CallList>> _knownSwitchingCalls = null;
                        if (_knownCalls.TryGetValue(switchId, out _knownSwitchingCalls))
                        {
                            foreach (KeyValuePair<string, List<Galdevia.Sbcc.Rtce.Objects.CallList>> l in _knownSwitchingCalls)
                            {
                                List<Rtce.Objects.CallList> inner = l.Value;
                                if (inner != null)
                                {
                                    if (inner.Count > 0)
                                    {
                                        Rtce.Objects.CallList cl = (Rtce.Objects.CallList)inner[inner.Count - 1];
                                        // Just look at last in list
                                        int currentSwitch = cl.SwitchID;
                                   
                                        // Builds the known call's endpoint as
                                        // "InitiatingSCNPeer:host address of its switch" and
                                        // compares it exactly with the peer endpoint the other
                                        // switch sent. Otherwise MatchingNetworkCall tries the
                                        // stored SCN peer endpoint.
                                        string peerEndpointId = String.Format("{0}:{1}", cl.SCNInformation.InitiatingSCNPeer, base.CurrentDeviceHandler.HostIPAddress(cl.SwitchID));
                                        if (thisCall.PeerEndpointId == peerEndpointId)
                                        {
                                            matchingCallIds.Add(l.Key);
                                        }
                                        else
                                        {
                                            if (MatchingNetworkCall(Id, thisCall, index, cl, currentSwitch)) matchingCallIds.Add(l.Key);
                                        }
                                    }
                                }
                                index++;
                            }
                        }
                    }
                }
            }
            else
            {
                TraceLogger.CallsTrace(String.Format("{0} - No known calls", HostIPAddress(networkCalledSwitch)));
            }  

            // Every branch below acts on the last id collected during the enumeration above.
            if (matchingCallIds.Count > 0)
            {
                // rtceListLock is held for the whole update, so the retrieved call list is not
                // changed by other encoder paths while it is modified and sent.
                lock (rtceListLock)
                {
                    bool findSingleMatchingCall = false;
                    Rtce.Objects.CallList networkUpdateCall = null;
                    // Set before the switch. Only the already-relinquished path resets it; the
                    // early break for a single-end inbound call still returns true.
                    encodedCall = true;
                    switch (ReasonType)
                    {
                        // Networked call
                        case Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.ReasonForNetworkInformation.NotApplicable:

                            // A plain networked call: the received information is folded into the
                            // matched call, and into related lists, by UpdateNetworkCallEnds.
                            networkUpdateCall = RetrieveCallListItem(switchId, matchingCallIds[matchingCallIds.Count - 1], ref findSingleMatchingCall);
                            TraceLogger.CallsTrace(String.Format("{0} - UpdateNetwork - {1} for {2}", HostIPAddress(networkCalledSwitch), ReasonType.ToString(), Status(referenceId, networkUpdateCall)));
                            UpdateNetworkCallEnds(networkUpdateCall, thisCall, ReasonType);
                            break;

                        // SCN call relinquish
                        case Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.ReasonForNetworkInformation.SCNCallRelinquished:

                            networkUpdateCall = RetrieveCallListItem(switchId, matchingCallIds[matchingCallIds.Count - 1], ref findSingleMatchingCall);
                            // A relinquish is applied only if the matched call is not already
                            // marked relinquished. A repeat is parked as pending network
                            // information instead.
                            if (!networkUpdateCall.SCNInformation.SCNCallRelinquished)
                            {
                                TraceLogger.CallsTrace(String.Format("{0} - UpdateNetwork - {1} for {2}", HostIPAddress(networkCalledSwitch), ReasonType.ToString(), Status(referenceId, networkUpdateCall)));
                                UpdateNetworkCallEnds(networkUpdateCall, thisCall, ReasonType);
                                networkUpdateCall.SCNInformation.SCNWaiting = false;

                                // End index 1 is the receiving leg. With no receiving agent (0 or
                                // -1), or no second end, the information is parked for later
                                // matching. With an agent, that agent's user object re-applies its
                                // current state with the call's hunt groups and ids.
                                if (networkUpdateCall.EndList.Count > 1)
                                {
                                    if (networkUpdateCall.EndList[1].AgentID == 0 || networkUpdateCall.EndList[1].AgentID == -1)
                                    {
                                        this.AddNetworkCallInformation(HostIPAddress(networkCalledSwitch), thisCall);
                                    }
                                    else
                                    {
                                        IUserNotification user = base.CurrentDeviceHandler.GetUserObjectByIdentifier(networkUpdateCall.EndList[1].AgentID.ToString());
                                        if (user != null)
                                        {
                                            user.ApplyState(user.State, base.CurrentConfiguration.CurrentTime, networkUpdateCall.EndList[1].HGID, networkUpdateCall.EndList[1].OriginalHGID, networkUpdateCall.CallListUID, networkUpdateCall.NumberDialled, referenceId, false, false);
                                        }
                                    }
                                }
                                else
                                {
                                    this.AddNetworkCallInformation(HostIPAddress(networkCalledSwitch), thisCall);
                                }
                            }
                            else
                            {
                                TraceLogger.CallsTrace(String.Format("{0} - Cannot locate network call", HostIPAddress(networkCalledSwitch)));
                                this.AddNetworkCallInformation(HostIPAddress(networkCalledSwitch), thisCall);
                                encodedCall = false;
                            }

                            break;

                        // SCN call inbound / post inbound update
                        case Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.ReasonForNetworkInformation.SCNCallInbound:
                        case Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.ReasonForNetworkInformation.SCNPostInbound:

                            // Inbound updates need the received call's second end to act on; with
                            // one end or fewer nothing is done.
                            if (thisCall.EndList.Count <= 1) break;

                            bool updated = false;

                            // The received receiving end is mapped into an RTCE CallEnd, which
                            // replaces the matched call's later ends below.
                            Rtce.Objects.CallEnd fwcall = new Rtce.Objects.CallEnd();
                            RTCEObjectMapper.MapCallEnd(thisCall.EndList[1], ref fwcall);

                            // scan through potentials in reverse order
                            string callId = matchingCallIds[matchingCallIds.Count - 1];
                            networkUpdateCall = RetrieveCallListItem(switchId, callId, ref findSingleMatchingCall);

                            TraceLogger.CallsTrace(String.Format("{0} - UpdateNetwork - {1} for call {2} - {3}", HostIPAddress(networkCalledSwitch), ReasonType.ToString(), callId, Status(referenceId, networkUpdateCall)));

                            // With more than one candidate, a last match that has no end list or
                            // no peer endpoint id is replaced by the second-to-last match. Only
                            // one step back is tried.
                            if (matchingCallIds.Count > 1)
                            {
                                if (networkUpdateCall.EndList == null)
                                {
                                    // this should no longer happen with teh global call list search,
                                    // we should be returning null from RetrieveCallListItem.
                                    // keep it trapped

                                    // try this call, little further niche
                                    callId = matchingCallIds[matchingCallIds.Count - 2];
                                    networkUpdateCall = RetrieveCallListItem(switchId, callId, ref findSingleMatchingCall);
                                    TraceLogger.CallsTrace(String.Format("{0} - UpdateNetwork[No endlist for {1}] - {2} for call {3} - {4}", HostIPAddress(networkCalledSwitch), matchingCallIds[matchingCallIds.Count - 1], ReasonType.ToString(), callId, Status(referenceId, networkUpdateCall)));

                                }
                                else
                                {
                                    if (String.IsNullOrEmpty(networkUpdateCall.SCNInformation.PeerEndpointId))
                                    {
                                        // this should no longer happen with teh global call list search,
                                        // we should be returning null from RetrieveCallListItem.
                                        // keep it trapped

                                        // try this call, little further niche
                                        callId = matchingCallIds[matchingCallIds.Count - 2];
                                        networkUpdateCall = RetrieveCallListItem(switchId, callId, ref findSingleMatchingCall);
                                        TraceLogger.CallsTrace(String.Format("{0} - UpdateNetwork[No peer endpoint for {1}] - {2} for call {3} - {4}", HostIPAddress(networkCalledSwitch), matchingCallIds[matchingCallIds.Count - 1], ReasonType.ToString(), callId, Status(referenceId, networkUpdateCall)));
                                    }
                                }
                            }


                            if (networkUpdateCall.EndList != null)
                            {
                                Rtce.Objects.CallList networkCallToEncode = null;
                                // A call that already has more than one end is updated in place. A
                                // call with only its initiating end is cloned, so the stored list
                                // keeps its single end while the clone is sent.
                                if (networkUpdateCall.EndList.Count > 1)
                                {
                                    networkCallToEncode = networkUpdateCall;
                                }

                                if (networkCallToEncode == null)
                                {
                                    if (!updated)
                                    {
                                        // The clone keeps only its first end, gets the received
                                        // end at index 1, and has its SCN flags cleared with the
                                        // initiating end marked as provided.
                                        networkCallToEncode = (Rtce.Objects.CallList)networkUpdateCall.Clone();
                                        while (networkCallToEncode.EndList.Count > 1)
                                        {
                                            networkCallToEncode.EndList.RemoveAt(1);
                                        }
                                        networkCallToEncode.EndList.Insert(1, fwcall);

                                        networkCallToEncode.SCNInformation.SCNCallRelinquished = false;
                                        networkCallToEncode.SCNInformation.SCNInitiatingEndProvided = true;
                                        networkCallToEncode.SCNInformation.IsSCNCall = false;
                                        networkCallToEncode.SCNInformation.SCNWaiting = false;

                                        // A lost received end is recast as refused in the Queued
                                        // state. The lost and missed flags are then cleared, so
                                        // the leg is not counted as a lost call on this switch.
                                        if (fwcall.IsLost)
                                        {
                                            fwcall.IsRefused = true;
                                            fwcall.StateID = (int)CallState.Queued;
                                        }


                                        fwcall.IsLost = false;
                                        fwcall.IsMissed = false;
                                        SendCallData(switchId, referenceId, networkCallToEncode.CallID.ToString(), networkCallToEncode);
                                        updated = true;
                                    }
                                }
                                else
                                {
                                    // In-place path: every end after the first is replaced by the
                                    // single received end, and the same SCN flags are set as on
                                    // the clone.
                                    while (networkCallToEncode.EndList.Count > 1)
                                    {
                                        networkCallToEncode.EndList.RemoveAt(1);
                                    }
                                    networkCallToEncode.EndList.Insert(1, fwcall);
                                    networkCallToEncode.SCNInformation.SCNCallRelinquished = false;
                                    networkCallToEncode.SCNInformation.SCNInitiatingEndProvided = true;
                                    networkCallToEncode.SCNInformation.IsSCNCall = false;
                                    networkCallToEncode.SCNInformation.SCNWaiting = false;
                                    if (networkCallToEncode.DestroyDate == DateTime.MinValue)
                                    {
                                        // driving update against non destroyed call will cause 
                                        // an update. But if we set a destroy time on the call end
                                        // it wont be updated. This is what makes a difference here.
                                        if (fwcall.IsLost)
                                        {
                                            fwcall.IsRefused = true;
                                            fwcall.StateID = (int)CallState.Queued;
                                        }

                                        fwcall.IsLost = false;
                                        fwcall.IsMissed = false;
                                        // null out the destroy date for the update
                                        fwcall.DestroyDate = DateTime.MinValue;
                                    }
                                    else
                                    {
                                        // An already destroyed call is sent at once, because no
                                        // later update will pick it up. Here the received end
                                        // keeps its lost and missed flags as they arrived.
                                        SendCallData(switchId, referenceId, networkCallToEncode.CallID.ToString(), networkCallToEncode);
                                    }
                                }


                            }
                            break;
                    }
                }
            }
            else
            {
                // No known call matched, so the information is parked until a local call can be
                // paired with it.
                TraceLogger.CallsTrace(String.Format("{0} - Cannot locate network call", HostIPAddress(networkCalledSwitch)));
                this.AddNetworkCallInformation(HostIPAddress(networkCalledSwitch), thisCall);
            }
            return encodedCall;
        }
        /// <summary>
        /// Keeps at most one parked entry per peer identity. Any entry that MatchingNetworkCalls
        /// pairs with the new one is removed before the new one is added, so newer information
        /// replaces older. The nested lock in MatchingNetworkCalls takes the same monitor, which C#
        /// locks allow on the same thread.
        /// </summary>
        private void AddNetworkCallInformation(string source, CallList receivedNetworkCall)
        {
            lock(_networkCallLock)
            {
                TraceLogger.CallsTrace( string.Format("{0} - Added network call information", source));
                CallList existingCall = MatchingNetworkCalls(receivedNetworkCall);
                if (existingCall != null)
                {
                    // The data-contract call is mapped to the RTCE type here only so that Status
                    // can format it for the trace.
                    TraceLogger.CallsTrace(string.Format("AddNetworkCallInformation - Remove existing network call for {0}, cl={1}", source, Status(0, Rtce.Objects.RTCEObjectMapper.MapCallList(existingCall))));
                    _NetworkedCallInfo.Remove(existingCall);
                }
                TraceLogger.CallsTrace(string.Format("AddNetworkCallInformation - Add new network call for {0}, cl={1}", source, Status(0, Rtce.Objects.RTCEObjectMapper.MapCallList(receivedNetworkCall))));
                _NetworkedCallInfo.Add(receivedNetworkCall);
            }
        }

        /// <summary>
        /// Removes one parked entry under the network lock. Any exception from the trace or the
        /// removal is logged and not rethrown.
        /// </summary>
        private void RemoveNetworkCallInformation(string source, CallList receivedNetworkCall)
        {
            lock(_networkCallLock)
            {
                TraceLogger.CallsTrace( string.Format("{0} - Remove network call information", source));
                try
                {
                    TraceLogger.CallsTrace(string.Format("RemoveNetworkCallInformation - Remove network call for {0}, cl={1}", source, Status(0, receivedNetworkCall)));
                    _NetworkedCallInfo.Remove(receivedNetworkCall);
                }
                catch(Exception ex)
                {
                    TraceLogger.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Returns the first parked entry that has the same non-empty peer endpoint id as
        /// networkCall, or failing that the same initiating SCN peer and the same initiating SCN
        /// switch identifier. The second test applies even when the peer ids differ. Returns null
        /// when nothing matches.
        /// </summary>
        private CallList MatchingNetworkCalls(CallList networkCall)
        {
            lock(_networkCallLock)
            {
                foreach(CallList known in _NetworkedCallInfo)
                {
                    if(!string.IsNullOrEmpty(known.PeerEndpointId))
                    {
                        if(!string.IsNullOrEmpty(networkCall.PeerEndpointId))
                        {
                            if(known.PeerEndpointId == networkCall.PeerEndpointId)
                            {
                                return (known);
                            }
                        }
                    }

                    if(known.InitiatingSCNPeer == networkCall.InitiatingSCNPeer)
                    {
                        if(known.InitiatingSCNSwitchIdentifier == networkCall.InitiatingSCNSwitchIdentifier)
                        {
                            return (known);
                        }
                    }
                }
                return (null);
            }
        }

        /// <summary>
        /// Searches the parked information from the local side: the first entry that
        /// MatchingNetworkCall pairs with callItem on this switch is marked as an SCN call, is
        /// given callItem's original switch and call ids, and is returned. The entry is not removed
        /// from the parked list here.
        /// </summary>
        private CallList MatchingNetworkCalls(int switchIdentifier, Rtce.Objects.CallList callItem)
        {
            lock(_networkCallLock)
            {
                foreach(CallList receivedCall in _NetworkedCallInfo)
                {
                    // An empty Id and an index of 0 are passed; the index only appears in the
                    // trace.
                    if (MatchingNetworkCall(string.Empty, receivedCall, 0, callItem, switchIdentifier))
                    {
                        TraceLogger.CallsTrace(string.Format("{0} - Matching Network Call", HostIPAddress(switchIdentifier)));
                        receivedCall.SCNCall = true;
                        receivedCall.SCNSwitchId = callItem.OriginalSwitchID;
                        receivedCall.SCNCallId = callItem.OriginalCallID;
                        return receivedCall;
                    }
                }
            }
            TraceLogger.CallsTrace(string.Format("{0} - Matching Network Call (failed)", HostIPAddress(switchIdentifier)));
            return (null);
        }


        /* encode/update network/scn calls, manage list of networked calls */
        private bool MatchingNetworkCall(String Id, CallList receivedNetworkCall, int callIndex, Rtce.Objects.CallList callItem, int switchIdentifier)
        {
            // Matches only known calls on the same switch that carry a non-empty SCN peer endpoint
            // id. The received peer endpoint must equal it exactly, or the stored id must split on
            // ':' into exactly two parts whose first part equals the received InitiatingSCNPeer,
            // ignoring case. Example: a stored id of "X:Y" matches a received call whose
            // InitiatingSCNPeer is "x".
            if (callItem.SwitchID == switchIdentifier)
            {
                if (!string.IsNullOrEmpty(callItem.SCNInformation.PeerEndpointId))
                {
                    if (receivedNetworkCall.PeerEndpointId == callItem.SCNInformation.PeerEndpointId)
                    {
                        TraceLogger.CallsTrace(string.Format("{0} - Found known call on switch(via peer id) - {1} {2} {3}", HostIPAddress(switchIdentifier), callIndex, callItem.CLI, callItem.DDI));
                        return true;
                    }
                    else
                    {
                        string[] endpointDetail = callItem.SCNInformation.PeerEndpointId.Split(new char[] { ':' });
                        if (endpointDetail.Length == 2)
                        {
                            int potentialSwitch;
                            Int32.TryParse(endpointDetail[0], out potentialSwitch);
                            if (receivedNetworkCall.InitiatingSCNPeer.Equals(endpointDetail[0], StringComparison.InvariantCultureIgnoreCase))
                            {
                                TraceLogger.CallsTrace(string.Format("{0} - Found known call on switch(via peer id) - {1} {2} {3}", HostIPAddress(switchIdentifier), callIndex, callItem.CLI, callItem.DDI));
                                return (true);
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Treats the calls as the same when the known call's DDI equals the received DDI and
        /// TimesWithinAcceptableLimits accepts their create dates. A DDI match that fails the time
        /// test is traced with its discrepancy; a null DDI on the known call is traced and returns
        /// false.
        /// </summary>
        private bool CheckDDI(int switchIdentifier, CallList thisCall, Rtce.Objects.CallList callItem)
        {
            if (callItem.DDI != null)
            {
                if (callItem.DDI.Equals(thisCall.DDI))
                {
                    double diff = double.NaN;
                    if (this.TimesWithinAcceptableLimits(callItem.CreateDate, thisCall.CreateDate, ref diff))
                    {
                        return true;
                    }
                    else
                    {
                        TraceLogger.CallsTrace(string.Format("{0} - Found call by ddi - {1} Time discrepency {2}", HostIPAddress(switchIdentifier), thisCall.DDI, diff.ToString()));
                    }
                }
            }
            else
            {
                TraceLogger.CallsTrace(string.Format("{0} - Check DDI - no ddi presented", HostIPAddress(switchIdentifier)));
            }
            return false;
        }

        /// <summary>
        /// Same test as CheckDDI, applied to the CLI numbers and the same create-date tolerance.
        /// </summary>
        private bool CheckCLI(int switchIdentifier, CallList thisCall, Rtce.Objects.CallList callItem)
        {
            if (callItem.CLI != null)
            {
                if (callItem.CLI.Equals(thisCall.CLI))
                {
                    double diff = double.NaN;
                    if (this.TimesWithinAcceptableLimits(callItem.CreateDate, thisCall.CreateDate, ref diff))
                    {
                        return true;
                    }
                    else
                    {
                        TraceLogger.CallsTrace(string.Format("{0} - Found call by cli - {1} Time discrepency {2}", HostIPAddress(switchIdentifier), thisCall.CLI, diff.ToString()));
                    }
                }
            }
            else
            {
                TraceLogger.CallsTrace(string.Format("{0} - Check CLI - no cli presented", HostIPAddress(switchIdentifier)));
            }
            return false;
        }

        /// <summary>
        /// Returns the first candidate without further selection. An empty list makes the List
        /// indexer throw ArgumentOutOfRangeException.
        /// </summary>
        private static Rtce.Objects.CallList RetrieveMostAppropriateCall(List<Rtce.Objects.CallList> foundCalls)
        {
            return (foundCalls[0]);
        }

        /// <summary>
        /// Applies the received network call to every related list that GetMatchingCallList
        /// returns, skipping null entries, and then to foundCall itself. The result reflects
        /// foundCall's update only. With no related lists, only foundCall is updated.
        /// </summary>
        private bool UpdateNetworkCallEnds(Rtce.Objects.CallList foundCall, CallList thisCall, ReasonForNetworkInformation reason)
        {
            List<Rtce.Objects.CallList> foundCallLists;

            if (GetMatchingCallList(foundCall, out foundCallLists))
            {
                foreach (Rtce.Objects.CallList cl in foundCallLists)
                {
                    // Check for null, but will not arise
                    if (cl != null)
                    {
                        UpdateCallListItemWithNetworkInformation(thisCall, cl, reason);
                    }
                }
                return (UpdateCallListItemWithNetworkInformation(thisCall, foundCall, reason));
            }
            else // Not forward call
            {
                return (UpdateCallListItemWithNetworkInformation(thisCall, foundCall, reason));
            }
        }


        #endregion


    }
}
