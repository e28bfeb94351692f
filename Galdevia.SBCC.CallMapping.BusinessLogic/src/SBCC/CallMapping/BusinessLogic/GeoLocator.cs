using System;
using System.Xml;
using System.Xml.Serialization;
using System.Windows;
using System.Linq;
using System.Globalization;
using System.Collections.Generic;
using Galdevia.SBCC.Foundation;
using Telerik.Windows.Controls.Map;
using Telerik.Windows.Controls;

namespace Galdevia.SBCC.CallMapping.BusinessLogic {
    /// <summary>
    /// Performs geolocation of text queries and CLIs
    /// </summary>
    public class GeoLocator {

        #region Public Constants

        /// <summary>
        /// Geocoded Location Good Match Code
        /// </summary>
        public const string GEOLOCATION_MATCH_CODE_GOOD = "Good";

        /// <summary>
        /// Geocoded Location Ambiguous Match Code
        /// </summary>
        public const string GEOLOCATION_MATCH_CODE_AMBIGUOUS = "Ambiguous";

        #endregion


        #region Local Constants

        /// <summary>
        /// Filename of the file to persist the GeoLocationCache object to disk
        /// </summary>
        private const string CACHE_FILENAME = "GeoLocatorCache.xml";

        #endregion


        #region Instance Variables

        /// <summary>
        /// Geocode provider to use
        /// </summary>
        private readonly GeoLocatorProvider m_geocodeProvider;

        /// <summary>
        /// Application key to pass to the geocode service
        /// </summary>
        private readonly string m_geocodeAppKey;

        #endregion


        #region Static Variables

        /// <summary>
        /// Local geolocation result cache
        /// </summary>
        private static readonly SerializableDictionary<string, LocationResponse> m_locationCache = new SerializableDictionary<string, LocationResponse>();

        /// <summary>
        /// Flag to indicate the local geolocation result cache has been updated
        /// </summary>
        private static bool m_locationCacheUpdated = false;

        /// <summary>
        /// List of area codes that should not be called during geolocation to prevent some geocoders misfiring
        /// </summary>
        private static readonly string[] m_blockedAreaCodes = new string[] { "Mobile Network", "VOIP Network", "Nationwide Network", "Geographic Network" };

        #endregion

        /// <summary>
        /// Static constructor
        /// </summary>
        static GeoLocator() {

            // Any failure while loading the cache leaves an empty cache, so a missing or
            // unreadable cache file never stops the type from being used.
            try {

                // One ignore attribute instance is shared by all three overrides below.
                System.Xml.Serialization.XmlAttributes xmlAttributes = new System.Xml.Serialization.XmlAttributes();

                xmlAttributes.XmlIgnore = true;

                // These members are left out of the serialized cache; a cached response read back
                // from storage will not have them.
                SerializableDictionary<string, LocationResponse>.AddXMLSerializationOption(typeof(LocationRect), "MapControl" , xmlAttributes);
                SerializableDictionary<string, LocationResponse>.AddXMLSerializationOption(typeof(LocationData), "MatchCodes", xmlAttributes);
                SerializableDictionary<string, LocationResponse>.AddXMLSerializationOption(typeof(LocationData), "Locations", xmlAttributes);


                // Load the local geolocation cache if one exists
                IsolatedStoragePersister storage = new IsolatedStoragePersister(DebugTools.STORAGE_APPLICATION_NAME);
                // The load result is cast with "as", so a file holding another type gives null and
                // is handled just below.
                m_locationCache = storage.LoadXML(CACHE_FILENAME, typeof(SerializableDictionary<string, LocationResponse>)) as SerializableDictionary<string, LocationResponse>;

                if (m_locationCache == null) {
                    m_locationCache = new SerializableDictionary<string, LocationResponse>();
                }
            }
            catch (Exception) {
                m_locationCache = new SerializableDictionary<string, LocationResponse>();
            }
        }

        
        /// <summary>
        /// Initialize the geo location instance
        /// </summary>
        /// <param name="geocodeProvider">Geocode provider to use or none</param>
        /// <param name="geocodeAppKey">Geocode Application Key</param>
        public GeoLocator(GeoLocatorProvider geocodeProvider, string geocodeAppKey) {
            m_geocodeProvider = geocodeProvider;
            m_geocodeAppKey = geocodeAppKey;
        }


