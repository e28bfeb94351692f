using System;
using System.Collections.Generic;
using System.Diagnostics;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.Core
{
	/// <summary>
	/// A sinlgeton in memory simple cache that stores objects for a defined timespan
	/// </summary>
    public sealed class SimpleCacheManager<TKey, TValue>
    {
		/// <summary>
		/// The cached items
		/// </summary>
		readonly Dictionary<TKey, TValue> m_cachedItems;

		/// <summary>
		/// SimpleCacheManager object
		/// </summary>
		static volatile SimpleCacheManager<TKey, TValue> m_simpleCacheManager;

        /// <summary>
        /// Sync object
        /// </summary>
        private static readonly object m_syncInstanceObject = new object();

		/// <summary>
		/// Initializes a new instance of the <see cref="SimpleCacheManager{TKey, TValue}"/> class.
		/// </summary>
		SimpleCacheManager()
		{
			// The dictionary is also the lock object for writers, so it must never be replaced
			// after construction.
			m_cachedItems = new Dictionary<TKey, TValue>();
		}

		/// <summary>
		/// Gets the SimpleCacheManager singleton instance.
		/// </summary>
		/// <value>
		/// The SimpleCacheManager singleton instance.
		/// </value>
		public static SimpleCacheManager<TKey, TValue> Instance
		{
			get
			{
				try
				{
					if (m_simpleCacheManager == null)
					{
						lock (m_syncInstanceObject)
						{
							// Second null check inside the lock stops two threads that both saw
							// null from each creating an instance; the field is volatile so the
							// first check sees a completed object.
							if (m_simpleCacheManager == null)
							{
								// Each closed generic type has its own static field, so this runs
								// once per TKey/TValue pairing.
								LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "SimpleCacheManager created");
								m_simpleCacheManager = new SimpleCacheManager<TKey, TValue>();
							}
						}
					}
				}
				catch (Exception ex)
				{
					LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
					throw;
				}

				return m_simpleCacheManager;
			}
		}

		/// <summary>
		/// Gets the item.
		/// </summary>
        /// <param name="key">The key.</param>
		/// <returns></returns>
        public object GetItem(TKey key)
		{
			// Reads take the same lock as writers, so the check and the lookup see one state.
			lock (m_cachedItems)
			{
				if (IsPresent(key))
				{
					// Returns the stored value boxed as object; a missing key gives null, so a stored
					// null and an absent key look the same.
					return (m_cachedItems[key]);
				}
			}
			
            return null;
		}

		/// <summary>
		/// Removes the item.
		/// </summary>
        /// <param name="key">The key.</param>
		/// <returns></returns>
        public void RemoveItem(TKey key)
		{
            lock (m_cachedItems)
			{
                m_cachedItems.Remove(key);
			}
		}

		/// <summary>
		/// Adds the item.
		/// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
		/// <returns></returns>
        public void AddItem(TKey key, TValue value)
		{
            lock (m_cachedItems)
			{
                // Remove then Add makes a duplicate key replace the old value instead of throwing;
                // the nested lock in RemoveItem is re-entrant for the same thread.
                if (IsPresent(key))
					RemoveItem(key);

                m_cachedItems.Add(key, value);
			}
		}

        /// <summary>
        /// Determines whether the specified key is present.
        /// </summary>
        /// <param name="key">The cache key.</param>
        /// <returns>
        /// 	<c>true</c> if the specified key is present; otherwise, <c>false</c>.
        /// </returns>
        public bool IsPresent(TKey key)
        {
            return m_cachedItems.ContainsKey(key);
        }

		/// <summary>
		/// Gets the cache count.
		/// </summary>
		/// <value>The count.</value>
		public Int32 Count
		{
			get
			{
				return (m_cachedItems.Count);
			}
		}

		/// <summary>
		/// Clears the cache.
		/// </summary>
		public void ClearAll()
		{
			lock (m_cachedItems)
			{
				m_cachedItems.Clear();
			}
		}
	}
}
