// Stand-in for System.ServiceModel.PollingDuplex: the session channels, the service's listener and
// the client's factory of the polling duplex protocol (see PollingDuplexBindingElement.cs).
using System.Collections.Generic;
using System.Threading;

namespace System.ServiceModel.Channels
{
    /// <summary>One polling duplex session as the service or the client sees it.</summary>
    internal abstract class PollingDuplexSessionChannel : ChannelBase, IDuplexSessionChannel, IDuplexSession
    {
        protected readonly WaitQueue<Message> Incoming = new WaitQueue<Message>(0);
        private readonly string m_sessionId;
        private readonly EndpointAddress m_localAddress;
        private readonly EndpointAddress m_remoteAddress;
        private readonly Uri m_via;

        protected PollingDuplexSessionChannel(ChannelManagerBase manager, string sessionId, EndpointAddress localAddress, EndpointAddress remoteAddress, Uri via)
            : base(manager)
        {
            m_sessionId = sessionId;
            m_localAddress = localAddress;
            m_remoteAddress = remoteAddress;
            m_via = via;
        }

        public string Id { get { return m_sessionId; } }
        public IDuplexSession Session { get { return this; } }
        public EndpointAddress LocalAddress { get { return m_localAddress; } }
        public EndpointAddress RemoteAddress { get { return m_remoteAddress; } }
        public Uri Via { get { return m_via; } }

        public Message Receive() { return Receive(DefaultReceiveTimeout); }

        /// <summary>
        /// When the session has ended, TryReceive returns false, so this Receive throws
        /// TimeoutException. WCF's Receive on a session channel instead returns null once the other
        /// side has closed its output session.
        /// </summary>
        public Message Receive(TimeSpan timeout)
        {
            Message message;
            if (!TryReceive(timeout, out message)) throw new TimeoutException("No message arrived on the polling duplex session within " + timeout);
            return message;
        }

        public IAsyncResult BeginReceive(AsyncCallback callback, object state) { return BeginReceive(DefaultReceiveTimeout, callback, state); }
        public IAsyncResult BeginReceive(TimeSpan timeout, AsyncCallback callback, object state) { return PollingDuplexProtocol.Begin(() => Receive(timeout), callback, state); }
        public Message EndReceive(IAsyncResult result) { return PollingDuplexProtocol.End<Message>(result); }

        /// <summary>False on timeout and once the session has ended: Mono's dispatcher then closes the channel.</summary>
        public virtual bool TryReceive(TimeSpan timeout, out Message message)
        {
            // WCF's TryReceive returns true with a null message when the session ends. Here a null
            // message gives false, the same result as a timeout.
            return Incoming.TryDequeue(timeout, out message) && message != null;
        }

        public IAsyncResult BeginTryReceive(TimeSpan timeout, AsyncCallback callback, object state)
        {
            return PollingDuplexProtocol.Begin(() => { Message m; bool got = TryReceive(timeout, out m); return Tuple.Create(got, m); }, callback, state);
        }

        public bool EndTryReceive(IAsyncResult result, out Message message)
        {
            Tuple<bool, Message> outcome = PollingDuplexProtocol.End<Tuple<bool, Message>>(result);
            message = outcome.Item2;
            return outcome.Item1;
        }

        public bool WaitForMessage(TimeSpan timeout) { return Incoming.WaitForItem(timeout); }
        public IAsyncResult BeginWaitForMessage(TimeSpan timeout, AsyncCallback callback, object state) { return PollingDuplexProtocol.Begin(() => WaitForMessage(timeout), callback, state); }
        public bool EndWaitForMessage(IAsyncResult result) { return PollingDuplexProtocol.End<bool>(result); }

        public void Send(Message message) { Send(message, DefaultSendTimeout); }
        public abstract void Send(Message message, TimeSpan timeout);
        public IAsyncResult BeginSend(Message message, AsyncCallback callback, object state) { return BeginSend(message, DefaultSendTimeout, callback, state); }
        public IAsyncResult BeginSend(Message message, TimeSpan timeout, AsyncCallback callback, object state) { return PollingDuplexProtocol.Begin(() => { Send(message, timeout); return true; }, callback, state); }
        public void EndSend(IAsyncResult result) { PollingDuplexProtocol.End<bool>(result); }

