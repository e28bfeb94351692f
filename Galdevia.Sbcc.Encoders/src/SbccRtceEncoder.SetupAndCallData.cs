#define USE_DISPATCHER

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.State;
using Galdevia.Sbcc.CSTA;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.Rtce.Objects;
using Galdevia.Sbcc.Sessions;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Connectors;
using System.Timers;
using System.Threading;
using CallList = Galdevia.Sbcc.Rtce.Objects.CallList;
using CallEnd = Galdevia.Sbcc.Rtce.Objects.CallEnd;

namespace Galdevia.Sbcc.Encoders
{
    /// <summary>
    /// Real Time Call Encoder
    /// </summary> 
    public partial class SbccRtceEncoder : BaseEncoder, ICallEncoder, IStaticEncoder
    {
        #region Data members

        /// <summary>
        /// Call Networked Information Object
        /// </summary>
        private List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList> _NetworkedCallInfo = new List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList>();
        /// <summary>
        /// Network Call Info Lock
        /// </summary>
        private object _networkCallLock = new object();
        /// <summary>
        /// Real Time Call Encoding Call List
        /// </summary>
        private Dictionary<string, CallList> rtceList = new Dictionary<string, CallList>();  // lock on retrieval, addition etc while rtceListLock
        /// <summary>
        /// Holds activity IDs; its size is reported by housekeeping.
        /// </summary>
        private Hashtable activityIdList = new Hashtable();

        /// <summary>
        /// The last counts logged by housekeeping, used only to decide whether the sizes have
        /// changed since the previous pass.
        /// </summary>
        private int _lastKnownCalls = 0;
        private int _lastRtceList = 0;
        private int _lastActivityList = 0;

        /// <summary>
        /// Keyed by switch ID, then by call ID. Each list holds the call's entries, with the oldest
        /// first and the newest last.
        /// </summary>
        private Dictionary<int, Dictionary<string, List<CallList>>> _knownCalls = new Dictionary<int, Dictionary<string, List<CallList>>>();//int - switchID, string callid
        private object knownCallsLock = new object();
        /// <summary>
        /// The file's own comment names this lock for resizing the activity table.
        /// </summary>
        private object activityresize = new object(); // lock for the resizing of the activity table
        private object activityListLock = new object(); // lock for any activity list access

        private Hashtable previousMembership = new Hashtable();
        private Hashtable previousAvailability = new Hashtable();

        #endregion

        #region .ctor

        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="mgr">IDataConnectorManager</param>
        /// <param name="hostIp">Host IP Address</param>
        /// <param name="dataPump">IBaseDataPump</param>
        /// <param name="configuration">IConfigurationSettings</param>
        /// <param name="deviceHandler">IDeviceHandler</param>
        /// <param name="userCallInformationHandler">IUserCallInformationHandler</param>
        public SbccRtceEncoder(
            IDataConnectorManager mgr,
            string hostIp,
            IBaseDataPump dataPump,
            IConfigurationSettings configuration,
            IDeviceHandler deviceHandler,
            IUserCallInformationHandler userCallInformationHandler
            )
            : base(mgr, hostIp, dataPump, configuration, deviceHandler, userCallInformationHandler)
        {
            CommonRTCEInitialisation();
        }
        /// <summary>
        /// Common Real Time Call Event Enconding Initialization
        /// </summary>
        private void CommonRTCEInitialisation()
        {
            // The housekeeping timer purges finished calls every 15 seconds.
            _housekeeping = new System.Timers.Timer();
            _housekeeping.Interval = 15000;
            _housekeeping.Elapsed += new ElapsedEventHandler(_housekeeping_Elapsed);
            // One-shot: _housekeeping_Elapsed restarts the timer itself when it finishes.
            _housekeeping.AutoReset = false;
            _housekeeping.Start();
        }

        /// <summary>
        /// Stops housekeeping. The timer reference is cleared, so the encoder cannot be restarted
        /// through this timer afterwards.
        /// </summary>
        public void ShutDown()
        {
            _housekeeping.Stop();
            _housekeeping = null;
        }

        /// <summary>
        /// Reset the user call information
        /// </summary>
        public override void Reset()
        {
            // Resetting is skipped when there is no user call information handler.
            if (CurrentUserCallInformationHandler != null)
            {
                CurrentUserCallInformationHandler.Reset();
            }
        }

        #endregion

        /// <summary>
        /// Set a call end as refused or missed
        /// </summary>
        /// <param name="cl">CallList</param>
        /// <param name="refusedEnd">CallEnd</param>
        /// <returns>Success/Failure</returns>
        #region AddBlindTransferCallList
        private bool SetRefusedAndMissed(CallList cl, CallEnd refusedEnd)
        {
            // An AgentID of 0 or -1 means there is no agent on this end, and nothing is changed;
            // false is returned.
            if (refusedEnd.AgentID != -1 && refusedEnd.AgentID != 0)
            {
                // A hunt group ID other than 0 or -1 means the end was reached through a hunt
                // group. Such an end is refused; without a hunt group it is treated as a missed
                // extension call.
                if (!(refusedEnd.HGID == 0 || refusedEnd.HGID == -1))
                {
                    // this is an agent
                    // agent, set refused...
                    if (!refusedEnd.IsRefused)
                    {
                        refusedEnd.IsRefused = true;
                        // The file's own comment names StateID 18 as Available, so the agent is
                        // shown as free again after refusing.
                        refusedEnd.StateID = 18; //Available
                        // The handler is told the call cleared for this agent, with the action
                        // state Refused.
                        CurrentUserCallInformationHandler.MarkCleared(refusedEnd.AgentID, BaseCallInformation.GetCallInformation(refusedEnd, CallInformationActionState.Refused));
                        return true;
                    }
                }
                else
                {
                    // this is an extension (agent) - miss it
                    return SetMissed(cl, refusedEnd);
                }
            }
            return false;
        }

