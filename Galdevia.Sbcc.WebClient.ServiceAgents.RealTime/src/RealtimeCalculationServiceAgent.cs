/*
 * Wraps a WCF client channel to the real-time statistics service and forwards calls to it, turning
 * CommunicationException into ApplicationException along the way. Notifications about agent
 * activity, calls, voicemail, line congestion and volatile stat resets are not sent inline: the
 * public methods put the data into an RTCEvent on a lock-guarded queue and signal a wait handle. A
 * background thread started by the constructor then sends those events one at a time, in arrival
 * order. When a queued send fails, the event stays at the head of the queue, the agent marks
 * itself disconnected and raises the disconnection callback, and the worker probes the service
 * every five seconds until a probe succeeds. Configuration, cache, alarm, registration and licence
 * calls go straight to the proxy on the caller's thread. Shutdown, reached through Dispose or the
 * finalizer, stops the worker and closes the channel, after which the proxy is gone.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel.Channels;
using System.Threading;
using System.Xml;

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface;
using Galdevia.Sbcc.EventLogging;
using RTCEObjectMapper = Galdevia.Sbcc.Rtce.Objects.RTCEObjectMapper;

namespace Galdevia.Sbcc.WebClient.ServiceAgents
{
    /// <summary>
    /// Agent for proxying Real Time Stat service
    /// </summary>
    public sealed class RealtimeCalculationServiceAgent : IDisposable
    {
        /// <summary>
        /// Channel created by the constructor and shared by the caller-facing methods and the
        /// worker thread. Shutdown sets it to null, so any proxy call made after that throws
        /// NullReferenceException, which the CommunicationException handlers do not wrap.
        /// </summary>
        private IRealTimeStatServiceInterface serviceProxy = null;
        /// <summary>
        /// 120000 ms is two minutes; the constructor uses it for the binding's open, send, receive
        /// and close timeouts and for the channel's OperationTimeout.
        /// </summary>
        private static readonly TimeSpan _timeout = TimeSpan.FromMilliseconds(120000);

        /// <summary>
        /// Guards every Enqueue, Peek and Dequeue on _queuedEvents and the writes to
        /// _currentQueueCount that sit next to them.
        /// </summary>
        private readonly object _queueLock = new object();
        /// <summary>
        /// FIFO of events waiting to be sent. Producers only add at the tail through
        /// EnqueueEventItem, and only ProcessEventQueue removes from the head. Because of that
        /// split, the item the worker peeks is still the item it later dequeues.
        /// </summary>
        private readonly Queue<RTCEvent> _queuedEvents = new Queue<RTCEvent>();
        /// <summary>
        /// Manual-reset handle used to wake the worker. EnqueueEventItem and Shutdown set it. The
        /// worker resets it just before each bounded wait, so a stale signal does not skip the next
        /// wait.
        /// </summary>
        private readonly System.Threading.ManualResetEvent _queueCheckResetEvent = new System.Threading.ManualResetEvent(false);
        /// <summary>
        /// Stop request for the worker loop. Shutdown sets it before signalling, and the worker
        /// checks it after an idle wait and after handling each event.
        /// </summary>
        private bool _queueCheckResetEventFlag = false;

        /// <summary>
        /// Last snapshot of the queue length. Zero sends the worker into its idle wait; non-zero
        /// makes it try the head event. It is refreshed by EnqueueEventItem, by the worker after
        /// each event, and in the worker's catch-all handler.
        /// </summary>
        private int _currentQueueCount = 0;
        /// <summary>
        /// Makes Shutdown run its body once, and lets the finalizer skip Shutdown when Dispose
        /// already ran it.
        /// </summary>
        private bool _isShuttingDown;

        private readonly Thread _mainEventThread;

        /// <summary>
        /// Optional callback raised with the failing event's type when a queued send fails; it
        /// stays unraised if null.
        /// </summary>
        private RTCEDisconnectionEvent _eDisconnectionEvent;
        /// <summary>
        /// Optional callback raised when a probe succeeds while the agent is disconnected.
        /// </summary>
        private RTCEReconnectionEvent _eReconnectionEvent;
        /// <summary>
        /// While true, the worker stops sending queued events and only probes the service.
        /// Producers can still enqueue, so the queue grows until reconnection.
        /// </summary>
        private bool _disconnected = false;

        /// <summary>
        /// Latches to true the first time ConfigurationInitialized gets a true answer, and is never
        /// cleared afterwards.
        /// </summary>
        private bool _configurationHasInitialised = false;
        /// <summary>
        /// Previous ConfigurationInitialized result; a trace line is written only when the new
        /// result differs from it.
        /// </summary>
        private bool laststatetrace = false;
        /// <summary>
        /// Last CacheInitialised answer. It is reused while it is true and younger than one minute,
        /// and reset to false when a service call fails.
        /// </summary>
        private bool _lastCacheInitialisedState = false;
        /// <summary>
        /// Time of the last real cache-status query made by CacheInitialised.
        /// </summary>
        private DateTime _lastCacheCheckTime = DateTime.Now;
        /// <summary>
        /// Static, so it is shared by every instance of this class. It is true while a
        /// CacheInitialised query is in flight, and concurrent callers meanwhile get the cached
        /// answer instead of issuing a second query.
        /// </summary>
        private static bool _incheck = false;

        #region Properties
        /// <summary>
        /// Public so owners can subscribe; the worker thread invokes it directly, not on the
        /// caller's thread.
        /// </summary>
        public RTCEDisconnectionEvent eDisconnectionEvent
        {
            get { return _eDisconnectionEvent; }
            set { _eDisconnectionEvent = value; }
        }

        /// <summary>
        /// Invoked on the worker thread before Disconnected is cleared.
        /// </summary>
        public RTCEReconnectionEvent eReconnectionEvent
        {
            get { return _eReconnectionEvent; }
            set { _eReconnectionEvent = value; }
        }

        /// <summary>
        /// The worker sets this to true on a failed send and back to false after a successful
        /// probe. Outside code can also set it: setting it to true makes the worker start probing
        /// and hold back queued events.
        /// </summary>
        public bool Disconnected
        {
            get { return _disconnected; }
            set { _disconnected = value; }
        }
        #endregion

        #region Background Queue procesing LifeCycle

        /// <summary>
        /// Loop which processes queued events
        /// </summary>
        private void ProcessEventQueue()
        {
            // Runs until the stop flag causes a break or Shutdown aborts the thread. The outer try
            // keeps any unexpected exception from ending the thread.
            while (true)
            {
                try
                {
                    // Disconnected mode: the queue is left untouched and each pass makes one
                    // probe.
                    if (Disconnected)
                    {
                        try
                        {
                            // Probes the proxy's DiagnosticsGetUpTime directly, not this class's
                            // wrapper of the same name, which first checks cache status. Any
                            // exception counts as still disconnected.
                            this.serviceProxy.DiagnosticsGetUpTime();
                            // Clears Disconnected, so the next pass resumes sending from the event
                            // that failed.
                            this.SendConnectionNotification();
                        }
                        catch (Exception eRTCP)
                        {
                            TraceLogger.LogException(eRTCP);
                            // Reset then wait caps the retry rate at about one probe every 5
                            // seconds. An enqueue or Shutdown signal during that wait cuts it
                            // short.
                            _queueCheckResetEvent.Reset();
                            _queueCheckResetEvent.WaitOne(5000, false);
                        }
                    }
                    else
                    {
                        
                        if (null != this._queuedEvents)
                        {
                            // A zero snapshot means the worker believes the queue is empty and
                            // first checks for new work.
                            if (this._currentQueueCount == 0)
                            {
                                // Waits only when the queue really is empty; if events arrived
                                // since the snapshot, it falls straight through to refresh the
                                // count.
                                if (this._queuedEvents.Count == 0)
                                {
                                    _queueCheckResetEvent.Reset();
                                    // The 100 ms bound limits the delay to one short wait if an
                                    // enqueue's Set lands between the Count check and the Reset.
                                    _queueCheckResetEvent.WaitOne(100, false);
                                    // Shutdown sets this flag before signalling, so the wait
                                    // returns at once and the loop ends here.
                                    if (_queueCheckResetEventFlag)
                                    {
                                        break;
                                    }
                                }

                                lock (_queueLock)
                                {
                                    // Example: after three enqueues during the wait, the snapshot
                                    // becomes 3 and the next pass begins sending.
                                    _currentQueueCount = this._queuedEvents.Count;
                                }
                            }
                            else
                            {
                                RTCEvent ev = null;

                                lock (_queueLock)
                                {
                                    if (this._queuedEvents.Count > 0)
                                    {
                                        // Peek, not Dequeue: the event must stay queued until the
                                        // send succeeds, so a failed event is retried first after
                                        // reconnection and order is kept.
                                        ev = this._queuedEvents.Peek();
                                    }
                                }

                                if (ev != null)
                                {
                                    // Set by any failed case. It stops the dequeue, so the event
                                    // is resent once a probe succeeds.
                                    bool disconnect = false;
                                    
                                        TraceLogger.DataConnectorManagerTrace(string.Format("Processing RTCEvent {0} - Added {1}", ev.evType, ev.evAdded.ToString("dd/MM/yyyy HH:mm:ss.fff")));

                                        // Each case casts evData to the contract type that its
                                        // producer method enqueued. A failed cast or a failed call
                                        // both land in the same catch and count as a
                                        // disconnection. An event type with no case is simply
                                        // dequeued unsent.
                                        switch (ev.evType)
                                        {
                                            case RTCEventType.AddAgentActivity:
                                                try
                                                {
                                                    this.serviceProxy.AddAgentActivity((AgentActivity)ev.evData);
                                                    PerformanceCounters.IncrementAgentActivity();
                                                }
                                                catch (Exception eRTCP)
                                                {
                                                    TraceLogger.LogException(eRTCP);
                                                    disconnect = true;
                                                    // Sets Disconnected and raises the disconnection
                                                    // callback with this event's type; the next loop
                                                    // pass enters probe mode.
                                                    SendDisconnectionNotification(ev);
                                                }
                                                break;
                                            case RTCEventType.RemoveAgentActivity:
                                                try
                                                {
                                                    this.serviceProxy.EndAgentActivity((AgentActivity)ev.evData);
                                                    PerformanceCounters.IncrementEndAgentActivity();
                                                }
                                                catch (Exception eRTCP)
                                                {
                                                    TraceLogger.LogException(eRTCP);
                                                    disconnect = true;
                                                    SendDisconnectionNotification(ev);
                                                }

                                                break;
                                            case RTCEventType.AddCall:
                                                try
                                                {
                                                    this.serviceProxy.AddCall((CallList)ev.evData);
                                                    PerformanceCounters.IncrementAddCall();
                                                }
                                                catch (Exception eRTCP)
                                                {
                                                    TraceLogger.LogException(eRTCP);
                                                    disconnect = true;
                                                    SendDisconnectionNotification(ev);
                                                }
                                                break;
                                            case RTCEventType.UpdateCall:
                                                try
                                                {
                                                    CallList callinfo = (CallList)ev.evData;
                                                    // Sends the evData cast again, the same object as
                                                    // callinfo. DestroyDate is checked afterwards to
                                                    // count deletions.
                                                    this.serviceProxy.UpdateCall((CallList)ev.evData);
                                                    PerformanceCounters.IncrementUpdateCall();
                                                    // A DestroyDate other than DateTime.MinValue marks
                                                    // the update as the call's end, so the deleted-call
                                                    // counter also goes up; for example, an update with
                                                    // only a new status bumps only the update counter.
                                                    if (!callinfo.DestroyDate.Equals(DateTime.MinValue))
                                                    {
                                                        PerformanceCounters.IncrementDeletedCall();
                                                    }
                                                }
                                                catch (Exception eRTCP)
                                                {
                                                    TraceLogger.LogException(eRTCP);
                                                    disconnect = true;
                                                    SendDisconnectionNotification(ev);
                                                }
                                                break;
                                            case RTCEventType.VoicemailSelection:
                                                try
                                                {
                                                    this.serviceProxy.AddVMSelection((VMSelection)ev.evData);
                                                }
                                                catch (Exception eRTCP)
                                                {
                                                    TraceLogger.LogException(eRTCP);
                                                    disconnect = true;
                                                    SendDisconnectionNotification(ev);
                                                }
                                                break;
                                            case RTCEventType.VoicemailStatus:
                                                try
                                                {
                                                    this.serviceProxy.VoiceMailBoxMessageStatus((VoiceMessageBoxMsgStatus)ev.evData);
                                                }
                                                catch (Exception eRTCP)
                                                {
                                                    TraceLogger.LogException(eRTCP);
                                                    disconnect = true;
                                                    SendDisconnectionNotification(ev);
                                                }
                                                break;
                                            case RTCEventType.LineCongestionStatus:
                                                try
                                                {
                                                    this.serviceProxy.LineCongestionStatus((LineCongestionStatus)ev.evData);
                                                }
                                                catch (Exception eRTCP)
                                                {
                                                    TraceLogger.LogException(eRTCP);
                                                    disconnect = true;
                                                    SendDisconnectionNotification(ev);
                                                }
                                                break;
                                            case RTCEventType.ResetVolatileStats:
                                                try
                                                {
                                                    // Unboxes the int that ResetVolatileStats enqueued
                                                    // and wraps it in a reset request at switch level.
                                                    int switchid = (int)ev.evData;
                                                    ResetVolatileStatsMsg resetparams = new ResetVolatileStatsMsg();
                                                    resetparams.switchId = switchid;
                                                    resetparams.level = ResetStatsLevelEnum.ResetStatsLevelSwitch;
                                                    this.serviceProxy.ResetVolatileStats(resetparams);
                                                }
                                                catch (Exception eRTCP)
                                                {
                                                    TraceLogger.LogException(eRTCP);
                                                    disconnect = true;
                                                    SendDisconnectionNotification(ev);
                                                }
                                                break;
                                        }

                                        if (!disconnect)
                                        {
                                            lock (_queueLock)
                                            {
                                                // Safe to dequeue without re-checking the head,
                                                // because only this thread removes items: the
                                                // dequeued event is the one just sent.
                                                ev = this._queuedEvents.Dequeue();
                                            }
                                        }
                                        // When the send failed, ev is still the peeked event, so
                                        // this trace also appears for events that remain queued.
                                        TraceLogger.DataConnectorManagerTrace(string.Format("Processed RTCEvent {0} - Added {1}", ev.evType, ev.evAdded.ToString("dd/MM/yyyy HH:mm:ss.fff")));

                                    lock (_queueLock)
                                    {
                                        // After a failure the count includes the retained event,
                                        // so it stays non-zero and the event is resent after
                                        // reconnection.
                                        _currentQueueCount = this._queuedEvents.Count;
                                    }
                                    PerformanceCounters.SetRTCEEventQueue(_currentQueueCount);
                                }
                                else
                                {
                                    // Reached when the snapshot was non-zero but the queue was
                                    // empty. Resyncing the count makes the next pass go to the
                                    // idle wait instead of spinning.
                                    _currentQueueCount = this._queuedEvents.Count;
                                }


                                // Checked after every event, so Shutdown can end the loop even
                                // while a backlog remains.
                                if (_queueCheckResetEventFlag)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            throw new NullReferenceException("Real Time Proxy events queue unavailable");
                        }
                    }

                    
                }
                catch (Exception eRTCP)
                {
                    // Logs the error, resyncs the count from the queue and lets the while loop
                    // continue; the thread survives any exception caught here.
                    TraceLogger.LogException(eRTCP);
                    if (this._queuedEvents != null)
                    {
                        lock (_queueLock)
                        {
                            _currentQueueCount = this._queuedEvents.Count;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread. The flag is set before the callback, so a handler already
        /// sees Disconnected as true.
        /// </summary>
        private void SendDisconnectionNotification(RTCEvent ev)
        {
            this.Disconnected = true;
            if (this._eDisconnectionEvent != null)
            {
                this._eDisconnectionEvent(ev.evType);
            }
        }

        /// <summary>
        /// The callback runs before the flag is cleared, so a handler still sees Disconnected as
        /// true and queued sends have not resumed yet.
        /// </summary>
        private void SendConnectionNotification()
        {
            if (this._eReconnectionEvent != null)
            {
                this._eReconnectionEvent();
            }
            this.Disconnected = false;
        }

        /// <summary>
        /// Called by producer methods on any thread. It timestamps and wraps the payload, appends
        /// it and updates the snapshot under the lock, publishes the new length to the performance
        /// counter, then wakes the worker.
        /// </summary>
        private void EnqueueEventItem(RTCEventType et, object value)
        {
            RTCEvent ev = new RTCEvent();
            ev.evAdded = DateTime.Now;
            ev.evType = et;
            ev.evData = value;
            lock (_queueLock)
            {
                _queuedEvents.Enqueue(ev);
                _currentQueueCount = this._queuedEvents.Count;
            }
            PerformanceCounters.SetRTCEEventQueue(_currentQueueCount);
            // Cuts short the worker's 100 ms idle wait or 5 s reconnect wait, so new events are
            // picked up at once.
            _queueCheckResetEvent.Set();
        }

        #endregion

        /// <summary>
        /// Safety net for instances never disposed; Dispose suppresses finalization, so this runs
        /// only when Shutdown was not called through it.
        /// </summary>
        ~RealtimeCalculationServiceAgent()
        {
            if (!_isShuttingDown) this.Shutdown();
        }

        /// <summary>
        /// Creates the service channel and starts the event queue thread
        /// </summary>
        public RealtimeCalculationServiceAgent(String url)
        {
            try
            {
                // Binding setup follows, then the channel is created, and only then is the worker
                // thread started: the worker dereferences serviceProxy, so the proxy must exist
                // before the thread runs.
                _isShuttingDown = false;

                EndpointAddress srvAddress = new EndpointAddress(url);

                BasicHttpBinding binding = new BasicHttpBinding();		

                 // 2147483647 equals int.MaxValue; message size, buffer size and buffer pool all
                 // get the largest allowed value.
                 binding.MaxReceivedMessageSize = 2147483647;
                 binding.MaxBufferSize = int.MaxValue;
                 binding.MaxBufferPoolSize = 2147483647;
                 binding.ReceiveTimeout = _timeout;
                 binding.OpenTimeout = _timeout;
                 binding.SendTimeout = _timeout;
                 binding.CloseTimeout = _timeout;

                ChannelFactory<IRealTimeStatServiceInterface> channelFactory = new ChannelFactory<IRealTimeStatServiceInterface>(binding, srvAddress);

                // Raises MaxItemsInObjectGraph on every contract operation that carries a
                // DataContractSerializerOperationBehavior; operations without one keep their
                // defaults.
                foreach (OperationDescription op in channelFactory.Endpoint.Contract.Operations)
                {
                    DataContractSerializerOperationBehavior dataContractBehavior =
                        op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                    if (dataContractBehavior != null)
                    {
                        dataContractBehavior.MaxItemsInObjectGraph = Int32.MaxValue;
                    }
                }

                XmlDictionaryReaderQuotas readerQuotas = XmlDictionaryReaderQuotas.Max;
                binding.ReaderQuotas = readerQuotas; 

                serviceProxy = channelFactory.CreateChannel();
                // The proxy returned by CreateChannel is cast to IClientChannel so the per-call
                // OperationTimeout can be set; if the cast fails the timeout is skipped.
                IClientChannel channel = serviceProxy as IClientChannel;
                if (null != channel)
                {
                    channel.OperationTimeout = _timeout;
                }

                //Starting main event processing queue supporting connection/disconnection events.
                ThreadStart ts = new ThreadStart(this.ProcessEventQueue);
                // A foreground thread (IsBackground is left at its default), so it stays alive
                // until Shutdown stops it.
                _mainEventThread = new Thread(ts);
                _mainEventThread.Name = "ProcessEventQueue";
                _mainEventThread.Priority = ThreadPriority.Normal;
                _mainEventThread.Start();
            }
            catch (CommunicationException ce)
            {
                // Only CommunicationException is wrapped here; other exceptions, such as a
                // malformed url rejected by EndpointAddress, reach the caller unchanged.
                throw HandleException("RealtimeCalculationServiceAgent creation failed", ce);
            }
        }

        /// <summary>
        /// Shuts down the client or aborts
        /// </summary>
        public void Shutdown()
        {
            // Makes repeated calls (Dispose, then the finalizer, or Dispose twice) do nothing
            // after the first.
            if (_isShuttingDown == true) return;

            _isShuttingDown = true;
            // Sets the flag before signalling, so the worker, once woken, sees the stop request
            // and breaks.
            _queueCheckResetEventFlag = true;
            _queueCheckResetEvent.Set();

            try
            {
                // Abort also ends the worker if it is stuck inside a service call or a 5 s wait.
                if (null != _mainEventThread) _mainEventThread.Abort();
            }
            catch (ThreadAbortException) { }

            if (serviceProxy != null)
            {
                IClientChannel channel = serviceProxy as IClientChannel;
                if (null != channel)
                {
                    try
                    {
                        // A faulted channel cannot be closed, so it is aborted; an open channel is
                        // closed gracefully, and an already closed one is left alone. Any
                        // exception from Close or Abort is swallowed so disposal continues.
                        if (channel.State == CommunicationState.Faulted)
                            channel.Abort();
                        else if (channel.State != CommunicationState.Closed)
                            channel.Close();
                    }
                    catch (Exception) { }
                    channel.Dispose();
                }
                // After this, the proxy-calling methods of this class fail with
                // NullReferenceException.
                serviceProxy = null;
            }
        }

        #region Provider Interface

        /// <summary>
        /// Shuts the client down (IDisposable, for the web client's managers).
        /// </summary>
        public void Dispose()
        {
            Shutdown();
            // Shutdown has already run, so the finalizer is no longer needed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Each method from here on calls the proxy synchronously on the caller's thread and turns
        /// a CommunicationException into an ApplicationException that holds the original as
        /// InnerException. Any other exception type passes through unwrapped.
        /// </summary>
        public LastStatsReset GetLastResetTime()
        {
            try
            {
                return this.serviceProxy.GetLastResetTime();
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.GetLastResetTime failed", ce);
            }
        }

        public List<int> GetLineCongestionStatus()
        {
            try
            {
                return this.serviceProxy.GetLineCongestionStatus();
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.GetLineCongestionStatus failed", ce);
            }
        }

        public List<AddAlarmRequest> GetAlarms()
        {
            try
            {
                return this.serviceProxy.GetAlarms();
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.GetAlarms failed", ce);
            }
        }

        public bool ManageSwitchRegistration(ModifySwitchManagementRequest switchManagementRequest)
        {
            try
            {
                return this.serviceProxy.ManageSwitchRegistration(switchManagementRequest);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.ManageSwitchRegistration failed", ce);
            }
        }

        public void AddHuntGroupToASA(int huntGroupId, int viewId)
        {
            try
            {
                this.serviceProxy.AddHuntGroupToAsa(huntGroupId, viewId);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.AddHuntGroupToASA failed", ce);
            }
        }

        public bool SetASAThreshold(ThresholdSecondsValue secondsValue)
        {
            try
            {
                return this.serviceProxy.SetASAThreshold(secondsValue);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.SetASAThreshold failed", ce);
            }
        }

        public ServiceTimeReference GetServerTimeReference()
        {
            try
            {
                return this.serviceProxy.GetServerTimeReference();
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.GetServerTimeReference failed", ce);
            }
        }

        public List<StatResult> RequestStats(List<StatRequest> request)
        {
            try
            {
                return this.serviceProxy.RequestStats(request);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.RequestStats failed", ce);
            }
        }

        /// <summary>
        /// Sends the given user id straight to the service's ResetStats.
        /// </summary>
        public void ResetStats(int userId)
        {
            try
            {
                this.serviceProxy.ResetStats(userId);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.ResetStats failed", ce);
            }
        }

        /// CREATE /Statistics/Alarm...
        public int AddAlarm(AddAlarmRequest request)
        {
            try
            {
                return this.serviceProxy.AddAlarm(request);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.AddAlarm failed", ce);
            }
        }
        /// DELETE /Statistics/Alarm...
        /// <summary>
        /// Deletes the alarms of a list (the service's DeleteAlarmEx).
        /// </summary>
        public void DeleteAlarm(RemoveAlarmRequestEx request)
        {
            try
            {
                this.serviceProxy.DeleteAlarmEx(request);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.DeleteAlarmEx failed", ce);
            }
        }

        public void DeleteAlarm(DeleteAlarmRequest request)
        {
            try
            {
                this.serviceProxy.DeleteAlarm(request);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.DeleteAlarm failed", ce);
            }
        }

        /// CREATE /ConfigurationServices/Switch
        public int AddSwitch(SwitchUnit sw)
        {
            try
            {
                sw.SSIPassword = string.Empty;
                sw.SSIUserName = string.Empty;

                int result = this.serviceProxy.AddSwitchUnit(sw);
                TraceLogger.DataConnectorManagerTrace(string.Format("~~~~~~ RTC AddSwitchUnit {0} {1} - returning {2} ~~~~~~", sw.Name, sw.IP, result));
                return result;
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.AddSwitch failed", ce);
            }
        }

        /// <summary>
        /// Marks the caller's SwitchUnit as SwitchDeleted before sending it, so that change stays
        /// on the caller's object even when the service call fails.
        /// </summary>
        public bool RemoveSwitch(SwitchUnit sw)
        {
            try
            {
                sw.Status = SwitchConfigurationStatus.SwitchDeleted;

                bool result = this.serviceProxy.RemoveSwitch(sw);
                TraceLogger.DataConnectorManagerTrace(string.Format("~~~~~~ RTC RemoveSwitch {0} {1} - returning {2} ~~~~~~", sw.Name, sw.IP, result));
                return result;
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.RemoveSwitch failed", ce);
            }
        }

        /// <summary>
        /// The return value is the switchID already in the request, not a value from the service,
        /// which returns nothing here.
        /// </summary>
        public int UpdateSwitch(SwitchInformationUpdate sw)
        {
            try
            {
                this.serviceProxy.UpdateSwitchInfo(sw);
                TraceLogger.DataConnectorManagerTrace(string.Format("~~~~~~ RTC UpdateSwitchInfo {0} {1} ~~~~~~", sw.switchName, sw.ipAddress));
                return sw.switchID;
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.UpdateSwitchInfo failed", ce);
            }
        }

        public bool ConfigurationHasInitialised
        {
            get
            {
                return _configurationHasInitialised;
            }
        }

        /// <summary>
        /// Asks the service only when GetRegisteredDA reports registrations: any registration at
        /// all when switchIdentifier is -1, or one managing that switch otherwise. GetRegisteredDA
        /// swallows its own errors and then reports NoneFound, so a lookup failure makes this
        /// return false instead of throwing. Example: with id 7 and no registration managing switch
        /// 7, the result is false and the service's ConfigurationInitialized is never called.
        /// </summary>
        public bool ConfigurationInitialized(int switchIdentifier)
        {
            try
            {
                List<int> DaSwitchIds = new List<int>();
                RegistrationStatus regstatus = GetRegisteredDA(switchIdentifier, out DaSwitchIds);

                bool result = false;
                if (regstatus == RegistrationStatus.RegisteredDataAnalyser || regstatus == RegistrationStatus.RegistationsFound)
                {
                    result = this.serviceProxy.ConfigurationInitialized();
                }

                if (result != laststatetrace)
                {
                    TraceLogger.RTCEAgentTrace(string.Format("~~~~~~ RTC ConfigurationInitialized - returning {0} ~~~~~~", result));
                }
                // Latch: once true, ConfigurationHasInitialised stays true even if later calls
                // return false.
                if (result)
                {
                    _configurationHasInitialised = true;
                }

                laststatetrace = result;
                return result;
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.ConfigurationInitialized failed", ce);
            }
        }

        /// <summary>
        /// Returns an empty string without asking for uptime while the cache is NotInitialised or
        /// Initialising. Any other cache status leads to the uptime call, whose result is traced
        /// and returned.
        /// </summary>
        public string DiagnosticsGetUpTime()
        {
            try
            {
                RealTimeCacheInfo result = this.serviceProxy.GetCacheStatus();
                bool checkdiag = true;
                switch (result.currentCacheStatus)
                {
                    case CacheStatus.NotInitialised:
                        checkdiag = false;
                        break;
                    case CacheStatus.Initialising:
                        checkdiag = false;
                        break;
                }

                string diagresult = string.Empty;
                if (checkdiag)
                {
                    diagresult = this.serviceProxy.DiagnosticsGetUpTime();
                    TraceLogger.DataConnectorManagerTrace(string.Format("~~~~~~ RTC DiagnosticsGetUpTime - returning {0} ~~~~~~", diagresult));
                }

                return diagresult;
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.DiagnosticsGetUpTime failed", ce);
            }
        }

        /// <summary>
        /// switchIdentifier is not used; the answer covers the whole cache. A true answer is reused
        /// for up to one minute; a false answer is rechecked on every call.
        /// </summary>
        public bool CacheInitialised(int switchIdentifier)
        {
            try
            {
                bool result = false;
                
                // && binds tighter than ||, so this reads as (checked within the last minute AND
                // last answer true) OR a query in flight. Example: true obtained at time T is
                // returned without a service call until T plus one minute; after a false answer
                // every call queries again, unless another caller's query is still running.
                if ((_lastCacheCheckTime >= DateTime.Now.AddMinutes(-1)) && _lastCacheInitialisedState || _incheck) //caching to reduce overhead of static doesnt change checking
                {
                    result = _lastCacheInitialisedState;
                }
                else
                {
                    _incheck=true;
                    RealTimeCacheInfo cacheresult = this.serviceProxy.GetCacheStatus();
                    // Only AllCachesInitialised counts as initialised; every other status gives
                    // false.
                    if (cacheresult.currentCacheStatus == CacheStatus.AllCachesInitialised)
                    {
                        result = true;
                    }
                    _lastCacheCheckTime = DateTime.Now;
                    _incheck = false;
                }

                if (result != _lastCacheInitialisedState)
                {
                    TraceLogger.DataConnectorManagerTrace(string.Format("~~~~~~ RTC CacheInitialised - returning {0} ~~~~~~", result));
                }
                _lastCacheInitialisedState = result;
                return result;
            }
            catch (CommunicationException ce)
            {
                // A failed query clears the cached answer and releases the in-flight flag, so the
                // next call queries again.
                _lastCacheInitialisedState = false;
                _incheck = false;
                throw HandleException("RealtimeCalculationService.CacheState failed", ce);
            }
        }

        /// <summary>
        /// Result of GetRegisteredDA: NoneFound, any registrations present (when the switch id is
        /// -1), or a registration that manages the given switch.
        /// </summary>
        private enum RegistrationStatus
        {
            NoneFound,
            RegistationsFound,
            RegisteredDataAnalyser
        }

        /// <summary>
        /// With switchIdentifier -1, any registration at all gives RegistationsFound, and
        /// DaSwitchIds collects the switchID of every managed switch across all registrations. With
        /// a specific id, RegisteredDataAnalyser is returned when some registration lists that
        /// switch, and DaSwitchIds collects those registrations' own switchIdentifier once per
        /// match. Any exception, including from the service call, is swallowed and leaves the
        /// status as it stood.
        /// </summary>
        private RegistrationStatus GetRegisteredDA(int switchIdentifier, out List<int> DaSwitchIds)
        {
            DaSwitchIds = new List<int>();
            RegistrationStatus stat = RegistrationStatus.NoneFound;
            try
            {
                // An empty array gives NoneFound in both branches.
                DataAnalyzerRegistration[] regList = this.serviceProxy.GetDataAnalyzerRegistrations();
                if (switchIdentifier == -1)
                {
                    if (regList.Length > 0)
                    {
                        stat = RegistrationStatus.RegistationsFound;
                        foreach (DataAnalyzerRegistration res in regList)
                        {
                            if (res.managedSwitchList != null)
                            {
                                List<SwitchConnectionDetails> scdetails = res.managedSwitchList;
                                foreach (SwitchConnectionDetails swdetails in scdetails)
                                {
                                    DaSwitchIds.Add(swdetails.switchID);
                                }
                            }
                        }
                    }
                    else
                    {
                        stat = RegistrationStatus.NoneFound;
                    }
                }
                else
                {
                    if (regList.Length > 0)
                    {
                        foreach (DataAnalyzerRegistration res in regList)
                        {
                            if (res.managedSwitchList != null)
                            {
                                List<SwitchConnectionDetails> scdetails = res.managedSwitchList;
                                foreach (SwitchConnectionDetails swdetails in scdetails)
                                {
                                    if (swdetails.switchID == switchIdentifier)
                                    {
                                        stat = RegistrationStatus.RegisteredDataAnalyser;
                                        DaSwitchIds.Add(res.switchIdentifier);
                                    }
                                }
                            }
                        }
                    }
                }
                
            }
            catch
            {
            }
            return stat;
        }

        /// <summary>
        /// Returns the service's registration array as is; a CommunicationException is wrapped,
        /// with a message that names ConfigurationInitialized.
        /// </summary>
        public DataAnalyzerRegistration[] GetDataAnalyzerRegistrations()
        {
            try
            {
                DataAnalyzerRegistration[] regResult = this.serviceProxy.GetDataAnalyzerRegistrations();
                return regResult;
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.ConfigurationInitialized failed", ce);
            }
        }

        public List<SwitchUnit> GetSwitchCache()
        {
            try
            {
                return this.serviceProxy.GetSwitchCache();
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.GetSwitchCache failed", ce);
            }
        }

        public List<Agent> GetAgentCache(int switchIdentifier)
        {
            try
            {
                return this.serviceProxy.GetAgentCache(switchIdentifier);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.GetAgentCache failed", ce);
            }
        }

        public List<HG> GetHuntGroupCache(int switchIdentifier)
        {
            try
            {
                return this.serviceProxy.GetHuntGroupCache(switchIdentifier);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.GetHuntGroupCache failed", ce);
            }
        }

        public List<AgentToHGSimple> GetHuntGroupMembershipCache(int switchIdentifier)
        {
            try
            {
                return this.serviceProxy.GetHuntGroupMembershipCache(switchIdentifier);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.GetHuntGroupMembershipCache failed", ce);
            }
        }

        /// <summary>
        /// Returns the service's result and traces the agent's id, name and extension alongside it.
        /// </summary>
        public int AddAgent(Agent ag)
        {
            try
            {
                int result = this.serviceProxy.AddAgent(ag);
                TraceLogger.DataConnectorManagerTrace(string.Format("~~~~~~ RTC AddAgent {0} {1} {2} - returning {3} ~~~~~~",
                    ag.AgentID, ag.FullName, ag.Extension, result));
                return result;
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.AddAgent failed", ce);
            }
            
        }

        public bool RemoveAgent(Agent ag)
        {
            try
            {
                bool result = this.serviceProxy.RemoveAgent(ag);
                TraceLogger.DataConnectorManagerTrace(string.Format("~~~~~~ RTC RemoveAgent {0} {1} {2} - returning {3} ~~~~~~", 
                    ag.AgentID, ag.FullName, ag.Extension, result));
                return result;
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.RemoveAgent failed", ce);
            }

        }

        /// <summary>
        /// Returns the latest snapshot without locking, so it can lag the real queue length by the
        /// most recent enqueue or send.
        /// </summary>
        public int GetRTCQueueCount()
        {
            return _currentQueueCount;
        }

        /// <summary>
        /// Queues the object returned by RTCEObjectMapper.CloneActivity, not the caller's instance.
        /// It returns true as soon as the event is queued; the actual send happens later on the
        /// worker thread, and its failure shows only through the disconnection callback.
        /// </summary>
        public bool AddAgentActivity(AgentActivity aa)
        {
            try
            {
                AgentActivity newaa = RTCEObjectMapper.CloneActivity(aa);
                this.EnqueueEventItem(RTCEventType.AddAgentActivity, newaa);
                return true;
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.AddAgentActivity failed", ce);
            }
        }

        /// <summary>
        /// Same queuing path as AddAgentActivity; the worker sends it through the service's
        /// EndAgentActivity.
        /// </summary>
        public bool EndAgentActivity(AgentActivity aa)
        {
            try
            {
                AgentActivity newaa = RTCEObjectMapper.CloneActivity(aa);
                this.EnqueueEventItem(RTCEventType.RemoveAgentActivity, newaa);
                return true;
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.EndAgentActivity failed", ce);
            }
        }

        /// <summary>
        /// Unlike its neighbours, this catches every exception type, so any failure reaches the
        /// caller as an ApplicationException.
        /// </summary>
        public int AddExtension(Extension ex)
        {
            try
            {
                int extensionid = this.serviceProxy.AddExtension(ex);
                TraceLogger.DataConnectorManagerTrace(string.Format("~~~~~~ RTC AddExtension {0} {1} {2} - returning {3} ~~~~~~", 
                    ex.ExtensionID, ex.UserName, ex.UserNumber, extensionid));
                return extensionid;
            }
            catch (Exception ce)
            {
                throw HandleException("RealtimeCalculationService.AddExtension failed", ce);
            }
        }

        public int AddHG(HG hg)
        {
            try
            {
                int hgid = this.serviceProxy.AddHG(hg);
                TraceLogger.DataConnectorManagerTrace(string.Format("~~~~~~ RTC AddHG {0} {1} {2} - returning {3} ~~~~~~", 
                    hg.HGID, hg.Name, hg.Extension, hgid));
                return hgid;
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.AddHG failed", ce);
            }
        }

        public bool RemoveHG(HG hg)
        {
            try
            {
                bool result = this.serviceProxy.RemoveHG(hg);
                TraceLogger.DataConnectorManagerTrace(string.Format("~~~~~~ RTC RemoveHG {0} {1} {2} - returning {3} ~~~~~~",
                    hg.HGID, hg.Name, hg.Extension, result));
                return result;
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.RemoveHG failed", ce);
            }
        }

        public bool AddAgentsToHG(AgentToHG aghg)
        {
            try
            {
                return this.serviceProxy.AddAgentsToHG(aghg);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.AddAgentsToHG failed", ce);
            }
        }

        public bool RemoveAgentsFromHG(AgentToHG aghg)
        {
            try
            {
                return this.serviceProxy.RemoveAgentsFromHG(aghg);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.AddAgentsToHG failed", ce);
            }
        }

        public bool ToggleHGMembership(AgentToHG ag)
        {
            return false;
        }

        /// <summary>
        /// Returns the service's result and traces the hunt group id with its previous and new
        /// state.
        /// </summary>
        public bool AddHGState(HGState hgs)
        {
            try
            {
                bool result = this.serviceProxy.AddHGState(hgs);
                TraceLogger.DataConnectorManagerTrace(string.Format("~~~~~~ RTC AddHGState {0} {1} {2} - returning {3} ~~~~~~",
                    hgs.HGId, hgs.PrevState, hgs.State, result));
                return result;
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.AddHGState failed", ce);
            }
        }

        public short AddTrunkGroup(TrunkGroup tg)
        {
            try
            {                
                return this.serviceProxy.AddTrunkGroup(tg);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.AddTrunkGroup failed", ce);
            }
        }

        public int AddTrunkChannel(TrunkChannel tc)
        {
            try
            {
                return -1;
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.AddTrunkChannel failed", ce);
            }
        }

        public short AddVMGroup(VMGroup vg)
        {
            try
            {
                return this.serviceProxy.AddVMGroup(vg);                
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.AddVMGroup failed", ce);
            }
        }

        public short AddVMChannel(VMGroup vg)
        {
            try
            {
                return -1;
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.AddVMGroup failed", ce);
            }
        }

        /// <summary>
        /// Queued like AddAgentActivity; the worker later sends the cloned status through
        /// VoiceMailBoxMessageStatus.
        /// </summary>
        public void VoiceMailBoxMessageStatus(VoiceMessageBoxMsgStatus vmMessageStatus)
        {
            try
            {
                VoiceMessageBoxMsgStatus vm = RTCEObjectMapper.CloneVoiceMessageBoxMsgStatus(vmMessageStatus);
                this.EnqueueEventItem(RTCEventType.VoicemailStatus, vm);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.VoiceMailBoxMessageStatus failed", ce);
            }
        }

        /// <summary>
        /// Returns 0 as soon as the event is queued; the worker sends it later through
        /// AddVMSelection.
        /// </summary>
        public short AddVMSelection(VMSelection vs)
        {
            try
            {
                VMSelection vms = RTCEObjectMapper.CloneVMSelection(vs);
                this.EnqueueEventItem(RTCEventType.VoicemailSelection, vs);
                return 0;
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.AddVMSelection failed", ce);
            }
        }

        /// <summary>
        /// Queues the cloned status; nothing is returned, and a send failure is reported only
        /// through the disconnection callback.
        /// </summary>
        public void LineCongestionStatus(LineCongestionStatus lineCongestionStatus)
        {
            try
            {
                LineCongestionStatus lcs = RTCEObjectMapper.CloneLineCongestionStatus(lineCongestionStatus);
                this.EnqueueEventItem(RTCEventType.LineCongestionStatus, lcs);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.LineCongestionStatus failed", ce);
            }
        }

        /// <summary>
        /// Queues the switch id boxed as an int; the worker turns it into a switch-level
        /// ResetVolatileStatsMsg.
        /// </summary>
        public void ResetVolatileStats(int switchIdentifier)
        {
            try
            {
                this.EnqueueEventItem(RTCEventType.ResetVolatileStats, switchIdentifier);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.ResetVolatileStats failed", ce);
            }
        }

        /// <summary>
        /// AddCall and UpdateCall share one queue with the other events, so an update queued after
        /// its add is always sent after it.
        /// </summary>
        public void AddCall(CallList cl)
        {
            try
            {
                CallList newcl = RTCEObjectMapper.CloneCallList(cl);
                this.EnqueueEventItem(RTCEventType.AddCall, newcl);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.AddCall failed", ce);
            }
        }

        public void UpdateCall(CallList cl)
        {
            try
            {
                CallList newcl = RTCEObjectMapper.CloneCallList(cl);
                this.EnqueueEventItem(RTCEventType.UpdateCall, newcl);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.UpdateCall failed", ce);
            }
        }

        /// <summary>
        /// Builds a fresh registration with a new Guid. CheckRegistration may swap it for the
        /// server's existing record that has the same machine name and switch IP. If none exists,
        /// the new record is registered. If one exists and its callback address or switch id
        /// differs, that existing record is unregistered by its own uniqueID and registered again;
        /// if the unregister returns false, nothing is re-sent. The returned Guid is the new one
        /// for a first registration and the existing one otherwise.
        /// </summary>
        public Guid RegisterDataAnalyser(string ipaddress, string machineName, int switchIdentifier, string switchIPAddress, string switchName, string callbackaddress)
        {
            try
            {
                DataAnalyzerRegistration registration = new DataAnalyzerRegistration();
                registration.daInstanceName = machineName;
                registration.ipAdresss = ipaddress;
                registration.switchIdentifier = switchIdentifier;
                registration.switchIpAdresss = switchIPAddress;
                registration.registrationTime = DateTime.Now;
                registration.uniqueID = Guid.NewGuid();
                registration.licenceHost = callbackaddress;

                bool alreadyregistered = false;
                bool reRegister = false;

                CheckRegistration(machineName, switchIdentifier, switchIPAddress, callbackaddress, ref registration, ref alreadyregistered, ref reRegister);

                if (!(alreadyregistered))
                {
                    this.serviceProxy.RegisterDataAnalyzer(registration);
                }
                else
                {
                    if (reRegister)
                    {
                        if (this.serviceProxy.UnRegisterDataAnalyzerInstance(registration.uniqueID))
                        {
                            // registration here is the object CheckRegistration returned from the
                            // server's list, so it carries that record's own field values.
                            this.serviceProxy.RegisterDataAnalyzer(registration);
                        }
                    }
                }

                return registration.uniqueID;
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.RegisterDataAnalyzer failed", ce);
            }
        }

        /// <summary>
        /// Matches on daInstanceName and switchIpAdresss. When several records match, the last one
        /// in the array wins, both for aregistration and for the flags. reRegister becomes true if
        /// the matched record's licenceHost differs from callbackaddress or its switchIdentifier
        /// differs from the one given.
        /// </summary>
        private void CheckRegistration(string machineName, int switchIdentifier, string switchIPAddress, string callbackaddress, ref DataAnalyzerRegistration aregistration, ref bool alreadyRegistered, ref bool reRegister)
        {
            try
            {
                DataAnalyzerRegistration[] regResultArray = this.serviceProxy.GetDataAnalyzerRegistrations();

                if (regResultArray != null)
                {
                    foreach (DataAnalyzerRegistration regResult in regResultArray)
                    {
                        if ((regResult.daInstanceName.Equals(machineName)))
                        {
                            if (regResult.switchIpAdresss.Equals(switchIPAddress))
                            {
                                alreadyRegistered = true;
                                aregistration = regResult;
                                if (!(aregistration.licenceHost.Equals(callbackaddress)))
                                {
                                    reRegister = true;
                                }
                                if (!(aregistration.switchIdentifier.Equals(switchIdentifier)))
                                {
                                    reRegister = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.RegisterDataAnalyzer failed", ce);
            }
        }

        /// <summary>
        /// True only when a single record matches all four of machine name, switch IP, callback
        /// address and switch id; switchName is not compared.
        /// </summary>
        public bool AlreadyRegistered(string machineName, string switchName, string switchIPAddress, int switchIdentifier, string callbackaddress)
        {
            try
            {
                DataAnalyzerRegistration[] regResultArray = this.serviceProxy.GetDataAnalyzerRegistrations();

                if (regResultArray != null)
                {
                    foreach (DataAnalyzerRegistration regResult in regResultArray)
                    {
                        if ((regResult.daInstanceName.Equals(machineName))
                                && (regResult.switchIpAdresss.Equals(switchIPAddress))
                                && (regResult.licenceHost.Equals(callbackaddress))
                                && (regResult.switchIdentifier == switchIdentifier))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.RegisterDataAnalyzer failed", ce);
            }
        }

        public bool UnregisterDataAnalyser(Guid dataanalyserGuid)
        {
            try
            {
                return this.serviceProxy.UnRegisterDataAnalyzerInstance(dataanalyserGuid);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.RegisterDataAnalyzer failed", ce);
            }
        }

        public bool SendNetworkDetails(int switchIdentifier, NetworkDetails networkDetails)
        {
                return true;
        }

        /// <summary>
        /// Passes a fixed -1 as the service's first argument; role, session and user go through
        /// unchanged.
        /// </summary>
        public bool ConsumeLicence(int role, string sessionIdentifier, string userName)
        {
            try
            {
                return this.serviceProxy.ConsumeLicence(-1, role, sessionIdentifier, userName);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.ConsumeLicence failed", ce);
            }
        }

        public bool ReleaseLicence(int role, string sessionIdentifier, string userName, bool manualInit)
        {
            try
            {
                // Passes -1 as the first argument and false as the fifth; only manualInit comes
                // from the caller.
                return this.serviceProxy.ReleaseLicence(-1, role, sessionIdentifier, userName, false, manualInit);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.ReleaseLicence failed", ce);
            }
        }

        public int LicenceCount(int role)
        {
            try
            {
                // Same fixed -1 first argument as the other licence calls.
                return this.serviceProxy.LicenceCount(-1, role);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.LicenceCount failed", ce);
            }
        }

        public int LicenceTotal(int role)
        {
            try
            {
                return this.serviceProxy.LicenceTotal(-1,role);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.LicenceTotal failed", ce);
            }
        }

        public int GetAgentActivityStatus(int agentId, int huntGroupId)
        {
            try
            {
                return this.serviceProxy.GetAgentActivityStatus(agentId, huntGroupId);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.GetAgentActivityStatus failed", ce);
            }
        }

        public void RequestSwitchEndPointList(Guid registrationGuid, SwitchConfigurationStatus filter)
        {
            try
            {
                this.serviceProxy.RequestSwitchEndPointList(registrationGuid, filter);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.RequestSwitchEndPointList failed", ce);
            }
        }

        public void RefreshDataAnalyserRegistrations(DASwitchRegistrationListUpdate updateRequest)
        {
            try
            {
                this.serviceProxy.RefreshManagedSwitchList(updateRequest);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.RefreshDataAnalyserRegistrations failed", ce);
            }
        }

        /// <summary>
        /// Maps the bool to SwitchLinkConnected or SwitchLinkDisconnected, timestamps the status
        /// with the local time and sends it at once, not through the queue.
        /// </summary>
        public void SetDASwitchLinkStatus(int switchId, bool connected)
        {
            try
            {
                SwitchConnectionStatus switchConnectionStatus = new SwitchConnectionStatus();
                switchConnectionStatus.switchID = switchId;
                switchConnectionStatus.linkTimeStamp = DateTime.Now;
                if (connected)
                {
                    switchConnectionStatus.linkStatus = DASwitchLinkOperationalStatus.SwitchLinkConnected;
                }
                else
                {
                    switchConnectionStatus.linkStatus = DASwitchLinkOperationalStatus.SwitchLinkDisconnected;
                }
                this.serviceProxy.SetDASwitchLinkStatus(switchConnectionStatus);
            }
            catch (CommunicationException ce)
            {
                throw HandleException("RealtimeCalculationService.SendLinkInformation failed", ce);
            }
        }

        #endregion Provider Interface

        #region Exception handling

        /// <summary>
        /// Convenience method to take an exception and handle rethowing it to the client
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        /// <returns></returns>
        private static ApplicationException HandleException(String message, Exception ex)
        {
            // log exception
            TraceLogger.LogException(ex);
            // rethrow as application exceptions. Throwing actual checked exceptions
            // across WCF with fault contracts can be a little long winded, given this is
            // client side code I don't think we need that level of complexity
            return new ApplicationException(message, ex);
        }

        #endregion

        #region private class RTCEvent
        /// <summary>
        /// Queue entry. evAdded is the local enqueue time, used only in trace lines. evType selects
        /// the worker's switch case. evData holds the payload that the matching case casts: a
        /// contract object, or a boxed int for ResetVolatileStats.
        /// </summary>
        private class RTCEvent
        {
            public DateTime evAdded;
            public RTCEventType evType;
            public object evData;
        }
        #endregion
    }
}