        /// <summary>
        /// Set if the geolocator should use the local geocoder cache or not
        /// </summary>
        public static bool LocationCachingEnabled { get; set; }


        /// <summary>
        /// Set to true of a web proxy based internet connection should be available,
        /// false if prohibited (offline mode)
        /// </summary>
        public static bool WebProxyInternetAvailable { get; set; }


        /// <summary>
        /// This enum holds the possible response types from the geolocation handler
        /// </summary>
        public enum LocationResponseType {
            /// <summary>
            /// Failed and None come from the service; Unable means the internet was not allowed;
            /// Single, MultipleResults and MultipleLocations describe a successful result.
            /// </summary>
            Failed, None, Single, MultipleResults, MultipleLocations, Unable,
            SingleResult = Single, NoResult = None, BadResult = Failed
        }

        /// <summary>
        /// Inner class to contain the response to a geolocation request
        /// </summary>
        public class LocationResponse {

            /// <summary>
            /// Response type
            /// </summary>
            public LocationResponseType Type { get; set; }

            /// <summary>
            /// Geocoded result or "best" match geocoded result if multiple results
            /// </summary>
            public GeocodeResult Result { get; set; }

            /// <summary>
            /// Geocoded location or "best" match geocoded location if multiple locations
            /// </summary>
            public Location Location { get; set; }

            /// <summary>
            /// List of geocodeing results if multiple results returned
            /// </summary>
            public List<GeocodeResult> Results { get; set; }

            /// <summary>
            /// List of geocoded locations if multiple locations or multiple results returned
            /// </summary>
            public List<Location> Locations { get; set; }

            /// <summary>
            /// List of geocoded loaction match codes
            /// </summary>
            public List<string> MatchCodes { get; set; }

            /// <summary>
            /// Query that was sent to the geocoder to generate this response
            /// </summary>
            public string Query { get; set; }

            /// <summary>
            /// CLI that was sent to the geocoder to generate this response
            /// May be null if request was a text query
            /// </summary>
            public CLI CLI { get; set; }

            /// <summary>
            /// Failure reason if a geocoding failure occurred
            /// </summary>
            public string FailureReason { get; set; }
        }


        /// <summary>
        /// Geocode completed event arguments class
        /// </summary>
        public class GetLocationCompletedEventArgs : System.EventArgs {

            /// <summary>
            /// Locate response associated with the event handler call
            /// </summary>
            private readonly LocationResponse m_locationResponse;

            /// <summary>
            /// Class constructor
            /// </summary>
            public GetLocationCompletedEventArgs(LocationResponse locationResponse) {
                m_locationResponse = locationResponse;
            }

            /// <summary>
            /// Geolocation response associated with this class instance
            /// </summary>
            public LocationResponse LocationResponse {
                get { return m_locationResponse; }
            }
        }


        /// <summary>
        /// Geocode request completed event handler
        /// </summary>
        /// <param name="sender">Object that sent the event</param>
        /// <param name="e">Event arguments</param>
        public delegate void GetLocationCompletedEventHandler(object sender, GetLocationCompletedEventArgs e);


        /// <summary>
        /// Geocode response completed event
        /// </summary>
        public event GetLocationCompletedEventHandler GetLocationCompleted;

        /// <summary>
        /// Action to called in the event of a retry
        /// </summary>
        public Action<GeocodeRequestData> RetryAction;


        /// <summary>
        /// This class contains the data the user wants to go out with the request (the query, cli, etc.) and is attached to the Task for when it is returned
        /// </summary>
        public class GeocodeRequestData {
            public string Query { get; set; }
            public CLI CLI { get; set; }
            public bool UseCache { get; set; }
        }


