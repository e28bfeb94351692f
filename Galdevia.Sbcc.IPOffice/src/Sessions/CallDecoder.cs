/*
 * Turns call notifications from a switch session into encoder-specific call messages and sends
 * them, while forwarding call listing and clearing requests to that same encoder. CallDecoder
 * takes its encoder and switch identity from a SessionHandler, and SetCallEncoder can replace the
 * encoder later. UpdateCallEvent traces the notification, then RetrieveCallData reads a state for
 * each end of the call and picks a message. The message is built by one of the encoder's Generate
 * methods, and SendCallData sends it only when RetrieveCallData returns true.
 * UpdateDisconnectCallEvent skips the state logic and always builds and sends a call-cleared
 * message.
 */
using System;
using System.Collections.Generic;
using Galdevia.Sbcc.CSTA;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.State;
using Galdevia.Sbcc.Calls;

namespace Galdevia.Sbcc.IPOffice.Sessions
{
    /// <summary>
    /// Keeps no call state of its own: every list, lookup, message build and send goes through the
    /// current encoder, and every message is stamped with the session handler's switch identifier.
    /// </summary>
    public class CallDecoder : ICallDecoder
    {
        /// <summary>
        /// Source of the switch identifier and IP address; the constructor also reads its encoder
        /// once as a starting value.
        /// </summary>
        SessionHandler _sessionHandler;
        /// <summary>
        /// Encoder that every facade method and message-building step uses; only the constructor
        /// and SetCallEncoder assign it.
        /// </summary>
        Galdevia.Sbcc.Calls.ICallEncoder _currentEncoder;

        #region Public Properties

        /// <summary>
        /// Returns the stored encoder, or null when none has been set; both branches give the same
        /// result as reading the field directly.
        /// </summary>
        public Galdevia.Sbcc.Calls.ICallEncoder CurrentCallEncoder
        {
            get 
            {
                if (_currentEncoder != null)
                {
                    return _currentEncoder;
                }
                return null;
            }
        }    

        #endregion Public Properties
                
        #region Public Interface

        /// <summary>
        /// A null value is refused with false and the previous encoder stays in place; any other
        /// value replaces it and returns true.
        /// </summary>
        public bool SetCallEncoder(Galdevia.Sbcc.Calls.ICallEncoder value)
        {
            if (value == null)
            {
                return false;
            }
            this._currentEncoder = value;
            return true;

        }    

        #endregion
        #region Private Properties

        /// <summary>
        /// -1 marks "not read yet"; the first read of SwitchIdentifier replaces it with the session
        /// handler's value.
        /// </summary>
        private int _switchIdentifier = -1;

        /// <summary>
        /// Reads the session handler once and reuses that value afterwards, so later changes on the
        /// handler are not seen. If the handler itself reports -1, the value is fetched again on
        /// every access.
        /// </summary>
        private int SwitchIdentifier
        {
            get
            {
                if (_switchIdentifier == -1)
                {
                    _switchIdentifier = this._sessionHandler.SwitchIdentifier;

                }
                return _switchIdentifier;
            }
        }

        /// <summary>
        /// Not cached: each trace line reads the current address from the session handler.
        /// </summary>
        private string IpAddress
        {
            get
            {
                return this._sessionHandler.IpAddress;
            }
        }


        #endregion Private Properties

        #region Constructors

        /// <summary>
        /// Starts with the session handler's encoder if it has one, but does not follow later
        /// changes to it; use SetCallEncoder to switch encoders after construction.
        /// </summary>
        public CallDecoder(SessionHandler aSessionHandler)
        {
            this._sessionHandler = aSessionHandler;

            if (this._sessionHandler.CurrentCallEncoder != null)
            {
                _currentEncoder = this._sessionHandler.CurrentCallEncoder;
            }

        }

        #endregion Constructors

        #region Public Facade Methods

