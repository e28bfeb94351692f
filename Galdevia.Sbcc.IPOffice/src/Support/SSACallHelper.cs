/*
 * Builds CallNotification objects from the switch's stored Call data, turning each call end (user,
 * trunk, queue, voicemail, park, ARS, conference and others) into a device notification obtained
 * from IDeviceHandler. The main CallNotificationFromCall overload fills identifiers, routing, CLI,
 * number dialled and DDI. It then calls CallEndFromCallEnd for the initiating end and later for
 * the receiving end; that call dispatches through UpdatePartyInformation to per-type helpers,
 * which set a CallState on the notification through SetCallEndState and usually push the matching
 * user state to the device. Order matters: the calling device is resolved before
 * ExtractNumberDialledInformation, which reads CallingDevice, and CallTargetting is created before
 * hunt group ids are written into it. Every helper mutates the one shared notification, and lookup
 * exceptions are logged and swallowed, so a partly filled notification can still be returned.
 */
namespace Galdevia.Sbcc.Support
{
    using data;
    using data.basictypes;
    using data.enums;
    using RtpConnectionTypeEnum = data.enums.RTPConnectionTypeEnum;
    using data.objects;
    using Galdevia;
    using Galdevia.Sbcc;
    using Galdevia.Sbcc.Calls;
    using Galdevia.Sbcc.CSTA;
    using Galdevia.Sbcc.Devices;
    using Galdevia.Sbcc.EventLogging;
    using Galdevia.Sbcc.Notification;
    using Galdevia.Sbcc.State;
    using java.util;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;

