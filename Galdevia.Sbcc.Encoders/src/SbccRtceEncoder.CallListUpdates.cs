/*
 * Keeps the encoder's shared table of call records up to date and turns each call event into
 * changes to one record. The table is keyed by the call identifier as a string, and rtceListLock
 * guards additions and enumeration. Lookups go through the RetrieveCallListItem overloads, which
 * either find a record or, when allowed, add an empty one and report this through the created
 * flag. UpdateCallList is the main path: it resets per-event flags, passes clearing or
 * non-clearing events to helpers, may split a held call, builds both call ends, decides which
 * changes are worth sending and sends call data and network updates. It calls CleanUp on each exit
 * from its try block. GetActiveRTCECalls and GetCallGuid are read-only views over the same table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Galdevia.Sbcc.State;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.CSTA;
using Galdevia.Sbcc.Rtce.Objects;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.SwitchMaintenance;
using Galdevia.Sbcc.EventLogging;

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using CallList = Galdevia.Sbcc.Rtce.Objects.CallList;
using CallEnd = Galdevia.Sbcc.Rtce.Objects.CallEnd;



namespace Galdevia.Sbcc.Encoders
{
    /// <summary>
    /// Defines the <see cref="SbccRtceEncoder" />
    /// Implements the <see cref="Galdevia.Sbcc.Encoders.BaseEncoder" />
    /// Implements the <see cref="Galdevia.Sbcc.Calls.ICallEncoder" />
    /// Implements the <see cref="Galdevia.Sbcc.Database.IStaticEncoder" />
    /// </summary>
    public partial class SbccRtceEncoder : BaseEncoder, ICallEncoder, IStaticEncoder
    {
        /// <summary>
        /// The GetActiveRTCECalls
        /// </summary>
        /// <param name="switchIdentifier">The switchIdentifier<see cref="int"/></param>
        /// <returns>The <see cref="List{CallList}"/></returns>
        public List<CallList> GetActiveRTCECalls(int switchIdentifier)
        {
            // The result holds the values returned by Clone, not the stored records, and a switch
            // with no matching records gives an empty list, never null.
            List<CallList> allCalls = new List<CallList>();

            // The lock stops this enumeration from overlapping the Add in RetrieveCallListItem,
            // which takes the same lock; changing a Dictionary while a foreach enumerates it
            // throws InvalidOperationException.
            lock (rtceListLock)
            {
                foreach (KeyValuePair<string, CallList> item in rtceList)
                {
                    CallList call = item.Value;

                    if (call.SwitchID == switchIdentifier)
                    {
                        bool isActive = true;

                        // A record counts as active only while DestroyDate still holds
                        // DateTime.MinValue; any destroy date that has been set excludes it,
                        // whatever its value.
                        if (!call.DestroyDate.Equals(DateTime.MinValue))
                        {
                            isActive = false;
                        }

                        if (isActive)
                        {
                            CallList clone = (CallList)call.Clone();

                            allCalls.Add(clone);
                        }
                    }
                }
            }

            return allCalls;
        }

        /// <summary>
        /// The GetCallGuid
        /// </summary>
        /// <param name="switchIdentifier">The switchIdentifier<see cref="int"/></param>
        /// <param name="callIdentifier">The callIdentifier<see cref="int"/></param>
        /// <returns>The <see cref="Guid"/></returns>
        public Guid GetCallGuid(int switchIdentifier, int callIdentifier)
        {
            // The lookup below never creates a record, so this flag is only needed by the
            // signature and its value is ignored.
            bool unimportant = false;

            // The key is the decimal text of callIdentifier, so 4711 becomes "4711";
            // switchIdentifier only appears in the trace text inside the lookup, so records are
            // matched by call identifier alone.
            CallList call = RetrieveCallListItem(switchIdentifier, callIdentifier.ToString(), false, ref unimportant);

            if (call != null)
            {
                return call.CallListUID;
            }

            // Guid.Empty is the answer when no record exists for the call identifier.
            return Guid.Empty;
        }

        /// <summary>
        /// The RetrieveCallListItem
        /// </summary>
        /// <param name="switchId">The switchId<see cref="int"/></param>
        /// <param name="callId">The callId<see cref="string"/></param>
        /// <param name="created">The created<see cref="bool"/></param>
        /// <returns>The <see cref="CallList"/></returns>
        private CallList RetrieveCallListItem(int switchId, string callId, ref bool created)
        {
            // Overload used for event handling: it passes allowCreation as true, so a missing call
            // identifier always ends with a new empty record and created set to true.
            return RetrieveCallListItem(switchId, callId, true, ref created);
        }

        /// <summary>
        /// The RetrieveCallListItem
        /// </summary>
        /// <param name="switchId">The switchId<see cref="int"/></param>
        /// <param name="callId">The callId<see cref="int"/></param>
        /// <returns>The <see cref="CallList"/></returns>
        private CallList RetrieveCallListItem(int switchId, int callId)
        {
            // Read-only overload: it converts the number to its string key and disallows creation,
            // so a missing record gives null; the created flag is thrown away.
            string strCall = Convert.ToString(callId);
            bool unimportant = false;

            return RetrieveCallListItem(switchId, strCall, false, ref unimportant);
        }

        /// <summary>
        /// The IsAnActiveCall
        /// </summary>
        /// <param name="call">The call<see cref="CallList"/></param>
        /// <returns>The <see cref="bool"/></returns>
        private bool IsAnActiveCall(CallList call)
        {
            // The call starts as active and turns inactive only for a null record, for the first
            // two ends both being Cleared, or for a single end flagged IEndFlag; a null or empty
            // EndList leaves the call active.
            bool isActive = true;

            if (call == null)
            {
                isActive = false;
            }
            else
            {
                // Only EndList[0] and EndList[1] are compared, so ends three and later never
                // affect the result; for example, a Cleared end paired with a Held end keeps the
                // call active.
                if (call.EndList != null && call.EndList.Count > 1)
                {
                    CallEnd initiatingEnd = call.EndList[0];
                    CallEnd receivingEnd = call.EndList[1];

                    if (initiatingEnd.StateID == (int)CallState.Cleared && receivingEnd.StateID == (int)CallState.Cleared)
                    {
                        isActive = false;
                    }
                }
                else if (call.EndList != null && call.EndList.Count == 1 && call.EndList[0].IEndFlag)
                {
                    isActive = false;
                }
            }

            return isActive;
        }

        /// <summary>
        /// The RetrieveCallListItem
        /// </summary>
        /// <param name="switchId">The switchId<see cref="int"/></param>
        /// <param name="callId">The callId<see cref="string"/></param>
        /// <param name="allowCreation">The allowCreation<see cref="bool"/></param>
        /// <param name="created">The created<see cref="bool"/></param>
        /// <returns>The <see cref="CallList"/></returns>
        private CallList RetrieveCallListItem(int switchId, string callId, bool allowCreation, ref bool created)
        {
            // created is reset first, so a caller that reuses its variable never sees a leftover
            // true when the record already existed or creation was refused.
            created = false;

            CallList cl = null;

            // The dictionary key is the call identifier string alone; switchId is used only for
            // the host address in the trace lines below.
            if (rtceList.ContainsKey(callId))
            {
                rtceList.TryGetValue(callId, out cl);
            }
            else
            {
                if (allowCreation)
                {
                    // A new record is added with default contents, and the caller learns through
                    // created that the record starts empty.
                    cl = new CallList();

                    lock (rtceListLock)
                    {
                        rtceList.Add(callId, cl);
                    }

                    created = true;
                }
            }

            // Both trace forms record the host address, the key and the created flag; the failed
            // form appears only when the key was missing and creation was not allowed.
            if (cl != null)
            {
                TraceLogger.CallsTrace(string.Format("RetrieveCallListItem[{0}] - CallID:{1}, created={2}",
                        HostIPAddress(switchId), callId, created));
            }
            else
            {
                TraceLogger.CallsTrace(string.Format("RetrieveCallListItem[{0}] failed - CallID:{1}, created={2}",
                        HostIPAddress(switchId), callId, created));
            }

            return cl;
        }


        /// <summary>
        /// The validIdentifier
        /// </summary>
        /// <param name="device">The device<see cref="IBaseNotification"/></param>
        /// <param name="switchIdentifier">The switchIdentifier<see cref="int"/></param>
        /// <returns>The <see cref="bool"/></returns>
        private bool validIdentifier(IBaseNotification device, int switchIdentifier)
        {
            // Result by device type: null gives false; Extension and AcdEquipment need a non-empty
            // Name or Extension; Huntgroup, ExternalDevice, AnnouncementDevice, VoiceMailSystem
            // and Ccd are accepted; Trunk, Sip, VectorDirectoryNumber and any type not listed fall
            // through to false.
            if (device != null)
            {
                switch (device.Type)
                {
                    case NotificationType.Extension:
                        {
                            // For example, an extension whose Name is empty and whose Extension is
                            // null is rejected, while one with only an Extension value passes.
                            if (string.IsNullOrEmpty(device.Name) && string.IsNullOrEmpty(device.Extension))
                            {
                                return false;
                            }

                            // Both outcomes of HostedBySwitch return true here, as they do for
                            // AcdEquipment and Huntgroup below, so switchIdentifier does not
                            // change the result.
                            if (device.HostedBySwitch(switchIdentifier))
                            {
                                return true;
                            }

                            return true;
                        }
                    case NotificationType.AcdEquipment:
                        {
                            if (string.IsNullOrEmpty(device.Name) && string.IsNullOrEmpty(device.Extension))
                            {
                                return false;
                            }

                            if (device.HostedBySwitch(switchIdentifier))
                            {
                                return true;
                            }

                            return true;
                        }
                    case NotificationType.Huntgroup:
                        {
                            if (device.HostedBySwitch(switchIdentifier))
                            {
                                return true;
                            }

                            return true;
                        }
                    case NotificationType.ExternalDevice:
                        {
                            return true;
                        }
                    case NotificationType.AnnouncementDevice:
                    case NotificationType.VoiceMailSystem:
                        {
                            return true;
                        }
                    case NotificationType.Ccd:
                        {
                            return true;
                        }
                    case NotificationType.Trunk:
                    case NotificationType.Sip:
                    case NotificationType.VectorDirectoryNumber:
                        // These types leave the switch and reach the final false, the same result
                        // as an unrecognised type.
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// The UpdateCallList
        /// </summary>
        /// <param name="callSource">The callSource<see cref="ICallNotification"/></param>
        /// <param name="switchId">The switchId<see cref="int"/></param>
        /// <param name="referenceId">The referenceId<see cref="string"/></param>
        /// <param name="transactionValue">The transactionValue<see cref="long"/></param>
        /// <param name="callId">The callId<see cref="string"/></param>
        /// <param name="initiatingDevice">The initiatingDevice<see cref="IBaseNotification"/></param>
        /// <param name="receivingDevice">The receivingDevice<see cref="IBaseNotification"/></param>
        /// <param name="callNumbers">The callNumbers<see cref="CSTADigitsIdentifier"/></param>
        /// <param name="callRouting">The callRouting<see cref="CSTARoutingIdentifier"/></param>
        /// <param name="eventTime">The eventTime<see cref="DateTime"/></param>
        /// <param name="destroyTime">The destroyTime<see cref="DateTime"/></param>
        /// <param name="created">The created<see cref="bool"/></param>
        /// <param name="cl">The cl<see cref="CallList"/></param>
        /// <returns>The <see cref="bool"/></returns>
        private bool UpdateCallList(ICallNotification callSource, int switchId, string referenceId, long transactionValue, string callId, IBaseNotification initiatingDevice, IBaseNotification receivingDevice, CSTADigitsIdentifier callNumbers, CSTARoutingIdentifier callRouting, DateTime eventTime, DateTime destroyTime, bool created, ref CallList cl)
        {
            // A null record ends the update at once, with a trace and false, before the try block,
            // so CleanUp is not run on this path.
            if (cl == null)
            {
                TraceLogger.CallsTrace(string.Format("\nUpdateCallList[{0}] - CallID:{1}, cl is NULL", HostIPAddress(switchId), callId));

                return false;
            }

            int previousCallId = cl.CallID;

            if (callSource != null)
            {
                // NewCallId is stored only when it parses to a number different from the record's
                // CallID; int.Parse throws FormatException for non-numeric text, and because this
                // runs before the try block, that exception reaches the caller.
                if (!string.IsNullOrEmpty(callSource.NewCallId))
                {
                    int currentCallId = int.Parse(callSource.NewCallId);
                    if (currentCallId != cl.CallID)
                    {
                        cl.NewCallId = currentCallId;
                    }
                }

                // The active-end markers are copied on each event and are later pushed onto the
                // built ends when a change is about to be sent.
                cl.InitiatingEndIsActiveCall = callSource.InitiatingEndIsActiveCall;
                cl.ReceivingEndIsActiveCall = callSource.ReceivingEndIsActiveCall;
            }

            // Each ThisTime flag is reset before any processing, so it describes only what this
            // one event caused; later steps set them again, for example TransferIndexSetThisTime
            // further down.
            cl.FirstTransferSetThisTime = false;
            cl.ClearedQueueThisTime = false;
            cl.FirstTransferSetupAnsweredThisTime = false;
            cl.FirstQueueThisTime = false;
            cl.FirstAnsweredThisTime = false;
            cl.FirstOverflowedThisTime = false;
            cl.QueueDestinationChangedThisTime = false;
            cl.OutgoingAnsweredIndicationThisTime = false;
            cl.ClearedOverflowThisTime = false;
            cl.TransferIndexSetThisTime = false;
            cl.OverflowIndexSetThisTime = false;
            cl.VMTransferThisTime = false;

            // An end reported as Unavailable on either device marks the record as a transfer
            // return; this method only ever sets the flag and never clears it.
            if (callSource != null && callSource.Identifiers != null)
            {
                if (callSource.Identifiers.ReceivingDevice != null)
                {
                    CallState receivingEndState = callSource.GetCallEndState(callSource.Identifiers.ReceivingDevice);

                    if (receivingEndState == CallState.Unavailable)
                    {
                        cl.TransferReturn = true;
                    }
                }

                if (callSource.Identifiers.InitiatingDevice != null)
                {
                    CallState initiatingEndState = callSource.GetCallEndState(callSource.Identifiers.InitiatingDevice);

                    if (initiatingEndState == CallState.Unavailable)
                    {
                        cl.TransferReturn = true;
                    }
                }
            }

            // A voicemail flag raised by an annotation on the previous update lasts for one
            // update: the first two ends lose IsVoicemail and the marker is reset. Both are raised
            // again below only if UpdateVoicemailCallFlowData reports an annotation while
            // SendVoicemailFlagOnAnnotationChange is on.
            if (cl.VoicemailFlagSetByAnnotation)
            {
                if (cl.EndList != null)
                {
                    if (cl.EndList.Count >= 1)
                    {
                        cl.EndList[0].IsVoicemail = false;
                    }

                    if (cl.EndList.Count >= 2)
                    {
                        cl.EndList[1].IsVoicemail = false;
                    }
                }
                cl.VoicemailFlagSetByAnnotation = false;
            }

            // The status line is traced before any helper changes the record, so it shows the
            // record's state as the event arrived.
            StringBuilder buf = new StringBuilder();

            buf.AppendLine();
            buf.AppendLine(string.Format("UpdateCallList[{0}] - CallID:{1} - {2}",
                HostIPAddress(switchId), callId, Status(referenceId, cl)));

            TraceLogger.CallsTrace(buf.ToString());

            // Working state: blnHold gates the whole sending path, blnChange collects the change
            // from each stage, the two ReasonForChange values become AChange and BChange, and
            // blnIncomplete from the initiating end blocks sending.
            bool blnHold = false;
            bool blnChange = false;

            ReasonForChange rfcInit = ReasonForChange.None;
            ReasonForChange rfcRecv = ReasonForChange.None;
            bool blnIncomplete = false;

            DestroyState destroyType = DestroyState.DoNotDestroy;

            bool blnAlreadyDestroyed = false;
            bool blnProcess = false;

            // DestroyDate is captured before the helpers run, because UpdateClearingCallList may
            // change the record; the later destroy decisions compare against this earlier value.
            DateTime castedDate = cl.DestroyDate;

            // The SCN waiting state is captured now as well, so a change from waiting to not
            // waiting during this event can be detected after the ends are built.
            bool blnSCNWaiting = cl.SCNInformation.SCNWaiting;
            // Defaults to CallReleased; ProcessReceivingEnd can replace it through ref, and the
            // peer-endpoint check below can raise it to CallConnected.
            ReasonForNetworkInformation rfni = ReasonForNetworkInformation.CallReleased;

            if (cl.SCNInformation.SCNCallRelinquished)
            {
                TraceLogger.CallsTrace(string.Format("\nUpdateCallList[{0}] - CallID:{1}, call has been relinquished", HostIPAddress(switchId), callId));
            }

            try
            {
                UpdateSCNData(callRouting, cl);

                // The event is dispatched on two dates: a record that already has a DestroyDate is
                // treated as TransferReturn whatever the event; otherwise a MinValue destroyTime
                // means a non-clearing event and any other value a clearing one. For example, a
                // MinValue destroyTime with an unset DestroyDate goes to
                // UpdateNonClearingCallList.
                if (destroyTime == DateTime.MinValue)
                {
                    if (cl.DestroyDate != DateTime.MinValue)
                    {
                        destroyType = DestroyState.TransferReturn;
                    }
                    else
                    {
                        UpdateNonClearingCallList(callSource, switchId, callId, initiatingDevice, receivingDevice,
                            callRouting, ref eventTime, cl, ref created, ref blnHold, ref blnProcess);
                    }
                }
                else
                {
                    if (cl.DestroyDate != DateTime.MinValue)
                    {
                        destroyType = DestroyState.TransferReturn;
                    }
                    else
                    {
                        UpdateClearingCallList(ref destroyTime, cl, ref blnHold, ref destroyType);
                    }
                }

                // A receiving end reported as Held also turns blnHold on when the helpers did not
                // already set it.
                if (!blnHold && callSource != null && callSource.Identifiers != null)
                {
                    if (callSource.Identifiers.ReceivingDevice != null)
                    {
                        CallState receivingEndState = callSource.GetCallEndState(callSource.Identifiers.ReceivingDevice);

                        if (receivingEndState == CallState.Held)
                        {
                            blnHold = true;
                        }
                    }
                }

                // Everything up to the return of true sits inside this branch, so an event that
                // leaves blnHold false skips all end processing and falls through to the final
                // CleanUp and false.
                if (blnHold)
                {
                    bool initiatingTrunk = false;
                    bool receivingTrunk = false;

                    if (initiatingDevice != null)
                    {
                        if (initiatingDevice is ITrunkNotification)
                        {
                            initiatingTrunk = true;
                        }
                    }

                    if (receivingDevice != null)
                    {
                        if (receivingDevice is ITrunkNotification)
                        {
                            receivingTrunk = true;
                        }
                    }

                    // A trunk on the initiating side takes priority: an initiating trunk gives
                    // Outgoing, otherwise a receiving trunk gives Incoming, otherwise Local. For
                    // example, trunk to trunk gives Outgoing.
                    CallDirection forcedCallDirection = CallDirection.Unknown;

                    if (initiatingTrunk)
                    {
                        forcedCallDirection = CallDirection.Outgoing;
                    }
                    else if (receivingTrunk)
                    {
                        forcedCallDirection = CallDirection.Incoming;
                    }
                    else
                    {
                        forcedCallDirection = CallDirection.Local;
                    }

                    // For a fully supported call, the existing record is finished and then
                    // restarted: both ends go idle at eventTime, the end is sent, call data is
                    // removed, the dates and ends are cleared, and the record is filled again from
                    // this event as a split call.
                    if (CheckCallCategory(cl, forcedCallDirection) == CallDirectionSupport.SupportedFullCall)
                    {
                        if (cl.EndList.Count > 0)
                        {
                            cl.EndList[0].StateID = (short)CallStateName.neIdle;
                            cl.EndList[0].StateCreateDate = eventTime;
                            cl.EndList[0].DestroyDate = eventTime;

                            if (cl.EndList.Count > 1)
                            {
                                cl.EndList[1].StateID = (short)CallStateName.neIdle;
                                cl.EndList[1].StateCreateDate = eventTime;
                                cl.EndList[1].DestroyDate = eventTime;
                            }
                        }

                        // send the END
                        SendCallData(cl.SwitchID,
                            0,
                            cl.CallID.ToString(),
                            cl);

                        // RemoveCallData runs only after SendCallData, so the final idle state is
                        // sent before the stored call data is removed.
                        RemoveCallData(cl.SwitchID, cl.CallID.ToString());
                        cl.AttemptedToDestroy = 0;


                        //then clear cl and start off from there
                        cl.CreateDate = DateTime.MinValue;
                        cl.DestroyDate = DateTime.MinValue;
                        cl.MarkedForDestruction = false;

                        // created is forced to true so that InitialiseCreation and the end
                        // processing treat the reused record as a new call.
                        created = true;

                        cl.EndList.Clear();

                        UpdateNonClearingCallList(callSource, switchId, callId, initiatingDevice, receivingDevice,
                            callRouting, ref eventTime, cl, ref created, ref blnHold, ref blnProcess);


                        // After the rebuild, CLI and DDI swap values, so the number held as CLI is
                        // reported as DDI on the new call and the reverse.
                        string tempString = cl.CLI;
                        cl.CLI = cl.DDI;
                        cl.DDI = tempString;

                        // IsNewCallDueToSplit is checked further down, once the new call is first
                        // answered, to send the two catch-up snapshots.
                        cl.IsCallSplit = true;
                        cl.IsNewCallDueToSplit = true;
                    }

                    InitialiseCreation(switchId, callId, created, cl);

                    bool liStarted = false;
                    bool sendOnTransferBlindTransfer = false;
                    string logThisMo = "[" + referenceId + "]";

                    // A queued destruction on a record that had no DestroyDate when the event
                    // arrived puts Destroying at the start of the log and exempts the update from
                    // the numbers-only suppression below. A record that already had a DestroyDate,
                    // or a TransferReturn, is marked as already destroyed, which later clears
                    // blnChange.
                    if (destroyType == DestroyState.QueuedForDestruction)
                    {
                        if (castedDate == DateTime.MinValue)
                        {
                            liStarted = true;
                            logThisMo += "Destroying";
                            sendOnTransferBlindTransfer = true;
                        }
                        else
                        {
                            blnAlreadyDestroyed = true;
                        }
                    }
                    else if (destroyType == DestroyState.TransferReturn)
                    {
                        blnAlreadyDestroyed = true;
                    }
                    else
                    {
                        if (castedDate != DateTime.MinValue)
                        {
                            blnAlreadyDestroyed = true;
                        }
                    }

                    // OID and REL changes do not set blnChange here, but they still count as a
                    // numbers change in the cleanup and AChange steps below.
                    NumbersChanges numbersChange = NumbersChanges.None;
                    numbersChange = UpdateCallNumbers(initiatingDevice, callNumbers, cl);

                    if (numbersChange != NumbersChanges.None)
                    {
                        if (numbersChange != NumbersChanges.OID && numbersChange != NumbersChanges.REL)
                        {
                            blnChange = true;
                        }
                    }

                    // logThisMo collects a slash-separated list of changed parts after the
                    // reference; for example, reference R1 with a destroy, a numbers change and an
                    // initiator change gives "[R1]Destroying/CallNumbers/Initiator".
                    if (blnChange)
                    {
                        if (liStarted)
                        {
                            logThisMo += "/CallNumbers";
                        }
                        else
                        {
                            logThisMo += "CallNumbers";
                        }

                        liStarted = true;
                        blnChange = false;
                    }

                    CallEnd iEnd = null;
                    CallEnd rEnd = null;
                    bool processInitiatingEnd = false;
                    bool processReceivingEnd = false;
                    bool processIntermediateEnds = false;

                    List<CallEnd> intermediateEnds = null;

                    // CreateEnds supplies the initiating end, the receiving end and any
                    // intermediate ends, with a flag for each that tells the following steps
                    // whether that part must be processed.
                    CreateEnds(initiatingDevice, receivingDevice, eventTime, cl,
                        ref processInitiatingEnd, ref processReceivingEnd, ref processIntermediateEnds, ref iEnd, ref rEnd, ref intermediateEnds);

                    // This runs when the call was waiting on the SCN at the start of the event and
                    // no longer is: it applies the receiving agent's current state again with this
                    // call's details, skipping agent IDs 0 and -1.
                    if (blnSCNWaiting && blnSCNWaiting != cl.SCNInformation.SCNWaiting)
                    {
                        if (rEnd != null && rEnd.AgentID != 0 && rEnd.AgentID != -1)
                        {
                            IUserNotification user = CurrentDeviceHandler.GetUserObjectByIdentifier(rEnd.AgentID.ToString());

                            if (user != null)
                            {
                                user.ApplyState(user.State, eventTime, rEnd.HGID, rEnd.OriginalHGID, cl.CallListUID, cl.NumberDialled, transactionValue, false, false);
                            }
                        }
                    }

                    // ProcessInitiatingEnd must run before ProcessReceivingEnd: it gets
                    // processReceivingEnd and both ends, and its blnChange is read and reset
                    // before the receiving end reuses the same flag.
                    ProcessInitiatingEnd(callSource, switchId, initiatingDevice, receivingDevice, callRouting, ref eventTime,
                        transactionValue, ref destroyTime, created, cl, ref blnChange, ref rfcInit, ref blnIncomplete, destroyType,
                        processReceivingEnd, iEnd, rEnd);

                    if (blnChange)
                    {
                        if (liStarted)
                        {
                            logThisMo += "/Initiator";
                        }
                        else
                        {
                            logThisMo += "Initiator";
                        }

                        // An incomplete initiating end is logged whether or not it reported a
                        // change.
                        if (blnIncomplete)
                        {
                            logThisMo += "(incomplete)";
                        }

                        liStarted = true;
                        blnChange = false;
                    }
                    else
                    {
                        if (blnIncomplete)
                        {
                            logThisMo += "(incomplete)";
                        }
                    }

                    // ProcessReceivingEnd can also replace rfni, which sets the network reason
                    // sent further down.
                    ProcessReceivingEnd(callSource, switchId, receivingDevice, callRouting, ref eventTime, referenceId,
                        transactionValue, ref destroyTime, created, cl, ref blnChange, ref rfcRecv, destroyType,
                        processIntermediateEnds, iEnd, rEnd, intermediateEnds, blnProcess, ref rfni);

                    if (blnChange)
                    {
                        if (liStarted)
                        {
                            logThisMo += "/Receivor";
                        }
                        else
                        {
                            logThisMo += "Receivor";
                        }

                        liStarted = true;
                        blnChange = false;
                    }

                    // Any logged part makes the update a candidate for sending, unless the record
                    // was already destroyed, in which case only the log records it.
                    if (liStarted)
                    {
                        if (blnAlreadyDestroyed)
                        {
                            logThisMo += "/Already destroyed";
                        }
                        else
                        {
                            blnChange = true;
                        }
                    }

                    // Before sending, each end's ActiveEnd is set from the event's flag for that
                    // side.
                    if (blnChange)
                    {
                        if (iEnd != null)
                        {
                            if (callSource != null)
                            {
                                iEnd.ActiveEnd = callSource.InitiatingEndIsActiveCall;
                            }
                        }

                        if (rEnd != null)
                        {
                            if (callSource != null)
                            {
                                rEnd.ActiveEnd = callSource.ReceivingEndIsActiveCall;
                            }
                        }

                        // For example, with rfcInit and rfcRecv both None, no destroy started and
                        // a numbers change reported, blnChange becomes false, so a change to the
                        // numbers alone is not sent; the voicemail step below can still set it
                        // again.
                        if (rfcInit == ReasonForChange.None && rfcRecv == ReasonForChange.None && !sendOnTransferBlindTransfer)
                        {
                            //try to avoid processing without any notificiations

                            if (numbersChange != NumbersChanges.None)
                            {
                                blnChange = false;
                            }
                        }

                        // An already destroyed record is not sent from here, although a later
                        // voicemail annotation can set blnChange again.
                        if (blnAlreadyDestroyed)
                        {
                            blnChange = false;
                        }
                    }

                    // The speech path is set on every event that reaches this point, whether or
                    // not anything is sent.
                    SetCallSpeechPath(cl, iEnd, rEnd);

                    // A numbers change cleans up both ends fully. Otherwise, reasons on both sides
                    // clean up both ends fully; an initiating-only reason cleans the initiating
                    // end conditionally and the receiving end fully; no initiating reason cleans
                    // the initiating end fully and the receiving end conditionally.
                    if (blnChange)
                    {
                        if (numbersChange != NumbersChanges.None)
                        {
                            CleanupFirstNotifications(cl, iEnd);
                            CleanupFirstNotifications(cl, rEnd);
                        }
                        else
                        {
                            if (rfcInit != ReasonForChange.None)
                            {
                                if (rfcRecv == ReasonForChange.None)
                                {
                                    CleanupConditionalFirstNotifications(cl, iEnd);
                                    CleanupFirstNotifications(cl, rEnd);
                                }
                                else
                                {
                                    CleanupFirstNotifications(cl, iEnd);
                                    CleanupFirstNotifications(cl, rEnd);
                                }
                            }
                            else
                            {
                                CleanupFirstNotifications(cl, iEnd);
                                CleanupConditionalFirstNotifications(cl, rEnd);
                            }
                        }
                    }

                    // The voicemail flow data is tied to the initiating end when it holds a
                    // VMChannelID other than 0 or -1, otherwise to the receiving end; with no
                    // initiating end the id stays Guid.Empty even when a receiving end exists.
                    Guid guid = Guid.Empty;

                    if (iEnd != null)
                    {
                        if (iEnd.VMChannelID != 0 && iEnd.VMChannelID != -1)
                        {
                            guid = iEnd.CallEndUID;
                        }
                        else
                        {
                            if (rEnd != null)
                            {
                                guid = rEnd.CallEndUID;
                            }
                        }
                    }

                    // Once the receiving end is active on a record whose transfer index has been
                    // set, TransferIndexSetThisTime is raised; the record's TransferIndex is
                    // copied only when CallTransferIndex is non-zero and the end has no index yet.
                    if (rEnd != null)
                    {
                        if (rEnd.StateID == (int)CallStateName.neActive)
                        {
                            if (cl.HasSetTransferIndex)
                            {
                                cl.TransferIndexSetThisTime = true;

                                if (cl.CallTransferIndex != 0 && rEnd.TransferIndex == 0)
                                {
                                    rEnd.TransferIndex = cl.TransferIndex;
                                }
                            }
                        }
                    }

                    UpdateReceivingEndVoicemailFields(callSource, cl, destroyType, rEnd);

                    // A true result means a voicemail annotation applies. Business rules decide
                    // whether it is copied to the initiating end, whether the receiving end is
                    // flagged as voicemail for one update, and whether a queue destination change
                    // forces a database event; each copy sets blnChange and adds VoiceMail to that
                    // side's reason.
                    if (UpdateVoicemailCallFlowData(callRouting, eventTime, cl, guid))
                    {
                        if (CurrentConfiguration.BusinessRules.SendVoicemailAnnotationOnInitiatingEnd)
                        {
                            if (iEnd != null)
                            {
                                iEnd.VoicemailAnnotation = cl.VMGroupName;
                                blnChange = true;
                                rfcInit |= ReasonForChange.VoiceMail;
                            }
                        }

                        if (rEnd != null)
                        {
                            rEnd.VoicemailAnnotation = cl.VMGroupName;

                            if (CurrentConfiguration.BusinessRules.SendVoicemailFlagOnAnnotationChange)
                            {
                                rEnd.IsVoicemail = true;
                                cl.VoicemailFlagSetByAnnotation = true;
                            }

                            if (CurrentConfiguration.BusinessRules.ForceDatabaseEventOnAnnotationChange)
                            {
                                rEnd.QueueDestinationChanged = true;
                                cl.QueueDestinationChangedThisTime = true;
                            }

                            blnChange = true;
                            rfcRecv |= ReasonForChange.VoiceMail;
                        }
                    }

                    // A call relinquished on the SCN sends neither the network update nor the call
                    // data from this point.
                    if (cl.SCNInformation.SCNCallRelinquished)
                    {
                        blnProcess = false;
                        blnChange = false;
                    }

                    // blnProcess comes only from UpdateNonClearingCallList. The network update
                    // goes to the receiving device's SCN switch, or to its own switch when
                    // SCNSwitchIdentifier is -1; with a peer endpoint and a receiving huntgroup on
                    // this switch, the reason becomes CallConnected.
                    if (blnProcess)
                    {
                        if (!string.IsNullOrEmpty(cl.SCNInformation.PeerEndpointId))
                        {
                            IHuntgroupNotification huntgroup = CurrentDeviceHandler.GetHuntgroupObjectByIdentifier(rEnd.HGID.ToString());

                            if (huntgroup != null && huntgroup.SwitchIdentifier == switchId)
                            {
                                rfni = ReasonForNetworkInformation.CallConnected;
                            }
                        }

                        if (receivingDevice.SCNSwitchIdentifier == -1)
                        {
                            SendNetworkUpdateInfo(switchId, receivingDevice.SwitchIdentifier, rfni, cl);
                        }
                        else
                        {
                            SendNetworkUpdateInfo(switchId, receivingDevice.SCNSwitchIdentifier, rfni, cl);
                        }
                    }

                    // Ends are pruned and the direction update flags are settled before the split
                    // snapshots and the final send.
                    RemoveUnwantedCallEnds(cl);
                    UpdateCallDirectionUpdateStatus(cl);
                    // On the first answer of a call created by a split, a clone with at least two
                    // ends is sent twice. First all ends are active at LastHoldTime, with the
                    // agent taken from TransferFromAgentId and the transfer data reset; then all
                    // ends are queued at LastQueueTime.
                    if (cl.IsNewCallDueToSplit && cl.FirstAnsweredThisTime)
                    {
                        if (cl.EndList != null && cl.EndList.Count > 1)
                        {
                            CallList heldCallClone = cl.Clone() as CallList;
                            foreach (CallEnd heldEnd in heldCallClone.EndList)
                            {
                                heldEnd.StateID = (int)CallStateName.neActive;
                                heldEnd.StateCreateDate = cl.LastHoldTime;
                                heldEnd.AgentID = heldEnd.TransferFromAgentId;
                                heldEnd.FirstAnswered = false;
                                heldEnd.FirstTransfer = false;
                                heldEnd.TransferToNumber = "-1";
                                // In the active snapshot, only ends without IEndFlag get
                                // TrunkChannelID 1.
                                if (!heldEnd.IEndFlag)
                                    heldEnd.TrunkChannelID = 1;
                                heldEnd.IsManualTransfer = false;
                                heldEnd.TransferFromAgentId = 0;
                                heldEnd.TransferFromHuntGroupId = 0;
                                heldEnd.FirstQueued = false;
                                heldEnd.Queued = false;
                            }
                            SendCallData(heldCallClone.SwitchID,
                                0,
                                cl.CallID.ToString(),
                                heldCallClone);
                            foreach (CallEnd heldEnd in heldCallClone.EndList)
                            {
                                heldEnd.StateID = (int)CallStateName.neQueued;
                                heldEnd.StateCreateDate = cl.LastQueueTime;
                                heldEnd.TransferToNumber = string.Empty;
                                heldEnd.FirstAnswered = false;
                                heldEnd.FirstTransfer = false;
                                heldEnd.IsManualTransfer = false;
                                heldEnd.IsAnswered = false;
                                heldEnd.TransferFromAgentId = 0;
                                heldEnd.TransferFromHuntGroupId = 0;
                                heldEnd.FirstQueued = false;
                                heldEnd.Queued = false;
                            }
                            SendCallData(heldCallClone.SwitchID,
                                0,
                                cl.CallID.ToString(),
                                heldCallClone);
                        }
                        // The flag is cleared whether or not the snapshots were sent, so they are
                        // tried at most once per split.
                        cl.IsNewCallDueToSplit = false;
                    }

                    // Sending needs a complete initiating end and either a pending change or an
                    // SCN waiting state that has just ended.
                    if (!blnIncomplete)
                    {
                        if (blnChange || (blnSCNWaiting && blnSCNWaiting != cl.SCNInformation.SCNWaiting))
                        {
                            // AChange holds the initiating reason text followed by a space and the
                            // numbers change, only the numbers change when there is no initiating
                            // reason, or an empty string; BChange holds only the receiving reason
                            // or an empty string.
                            if (rfcInit != ReasonForChange.None)
                            {
                                cl.AChange = rfcInit.ToString();

                                if (numbersChange != NumbersChanges.None)
                                {
                                    cl.AChange += " " + numbersChange.ToString();
                                }
                            }
                            else if (numbersChange != NumbersChanges.None)
                            {
                                cl.AChange = numbersChange.ToString();
                            }
                            else
                            {
                                cl.AChange = string.Empty;
                            }

                            if (rfcRecv != ReasonForChange.None)
                            {
                                cl.BChange = rfcRecv.ToString();
                            }
                            else
                            {
                                cl.BChange = string.Empty;
                            }

                            // The watermark counts updates sent for this record, one for each pass
                            // through this branch.
                            cl.NewCallEndsWaterMark++;

                            TraceLogger.CallsTrace(string.Format(" Changed(sent) : [{0}] [{1}] [ Numbers - {2}]", rfcInit, rfcRecv, numbersChange));

                            // An SCN call that is being destroyed, or whose first end is lost, is
                            // handed back to the initiating switch as RevertedToTelephone, unless
                            // the receiving end's huntgroup is on this switch.
                            if (cl.SCNInformation.IsSCNCall && (destroyType == DestroyState.QueuedForDestruction || (cl.EndList.Count > 0 && cl.EndList[0].IsLost)))
                            {
                                IHuntgroupNotification huntgroup = null;

                                if (rEnd != null)
                                {
                                    huntgroup = CurrentDeviceHandler.GetHuntgroupObjectByIdentifier(rEnd.HGID.ToString());
                                }

                                // dont revert the SCNIndex if its a huntgroup at the receiving end
                                if (huntgroup == null || huntgroup.SwitchIdentifier != switchId)
                                {
                                    bool success = false;

                                    // When the record's own switch is the initiating SCN switch,
                                    // nothing is sent and success stays false, which leads to the
                                    // reset branch.
                                    if (cl.SwitchID != cl.SCNInformation.InitiatingSCNSwitchIdentifier)
                                    {
                                        success = SendNetworkUpdateInfo(cl.SwitchID, cl.SCNInformation.InitiatingSCNSwitchIdentifier, ReasonForNetworkInformation.RevertedToTelephone, cl);
                                    }

                                    // A successful revert logs LOST, runs CleanUp and returns
                                    // false, so nothing more is sent; a failed revert removes the
                                    // SCN state so the call goes on as an ordinary one.
                                    if (success)
                                    {
                                        StringBuilder buf2 = new StringBuilder();

                                        buf2.AppendLine(string.Format("UpdateCallList-LOST[{0}] - CallID:{1} - {2}",
                                                HostIPAddress(switchId), callId, Status(referenceId, cl)));

                                        TraceLogger.CallsTrace(buf2.ToString());

                                        CleanUp(switchId, callId, destroyType);
                                        return false;
                                    }
                                    else
                                    {
                                        cl.SCNInformation.SCNCallRelinquished = false;
                                        cl.SCNInformation.SCNCallRelinquishedTo = -1;
                                        cl.SCNInformation.SCNInitiatingEndProvided = true;
                                        cl.SCNInformation.IsSCNCall = false;
                                        cl.SCNInformation.SCNWaiting = false;
                                    }
                                }
                            }

                            // Order on the sending path: the held index is updated, CleanUp
                            // applies the destroy decision, the blind transfer for this leg is
                            // reset, and both ends are cleared when a destruction came with no
                            // devices at all.
                            UpdateHeldIndexIfRequired(cl, iEnd, rEnd);

                            CleanUp(switchId, callId, destroyType);

                            ClearBlindTransferForThisCallLeg(cl);

                            if ((initiatingDevice == null && receivingDevice == null) && destroyType == DestroyState.QueuedForDestruction)
                            {
                                ClearEnd(iEnd);
                                ClearEnd(rEnd);
                            }

                            // For a transfer setup with CategoryID 1 whose initiating end went
                            // idle while the call as a whole was unanswered but the end itself was
                            // answered, a copy of the end is added to the record, and the original
                            // end goes back to dialling from the seize time with no destroy date.
                            if (iEnd != null)
                            {
                                if (cl.IsTransferSetup && cl.CategoryID == 1)
                                {
                                    CallState endState = (CallState)iEnd.StateID;

                                    if (endState == CallState.Idle)
                                    {
                                        if (!cl.CallHasAnswered)
                                        {
                                            if (iEnd.IsAnswered)
                                            {
                                                CallEnd iEndClone = new CallEnd();

                                                iEnd.CopyToCallEnd(iEndClone);
                                                iEnd.StateID = (int)CallStateName.neDialling;
                                                iEnd.StateCreateDate = cl.InitiatingEndSiezeTime;
                                                iEnd.DestroyDate = DateTime.MinValue;

                                                iEndClone.Parent = cl;
                                                cl.EndList.Add(iEndClone);
                                            }
                                        }
                                    }
                                }
                            }

                            // This is the only place that returns true, after call data has been
                            // sent.
                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception during the update is logged, and the method falls through to the
                // shared CleanUp and false.
                TraceLogger.LogException(e);
            }

            // This is reached when nothing was sent or after an exception; CleanUp still receives
            // whatever destroy state was reached above, which is DoNotDestroy if it was never set.
            CleanUp(switchId, callId, destroyType);

            return false;
        }
        /// <summary>
        /// Resets both call direction update flags together once the processed flag is set, so
        /// after a pass of UpdateCallList that processed a direction update both flags start the
        /// next pass false; flags that were not processed are left unchanged.
        /// </summary>
        private void UpdateCallDirectionUpdateStatus(CallList cl)
        {
            if (cl.IsCallDirectionUpdateProcessed)
            {
                cl.IsCallDirectionUpdateProcessed = false;
                cl.IsCallDirectionUpdatedThistime = false;
            }
        }
    }
}