        /// <summary>
        /// Perform a geolocation on a text location
        /// </summary>
        /// <param name="query">Text location to geolcate. Full address, eg. City-Town, State/Region, Country</param>
        /// <param name="useLocalCache">Search the local cache first</param>
        /// <param name="useInternet">Use the internet to locate instead</param>
        /// <param name="mapControl">RadMap control instance or null for none</param>
        /// <param name="culture">Culture to use</param>
        /// <returns>True if returned immediately and a retry is not outstanding, false if waiting for a response</returns>
        public bool GetLocation(string query, bool useLocalCache, bool useInternet, RadMap mapControl, CultureInfo culture) {

            // Stays false only when an asynchronous geocode is started; every path that raises the
            // completed event before returning sets it to true.
            bool processedResponseImmediately = false;


            // Query the host system and use the principal geocode service if not
            if (GeoLocatorProvider.None != m_geocodeProvider && !string.IsNullOrEmpty(m_geocodeAppKey)) {

                // Check for cached data and use it if cache and local cache lookup required
                if (LocationCachingEnabled) {
                    // The cache key is the exact query text, so a change in spacing or case is a
                    // miss.
                    if (useLocalCache && m_locationCache.ContainsKey(query)) {
                        // A cache hit raises the completed event synchronously, before this method
                        // returns.
                        RaiseGetLocationCompleted(m_locationCache[query]);
                        return true;
                    }
                }

                // Check if an internet connection should be available and the internet should be used or not
                if (WebProxyInternetAvailable && useInternet != false) {

                    // Create the geocoder
                    IGeocoder geocoder;

                    // A new geocoder is built for each request, and its handler is removed again
                    // when the response arrives.
                    switch (m_geocodeProvider) {
                        case GeoLocatorProvider.Yahoo:
                            geocoder = new YahooGeocoder(m_geocodeAppKey);
                            break;

                        case GeoLocatorProvider.Bing:
                            geocoder = new MSGeocoder(m_geocodeAppKey);
                            break;

                        case GeoLocatorProvider.Open:
                            geocoder = new OpenGeocoder();
                            break;

                        default:
                            // Reached only for an enum value not listed here; None is excluded by
                            // the outer check.
                            throw new Exception("Invalid geocode provider");
                    }

                    // Generate the request data
                    GeocodeRequestData requestData = new GeocodeRequestData();
                    requestData.Query = query;
                    requestData.CLI = null;
                    // The cache flag travels with the request so the completion handler knows
                    // whether it may store the result.
                    requestData.UseCache = useLocalCache;

                    GeocodeRequest request = new GeocodeRequest();
                    request.Query = query;

                    // Add the event handler and call asynchronously
                    geocoder.GeocodeProviderCompleted += GetLocation_GeocodeCompleted;
                    // The request data is handed over as user state and returned unchanged in the
                    // completion event.
                    geocoder.GeocodeAsync(request, requestData, mapControl, culture);
                }
                else {

                    LocationResponse locationResponse = new LocationResponse();

                    locationResponse.Type = LocationResponseType.Unable;
                    locationResponse.Query = query;
                    locationResponse.CLI = null;

                    processedResponseImmediately = true;
                    // The caller is told the lookup was not possible before any retry is queued.
                    RaiseGetLocationCompleted(locationResponse);

                    if (RetryAction != null) {
                        GeocodeRequestData requestData = new GeocodeRequestData();
                        requestData.Query = query;
                        requestData.CLI = null;
                        requestData.UseCache = useLocalCache;

                        // The retry is posted to the dispatcher, so it runs after this method has
                        // returned.
                        InvokeRetryAction(requestData);
                    }
                }
            }
            else {

                LocationResponse locationResponse = new LocationResponse();

                // None is used when no provider or key is configured; in that case no retry is
                // ever requested.
                locationResponse.Type = LocationResponseType.None;
                locationResponse.Query = query;
                locationResponse.CLI = null;

                processedResponseImmediately = true;
                RaiseGetLocationCompleted(locationResponse);
            }

            return processedResponseImmediately;
        }


