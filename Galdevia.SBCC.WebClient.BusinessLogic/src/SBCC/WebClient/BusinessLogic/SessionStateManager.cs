/*
 * Keeps per-user values for the web client behind one static facade, whose calls all go to a
 * single ISessionStateProvider chosen once in the static constructor from the
 * SessionStateProviderType app setting. The three nested providers store data in different places:
 * the ASP.NET session, the Enterprise Library cache under keys prefixed by a cookie-held id, or
 * one MachineKey-protected cookie per key on the client. Provider members read HttpContext.Current
 * directly, so callers can test IsAvailable first. The provider is one shared instance for the
 * AppDomain, so its fields, such as the timeout of the two cache-based providers, apply to every
 * request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Web;
using System.Web.Security;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Caching;
using Microsoft.Practices.EnterpriseLibrary.Caching.Expirations;
using System.Configuration;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public static class SessionStateManager
    {
        /// <summary>
        /// Chosen provider kind; it stays AspNetSessionState when the app setting is missing or
        /// empty.
        /// </summary>
        private static readonly CacheMethod m_method;

        /// <summary>
        /// The one provider every static member below delegates to; it is created once and shared
        /// by all requests.
        /// </summary>
        private static readonly ISessionStateProvider m_stateProvider;

        static SessionStateManager()
        {
            try
            {
                m_method = CacheMethod.AspNetSessionState;
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["SessionStateProviderType"]))
                {
                    // A value that does not parse makes the parse call fail, and that failure goes
                    // to the catch below.
                    m_method = ParseEnum.Parse<CacheMethod>(ConfigurationManager.AppSettings["SessionStateProviderType"]);
                }

                switch (m_method)
                {
                    case CacheMethod.AspNetSessionState:
                        m_stateProvider = new AspNetSessionStateUserCache();
                        break;
                    case CacheMethod.AspNetApplicationCache:
                        m_stateProvider = new AspNetApplicationCacheUserCache();
                        break;
                    case CacheMethod.ClientSessionCookie:
                        m_stateProvider = new ClientSessionCookieUserCache();
                        break;
                    // Reached for CacheMethod.None, which has no provider class.
                    default:
                        throw new ApplicationException("Invalid state provider specified for session state manager");
                }
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown, so the type initializer fails and every later
                // use of SessionStateManager throws TypeInitializationException.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        #region Session State Provider Types
        
        /// <summary>
        /// Wraps the ASP.NET session of the current request, so values live in memory per session
        /// and need not be serializable.
        /// </summary>
        public class AspNetSessionStateUserCache : ISessionStateProvider
        {
            #region ISessionStateProvider Members

            public void Set(string key, object value)
            {
                HttpContext.Current.Session[key] = value;
            }

            public object Get(string key)
            {
                return HttpContext.Current.Session[key];
            }

            public void Clear(string key)
            {
                HttpContext.Current.Session.Remove(key);
            }

            public bool IsAvailable
            {
                get
                {
                    // This is the only provider check for a missing session; the other members
                    // here assume both context and session exist.
                    return (HttpContext.Current != null && null != HttpContext.Current.Session);
                }
            }

            public bool SupportsNonSerializable
            {
                get { return true; }
            }

            public string SessionId
            {
                get
                {
                    return HttpContext.Current.Session.SessionID;
                }
            }

            public void EndSession()
            {
                HttpContext.Current.Session.Abandon();
            }

            public ICollection<string> SessionContents
            {
                get
                {
                    // Copies the key names into a new list, so the caller gets a snapshot rather
                    // than the live session key collection.
                    List<string> keys = new List<string>();
                    foreach(string key in HttpContext.Current.Session.Keys)
                        keys.Add(key);
                    return keys;
                }
            }

            /// <summary>
            /// Maps straight to the current session's Timeout, so a change affects only that user's
            /// session.
            /// </summary>
            public int TimeoutMins
            {
                get
                {
                    return HttpContext.Current.Session.Timeout;
                }
                set
                {
                    HttpContext.Current.Session.Timeout = value;
                }
            }

            #endregion
        }

        /***************** AspNetApplicationCacheUserCache ******************/

        public class AspNetApplicationCacheUserCache : ISessionStateProvider
        {
            /// <summary>
            /// Name of the cookie holding the generated per-browser id that prefixes every cache
            /// key of this provider.
            /// </summary>
            private const string m_sessionIdCookieName = "E2B6B1B6-E363-46ef-803F-9C3D2484C49E-";
            /// <summary>
            /// Joins id and key, e.g. id "abc" and key "User" give the cache key "abc_User".
            /// </summary>
            private const char m_delimiter = '_';

            private readonly ICacheManager m_cacheManager;
            /// <summary>
            /// Stays 0 until TimeoutMins is set; Set and Get use it for both the cookie lifetime
            /// and the sliding cache expiry.
            /// </summary>
            private int m_cacheTTLMins;

            public AspNetApplicationCacheUserCache()
            {
                m_cacheManager = CacheFactory.GetCacheManager();
            }

            #region ISessionStateProvider Members

            /// <summary>
            /// Add a value to the cache
            /// </summary>
            /// <param name="key"></param>
            /// <param name="value"></param>
            public void Set(string key, object value)
            {
                // The id cookie is looked up on the request; with none present a new GUID id is
                // issued for this browser.
                HttpCookie cookie = HttpContext.Current.Request.Cookies.Get(m_sessionIdCookieName);
                if (null == cookie)
                {
                    cookie = new HttpCookie(m_sessionIdCookieName, Guid.NewGuid().ToString());
                    cookie.HttpOnly = true;
                    // Every write pushes the cookie expiry forward by the timeout, in step with
                    // the sliding expiry of the cache entry.
                    cookie.Expires = DateTime.Now + TimeSpan.FromMinutes(m_cacheTTLMins);
                    HttpContext.Current.Response.Cookies.Remove(m_sessionIdCookieName);
                    HttpContext.Current.Response.Cookies.Add(cookie);
                }
                else
                {
                    cookie.Expires = DateTime.Now + TimeSpan.FromMinutes(m_cacheTTLMins);
                    HttpContext.Current.Response.Cookies.Set(cookie);
                }

                // Passing null removes the entry, which is how a single key is dropped here since
                // Clear does nothing.
                if (value != null)
                {
                    // The sliding expiration drops the entry once it has gone unread for the
                    // timeout in minutes.
                    m_cacheManager.Add(cookie.Value + m_delimiter + key, value, CacheItemPriority.Normal, null, new SlidingTime(TimeSpan.FromMinutes(m_cacheTTLMins)));
                }
                else
                {
                    m_cacheManager.Remove(cookie.Value + m_delimiter + key);
                }
            }

            /// <summary>
            /// Read a value from the cache.
            /// </summary>
            /// <param name="key"></param>
            /// <returns></returns>
            public object Get(string key)
            {
                HttpCookie cookie = HttpContext.Current.Request.Cookies.Get(m_sessionIdCookieName);
                if (cookie != null)
                {
                    // Reading also renews the cookie expiry so an active user keeps the same id.
                    cookie.Expires = DateTime.Now + TimeSpan.FromMinutes(m_cacheTTLMins);
                    HttpContext.Current.Response.Cookies.Set(cookie);

                    return m_cacheManager.GetData(cookie.Value + m_delimiter + key);
                }
                // Without the id cookie nothing can be found, so every key reads as null.
                return null;
            }

            /// <summary>
            /// Nothing happens here; to remove one key with this provider, call Set with a null
            /// value.
            /// </summary>
            public void Clear(string key)
            {
                // Nothing to clear.
            }

            public bool IsAvailable
            {
                get
                {
                    // Checks the cache manager and the request and response objects, since Set,
                    // Get and the id lookup all use them.
                    return (null != m_cacheManager && HttpContext.Current != null && HttpContext.Current.Request != null && null != HttpContext.Current.Response);
                }
            }

            public bool SupportsNonSerializable
            {
                get { return true; }
            }

            public string SessionId
            {
                get
                {
                    // The session id is the cookie value, or null before the first Set has issued
                    // one.
                    HttpCookie cookie = HttpContext.Current.Request.Cookies.Get(m_sessionIdCookieName);
                    if (cookie != null)
                    {
                        return cookie.Value;
                    }
                    return null;
                }
            }

            public void EndSession()
            {
                HttpCookie cookie = HttpContext.Current.Request.Cookies.Get(m_sessionIdCookieName);
                if (cookie != null)
                {
                    // delete all items in the cache with a key starting with the cookie value string
                    Cache cache = m_cacheManager.GetType().GetField("realCache", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m_cacheManager) as Cache;
                    // The cache manager exposes no key listing, so the non-public realCache field
                    // is read by reflection to walk every stored key.
                    foreach (string key in cache.CurrentCacheState.Keys)
                    {
                        if (key.StartsWith(cookie.Value + m_delimiter))
                            m_cacheManager.Remove(key);
                    }
                    // Dropping the response cookie keeps a renewed id from being sent back during
                    // this request.
                    HttpContext.Current.Response.Cookies.Remove(m_sessionIdCookieName);
                }
            }

            public ICollection<string> SessionContents
            {
                get
                {
                    // return all the items in the cache with a key starting with the cookie value string
                    List<string> dupKeys = new List<string>();
                    HttpCookie cookie = HttpContext.Current.Request.Cookies.Get(m_sessionIdCookieName);
                    if (cookie != null)
                    {
                        Cache cache = m_cacheManager.GetType().GetField("realCache", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m_cacheManager) as Cache;
                        foreach (DictionaryEntry item in cache.CurrentCacheState)
                        {
                            CacheItem cacheItem = (CacheItem)item.Value;
                            // Only entries whose first expiration is SlidingTime are listed, the
                            // kind this provider's Set creates.
                            if (cacheItem.GetExpirations().Length > 0 && cacheItem.GetExpirations()[0] is SlidingTime)
                            {
                                string s = item.Key.ToString();
                                if (s.StartsWith(cookie.Value + m_delimiter))
                                {
                                    // Cuts the id and the one-character delimiter, e.g. "abc_User"
                                    // with id "abc" gives "User".
                                    s = s.Substring(cookie.Value.Length + 1); // remove the session ID prefix
                                    dupKeys.Add(s);
                                }
                            }
                        }
                    }
                    return dupKeys;
                }
            }

            public int TimeoutMins
            {
                get
                {
                    return m_cacheTTLMins;
                }
                set
                {
                    m_cacheTTLMins = value;
                }
            }

            #endregion
        }

        /******** ClientSessionCookieUserCache *************/

        public class ClientSessionCookieUserCache : ISessionStateProvider
        {
            /// <summary>
            /// Prefix on every cookie this provider writes; the rest of the cookie name is the
            /// caller's key.
            /// </summary>
            private const string m_cookieNamePrefix = "D46D84FC-5A86-4c3d-95A1-17A9FD6DDBB8-";
            /// <summary>
            /// Stays 0 until TimeoutMins is set; it is used only as the cookie lifetime written by
            /// Set and Get.
            /// </summary>
            private int m_cacheTTLMins;

            public void Set(string key, object value)
            {
                if (value != null)
                {
                    // Values must be serializable, as SupportsNonSerializable reports; if
                    // serialization yields null, no cookie is written.
                    byte[] objData = ObjectBinarySerializer.ObjectToByteArray(value);
                    if (null != objData)
                    {
                        // MachineKeyProtection.All both encrypts and signs the bytes, so the value
                        // cannot be read or changed on the client without failing Decode.
                        string byteString = MachineKey.Encode(objData, MachineKeyProtection.All);
                        HttpCookie cookie = new HttpCookie(m_cookieNamePrefix + key, byteString);
                        cookie.HttpOnly = true;
                        cookie.Expires = DateTime.Now + TimeSpan.FromMinutes(m_cacheTTLMins);
                        // Any cookie for the same key already added in this response is dropped
                        // first, so only the latest value is sent.
                        HttpContext.Current.Response.Cookies.Remove(m_cookieNamePrefix + key);
                        HttpContext.Current.Response.Cookies.Add(cookie);
                        return;
                    }
                }
                else
                {
                    // A null value sends an already expired cookie, so the browser deletes the
                    // stored key.
                    HttpCookie expired = new HttpCookie(m_cookieNamePrefix + key);
                    expired.HttpOnly = true;
                    expired.Expires = DateTime.Now.AddDays(-1);
                    HttpContext.Current.Response.Cookies.Set(expired);
                }
            }

            public object Get(string key)
            {
                // Values set earlier in this request are only in the response, so it is searched
                // first; testing AllKeys first avoids Get adding an empty cookie to the response.
                HttpCookie cookie = Array.IndexOf(HttpContext.Current.Response.Cookies.AllKeys, m_cookieNamePrefix + key) >= 0 ? HttpContext.Current.Response.Cookies.Get(m_cookieNamePrefix + key) : null;
                if (null != cookie)
                {
                    cookie.Expires = DateTime.Now + TimeSpan.FromMinutes(m_cacheTTLMins);
                    HttpContext.Current.Response.Cookies.Set(cookie);
                    return ReadCookieValue(cookie.Value);
                }

                // Otherwise the value comes from the cookie the browser sent, and it is sent back
                // with a renewed expiry.
                cookie = HttpContext.Current.Request.Cookies.Get(m_cookieNamePrefix + key);
                if (null != cookie)
                {
                    cookie.Expires = DateTime.Now + TimeSpan.FromMinutes(m_cacheTTLMins);
                    HttpContext.Current.Response.Cookies.Set(cookie);
                    return ReadCookieValue(cookie.Value);
                }

                return null;
            }

            /// <summary>
            /// Turns a protected cookie string back into the stored object, or null when it cannot
            /// be decoded.
            /// </summary>
            private static object ReadCookieValue(string value)
            {
                byte[] data;
                try
                {
                    // Decode throws for a value that was altered or protected with a different
                    // machine key; both exception types are turned into null.
                    data = MachineKey.Decode(value, MachineKeyProtection.All);
                }
                catch (HttpException)
                {
                    return null;
                }
                catch (ArgumentException)
                {
                    return null;
                }
                if (null == data)
                {
                    return null;
                }
                return ObjectBinarySerializer.ByteArrayToObject(data);
            }

            /// <summary>
            /// Nothing happens here; Set with a null value is what expires a key's cookie.
            /// </summary>
            public void Clear(string key)
            {
                // Nothing to clear.  client side cookie.
            }

            public bool IsAvailable
            {
                get
                {
                    return (HttpContext.Current != null && HttpContext.Current.Request != null && null != HttpContext.Current.Response);
                }
            }

            public bool SupportsNonSerializable
            {
                get { return false; }
            }

            public string SessionId
            {
                get
                {
                    // No id is issued here; the client's host address serves as the session id.
                    return HttpContext.Current.Request.UserHostAddress;
                }
            }

            public void EndSession()
            {
                foreach (string name in HttpContext.Current.Request.Cookies.AllKeys)
                {
                    // Only cookies with this provider's prefix are expired, leaving other cookies
                    // of the site untouched.
                    if (name != null && name.StartsWith(m_cookieNamePrefix))
                    {
                        HttpCookie expired = new HttpCookie(name);
                        expired.HttpOnly = true;
                        expired.Expires = DateTime.Now.AddDays(-1);
                        HttpContext.Current.Response.Cookies.Set(expired);
                    }
                }
            }

            public ICollection<string> SessionContents
            {
                get
                {
                    List<string> keys = new List<string>();
                    foreach (HttpCookie cookie in HttpContext.Current.Request.Cookies)
                    {
                        // Unlike the application cache provider, the full cookie names, prefix
                        // included, are returned.
                        if (cookie.Name.StartsWith(m_cookieNamePrefix))
                        {
                            keys.Add(cookie.Name);
                        }
                    }
                    return keys;
                }
            }

            public int TimeoutMins
            {
                get
                {
                    return m_cacheTTLMins;
                }
                set
                {
                    m_cacheTTLMins = value;
                }
            }
        }

        /// <summary>
        /// Values accepted by the SessionStateProviderType app setting; None has no provider, so
        /// selecting it makes the static constructor throw.
        /// </summary>
        public enum CacheMethod
        {
            None,
            AspNetSessionState,
            AspNetApplicationCache,
            ClientSessionCookie
        };
        #endregion

        /// <summary>
        /// Set, Get and the other static members pass straight to the provider picked in the static
        /// constructor.
        /// </summary>
        public static void Set(string key, object value)
        {
            m_stateProvider.Set(key, value);
        }

        public static object Get(string key)
        {
            return m_stateProvider.Get(key);
        }

        public static void Clear(string key)
        {
            m_stateProvider.Clear(key);
        }

        public static void EndSession()
        {
            m_stateProvider.EndSession();
        }

        public static bool IsAvailable
        {
            get
            {
                return m_stateProvider.IsAvailable;
            }
        }

        public static string SessionId
        {
            get
            {
                return m_stateProvider.SessionId;
            }
        }

        /// <summary>
        /// For both cache-based providers this value lives on the shared provider instance, so
        /// setting it changes the timeout for every user.
        /// </summary>
        public static int TimeoutMins
        {
            get
            {
                return m_stateProvider.TimeoutMins;
            }
            set
            {
                m_stateProvider.TimeoutMins = value;
            }
        }

        public static ICollection<string> SessionContents
        {
            get
            {
                return m_stateProvider.SessionContents;
            }
        }
    }
}