        /// <param name="switchIdentifier"></param>
        /// <returns></returns>
        public bool ClearCalls(int switchIdentifier)
        {

            // The facade methods pass the caller's switchIdentifier through unchanged rather than
            // the cached SwitchIdentifier, and return whatever the encoder returns.
            return CurrentCallEncoder.ClearCalls(switchIdentifier);

        }

        /// <param name="switchIdentifier"></param>
        /// <param name="callId"></param>
        /// <returns></returns>
        public bool ClearCall(int switchIdentifier, int callId)
        {

            return CurrentCallEncoder.ClearCall(switchIdentifier, callId); 
        }

        /// <summary>
        /// GetCalls returns plain strings and GetCallsEx returns SimpleCallData records;
        /// includeDestroyed is forwarded as given.
        /// </summary>
        public List<String> GetCalls(int switchIdentifier, bool includeDestroyed)
        {

            return CurrentCallEncoder.GetCalls(switchIdentifier, includeDestroyed);
        }

        public List<SimpleCallData> GetCallsEx(int switchIdentifier, bool includeDestroyed)
        {
            return CurrentCallEncoder.GetCallsEx(switchIdentifier, includeDestroyed);
        }

        /// <summary>
        /// This now relies on the Call Encoder interface to translate and send the data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="transactionNumber"></param>
        /// <param name="callId"></param>
        /// <param name="notification"></param>
        /// <param name="eventTime"></param>
        /// <param name="destroying"></param>
        /// <returns></returns>
        public bool UpdateCallEvent(object sender, long transactionNumber, String callId, CallNotification notification, DateTime eventTime, bool destroying)
        {
            // A null notification is only traced and returns false; nothing is decoded or sent.
            if (notification != null)
            {
                Object callMessage = null;
                // Traces the raw notification before decoding, so its change list is logged even
                // when no message follows.
                TraceHandleInformation(notification);

                // callMessage starts as null, so RetrieveCallData returns true only if one of its
                // branches actually builds a message.
                if (RetrieveCallData(transactionNumber, callId, notification, ref eventTime, destroying, ref callMessage))
                {
                    // The send uses the cached SwitchIdentifier, and its result becomes the
                    // method's result.
                    return CurrentCallEncoder.SendCallData(SwitchIdentifier, transactionNumber, callId, callMessage);
                          
                }

            }

            else
            {
                // Logs the address and transaction number so an empty event can still be matched
                // to its transaction.
                TraceLogger.CallsTrace(String.Format(" {0} [{1}] No Notification Data", IpAddress, transactionNumber.ToString()));
            }
            
            return false;
        }