        public void CloseOutputSession() { CloseOutputSession(DefaultCloseTimeout); }
        public abstract void CloseOutputSession(TimeSpan timeout);
        public IAsyncResult BeginCloseOutputSession(AsyncCallback callback, object state) { return BeginCloseOutputSession(DefaultCloseTimeout, callback, state); }
        public IAsyncResult BeginCloseOutputSession(TimeSpan timeout, AsyncCallback callback, object state) { return PollingDuplexProtocol.Begin(() => { CloseOutputSession(timeout); return true; }, callback, state); }
        public void EndCloseOutputSession(IAsyncResult result) { PollingDuplexProtocol.End<bool>(result); }

        protected override void OnOpen(TimeSpan timeout) { }
        protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state) { return PollingDuplexProtocol.Begin(() => { OnOpen(timeout); return true; }, callback, state); }
        protected override void OnEndOpen(IAsyncResult result) { PollingDuplexProtocol.End<bool>(result); }
        protected override IAsyncResult OnBeginClose(TimeSpan timeout, AsyncCallback callback, object state) { return PollingDuplexProtocol.Begin(() => { OnClose(timeout); return true; }, callback, state); }
        protected override void OnEndClose(IAsyncResult result) { PollingDuplexProtocol.End<bool>(result); }
    }

    /// <summary>The service's end of a session: the client's messages come in through requests,
    /// the service's messages wait in a queue until the client polls for them.</summary>
    internal sealed class PollingDuplexServerChannel : PollingDuplexSessionChannel
    {
        private readonly PollingDuplexChannelListener m_listener;
        private readonly WaitQueue<Message> m_outgoing;
        private long m_lastActivityTicks = DateTime.UtcNow.Ticks;

        internal PollingDuplexServerChannel(PollingDuplexChannelListener listener, string sessionId, int maxPendingMessages)
            : base(listener, sessionId, new EndpointAddress(listener.Uri), new EndpointAddress(EndpointAddress.AnonymousUri), null)
        {
            m_listener = listener;
            m_outgoing = new WaitQueue<Message>(maxPendingMessages);
        }

        internal DateTime LastActivity { get { return new DateTime(Interlocked.Read(ref m_lastActivityTicks), DateTimeKind.Utc); } }

        internal void Touch() { Interlocked.Exchange(ref m_lastActivityTicks, DateTime.UtcNow.Ticks); }

        public override void Send(Message message, TimeSpan timeout)
        {
            ThrowIfDisposedOrNotOpen();
            if (!m_outgoing.Enqueue(PollingDuplexProtocol.Buffer(message), timeout))
                throw new TimeoutException("The polling duplex session's queue stayed full for " + timeout);
        }

        /// <summary>
        /// The timeout argument is ignored: the queue is closed and the call returns at once. WCF's
        /// CloseOutputSession finishes within the given timeout or throws TimeoutException.
        /// </summary>
        public override void CloseOutputSession(TimeSpan timeout) { m_outgoing.Close(); }

        internal void Deliver(Message message) { Incoming.Enqueue(message, TimeSpan.Zero); }

        /// <summary>The client closed its session: a receive now returns null.</summary>
        internal void EndInput() { Incoming.Close(); }

        /// <summary>Answers a poll with the next queued message, or with an empty reply when none came in time.</summary>
        internal void Poll(RequestContext context, TimeSpan hold)
        {
            Message message;
            if (m_outgoing.TryDequeue(hold, out message) && message != null)
            {
                context.Reply(message);
            }
            else
            {
                context.Reply(Message.CreateMessage(context.RequestMessage.Version, PollingDuplexProtocol.EmptyAction));
            }
            Touch();
        }

        internal void FaultInactive() { Fault(); }

        protected override void OnClose(TimeSpan timeout) { Shut(); }
        protected override void OnAbort() { Shut(); }
        protected override void OnFaulted() { base.OnFaulted(); Shut(); }

        private void Shut()
        {
            m_outgoing.Close();
            Incoming.Close();
            m_listener.Remove(Id);
        }
    }

    /// <summary>The client's end of a session: sends are requests, and a poller thread requests
    /// the service's messages one by one.</summary>
    internal sealed class PollingDuplexClientChannel : PollingDuplexSessionChannel
    {
        private readonly IRequestChannel m_inner;
        private readonly MessageVersion m_version;
        private readonly TimeSpan m_pollTimeout;
        private volatile bool m_stopping;

        internal PollingDuplexClientChannel(PollingDuplexChannelFactory factory, IRequestChannel inner, MessageVersion version, TimeSpan pollTimeout, EndpointAddress address, Uri via)
            : base(factory, Guid.NewGuid().ToString(), new EndpointAddress(EndpointAddress.AnonymousUri), address, via)
        {
            m_inner = inner;
            m_version = version;
            m_pollTimeout = pollTimeout;
        }

        protected override void OnOpen(TimeSpan timeout)
        {
            m_inner.Open(timeout);
            Thread poller = new Thread(PollLoop);
            poller.IsBackground = true;
            poller.Name = "PollingDuplexPoller";
            poller.Start();
        }

        public override void Send(Message message, TimeSpan timeout)
        {
            ThrowIfDisposedOrNotOpen();
            PollingDuplexProtocol.SetSession(message, Id);
            Message reply = m_inner.Request(message, timeout);
            bool fault = reply.IsFault;
            string reason = fault ? MessageFault.CreateFault(reply, int.MaxValue).Reason.ToString() : null;
            reply.Close();
            if (fault) throw new CommunicationException(reason);
        }

        public override void CloseOutputSession(TimeSpan timeout)
        {
            Message close = Message.CreateMessage(m_version, PollingDuplexProtocol.CloseAction);
            close.Headers.To = RemoteAddress.Uri;
            PollingDuplexProtocol.SetSession(close, Id);
            m_inner.Request(close, timeout).Close();
        }

        private void PollLoop()
        {
            while (!m_stopping)
            {
                try
                {
                    Message poll = Message.CreateMessage(m_version, PollingDuplexProtocol.PollAction);
                    poll.Headers.To = RemoteAddress.Uri;
                    PollingDuplexProtocol.SetSession(poll, Id);
                    Message reply = m_inner.Request(poll, m_pollTimeout);
                    if (reply.Headers.Action == PollingDuplexProtocol.EmptyAction || reply.IsFault)
                    {
                        reply.Close();
                    }
                    else
                    {
                        Incoming.Enqueue(PollingDuplexProtocol.Buffer(reply), TimeSpan.MaxValue);
                    }
                }
                catch (Exception)
                {
                    if (m_stopping) break;
                    Thread.Sleep(500);
                }
            }
        }

        /// <summary>Mono's duplex client keeps receiving after its channel closes, so a closed
        /// session's receive waits a little before it finds nothing.</summary>
        public override bool TryReceive(TimeSpan timeout, out Message message)
        {
            if (base.TryReceive(timeout, out message)) return true;
            if (m_stopping) Thread.Sleep(100);
            return false;
        }

        protected override void OnClose(TimeSpan timeout)
        {
            m_stopping = true;
            try
            {
                CloseOutputSession(timeout);
            }
            finally
            {
                Incoming.Close();
                m_inner.Abort();
            }
        }

        protected override void OnAbort()
        {
            m_stopping = true;
            Incoming.Close();
            m_inner.Abort();
        }
    }

    internal sealed class PollingDuplexChannelFactory : ChannelFactoryBase<IDuplexSessionChannel>
    {
        private readonly IChannelFactory<IRequestChannel> m_inner;
        private readonly MessageVersion m_version;
        private readonly TimeSpan m_pollTimeout;

        internal PollingDuplexChannelFactory(PollingDuplexBindingElement settings, BindingContext context)
            : base(context.Binding)
        {
            m_inner = context.BuildInnerChannelFactory<IRequestChannel>();
            m_version = context.Binding.MessageVersion;
            // A poll is answered within the service's hold time; the client waits a little longer.
            m_pollTimeout = PollingDuplexChannelListener.HoldTime(settings) + TimeSpan.FromSeconds(30);
        }

        public override T GetProperty<T>()
        {
            return m_inner.GetProperty<T>() ?? base.GetProperty<T>();
        }

        protected override IDuplexSessionChannel OnCreateChannel(EndpointAddress address, Uri via)
        {
            return new PollingDuplexClientChannel(this, m_inner.CreateChannel(address, via), m_version, m_pollTimeout, address, via);
        }

        protected override void OnOpen(TimeSpan timeout) { m_inner.Open(timeout); }
        protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state) { return PollingDuplexProtocol.Begin(() => { OnOpen(timeout); return true; }, callback, state); }
        protected override void OnEndOpen(IAsyncResult result) { PollingDuplexProtocol.End<bool>(result); }

        protected override void OnClose(TimeSpan timeout)
        {
            base.OnClose(timeout);
            m_inner.Close(timeout);
        }

        protected override void OnAbort()
        {
            base.OnAbort();
            m_inner.Abort();
        }
    }

    /// <summary>Reads every request of the transport, opens a session for each new session id and
    /// hands the session to the service as a duplex session channel.</summary>
    internal sealed class PollingDuplexChannelListener : ChannelListenerBase<IDuplexSessionChannel>
    {
        /// <summary>The site's front end (nginx) ends a request after 60 s, so a poll is held no longer than this.</summary>
        private static readonly TimeSpan m_maxHold = TimeSpan.FromSeconds(30);

        private readonly IChannelListener<IReplyChannel> m_inner;
        private readonly PollingDuplexBindingElement m_settings;
        private readonly Dictionary<string, PollingDuplexServerChannel> m_sessions = new Dictionary<string, PollingDuplexServerChannel>();
        private readonly WaitQueue<IDuplexSessionChannel> m_accepted = new WaitQueue<IDuplexSessionChannel>(0);
        private Timer m_inactivityTimer;

        internal PollingDuplexChannelListener(PollingDuplexBindingElement settings, BindingContext context)
            : base(context.Binding)
        {
            m_settings = (PollingDuplexBindingElement)settings.Clone();
            m_inner = context.BuildInnerChannelListener<IReplyChannel>();
        }

        internal static TimeSpan HoldTime(PollingDuplexBindingElement settings)
        {
            // A ServerPollTimeout above 30 s, such as 60 s, holds a poll here for only 30 s, where
            // the library holds it for the full setting. A smaller setting, such as 15 s, is used
            // as it stands.
            return settings.ServerPollTimeout < m_maxHold ? settings.ServerPollTimeout : m_maxHold;
        }

        public override Uri Uri { get { return m_inner.Uri; } }

        public override T GetProperty<T>()
        {
            return m_inner.GetProperty<T>() ?? base.GetProperty<T>();
        }

        protected override void OnOpen(TimeSpan timeout)
        {
            m_inner.Open(timeout);
            // Every held poll also holds the site's request thread: let the pool grow at once rather than by starvation.
            int workers, ports;
            ThreadPool.GetMinThreads(out workers, out ports);
            // SetMinThreads raises the minimum for the whole process, and closing the listener
            // never lowers it again. The library's listener does not change the thread pool.
            ThreadPool.SetMinThreads(Math.Max(workers, 64), Math.Max(ports, 64));
            Thread acceptor = new Thread(AcceptLoop);
            acceptor.IsBackground = true;
            acceptor.Name = "PollingDuplexAcceptor";
            acceptor.Start();
            m_inactivityTimer = new Timer(CheckInactivity, null, TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(5));
        }

        protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state) { return PollingDuplexProtocol.Begin(() => { OnOpen(timeout); return true; }, callback, state); }
        protected override void OnEndOpen(IAsyncResult result) { PollingDuplexProtocol.End<bool>(result); }

        protected override void OnClose(TimeSpan timeout) { Shut(false, timeout); }
        protected override IAsyncResult OnBeginClose(TimeSpan timeout, AsyncCallback callback, object state) { return PollingDuplexProtocol.Begin(() => { OnClose(timeout); return true; }, callback, state); }
        protected override void OnEndClose(IAsyncResult result) { PollingDuplexProtocol.End<bool>(result); }
        protected override void OnAbort() { Shut(true, TimeSpan.Zero); }

        protected override IDuplexSessionChannel OnAcceptChannel(TimeSpan timeout)
        {
            IDuplexSessionChannel channel;
            if (!m_accepted.TryDequeue(timeout, out channel)) throw new TimeoutException("No polling duplex session arrived within " + timeout);
            return channel;
        }

        protected override IAsyncResult OnBeginAcceptChannel(TimeSpan timeout, AsyncCallback callback, object state) { return PollingDuplexProtocol.Begin(() => OnAcceptChannel(timeout), callback, state); }
        protected override IDuplexSessionChannel OnEndAcceptChannel(IAsyncResult result) { return PollingDuplexProtocol.End<IDuplexSessionChannel>(result); }
        protected override bool OnWaitForChannel(TimeSpan timeout) { return m_accepted.WaitForItem(timeout); }
        protected override IAsyncResult OnBeginWaitForChannel(TimeSpan timeout, AsyncCallback callback, object state) { return PollingDuplexProtocol.Begin(() => OnWaitForChannel(timeout), callback, state); }
        protected override bool OnEndWaitForChannel(IAsyncResult result) { return PollingDuplexProtocol.End<bool>(result); }

        internal void Remove(string sessionId)
        {
            lock (m_sessions) m_sessions.Remove(sessionId);
        }

        private bool Running { get { return State == CommunicationState.Opened || State == CommunicationState.Opening; } }

        private void AcceptLoop()
        {
            while (Running)
            {
                IReplyChannel channel;
                try
                {
                    channel = m_inner.AcceptChannel(TimeSpan.FromSeconds(30));
                }
                catch (Exception)
                {
                    if (!Running) break;
                    continue;
                }
                if (channel == null)
                {
                    if (!Running) break;
                    Thread.Sleep(100);
                    continue;
                }
                channel.Open();
                Thread receiver = new Thread(() => ReceiveLoop(channel));
                receiver.IsBackground = true;
                receiver.Name = "PollingDuplexReceiver";
                receiver.Start();
            }
        }

        private void ReceiveLoop(IReplyChannel channel)
        {
            while (Running && channel.State == CommunicationState.Opened)
            {
                RequestContext context;
                try
                {
                    if (!channel.TryReceiveRequest(TimeSpan.FromSeconds(30), out context)) continue;
                }
                catch (Exception)
                {
                    continue;
                }
                if (context == null) continue;
                // A poll holds its request for up to the hold time: each request gets its own thread so that
                // held polls don't starve the pool that the site's other requests run on.
                Thread handler = new Thread(() => Handle(context));
                handler.IsBackground = true;
                handler.Name = "PollingDuplexRequest";
                handler.Start();
            }
        }

        private void Handle(RequestContext context)
        {
            try
            {
                Message request = context.RequestMessage;
                MessageVersion version = request.Version;
                string sessionId = PollingDuplexProtocol.GetSession(request);
                string action = request.Headers.Action;
                PollingDuplexServerChannel session = sessionId == null ? null : Find(sessionId, action != PollingDuplexProtocol.CloseAction);

                if (sessionId == null || (session == null && action != PollingDuplexProtocol.CloseAction))
                {
                    string reason = sessionId == null ? "The request carries no polling duplex session" : "Too many polling duplex sessions are waiting to be accepted";
                    context.Reply(Message.CreateMessage(version, new FaultCode("Sender"), reason, PollingDuplexProtocol.AckAction));
                }
                else if (action == PollingDuplexProtocol.PollAction)
                {
                    session.Touch();
                    session.Poll(context, HoldTime(m_settings));
                }
                else if (action == PollingDuplexProtocol.CloseAction)
                {
                    if (session != null) session.EndInput();
                    context.Reply(Message.CreateMessage(version, PollingDuplexProtocol.AckAction));
                }
                else
                {
                    session.Touch();
                    request.Headers.RemoveAll(PollingDuplexProtocol.SessionHeader, PollingDuplexProtocol.Namespace);
                    session.Deliver(PollingDuplexProtocol.Buffer(request));
                    context.Reply(Message.CreateMessage(version, PollingDuplexProtocol.AckAction));
                }
                context.Close();
            }
            catch (Exception)
            {
                context.Abort();
            }
        }

        private PollingDuplexServerChannel Find(string sessionId, bool create)
        {
            lock (m_sessions)
            {
                PollingDuplexServerChannel session;
                if (m_sessions.TryGetValue(sessionId, out session) || !create) return session;
                if (m_accepted.Count >= m_settings.MaxPendingSessions) return null;
                session = new PollingDuplexServerChannel(this, sessionId, m_settings.MaxPendingMessagesPerSession);
                m_sessions.Add(sessionId, session);
                m_accepted.Enqueue(session, TimeSpan.Zero);
                return session;
            }
        }

        private void CheckInactivity(object state)
        {
            List<PollingDuplexServerChannel> idle = new List<PollingDuplexServerChannel>();
            lock (m_sessions)
            {
                foreach (PollingDuplexServerChannel session in m_sessions.Values)
                {
                    if (DateTime.UtcNow - session.LastActivity > m_settings.InactivityTimeout) idle.Add(session);
                }
            }
            foreach (PollingDuplexServerChannel session in idle) session.FaultInactive();
        }

        private void Shut(bool abort, TimeSpan timeout)
        {
            if (m_inactivityTimer != null) m_inactivityTimer.Dispose();
            m_accepted.Close();
            List<PollingDuplexServerChannel> sessions;
            lock (m_sessions) sessions = new List<PollingDuplexServerChannel>(m_sessions.Values);
            foreach (PollingDuplexServerChannel session in sessions) session.Abort();
            if (abort) m_inner.Abort(); else m_inner.Close(timeout);
        }
    }
}
