namespace Galdevia.SBCC.WebClient.FrontEnd
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Web;
    using System.Web.Services;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Galdevia.SBCC.WebClient.BusinessLogic;
    using Galdevia.SBCC.WebClient.Controls;
    using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
    using Galdevia.SBCC.WebClient.ServiceAgents.printerDiscoveryService;
    using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
    using Galdevia.SBCC.Diagnostics;
    using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;

    /// <summary>
    /// Web page class for supporting client script callback AJAX updates on a page 
    /// </summary>
    public class DynamicPopulate : Page
    {
        /// <summary>
        /// Page head control
        /// </summary>
        protected HtmlHead Head1;

        /// <summary>
        /// Page form control
        /// </summary>
        protected HtmlForm form1;

        /// <summary>
        /// An exception that may occur while executing dynamic popuplation callbacks
        /// </summary>
        private static Exception m_dynamicPopulateException;

        // A reference to the Viewer base URL virtual path
        private static readonly Uri m_realtimeViewerUrl;

        /// <summary>
        /// This value should match the Result Delimiter in the client side code to ensure 
        /// correct parsing of the responses.
        /// </summary>
        public const string Delimiter = "_";

        /// <summary>
        /// This value should match the State Delimiter in the client side code to ensure 
        /// correct parsing of the responses.
        /// </summary>
        public const string StateDelimiter = "___";

        /// <summary>
        /// This value should match the Cell Delimiter in the client side code to ensure 
        /// correct parsing of the responses.
        /// </summary>
        public const string CellDelimiter = "__";

        /// <summary>
        /// This value should match the Row Delimiter in the client side code to ensure 
        /// correct parsing of the responses.
        /// </summary>
        public const string RowDelimiter = "____";
        
        /// <summary>
        /// This Id should match that of the wallboard alarms ticker, to ensure 
        /// correct resizing.
        /// </summary>
        public const string WallboardTickerControlID = "WallboardTicker";

        /// <summary>
        /// Default maximum number of entries displayed by the ticker
        /// </summary>
        private const int m_defaultAlarmsTickerEntries = 5;

        /// <summary>
        /// Default maximum number of entries displayed by the list
        /// </summary>
        private const int m_defaultAlarmsListEntries = 10;

        /// <summary>
        /// Default text size in pixels, for AV and adjustable alarms pages
        /// </summary>
        private const int m_defaultAlarmsTextSize = 12;

        /// <summary>
        /// Default height in pixels, for AV and adjustable alarms pages
        /// </summary>
        private const int m_defaultAlarmsHeightPixels = 90;

        /// <summary>
        /// Default text size in pixels, for wallboard page
        /// </summary>
        private const int m_defaultWallboardTextSize = 100;

        /// <summary>
        /// Default scrolling amount in pixels, for wallboard page
        /// </summary>
        private const int m_defaultAlarmsWallboardAmountPixels = 20;

        /// <summary>
        /// Default scrolling delay in miliseconds, for wallboard page
        /// </summary>
        private const int m_defaultAlarmsWallboardDelayMs = 200;

        /// <summary>
        /// Default factor by which to slow down ticker when in mobile mode
        /// </summary>
        private const double m_defaultMobileTickerSlowFactor = 2d;

        /// <summary>
        /// Default text size in pixels, for alarm ticker on dashboard page
        /// </summary>
        private const int m_defaultDashboardAlarmsTextSize = 18;

        /// <summary>
        /// Default text size in pixels, for goal area on dashboard page
        /// </summary>
        private const int m_defaultDashboardGoalTextSize = 30;

        /// <summary>
        /// Default maximum number of entries displayed by the alarm ticker on dashboard page
        /// </summary>
        private const int m_defaultDashboardAlarmsTickerEntries = 20;

        /// <summary>
        /// Default simple value formatter string
        /// </summary>
        private const string m_defaultValueFormatter = "0.0";

        /// <summary>
        /// Default simple value rounding level
        /// </summary>
        private const int m_defaultValueRounding = 1;

        /// <summary>
        /// Default for audio enabled in alarms pages
        /// </summary>
        private const bool m_defaultAlarmsAudioEnabled = true;

        /// <summary>
        /// Default for debug page enabled
        /// </summary>
        private const bool m_defaultDebugPageEnabled = true;

        /// <summary>
        /// Maximum number of entries that should be displayed by the ticker
        /// </summary>
        private static readonly int m_alarmsTickerEntries = m_defaultAlarmsTickerEntries;

        /// <summary>
        /// Maximum number of entries that should be displayed by the list
        /// </summary>
        private static readonly int m_alarmsListEntries = m_defaultAlarmsListEntries;

        /// <summary>
        /// Text size in pixels, for AV and adjustable alarms pages
        /// </summary>
        private static readonly int m_alarmsTextSize = m_defaultAlarmsTextSize;

        /// <summary>
        /// Height in pixels, for AV and adjustable alarms pages
        /// </summary>
        private static readonly int m_alarmsHeightPixels = m_defaultAlarmsHeightPixels;

        /// <summary>
        /// Text size in pixels, for wallboard page
        /// </summary>
        private static readonly int m_alarmsWallboardTextSize = m_defaultWallboardTextSize;

        /// <summary>
        /// Scrolling amount in pixels, for wallboard page
        /// </summary>
        private static readonly int m_alarmsWallboardAmountPixels = m_defaultAlarmsWallboardAmountPixels;

        /// <summary>
        /// Scrolling delay in miliseconds, for wallboard page
        /// </summary>
        private static readonly int m_alarmsWallboardDelayMs = m_defaultAlarmsWallboardDelayMs;

        /// <summary>
        /// Factor by which to slow down ticker when in mobile mode
        /// </summary>
        private static readonly double m_mobileTickerSlowFactor = m_defaultMobileTickerSlowFactor;
        
        /// <summary>
        /// Text size in pixels, for alarm ticker on dashboard page
        /// </summary>
        private static readonly int m_dashboardAlarmsTextSize = m_defaultDashboardAlarmsTextSize;

        /// <summary>
        /// Text size in pixels, for goal area on dashboard page
        /// </summary>
        private static readonly int m_dashboardGoalTextSize = m_defaultDashboardGoalTextSize;

        /// <summary>
        /// Maximum number of entries that should be displayed by the alarm ticker on dashboard page
        /// </summary>
        private static readonly int m_dashboardAlarmsTickerEntries = m_defaultDashboardAlarmsTickerEntries;

        /// <summary>
        /// Simple value formatter string
        /// </summary>
        private static readonly string m_valueFormatter = m_defaultValueFormatter;

        /// <summary>
        /// Simple value rounding level
        /// </summary>
        private static readonly int m_valueRounding = m_defaultValueRounding;

        /// <summary>
        /// Indicates audio is enabled in alarms pages
        /// </summary>
        private static readonly bool m_alarmsAudioEnabled = m_defaultAlarmsAudioEnabled;

        /// <summary>
        /// Indicates debug page is enabled
        /// </summary>
        private static readonly bool m_debugPageEnabled = m_defaultDebugPageEnabled;

        /// <summary>
        /// Id of hidden div which controls display of critical alarm playback
        /// </summary>
        public const string CriticalAlarmPresentMarker = "08BCBEA9-230E-423b-A2A0-F15B003FF5D3";

        /// <summary>
        /// The weighting attributes to consider in calculating a total for a statistic
        /// </summary>
        private static readonly string[] m_weightingAttributeNames = new string[] { 
            "TotalCallsAnswered", 
            "TotalPresented",
            "TotalAPF"
        };

        /// <summary>
        /// Value of Web Method average update time
        /// </summary>
        private static float m_webMethodValuesAverageUpdateTimeMs;

        /// <summary>
        /// Count of updates for Web Method average update time
        /// </summary>
        private static long m_webMethodValuesUpdateCount;

        /// <summary>
        /// Value of Web Method average update time
        /// </summary>
        private static float m_webMethodAlarmListAverageUpdateTimeMs;

        /// <summary>
        /// Count of updates for Web Method average update time
        /// </summary>
        private static long m_webMethodAlarmListUpdateCount;

        /// <summary>
        /// Value of Web Method average update time
        /// </summary>
        private static float m_webMethodMarkerAverageUpdateTimeMs;

        /// <summary>
        /// Count of updates for Web Method average update time
        /// </summary>
        private static long m_webMethodMarkerUpdateCount;

        /// <summary>
        /// Object to synchronise access to Web Method average values
        /// </summary>
        private static readonly object m_syncWebMethodAverageObject = new object();

        /// <summary>
        /// The 'system view queue' target id, used for specific sorting and grids
        /// </summary>
        private const int m_systemHGTargetId = 0;

        /// <summary>
        /// Id of statistic to use for list sorting where Off is selected
        /// </summary>
        public const int SortOffStatisticId = 0;

        /// <summary>
        /// Id of statistic to use for list sorting where Agent State is selected
        /// </summary>
        public const int SortAgentStateStatisticId = -1;

        /// <summary>
        /// Id of statistic to use for list sorting, this has to be the agent state, since it's visible and complex
        /// </summary>
        public const int AgentSortStatisticId = 5;

        /// <summary>
        /// Max number to use for key randomization
        /// </summary>
        public const int KeyRandomMax = 100000;

        /// <summary>
        /// An Id chosen to represent a logged off agent, which is used for sorting below 'logged off' state
        /// </summary>
        private const int m_activityLoggedOff = 7;

        /// <summary>
        /// Static constructor to initialise settings
        /// </summary>
        static DynamicPopulate() 
        {
            // Any parse failure here is logged and swallowed, so every setting read after the
            // failing key keeps its compiled default, and m_realtimeViewerUrl stays null because
            // it is assigned last.
            try
            {
                // Obtain settings from configuration
                if (ConfigurationManager.AppSettings["AlarmsViewerMaximumTickerEntries"] != null)
                {
                    // int.Parse uses the current culture and throws on a blank or non-numeric
                    // value. That drops into the catch below and skips all later keys.
                    m_alarmsTickerEntries = int.Parse(ConfigurationManager.AppSettings["AlarmsViewerMaximumTickerEntries"]);
                }
                if (ConfigurationManager.AppSettings["AlarmsViewerMaximumListEntries"] != null)
                {
                    m_alarmsListEntries = int.Parse(ConfigurationManager.AppSettings["AlarmsViewerMaximumListEntries"]);
                }
                if (ConfigurationManager.AppSettings["AlarmsViewerTextSizePixels"] != null)
                {
                    m_alarmsTextSize = int.Parse(ConfigurationManager.AppSettings["AlarmsViewerTextSizePixels"]);
                }
                if (ConfigurationManager.AppSettings["AlarmsViewerHeightPixels"] != null)
                {
                    m_alarmsHeightPixels = int.Parse(ConfigurationManager.AppSettings["AlarmsViewerHeightPixels"]);
                }
                if (ConfigurationManager.AppSettings["AlarmsViewerWallboardTextSizePixels"] != null)
                {
                    m_alarmsWallboardTextSize = int.Parse(ConfigurationManager.AppSettings["AlarmsViewerWallboardTextSizePixels"]);
                }
                if (ConfigurationManager.AppSettings["AlarmsViewerWallboardScrollAmountPixels"] != null)
                {
                    m_alarmsWallboardAmountPixels = int.Parse(ConfigurationManager.AppSettings["AlarmsViewerWallboardScrollAmountPixels"]);
                }
                if (ConfigurationManager.AppSettings["AlarmsViewerWallboardScrollDelayMs"] != null)
                {
                    m_alarmsWallboardDelayMs = int.Parse(ConfigurationManager.AppSettings["AlarmsViewerWallboardScrollDelayMs"]);
                }
                if (ConfigurationManager.AppSettings["AlarmsViewerMobileTickerSlowFactor"] != null)
                {
                    // The slow factor is parsed with the invariant culture, so the config value
                    // must use '.' as the decimal point, such as "2.5", whatever the server's
                    // locale.
                    m_mobileTickerSlowFactor = double.Parse(ConfigurationManager.AppSettings["AlarmsViewerMobileTickerSlowFactor"], CultureInfo.InvariantCulture);
                }
                if (ConfigurationManager.AppSettings["ViewerStatisticFormatter"] != null)
                {
                    // The formatter is passed straight to double.ToString, so it must be a valid
                    // .NET numeric format string such as "0.0" or "0.00".
                    m_valueFormatter = ConfigurationManager.AppSettings["ViewerStatisticFormatter"];
                }
                if (ConfigurationManager.AppSettings["ViewerStatisticRounding"] != null)
                {
                    // The rounding level is used as the digits argument of Math.Round, which
                    // accepts only 0 to 15. Any other value makes every non-timespan cell render
                    // throw.
                    m_valueRounding = int.Parse(ConfigurationManager.AppSettings["ViewerStatisticRounding"]);
                }
                if (ConfigurationManager.AppSettings["AlarmsViewerAudioEnabled"] != null)
                {
                    // bool.Parse accepts only "true" or "false", ignoring case. Any other text
                    // throws and stops the remaining settings from loading.
                    m_alarmsAudioEnabled = bool.Parse(ConfigurationManager.AppSettings["AlarmsViewerAudioEnabled"]);
                }
                if (ConfigurationManager.AppSettings["DashboardAlarmsTextSizePixels"] != null)
                {
                    m_dashboardAlarmsTextSize = int.Parse(ConfigurationManager.AppSettings["DashboardAlarmsTextSizePixels"]);
                }
                if (ConfigurationManager.AppSettings["DashboardGoalTextSizePixels"] != null)
                {
                    m_dashboardGoalTextSize = int.Parse(ConfigurationManager.AppSettings["DashboardGoalTextSizePixels"]);
                }
                if (ConfigurationManager.AppSettings["DashboardAlarmsMaximumTickerEntries"] != null)
                {
                    m_dashboardAlarmsTickerEntries = int.Parse(ConfigurationManager.AppSettings["DashboardAlarmsMaximumTickerEntries"]);
                }
                if (ConfigurationManager.AppSettings["DebugWebPageEnabled"] != null)
                {
                    // When false, the three web-method timing averages below are never updated and
                    // stay at zero.
                    m_debugPageEnabled = bool.Parse(ConfigurationManager.AppSettings["DebugWebPageEnabled"]);
                }

                // Obtain reference for realtime viewer page
                m_realtimeViewerUrl = SiteMapHelper.CreateSitePath(new Uri("Supervisor/RealtimeReports/RealtimeViewer.aspx", UriKind.Relative));
            }
            catch (Exception ex)
            {
                // Report exception, but ignore it
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                // The exception is reported but not rethrown, so the type still initialises and
                // the page keeps serving with default settings.
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Gets value of Web Method average update time
        /// </summary>
        public static float DebugWebMethodValuesAverageUpdateTimeMs
        {
            get
            {
                // The float is read without taking m_syncWebMethodAverageObject, so a reader may
                // see a value from just before or after a concurrent update.
                return m_webMethodValuesAverageUpdateTimeMs;
            }
        }

        /// <summary>
        /// Gets count of updates for Web Method average update time
        /// </summary>
        public static long DebugWebMethodValuesUpdateCount
        {
            get
            {
                // A 64-bit read outside the lock can observe a torn value on a 32-bit process
                // while an update is in progress.
                return m_webMethodValuesUpdateCount;
            }
        }

        /// <summary>
        /// Gets value of Web Method average update time
        /// </summary>
        public static float DebugWebMethodAlarmListAverageUpdateTimeMs
        {
            get
            {
                // This is read outside the lock, like the other debug averages.
                return m_webMethodAlarmListAverageUpdateTimeMs;
            }
        }

        /// <summary>
        /// Gets count of updates for Web Method average update time
        /// </summary>
        public static long DebugWebMethodAlarmListUpdateCount
        {
            get
            {
                // This is read outside the lock, like the other debug counters.
                return m_webMethodAlarmListUpdateCount;
            }
        }

        /// <summary>
        /// Gets value of Web Method average update time
        /// </summary>
        public static float DebugWebMethodMarkerAverageUpdateTimeMs
        {
            get
            {
                // This is read outside the lock, like the other debug averages.
                return m_webMethodMarkerAverageUpdateTimeMs;
            }
        }

        /// <summary>
        /// Gets count of updates for Web Method average update time
        /// </summary>
        public static long DebugWebMethodMarkerUpdateCount
        {
            get
            {
                // This is read outside the lock, like the other debug counters.
                return m_webMethodMarkerUpdateCount;
            }
        }

        /// <summary>
        /// Gets an exception that may occur while executing dynamic popuplation callbacks
        /// </summary>
        public static Exception DynamicPopulateException
        {
            get
            {
                // This holds only the most recent exception from any callback on any session,
                // because the field is static and every catch overwrites it.
                return m_dynamicPopulateException;
            }
        }

        /// <summary>
        /// Web method to supply control contents for Dashboard Goal control, dynamically updated from client
        /// </summary>
        /// <param name="contextKey">Context Key identifying requested item</param>
        /// <returns>Updated control HTML contents</returns>
        [WebMethod(EnableSession = false)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string DynamicPopulateDashboardGoal (string contextKey)
        {
            // The builder stays empty on every early exit and on any exception, so the client
            // receives an empty string rather than an error.
            StringBuilder result = new StringBuilder();
            // Session is disabled for this method (EnableSession = false), so SessionState here is
            // read without the request's session being loaded.
            try
            {
                // Don't do anything if the user has timed out, or there's no context key available, stop the inactivity timer
                if (!SessionState.IsExpired && !string.IsNullOrEmpty(contextKey))
                {
                    // Check that key is greater length than a guid, and marked with a _, otherwise it's the default from the client which we should ignore (dynamic population not ready yet)
                    if (contextKey.Length > Guid.Empty.ToString().Length)
                    {
                        // Ensure correct culture
                        LocalizationHelper.SetThreadPreferredLanguage(HttpContext.Current.Request);

                        // Extract the guid portion from the context key
                        int delimiterIndex = contextKey.IndexOf(Delimiter);
                        // A key longer than a GUID but with no '_' is rejected by throwing. The
                        // catch below turns that into an empty response.
                        if (-1 == delimiterIndex)
                        {
                            throw new ApplicationException("Unexpected format of dynamic population context key");
                        }
                        // Only the text before the first '_' is parsed. Anything after it is
                        // ignored, so the client can append varying suffixes without changing the
                        // key.
                        contextKey = contextKey.Substring(0, delimiterIndex);

                        // Get value for provided registration ID, extract goal parameters
                        RealtimeViewPopulation.GoalKey goalKey = RealtimeViewPopulation.ParseGoalKey(contextKey);
                        // The registration id must be a string that new Guid accepts. A malformed
                        // id throws FormatException and yields an empty response.
                        string registrationID = goalKey.RegistrationId;
                        int viewId = goalKey.ViewId;
                        // This uses the global update interval, not one carried in the key, so all
                        // goal controls refresh against the same cadence.
                        RealtimeStatisticsManager.GetStatisticsResponse statisticValues = WebController.GetStatisticValues(new Guid(registrationID), RealtimeStatisticsManager.Instance.UpdateIntervalMs, viewId);
                        // Validate locally
                        if (statisticValues.ViewerStatistics != null &&
                            statisticValues.ViewerStatistics.StatisticsResult != null && statisticValues.ViewerStatistics.StatisticsResult.Count > 0)
                        {
                            // Find statistic in view by Id (should be first one in collection)
                            StatResult viewStatistic = statisticValues.ViewerStatistics.StatisticsResult[0];
                            // The first result is tried before searching because the goal view is
                            // expected to hold just this one statistic. The identity check below
                            // guards against that assumption failing.
                            if (null != viewStatistic)
                            {
                                // Verify Id
                                if (viewStatistic.StatID != goalKey.StatisticId || viewStatistic.TargetId != goalKey.TargetId ||
                                    viewStatistic.ParentId != goalKey.ParentId || viewStatistic.StatGroupId != goalKey.Target)
                                {
                                    // Fallback to find (being careful to preserve target id)
                                    viewStatistic = statisticValues.ViewerStatistics.StatisticsResult.Find(goalKey.StatisticId, goalKey.Target, goalKey.TargetId, goalKey.ParentId);
                                }
                            }
                            else
                            {
                                // Fallback to find (being careful to preserve target id)
                                viewStatistic = statisticValues.ViewerStatistics.StatisticsResult.Find(goalKey.StatisticId, goalKey.Target, goalKey.TargetId, goalKey.ParentId);
                            }

                            // Obtain overall control statistic
                            StatLookup dashboardGoalControlStatistic = WebController.ListAllStatistics(true, viewStatistic.StatID).Find((int)viewStatistic.StatID);
                            // If the statistic is no longer configured, nothing is output, and the
                            // client receives an empty string for this poll.
                            if (null != dashboardGoalControlStatistic)
                            {
                                // Bit 128 of the statistic group marks statistics that have a
                                // meaningful system-wide total. Without it, the system target (id
                                // 0) renders as "-" in the else branch below.
                                if (goalKey.TargetId != m_systemHGTargetId || 128 == ((int)dashboardGoalControlStatistic.StatGroup & 128))
                                {
                                    // Round value as per required format
                                    double val = Math.Round((double)viewStatistic.StatValue, m_valueRounding, MidpointRounding.ToEven);

                                    // Evaluate class to apply
                                    string className = "goal_okalarm";
                                    // "Pending" takes priority over alarm colouring. A stale value
                                    // is never shown as critical.
                                    if (!statisticValues.IsValid)
                                    {
                                        className = "goal_pending";
                                    }
                                    else
                                    {
                                        // The cast does not validate the number. An AlarmBehaviour
                                        // value outside the cases below reaches the default and
                                        // throws, which empties the response.
                                        AlarmBehaviour alarmBehaviour = (AlarmBehaviour)dashboardGoalControlStatistic.AlarmType;
                                        // The comparison uses the value after rounding to
                                        // m_valueRounding. For example, with rounding 1, a raw
                                        // value of 4.96 becomes 5.0 and so meets an alarm value of
                                        // 5.
                                        switch (alarmBehaviour)
                                        {
                                            
                                            // Range and MinMessage go critical when the value
                                            // reaches or exceeds the alarm value, which makes the
                                            // boundary itself critical.
                                            case AlarmBehaviour.Range:
                                            case AlarmBehaviour.MinMessage:
                                                if (val >= goalKey.AlarmValue)
                                                {
                                                    className = "goal_criticalalarm";
                                                }
                                                break;
                                            // Default and MaxMessage go critical at or below the
                                            // alarm value, which is the reverse direction of the
                                            // group above.
                                            case AlarmBehaviour.Default
                                                :
                                            case AlarmBehaviour.MaxMessage:
                                                if (val <= goalKey.AlarmValue)
                                                {
                                                    className = "goal_criticalalarm";
                                                }
                                                break;
                                            // These behaviours have no goal threshold, so they
                                            // always stay "goal_okalarm" when the data is valid.
                                            case AlarmBehaviour.Idle:
                                            case AlarmBehaviour.Alert:
                                            case AlarmBehaviour.GaldeviaAgentTime:
                                            case AlarmBehaviour.GaldeviaAuxTime:
                                                break;
                                            default:
                                                throw new ApplicationException("Unhandled alarm type in statistic configuration");
                                        }
                                    }

                                    // Output new associated HTML snippet
                                    int fontSize = m_dashboardGoalTextSize;
                                    // The class and font size come only from server constants and
                                    // the computed class name, never from the context key.
                                    result.Append("<div class='" + className + "' style='line-height:120%;text-align:left;font-size:" + fontSize + "px;'><b>");
                                    // Timespan values are treated as whole seconds. They are
                                    // re-rounded to 0 digits, so the m_valueRounding result above
                                    // is discarded.
                                    if (dashboardGoalControlStatistic.IsTimespan)
                                    {
                                        val = Math.Round((double)viewStatistic.StatValue, 0, MidpointRounding.ToEven);
                                        string timespanSeparator = CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator;
                                        TimeSpan timespan = TimeSpan.FromSeconds(val);

                                        // Hours come from TotalHours, so values beyond a day are
                                        // not wrapped. For example, 3725 s renders as 01:02:05,
                                        // and 90000 s renders as 25:00:00.
                                        result.Append(string.Format("{0:D2}{1}{2:D2}{3}{4:D2}", (int)timespan.TotalHours, timespanSeparator, timespan.Minutes, timespanSeparator, timespan.Seconds));
                                    }
                                    else if (dashboardGoalControlStatistic.IsFloatingPoint)
                                    {
                                        // The floating-point format uses the current thread
                                        // culture set earlier, so the decimal separator follows
                                        // the user's language.
                                        result.Append(val.ToString(m_valueFormatter));
                                    }
                                    else
                                    {
                                        // "F0" prints the already-rounded value with no decimals.
                                        // Because rounding is to-even, 2.5 prints as 2 when
                                        // m_valueRounding is 0.
                                        result.Append(val.ToString("F0"));
                                    }
                                    if (dashboardGoalControlStatistic.IsPercentage)
                                    {
                                        // This compares the full culture name, so only exactly
                                        // "de-DE" gets the space before '%'. Other German cultures
                                        // such as "de-AT" do not.
                                        var culture = CultureInfo.CurrentUICulture.ToString();
                                        if (culture == "de-DE")
                                        {
                                            result.Append(" %");
                                        }
                                        else
                                        {
                                            result.Append("%");
                                        }
                                    }
                                    result.Append("&nbsp;</b></div>");
                                }
                                else
                                {
                                    // System total, non applicable, output default
                                    int fontSize = m_dashboardGoalTextSize;
                                    // This system-total placeholder matches the markup of the real
                                    // value branch, so the client layout is the same either way.
                                    result.Append("<div class='" + "goal_okalarm" + "' style='line-height:120%;text-align:left;font-size:" + fontSize + "px;'><b>");
                                    result.Append("-");
                                    result.Append("&nbsp;</b></div>");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Log and store exception as required but otherwise ignore
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                // Only the last failure is kept, so this static field is shared across all users
                // and callbacks.
                m_dynamicPopulateException = ex;
            }

            // Return update response
            return result.ToString();
        }

        /// <summary>
        /// Web method to supply control contents for Dashboard Ticker control, dynamically updated from client
        /// </summary>
        /// <param name="contextKey">Context Key identifying requested item</param>
        /// <returns>Updated control HTML contents</returns>
        [WebMethod(EnableSession = false)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string DynamicPopulateDashboardTicker(string contextKey)
        {
            // Any exception below leaves a partially built fragment. The catch returns whatever
            // was appended before the failure.
            StringBuilder result = new StringBuilder();
            try
            {
                // Don't do anything if the user has timed out, or there's no context key available, stop the inactivity timer
                if (!SessionState.IsExpired && !string.IsNullOrEmpty(contextKey))
                {
                    // Check that key is greater length than a guid, and marked with a _, otherwise it's the default from the client which we should ignore (dynamic population not ready yet)
                    if (contextKey.Length > Guid.Empty.ToString().Length)
                    {
                        // Ensure correct culture
                        LocalizationHelper.SetThreadPreferredLanguage(HttpContext.Current.Request);

                        // Process alarms as required
                        bool valid = false;
                        bool wallboardMode = false;
                        int viewerIndex = -1;
                        bool criticalAlarmsPresent = false;
                        StatisticValuesCollection alarmStatistValues;
                        RealtimeViewPopulation.AlarmsKey alarmsKey;
                        // ProcessAlarms may throw on a malformed key. Its out values are then
                        // unassigned, but the catch below skips all use of them.
                        RealtimeAlarmsCollection alarms = ProcessAlarms(contextKey, out valid, out wallboardMode, out viewerIndex, out criticalAlarmsPresent, out alarmStatistValues, out alarmsKey);

                        // Add ticker
                        string className = "dashboardAlarm";
                        // A "pending" class is used when any registration's data was invalid,
                        // including the threshold line statistics.
                        if (!valid)
                        {
                            className = "dashboardAlarm_pending";
                        }

                        // Set font size
                        int fontSize = m_dashboardAlarmsTextSize;

                        // Start statistics container, for scrolling
                        result.Append("<div class='" + className + "' style='width:100%;line-height:120%;font-size:" + fontSize + "px;'>");

                        // Regardless of number of alarms, we'd like to create a filler entry, so derive number to display before possible filler or initialization
                        int alarmEntriesToDisplay = Math.Min(alarms.Count, m_dashboardAlarmsTickerEntries);

                        // Initialize sizing and configuration of ticker
                        Ticker tickerDiv = new Ticker();
                        // The ID is fixed so that client script can find and resize the ticker. It
                        // must match WallboardTickerControlID on the client.
                        tickerDiv.ID = WallboardTickerControlID;
                        tickerDiv.ScrollDelay = m_alarmsWallboardDelayMs;
                        tickerDiv.ScrollAmount = m_alarmsWallboardAmountPixels;
                        tickerDiv.Height = Unit.Percentage(100.0);
                        tickerDiv.Width = Unit.Percentage(100.0);
                        tickerDiv.CssClass = className;
                        tickerDiv.PauseOnMouseOver = true;
                        // Slow down ticker if required
                        if (alarmsKey.SlowTicker)
                        {
                            // For example, with the defaults 200 ms and 20 px and a factor of 2,
                            // the ticker moves 10 px every 400 ms, which is a quarter of the
                            // normal speed.
                            tickerDiv.ScrollDelay = (int)(tickerDiv.ScrollDelay * m_mobileTickerSlowFactor);
                            // Reduce scroll amount to achieve slower overall movement
                            tickerDiv.ScrollAmount = (int)(tickerDiv.ScrollAmount / m_mobileTickerSlowFactor);
                        }
                        // Configure loop so that number of alarms displays is equal to session preference (almost)
                        if (null != alarmsKey.TargetQueueIDs && null != alarmsKey.StatisticsIDs)
                        {
                            // The loop count aims to show about m_dashboardAlarmsTickerEntries
                            // items in total. For example, with 20 entries, 4 alarms and 2 queues
                            // × 3 statistics, the loop is 20 / (4 + 6) = 2.
                            tickerDiv.Loop = (int)((float)m_dashboardAlarmsTickerEntries / ((float)(alarmEntriesToDisplay + alarmsKey.TargetQueueIDs.Count * alarmsKey.StatisticsIDs.Count)));
                        }
                        else
                        {
                            // The float result is truncated by the int cast. For example, 20
                            // entries over 3 alarms gives a loop of 6.
                            tickerDiv.Loop = (int)((float)m_dashboardAlarmsTickerEntries / (float)alarmEntriesToDisplay);
                        }

                        // Refine filler
                        StringBuilder stringBuilder = new StringBuilder();
                        // These lookups are loaded lazily and shared by all alarms in this
                        // request, so each list is fetched at most once per call.
                        StatisticsCollection statisticsCollection = null;
                        StatisticsCollection agentStatistics = null;
                        HuntGroupCollection huntGroupCollection = null;
                        AgentCollection csrCollection = null;
                        ActivityCollection activities = null;
                        HuntGroupStateCollection queueStates = null;

                        // Iterate alarms
                        for (int alarmIndex = 0; alarmIndex < alarmEntriesToDisplay; alarmIndex++)
                        {
                            // Alarms arrive sorted in descending order by ProcessAlarms, so the
                            // first entries are the ones kept by the Math.Min cap.
                            RealtimeAlarmsManager.RealtimeAlarm realtimeAlarm = alarms[alarmIndex];

                            // Process alarm statistics
                            RealtimeViewAlarm alarmOutput = null;
                            // Alarms whose group is neither Queue nor Agent leave alarmOutput null
                            // and are skipped silently.
                            if (StatGroup.Queue == realtimeAlarm.StatisticResult.StatGroupId)
                            {
                                if (null == huntGroupCollection)
                                {
                                    // Cache hunt group data
                                    huntGroupCollection = WebController.ListAllHuntGroups(true);
                                    // Queue statistics are listed relative to the system target
                                    // (id 0), which is the parent id used for all queue results in
                                    // this file.
                                    statisticsCollection = WebController.ListAllHuntGroupStatistics(true, m_systemHGTargetId);
                                    queueStates = WebController.ListAllHuntGroupStates(true);
                                }
                                // Process presentation of alarm
                                Uri viewerUrl = m_realtimeViewerUrl;
                                if (alarmsKey.SlowTicker)
                                {
                                    // Don't provide a link in slow mode
                                    viewerUrl = new Uri("#", UriKind.Relative);
                                }
                                // The null builder argument makes RealtimeViewAlarm hold its
                                // output for ToString instead of writing into a shared builder.
                                alarmOutput = new RealtimeViewAlarm(realtimeAlarm, huntGroupCollection, statisticsCollection, queueStates, false, viewerUrl, m_valueFormatter, m_valueRounding, null);
                            }
                            else if (StatGroup.Agent == realtimeAlarm.StatisticResult.StatGroupId)
                            {
                                if (null == csrCollection)
                                {
                                    // Cache agent data
                                    csrCollection = WebController.ListAllCSRs();
                                    // Agent alarms also need the hunt group lookups, which is why
                                    // both caches are filled in this branch.
                                    agentStatistics = WebController.ListAllAgentStatistics(true);
                                    activities = WebController.ListAllCSRActivities(true);
                                }
                                if (null == huntGroupCollection)
                                {
                                    // Cache hunt group data
                                    huntGroupCollection = WebController.ListAllHuntGroups(true);
                                    statisticsCollection = WebController.ListAllHuntGroupStatistics(true, m_systemHGTargetId);
                                    queueStates = WebController.ListAllHuntGroupStates(true);
                                }
                                // Process presentation of alarm
                                Uri viewerUrl = m_realtimeViewerUrl;
                                if (alarmsKey.SlowTicker)
                                {
                                    // Don't provide a link in slow mode
                                    viewerUrl = new Uri("#", UriKind.Relative);
                                }
                                alarmOutput = new RealtimeViewAlarm(realtimeAlarm, csrCollection, huntGroupCollection, agentStatistics, activities, false, viewerUrl, m_valueFormatter, m_valueRounding, null);
                            }
                            // Output
                            if (null != alarmOutput)
                            {
                                // Use new format
                                string output = alarmOutput.ToString();
                                stringBuilder.Append(output);
                                // The non-breaking spaces keep the entries visibly apart in the
                                // scrolling text, because ordinary spaces would collapse in HTML.
                                stringBuilder.Append("&nbsp;&nbsp;&nbsp;&nbsp;");
                            }
                        }

                        // Process queue alarm statistics
                        if (null != alarmStatistValues && null != alarmsKey.TargetQueueIDs && null != alarmsKey.StatisticsIDs)
                        {
                            // The index walks alarmStatistValues in the same queue-by-statistic
                            // order as the loops below. It advances only when the statistic is
                            // still configured, to stay aligned with the registration.
                            int statisticIndex = 0;
                            // Only activities are loaded when the agent cache is empty. The agent
                            // and agent-statistics lists are not needed for queue line rendering.
                            if (null == csrCollection)
                            {
                                // Cache data
                                activities = WebController.ListAllCSRActivities(true);
                            }
                            if (null == huntGroupCollection)
                            {
                                // Cache data
                                huntGroupCollection = WebController.ListAllHuntGroups(true);
                                statisticsCollection = WebController.ListAllHuntGroupStatistics(true, m_systemHGTargetId);
                                queueStates = WebController.ListAllHuntGroupStates(true);
                            }

                            // By queue
                            foreach (int targetId in alarmsKey.TargetQueueIDs)
                            {
                                // Queues removed since the key was built are skipped without
                                // advancing statisticIndex. Later lookups then rely on the Find
                                // fallback rather than the positional guess.
                                HuntGroup huntGroup = huntGroupCollection.Find(targetId);
                                if (null != huntGroup)
                                {
                                    // By stat
                                    foreach (int statisticId in alarmsKey.StatisticsIDs)
                                    {
                                        // Statistics no longer configured are skipped without
                                        // advancing statisticIndex.
                                        StatLookup statistic = statisticsCollection.Find(statisticId);
                                        if (null != statistic)
                                        {
                                            // Fetch statistic value
                                            StatResult registeredStatistic = null;
                                            // The positional read is wrapped because the
                                            // collection indexer is not guaranteed by this code to
                                            // accept every index. A failure only downgrades to the
                                            // Find fallback.
                                            try
                                            {
                                                // The fast path assumes the service returned values
                                                // in the same queue × statistic order as the key's
                                                // lists.
                                                if (alarmStatistValues.Count > statisticIndex)
                                                {
                                                    // Assume optimum order
                                                    registeredStatistic = alarmStatistValues[statisticIndex];
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find realtime statistic for queue alarm");
                                            }
                                            // A positional hit is accepted only when all four
                                            // identity fields match. Otherwise a full search is
                                            // done, so reordering costs speed but not correctness.
                                            if (null != registeredStatistic)
                                            {
                                                // Validate statistic
                                                if (registeredStatistic.StatID != statisticId || registeredStatistic.TargetId != targetId ||
                                                        registeredStatistic.ParentId != m_systemHGTargetId || registeredStatistic.StatGroupId != StatGroup.Queue)
                                                {
                                                    // Fetch properly on mismatch
                                                    registeredStatistic = alarmStatistValues.Find(statisticId, StatGroup.Queue, targetId, m_systemHGTargetId);
                                                }
                                            }
                                            else
                                            {
                                                // Fetch default on failure
                                                registeredStatistic = alarmStatistValues.Find(statisticId, StatGroup.Queue, targetId, m_systemHGTargetId);
                                            }

                                            // If nothing matches, this entry is logged and
                                            // omitted, and no placeholder is added to the ticker
                                            // text.
                                            if (null != registeredStatistic)
                                            {
                                                // Ignore system hunt group for non valid statistic
                                                if (huntGroup.HuntGroupId != m_systemHGTargetId ||
                                                    128 == ((int)statistic.StatGroup & 128))
                                                {
                                                    // Obtain text presentation of statistic
                                                    string textStatistic = RealtimeViewStatistic.Render(registeredStatistic, huntGroup.Name, statistic, activities, queueStates, m_valueRounding, m_valueFormatter);

                                                    // Use new format
                                                    stringBuilder.Append(textStatistic);
                                                    stringBuilder.Append("&nbsp;&nbsp;&nbsp;&nbsp;");
                                                }
                                            }
                                            else
                                            {
                                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find realtime statistic for queue alarm line");
                                            }

                                            // Maintain statistic sequence
                                            statisticIndex++;
                                        }
                                    }
                                }
                            }
                        }

                        // Close ticker and render to output
                        tickerDiv.Text = stringBuilder.ToString();
                        // The Ticker control is rendered outside any page lifecycle, so its markup
                        // comes only from its own properties set above.
                        StringWriter stringWriter = new StringWriter();
                        HtmlTextWriter htmlTextWriter = new HtmlTextWriter(stringWriter);
                        tickerDiv.RenderControl(htmlTextWriter);
                        result.Append(stringWriter.ToString());

                        // Close statistics container
                        result.Append("</div>");
                    }
                }
            }
            catch (Exception ex)
            {
                // Log and store exception as required but otherwise ignore
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                m_dynamicPopulateException = ex;
            }

            // Return update response
            return result.ToString();
        }

        /// <summary>
        /// Web method to supply grid row headings controls contents, dynamically updated from client
        /// </summary>
        /// <param name="contextKey">Context Key identifying requested grid</param>
        /// <returns>Updated grid row headings HTML content</returns>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string DynamicPopulateRowHeading (string contextKey)
        {
            // This response starts with a one-character flag ("1" or "0" from Convert.ToInt16 of a
            // bool), followed by rows separated by RowDelimiter.
            StringBuilder result = new StringBuilder();
            // Session is enabled here because sorted row order and the "updated" flags are read
            // from and written to per-user session state.
            try
            {
                // Don't do anything if the user has timed out, or there's no context key available, stop the inactivity timer
                if (!SessionState.IsExpired && !string.IsNullOrEmpty(contextKey))
                {
                    // Check that key is greater length than a guid, and marked with a _, otherwise it's the default from the client which we should ignore (dynamic population not ready yet)
                    if (contextKey.Length >= Guid.Empty.ToString().Length)
                    {
                        // Extract the guid portion from the context key
                        int delimiterIndex = contextKey.IndexOf(Delimiter);
                        if (-1 == delimiterIndex)
                        {
                            throw new ApplicationException("Unexpected format of dynamic population context key");
                        }
                        contextKey = contextKey.Substring(0, delimiterIndex);

                        // Extract parameters
                        RealtimeViewPopulation.RowHeadingsKey rowHeadingsKey = RealtimeViewPopulation.ParseRowHeadingsKey(contextKey);
                        int viewId = rowHeadingsKey.ViewId;
                        StatGroup target = rowHeadingsKey.Target;
                        int selectedHuntGroupId = rowHeadingsKey.SelectedHuntGroupId;

                        // Obtain cached information to validate against
                        bool sortedValueTargetUpdated = SessionState.GetSortedValueTargetUpdated(target);
                        // The flag tells the client whether the row order changed since the last
                        // heading refresh. It is cleared at the end of this branch.
                        result.Append(Convert.ToInt16(sortedValueTargetUpdated));

                        if (StatGroup.Queue == target)
                        {
                            // Obtain baseline list of hunt groups
                            HuntGroupCollection huntGroupCollection = WebController.ListAllHuntGroups(true);

                            // Obtain relevant list of hunt groups
                            HuntGroupCollection huntGroupsInView = WebController.GetHuntGroupsInView(viewId);

                            // Render head data
                            string toolTip = null;

                            // Iterate displayable items
                            for (int outputIndex = 0; outputIndex < huntGroupsInView.Count; outputIndex++)
                            {
                                // Length > 1 skips the leading flag character, so no delimiter is
                                // written before the first row.
                                if (result.Length > 1)
                                {
                                    // Add delimiter
                                    result.Append(RowDelimiter);
                                }

                                string itemName = null;

                                // Obtain item in view (-2 marks an unset sorted value)
                                int itemId = SessionState.GetSortedValueTarget(outputIndex, target);
                                // -2 marks a slot the values poll has not filled yet. That row
                                // renders as an empty "alarm_unavailable" span, which keeps the
                                // row count intact.
                                if (-2 != itemId)
                                {
                                    // Cache local value
                                    HuntGroup itemHuntGroup = huntGroupCollection.Find(itemId);
                                    if (null != itemHuntGroup)
                                    {
                                        // Extract item name
                                        itemName = itemHuntGroup.Name;
                                    }
                                    else
                                    {
                                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Hunt group not available in view");
                                    }
                                }

                                if (!string.IsNullOrEmpty(itemName))
                                {
                                    // Evaluate
                                    string className;
                                    // The selected hunt group is highlighted by class. Its id
                                    // comes from the context key.
                                    if (selectedHuntGroupId == itemId)
                                    {
                                        // Selected item
                                        className = "gridRowSelected";
                                    }
                                    else
                                    {
                                        // Regular item
                                        className = "gridRowHeader1";
                                    }

                                    // Tool tip apllies to items created by the grid
                                    if (null == toolTip)
                                    {
                                        // The tooltip resource is looked up once per call and
                                        // reused for every row.
                                        toolTip = LocalizationHelper.GetStringResource("INFO_MESSAGE_30");
                                    }
                                    // The name is concatenated into markup unescaped. The whole
                                    // response is HTML-encoded once at the end of the method.
                                    result.Append("<span class='" + className + "' title='" + toolTip + "'>" + itemName + "</span>");
                                }
                                else
                                {
                                    // Output an empty field, for HG not available
                                    result.Append("<span class='alarm_unavailable'>");
                                    // An empty span is still emitted so that the row count matches
                                    // the values grid.
                                    result.Append("</span>");
                                }
                            }
                        }
                        else
                        {
                            // Obtain baseline list of csrs
                            AgentCollection agentCollection = WebController.ListAllCSRs();

                            // Obtain relevant list of agents
                            AgentCollection csrsInView;
                            // A selected hunt group id of 0 means all agents, which matches the
                            // agent branch of DynamicPopulateValues.
                            if (0 == selectedHuntGroupId)
                            {
                                // All
                                csrsInView = WebController.ListAllCSRs();
                            }
                            else
                            {
                                // Specific hunt group
                                csrsInView = WebController.GetCSRsInHuntGroup(selectedHuntGroupId);
                            }

                            // Iterate displayable items
                            for (int outputIndex = 0; outputIndex < csrsInView.Count; outputIndex++)
                            {
                                // Length > 1 again skips the leading flag character.
                                if (result.Length > 1)
                                {
                                    // Add delimiter
                                    result.Append(RowDelimiter);
                                }

                                string itemName = null;

                                // Obtain item in view (-2 marks an unset sorted value)
                                int itemId = SessionState.GetSortedValueTarget(outputIndex, target);
                                if (-2 != itemId)
                                {
                                    // Cache local value
                                    CSR itemCsr = agentCollection.Find(itemId);
                                    if (null != itemCsr)
                                    {
                                        // Extract item name
                                        itemName = itemCsr.AgentUserName;
                                    }
                                    else
                                    {
                                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Agent not available in view");
                                    }
                                }

                                if (!string.IsNullOrEmpty(itemName))
                                {
                                    // Agent rows carry no selection highlight or tooltip, unlike
                                    // queue rows.
                                    result.Append("<span class='gridRowHeader1'>" + itemName + "</span>");
                                }
                                else
                                {
                                    // Output an empty field, for Agent not available
                                    result.Append("<span class='alarm_unavailable'>");
                                    result.Append("</span>");
                                }
                            }
                        }

                        // Mark value target as updated
                        SessionState.SetSortedValueTargetUpdated(target, false);
                    }
                    else
                    {
                        // Show indicator on page that text needs to be updated
                        if (!SessionState.IsExpired)
                        {
                            // A key that is too short still gets a "0" flag, so the client sees
                            // "no change" instead of an empty string.
                            result.Append(Convert.ToInt16(false));
                        }
                    }
                }
                else
                {
                    // Show indicator on page that text needs to be updated
                    if (!SessionState.IsExpired)
                    {
                        // With no session the response stays empty. The client can tell an expired
                        // session apart from "no change".
                        result.Append(Convert.ToInt16(false));
                    }
                }
            }
            catch (Exception ex)
            {
                // Log and store exception as required but otherwise ignore
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                // The encoding below still runs after an exception, so a partial result is
                // returned encoded.
                m_dynamicPopulateException = ex;
            }

            // Content needs to be HTML encoded to reflect use of relatedContent tag, which is URL decoded on output
            string updateResponse = HttpContext.Current.Server.HtmlEncode(result.ToString());

            // Return update response
            return updateResponse;
        }

        /// <summary>
        /// Web method to supply grid data controls contents, dynamically updated from client
        /// </summary>
        /// <param name="contextKey">Context Key identifying requested grid</param>
        /// <returns>Updated grid HTML content</returns>
        [WebMethod (EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string DynamicPopulateValues (string contextKey)
        {
            // The response is "1" or "0" for update-required, then rows split by RowDelimiter and
            // cells by CellDelimiter. For agents, each row ends with StateDelimiter and "1" (show)
            // or "0" (hide).
            StringBuilder result = new StringBuilder();
            // This stays empty on an expired session or any exception, which is distinct from the
            // "0" no-change reply.
            string updateResponse = string.Empty;

            // Capture timing to log web method processing time
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            bool updateRequired = false;

            try
            {
                bool processContent = false;
                StatisticValuesCollection rstatistics = null;
                string userAlarmClass = string.Empty;
                int userId = 0;
                int viewId = 0;
                RealtimeViewComponent.ViewComponent viewComponent = default(RealtimeViewComponent.ViewComponent);
                StatGroup target = default(StatGroup);
                // -2 is the same "unset" sentinel used for sorted targets in session.
                int selectedHuntGroupId = -2;
                int sortStatisticId = SortOffStatisticId;
                SortDirection sortStatisticDirection = SortDirection.Ascending;
                bool cacheableResponse = true;
                bool indicateLoggedOff = false;

                // Don't do anything if the user has timed out, or there's no context key available, stop the inactivity timer
                if (!SessionState.IsExpired && !string.IsNullOrEmpty(contextKey))
                {
                    // Check that key is greater length than a guid, and marked with a _, otherwise it's the default from the client which we should ignore (dynamic population not ready yet)
                    if (contextKey.Length > Guid.Empty.ToString().Length)
                    {
                        // Extract the guid portion from the context key
                        int delimiterIndex = contextKey.IndexOf(Delimiter);
                        if (-1 == delimiterIndex)
                        {
                            throw new ApplicationException("Unexpected format of dynamic population context key");
                        }
                        contextKey = contextKey.Substring(0, delimiterIndex);

                        // Extract parameters
                        RealtimeViewPopulation.CellValuesKey cellValuesKey = RealtimeViewPopulation.ParseCellValuesKey(contextKey);
                        string registrationID = cellValuesKey.RegistrationId;
                        userId = cellValuesKey.UserId;
                        viewId = cellValuesKey.ViewId;
                        viewComponent = cellValuesKey.ViewComponent;
                        target = cellValuesKey.Target;
                        selectedHuntGroupId = cellValuesKey.SelectedHuntGroupId;
                        sortStatisticId = cellValuesKey.SortStatisticId;
                        sortStatisticDirection = cellValuesKey.SortStatisticDirection;
                        // ModificationDetection off means every poll is rendered in full and
                        // session caches are neither read for skipping nor written.
                        cacheableResponse = cellValuesKey.ModificationDetection;
                        indicateLoggedOff = cellValuesKey.IndicateLoggedOff;

                        // Only process when modification detection is off or the criteria match the session
                        int parentId = SessionState.GetRealtimeParentId(target);
                        // With detection on, only the view or hunt group the session currently
                        // tracks is processed. A stale poll from another view gets the
                        // pending/no-update reply.
                        if (!cacheableResponse || (target == StatGroup.Queue && viewId == parentId) || (target == StatGroup.Agent && selectedHuntGroupId == parentId))
                        {
                            processContent = true;
                        }

                        if (processContent)
                        {
                            // This is reset so that content is processed only if statistics are
                            // actually obtained below.
                            processContent = false;

                            // Only process for valid registrations
                            if (!string.IsNullOrEmpty(registrationID))
                            {
                                // Get real time statistics
                                RealtimeStatisticsManager.GetStatisticsResponse realtimeStatisticsResponse = WebController.GetStatisticValues(new Guid(registrationID), RealtimeStatisticsManager.Instance.UpdateIntervalMs, viewId);
                                if (realtimeStatisticsResponse.ViewerStatistics != null)
                                {
                                    // Extract validity
                                    if (!realtimeStatisticsResponse.IsValid)
                                    {
                                        // All content pending
                                        userAlarmClass = "statistic_pending";
                                    }
                                    // Validate locally
                                    if (realtimeStatisticsResponse.ViewerStatistics.StatisticsResult != null)
                                    {
                                        // Extract values
                                        rstatistics = realtimeStatisticsResponse.ViewerStatistics.StatisticsResult;
                                        // An update is required when detection is off, the
                                        // server's ModifiedCount moved past the count the session
                                        // last saw, an alarm was cancelled, or validity flipped.
                                        processContent = true;
                                        // Perform modification detection based on session update count
                                        bool statisticsValid = SessionState.GetStatisticsValid(target);
                                        long statisticsUpdateCount = SessionState.GetStatisticsUpdateCount(target);
                                        updateRequired = 
                                            !cacheableResponse || 
                                            statisticsUpdateCount < realtimeStatisticsResponse.ViewerStatistics.ModifiedCount ||
                                            SessionState.GetAlarmCancelledUpdated(target) ||
                                            !(statisticsValid == realtimeStatisticsResponse.IsValid);

                                        // The session's counters are advanced only in cacheable
                                        // mode, so non-cacheable polls do not suppress a later
                                        // cacheable one.
                                        if (cacheableResponse)
                                        {
                                            // Cache that we've returned valid results up until the server modification time
                                            SessionState.SetStatisticsValid(target, realtimeStatisticsResponse.IsValid);
                                            SessionState.SetStatisticsUpdateCount(target, realtimeStatisticsResponse.ViewerStatistics.ModifiedCount);
                                        }
                                    }
                                }
                                else
                                {
                                    // No data
                                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "No realtime statistics available for statistics grid");
                                    userAlarmClass = "statistic_pending";
                                }
                            }
                            else
                            {
                                // No data
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "No registration Id available for statistics grid");
                                userAlarmClass = "statistic_pending";
                            }
                        }
                        else
                        {
                            // All content pending
                            userAlarmClass = "statistic_pending";
                        }

                        // The cancelled flag is cleared only after it has been folded into
                        // updateRequired above. Moving this earlier would hide a cancellation from
                        // the client.
                        if (cacheableResponse)
                        {
                            // Drop cancelled marker
                            SessionState.SetAlarmCancelledUpdated(target, false);
                        }
                    }
                }

                // From here on, rstatistics is non-null, because processContent was set only
                // together with it.
                if (processContent)
                {
                    // Extract registered statistics from cached result
                    int statisticIndex = 0;
                    int outputIndex = 0;
                    bool statisticSeparatorPresent = false;

                    // Ensure correct culture
                    LocalizationHelper.SetThreadPreferredLanguage(HttpContext.Current.Request);
                    
                    // Process queue data
                    if (target == StatGroup.Queue)
                    {
                        // Get view related criteria
                        HuntGroupCollection huntGroupsInView = WebController.GetHuntGroupsInView(viewId);
                        StatisticsCollection statisticsInView = WebController.GetStatisticsInView(viewId, viewComponent, false);
                        // The first poll stores the target list. Later polls compare against it,
                        // and a changed list skips rendering and only forces an update.
                        if (null == SessionState.GetRealtimeTargets(StatGroup.Queue))
                        {
                            // Cache related list of targets
                            if (cacheableResponse)
                            {
                                SessionState.SetRealtimeTargets(StatGroup.Queue, huntGroupsInView);
                            }
                        }
                        else
                        {
                            // Check list hasn't changed
                            processContent = !cacheableResponse || huntGroupsInView.Equals(SessionState.GetRealtimeTargets(StatGroup.Queue));
                        }

                        if (processContent)
                        {
                            // Fetch sorted index lookup ordered statistics
                            if (SortOffStatisticId != sortStatisticId)
                            {
                                // Obtain sorted set of statistics
                                StatisticValuesCollection statisticsCollection = new StatisticValuesCollection(rstatistics, sortStatisticId, huntGroupsInView);
                                // The values are deep-cloned before sorting, so the shared
                                // statistics result is never reordered in place.
                                statisticsCollection = statisticsCollection.DeepClone();
                                statisticsCollection.Sort(sortStatisticDirection);

                                // Process entries - cell value part
                                try
                                {
                                    int sortOrderIndex = 0;
                                    foreach (HuntGroup outputHuntGroup in huntGroupsInView)
                                    {
                                        StatResult sortedStatistic = null;
                                        if (statisticsCollection.Count > sortOrderIndex)
                                        {
                                            sortedStatistic = statisticsCollection[sortOrderIndex];
                                            // Sorted positions are rewritten into session only
                                            // when an update is already needed or the slot is
                                            // unset. A stable poll keeps the previous order, so
                                            // rows do not jump.
                                            if (updateRequired ||
                                                -2 == SessionState.GetSortedValueTarget(sortOrderIndex, target))
                                            {
                                                if (cacheableResponse)
                                                {
                                                    // The stored target id for each display position is
                                                    // what the value, heading and marker polls all read
                                                    // back.
                                                    SessionState.SetSortedValueTarget(sortOrderIndex, target, sortedStatistic.TargetId);
                                                    // Mark value-target as updated
                                                    SessionState.SetSortedValueTargetUpdated(target, true);
                                                }

                                                // Mark as updated
                                                updateRequired = true;
                                            }
                                        }
                                        else
                                        {
                                            // Fewer sorted values than rows leaves the later
                                            // positions unchanged in session. Those rows then
                                            // render from whatever target they last held, or as
                                            // unavailable if unset.
                                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find sorted value for queue data cell");
                                        }
                                        // Maintain index
                                        sortOrderIndex++;
                                    }
                                }
                                catch (Exception)
                                {
                                    // Log as warning and ignore
                                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find sorted realtime statistic for queue data cell");
                                }
                            }

                            // Initialize cached required criteria
                            ActivityCollection queueActivities = null;
                            HuntGroupStateCollection queueStates = null;

                            // Iterate displayable items
                            foreach (HuntGroup outputHuntGroup in huntGroupsInView)
                            {
                                // Length > 1 relies on at least one cell (more than one character)
                                // having been written before a row separator is needed.
                                if (result.Length > 1)
                                {
                                    // Add delimiter
                                    result.Append(RowDelimiter);
                                    // This flag tells the first cell of the new row not to add a
                                    // cell delimiter after the row delimiter.
                                    statisticSeparatorPresent = true;
                                }

                                // Iterate statistics
                                foreach (StatLookup statistic in statisticsInView)
                                {
                                    StatResult registeredStatistic = null;

                                    // Alternate rendering class
                                    if (!userAlarmClass.Equals("statistic_pending"))
                                    {
                                        // Both branches assign the same empty class, so alternate
                                        // rows are not visually distinguished. An empty class is
                                        // what sends ProcessStatistic down its unwrapped
                                        // plain-value path.
                                        if ((outputIndex % 2) == 0)
                                        {
                                            userAlarmClass = "";
                                        }
                                        else
                                        {
                                            userAlarmClass = "";
                                        }
                                    }

                                    // With sorting off, rows follow view order and the positional
                                    // fast path applies. With sorting on, the row's target comes
                                    // from the session slot for this position.
                                    if (SortOffStatisticId == sortStatisticId)
                                    {
                                        // Now obtain required statistic
                                        try
                                        {
                                            // The fast path assumes rstatistics is ordered by hunt
                                            // group, then statistic, exactly as the grid is
                                            // iterated.
                                            if (rstatistics.Count > statisticIndex)
                                            {
                                                // Assume optimum order
                                                registeredStatistic = rstatistics[statisticIndex];
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            // Log as warning and ignore
                                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find realtime statistic for queue data cell");
                                        }
                                        if (null != registeredStatistic)
                                        {
                                            // Validate statistic
                                            if (registeredStatistic.StatID != statistic.StatId || registeredStatistic.TargetId != outputHuntGroup.HuntGroupId ||
                                                    registeredStatistic.ParentId != m_systemHGTargetId || registeredStatistic.StatGroupId != target)
                                            {
                                                // Fetch properly on mismatch
                                                registeredStatistic = rstatistics.Find(statistic.StatId, target, outputHuntGroup.HuntGroupId, m_systemHGTargetId);
                                            }
                                        }
                                        else
                                        {
                                            // Fetch default on failure
                                            registeredStatistic = rstatistics.Find(statistic.StatId, target, outputHuntGroup.HuntGroupId, m_systemHGTargetId);
                                        }
                                    }
                                    else
                                    {
                                        // Now obtain required statistic
                                        int itemSortId = SessionState.GetSortedValueTarget(outputIndex, target);
                                        // An unset slot leaves registeredStatistic null, and the
                                        // cell renders as unavailable.
                                        if (-2 != itemSortId)
                                        {
                                            // Fetch specifically for unique sorted attribute
                                            registeredStatistic = rstatistics.Find(statistic.StatId, target, itemSortId, m_systemHGTargetId);
                                        }
                                    }

                                    // Every cell except the first cell of a row, and the very
                                    // first cell overall, is preceded by CellDelimiter, so the
                                    // client can split rows into a fixed column count.
                                    if (result.Length > 1 && false == statisticSeparatorPresent)
                                    {
                                        // Require cell delimiter
                                        result.Append(CellDelimiter);
                                    }
                                    if (statisticSeparatorPresent)
                                    {
                                        // Delimiter or row delimiter handled
                                        statisticSeparatorPresent = false;
                                    }

                                    if (null != registeredStatistic)
                                    {
                                        // Obtain required cached result for processing
                                        if (null == queueActivities)
                                        {
                                            // Activities and queue states are fetched only once
                                            // any cell is found, and then reused for the whole
                                            // grid.
                                            queueActivities = WebController.ListAllCSRActivities(true);
                                            queueStates = WebController.ListAllHuntGroupStates(true);
                                        }

                                        // Process statistic
                                        ProcessStatistic(registeredStatistic, statisticsInView, result, false, queueActivities, queueStates, ref userAlarmClass, ref updateRequired);
                                    }
                                    else
                                    {
                                        // That which cannot be found cannot be processed
                                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find realtime statistic for queue statistics grid");
                                        // An empty unavailable cell still counts as a column,
                                        // which keeps the grid aligned.
                                        result.Append("<div class='statistic_unavailable'></div>");
                                    }

                                    // Maintain index
                                    statisticIndex++;
                                }

                                // Maintain row index
                                outputIndex++;
                            }

                            // Mark supervisor alarm class non pending, for grid totals
                            if (!userAlarmClass.Equals("statistic_pending"))
                            {
                                // The totals rows use a "no alarm" class unless the whole response
                                // is pending.
                                userAlarmClass = "statistic_noalarm";
                            }

                            // Process SubTotal and Total of included queues
                            SupervisorView supervisorView = WebController.GetViewForSupervisor(userId, viewId);
                            if (null != supervisorView)
                            {
                                // Check SubTotal configuration
                                if (supervisorView.HasSubTotal && huntGroupsInView.Count > 0)
                                {
                                    // The subtotal row is added only when the view has queues.
                                    // Otherwise its averages would be over nothing.
                                    if (result.Length > 1)
                                    {
                                        // Add delimiter
                                        result.Append(RowDelimiter);
                                        statisticSeparatorPresent = true;
                                    }

                                    // Iterate statistics
                                    foreach (StatLookup statistic in statisticsInView)
                                    {
                                        if (result.Length > 1 && false == statisticSeparatorPresent)
                                        {
                                            // Require cell delimiter
                                            result.Append(CellDelimiter);
                                        }
                                        if (statisticSeparatorPresent)
                                        {
                                            // Delimiter or row delimiter handled
                                            statisticSeparatorPresent = false;
                                        }

                                        // Obtain evaluable collection
                                        StatisticValuesCollection statisticsForCalculation = new StatisticValuesCollection(rstatistics, statistic.StatId, huntGroupsInView);

                                        if (statisticsForCalculation.Count > 0)
                                        {
                                            // Check calculation support
                                            float? subTotalValue = null;
                                            switch (statistic.TotalType)
                                            {
                                                case TotalType.Average:
                                                    // Apply statistical mean
                                                    subTotalValue = statisticsForCalculation.Mean();
                                                    break;
                                                case TotalType.WeightedAverage:
                                                    // Apply statistical weighted mean
                                                    subTotalValue = statisticsForCalculation.WeightedMean(new List<string>(m_weightingAttributeNames));

                                                    // Tweak for percentage value (since weighting may use different factors with other percentages)
                                                    if (0 == subTotalValue && null != subTotalValue && statistic.IsPercentage)
                                                    {
                                                        // Override calculated total to satisfy percentage
                                                        subTotalValue = 100.0f;
                                                    }
                                                    break;
                                                case TotalType.Largest:
                                                    // Apply statistical max
                                                    subTotalValue = statisticsForCalculation.Max();
                                                    break;
                                                case TotalType.Smallest:
                                                    // Apply statistical min
                                                    subTotalValue = statisticsForCalculation.Min();
                                                    break;
                                                case TotalType.Total:
                                                    // Apply statistical sum
                                                    subTotalValue = statisticsForCalculation.Sum();
                                                    break;
                                                // Total types not listed leave the subtotal null,
                                                // and the cell renders as "-".
                                                default:
                                                    break;
                                            }

                                            // Process output result
                                            if (subTotalValue != null)
                                            {
                                                // Round value as per required format
                                                double val = Math.Round((double)subTotalValue, m_valueRounding, MidpointRounding.ToEven);
                                                        
                                                if (statistic.IsTimespan)
                                                {
                                                    // Timespans are rounded to whole seconds before
                                                    // conversion, so fractions never reach the hh:mm:ss
                                                    // output.
                                                    val = Math.Round((double)subTotalValue, 0, MidpointRounding.ToEven);
                                                    string timespanSeparator = CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator;
                                                    TimeSpan timespan = TimeSpan.FromSeconds(val);

                                                    result.Append("<div class='" + userAlarmClass + "' style='font-style:italic;font-weight:bold;'>");
                                                    // Hours use TotalHours, so a subtotal of 90061 s
                                                    // renders as 25:01:01 instead of wrapping at a day.
                                                    result.Append(string.Format("{0:D2}{1}{2:D2}{3}{4:D2}", (int)timespan.TotalHours, timespanSeparator, timespan.Minutes, timespanSeparator, timespan.Seconds));
                                                    result.Append("&nbsp;</div>");
                                                }
                                                else if (statistic.IsFloatingPoint)
                                                {
                                                    result.Append("<div class='" + userAlarmClass + "' style='font-style:italic;font-weight:bold;'>");
                                                    result.Append(val.ToString(m_valueFormatter));
                                                    result.Append("&nbsp;</div>");
                                                }
                                                else
                                                {
                                                    result.Append("<div class='" + userAlarmClass + "' style='font-style:italic;font-weight:bold;'>");
                                                    result.Append(val.ToString("F0"));
                                                    result.Append("&nbsp;</div>");
                                                }
                                            }
                                            else
                                            {
                                                // Provide blank cells
                                                result.Append("<div class='" + userAlarmClass + "' style='font-style:italic;font-weight:bold;'>-&nbsp;</div>");
                                            }
                                        }
                                        else
                                        {
                                            // Provide blank cells
                                            result.Append("<div class='" + userAlarmClass + "' style='font-style:italic;font-weight:bold;'>-&nbsp;</div>");
                                        }
                                    }
                                }

                                // Check Total configuration
                                if (supervisorView.HasTotal && SessionState.SelectedRole != UserRole.Reporting)
                                {
                                    if (result.Length > 1)
                                    {
                                        // Add delimiter
                                        result.Append(RowDelimiter);
                                        statisticSeparatorPresent = true;
                                    }

                                    // Iterate statistics
                                    foreach (StatLookup statistic in statisticsInView)
                                    {
                                        StatResult registeredStatistic = null;

                                        // Alternate rendering class
                                        if (!userAlarmClass.Equals("statistic_pending"))
                                        {
                                            // In the total row the class is reset per cell,
                                            // because ProcessStatistic may have set an alarm class
                                            // on the previous cell.
                                            userAlarmClass = "";
                                        }

                                        if (result.Length > 1 && false == statisticSeparatorPresent)
                                        {
                                            // Require cell delimiter
                                            result.Append(CellDelimiter);
                                        }
                                        if (statisticSeparatorPresent)
                                        {
                                            // Delimiter or row delimiter handled
                                            statisticSeparatorPresent = false;
                                        }

                                        // Only statistics flagged with bit 128 have a server-side
                                        // system total. Others render "-" but still advance
                                        // statisticIndex.
                                        if (128 == ((int)statistic.StatGroup & 128)) // Total has to be derived in the BL based on specified TotalType
                                        {
                                            // Now obtain required statistic
                                            if (rstatistics.Count > statisticIndex)
                                            {
                                                // Assume optimum order
                                                registeredStatistic = rstatistics[statisticIndex];
                                            }
                                            if (null != registeredStatistic)
                                            {
                                                // Validate statistic
                                                if (registeredStatistic.StatID != statistic.StatId || registeredStatistic.TargetId != m_systemHGTargetId ||
                                                        registeredStatistic.ParentId != m_systemHGTargetId || registeredStatistic.StatGroupId != target)
                                                {
                                                    // Fetch properly on mismatch
                                                    registeredStatistic = rstatistics.Find(statistic.StatId, target, m_systemHGTargetId, m_systemHGTargetId);
                                                }
                                            }
                                            else
                                            {
                                                // Fetch default on failure
                                                registeredStatistic = rstatistics.Find(statistic.StatId, target, m_systemHGTargetId, m_systemHGTargetId);
                                            }
                                            if (null != registeredStatistic)
                                            {
                                                // Obtain required cached result for processing
                                                if (null == queueActivities)
                                                {
                                                    queueActivities = WebController.ListAllCSRActivities(true);
                                                    queueStates = WebController.ListAllHuntGroupStates(true);
                                                }

                                                // Process statistic
                                                ProcessStatistic(registeredStatistic, statisticsInView, result, true, queueActivities, queueStates, ref userAlarmClass, ref updateRequired);
                                            }
                                            else
                                            {
                                                // That which cannot be found cannot be processed
                                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find realtime statistic for queue statistics grid, system total row");
                                                result.Append("<div class='statistic_unavailable'></div>");
                                            }
                                        }
                                        else
                                        {
                                            // Provide blank cells
                                            result.Append("<div class='" + userAlarmClass + "' style='font-style:italic;font-weight:bold;'>-&nbsp;</div>");
                                        }

                                        // Maintain index
                                        statisticIndex++;
                                    }
                                }
                            }
                            else
                            {
                                // Unable to find supervisor view
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find supervisor view");
                            }
                        }
                        else
                        {
                            // Targets changed, client requires update
                            updateRequired = true;
                        }
                    }
                    else if (target == StatGroup.Agent)
                    {
                        // Get view related criteria
                        AgentCollection csrsInView;
                        // 0 means all agents. Any other value limits the grid to members of that
                        // hunt group.
                        if (0 == selectedHuntGroupId)
                        {
                            csrsInView = WebController.ListAllCSRs();
                        }
                        else
                        {
                            csrsInView = WebController.GetCSRsInHuntGroup(selectedHuntGroupId);
                        }
                        StatisticsCollection statisticsInView = WebController.GetStatisticsInView(viewId, viewComponent, false);
                        // The agent target list is cached separately from the queue list, so
                        // switching between queue and agent grids does not invalidate either.
                        if (null == SessionState.GetRealtimeTargets(StatGroup.Agent))
                        {
                            // Cache related list of targets
                            if (cacheableResponse)
                            {
                                SessionState.SetRealtimeTargets(StatGroup.Agent, csrsInView);
                            }
                        }
                        else
                        {
                            // Check list hasn't changed
                            processContent = !cacheableResponse || csrsInView.Equals(SessionState.GetRealtimeTargets(StatGroup.Agent));
                        }

                        if (processContent)
                        {
                            // Fetch sorted index lookup ordered statistics
                            if (SortOffStatisticId != sortStatisticId)
                            {
                                // Obtain sorted set of statistics
                                StatisticValuesCollection statisticsCollection;
                                // Sorting by agent state uses the state statistic
                                // (AgentSortStatisticId) with a custom order instead of the
                                // requested direction.
                                if (SortAgentStateStatisticId == sortStatisticId)
                                {
                                    // Specific agent sort required
                                    statisticsCollection = new StatisticValuesCollection(rstatistics, AgentSortStatisticId, csrsInView);

                                    // Need to reconsider in/out agents and take LoggedOff as lowest
                                    Dictionary<int, string> userNames = new Dictionary<int, string>();
                                    foreach (CSR relevantCsr in csrsInView)
                                    {
                                        // Dictionary.Add throws on a duplicate UserId. The catch
                                        // in this method would then abandon the whole response.
                                        userNames.Add(relevantCsr.UserId, relevantCsr.AgentUserName);
                                    }

                                    statisticsCollection = statisticsCollection.DeepClone();
                                    // The logged-off activity id is passed so those agents sort
                                    // lowest. User names are supplied for ordering within a state.
                                    statisticsCollection.Sort(new List<int>(new int[1] { m_activityLoggedOff }), userNames);
                                }
                                else
                                {
                                    // Derive generic statistic
                                    statisticsCollection = new StatisticValuesCollection(rstatistics, sortStatisticId, csrsInView);
                                    statisticsCollection = statisticsCollection.DeepClone();
                                    statisticsCollection.Sort(sortStatisticDirection);
                                }

                                // Process entries - cell value part
                                try
                                {
                                    int sortOrderIndex = 0;
                                    foreach (CSR outputCsr in csrsInView)
                                    {
                                        StatResult sortedStatistic = null;
                                        if (statisticsCollection.Count > sortOrderIndex)
                                        {
                                            sortedStatistic = statisticsCollection[sortOrderIndex];
                                            // The agent sorted slots follow the same rule as
                                            // queues: they are rewritten only when an update is
                                            // needed or the slot is unset.
                                            if (updateRequired ||
                                                -2 == SessionState.GetSortedValueTarget(sortOrderIndex, target))
                                            {
                                                if (cacheableResponse)
                                                {
                                                    SessionState.SetSortedValueTarget(sortOrderIndex, target, sortedStatistic.TargetId);
                                                    // Mark value-target as updated
                                                    SessionState.SetSortedValueTargetUpdated(target, true);
                                                }

                                                // Mark as updated
                                                updateRequired = true;
                                            }
                                        }
                                        else
                                        {
                                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find sorted value for agent data cell");
                                        }
                                        // Maintain index
                                        sortOrderIndex++;
                                    }
                                }
                                catch (Exception)
                                {
                                    // Log as warning and ignore
                                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find sorted realtime statistic for agent data cell");
                                }
                            }

                            // Initialize cached required criteria
                            ActivityCollection csrActivities = null;
                            HuntGroupStateCollection csrStates = null;

                            // Iterate displayable items
                            foreach (CSR outputCsr in csrsInView)
                            {
                                if (result.Length > 1)
                                {
                                    // Add delimiter
                                    result.Append(RowDelimiter);
                                    statisticSeparatorPresent = true;
                                }

                                // The flag defaults to visible. It becomes true only when
                                // indicateLoggedOff is set and the state statistic reports the
                                // logged-off activity.
                                bool itemLoggedOff = false;

                                // Iterate statistics
                                foreach (StatLookup statistic in statisticsInView)
                                {
                                    StatResult registeredStatistic = null;

                                    // Alternate rendering class
                                    if (!userAlarmClass.Equals("statistic_pending"))
                                    {
                                        // Both branches assign the same empty class, as in the
                                        // queue grid.
                                        if ((outputIndex % 2) == 0)
                                        {
                                            userAlarmClass = "";
                                        }
                                        else
                                        {
                                            userAlarmClass = "";
                                        }
                                    }

                                    if (result.Length > 1 && false == statisticSeparatorPresent)
                                    {
                                        // Require cell delimiter
                                        result.Append(CellDelimiter);
                                    }
                                    if (statisticSeparatorPresent)
                                    {
                                        // Delimiter or row delimiter handled
                                        statisticSeparatorPresent = false;
                                    }
                                    
                                    // System total statistics only apply where flagged
                                    if (0 != selectedHuntGroupId || 128 == ((int)statistic.StatGroup & 128))
                                    {
                                        if (SortOffStatisticId == sortStatisticId)
                                        {
                                            // Now obtain required statistic
                                            try
                                            {
                                                // The fast path assumes rstatistics is ordered agent
                                                // by agent, then statistic, under the selected hunt
                                                // group as parent.
                                                if (rstatistics.Count > statisticIndex)
                                                {
                                                    // Assume optimum order
                                                    registeredStatistic = rstatistics[statisticIndex];
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                // Log as warning and ignore
                                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find realtime statistic for agent data cell");
                                            }
                                            if (null != registeredStatistic)
                                            {
                                                // Validate statistic
                                                if (registeredStatistic.StatID != statistic.StatId || registeredStatistic.TargetId != outputCsr.UserId ||
                                                        registeredStatistic.ParentId != selectedHuntGroupId || registeredStatistic.StatGroupId != target)
                                                {
                                                    // Fetch properly on mismatch
                                                    registeredStatistic = rstatistics.Find(statistic.StatId, target, outputCsr.UserId, selectedHuntGroupId);
                                                }
                                            }
                                            else
                                            {
                                                // Fetch default on failure
                                                registeredStatistic = rstatistics.Find(statistic.StatId, target, outputCsr.UserId, selectedHuntGroupId);
                                            }
                                        }
                                        else
                                        {
                                            // Now obtain required statistic
                                            int itemSortId = SessionState.GetSortedValueTarget(outputIndex, target);
                                            // An unset sorted slot leaves the cell unavailable,
                                            // matching the queue grid.
                                            if (-2 != itemSortId)
                                            {
                                                // Fetch specifically for unique sorted attribute
                                                registeredStatistic = rstatistics.Find(statistic.StatId, target, itemSortId, selectedHuntGroupId);
                                            }
                                        }

                                        if (null != registeredStatistic)
                                        {
                                            // Obtain required cached result for processing
                                            if (null == csrActivities)
                                            {
                                                csrActivities = WebController.ListAllCSRActivities(true);
                                                csrStates = WebController.ListAllHuntGroupStates(true);
                                            }

                                            // Process statistic
                                            ProcessStatistic(registeredStatistic, statisticsInView, result, false, csrActivities, csrStates, ref userAlarmClass, ref updateRequired);
                                        }
                                        else
                                        {
                                            // That which cannot be found cannot be processed
                                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find realtime statistic for agent statistics grid");
                                            result.Append("<div class='statistic_unavailable'></div>");
                                        }
                                    }
                                    else
                                    {
                                        // Material cannot be returned
                                        result.Append("<div class='" + userAlarmClass + "'>-&nbsp;</div>");
                                    }

                                    // Maintain index
                                    statisticIndex++;
                                }

                                // Add state delimiter (need to do it per agent)
                                if (indicateLoggedOff)
                                {
                                    // Include state of agent
                                    StatResult registeredStatistic = null;
                                    if (SortOffStatisticId == sortStatisticId)
                                    {
                                        // Now obtain required statistic
                                        registeredStatistic = rstatistics.Find(AgentSortStatisticId, target, outputCsr.UserId, selectedHuntGroupId);
                                    }
                                    else
                                    {
                                        // Now obtain required statistic
                                        int itemSortId = SessionState.GetSortedValueTarget(outputIndex, target);
                                        if (-2 != itemSortId)
                                        {
                                            // Fetch specifically for unique sorted attribute
                                            registeredStatistic = rstatistics.Find(AgentSortStatisticId, target, itemSortId, selectedHuntGroupId);
                                        }
                                    }

                                    // Check for LoggedOff agents
                                    if (null != registeredStatistic && null != registeredStatistic.agState && m_activityLoggedOff == registeredStatistic.agState.ActivityId)
                                    {
                                        itemLoggedOff = true;
                                    }
                                }
                                // The state suffix is always appended for every agent row, even
                                // when indicateLoggedOff is off. The client can rely on it being
                                // present.
                                result.Append(StateDelimiter);
                                if (!itemLoggedOff)
                                {
                                    result.Append("1"); // Show agent
                                }
                                else
                                {
                                    result.Append("0"); // Hide agent
                                }

                                // Maintain row index
                                outputIndex++;
                            }
                        }
                        else
                        {
                            // Targets changed, client requires update
                            updateRequired = true;
                        }
                    }

                    // Log web method update time
                    if (m_debugPageEnabled)
                    {
                        // All three web methods share this lock, so their averages are updated one
                        // at a time.
                        lock (m_syncWebMethodAverageObject)
                        {
                            // Add new value to average
                            if (m_webMethodValuesUpdateCount == long.MaxValue)
                            {
                                m_webMethodValuesUpdateCount = 0;
                                m_webMethodValuesAverageUpdateTimeMs = 0;
                            }
                            m_webMethodValuesUpdateCount = m_webMethodValuesUpdateCount + 1;
                            // This is a running mean. For example, with a count going to 3, a
                            // previous average of 10 ms and a new sample of 16 ms, the result is
                            // (2 × 10 + 16) / 3 = 12 ms.
                            m_webMethodValuesAverageUpdateTimeMs = ((m_webMethodValuesUpdateCount - 1) * m_webMethodValuesAverageUpdateTimeMs + stopWatch.ElapsedMilliseconds) / (m_webMethodValuesUpdateCount);
                        }
                    }

                    // Controls render-final values
                    updateResponse = HttpContext.Current.Server.HtmlEncode(Convert.ToInt16(updateRequired).ToString() + result.ToString());
                }
                else
                {
                    // Guard against odd activity, only allow logic fall through when session has timed out
                    if (!SessionState.IsExpired)
                    {
                        // An unprocessed but live session gets "0", meaning no change. Only an
                        // expired session or an exception produces an empty response.
                        updateResponse = HttpContext.Current.Server.HtmlEncode(Convert.ToInt16(false).ToString());
                    }
                }

            }
            catch (Exception ex)
            {
                // Log and store exception as required but otherwise ignore
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                // updateResponse keeps any value assigned before the exception. Usually it is
                // still empty, because the response is built last.
                m_dynamicPopulateException = ex;
            }

            // Return update response
            return updateResponse;
        }

        /// <summary>
        /// Web method to supply alarms list control contents, dynamically updated from client
        /// </summary>
        /// <param name="contextKey">Context Key identifying requested alarms list</param>
        /// <returns>Updated alarms list HTML content</returns>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string DynamicPopulateAlarmsList(string contextKey)
        {
            // This result is not HTML-encoded, unlike the grid responses, so it is returned as raw
            // markup.
            StringBuilder result = new StringBuilder();

            // Capture timing to log web method processing time
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();

            try
            {
                // Don't do anything if the user has timed out, or there's no context key available, stop the inactivity timer
                if (!SessionState.IsExpired && !string.IsNullOrEmpty(contextKey))
                {
                    // Check that key is greater length than a guid, and marked with a _, otherwise it's the default from the client which we should ignore (dynamic population not ready yet)
                    if (contextKey.Length > Guid.Empty.ToString().Length)
                    {
                        // Ensure correct culture
                        LocalizationHelper.SetThreadPreferredLanguage(HttpContext.Current.Request);

                        // Process alarms as required
                        bool valid = false;
                        bool wallboardMode = false;
                        int viewerIndex = -1;
                        bool criticalAlarmsPresent = false;
                        StatisticValuesCollection alarmStatistValues;
                        RealtimeViewPopulation.AlarmsKey alarmsKey;
                        // ProcessAlarms reads its own registrations from the key. The list and
                        // ticker share its filtering, ordering and critical detection.
                        RealtimeAlarmsCollection alarms = ProcessAlarms(contextKey, out valid, out wallboardMode, out viewerIndex, out criticalAlarmsPresent, out alarmStatistValues, out alarmsKey);

                        // Add list
                        string className = "alarm";
                        if (!valid)
                        {
                            className = "alarm_pending";
                        }

                        // Set font size and height as required
                        int fontSize;
                        string height;
                        // Wallboard mode fills its container. The normal list uses a fixed pixel
                        // height with vertical scrolling.
                        if (wallboardMode)
                        {
                            fontSize = m_alarmsWallboardTextSize;
                            height = "100%";
                        }
                        else
                        {
                            fontSize = m_alarmsTextSize;
                            height = m_alarmsHeightPixels + "px";
                        }

                        // Start wallboard container
                        result.Append("<div class='" + className + "' style='width:100%;overflow-y:auto;overflow-x:hidden;height:" + height + ";line-height:120%;font-size:" + fontSize + "px;'>");

                        // Iterate alarms
                        int alarmEntriesToDisplay = Math.Min(alarms.Count, m_alarmsListEntries);
                        StatisticsCollection statisticsCollection = null;
                        StatisticsCollection agentStatistics = null;
                        HuntGroupCollection huntGroupCollection = null;
                        AgentCollection csrCollection = null;
                        ActivityCollection activities = null;
                        HuntGroupStateCollection queueStates = null;
                        for (int alarmIndex = 0; alarmIndex < alarmEntriesToDisplay; alarmIndex++)
                        {
                            RealtimeAlarmsManager.RealtimeAlarm realtimeAlarm = alarms[alarmIndex];

                            // Process alarm statistics
                            if (StatGroup.Queue == realtimeAlarm.StatisticResult.StatGroupId)
                            {
                                if (null == huntGroupCollection)
                                {
                                    // Cache hunt group data
                                    huntGroupCollection = WebController.ListAllHuntGroups(true);
                                    statisticsCollection = WebController.ListAllHuntGroupStatistics(true, m_systemHGTargetId);
                                    queueStates = WebController.ListAllHuntGroupStates(true);
                                }
                                // Process presentation of alarm
                                new RealtimeViewAlarm(realtimeAlarm, huntGroupCollection, statisticsCollection, queueStates, !wallboardMode, m_realtimeViewerUrl, m_valueFormatter, m_valueRounding, result);
                            }
                            else if (StatGroup.Agent == realtimeAlarm.StatisticResult.StatGroupId)
                            {
                                if (null == csrCollection)
                                {
                                    // Cache agent data
                                    csrCollection = WebController.ListAllCSRs();
                                    agentStatistics = WebController.ListAllAgentStatistics(true);
                                    activities = WebController.ListAllCSRActivities(true);
                                }
                                if (null == huntGroupCollection)
                                {
                                    // Cache hunt group data
                                    huntGroupCollection = WebController.ListAllHuntGroups(true);
                                    statisticsCollection = WebController.ListAllHuntGroupStatistics(true, m_systemHGTargetId);
                                    queueStates = WebController.ListAllHuntGroupStates(true);
                                }
                                // Process presentation of alarm
                                new RealtimeViewAlarm(realtimeAlarm, csrCollection, huntGroupCollection, agentStatistics, activities, !wallboardMode, m_realtimeViewerUrl, m_valueFormatter, m_valueRounding, result);
                            }

                            // Place rule divider
                            result.Append("<div class=\"rule\"></div>");
                        }

                        // Close wallboard alarms marker
                        string audioWallboardMarkerOrPending = "";
                        if (m_alarmsAudioEnabled)
                        {
                            // Audio is cued only on the transition into a critical state for this
                            // viewer. A continuing critical alarm does not repeat the marker on
                            // every poll.
                            if (criticalAlarmsPresent && !SessionState.GetCriticalAlarmPresent(viewerIndex))
                            {
                                // We should play audio
                                audioWallboardMarkerOrPending = "<div id=\"" + CriticalAlarmPresentMarker + "\"/>";
                            }
                        }
                        // The critical state is stored even when audio is disabled, so enabling
                        // audio later does not immediately fire for an old alarm.
                        SessionState.SetCriticalAlarmPresent(viewerIndex, criticalAlarmsPresent);
                        // The marker div is placed inside the container before it closes, so
                        // client script can find it by its fixed id.
                        result.Append(audioWallboardMarkerOrPending);
                        result.Append("</div>");

                        if (m_debugPageEnabled)
                        {
                            // Log web method update time
                            lock (m_syncWebMethodAverageObject)
                            {
                                // Add new value to average
                                if (m_webMethodAlarmListUpdateCount == long.MaxValue)
                                {
                                    m_webMethodAlarmListUpdateCount = 0;
                                    m_webMethodAlarmListAverageUpdateTimeMs = 0;
                                }
                                m_webMethodAlarmListUpdateCount = m_webMethodAlarmListUpdateCount + 1;
                                // This is the same running-mean formula as the values method,
                                // applied to list timings.
                                m_webMethodAlarmListAverageUpdateTimeMs = ((m_webMethodAlarmListUpdateCount - 1) * m_webMethodAlarmListAverageUpdateTimeMs + stopWatch.ElapsedMilliseconds) / (m_webMethodAlarmListUpdateCount);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Log and store exception as required but otherwise ignore
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                m_dynamicPopulateException = ex;
            }

            // Return list
            return result.ToString();
        }

        /// <summary>
        /// Web method to supply alarms ticker control contents, dynamically updated from client
        /// </summary>
        /// <param name="contextKey">Context Key identifying requested alarms ticker</param>
        /// <returns>Updated alarms ticker HTML content</returns>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string DynamicPopulateAlarmsTicker(string contextKey)
        {
            StringBuilder result = new StringBuilder();
            try
            {
                // Don't do anything if the user has timed out, or there's no context key available, stop the inactivity timer
                if (!SessionState.IsExpired && !string.IsNullOrEmpty(contextKey))
                {
                    // Check that key is greater length than a guid, and marked with a _, otherwise it's the default from the client which we should ignore (dynamic population not ready yet)
                    if (contextKey.Length > Guid.Empty.ToString().Length)
                    {
                        // Ensure correct culture
                        LocalizationHelper.SetThreadPreferredLanguage(HttpContext.Current.Request);

                        // Process alarms as required
                        bool valid = false;
                        bool wallboardMode = false;
                        int viewerIndex = -1;
                        bool criticalAlarmsPresent = false;
                        StatisticValuesCollection alarmStatistValues;
                        RealtimeViewPopulation.AlarmsKey alarmsKey;
                        RealtimeAlarmsCollection alarms = ProcessAlarms(contextKey, out valid, out wallboardMode, out viewerIndex, out criticalAlarmsPresent, out alarmStatistValues, out alarmsKey);

                        // Add ticker
                        string className = "alarm";
                        // The ticker uses the "alarm" classes rather than the dashboard ticker's
                        // classes.
                        if (!valid)
                        {
                            className = "alarm_pending";
                        }

                        // Set font size
                        int fontSize;
                        if (wallboardMode)
                        {
                            fontSize = m_alarmsWallboardTextSize;
                        }
                        else
                        {
                            fontSize = m_alarmsTextSize;
                        }

                        // Start statistics container, for scrolling
                        result.Append("<div class='" + className + "' style='width:100%;line-height:120%;font-size:" + fontSize + "px;'>");

                        // Regardless of number of alarms, we'd like to create a filler entry, so derive number to display before possible filler or initialization
                        int alarmEntriesToDisplay = Math.Min(alarms.Count, m_alarmsTickerEntries);

                        // Evaluate and present single entry instead of ticker as required
                        if (!wallboardMode && alarms.Count > 0)
                        {
                            // Done based on simple timer to limit overall update (no need for smooth scrolling, no need to block on modification detection)
                            // Obtain index
                            int tickerIndex = SessionState.GetAlarmsTickerIndex(viewerIndex);

                            // Rollback to start whenever wallboard max ticker entries changes
                            if (tickerIndex >= alarmEntriesToDisplay)
                            {
                                tickerIndex = 0;
                            }

                            // Obtain alarm to display
                            RealtimeAlarmsManager.RealtimeAlarm realtimeAlarm = null;
                            
                            // The indexer access is guarded. A failure leaves realtimeAlarm null,
                            // and this poll shows nothing but the container.
                            try
                            {
                                // Collection is Descending order at this stage
                                realtimeAlarm = alarms[tickerIndex];
                            }
                            catch (Exception)
                            {
                                // Log as warning and ignore
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find latest realtime alarm");
                            }

                            if (null != realtimeAlarm)
                            {
                                // Process alarm statistics
                                result.Append("... ");
                                // The lookups are fetched fresh here rather than cached, because
                                // only one alarm is rendered per poll.
                                if (StatGroup.Queue == realtimeAlarm.StatisticResult.StatGroupId)
                                {
                                    // Process presentation of alarm
                                    new RealtimeViewAlarm(realtimeAlarm, WebController.ListAllHuntGroups(true), WebController.ListAllHuntGroupStatistics(true, m_systemHGTargetId), WebController.ListAllHuntGroupStates(true), true, m_realtimeViewerUrl, m_valueFormatter, m_valueRounding, result);
                                }
                                else if (StatGroup.Agent == realtimeAlarm.StatisticResult.StatGroupId)
                                {
                                    // Process presentation of alarm
                                    new RealtimeViewAlarm(realtimeAlarm, WebController.ListAllCSRs(), WebController.ListAllHuntGroups(true), WebController.ListAllAgentStatistics(true), WebController.ListAllCSRActivities(true), true, m_realtimeViewerUrl, m_valueFormatter, m_valueRounding, result);
                                }
                                result.Append(" ...");
                                
                                // The index advances and wraps at the display cap. For example,
                                // with 3 alarms it runs 0, 1, 2, 0.
                                if (tickerIndex < (alarmEntriesToDisplay - 1))
                                {
                                    // Increment
                                    tickerIndex += 1;

                                    // Update session information
                                    SessionState.SetAlarmsTickerIndex(viewerIndex, tickerIndex);
                                }
                                else
                                {
                                    // Update session information
                                    SessionState.SetAlarmsTickerIndex(viewerIndex, 0);
                                }
                            }
                        }
                        else
                        {
                            // Initialize sizing and configuration of ticker
                            Ticker tickerDiv = new Ticker();
                            tickerDiv.ID = WallboardTickerControlID;
                            tickerDiv.ScrollDelay = m_alarmsWallboardDelayMs;
                            tickerDiv.ScrollAmount = m_alarmsWallboardAmountPixels;
                            tickerDiv.Height = Unit.Percentage(100.0);
                            tickerDiv.Width = Unit.Percentage(100.0);
                            tickerDiv.CssClass = className;
                            // Set loop to be able to scroll through all (number to display, jumps in occasionally) alarms several times
                            tickerDiv.Loop = (int)((float)m_alarmsTickerEntries / (float)alarmEntriesToDisplay);
                            tickerDiv.PauseOnMouseOver = true;

                            // Process alarms
                            StringBuilder stringBuilder = new StringBuilder();
                            StatisticsCollection statisticsCollection = null;
                            StatisticsCollection agentStatistics = null;
                            HuntGroupCollection huntGroupCollection = null;
                            AgentCollection csrCollection = null;
                            ActivityCollection activities = null;
                            HuntGroupStateCollection queueStates = null;
                            for (int alarmIndex = 0; alarmIndex < alarmEntriesToDisplay; alarmIndex++)
                            {
                                RealtimeAlarmsManager.RealtimeAlarm realtimeAlarm = alarms[alarmIndex];

                                // Process alarm statistics
                                RealtimeViewAlarm alarmOutput = null;
                                if (StatGroup.Queue == realtimeAlarm.StatisticResult.StatGroupId)
                                {
                                    if (null == huntGroupCollection)
                                    {
                                        // Cache hunt group data
                                        huntGroupCollection = WebController.ListAllHuntGroups(true);
                                        statisticsCollection = WebController.ListAllHuntGroupStatistics(true, m_systemHGTargetId);
                                        queueStates = WebController.ListAllHuntGroupStates(true);
                                    }
                                    // Process presentation of alarm
                                    alarmOutput = new RealtimeViewAlarm(realtimeAlarm, huntGroupCollection, statisticsCollection, queueStates, false, m_realtimeViewerUrl, m_valueFormatter, m_valueRounding, null);
                                }
                                else if (StatGroup.Agent == realtimeAlarm.StatisticResult.StatGroupId)
                                {
                                    if (null == csrCollection)
                                    {
                                        // Cache agent data
                                        csrCollection = WebController.ListAllCSRs();
                                        agentStatistics = WebController.ListAllAgentStatistics(true);
                                        activities = WebController.ListAllCSRActivities(true);
                                    }
                                    if (null == huntGroupCollection)
                                    {
                                        // Cache hunt group data
                                        huntGroupCollection = WebController.ListAllHuntGroups(true);
                                        statisticsCollection = WebController.ListAllHuntGroupStatistics(true, m_systemHGTargetId);
                                        queueStates = WebController.ListAllHuntGroupStates(true);
                                    }
                                    // Process presentation of alarm
                                    alarmOutput = new RealtimeViewAlarm(realtimeAlarm, csrCollection, huntGroupCollection, agentStatistics, activities, false, m_realtimeViewerUrl, m_valueFormatter, m_valueRounding, null);
                                }

                                // Output
                                if (null != alarmOutput)
                                {
                                    // Use new format
                                    string output = alarmOutput.ToString();
                                    stringBuilder.Append(output);

                                    // Place rule divider
                                    stringBuilder.Append(" ... ");
                                    // One non-breaking space per character of the rendered alarm
                                    // markup pads the gap. Longer entries therefore get a wider
                                    // blank trailing space before the next.
                                    char[] sizerChars = output.ToCharArray();
                                    for (int sizerIndex = 0; sizerIndex < sizerChars.Length; sizerIndex++)
                                    {
                                        stringBuilder.Append("&nbsp;");
                                    }
                                }
                            }

                            // Close ticker and render to output
                            tickerDiv.Text = stringBuilder.ToString();
                            StringWriter stringWriter = new StringWriter();
                            HtmlTextWriter htmlTextWriter = new HtmlTextWriter(stringWriter);
                            tickerDiv.RenderControl(htmlTextWriter);
                            result.Append(stringWriter.ToString());
                        }

                        // Close statistics container
                        result.Append("</div>");
                    }
                }
            }
            catch (Exception ex)
            {
                // Log and store exception as required but otherwise ignore
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                m_dynamicPopulateException = ex;
            }

            // Return update response
            return result.ToString();
        }

        /// <summary>
        /// Web method to supply extended information controls contents, dynamically updated from client
        /// </summary>
        /// <param name="contextKey">Context Key identifying requested controls</param>
        /// <returns>Updated extended information HTML content</returns>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string DynamicPopulateExtendedInformation (string contextKey)
        {
            // The response is HTML-encoded at the end, and rows are separated by RowDelimiter with
            // no leading flag character.
            StringBuilder result = new StringBuilder();

            // Capture timing to log web method processing time
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();

            try
            {
                bool processContent = false;
                StatisticValuesCollection rstatistics = null;
                string userAlarmClass = string.Empty;
                int userId = 0;
                int viewId = 0;
                StatGroup target = default(StatGroup);
                int selectedHuntGroupId = 0;
                int statisticId = 0;
                int sortStatisticId = 0;

                // Don't do anything if the user has timed out, or there's no context key available, stop the inactivity timer
                if (!SessionState.IsExpired && !string.IsNullOrEmpty(contextKey))
                {
                    // Check that key is greater length than a guid, and marked with a _, otherwise it's the default from the client which we should ignore (dynamic population not ready yet)
                    if (contextKey.Length > Guid.Empty.ToString().Length)
                    {
                        // Extract the guid portion from the context key
                        int delimiterIndex = contextKey.IndexOf(Delimiter);
                        if (-1 == delimiterIndex)
                        {
                            throw new ApplicationException("Unexpected format of dynamic population context key");
                        }
                        contextKey = contextKey.Substring(0, delimiterIndex);

                        // Extract parameters
                        RealtimeViewPopulation.ExtendedValuesKey extendedValuesKey = RealtimeViewPopulation.ParseExtendedValuesKey(contextKey);
                        string registrationID = extendedValuesKey.RegistrationId;
                        userId = extendedValuesKey.UserId;
                        viewId = extendedValuesKey.ViewId;
                        target = extendedValuesKey.Target;
                        selectedHuntGroupId = extendedValuesKey.SelectedHuntGroupId;
                        statisticId = extendedValuesKey.StatisticId;
                        sortStatisticId = extendedValuesKey.SortStatisticId;

                        // Only process for valid registrations
                        if (!string.IsNullOrEmpty(registrationID))
                        {
                            // Get real time statistics
                            RealtimeStatisticsManager.GetStatisticsResponse realtimeStatisticsResponse = WebController.GetStatisticValues(new Guid(registrationID), RealtimeMarkerInfoManager.UpdateIntervalMs, viewId);
                            if (realtimeStatisticsResponse.ViewerStatistics != null)
                            {
                                // Extract validity
                                if (!realtimeStatisticsResponse.IsValid)
                                {
                                    // All content pending
                                    userAlarmClass = "alarm_pending";
                                }
                                // Validate locally
                                if (realtimeStatisticsResponse.ViewerStatistics.StatisticsResult != null)
                                {
                                    // Extract values
                                    rstatistics = realtimeStatisticsResponse.ViewerStatistics.StatisticsResult;
                                    processContent = true;
                                }
                            }
                            else
                            {
                                // No data
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "No realtime statistics available for marker info");
                                userAlarmClass = "alarm_pending";
                            }
                        }
                        else
                        {
                            // No data
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, "No registration Id available for marker info");
                            userAlarmClass = "alarm_pending";
                        }
                    }
                }

                if (processContent)
                {
                    // Extract registered statistics from cached result
                    int outputIndex = 0;

                    // Ensure correct culture
                    LocalizationHelper.SetThreadPreferredLanguage(HttpContext.Current.Request);

                    // Process queue data
                    if (target == StatGroup.Queue)
                    {
                        // Get view related criteria
                        HuntGroupCollection huntGroupsInView = WebController.GetHuntGroupsInView(viewId);
                        
                        // Iterate displayable items
                        foreach (HuntGroup outputHuntGroup in huntGroupsInView)
                        {
                            // There is no leading flag here, so > 0 is the right test for "not the
                            // first row".
                            if (result.Length > 0)
                            {
                                // Add delimiter
                                result.Append(RowDelimiter);
                            }

                            StatResult registeredStatistic = null;

                            // Alternate rendering class
                            if (!userAlarmClass.Equals("alarm_pending"))
                            {
                                userAlarmClass = "alarm";
                            }

                            // Obtain required statistic
                            if (SortOffStatisticId == sortStatisticId)
                            {
                                // Obtain specifically for statistic identified
                                registeredStatistic = rstatistics.Find(statisticId, target, outputHuntGroup.HuntGroupId, m_systemHGTargetId);
                            }
                            else
                            {
                                // Obtain specifically for statistic identified
                                int itemSortId = SessionState.GetSortedValueTarget(outputIndex, target);
                                if (-2 != itemSortId)
                                {
                                    // Fetch specifically for unique sorted attribute
                                    registeredStatistic = rstatistics.Find(statisticId, target, itemSortId, m_systemHGTargetId);
                                }
                            }

                            // Safe output of result
                            bool outputProcessed = false;
                            // A statistic without MarkerInfo is treated the same as a missing one
                            // and rendered as unavailable.
                            if (null != registeredStatistic && null != registeredStatistic.MarkerInfo)
                            {
                                // Render cell output
                                result.Append("<div class='" + userAlarmClass + "'>");
                                new RealtimeViewExtendedInformation(registeredStatistic.MarkerInfo, m_valueFormatter, m_valueRounding, result);
                                result.Append("</div>");

                                outputProcessed = true;
                            }
                            if (!outputProcessed)
                            {
                                // That which cannot be found cannot be processed
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find realtime statistic for queue marker info");
                                result.Append("<div class='alarm_unavailable'></div>");
                            }

                            // Maintain index
                            outputIndex++;
                        }

                        // Process SubTotal and Total of included queues
                        SupervisorView supervisorView = WebController.GetViewForSupervisor(userId, viewId);
                        if (null != supervisorView)
                        {
                            // Check SubTotal configuration
                            if (supervisorView.HasSubTotal && huntGroupsInView.Count > 0)
                            {
                                // Only an empty row is emitted for the subtotal, which keeps row
                                // positions aligned with the grid. There is no marker data for
                                // subtotals.
                                if (result.Length > 0)
                                {
                                    // Add delimiter
                                    result.Append(RowDelimiter);
                                }
                            }

                            // Check Total configuration
                            if (supervisorView.HasTotal && SessionState.SelectedRole != UserRole.Reporting)
                            {
                                if (result.Length > 0)
                                {
                                    // Add delimiter
                                    result.Append(RowDelimiter);
                                }

                                // Obtain specifically for statistic identified
                                StatResult registeredStatistic = rstatistics.Find(statisticId, target, m_systemHGTargetId, m_systemHGTargetId);

                                // Safe output of result
                                bool outputProcessed = false;
                                if (null != registeredStatistic && null != registeredStatistic.MarkerInfo)
                                {
                                    // Render cell output
                                    result.Append("<div class='" + userAlarmClass + "'>");
                                    new RealtimeViewExtendedInformation(registeredStatistic.MarkerInfo, m_valueFormatter, m_valueRounding, result);
                                    result.Append("</div>");

                                    outputProcessed = true;
                                }
                                if (!outputProcessed)
                                {
                                    // That which cannot be found cannot be processed
                                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find realtime statistic for queue marker info");
                                    result.Append("<div class='alarm_unavailable'></div>");
                                }
                            }
                        }
                    }
                    else if (target == StatGroup.Agent)
                    {
                        // Get view related criteria
                        AgentCollection csrsInView;
                        // 0 means all agents, matching the agent grid.
                        if (0 == selectedHuntGroupId)
                        {
                            csrsInView = WebController.ListAllCSRs();
                        }
                        else
                        {
                            csrsInView = WebController.GetCSRsInHuntGroup(selectedHuntGroupId);
                        }

                        // Iterate displayable items
                        foreach (CSR outputCsr in csrsInView)
                        {
                            if (result.Length > 0)
                            {
                                // Add delimiter
                                result.Append(RowDelimiter);
                            }

                            StatResult registeredStatistic = null;

                            // Alternate rendering class
                            if (!userAlarmClass.Equals("alarm_pending"))
                            {
                                userAlarmClass = "alarm";
                            }

                            // Obtain required statistic
                            if (SortOffStatisticId == sortStatisticId)
                            {
                                // Obtain specifically for statistic identified
                                registeredStatistic = rstatistics.Find(statisticId, target, outputCsr.UserId, selectedHuntGroupId);
                            }
                            else
                            {
                                // Obtain specifically for statistic identified
                                int itemSortId = SessionState.GetSortedValueTarget(outputIndex, target);
                                if (-2 != itemSortId)
                                {
                                    // Fetch specifically for unique sorted attribute
                                    registeredStatistic = rstatistics.Find(statisticId, target, itemSortId, selectedHuntGroupId);
                                }
                            }

                            // Safe output of result
                            bool outputProcessed = false;
                            if (null != registeredStatistic && null != registeredStatistic.MarkerInfo)
                            {
                                // Render cell output
                                result.Append("<div class='" + userAlarmClass + "'>");
                                new RealtimeViewExtendedInformation(registeredStatistic.MarkerInfo, m_valueFormatter, m_valueRounding, result);
                                result.Append("</div>");

                                outputProcessed = true;
                            }
                            if (!outputProcessed)
                            {
                                // That which cannot be found cannot be processed
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find realtime statistic for agent marker info");
                                result.Append("<div class='alarm_unavailable'></div>");
                            }

                            // Maintain index
                            outputIndex++;
                        }
                    }

                    // Log web method update time
                    if (m_debugPageEnabled)
                    {
                        lock (m_syncWebMethodAverageObject)
                        {
                            // Add new value to average
                            if (m_webMethodMarkerUpdateCount == long.MaxValue)
                            {
                                // The marker counter resets at long.MaxValue, like the other
                                // averages.
                                m_webMethodMarkerUpdateCount = 0;
                                m_webMethodMarkerAverageUpdateTimeMs = 0;
                            }
                            m_webMethodMarkerUpdateCount = m_webMethodMarkerUpdateCount + 1;
                            // This is the same running-mean formula, applied to marker timings.
                            m_webMethodMarkerAverageUpdateTimeMs = ((m_webMethodMarkerUpdateCount - 1) * m_webMethodMarkerAverageUpdateTimeMs + stopWatch.ElapsedMilliseconds) / (m_webMethodMarkerUpdateCount);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Log and store exception as required but otherwise ignore
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                m_dynamicPopulateException = ex;
            }

            // Content needs to be HTML encoded to reflect use of relatedContent tag, which is URL decoded on output
            string updateResponse = HttpContext.Current.Server.HtmlEncode(result.ToString());

            // Return update response
            return updateResponse;
        }

        /// <summary>
        /// Web method to supply printer status for Dashboard control, dynamically updated from client
        /// </summary>
        /// <param name="contextKey">Context Key identifying requested item</param>
        /// <returns>Updated control HTML contents</returns>
        [WebMethod(EnableSession = false)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string DynamicPopulateStatus(string contextKey)
        {
            // Red is the starting value, so a failure before any status is read (such as an
            // exception) returns the red icon.
            string result = "Images/status-red.png";

            try
            {
                // A null worst state at the end of the loop means every counted service is
                // running. It produces the green icon.
                string worstState = null;

                //Get ServiceStatus objects from the BL
                ServiceStatusCollection statusList = ServiceStatusManager.CurrentStatus;

                if (statusList != null)
                {
                    // An empty list means no status has been collected yet, which is shown as the
                    // empty icon rather than as a failure.
                    if (statusList.Count == 0)
                    {
                        //No information is loaded yet.  Show the grey icon.
                        result = "Images/status-empty.gif";
                    }
                    else
                    {
                        SwitchCollection switches = WebController.ListAllSwitches();

                        foreach (var state in statusList)
                        {
                            //For communication state, filter inactive switches
                            if ((state.Service == SystemServiceType.Communication) &&
                                (switches.Find(state.Instance, false) == null))
                            {
                                continue;
                            }

                            //Check running service against communication state for critical (short-circuit)
                            if ((state.CommunicationOpen == ServiceStatusManager.CommunicationState.Unknown) ||
                                (state.CommunicationOpen == ServiceStatusManager.CommunicationState.Unitialized))
                            {
                                if (state.Running == ServiceStatusManager.RunningState.running)
                                {
                                    worstState = "Images/status-red.png";
                                    break;
                                }
                            }
                            
                            switch (state.Running)
                            {
                                //Service running, no change to worst state
                                case ServiceStatusManager.RunningState.running: break;

                                //Service paused, warning
                                case ServiceStatusManager.RunningState.paused:
                                    // Paused sets yellow, unless an earlier entry has already
                                    // set red, which is kept.
                                    if (worstState == null)
                                    {
                                        worstState = "Images/status-yellow.png";
                                    }
                                    break;

                                //Any other state is a failure
                                default:
                                    worstState = "Images/status-red.png";
                                    break;
                            }//End switch (running state)

                        }//End foreach (each service status in list)

                        if (worstState == null)
                        {
                            //If we didn't find a worstState indicator, use the "green" image.
                             result = "Images/status-green.png";
                        }
                        else
                        {
                            //Found problems, show the yellow or red alert.
                            result = worstState;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The failure is only logged. The icon already chosen (red by default) is still
                // returned below.
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, e.ToString());
            }

            //Identify the path for the image.
            result = SiteMapHelper.CreateSitePath(new Uri(result, UriKind.Relative)).ToString();

            // Return update response
            return result;
        }

        /// <summary>
        /// Obtain cell statistic as requested
        /// </summary>
        /// <param name="registeredStatistic">Required statistic</param>
        /// <param name="statistics">Collection of statistics</param>
        /// <param name="returnValue">Cell output to return to client</param>
        /// <param name="boldValue">Indicates value should be bold</param>
        /// <param name="activities">Collection of activities for decoding reason codes</param>
        /// <param name="queueStates">Collection of queue states</param>
        /// <param name="displayClass">Class to apply to content, will be updated if value or alarm related class derived</param>
        /// <param name="modified">Gets whether statistics were determined to have been updated or not</param>
        private static void ProcessStatistic(StatResult registeredStatistic, 
            StatisticsCollection statistics, StringBuilder returnValue, bool boldValue, ActivityCollection activities, HuntGroupStateCollection queueStates, ref string displayClass, ref bool modified)
        {
            // A warning or critical alarm opens a clickable div before the value. This flag makes
            // sure it is closed after the value.
            bool markerPresent = false;

            // Find statistic ID from the whole list, used to evaluate which value to present
            StatLookup statistic = statistics.Find((int)registeredStatistic.StatID);
            // A statistic missing from the view collection writes nothing at all, which leaves an
            // empty cell between delimiters.
            if (null != statistic)
            {
                // Pending cells skip alarm colouring, so stale data is never flagged as alarmed.
                if (null != registeredStatistic.aList && registeredStatistic.aList.Count > 0 && !displayClass.Equals("statistic_pending"))
                {
                    // Look through alarms to see if any are relevant / applicable
                    foreach (AlarmStatusResult alarmStatus in registeredStatistic.aList)
                    {
                        // Check for opportunity to evaluate alarm suppression due to alarm filter to base agent state
                        if (null != alarmStatus.agentTimeInState)
                        {
                            // Alarms filtered to a particular agent or queue state apply only
                            // while the target is in that state. Others are skipped, and the next
                            // alarm is tried.
                            if (null != registeredStatistic.agState)
                            {
                                if (registeredStatistic.agState.ActivityId != (short)alarmStatus.agentTimeInState.agentState)
                                {
                                    // Suppress this
                                    continue;
                                }
                            }
                            else if (null != registeredStatistic.hgState)
                            {
                                if (registeredStatistic.hgState.ActivityId != (short)alarmStatus.agentTimeInState.huntGroupState)
                                {
                                    // Suppress this
                                    continue;
                                }
                            }
                        }

                        // Check alarm group applies to this statistic (4 queue, 2 agent, 128 totals)
                        bool measureAlarmGroup = false;
                        // Bit 4 covers queue alarms on real queues, bit 2 covers agent alarms
                        // within a hunt group, and bit 128 covers the system target (id 0) of
                        // either kind.
                        if ((registeredStatistic.StatGroupId == StatGroup.Queue && registeredStatistic.TargetId != 0 && 4 == ((int)statistic.AlarmGroup & 4)) ||
                            (registeredStatistic.StatGroupId == StatGroup.Agent && registeredStatistic.ParentId != 0 && 2 == ((int)statistic.AlarmGroup & 2)) ||
                            (registeredStatistic.StatGroupId == StatGroup.Queue && registeredStatistic.TargetId == 0 && 128 == ((int)statistic.AlarmGroup & 128)) ||
                            (registeredStatistic.StatGroupId == StatGroup.Agent && registeredStatistic.ParentId == 0 && 128 == ((int)statistic.AlarmGroup & 128)))
                        {
                            measureAlarmGroup = true;
                        }

                        if (measureAlarmGroup)
                        {
                            bool alarmApplies = true;
                            // A cancellation is keyed by alarm, target and parent, so cancelling
                            // one cell does not affect the same alarm on another row.
                            bool cancelledAlarm = SessionState.GetAlarmCancelled(alarmStatus.alarmID, registeredStatistic.TargetId, registeredStatistic.ParentId);
                            if (cancelledAlarm)
                            {
                                // Check value is still  the same 
                                AlarmStatus cancelledStatus = SessionState.GetAlarmCancelledStatus(alarmStatus.alarmID, registeredStatistic.TargetId, registeredStatistic.ParentId);
                                // Do not check timestamps, they may be different between 2 consecutive invocations of Service.GetRealtimeStatistics(), check just the state
                                if (cancelledStatus != alarmStatus.currentStatus)
                                {
                                    // Windback alarm status if cancelled state value has changed
                                    SessionState.SetAlarmCancelled(alarmStatus.alarmID, registeredStatistic.TargetId, registeredStatistic.ParentId, false);
                                }
                                else
                                {
                                    // Mark cell as ignorant of alarm
                                    displayClass = "statistic_cancelledalarm";

                                    // The alarm is suppressed
                                    alarmApplies = false;
                                }
                            }
                            if (alarmApplies)
                            {
                                // Check if warning
                                switch (alarmStatus.currentStatus)
                                {
                                    case AlarmStatus.Warning:
                                        // Mark cell as warning
                                        displayClass = "statistic_warningalarm";
                                        markerPresent = true;

                                        // Include alarm cancellation support
                                        returnValue.Append("<div class='link_button2' onClick='cancelAlarm(" + alarmStatus.alarmID.ToString() + "," + 
                                            registeredStatistic.TargetId + "," + registeredStatistic.ParentId + "," + (int)registeredStatistic.StatGroupId + "," +
                                            (int)alarmStatus.currentStatus + "); return false;'>");
                                        break;
                                    case AlarmStatus.Critical:
                                    case AlarmStatus.MaxCritical:
                                    case AlarmStatus.MinCritical:
                                        // Mark cell as critical
                                        displayClass = "statistic_criticalalarm";
                                        markerPresent = true;

                                        // Include alarm cancellation support
                                        returnValue.Append("<div class='link_button2' onClick='cancelAlarm(" + alarmStatus.alarmID.ToString() + "," +
                                            registeredStatistic.TargetId + "," + registeredStatistic.ParentId + "," + (int)registeredStatistic.StatGroupId + "," +
                                            (int)alarmStatus.currentStatus + "); return false;'>");
                                        break;
                                    case AlarmStatus.OK:
                                    case AlarmStatus.None:
                                        // Ensure not marked as alarmed
                                        displayClass = "statistic_okalarm";
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }

                        // Only the first alarm not suppressed by state is evaluated
                        break;
                    }
                }

                // Check for media value type
                string style = string.Empty;
                if (boldValue)
                {
                    style = "style='font-style:italic;font-weight:bold;'";
                }
                if (null != registeredStatistic.agState)
                {
                    // Check whether to present live or cached value
                    RealtimeViewStateStatistics liveRegisteredStatistics;
                    // A real start date means time in state can be computed live. A MinValue date
                    // means the cached activity list is used for the display.
                    if (DateTime.MinValue != registeredStatistic.agState.StartDate)
                    {
                        // Live value, use fallback agent time in state value evaluation
                        liveRegisteredStatistics = new RealtimeViewStateStatistics(registeredStatistic.agState, (ActivityCollection)null);
                    }
                    else
                    {
                        // Cached value
                        liveRegisteredStatistics = new RealtimeViewStateStatistics(registeredStatistic.agState, activities);
                    }

                    // Derive statistic value to use
                    string value = liveRegisteredStatistics.ToString();

                    // Mark as live area as required
                    if (liveRegisteredStatistics.IncludesTimespan)
                    {
                        // A live duration changes every second without any server update, so the
                        // client is told to redraw.
                        modified = true;
                    }

                    // Contain in display class
                    returnValue.Append("<div class='" + displayClass + "' " + style + ">");
                    returnValue.Append(value);
                    returnValue.Append("&nbsp;</div>");
                }
                else if (null != registeredStatistic.hgState)
                {
                    // Check whether to present live or cached value
                    RealtimeViewStateStatistics liveRegisteredStatistics;
                    if (DateTime.MinValue != registeredStatistic.hgState.StartDate)
                    {
                        // Live value, use fallback agent time in state value evaluation
                        liveRegisteredStatistics = new RealtimeViewStateStatistics(registeredStatistic.hgState, (HuntGroupStateCollection)null);
                    }
                    else
                    {
                        // Cached value
                        liveRegisteredStatistics = new RealtimeViewStateStatistics(registeredStatistic.hgState, queueStates);
                    }

                    // Derive statistic value to use
                    string value = liveRegisteredStatistics.ToString();

                    // Mark as live area as required
                    if (liveRegisteredStatistics.IncludesTimespan)
                    {
                        modified = true;
                    }

                    // Contain in display class
                    returnValue.Append("<div class='" + displayClass + "' " + style + ">");
                    returnValue.Append(value);
                    returnValue.Append("&nbsp;</div>");
                }
                else
                {
                    // Plain values are rounded half-to-even to m_valueRounding digits before
                    // formatting.
                    double val = Math.Round((double)registeredStatistic.StatValue, m_valueRounding, MidpointRounding.ToEven);

                    // Contain in display class
                    if (displayClass.Length == 0 && !boldValue)
                    {
                        if (statistic.IsTimespan)
                        {
                            val = Math.Round((double)registeredStatistic.StatValue, 0, MidpointRounding.ToEven);
                            string timespanSeparator = CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator;
                            TimeSpan timespan = TimeSpan.FromSeconds(val);

                            // Hours come from TotalHours, so the display is hh:mm:ss with no day
                            // wrap. For example, 4000 s renders as 01:06:40.
                            returnValue.Append(string.Format("{0:D2}{1}{2:D2}{3}{4:D2}", (int)timespan.TotalHours, timespanSeparator, timespan.Minutes, timespanSeparator, timespan.Seconds));
                                
                            returnValue.Append("&nbsp;");
                        }
                        else if (statistic.IsFloatingPoint)
                        {
                            returnValue.Append(val.ToString(m_valueFormatter));
                            returnValue.Append("&nbsp;");
                        }
                        else
                        {
                            returnValue.Append(val.ToString("F0"));
                            returnValue.Append("&nbsp;");
                        }
                    }
                    else
                    {
                        if (statistic.IsTimespan)
                        {
                            val = Math.Round((double)registeredStatistic.StatValue, 0, MidpointRounding.ToEven);
                            string timespanSeparator = CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator;
                            TimeSpan timespan = TimeSpan.FromSeconds(val);

                            returnValue.Append("<div class='" + displayClass + "' " + style + ">");
                            returnValue.Append(string.Format("{0:D2}{1}{2:D2}{3}{4:D2}", (int)timespan.TotalHours, timespanSeparator, timespan.Minutes, timespanSeparator, timespan.Seconds));
                                
                            returnValue.Append("&nbsp;");
                            returnValue.Append("</div>");
                        }
                        else if (statistic.IsFloatingPoint)
                        {
                            returnValue.Append("<div class='" + displayClass + "' " + style + ">");
                            returnValue.Append(val.ToString(m_valueFormatter));
                            returnValue.Append("&nbsp;");
                            returnValue.Append("</div>");
                        }
                        else
                        {
                            returnValue.Append("<div class='" + displayClass + "' " + style + ">");
                            returnValue.Append(val.ToString("F0"));
                            returnValue.Append("&nbsp;");
                            returnValue.Append("</div>");
                        }
                    }
                }

                // Close off marker as required
                if (markerPresent)
                {
                    // This closes the cancellation div opened in the alarm switch above, so the
                    // div nesting stays balanced.
                    returnValue.Append("</div>");
                }
            }
        }

        /// <summary>
        /// Process alarms for return value
        /// </summary>
        /// <param name="contextKey">Required alarms parameters</param>
        /// <param name="valid">Gets whether result is chached or live (valid)</param>
        /// <param name="wallboard">Gets whether result is required for the wallboard</param>
        /// <param name="viewerIndex">Gets index of viewer</param>
        /// <param name="criticalPresent">Gets whether a critical alarm is present</param>
        /// <param name="alarmStatisticValues">Gets statistic values found while rendering alarms</param>
        /// <param name="alarmsKey">Gets the relevant key as hit while obtaining alarms</param>
        /// <returns>Process alarms</returns>
        private static RealtimeAlarmsCollection ProcessAlarms (string contextKey, out bool valid, out bool wallboard, out int viewerIndex, out bool criticalPresent, out StatisticValuesCollection alarmStatisticValues, out RealtimeViewPopulation.AlarmsKey alarmsKey)
        {
            // Extract the guid portion from the context key
            int delimiterIndex = contextKey.IndexOf(Delimiter);
            // A missing '_' throws to the calling web method, whose catch produces an empty or
            // partial response.
            if (-1 == delimiterIndex)
            {
                throw new ApplicationException("Unexpected format of dynamic population context key");
            }
            contextKey = contextKey.Substring(0, delimiterIndex);

            // Extract parameters
            alarmsKey = RealtimeViewPopulation.ParseAlarmsKey(contextKey);

            // Initialize alarms to present
            RealtimeAlarmsCollection alarms = new RealtimeAlarmsCollection();

            // Validity tracking
            valid = true;

            // Wallboard detection, viewer index
            wallboard = alarmsKey.WallboardMode;
            viewerIndex = alarmsKey.ViewerIndex;

            // Check for critical alarm marker required
            criticalPresent = false;
            
            // Prepare cached data information
            alarmStatisticValues = null;
            ActivityCollection activities = null;
            HuntGroupStateCollection queueStates = null;

            // Process alarms as required
            foreach (RealtimeViewPopulation.AlarmRegisteredStatistics alarmSetForView in alarmsKey.RegisteredStatisticsSet)
            {
                StatisticValuesCollection registeredStatistics = null;

                // Get real time statistics
                string registrationID = alarmSetForView.RegistrationId;
                if (!string.IsNullOrEmpty(registrationID))
                {
                    // Each registration set is fetched with the interval from the key, so alarm
                    // controls can poll at their own rate.
                    RealtimeStatisticsManager.GetStatisticsResponse realtimeStatisticsResponse = WebController.GetStatisticValues(new Guid(registrationID), alarmsKey.UpdateIntervalMs, alarmSetForView.ViewId);
                    if (realtimeStatisticsResponse.ViewerStatistics != null)
                    {
                        // Extract validity
                        if (!realtimeStatisticsResponse.IsValid)
                        {
                            valid = false;
                        }
                        // Validate locally
                        if (realtimeStatisticsResponse.ViewerStatistics.StatisticsResult != null)
                        {
                            // Extract values
                            registeredStatistics = realtimeStatisticsResponse.ViewerStatistics.StatisticsResult;
                        }
                    }
                    else
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, "No realtime statistics available for alarms");
                        valid = false;
                    }
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "No registration Id for alarms");
                    valid = false;
                }

                // Process results
                if (null != registeredStatistics)
                {
                    // Extract related parameters
                    int registeredStatisticIndex = 0;
                    StatGroup statGroup = alarmSetForView.TargetId;
                    int viewId = alarmSetForView.ViewId;
                    RealtimeViewComponent.ViewComponent viewComponent = alarmSetForView.ViewComponent;

                    // Process queue data
                    if (statGroup == StatGroup.Queue)
                    {
                        // Get view related criteria
                        HuntGroupCollection huntGroupsToProcess = WebController.GetHuntGroupsInView(viewId);
                        StatisticsCollection statisticsToProcess = WebController.GetStatisticsInView(viewId, viewComponent, false);

                        // Iterate displayable items
                        foreach (HuntGroup huntGroupToProcess in huntGroupsToProcess)
                        {
                            // Iterate statistics
                            foreach (StatLookup statisticToProcess in statisticsToProcess)
                            {
                                // Only statistics in the queue alarm group (bit 4) are evaluated.
                                // Others still advance the index at the bottom.
                                if (4 == ((int)statisticToProcess.AlarmGroup & 4)) // Queue alarm group
                                {
                                    // Ignore system hunt group for non valid roll up statistic
                                    if (huntGroupToProcess.HuntGroupId != m_systemHGTargetId ||
                                        128 == ((int)statisticToProcess.AlarmGroup & 128))
                                    {
                                        // Obtain required statistic
                                        StatResult registeredStatistic = null;
                                        try
                                        {
                                            // The fast path assumes the results arrive in hunt
                                            // group, then statistic order, as registered.
                                            if (registeredStatistics.Count > registeredStatisticIndex)
                                            {
                                                // Assume optimum order
                                                registeredStatistic = registeredStatistics[registeredStatisticIndex];
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            // Log as warning and ignore
                                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find realtime statistic for queue alarm");
                                        }
                                        if (null != registeredStatistic)
                                        {
                                            // Validate statistic
                                            if (registeredStatistic.StatID != statisticToProcess.StatId || registeredStatistic.TargetId != huntGroupToProcess.HuntGroupId ||
                                                   registeredStatistic.ParentId != m_systemHGTargetId || registeredStatistic.StatGroupId != statGroup)
                                            {
                                                // Fetch properly on mismatch
                                                registeredStatistic = registeredStatistics.Find(statisticToProcess.StatId, statGroup, huntGroupToProcess.HuntGroupId, m_systemHGTargetId);
                                            }
                                        }
                                        else
                                        {
                                            // Fetch default on failure
                                            registeredStatistic = registeredStatistics.Find(statisticToProcess.StatId, statGroup, huntGroupToProcess.HuntGroupId, m_systemHGTargetId);
                                        }

                                        if (null != registeredStatistic)
                                        {
                                            // Obtain required cached result for processing
                                            if (null == activities)
                                            {
                                                activities = WebController.ListAllCSRActivities(true);
                                                queueStates = WebController.ListAllHuntGroupStates(true);
                                            }

                                            // Process alarms
                                            bool criticalAlarmsPresent;
                                            // Each statistic can add at most one alarm per alarm
                                            // status entry. Critical detection is ORed across all
                                            // statistics.
                                            ProcessAlarm(alarms, registeredStatistic, alarmSetForView, activities, queueStates, out criticalAlarmsPresent);
                                            if (criticalAlarmsPresent)
                                            {
                                                criticalPresent = true;
                                            }
                                        }
                                        else
                                        {
                                            // That which cannot be found cannot be processed
                                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find realtime statistic for queue alarm line");
                                        }
                                    }
                                }

                                // This increments for every statistic, including skipped ones, to
                                // stay aligned with the registration order.
                                registeredStatisticIndex++;
                            }
                        }
                    }
                    else if (statGroup == StatGroup.Agent)
                    {
                        // Get view related criteria
                        int masterHuntGroupId = alarmSetForView.AgentHuntGroupId;
                        // Agent alarms use the agent hunt group from the key, not the grid's
                        // selected hunt group.
                        AgentCollection csrsToProcess = WebController.GetCSRsInHuntGroup(masterHuntGroupId);
                        StatisticsCollection statisticsToProcess = WebController.GetStatisticsInView(viewId, viewComponent, false);

                        // Iterate displayable items
                        foreach (CSR csrToProcess in csrsToProcess)
                        {
                            // Iterate statistics
                            foreach (StatLookup statisticToProcess in statisticsToProcess)
                            {
                                // Only statistics in the agent alarm group (bit 2) are evaluated.
                                if (2 == ((int)statisticToProcess.AlarmGroup & 2)) // Agent alarm group
                                {
                                    // Ignore System Total for a non valid roll up statistic
                                    if (masterHuntGroupId != m_systemHGTargetId || 128 == ((int)statisticToProcess.AlarmGroup & 128))
                                    {
                                        // Obtain required statistic
                                        StatResult registeredStatistic = null;
                                        try
                                        {
                                            if (registeredStatistics.Count > registeredStatisticIndex)
                                            {
                                                // Assume optimum order
                                                registeredStatistic = registeredStatistics[registeredStatisticIndex];
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            // Log as warning and ignore
                                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find realtime statistic for agent alarm");
                                        }
                                        if (null != registeredStatistic)
                                        {
                                            // Validate statistic
                                            if (registeredStatistic.StatID != statisticToProcess.StatId || registeredStatistic.TargetId != csrToProcess.UserId ||
                                                   registeredStatistic.ParentId != masterHuntGroupId || registeredStatistic.StatGroupId != statGroup)
                                            {
                                                // Fetch properly on mismatch
                                                registeredStatistic = registeredStatistics.Find(statisticToProcess.StatId, statGroup, csrToProcess.UserId, masterHuntGroupId);
                                            }
                                        }
                                        else
                                        {
                                            // Fetch default on failure
                                            registeredStatistic = registeredStatistics.Find(statisticToProcess.StatId, statGroup, csrToProcess.UserId, masterHuntGroupId);
                                        }
                                        if (null != registeredStatistic)
                                        {
                                            // Obtain required cached result for processing
                                            if (null == activities)
                                            {
                                                activities = WebController.ListAllCSRActivities(true);
                                                queueStates = WebController.ListAllHuntGroupStates(true);
                                            }

                                            // Process alarms
                                            bool criticalAlarmsPresent;
                                            ProcessAlarm(alarms, registeredStatistic, alarmSetForView, activities, queueStates, out criticalAlarmsPresent);
                                            if (criticalAlarmsPresent)
                                            {
                                                criticalPresent = true;
                                            }
                                        }
                                        else
                                        {
                                            // That which cannot be found cannot be processed
                                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find realtime statistic for agent alarm line");
                                        }
                                    }
                                }

                                // This increments for every statistic, as in the queue loop.
                                registeredStatisticIndex++;
                            }
                        }
                    }
                }
            }

            // Sort alarm list
            alarms.Sort(SortDirection.Descending);

            // Process alarm threshold line statistics, as required
            if (!string.IsNullOrEmpty(alarmsKey.StatisticsRegistrationID))
            {
                // The threshold line statistics are fetched after the alarms. Their invalidity
                // also marks the whole result pending.
                RealtimeStatisticsManager.GetStatisticsResponse realtimeStatisticsResponse = WebController.GetStatisticValues(new Guid(alarmsKey.StatisticsRegistrationID), alarmsKey.UpdateIntervalMs, alarmsKey.StatisticsViewID);
                if (realtimeStatisticsResponse.ViewerStatistics != null)
                {
                    // Extract validity
                    if (!realtimeStatisticsResponse.IsValid)
                    {
                        valid = false;
                    }
                    // Validate locally
                    if (realtimeStatisticsResponse.ViewerStatistics.StatisticsResult != null)
                    {
                        // Extract values
                        alarmStatisticValues = realtimeStatisticsResponse.ViewerStatistics.StatisticsResult;
                    }
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "No realtime statistics available for alarm statistics");
                    valid = false;
                }
            }

            // Return alarms
            return alarms;
        }

        /// <summary>
        /// Process alarm for return value
        /// </summary>
        /// <param name="alarms">Collection of alarms</param>
        /// <param name="registeredStatistic">Statistic involved in alarm</param>
        /// <param name="registeredStatisticsSet">Statistic set in overall view</param>
        /// <param name="activities">Collection of activities for decoding reason codes</param>
        /// <param name="queueStates">Collection of queue states</param>
        /// <param name="critical">Gets whether critical alarm present</param>
        private static void ProcessAlarm (ICollection<RealtimeAlarmsManager.RealtimeAlarm> alarms, StatResult registeredStatistic, RealtimeViewPopulation.AlarmRegisteredStatistics registeredStatisticsSet, ActivityCollection activities, HuntGroupStateCollection queueStates, out bool critical)
        {
            // This is reset per call, so the caller must OR the results across statistics itself.
            critical = false;

            // Process alarms condition
            if (null != registeredStatistic.aList && registeredStatistic.aList.Count > 0)
            {
                // Look through alarms to see if any are relevant / applicable
                foreach (AlarmStatusResult alarmStatus in registeredStatistic.aList)
                {
                    // Check for opportunity to evaluate alarm suppression due to alarm filter to base agent state
                    if (null != alarmStatus.agentTimeInState)
                    {
                        // Alarms filtered by state apply only while the target is in the matching
                        // agent or queue state, as in ProcessStatistic.
                        if (null != registeredStatistic.agState)
                        {
                            if (registeredStatistic.agState.ActivityId != (short)alarmStatus.agentTimeInState.agentState)
                            {
                                // Suppress this
                                continue;
                            }
                        }
                        else if (null != registeredStatistic.hgState)
                        {
                            if (registeredStatistic.hgState.ActivityId != (short)alarmStatus.agentTimeInState.huntGroupState)
                            {
                                // Suppress this
                                continue;
                            }
                        }
                    }

                    // Check whether marker exists
                    AlarmStatus markerStatus = default(AlarmStatus);
                    bool cancelledAlarm = SessionState.GetAlarmCancelled(alarmStatus.alarmID, registeredStatistic.TargetId, registeredStatistic.ParentId);
                    if (cancelledAlarm)
                    {
                        // Check value is still  the same 
                        markerStatus = SessionState.GetAlarmCancelledStatus(alarmStatus.alarmID, registeredStatistic.TargetId, registeredStatistic.ParentId);
                    }
                    // A cancelled alarm is left out of the list until its status changes, which
                    // matches how the grid treats cancellations.
                    if (markerStatus != alarmStatus.currentStatus)
                    {
                        switch (alarmStatus.currentStatus)
                        {
                            // Unlike ProcessStatistic, every status entry here is checked, so one
                            // statistic can contribute several alarms.
                            case AlarmStatus.Warning:
                            case AlarmStatus.Critical:
                            case AlarmStatus.MaxCritical:
                            case AlarmStatus.MinCritical:
                                // Obtain required alarm
                                RealtimeAlarmsManager.RealtimeAlarm realtimeAlarm = new RealtimeAlarmsManager.RealtimeAlarm();
                                realtimeAlarm.StatusResult = alarmStatus;
                                realtimeAlarm.StatisticResult = registeredStatistic;
                                realtimeAlarm.ViewIndex = registeredStatisticsSet.ViewIndex;

                                // Provide display value for agent or super
                                if (null != alarmStatus.agentTimeInState)
                                {
                                    RealtimeViewStateStatistics liveRegisteredStatistics = null;
                                    // Aux-time alarms show the queue's time in state. Agent-time
                                    // alarms show the agent's time in state.
                                    if (AlarmBehaviour.GaldeviaAuxTime == alarmStatus.alarmBehaviour)
                                    {
                                        // Aux time for queue state
                                        if (null != registeredStatistic.hgState && DateTime.MinValue != registeredStatistic.hgState.StartDate)
                                        {
                                            // Live value, use fallback agent time in aux evaluation
                                            liveRegisteredStatistics = new RealtimeViewStateStatistics(registeredStatistic.hgState, (HuntGroupStateCollection)null);
                                        }
                                        else
                                        {
                                            // Cached value
                                            liveRegisteredStatistics = new RealtimeViewStateStatistics(registeredStatistic.hgState, queueStates);
                                        }
                                    }
                                    else if (AlarmBehaviour.GaldeviaAgentTime == alarmStatus.alarmBehaviour)
                                    {
                                        // Agent time in state
                                        if (null != registeredStatistic.agState && DateTime.MinValue != registeredStatistic.agState.StartDate)
                                        {
                                            // Live value, use fallback agent time in aux evaluation
                                            liveRegisteredStatistics = new RealtimeViewStateStatistics(registeredStatistic.agState, (ActivityCollection)null);
                                        }
                                        else
                                        {
                                            // Cached value
                                            liveRegisteredStatistics = new RealtimeViewStateStatistics(registeredStatistic.agState, activities);
                                        }
                                    }

                                    // Other behaviours leave FormattedCurrentValue unset, so the
                                    // alarm renders from its raw value.
                                    if (null != liveRegisteredStatistics)
                                    {
                                        // Derive statistic value to use
                                        string value = liveRegisteredStatistics.ToString();
                                        realtimeAlarm.FormattedCurrentValue = value;
                                    }
                                }

                                // Store alarm
                                alarms.Add(realtimeAlarm);

                                // Check for critical alarm marker
                                if (alarmStatus.currentStatus != AlarmStatus.Warning)
                                {
                                    critical = true;
                                }
                                break;
                            case AlarmStatus.OK:
                            case AlarmStatus.None:
                                // No alarm
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
    }//End Class DynamicPopulate
}//End namespace Galdevia.SBCC.WebClient.FrontEnd
