/*
 * Hosts the call-mapping Silverlight control and feeds it caller numbers. The static constructor
 * reads configuration into static fields once. On the first request, Page_Load registers a mapping
 * session for the supervisor's first view and keeps its id in ViewState. It then builds the
 * control's start-up parameters in SetupMap and starts TimerCLI. Each timer tick pulls the CLIs
 * queued for that registration and emits script that calls the MapCLI function defined on first
 * load, which forwards each number to the control. GetHistoricalCLIs is a separate JSON page
 * method that script can call for a date range.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Globalization;
using System.Security.Principal;
using System.Web.Script.Services;
using System.Web.Services;

using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.WebClient.DashboardHelper;

using Galdevia.SBCC.Security;
using Galdevia.SBCC.WebClient.ServiceAgents;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Core;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class EnterMap : BasePage
    {
        public const string DEFAULT_HOME_COUNTRY_CODE = "44"; //default to UK
        public const string DEFAULT_HOME_AREA_CODE = "20"; //default to London
        public const string DEFAULT_TRUNK_PREFIX = "0";
        public const string DEFAULT_INTERNATIONAL_PREFIX = "00";
        /// <summary>
        /// The initial map centre and zoom are kept as strings because they are only concatenated
        /// into the control's init parameters and are never parsed here.
        /// </summary>
        public const string DEFAULT_INITIAL_LATITUDE = "55";
        public const string DEFAULT_INITIAL_LONGITUDE = "-5";
        public const string DEFAULT_INITIAL_ZOOMLEVEL = "6";

        private const bool DEFAULT_GPU_ACCELERATION = true;

        /// <summary>
        /// The appSetting named by WallboardDefinitions.GPUAccelerationEnabledSettingName overrides
        /// this value, and SetupMap copies it to the control's EnableGPUAcceleration.
        /// </summary>
        private static readonly bool m_GPUAccelerationEnabled = DEFAULT_GPU_ACCELERATION;

        /// <summary>
        /// ViewState key under which the mapping-session registration id survives the timer's
        /// postbacks.
        /// </summary>
        private const string m_mapSessionRegistrationIdViewstateKey = "MapSessionRegistrationId";

        /// <summary>
        /// These are compared against host names after ToUpper, so the hostname is written in upper
        /// case. Either value marks a loopback host that is replaced with a host the browser can
        /// reach.
        /// </summary>
        private const string m_localHostname = "LOCALHOST";
        private const string m_localIP = "127.0.0.1";

        /// <summary>
        /// SetupMap swaps these page names into the lowered request path to build the exit,
        /// session-end and proxy URLs, and the two help parts wrap the UI culture name.
        /// </summary>
        private const string SESSION_HOME_PAGE = "default.aspx";
        private const string SESSION_END_PAGE = "mappingend.aspx";
        private const string WEB_PROXY_PAGE = "webproxy.aspx";
        private const string SESSION_HELP_PAGE_1 = "help/";
        private const string SESSION_HELP_PAGE_2 = "/help.htm?2011";

        /// <summary>
        /// Because it is static, it holds the last failure from any caller of GetHistoricalCLIs
        /// across all requests, and it is only ever overwritten by a later failure.
        /// </summary>
        private static Exception m_webMethodException = null;

        /// <summary>
        /// These are the defaults used when the matching CallMapping appSetting is absent. SetupMap
        /// sends all of them to the control verbatim, with lengths and flags rendered as text such
        /// as 4 or False.
        /// </summary>
        private static readonly string m_MSMapKey = null;
        private static readonly string m_YahooAPIKey = null;
        private static readonly int m_countryCodeMaxLength = 4;
        private static readonly int m_areaCodeMaxLength = 6;
        private static readonly int m_localCodeMaxLength = 5;
        private static readonly int m_numberMinLength = 5;
        private static readonly bool m_developerModeEnabled = false;
        private static readonly string m_decodingSchemesEnabled = "1;91";
        private static readonly bool m_decodingSchemeCacheEnabled = true;
        private static readonly bool m_locationCacheEnabled = true;
        private static readonly bool m_mapTextEnabled = false;
        private static readonly bool m_serverInternetEnabled = true;

        /// <summary>
        /// Runs once before the page class is first used. Every setting is read inside one try
        /// block, so the first value that fails bool.Parse or int.Parse (for example
        /// CallMappingAreaCodeMaxLength=abc) stops the reading. Settings before it keep their
        /// configured values and all later ones keep their defaults. The error is logged and
        /// reported instead of failing the type initializer.
        /// </summary>
        static EnterMap()
        {
            try
            {
                if (System.Configuration.ConfigurationManager.AppSettings[WallboardDefinitions.GPUAccelerationEnabledSettingName] != null)
                {
                    m_GPUAccelerationEnabled = bool.Parse(System.Configuration.ConfigurationManager.AppSettings[WallboardDefinitions.GPUAccelerationEnabledSettingName]);
                }

                if (System.Configuration.ConfigurationManager.AppSettings["CallMappingMSMapsKey"] != null)
                {
                    m_MSMapKey = System.Configuration.ConfigurationManager.AppSettings["CallMappingMSMapsKey"];
                }

                if (System.Configuration.ConfigurationManager.AppSettings["CallMappingYahooAPIKey"] != null)
                {
                    m_YahooAPIKey = System.Configuration.ConfigurationManager.AppSettings["CallMappingYahooAPIKey"];
                }

                if (System.Configuration.ConfigurationManager.AppSettings["CallMappingCountryCodeMaxLength"] != null)
                {
                    m_countryCodeMaxLength = int.Parse(System.Configuration.ConfigurationManager.AppSettings["CallMappingCountryCodeMaxLength"]);
                }

                if (System.Configuration.ConfigurationManager.AppSettings["CallMappingAreaCodeMaxLength"] != null)
                {
                    m_areaCodeMaxLength = int.Parse(System.Configuration.ConfigurationManager.AppSettings["CallMappingAreaCodeMaxLength"]);
                }

                if (System.Configuration.ConfigurationManager.AppSettings["CallMappingLocalCodeMaxLength"] != null)
                {
                    m_localCodeMaxLength = int.Parse(System.Configuration.ConfigurationManager.AppSettings["CallMappingLocalCodeMaxLength"]);
                }

                if (System.Configuration.ConfigurationManager.AppSettings["CallMappingNumberMinLength"] != null)
                {
                    m_numberMinLength = int.Parse(System.Configuration.ConfigurationManager.AppSettings["CallMappingNumberMinLength"]);
                }

                if (System.Configuration.ConfigurationManager.AppSettings["CallMappingDeveloperModeEnabled"] != null)
                {
                    m_developerModeEnabled = bool.Parse(System.Configuration.ConfigurationManager.AppSettings["CallMappingDeveloperModeEnabled"]);
                }

                if (System.Configuration.ConfigurationManager.AppSettings["CallMappingSpecialDecodingsSchemesEnabled"] != null)
                {
                    m_decodingSchemesEnabled = System.Configuration.ConfigurationManager.AppSettings["CallMappingSpecialDecodingsSchemesEnabled"];
                }

                if (System.Configuration.ConfigurationManager.AppSettings["CallMappingSpecialDecodingSchemeCacheEnabled"] != null)
                {
                    m_decodingSchemeCacheEnabled = bool.Parse(System.Configuration.ConfigurationManager.AppSettings["CallMappingSpecialDecodingSchemeCacheEnabled"]);
                }

                if (System.Configuration.ConfigurationManager.AppSettings["CallMappingLocationCacheEnabled"] != null)
                {
                    m_locationCacheEnabled = bool.Parse(System.Configuration.ConfigurationManager.AppSettings["CallMappingLocationCacheEnabled"]);
                }

                if (System.Configuration.ConfigurationManager.AppSettings["CallMappingMapTextEnabled"] != null)
                {
                    m_mapTextEnabled = bool.Parse(System.Configuration.ConfigurationManager.AppSettings["CallMappingMapTextEnabled"]);
                }

                if (System.Configuration.ConfigurationManager.AppSettings["CallMappingServerInternetEnabled"] != null)
                {
                    m_serverInternetEnabled = bool.Parse(System.Configuration.ConfigurationManager.AppSettings["CallMappingServerInternetEnabled"]);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            // Page_Load is attached here so that it runs during the Load event.
            this.Load += new EventHandler(Page_Load);
        }

        /// <summary>
        /// gets the help page ID
        /// </summary>
        public override int HelpPageID
        {
            get { return 2011; }
        }

        /// <summary>
        /// Gets Web Method exception
        /// </summary>
        public static Exception WebMethodException
        {
            get
            {
                return m_webMethodException;
            }
        }

        /// <summary>
        /// Script-callable page method that returns JSON; it asks the reporting service for
        /// network-wide caller records between the two dates. Any failure is logged and kept in
        /// m_webMethodException, and the list gathered so far, usually empty, is returned instead
        /// of an error.
        /// </summary>
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(EnableSession = false)]
        public static System.Collections.Generic.List<object> GetHistoricalCLIs(string startDate, string endDate, bool ignoreDuplicates, int random)
        {
            System.Collections.Generic.List<object> CLIList = new System.Collections.Generic.List<object>();

            try
            {
                CLIParameters Params = new CLIParameters();
                Params.Target = ReportTargets.Network;
                Params.Group = ReportGroups.Callers;
                Params.Filter = ReportFilters.None;
                // Dates are parsed with the invariant culture, so 03/01/2012 is always read as 1
                // March whatever the server locale; an unparsable string throws and yields an
                // empty list.
                Params.StartDate = DateTime.Parse(startDate, CultureInfo.InvariantCulture);
                Params.EndDate = DateTime.Parse(endDate, CultureInfo.InvariantCulture);
                Params.StartTime = string.Empty;
                Params.EndTime = string.Empty;
                Params.IgnoreDuplicates = ignoreDuplicates;

                // The query runs as the current user, with SessionState.PasswordHash.
                System.Collections.Generic.List<Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.CLI> CLIs = WebController.GetCLIs(System.Web.HttpContext.Current.User.Identity.Name, SessionState.PasswordHash, Params);
                foreach (Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.CLI cli in CLIs)
                {
                    CLIList.Add(cli);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                m_webMethodException = ex;
            }

            return CLIList;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request; timer ticks are postbacks and must not
            // register a second session.
            if (!IsPostBack)
            {
                // get the first supervisor view and use this as our map session default for now
                SupervisorViewsCollection views = WebController.GetViewsForSupervisor(SessionState.UserId);

                // With no views, nothing is registered, the map is not set up and the timer is not
                // enabled here, so MapSessionRegistrationId stays empty.
                if (views.Count > 0)
                {
                    // Register the Map session so that when CLIs are added to the collection for the view we will pick them up in the timer tick
                    MapSessionRegistrationId = CallMappingSessionManager.AddMappingSession(SessionState.UserId, views[0].ViewId);

                    // This must follow the registration, because SetupMap reads
                    // MapSessionRegistrationId into the RealtimeRegistrationId init parameter.
                    SetupMap();

                    // The timer polls at the realtime statistics update interval, which is in
                    // milliseconds.
                    TimerCLI.Interval = RealtimeStatisticsManager.Instance.UpdateIntervalMs;
                    TimerCLI.Enabled = true;

                    // These client functions find the control by its rendered ClientID and forward
                    // to its Bridge object; each does nothing if the element is missing. They are
                    // registered once here and stay in the page, so the script that later timer
                    // ticks emit can call MapCLI.
                    string jsScript = @"                
                                                function MapClear()
                                                {
                                                    var slApp = document.getElementById('" + Xaml1.ClientID + @"');
                                                    if (null != slApp)
                                                        slApp.Content.Bridge.MapClear();
                                                }
                                                function MapCLI(cli, switchId) 
                                                {
                                                    var slApp = document.getElementById('" + Xaml1.ClientID + @"');
                                                    if (null != slApp)
                                                        slApp.Content.Bridge.MapCLI(cli, switchId);
                                                }
                                                function processHistoricalCLIs(clis, switchIds)
                                                {
                                                    var slApp = document.getElementById('" + Xaml1.ClientID + @"');
                                                    if (null != slApp)
                                                        slApp.Content.Bridge.ProcessHistoricalCLIs(clis, switchIds); 
                                                }
                                              ";

                    // The key combines the page ID with a fixed suffix, so the block is added only
                    // once per page.
                    ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), this.ID + "scriptToMapCLIs", jsScript, true);
                }
            }
        }

        /// <summary>
        /// The id is kept in ViewState so that the value set on the first request is posted back
        /// with every tick. Reads return an empty string, never null, when no id was stored.
        /// </summary>
        private string MapSessionRegistrationId
        {
            get
            {
                if (this.ViewState[EnterMap.m_mapSessionRegistrationIdViewstateKey] != null)
                {
                    return this.ViewState[EnterMap.m_mapSessionRegistrationIdViewstateKey].ToString();
                }

                return string.Empty;
            }

            set
            {
                this.ViewState[EnterMap.m_mapSessionRegistrationIdViewstateKey] = value;
            }
        }

        /// <summary>
        /// Runs on each TimerCLI postback. It fetches the new CLIs for this registration id and
        /// emits one MapCLI call per number as a startup script, which runs when the response
        /// reaches the browser. A null list emits nothing, and failures are logged and reported so
        /// that one bad tick does not stop later ones.
        /// </summary>
        protected void TimerCLI_Tick(object sender, EventArgs e)
        {
            try
            {
                System.Collections.Generic.List<CallMappingSessionManager.CLI> cliList = CallMappingSessionManager.GetNewCLIs(this.MapSessionRegistrationId);
                if (cliList != null)
                {
                    System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    string jsScript = string.Empty;
                    foreach (CallMappingSessionManager.CLI cli in cliList)
                    {
                        // The number is JSON-serialized so it becomes a quoted, escaped string
                        // literal, while SwitchId is appended as-is; number 0123456 on switch 3
                        // gives MapCLI("0123456", 3);.
                        jsScript += "MapCLI(" + serializer.Serialize(cli.Number) + ", " + cli.SwitchId + ");";
                    }

                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "scriptToDynamicallyBridgeCLIs", jsScript, true);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportErrorChild(ex);
            }
        }

        /// <summary>
        /// Builds everything the control needs before it loads: the management service address; the
        /// exit, session-end, proxy and help URLs derived from the request; local dialling and map
        /// defaults; and credentials. All of these are joined into InitParameters. Nothing here
        /// catches errors, so a malformed ManagementWebServiceAddress makes the Uri constructor
        /// throw out of Page_Load.
        /// </summary>
        private void SetupMap()
        {
            string localhost;
            string scheme;
            string pathAndQuery;
            int port;

            if (System.Configuration.ConfigurationManager.AppSettings["ManagementWebServiceAddress"] != null)
            {
                Uri uri = new Uri(System.Configuration.ConfigurationManager.AppSettings["ManagementWebServiceAddress"], UriKind.Absolute);

                // The host is upper-cased so it can match LOCALHOST or 127.0.0.1. A loopback host
                // is swapped for the host the browser used, because the control runs in the
                // browser, where loopback would point at the user's own machine.
                localhost = uri.Host.ToUpper();
                scheme = uri.Scheme;
                pathAndQuery = uri.PathAndQuery;
                port = uri.Port;

                if (m_localHostname.Equals(localhost) ||
                    m_localIP.Equals(localhost))
                {
                    localhost = Request.Url.Host;
                }
            }
            else
            {
                // Without the setting, the service defaults to http on port 80 with the LOCALHOST
                // name, which is used as is, unlike a configured loopback host.
                scheme = "http";
                localhost = m_localHostname;
                pathAndQuery = "/CCRManagementService/ManagementService.asmx";
                port = 80;
            }

            string managementServiceUrl = scheme + "://" + localhost + ":" + port + pathAndQuery;

            // The product version in the query gives each release a distinct package URL.
            Xaml1.Source = "~/CallMapping/CallMappingApplication.xap?version=" + Versioning.ProductVersion;
            Xaml1.EnableGPUAcceleration = m_GPUAccelerationEnabled;
            Xaml1.Windowless = false;

            // Build the return URLs based on the request and machine names
            Uri requestUri = Request.Url;
            string requestHost = requestUri.Host.ToUpper();
            int requestPort = requestUri.Port;
            // This URL is built before the loopback swap below, so it keeps the requested host,
            // upper-cased. In the lowered path and query, callmapping/entermap.aspx is replaced,
            // so /SBCC/CallMapping/EnterMap.aspx becomes /sbcc/default.aspx; a path without that
            // text is left unchanged.
            string sessionUrl = requestUri.Scheme + @"://" +
                requestHost + ":" + requestPort +
                requestUri.PathAndQuery.ToLower().Replace(@"callmapping/entermap.aspx", @SESSION_HOME_PAGE);

            // Used for localhost return URLs - NOTE does not work outside of this server, hence use of actual machine name if available
            if (m_localHostname.Equals(requestHost) ||
                m_localIP.Equals(requestHost))
            {
                requestHost = System.Environment.MachineName;
            }

            // Only the page name is replaced, so the end page stays in the same folder:
            // /sbcc/callmapping/entermap.aspx gives /sbcc/callmapping/mappingend.aspx, on the
            // possibly swapped host.
            string sessionEndUrl = requestUri.Scheme + @"://" +
                requestHost + ":" + requestPort +
                requestUri.PathAndQuery.ToLower().Replace(@"entermap.aspx", @SESSION_END_PAGE);

            // The same rewrite gives /sbcc/callmapping/webproxy.aspx for the proxy page.
            string webProxyUrl = requestUri.Scheme + @"://" +
                requestHost + ":" + requestPort +
                requestUri.PathAndQuery.ToLower().Replace(@"entermap.aspx", @WEB_PROXY_PAGE);

            // Build Help URL
            string helpUrl = requestUri.Scheme + @"://" +
                requestHost + ":" + requestPort +
                requestUri.LocalPath.ToLower().Replace(@"callmapping/entermap.aspx", @SESSION_HELP_PAGE_1);
            // LocalPath drops the query, so /sbcc/callmapping/entermap.aspx becomes /sbcc/help/.
            // With UI culture en-GB, the full path is /sbcc/help/en-GB/help.htm?2011.
            helpUrl += System.Globalization.CultureInfo.CurrentUICulture.Name + @SESSION_HELP_PAGE_2;

            // Default initial homecountry, homearea and national prefixes as for south UK
            string countryCode = DEFAULT_HOME_COUNTRY_CODE;
            string areaCode = DEFAULT_HOME_AREA_CODE;
            string trunkPrefix = DEFAULT_TRUNK_PREFIX;
            string internationalPrefix = DEFAULT_INTERNATIONAL_PREFIX;

            // Get any site specific settings for these local parameters
            if (!string.IsNullOrEmpty(WebController.GetSystemSetting("CallMappingHomeCountryCode")))
            {
                // A null or empty setting keeps the default shown above.
                countryCode = WebController.GetSystemSetting("CallMappingHomeCountryCode");
            }
            if (!string.IsNullOrEmpty(WebController.GetSystemSetting("CallMappingHomeAreaCode")))
            {
                areaCode = WebController.GetSystemSetting("CallMappingHomeAreaCode");
            }
            // allow empty/whitespace prefixes  
            if (WebController.GetSystemSettingRaw("CallMappingTrunkPrefix") != null)
            {
                // Here only null keeps the default, so a configured empty prefix reaches the
                // control as empty.
                trunkPrefix = WebController.GetSystemSettingRaw("CallMappingTrunkPrefix");
            }
            if (WebController.GetSystemSettingRaw("CallMappingInternationalPrefix") != null)
            {
                internationalPrefix = WebController.GetSystemSettingRaw("CallMappingInternationalPrefix");
            }

            // Default initial map centre and zoom level
            string initialCentreLatitude = DEFAULT_INITIAL_LATITUDE;
            string initialCentreLongitude = DEFAULT_INITIAL_LONGITUDE;
            string initialZoomLevel = DEFAULT_INITIAL_ZOOMLEVEL;

            // Get any site specific settings for these map settings
            if (!string.IsNullOrEmpty(WebController.GetSystemSetting("CallMappingInitialCentreLatitude")))
            {
                initialCentreLatitude = WebController.GetSystemSetting("CallMappingInitialCentreLatitude");
            }
            if (!string.IsNullOrEmpty(WebController.GetSystemSetting("CallMappingInitialCentreLongitude")))
            {
                initialCentreLongitude = WebController.GetSystemSetting("CallMappingInitialCentreLongitude");
            }
            // Latitude, longitude and zoom are passed on as the configured text, without
            // validation.
            if (!string.IsNullOrEmpty(WebController.GetSystemSetting("CallMappingInitialZoomLevel")))
            {
                initialZoomLevel = WebController.GetSystemSetting("CallMappingInitialZoomLevel");
            }

            // If Switches flag is specified as a query string then we show SBCs using a global map, otherwise we will see the CLIs of calls
            bool switches = false;
            // Any non-empty switches value, even false or 0, turns on the switch-location view.
            if (!string.IsNullOrEmpty(Request.QueryString["switches"]))
            {
                switches = true;
            }

            string recoveredPasswordHash = SecurityCommon.RecoverSecureString(SessionState.PasswordHash);
            // When CallMappingServerInternetEnabled is false, short-circuit evaluation skips the
            // network check and the control is told that no internet is available.
            bool internetAvailable = (m_serverInternetEnabled && NetworkHelper.DoesInternetAccessExist());

            // Values are joined as comma-separated name=value pairs, so a comma inside a value
            // would split it. Only the user name is passed through EncodeSpecialCharacters, and
            // bool fields are rendered as True or False.
            Xaml1.InitParameters = "ManagementServiceURL=" + managementServiceUrl +
                ",ManagementServiceUsername=" + EncodeSpecialCharacters(User.Identity.Name) +
                ",ManagementServiceDigest=" + recoveredPasswordHash +
                ",DeveloperModeEnabled=" + m_developerModeEnabled +
                ",ManagementServiceSessionID=" + SessionState.SessionId +
                ",MSMapsKey=" + m_MSMapKey +
                ",YahooAPIKey=" + m_YahooAPIKey +
                ",InternationalPrefix=" + internationalPrefix +
                ",TrunkPrefix=" + trunkPrefix +
                ",CountryCodeMaxLength=" + m_countryCodeMaxLength +
                ",AreaCodeMaxLength=" + m_areaCodeMaxLength +
                ",LocalCodeMaxLength=" + m_localCodeMaxLength +
                ",NumberMinLength=" + m_numberMinLength +
                ",HomeCountryCode=" + countryCode +
                ",HomeAreaCode=" + areaCode +
                ",ExitURL=" + sessionUrl +
                ",HelpURL=" + helpUrl.ToString() +
                ",InitialCentreLatitude=" + initialCentreLatitude +
                ",InitialCentreLongitude=" + initialCentreLongitude +
                ",InitialZoomLevel=" + initialZoomLevel +
                ",SpecialDecodingsSchemesEnabled=" + m_decodingSchemesEnabled +
                ",SpecialDecodingSchemeCacheEnabled=" + m_decodingSchemeCacheEnabled +
                ",LocationCacheEnabled=" + m_locationCacheEnabled +
                ",SessionEndURL=" + sessionEndUrl.ToString() +
                ",WebProxyURL=" + webProxyUrl.ToString() +
                ",MapTextEnabled=" + m_mapTextEnabled +
                ",RealtimeRegistrationId=" + MapSessionRegistrationId +
                ",CultureName=" + LocalizationHelper.SelectPreferredLanguage(Request) +
                ",SwitchLocations=" + switches +
                ",InternetAvailable=" + internetAvailable;
        }

        /// <summary>
        /// Null or empty input comes back unchanged; otherwise a,b becomes a&amp;#44;b.
        /// </summary>
        private static string EncodeSpecialCharacters(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                return text.Replace(",", "&#44;"); //take out commas, which are used as the syntax for passing values to XAP
            }

            return text;
        }
    }
}