        /// <summary>
        /// Perform a geolocation on a CLI location
        /// </summary>
        /// <param name="cli">CLI to geolcate</param>
        /// <param name="useLocation">Use an existing location if geocoded</param>
        /// <param name="useLocalCache">Search the local cache first</param>
        /// <param name="useInternet">Use the internet to locate instead</param>
        /// <param name="mapControl">RadMap control instance or null for none</param>
        /// <param name="culture">Culture to use</param>
        /// <returns>True if returned immediately and a retry is not outstanding, false if waiting for a response</returns>
        public bool GetLocation(CLI cli, bool useLocation, bool useLocalCache, bool useInternet, RadMap mapControl, CultureInfo culture) {

            // As in the text overload, false means a geocode was started and its result will
            // arrive later through the completed event.
            bool processedResponseImmediately = false;


            // Check if the CLI has a location and assume this is the most accurate location otherwise the principal geocode is used
            if (cli.HasLocation && useLocation != false) {

                // Create and populate a LocationResponse with the location only
                LocationResponse locationResponse = new LocationResponse();

                // A location already held on the CLI is trusted without geocoding and is never
                // written to the cache.
                locationResponse.Type = LocationResponseType.Single;

                locationResponse.Result = new GeocodeResult();
                // The rectangle is built from north-west to south-east, the same order as the map
                // corners used elsewhere.
                locationResponse.Result.BestView = new LocationRect(new Location(cli.BestViewNorth, cli.BestViewWest), new Location(cli.BestViewSouth, cli.BestViewEast));
                locationResponse.Query = CreateQueryText(cli);
                locationResponse.CLI = cli;
                locationResponse.Location = cli.Location;

                processedResponseImmediately = true;
                RaiseGetLocationCompleted(locationResponse);
            }
            else {


                // Query the host system and use the principal geocode service if not
                if (GeoLocatorProvider.None != m_geocodeProvider && !string.IsNullOrEmpty(m_geocodeAppKey)) {

                    // Geolocation requires a minimum level of location, in this case a country
                    if (cli.HasCountryCode) {
                        // The query text is also the cache key, so two CLIs with the same local,
                        // area and country names share one cache entry.
                        string query = CreateQueryText(cli);


                        // Check for cached data and use it if cache and local cache lookup required
                        if (LocationCachingEnabled) {
                            // The cache is checked before the blocked area code test, so a cached
                            // entry for a blocked area is still returned.
                            if (useLocalCache && m_locationCache.ContainsKey(query)) {
                                RaiseGetLocationCompleted(m_locationCache[query]);
                                return true;
                            }
                        }


                        // We don't want to geolocate mobile, nationwide or geographic area codes in particular because of incorrect Bing results
                        if (cli.HasAreaCode && m_blockedAreaCodes.Contains(cli.AreaCodeName)) {
                            // Blocked area codes give None immediately and never request a retry.
                            LocationResponse locationResponse = new LocationResponse();

                            locationResponse.Type = LocationResponseType.None;
                            locationResponse.Query = CreateQueryText(cli);
                            locationResponse.CLI = cli;

                            processedResponseImmediately = true;
                            RaiseGetLocationCompleted(locationResponse);

                        }

                        // Check if an internet connection should be available and the internet should be used or not
                        else if (WebProxyInternetAvailable && useInternet != false) {

                            // Create the geocoder
                            IGeocoder geocoder;

                            // The same provider switch as in the text overload; a new provider
                            // must be added in both places.
                            switch (m_geocodeProvider) {
                                case GeoLocatorProvider.Yahoo:
                                    geocoder = new YahooGeocoder(m_geocodeAppKey);
                                    break;

                                case GeoLocatorProvider.Bing:
                                    geocoder = new MSGeocoder(m_geocodeAppKey);
                                    break;

                                case GeoLocatorProvider.Open:
                                    geocoder = new OpenGeocoder();
                                    break;

                                default:
                                    throw new Exception("Invalid geocode provider");
                            }

                            // Generate the request data
                            GeocodeRequestData requestData = new GeocodeRequestData();
                            requestData.Query = query;
                            requestData.CLI = cli;
                            // The CLI is carried in the request data so the response can be tied
                            // back to the call.
                            requestData.UseCache = useLocalCache;

                            GeocodeRequest request = new GeocodeRequest();
                            request.Query = query;

                            // Add the event handler and call asynchronously
                            geocoder.GeocodeProviderCompleted += GetLocation_GeocodeCompleted;
                            geocoder.GeocodeAsync(request, requestData, mapControl, culture);
                        }
                        else {

                            LocationResponse locationResponse = new LocationResponse();

                            locationResponse.Type = LocationResponseType.Unable;
                            locationResponse.Query = CreateQueryText(cli);
                            locationResponse.CLI = cli;
                            
                            processedResponseImmediately = true;
                            RaiseGetLocationCompleted(locationResponse);

                            if (RetryAction != null) {
                                GeocodeRequestData requestData = new GeocodeRequestData();
                                requestData.Query = query;
                                requestData.CLI = cli;
                                requestData.UseCache = useLocalCache;

                                // The retry request goes back to the main thread through the
                                // dispatcher.
                                InvokeRetryAction(requestData);
                            }
                        }
                    }
                    else {

                        // To get to this stage we have tolerated many a null pointer reference so we must throw an exception
                        throw new Exception("Invalid CLI supplied to geolocate, minimum country code required");
                    }
                }
                else {

                    // No provider or key is configured, so the result is None and no retry is
                    // requested.
                    LocationResponse locationResponse = new LocationResponse();

                    locationResponse.Type = LocationResponseType.None;
                    locationResponse.Query = CreateQueryText(cli);
                    locationResponse.CLI = cli;

                    processedResponseImmediately = true;
                    RaiseGetLocationCompleted(locationResponse);
                }
            }

            return processedResponseImmediately;
        }


