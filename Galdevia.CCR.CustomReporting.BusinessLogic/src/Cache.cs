/*
 * Keeps results in memory, keyed by standard parameters, statistic group and target string, and
 * trims them by age once their estimated size passes a limit. Add stores or replaces an entry
 * under a lock and then signals an event. A low-priority background thread, started by the
 * constructor, wakes on that signal, measures the dictionary and removes the oldest entries until
 * the estimate falls below the limit. Get returns stored objects and counts hits. Dispose or the
 * finalizer clears the running flag and signals the event so that the thread can leave its wait.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Configuration;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public class Cache<T> : IDisposable
    {
        /// <summary>
        /// Equals 50 × 1,048,576 bytes; it is used when no size setting is present.
        /// </summary>
        private const int MAX_SIZE_BYTES = 52428800;
        private const int BYTES_IN_MB = 1048576;

        /// <summary>
        /// Identifies an entry by all three parts; Equals and == compare Target, StatisticGroup and
        /// StandardParameters, and GetHashCode sums their hashes so equal keys hash alike. Target
        /// must be non-null, since hashing and comparing call methods on it.
        /// </summary>
        [Serializable]
        private class Key
        {
            internal StandardParameters StandardParameters { get; set; }
            internal StatisticGroups StatisticGroup { get; set; }
            internal string Target { get; set; }

            public override int GetHashCode()
            {
                return StandardParameters.GetHashCode() + (int)StatisticGroup + Target.GetHashCode();
            }

            public override bool Equals(object obj)
            {
                Cache<T>.Key key = obj as Cache<T>.Key;
                return null != key && key.Target.Equals(Target) && key.StatisticGroup == StatisticGroup &&
                    key.StandardParameters.Equals(StandardParameters);
            }

            public static bool operator ==(Cache<T>.Key a, Cache<T>.Key b)
            {
                // If both are null, or both are same instance, return true.
                if (System.Object.ReferenceEquals(a, b))
                {
                    return true;
                }
                // If one is null, but not both, return false.
                if (((object)a == null) || ((object)b == null))
                {
                    return false;
                }
                // Return true if the fields match:
                return a.Target.Equals(b.Target) && a.StatisticGroup == b.StatisticGroup &&
                    a.StandardParameters.Equals(b.StandardParameters);
            }

            public static bool operator !=(Cache<T>.Key a, Cache<T>.Key b)
            {
                return !(a == b);
            }
        }

        [Serializable]
        private class Value
        {
            /// <summary>
            /// Records DateTime.Now at creation; this time is the age that eviction orders by.
            /// </summary>
            internal Value(T cacheObject)
            {
                CacheTime = DateTime.Now;
                CacheObject = cacheObject;
            }

            internal DateTime CacheTime { get; private set; }
            internal T CacheObject { get; private set; }
        }

        private bool m_cacheRunning = false;
        private readonly SerializableDictionary<Key, Value> m_data = new SerializableDictionary<Key, Value>();
        private readonly object m_syncData = new object();
        /// <summary>
        /// Each Set wakes the waiting thread once and then resets, so several Adds made before the
        /// thread waits again result in a single trim pass.
        /// </summary>
        private readonly AutoResetEvent m_addEvent = new AutoResetEvent(false);

        /// <summary>
        /// Static, so the static constructor reads it once for each closed generic type, and every
        /// cache of that type shares it.
        /// </summary>
        private readonly static int m_maxSize;
        private Int64 m_hitCount = 0;

        static Cache()
        {
            m_maxSize = MAX_SIZE_BYTES; // 50 MB.
            if (ConfigurationManager.AppSettings["CacheMaximumSizeMB"] != null)
            {
                // A setting of 10 gives 10 × 1,048,576 = 10,485,760 bytes; a non-numeric setting
                // makes Int32.Parse throw, which fails the type initializer.
                m_maxSize = BYTES_IN_MB * Int32.Parse(ConfigurationManager.AppSettings["CacheMaximumSizeMB"]);
            }
        }

        public Cache()
        {
            StartThread();
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
            StopThread();
        }

        ~Cache()
        {
            StopThread();
        }

       public long Count
        {
            get { return m_data.Count; }
        }

        public Int64 HitCount { 
            get { return m_hitCount; }
        }

        // Add to cache.
        public void Add(StandardParameters standardParameters, StatisticGroups statisticGroup, string target, T cacheObject)
        {
            Key key = new Key()
            {
                StandardParameters = standardParameters,
                StatisticGroup = statisticGroup,
                Target = target
            };

            lock (m_syncData)
            {
                // An existing key gets a fresh Value, so its time resets and it becomes the newest
                // entry.
                if (m_data.ContainsKey(key))
                {
                    m_data[key] = new Value(cacheObject);
                }
                else
                {
                    m_data.Add(key, new Value(cacheObject));
                }
            }
            
            // Signal that item has been added.
            m_addEvent.Set();            
        }

        // Get from cache.
        public T Get(StandardParameters standardParameters, StatisticGroups statisticGroup, string target)
        {
            Key key = new Key()
            {
                StandardParameters = standardParameters,
                StatisticGroup = statisticGroup,
                Target = target
            };

            lock (m_syncData)
            {
                // Only a hit increments the count; on a miss default(T) is returned, so for
                // reference types a stored null cannot be told apart from a miss.
                if (m_data.ContainsKey(key))
                {
                    m_hitCount++;
                    return m_data[key].CacheObject;
                }
                else
                {
                    return default(T);
                }
            }
        }

        public void Reset()
        {
            lock (m_syncData)
            {
                // Clears entries only; HitCount keeps its value.
                m_data.Clear();
            }
        }

        private void StartThread()
        {
            if (!m_cacheRunning)
            {
                m_cacheRunning = true;

                // The thread argument is ignored; Start passes null. Because the thread is a
                // background thread, it does not keep the process alive.
                Thread t = new Thread(new ParameterizedThreadStart((x) =>
                {
                    CheckSizeAndRemoveThread();
                }));
                t.Priority = ThreadPriority.Lowest;
                t.IsBackground = true;
                t.Name = typeof(Cache<T>).Name + "-CheckSizeAndRemoveThread";
                t.Start();
            }
        }
        
        private void StopThread()
        {
            // The thread finishes any trim in progress, then sees the cleared flag when the loop
            // condition is checked again and exits.
            m_cacheRunning = false;
            m_addEvent.Set(); // To break the thread from waiting.
        }

        private void CheckSizeAndRemoveThread()
        {
            try
            {
                while (m_cacheRunning)
                {
                    // Wait for it signal that something new has been added to the cache.
                    m_addEvent.WaitOne();

                    try
                    {
                        // Check if size is greater than maximum allowed.
                        while (Utility.CalculateApproximateObjectSize(m_data) > m_maxSize)
                        {
                            lock (m_syncData)
                            {
                                // Every entry that shares the oldest timestamp is removed in one
                                // pass; for entries at times t1, t1 and t2, the first pass drops
                                // both t1 entries and then the size is measured again.
                                List<Value> ordered = m_data.Values.OrderBy(x => x.CacheTime).ToList();
                                IEnumerable<KeyValuePair<Key, Value>> removeItems = m_data.Where(x => x.Value.CacheTime == ordered[0].CacheTime).ToList();
                                foreach (KeyValuePair<Key, Value> item in removeItems)
                                {
                                    m_data.Remove(item.Key);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // An error during a trim stops only that trim; the loop goes back to
                        // waiting for the next signal.
                        if (System.Diagnostics.Debugger.IsAttached)
                        {
                            System.Diagnostics.Debugger.Break();
                        }
                    }
                }
            }
            catch (Exception ex) 
            {
                // ThreadAbortException is excluded so that an aborted thread does not stop in the
                // debugger.
                if (System.Diagnostics.Debugger.IsAttached && !(ex is ThreadAbortException))
                {
                    System.Diagnostics.Debugger.Break();
                }
            }
        }
    }
}
