#region Using

using System.Windows;
using System.Net;
using System.Windows.Browser;

#endregion // Using

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Definitions for initilisation data.
    /// </summary>
    public static class CallMappingInitialization
    {
        #region Key
        // Key values for the configuration file
        public const string MSMapsKeyKeyName = "MSMapsKey";
        /// <summary>
        /// Names of the configuration entries; the strings must match the keys in the configuration
        /// exactly, including the "SpecialDecodingsSchemesEnabled" spelling.
        /// </summary>
        public const string YahooAPIKeyKeyName = "YahooAPIKey";
        public const string InternationalPrefixKeyName = "InternationalPrefix";
        public const string TrunkPrefixKeyName = "TrunkPrefix";
        public const string CountryCodeMaxLengthKeyName = "CountryCodeMaxLength";
        public const string AreaCodeMaxLengthKeyName = "AreaCodeMaxLength";
        public const string LocalCodeMaxLengthKeyName = "LocalCodeMaxLength";
        public const string NumberMinLengthKeyName = "NumberMinLength";
        public const string HomeCountryCodeKeyName = "HomeCountryCode";
        public const string HomeAreaCodeKeyName = "HomeAreaCode";
        public const string DeveloperModeEnabledKeyName = "DeveloperModeEnabled";
        public const string MapTextEnabledKeyName = "MapTextEnabled";
        public const string ExitURLKeyName = "ExitURL";
        public const string HelpURLKeyName = "HelpURL";
        public const string InitialCentreLatitudeKeyName = "InitialCentreLatitude";
        public const string InitialCentreLongitudeKeyName = "InitialCentreLongitude";
        public const string InitialZoomLevelKeyName = "InitialZoomLevel";
        public const string SpecialDecodingSchemesEnabledKeyName = "SpecialDecodingsSchemesEnabled";
        public const string SpecialDecodingSchemeCacheEnabledKeyName = "SpecialDecodingSchemeCacheEnabled";
        public const string LocationCacheEnabledKeyName = "LocationCacheEnabled";
        public const string SessionEndURLKeyName = "SessionEndURL";
        public const string RealtimeRegistrationIdKeyName = "RealtimeRegistrationId";
        /// <summary>
        /// When this value is empty, the geocoder falls back to a localhost proxy.
        /// </summary>
        public const string WebProxyURLKeyName = "WebProxyURL";
        public const string CultureNameKeyName = "CultureName";
        public const string SwitchLocationsKeyName = "SwitchLocations";
        public const string ManagementServiceURLKeyName = "ManagementServiceURL";
        public const string ManagementServiceUsernameKeyName = "ManagementServiceUsername";
        public const string ManagementServiceDigestKeyName = "ManagementServiceDigest";
        public const string ManagementServiceSessionIDKeyName = "ManagementServiceSessionID";
        public const string InternetAvailableKeyName = "InternetAvailable";
        #endregion // Key
    }

    /// <summary>
    /// Definitions for termination data.
    /// </summary>
    public static class CallMappingTermination
    {
        // Key values for the configuration file
        public const string RealtimeRegistrationIdKeyName = "RealtimeRegistrationId";
    }

    /// <summary>
    /// Definitions for the web proxy.
    /// </summary>
    public static class WebProxyDefinitions
    {
        #region Key & Values

        // Parameters needed to be passed into the web proxy under the predefined keys along with URL so that the proxy knows what to do
        // For Admin or Geocode - No Post Data Required
        // e.g. http://ip/CallMappingApplication.Web/WebProxy.aspx?url=full-url
        public const string PROXY_URL = "url";
        // For HPT - Post Data Required
        // Format of post data must be passed as "key1=value1&key2=value2.. etc"
        // e.g. http://ip/CallMappingApplication.Web/WebProxy.aspx?url=ip/core/hpt&postdata=trans_type%3Dnpl_call%26trans%3Dcall%26user%3D<user>%26pwd%3D<password>
        // All parameters sent to the proxy under this key will be appended to the URL's query string via the correct format i.e. url?key1=value2&key2=value2 etc.
        public const string PROXY_POSTDATA = "postdata";
        // Optional time to live (timeout) value for web request
        // e.g. http://ip/CallMappingApplication.Web/WebProxy.aspx?url=ip/core/admin&postdata=true&timeoutMs=5000
        public const string PROXY_TIMEOUT_MS = "timeoutMs";

        // Variable to define that there has been a proxy failure with message
        public const string FAILED_RESPONSE = "WEBPROXY_FAILURE: ";

        // Predefined failure message
        public const string FAILED_REASON_PARAMETERS = "Invalid Parameters";

        #endregion // Key & Values
    }
}
