/*
 * Lets a user pick a hunt group, optionally an agent, a statistic, a call scope, a time frame and
 * a chart type, and then shows a graph image that a timer keeps reloading. Start builds an image
 * URL to RealtimeGraphEngine.aspx from the current selections and enables the timer; each tick
 * rebuilds that URL with a fresh random number. Stop, or a new Start, first calls Close to drop
 * the registration held in session. Session keys carry the GUID from the query string, so each
 * graph instance has its own entries. Display settings are read from appSettings once per
 * application domain, and the chosen statistic's value kind travels across postbacks in ViewState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.Diagnostics;
using AjaxControlToolkit;
using FlanCtrl = Flan.Controls;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
	/// <summary>
	/// RealtimeGraph web user control
	/// </summary>
    public partial class RealtimeGraph : System.Web.UI.UserControl
    {
        /// <summary>
        /// When true, choosing a statistic also resets the scope check boxes to that statistic's
        /// defaults. btnStop_Click clears it for one request so the user's scope choices survive
        /// the refresh; as an instance field it is true again on the next request.
        /// </summary>
        private Boolean mSetScopeEnabled = true;
        /// <summary>
        /// Base name of the session key that holds the registration ID. Page_Load appends the
        /// query-string GUID, so GUID abc gives RealtimeRegistrationIdabc.
        /// </summary>
        private string mSessionRealtimeRegistrationIdKey = "RealtimeRegistrationId";
        /// <summary>
        /// Base name of the session key for stored graph values; it gets the same GUID suffix and
        /// is cleared before each new start.
        /// </summary>
        private string mSessionRealtimeGraphValuesKey = "RealtimeGraphValues";
        /// <summary>
        /// Set only in the static constructor, to the default or the appSettings value, and shared
        /// by every instance.
        /// </summary>
        private static readonly int mMaxDataPoints;
        private static readonly int mImageWidthPixels;
        private static readonly int mImageHeightPixels;
        private static readonly String mValueFormatter;
        private static readonly int mValueRounding;
        /// <summary>
        /// Exclusive upper bound for GenerateNumber, so the number in the URL falls in 1 to 99999.
        /// </summary>
        private const int mUrlKeyRandomMax = 100000;
        /// <summary>
        /// With the default of 360 points, a one-hour frame polls every 3600 / 360 = 10 seconds.
        /// </summary>
        private const int mDefaultMaxDataPoints = 360;
        private const int mDefaultImageWidthPixels = 750;
        private const int mDefaultImageHeightPixels = 500;
        private const String mDefaultValueFormatter = "0.0";
        private const int mDefaultValueRounding = 1;
        /// <summary>
        /// Largest time frame offered. At 8 hours with 360 points, the poll interval is 28800 / 360
        /// = 80 seconds.
        /// </summary>
        private const int mMaxHours = 8;
        /// <summary>
        /// ViewState keys for the chosen statistic's value kind, read whenever the image URL is
        /// built.
        /// </summary>
        private const string mViewstateFloatingPointStateKey = "FloatingPoint";
        private const string mViewstatePercentageStateKey = "Percentage";
        private const string mViewstateTimespanStateKey = "Timespan";

        public const int SECONDS_IN_HOUR = 3600;
        public const int MILLSECONDS_IN_SECOND = 1000;
        public const int MILLSECONDS_IN_MINUTE = 60000;
        public const int X_AXIS_MINUTES_TO_RENDER_SECONDS = 2;
        /// <summary>
        /// Same text as the starting values of the per-instance session keys above.
        /// </summary>
        public const string SessionRealtimeRegistrationIdKeyPrefix = "RealtimeRegistrationId";
        public const string SessionRealtimeGraphValuesKeyPrefix = "RealtimeGraphValues";

        /// <summary>
        /// GUID read from the query string on each load and also passed on in the image URL.
        /// </summary>
        private string mGuid;

        /// <summary>
        /// Defines the available graph types
        /// </summary>
        public enum GraphType
        {
            /// <summary>
            /// SetupFixedOptions counts the member names and uses each count 1 to N as a value, so
            /// it assumes the values run from 1 without gaps.
            /// </summary>
            Line = 1, 
            Area, 
            Point, 
            Spline, 
            Bar, 
            Line3D, 
            Area3D, 
            Point3D,
            Spline3D,
            Bar3D
        } ;

        /// <summary>
        /// Maximum data points
        /// </summary>
        public static int MaxDataPoints
        {
            get { return mMaxDataPoints; }
        }

        /// <summary>
        /// Image width in pixels
        /// </summary>
        public static int ImageWidthPixels
        {
            get { return mImageWidthPixels; }
        }

        /// <summary>
        /// Image height in pixels
        /// </summary>
        public static int ImageHeightPixels
        {
            get { return mImageHeightPixels; }
        }

        /// <summary>
        /// Formatter for the statistic values
        /// </summary>
        public static String ValueFormatter
        {
            get { return mValueFormatter; }
        }

        /// <summary>
        /// Number of decimal places for the statistic values
        /// </summary>
        public static int ValueRounding
        {
            get { return mValueRounding; }
        }

        #region Initialisation

        /// <summary>
        /// Static constructor
        /// </summary>
        static RealtimeGraph()
        {
            // Defaults are assigned first. A setting that is missing, or that comes after one that
            // fails to parse, keeps its built-in value.
            mMaxDataPoints = mDefaultMaxDataPoints;
            mImageWidthPixels = mDefaultImageWidthPixels;
            mImageHeightPixels = mDefaultImageHeightPixels;
            mValueFormatter = mDefaultValueFormatter;
            mValueRounding = 1;

            try
            {
                // Each key is optional. A present but non-numeric value makes int.Parse throw,
                // which ends the block: that setting and the later ones keep their defaults, while
                // the earlier ones keep their parsed values.
                if (System.Configuration.ConfigurationManager.AppSettings["GraphViewerMaximumDataPointCount"] != null)
                {
                    mMaxDataPoints = int.Parse(System.Configuration.ConfigurationManager.AppSettings["GraphViewerMaximumDataPointCount"]);
                }

                if (System.Configuration.ConfigurationManager.AppSettings["GraphViewerImageWidthPixels"] != null)
                {
                    mImageWidthPixels = int.Parse(System.Configuration.ConfigurationManager.AppSettings["GraphViewerImageWidthPixels"]);
                }

                if (System.Configuration.ConfigurationManager.AppSettings["GraphViewerImageHeightPixels"] != null)
                {
                    mImageHeightPixels = int.Parse(System.Configuration.ConfigurationManager.AppSettings["GraphViewerImageHeightPixels"]);
                }

                if (System.Configuration.ConfigurationManager.AppSettings["ViewerStatisticFormatter"] != null)
                {
                    mValueFormatter = System.Configuration.ConfigurationManager.AppSettings["ViewerStatisticFormatter"];
                }

                if (System.Configuration.ConfigurationManager.AppSettings["ViewerStatisticRounding"] != null)
                {
                    mValueRounding = int.Parse(System.Configuration.ConfigurationManager.AppSettings["ViewerStatisticRounding"]);
                }
            }
            catch (Exception ex)
            {
                // The failure is logged and reported rather than rethrown, so the type still
                // initialises with the values already assigned.
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Override OnInit
        /// </summary>
        /// <param name="e">The event args</param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            this.Load += new EventHandler(Page_Load);
        }

        /// <summary>
        /// Page load event handler
        /// </summary>
        /// <param name="sender">Notifying object</param>
        /// <param name="e">The event args</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The GUID is required because it is appended to both session key names. When it
                // is absent, the exception below ends the load before any control is filled.
                mGuid = Request.QueryString["GUID"];

                if (!string.IsNullOrEmpty(mGuid))
                {
                    // The keys are built on every request because each new control instance starts
                    // with the base names again.
                    mSessionRealtimeRegistrationIdKey += mGuid;
                    mSessionRealtimeGraphValuesKey += mGuid;
                }
                else
                {
                    throw new ApplicationException("Realtime graph GUID was not supplied");
                }

                SetUpLocalisedStrings();

                // The lists are filled only on the first request; on postbacks their items and
                // selections come back from the controls' saved state.
                if (!IsPostBack)
                {
                    // A first load clears any registration left in session under the same GUID,
                    // for example after a reload while a graph was running.
                    this.Close();

                    LoadHuntGroups();
                    SetupFixedOptions();
                    AjaxControlToolkit.Utility.SetFocusOnLoad(drpHuntgroup);
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                this.ReportControlError(ex);
            }
        }

        /// <summary>
        /// Stops image being refreshed and clears down data
        /// </summary>
        public void Close()
        {
            try
            {
                // Has no effect when no registration is stored, so calling Close before any Start,
                // or calling it twice, does nothing.
                if (SessionStateManager.Get(mSessionRealtimeRegistrationIdKey) != null)
                {
                    Guid registrationId = (Guid)SessionStateManager.Get(mSessionRealtimeRegistrationIdKey);

                    // Graph Engine uses Entry key to fetch registration ID, remove entry
                    WebController.RemoveViewerStatistics(registrationId);

                    // Nulling the entry makes a later Close skip the removal call.
                    SessionStateManager.Set(mSessionRealtimeRegistrationIdKey, null);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and reported but not rethrown, so callers such as
                // btnSubmit_Click go on to start a new graph.
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                this.ReportControlError(ex);
            }
        }

        /// <summary>
        /// Stored as a string in ViewState so it survives postbacks, and a missing entry reads as
        /// false. It is set when a statistic is chosen and sent as Float in the image URL.
        /// </summary>
        private bool IsFloatingPoint
        {
            get
            {
                return ViewState[mViewstateFloatingPointStateKey] != null && bool.Parse(ViewState[mViewstateFloatingPointStateKey].ToString());
            }
            set
            {
                ViewState[mViewstateFloatingPointStateKey] = value.ToString();
            }
        }

        /// <summary>
        /// Same storage rule as IsFloatingPoint; sent as Percent.
        /// </summary>
        private bool IsPercentage
        {
            get
            {
                return ViewState[mViewstatePercentageStateKey] != null && bool.Parse(ViewState[mViewstatePercentageStateKey].ToString());
            }
            set
            {
                ViewState[mViewstatePercentageStateKey] = value.ToString();
            }
        }

        /// <summary>
        /// Same storage rule as IsFloatingPoint; sent as Timespan.
        /// </summary>
        private bool IsTimespan
        {
            get
            {
                return ViewState[mViewstateTimespanStateKey] != null && bool.Parse(ViewState[mViewstateTimespanStateKey].ToString());
            }
            set
            {
                ViewState[mViewstateTimespanStateKey] = value.ToString();
            }
        }

        #endregion

        #region Controls population methods

        private void LoadHuntGroups()
        {
            bool isIndirectAssociationsAllowed = false;
            // The indirect-associations flag is passed as true only for the SuperAdmin role.
            if (SessionState.SelectedRole == UserRole.SuperAdmin)
            {
                isIndirectAssociationsAllowed = true;
            }
            HuntGroupCollection hgs = WebController.GetHuntGroupsForSupervisor(SessionState.UserId, isIndirectAssociationsAllowed);
            drpHuntgroup.DataSource = hgs;
            drpHuntgroup.DataTextField = "Name";
            drpHuntgroup.DataValueField = "HuntGroupId";
            drpHuntgroup.DataBind();

            // Placeholder at index 0 with value -1. drpHuntgroup_SelectedIndexChanged tests the
            // index, not the value, to detect it.
            ListItem item = new ListItem(LocalizationHelper.GetStringResource("SELECT_HUNTGROUP"), "-1");
            drpHuntgroup.Items.Insert(0, item);
        }

        private void LoadAgents(int huntGroupId)
        {
            drpAgent.Items.Clear();

            List<CSR> agents;
            // An ID of 0 lists every CSR instead of one group's. The hunt group handler only calls
            // this with a real selection.
            if (huntGroupId != 0)
            {
                agents = WebController.GetCSRsInHuntGroup(huntGroupId);
            }
            else
            {
                agents = WebController.ListAllCSRs();
            }

            drpAgent.DataSource = agents;
            drpAgent.DataTextField = "Username";
            drpAgent.DataValueField = "UserId";
            drpAgent.DataBind();

            // Placeholder with value 0 at index 0. GetGraphConfiguration treats index 0 as no
            // agent and graphs the hunt group instead.
            ListItem item = new ListItem(LocalizationHelper.GetStringResource("SELECT_AGENT"), "0");
            drpAgent.Items.Insert(0, item);
        }

        private void LoadHuntGroupStats()
        {
            drpStatistic.Items.Clear();

            // Get lookups from database
            StatisticsCollection stats = WebController.ListAllHuntGroupStatistics(true, 0);
            stats.Sort(SortDirection.Ascending);
            stats.RemoveQueueState();            

            foreach (Galdevia.SBCC.WebClient.ServiceAgents.managementService.StatLookup stat in stats)
            {
                // Line breaks in stored names become spaces in the single-line dropdown text; the
                // statistic ID is the item value.
                ListItem item = new ListItem(stat.StatName.Replace("<br/>", " "), stat.StatId.ToString());
                drpStatistic.Items.Add(item);
            }
            
            // Value 0 marks no statistic, and drpStatistic_SelectedIndexChanged skips the lookup
            // for it.
            ListItem itemSelect = new ListItem(LocalizationHelper.GetStringResource("SELECT_STATISTIC"), "0");
            drpStatistic.Items.Insert(0, itemSelect);
        }

        /// <summary>
        /// Works like LoadHuntGroupStats but uses the agent statistics list with agent state
        /// removed; it is called when an agent is selected.
        /// </summary>
        private void LoadAgentStats()
        {
            drpStatistic.Items.Clear();

            // Get lookups from database
            StatisticsCollection stats = WebController.ListAllAgentStatistics(true);
            stats.Sort(SortDirection.Ascending);
            stats.RemoveAgentState();
           
            foreach (Galdevia.SBCC.WebClient.ServiceAgents.managementService.StatLookup stat in stats)
            {
                ListItem item = new ListItem(stat.StatName.Replace("<br/>", " "), stat.StatId.ToString());
                drpStatistic.Items.Add(item);
            }

            ListItem itemSelect = new ListItem(LocalizationHelper.GetStringResource("SELECT_STATISTIC"), "0");
            drpStatistic.Items.Insert(0, itemSelect);
        }

        private void SetupFixedOptions()
        {
            // Time scope
            drpTimeFrame.Items.Clear();
            // Builds 1 to 8 hours, using the singular text only for 1. The value is the hour count
            // that btnSubmit_Click turns into the poll interval.
            for (int index = 1; index <= mMaxHours; ++index)
            {
                ListItem item = new ListItem();
                if (index == 1)
                {
                    item.Text = index.ToString() + " " + LocalizationHelper.GetStringResource("HOUR");
                }
                else
                {
                    item.Text = index.ToString() + " " + LocalizationHelper.GetStringResource("HOURS");
                }
                item.Value = index.ToString();
                drpTimeFrame.Items.Add(item);
            }

            // Graph type
            drpType.Items.Clear();
            // One item per GraphType member. For example, item 5 uses resource
            // REALTIME_GRAPH_TYPE_5 and is sent as Type=5, which is Bar.
            for (int index = 1; index <= Enum.GetNames(typeof(Galdevia.SBCC.WebClient.FrontEnd.RealtimeGraph.GraphType)).Length; index++)
            {
                ListItem item = new ListItem();
                item.Text = LocalizationHelper.GetStringResource("REALTIME_GRAPH_TYPE_" + index.ToString());
                item.Value = index.ToString();
                drpType.Items.Add(item);
            }
        }

        #endregion

        #region Page text setting

        private void SetUpLocalisedStrings()
        {
            PanelGraphSettings.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_20");
            lblHuntGroup.Text = LocalizationHelper.GetStringResource("HUNTGROUP") + LocalizationHelper.GetStringResource("SEPERATOR");
            lblAgent.Text = LocalizationHelper.GetStringResource("ROLE_CSR") + LocalizationHelper.GetStringResource("SEPERATOR");
            lblStatistic.Text = LocalizationHelper.GetStringResource("STATISTIC") + LocalizationHelper.GetStringResource("SEPERATOR");
            valStats.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_14");
            lblTimeFrame.Text = LocalizationHelper.GetStringResource("TIME_FRAME") + LocalizationHelper.GetStringResource("SEPERATOR");
            btnSubmit.Text = LocalizationHelper.GetStringResource("START");
            btnStop.Text = LocalizationHelper.GetStringResource("STOP");
            Summary.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");
            lblType.Text = LocalizationHelper.GetStringResource("GRAPH_TYPE") + LocalizationHelper.GetStringResource("SEPERATOR");
            chkInternal.Text = LocalizationHelper.GetStringResource("INCLUDE_INTERNAL_CALLS");
            chkExternal.Text = LocalizationHelper.GetStringResource("INCLUDE_EXTERNAL_CALLS");
            valHuntgroup.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_13");
        }

        #endregion

        #region Cache key generator

        /// <summary>
        /// Returns 1 to 99999 and is placed first in the query string, so consecutive image URLs
        /// differ, e.g. RealtimeGraphEngine.aspx?48213&amp;TargetId=...
        /// </summary>
        private static int GenerateNumber()
        {
            Random value = new Random();
            return value.Next(1, mUrlKeyRandomMax);
        }
        #endregion

        /// <summary>
        /// Gets the selections from the drop downs used to build the graph image url
        /// </summary>
        /// <param name="targetId">The selected target Id</param>
        /// <param name="parentId">The selected parent groups Id</param>
        /// <param name="targetName">The selected target name</param>
        /// <param name="targetType">The selected target type</param>
        /// <param name="callScope">The selected call scope</param>
        /// <param name="viewId">The sueprvisor view</param>
        private void GetGraphConfiguration(out int targetId, out int parentId, out String targetName,
            out StatGroup targetType, out CallStatType callScope, out int viewId)
        {
            // Only an agent target has a parent; a hunt-group target sends ParentId=0.
            parentId = 0;

            // Index 0 is the agent placeholder, so any other index graphs that agent within the
            // selected hunt group.
            if (drpAgent.SelectedIndex != 0)
            {
                targetId = int.Parse(drpAgent.SelectedValue);
                parentId = int.Parse(drpHuntgroup.SelectedValue);

                targetType = StatGroup.UsersAndHuntGroups;
                targetName = drpAgent.SelectedItem.Text;
            }
            else
            {
                targetId = int.Parse(drpHuntgroup.SelectedValue);
                targetType = StatGroup.HuntGroup;
                targetName = drpHuntgroup.SelectedItem.Text;
            }

            // Starts with no flags and each checked box ORs its flag in. Both checked gives
            // Internal | External, and neither gives 0.
            callScope = 0;

            if (chkInternal.Checked)
            {
                callScope = callScope | CallStatType.Internal;
            }

            if (chkExternal.Checked)
            {
                callScope = callScope | CallStatType.External;
            }

            // Only support display of first available supervisor view
            SupervisorViewsCollection dashboards = WebController.GetSupervisorViews();
            // A null or empty view list throws; the calling handler logs and reports it, so no URL
            // is built.
            if (dashboards != null && dashboards.Count > 0)
            {
                viewId = dashboards[0].ViewId;
            }
            else
            {
                throw new ApplicationException("Supervisor view is invalid");
            }
        }

        /// <summary>
        /// Reports an error at control level
        /// </summary>
        /// <param name="ex">The exception being thrown</param>
        private void ReportControlError(Exception ex)
        {
            // Reports only when the control sits on a BasePage; on any other page the error is
            // only logged by the caller.
            BasePage page = this.Page as BasePage;
            if (page != null)
            {
                page.ReportError(ex);
            }
        }

        #region Event Handlers

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // Drops any registration from an earlier run before starting a new one.
                this.Close();

                SessionStateManager.Set(mSessionRealtimeGraphValuesKey, null);

                int targetId;
                int parentId;
                String targetName;
                StatGroup targetType;
                CallStatType callScope;
                int viewId;
                // Integer arithmetic: 2 hours with 360 points gives 7200 / 360 = 20 seconds, which
                // becomes 20000 ms below. A point count larger than the frame's seconds truncates
                // to 0, and a count of 0 throws DivideByZeroException, which the catch reports.
                int tickIntervalSeconds = Convert.ToInt32(drpTimeFrame.SelectedValue) * SECONDS_IN_HOUR / mMaxDataPoints;

                // Set up polling 
                tmrRealtimeGraph.Interval = tickIntervalSeconds * MILLSECONDS_IN_SECOND;

                // Set up graph 
                this.GetGraphConfiguration(out targetId, out parentId, out targetName, out targetType, out callScope, out viewId);
                // In the query, Calls is the flag sum, Refresh is the poll interval in ms, Type is
                // the GraphType number, and Float, Percent and Timespan are the ViewState flags.
                // The names are URL-encoded, and the leading random number makes each URL
                // distinct.
                imgRealtimeGraph.ImageUrl = String.Format("{0}?{1}&TargetId={2}&ParentId={3}&TargetType={4}&StatId={5}&Calls={6}&TargetName={7}&StatName={8}&Refresh={9}&Type={10}&ViewId={11}&Float={12}&Percent={13}&Timespan={14}&GUID={15}",
                    "RealtimeGraphEngine.aspx", GenerateNumber(), targetId, parentId, (int)targetType, drpStatistic.SelectedValue, (int)callScope,
                    Server.UrlEncode(targetName), Server.UrlEncode(drpStatistic.SelectedItem.Text), tmrRealtimeGraph.Interval.ToString(), drpType.SelectedValue, viewId,
                    IsFloatingPoint.ToString(), IsPercentage.ToString(), IsTimespan.ToString(), mGuid);

                // Showing the image and enabling the timer starts polling. The inputs are then
                // locked, so every tick rebuilds the URL from the same selections.
                imgRealtimeGraph.Visible = true;
                tmrRealtimeGraph.Enabled = true;

                btnSubmit.Enabled = false;
                btnStop.Enabled = true;

                drpHuntgroup.Enabled = false;
                drpAgent.Enabled = false;
                drpStatistic.Enabled = false;
                chkExternal.Enabled = false;
                chkInternal.Enabled = false;
                drpTimeFrame.Enabled = false;
                drpType.Enabled = false;

            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                this.ReportControlError(ex);
            }
        }

        protected void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
                
                // Disabling the timer ends the ticks. The scope check boxes are not re-enabled
                // here but by the statistic handler below, depending on whether the statistic has
                // a scope.
                tmrRealtimeGraph.Enabled = false;

                btnSubmit.Enabled = true;
                btnStop.Enabled = false;
                
                drpHuntgroup.Enabled = true;
                drpAgent.Enabled = true;
                drpStatistic.Enabled = true;
                drpTimeFrame.Enabled = true;               
                drpType.Enabled = true;

                // Clearing the flag keeps the user's scope ticks instead of resetting them to the
                // statistic's defaults.
                mSetScopeEnabled = false;                
                // Called with null arguments, which the handler does not read.
                this.drpStatistic_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                this.ReportControlError(ex);
            }
        }

        protected void drpHuntgroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is the placeholder: the statistic and agent lists are disabled, and
                // their previous items are left in place.
                if (this.drpHuntgroup.SelectedIndex != 0)
                {
                    this.drpStatistic.Enabled = true;
                    // Hunt-group statistics are loaded first, and the agent list is then rebuilt
                    // with its placeholder selected.
                    LoadHuntGroupStats();

                    this.drpAgent.Enabled = true;
                    LoadAgents(int.Parse(this.drpHuntgroup.SelectedValue));
                }
                else
                {
                    this.drpStatistic.Enabled = false;
                    this.drpAgent.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                this.ReportControlError(ex);
            }
        }

        protected void drpAgent_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.drpStatistic.Enabled = true;

                // Choosing the agent placeholder falls back to hunt-group statistics. Either
                // reload clears the items, so the statistic choice returns to its placeholder.
                if (this.drpAgent.SelectedIndex != 0)
                {
                    LoadAgentStats();
                }
                else
                {
                    LoadHuntGroupStats();
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                this.ReportControlError(ex);
            }
        }

        protected void drpStatistic_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both boxes start disabled, so the placeholder or a statistic without scope
                // leaves them disabled. For ID 0 their checked state and the ViewState flags stay
                // as they were.
                this.chkInternal.Enabled = false;
                this.chkExternal.Enabled = false;

                int statId = int.Parse(drpStatistic.SelectedValue);

                if (statId != 0)
                {
                    // The selected ID is looked up in the collection from ListAllStatistics. A
                    // null collection or an unknown ID throws, and the catch reports it.
                    StatisticsCollection stats = WebController.ListAllStatistics(false, 0);

                    if (stats != null)
                    {
                        StatLookup stat = stats.Find(statId);
                        if (stat != null)
                        {
                            if (stat.HasScope)
                            {
                                chkInternal.Enabled = true;
                                chkExternal.Enabled = true;

                                if (this.mSetScopeEnabled)
                                {
                                    chkInternal.Checked = stat.ScopeDefaultInternal;
                                    chkExternal.Checked = stat.ScopeDefaultExternal;
                                }
                            }
                            // Stored for every statistic that is found, scoped or not, so the
                            // image URL carries the current statistic's value kind.
                            IsFloatingPoint = stat.IsFloatingPoint;
                            IsPercentage = stat.IsPercentage;
                            IsTimespan = stat.IsTimespan;
                        }
                        else
                        {
                            throw new ApplicationException("Invalid statistic Id selected in realtime graph");
                        }
                    }
                    else
                    {
                        throw new ApplicationException("Statistics collection is empty in realtime graph");
                    }
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                this.ReportControlError(ex);
            }
        }

        /// <summary>
        /// Refreshes the graph image, or stops polling once the session has expired
        /// </summary>
        /// <param name="sender">Notifying object</param>
        /// <param name="e">The event args</param>
        protected void tmrRealtimeGraph_Tick(object sender, EventArgs e)
        {
            try
            {
                // Once the session has expired, the timer is switched off instead of building
                // another URL.
                if (!SessionState.IsExpired)
                {
                    int targetId;
                    int parentId;
                    String targetName;
                    StatGroup targetType;
                    CallStatType callScope;
                    int viewId;

                    // Refresh graph
                    this.GetGraphConfiguration(out targetId, out parentId, out targetName, out targetType, out callScope, out viewId);
                    // Rebuilt from the locked selections with a new random number, so the image
                    // URL changes on every tick; the ViewState flags carry over from the start.
                    imgRealtimeGraph.ImageUrl = String.Format("{0}?{1}&TargetId={2}&ParentId={3}&TargetType={4}&StatId={5}&Calls={6}&TargetName={7}&StatName={8}&Refresh={9}&Type={10}&ViewId={11}&Float={12}&Percent={13}&Timespan={14}&GUID={15}",
                        "RealtimeGraphEngine.aspx", GenerateNumber(), targetId, parentId, (int)targetType, drpStatistic.SelectedValue, (int)callScope, 
                        Server.UrlEncode(targetName), Server.UrlEncode(drpStatistic.SelectedItem.Text), tmrRealtimeGraph.Interval.ToString(), drpType.SelectedValue, viewId,
                        IsFloatingPoint.ToString(), IsPercentage.ToString(), IsTimespan.ToString(), mGuid);
                }
                else
                {
                    tmrRealtimeGraph.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                this.ReportControlError(ex);
            }
        }
        #endregion
    }
}
