/*
 * Renders an ASP.NET user control with two grids: a main grid of statistics per hunt group in a
 * view, and an agent grid for either every CSR or the CSRs of one selected hunt group. The static
 * constructor reads layout sizes and feature switches from appSettings once, overriding the
 * defaults declared beside them. On the first request, or when ForceUpdate is set, Page_Load
 * registers the main statistics, resets the dynamic targets to the current hunt-group and agent
 * counts, and registers the agent statistics only for a valid selection. The RowCreated and
 * RowDataBound handlers build and bind each grid row. The sort and column-remove link handlers
 * change the shared sort and render state, reset targets and queue client scripts before
 * Page_PreRender binds the grid controls.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using AjaxControlToolkit;
using static Galdevia.SBCC.WebClient.BusinessLogic.RealtimeViewPopulation;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Statistic viewer control.
    /// </summary>
    public partial class StatisticViewer : System.Web.UI.UserControl
    {
        #region Constants

        // context keys
        private const string m_mainStatisticsSortExpressionStateKey = "MainGridView_SortExpression";
        /// <summary>
        /// These are key strings for stored values, paired as main and agent entries so each grid's
        /// sort and registration values stay apart. Changing a string changes which entry later
        /// requests look up.
        /// </summary>
        private const string m_mainStatisticsSortDirectionStateKey = "MainGridView_SortDirection";
        private const string m_mainSelectedHuntGroupIdStateKey = "MainGridView_SelectedHuntGroupId";
        private const string m_agentStatisticsSortExpressionStateKey = "AgentGridView_SortExpression";
        private const string m_agentStatisticsSortDirectionStateKey = "AgentGridView_SortDirection";
        private const string m_mainRegistrationIdStateKey = "MainGridView_RegistrationId";
        private const string m_agentRegistrationIdStateKey = "AgentGridView_RegistrationId";

        // control extender prefixes
        private const string m_dynamicPopulateCellExtenderPrefix = "DynamicPopulateExtenderCell";
        private const string m_dynamicPopulateHuntGroupExtenderPrefix = "DynamicPopulateExtenderHuntGroup";
        private const string m_dynamicPopulateExtendedInfoExtenderPrefix = "DynamicPopulateExtenderInfo";
        private const string m_dynamicVisibilityRowExtenderPrefix = "DynamicVisibilityRowExtender";
        private const string m_popupChevronColumnExtenderPrefix = "PopupChevronExtender";
        private const string m_popupChevronRowExtenderPrefix = "PopupChevronRowExtender";
        private const string m_popupEditColumnExtenderPrefix = "PopupEditColumnExtender";
        private const string m_popupEditRowExtenderPrefix = "PopupEditRowExtender";
        private const string m_popupHelpColumnExtenderPrefix = "PopupHelpColumnExtender";

        // control link and id prefixes
        private const string m_popupMarkerCellExtenderPrefix = "PopupCellExtender";
        private const string m_linkChevronConfigurePrefix = "LinkChevronConfigure";
        private const string m_linkQueueNamePrefix = "QueueName";
        private const string m_imageCellIdPrefix = "ImageCell";
        private const string m_imageEditRowPrefix = "ImageEditRow";
        /// <summary>
        /// Both grid prefixes form part of the sort and remove link IDs that the click handlers
        /// take apart: control ID, then grid prefix, then a popup prefix, then a one-based column
        /// number. Their lengths feed the Substring offsets, so editing either string shifts those
        /// offsets.
        /// </summary>
        private const string m_mainGridIdPrefix = "MainGridView";
        private const string m_agentGridIdPrefix = "AgentGridView";
        private const string m_dynamicRowHeadingValuePrefix = "LabelValue";
        private const string m_dynamicCellValuePrefix = "LabelCellValue";
        private const string m_dynamicInfoPrefix = "LabelInfoValue";
        /// <summary>
        /// These hold method names as plain text, and nothing links them to a method at compile
        /// time. Renaming a method of that name without updating the string here breaks the link
        /// silently.
        /// </summary>
        private const string m_dynamicRowHeadingMethodName = "DynamicPopulateRowHeading";
        private const string m_dynamicCellValuesMethodName = "DynamicPopulateValues";
        private const string m_dynamicCellExtendedInfoMethodName = "DynamicPopulateExtendedInformation";
        private const int m_helpPopupVerticalMargin = 15;
        private const int m_helpPopupHorizontalMargin = 5;
        private const int m_markerPopupVerticalMargin = 20;
        private const int m_markerPopupHorizontalMargin = 0;
        private const int m_markerPopupInnerMargin = 30;
        private const int m_markerContentMinimumThreshold = 40;

        // view widget override totals
        private const string m_totalName = "  ";
        /// <summary>
        /// m_totalName is two spaces and m_subTotalName is three. They differ only in length, so
        /// any comparison against them depends on the exact space count.
        /// </summary>
        private const string m_subTotalName = "   ";

        // view display items
        private const string m_backgroundChangedLevel1 = "#BBBBFF";
        /// <summary>
        /// Each colour is kept in two notations with the same components, #RRGGBB and an RGB(...)
        /// string in the constants whose names end in Hex. For example, #BBBBFF matches RGB(187,
        /// 187, 255) and #D7D7D7 matches RGB(215, 215, 215). Keep each pair in step when changing
        /// one.
        /// </summary>
        private const string m_backgroundChangedLevel1Hex = "RGB(187, 187, 255)";
        private const string m_backgroundChangedLevel2 = "#DDDDFF";
        private const string m_backgroundChangedLevel2Hex = "RGB(221, 221, 255)";
        private const string m_backgroundNoAlarm = "#FFFCF4";
        private const string m_backgroundNoAlarmHex = "RGB(255, 252, 244)";
        private const string m_backgroundNoAlarmAlt = "#D7D7D7";
        private const string m_backgroundNoAlarmAltHex = "RGB(215, 215, 215)";

        // agent rendering limits
        private const int m_agentRenderStatisticCount = 10;

        #endregion

        #region Controls

        /// <summary>
        /// The ASP.NET page parser assigns these protected fields from the markup controls with the
        /// same IDs. Renaming a field therefore needs the matching markup ID renamed too.
        /// </summary>
        protected System.Web.UI.UpdatePanel UpdatePanelViewer;
        protected System.Web.UI.UpdatePanel UpdatePanelFailure;
        protected System.Web.UI.WebControls.Label LabelFailure;
        protected System.Web.UI.UpdatePanel UpdatePanelViewerMain;
        protected System.Web.UI.WebControls.Panel PanelMainGrid;
        protected System.Web.UI.WebControls.GridView MainGridView;
        protected System.Web.UI.WebControls.Panel PanelDynamicMain;
        protected System.Web.UI.UpdatePanel UpdatePanelViewerAgents;
        protected System.Web.UI.WebControls.Panel PanelAgentGrid;
        protected System.Web.UI.WebControls.GridView AgentGridView;
        protected System.Web.UI.WebControls.Panel PanelDynamicAgents;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtenderStatistics;
        protected System.Web.UI.UpdateProgress UpdateProgressStatistics;
        protected System.Web.UI.UpdatePanel UpdatePanelSelect;
        protected System.Web.UI.WebControls.LinkButton LinkMainSelect;
        protected System.Web.UI.WebControls.TextBox TextBoxSelectedItem;

        #endregion

        #region Private Members

        // the subscribers of the statistic configuration updated event (StatisticViewer.PropertiesAndLinkHandlers)
        private StatisticConfigurationUpdatedEventHandler m_statisticConfigurationUpdated;

        // identifier for the user
        private int m_userId = -1;

        // identifier for the view configuration within the wallboard service
        private int m_viewId = 0;

        // the index position of this widget in the users library
        private int m_viewIndex = -1;

        // permissions
        private bool  m_permitAdminister = false;

        // whether updates will come from the subscribed realtime widget realtime stats or from polling the service
        private bool m_realtimeStatistics;
        /// <summary>
        /// These flags start false. m_updateProgressEnabled, for example, makes Page_Load hide
        /// UpdateProgressStatistics for as long as it stays false.
        /// </summary>
        private bool m_permitExpand = false;
        private bool m_permitControlAgent = false;
        private bool m_permitSystemQueue = false;
        private bool m_tooltipsEnabled = false;
        private bool m_highlightingEnabled = false;
        private bool m_updateProgressEnabled = false;
        private bool m_sortingEnabled = false;
        private bool m_modificationDetectionEnabled = false;
        private bool m_showLoggedOffAgents = false;

        // automatic registration names
        private string m_dragDropHuntGroupStatisticsControlID;
        private string m_dragDropAgentStatisticsControlID;
        private string m_dragDropHuntGroupsControlID;
        private string m_dragDropTotalControlID;
        private string m_dragDropSubTotalControlID;

        // local cache of statistic configurations
        private StatisticsCollection m_queueStatistics;
        private StatisticsCollection m_agentStatistics;

        // cell contexts - include no values, only the set of resource Ids to obtain values for
        private CellValuesKey m_mainContextKey;
        private CellValuesKey m_agentContextKey;

        #endregion

        #region Statics

        /// <summary>
        /// These are defaults that the static constructor may replace from appSettings. Field
        /// initializers run before the static constructor body, so a configured value replaces the
        /// literal here.
        /// </summary>
        private static readonly int m_widthHeadingColumn = 135;
        private static readonly int m_widthStatisticColumn = 82;
        /// <summary>
        /// m_heightHeaderRow takes its default from m_markerPopupInnerMargin, which is 30, not from
        /// a literal of its own.
        /// </summary>
        private static readonly int m_heightHeaderRow = m_markerPopupInnerMargin;
        private static readonly int m_heightStatisticRow = 18;
        private static readonly int m_widthPopupMenuPanel = 80;
        private static readonly int m_widthPopupHelpPanel = 160;
        private static readonly int m_widthQueuePopupMarkerPanel = 280;
        private static readonly int m_heightQueuePopupMarkerPanel = 150;
        private static readonly int m_widthAgentPopupMarkerPanel = 280;
        private static readonly int m_heightAgentPopupMarkerPanel = 100;
        private static readonly int m_modalWindowPositionX = 300;
        private static readonly int m_modalWindowPositionY = 220;
        private static readonly bool m_contextHelpEnabled = true;
        private static readonly bool m_highlightEnabled = true;
        /// <summary>
        /// The chunk size also defaults to m_markerPopupInnerMargin (30), and the render limit
        /// defaults to 600. Both can be overridden from configuration.
        /// </summary>
        private static readonly int m_agentRenderChunkSize = m_markerPopupInnerMargin;
        private static readonly int m_agentRenderLimit = 600;
        /// <summary>
        /// The marker image paths are resolved once through SiteMapHelper.CreateSitePath when the
        /// type is initialized. All instances then share the resulting strings.
        /// </summary>
        private static readonly string m_markerImageLitUrl = SiteMapHelper.CreateSitePath(new Uri("images/corner.gif", UriKind.Relative)).ToString();
        private static readonly string m_markerImageDimUrl = SiteMapHelper.CreateSitePath(new Uri("images/corner_dim.gif", UriKind.Relative)).ToString();
        /// <summary>
        /// This defaults to false. Only the RealtimeDiagnosticSnapshotFileTracingEnabled setting
        /// makes Page_PreRender add the snapshot buttons.
        /// </summary>
        private static readonly bool m_debugSnapshotEnabled;

        /// <summary>
        /// Runs once per AppDomain, before the type is first used. Each setting is applied only
        /// when its key exists; a missing key leaves the default in place.
        /// </summary>
        static StatisticViewer()
        {
            // All settings share one try block, read in order. A value that Int32.Parse or
            // Boolean.Parse rejects, such as "80px", throws at that point: settings read earlier
            // keep their parsed values, and every setting after it keeps its default.
            try
            {
                // read grid presentation dimensions
                if (null != ConfigurationManager.AppSettings["StatisticsViewerHeadingWidthPixels"])
                {
                    // For example, StatisticsViewerHeadingWidthPixels set to 150 makes every
                    // instance use 150 instead of 135.
                    m_widthHeadingColumn = Int32.Parse(ConfigurationManager.AppSettings["StatisticsViewerHeadingWidthPixels"]);
                }
                if (null != ConfigurationManager.AppSettings["StatisticsViewerStatisticWidthPixels"])
                {
                    m_widthStatisticColumn = Int32.Parse(ConfigurationManager.AppSettings["StatisticsViewerStatisticWidthPixels"]);
                }
                if (null != ConfigurationManager.AppSettings["StatisticsViewerHeadingHeightPixels"])
                {
                    m_heightHeaderRow = Int32.Parse(ConfigurationManager.AppSettings["StatisticsViewerHeadingHeightPixels"]);
                }
                if (null != ConfigurationManager.AppSettings["StatisticsViewerStatisticHeightPixels"])
                {
                    m_heightStatisticRow = Int32.Parse(ConfigurationManager.AppSettings["StatisticsViewerStatisticHeightPixels"]);
                }
                if (null != ConfigurationManager.AppSettings["StatisticsViewerPopupMenuPanelWidthPixels"])
                {
                    m_widthPopupMenuPanel = Int32.Parse(ConfigurationManager.AppSettings["StatisticsViewerPopupMenuPanelWidthPixels"]);
                }
                if (null != ConfigurationManager.AppSettings["StatisticsViewerPopupHelpPanelWidthPixels"])
                {
                    m_widthPopupHelpPanel = Int32.Parse(ConfigurationManager.AppSettings["StatisticsViewerPopupHelpPanelWidthPixels"]);
                }
                if (null != ConfigurationManager.AppSettings["StatisticsViewerQueuePopupMarkerPanelWidthPixels"])
                {
                    m_widthQueuePopupMarkerPanel = Int32.Parse(ConfigurationManager.AppSettings["StatisticsViewerQueuePopupMarkerPanelWidthPixels"]);
                }
                if (null != ConfigurationManager.AppSettings["StatisticsViewerQueuePopupMarkerPanelHeightPixels"])
                {
                    m_heightQueuePopupMarkerPanel = Int32.Parse(ConfigurationManager.AppSettings["StatisticsViewerQueuePopupMarkerPanelHeightPixels"]);
                }
                if (null != ConfigurationManager.AppSettings["StatisticsViewerAgentPopupMarkerPanelWidthPixels"])
                {
                    m_widthAgentPopupMarkerPanel = Int32.Parse(ConfigurationManager.AppSettings["StatisticsViewerAgentPopupMarkerPanelWidthPixels"]);
                }
                if (null != ConfigurationManager.AppSettings["StatisticsViewerAgentPopupMarkerPanelHeightPixels"])
                {
                    m_heightAgentPopupMarkerPanel = Int32.Parse(ConfigurationManager.AppSettings["StatisticsViewerAgentPopupMarkerPanelHeightPixels"]);
                }
                if (null != ConfigurationManager.AppSettings["StatisticsViewerContextHelpEnabled"])
                {
                    // Boolean.Parse accepts "true" or "false" in any letter case, but throws on
                    // values such as "1" or "yes".
                    m_contextHelpEnabled = Boolean.Parse(ConfigurationManager.AppSettings["StatisticsViewerContextHelpEnabled"]);
                }
                if (null != ConfigurationManager.AppSettings["StatisticsViewerConfigDialogXPosition"])
                {
                    m_modalWindowPositionX = Int32.Parse(ConfigurationManager.AppSettings["StatisticsViewerConfigDialogXPosition"]);
                }
                if (null != ConfigurationManager.AppSettings["StatisticsViewerConfigDialogYPosition"])
                {
                    m_modalWindowPositionY = Int32.Parse(ConfigurationManager.AppSettings["StatisticsViewerConfigDialogYPosition"]);
                }
                if (null != ConfigurationManager.AppSettings["RealtimeDiagnosticSnapshotFileTracingEnabled"])
                {
                    m_debugSnapshotEnabled = bool.Parse(ConfigurationManager.AppSettings["RealtimeDiagnosticSnapshotFileTracingEnabled"]);
                }
                if (null != ConfigurationManager.AppSettings["StatisticsViewerHighlightingEnabled"])
                {
                    m_highlightEnabled = Boolean.Parse(ConfigurationManager.AppSettings["StatisticsViewerHighlightingEnabled"]);
                }
                // These two settings control how many agents are rendered per step and the overall
                // agent statistics limit.
                if (null != ConfigurationManager.AppSettings["StatisticsViewerAgentsRenderedIncrement"])
                {
                    m_agentRenderChunkSize = Int32.Parse(ConfigurationManager.AppSettings["StatisticsViewerAgentsRenderedIncrement"]);
                }
                if (null != ConfigurationManager.AppSettings["StatisticsViewerAgentsStatisticsRenderedLimit"])
                {
                    m_agentRenderLimit = Int32.Parse(ConfigurationManager.AppSettings["StatisticsViewerAgentsStatisticsRenderedLimit"]);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and reported instead of rethrown. An exception escaping a
                // static constructor would make the type unusable for the rest of the AppDomain.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }
        
        #endregion

        #region Initialization

        /// <summary>
        /// Initialize the event handlers in support of handling the refresh timer and
        /// initial population of event data.
        /// </summary>
        /// <param name="e"></param>
        protected override void
          OnInit(EventArgs e)
        {
            // The Load and PreRender handlers are attached by hand during Init. Init precedes both
            // of those phases, so the handlers are in place before either event fires.
            base.OnInit(e);

            Load += new System.EventHandler(Page_Load);
            PreRender += new System.EventHandler(Page_PreRender);
        }

        /// <summary>
        /// Initialization.
        /// </summary>
        protected void
          Page_Load(object sender, System.EventArgs e)
        {
            // ClearError runs on every load, postbacks included, so a message left from an earlier
            // request is cleared first.
            try
            {
                // clear any errors
                ClearError();

                // The setup below runs only on the first request or when ForceUpdate is true;
                // ordinary postbacks skip it entirely.
                if ((!IsPostBack) || ForceUpdate)
                {
                    // register the main statistics panel
                    RegisterMainStatistics();

                    // read the view hunt groups
                    HuntGroupCollection huntGroups = WebController.GetHuntGroupsInView(m_viewId);

                    // clear the cells
                    if (null != huntGroups)
                    {
                        // The main targets are sized by the number of hunt groups in the view. For
                        // example, a view with 4 hunt groups passes 4 to ClearDynamicMainTargets.
                        int huntGroupAdjustedCount = huntGroups.Count;
                        ClearDynamicMainTargets(huntGroupAdjustedCount);

                        // handle the hunt-group selection changed
                        if (-2 != SelectedHuntGroupId)
                        {
                            // verify the selected hunt group id
                            HuntGroup huntGroup = huntGroups.Find(SelectedHuntGroupId);
                            // SelectedHuntGroupId is handled in three cases. A value of -2 skips
                            // the agent grid entirely. A value of 0 is accepted without lookup and
                            // means every CSR. Any other id must match a hunt group in this view;
                            // otherwise only a warning is logged and the agent grid is not
                            // registered.
                            if ((null != huntGroup) || (0 == SelectedHuntGroupId))
                            {
                                // register the agent statistics panel
                                RegisterAgentStatistics();

                                // clear the cells
                                int agentAdjustedCount = 0;
                                // The agent target count comes from ListAllCSRs when the id is 0,
                                // and from GetCSRsInHuntGroup for any other valid id.
                                if (0 == SelectedHuntGroupId)
                                {
                                    // all agents
                                    agentAdjustedCount = WebController.ListAllCSRs().Count;
                                }
                                else
                                {
                                    // hunt-group agents
                                    agentAdjustedCount = WebController.GetCSRsInHuntGroup(SelectedHuntGroupId).Count;
                                }
                                ClearDynamicAgentTargets(agentAdjustedCount);
                            }
                            else
                            {
                                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Invalid selected hunt group Id parameter", "HuntGroupId", SelectedHuntGroupId);
                            }
                        }
                    }
                    else
                    {
                        // Reached when no hunt-group collection comes back for the view. The
                        // selected id is logged for context, and the scroll wiring below still
                        // runs.
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Invalid hunt groups in view", "HuntGroupId", SelectedHuntGroupId);
                    }

                    // The onscroll handlers are named after the server ID. For example, ID
                    // "Viewer1" calls scrollMainViewer_Viewer1() and scrollAgentViewer_Viewer1(),
                    // so client script must define functions with those exact names.
                    string clientId = ID;
                    PanelMainGrid.Attributes.Add("onscroll", "scrollMainViewer_" + clientId + "();");
                    PanelAgentGrid.Attributes.Add("onscroll", "scrollAgentViewer_" + clientId + "();");

                    // disable the update progress panel if not enabled
                    if (false == m_updateProgressEnabled)
                    {
                        UpdateProgressStatistics.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions during Load are logged and shown through ReportControlError rather
                // than failing the whole page.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                ReportControlError(ex);
            }
        }

        /// <summary>
        /// Pre-render handler.
        /// </summary>
        protected void
          Page_PreRender(object sender, System.EventArgs e)
        {
            // PreRender runs after the postback event handlers. Sort or column changes made by a
            // click handler in this request are therefore already applied when BindGridControls
            // runs.
            try
            {
                // bind grid headings and controls only
                if (m_renderStatistics)
                {
                    BindGridControls();
                }

                // test diagnostics code
                if (m_debugSnapshotEnabled)
                {
                    // A snapshot button is added only when the main context key exists and has a
                    // registration id, because that id is passed to PageMethods.DebugSnapshot.
                    if ((null != m_mainContextKey) && (!String.IsNullOrEmpty(m_mainContextKey.RegistrationId)))
                    {
                        // The script sends the registration id with a random integer from 0 to
                        // 99999. It ends with return false so the button does not post back.
                        string script = "var rand = Math.floor(" + 100000 + "*Math.random()); PageMethods.DebugSnapshot('" + m_mainContextKey.RegistrationId + "', rand, this.onCancelAlarmComplete, this.onCancelAlarmTimeout, this.onCancelAlarmError); return false;";
                        Button button = new Button();
                        button.Text = "Take File Snapshot";
                        button.OnClientClick = script;
                        // AddAt(2) and AddAt(3) place the button and a line break after the
                        // panel's first two children. AddAt throws when the panel has fewer than
                        // two controls, and the catch below logs that.
                        PanelMainGrid.Controls.AddAt(2, button);
                        PanelMainGrid.Controls.AddAt(3, new LiteralControl("<br/>"));
                    }
                    // This repeats the main-grid snapshot step for the agent context key,
                    // inserting into PanelAgentGrid.
                    if ((null != m_agentContextKey) && (!String.IsNullOrEmpty(m_agentContextKey.RegistrationId)))
                    {
                        string script = "var rand = Math.floor(" + 100000 + "*Math.random()); PageMethods.DebugSnapshot('" + m_agentContextKey.RegistrationId + "', rand, this.onCancelAlarmComplete, this.onCancelAlarmTimeout, this.onCancelAlarmError); return false;";
                        Button button = new Button();
                        button.Text = "Take File Snapshot";
                        button.OnClientClick = script;
                        PanelAgentGrid.Controls.AddAt(2, button);
                        PanelAgentGrid.Controls.AddAt(3, new LiteralControl("<br/>"));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                ReportControlError(ex);
            }
        }

        #endregion

        #region Grid View Handlers

        /// <summary>
        /// Dynamic main row creation.
        /// </summary>
        protected void
          MainGridView_RowCreated(object sender, GridViewRowEventArgs e)
        {
            // RowCreated fires whenever the grid builds its rows, both while data binding and when
            // rows are rebuilt from view state on postback. Dynamic header and row controls
            // created here therefore exist on every request.
            try
            {
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    // Header rows receive the current main sort id, as text, and the sort
                    // direction; data rows are created without them.
                    string targetStatistic = MainSortStatisticId.ToString();
                    SortDirection sortDirection = MainSortDirection;

                    CreateHeaderRowMain(e, targetStatistic, sortDirection);
                }
                else if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    CreateDataRowMain(e);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                ReportControlError(ex);
            }
        }

        /// <summary>
        /// Dynamic agent row creation.
        /// </summary>
        protected void
          AgentGridView_RowCreated(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // This mirrors MainGridView_RowCreated, using the agent sort id and direction
                // instead.
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    string targetStatistic = AgentSortStatisticId.ToString();
                    SortDirection sortDirection = AgentSortDirection;

                    CreateHeaderRowAgent(e, targetStatistic, sortDirection);
                }
                else if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    CreateDataRowAgent(e);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                ReportControlError(ex);
            }
        }

        /// <summary>
        /// Dynamic main row data binding
        /// </summary>
        protected void
          MainGridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // RowDataBound fires only during DataBind, unlike RowCreated, so binding work that
                // needs the row's data belongs here.
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    // header
                    DataBindHeaderRowMain(e);
                }
                else if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    DataBindDataRowMain(e);
                }

                // add some formatting properties that cannot be bound statically
                foreach (TableCell cell in e.Row.Cells)
                {
                    // The border style is added to every cell of every row type, including header
                    // rows, not only data rows.
                    cell.Attributes.Add("style", "border: 1px solid #999999;");
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                ReportControlError(ex);
            }
        }

        /// <summary>
        /// Dynamic agent row data binding
        /// </summary>
        protected void
          AgentGridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // This mirrors MainGridView_RowDataBound, with the agent header and data binding
                // methods.
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    // header
                    DataBindHeaderRowAgents(e);
                }
                else if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    DataBindDataRowAgents(e);
                }

                // add some formatting properties that cannot be bound statically
                foreach (TableCell cell in e.Row.Cells)
                {
                    cell.Attributes.Add("style", "border: 1px solid #999999;");
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                ReportControlError(ex);
            }
        }

        #endregion

        #region Link Button Handlers

        /// <summary>
        /// Handle toggle sort column indicator.
        /// </summary>
        protected void
          LinkMainChevronSort_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender is cast with as, so a sender that is not a LinkButton leads to a
                // logged warning rather than an exception.
                LinkButton link = sender as LinkButton;
                if (null != link)
                {
                    int sortIndex = -1;
                    string linkId = link.ID;
                    // The link ID layout is control ID + "MainGridView" + the up or down prefix +
                    // a one-based column number. For example, with control ID "Viewer1", a
                    // one-character up prefix and link "Viewer1MainGridView" + prefix + "3",
                    // Substring skips 7 + 12 + 1 characters, leaving "3", so sortIndex is 3.
                    if (-1 != linkId.IndexOf(ID + m_mainGridIdPrefix + RealtimeViewerPopups.LinkChevronSortUpPrefix))
                    {
                        // sort ascending
                        MainSortDirection = SortDirection.Ascending;
                        sortIndex = Int32.Parse(link.ID.Substring(ID.Length + m_mainGridIdPrefix.Length + RealtimeViewerPopups.LinkChevronSortUpPrefix.Length));
                    }
                    else if (-1 != linkId.IndexOf(ID + m_mainGridIdPrefix + RealtimeViewerPopups.LinkChevronSortDownPrefix))
                    {
                        // sort descending
                        MainSortDirection = SortDirection.Descending;
                        sortIndex = Int32.Parse(link.ID.Substring(ID.Length + m_mainGridIdPrefix.Length + RealtimeViewerPopups.LinkChevronSortDownPrefix.Length));
                    }
                    else
                    {
                        // target clear
                        MainSortStatisticId = 0;
                        // Any other link clears the main sort to 0 and cancels this control's
                        // row-heading timer, for example populatemainrowheadings_Viewer1. The
                        // script key is prefixed with ID so each viewer on a page registers its
                        // own script.
                        string clientId = ID;
                        string targetedRefreshExpression = "var timer = findClientTimer('populatemainrowheadings_" + clientId + "'); if (timer) cancelClientTimer(timer, false);";
                        ScriptManager.RegisterStartupScript(Page, GetType(), ID + "scriptToCancelMainRowTimer", targetedRefreshExpression, true);
                    }

                    // The one-based column number picks entry sortIndex - 1 of the view's
                    // hunt-group statistics; column 3 reads element 2. If the list is shorter, the
                    // sort id stays as it was, although the direction has already changed.
                    if (-1 != sortIndex)
                    {
                        // targeting a to be sorted column, need to retrieve the targeted statistic Id
                        List<StatLookup> huntGroupStatistics = WebController.GetStatisticsInView(m_viewId, BusinessLogic.RealtimeViewComponent.ViewComponent.HuntGroups, false);
                        if (huntGroupStatistics.Count >= sortIndex)
                        {
                            string targetStatistic = huntGroupStatistics[sortIndex - 1].StatId.ToString();
                            MainSortStatisticId = Int32.Parse(targetStatistic);
                        }
                    }

                    // force front-end grid reinitialization
                    int huntGroupAdjustedCount = WebController.GetHuntGroupsInView(m_viewId).Count;
                    // Only the main targets are reset, for the current hunt-group count, and the
                    // agent render flag is turned off for this request.
                    ClearDynamicMainTargets(huntGroupAdjustedCount);
                    m_renderAgentStatistics = false;

                    // restart column editor timers
                    ScriptManager.RegisterStartupScript(Page, GetType(), ID + "scriptToRestartTimers", "restartTimers();", true);
                }
                else
                {
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Link button object is invalid");
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                ReportControlError(ex);
            }
        }

        /// <summary>
        /// Handle toggle sort column indicator.
        /// </summary>
        protected void
          LinkAgentChevronSort_Click(object sender, EventArgs e)
        {
            try
            {
                LinkButton link = sender as LinkButton;
                if (null != link)
                {
                    int sortIndex = -1;
                    string linkId = link.ID;
                    // Same ID layout as the main handler, with "AgentGridView" (13 characters) in
                    // place of "MainGridView".
                    if (-1 != linkId.IndexOf(ID + m_agentGridIdPrefix + RealtimeViewerPopups.LinkChevronSortUpPrefix))
                    {
                        // sort ascending
                        AgentSortDirection = SortDirection.Ascending;
                        sortIndex = Int32.Parse(link.ID.Substring(ID.Length + m_agentGridIdPrefix.Length + RealtimeViewerPopups.LinkChevronSortUpPrefix.Length));
                    }
                    else if (-1 != linkId.IndexOf(ID + m_agentGridIdPrefix + RealtimeViewerPopups.LinkChevronSortDownPrefix))
                    {
                        // sort descending
                        AgentSortDirection = SortDirection.Descending;
                        sortIndex = Int32.Parse(link.ID.Substring(ID.Length + m_agentGridIdPrefix.Length + RealtimeViewerPopups.LinkChevronSortDownPrefix.Length));
                    }
                    else
                    {
                        // target clear
                        AgentSortStatisticId = -1;
                        // Clearing the agent sort sets the id to -1, where the main grid uses 0,
                        // and cancels this control's populateagentrowheadings timer.
                        string clientId = ID;
                        string targetedRefreshExpression = "var timer = findClientTimer('populateagentrowheadings_" + clientId + "'); if (timer) cancelClientTimer(timer, false);";
                        ScriptManager.RegisterStartupScript(Page, GetType(), ID + "scriptToCancelAgentRowTimer", targetedRefreshExpression, true);
                    }

                    if (-1 != sortIndex)
                    {
                        // targeting a to be sorted column, need to retrieve the targeted statistic Id
                        List<StatLookup> agentStatistics = WebController.GetStatisticsInView(m_viewId, BusinessLogic.RealtimeViewComponent.ViewComponent.Agents, false);
                        // Same one-based lookup as the main handler, but against the view's agent
                        // statistics.
                        if (agentStatistics.Count >= sortIndex)
                        {
                            string targetStatistic = agentStatistics[sortIndex - 1].StatId.ToString();
                            AgentSortStatisticId = Int32.Parse(targetStatistic);
                        }
                    }

                    // force front-end grid reinitialization
                    int agentAdjustedCount = 0;
                    // The agent target count follows the same rule as in Page_Load: id 0 counts
                    // every CSR, and any other id counts that hunt group's CSRs.
                    if (0 == SelectedHuntGroupId)
                    {
                        // all agents
                        agentAdjustedCount = WebController.ListAllCSRs().Count;
                    }
                    else
                    {
                        // hunt-group agents
                        agentAdjustedCount = WebController.GetCSRsInHuntGroup(SelectedHuntGroupId).Count;
                    }
                    ClearDynamicAgentTargets(agentAdjustedCount);
                    // The main render flag is turned off, the counterpart of the main sort handler
                    // turning off the agent flag.
                    m_renderMainStatistics = false;

                    // restart column editor timers
                    ScriptManager.RegisterStartupScript(Page, GetType(), ID + "scriptToRestartTimers", "restartTimers();", true);
                }
                else
                {
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Link button object is invalid");
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                ReportControlError(ex);
            }
        }

        /// <summary>
        /// Handle removing statistic from column.
        /// </summary>
        protected void
          LinkMainChevronColumnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                LinkButton link = sender as LinkButton;
                if (null != link)
                {
                    // The column number is read from the ID after the control ID, "MainGridView"
                    // and the column-remove prefix, and it is one-based as in the sort links.
                    int columnIndex = Int32.Parse(link.ID.Substring(ID.Length + m_mainGridIdPrefix.Length + RealtimeViewerPopups.LinkChevronColumnRemovePrefix.Length));
                    // This list is fetched before the removal call. Both the removed statistic id
                    // and the later HasExtendedInformation check read entry columnIndex - 1 from
                    // it.
                    List<StatLookup> history = WebController.GetStatisticsInView(m_viewId, BusinessLogic.RealtimeViewComponent.ViewComponent.HuntGroups, false);
                    if (history.Count >= columnIndex)
                    {
                        int removedStatId = history[columnIndex - 1].StatId;

                        // The removal receives both the statistic id and its zero-based position;
                        // removing column 2 passes position 1.
                        WebController.RemoveStatisticFromView(m_viewId, BusinessLogic.RealtimeViewComponent.ViewComponent.HuntGroups, removedStatId, columnIndex - 1);

                        // handle column sort
                        if (MainSortStatisticId == removedStatId)
                        {
                            // force sort list rebuild
                            int huntGroupAdjustedCount = WebController.GetHuntGroupsInView(m_viewId).Count;
                            // When the removed statistic was the sort column, the targets are
                            // reset, the sort is cleared to 0 and the row-heading timer is
                            // cancelled, as in the sort handler.
                            ClearDynamicMainTargets(huntGroupAdjustedCount);

                            // clear column sort
                            MainSortStatisticId = 0;
                            string clientId = ID;
                            string targetedRefreshExpression = "var timer = findClientTimer('populatemainrowheadings_" + clientId + "'); if (timer) cancelClientTimer(timer, false);";
                            ScriptManager.RegisterStartupScript(Page, GetType(), ID + "scriptToCancelMainRowTimer", targetedRefreshExpression, true);
                        }

                        // force grid rebuild
                        RegisterMainStatistics();
                        // After the main statistics are registered again, the agent render flag is
                        // turned off, as in the sort handler.
                        m_renderAgentStatistics = false;

                        // remove extended information display
                        if (history[columnIndex - 1].HasExtendedInformation)
                        {
                            string clientId = ID;
                            // A statistic with extended information has its own timer, named
                            // populatemaininfo + stat id + "_" + control ID. For example, stat 42
                            // in Viewer1 gives populatemaininfo42_Viewer1. This timer goes to
                            // removeClientTimer, whereas row-heading timers go to
                            // cancelClientTimer.
                            string targetedRefreshExpression = "removeClientTimer('populatemaininfo" + removedStatId.ToString() + "_" + clientId + "');";
                            ScriptManager.RegisterStartupScript(Page, GetType(), ID + "scriptToCancelInfoTimer", targetedRefreshExpression, true);
                        }
                    }
                    else
                    {
                        // Reached when the column number exceeds the number of statistics in the
                        // view; nothing is removed and no script is registered.
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Column index is invalid");
                    }
                }
                else
                {
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Link button object is invalid");
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                ReportControlError(ex);
            }
        }
        #endregion
    }
}
