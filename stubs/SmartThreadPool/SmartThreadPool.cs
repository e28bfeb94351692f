// Stand-in for the SmartThreadPool library (Amib.Threading), the members the web client calls: a pool of
// up to MaxWorkerThreads threads of the given priority, created when work is queued and ended after
// IdleTimeout ms without work; queued items run highest priority first, in queue order within a priority.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Amib.Threading
{
    public delegate object WorkItemCallback(object state);

    public enum WorkItemPriority
    {
        Lowest,
        BelowNormal,
        Normal,
        AboveNormal,
        Highest
    }

    public enum CallToPostExecute
    {
        Never,
        Always
    }

    public class STPStartInfo
    {
        public STPStartInfo()
        {
            MaxWorkerThreads = 25;
            IdleTimeout = 60 * 1000;
            ThreadPriority = ThreadPriority.Normal;
            CallToPostExecute = CallToPostExecute.Always;
        }

        public int MaxWorkerThreads { get; set; }
        public int IdleTimeout { get; set; }
        public ThreadPriority ThreadPriority { get; set; }
        public string ThreadPoolName { get; set; }
        public CallToPostExecute CallToPostExecute { get; set; }
        /// <summary>Performance counters are not kept here.</summary>
        public string PerformanceCounterInstanceName { get; set; }
    }

    public class SmartThreadPool : IDisposable
    {
        private readonly STPStartInfo m_info;
        private readonly Queue<KeyValuePair<WorkItemCallback, object>>[] m_queues;
        private readonly object m_sync = new object();
        private int m_threads;
        private int m_idle;
        private int m_queued;
        private bool m_started;
        private bool m_shutdown;

        public SmartThreadPool(STPStartInfo startInfo)
        {
            m_info = startInfo;
            m_queues = new Queue<KeyValuePair<WorkItemCallback, object>>[Enum.GetValues(typeof(WorkItemPriority)).Length];
            for (int i = 0; i < m_queues.Length; i++) m_queues[i] = new Queue<KeyValuePair<WorkItemCallback, object>>();
        }

        /// <summary>Starts running the queued work items.</summary>
        public void Start()
        {
            lock (m_sync)
            {
                m_started = true;
                Grow();
            }
        }

        public void QueueWorkItem(WorkItemCallback callback, object state, WorkItemPriority priority)
        {
            if (callback == null) throw new ArgumentNullException("callback");
            lock (m_sync)
            {
                if (m_shutdown) throw new InvalidOperationException("The thread pool has been shut down");
                m_queues[(int)priority].Enqueue(new KeyValuePair<WorkItemCallback, object>(callback, state));
                m_queued++;
                Monitor.Pulse(m_sync);
                Grow();
            }
        }

        /// <summary>Drops the work items that have not started.</summary>
        public void Cancel()
        {
            lock (m_sync)
            {
                foreach (Queue<KeyValuePair<WorkItemCallback, object>> queue in m_queues) queue.Clear();
                m_queued = 0;
            }
        }

        /// <summary>Drops the waiting work items and ends the threads once their current item is done.</summary>
        public void Shutdown()
        {
            lock (m_sync)
            {
                m_shutdown = true;
                Cancel();
                Monitor.PulseAll(m_sync);
            }
        }

        public void Dispose()
        {
            Shutdown();
        }

        private void Grow()
        {
            if (!m_started || m_shutdown || m_queued <= m_idle || m_threads >= m_info.MaxWorkerThreads) return;
            Thread thread = new Thread(Work);
            thread.IsBackground = true;
            thread.Priority = m_info.ThreadPriority;
            thread.Name = (m_info.ThreadPoolName ?? "SmartThreadPool") + " #" + m_threads;
            m_threads++;
            thread.Start();
        }

        private void Work()
        {
            while (true)
            {
                KeyValuePair<WorkItemCallback, object> item;
                lock (m_sync)
                {
                    while (m_queued == 0 && !m_shutdown)
                    {
                        m_idle++;
                        bool signalled = Monitor.Wait(m_sync, m_info.IdleTimeout);
                        m_idle--;
                        if (!signalled && m_queued == 0) break;
                    }
                    if (m_queued == 0 || m_shutdown)
                    {
                        m_threads--;
                        return;
                    }
                    int level = m_queues.Length - 1;
                    while (m_queues[level].Count == 0) level--;
                    item = m_queues[level].Dequeue();
                    m_queued--;
                }
                try
                {
                    item.Key(item.Value);
                }
                catch (Exception)
                {
                    // A failing work item ends only itself, as in the pool this stands for.
                }
            }
        }
    }
}
