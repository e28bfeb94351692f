using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;
using System.Web.Security;
using System.Web.Caching;
using System.Windows;
using System.Security;
using System.Threading;
using System.Globalization;
using System.IO;

using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Provides localization and internationalization handling assistance for the application
    /// </summary>
    public static class LocalizationHelper
    {
        // default name of the resource class in both the multi/language resource files
        // Provides the default culture, the output of which will always be taken from 
        // the class Resources in the file Resources.resx, for example.
        private const string m_globalResourcesClassName = "Resources";

        // cookie name
        private const string m_languagePreferenceCookieName = "6CDE1DED-7491-4491-B65B-27FC2CCE1CBB";

        // GlobalResource folder name
        private const string m_globalResourcesFolder = "App_GlobalResources";

        // Standard culture resource value
        private const string m_cultureLocalNameResource = "CULTURE_LOCAL_NAME";

        // Output of the resource provider when a specified resource cannot be discovered
        private const string m_undefinedResourceValue = "UNDEFINED";

        // Cache availability for use as the language selector drop down
        private const string m_availableCacheKey = "Available";

        /// <summary>
        /// The default culture uses the output for CULTURE_LOCAL_NAME in the Resources.resx
        /// file
        /// </summary>
        private const string m_baseCulture = "en-US";

        /// <summary>
        /// Thread safe holder of the culture information and names for populating
        /// the language drop down
        /// </summary>
        public class GlobalCulture
        {
            /// <summary>
            /// The display text, taken from the CULTURE_LOCAL_NAME resource in that language.
            /// </summary>
            public string CultureName;
            /// <summary>
            /// The culture code, for example "en-US", as stored in the cookie.
            /// </summary>
            public string CultureValue;
        }

        /// <summary>
        /// Provides the list valid all available cultures.  Each object in the list 
        /// will have the culture locale name in both the culture name and culture value fields.
        /// The culture name is the value from the Resources.resx file with the key CULTURE_LOCAL_NAME
        /// in the specific language, and the culture value is the language's value 
        /// </summary>
        public static List<GlobalCulture> AvailableGlobalLanguages
        {
            get
            {
                List<GlobalCulture> availableCultures = new List<GlobalCulture>();

                try
                {

                    // first check the cache to see if we have already built this list
                    if (SimpleCacheManager<string, List<GlobalCulture>>.Instance.GetItem(m_availableCacheKey) != null)
                    {
                        // The cache is read a second time here. If the entry is removed between
                        // the two reads, null is returned.
                        availableCultures = SimpleCacheManager<string, List<GlobalCulture>>.Instance.GetItem(m_availableCacheKey) as List<GlobalCulture>;
                    }
                    else
                    {
                        // search for the resx file with the language specified
                        DirectoryInfo directoryInfo = new DirectoryInfo(HttpContext.Current.Server.MapPath("~/" + m_globalResourcesFolder));

                        // the default culture resource
                        GlobalCulture globalCulture = new GlobalCulture();
                        // The neutral Resources.resx file has no culture in its name, so the base
                        // culture is added by hand.
                        globalCulture.CultureValue = m_baseCulture;
                        // culture locale local name is stored into the property of the same name, cannot create the
                        // culture info object directly from this name
                        object resObj = HttpContext.GetGlobalResourceObject(m_globalResourcesClassName, m_cultureLocalNameResource,
                            new CultureInfo(globalCulture.CultureValue));
                        if (resObj != null)
                        {
                            globalCulture.CultureName = resObj.ToString();
                            availableCultures.Add(globalCulture);
                        }

                        // Only files named Resources.<culture>.resx are listed, for example
                        // Resources.fr-FR.resx. The base Resources.resx does not match the pattern
                        // and is not added twice.
                        foreach (FileInfo fileInfo in directoryInfo.EnumerateFiles("Resources.*.resx"))
                        {
                            string filename = fileInfo.Name;

                            GlobalCulture culture = new GlobalCulture();
                            // we do not have a parsing method for turning representations of the culture locale name
                            // back into the valid culture locale name, but we can leverage the platform and extract the 
                            // substring from the file
                            string cultureValue = filename.Substring(m_globalResourcesClassName.Length + 1);
                            cultureValue = cultureValue.Substring(0, cultureValue.IndexOf("."));
                            culture.CultureValue = cultureValue;
                            string cultureLocalName = null;
                            // culture locale local name is stored into the property of the same name, cannot create the
                            // culture info object directly from this name
                            resObj = HttpContext.GetGlobalResourceObject(m_globalResourcesClassName, m_cultureLocalNameResource, new CultureInfo(cultureValue));
                            if (resObj != null)
                            {
                                cultureLocalName = resObj.ToString();
                            }

                            // Cultures without a localized display name are left out of the
                            // drop-down.
                            if (!string.IsNullOrEmpty(cultureLocalName))
                            {
                                culture.CultureName = cultureLocalName;
                                availableCultures.Add(culture);
                            }

                        }
                        // The list is sorted by display name without regard to case, so the base
                        // culture is not necessarily first.
                        availableCultures.Sort(delegate(GlobalCulture c1, GlobalCulture c2) { return String.Compare(c1.CultureName, c2.CultureName, true); });
                        // The sorted list is cached and the same instance is returned to every
                        // caller, so changing it alters the cached copy.
                        SimpleCacheManager<string, List<GlobalCulture>>.Instance.AddItem(m_availableCacheKey, availableCultures);
                    } // End else check cache
                }
                catch (Exception e)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                    throw;
                }
                return availableCultures;
            }
        }

        /// <summary>
        /// Finds the localized value of the resource specified using the current UI culture
        /// </summary>
        /// <param name="resourceName">Key of the resource to retrieve</param>
        /// <returns>String contents of the chosen resource if found, otherwise "UNDEFINED: " followed by the resource name</returns>
        public static string GetStringResource(string resourceName)
        {
            return GetStringResource(resourceName, null);
        }

        /// <summary>
        /// Finds the localized value of the resource specified using the specified culture.
        /// If the resource cannot be found, this method returns
        /// "UNDEFINED: " followed by the resource name, otherwise returns the resource.
        /// </summary>
        /// <param name="resourceName">Key of the resource to retrieve</param>
        /// <param name="culture">Culture whose resources to display, if null, the current UI thead culture</param>
        /// <returns>Returns string resource or "UNDEFINED: " followed by the resource name if no such resource has been defined</returns>
        public static string GetStringResource(string resourceName, CultureInfo culture)
        {
            try
            {
                if (culture == null)
                {
                    culture = Thread.CurrentThread.CurrentUICulture;
                }

                object resObj = HttpContext.GetGlobalResourceObject(m_globalResourcesClassName, resourceName, culture);
                if (resObj != null)
                {
                    return resObj.ToString();
                }
                // A missing key returns a visible placeholder instead of throwing, for example
                // "UNDEFINED: TITLE".
                return "UNDEFINED" + ": " + resourceName;
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Determines the language required by the request - the value stored in the language
        /// preference cookie if present, otherwise the current UI culture of the thread
        /// </summary>
        /// <param name="request">The HTTP request</param>
        /// <returns>The language to use with this request.</returns>
        /// <exception cref="ArgumentNullException">If the request is null</exception>
        public static string SelectPreferredLanguage(HttpRequest request)
        {
            string language;
            try
            {
                if (request == null)
                {
                    throw new ArgumentNullException("request", "HTTP request must be non-null");
                }

                // if cookie, us the cookie stored value
                HttpCookie cookie = request.Cookies.Get(m_languagePreferenceCookieName);
                if (cookie != null)
                {
                    // The cookie value is used exactly as stored, with no check that it names a
                    // culture. An invalid value makes SetThreadPreferredLanguage throw.
                    language = cookie.Value;
                }
                else
                {
                    CultureInfo preferred = Thread.CurrentThread.CurrentUICulture;
                    // A neutral culture such as "en" is widened to a specific one, so the
                    // formatting culture can be set from it.
                    if (preferred.IsNeutralCulture)
                    {
                        language = TranslateNeutralCulture(preferred);
                    }
                    else
                    {
                        language = preferred.Name;
                    }
                }
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }
            return language;
        }

        /// <summary>
        /// Sets the culture and UI culture of the current thread to the language required by the request
        /// </summary>
        /// <param name="request">The HTTP request</param>
        /// <exception cref="ArgumentNullException">If the request is null</exception>
        public static void SetThreadPreferredLanguage(HttpRequest request)
        {
            try
            {
                if (request == null)
                {
                    throw new ArgumentNullException("request", "HTTP request must be non-null");
                }

                // The culture is built from the cookie or the thread's UI culture. Both the UI
                // culture and the formatting culture follow it.
                CultureInfo info = new CultureInfo(SelectPreferredLanguage(request));

                Thread.CurrentThread.CurrentUICulture = info;
                Thread.CurrentThread.CurrentCulture = info;
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Stores the language preference in a cookie on the response
        /// </summary>
        /// <param name="response">The HTTP response</param>
        /// <param name="languagePreference">The language to set</param>
        /// <exception cref="ArgumentNullException">If the response or language preference is null</exception>
        public static void SetPreferredLanguage(HttpResponse response, string languagePreference)
        {
            try
            {
                if (response == null)
                {
                    throw new ArgumentNullException("response", "HTTP response must be non-null");
                }
                if (languagePreference == null)
                {
                    throw new ArgumentNullException("languagePreference", "Language preference be non-null");
                }

                HttpCookie cookie = new HttpCookie(m_languagePreferenceCookieName, languagePreference);
                // The cookie is not readable from client script.
                cookie.HttpOnly = true;
                // DateTime.MaxValue gives the cookie a far-future expiry, so it persists until it
                // is cleared.
                cookie.Expires = DateTime.MaxValue;

                // Any cookie with this name already on the response is removed first, so only one
                // preference is sent.
                response.Cookies.Remove(m_languagePreferenceCookieName);
                response.Cookies.Add(cookie);
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Translates a neutral culture class instance into its culture specific component (e.g.
        /// language=English with no specified country = English with country=US).  If the
        /// culture is not neutral, returns the specified culture's name.
        /// </summary>
        /// <param name="culture">Culture information for the current thread</param>
        /// <returns>Full culture specification string</returns>
        public static string TranslateNeutralCulture(CultureInfo culture)
        {
            if (culture.IsNeutralCulture)
            {
                // For example, "en" becomes "en-US". The exact mapping comes from the platform's
                // culture data.
                CultureInfo specific = CultureInfo.CreateSpecificCulture(culture.Name);
                return specific.Name;
            }
            return culture.Name;
        }
    }
}
