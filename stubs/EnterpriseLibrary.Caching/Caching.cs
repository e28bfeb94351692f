// Stand-in for Enterprise Library's Caching Application Block (Microsoft.Practices.EnterpriseLibrary.Caching),
// the members this code calls: one in-memory cache per process (CacheFactory.GetCacheManager()), items with
// absolute or sliding expirations, checked when an item is read. The manager keeps its store in the private
// field "realCache" (a Cache, whose CurrentCacheState is a snapshot of key -> CacheItem), which the web client
// reads by reflection.
using System;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Caching.Expirations;

namespace Microsoft.Practices.EnterpriseLibrary.Caching
{
    public enum CacheItemPriority
    {
        None = 0,
        Low,
        Normal,
        High,
        NotRemovable
    }

    /// <summary>Called back when an item is removed; the callers pass none.</summary>
    public interface ICacheItemRefreshAction
    {
    }

    public interface ICacheManager
    {
        void Add(string key, object value, CacheItemPriority scavengingPriority, ICacheItemRefreshAction refreshAction, params ICacheItemExpiration[] expirations);
        object GetData(string key);
        void Remove(string key);
    }

    public static class CacheFactory
    {
        private static readonly CacheManager s_default = new CacheManager();

        public static ICacheManager GetCacheManager()
        {
            return s_default;
        }
    }

    public class CacheItem
    {
        private readonly ICacheItemExpiration[] m_expirations;

        internal CacheItem(string key, object value, CacheItemPriority priority, ICacheItemExpiration[] expirations)
        {
            Key = key;
            Value = value;
            ScavengingPriority = priority;
            m_expirations = expirations ?? new ICacheItemExpiration[0];
        }

        public string Key { get; private set; }
        public object Value { get; private set; }
        public CacheItemPriority ScavengingPriority { get; private set; }

        public ICacheItemExpiration[] GetExpirations()
        {
            return (ICacheItemExpiration[])m_expirations.Clone();
        }

        internal bool HasExpired()
        {
            foreach (ICacheItemExpiration expiration in m_expirations)
                if (expiration.HasExpired()) return true;
            return false;
        }

        internal void Touched()
        {
            foreach (ICacheItemExpiration expiration in m_expirations) expiration.Notify();
        }
    }

    public class Cache
    {
        private readonly Hashtable m_items = new Hashtable();

        /// <summary>A copy of the current items: key -> CacheItem.</summary>
        public Hashtable CurrentCacheState
        {
            get { lock (m_items) return (Hashtable)m_items.Clone(); }
        }

        internal void Add(CacheItem item)
        {
            lock (m_items) m_items[item.Key] = item;
        }

        internal object GetData(string key)
        {
            lock (m_items)
            {
                CacheItem item = (CacheItem)m_items[key];
                if (item == null) return null;
                if (item.HasExpired())
                {
                    m_items.Remove(key);
                    return null;
                }
                item.Touched();
                return item.Value;
            }
        }

        internal void Remove(string key)
        {
            lock (m_items) m_items.Remove(key);
        }
    }

    public class CacheManager : ICacheManager
    {
        private readonly Cache realCache = new Cache();

        public void Add(string key, object value, CacheItemPriority scavengingPriority, ICacheItemRefreshAction refreshAction, params ICacheItemExpiration[] expirations)
        {
            if (key == null) throw new ArgumentNullException("key");
            realCache.Add(new CacheItem(key, value, scavengingPriority, expirations));
        }

        public object GetData(string key)
        {
            if (key == null) throw new ArgumentNullException("key");
            return realCache.GetData(key);
        }

        public void Remove(string key)
        {
            if (key == null) throw new ArgumentNullException("key");
            realCache.Remove(key);
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Caching.Expirations
{
    public interface ICacheItemExpiration
    {
        bool HasExpired();
        void Notify();
    }

    public class AbsoluteTime : ICacheItemExpiration
    {
        public AbsoluteTime(DateTime absoluteTime)
        {
            AbsoluteExpirationTime = absoluteTime.ToUniversalTime();
        }

        public DateTime AbsoluteExpirationTime { get; private set; }

        public bool HasExpired()
        {
            return DateTime.UtcNow >= AbsoluteExpirationTime;
        }

        public void Notify()
        {
        }
    }

    /// <summary>Expires once the item has not been read for the given time.</summary>
    public class SlidingTime : ICacheItemExpiration
    {
        private DateTime m_lastUsed = DateTime.UtcNow;

        public SlidingTime(TimeSpan slidingExpiration)
        {
            ItemSlidingExpiration = slidingExpiration;
        }

        public TimeSpan ItemSlidingExpiration { get; private set; }

        public bool HasExpired()
        {
            return DateTime.UtcNow - m_lastUsed >= ItemSlidingExpiration;
        }

        public void Notify()
        {
            m_lastUsed = DateTime.UtcNow;
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Caching.CacheItemTypes
{
    // Stand-in: the web client imports this namespace but uses nothing in it; this type only declares it.
    internal static class NamespaceDeclaration
    {
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Caching.CacheStore
{
    // Stand-in: the web client imports this namespace but uses nothing in it; this type only declares it.
    internal static class NamespaceDeclaration
    {
    }
}
