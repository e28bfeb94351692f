/*
 * Handles queued extension events, runs periodic connection and state housekeeping, and receives
 * data-object updates for one switch session. PerformExtensionEvent takes an
 * ASyncCallStateManagement object, settles which user owns the extension, picks the agent's next
 * state change, refreshes the extension data and passes each change to c, then completes and
 * clears the state object. The housekeeping timer handler checks how old the last received message
 * is for the current session address and calls Reconnect when it is too old. It then revives the
 * queue, traces counters that changed, runs CheckOrphanCalls and CheckExtensionStates, and
 * restarts the timer. The listener members route updates into advancedUpdate, which either only
 * refreshes switch times (data monitoring) or also applies switch, standard or delete updates,
 * while errorUpdate forces a disconnect and reconnect for the host address.
 */
#define DEBUG

using System;
using DNDStatusEnum = data.enums.OffOnEnum;
using System.Collections.Generic;
using System.Text;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Configuration;

using Galdevia.Sbcc.IPOffice;
using Galdevia.Sbcc.IPOffice.Sessions;

using Galdevia.Sbcc.Calls;


using Galdevia.Sbcc.State;

using Galdevia.Sbcc.Notification;



using System.Threading;

using data;
using data.enums;
using data.objects;




namespace Galdevia.Sbcc.IPOffice.Decoding
{
    public partial class SSIDecoder : data.DataObjectListener, comm.ConnectionListener
    {
        #region Asynchronous callbacks and housekeeping
        /// <summary>
        /// Runs with the event's ASyncCallStateManagement as its state argument. The user checks
        /// come first so that asyncState.UserObject and asyncState.UserChange are set before
        /// ExtractSpecificExtensionData runs and before the final change is sent.
        /// </summary>
        private void PerformExtensionEvent(object state)
        {
            // The "as" cast yields null for any other state type, and then the whole method does
            // nothing.
            ASyncCallStateManagement asyncState = state as ASyncCallStateManagement;

            if (asyncState != null)
            {

                // Traces the user name, that user's extension and the device IP before any
                // lookups, so the event can be followed in the agent trace even if a later step
                // throws.
                TraceLogger.RTCEAgentTrace(
                   "PerformExtensionEvent [" + asyncState.CurrentUserName + "] " + asyncState.CurrentUserExtension + " " + asyncState.ExtensionIPAddress);

                // The same event index goes with every change raised below, so all changes from
                // one event can be linked to each other.
                long EventIndex = asyncState.EventIndex;

                int extensions = CurrentSwitch.getTotalExtensions().getIntValue();

                // Stays AGENT_NONE unless the named user turns out to be an agent. The value is
                // passed on to ExtractSpecificExtensionData.
                UserAgentState aqState = UserAgentState.AGENT_NONE;


                // Any exception is logged and swallowed so that the completion step after the try
                // block still runs.
                try
                {

                    // With no user name, all user reconciliation is skipped and only the extension
                    // data is refreshed.
                    if (!string.IsNullOrEmpty(asyncState.CurrentUserName))
                    {
                        // A case-insensitive "NoUser" name means the extension now has no real
                        // user, so whoever is still logged on to the device must be logged off.
                        bool noUser = asyncState.CurrentUserName.Equals("NoUser", StringComparison.InvariantCultureIgnoreCase);

                        if (noUser)
                        {
                            // An empty name makes the lookup go by device identity: extension,
                            // module, port, IP and MAC address.
                            IUserNotification userObjectToLogoff = CurrentDeviceHandler.GetUserObject(asyncState.SwitchIdentifier, string.Empty, asyncState.DefaultExtension, asyncState.ExtensionModule, asyncState.ExtensionPort, asyncState.ExtensionIPAddress, asyncState.ExtensionMacAddress, LogonState.LOGGED_ON, true);

                            if (userObjectToLogoff != null)
                            {
                                // Only a logged-on occupant is logged off. A "NoUser" placeholder
                                // found on the device is left alone.
                                if (userObjectToLogoff.Logon == LogonState.LOGGED_ON)
                                {
                                    if (userObjectToLogoff.Name.Equals("NoUser", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        // 1.1.0.46
                                    }
                                    else
                                    {
                                        c(this, UserChangeType.ChangeToLoggedOff, userObjectToLogoff, asyncState.HuntgroupName, -1, string.Empty, string.Empty, string.Empty, asyncState.EventTime, EventIndex);
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Starts as null, so the device lookup on the following lines always
                            // runs.
                            IUserNotification deviceUser = null;

                            if (deviceUser == null)
                                deviceUser = CurrentDeviceHandler.GetUserObject(asyncState.SwitchIdentifier, string.Empty, asyncState.DefaultExtension, asyncState.ExtensionModule, asyncState.ExtensionPort, asyncState.ExtensionIPAddress, asyncState.ExtensionMacAddress, LogonState.LOGGED_ON, true);

                            // Tries a lookup by name first and falls back to the device-based
                            // lookup with the name only when the user is not known by name.
                            IUserNotification userObjectToLogoff = CurrentDeviceHandler.GetUserObject(asyncState.SwitchIdentifier, asyncState.CurrentUserName);

                            if (userObjectToLogoff == null)
                                userObjectToLogoff = CurrentDeviceHandler.GetUserObject(asyncState.SwitchIdentifier, asyncState.CurrentUserName, asyncState.DefaultExtension, asyncState.ExtensionModule, asyncState.ExtensionPort, asyncState.ExtensionIPAddress, asyncState.ExtensionMacAddress, LogonState.LOGGED_ON, true);

                            if (deviceUser != null
                                && userObjectToLogoff != null)
                            {
                                // A reference comparison. If the device is held by a different
                                // user object than the one named in the event, that previous
                                // occupant is logged off before the named user is handled.
                                if (deviceUser != userObjectToLogoff)
                                {
                                    if (deviceUser.Logon == LogonState.LOGGED_ON)
                                    {
                                        if (deviceUser.Name.Equals("NoUser", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                           // 1.1.0.46
                                        }
                                        else
                                        {
                                            c(this, UserChangeType.ChangeToLoggedOff, deviceUser, asyncState.HuntgroupName, -1, string.Empty, string.Empty, string.Empty, asyncState.EventTime, EventIndex);
                                        }
                                    }
                                }
                            }

                            // A case-sensitive name mismatch that is still not logged off is
                            // reported as ChangeToSwitched. For example, a lookup that returns
                            // "jsmith" for an event naming "JSmith" qualifies.
                            if (userObjectToLogoff != null &&
                                userObjectToLogoff.Name != asyncState.CurrentUserName)
                            {
                                if (userObjectToLogoff.Logon != LogonState.LOGGED_OFF)
                                {
                                    c(this, UserChangeType.ChangeToSwitched, userObjectToLogoff, asyncState.HuntgroupName, -1, string.Empty, string.Empty, string.Empty, asyncState.EventTime, EventIndex);
                                }
                            }
                        }

                        // A direct cast, so an IUserNotification of another concrete type throws
                        // here and ends processing through the catch block.
                        asyncState.UserObject = (UserNotification)CurrentDeviceHandler.GetUserObject(asyncState.SwitchIdentifier, asyncState.CurrentUserName);

                        if (asyncState.UserObject != null
                            && asyncState.UserObject.IsAgent)
                        {

                            aqState = asyncState.UserObject.AGENT;

                            // The agent is reported as logged on again if it is not logged on, or
                            // if its state is SWITCH_EVENT_LOGOFF. Its default extension, module
                            // and port are copied from the event before the notification, so the
                            // logon carries the device that raised it.
                            if (asyncState.UserObject.Logon != LogonState.LOGGED_ON
                                || asyncState.UserObject.State == UserState.SWITCH_EVENT_LOGOFF)
                            {
                                if (!asyncState.UserObject.IsNoUser())
                                {
                                    asyncState.UserObject.DefaultExtension = asyncState.DefaultExtension;
                                    asyncState.UserObject.Module = asyncState.ExtensionModule;
                                    asyncState.UserObject.Port = asyncState.ExtensionPort;

                                    c(this, UserChangeType.ChangeToLoggedOn, asyncState.UserObject, asyncState.HuntgroupName, -1, string.Empty, string.Empty, string.Empty, asyncState.EventTime, EventIndex);
                                }
                            }

                            // Sets the priority for the pending change: ACW comes first, then
                            // Busy, then DND, then Idle. For example, an event with both ACWOn and
                            // BusyOn produces an ACW change and never ChangeToBusy.
                            if (asyncState.ACWOn)
                            {
                                // When ACW and DND are both on, DND is written straight onto the
                                // user object and only a differing reason is queued as pending,
                                // because the change that gets sent stays the ACW one.
                                if (asyncState.DNDOn)
                                {
                                    asyncState.UserObject.DoNotDisturb = DoNotDisturbState.DO_NOT_DISTURB_ON;

                                    if (asyncState.UserObject.DNDReason != asyncState.DoNotDisturbReasonCode)
                                    {
                                        asyncState.UserObject.DNDPendingReason = asyncState.DoNotDisturbReasonCode;
                                    }
                                }

                                // Wrap-up caused by busy picks the override variant of the ACW
                                // change, and any other ACW picks the no-override variant.
                                asyncState.UserChange = asyncState.IsACWDueToBusyWrapup ? UserChangeType.ChangeToACWHasOverride : UserChangeType.ChangeToACWHasNoOverride;
                            }
                            else if (asyncState.BusyOn)
                            {
                                asyncState.UserChange = UserChangeType.ChangeToBusy;
                            }
                            else
                            {

                                if (asyncState.DNDOn)
                                {
                                    // The default DND change. The reason check below turns it into
                                    // ChangeToDoNotDisturbOverride when the reason code differs
                                    // from the one already stored.
                                    asyncState.UserChange = UserChangeType.ChangeToDoNotDisturbHasOverride;

                                    // Fix to deal with bug that does not send a change to DND due to user status being "Busy" when reason
                                    // for going DND was added
                                    if (asyncState.UserObject.DNDReason != asyncState.DoNotDisturbReasonCode)
                                    {
                                        asyncState.UserObject.DNDPendingReason = asyncState.DoNotDisturbReasonCode;
                                        asyncState.UserChange = UserChangeType.ChangeToDoNotDisturbOverride;
                                    }
                                }
                                else
                                {
                                    // If no flag is set and the extension is not idle, UserChange
                                    // keeps whatever value it already had.
                                    if (asyncState.IsIdle)
                                        asyncState.UserChange = UserChangeType.ChangeToAvailable;
                                }
                            }
                        }
                    }


                    // Filled by ExtractSpecificExtensionData through its out parameter and not
                    // used again in this method.
                    UserNotification extensionData = null;

                    // Runs for every event, including those with no user name, and receives
                    // aqState so the extension data reflects the agent state read above.
                    ExtractSpecificExtensionData(asyncState.SwitchIdentifier, asyncState.EventTime, asyncState.DefaultExtension, asyncState.ExtensionModule, asyncState.ExtensionPort, asyncState.ExtensionIPAddress, asyncState.ExtensionMacAddress, out extensionData, asyncState.CurrentUserName, asyncState.CurrentUserExtension, asyncState.CurrentUserDevice, aqState);

                    // The final change is sent only for agents that are real users. Non-agents and
                    // "NoUser" placeholders get no state change even after their extension data is
                    // refreshed.
                    if (asyncState.UserObject != null
                        && asyncState.UserObject.IsAgent)
                    {
                        if (!asyncState.UserObject.IsNoUser())
                        {
                            if (asyncState.UserChange != UserChangeType.None)
                            {
                                // c is checked for null only before this final call.
                                if (c != null)
                                {
                                    // All three override values are passed as empty strings. The
                                    // authorisation code is passed before the password, which
                                    // makes no difference while both are empty.
                                    string overrideUserName = String.Empty;
                                    string overridePassword = String.Empty;
                                    string overrideAuthoCode = String.Empty;

                                    // Passes the DND reason code, where the earlier logoff, switch
                                    // and logon calls passed -1.
                                    c(this, asyncState.UserChange, asyncState.UserObject, asyncState.HuntgroupName, asyncState.DoNotDisturbReasonCode, overrideUserName, overrideAuthoCode, overridePassword, asyncState.EventTime, EventIndex);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    TraceLogger.LogException(e);
                }
            }

            // The state object is completed even after an exception in the try block. CallBack and
            // UserObject are cleared only afterwards, so Complete can still use them.
            if (asyncState != null)
            {
                asyncState.Complete();

                asyncState.CallBack = null;
                asyncState.UserObject = null;
            }

            asyncState = null;
        }

#pragma warning disable IDE1006, CS1591
        /// <summary>
        /// Timer handler. Any exception before the final Start call leaves the timer stopped, so
        /// the orphan-call and extension checks each get their own try block.
        /// </summary>
        void _housekeeping_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            

            // The message-age check is skipped while a connection attempt is in progress, during
            // shutdown, or when there is no session.
            if (_inConnecting <= 0 && !_shuttingDown && _currentSession != null)
            {
                if (messageReceiveTimes.Count > 0)
                {
                    // Only the entry whose key matches the current session IP is checked. Entries
                    // for other addresses are ignored.
                    foreach (string ipAddress in messageReceiveTimes.Keys)
                    {
                        if (ipAddress == _currentSession.IpAddress)

                        {
                            SwitchTimeHolder holder = (SwitchTimeHolder)(messageReceiveTimes[ipAddress]);
                            if (holder != null)
                            {
                                // A last local time of DateTime.MinValue means no message has been
                                // recorded yet, so there is nothing to time out.
                                if (holder.lastLocalTime != DateTime.MinValue)
                                {
                                    if (allowTimeOutFailure)
                                    {
                                        // Example: with reconnectionTime at 60 and the last
                                        // message received 90 seconds ago, 90 > 60 and the timeout
                                        // path is taken.
                                        if ((DateTime.Now.Subtract(holder.lastLocalTime).TotalSeconds > reconnectionTime))
                                        {
                                            TraceLogger.DataConnectorTrace(string.Format("messageReceiveTimes - time out reached"));

                                            // A reconnectionTime of zero turns off reconnecting,
                                            // but the timeout trace above is still written on
                                            // every tick once any message is older than zero
                                            // seconds.
                                            if (reconnectionTime != 0)
                                            {
                                                // The first timeout reconnects at once. After that,
                                                // another attempt waits until reconnectionTime has
                                                // passed since the previous attempt. For example,
                                                // with a 60 second limit and an attempt at t=0, the
                                                // next attempt comes on the first tick after t=60.
                                                if (holder.lastReconnectionTime == DateTime.MinValue)
                                                {
                                                    holder.lastReconnectionTime = DateTime.Now;
                                                    holder.reconnecting = true;
                                                    Reconnect();
                                                }
                                                else
                                                {
                                                    if ((DateTime.Now.Subtract(holder.lastReconnectionTime).TotalSeconds > reconnectionTime))
                                                    {
                                                        holder.lastReconnectionTime = DateTime.Now;
                                                        holder.reconnecting = true;
                                                        Reconnect();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // this is how the IPOC connector operates - it connects and reconnection has to be down to network disruption/IP Office restart etc.
                                        // we will leave it alone.
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {


                    // With no receive times at all, Reconnect is called on every tick until one is
                    // recorded.
                    TraceLogger.DataConnectorTrace(string.Format("messageReceiveTimes - no receive times"));

                    Reconnect();
                }
            }

            // CompareExchange with 0 and 0 is an atomic read of the queue count, which other
            // threads update.
            int count = System.Threading.Interlocked.CompareExchange(ref _currentQueueCount, 0, 0);
            if (count > 0)
            {
                ReviveQueue();
            }


            if (count > 0)
            {
                // The queue size is traced only when it differs from the last value traced, which
                // keeps a steady backlog from flooding the trace.
                if (_lastqueueCount != count)
                {
                    TraceLogger.DataConnectorTrace(string.Format("Queued {0}", count));

                    _lastqueueCount = count;
                }
            }


            if (_activeCallEvents != 0
                || _activeExtensionEvents != 0
                || _activeDirectoryEvents != 0)
            {
                // As with the queue count, the active event counters are traced only when one of
                // them has changed since the last trace.
                if (_lastActiveCallEvents != _activeCallEvents
                    || _lastActiveExtensionEvents != _activeExtensionEvents
                    || _lastActiveDirectoryEvents != _activeDirectoryEvents)
                {
                    TraceLogger.DataConnectorTrace(string.Format("Active(Calls) : {0} Active(Extn) : {1} Active(Dir) : {2}", _activeCallEvents, _activeExtensionEvents, _activeDirectoryEvents));


                    _lastActiveCallEvents = _activeCallEvents;
                    _lastActiveExtensionEvents = _activeExtensionEvents;
                    _lastActiveDirectoryEvents = _activeDirectoryEvents;

                }
            }

            // _lastWorstTime is part of the condition, so one more summary is written after the
            // counters return to zero and the worst time changes.
            if (_queuedItemsDiscarded != 0 || _queuedItemsProcessed != 0 || _lastWorstTime != 0)
            {
                if (_queuedItemsDiscarded != _lastQueuedItemsDiscarded
                    || _queuedItemsProcessed != _lastQueuedItemsProcessed
                    || _worstTime != _lastWorstTime)
                {
                    double averageTime = 0;
                    int averageCount = 0;
                    double _time;
                    double[] _times = null;

                    // The list is copied under the lock so the average can be computed without
                    // holding _timeListLock.
                    lock (_timeListLock)
                    {
                        _times = new double[timeList.Count];
                        timeList.CopyTo(_times);
                    }
                    if (_times != null)
                    {
                        foreach (double time in _times)
                        {
                            _time = (double)time;
                            // Times of 3000 or more are left out of the average. For example,
                            // times 100, 200 and 5000 give (100 + 200) / 2 = 150.
                            if (_time < 3000)
                            {
                                averageTime += _time;
                                averageCount++;
                            }
                        }
                    }
                    averageTime = averageTime / averageCount;

                    TraceLogger.DataConnectorTrace(string.Format("Events(Processed) : {0} (Discarded) : {1} (Worst Time) {2}ms (Average Time) {3}", _queuedItemsProcessed, _queuedItemsDiscarded, _worstTime.ToString(), averageTime));

                    _lastQueuedItemsDiscarded = _queuedItemsDiscarded;
                    _lastQueuedItemsProcessed = _queuedItemsProcessed;
                    _lastWorstTime = _worstTime;

                }
            }

            // Each check has its own try block so that a failure in one still lets the other run
            // and the timer restart.
            try
            {
                CheckOrphanCalls();
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }

            try
            {
                CheckExtensionStates();
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }
            
                // The timer is started again only after every check has run on this tick.
                _housekeeping.Start();

        }

        /// <summary>
        /// Compares the call ids in the switch's active-call table with the calls held by the call
        /// decoder, and clears held calls that the table no longer has. Returns true when calls
        /// were cleared, or when held calls were found against an empty table.
        /// </summary>
        private bool CheckOrphanCalls()
        {
            List<int> callsOnDataTable = new List <int>();

            if (this.CurrentSwitch != null)
            {
                if (this.CurrentSwitch.activeCalls != null)
                {
                    if (this.CurrentSwitch.activeCalls.callList != null)
                    {
                        if (!this.CurrentSwitch.activeCalls.callList.isEmpty())
                        {
                            // Works on an array copy of the call list instead of the live list.
                            object[] values = this.CurrentSwitch.activeCalls.callList.values().toArray();

                            foreach (data.objects.CallList.CallInfo _call in values)
                            {
                                if (_call != null)
                                {
                                    // A call reference that fails to resolve is logged and
                                    // skipped, so the rest of the table is still collected.
                                    try
                                    {
                                        data.objects.Call call = this.CurrentSwitch.getReferencedObject(_call.callRef) as data.objects.Call;

                                        if (call != null)
                                        {
                                            if (call.callId != null)
                                            {
                                                callsOnDataTable.Add(call.callId.getIntValue());
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        TraceLogger.LogException(ex);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // An empty table means no call should be held. All held calls are cleared unless the
            // session is offline, and true is returned in both cases.
            if (callsOnDataTable.Count == 0)
            {
                if (CurrentSession != null)
                {
                    List<SimpleCallData> callsOnHolder = CurrentSession.CurrentCallDecoder.GetCallsEx(this.SwitchIdentifier, false);

                    if (callsOnHolder.Count > 0)
                    {
                        if (!CurrentSession.offline)
                        {
                            CurrentSession.CurrentCallDecoder.ClearCalls(this.SwitchIdentifier);
                        }
                        return true;
                    }
                }
            }
            else
            {
                List<SimpleCallData> callsOnHolder = CurrentSession.CurrentCallDecoder.GetCallsEx(this.SwitchIdentifier, false);

                List<int> callsToClear = new List<int>();

                if (callsOnHolder.Count > 0)
                {
                    // Matching runs only when the two counts differ. Equal counts clear nothing,
                    // even if the ids differ.
                    if (callsOnHolder.Count != callsOnDataTable.Count)
                    {
                        bool match = false;

                        foreach (SimpleCallData simpleCallData in callsOnHolder)
                        {
                            match = false;

                            for (int x = 0; x < callsOnDataTable.Count; x++)
                            {
                                // A held call survives if either its CallId or its NewCallId
                                // appears in the table. Example: held ids {10, 11, 12} against
                                // table ids {10, 12} clear only call 11.
                                if (simpleCallData.CallId == callsOnDataTable[x])
                                {
                                    match = true;
                                }

                                if (simpleCallData.NewCallId == callsOnDataTable[x])
                                {
                                    match = true;
                                }
                            }

                            if (!match)
                            {
                                // Clearing always uses CallId, even when NewCallId is the one that
                                // was compared.
                                callsToClear.Add(simpleCallData.CallId);
                            }
                        }
                    }
                }

                bool cleared = false;

                if (callsToClear.Count > 0)
                {
                    cleared = true;

                    foreach (int callIDToClear in callsToClear)
                    {
                        CurrentSession.CurrentCallDecoder.ClearCall(this.SwitchIdentifier, callIDToClear);
                    }
                }

                if (cleared)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Walks port groups, then extension groups, then extensions, collecting each extension's
        /// user name. For CSR extensions whose user is not on a call, it marks a transitional DND
        /// or ACW state. It then reconciles agents on the logged-off and logged-on lists against
        /// the collected names, and always returns false.
        /// </summary>
        private bool CheckExtensionStates()
        {
            List<string> extensionUserNames = new List<string>();

            if (this.CurrentSwitch != null)
            {
                data.objects.PortGroupList portGroupList =  this.CurrentSwitch.getPortGroups();

                if (portGroupList != null)
                {
                    // Port groups and extensions are copied to arrays before they are walked.
                    object[] values2 = portGroupList.values().toArray();

                    foreach (data.objects.PortGroup portGroup in values2)
                    {
                        data.objects.ExtensionGroup extensionGroup = portGroup.getExtensionsGroup();

                        if (extensionGroup != null)
                        {
                            data.objects.ExtensionGroup.ExtensionList extensionList = extensionGroup.getExtensions();

                            if (extensionList != null)
                            {
                                object[] values3 = extensionList.values().toArray();

                                foreach (data.objects.ExtensionGroup.ExtensionEntry extnEntry in values3)
                                {
                                    data.objects.Extension extn = extnEntry.getExtensionInfo();

                                    if (extn != null)
                                    {
                                        string extnUserName = string.Empty;

                                        // A null user name becomes an empty string, and that empty
                                        // string is also collected and used for the lookup below.
                                        if (extn.userName != null)
                                            extnUserName = extn.userName.ToString();

                                        // add valid extension user-name for later searching

                                        if (extensionUserNames.IndexOf(extnUserName) == -1)
                                        {
                                            extensionUserNames.Add(extnUserName);
                                        }

                                        // obtain device-handler user-name-object to manipulate

                                        IUserNotification deviceUser = CurrentSession.CurrentDeviceHandler.GetUserObject(this.SwitchIdentifier, extnUserName);

                                        // Only CSR extensions get the transitional DND or ACW
                                        // marking further down.
                                        bool csr = extn.csr;
                                        bool doNotDisturb = false;
                                        bool speaking = false;
                                        bool previous = false;

                                        int dndReason = 0;
                                        data.enums.POTSPhoneSettingEnum ds = extn.deviceSetting;

                                        if (ds != null)
                                        {
                                            if (ds.equals(data.enums.POTSPhoneSettingEnum.DND))
                                            {
                                            }
                                        }

                                        // check DND

                                        if (extn.dndStatus != null)
                                        {
                                            // DND counts only when the status equals ON. The
                                            // reason comes from the BNA reason code and stays 0
                                            // when that code is missing.
                                            if (extn.dndStatus.equals(DNDStatusEnum.ON))
                                            {
                                                doNotDisturb = true;

                                                if (extn.getBNAReasonCode() != null)
                                                {
                                                    dndReason = extn.getBNAReasonCode().getIntValue();
                                                }
                                            }
                                        }

                                        // check talk-call

                                        try
                                        {
                                            // An exception while reading the active call is
                                            // swallowed, and the extension is treated as not
                                            // speaking.
                                            if (extn.GetActiveCall() != null)
                                            {
                                                speaking = true;
                                            }
                                        }
                                        catch
                                        {
                                        }

                                        data.objects.Extension.AppearanceAndOrCallList apcList = extn.getAppearanceAndOrCallList();
                                        if (apcList != null)
                                        {

                                        }

                                        // check previous-call

                                        IdleExtensionStateEnum idleState = extn.getIdleExtensionState();
                                        if (idleState != null)
                                        {
                                            // An idle state of ACW means the extension is wrapping
                                            // up a previous call.
                                            if (idleState.equals(IdleExtensionStateEnum.ACW))
                                            {
                                                previous = true;
                                            }
                                        }

                                        if (csr)
                                        {
                                            // if user-name settings available

                                            if (deviceUser != null)
                                            {
                                                // Extensions on an active call are skipped, so a
                                                // user who is speaking is never moved to PH_DND or
                                                // PH_ACW.
                                                if (!speaking)
                                                {
                                                    // DND is applied only to a user whose DND is
                                                    // currently off. The ACW branch is reached only when
                                                    // the user's DND is not off, so a user already in
                                                    // DND is never marked PH_ACW here.
                                                    if (deviceUser.DoNotDisturb == DoNotDisturbState.DO_NOT_DISTURB_OFF)
                                                    {
                                                        if (doNotDisturb)
                                                        {
                                                            // Setup DND reason setting

                                                            deviceUser.DNDReason = dndReason;

                                                            // Mark user state as transitional to DND to negate premature idle event

                                                            deviceUser.ApplyState(UserState.PH_DND, DateTime.Now, 0, false);
                                                        }
                                                    }
                                                    else if (deviceUser.ACW == ACWState.ACW_OFF)
                                                    {
                                                        if (previous)
                                                        {
                                                            // Mark user state as transition to ACW to negate premature idle event

                                                            deviceUser.ApplyState(UserState.PH_ACW, DateTime.Now, 0, false);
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
            }

            // check logged off agent

            List<string> agentLoggedOffList = new List<string>();
            // Without a session the list stays empty and no agent is logged off.
            if (this.CurrentSession != null)
            {
                agentLoggedOffList = CurrentSession.CurrentDeviceHandler.GetAgentLoggedOffList(this.SwitchIdentifier);
            }

            string extensionUserName;
            foreach (string extnUserName in extensionUserNames)
            {
                extensionUserName = extnUserName;

                // Only agents that are both on the logged-off list and assigned to an extension
                // seen above are changed.
                if (agentLoggedOffList.Contains(extensionUserName))
                {
                    IUserNotification deviceUser = CurrentSession.CurrentDeviceHandler.GetUserObject(this.SwitchIdentifier, extensionUserName);

                    if (deviceUser != null)
                    {
                        if (deviceUser.IsAgent)
                        {
                            // AQ_LOGOFF is applied before MISC_IDLE, so the agent ends this pass
                            // idle after the logoff has been recorded.
                            deviceUser.ApplyState(UserState.AQ_LOGOFF, DateTime.Now, 0, false);
                            deviceUser.ApplyState(UserState.MISC_IDLE, DateTime.Now, 0, false);
                        }
                    }
                }
            }

            // check logged on agent

            List<string> agentLoggedOnList = new List<string>();
            if (this.CurrentSession != null)
            {
                agentLoggedOnList = CurrentSession.CurrentDeviceHandler.GetAgentLoggedOnList(this.SwitchIdentifier);
            }

            foreach (string loggedOnUserName in agentLoggedOnList)
            {
                extensionUserName = loggedOnUserName;

                // The opposite case: a logged-on agent whose name is on no extension is marked as
                // logged on without an extension, unless NonAgentAssistance is set.
                if (!extensionUserNames.Contains(extensionUserName))
                {
                    IUserNotification deviceUser = CurrentSession.CurrentDeviceHandler.GetUserObject(this.SwitchIdentifier, extensionUserName);
                    if (deviceUser != null)
                    {
                        if (!deviceUser.NonAgentAssistance) 
                        {
                            if (deviceUser.IsAgent)
                            {
                                deviceUser.ApplyState(UserState.AQ_LOGON_NON_EXTN, DateTime.Now, 0, false);
                            }
                        }
                    }
                }
            }

            return false;
        }
#pragma warning restore IDE1006, CS1591

        #endregion

        #region data.DataObjectListener Members

        /// <summary>
        /// Always returns false.
        /// </summary>
        public bool updateChilds()
        {
            return false;
        }

        /// <summary>
        /// Only DataObject sources are passed on, and advancedUpdate receives null updates.
        /// switchIdentifier is not used.
        /// </summary>
        public void DecodeData(int switchIdentifier, DataObjectEvent dataEvent)
        {
            if (dataEvent != null)
            {
                if (dataEvent.source is data.DataObject)
                {
                    advancedUpdate(null, (data.DataObject)dataEvent.source);
                }
            }
        }

        /// <summary>
        /// Writes the error to the directory trace, the connector trace and the exception log. Only
        /// an error for the host address causes a disconnect and a reconnect.
        /// </summary>
        public void errorUpdate(string IpAddress, string errorMessage, int condition)
        {
            StringBuilder message = new StringBuilder();

            message.AppendLine("############################################################");
            // The format places the condition first, the IP address second and the message last.
            message.AppendLine(string.Format("errorUpdate - {1} {2} - {0}", errorMessage, condition, IpAddress));
            message.AppendLine("############################################################");

            TraceLogger.SSIDirTrace(message.ToString());

            TraceLogger.DataConnectorTrace(string.Format("{0} Error {1} {2}", IpAddress, condition, errorMessage));
            TraceLogger.LogExceptionMessage(string.Format("{0} Error {1} {2}", IpAddress, condition, errorMessage));

            if (IpAddress == HostIpAddress)
            {
                if (CurrentSession != null)
                {

                    // The session is marked disconnected before Reconnect is called.
                    CurrentSession.Disconnected();
                }

                Reconnect();
            }
            else
            {
                if (TraceLogger.tsAssertionEnabled)
                {
                    // The DEBUG symbol defined at the top of the file keeps this Debug.Assert
                    // compiled in. It fires only when assertions are enabled and the error comes
                    // from an address other than the host.
                    System.Diagnostics.Debug.Assert(false);
                }
            }
        }

        public void traceUpdate(string errorMessage, int condition)
        {
            TraceLogger.DataConnectorTrace(string.Format(" Trace {0} {1}", condition, errorMessage));
        }

        public void connectionUpdate(string connectionMessage, int condition)
        {
            TraceLogger.DataConnectorTrace(string.Format(" Connection {0} {1}", condition, connectionMessage));
        }

        /// <summary>
        /// Keeps the two flags opposite: enabling advanced update turns data monitoring off, and
        /// disabling it turns data monitoring on.
        /// </summary>
        public void SetAllowAdvancedUpdate(bool value)
        {
            _advancedUpdateEnabled = value;
            _dataMonitoring = !value;
        }
        

        #endregion

        #region Private methods - SendReceivedMessageIndication
#pragma warning disable IDE1006, CS1591

        /// <summary>
        /// Returns true when either flag is set and false only when both are off. Because
        /// SetAllowAdvancedUpdate always leaves one flag set, the result stays true unless the
        /// DataMonitoring setter has cleared the monitoring flag.
        /// </summary>
        public bool advancedUpdateEnabled()
        {
            if (_advancedUpdateEnabled || _dataMonitoring)
            {
                return true;
            }

            return _advancedUpdateEnabled;
        }

        /// <summary>
        /// Writes _dataMonitoring without touching _advancedUpdateEnabled, so both flags can end up
        /// true or both false.
        /// </summary>
        public bool DataMonitoring
        {
            get { return _dataMonitoring;}
            set { _dataMonitoring = value;}
        }

        /// <summary>
        /// In data-monitoring mode, only switch times and message receive times are refreshed. In
        /// the other mode, switch, standard and delete updates are applied.
        /// </summary>
        public void advancedUpdate(data.DataObjectUpdates updates, data.DataObject updated)
        {
            // The configured current time is the default. It is replaced only when a switch-time
            // lookup below succeeds.
            DateTime currentTime = CurrentDeviceHandler.CurrentConfiguration.CurrentTime;

            if (_dataMonitoring)
            {
                // Monitoring mode goes further only when SendReceivedMessageIndication returns
                // true.
                if (SendReceivedMessageIndication(_dataMonitoring, updates, updated))
                {
                    // for each message sent
                    UInt32 transactionIndex = _numberOfTransaction++;

                    // tell updater that we are just starting

                    bool startMessage = false;

                    DateTime switchStartTime = DateTime.MinValue;
                    DateTime switchCurrentTime = DateTime.MinValue;

                    // When switch time is not used, the start and current times are seeded from
                    // the session and configuration. Otherwise they stay MinValue for the update
                    // calls to fill in.
                    if (!UseSwitchTime)
                    {
                        switchStartTime = CurrentSession.StartSwitchTime;
                        switchCurrentTime = currentTime;
                    }

                    bool doneUpdate = false;

                    string switchAddress = string.Empty;

                    data.objects.Switch parent = null;

                    if (updated is data.objects.Switch)
                    {
                        parent = (data.objects.Switch)updated;

                        if (parent.getSwitchAddress() != null) // it will be null if a translation has occurred as a result of swport and whileidle options.
                        {
                            switchAddress = parent.getSwitchAddress().ToString();

                            // A true result means a switch time was read, so the configuration
                            // clock and the local current time are moved to it.
                            if (UpdateSwitchData(updates, ref startMessage, ref switchStartTime, ref switchCurrentTime, ref doneUpdate, switchAddress, parent, transactionIndex))
                            {
                                CurrentDeviceHandler.CurrentConfiguration.CurrentTime = switchCurrentTime;
                                currentTime = switchCurrentTime;
                            }

                            UpdateMessageTimes(switchCurrentTime, switchAddress);
                        }
                    }
                    else if (updated.getSw() != null)
                    {
                        // A non-switch object is handled through the switch it belongs to, and
                        // only the switch times are read.
                        parent = updated.getSw();

                        if (parent.getSwitchAddress() != null) // it will be null if a translation has occurred as a result of swport and whileidle options.
                        {
                            switchAddress = parent.getSwitchAddress().ToString();

                            if (GetSwitchTimes(ref startMessage, ref switchStartTime, ref switchCurrentTime, switchAddress, parent))
                            {
                                CurrentDeviceHandler.CurrentConfiguration.CurrentTime = switchCurrentTime;
                                currentTime = switchCurrentTime;
                            }

                            UpdateMessageTimes(switchCurrentTime, switchAddress);
                        }
                    }
                }
            }
            else
            {
                //for each message sent
                UInt32 transactionIndex = _numberOfTransaction++;
                                
                // tell updater that we are just starting

                bool startMessage = false;

                DateTime switchStartTime = DateTime.MinValue;
                DateTime switchCurrentTime = DateTime.MinValue;

                if (!UseSwitchTime)
                {
                    if (CurrentSession != null)
                    {
                        switchStartTime = CurrentSession.StartSwitchTime;
                    }

                    switchCurrentTime = currentTime;
                }

                bool doneUpdate = false;

                string switchAddress = string.Empty;

                // A delete can arrive with a null updated object, so the start time is taken
                // before any access to it.
                DateTime startTime = currentTime; // if message was a delete then updated will be null

                data.objects.Switch parent = null;

                // With a null object, the received-message indication and the switch address
                // lookup are skipped, and switchAddress stays empty.
                if (updated != null)
                {
                    SendReceivedMessageIndication(_dataMonitoring, updates, updated);

                    if (updated is data.objects.Switch)
                    {
                        parent = (data.objects.Switch)updated;

                        if (parent.getSwitchAddress() != null)
                        {
                            switchAddress = parent.getSwitchAddress().ToString();
                        }
                    }
                        else if (updated.getSw() != null)
                    {
                        parent = updated.getSw();

                        if (parent.getSwitchAddress() != null)
                        {
                            switchAddress = parent.getSwitchAddress().ToString();
                        }
                    }
                }

                if (updates != null)
                {
                    // Data that is not a delete goes to UpdateSwitchData for a switch object, and
                    // to GetSwitchTimes plus UpdateStandardData for any other object.
                    if (updates.getHasData()
                        && !updates.getIsDelete())
                    {
                        if (updated is data.objects.Switch)
                        {
                            if (UpdateSwitchData(updates, ref startMessage, ref switchStartTime, ref switchCurrentTime, ref doneUpdate, switchAddress, parent, transactionIndex))
                            {
                                CurrentDeviceHandler.CurrentConfiguration.CurrentTime = switchCurrentTime;
                                currentTime = switchCurrentTime;
                            }

                            UpdateMessageTimes(switchCurrentTime, switchAddress);
                        }
                        else
                        {
                            // The runtime type of the object is passed to UpdateStandardData.
                            Type objType = updated.GetType();

                            if (GetSwitchTimes(ref startMessage, ref switchStartTime, ref switchCurrentTime, switchAddress, parent))
                            {
                                CurrentDeviceHandler.CurrentConfiguration.CurrentTime = switchCurrentTime;
                                currentTime = switchCurrentTime;
                            }

                            UpdateMessageTimes(switchCurrentTime, switchAddress);

                            if (CurrentSession != null)
                            {
                                // The start time is reloaded from the session after
                                // GetSwitchTimes, so UpdateStandardData gets the session's start
                                // time even when switch times were read.
                                switchStartTime = CurrentSession.StartSwitchTime;
                            }
                            
                            TraceLogger.SSIDirTrace(string.Format("[{0}, {1}] - {2} - UpdateStandardData - {3}", HostIpAddress, switchAddress, transactionIndex, updated.GetType().ToString()));

                            UpdateStandardData(updates, updated, switchStartTime, switchCurrentTime, ref doneUpdate, switchAddress, objType, transactionIndex);
                        }
                    }
                    else
                    {
                        // Updates that carry no data and are not deletes are not applied at all.
                        if (updates.getIsDelete())
                        {
                            UpdateDeleteData(updates, updated, transactionIndex, ref startMessage, ref switchStartTime, ref switchCurrentTime, ref doneUpdate, switchAddress, parent);
                        }
                    }
                    // 5.1.0.6
                    TimeSpan totalTime = DateTime.Now.Subtract(startTime);
                    // Seconds is the seconds component of the TimeSpan, not the total. A 0.5
                    // second run is not traced, while a 2.5 second run is traced with 2.5 as its
                    // total.
                    if (totalTime.Seconds > 0)
                    {
                        TraceLogger.SSIDirTrace(string.Format("[{0}, {1}] - {2} - advancedUpdate - exited, took {3} seconds", HostIpAddress, switchAddress, transactionIndex, totalTime.TotalSeconds));
                    }
                }
            }
        }

        #endregion

#pragma warning restore IDE1006, CS1591
    }
}
