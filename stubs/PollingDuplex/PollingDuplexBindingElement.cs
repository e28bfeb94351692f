// Stand-in for System.ServiceModel.PollingDuplex (the server half of the Silverlight polling duplex
// binding), written from the broker's calls: PollingDuplexBindingElement with InactivityTimeout,
// ServerPollTimeout, MaxPendingMessagesPerSession and MaxPendingSessions, layered over any
// request-reply transport (here the HTTP transport that Mono's WCF runs, hosted in ASP.NET).
// A client sends each message as one request and polls for the service's messages; the service
// holds a poll until a message is queued for that session or the poll time ends. The same element
// builds the client side, which a wallboard client uses through a CustomBinding.
using System.Collections.Generic;

namespace System.ServiceModel.Channels
{
    public class PollingDuplexBindingElement : BindingElement
    {
        public PollingDuplexBindingElement()
        {
            InactivityTimeout = TimeSpan.FromMinutes(10);
            ServerPollTimeout = TimeSpan.FromSeconds(15);
            MaxPendingMessagesPerSession = 32;
            MaxPendingSessions = 32;
        }

        private PollingDuplexBindingElement(PollingDuplexBindingElement other)
        {
            InactivityTimeout = other.InactivityTimeout;
            ServerPollTimeout = other.ServerPollTimeout;
            MaxPendingMessagesPerSession = other.MaxPendingMessagesPerSession;
            MaxPendingSessions = other.MaxPendingSessions;
        }

        /// <summary>A session that neither sends nor polls for this long is faulted.</summary>
        public TimeSpan InactivityTimeout { get; set; }

        /// <summary>How long the service holds a poll that finds no message.</summary>
        public TimeSpan ServerPollTimeout { get; set; }

        /// <summary>Messages queued for one client; a send to a full queue waits.</summary>
        public int MaxPendingMessagesPerSession { get; set; }

        /// <summary>New sessions waiting to be accepted by the service; further new sessions are refused.</summary>
        public int MaxPendingSessions { get; set; }

        public override BindingElement Clone()
        {
            return new PollingDuplexBindingElement(this);
        }

        public override T GetProperty<T>(BindingContext context)
        {
            return context.GetInnerProperty<T>();
        }

        public override bool CanBuildChannelFactory<TChannel>(BindingContext context)
        {
            return typeof(TChannel) == typeof(IDuplexSessionChannel) && context.CanBuildInnerChannelFactory<IRequestChannel>();
        }

        public override bool CanBuildChannelListener<TChannel>(BindingContext context)
        {
            return typeof(TChannel) == typeof(IDuplexSessionChannel) && context.CanBuildInnerChannelListener<IReplyChannel>();
        }

        public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context)
        {
            if (!CanBuildChannelFactory<TChannel>(context))
                throw new ArgumentException("Polling duplex builds only IDuplexSessionChannel factories over a request channel");
            return (IChannelFactory<TChannel>)(object)new PollingDuplexChannelFactory(this, context);
        }

        public override IChannelListener<TChannel> BuildChannelListener<TChannel>(BindingContext context)
        {
            if (!CanBuildChannelListener<TChannel>(context))
                throw new ArgumentException("Polling duplex builds only IDuplexSessionChannel listeners over a reply channel");
            return (IChannelListener<TChannel>)(object)new PollingDuplexChannelListener(this, context);
        }
    }

    /// <summary>The control messages and the session header of the polling protocol.</summary>
    internal static class PollingDuplexProtocol
    {
        internal const string Namespace = "urn:galdevia-standin:pollingduplex";
        internal const string SessionHeader = "Session";
        internal const string PollAction = Namespace + "/Poll";
        internal const string CloseAction = Namespace + "/Close";
        internal const string EmptyAction = Namespace + "/Empty";
        internal const string AckAction = Namespace + "/Ack";

        internal static void SetSession(Message message, string sessionId)
        {
            message.Headers.RemoveAll(SessionHeader, Namespace);
            message.Headers.Add(MessageHeader.CreateHeader(SessionHeader, Namespace, sessionId));
        }

        internal static string GetSession(Message message)
        {
            int index = message.Headers.FindHeader(SessionHeader, Namespace);
            return index < 0 ? null : message.Headers.GetHeader<string>(index);
        }

        internal static Message Buffer(Message message)
        {
            return message.CreateBufferedCopy(int.MaxValue).CreateMessage();
        }

        internal static IAsyncResult Begin<T>(Func<T> work, AsyncCallback callback, object state)
        {
            var source = new System.Threading.Tasks.TaskCompletionSource<T>(state);
            System.Threading.ThreadPool.QueueUserWorkItem(delegate
            {
                try { source.SetResult(work()); }
                catch (Exception ex) { source.SetException(ex); }
                if (callback != null) callback(source.Task);
            });
            return source.Task;
        }

        internal static T End<T>(IAsyncResult result)
        {
            return ((System.Threading.Tasks.Task<T>)result).GetAwaiter().GetResult();
        }
    }

    /// <summary>A queue whose readers wait with a timeout; once closed, readers get null.</summary>
    internal sealed class WaitQueue<T> where T : class
    {
        private readonly Queue<T> m_items = new Queue<T>();
        private readonly int m_capacity;
        private bool m_closed;

        internal WaitQueue(int capacity)
        {
            m_capacity = capacity;
        }

        internal int Count { get { lock (m_items) return m_items.Count; } }

        /// <summary>False when the queue stayed full for the whole timeout.</summary>
        internal bool Enqueue(T item, TimeSpan timeout)
        {
            DateTime end = Deadline(timeout);
            lock (m_items)
            {
                while (!m_closed && m_capacity > 0 && m_items.Count >= m_capacity)
                {
                    if (!Wait(end)) return false;
                }
                if (m_closed) throw new CommunicationObjectAbortedException("The polling duplex session is closed");
                m_items.Enqueue(item);
                System.Threading.Monitor.PulseAll(m_items);
                return true;
            }
        }

        /// <summary>True with an item, or with null once closed; false on timeout.</summary>
        internal bool TryDequeue(TimeSpan timeout, out T item)
        {
            DateTime end = Deadline(timeout);
            lock (m_items)
            {
                while (m_items.Count == 0 && !m_closed)
                {
                    if (!Wait(end))
                    {
                        item = null;
                        return false;
                    }
                }
                item = m_items.Count > 0 ? m_items.Dequeue() : null;
                System.Threading.Monitor.PulseAll(m_items);
                return true;
            }
        }

        /// <summary>True once an item is there or the queue is closed; false on timeout.</summary>
        internal bool WaitForItem(TimeSpan timeout)
        {
            DateTime end = Deadline(timeout);
            lock (m_items)
            {
                while (m_items.Count == 0 && !m_closed)
                {
                    if (!Wait(end)) return false;
                }
                return true;
            }
        }

        internal void Close()
        {
            lock (m_items)
            {
                m_closed = true;
                System.Threading.Monitor.PulseAll(m_items);
            }
        }

        private static DateTime Deadline(TimeSpan timeout)
        {
            return timeout >= TimeSpan.FromDays(1) ? DateTime.MaxValue : DateTime.UtcNow + timeout;
        }

        private bool Wait(DateTime end)
        {
            if (end == DateTime.MaxValue) return System.Threading.Monitor.Wait(m_items);
            TimeSpan left = end - DateTime.UtcNow;
            return left > TimeSpan.Zero && System.Threading.Monitor.Wait(m_items, left);
        }
    }
}
