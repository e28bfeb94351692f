using System;
using System.Configuration;
using System.Diagnostics;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Counts failed logins per username in a shared cache and locks the user out until a stored
    /// unlock time. The counter and unlock time live in two caches keyed by the same username.
    /// </summary>
    public class LoginFailureCounter
    {
        private const int m_defaultMaxFailureCount = 3;
        private const int m_defaultLockoutMins = 5;
        private readonly string m_username;
        private static readonly int m_maxFailureCount;
        private static readonly int m_lockoutMins;
        private static readonly object m_syncCounterObject;

        /// <summary>
        /// A set but non-numeric LoginFailureCount or LockoutTimeMins is logged and rethrown,
        /// making the type unusable.
        /// </summary>
        static LoginFailureCounter()
        {
            m_maxFailureCount = m_defaultMaxFailureCount;
            m_lockoutMins = m_defaultLockoutMins;
            m_syncCounterObject = new object();
            try
            {
                if (ConfigurationManager.AppSettings["LoginFailureCount"] != null)
                {
                    m_maxFailureCount = Int32.Parse(ConfigurationManager.AppSettings["LoginFailureCount"]);
                }

                if (ConfigurationManager.AppSettings["LockoutTimeMins"] != null)
                {
                    m_lockoutMins = Int32.Parse(ConfigurationManager.AppSettings["LockoutTimeMins"]);
                }
            }
            catch (Exception e)
            {
                Diagnostics.LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }
        }

        public LoginFailureCounter(string username)
        {
            if (String.IsNullOrEmpty(username))
            {
                throw new ArgumentException("Username must be non-null and non-empty", "username");
            }
            m_username = username;
        }

        /// <summary>
        /// Reset failure count
        /// </summary>
        public void Reset()
        {
            // Sets both caches under the same lock that Increase uses, so a reset cannot land
            // halfway through an increment. DateTime.MinValue means "not locked".
            try
            {
                // We don't wany anybody else messing with the cached counter
                lock (m_syncCounterObject)
                {
                    Core.SimpleCacheManager<string, int>.Instance.AddItem(m_username, 0);
                    Core.SimpleCacheManager<string, DateTime>.Instance.AddItem(m_username, DateTime.MinValue);
                }
            }
            catch (Exception e)
            {
                Diagnostics.LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Increase the failure count by one.  If the count reaches the maximum count, lock the user.
        /// </summary>
        /// <returns>
        /// Returns the failure count.
        /// If the count is greater than or equal to the maximum, lock the user.
        /// </returns>
        public int Increase()
        {
            int count;

            try
            {
                // We don't wany anybody else messing with the cached counter as we need the count to be correct
                lock (m_syncCounterObject)
                {
                    // Get the cached conunt
                    var cached = Core.SimpleCacheManager<string, int>.Instance.GetItem(m_username);
                    if (cached != null)
                    {
                        // Cached item is the failures so far
                        count = 1 + (int)cached;
                    }
                    else
                    {
                        // First item
                        count = 1;
                    }

                    // Put it back in the cache
                    Core.SimpleCacheManager<string, int>.Instance.AddItem(m_username, count);

                    // With the default of 3, the third failure locks the user for 5 minutes. Each
                    // further failure pushes the unlock time out again.
                    if (count >= m_maxFailureCount)
                    {
                        // If the maximum number of failures have been exceeded, lock the account
                        Core.SimpleCacheManager<string, DateTime>.Instance.AddItem(m_username, DateTime.Now.AddMinutes(m_lockoutMins));
                    }
                }
                
            }
            catch (Exception e)
            {
                Diagnostics.LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }

            return count;
        }

        /// <summary>
        /// Check to see if the user is locked.
        /// </summary>
        public bool IsLocked()
        {
            bool locked = false;
            try
            {
                // Reads without taking the lock.
                var cached = Core.SimpleCacheManager<string, DateTime>.Instance.GetItem(m_username);
                if (cached != null)
                {
                    // We have a cached unlock date, has this expired
                    DateTime unlockDate = (DateTime)cached;
                    if (unlockDate > DateTime.Now)
                    {
                        // The lockout has not expired
                        locked = true;
                    }
                    else
                    {
                        // An expired unlock time clears the failure count too, so the user gets
                        // the full number of attempts again. MinValue is skipped because it
                        // already means "reset".
                        if (DateTime.MinValue != unlockDate)
                        {
                            // It has expired, clear the lockout
                            Reset();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Diagnostics.LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }

            return locked;
        }

    }
}