        /// <summary>
        /// Set a call end as missed
        /// </summary>
        /// <param name="cl">CallList</param>
        /// <param name="refusedEnd">CallEnd</param>
        /// <returns>Success/Failure</returns>
        private bool SetMissed(CallList cl, CallEnd refusedEnd)
        {
            // Returns false when the end is already missed or the call is a transfer being set up;
            // it returns true whenever it acted.
            if (!refusedEnd.IsMissed)
            {
                if (!cl.IsTransferSetup)
                {
                    // A trunk channel ID of 0 or -1 means no trunk, so the call is internal or
                    // incoming to the extension. Any other value is treated as outgoing.
                    if (refusedEnd.TrunkChannelID == 0 || refusedEnd.TrunkChannelID == -1)
                    {
                        // A call routed to voicemail is not counted as missed, but the agent is
                        // still reported as cleared.
                        if (!refusedEnd.IsRoutingToVoicemail)
                        {
                            refusedEnd.IsMissed = true;
                        }
                        CurrentUserCallInformationHandler.MarkCleared(refusedEnd.AgentID, BaseCallInformation.GetCallInformation(refusedEnd, CallInformationActionState.Refused));
                    }
                    else
                    {
                        // outgoing so see if not connected (failed)
                        SetOutGoingFailed(cl, refusedEnd);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Marks an outgoing end as failed, and marks the call's first end too, so both ends of the
        /// record agree.
        /// </summary>
        private void SetOutGoingFailed(CallList cl, CallEnd refusedEnd)
        {
            // outgoing so see if not connected (failed)
            if (!(refusedEnd.TrunkChannelID == 0 || refusedEnd.TrunkChannelID == -1))
            {
                // With the business rule FailedOutgoingGoingCallsAreLost on, failed outgoing calls
                // also get the lost fields.
                if (CurrentConfiguration.BusinessRules.FailedOutgoingGoingCallsAreLost)
                {
                    ApplyIsLostFields(refusedEnd);
                }
                // Mark this endpoint as OutgoingFailed.
                refusedEnd.IsOutgoingFailed = true;
                // Guarded because EndList may be empty; index 0 is the first end of the call.
                if (cl.EndList.Count > 0)
                {
                    cl.EndList[0].IsOutgoingFailed = true;
                    if (CurrentConfiguration.BusinessRules.FailedOutgoingGoingCallsAreLost)
                    {
                        ApplyIsLostFields(cl.EndList[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Cleanup Blind Transfer Call List
        /// </summary>
        /// <param name="cl">CallList</param>
        private static void CleanupBlindTransferFlags(CallList cl)
        {
            // Resets all blind-transfer markers together, including the related call ID, so no
            // partial transfer state is left behind. Calls that are not blind-transferred are left
            // unchanged.
            if (cl.IsBlindTransferred)
            {
                cl.IsBlindTransferred = false;
                cl.IsSetToBlindTransfer = false;
                cl.IsBlindTransferTargetAnAgent = false;
                cl.RelatedCallID = 0;
            }
        }

        /// <summary>
        /// Determine if the CallList is a Blind Transfer
        /// </summary>
        /// <param name="cl">CallList</param>
        /// <param name="rce">CallEnd</param>
        /// <param name="receivingDeviceCallEndState">CallState State</param>
        /// <param name="newAgentId">New Agent ID</param>
        private static void CheckIfAgentChangeisDueToBlindTransfer(
            CallList cl,
            CallEnd rce,
            CallState receivingDeviceCallEndState,
            int newAgentId)
        {
            // Only an end with StateID 3 whose receiving device is on hold is checked. There, a
            // different agent ID means the agent changed because of a blind transfer to an agent.
            if (rce.StateID == (int)CallState.Held && RetrieveIsHoldState(receivingDeviceCallEndState))
            {
                if (rce.AgentID != newAgentId)
                {
                    // Once a call is flagged as blind-transferred to an agent it stays flagged;
                    // the flag is only ever set here, never cleared.
                    if (!cl.IsBlindTransferTargetAnAgent)  // this looks weird but is crucial, if this call is already set to BT to an
                    {                                      // agent then leave it alone.
                        cl.IsBlindTransferTargetAnAgent = true;
                    }
                }
            }
        }


        #endregion



        /// <summary>
        /// House keeping helper
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">ElapsedEventArgs</param>
        private void _housekeeping_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Logs the sizes only when at least one list is non-empty and a size has changed since
            // the last pass, so an idle or steady system does not flood the trace.
            if (!(_knownCalls.Count <= 0 && rtceList.Count <= 0 && activityIdList.Count <= 0))
            {
                if (_lastKnownCalls != _knownCalls.Count || _lastRtceList != rtceList.Count || _lastActivityList != activityIdList.Count)
                {
                    Sbcc.EventLogging.TraceLogger.CallsTrace
                        (String.Format(" RTCE House Keeping, list size :{0} rtce list :{1} Activity list : {2}",
                        _knownCalls.Count, rtceList.Count, activityIdList.Count));
                }

                _lastKnownCalls = _knownCalls.Count;
                _lastRtceList = rtceList.Count;
                _lastActivityList = activityIdList.Count;
            }

            // Cut-off for purging: anything destroyed or marked more than three minutes before
            // this pass is removed. Example: at 10:05:00 the cut-off is 10:02:00.
            DateTime dt = DateTime.Now.AddMinutes(-3);

            // Only knownCallsLock is held here; rtceList is purged afterwards under its own lock,
            // so the two locks are never held together in this method.
            lock (knownCallsLock)
            {
                try
                {
                    // Keys are collected and removed after the enumeration because removing from a
                    // Dictionary while a foreach runs over it throws.
                    List<string> remove_list = new List<string>();

                    int i = 0;
                    foreach (int switchID in _knownCalls.Keys)
                    {
                        Dictionary<string, List<CallList>> dict = null;
                        if (_knownCalls.TryGetValue(switchID, out dict))
                        {
                            foreach (KeyValuePair<string, List<CallList>> pair in dict)
                            {
                                try
                                {
                                    List<CallList> list = pair.Value;
                                    if (list != null)
                                    {
                                        // The first and last entries carry different markers:
                                        // DestroyDate is read from the newest entry and
                                        // MarkedForDestruction from the oldest.
                                        CallList first = list[0];
                                        CallList last = list[list.Count - 1];

                                        bool removeIt = false;

                                        // A DestroyDate of DateTime.MinValue means "not
                                        // destroyed", so only destroyed calls take this branch.
                                        if (last.DestroyDate != DateTime.MinValue)
                                        {
                                            if (last.DestroyDate < dt)
                                            {
                                                removeIt = true;
                                            }
                                            else
                                            {
                                                // The counter rises by one on each pass while the
                                                // call is still inside the three-minute window, so
                                                // it is removed on the fourth pass at the latest.
                                                // Example: 0, 1, 2, 3, then 3 > 2 removes it, about
                                                // a minute later at the 15-second interval.
                                                if (last.AttemptedToDestroy > 2)
                                                {
                                                    removeIt = true;
                                                }
                                                // Still incremented after removeIt is set, but the
                                                // entry is dropped from the dictionary straight
                                                // after.
                                                last.AttemptedToDestroy++;
                                            }
                                        }
                                        else if (first.MarkedForDestruction)
                                        {
                                            if (first.MarkedTime < dt)
                                            {
                                                removeIt = true;
                                            }
                                            else
                                            {
                                                // Same fourth-pass rule as for destroyed calls,
                                                // applied to the first entry's own counter.
                                                if (first.AttemptedToDestroy > 2)
                                                {
                                                    removeIt = true;
                                                }
                                                first.AttemptedToDestroy++;
                                            }
                                        }

                                        if (removeIt)
                                        {
                                            Sbcc.EventLogging.TraceLogger.CallsTrace
                                                (String.Format
                                                (" AddCallList, Remove : switch id: {0} key :{1}", switchID, pair.Key));
                                            remove_list.Add(pair.Key);
                                            list = null;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Sbcc.EventLogging.TraceLogger.LogException(ex);
                                }
                                i++;
                            }
                        }


                        foreach (string key in remove_list)
                        {
                            dict.Remove(key);
                        }

                        // Keeps the switch/call-identifier mapping in step with the entries just
                        // removed from this switch.
                        SwitchCallIdentifierPair.RemoveKeyList(switchID, remove_list);
                        remove_list = new List<string>();
                    }
                }
                catch (Exception ex)
                {
                    Sbcc.EventLogging.TraceLogger.LogException(ex);
                }
            }
            lock (rtceListLock)
            {
                // The keys are copied into an array first so rtceList.Remove can run inside the
                // loop without breaking an enumerator.
                Dictionary<string, CallList>.KeyCollection keys = rtceList.Keys;
                string[] keyArray = new string[keys.Count];
                keys.CopyTo(keyArray, 0);

                for (int i = keyArray.Length - 1; i >= 0; i--)
                {
                    try
                    {
                        string currentcallid = keyArray[i];
                        if (!String.IsNullOrEmpty(currentcallid))
                        {
                            CallList currentCall = null;
                            rtceList.TryGetValue(currentcallid, out currentCall);
                            if (currentCall != null)
                            {
                                // Unlike the known-calls purge, rtceList entries are removed only
                                // when DestroyDate is past the cut-off; there is no attempt
                                // counter here.
                                if (currentCall.DestroyDate != DateTime.MinValue)
                                {
                                    if (currentCall.DestroyDate < dt)
                                    {
                                        Sbcc.EventLogging.TraceLogger.CallsTrace
                                            (String.Format("_housekeeping_Elapsed[{0}] - Removing calllist CallID:{1}, created={2}",
                                            HostIPAddress(currentCall.SwitchID), currentCall.CallID, currentCall.CreateDate));

                                        rtceList.Remove(currentcallid);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Sbcc.EventLogging.TraceLogger.LogException(ex);
                    }
                }

                keys = null;
            }

            // The timer has AutoReset off and is restarted only here, so passes never overlap. The
            // next pass starts 15 seconds after this one ends, not 15 seconds after it began.
            _housekeeping.Start();
        }

        /// <summary>
        /// Retrieve the IP address of a switch
        /// </summary>
        /// <param name="switchId">switchId</param>
        /// <returns>IP address, empty when there is no data pump</returns>
        public string HostIPAddress(int switchId)
        {
            // Without a data pump there is nothing to ask, so an empty string is returned instead
            // of throwing.
            if (CurrentDataPump != null)
            {
                return CurrentDataPump.RetrieveSwitchIPAddress(switchId);
            }
            else
            {
                return string.Empty;
            }
        }

        #region ISbccMessageCaller
        /// <summary>
        /// Encoded the Event for the connector
        /// </summary>
        /// <param name="EventType">EventType</param>
        /// <param name="callId">CallID</param>
        /// <param name="notification">CallEvent</param>
        /// <param name="eventTime">Event Time</param>
        /// <returns>Empty string</returns>
        public override string EncodeEvent(int EventType, string callId, ICallNotification notification, DateTime eventTime, StringBuilder astringBuilder)
        {
            // The list is passed by ref to the data pump with an empty call ID, and the method
            // always returns an empty string.
            List<object> _calls = new List<object>();

            CurrentDataPump.AddCall("", ref _calls);

            return string.Empty;
        }

        /// <summary>
        /// Generate CSTA Message
        /// </summary>
        /// <param name="switchId">switchId</param>
        /// <param name="referenceID">Reference Id (Event #)</param>
        /// <param name="eventType">CSTA Event Type</param>
        /// <param name="causeType">CSTA Cause Reason Code</param>
        /// <param name="connectionType">CSTA Connection State</param>
        /// <param name="userName">User Name</param>
        /// <param name="userExtension">User Extension</param>
        /// <param name="huntGroup">Hunt Group</param>
        /// <param name="privateData">PrivateData</param>
        /// <param name="callDirection">Call Direction</param>
        /// <param name="callInitiator">Call Initiator</param>
        /// <param name="callId">Call ID</param>
        /// <param name="reasonCode">reason code</param>
        /// <param name="reasonDescription">Reason Description</param>
        /// <param name="messageTime">Encoding Time</param>
        /// <returns>Object</returns>
        public object GenerateCSTAMessage(
                          int switchId,
                          string referenceID,
                          string eventType,
                          string causeType,
                          string connectionType,
                          string userName,
                          string userExtension,
                          string huntGroup,
                          string privateData,
                          string callDirection,
                          string callInitiator,
                          string callId,
                          string reasonCode,
                          string reasonDescription,
                          DateTime messageTime
                          )
        {
            // decomissioned

            return null;
        }

        /// <summary>
        /// Generate CSTA Call Delivered Message
        /// </summary>
        /// <param name="callSource">ICallEvent event</param>
        /// <param name="switchId">switchId</param>
        /// <param name="referenceID">Reference Id (Event #)</param>
        /// <param name="eventType">CSTA Event Type</param>
        /// <param name="callId">Call ID</param>
        /// <param name="callingDevice">CSTA Calling Device</param>
        /// <param name="calledDevice">CSTA Called Device</param>
        /// <param name="alertingDevice">CSTA Alerting Device</param>
        /// <param name="callNumbers">CSTA Digits</param>
        /// <param name="connectionType">CSTA Connection State</param>
        /// <param name="causeType">CSTA Cause Reason Code</param>
        /// <param name="callRouting">CSTA Routing</param>
        /// <param name="eventTime">eventTime</param>
        /// <param name="transactionValue">Transaction Value</param>
        /// <returns>Object</returns>
        public object GenerateCSTACallDeliveredMessage(
            ICallNotification callSource,
            int switchId,
            string referenceID,
            string eventType,
            string callId,
            IBaseNotification callingDevice,
            IBaseNotification calledDevice,
            IBaseNotification alertingDevice,
            CSTADigitsIdentifier callNumbers,
            string connectionType,
            string causeType,
            CSTARoutingIdentifier callRouting,
            DateTime eventTime,
            long transactionValue
            )
        {
            // Every Generate method takes rtceListLock for the whole lookup and update, so events
            // for the same call are applied one at a time.
            lock (rtceListLock)
            {
                bool bWasNull = false;

                // bWasNull reports whether the lookup had to create the entry, and it is passed on
                // to UpdateCallList.
                CallList rcl = RetrieveCallListItem(switchId, callId, ref bWasNull);
                if (rcl != null)
                {
                    // delayed unhold
                    if (!rcl.SCNInformation.SCNCallRelinquished)
                        rcl.SCNInformation.SCNCallRelinquishedTo = -1;
                }

                // The call list is returned only when UpdateCallList accepts the event; otherwise
                // null tells the caller not to process it.
                if (UpdateCallList(callSource, switchId, referenceID, transactionValue, callId,
                    callingDevice, alertingDevice, callNumbers, callRouting, eventTime, DateTime.MinValue, bWasNull, ref rcl))
                {
                    return rcl;
                }
            }

            return null;
        }

        /// <summary>
        /// Generate CSTA Call Cleared Message
        /// </summary>
        /// <param name="callSource">ICallEvent event</param>
        /// <param name="switchId">switchId</param>
        /// <param name="referenceID">Reference Id (Event #)</param>
        /// <param name="eventType">CSTA Event Type</param>
        /// <param name="callId">Call ID</param>
        /// <param name="clearingDevice">CSTA Clearing Device</param>
        /// <param name="connectionType">CSTA Connection State</param>
        /// <param name="causeType">CSTA Cause Reason Code</param>
        /// <param name="eventTime">eventTime</param>
        /// <param name="transactionValue">Transaction Value</param>
        /// <returns>Object</returns>
        public object GenerateCSTACallClearedMessage(
            ICallNotification callSource,
            int switchId,
            string referenceID,
            string eventType,
            string callId,
            IBaseNotification clearingDevice,
            string connectionType,
            string causeType,
            DateTime eventTime,
            long transactionValue
            )
        {
            // lock as usual
            lock (rtceListLock)
            {
                bool bWasNull = false;
                // if there is no matching callid
                CallList rcl = RetrieveCallListItem(switchId, callId, false, ref bWasNull);

                // update all the information in the matched call list
                if (UpdateCallList(callSource, switchId, referenceID, transactionValue, callId,
                    null, clearingDevice, null, null, DateTime.MinValue, eventTime, bWasNull, ref rcl))
                {
                    return rcl;
                }
            }

            return null;
        }

        /// <summary>
        /// Generate CSTA Call Established Message
        /// </summary>
        /// <param name="callSource">ICallEvent event</param>
        /// <param name="switchId">switchId</param>
        /// <param name="referenceID">Reference Id (Event #)</param>
        /// <param name="eventType">CSTA Event Type</param>
        /// <param name="callId">Call ID</param>
        /// <param name="callingDevice">CSTA Calling Device</param>
        /// <param name="calledDevice">CSTA Called Device</param>
        /// <param name="answeringDevice">CSTA Answering Device</param>
        /// <param name="callNumbers">CSTA Routing</param>
        /// <param name="connectionType">CSTA Connection State</param>
        /// <param name="causeType">CSTA Cause Reason Code</param>
        /// <param name="callRouting">CSTA Routing</param>
        /// <param name="eventTime">eventTime</param>
        /// <param name="transactionValue">Transaction Value</param>
        /// <returns>Object</returns>
        public object GenerateCSTACallEstablishedMessage(
            ICallNotification callSource,
            int switchId,
            string referenceID,  // should be the event number
            string eventType,
            string callId,
            IBaseNotification callingDevice,
            IBaseNotification calledDevice,
            IBaseNotification answeringDevice,
            CSTADigitsIdentifier callNumbers,
            string connectionType,
            string causeType,
            CSTARoutingIdentifier callRouting,
            DateTime eventTime,
            long transactionValue
            )
        {
            #region Locks
            //Thread locks!
            lock (rtceListLock)
            {
                bool bWasNull = false;

                CallList rcl = RetrieveCallListItem(switchId, callId, ref bWasNull);
                if (UpdateCallList(callSource, switchId, referenceID, transactionValue, callId,
                    callingDevice, answeringDevice, callNumbers, callRouting, eventTime, DateTime.MinValue, bWasNull, ref rcl))
                {
                    return rcl;
                }

            }
            #endregion //Locks
            return null;
        }

        /// <summary>
        /// Generate CSTA Call Event Message
        /// </summary>
        /// <param name="callSource">ICallEvent event</param>
        /// <param name="switchId">switchId</param>
        /// <param name="referenceID">Reference Id (Event #)</param>
        /// <param name="eventType">CSTA Event Type</param>
        /// <param name="callId">Call ID</param>
        /// <param name="callingDevice">CSTA Calling Device</param>
        /// <param name="calledDevice">CSTA Called Device</param>
        /// <param name="answeringDevice">CSTA Answering Device</param>
        /// <param name="callNumbers">CSTA Digits</param>
        /// <param name="connectionType">CSTA Connection State</param>
        /// <param name="causeType">CSTA Cause Reason Code</param>
        /// <param name="callRouting">CSTA Routing</param>
        /// <param name="eventTime">eventTime</param>
        /// <param name="transactionValue">Transaction Value</param>
        /// <returns>Object</returns>
        public object GenerateCSTACallEventMessage(
            ICallNotification callSource,
            int switchId,
            string referenceID,
            string eventType,
            string callId,
            IBaseNotification callingDevice,
            IBaseNotification calledDevice,
            IBaseNotification answeringDevice,
            CSTADigitsIdentifier callNumbers,
            string connectionType,
            string causeType,
            CSTARoutingIdentifier callRouting,
            DateTime eventTime,
            long transactionValue
            )
        {
            // added to keep lock for both queued and delivered for call state
            lock (rtceListLock)
            {
                bool wasNull = false;

                CallList rcl = RetrieveCallListItem(switchId, callId, ref wasNull);

                if (rcl != null)
                {
                    // Same reset as for a delivered event: a call that has not been relinquished
                    // gets no relinquish target.
                    if (!rcl.SCNInformation.SCNCallRelinquished)
                        rcl.SCNInformation.SCNCallRelinquishedTo = -1;
                }

                // here we should get the rcl for queued or delivered, if we cant its probably because the call is already transferred
                // and need to get the related callist.
                if (UpdateCallList(callSource, switchId, referenceID, transactionValue, callId,
                    callingDevice, answeringDevice, callNumbers, callRouting, eventTime
                    , DateTime.MinValue, wasNull, ref rcl))
                {
                    return rcl;
                }
            }

            return null;
        }

        /// <summary>
        /// Generate CSTA Call Message
        /// </summary>
        /// <param name="switchId">switchId</param>
        /// <param name="referenceID">Reference Id (Event #)</param>
        /// <param name="eventType">CSTA Event Type</param>
        /// <param name="callId">Call ID</param>
        /// <returns>Object</returns>
        public object GenerateCSTACallMessage(
                          int switchId,
                          string referenceID,
                          string eventType,
                          string callId
                          )
        {
            // deprecated

            return null;
        }

        /// <summary>
        /// Generate CSTA Call Held Message
        /// </summary>
        /// <param name="callSource">ICallEvent event</param>
        /// <param name="switchId">switchId</param>
        /// <param name="referenceID">Reference Id (Event #)</param>
        /// <param name="eventType">CSTA Event Type</param>
        /// <param name="callId">Call ID</param>
        /// <param name="callingDevice">CSTA Calling Device</param>
        /// <param name="calledDevice">CSTA Called Device</param>
        /// <param name="alertingDevice">CSTA Alerting Device</param>
        /// <param name="callNumbers">CSTA Digits</param>
        /// <param name="connectionType">CSTA Connection State</param>
        /// <param name="causeType">CSTA Cause Reason Code</param>
        /// <param name="callRouting">CSTA Routing</param>
        /// <param name="eventTime">eventTime</param>
        /// <param name="transactionValue">Transaction Value</param>
        /// <returns>Object</returns>
        public object GenerateCSTACallHeldMessage(
            ICallNotification callSource,
            int switchId,
            string referenceID,
            string eventType,
            string callId,
            IBaseNotification callingDevice,
            IBaseNotification calledDevice,
            IBaseNotification alertingDevice,
            CSTADigitsIdentifier callNumbers,
            string connectionType,
            string causeType,
            CSTARoutingIdentifier callRouting,
            DateTime eventTime,
            long transactionValue
            )
        {
            // lock as usual
            lock (rtceListLock)
            {
                bool wasNull = false;
                // get the call (new or old) with the given call id
                CallList rcl = RetrieveCallListItem(switchId, callId, ref wasNull);

                // update the call list with the new info
                if (UpdateCallList(callSource, switchId, referenceID, transactionValue, callId,
                    callingDevice, alertingDevice, callNumbers, callRouting, eventTime, DateTime.MinValue, wasNull, ref rcl))
                {
                    // return the call list
                    return rcl;
                }
            }

            // still here, we dont want to process this message.
            return null;
        }

        /// <summary>
        /// Generate CSTA Call Queued Message
        /// </summary>
        /// <param name="callSource">ICallEvent event</param>
        /// <param name="switchId">switchId</param>
        /// <param name="referenceID">Reference Id (Event #)</param>
        /// <param name="eventType">CSTA Event Type</param>
        /// <param name="callId">Call ID</param>
        /// <param name="callingDevice">CSTA Calling Device</param>
        /// <param name="calledDevice">CSTA Called Device</param>
        /// <param name="answeringDevice">CSTA Answering Device</param>
        /// <param name="callNumbers">CSTA Digits</param>
        /// <param name="connectionType">CSTA Connection State</param>
        /// <param name="causeType">CSTA Cause Reason Code</param>
        /// <param name="callRouting">CSTA Routing</param>
        /// <param name="eventTime">eventTime</param>
        /// <param name="transactionValue">Transaction Value</param>
        /// <returns>Object</returns>
        public object GenerateCSTACallQueueingMessage(
            ICallNotification callSource,
            int switchId,
            string referenceID,
            string eventType,
            string callId,
            IBaseNotification callingDevice,
            IBaseNotification calledDevice,
            IBaseNotification answeringDevice,
            CSTADigitsIdentifier callNumbers,
            string connectionType,
            string causeType,
            CSTARoutingIdentifier callRouting,
            DateTime eventTime,
            long transactionValue
            )
        {
            // added to keep lock for both queued and delivered for call state
            lock (rtceListLock)
            {
                bool wasNull = false;

                CallList rcl = RetrieveCallListItem(switchId, callId, ref wasNull);

                // update to handle relinquish calls
                if (callingDevice.Type == NotificationType.HuntGroup && calledDevice.Type == NotificationType.HuntGroup)
                {
                    // kind of like delivered in that its going externally to a local huntgroup
                    if (rcl.EndList != null && rcl.EndList.Count > 1 && rcl.EndList[1].HGID != 0 && rcl.EndList[1].HGID != -1)
                    {
                        // locate hg on other swtich
                        IHuntgroupNotification ihuntgroup = base.CurrentDeviceHandler.
                            GetHuntgroupObjectByIdentifier(rcl.EndList[1].ToString());
                        if (ihuntgroup != null)
                        {
                            if (ihuntgroup.SwitchIdentifier != switchId)
                            {
                                rcl = null;
                                // queued by another switch and this one is local
                            }
                        }

                    }
                }

                if (rcl != null)
                {
                    // A relinquish target other than -1 means the call is already going to be
                    // delivered, so the queueing event is dropped.
                    if (rcl.SCNInformation.SCNCallRelinquishedTo != -1)
                        rcl = null; // its already, gonna be delivered, dont want to process this event
                }

                if (rcl != null)
                {
                    if (UpdateCallList(callSource, switchId, referenceID, transactionValue, callId,
                    callingDevice, answeringDevice, callNumbers, callRouting, eventTime, DateTime.MinValue, wasNull, ref rcl))
                    {
                        return rcl;
                    }
                }
            }

            return null;
        }
        #endregion

        #region SbccRtceEncoder Methods

        /// <summary>
        /// Remove a call list
        /// </summary>
        /// <param name="switchIdentifier">switchIdentifier</param>
        /// <param name="callId">Call ID</param>
        /// <returns>success/fail</returns>
        public bool RemoveCallData(int switchIdentifier, string callId)
        {
            bool retValue = false;

            // Removal only happens for a call ID that is known for this switch; otherwise false is
            // returned.
            if (ContainsCallId(switchIdentifier, callId))
            {
                retValue = true;
            }

            if (retValue)
            {
                lock (knownCallsLock)
                {
                    Dictionary<string, List<CallList>> dict = null;

                    if (_knownCalls.TryGetValue(switchIdentifier, out dict))
                    {
                        // Only the known-calls entry is removed; rtceList is not touched here.
                        dict.Remove(callId);
                        return true;
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Validate call data and add or update it
        /// </summary>
        /// <param name="switchIdentifier">Switch ID</param>
        /// <param name="referenceId">Reference Id (Event #)</param>
        /// <param name="callId">Call ID</param>
        /// <param name="CallData">Call data</param>
        /// <returns>true when the call data was added or updated</returns>
        public bool SendCallData(int switchIdentifier, long referenceId, string callId, object CallData)
        {
            StringBuilder traceText = new StringBuilder();

            // Null call data is logged as suppressed and returns false.
            if (CallData != null)
            {
                ValidationEnumeration isValid = ValidateEvent(CallData);

                ValidationEnumeration oldStatus = ValidationEnumeration.Finished;
                bool isUpdate = false;

                // oldStatus is the same value as isValid from here on.
                oldStatus = isValid;
                // if call is valid
                // added for call state validation
                if (ValidationValidor.Valid(isValid))
                {
                    // An existing call ID makes the valid data an update; otherwise it is added.
                    if (ContainsCallId(switchIdentifier, callId))
                    {
                        isUpdate = true;
                    }
                }

                // call is valid
                if (ValidationValidor.Valid(isValid))
                {
                    // call exists - so update
                    if (isUpdate)
                    {
                        Update(switchIdentifier, callId, CallData);

                        if (isValid == ValidationEnumeration.GoodScnCall)
                        {
                            traceText.Append("Update Call(SCN) :");
                        }
                        else
                        {
                            traceText.Append("Update Call :");
                        }
                        traceText.Append(Status(referenceId, CallData));
                    }
                    else
                    {
                        Add(switchIdentifier, callId, CallData);

                        // The Add trace marks both GoodScnCall and GoodScnCallLost as SCN, while
                        // the Update trace marks only GoodScnCall.
                        if (isValid == ValidationEnumeration.GoodScnCall || isValid == ValidationEnumeration.GoodScnCallLost)
                        {
                            traceText.Append("Add Call(SCN) :");
                        }
                        else
                        {
                            traceText.Append("Add Call :");
                        }
                        traceText.Append(Status(referenceId, CallData));
                    }
                }
                else
                {
                    // Invalid data is looked up again here, because isUpdate was only set on the
                    // valid path.
                    if (ContainsCallId(switchIdentifier, callId))
                    {
                        isUpdate = true;
                    }

                    string state = "Update Call";

                    if (!isUpdate)
                        state = "New Call";

                    if (isValid == ValidationEnumeration.CountDownScnCallLost)
                    {
                        // to have been here, it means rcl was queued by SCN,
                        // has not been confirmed, confirmation time has passed, and the call update is not 
                        // coming (not being encoded)
                        if (oldStatus == ValidationEnumeration.GoodScnCall || oldStatus == ValidationEnumeration.SuppressCallUpdate)
                        {
                            traceText.Append("Suppress Call(SCN) :");
                            traceText.Append(Status(referenceId, CallData));
                        }
                    }
                    else if (isValid == ValidationEnumeration.SuppressCallUpdate)
                    {
                        // if existing call and previous valid state was scn or scn lost
                        if (oldStatus == ValidationEnumeration.GoodScnCall || oldStatus == ValidationEnumeration.SuppressCallUpdate)
                        {
                            if (!isUpdate)
                            {
                                Add(switchIdentifier, callId, CallData);
                            }
                            else
                            {
                                Update(switchIdentifier, callId, CallData);
                            }

                            traceText.Append(state + "(SCN Waiting) :");
                            traceText.Append(Status(referenceId, CallData));
                        }
                    }

                    Sbcc.EventLogging.TraceLogger.CallsTrace
                        (String.Format("PerformCallEvent[{0}](suppressed) - {1}",
                        CurrentDeviceHandler.HostIPAddress(switchIdentifier), traceText.ToString()));

                    // Every invalid result returns false, even when the data was stored above.
                    return false;
                }

                Sbcc.EventLogging.TraceLogger.CallsTrace
                    (String.Format("PerformCallEvent[{0}] - {1}",
                    CurrentDeviceHandler.HostIPAddress(switchIdentifier), traceText.ToString()));

                // True only for valid data that was added or updated.
                return true;
            }

            Sbcc.EventLogging.TraceLogger.CallsTrace
                (String.Format("PerformCallEvent[{0}](suppressed) - No call data",
                CurrentDeviceHandler.HostIPAddress(switchIdentifier)));

            return false;
        }


        /// <summary>
        ///  Clear all calls for a specific switch
        /// </summary>
        /// <param name="switchIdentifier">ID of switch to be affected</param>
        /// <returns>true/false</returns>
        public bool ClearCalls(int switchIdentifier)
        {
            lock (rtceListLock)
            {
                // All calls on the switch are forced clear by passing the current time as both
                // event and clear time. SendCallData then runs while rtceListLock is still held.
                if (rtceList.Count > 0)
                {

                    Sbcc.EventLogging.TraceLogger.RTCECallTrace("Clear Calls Initialised");

                    foreach (KeyValuePair<string, CallList> kvp in rtceList)
                    {
                        CallList rl = kvp.Value;
                        if (rl.SwitchID == switchIdentifier)
                        {
                            DateTime dtUpdate = base.CurrentConfiguration.CurrentTime;

                            // There is no notification (null), the reference ID is empty and the
                            // transaction value is long.MinValue, because this clear comes from
                            // the encoder and not from a switch event.
                            if (UpdateCallList(null, switchIdentifier, "", long.MinValue,
                                rl.CallID.ToString(), null, null, null, null, dtUpdate, dtUpdate, false, ref rl))
                            {
                                SendCallData(switchIdentifier, 0, rl.CallID.ToString(), rl);

                                Sbcc.EventLogging.TraceLogger.RTCECallTrace("Clear Call : " + rl.CallID.ToString());
                            }
                        }
                    }

                    Sbcc.EventLogging.TraceLogger.RTCECallTrace("Clear Calls Complete");
                }
            }

            // Always returns false, whether or not any call was cleared.
            return false;
        }

        /// <summary>
        /// Clear a single call
        /// </summary>
        /// <param name="switchIdentifier">Switch ID</param>
        /// <param name="callId">Call ID</param>
        /// <returns>Success/Fail</returns>
        public bool ClearCall(int switchIdentifier, int callId)
        {
            lock (rtceListLock)
            {

                if (rtceList.Count > 0)
                {
                    Sbcc.EventLogging.TraceLogger.RTCECallTrace("Clear Call Initialised");

                    foreach (KeyValuePair<string, CallList> kvp in rtceList)
                    {
                        CallList rl = kvp.Value;
                        if (rl.SwitchID == switchIdentifier)
                        {
                            // Matches on both switch and numeric call ID; the rest of the list is
                            // still walked after a match.
                            if (rl.CallID == callId)
                            {
                                DateTime dtUpdate = base.CurrentConfiguration.CurrentTime;

                                if (UpdateCallList(null, switchIdentifier, "", long.MinValue,
                                    rl.CallID.ToString(), null, null, null, null, dtUpdate, dtUpdate, false, ref rl))
                                {
                                    SendCallData(switchIdentifier, 0, rl.CallID.ToString(), rl);

                                    Sbcc.EventLogging.TraceLogger.RTCECallTrace("Clear Call : " + rl.CallID.ToString());
                                }
                            }
                        }
                    }

                    Sbcc.EventLogging.TraceLogger.RTCECallTrace("Clear Call " + callId.ToString() + " Complete");
                }

            }

            // Always returns false, whether or not the call was found.
            return false;
        }

        /// <summary>
        /// Get Call Information
        /// </summary>
        /// <param name="switchIdentifier">Switch ID</param>
        /// <param name="includeDestroyed">Incorporate Destroyed Call</param>
        /// <returns>List of strings</returns>
        public List<string> GetCalls(int switchIdentifier, bool includeDestroyed)
        {
            List<string> retValue = new List<string>();
            // enum the rtc list and get a status lite for every call in the list
            lock (rtceListLock)
            {
                foreach (KeyValuePair<string, CallList> kvp in rtceList)
                {
                    CallList cl = kvp.Value;
                    if (cl.SwitchID == switchIdentifier)
                    {
                        bool addIt = true;
                        // A call counts as destroyed when DestroyDate is not DateTime.MinValue;
                        // such calls are left out unless includeDestroyed is set.
                        if (!includeDestroyed)
                        {
                            if (!cl.DestroyDate.Equals(DateTime.MinValue))
                            {
                                addIt = false;
                            }
                        }

                        if (addIt)
                        {
                            string status = StatusLite(cl);
                            retValue.Add(status);
                        }
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Returns the current Calls
        /// DO NOT BREAK EXISTING INTERFACE, ONLY ADD NEW INTERFACES
        /// </summary>
        /// <param name="switchIdentifier">Switch ID</param>
        /// <param name="includeDestroyed">Incorporate Destroyed Call</param>
        /// <returns>List of SimpleCallData</returns>
        public List<SimpleCallData> GetCallsEx(int switchIdentifier, bool includeDestroyed)
        {
            // Same filter as GetCalls, but returns SimpleCallData objects instead of status
            // strings.
            List<SimpleCallData> retValue = new List<SimpleCallData>();

            // enum the rtc list and get a status lite for every call in the list
            lock (rtceListLock)
            {
                foreach (KeyValuePair<string, CallList> kvp in rtceList)
                {
                    CallList cl = kvp.Value;
                    if (cl.SwitchID == switchIdentifier)
                    {
                        bool includeCall = true;

                        // Destroyed calls, those with a DestroyDate other than DateTime.MinValue,
                        // are left out unless includeDestroyed is set.
                        if (!includeDestroyed)
                        {
                            if (!cl.DestroyDate.Equals(DateTime.MinValue))
                            {
                                includeCall = false;
                            }
                        }

                        if (includeCall)
                        {
                            SimpleCallData scd = StatusLiteEx(cl);
                            retValue.Add(scd);
                        }
                    }
                }
            }

            return retValue;
        }
        #endregion
    }
}