    /// <summary>
    /// Holds all the information for the static helper class
    /// </summary>
    public static class SSACallHelper
    {
        /// <summary>
        /// Recreate a new CallNotification object from the existing data in the stored call data object
        /// </summary>
        /// <param name="deviceHandler"></param>
        /// <param name="callId"></param>
        /// <returns></returns>
        public static CallNotification CallNotificationFromCall( Switch aswitch, IDeviceHandler deviceHandler, int switchIdentifer,int callId , bool deleting)
        {
            // Stays null when callId is the -1 sentinel, so callers receive null instead of a
            // notification that carries an invalid id.
            CallNotification storeCallNotification = null;
            if (callId != (-1))
            {
                // Only the device handler, switch identifier and call id are supplied here. No
                // stored call data is copied, so every other notification field keeps whatever the
                // constructor gives it.
                storeCallNotification = new CallNotification(deviceHandler,switchIdentifer);
                {
                    // Formatted with the invariant culture so the id text does not depend on the
                    // thread's culture settings; for example 4021 always becomes "4021".
                    storeCallNotification.CallId = callId.ToString(CultureInfo.InvariantCulture);
                }
            }
            return storeCallNotification;
        }
        /// <summary>
        ///  Holds the full call notification information
        /// </summary>
        /// <param name="deviceHandler"></param>
        /// <param name="switchIdentifier"></param>
        /// <param name="eventTime"></param>
        /// <param name="initiatingEndAssistance"></param>
        /// <param name="receivingEndAssistance"></param>
        /// <param name="acall"></param>
        /// <param name="deleting"></param>
        /// <param name="deletingREnd"></param>
        /// <param name="huntGroupChange"></param>
        /// <param name="deletingIndication"></param>
        /// <param name="transactionNumber"></param>
        /// <returns></returns>
        public  static CallNotification CallNotificationFromCall( Switch aswitch, IDeviceHandler deviceHandler, int switchIdentifier, DateTime eventTime, string initiatingEndAssistance, string receivingEndAssistance, Call acall, bool deleting, bool deletingREnd, bool huntGroupChange,DeletionIndicationEnumeration deletingIndication,long transactionNumber)
        {
            // Builds the notification in a fixed order: end texts, identifiers, routing, CLI,
            // missed-call detection, calling device, number dialled and hunt groups, DDI, related
            // ids, names, called device, then calling name state. Later steps read values that
            // earlier steps wrote, so reordering them changes the result.
            CallNotification _callNotification;
            string _initiatingEndText = string.Empty;
            string _receivingEndText = string.Empty;
            // Tracing happens before the switch check, so a call is logged even when no
            // notification comes out of this method.
            if (acall != null)
            {
                TraceLogger.CallsTrace( string.Format("{0} {1}", "CallNotificationFromCall", acall.ToString()));
            }
            _callNotification = null;
            // With no switch nothing else runs and null is returned, because the end text lookups
            // need the switch. The common fields at the end are only applied to a non-null
            // notification, so they are skipped as well.
            if (aswitch != null)
            {
                _initiatingEndText = string.Empty;
                _receivingEndText = string.Empty;
                try
                {
                    // Text supplied by the caller wins; otherwise the call is asked to describe
                    // its end. Each end has its own try block, so a failure on the initiating side
                    // is logged, leaves that text empty, and does not stop the receiving side
                    // lookup.
                    if (!string.IsNullOrEmpty(initiatingEndAssistance))
                    {
                        _initiatingEndText = initiatingEndAssistance;
                    }
                    else if (acall != null)
                    {
                        _initiatingEndText = acall.getEndInformations(aswitch,true,false);
                    }
                }
                catch (Exception Ex)
                {
                    TraceLogger.LogException(Ex);
                }
                try
                {
                    if (!string.IsNullOrEmpty(receivingEndAssistance))
                    {
                        _receivingEndText = receivingEndAssistance;
                    }
                    else if (acall != null)
                    {
                        // Same lookup as above but with the second argument false; its result
                        // becomes the receiving end text, later handed to CallEndFromCallEnd for
                        // the called device.
                        _receivingEndText = acall.getEndInformations(aswitch, false, false);
                    }
                }
                catch (Exception Ex)
                {
                    TraceLogger.LogException(Ex);
                }
                // A switch without a call also gives null, because the notification is only
                // created when there is call data to fill it from.
                if (acall != null)
                {
                    _callNotification = new CallNotification(deviceHandler,switchIdentifier);
                    if (_callNotification != null)
                    {
                        if (aswitch.callProcessingEpochs != null)
                        {
                            // Epoch is only copied when the switch has one; otherwise it keeps the
                            // constructor's value.
                            _callNotification.Epoch = aswitch.callProcessingEpochs.getIntValue();
                        }
                        // The live call id is preferred, with the id kept at clearing as the
                        // fallback; the original id just below follows the same pattern.
                        string callId = string.Empty;
                        if (acall.callId != null)
                        {
                            callId = acall.callId.getValue().ToString();
                        }
                        else if (acall.callIdAtClearing != null)
                        {
                            callId = acall.callIdAtClearing.getValue().ToString();
                        }
                        string originalId = string.Empty;
                        if (acall.originalCallId != null)
                        {
                            originalId = acall.originalCallId.getValue().ToString();
                        }
                        else if (acall.originalCallIdAtClearing != null)
                        {
                            originalId = acall.originalCallIdAtClearing.getValue().ToString();
                        }
                        // When both ids are present, the notification is keyed by the original id
                        // and the current one goes to NewCallId: original 17 and current 42 give
                        // CallId "17" and NewCallId "42". If the current id is empty, neither
                        // property is set, even when an original id exists.
                        if (!string.IsNullOrEmpty(callId))
                        {
                            if (!string.IsNullOrEmpty(originalId))
                            {
                                _callNotification.CallId = originalId;
                                _callNotification.NewCallId = callId;
                            }
                            else
                            {
                                 _callNotification.CallId = callId;
                            }
                        }
                        // Routing data is merged into the existing CallTargetting object, which is
                        // created first if needed. The overload used here clears NewGroupTarget
                        // before copying, so the flag reflects only this update.
                        // UpdateHuntGroupDestination later writes hunt group ids into this same
                        // object.
                        if (acall.callRoutingInfo != null)
                        {
                            if (_callNotification.CallTargetting == null)
                            {
                                _callNotification.CallTargetting = new CSTARoutingIdentifier();
                            }
                            CallRoutingFromCall(_callNotification.CallTargetting, acall.callRoutingInfo,huntGroupChange);
                        }
                        if(acall.getDigitsToCO()!=null)
                        {
                            // DigitsToCTO is read back by ExtractNumberDialledInformation as the
                            // dialled digits, so it has to be set before that call.
                            _callNotification.DigitsToCTO = acall.getDigitsToCO().ToString();
                        }
                        if (acall.peerEndpointId != null)
                        {
                            // An empty peer endpoint text is only traced. PeerEndpointId is then
                            // left unset rather than set to an empty string.
                            if (string.IsNullOrEmpty(acall.peerEndpointId.ToString()))
                            {
                                TraceLogger.CallsTrace(string.Format("{0} - Empty peer end point", aswitch.switchAddress));
                            }
                            else
                            {
                                _callNotification.PeerEndpointId = acall.peerEndpointId.ToString();
                            }
                        }
                        string cli = string.Empty;
                        // CLI is only derived while it is still empty. The priority is caller id,
                        // then connected id or display name, then caller text. The chosen value is
                        // also passed to both CallEndFromCallEnd calls as the cli argument, even
                        // when it is empty.
                        if (string.IsNullOrEmpty(_callNotification.CLI))
                        {
                            // determine calling number
                            if (acall.getCallerId() != null)
                            {
                                cli = acall.getCallerId().ToString();
                            }
                            else if (acall.getConnectedIdOrDisplayName() != null)
                            {
                                cli = acall.getConnectedIdOrDisplayName().ToString();
                            }
                            else if (acall.getCallerText() != null)
                            {
                                string _callerText = acall.getCallerText().ToString();
                                string _callerName = string.Empty;
                                if (acall.getCallerName() != null)
                                {
                                    _callerName = acall.getCallerName().ToString();
                                }
                                // When caller name and caller text are the same and the initiating
                                // end has type 2, the CLI becomes the extension from that end's
                                // user list. ExtensionFromUserList returns empty unless the list
                                // holds exactly one user; in that case CLI stays unset instead of
                                // falling back to the caller text.
                                if (_callerName.Equals(_callerText))
                                {
                                    cli = _callerText;
                                    if (acall.iEnd != null)
                                    {
                                        if (acall.iEnd.type.equals(2))
                                        {
                                            cli = ExtensionFromUserList(acall.iEnd.users);
                                        }
                                    }
                                }
                                else
                                {
                                    cli = _callerText;
                                }
                            }
                            if (!string.IsNullOrEmpty(cli))
                            {
                                _callNotification.CLI = cli;
                            }
                        }
                        // A call counts as missed when the initiating end is alerting and the
                        // receiving end is a voicemail party that is either connected, or in
                        // voicemail state with routing marked completedAtVoiceMail. The flag
                        // reaches CallEndFromCallEnd as setConnectedState, which makes
                        // RetrieveConvertedCallState report CONNECTED for those ends.
                        bool missedCall = false;
                        CallEnd acallend = acall.getIEnd();
                        CallEnd rEnd = acall.getREnd();
                        if (acallend != null)
                        {
                            if (acallend.endState != null)
                            {
                                if (acallend.endState.equals(CallPartyStateEnum.ALERTING))
                                {
                                    if (rEnd != null)
                                    {
                                        if (rEnd.type != null)
                                        {
                                            if (rEnd.type.equals(CallPartyTypeEnum.VOICEMAIL))
                                            {
                                                if (rEnd.endState != null)
                                                {
                                                    if (rEnd.endState.equals(CallPartyStateEnum.CONNECTED))
                                                    {
                                                        missedCall = true;
                                                    }
                                                    else if (rEnd.endState.equals(CallPartyStateEnum.VOICEMAIL))
                                                    {
                                                        if (acall.callRoutingInfo != null)
                                                        {
                                                            if (acall.callRoutingInfo.completedAtVoiceMail)
                                                            {
                                                                missedCall = true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The calling device has to be resolved before
                        // ExtractNumberDialledInformation, which uses CallingDevice to decide
                        // whether a redirecting user becomes the called device or is only recorded
                        // as the original called device.
                        if (acallend != null)
                        {
                            // Update Party(Trunk/User/Extn/Auto) Information
                            _callNotification.CallingDevice = CallEndFromCallEnd(_callNotification, aswitch, deviceHandler, switchIdentifier, eventTime, _initiatingEndText, cli, acall, true, acallend, missedCall);
                        }
                        try
                        {
                            // Any exception escaping this step, such as from a hunt group or user
                            // lookup, is logged, and the remaining steps still run with whatever
                            // had been set so far.
                            ExtractNumberDialledInformation(deviceHandler, acall, switchIdentifier, deleting, deletingREnd, ref _callNotification);
                        }
                        catch (Exception cex)
                        {
                            TraceLogger.LogException(cex);
                        }
                        // Determine DDI
                        string ddi = string.Empty;
                        // DDI is only derived when not already present: first from
                        // getDdiOrCalledName, otherwise from getDigitsToCOOrRequestedName. An
                        // empty result leaves DDI untouched.
                        if (string.IsNullOrEmpty(_callNotification.DDI))
                        {
                            if (acall.getDdiOrCalledName() != null)
                            {
                                ddi = acall.getDdiOrCalledName().ToString();
                            }
                            else if (acall.getDigitsToCOOrRequestedName() != null)
                            {
                                ddi = acall.getDigitsToCOOrRequestedName().ToString();
                            }
                            if (!string.IsNullOrEmpty(ddi))
                            {
                                _callNotification.DDI = ddi;
                            }

                        }
                        // Each id is copied only when the call carries it, so an absent id leaves
                        // any value written earlier in place.
                        if (acall.getOriginalCallId() != null)
                        {
                            _callNotification.OriginalId = acall.getOriginalCallId().ToString();
                        }
                        if (acall.getReferencedCall() != null)
                        {
                            _callNotification.ReferencedId = acall.getReferencedCall().ToString();
                        }
                        if (acall.getRelatedCallId() != null)
                        {
                            _callNotification.RelatedCallId = acall.getRelatedCallId().ToString();
                        }
                        // Determine Display Name 
                        if (string.IsNullOrEmpty(_callNotification.CallingName))
                        {
                            // Only the call's caller name fills CallingName, and only when no
                            // earlier step has set it.
                            if (acall.callerName != null)
                            {
                                _callNotification.CallingName = acall.callerName.ToString();
                            }
                        }
                        // Determine Called Party Type                       
                        CallEnd firstRend = acall.getREnd();
                        // A receiving end is resolved like the calling end, with the same cli and
                        // missed-call flag. For a hunt group called device flagged
                        // NonAgentAssistance, its agent identifier overwrites both HuntgroupId and
                        // FirstGroupTargetId in CallTargetting, replacing any ids set there
                        // earlier.
                        if (firstRend != null)
                        {
                            _callNotification.CalledDevice = CallEndFromCallEnd(_callNotification, aswitch, deviceHandler, switchIdentifier, eventTime, _receivingEndText, cli, acall, false, firstRend, missedCall);
                            if (_callNotification.CalledDevice != null)
                            {
                                if (_callNotification.CalledDevice.Type == NotificationType.huntgroup)
                                {
                                    if (_callNotification.CalledDevice.NonAgentAssistance)
                                    {
                                        if (_callNotification.CallTargetting != null)
                                        {
                                            _callNotification.CallTargetting.HuntgroupId = _callNotification.CalledDevice.GetAgentIdentifier();
                                            _callNotification.CallTargetting.FirstGroupTargetId = _callNotification.CalledDevice.GetAgentIdentifier();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without a receiving end, the called device comes from CallRouting. A
                            // non-zero HuntgroupId makes the queue object, looked up by group name
                            // at the event time, the called device, marked OFFERED, or ABANDONED
                            // when the call is being deleted.
                            if (_callNotification.CallRouting != null)
                            {
                                if (_callNotification.CallRouting.HuntgroupId != 0)
                                {
                                    _callNotification.CalledDevice = deviceHandler.GetQueueObject(switchIdentifier, eventTime, _callNotification.CallRouting.HuntgroupName);
                                    string currentCallId = string.Empty;
                                    if (acall != null)
                                    {
                                        if (acall.callId != null)
                                        {
                                            currentCallId = acall.callId.ToString();
                                        }
                                    }
                                    if (_callNotification.CalledDevice != null)
                                    {
                                        if (!deleting)
                                        {
                                            _callNotification.SetCallEndState(_callNotification.CalledDevice, CallState.OFFERED);
                                        }
                                        else
                                        {
                                            _callNotification.SetCallEndState(_callNotification.CalledDevice, CallState.ABANDONED);
                                        }
                                    }
                                }
                                else
                                { 
                                        // Reached when CallRouting has HuntgroupId 0. If
                                        // ExtractNumberDialledInformation left no called device, a
                                        // call being deleted whose first short code feature is
                                        // "Dial" (in any letter case), with a known short code
                                        // source and a calling device, gets the unknown trunk
                                        // object in OX_ROUTING_STATION state.
                                        if (_callNotification.CalledDevice == null)
                                        {
                                            if (deleting)
                                            {
                                                if (_callNotification.CallRouting != null)
                                                {
                                                    if (!string.IsNullOrEmpty(_callNotification.CallRouting.FirstShortCode) && !string.IsNullOrEmpty(_callNotification.CallRouting.FirstShortCodeSource))
                                                    {
                                                        if (_callNotification.CallRouting.FirstShortCode.Equals("Dial", StringComparison.InvariantCultureIgnoreCase))
                                                        {
                                                            if (_callNotification.CallingDevice != null)
                                                            {
                                                                    _callNotification.CalledDevice = deviceHandler.GetUnknownTrunkObject(switchIdentifier);
                                                                    _callNotification.SetCallEndState(_callNotification.CalledDevice, CallState.OX_ROUTING_STATION);
                                                            }
                                                         }
                                                    }
                                                }

                                            }
                                        }
                                    }


                                }
                            }


                        // Determine Called Name
                        if (string.IsNullOrEmpty(_callNotification.CalledName))
                        {
                            // As with CallingName, the called name only fills an empty value.
                            if (acall.calledName != null)
                            {
                                _callNotification.CalledName = acall.calledName.ToString();
                            }
                        }
                        // Runs last because it reads CalledNameState and CallingNameState as they
                        // stand after both ends have been processed.
                        DetermineCallingNameState(acall, deleting, _callNotification, acallend);
                    }
                }
            }
            // These common fields are set on every notification produced, whichever path built it.
            // InitiatingEndAssistance and ReceivingEndAssistance keep the raw arguments, not the
            // texts derived from the call, so they stay empty when the caller passed none.
            if (_callNotification != null)
            {
                _callNotification.SwitchIdentifier = switchIdentifier;
                _callNotification.TransactionEvent = transactionNumber;
                _callNotification.EventTime = eventTime;
                _callNotification.Deleting = deletingIndication;
                _callNotification.HuntGroupChange = huntGroupChange;
                _callNotification.InitiatingEndAssistance = initiatingEndAssistance;
                _callNotification.ReceivingEndAssistance = receivingEndAssistance;
            }
           
            return _callNotification;
        }
        
        private static void DetermineCallingNameState(Call acall, bool deleting, CallNotification _callNotification, CallEnd iEnd)
        {
            // Only a calling name that is present and whose state is already known is adjusted;
            // otherwise CallingNameState is left as it is. The end-state rules further down apply
            // only when the call's RTP connection type is OFFHOUSE, INHOUSE or UNKNOWN.
            if (!string.IsNullOrEmpty(_callNotification.CallingName) && _callNotification.CallingNameState != CallState.IX_UNKNOWN)
            {
                // When the initiating end reports a trunk type, it takes CONNECTED from the called
                // side if that side is connected. This happens before the RTP checks below, which
                // may set the value again.
                if (iEnd.getTrunkType() != null)
                { //Handle trunks without setup info
                    if (_callNotification.CalledNameState.Equals(CallState.CONNECTED))
                    {
                        _callNotification.CallingNameState = CallState.CONNECTED;
                    }
                }
                if (acall.rtpConnectionType != null)
                {
                    if (acall.rtpConnectionType.getValue().getIntValue()== RtpConnectionTypeEnum.OFFHOUSE || acall.rtpConnectionType.getValue().getIntValue() == RtpConnectionTypeEnum.INHOUSE || acall.rtpConnectionType.getValue().getIntValue() == RtpConnectionTypeEnum.UNKNOWN)
                    {


                        // Called state known: CONNECTED carries over to the calling side;
                        // otherwise the calling state follows the initiating end's own converted
                        // state, or becomes ALERTING when there is no initiating end.
                        if (_callNotification.CalledNameState != CallState.IX_UNKNOWN)
                        {
                            if (_callNotification.CalledNameState.Equals(CallState.CONNECTED))
                            {
                                _callNotification.CallingNameState = CallState.CONNECTED;
                            }
                            else if (iEnd != null)
                            {
                                _callNotification.CallingNameState = CallEndStateConversion(iEnd.endState);
                            }
                            else
                            {
                                _callNotification.CallingNameState = CallState.ALERTING;
                            }
                        }
                        else
                        {
                            // Called state unknown: the calling state follows the initiating end's
                            // converted state whenever there is an initiating end, both during and
                            // outside deletion; with no initiating end it is left unchanged.
                            if (!deleting)
                            {
                                if (_callNotification.CallingNameState == CallState.IX_UNKNOWN)
                                {
                                    if (iEnd != null)
                                    {
                                        _callNotification.CallingNameState = CallEndStateConversion(iEnd.endState);
                                    }
                                    else
                                    {
                                        _callNotification.CallingNameState = CallState.OFFERED;
                                    }
                                }
                                else if (iEnd != null)
                                {
                                    _callNotification.CallingNameState = CallEndStateConversion(iEnd.endState);
                                }
                            }
                            else
                            {
                                if (iEnd != null)
                                {
                                    _callNotification.CallingNameState = CallEndStateConversion(iEnd.endState);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Extracts the Data to assign
        /// </summary>
        /// <param name="deviceHandler"></param>
        /// <param name="acall"></param>
        /// <param name="switchIdentifier"></param>
        /// <param name="deleting"></param>
        /// <param name="deletingREnd"></param>
        /// <param name="callNotification"></param>
        private static void ExtractNumberDialledInformation(IDeviceHandler deviceHandler, Call acall, int switchIdentifier, bool deleting, bool deletingREnd, ref CallNotification callNotification)
        {
            if (acall != null)
            {
                if (acall.getNumberDialed() != null)
                {
                    // Starts from the switch's number dialled and from the digits already copied
                    // into DigitsToCTO. The first matched short code may replace the number text
                    // before the digits are compared with it.
                    string _ndText = acall.getNumberDialed().ToString();
                    string _dialedDigits = callNotification.DigitsToCTO;
                    if (acall.callRoutingInfo != null)
                    {
                        if (acall.callRoutingInfo.firstShortcodeMatched != null)
                        {
                            // If the matched short code text begins with the dialled number, the
                            // whole short code text is used: dialled "9" with short code "9N"
                            // gives "9N".
                            if (acall.callRoutingInfo.firstShortcodeMatched.text.StartsWith(_ndText))
                            {
                                _ndText = acall.callRoutingInfo.firstShortcodeMatched.text;
                            }
                            else
                            {
                                // Otherwise the short code is upper-cased and cut at its first N.
                                // If the dialled number begins with that prefix and equals prefix
                                // plus digits, only the digits are kept: short code "9N", digits
                                // "01234" and dialled "901234" give prefix "9", "9"+"01234" equals
                                // "901234", so the text becomes "01234".
                                string _firstShortCode = acall.callRoutingInfo.firstShortcodeMatched.text.ToUpperInvariant();
                                if (_firstShortCode.Contains("N"))
                                {
                                    int _nPos = _firstShortCode.IndexOf("N");
                                    string _firstShortCodeChopped = _firstShortCode.Substring(0, _nPos);
                                    if (_ndText.StartsWith(_firstShortCodeChopped))
                                    {
                                        string _ndFinalDigits = _firstShortCodeChopped + _dialedDigits;
                                        // If they are equal then its a shortcode does not have a N i.e only intial matching with N
                                        if (_ndFinalDigits.Equals(_ndText))
                                        {
                                            _ndText = _dialedDigits;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The number text is written first and may then be replaced by the digits.
                    // Digits that extend it win: text "012" and digits "01234" give "01234".
                    // Digits that start with the text but are no longer leave it as it is.
                    callNotification.NumberDialled = _ndText;
                    if (!string.IsNullOrEmpty(_dialedDigits))
                    {
                        if (_dialedDigits.StartsWith(_ndText))
                        {
                            if (_ndText.Length < _dialedDigits.Length)
                            {
                                callNotification.NumberDialled = _dialedDigits;
                            }
                        }
                        else
                        {
                            // We need to handle Auth code passed as dailed digits
                            string accountCode = string.Empty;
                            // On this branch, where the digits do not start with the number text,
                            // every outcome sets NumberDialled to the digits, whether or not an
                            // account code is present.
                            if (acall.callRoutingInfo != null)
                            {
                                if (acall.callRoutingInfo.getLastAccountCode() != null)
                                {
                                    accountCode = acall.callRoutingInfo.getLastAccountCode().ToString();

                                }
                            }
                            if (!string.IsNullOrEmpty(accountCode))
                            {
                                callNotification.NumberDialled = _dialedDigits;

                            }
                            else
                            {
                                if (_ndText.Length >= _dialedDigits.Length)
                                {
                                    callNotification.NumberDialled = _dialedDigits;

                                }
                                else
                                {
                                    callNotification.NumberDialled = _dialedDigits;

                                }
                            }

                        }
                    }
                }
                // Original and related call ids are copied as plain text whenever the call carries
                // them.
                if (acall.getOriginalCallId() != null)
                {
                    string _oCall = acall.getOriginalCallId().ToString();
                    callNotification.OriginalId = _oCall;
                }
                if (acall.getRelatedCallId() != null)
                {
                    string _rCall = acall.getRelatedCallId().ToString();
                    callNotification.RelatedCallId = _rCall;
                }
                // Extract hunt group information
                int _hgId = 0;
                bool _hgFound = false;
                if (acall.callRoutingInfo != null)
                {
                    string _targetId = string.Empty;
                    // Remap Source if available
                    string _originalId = string.Empty;
                    int _originalHgId = 0;
                    if (acall.callRoutingInfo.getFirstGroupTarget() != null)
                    {
                        _originalId = acall.callRoutingInfo.getFirstGroupTarget().ToString();
                        deviceHandler.UserHandler.GetHuntGroupIdByName(switchIdentifier, _originalId, false, out _originalHgId);


                    }
                    // The current hunt group comes from the source group target, else the last,
                    // else the first; only the first non-null one of these is tried. A name that
                    // resolves writes both ids into CallTargetting: first "Sales" as 3 and source
                    // "Support" as 5 give HuntgroupId 5 and FirstGroupTargetId 3.
                    if (acall.callRoutingInfo.getSourceGroupTarget() != null)
                    {
                        _targetId = acall.callRoutingInfo.getSourceGroupTarget().ToString();
                        if (deviceHandler.UserHandler.GetHuntGroupIdByName(switchIdentifier, _targetId, false, out _hgId))
                        {
                            UpdateHuntGroupDestination(deviceHandler, callNotification, _hgId, _originalHgId);
                            _hgFound = true;
                        }
                    }
                    else if (acall.callRoutingInfo.getLastGroupTarget() != null)
                    {
                        _targetId = acall.callRoutingInfo.getLastGroupTarget().ToString();
                        if (deviceHandler.UserHandler.GetHuntGroupIdByName(switchIdentifier, _targetId, false, out _hgId))
                        {
                            UpdateHuntGroupDestination(deviceHandler, callNotification, _hgId, _originalHgId);
                            _hgFound = true;
                        }
                    }
                    else if (acall.callRoutingInfo.getFirstGroupTarget() != null)
                    {
                        _targetId = acall.callRoutingInfo.getFirstGroupTarget().ToString();
                        if (deviceHandler.UserHandler.GetHuntGroupIdByName(switchIdentifier, _targetId, false, out _hgId))
                        {
                            UpdateHuntGroupDestination(deviceHandler, callNotification, _hgId, _originalHgId);
                            _hgFound = true;
                        }
                    }
                }
                // Only continue when there is no receiving end
                if (acall.rEnd != null)
                {
                    // The receiving end is handled later by CallNotificationFromCall through
                    // CallEndFromCallEnd, so the routing-based called device below is only derived
                    // for calls that have none.
                    return;
                }
                // When either deletion flag is set, no routing-based called device is derived
                // here.
                if (!deleting && !deletingREnd)
                {
                    if (acall.callRoutingInfo != null)
                    {
                        if (acall.callRoutingInfo.rEndRedirectingUser != null)
                        {
                            // rEnd is already null at this point, so the choice rests on
                            // CallingDevice. With a calling device, the redirecting user becomes
                            // the called device in OX_ROUTING_VDN state; without one, it is only
                            // recorded as OriginalCalledDevice.
                            if (acall.rEnd == null && callNotification.CallingDevice != null)
                            {
                                callNotification.CalledDevice = deviceHandler.GetUserObject(switchIdentifier,acall.callRoutingInfo.rEndRedirectingUser.ToString());
                                callNotification.SetCallEndState(callNotification.CalledDevice, CallState.OX_ROUTING_VDN);
                            }
                            else
                            {
                                callNotification.OriginalCalledDevice = deviceHandler.GetUserObject(switchIdentifier, acall.callRoutingInfo.rEndRedirectingUser.ToString()); ;
                            }

                        }
                        else
                        {
                            // Without a redirecting user, the first user target is considered, and
                            // only while the initiating end is ACTIVE.
                            if (acall.callRoutingInfo.firstUserTarget != null)
                            {
                                if (acall.iEnd != null)
                                {
                                    if (acall.iEnd.endState != null)
                                    {
                                        if (acall.iEnd.endState.equals(CallPartyStateEnum.ACTIVE))
                                        {
                                            callNotification.CalledDevice = deviceHandler.GetUserObject(switchIdentifier, acall.callRoutingInfo.firstUserTarget.ToString());
                                            if (callNotification.CalledDevice != null)
                                            {
                                                // A target in XX_USER_HELD state, or in any other
                                                // non-idle state, becomes the called device in
                                                // OX_ROUTING_VDN state. An idle target is cleared
                                                // back to null, which lets CallNotificationFromCall
                                                // go on to its hunt group and short code handling.
                                                if (callNotification.CalledDevice.State == UserState.XX_USER_HELD)
                                                {
                                                    if (acall.numberDialed != null)
                                                    {
                                                        // Both trace lines differ only in showing the number
                                                        // dialled, or "Not presented" when the call has
                                                        // none.
                                                        TraceLogger.RTCEVerboseCallTrace(string.Format("CallID : {0} dialled BNA called device  {1}, extension {2},  number dialled {3}", acall.callId, callNotification.CalledDevice.ToString(), callNotification.CalledDevice.Extension, acall.numberDialed.ToString()));
                                                    }
                                                    else
                                                    {
                                                        TraceLogger.RTCEVerboseCallTrace(string.Format("CallID : {0} dialled BNA called device  {1}, extension {2},  number dialled {3}", acall.callId, callNotification.CalledDevice.ToString(), callNotification.CalledDevice.Extension, "Not presented"));
                                                    }
                                                    callNotification.SetCallEndState(callNotification.CalledDevice, CallState.OX_ROUTING_VDN);
                                                }
                                                else if (callNotification.CalledDevice.State != UserState.IX_USER_IDLE)
                                                {
                                                    if (acall.numberDialed != null)
                                                    {
                                                        TraceLogger.RTCEVerboseCallTrace(string.Format("CallID : {0} dialled non idle called device  {1}, extension {2},  number dialled {3}", acall.callId, callNotification.CalledDevice.ToString(), callNotification.CalledDevice.Extension, acall.numberDialed.ToString()));
                                                    }
                                                    else
                                                    {
                                                        TraceLogger.RTCEVerboseCallTrace(string.Format("CallID : {0} dialled non idle called device  {1}, extension {2},  number dialled {3}", acall.callId, callNotification.CalledDevice.ToString(), callNotification.CalledDevice.Extension, "Not presented"));
                                                    }
                                                    callNotification.SetCallEndState(callNotification.CalledDevice, CallState.OX_ROUTING_VDN);
                                                }
                                                else
                                                {
                                                    TraceLogger.RTCEVerboseCallTrace(string.Format("CallID : {0} has dialled called device {1}", acall.callId, callNotification.CalledDevice.ToString()));
                                                    callNotification.CalledDevice = null;
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
                
            }
        }

        private static void UpdateHuntGroupDestination(IDeviceHandler deviceHandler, CallNotification callNotification, int hgid, int originalHgid)
        {
            // CallTargetting must already exist. CallNotificationFromCall creates it whenever
            // routing info is present, and that is the only case in which
            // ExtractNumberDialledInformation calls this method.
            callNotification.CallTargetting.HuntgroupId = hgid;
            callNotification.CallTargetting.FirstGroupTargetId = originalHgid;
        }
        /// <summary>
        /// Return the notification for a call end
        /// </summary>
        /// <param name="deviceHandler"></param>
        /// <param name="switchIdentifier"></param>
        /// <param name="eventTime"></param>
        /// <param name="textAssistance"></param>
        /// <param name="cli"></param>
        /// <param name="acall"></param>
        /// <param name="isInitiating"></param>
        /// <param name="acallend"></param>
        /// <returns></returns>
        public static Galdevia.Sbcc.Notification.IBaseNotification CallEndFromCallEnd(CallNotification callNotification, Switch aswitch, IDeviceHandler deviceHandler, int switchIdentifier, DateTime eventTime, string textAssistance, string cli, Call acall, bool initiating, CallEnd acallend, bool setConnectedState)
        {
            // Decides first whether the end's party type is usable, then builds the device
            // notification through UpdatePartyInformation. Only the type codes listed in the
            // switch get extra checks; any other type that is present is accepted as it is, and a
            // missing type gives null.
            bool allowPartyTypeFound = false;
            if (acallend != null)
            {
                if (acallend.getType() != null)
                {
                    allowPartyTypeFound = true;
                    switch (acallend.getType().getValue().getIntValue())
                    {
                        case 2: // Station
                        case 8: // Bridged Extension
                            // User-list ends need a non-empty list. A receiving end in DELIVERED
                            // state is also rejected when the initiating end has any user list
                            // object, even an empty one, so that end yields no called device from
                            // this call.
                            if (acallend.users != null)
                            {
                                if (acallend.users.isEmpty())
                                {
                                    allowPartyTypeFound = false;
                                }
                                if (!initiating)
                                {
                                    CallPartyStateEnum partyState = acallend.getEndState();
                                    if (partyState != null)
                                    {
                                        if (partyState.equals(CallPartyStateEnum.DELIVERED))
                                        {
                                            if (acall != null)
                                            {
                                                if (acall.iEnd != null)
                                                {
                                                    if (acall.iEnd.users != null)
                                                    {
                                                        allowPartyTypeFound = false;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                allowPartyTypeFound = false;
                            }
                            break;
                        case 1: // Trunk
                            // Trunk ends need a non-empty trunk list; a missing list rejects the
                            // end as well.
                            if (acallend.trunks != null)
                            {
                                if (acallend.trunks.isEmpty())
                                {
                                    allowPartyTypeFound = false;
                                }
                            }
                            else
                            {

                                allowPartyTypeFound = false;
                            }
                            break;
                    }

                }
            }
            if (allowPartyTypeFound)
            {
                Galdevia.Sbcc.Notification.IBaseNotification _callEnd = null;
                CallPartyTypeEnum partytype = acallend.getType();
                int partyTypeInt = partytype.getValue().getIntValue();                
                // ModificationTime2 is decoded without checking endModificationTime, while
                // ModificationTime below is only set when that time exists and is not -1.
                DateTime _lastcallStatusModificationTime2 = SSADateTimeHelpers.DecodeSwitchTime(aswitch.startTime,acallend.endModificationTime);
                // UpdatePartyInformation fills _callEnd through its ref parameter and returns
                // whether the notification accepted it. Only then are the times applied and the
                // end returned.
                if (UpdatePartyInformation(callNotification, ref _callEnd, aswitch, deviceHandler, switchIdentifier, eventTime, textAssistance, cli, acall, initiating, acallend, partyTypeInt, setConnectedState))
                {
                   
                    _callEnd.ModificationTime2 = _lastcallStatusModificationTime2;
                   
                    
                            if (acallend.endModificationTime != null)
                            {
                                if (acallend.endModificationTime.getTime() != -1)
                                {

                                    _callEnd.ModificationTime = SSADateTimeHelpers.DecodeSwitchTime(aswitch.startTime, acallend.endModificationTime);
                                }
                            }

                   
                    return _callEnd;
                }
                _callEnd = null;
            }

            // Null when the type is missing, its list is empty or the end was rejected, or when no
            // end was accepted by the notification.
            return null;
        }
        private static bool UpdatePartyInformation(CallNotification callNotification, ref Galdevia.Sbcc.Notification.IBaseNotification callEnd, Switch currentSwitch, IDeviceHandler deviceHandler, int switchIdentifier, DateTime eventTime, string textAssistance, string Cli, Call acall, bool initiating, CallEnd acallend, int partyTypeInt, bool setConnectedState)
        {
            // The call id text is passed to each helper; it stays empty when there is no call or
            // no id.
            string _callId = string.Empty;
            if (acall != null)
            {
                if (acall.callId != null)
                {
                    _callId = acall.callId.ToString();
                }
                // Determine if this is a peer call
                if (acall.getPeerAddress() != null)
                {
                    // The SCN peer address and id are only recorded as a pair; the peer id is
                    // written as its integer text.
                    if (acall.getPeerId() != null)
                    {
                        callNotification.CallSCNPeerAddress = acall.getPeerAddress().ToString();
                        callNotification.CallSCNPeerId = acall.getPeerId().getIntValue().ToString();
                    }
                }
            }
            // Dispatches on the party type code. Each helper resolves a device notification and
            // sets its call state; types without a case of their own go through
            // UpdateDefaultInformation.
            switch (partyTypeInt)
            {
                case CallPartyTypeEnum.USER:
                    // User, courtesy and mobile ends all go through UpdateUserCallEnd with the
                    // busy-on-hold rule taken from the configuration.
                    callEnd = UpdateUserCallEnd(callNotification, ref callEnd, deviceHandler, switchIdentifier, _callId, textAssistance, initiating, acallend, setConnectedState,IsBusyOnHoldSupported(deviceHandler));
                    break;
                case CallPartyTypeEnum.TRUNK:
                    callEnd = UpdateTrunkCallEnd(callNotification, ref callEnd, currentSwitch, deviceHandler, switchIdentifier, eventTime, textAssistance, Cli, acall, initiating, acallend, setConnectedState);
                    break;
                case CallPartyTypeEnum.TARGET:
                    callEnd = UpdateTargetPartyInformation(callNotification, callEnd, currentSwitch, deviceHandler, switchIdentifier, eventTime, textAssistance, Cli, acall, initiating, acallend, _callId, setConnectedState);
                    break;
                // A conference end is first resolved like an unknown end, then its Identifier is
                // overwritten with the conference call id. If nothing resolves, no Identifier is
                // set and the end is not assigned.
                case CallPartyTypeEnum.CONFERENCE:
                    // conference call end
                    if (acallend.getCall() != null)
                    {
                        Identifier confCallId = acallend.getCall();
                        if (confCallId != null)
                        {
                            // Update the Defautl info first
                            UpdateDefaultInformation(callNotification, currentSwitch, ref callEnd, deviceHandler, switchIdentifier, eventTime, _callId, textAssistance, acallend, initiating, setConnectedState);
                            if (callEnd != null)
                            {
                                callEnd.Identifier = confCallId.ToString();
                            }
                        }
                    }
                    break;
                case CallPartyTypeEnum.QUEUE:                    //Queues
                    callEnd = UpdateQueuePartyInformation(callNotification, callEnd, deviceHandler, switchIdentifier, eventTime, acallend, _callId, initiating, setConnectedState);
                    break;
                case CallPartyTypeEnum.VOICEMAIL:
                    // hardware mail box call
                   callEnd = UpdateVoicemailBoxPartyInformation(callNotification, callEnd, deviceHandler, switchIdentifier, acallend, _callId, initiating, setConnectedState);
                    break;
                case CallPartyTypeEnum.PICK:
                    callEnd = UpdateVoicemailCallFlowPartyInformation(callNotification, callEnd, deviceHandler, switchIdentifier, initiating, acallend, _callId, setConnectedState);
                    break;
                case CallPartyTypeEnum.AA:
                    if (acallend != null)
                    {
                        if (acallend.aaName != null)
                        {
                            callEnd = deviceHandler.GetVoicemailObject(switchIdentifier, acallend.aaName.ToString());
                            UpdateDeviceCallEnd(callNotification, callEnd, switchIdentifier, _callId, acallend, initiating, setConnectedState);

                    }
                    }
                    break;
                case CallPartyTypeEnum.COURTESY:    // BNA
                    // For Tg 344 Use the user end
                    callEnd = UpdateUserCallEnd(callNotification, ref callEnd, deviceHandler, switchIdentifier, _callId, textAssistance, initiating, acallend, setConnectedState, IsBusyOnHoldSupported(deviceHandler));
                    // The mobile flag is only set when a user end was found, while the MOBILE case
                    // below sets its telecommuter flag whether or not an end was found.
                    if (callEnd != null)
                    {
                        if (initiating)
                        {
                            callNotification.InitiatingEndIsMobile = true;
                        }
                        else
                        {
                            callNotification.ReceivingEndIsMobile = true;
                        }
                    }
                    break;
                case CallPartyTypeEnum.MOBILE:      //EC500
                    callEnd = UpdateUserCallEnd(callNotification, ref callEnd, deviceHandler, switchIdentifier, _callId, textAssistance, initiating, acallend, setConnectedState, IsBusyOnHoldSupported(deviceHandler));
                    if (initiating)
                    {
                        callNotification.InitiatingEndIsTelecommuter = true;
                    }
                    else
                    {
                        callNotification.ReceivingEndIsTelecommuter = true;
                    }
                    break;            
                case CallPartyTypeEnum.PARK:
                    if (acallend != null)
                    {
                        if (acallend.parkSlot != null)
                        {
                            // Park ends are looked up by a built name, slot "3" giving "PARK-3",
                            // and are always given the PARKED state on both the notification and
                            // the device, whatever the end reports and whatever setConnectedState
                            // says.
                            callEnd = deviceHandler.GetParkObject(switchIdentifier, "PARK-" + acallend.parkSlot.text);
                            CallPartyStateEnum res = new CallPartyStateEnum(new Cardinal(CallPartyStateEnum.PARKED));
                            CallState endState = CallEndStateConversion(res);
                            callNotification.SetCallEndState(callEnd, endState);
                            callEnd.ApplyState(CallStates.StateToUserState(endState));
                        }
                    }

                    break;
                case CallPartyTypeEnum.ARS:
                    if (acallend != null)
                    {
                        if (acallend.arsForm != null)
                        {
                            // ARS ends follow the same pattern, with an "ARS-" prefix on the form
                            // text and the ARS_ACD_VDN_VIEW state.
                            callEnd = deviceHandler.GetARSObject(switchIdentifier, "ARS-" + acallend.arsForm.text);
                            CallPartyStateEnum res = new CallPartyStateEnum(new Cardinal(CallPartyStateEnum.ARS_ACD_VDN_VIEW));
                            CallState endState = CallEndStateConversion(res);
                            callNotification.SetCallEndState(callEnd, endState);
                            callEnd.ApplyState(CallStates.StateToUserState(endState));
                        }
                    }
                    break;

                default:
                    UpdateDefaultInformation(callNotification, currentSwitch, ref callEnd, deviceHandler, switchIdentifier, eventTime, _callId, textAssistance, acallend, initiating, setConnectedState);
                    break;
            }
            // The notification decides through CallEndAssigned whether the end counts; a false
            // result makes CallEndFromCallEnd return null.
            if (callEnd != null)
            {
                return callNotification.CallEndAssigned(callEnd);
            }
            return false;
            
        }
        private static Galdevia.Sbcc.Notification.IBaseNotification UpdateVoicemailBoxPartyInformation(ICallNotification callSource, Galdevia.Sbcc.Notification.IBaseNotification callEnd, IDeviceHandler deviceHandler, int switchIdentifier, CallEnd acallend, string callId, bool initiating, bool setConnectedState)
        {
            // Resolves the voicemail object by mailbox name and applies the end's converted state
            // to it; with no mailbox, the incoming callEnd is returned unchanged.
            if (acallend != null)
            {
                if (acallend.mailbox != null)
                {
                    callEnd = deviceHandler.GetVoicemailObject(switchIdentifier, acallend.mailbox.ToString());
                    if (callEnd != null)
                    {
                        UpdateDeviceCallEnd(callSource, callEnd, switchIdentifier, callId, acallend, initiating, setConnectedState);
                    }
                }
            }
            return callEnd;
        }
        private static Galdevia.Sbcc.Notification.IBaseNotification UpdateVoicemailCallFlowPartyInformation(ICallNotification callSource, Galdevia.Sbcc.Notification.IBaseNotification callEnd, IDeviceHandler deviceHandler, int switchIdentifier, bool initiating, CallEnd acallend, string callId, bool setConnectedState)
        {
            // Entry point and announcement are looked up in turn. When both exist, the
            // announcement object replaces the entry point one, and both receive the state update
            // on the way.
            if (acallend != null)
            {
                if (acallend.vmEntryPoint != null)
                {
                    callEnd = deviceHandler.GetVoicemailObject(switchIdentifier, acallend.vmEntryPoint.ToString());
                    UpdateDeviceCallEnd(callSource, callEnd, switchIdentifier, callId, acallend, initiating, setConnectedState);
                }
                if (acallend.vmAnnouncement != null)
                {
                    callEnd = deviceHandler.GetVoicemailObject(switchIdentifier, acallend.vmAnnouncement.ToString());
                    UpdateDeviceCallEnd(callSource, callEnd, switchIdentifier, callId, acallend, initiating, setConnectedState);
                }
            }
            // An initiating end with neither gets a fallback voicemail object named "CallFlow";
            // its state is only updated when the end reports one.
            if (initiating)
            {
                if (callEnd == null)
                {
                    callEnd = deviceHandler.GetVoicemailObject(switchIdentifier, "CallFlow");
                    if (acallend.getEndState() != null)
                    {
                        UpdateDeviceCallEnd(callSource, callEnd, switchIdentifier, callId, acallend, initiating, setConnectedState);
                    }
                }
            }
            return callEnd;
        }
        private static Galdevia.Sbcc.Notification.IBaseNotification UpdateTargetPartyInformation(CallNotification callNotification, Galdevia.Sbcc.Notification.IBaseNotification callEnd, Switch CurrentSwitch, IDeviceHandler deviceHandler, int switchIdentifier, DateTime eventTime, string textAssistance, string Cli, Call acall, bool initiating, CallEnd acallend, string callId, bool setConnectedState)
        {
            // Tries the end's user list first and falls back to its trunk list only when the user
            // path yields nothing, which includes the null result UpdateUserCallEnd gives for
            // call-listen states.
            CallEnd.UserList userList = acallend.getUsers();
            bool supportBusyOnHold = IsBusyOnHoldSupported(deviceHandler);
            if (userList != null)
            {
                TraceLogger.CallsTrace(string.Format(" {0} Target list - {1}", deviceHandler.HostIPAddress(switchIdentifier), textAssistance));
                callEnd = UpdateUserCallEnd(callNotification, ref callEnd, deviceHandler, switchIdentifier, callId, textAssistance, initiating, acallend, setConnectedState,supportBusyOnHold);              
            }
            if (callEnd == null)
            {
                CallEnd.TrunkList trunkList = acallend.getTrunks();
                if (trunkList != null)
                {                    
                    callEnd = UpdateTrunkCallEnd(callNotification, ref callEnd, CurrentSwitch, deviceHandler, switchIdentifier, eventTime, textAssistance, Cli, acall, initiating, acallend, setConnectedState);
                }
            }
            return callEnd;
        }

        /// <summary>
        /// Determine whether busy on hold is supported by the business rules
        /// </summary>
        /// <returns></returns>
        private static bool IsBusyOnHoldSupported(IDeviceHandler deviceHandler)
        {
            // Defaults to false when the handler, its configuration or its business rules are
            // missing.
            bool supportBusyOnHold = false;
            if (!(deviceHandler == null || deviceHandler.CurrentConfiguration == null || deviceHandler.CurrentConfiguration.BusinessRules == null))
            {
                supportBusyOnHold = deviceHandler.CurrentConfiguration.BusinessRules.SupportBusyOnHold;
            }

            return supportBusyOnHold;
        }
      
        /// <summary>
        /// Update information for queue situation
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="deviceHandler"></param>
        /// <param name="switchIdentifier"></param>
        /// <param name="eventTime"></param>
        /// <param name="acallend"></param>
        /// <param name="callId"></param>
        /// <param name="initiating"></param>
        private static Galdevia.Sbcc.Notification.IBaseNotification UpdateQueuePartyInformation(ICallNotification callSource, Galdevia.Sbcc.Notification.IBaseNotification callEnd, IDeviceHandler deviceHandler, int switchIdentifier, DateTime eventTime, CallEnd acallend, string callId, bool initiating, bool setConnectedState)
        {
            // Same shape as the voicemail mailbox case, using the queue name and the event time
            // for the lookup; with no queue name, callEnd is returned unchanged.
            if (acallend != null)
            {
                if (acallend.queueName != null)
                {
                    callEnd = deviceHandler.GetQueueObject(switchIdentifier, eventTime, acallend.queueName.ToString());

                    if (callEnd != null)
                    {
                        UpdateDeviceCallEnd(callSource, callEnd, switchIdentifier, callId, acallend, initiating, setConnectedState);
                    }
                }
            }
            return callEnd;
        }

        /// <summary>
        /// Converts the call status to the internal Call State structure
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static CallState CallEndStateConversion(CallPartyStateEnum state)
        {
            // Maps each switch party state to the CallState of the same name. UNKNOWN, a null
            // state or value, and any code not listed all give IX_UNKNOWN.
            if (state != null)
            {
                if (state.getValue() != null)
                {
                    switch (state.getValue().getIntValue())
                    {
                        case CallPartyStateEnum.OFFERED:
                            return CallState.OFFERED;
                        case CallPartyStateEnum.BOTHER:
                            return CallState.BOTHER;
                        case CallPartyStateEnum.VDN_CONFIRM:
                            return CallState.VDN_CONFIRM;
                        case CallPartyStateEnum.MUSIC:
                            return CallState.MUSIC;
                        case CallPartyStateEnum.ANNOUNCEMENT:
                            return CallState.ANNOUNCEMENT;
                        case CallPartyStateEnum.CONNECTED:
                            return CallState.CONNECTED;
                        case CallPartyStateEnum.ALERTING:
                            return CallState.ALERTING;
                        case CallPartyStateEnum.ACTIVE:
                            return CallState.ACTIVE;
                        case CallPartyStateEnum.SERIAL_CALL:
                            return CallState.SERIAL_CALL;
                        case CallPartyStateEnum.ATTENDANT:
                            return CallState.ATTENDANT;
                        case CallPartyStateEnum.DIALING:
                            return CallState.DIALING;
                        case CallPartyStateEnum.RINGBACK:
                            return CallState.RINGBACK;
                        case CallPartyStateEnum.HELD:
                            return CallState.HELD;
                        case CallPartyStateEnum.DND:
                            return CallState.DND;
                        case CallPartyStateEnum.ORIGINATED:
                            return CallState.ORIGINATED;
                        case CallPartyStateEnum.QUEUED:
                            return CallState.QUEUED;
                        case CallPartyStateEnum.PARKED:
                            return CallState.PARKED;
                        case CallPartyStateEnum.ABANDONED:
                            return CallState.ABANDONED;
                        case CallPartyStateEnum.ACDALERT:
                            return CallState.ACDALERT;
                        case CallPartyStateEnum.VOICEMAIL:
                            return CallState.VOICEMAIL;
                        case CallPartyStateEnum.AWAY_GENERIC:
                            return CallState.AWAY_GENERIC;
                        case CallPartyStateEnum.AWAY_MEETING:
                            return CallState.AWAY_MEETING;
                        case CallPartyStateEnum.BACK_IN_FIVE:
                            return CallState.BACK_IN_FIVE;
                        case CallPartyStateEnum.DELIVERED:
                            return CallState.DELIVERED;
                        case CallPartyStateEnum.BUSY:
                            return CallState.BUSY;
                        case CallPartyStateEnum.CONFERENCE:
                            return CallState.CONFERENCE;
                        case CallPartyStateEnum.UNKNOWN:
                            return CallState.IX_UNKNOWN;
                        case CallPartyStateEnum.LUNCH:
                            return CallState.LUNCH;
                        case CallPartyStateEnum.MONITORING:
                            return CallState.MONITORING;
                        case CallPartyStateEnum.ARS_ACD_VDN_VIEW:
                            return CallState.ARS_ACD_VDN_VIEW;
                        case CallPartyStateEnum.CALL_NODE_VIEW:
                            return CallState.CALL_NODE_VIEW;
                        case CallPartyStateEnum.VECTOR_VDN_VIEW:
                            return CallState.VECTOR_VDN_VIEW;
                    }
                }
            }
            return CallState.IX_UNKNOWN;
        }
        /// <summary>
        /// Return the extension of a user list holding a single user
        /// </summary>
        /// <param name="userlist"></param>
        /// <returns></returns>
        private static string ExtensionFromUserList(CallEnd.UserList userlist)
        {
            // Only a list holding exactly one user yields an extension. Empty or multi-user lists,
            // and any exception while reading, give an empty string.
            string _extension = string.Empty;
            if (userlist != null)
            {
                try
                {
                    if (userlist.size() == 1)
                    {
                        _extension = ReturnExtensionFromUserList(userlist);
                    }
                }
                catch (Exception exception)
                {
                    TraceLogger.LogException(exception);
                }
            }
            return _extension;
        }
        /// <summary>
        /// Shortern the user List down to a json version without the Java stuff.
        /// </summary>
        /// <param name="userlist"></param>
        /// <returns></returns>
        private static System.Collections.ObjectModel.Collection<CSTASimpleIdentifier> UserInformationFromUserList(CallEnd.UserList userlist, string textAssistance)
        {
            // Builds identifiers in three stages and stops at the first that yields entries: a
            // single-user list, then the assistance text, then a list with several users. An empty
            // result is returned as null, never as an empty collection.
            System.Collections.ObjectModel.Collection<CSTASimpleIdentifier> _csl = null;
            bool _haveUserInfo = false;
            if (userlist != null)
            {
                try
                {
                    if (userlist.size() == 1)
                    {
                        _csl = AddCallEndsToResultSet(userlist);
                        if (_csl != null)
                        {
                            if (_csl.Count > 0)
                            {
                                _haveUserInfo = true;
                            }
                        }

                    }
                }
                catch (Exception exception)
                {
                    TraceLogger.LogException(exception);
                    TraceLogger.CallsTrace(string.Format("{0} {1}", exception.Message, exception.StackTrace));
                }
            }
            if (!_haveUserInfo)
            {
                try
                {
                    // The assistance text must split into exactly two parts on commas, and its
                    // first part into exactly two words on spaces: "Extn 201, Reception" gives
                    // Extension "201" and Name "Reception". A name containing a comma, or a first
                    // part with extra spaces, skips this stage.
                    if (!string.IsNullOrEmpty(textAssistance))
                    {
                        string[] callEndInfo = textAssistance.Split(',');
                        if (callEndInfo.Length == 2)
                        {
                            string[] extn = callEndInfo[0].Split(' ');
                            if (extn.Length == 2)
                            {
                                _csl = new Collection<CSTASimpleIdentifier>();
                                // Only the name is trimmed; the extension is the second
                                // space-separated word taken as it is.
                                string _name = callEndInfo[1].Trim();
                                string _extension = extn[1];
                                CSTASimpleIdentifier _ssi = new CSTASimpleIdentifier();
                                _ssi.Name = _name;
                                _ssi.Extension = _extension;
                                _csl.Add(_ssi);
                                _haveUserInfo = true;
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    TraceLogger.LogException(exception);
                    TraceLogger.CallsTrace(string.Format("{0} {1}", exception.Message, exception.StackTrace));
                }
            }
            if (!_haveUserInfo)
            {
                // Last stage: any non-empty list, including one with several users, is converted
                // entry by entry.
                if (userlist != null)
                {
                    try
                    {
                        if (userlist.size() > 0)
                        {
                            _csl = AddCallEndsToResultSet(userlist);
                        }
                    }
                    catch (Exception exception)
                    {
                        TraceLogger.LogException(exception);
                        TraceLogger.CallsTrace(string.Format("{0} {1}", exception.Message, exception.StackTrace));
                    }
                }
            }
            if (_csl != null)
            {
                if (_csl.Count > 0)
                {
                    return _csl;
                }
                _csl = null;
            }

            return null;
        }
        /// <summary>
        /// Add the data to the collection
        /// </summary>
        /// <param name="userlist"></param>
        /// <returns></returns>
        private static System.Collections.ObjectModel.Collection<CSTASimpleIdentifier> AddCallEndsToResultSet(CallEnd.UserList userlist)
        {
            // Adds one identifier for each entry that has a user name or a user number. The
            // missing one becomes an empty string, and entries with neither are skipped, so the
            // result may be empty.
            System.Collections.ObjectModel.Collection<CSTASimpleIdentifier> _csl = new System.Collections.ObjectModel.Collection<CSTASimpleIdentifier>();
            object[] _values = (userlist.values().toArray());
            foreach (CallEnd.UserEntry userEntry in _values)
            {
                bool nameaddded = false;
                bool extensionadded = false;
                string _type = "";
                if (userEntry.getButtonType() != null)
                {
                    _type = userEntry.getButtonType().ToString();
                }
                string _userName = string.Empty;
                if (userEntry.userName != null)
                {
                    _userName = userEntry.userName.ToString();
                    nameaddded = true;
                }

                string _userNumber = string.Empty;
                if (userEntry.userNumber != null)
                {
                    _userNumber = userEntry.userNumber.ToString();
                    extensionadded = true;
                }
                if (nameaddded || extensionadded)
                {
                    CSTASimpleIdentifier _handleName = new CSTASimpleIdentifier();
                    _handleName.Name = _userName;
                    _handleName.Extension = _userNumber;
                    _csl.Add(_handleName);
                }
            }
            return _csl;
        }
        /// <summary>
        /// Return the first extension number found in the user list
        /// </summary>
        /// <returns></returns>
        private static string ReturnExtensionFromUserList(CallEnd.UserList userlist)
        {
            // Returns the first non-null userNumber in the list's value order, or an empty string
            // when no entry has one.
            object[] _values = (userlist.values().toArray());
            bool _haveName = false;
            bool _haveNumber = false;
            string _name = string.Empty;
            string _number = string.Empty;
            foreach (CallEnd.UserEntry userEntry in _values)
            {
                if (!_haveName)
                {
                    if (userEntry.userName != null)
                    {
                        _name = userEntry.userName.ToString();
                        _haveName = true;
                    }
                }
                if (!_haveNumber)
                {
                    if (userEntry.userNumber != null)
                    {
                        _number = userEntry.userNumber.ToString();
                        _haveNumber = true;
                    }
                }
            }
            return _number;
        }
        /// <summary>
        /// Update default call data
        /// </summary>
        /// <param name="callSource"></param>
        /// <param name="currentSwitch"></param>
        /// <param name="callEnd"></param>
        /// <param name="deviceHandler"></param>
        /// <param name="switchIdentifier"></param>
        /// <param name="eventTime"></param>
        /// <param name="callId"></param>
        /// <param name="textAssistance"></param>
        /// <param name="acallend"></param>
        /// <param name="initiating"></param>
        /// <returns></returns>
        private static void UpdateDefaultInformation(ICallNotification callSource, Switch currentSwitch, ref Galdevia.Sbcc.Notification.IBaseNotification callEnd, IDeviceHandler deviceHandler, int switchIdentifier, DateTime eventTime, string callId, string textAssistance, CallEnd acallend, bool initiating, bool setConnectedState)
        {
            // The end's call id first lands on callEnd, creating a CallItemNotification when there
            // is none yet. A user notification, or a trunk notification when the end has no user
            // list, then replaces that object, so the Identifier set here is not carried over.
            if (acallend != null)
            {
                if (acallend.getCall() != null)
                {
                    Identifier ident = acallend.getCall();
                    if (ident != null)
                    {
                        if (callEnd != null)
                        {
                            callEnd.Identifier = ident.ToString();
                        }
                        else
                        {
                            // Assume a Conferenceing object is creatd at the update above
                            callEnd = new CallItemNotification(deviceHandler, switchIdentifier);
                            callEnd.Identifier = ident.ToString();
                        }
                    }
                }
                if (acallend.getUsers() != null)
                {
                    Collection<CSTASimpleIdentifier> _csl = UserInformationFromUserList(acallend.getUsers(), textAssistance);
                    if (_csl != null)
                    {
                        callEnd = deviceHandler.GetUserNotification(switchIdentifier, _csl);
                    }
                }
                else
                {
                    Collection<CSTASimpleIdentifier> _csl = SSATrunkHelpers.TrunkInformationFromTrunkList(acallend.getTrunks());
                    if (_csl != null)
                    {
                        callEnd = deviceHandler.GetTrunkNotification(switchIdentifier, _csl);
                    }
                }
            }
            // Only when nothing has resolved so far, these sources are tried in order: queue name,
            // AA name, non-empty announcement text, conference, mailbox, voicemail announcement,
            // voicemail entry point. The conference step always ends with a notification, so the
            // last three are only reached when there is no conference id.
            if (callEnd == null)
            {
                if (acallend != null)
                {
                    if (acallend.getQueueName() != null)
                    {
                        callEnd = deviceHandler.GetQueueObject(switchIdentifier, eventTime, acallend.getQueueName().ToString());
                    }
                    if (callEnd == null)
                    {
                        if (acallend.getAAName() != null)
                        {
                            callEnd = deviceHandler.GetVoicemailObject(switchIdentifier,acallend.getAAName().ToString());
                        }
                    }
                    if (callEnd == null)
                    {
                        if (acallend.getAnnouncementNumber() != null)
                        {
                            if (acallend.getAnnouncementText() != null)
                            {
                                if (!string.IsNullOrEmpty(acallend.getAnnouncementText().ToString()))
                                {
                                    // Announcements are resolved by their text, and only when an
                                    // announcement number is also present.
                                    callEnd = deviceHandler.GetVoicemailObject(switchIdentifier, acallend.getAnnouncementText().ToString());
                                }
                            }
                        }
                    }
                    if (callEnd == null)
                    {
                        if (acallend.getConferenceId() != null)
                        {
                            Object objectRef = null;
                            try
                            {
                                // The conference reference is resolved through the switch; a
                                // failure is logged and treated as no object.
                                objectRef = currentSwitch.getReferencedObject(acallend.conferenceId);
                            }
                            catch (Exception ex)
                            {
                                TraceLogger.LogException(ex);
                            }
                            if (objectRef != null)
                            {
                                // Only ConferenceInfo references are used, and the conference
                                // owner is searched among its parties.
                                if (objectRef is ConferenceTable.ConferenceInfo)
                                {
                                    ConferenceTable.ConferenceInfo conferenceInfo = (ConferenceTable.ConferenceInfo)objectRef;
                                    if (conferenceInfo.conferenceInfo.conferenceType.Equals(1))
                                    {
                                        callEnd = RetreiveConferenceOwner(currentSwitch, deviceHandler, switchIdentifier, conferenceInfo.conferenceInfo);
                                    }
                                    else 
                                    {
                                        callEnd = RetreiveConferenceOwner(currentSwitch, deviceHandler, switchIdentifier, conferenceInfo.conferenceInfo);
                                    }
                                }
                            }

                            // An owner that cannot be resolved falls back to a new
                            // ConferenceNotification.
                            if (callEnd == null)
                            {
                                callEnd = new ConferenceNotification(deviceHandler, switchIdentifier);
                            }
                        }
                    }
                    if (callEnd == null)
                    {
                        if (acallend.getMailbox() != null)
                        {
                            callEnd = deviceHandler.GetVoicemailObject(switchIdentifier, acallend.getMailbox().ToString());
                        }
                    }
                    if (callEnd == null)
                    {
                        if (acallend.getVmAnnouncement() != null)
                        {
                            callEnd = deviceHandler.GetVoicemailObject(switchIdentifier, acallend.getVmAnnouncement().ToString());
                        }
                    }
                    if (callEnd == null)
                    {
                        if (acallend.getVmEntryPoint() != null)
                        {
                            callEnd = deviceHandler.GetVoicemailObject(switchIdentifier, acallend.getVmEntryPoint().ToString());
                        }
                    }
                }
            }
            // The state comes from the end's converted state when the end reports one. With no end
            // state, only an UNKNOWN-typed end is set to CONNECTED; other ends get no state here.
            if (callEnd != null)
            {
                if (acallend != null)
                {
                    if (acallend.getEndState() != null)
                    {
                        if (callSource != null)
                        {
                            CallState endState = RetrieveConvertedCallState(callEnd, acallend, initiating, setConnectedState);
                            callSource.SetCallEndState(callEnd, endState);
                        }
                    }
                    else
                    {
                        if (acallend.type.equals(CallPartyTypeEnum.UNKNOWN))
                        {
                            CallState endState = CallState.CONNECTED;
                            callSource.SetCallEndState(callEnd, endState);
                        }
                    }
                }
            }
        }
        private static IBaseNotification RetreiveConferenceOwner(Switch currentSwitch, IDeviceHandler deviceHandler, int switchIdentifier, Conference aconference)
        {
            // Walks the conference parties and takes the first whose referenced call has an
            // initiating end of type 2 that resolves through its user list, or of type 1 that
            // resolves through its trunk list. Once one resolves, later parties are skipped; null
            // when none does.
            Galdevia.Sbcc.Notification.IBaseNotification callEnd = null;
            Conference.ConferencePartyList listOfParties = aconference.conferenceParties;
            if (listOfParties != null)
            {
                object[] alist = listOfParties.values().toArray();
                foreach (Conference.ConferencePartyInfo partyInfo in alist)
                {
                    if (callEnd == null)
                    {
                        if (partyInfo.conferencePartyInfo != null)
                        {
                            Object objectRef = null;
                            try
                            {
                                objectRef = currentSwitch.getReferencedObject(partyInfo.conferencePartyInfo);
                            }
                            catch (Exception ex)
                            {
                                TraceLogger.LogException(ex);
                            }
                            if (objectRef != null)
                            {
                                if (objectRef is Call)
                                {
                                    Call call = (Call)objectRef;
                                    if (call.iEnd != null)
                                    {
                                        if (call.iEnd.type.equals(2))
                                        {
                                            // An empty assistance text leaves only the user list
                                            // itself to supply identifiers.
                                            Collection<CSTASimpleIdentifier> _csl = UserInformationFromUserList(call.iEnd.getUsers(), "");
                                            if (_csl != null)
                                            {
                                                callEnd = deviceHandler.GetUserNotification(switchIdentifier, _csl);
                                            }
                                        }
                                        else if (call.iEnd.type.equals(1))
                                        {
                                            // Trunk list conversion goes through SSATrunkHelpers,
                                            // as in UpdateDefaultInformation.
                                            Collection<CSTASimpleIdentifier> _csl = SSATrunkHelpers.TrunkInformationFromTrunkList(call.iEnd.getTrunks());
                                            if (_csl != null)
                                            {
                                                callEnd = deviceHandler.GetTrunkNotification(switchIdentifier, _csl);
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
            return callEnd;
        }
        #region Call Routing From Call
        /// <summary>
        /// Convert CallRoutingInfo to CSTA Routing Identifier
        /// </summary>
        /// <param name="routing"></param>
        /// <param name="huntgroupTargetChange"></param>
        /// <returns></returns>
        private static CSTARoutingIdentifier CallRoutingFromCall(IDeviceHandler deviceHandler,CallRoutingInfo routing, bool huntgroupTargetChange)
        {
            // Builds a new routing identifier. Unlike the overload below, it never sets
            // NewGroupTarget to false itself and skips empty group target texts, so an empty
            // target leaves the field unset even when a hunt group change is flagged.
            CSTARoutingIdentifier _callRouting = new Galdevia.Sbcc.CSTA.CSTARoutingIdentifier(deviceHandler);
            if (routing.getFirstAATarget() != null)
            {
                _callRouting.AATarget = routing.getFirstAATargetText();
            }
            if (routing.getFirstGroupTarget() != null)
            {
                if (!string.IsNullOrEmpty(routing.getFirstGroupTarget().ToString()))
                {
                    _callRouting.FirstGroupTarget = routing.getFirstGroupTarget().ToString();
                    if (huntgroupTargetChange)
                    {
                        _callRouting.NewGroupTarget = true;
                    }
                }
            }
            if (routing.getLastGroupTarget() != null)
            {
                if (!string.IsNullOrEmpty(routing.getLastGroupTarget().ToString()))
                {
                    _callRouting.LastGroupTarget = routing.getLastGroupTarget().ToString();
                    if (huntgroupTargetChange)
                    {
                        _callRouting.NewGroupTarget = true;
                    }
                }
            }
            if (routing.getFirstShortcodeFeature() != null)
            {
                if (!string.IsNullOrEmpty(routing.getFirstShortcodeFeature().ToString()))
                {
                    _callRouting.FirstShortCode = routing.getFirstShortcodeFeature().ToString();
                }
            }
            if (routing.getFirstShortcodeSource() != null)
            {
                if (!string.IsNullOrEmpty(routing.getFirstShortcodeSource().ToString()))
                {
                    _callRouting.FirstShortCodeSource = routing.getFirstShortcodeSource().ToString();
                }
            }
            if (routing.getFirstUserTarget() != null)
            {
                _callRouting.FirstUserTarget = routing.getFirstUserTarget().ToString();
            }
            if (routing.getLastUserTarget() != null)
            {
                _callRouting.LastUserTarget = routing.getLastUserTarget().ToString();
            }
            if (routing.getLastAccountCode() != null)
            {
                _callRouting.AccountCode = routing.getLastAccountCode().ToString();
            }
            if (routing.getLastVMMarkerAnnot() != null)
            {
                _callRouting.VoicemailAnnotation = routing.getLastVMMarkerAnnot().ToString();
            }
            if (routing.getLastVMMarkerTopic() != null)
            {
                _callRouting.VoicemailGroupName = routing.getLastVMMarkerTopic().ToString();
            }
            if (routing.getLastVMMarkerSubject() != null)
            {
                _callRouting.VoicemailTopic = routing.getLastVMMarkerSubject().ToString();
            }
            // VoicemailAnswered is always copied. Counts missing on the switch are stored as -1,
            // so 0 means a real zero count.
            _callRouting.VoicemailAnswered = routing.isCompletedAtVoiceMail();
            if (routing.targettingCount != null)
            {
                _callRouting.TargettingCount = routing.targettingCount.getIntValue();
            }
            else
            {
                _callRouting.TargettingCount = -1;
            }
            if (routing.transferCount != null)
            {
                _callRouting.TransferCount = routing.transferCount.getIntValue();
            }
            else
            {
                _callRouting.TransferCount = -1;
            }
            if (routing.noAnswerCount != null)
            {
                _callRouting.NoAnswerCount = routing.noAnswerCount.getIntValue();
            }
            else
            {
                _callRouting.NoAnswerCount = -1;
            }

            return _callRouting;
        }
        /// <summary>
        ///  Routing....
        /// </summary>
        /// <param name="routing"></param>
        private static CSTARoutingIdentifier CallRoutingFromCall(CSTARoutingIdentifier _callRouting, CallRoutingInfo routing, bool huntgroupTargetChange)
        {
            // Updates an existing identifier in place, so fields absent from the routing info keep
            // their earlier values. NewGroupTarget is cleared first and is only raised again by
            // this update.
            _callRouting.NewGroupTarget = false;
            if (routing.getFirstAATarget() != null)
            {
                _callRouting.AATarget = routing.getFirstAATargetText();
            }
            if (routing.getFirstGroupTarget() != null)
            {
                if (!string.IsNullOrEmpty(routing.getFirstGroupTarget().ToString()))
                {
                    _callRouting.FirstGroupTarget = routing.getFirstGroupTarget().ToString();
                    if (huntgroupTargetChange)
                    {
                        _callRouting.NewGroupTarget = true;
                    }
                }
                else
                {
                    // Added to handle case when joinde in queue
                    if (huntgroupTargetChange)
                    {
                        // With a hunt group change, an empty first group target clears the stored
                        // value and still raises NewGroupTarget; without one, the stored value is
                        // kept.
                        _callRouting.FirstGroupTarget = string.Empty;
                        _callRouting.NewGroupTarget = true;
                    }
                }
            }
            if (routing.getLastGroupTarget() != null)
            {
                if (!string.IsNullOrEmpty(routing.getLastGroupTarget().ToString()))
                {
                    _callRouting.LastGroupTarget = routing.getLastGroupTarget().ToString();
                    if (huntgroupTargetChange)
                    {
                        _callRouting.NewGroupTarget = true;
                    }
                }
                else
                {
                    // Added to handle case when joinde in queue
                    if (huntgroupTargetChange)
                    {
                        // The last group target follows the same rule: empty text together with a
                        // hunt group change turns a stored "Sales" into an empty string and raises
                        // the flag.
                        _callRouting.LastGroupTarget = string.Empty;
                        _callRouting.NewGroupTarget = true;
                    }
                }
            }
            if (routing.getFirstShortcodeFeature() != null)
            {
                if (!string.IsNullOrEmpty(routing.getFirstShortcodeFeature().ToString()))
                {
                    _callRouting.FirstShortCode = routing.getFirstShortcodeFeature().ToString();
                }
            }
            if (routing.getFirstShortcodeSource() != null)
            {
                if (!string.IsNullOrEmpty(routing.getFirstShortcodeSource().ToString()))
                {
                    _callRouting.FirstShortCodeSource = routing.getFirstShortcodeSource().ToString();
                }
            }
            if (routing.getFirstUserTarget() != null)
            {
                _callRouting.FirstUserTarget = routing.getFirstUserTarget().ToString();
            }
            if (routing.getLastUserTarget() != null)
            {
                _callRouting.LastUserTarget = routing.getLastUserTarget().ToString();
            }
            if (routing.getLastAccountCode() != null)
            {
                _callRouting.AccountCode = routing.getLastAccountCode().ToString();
            }
            if (routing.getLastVMMarkerAnnot() != null)
            {
                _callRouting.VoicemailAnnotation = routing.getLastVMMarkerAnnot().ToString();
            }
            if (routing.getLastVMMarkerTopic() != null)
            {
                _callRouting.VoicemailGroupName = routing.getLastVMMarkerTopic().ToString();
            }
            if (routing.getLastVMMarkerSubject() != null)
            {
                _callRouting.VoicemailTopic = routing.getLastVMMarkerSubject().ToString();
            }
            // VoicemailAnswered is always overwritten, unlike the text fields above, which keep
            // their old values when absent.
            _callRouting.VoicemailAnswered = routing.isCompletedAtVoiceMail();
            if (routing.targettingCount != null)
            {
                _callRouting.TargettingCount = routing.targettingCount.getIntValue();
            }
            else
            {
                _callRouting.TargettingCount = -1;
            }
            if (routing.transferCount != null)
            {
                _callRouting.TransferCount = routing.transferCount.getIntValue();
            }
            else
            {
                _callRouting.TransferCount = -1;
            }
            if (routing.noAnswerCount != null)
            {
                _callRouting.NoAnswerCount = routing.noAnswerCount.getIntValue();
            }
            else
            {
                _callRouting.NoAnswerCount = -1;
            }
            return _callRouting;
        }
        #endregion


        #region Updates for Call End Failure inof
        private static void SetSCNPeerPoints(CallNotification callNotification, bool initiating, Cardinal endpointId)
        {
            // Writes the endpoint id as integer text in the invariant culture on the initiating or
            // the receiving side; a null id leaves both untouched.
            if (endpointId != null)
            {
                // do we have intitating or received.
                if (initiating)
                {
                    // Intitiating
                    callNotification.IntitiatingSCNPeer = endpointId.getIntValue().ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    // Receiving
                    callNotification.ReceivingSCNPeer = endpointId.getIntValue().ToString(CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// This should provide a linkage to the peer of the switch
        /// The Port Identifier retrieved from the port information should provide us with a location.
        /// </summary>
        /// <param name="callNotification"></param>
        /// <param name="CurrentSwitch"></param>
        /// <param name="deviceHandler"></param>
        /// <param name="switchIdentifier"></param>
        /// <param name="eventTime"></param>
        /// <param name="textAssistance"></param>
        /// <param name="cli"></param>
        /// <param name="acall"></param>
        /// <param name="initiating"></param>
        /// <param name="acallend"></param>
        /// <param name="setConnectedState"></param>
        /// <returns></returns>

        private static Galdevia.Sbcc.Notification.IBaseNotification UpdateTrunkCallEnd(CallNotification callNotification, ref Galdevia.Sbcc.Notification.IBaseNotification callEnd, Switch CurrentSwitch, IDeviceHandler deviceHandler, int switchIdentifier, DateTime eventTime, string textAssistance, string cli, Call acall, bool initiating, CallEnd acallend, bool setConnectedState)
        {
            // Resolves a trunk end in stages: the notification found by line group and channel, a
            // hosted SCN peer, the non-hosted VoIP path, then a trunk notification built from a
            // channel or line group name. Needs a handler with at least one trunk; otherwise null.
            if (deviceHandler != null)
            {
                if (deviceHandler.TrunkHandler != null)
                {
                    if (deviceHandler.TrunkHandler.Count > 0)
                    {
                        string callId = string.Empty;
                        if (acall != null)
                        {
                            if (acall.callId != null)
                            {
                                callId = acall.callId.ToString();
                            }
                        }
                        CallEnd.TrunkList trunks = null;
                        if (acallend != null)
                        {
                            trunks = acallend.getTrunks();
                        }
                        if (trunks != null)
                        {
                            if (!trunks.isEmpty())
                            {
                                // Only the first key of the trunk list is used; any other entries
                                // are ignored.
                                java.util.Set keys = trunks.keySet();
                                java.util.Iterator ie = keys.iterator();
                                if (ie != null)
                                {
                                    // we only have one trunk now.
                                    java.lang.Integer trunkKey = (java.lang.Integer)ie.next();
                                    // The key comes from the Java key set as an Integer object and
                                    // is unboxed to fetch the entry.
                                    CallEnd.TrunkEntry tcall = trunks.getElement(trunkKey.intValue());
                                    if (tcall != null)
                                    {
                                        Identifier trunkChannel = tcall.getTrunkChannel();
                                        if (trunkChannel != null)
                                        {
                                            string trnkChnl = trunkChannel.ToString();
                                            string huntGroupName = string.Empty;
                                            TrunkChannel tc = null;
                                            TrunkGroup tg = null;
                                            PortGroup pg = null;
                                            try
                                            {
                                                Object o = null;
                                                try
                                                {
                                                    // The channel identifier may refer to a trunk
                                                    // channel or to a whole trunk group; a lookup
                                                    // failure is logged and leaves both null.
                                                    o = CurrentSwitch.getReferencedObject(trunkChannel);
                                                }
                                                catch (Exception Ex)
                                                {
                                                    TraceLogger.LogException(Ex);
                                                }
                                                if (o != null)
                                                {
                                                    if (o is TrunkChannel)
                                                    {
                                                        tc = (TrunkChannel)o;
                                                    }
                                                    else if (o is TrunkGroup)
                                                    {
                                                        tg = (TrunkGroup)o;
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                TraceLogger.LogException(ex);
                                            }
                                            if (tc != null || tg != null)
                                            {
                                                int channelNumber = 0;
                                                // A channel supplies its number, its trunk group and
                                                // its port group; a bare trunk group supplies only
                                                // its port group.
                                                if (tc != null)
                                                {
                                                    if (tc.getNumberOrTrunkGroupNumber() != null)
                                                    {
                                                        channelNumber = tc.getNumberOrTrunkGroupNumber().getIntValue();
                                                    }
                                                    if (tg == null)
                                                    {
                                                        tg = tc.getTrunkGroup();
                                                    }
                                                    pg = tc.getParentPortGroup();
                                                }
                                                else
                                                {
                                                    pg = tg.getParentPortGroup();
                                                }
                                                // The line group name is built from whichever of
                                                // port group, trunk group and channel were found.
                                                huntGroupName = Galdevia.Sbcc.Devices.TrunkView.GetLineGroupName(switchIdentifier, deviceHandler, pg, tg, tc);
                                                //trunk ID
                                                string trunkChannelId = deviceHandler.GetTrunkId(switchIdentifier, huntGroupName);
                                            }
                                            // Looked up even when no channel or group resolved; in
                                            // that case the line group name is empty and only the
                                            // channel text identifies the trunk.
                                            callEnd = deviceHandler.GetTrunkNotificationByHostIdentifier(switchIdentifier, huntGroupName, trnkChnl);
                                            if ((callEnd is ITrunkNotification))
                                            {
                                                ITrunkNotification _trunkEnd = (Galdevia.Sbcc.Notification.ITrunkNotification)callEnd;
                                                // With no reported end state, the trunk is marked
                                                // DELIVERED on the notification and its device is
                                                // set idle; otherwise the converted state is used
                                                // and the device state is not changed here.
                                                if (acallend.endState == null)
                                                {
                                                    if (callNotification != null)
                                                    {
                                                        callNotification.SetCallEndState(callEnd, CallState.DELIVERED);
                                                    }
                                                    callEnd.ApplyState(UserState.IX_USER_IDLE);
                                                }
                                                else if (callNotification != null)
                                                {
                                                    CallState endState = RetrieveConvertedCallState(callEnd, acallend, initiating, setConnectedState);
                                                    callNotification.SetCallEndState(callEnd, endState);
                                                }
                                                // A trunk linked to an available SCN peer switch is
                                                // returned at once, with the peer endpoint recorded.
                                                Galdevia.Sbcc.Notification.IBaseNotification _returnTrunk = ReturnHostedVoipTrunk(callNotification, callEnd, deviceHandler, switchIdentifier, acall, initiating, acallend, _trunkEnd, setConnectedState);
                                                if (_returnTrunk != null)
                                                {
                                                    if (tcall.getEndpointId() != null)
                                                    {
                                                        SetSCNPeerPoints(callNotification, initiating, tcall.getEndpointId());
                                                    }
                                                    TraceLogger.CallsTrace(string.Format("UPDATETRUNKCALLEND {0} (HOSTED) - INIT({1}:{2}), RECV({3}:{4}), PEER({5}), CALLSCNPEER({6}:{7}), CALLID({8}), CALL({9})", CurrentSwitch.switchAddress.ToString(), callNotification.IntitiatingSCNSwitchIdentifier, callNotification.IntitiatingSCNPeer, callNotification.ReceivingSCNSwitchIdentifier, callNotification.ReceivingSCNPeer, callNotification.PeerEndpointId, callNotification.CallSCNPeerAddress, callNotification.CallSCNPeerId, callNotification.CallId, callNotification));
                                                    return _returnTrunk;
                                                }

                                                // callEnd is already the trunk notification on this
                                                // path, so ReturnNonHostedVoipTrunk hands it back
                                                // unchanged, and the SCN switch id and endpoint are
                                                // recorded before it is returned.
                                                IBaseNotification _hostedTrunk = ReturnNonHostedVoipTrunk(callNotification, ref callEnd, deviceHandler, switchIdentifier, eventTime, ref textAssistance, cli, acall, initiating, acallend,callId, _trunkEnd,setConnectedState);
                                                if (_hostedTrunk != null)
                                                {
                                                    // record id information
                                                    if (initiating)
                                                    {
                                                        callNotification.IntitiatingSCNSwitchIdentifier = _hostedTrunk.SwitchIdentifier;
                                                    }
                                                    else
                                                    {
                                                        callNotification.ReceivingSCNSwitchIdentifier = _trunkEnd.SwitchIdentifier;
                                                    }
                                                    if (tcall.getEndpointId() != null)
                                                    {
                                                        SetSCNPeerPoints(callNotification, initiating, tcall.getEndpointId());
                                                    }
                                                    TraceLogger.CallsTrace(string.Format("UPDATETRUNKCALLEND {0} (NON-HOSTED) - INIT({1}:{2}), RECV({3}:{4}), PEER({5}), CALLSCNPEER({6}:{7}), CALLID({8}), CALL({9})", CurrentSwitch.switchAddress.ToString(), callNotification.IntitiatingSCNSwitchIdentifier, callNotification.IntitiatingSCNPeer, callNotification.ReceivingSCNSwitchIdentifier, callNotification.ReceivingSCNPeer, callNotification.PeerEndpointId, callNotification.CallSCNPeerAddress,callNotification.CallSCNPeerId, callNotification.CallId, callNotification));
                                                    return _hostedTrunk;
                                                }
                                            }
                                            // Reached when the lookup gave no trunk notification.
                                            // With IgnoreTrunkChannels the line group name
                                            // identifies the trunk; otherwise the channel name
                                            // from TrunkView does.
                                            if (callEnd == null)
                                            {
                                                if (tc != null || tg != null)
                                                {
                                                    string trnkName = string.Empty;
                                                    if (!deviceHandler.CurrentConfiguration.BusinessRules.IgnoreTrunkChannels)
                                                    {
                                                        trnkName = Galdevia.Sbcc.Devices.TrunkView.GetChannelName(switchIdentifier, deviceHandler, pg, tg, tc, trnkChnl);
                                                    }
                                                    if (tg != null)
                                                    {
                                                        tg.getLineNumber();
                                                    }
                                                    // A single identifier carries the chosen name, and
                                                    // GetTrunkNotification resolves the trunk device
                                                    // from it.
                                                    Collection<CSTASimpleIdentifier> _csl = new Collection<CSTASimpleIdentifier>();
                                                    CSTASimpleIdentifier _handle = new CSTASimpleIdentifier();
                                                    if (deviceHandler.CurrentConfiguration != null)
                                                    {
                                                        if (deviceHandler.CurrentConfiguration.BusinessRules.IgnoreTrunkChannels)
                                                        {
                                                            _handle.Name = huntGroupName;
                                                        }
                                                        else
                                                        {
                                                            _handle.Name = trnkName;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        _handle.Name = trnkName;
                                                    }
                                                    _csl.Add(_handle);
                                                    callEnd = deviceHandler.GetTrunkNotification(switchIdentifier, _csl);
                                                }
                                            }
                                            // A non-trunk lookup result or the name-built trunk
                                            // ends up here and only gets a state when the end
                                            // reports one. With nothing found, ReturnVoipTrunk
                                            // receives null and returns null.
                                            if (callEnd != null)
                                            {
                                                if (acallend.getEndState() != null)
                                                {
                                                    UpdateDeviceCallEnd(callNotification, callEnd, switchIdentifier, callId, acallend, initiating, setConnectedState);
                                                }
                                                return callEnd;
                                            }
                                            else
                                            {
                                                return ReturnVoipTrunk(callNotification, deviceHandler, callEnd, switchIdentifier, acall, acallend, initiating, setConnectedState);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Create, Assign or Return a null IBaseNotification if the information is null as the information could be useful
        /// </summary>
        /// <param name="callNotification"></param>
        /// <param name="callEnd"></param>
        /// <param name="deviceHandler"></param>
        /// <param name="switchIdentifier"></param>
        /// <param name="eventTime"></param>
        /// <param name="textAssistance"></param>
        /// <param name="cli"></param>
        /// <param name="acall"></param>
        /// <param name="initiating"></param>
        /// <param name="acallend"></param>
        /// <returns></returns>
        private static Galdevia.Sbcc.Notification.IBaseNotification ReturnNonHostedVoipTrunk(CallNotification callNotification, ref Galdevia.Sbcc.Notification.IBaseNotification callEnd, IDeviceHandler deviceHandler, int switchIdentifier, DateTime eventTime, ref string textAssistance, string cli, Call acall, bool initiating, CallEnd acallend, string callId , ITrunkNotification trunkEnd, bool setConnectedState)
        {
            // Only acts for VoIP trunks when no end has been resolved yet; otherwise callEnd is
            // returned unchanged. textAssistance is passed by ref, so the caller sees the "Extn
            // <extension>, <name>" text built here.
            if (trunkEnd.IsVoip)
            {
                if (callEnd == null)
                {
                    if (initiating)
                    {
                        // For an initiating end, a CLI matching a known extension turns the trunk
                        // end into that user's end, on the user's own switch.
                        if (!string.IsNullOrEmpty(cli))
                        {
                            Galdevia.Sbcc.Notification.IUserNotification userend = deviceHandler.GetUserObjectByExtension(cli);
                            if (userend != null)
                            {
                                textAssistance = "Extn " + userend.Extension + ", " + userend.Name;
                                return UpdateUserCallEnd(callNotification, ref callEnd, deviceHandler, userend.SwitchIdentifier, callId, textAssistance, initiating, acallend, setConnectedState, IsBusyOnHoldSupported(deviceHandler));
                            }
                        }
                        if (acall != null)
                        {
                            if (acall.callerId != null && acall.callerName != null)
                            {

                                // Caller id and name must both be present. A known extension is
                                // used as above; otherwise the text is built from the raw values,
                                // so id 201 and name "Reception" give "Extn 201, Reception", which
                                // UserInformationFromUserList parses back into an identifier.
                                Galdevia.Sbcc.Notification.IUserNotification userend = deviceHandler.GetUserObjectByExtension(acall.callerId.ToString());
                                if (userend != null)
                                {
                                    textAssistance = "Extn " + userend.Extension + ", " + userend.Name;
                                    return UpdateUserCallEnd(callNotification, ref callEnd, deviceHandler, userend.SwitchIdentifier, callId, textAssistance, initiating, acallend, setConnectedState, IsBusyOnHoldSupported(deviceHandler));
                                }
                                textAssistance = "Extn " + acall.callerId + ", " + acall.callerName;
                                return UpdateUserCallEnd(callNotification, ref callEnd, deviceHandler, switchIdentifier, callId, textAssistance, initiating, acallend, setConnectedState, IsBusyOnHoldSupported(deviceHandler));
                            }
                        }
                        // Text Assistance
                        bool mustHaveEnd = false;
                        // A CLI, caller id or caller name means an identity was expected. Without
                        // any of them and without a destination, the end is treated as an outgoing
                        // VoIP call.
                        if (!string.IsNullOrEmpty(cli))
                        {
                            mustHaveEnd = true;
                        }

                        if (acall != null)
                        {
                            if (acall.callerId != null)
                            {
                                mustHaveEnd = true;
                            }
                            if (acall.callerName != null)
                            {
                                mustHaveEnd = true;
                            }
                        }
                        if (!mustHaveEnd)
                        {
                            // is this an outgoing call, do we have myend as destination
                            bool callToTrunk = CheckForDestination(acall);
                            if (!callToTrunk)
                            {
                                // this is a voip outgoing call
                                return ReturnVoipTrunk(callNotification, deviceHandler, callEnd, switchIdentifier, acall, acallend, initiating, setConnectedState);
                            }
                        }
                    }
                    else
                    {

                        // For a receiving end, the routing targets are tried: the last user target
                        // before the first, else a queue from the last or first group target, else
                        // a queue from the source group target; a queue found gets its state at
                        // once.
                        if (acall != null)
                        {
                            if (acall.getCallRoutingInfo() != null)
                            {
                                CallRoutingInfo routingInfo = acall.getCallRoutingInfo();
                                if (routingInfo.getFirstUserTarget() != null)
                                {
                                    Galdevia.Sbcc.Notification.IUserNotification userend = null;
                                    if (routingInfo.getLastUserTarget() != null)
                                    {
                                        userend = deviceHandler.GetUserObject(switchIdentifier, routingInfo.getLastUserTarget().ToString());
                                    }
                                    else
                                    {
                                        userend = deviceHandler.GetUserObject(switchIdentifier, routingInfo.getFirstUserTarget().ToString());
                                    }
                                    if (userend != null)
                                    {
                                        textAssistance = "Extn " + userend.Extension + ", " + userend.Name;
                                        return UpdateUserCallEnd(callNotification, ref callEnd, deviceHandler, userend.SwitchIdentifier, callId, textAssistance, initiating, acallend, setConnectedState, IsBusyOnHoldSupported(deviceHandler));
                                    }
                                }
                                else if (routingInfo.firstGroupTarget != null)
                                {
                                    if (routingInfo.getLastGroupTarget() != null)
                                    {
                                        callEnd = deviceHandler.GetQueueObject(switchIdentifier, eventTime, routingInfo.getLastGroupTarget().ToString());
                                        if (callEnd != null)
                                        {
                                            UpdateDeviceCallEnd(callNotification, callEnd, switchIdentifier, callId, acallend, initiating, setConnectedState);
                                        }
                                    }
                                    else
                                    {
                                        callEnd = deviceHandler.GetQueueObject(switchIdentifier, eventTime, routingInfo.getFirstGroupTarget().ToString());
                                        if (callEnd != null)
                                        {
                                            UpdateDeviceCallEnd(callNotification, callEnd, switchIdentifier, callId, acallend, initiating, setConnectedState);
                                        }
                                    }
                                }
                                else if (routingInfo.getSourceGroupTarget() != null)
                                {
                                    callEnd = deviceHandler.GetQueueObject(switchIdentifier, eventTime, routingInfo.getSourceGroupTarget().ToString());
                                    if (callEnd != null)
                                    {
                                        UpdateDeviceCallEnd(callNotification, callEnd, switchIdentifier, callId, acallend, initiating, setConnectedState);
                                    }
                                }
                                // Without a number dialled or digits, ReturnVoipTrunk applies the
                                // end's state to whatever queue was found, or returns null when
                                // none was.
                                bool mustHaveEnd = false;
                                if (acall.numberDialed != null)
                                {
                                    mustHaveEnd = true;
                                }
                                else if (acall.digitsToCO != null)
                                {
                                    mustHaveEnd = true;
                                }
                                if (!mustHaveEnd)
                                {
                                    // this is a voip outgoing call
                                    return ReturnVoipTrunk(callNotification, deviceHandler, callEnd, switchIdentifier, acall, acallend, initiating, setConnectedState);
                                }

                            }
                        }
                    }
                }
            }
            return callEnd;
        }
        /// <summary>
        /// Is a destination presented for the call
        /// </summary>
        /// <param name="acall"></param>
        /// <returns></returns>
        private static bool CheckForDestination(Call acall)
        {
            // True if the receiving end names any user, trunk, queue, mailbox, AA or voicemail
            // entry point, or if routing has a first group, user or AA target.
            bool callTargetPresented = false;
            if (acall != null)
            {
                if (acall.rEnd != null)
                {
                    if (acall.rEnd.getUsers() != null)
                    {
                        if (!acall.rEnd.getUsers().isEmpty())
                        {
                            callTargetPresented = true;
                        }
                    }
                    if (acall.rEnd.getTrunks() != null)
                    {
                        if (!acall.rEnd.getTrunks().isEmpty())
                        {
                            callTargetPresented = true;
                        }
                    }
                    if (acall.rEnd.getQueueName() != null)
                    {
                        callTargetPresented = true;
                    }
                    if (acall.rEnd.getMailbox() != null)
                    {
                        callTargetPresented = true;
                    }
                    if (acall.rEnd.getAAName() != null)
                    {
                        callTargetPresented = true;
                    }
                    if (acall.rEnd.getVmEntryPoint() != null)
                    {
                        callTargetPresented = true;
                    }
                }
                if (acall.callRoutingInfo != null)
                {
                    if (acall.callRoutingInfo.firstGroupTarget != null)
                    {
                        callTargetPresented = true;
                    }
                    if (acall.callRoutingInfo.firstUserTarget != null)
                    {
                        callTargetPresented = true;
                    }
                    if (acall.callRoutingInfo.firstAATarget != null)
                    {
                        callTargetPresented = true;
                    }
                }
            }
            return callTargetPresented;
        }


        private static IBaseNotification ReturnHostedVoipTrunk(CallNotification callNotification, IBaseNotification callEnd, IDeviceHandler deviceHandler, int switchIdentifier, Call acall, bool initiating, CallEnd acallend, ITrunkNotification trunkEnd, bool setConnectedState)
        {
            // An SCN switch identifier of -1 or 0 means there is no peer, giving null. Otherwise
            // the identifier is recorded on the matching side even when the host is unavailable,
            // but the trunk is only returned when the host is available.
            if (trunkEnd.SCNSwitchIdentifier == -1 || trunkEnd.SCNSwitchIdentifier == 0)
            {
                return null;
            }
            else
            {
                if (initiating)
                {
                    callNotification.IntitiatingSCNSwitchIdentifier = trunkEnd.SCNSwitchIdentifier;
                    if (deviceHandler.HostAvailable(trunkEnd.SCNSwitchIdentifier))
                    {
                        // callEnd here is the trunk notification found by UpdateTrunkCallEnd, so
                        // its state is applied again through ReturnVoipTrunk.
                        return ReturnVoipTrunk(callNotification, deviceHandler, callEnd, switchIdentifier, acall, acallend, initiating, setConnectedState);
                    }


                }
                else
                {
                    callNotification.ReceivingSCNSwitchIdentifier = trunkEnd.SCNSwitchIdentifier;
                    if (deviceHandler.HostAvailable(trunkEnd.SCNSwitchIdentifier))
                    {
                        return ReturnVoipTrunk(callNotification, deviceHandler, callEnd, switchIdentifier, acall, acallend, initiating, setConnectedState);
                    }

                }
            }
            return null;
        }
        /// <summary>
        /// Create Return Voip trunk
        /// </summary>
        /// <param name="deviceHandler"></param>
        /// <param name="trunkEnd"></param>
        /// <param name="switchIdentifier"></param>
        /// <param name="acall"></param>
        /// <returns></returns>
        private static IBaseNotification ReturnVoipTrunk(ICallNotification callSource, IDeviceHandler deviceHandler, Galdevia.Sbcc.Notification.IBaseNotification trunkEnd, int switchIdentifier, Call acall, CallEnd acallend, bool initiating, bool setConnectedState)
        {
            // With an end state, the state and the device state are applied through
            // UpdateDeviceCallEnd. Without one, or without an end, only the notification gets
            // XX_NET_NO_SIGNAL and the device is left alone. A null end gives null.
            if (trunkEnd != null)
            {
                if (acallend != null)
                {
                    if (acallend.getEndState() != null)
                    {
                        string callId = string.Empty;
                        if (acall != null && acall.callId != null)
                        {
                            callId = acall.callId.ToString();
                        }
                        UpdateDeviceCallEnd(callSource, trunkEnd, switchIdentifier, callId, acallend, initiating, setConnectedState);
                    }
                    else
                    {
                        callSource.SetCallEndState(trunkEnd, CallState.XX_NET_NO_SIGNAL);
                    }
                }
                else
                {
                    callSource.SetCallEndState(trunkEnd, CallState.XX_NET_NO_SIGNAL);
                }
                return trunkEnd;
            }
            else
            {
                return null;
            }
        }



        /// <summary>
        /// Update the User End of the call
        /// </summary>
        /// <param name="callNotification"></param>
        /// <param name="callEnd"></param>
        /// <param name="deviceHandler"></param>
        /// <param name="switchIdentifier"></param>
        /// <param name="callId"></param>
        /// <param name="setConnectedState"></param>
        /// <param name="acallend"></param>
        /// <param name="initiating"></param>
        /// <returns></returns>
        private static Galdevia.Sbcc.Notification.IBaseNotification UpdateUserCallEnd(CallNotification callNotification, ref Galdevia.Sbcc.Notification.IBaseNotification callEnd, IDeviceHandler deviceHandler, int switchIdentifier, string callId, string textAssistance, bool initiating, CallEnd acallend, bool setConnectedState, bool supportBusyOnHold)
        {
            System.Collections.ObjectModel.Collection<CSTASimpleIdentifier> _csl = new System.Collections.ObjectModel.Collection<CSTASimpleIdentifier>();
            // Builds the identifier list, recording SCN peer data on the way, then resolves the
            // user notification. The extension is found by the user's name on the end's switch to
            // work out which of its calls is the active one.
            _csl = GetUserList(callNotification, switchIdentifier, textAssistance, initiating, acallend);
            if (_csl != null)
            {
                Galdevia.Sbcc.Notification.IUserNotification userEnd = deviceHandler.GetUserNotification(switchIdentifier, _csl);
                if (userEnd != null)
                {
                    data.objects.Switch _swObject = acallend.getSw();
                    if (_swObject != null)
                    {
                        data.objects.Extension _extensionObj = Galdevia.Sbcc.Devices.ExtensionView.FindExtension(_swObject, userEnd.Name);
                        if (_extensionObj != null)
                        {
                            int _activeCallCount = _extensionObj.GetCallCount();
                            string _dsCallId = GetCurrentCallId(callNotification);
                            // More than one call on the extension selects the busy-on-hold path;
                            // the call count is stored on the user either way.
                            bool _busyOnHold = (_activeCallCount > 1) ? true : false;
                            userEnd.ActiveCallCount = _activeCallCount;
                            if (!_busyOnHold)
                            {
                                Call _activeCall = null;
                                try
                                {
                                    // With a single call, the active call is used, else the oldest
                                    // call. Lookup errors are swallowed and leave the call null.
                                    _activeCall = _extensionObj.GetActiveCall();
                                    if (_activeCall != null)
                                    {
                                        int _activeCallId = _activeCall.getCallId().getIntValue();
                                        if (_activeCallId != 0)
                                        { 
                                        userEnd.LastActiveCallIdentifier = _activeCallId;
                                       }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                if (_activeCall == null)
                                {
                                    try
                                    {
                                        _activeCall = _extensionObj.GetOldestCall();
                                        if (_activeCall != null)
                                        {
                                            int _activeCallId = _activeCall.getCallId().getIntValue();
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                                // The call counts as active when its id text equals the
                                // notification's current id (NewCallId before CallId), or when no
                                // call was found at all.
                                bool _dsIsActiveCall = true;
                                if (_activeCall != null)
                                {
                                    if (!_activeCall.callId.ToString().Equals(_dsCallId))
                                    {
                                        _dsIsActiveCall = false;
                                    }
                                }
                                if (_dsIsActiveCall)
                                {
                                    if (initiating)
                                    {
                                        callNotification.InitiatingEndIsActiveCall = true;
                                    }
                                    else
                                    {
                                        callNotification.ReceivingEndIsActiveCall = true;
                                    }
                                }
                                else
                                { 
                                    if (initiating)
                                    {
                                        callNotification.InitiatingEndIsActiveCall = false;
                                    }
                                    else
                                    {
                                        callNotification.ReceivingEndIsActiveCall = false;
                                    }
                                }
                            }
                            else
                            {
                                Call _activeCall = null;
                                try
                                {
                                    // With several calls, the active call is preferred. Without
                                    // one and with busy-on-hold supported, a remembered call still
                                    // on hold makes the current call the active one and its id the
                                    // remembered id; if the remembered call is not held, the
                                    // latest call is used.
                                    _activeCall = _extensionObj.GetActiveCall();
                                    if (_activeCall != null)
                                    {
                                        int _activeCallId = _activeCall.getCallId().getIntValue();
                                        if (_activeCallId != 0)
                                        { 
                                         userEnd.LastActiveCallIdentifier = _activeCallId;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                if (_activeCall == null)
                                {
                                    try
                                    {
                                        // The current call's id comes from the end's parent, which
                                        // is cast to Call; any failure is swallowed and leaves no
                                        // active call.
                                        int activeCallid = ((data.objects.Call)acallend.getParent()).callId.getIntValue();
                                        if (supportBusyOnHold)
                                        {
                                            //use last active call id information in extension
                                            if (userEnd.LastActiveCallIdentifier != 0)
                                            {
                                                if (_extensionObj.isCallOnHold(userEnd.LastActiveCallIdentifier))
                                                {
                                                    if (userEnd.LastActiveCallIdentifier != activeCallid)
                                                    {
                                                       
                                                        userEnd.LastActiveCallIdentifier = activeCallid;
                                                    }
                                                    _activeCall = (data.objects.Call)acallend.getParent();
                                                }
                                                else
                                                {
                                                    _activeCall = _extensionObj.GetLatestCall();
                                                }
                                            }
                                        }
                                        // Otherwise the oldest call is used, moving on to the
                                        // oldest other call when that one is a call-listen call
                                        // whose receiving end is in VDN_CONFIRM.
                                        if (_activeCall == null)
                                        {
                                            _activeCall = _extensionObj.GetOldestCall();
                                            bool isListeningCall = IsListeningCall(_activeCall);
                                            if (isListeningCall)
                                            {
                                                _activeCall = _extensionObj.GetOldestCallExceptCallListen();
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                                // This comparison uses Equals on the parent call object rather
                                // than id text. With no call found, the active-call flags keep
                                // whatever values they had.
                                if (_activeCall != null)
                                {
                                    data.objects.Call _currentCall = (data.objects.Call)acallend.getParent();
                                    if (_activeCall.Equals(_currentCall))
                                    {
                                        if (initiating)
                                        {
                                            callNotification.InitiatingEndIsActiveCall = true;
                                        }
                                        else
                                        {
                                            callNotification.ReceivingEndIsActiveCall = true;
                                        }
                                    }
                                    else
                                    {
                                        if (initiating)
                                        {
                                            callNotification.InitiatingEndIsActiveCall = false;
                                        }
                                        else
                                        {
                                            callNotification.ReceivingEndIsActiveCall = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (acallend.getEndState() != null)
                    {
                        // Call-listen states (VDN_CONFIRM, CALL_NODE_VIEW, VECTOR_VDN_VIEW) give
                        // either a voicemail object named after the user or null, per the
                        // TreatCallListenAsVoicemail rule. When reached from
                        // UpdateTargetPartyInformation, a null result sends it on to the trunk
                        // list.
                        if (acallend.getEndState().equals(CallPartyStateEnum.VDN_CONFIRM) || acallend.getEndState().equals(CallPartyStateEnum.CALL_NODE_VIEW) || acallend.getEndState().equals(CallPartyStateEnum.VECTOR_VDN_VIEW))
                            {
                            if (deviceHandler.CurrentConfiguration.BusinessRules.TreatCallListenAsVoicemail)
                            {
                                // Supporting the vectoring status
                                Galdevia.Sbcc.Notification.IBaseNotification _lastCallEnd = deviceHandler.GetVoicemailObject(switchIdentifier, userEnd.Name);
                                callEnd = _lastCallEnd;
                                UpdateDeviceCallEnd(callNotification, callEnd, switchIdentifier, callId, acallend, initiating, setConnectedState);
                            }
                            else
                            {
                                // Do not return the user end here, as it should be given to the listening device
                                callEnd = null;
                            } 
                        }
                        else
                        {
                            // Assigning the ref parameter also updates the caller's variable.
                            callEnd = userEnd;
                            UpdateDeviceCallEnd(callNotification, callEnd, switchIdentifier, callId, acallend, initiating, setConnectedState);
                        }
                        
                    }
                    else
                    {
                        // Without an end state, courtesy and mobile ends are marked CONNECTED; any
                        // other type returns callEnd as it came in.
                        if (acallend.type.equals(CallPartyTypeEnum.COURTESY))
                        {
                            callEnd = userEnd;
                           UpdateDeviceHelperCallEnd(callNotification, callEnd, switchIdentifier, callId, acallend);
                        }
                        else if (acallend.type.equals(CallPartyTypeEnum.MOBILE))
                        {
                            callEnd = userEnd;
                            UpdateDeviceHelperCallEnd(callNotification, callEnd, switchIdentifier, callId, acallend);
                        }
                    }
                }
            }
            return callEnd;
        }

        private static string GetCurrentCallId(CallNotification callNotification)
        {
            // NewCallId, set when the call has an original id, takes precedence over CallId.
            string _callId = string.Empty;
            if (string.IsNullOrEmpty(callNotification.NewCallId))
            {
                _callId = callNotification.CallId;
            }
            else
            {
                _callId = callNotification.NewCallId;
            }
            return _callId;
        }

        private static System.Collections.ObjectModel.Collection<CSTASimpleIdentifier> GetUserList(CallNotification callNotification, int switchIdentifier, string textAssistance, bool initiating, CallEnd acallend)
        {
            System.Collections.ObjectModel.Collection<CSTASimpleIdentifier> _csl = null;
            if (acallend != null)
            {
                if (acallend.getUsers() != null)
                {

                    CallEnd.UserList userList = acallend.getUsers();
                    if (userList.size() > 0)
                    {
                        object[] _values = (userList.values().toArray());
                        foreach (CallEnd.UserEntry userEntry in _values)
                        {
                            if (userEntry.getEndpointId() != null)
                            {
                                // Extract extension
                                string extname = string.Empty;
                                string extnum = string.Empty;
                                // For each user entry with an endpoint id, the assistance text is
                                // split on commas and its second part, trimmed, is compared with
                                // the entry's user name: "Extn 201, Reception" gives "Reception".
                                if (!string.IsNullOrEmpty(textAssistance))
                                {
                                    string[] textInformation = textAssistance.Split(',');
                                    if (textInformation.Length > 1)
                                    {
                                        extname = textInformation[0].Replace("Extn ", "");
                                        extnum = textInformation[1].Trim();
                                    }
                                }
                                // A matching name, or a list of exactly one user, records that
                                // entry's endpoint as the SCN peer and this switch as the SCN
                                // switch for that side.
                                if (userEntry.getUserName() != null && userEntry.getUserName().ToString().Equals(extnum))
                                {
                                    SetSCNPeerPoints(callNotification, initiating, userEntry.getEndpointId());
                                    // record id information
                                    if (initiating)
                                    {
                                        callNotification.IntitiatingSCNSwitchIdentifier = switchIdentifier;
                                    }
                                    else
                                    {
                                        callNotification.ReceivingSCNSwitchIdentifier = switchIdentifier;
                                    }
                                }
                                else
                                {
                                    if(userList.size() == 1)
                                    {
                                        SetSCNPeerPoints(callNotification, initiating, userEntry.getEndpointId());
                                        // record id information
                                        if (initiating)
                                        {
                                            callNotification.IntitiatingSCNSwitchIdentifier = switchIdentifier;
                                        }
                                        else
                                        {
                                            callNotification.ReceivingSCNSwitchIdentifier = switchIdentifier;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Identifiers then come from UserInformationFromUserList; without a user list,
                    // only the assistance text can supply them.
                    _csl = UserInformationFromUserList(userList, textAssistance);
                }
                else
                {
                   _csl = UserInformationFromUserList(null, textAssistance);
                }
            }
            else
            {
                _csl = UserInformationFromUserList(null, textAssistance);
            }

            return _csl;
        }

        private static bool IsListeningCall(Call acall)
        {
            // True only when the call's receiving end is in VDN_CONFIRM state; a null call or end
            // gives false.
            bool initialCall = false;
            if (acall != null)
            {
                if (acall.rEnd != null)
                {
                    if (acall.rEnd.endState != null)
                    {
                        if (acall.rEnd.endState.equals(CallPartyStateEnum.VDN_CONFIRM))
                        {
                            initialCall = true;
                        }
                    }
                }
            }
            return initialCall;
        }

        /// <summary>
        /// Update the device based on the callnotification, set the threshold for the states of the call.
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="switchIdentifier"></param>
        /// <param name="callId"></param>
        /// <param name="acallend"></param>
        /// <param name="initiating"></param>
        /// <param name="setConnectedState"></param>
        public static void UpdateDeviceCallEnd(ICallNotification callSource, Galdevia.Sbcc.Notification.IBaseNotification callEnd, int switchIdentifier, string callId, CallEnd acallend, bool initiating, bool setConnectedState)
        {
            // Applies one converted state twice: to the notification for this end and, through
            // StateToUserState, to the device. callSource must be non-null whenever both other
            // arguments are.
            if (callEnd != null)
            {
                if (acallend != null)
                {
                    // Check the state of the call end
                    CallState endState = RetrieveConvertedCallState(callEnd, acallend, initiating, setConnectedState);
                    callSource.SetCallEndState(callEnd, endState);
                    // update the end state of the device as well.
                    callEnd.ApplyState(CallStates.StateToUserState(endState));
                }
            }
        }
        /// <summary>
        /// This is the way to check the mapping of the call states and check if its an incoming or out going call, so that the corresponding device works out the log status.
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="acallend"></param>
        /// <param name="initiating"></param>
        /// <returns></returns>
        private static CallState RetrieveConvertedCallState(Galdevia.Sbcc.Notification.IBaseNotification callEnd, CallEnd acallend, bool initiating, bool setConnectedState)
        {
            // setConnectedState overrides the switch state first, so the trunk mapping below sees
            // CONNECTED. Trunk and VoIP initiating ends map OFFERED, DELIVERED and ACTIVE to
            // ACTIVE; receiving ones map only OFFERED. A receiving trunk in OFFERED becomes
            // ACTIVE, or CONNECTED when setConnectedState is true.
            CallState endState = CallEndStateConversion(acallend.getEndState());
            if (setConnectedState)
            {
                endState = CallState.CONNECTED;
            }
            if (initiating)
            {
                if (callEnd.Type == NotificationType.trunk || callEnd.Type == NotificationType.voip)
                {
                    switch (endState)
                    {
                        case CallState.OFFERED:
                        case CallState.DELIVERED:
                        case CallState.ACTIVE:
                            endState = CallState.ACTIVE;

                            break;
                    }
                }
            }
            else
            {
                if (callEnd.Type == NotificationType.trunk || callEnd.Type == NotificationType.voip)
                {
                    switch (endState)
                    {
                        case CallState.OFFERED:
                            endState = CallState.ACTIVE;

                            break;
                    }
                }
            }
            return endState;
        }

        /// <summary>
        /// Update the call end state of a helper device end
        /// </summary>
        /// <returns></returns>
        public static void UpdateDeviceHelperCallEnd(ICallNotification callSource,Galdevia.Sbcc.Notification.IBaseNotification callEnd, int switchIdentifier, string callId, CallEnd acallend)
        {
            // Always uses CONNECTED and ignores the end's own state; nothing happens when callEnd
            // or acallend is null.
            if (callEnd != null)
            {
                if (acallend != null)
                {
                    CallState endState = CallState.CONNECTED;
                    callSource.SetCallEndState(callEnd, endState);
                    // update the end state of the device as well.
                        callEnd.ApplyState(CallStates.StateToUserState(endState));
                }
            }

           
        }
        #endregion
    }
}