        /// <summary>
        /// Writes the cache to isolated storage only when caching is on and an entry has been added
        /// since start-up.
        /// </summary>
        public static void SaveCache()
        {

            // Save the location cache if caching enabled and updates are required
            if (LocationCachingEnabled && m_locationCacheUpdated) {
                IsolatedStoragePersister storage = new IsolatedStoragePersister(DebugTools.STORAGE_APPLICATION_NAME);
                // The update flag is not cleared afterwards, so every later call writes the file
                // again.
                storage.SaveXML(CACHE_FILENAME, typeof(SerializableDictionary<string, LocationResponse>), m_locationCache);
            }
        }


        /// <summary>
        /// Event occurs when geocode was performed
        /// </summary>
        /// <param name="sender">GeocodeProvider object</param>
        /// <param name="e">Event handler arguments</param>
        private void GetLocation_GeocodeCompleted(object sender, GeocodeProviderCompletedEventArgs e) {

            // The type is set to Failed inside the try, so an exception from that point on still
            // reports a failure.
            LocationResponse locationResponse = new LocationResponse();


            // Remove the event handler from the sender object
            IGeocoder geocoder = sender as IGeocoder;
            
            if (geocoder != null) {
                // The handler is detached before processing, so the same geocoder cannot deliver a
                // second callback here.
                geocoder.GeocodeProviderCompleted -= GetLocation_GeocodeCompleted;
            }
            else {
                // This exception is thrown outside the try, so no completed event is raised for
                // this response.
                throw new Exception("Invalid geocoder object");
            }


            try {
                // If the response was a failure then log the problem, otherwise process the valid response
                locationResponse.Type = LocationResponseType.Failed;

                GeocodeResponse response = e.Response;

                // The user state may be null; the steps below then skip setting the query, skip
                // the retry and skip caching.
                GeocodeRequestData requestData = e.UserState as GeocodeRequestData;

                if (response.ResponseSummary.StatusCode == ResponseStatusCode.Success) {

                    // No multiple results to process
                    if (1 == response.Results.Count) {

                        // One result with one location so a definite location has been provided
                        if (1 == response.Results[0].Locations.Count) {
                            locationResponse.Type = LocationResponseType.Single;
                            locationResponse.Result = response.Results[0];
                            locationResponse.Location = response.Results[0].Locations[0];
                            // The match codes are copied, so the cached response does not share
                            // the list held by the provider's result.
                            locationResponse.MatchCodes = new List<string>(response.Results[0].MatchCodes);
                        }

                        // It's possible to have one result with zero locations in which case a "none" response is required
                        else if (0 == response.Results[0].Locations.Count) {
                            locationResponse.Type = LocationResponseType.None;

                            if (requestData != null && RetryAction != null) {
                                // A result with no locations is still reported, and a retry is
                                // queued as well.
                                InvokeRetryAction(requestData);
                            }
                        }

                        // One result with multiple locations, will have to assume best match
                        else {
                            locationResponse.Type = LocationResponseType.MultipleLocations;
                            locationResponse.Result = response.Results[0];
                            locationResponse.Locations = new List<Location>(response.Results[0].Locations);
                            locationResponse.MatchCodes = new List<string>(response.Results[0].MatchCodes);
                        }

                    }

                    // Sometimes we will still have no results
                    else if (0 == response.Results.Count) {

                        locationResponse.Type = LocationResponseType.None;

                        if (requestData != null && RetryAction != null) {
                            InvokeRetryAction(requestData);
                        }
                    }

                    // There were multiple results, but are they all the same name?
                    else {

                        // The loop stops at the first display name that differs from the first
                        // result's name; the comparison is exact and case-sensitive.
                        string name = null;
                        bool differingResults = false;

                        foreach (GeocodeResult geocodeResult in response.Results) {
                            if (name != null && !geocodeResult.DisplayName.Equals(name)) {
                                differingResults = true;
                                break;
                            }

                            if (null == name) {
                                name = geocodeResult.DisplayName;
                            }
                        }


                        // If they are all the same name there may have been multiple locations of the same result
                        if (!differingResults) {
                            // When every name matches, only the first result is used, exactly as
                            // in the single-result case.
                            if (1 == response.Results[0].Locations.Count) {
                                locationResponse.Type = LocationResponseType.Single;
                                locationResponse.Result = response.Results[0];
                                locationResponse.Location = response.Results[0].Locations[0];
                                locationResponse.MatchCodes = new List<string>(response.Results[0].MatchCodes);
                            }

                            // It's possible to have one result with zero locations in which case a "none" response is required
                            else if (0 == response.Results[0].Locations.Count) {

                                locationResponse.Type = LocationResponseType.None;

                                if (requestData != null && RetryAction != null) {
                                    InvokeRetryAction(requestData);
                                }
                            }
                            else {
                                locationResponse.Type = LocationResponseType.MultipleLocations;
                                locationResponse.Result = response.Results[0];
                                locationResponse.Locations = new List<Location>(response.Results[0].Locations);
                                locationResponse.MatchCodes = new List<string>(response.Results[0].MatchCodes);
                            }
                        }
                        else {
                            locationResponse.Type = LocationResponseType.MultipleResults;
                            locationResponse.Results = new List<GeocodeResult>(response.Results);

                            locationResponse.Locations = new List<Location>();
                            locationResponse.MatchCodes = new List<string>();

                            foreach (GeocodeResult result in locationResponse.Results) {
                                // The first location and first match code of each result are
                                // taken; a result with no location or no match code throws and is
                                // reported through the catch below.
                                locationResponse.Locations.Add(result.Locations[0]);
                                locationResponse.MatchCodes.Add(result.MatchCodes[0]);
                            }
                        }
                    }

                    // User state in response is required to create the query string and provide the CLI
                    if (requestData != null) {
                        locationResponse.Query = requestData.Query;
                        locationResponse.CLI = requestData.CLI;
                    }
                    else {
                         // Without user state the query stays null, and adding a null key to the
                         // cache below throws, which the catch turns into a processing failure.
                         locationResponse.FailureReason = "User data not set in response";
                    }
                }
                else {
                    // Failed responses carry the fault reason and still pass through the caching
                    // step below.
                    locationResponse.FailureReason = response.ResponseSummary.FaultReason;


                    // In case of failure atleast provide the query if available
                    if (requestData != null) {
                        locationResponse.Query = requestData.Query;
                        locationResponse.CLI = requestData.CLI;

                        if (RetryAction != null) {
                            InvokeRetryAction(requestData);
                        }
                    }
                }


                // Check if the requester wants the response added to the cache
                bool UseCache = false;

                if (requestData != null) {
                    UseCache = requestData.UseCache;
                }


                // Check that the local cache is enabled, caching on this data was required and the dictionary doesn't already contain the location
                if (LocationCachingEnabled) {
                    // Only the first response stored for a query is kept; later responses,
                    // including better ones, never replace it. Failed and None responses are not
                    // stored.
                    if (UseCache && locationResponse.Type != LocationResponseType.Failed && locationResponse.Type != LocationResponseType.None && !m_locationCache.ContainsKey(locationResponse.Query)) {
                        m_locationCache.Add(locationResponse.Query, locationResponse);
                        m_locationCacheUpdated = true;
                    }
                }
            }
            catch (Exception ex) {
                // Reported as Failed, because the type was set before processing began.
                locationResponse.FailureReason = "Response processing failure: " + ex.ToString();


                // In case of processing error atleast provide the query if available
                GeocodeRequestData requestData = e.UserState as GeocodeRequestData;

                if (requestData != null) {
                    locationResponse.Query = requestData.Query;
                    locationResponse.CLI = requestData.CLI;

                    if (RetryAction != null) {
                        InvokeRetryAction(requestData);
                    }
                }
            }


            // Send a response to the geolocation requester
            RaiseGetLocationCompleted(locationResponse);
        }


