/*
 * Turns the switch's status objects into notifications and runs them one at a time, in the order
 * the switch sent them. The constructor takes the session's call decoder as the call handler and
 * SendUserEvent as the user handler, prepares a background thread for ProcessSSIEventQueue and
 * starts a one-shot housekeeping timer. DecodeCall gets a marker that holds the call's place in
 * _queuedEvents, attaches the built notification to it and signals _queueCheckResetEvent.
 * GetNextSSIEvent hands out entries strictly from the head, and ProcessSSIEvent dispatches each
 * one and records how long it waited. Reconnect passes a silent link to the parent connector's
 * retries, and ShutDown stops the timer and wakes any waiting worker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Connectors;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.IPOffice.Sessions;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.State;
using Galdevia.Sbcc.Support;
using data;

namespace Galdevia.Sbcc.IPOffice.Decoding
{
    /// <summary>
    /// The decoder's state, its construction from the session handler, the event queue worker
    /// (GetNextSSIEvent/ProcessSSIEvent), the call decoding and the reconnection of a silent link.
    /// </summary>
    public partial class SSIDecoder
    {
        /// <summary>A queued marker whose data never arrives is dropped after this time.</summary>
        private const int MarkerTimeoutMilliseconds = 10000;

        /// <summary>
        /// These counters are static, so every SSIDecoder instance in the process shares them; they
        /// are not kept per switch.
        /// </summary>
        private static int _uniqueIdentifier;
        private static int _activeCallEvents;
        private static int _activeExtensionEvents;
        private static int _activeDirectoryEvents;
        private static int _activeMergeEvents;

        private readonly SessionHandler _currentSession;
        private readonly CommonConnector _parentConnector;

        /// <summary>
        /// The synchronized wrapper makes each single Hashtable call thread-safe. Reconnect clears
        /// it, so receive times from a link that has gone are not carried over.
        /// </summary>
        private readonly Hashtable messageReceiveTimes = Hashtable.Synchronized(new Hashtable());
        private readonly Dictionary<string, int> _supervisorLicenceInstances = new Dictionary<string, int>();
        private readonly Dictionary<string, DateTime> _lastMergeTime = new Dictionary<string, DateTime>();
        private readonly Dictionary<string, string> _totalExtensions = new Dictionary<string, string>();
        private readonly Dictionary<int, int> _lastDirectoryCount = new Dictionary<int, int>();
        private readonly Dictionary<string, string[]> _assistance = new Dictionary<string, string[]>();
        private readonly object mergeTimeLock = new object();
        private readonly object totalExtensionsLock = new object();
        /// <summary>
        /// Guards timeList, which ProcessSSIEvent changes from the worker thread.
        /// </summary>
        private readonly object _timeListLock = new object();
        /// <summary>
        /// Held by GetNextSSIEvent while it inspects and dequeues the head of _queuedEvents.
        /// </summary>
        private readonly object _queueCheckLockObj = new object();
        /// <summary>
        /// Queue times in milliseconds for the most recent 1000 processed events; the oldest is
        /// removed first.
        /// </summary>
        private readonly List<double> timeList = new List<double>();
        /// <summary>
        /// Entries leave only from the head. A head whose data has not arrived holds back
        /// everything behind it until the data arrives or MarkerTimeoutMilliseconds passes.
        /// </summary>
        private readonly Queue<ASyncCallStateManagement> _queuedEvents = new Queue<ASyncCallStateManagement>();
        /// <summary>
        /// Starts unsignalled. DecodeCall sets it after attaching a notification, and ShutDown sets
        /// it to release a waiting worker. As a manual-reset event, it stays set until something
        /// resets it.
        /// </summary>
        private readonly ManualResetEvent _queueCheckResetEvent = new ManualResetEvent(false);
        private readonly System.Timers.Timer _housekeeping;
        private Thread _mainEventThread;

        private bool _queueCheckResetEventFlag;
        private bool _processingSSIEventQueue;
        private bool _shuttingDown;
        /// <summary>
        /// This is a counter, not a flag, so nested SetConnecting(true) calls each need a matching
        /// SetConnecting(false) before GetConnecting reports false.
        /// </summary>
        private int _inConnecting;
        private int _currentQueueCount;
        private int _lastqueueCount;
        private int _lastActiveCallEvents;
        private int _lastActiveExtensionEvents;
        private int _lastActiveDirectoryEvents;
        private int _queuedItemsProcessed;
        private int _queuedItemsDiscarded;
        private int _lastQueuedItemsProcessed;
        private int _lastQueuedItemsDiscarded;
        private double _worstTime;
        private double _lastWorstTime;
        private uint _numberOfTransaction;
        private bool _advancedUpdateEnabled;
        private bool _dataMonitoring;
        private bool _monitorCongestion;
        private bool inMerge;
        private bool setupOffline;
        private bool perfomedDSCheck;
        private bool allowTimeOutFailure = true;
        private int reconnectionTime = 60;

        /// <summary>User (agent) changes, handed to the session's extension event.</summary>
        public DecoderUpdateUserEvent c;
        /// <summary>Call changes, handed to the call decoder.</summary>
        public DecoderUpdateCallEvent d;

        /// <summary>
        /// The session must not be null, and its call decoder must already exist, because the
        /// constructor reads session.CurrentCallDecoder; SessionHandler.CreateDecoders builds the
        /// CallDecoder first for this reason. The timer has AutoReset false, so Elapsed fires once
        /// for each Start.
        /// </summary>
        public SSIDecoder(SessionHandler session, CommonConnector parentConnector)
        {
            _currentSession = session;
            _parentConnector = parentConnector;
            d = session.CurrentCallDecoder.UpdateCallEvent;
            c = SendUserEvent;
            _mainEventThread = new Thread(ProcessSSIEventQueue);
            _mainEventThread.IsBackground = true;
            _mainEventThread.Name = "SSIDecoder events";
            _housekeeping = new System.Timers.Timer(5000);
            _housekeeping.AutoReset = false;
            _housekeeping.Elapsed += _housekeeping_Elapsed;
            _housekeeping.Start();
        }

        #region Properties

        public SessionHandler CurrentSession { get { return _currentSession; } }
        public IDeviceHandler CurrentDeviceHandler { get { return _currentSession != null ? _currentSession.CurrentDeviceHandler : null; } }
        public IBaseDataPump CurrentDataPump { get { return _currentSession != null ? _currentSession.CurrentDataPump : null; } }
        public data.objects.Switch CurrentSwitch { get { return _currentSession != null ? _currentSession.CurrentSwitch : null; } }
        public int SwitchIdentifier { get { return _currentSession != null ? _currentSession.SwitchIdentifier : -1; } }
        public string HostIpAddress { get { return _currentSession != null ? _currentSession.IpAddress : string.Empty; } }

        /// <summary>Event times come from the switch's clock (start time + up time) unless the settings say otherwise.</summary>
        public bool UseSwitchTime
        {
            get { return true; }
        }

        #endregion

        #region Connection

        /// <summary>
        /// Example: two true calls raise the count to 2, and one false call lowers it to 1, so the
        /// decoder still reports connecting. A false call with no matching true call would take the
        /// count to -1, so it is put back to 0.
        /// </summary>
        public void SetConnecting(bool connecting)
        {
            if (connecting) Interlocked.Increment(ref _inConnecting);
            else if (Interlocked.Decrement(ref _inConnecting) < 0) Interlocked.Exchange(ref _inConnecting, 0);
        }

        public bool GetConnecting()
        {
            // CompareExchange with 0 and 0 reads the counter atomically and never changes it.
            return Interlocked.CompareExchange(ref _inConnecting, 0, 0) > 0;
        }

        /// <summary>
        /// The switch has gone silent or reported an error: the connector reconnects through its own retries (a try
        /// every ReconnectionRetryTime; ReconnectCountExceeded, which ends the service, only after
        /// MaximumNumberOfRetriesBeforeShutdown failed tries). The link's failure is logged and reported, as the
        /// connector reports its recovery. A connector already retrying is left to it.
        /// </summary>
        private void Reconnect()
        {
            // Nothing happens while shutting down, without a connector, while a session start is
            // in progress (StartOnLineSession raises the connecting count), or while the connector
            // is already sleeping between retries. This way one silent spell starts only one retry
            // sequence.
            if (_shuttingDown || _parentConnector == null || GetConnecting() || _parentConnector.Status == ConnectorStatus.RetrySleep)
            {
                return;
            }
            // The receive times of the lost link are dropped before the failure is reported.
            messageReceiveTimes.Clear();
            if (_currentSession != null && _currentSession.CurrentConnectionManager != null)
            {
                // The disconnection is reported only when a session and a connection manager
                // exist; the connector's retries start either way.
                _currentSession.CurrentConnectionManager.InformListenersOfDisconnectionFromIPOffice(HostIpAddress, _parentConnector.Name);
            }
            _parentConnector.StartRetryingConnection();
        }

        public void DoReconnection()
        {
            Reconnect();
        }

        public void ShutDown()
        {
            // Once this is set, later Reconnect calls do nothing. Both flags are set before the
            // event, so a worker released by Set sees that it should stop.
            _shuttingDown = true;
            _queueCheckResetEventFlag = true;
            _housekeeping.Stop();
            _queueCheckResetEvent.Set();
        }

        #endregion

        #region User events

        /// <summary>
        /// Only the available and the two after-call-work change types alter the notification here.
        /// Both ACW types map to UserState.ACW. Every change type, altered or not, goes on to the
        /// session's extension event. A null notification or a missing session drops the change.
        /// </summary>
        private void SendUserEvent(object sender, UserChangeType eventType, IUserNotification notification, string huntGroupName, int reasonCode,
            string overrideUserName, string overrideAuthCode, string overridePassword, DateTime eventTime, long transactionValue)
        {
            if (_currentSession != null && notification != null)
            {
                // An idle extension makes its agent ready, a wrap-up puts it in after call work, in the hunt
                // group of its last call; both close the agent's call. A change found at log-on carries no
                // event time, so it takes the time it is seen.
                if (eventType == UserChangeType.ChangeToAvailable || eventType == UserChangeType.ChangeToACWHasOverride || eventType == UserChangeType.ChangeToACWHasNoOverride)
                {
                    notification.ApplyState(eventType == UserChangeType.ChangeToAvailable ? UserState.Idle : UserState.ACW, eventTime == DateTime.MinValue ? DateTime.Now : eventTime,
                        notification.LastHuntGroupId, notification.LastHuntGroupId, Guid.Empty, string.Empty, transactionValue, false, false);
                }
                _currentSession.RaiseExtensionEvent(notification);
            }
        }

        /// <summary>
        /// Rebuilds every extension from the session's current switch, not from the data argument.
        /// It returns false only when there is no switch or device handler.
        /// </summary>
        public bool ExtractAgents(int switchIdentifier, object data, DateTime eventTime, long transactionValue)
        {
            data.objects.Switch sw = CurrentSwitch;
            IDeviceHandler deviceHandler = CurrentDeviceHandler;
            if (sw == null || deviceHandler == null)
            {
                return false;
            }
            ExtensionView.PopulateExtensions(sw, eventTime, deviceHandler);
            return true;
        }

        /// <summary>
        /// The logon state comes from agentState: AGENT_NONE gives LoggedOff and every other value
        /// gives LoggedOn. It returns false when there is no device handler, when userName is
        /// empty, or when the handler's object is not a UserNotification.
        /// </summary>
        private bool ExtractSpecificExtensionData(int switchIdentifier, DateTime eventTime, int defaultExtension, int module, int port, string ipAddress, string macAddress,
            out UserNotification extensionData, string userName, string userExtension, string userDevice, UserAgentState agentState)
        {
            extensionData = null;
            IDeviceHandler deviceHandler = CurrentDeviceHandler;
            if (deviceHandler == null || string.IsNullOrEmpty(userName))
            {
                return false;
            }
            LogonState logon = agentState == UserAgentState.AGENT_NONE ? LogonState.LoggedOff : LogonState.LoggedOn;
            extensionData = deviceHandler.GetUserObject(switchIdentifier, userName, defaultExtension, module, port, ipAddress, macAddress, logon, true) as UserNotification;
            return extensionData != null;
        }

        /// <summary>
        /// This and the three wrappers below return false when there is no device handler;
        /// otherwise they pass on the device handler's result and its changes to the ref argument.
        /// </summary>
        private bool TransitionFromUserToAgent(ref IUserNotification user, DateTime eventTime, long transactionValue)
        {
            return CurrentDeviceHandler != null && CurrentDeviceHandler.TransitionFromUserToAgent(ref user, eventTime, transactionValue);
        }

        private bool TransitionFromAgentToUser(ref IUserNotification user, DateTime eventTime, long transactionValue)
        {
            return CurrentDeviceHandler != null && CurrentDeviceHandler.TransitionFromAgentToUser(ref user, eventTime, transactionValue);
        }

        private bool TransitionFromNonHuntGroupToAgentHuntGroup(ref IHuntgroupNotification huntGroup, DateTime eventTime, long transactionValue)
        {
            return CurrentDeviceHandler != null && CurrentDeviceHandler.TransitionFromNonHuntGroupToAgentHuntGroup(ref huntGroup, eventTime, transactionValue);
        }

        private bool TransitionFromAgentHuntGroupToNonHuntGroup(ref IHuntgroupNotification huntGroup, DateTime eventTime, long transactionValue)
        {
            return CurrentDeviceHandler != null && CurrentDeviceHandler.TransitionFromAgentHuntGroupToNonHuntGroup(ref huntGroup, eventTime, transactionValue);
        }

        #endregion

        #region Calls

        /// <summary>
        /// The end descriptions last seen for a call (its initiating and receiving end), kept so a
        /// notification built while one end is being deleted still names both.
        /// </summary>
        private void RetrieveAssistance(data.objects.Call call, string callId, bool refresh, out string myEndText, out string otherEndText)
        {
            string[] ends;
            lock (_assistance)
            {
                // An entry is created on the first lookup. A later refresh or ResetAssistanceList
                // then fills this same array instead of a new one.
                if (!_assistance.TryGetValue(callId, out ends))
                {
                    ends = new string[] { string.Empty, string.Empty };
                    _assistance[callId] = ends;
                }
                // A refresh overwrites only the ends that are present, so an end being deleted
                // keeps its last text.
                if (refresh && call != null)
                {
                    if (call.iEnd != null) ends[0] = call.iEnd.ToString();
                    if (call.rEnd != null) ends[1] = call.rEnd.ToString();
                }
            }
            myEndText = ends[0];
            otherEndText = ends[1];
        }

        /// <summary>
        /// Reads the stored texts without refreshing them from the call, so a call object that is
        /// half torn down cannot blank them.
        /// </summary>
        private void RetrieveAssistance(data.objects.Call call, string callId, out string myEndText, out string otherEndText)
        {
            RetrieveAssistance(call, callId, false, out myEndText, out otherEndText);
        }

        /// <summary>
        /// Null or empty texts leave the stored side unchanged. Example: ("", "B") keeps the
        /// existing initiating-end text and sets the receiving-end text to "B".
        /// </summary>
        private void ResetAssistanceList(string callId, string myEndText, string otherEndText)
        {
            lock (_assistance)
            {
                string[] ends;
                if (!_assistance.TryGetValue(callId, out ends))
                {
                    ends = new string[] { string.Empty, string.Empty };
                    _assistance[callId] = ends;
                }
                if (!string.IsNullOrEmpty(myEndText)) ends[0] = myEndText;
                if (!string.IsNullOrEmpty(otherEndText)) ends[1] = otherEndText;
            }
        }

        /// <summary>
        /// After removal, the next lookup for this callId starts again with two empty texts.
        /// </summary>
        private void RemoveAssistance(string callId)
        {
            lock (_assistance)
            {
                _assistance.Remove(callId);
            }
        }

        private void OutputSSATrace(data.objects.Call call, CallNotification notification)
        {
            // The call and its notification are formatted only when verbose call tracing is on, so
            // the string building costs nothing otherwise.
            if (TraceLogger.tsRTCVerboseCallTracingEnabled && call != null)
            {
                TraceLogger.RTCEVerboseCallTrace(string.Format("[{0}] {1} -> {2}", HostIpAddress, call, notification));
            }
        }

        /// <summary>
        /// The returned marker holds the call's place in the event queue from this point. Its data
        /// comes afterwards from AssignCall, and until then GetNextSSIEvent waits on it.
        /// </summary>
        private ASyncCallStateManagement RaiseCallNotificationInitialisationEvent(string callId, long transactionNumber)
        {
            return EnqueueMarkerItem(transactionNumber, AsynchType.Call);
        }

        /// <summary>A call was added or changed: its notification goes through the event queue, in order.</summary>
        public void DecodeCall(int switchIdentifier, DateTime eventTime, DataObjectUpdates updates, data.objects.Call call, uint transactionNumber)
        {
            // A call without an identifier cannot be keyed in _assistance, so it is ignored.
            if (call == null || call.getCallId() == null)
            {
                return;
            }
            string callId = call.getCallId().ToString();
            string myEndText;
            string otherEndText;
            // The refresh stores this call's current ends before the notification is built, so the
            // notification names both ends as they are now.
            RetrieveAssistance(call, callId, true, out myEndText, out otherEndText);
            CallNotification notification = SSACallHelper.CallNotificationFromCall(CurrentSwitch, CurrentDeviceHandler, switchIdentifier, eventTime, myEndText, otherEndText, call, false, false, false, DeletionIndicationEnumeration.NotSet, transactionNumber);
            OutputSSATrace(call, notification);
            // When no notification is built, no marker is taken, and nothing is queued for this
            // update.
            if (notification != null)
            {
                ASyncCallStateManagement mgt = RaiseCallNotificationInitialisationEvent(callId, transactionNumber);
                mgt.AssignCall(notification, eventTime, transactionNumber, false);
                // The event is set after AssignCall, so a worker that wakes finds the head's data
                // available.
                _queueCheckResetEvent.Set();
            }
        }

        /// <summary>An end of a call changed: the call it belongs to is decoded again.</summary>
        public void DecodeCallEnd(int switchIdentifier, DateTime eventTime, data.objects.CallEnd callEnd, uint transactionNumber)
        {
            // Only ends whose parent is a Call are decoded; an end under any other parent is
            // ignored.
            if (callEnd != null && callEnd.getParent() is data.objects.Call)
            {
                DecodeCall(switchIdentifier, eventTime, null, (data.objects.Call)callEnd.getParent(), transactionNumber);
            }
        }

        public void DecodeCallEndUserEntry(int switchIdentifier, DateTime eventTime, data.objects.CallEnd.UserEntry userEntry, uint transactionNumber)
        {
            DataObject parent = userEntry != null ? (DataObject)userEntry.getParent() : null;
            // Walks up through any intermediate objects until it reaches a CallEnd. If none is
            // found, null is passed on, and DecodeCallEnd ignores it.
            while (parent != null && !(parent is data.objects.CallEnd))
            {
                parent = (DataObject)parent.getParent();
            }
            DecodeCallEnd(switchIdentifier, eventTime, parent as data.objects.CallEnd, transactionNumber);
        }

        /// <summary>The switch's delta server settings changed: check them (once per change, off the decoding thread).</summary>
        public void DecodeDeltaServerInfo(int switchIdentifier, DateTime eventTime, DataObjectUpdates updates, data.objects.SystemInfo systemInfo, uint transactionNumber)
        {
            // The update's arguments are not used, and the check's result is discarded.
            PerformDeltaServerCheckEvent();
        }

        #endregion

        #region Event queue

        /// <summary>
        /// Takes the oldest queued event once its data has arrived (markers keep the order of the
        /// switch's messages); a marker left without data too long is dropped.
        /// </summary>
        private ASyncCallStateManagement GetNextSSIEvent()
        {
            lock (_queueCheckLockObj)
            {
                if (_queuedEvents.Count == 0)
                {
                    return null;
                }
                // Peek leaves the head in place, so the queue order holds while its data is
                // awaited.
                ASyncCallStateManagement head = _queuedEvents.Peek();
                if (!head.DataAvailable)
                {
                    // Example: a head added at tick 1000 is checked at tick 5000; 4000 ms is under
                    // 10000, so the worker waits. Checked again at tick 12000, the head has waited
                    // 11000 ms, so it is dropped as discarded.
                    if (Environment.TickCount - head.AddedToQueue < MarkerTimeoutMilliseconds)
                    {
                        // The lock is released while waiting, so other threads can use the queue.
                        // It is taken again in finally because the enclosing lock statement
                        // releases it on exit, and releasing a monitor that is not held throws
                        // SynchronizationLockException.
                        Monitor.Exit(_queueCheckLockObj);
                        try { WaitOnQueue(); }
                        finally { Monitor.Enter(_queueCheckLockObj); }
                        // After the wait, null is returned, so the head is checked again on the
                        // next call.
                        return null;
                    }
                    _queuedEvents.Dequeue();
                    Interlocked.Decrement(ref _currentQueueCount);
                    Interlocked.Increment(ref _queuedItemsDiscarded);
                    // A discarded marker is still completed and is counted in
                    // _queuedItemsDiscarded, not in _queuedItemsProcessed.
                    head.Complete();
                    return null;
                }
                _queuedEvents.Dequeue();
                Interlocked.Decrement(ref _currentQueueCount);
                return head;
            }
        }

        private void ProcessSSIEvent(ASyncCallStateManagement stateInfo)
        {
            if (stateInfo == null)
            {
                return;
            }
            int started = Environment.TickCount;
            // A callback, when present, takes precedence over EventType. Any EventType not listed
            // runs nothing but is still timed and counted.
            if (stateInfo.CallBack != null)
            {
                stateInfo.CallBack(stateInfo);
            }
            else
            {
                switch (stateInfo.EventType)
                {
                    case AsynchType.Call:
                        PerformCallEvent(stateInfo);
                        break;
                    case AsynchType.Extension:
                        PerformExtensionEvent(stateInfo);
                        break;
                    case AsynchType.Directory:
                        PerformDirectoryEvent(stateInfo);
                        break;
                    case AsynchType.Licence:
                        PerformLicenceEvent(stateInfo);
                        break;
                }
            }
            // The time is measured from when the item was queued, so it covers both the wait in
            // the queue and the processing. Example: queued at tick 1000 and finished at tick 1250
            // gives 250 ms.
            double elapsed = Environment.TickCount - stateInfo.AddedToQueue;
            Interlocked.Increment(ref _queuedItemsProcessed);
            if (elapsed > _worstTime)
            {
                _worstTime = elapsed;
            }
            lock (_timeListLock)
            {
                timeList.Add(elapsed);
                // Keeps the list at 1000 entries by dropping the oldest.
                if (timeList.Count > 1000)
                {
                    timeList.RemoveAt(0);
                }
            }
        }

        #endregion
    }
}
