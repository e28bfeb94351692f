/*
 * Acts as the duplex endpoint that wallboards connect to and as the dispatcher that pushes
 * scheduled and instant messages to them. SendToService registers a session in the static
 * ChannelManager, refreshes it, answers its keep-alives or drops it. A newly registered session is
 * sent its current message list. Every outbound message goes through PushMessageToClient, which
 * begins an asynchronous send that CompletePushMessage ends; if ending fails, the session is
 * dropped. If a send is aborted, a timer retries it once a minute, up to three times. Outcomes are
 * reported through UpdateRunStatus, which retries on its own failures.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;

using System.ServiceModel;
using System.ServiceModel.Activation;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;
using Galdevia.SBCC.WallboardMessageBroker.DataAccess.historicalReportingService;
using Galdevia.SBCC.WallboardMessageBroker.DataAccess;

using System.Runtime.CompilerServices;

namespace Galdevia.SBCC.WallboardMessageBroker.BusinessLogic
{
    public class PersistenceError : Exception
    {
    }

    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class MessageService : IMessageServiceContract
    {
        #region Inner Classes

        /// <summary>
        /// Async state for one push: the callback on which the send must be ended, and the session
        /// to drop if ending it fails.
        /// </summary>
        private class PushMessageState
        {
            internal readonly IMessageServiceCallbackContract ch;
            internal readonly string sessionId;

            internal PushMessageState(IMessageServiceCallbackContract channel, string session)
            {
                this.ch = channel;
                this.sessionId = session;
            }
        }

        /// <summary>
        /// Arguments for a per-session send thread. Every place that creates one passes false for
        /// Retry.
        /// </summary>
        private class ThreadObject
        {
            public ThreadObject(string session, WallboardMessage message, bool retry)
            {
                SessionID = session;
                Message = message;
                Retry = retry;
            }

            public string SessionID { get; private set; }

            public WallboardMessage Message { get; private set; }

            public bool Retry { get; private set; }
        }

        /// <summary>
        /// State for one pending resend. The timer callback receives this object and increments
        /// RetryCounter after each failed attempt.
        /// </summary>
        private class RetryObject
        {
            public System.Threading.Timer RetryTimer { get; set; }

            public WallboardMessage Message { get; set; }

            public ScheduledReportType MessageType { get; set; }

            public int RetryCounter { get; set; }

            public string SessionId { get; set; }
        }

        #endregion

        #region Private Constants

        private const string m_historicalServiceUsername = "HISTORICAL_SERVICE_USERNAME";

        /// <summary>
        /// Five minutes; passed to the reporting agent as its timeout.
        /// </summary>
        private const int m_statusReportTimeoutMs = 300000;

        /// <summary>
        /// One minute; used as both the first delay and the period of the resend timer.
        /// </summary>
        private const int m_sendToClientRetryMs = 60000;

        /// <summary>
        /// Pause between UpdateRunStatus attempts.
        /// </summary>
        private const int m_updateStatusRetryDelayMs = 2000;

        #endregion

        #region Private Data Members

        /// <summary>
        /// Per instance, whereas the channel registry below is static and shared by every
        /// MessageService, including the ones MessageExchange creates per call.
        /// </summary>
        private readonly MessageHandler m_messageHandler = new MessageHandler();

        /// <summary>
        /// Lock taken around every registry change and channel refresh in this class.
        /// </summary>
        private readonly object m_syncRoot = new object();

        private static readonly ChannelManager m_channelManager = new ChannelManager();

        private static readonly System.Security.SecureString m_historicalServicePassword = Security.SecurityCommon.CreateSecureString("HISTORICAL_SERVICE_PASSWORD");

        #endregion

        #region IMessageServiceContract Implementation

        public void SendToService(DuplexMessage msg)
        {
            // OperationContext.Current belongs to the thread handling this call, so the callback
            // is captured here and stored; later pushes use the stored callback.
            IMessageServiceCallbackContract currentCh = OperationContext.Current.GetCallbackChannel<IMessageServiceCallbackContract>();

            string currentSessionId = OperationContext.Current.Channel.SessionId;

            // Every client message passes through here. Removing the handlers before adding them
            // keeps exactly one subscription per channel, because delegates for the same method on
            // the same instance compare equal.
            OperationContext.Current.Channel.Closed -= new EventHandler(Channel_Closed);

            OperationContext.Current.Channel.Faulted -= new EventHandler(Channel_Faulted);

            OperationContext.Current.Channel.Closed += new EventHandler(Channel_Closed);

            OperationContext.Current.Channel.Faulted += new EventHandler(Channel_Faulted);

            if (msg is ConnectMessage)
            {
                var connectMsg = (ConnectMessage)msg;
                var channel = m_channelManager.GetChannel(currentSessionId);

                // For an unknown session, register it and push the full current message list so
                // the wallboard starts with its state.
                if (channel == null)
                {
                    WriteEventLogEntry("Wallboard Registered = " + connectMsg.WallboardId + ", New Session = " + currentSessionId, EventLogEntryType.Information);
                    lock (m_syncRoot)
                    {
                        m_channelManager.Add(currentSessionId, connectMsg.WallboardId, currentCh);
                    }

                    List<WallboardMessage> messageList = m_messageHandler.GetAllMessages(connectMsg.WallboardId);

                    MessageList msgList = new MessageList();
                    msgList.SessionId = currentSessionId;
                    msgList.WallboardId = connectMsg.WallboardId;
                    msgList.WallboardMessages = messageList;

                    PushMessageToClient(currentSessionId, msgList);
                }
                else
                {
                    if (currentSessionId != channel.SessionId)
                    {
                        WriteEventLogEntry("Wallboard Already Registered = " + connectMsg.WallboardId + ", New Session = " + currentSessionId, EventLogEntryType.Information);

                        // Removes the entry that was found before registering the current session
                        // and resending the message list.
                        ClientDisconnected(channel.SessionId);

                        lock (m_syncRoot)
                        {
                            m_channelManager.Add(currentSessionId, connectMsg.WallboardId, currentCh);
                        }

                        List<WallboardMessage> messageList = m_messageHandler.GetAllMessages(connectMsg.WallboardId);

                        MessageList msgList = new MessageList();
                        msgList.SessionId = currentSessionId;
                        msgList.WallboardId = connectMsg.WallboardId;
                        msgList.WallboardMessages = messageList;
                        PushMessageToClient(currentSessionId, msgList);

                    }
                    else
                    {
                        WriteEventLogEntry("Wallboard Already Registered = " + connectMsg.WallboardId + ", Existing Session = " + currentSessionId, EventLogEntryType.Information);

                        // When the same session connects again, only the stored callback is
                        // refreshed; no message list is resent.
                        lock (m_syncRoot)
                        {
                            channel.Channel = currentCh;
                            channel.SessionId = currentSessionId;
                        }
                    }
                }
            }
            else if (msg is ReConnectMessage)
            {
                var coMessage = (ReConnectMessage)msg;
                int localWallboardId = coMessage.WallboardId;
                var channel = m_channelManager.GetChannel(currentSessionId);

                // A reconnect from a session the registry does not know is handled as a fresh
                // connect. It recurses with a ConnectMessage for the same wallboard, which re-runs
                // the handler subscription and the connect logic.
                if (channel == null)
                {
                    WriteEventLogEntry("Wallboard " + localWallboardId + " Reconnected, New Session = " + currentSessionId, EventLogEntryType.Information);

                    var newMessage = new ConnectMessage();
                    newMessage.WallboardId = coMessage.WallboardId;
                    SendToService(newMessage);
                    return;
                }
                else
                {
                    WriteEventLogEntry("Wallboard " + localWallboardId + " Reconnected, Existing Session = " + currentSessionId, EventLogEntryType.Information);

                    lock (m_syncRoot)
                    {
                        channel.Channel = currentCh;
                        channel.SessionId = currentSessionId;
                    }
                }
            }
            else if (msg is KeepAlive)
            {
                var koMessage = (KeepAlive)msg;
                int localWallboardId = koMessage.WallboardId;
                var channel = m_channelManager.GetChannel(currentSessionId);

                // A new KeepAlive is echoed back only to registered sessions. An unknown session
                // gets no reply and is not registered.
                if (channel != null)
                {
                    WriteEventLogEntry("Wallboard " + localWallboardId + " Keep Alive OK, Existing Session = " + currentSessionId, EventLogEntryType.Information);
                    KeepAlive koMsg = new KeepAlive();
                    koMsg.WallboardId = localWallboardId;

                    PushMessageToClient(currentSessionId, koMsg);

                }
                else
                {
                    WriteEventLogEntry("Wallboard " + localWallboardId + " Keep Alive, No Session = " + currentSessionId, EventLogEntryType.Information);
                }
            }
            else if (msg is DisconnectMessage)
            {
                var diMessage = (DisconnectMessage)msg;
                int localWallboardId = diMessage.WallboardId;
                WriteEventLogEntry("Wallboard " + localWallboardId + " Disconnected, Session = " + currentSessionId, EventLogEntryType.Information);

                ClientDisconnected(currentSessionId);
            }
        }

        #region MessageService Pass Through Methods

        public void MessageFromScheduler(WallboardMessage message)
        {
            // Every session registered for the message's wallboard definition receives the same
            // WallboardMessage object.
            List<ChannelObject> channelsFound = m_channelManager.GetChannel(message.WallboardDefinitionId);

            if (channelsFound != null)
            {
                // With several sessions, each send runs on its own background thread, so one slow
                // wallboard does not delay the others; all these threads share and stamp the same
                // message object.
                if (channelsFound.Count > 1)
                {
                    ThreadObject to;

                    foreach (ChannelObject channelData in channelsFound)
                    {
                        to = new ThreadObject(channelData.SessionId, message, false);
                        var t = new System.Threading.Thread(MessageFromScheduler);
                        t.IsBackground = true;
                        t.Start(to);
                    }
                }
                else if (channelsFound.Count == 1)
                {
                    // A single session is sent on the calling thread.
                    MessageFromScheduler(channelsFound[0].SessionId, message, false);
                }
                else
                {
                    WriteEventLogEntry("Wallboard " + message.WallboardDefinitionId + " has no channels for scheduled message", EventLogEntryType.Information);
                }
            }

            if ((channelsFound != null) && (channelsFound.Count == 0))
            {
                // This call is outside any try, so a reporting failure that outlasts
                // UpdateRunStatus's retries propagates to the caller.
                UpdateRunStatus(message.WallboardName + ": " + message.WallboardTaskName, ScheduledReportSuccessCode.TaskFailureNoWBInstance, 0, ScheduledReportType.Scheduled, message.UserId);
            }

        }

        /// <summary>
        /// Thread entry point: it unpacks the ThreadObject and discards the bool result of the
        /// send.
        /// </summary>
        private void MessageFromScheduler(object threadObject)
        {
            ThreadObject to = (ThreadObject)threadObject;

            if (to != null)
            {
                MessageFromScheduler(to.SessionID, to.Message, to.Retry);
            }

        }

        /// <summary>
        /// Wraps the message for one session, stamps the server time, pushes it and reports
        /// TaskSuccess. It returns true only if all of these steps ran without an exception.
        /// fromRetry stops a retry attempt from arming another timer.
        /// </summary>
        private bool MessageFromScheduler(string sessionId, WallboardMessage message, bool fromRetry)
        {
            bool toReturn = false;

            ScheduledMessage msg = new ScheduledMessage();
            msg.WallboardId = message.WallboardDefinitionId;
            msg.Message = message;
            msg.SessionId = sessionId;

            try
            {
                message.ServerTime = DateTime.Now;     // note: messages will appear to arrive at the same time if they are copied across from other channels

                // If the session is no longer registered, PushMessageToClient only logs and
                // returns, so the flow still reaches the success report. Only errors raised while
                // starting the send are caught below; errors from the asynchronous end are handled
                // in CompletePushMessage.
                PushMessageToClient(sessionId, msg);

                UpdateRunStatus(message.WallboardName + ": " + message.WallboardTaskName, ScheduledReportSuccessCode.TaskSuccess, 0, ScheduledReportType.Scheduled, message.UserId);

                toReturn = true;
                LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Scheduled message send succeeded, Session ID=" + sessionId + ", ID=" + message.WallboardMessageId);
            }
            catch (CommunicationObjectAbortedException ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Scheduled message send failed, Exception=" + ex.ToString());

                // Only the first failed attempt arms a timer. ResendMessage passes true, so the
                // retry count is kept there instead.
                if (!fromRetry)
                {
                    SetupResendTry(sessionId, message, ScheduledReportType.Scheduled);
                }
            }
            catch (Exception ex)
            {
                // Any other failure, including a status report that failed after all its retries,
                // is logged but not retried, and the method returns false.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, "Scheduled message send failed, Exception=" + ex.ToString());
                WriteEventLogEntry(ex.ToString(), EventLogEntryType.Error);
            }

            return toReturn;
        }

        public void SendInstantMessage(WallboardMessage message)
        {
            // Same fan-out as MessageFromScheduler: threads when there are several sessions, the
            // calling thread when there is one.
            List<ChannelObject> channelsFound = m_channelManager.GetChannel(message.WallboardDefinitionId);

            if (channelsFound != null)
            {
                if (channelsFound.Count > 1)
                {
                    ThreadObject to;

                    foreach (ChannelObject channelData in channelsFound)
                    {
                        to = new ThreadObject(channelData.SessionId, message, false);
                        var t = new System.Threading.Thread(SendInstantMessage);
                        t.IsBackground = true;
                        t.Start(to);
                    }
                }
                else if (channelsFound.Count == 1)
                {
                    SendInstantMessage(channelsFound[0].SessionId, message, false);
                }
                else
                {
                    WriteEventLogEntry("Wallboard " + message.WallboardDefinitionId + " has no channels for instant message", EventLogEntryType.Information);
                }
            }

            if ((channelsFound != null) && (channelsFound.Count == 0))
            {
                // The instant path reports JobFailureNoWBInstance under the wallboard name alone;
                // the scheduled path reports TaskFailureNoWBInstance under name plus task.
                UpdateRunStatus(message.WallboardName, ScheduledReportSuccessCode.JobFailureNoWBInstance, 0, ScheduledReportType.Instant, message.UserId);
            }
        }

        private void SendInstantMessage(object threadObject)
        {
            ThreadObject to = (ThreadObject)threadObject;

            if (to != null)
            {
                SendInstantMessage(to.SessionID, to.Message, to.Retry);
            }
        }

        /// <summary>
        /// Mirrors the scheduled send, but builds an InstantMessage and reports under the Instant
        /// report type.
        /// </summary>
        private bool SendInstantMessage(string sessionId, WallboardMessage message, bool fromRetry)
        {
            bool toReturn = false;

            InstantMessage msg = new InstantMessage();
            msg.WallboardId = message.WallboardDefinitionId;
            msg.Message = message;
            msg.SessionId = sessionId;

            try
            {
                message.ServerTime = DateTime.Now;      // note: messages will appear to arrive at the same time if they are copied across from other channels 

                PushMessageToClient(sessionId, msg);

                UpdateRunStatus(message.WallboardName, ScheduledReportSuccessCode.TaskSuccess, 0, ScheduledReportType.Instant, message.UserId);

                toReturn = true;
                LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Instant message send succeeded, Session ID=" + sessionId + ", Text=" + message.WallboardMessageText);
            }
            catch (CommunicationObjectAbortedException ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Instant message send failed, Exception=" + ex.ToString());

                // As on the scheduled path, only the first failure arms a resend timer.
                if (!fromRetry)
                {
                    SetupResendTry(sessionId, message, ScheduledReportType.Instant);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, "Scheduled message send failed, Exception=" + ex.ToString());
                WriteEventLogEntry(ex.ToString(), EventLogEntryType.Error);
            }

            return toReturn;
        }

        private void PushMessageToClient(string sessionId, DuplexMessage message)
        {

            // Resolves the callback from the registry at send time, so a session removed since
            // dispatch began is skipped and logged.
            ChannelObject channelData = m_channelManager.GetChannel(sessionId);

            if (channelData != null)
            {
                // The channel and session travel as async state so the completion can end the call
                // on the same callback and drop that session if it fails.
                IAsyncResult iar = channelData.Channel.BeginSendToClient(message, OnPushMessageComplete, new PushMessageState(channelData.Channel, channelData.SessionId));

                if (iar.CompletedSynchronously)
                {
                    // A synchronous completion must be ended here, because OnPushMessageComplete
                    // skips those.
                    CompletePushMessage(iar);
                }
            }
            else
            {
                WriteEventLogEntry("Wallboard Not Found (Push Message), Session = " + sessionId, EventLogEntryType.Information);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Removes the session under m_syncRoot. For an unknown or already-removed session it only
        /// logs, so repeated calls from Closed, Faulted, failed sends and explicit disconnects have
        /// no further effect.
        /// </summary>
        public void ClientDisconnected(string sessionId)
        {
            ChannelObject channel;
            lock (m_syncRoot)
            {
                channel = m_channelManager.GetChannel(sessionId);

                if (channel != null)
                {
                    m_channelManager.Remove(sessionId);
                    WriteEventLogEntry("Wallboard Session " + sessionId + " Disconnected", EventLogEntryType.Information);
                }
                else
                {
                    WriteEventLogEntry("Wallboard Session " + sessionId + " Already Disconnected", EventLogEntryType.Information);
                }
            }
        }

        #region RESEND/START TIMER!?

        /// <summary>
        /// Creates the timer stopped so that the RetryObject holds its timer before any callback
        /// can run, then starts it with a one-minute delay and period.
        /// </summary>
        private void SetupResendTry(string sessionId, WallboardMessage message, ScheduledReportType messageType)
        {
            RetryObject ro = new RetryObject();
            var t = new System.Threading.Timer(ResendMessage, ro, -1, -1);    // -1: do not start a timer now
            ro.RetryTimer = t;
            ro.Message = message;
            ro.MessageType = messageType;
            ro.RetryCounter = 1;
            ro.SessionId = sessionId;
            t.Change(m_sendToClientRetryMs, m_sendToClientRetryMs);
        }

        private void ResendMessage(object retryObject)
        {
            bool success = false;
            RetryObject ro = (RetryObject)retryObject;
            WallboardMessage message = ro.Message;

            switch (ro.MessageType)
            {
                case ScheduledReportType.Instant:
                    success = SendInstantMessage(ro.SessionId, message, true);
                    break;
                case ScheduledReportType.Scheduled:
                    success = MessageFromScheduler(ro.SessionId, message, true);
                    break;
            }

            // Trace: a failure at counter 1 moves it to 2, and a failure at 2 moves it to 3. A
            // failure at 3 disposes the timer and reports failure, so there are at most three
            // resends, one minute apart.
            if ((ro.RetryCounter < 3) && (!success))
            {
                ro.RetryCounter += 1;
                return;
            }
            else if (!success)
            {
                ro.RetryTimer.Dispose();

                // UpdateRunStatus can rethrow, and an exception escaping a timer callback would be
                // unhandled on a thread-pool thread, so the final report is guarded.
                try
                {
                    if (ro.MessageType == ScheduledReportType.Instant)
                    {
                        UpdateRunStatus(message.WallboardName, ScheduledReportSuccessCode.JobFailureNoWBInstance, 0, ScheduledReportType.Instant, message.UserId);
                    }
                    else
                    {
                        UpdateRunStatus(message.WallboardName + ": " + message.WallboardTaskName, ScheduledReportSuccessCode.TaskFailureNoWBInstance, 0, ScheduledReportType.Scheduled, message.UserId);
                    }
                }
                catch (Exception ex)
                {
                    WriteEventLogEntry(ex.ToString(), EventLogEntryType.Error);
                }
            }
            else
            {
                // Success on any attempt stops further resends.
                ro.RetryTimer.Dispose();
            }

        }

        #endregion

        #region Asych Methods

        private void OnPushMessageComplete(IAsyncResult iar)
        {
            // Only asynchronous completions are ended here; a completion that finished
            // synchronously is ended by PushMessageToClient.
            if (iar.CompletedSynchronously == false)
            {
                CompletePushMessage(iar);
            }
        }

        private void CompletePushMessage(IAsyncResult iar)
        {
            IMessageServiceCallbackContract ch = ((PushMessageState)iar.AsyncState).ch;

            try
            {
                // EndSendToClient raises any error from the asynchronous send. On failure the
                // session is removed, so later messages to that wallboard skip it until it
                // connects again.
                ch.EndSendToClient(iar);
                LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "End client send succeeded");
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "End client send failed, Exception=" + ex.ToString());
                WriteEventLogEntry(ex.ToString(), EventLogEntryType.Error);
                ClientDisconnected(((PushMessageState)iar.AsyncState).sessionId);         
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Closed and Faulted are handled the same way: the session of the channel that raised the
        /// event is removed from the registry.
        /// </summary>
        private void Channel_Closed(object sender, EventArgs e)
        {
            IContextChannel closedChannel = (IContextChannel)sender;
            ClientDisconnected(closedChannel.SessionId);
        }

        private void Channel_Faulted(object sender, EventArgs e)
        {
            IContextChannel closedChannel = (IContextChannel)sender;
            ClientDisconnected(closedChannel.SessionId);
        }

        #endregion

        #region Update Run Status

        /// <summary>
        /// Sends a LastRunReport stamped with the current time, using a new agent for each attempt.
        /// On failure it sleeps two seconds and calls itself with count + 1. Every caller starts
        /// count at 0, so the attempts run at counts 0 through 4 and the failure at 4 is rethrown:
        /// five attempts and four waits before the caller sees the exception.
        /// </summary>
        private static void UpdateRunStatus(string taskName, ScheduledReportSuccessCode successCode, int count, ScheduledReportType scheduledReportType, int userId)
        {
            try
            {
                using (HistoricalReportingServiceAgent agent = new HistoricalReportingServiceAgent(m_historicalServiceUsername, m_historicalServicePassword, m_statusReportTimeoutMs, true))
                {
                    LastRunReport report = new LastRunReport();
                    report.LastRunDate = DateTime.Now;
                    report.UserID = userId;
                    report.ReportName = taskName;
                    report.TaskType = MaintenanceType.Wallboard;
                    report.ReportScheduleType = scheduledReportType;
                    report.SuccessCode = successCode;

                    agent.AddLastRunReport(report);

                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Report task status succeeded, Count=" + count + ", Status=" + successCode);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Report task status failed, Count=" + count + ", Exception=" + ex.ToString());

                if (count > 3)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, "Report task status failed, Count=" + count + ", Exception=" + ex.ToString());
                    // Each outer recursive frame made its call from inside its own catch block, so
                    // this rethrow passes through all of them to the original caller.
                    throw;
                }

                System.Threading.Thread.Sleep(m_updateStatusRetryDelayMs);
                UpdateRunStatus(taskName, successCode, ++count, scheduledReportType, userId);
            }
        }
        #endregion 

        #region Internal Event Log wtire
        /// <summary>
        /// Information entries go only to the verbose trace log. Any other type is also written to
        /// the event log and traced as an error. Failures while logging are swallowed, breaking
        /// into an attached debugger, so this method never throws to its caller.
        /// </summary>
        private static void WriteEventLogEntry(string message, EventLogEntryType eventlogErrorType)
        {
            try
            {


                if (eventlogErrorType != EventLogEntryType.Information)
                {
                    EventLogger.LogNonResource(EventLogger.EventLogSource.WallboardMessageBroker, eventlogErrorType, message);

                    LoggingManager.Instance.AddEntry(TraceEventType.Error, message);
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, message);
                }

            }
            catch (Exception)
            {
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
            
        }

        #endregion
    }
}