        /// <summary>
        /// Process the response from a geolocation
        /// </summary>
        /// <param name="locationResponse">Location response object</param>
        private void RaiseGetLocationCompleted(LocationResponse locationResponse) {

            // With no subscribers, the response is dropped.
            if (this.GetLocationCompleted != null) {
                GetLocationCompletedEventArgs e = new GetLocationCompletedEventArgs(locationResponse);

                this.GetLocationCompleted(this, e);
            }
        }


        /// <summary>
        /// Create a query string based on the CLI
        /// </summary>
        /// <param name="cli"></param>
        private static string CreateQueryText(CLI cli) {

            string query;

            // Example: local "Leeds", area "West Yorkshire", country "UK" gives "Leeds, West
            // Yorkshire, UK". A local code is used only when an area code is present.
            if (cli.HasAreaCode) {
                if (cli.HasLocalCode) {
                    query = cli.LocalCodeName + ", " + cli.AreaCodeName + ", " + cli.CountryCodeName;
                }
                else {
                    query = cli.AreaCodeName + ", " + cli.CountryCodeName;
                }
            }
            else {
                query = cli.CountryCodeName;
            }

            return query;
        }


        // This code is called from within the geo locator to pass a retry request back to the main application thread.
        private void InvokeRetryAction(GeocodeRequestData requestData) {

            // Geocoder callbacks may arrive off the UI thread, so the retry is marshalled through
            // the dispatcher. RetryAction is read when the posted call runs, not when it is
            // queued.
            Deployment.Current.Dispatcher.BeginInvoke(() => { RetryAction(requestData); });
        }
    }
}