        /// <summary>
        /// 
        /// This method is responsible for converting a SBCC Notification into an appropriate object
        /// That the currenly Encoder (and in turn the DataLinker can understand)
        /// </summary>
        /// <param name="transactionValue"></param>
        /// <param name="callId"></param>
        /// <param name="notification"></param>
        /// <param name="eventTime"></param>
        /// <param name="destroying"></param>
        /// <param name="CallData"></param>
        /// <returns></returns>
        public bool RetrieveCallData(Int64 transactionValue,
                                    String callId,
                                    Galdevia.Sbcc.Calls.CallNotification notification,
                                    ref DateTime eventTime,
                                    bool destroying,
                                    ref object CallData)
        {
            // Set by every state pair the matrix below handles, even the pairs that build no
            // message; when still false it triggers the fallback at the end of the matrix.
            bool doSendMessage = false;

            // No encoder or no notification leaves CallData untouched and returns false.
            if (CurrentCallEncoder != null)
            {
                if (notification != null)
                {
                    // Each generator receives both the string form of the transaction and the raw
                    // number.
                    var transactionString = transactionValue.ToString();

                    // Stays Invalid when there is no calling device, which sends decoding to the
                    // single-ended branch further down.
                    CallState initiatingEndState = CallState.Invalid;

                    if (notification.CallingDevice != null)
                    {
                        // When the device state is ChangedCharacteristics, the calling-name state
                        // recorded on the notification is used instead of the per-device call end
                        // state.
                        if (notification.CallingDevice.State != UserState.ChangedCharacteristics)
                        {
                            initiatingEndState = notification.GetCallEndState(notification.CallingDevice);
                        }
                        else
                        {
                            initiatingEndState = notification.CallingNameState;
                        }
                    }


                    CallState receivingEndState = CallState.Invalid;

                    // The called end is read the same way as the calling end:
                    // ChangedCharacteristics takes CalledNameState, and a missing device leaves
                    // Invalid.
                    if (notification.CalledDevice != null)
                    {
                        if (notification.CalledDevice.State != UserState.ChangedCharacteristics)
                        {
                            receivingEndState = notification.GetCallEndState(notification.CalledDevice);
                        }
                        else
                        {
                            receivingEndState = notification.CalledNameState;
                        }

                        // A diverted call from the calling side forces the called side to
                        // Delivered. For example, Diverted with Offered becomes Diverted with
                        // Delivered, so the Diverted case below always produces a delivered
                        // message when a called device is present.
                        if (initiatingEndState == CallState.Diverted)
                        {
                            if (receivingEndState != CallState.Delivered)
                            {
                                receivingEndState = CallState.Delivered;
                            }
                        }
                    }


                    // One trace line per decode, showing both derived states and both devices, so
                    // the branch taken below can be worked out from the log.
                    TraceLogger.CallsTrace("UpdateCallEvent[" + IpAddress + "] CallId=" +
                                          callId + ", destroying=" + destroying.ToString() +
                                          ", initiatingEndState=" + initiatingEndState.ToString() +
                                          ", receivingEndState=" + receivingEndState.ToString() +
                                          ", notification.CallingDevice=" + notification.CallingDevice +
                                          ", notification.CalledDevice=" + notification.CalledDevice);



                    // With both ends present, the message comes from a matrix keyed first by the
                    // calling-end state and then by the called-end state; with one end or none,
                    // the else branch handles the call.
                    if (notification.CallingDevice != null && notification.CalledDevice != null)
                    {
                        switch (initiatingEndState)
                        {
                            // EstablishedInitiating on both ends gives call-established with
                            // LCS_CONNECT. An early receiving state such as Offered, Proceeding,
                            // Queued or Unknown gives delivered with LCS_INITIATE.
                            case CallState.EstablishedInitiating:
                                switch (receivingEndState)
                                {
                                    case CallState.EstablishedInitiating:
                                        CallData = CurrentCallEncoder.GenerateCSTACallEstablishedMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_CALL_ESTABLISHED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_CONNECT.ToString(), EventCause.UF_UNKNOWN.ToString(), notification.CallTargetting, eventTime, transactionValue);
                                        doSendMessage = true;
                                        break;
                                    case CallState.Offered:
                                    case CallState.Proceeding:
                                    case CallState.Queued:
                                    case CallState.Unknown:
                                        CallData = CurrentCallEncoder.GenerateCSTACallDeliveredMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_DELIVERED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_INITIATE.ToString(), EventCause.UF_UNKNOWN.ToString(), notification.CallTargetting, eventTime, transactionValue);
                                        doSendMessage = true;
                                        break;
                                    // Held sets the flag without building a message, so the
                                    // fallback is skipped. From UpdateCallEvent this returns false
                                    // and nothing is sent.
                                    case CallState.Held:
                                        doSendMessage = true;
                                        break;
                                    // A deleted called end while the caller is still established
                                    // is reported as route-used with LCS_CONNECT.
                                    case CallState.Deleted:
                                        CallData = CurrentCallEncoder.GenerateCSTACallEventMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_ROUTE_USED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_CONNECT.ToString(), EventCause.UF_UNKNOWN.ToString(), notification.CallTargetting, eventTime, transactionValue);
                                        doSendMessage = true;
                                        break;
                                    // Waiting leaves the flag false, so the fallback below
                                    // decides: cleared when destroying, otherwise route-used.
                                    case CallState.Waiting:
                                        break;
                                }
                                break;
                            // Alerting repeats the established and delivered choices but does not
                            // accept Unknown; any unlisted called state goes to the fallback.
                            case CallState.Alerting:
                                switch (receivingEndState)
                                {
                                    case CallState.EstablishedInitiating:
                                        CallData = CurrentCallEncoder.GenerateCSTACallEstablishedMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_CALL_ESTABLISHED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_CONNECT.ToString(), EventCause.UF_UNKNOWN.ToString(), notification.CallTargetting, eventTime, transactionValue);

                                        doSendMessage = true;
                                        break;
                                    case CallState.Offered:
                                    case CallState.Proceeding:
                                    case CallState.Queued:
                                        CallData = CurrentCallEncoder.GenerateCSTACallDeliveredMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_DELIVERED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_INITIATE.ToString(), EventCause.UF_UNKNOWN.ToString(), notification.CallTargetting, eventTime, transactionValue);
                                        doSendMessage = true;
                                        break;

                                }
                                break;
                            // Because of the earlier coercion, the receiving state here is always
                            // Delivered, so this inner switch always matches.
                            case CallState.Diverted:
                                switch (receivingEndState)
                                {
                                    case CallState.EstablishedInitiating:
                                    case CallState.Offered:
                                    case CallState.Delivered:
                                        CallData = CurrentCallEncoder.GenerateCSTACallDeliveredMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_DELIVERED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_INITIATE.ToString(), EventCause.UF_UNKNOWN.ToString(), notification.CallTargetting, eventTime, transactionValue);
                                        doSendMessage = true;
                                        break;
                                }
                                break;
                            // With the calling end Deleted, the called end's state picks between a
                            // cleared message and a route-used message with LCS_IDLE and a
                            // destination-not-obtainable cause.
                            case CallState.Deleted:
                                switch (receivingEndState)
                                {
                                    // Both outcomes set the flag, so this pair never reaches the
                                    // fallback.
                                    case CallState.EstablishedInitiating:
                                        // if destroy message has been seen, we have to terminate as cancel messages
                                        // seem to be sent at the WASP layer and are not detectable

                                        if (destroying)
                                        {
                                            // destroying means that the Engine Notification has been destroyed
                                            // so not property of room api
                                            CallData = CurrentCallEncoder.GenerateCSTACallClearedMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_CALL_CLEARED.ToString(), notification.CallId.ToString(), notification.CalledDevice, LocalConnectionState.LCS_IDLE.ToString(), EventCause.UF_DESTINATION_NOT_OBTAINABLE.ToString(), eventTime, transactionValue);
                                        }
                                        else
                                        {
                                            // not destroying
                                            CallData = CurrentCallEncoder.GenerateCSTACallEventMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_ROUTE_USED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_IDLE.ToString(), EventCause.UF_DESTINATION_NOT_OBTAINABLE.ToString(), notification.CallTargetting, eventTime, transactionValue);

                                        }
                                        doSendMessage = true;
                                        break;
                                    // A conferencing called end does not depend on destroying and
                                    // always gets route-used.
                                    case CallState.Conferencing:
                                        CallData = CurrentCallEncoder.GenerateCSTACallEventMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_ROUTE_USED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_IDLE.ToString(), EventCause.UF_DESTINATION_NOT_OBTAINABLE.ToString(), notification.CallTargetting, eventTime, transactionValue);
                                        doSendMessage = true;
                                        break;
                                    case CallState.Offered:
                                    case CallState.Queued:
                                        // Marks the called end Deleted on the notification before
                                        // the cleared message is built, so the notification's own
                                        // record agrees with the message being sent.
                                        notification.SetCallEndState(notification.CalledDevice, CallState.Deleted); // due to processing order - endState not known
                                        CallData = CurrentCallEncoder.GenerateCSTACallClearedMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_CALL_CLEARED.ToString(), notification.CallId.ToString(), notification.CalledDevice, LocalConnectionState.LCS_IDLE.ToString(), EventCause.UF_DESTINATION_NOT_OBTAINABLE.ToString(), eventTime, transactionValue);
                                        doSendMessage = true;
                                        break;
                                    // Both ends deleted gives a cleared message, whether or not
                                    // destroying is set.
                                    case CallState.Deleted:
                                        CallData = CurrentCallEncoder.GenerateCSTACallClearedMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_CALL_CLEARED.ToString(), notification.CallId.ToString(), notification.CalledDevice, LocalConnectionState.LCS_IDLE.ToString(), EventCause.UF_DESTINATION_NOT_OBTAINABLE.ToString(), eventTime, transactionValue);
                                        doSendMessage = true;
                                        break;
                                }
                                break;

                            // These three caller states share one rule: an active or waiting
                            // called end gives delivered, and a queued called end gives route-used
                            // with LCS_IDLE.
                            case CallState.EstablishedReceiving:
                            case CallState.Retrieved:
                            case CallState.Dialing:
                                switch (receivingEndState)
                                {
                                    case CallState.Offered:
                                    case CallState.EstablishedReceiving:
                                    case CallState.Retrieved:
                                    case CallState.Waiting:
                                        CallData = CurrentCallEncoder.GenerateCSTACallDeliveredMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_DELIVERED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_INITIATE.ToString(), EventCause.UF_UNKNOWN.ToString(), notification.CallTargetting, eventTime, transactionValue);

                                        doSendMessage = true;
                                        break;
                                    case CallState.Queued:
                                        CallData = CurrentCallEncoder.GenerateCSTACallEventMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_ROUTE_USED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_IDLE.ToString(), EventCause.UF_DESTINATION_NOT_OBTAINABLE.ToString(), notification.CallTargetting, eventTime, transactionValue);

                                        doSendMessage = true;
                                        break;

                                }
                                break;
                            // Conference-related states on both ends are built with the
                            // held-message generator but carry the CSTA_CONFERENCED event type.
                            case CallState.Conferencing:
                                switch (receivingEndState)
                                {
                                    case CallState.Conferenced:
                                    case CallState.Conferencing:
                                    case CallState.Held:
                                    case CallState.Transferring:
                                    case CallState.Transferred:
                                        CallData = CurrentCallEncoder.GenerateCSTACallHeldMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_CONFERENCED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_INITIATE.ToString(), EventCause.UF_UNKNOWN.ToString(), notification.CallTargetting, eventTime, transactionValue);
                                        doSendMessage = true;
                                        break;
                                    // Listed but sets no flag, so this pair goes to the fallback
                                    // in the same way as an unlisted state.
                                    case CallState.EstablishedInitiating:
                                        break;
                                }
                                break;
                            // Same generator and event type as Conferencing, but Consulting is
                            // accepted here and Held is not.
                            case CallState.Conferenced:
                                switch (receivingEndState)
                                {
                                    case CallState.Conferencing:
                                    case CallState.Conferenced:
                                    case CallState.Transferring:
                                    case CallState.Transferred:
                                    case CallState.Consulting:
                                        CallData = CurrentCallEncoder.GenerateCSTACallHeldMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_CONFERENCED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_INITIATE.ToString(), EventCause.UF_UNKNOWN.ToString(), notification.CallTargetting, eventTime, transactionValue);
                                        doSendMessage = true;
                                        break;
                                }
                                break;
                            // A transfer from the calling side produces a message only when the
                            // called end is Conferenced.
                            case CallState.Transferring:
                            case CallState.Transferred:
                                switch (receivingEndState)
                                {
                                    case CallState.Conferenced:
                                        CallData = CurrentCallEncoder.GenerateCSTACallHeldMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_CONFERENCED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_INITIATE.ToString(), EventCause.UF_UNKNOWN.ToString(), notification.CallTargetting, eventTime, transactionValue);
                                        doSendMessage = true;
                                        break;
                                }
                                break;
                            // Held with EstablishedInitiating sets the flag without a message and
                            // returns false. Held on both ends gives a held message with the
                            // CSTA_CONFERENCED event type.
                            case CallState.Held:
                                switch (receivingEndState)
                                {
                                    case CallState.EstablishedInitiating:
                                        doSendMessage = true;
                                        break;
                                    case CallState.Held:
                                        CallData = CurrentCallEncoder.GenerateCSTACallHeldMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_CONFERENCED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_INITIATE.ToString(), EventCause.UF_UNKNOWN.ToString(), notification.CallTargetting, eventTime, transactionValue);
                                        doSendMessage = true;
                                        break;
                                }
                                break;
                            // Reached when both devices exist but the calling end resolved to
                            // Invalid. A Dismantled called end gives CSTA_FAILED, and Unknown
                            // gives call-cleared.
                            case CallState.Invalid:
                                switch (receivingEndState)
                                {
                                    case CallState.Dismantled:
                                        CallData = CurrentCallEncoder.GenerateCSTACallEventMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_FAILED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_INITIATE.ToString(), EventCause.UF_UNKNOWN.ToString(), notification.CallTargetting, eventTime, transactionValue);
                                        doSendMessage = true;
                                        break;
                                    case CallState.Unknown:
                                        CallData = CurrentCallEncoder.GenerateCSTACallClearedMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_CALL_CLEARED.ToString(), notification.CallId.ToString(), notification.CalledDevice, LocalConnectionState.LCS_IDLE.ToString(), EventCause.UF_DESTINATION_NOT_OBTAINABLE.ToString(), eventTime, transactionValue);
                                        doSendMessage = true;
                                        break;
                                }
                                break;
                            // Queued and Waiting each match only themselves on the called side,
                            // and both build a queueing message carrying the CSTA_DELIVERED event
                            // type.
                            case CallState.Queued:
                                switch (receivingEndState)
                                {

                                    case CallState.Queued:
                                        CallData = CurrentCallEncoder.GenerateCSTACallQueueingMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_DELIVERED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_INITIATE.ToString(), EventCause.UF_UNKNOWN.ToString(), notification.CallTargetting, eventTime, transactionValue);
                                        doSendMessage = true;
                                        break;

                                }
                                break;
                            case CallState.Waiting:
                                switch (receivingEndState)
                                {

                                    case CallState.Waiting:
                                        CallData = CurrentCallEncoder.GenerateCSTACallQueueingMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_DELIVERED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_INITIATE.ToString(), EventCause.UF_UNKNOWN.ToString(), notification.CallTargetting, eventTime, transactionValue);
                                        doSendMessage = true;
                                        break;

                                }
                                break;

                            // Only calling-end states missing from the outer switch are traced
                            // here; an unmatched called-end state inside a listed case falls
                            // through silently to the fallback.
                            default:
                                TraceLogger.CallsTrace(String.Format(" {0} [{1}]Notification Data(Unknown) - {2} - {3}", IpAddress, transactionValue.ToString(), initiatingEndState.ToString(), receivingEndState.ToString()));
                                break;



                        }

                        // Fallback for pairs that set no flag: destroying gives call-cleared,
                        // otherwise route-used with LCS_DELIVER. For example, Waiting with
                        // Delivered and destroying false builds route-used.
                        if (!doSendMessage)
                        {
                            if (destroying)
                            {
                                CallData = CurrentCallEncoder.GenerateCSTACallClearedMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_CALL_CLEARED.ToString(), notification.CallId.ToString(), notification.CalledDevice, LocalConnectionState.LCS_IDLE.ToString(), EventCause.UF_DESTINATION_NOT_OBTAINABLE.ToString(), eventTime, transactionValue);
                            }
                            else
                            {
                                // When the called notification type is Proceeding and the caller
                                // is Dialing, this branch builds no message. CallData keeps the
                                // value it came in with, so UpdateCallEvent returns false.
                                if (notification.CalledNameType == NotificationType.Proceeding && initiatingEndState == CallState.Dialing)
                                {
                                }
                                else
                                {
                                    CallData = CurrentCallEncoder.GenerateCSTACallEventMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_ROUTE_USED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_DELIVER.ToString(), EventCause.UF_UNKNOWN.ToString(), notification.CallTargetting, eventTime, transactionValue);
                                }
                            }
                        }


                    }
                    else
                    {
                        // Single-ended notification with only the calling device. A message is
                        // built only when that end has an assigned call end.
                        if (notification.CallingDevice != null)
                        {

                            bool callEndAssigned = notification.CallEndAssigned(notification.CallingDevice);

                            // Destroying gives call-cleared. Otherwise a Held caller gives a held
                            // message with CSTA_CONFERENCED, and any other state gives delivered.
                            if (callEndAssigned)
                            {

                                if (destroying)
                                {

                                    CallData = CurrentCallEncoder.GenerateCSTACallClearedMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_CALL_CLEARED.ToString(), notification.CallId.ToString(), notification.CalledDevice, LocalConnectionState.LCS_IDLE.ToString(), EventCause.UF_DESTINATION_NOT_OBTAINABLE.ToString(), eventTime, transactionValue);

                                }
                                else
                                {
                                    switch (initiatingEndState)
                                    {
                                        case CallState.Held:
                                            CallData = CurrentCallEncoder.GenerateCSTACallHeldMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_CONFERENCED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_INITIATE.ToString(), EventCause.UF_UNKNOWN.ToString(), notification.CallTargetting, eventTime, transactionValue);
                                            break;
                                        default:
                                            CallData = CurrentCallEncoder.GenerateCSTACallDeliveredMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_DELIVERED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_INITIATE.ToString(), EventCause.UF_UNKNOWN.ToString(), notification.CallTargetting, eventTime, transactionValue);
                                            
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // end not assigned

                                if (destroying)
                                {
                                    // Without an assigned call end, a destroy is only traced
                                    // together with the encoder's current call id list; no message
                                    // is built.
                                    TraceLogger.CallsTrace(String.Format(" {0} Calling Party (NO callid!) {1} {2}", IpAddress, SwitchIdentifier, callId));

                                    var s = CurrentCallEncoder.GetCallIdList();
                                    TraceLogger.CallsTrace(String.Format(" {0} Current Calls {1}", IpAddress, s, callId));


                                }
                            }
                        }
                        else if (notification.CalledDevice != null)
                        {

                            // Only the called device is present. An assigned call end gives
                            // cleared when destroying, otherwise a message only for Held or
                            // Interflowing.
                            bool callEndAssigned = notification.CallEndAssigned(notification.CalledDevice);

                            if (callEndAssigned)
                            {
                                if (destroying)
                                {

                                    CallData = CurrentCallEncoder.GenerateCSTACallClearedMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_CALL_CLEARED.ToString(), notification.CallId.ToString(), notification.CalledDevice, LocalConnectionState.LCS_IDLE.ToString(), EventCause.UF_DESTINATION_NOT_OBTAINABLE.ToString(), eventTime, transactionValue);

                                  

                                }

                                else
                                {
                                    switch (receivingEndState)
                                    {
                                        case CallState.Held:
                                            CallData = CurrentCallEncoder.GenerateCSTACallHeldMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_CONFERENCED.ToString(), notification.CallId.ToString(), notification.CallingDevice, notification.CalledDevice, notification.CalledDevice, notification.CurrentCallNumbers, LocalConnectionState.LCS_INITIATE.ToString(), EventCause.UF_UNKNOWN.ToString(), notification.CallTargetting, eventTime, transactionValue);
                                            break;
                                        // Interflowing is reported as a cleared call with
                                        // destination-not-obtainable, even though destroying is
                                        // false.
                                        case CallState.Interflowing:
                                            CallData = CurrentCallEncoder.GenerateCSTACallClearedMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_CALL_CLEARED.ToString(), notification.CallId.ToString(), notification.CalledDevice, LocalConnectionState.LCS_IDLE.ToString(), EventCause.UF_DESTINATION_NOT_OBTAINABLE.ToString(), eventTime, transactionValue);
                                            break;
                                    }
                                }

                            }
                            else
                            {
                                // Not called call end
                                if (CurrentCallEncoder.ContainsCallId(SwitchIdentifier, callId))
                                {

                                    // Without an assigned end, a clear is sent only when the
                                    // encoder already holds this call id and the call is being
                                    // destroyed; a known id without destroying builds nothing.
                                    if (destroying)
                                    {
                                        CallData = CurrentCallEncoder.GenerateCSTACallClearedMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_CALL_CLEARED.ToString(), notification.CallId.ToString(), notification.CalledDevice, LocalConnectionState.LCS_IDLE.ToString(), EventCause.UF_DESTINATION_NOT_OBTAINABLE.ToString(), eventTime, transactionValue);


                                    }

                                }


                                else
                                {
                                    // An unknown call id is only traced, along with the encoder's
                                    // current ids.
                                    if (destroying)
                                    {
                                        TraceLogger.CallsTrace(String.Format(" {0} Called Party (NO callid!) {1} {2}", IpAddress, SwitchIdentifier, callId));
                                        var s = CurrentCallEncoder.GetCallIdList();
                                        TraceLogger.CallsTrace(String.Format(" {0} Current Calls {1}", IpAddress, s));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // No called or calling device
                            if (CurrentCallEncoder.ContainsCallId(SwitchIdentifier, callId))
                            {

                                // With neither device present, a destroyed call is cleared only if
                                // the encoder already tracks its call id; in every other case
                                // nothing is built.
                                if (destroying)
                                {
                                    CallData = CurrentCallEncoder.GenerateCSTACallClearedMessage(notification, SwitchIdentifier, transactionString, CSTAEventTypes.CSTA_CALL_CLEARED.ToString(), notification.CallId.ToString(), notification.CalledDevice, LocalConnectionState.LCS_IDLE.ToString(), EventCause.UF_DESTINATION_NOT_OBTAINABLE.ToString(), eventTime, transactionValue);

                                }

                            }
                        }
                    }

                    // The result depends on whether CallData is set, not on doSendMessage. For
                    // example, EstablishedInitiating with Held sets the flag, builds nothing and
                    // returns false when called from UpdateCallEvent.
                    if (CallData != null)
                    {
                        return true;
                    }

                }
            }
            return false;

        }

        // Alternative call event handler - for null event data, when destroying calls that have already been terminated
        // insert a clear event message to ensure that the final cost is conveyed. Building message would rely on fields not seen
        // at the time the last notification is received
        public bool UpdateDisconnectCallEvent(object sender, Int64 transactionValue, String callId, CallNotification notification, DateTime eventTime, bool destroying)
        {
            // Ignores both end states and the destroying flag, and always sends a call-cleared
            // message built for the notification's called device.
            if (notification != null)
            {
                Object callMessage = null;

                // The cleared message is built without a RetrieveCallData check, so it is sent
                // even for calls the matrix would not report.
                callMessage = CurrentCallEncoder.GenerateCSTACallClearedMessage(notification, SwitchIdentifier, transactionValue.ToString(), CSTAEventTypes.CSTA_CALL_CLEARED.ToString(), notification.CallId.ToString(), notification.CalledDevice, LocalConnectionState.LCS_IDLE.ToString(), EventCause.UF_DESTINATION_NOT_OBTAINABLE.ToString(), eventTime, transactionValue);

                return CurrentCallEncoder.SendCallData(SwitchIdentifier, transactionValue, callId, callMessage);
            }
            return false;
        }


        #endregion Public Facade Methods


        #region Private Methods

        /// <param name="callObject"></param>
        private static void TraceHandleInformation(CallNotification callObject)
        {
            // Dereferences the notification without checking it; UpdateCallEvent calls this only
            // after its own null check.
            TraceLogger.RTCECallTrace("TR[CCR]: " + callObject.TransactionEvent + " [ changes : " + callObject.ChangedCount + " - " + callObject.ChangeListToString() + "] - " + callObject.ToString());
        }

        #endregion Private Methods
    }
}
