/*
 * Runs the call-mapping client. At startup it stores the host page's InitParams, sets the culture,
 * configures the static CLIDecoder and GeoLocator settings and builds the management service
 * manager. It then creates MainPage, exposes it to page script as Bridge, starts the keep-alive
 * and calls Execute. The setting properties read the stored dictionary on every access, so
 * Configure must run first or they return null, false or 0. Historical calls arrive through a JSON
 * POST and reach the page as two parallel lists. On exit it calls the session-end URL, stops the
 * keep-alive, saves the location cache and closes the page.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows;
using System.Windows.Browser;
using Galdevia.SBCC.CallMapping.BusinessLogic;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.WebClient.BusinessLogic;

namespace CallMappingApplication
{
    /// <summary>
    /// The call-mapping application: reads the settings the web client's map page hands over as InitParams
    /// (CallMappingInitialization's keys), logs on to the management service, shows the map page and makes it
    /// callable by the page's script as "Bridge" (MapCLI, MapClear, ProcessHistoricalCLIs); at exit it tells the
    /// web client's mapping-end page that the map's real-time registration ends.
    /// </summary>
    public class App : Application
    {
        /// <summary>
        /// Used when the culture key is missing or empty.
        /// </summary>
        private const string DEFAULT_CULTURE_NAME = "en-US";
        private const string BRIDGE_NAME = "Bridge";
        private const string HISTORICAL_CLIS_METHOD = "/GetHistoricalCLIs";

        /// <summary>
        /// Starts empty, so the getters return null, false or 0 before Configure runs. Configure
        /// then stores the caller's dictionary itself, not a copy.
        /// </summary>
        private static IDictionary<string, string> m_initParams = new Dictionary<string, string>();
        private static ManagementServiceManager m_managementManager;
        private static MainPage m_rootVisual;

        /// <summary>
        /// The handlers are attached in the constructor so they are in place before the runtime
        /// raises Startup.
        /// </summary>
        public App()
        {
            Startup += Application_Startup;
            Exit += Application_Exit;
        }

        public static CultureInfo Culture { get; private set; }
        /// <summary>
        /// These values are re-read from the dictionary on each access and never cached; a bool
        /// setting is true only for text that parses as true.
        /// </summary>
        public static bool IsDeveloperMode { get { return GetBool(CallMappingInitialization.DeveloperModeEnabledKeyName); } }
        public static bool MapTextEnabled { get { return GetBool(CallMappingInitialization.MapTextEnabledKeyName); } }
        public static string ExitURL { get { return GetString(CallMappingInitialization.ExitURLKeyName); } }
        public static string HelpURL { get { return GetString(CallMappingInitialization.HelpURLKeyName); } }
        public static string MSMapsKey { get { return GetString(CallMappingInitialization.MSMapsKeyKeyName); } }
        public static string YahooAPIKey { get { return GetString(CallMappingInitialization.YahooAPIKeyKeyName); } }
        public static string InternationalPrefix { get { return GetString(CallMappingInitialization.InternationalPrefixKeyName); } }
        public static string TrunkPrefix { get { return GetString(CallMappingInitialization.TrunkPrefixKeyName); } }
        public static string HomeCountryCode { get { return GetString(CallMappingInitialization.HomeCountryCodeKeyName); } }
        public static string HomeAreaCode { get { return GetString(CallMappingInitialization.HomeAreaCodeKeyName); } }
        /// <summary>
        /// A missing or unparsable length reads as 0.
        /// </summary>
        public static int CountryCodeMaxLength { get { return GetInt(CallMappingInitialization.CountryCodeMaxLengthKeyName); } }
        public static int AreaCodeMaxLength { get { return GetInt(CallMappingInitialization.AreaCodeMaxLengthKeyName); } }
        public static int LocalCodeMaxLength { get { return GetInt(CallMappingInitialization.LocalCodeMaxLengthKeyName); } }
        public static int NumberMinimumLength { get { return GetInt(CallMappingInitialization.NumberMinLengthKeyName); } }
        public static double InitialCentreLatitude { get { return GetDouble(CallMappingInitialization.InitialCentreLatitudeKeyName); } }
        public static double InitialCentreLongitude { get { return GetDouble(CallMappingInitialization.InitialCentreLongitudeKeyName); } }
        public static int InitialZoomLevel { get { return GetInt(CallMappingInitialization.InitialZoomLevelKeyName); } }

        public static ManagementServiceManager ManagementServiceManager
        {
            get { return m_managementManager; }
        }

        /// <summary>
        /// Takes the page's InitParams: the decoders' and geocoder's settings, the culture and the management
        /// service logon (a session the web client signed on).
        /// </summary>
        public static void Configure(IDictionary<string, string> initParams)
        {
            m_initParams = initParams;

            string cultureName = GetString(CallMappingInitialization.CultureNameKeyName);
            // An unknown culture name makes the CultureInfo constructor throw, and then none of
            // the settings below are applied.
            Culture = new CultureInfo(string.IsNullOrEmpty(cultureName) ? DEFAULT_CULTURE_NAME : cultureName);
            LocalizationHelper.Culture = Culture;

            string schemes = GetString(CallMappingInitialization.SpecialDecodingSchemesEnabledKeyName);
            // For example, "a;b" gives two scheme names, while a missing or empty value gives an
            // empty array rather than one empty name.
            CLIDecoder.DecodingSchemesEnabled = string.IsNullOrEmpty(schemes) ? new string[0] : schemes.Split(';');
            CLIDecoder.DecodingCachingEnabled = GetBool(CallMappingInitialization.SpecialDecodingSchemeCacheEnabledKeyName);
            CLIDecoder.WebProxyURL = GetString(CallMappingInitialization.WebProxyURLKeyName);
            CLIDecoder.WebProxyInternetAvailable = GetBool(CallMappingInitialization.InternetAvailableKeyName);
            GeoLocator.LocationCachingEnabled = GetBool(CallMappingInitialization.LocationCacheEnabledKeyName);
            // GeoLocator takes CLIDecoder's internet flag, so this line must come after the
            // assignment above.
            GeoLocator.WebProxyInternetAvailable = CLIDecoder.WebProxyInternetAvailable;

            // Only the username is HTML-decoded; the URL, digest and session ID are passed as
            // given.
            m_managementManager = new ManagementServiceManager(
                GetString(CallMappingInitialization.ManagementServiceURLKeyName),
                HttpUtility.HtmlDecode(GetString(CallMappingInitialization.ManagementServiceUsernameKeyName)),
                GetString(CallMappingInitialization.ManagementServiceDigestKeyName),
                GetString(CallMappingInitialization.ManagementServiceSessionIDKeyName));
        }

        public static void GarbageCollect()
        {
            GC.Collect();
        }

        /// <summary>
        /// Asks the map page (its GetHistoricalCLIs page method) for the calls of the period and maps them.
        /// </summary>
        public static void GetHistoricalCLIs(DateTime startDate, DateTime endDate, bool ignoreDuplicates)
        {
            Uri page = HtmlPage.Document.DocumentUri;
            // The dates use the invariant sortable pattern yyyy-MM-ddTHH:mm:ss and the flag is
            // lowercase JSON. The random number makes each request body differ.
            string body = "{\"startDate\":\"" + startDate.ToString("s", CultureInfo.InvariantCulture) +
                "\",\"endDate\":\"" + endDate.ToString("s", CultureInfo.InvariantCulture) +
                "\",\"ignoreDuplicates\":" + (ignoreDuplicates ? "true" : "false") +
                ",\"random\":" + new Random().Next() + "}";

            WebClient client = new WebClient();
            client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
            client.UploadStringCompleted += delegate(object sender, UploadStringCompletedEventArgs e)
            {
                // On a transport error, or if the page was never created, the reply is dropped
                // without any notice.
                if (e.Error != null || m_rootVisual == null)
                {
                    return;
                }
                HistoricalCLIsResponse response;
                using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(e.Result)))
                {
                    // The reply is a JSON object whose d property holds the list. Member names
                    // must match d, Number and SwitchID exactly.
                    response = (HistoricalCLIsResponse)new DataContractJsonSerializer(typeof(HistoricalCLIsResponse)).ReadObject(stream);
                }
                List<string> numbers = new List<string>();
                List<int> switchIds = new List<int>();
                // A null d counts as no calls, so the page still receives two empty lists.
                foreach (HistoricalCLI cli in response.d ?? new List<HistoricalCLI>())
                {
                    numbers.Add(cli.Number);
                    switchIds.Add(cli.SwitchID);
                }
                // Entry i of both lists comes from the same record, so the lists stay aligned in
                // length and order.
                m_rootVisual.ProcessHistoricalCLIs(numbers, switchIds);
            };
            // GetLeftPart(UriPartial.Path) drops the query and fragment. A page at /Map.aspx?x=1
            // therefore posts to /Map.aspx/GetHistoricalCLIs.
            client.UploadStringAsync(new Uri(page.GetLeftPart(UriPartial.Path) + HISTORICAL_CLIS_METHOD), "POST", body);
        }

        [DataContract]
        private class HistoricalCLIsResponse
        {
            [DataMember]
            public List<HistoricalCLI> d { get; set; }
        }

        [DataContract]
        private class HistoricalCLI
        {
            [DataMember]
            public string Number { get; set; }

            [DataMember]
            public int SwitchID { get; set; }
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Configure must come first, because the keep-alive below uses the manager it builds.
            Configure(e.InitParams);

            m_rootVisual = new MainPage();
            RootVisual = m_rootVisual;
            // Registered only after the page exists, so script calls on Bridge always reach a
            // constructed MainPage.
            HtmlPage.RegisterScriptableObject(BRIDGE_NAME, m_rootVisual);

            KeepAliveManager.Start(m_managementManager);
            m_rootVisual.Execute(GetBool(CallMappingInitialization.SwitchLocationsKeyName));
        }

        private void Application_Exit(object sender, EventArgs e)
        {
            // The web client's mapping-end page ends the call map's real-time registration (no more CLIs are queued).
            string sessionEndUrl = GetString(CallMappingInitialization.SessionEndURLKeyName);
            // Skipped when no end URL was supplied.
            if (!string.IsNullOrEmpty(sessionEndUrl))
            {
                // Appends the registration ID with & if the URL already has a query, otherwise
                // with ?. The ID is URL-encoded, and a missing ID gives an empty value.
                AJAXMethodCall.PerformHTTPGet(sessionEndUrl + (sessionEndUrl.Contains("?") ? "&" : "?") +
                    CallMappingTermination.RealtimeRegistrationIdKeyName + "=" +
                    HttpUtility.UrlEncode(GetString(CallMappingInitialization.RealtimeRegistrationIdKeyName)));
            }
            KeepAliveManager.Stop();
            GeoLocator.SaveCache();
            // This is null if startup failed before the page was created.
            if (m_rootVisual != null)
            {
                m_rootVisual.Close();
            }
        }

        private static string GetString(string key)
        {
            string value;
            return m_initParams.TryGetValue(key, out value) ? value : null;
        }

        private static bool GetBool(string key)
        {
            bool value;
            // TryParse fails on null or on text other than true or false (in any letter case), and
            // a failure reads as false.
            return bool.TryParse(GetString(key), out value) && value;
        }

        private static int GetInt(string key)
        {
            int value;
            // Parsed with the invariant culture and integer style only, so "1,000" or a missing
            // key gives 0.
            return int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        private static double GetDouble(string key)
        {
            double value;
            // With the invariant culture, "51.5" parses the same under any user culture; a failure
            // gives 0.0.
            return double.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0.0;
        }
    }
}
