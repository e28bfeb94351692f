/*
 * Renders a dashboard pane header as a row of icon and label pairs for pane type, axis slot,
 * statistic, queues and time period, each opening a tick-list popup whose choice posts back and
 * edits the pane's definition. Load and PreRender both call LoadContent, which creates the lists
 * and popup extenders in PanelDynamic the first time, then fills and selects them from
 * DashboardPane and PaneDefinition. Between those two calls, any list change runs
 * List_SelectedIndexChanged, and UpdateHeader copies the first differing selection into the
 * definition and saves it through WebController. The second LoadContent pass then redraws labels
 * and selections from the saved state. Client scripts stop the dashboard timers on each click, and
 * a startup script restarts them after the postback is handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics;
using AjaxControlToolkit;

using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class DashboardHeader : System.Web.UI.UserControl
    {
        #region UI Controls

        protected Panel PanelHeader;

        /// <summary>
        /// Each image is the target a popup list opens from, and the label beside it shows the
        /// current choice as text; LoadContent hides and shows each pair together, and only
        /// attaches a list's change handler when its image is visible.
        /// </summary>
        protected Image ImagePaneType;
        protected Label LabelPaneType;
        protected Image ImageCurrentStatistic;
        protected Label LabelCurrentStatistic;
        protected Image ImageStatistic;
        protected Label LabelStatistic;
        protected Image ImageQueue;
        protected Label LabelQueue;
        protected Image ImageTimePeriod;
        protected Label LabelTimePeriod;
        /// <summary>
        /// LoadContent and UpdateHeader look up the lists and extenders in this panel by IDs
        /// prefixed with this control's ID, so several headers on one page keep separate controls.
        /// </summary>
        protected Panel PanelDynamic;               //this is the panel that the popup controls belong to

        #endregion

        /// <summary>
        /// Handlers are wired here so both run in every request: Load comes before postback change
        /// events and PreRender after them, which lets LoadContent restore the lists first and
        /// redraw them after UpdateHeader has applied a change.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            this.Load += new EventHandler(Page_Load);
            this.PreRender += new EventHandler(Page_PreRender);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Both flags are reset at the start of each request, so they report only changes
                // made by this request's UpdateHeader; the host can read them after the postback
                // events have run.
                PaneTypeUpdated = false;
                PaneDefinitionUpdated = false;
                // This first pass must run before ASP.NET raises the postback change events,
                // because it rebuilds the dynamic lists and attaches the handlers those events
                // need.
                LoadContent(false);
            }
            catch (Exception ex)
            {
                // Errors are logged and passed to WebController.ReportError and are not rethrown
                // from here; this includes the ApplicationException LoadContent throws when it
                // cannot select a statistic or time period.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            try
            {
                // Runs after any UpdateHeader call, so labels, selections and visibility reflect
                // the pane type and definition as changed by this postback.
                LoadContent(true);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        #region Public Properties

        //Controls the qeueu selection mode
        public QueueSelectionOptions SupportedQueueSelectionOption { get; set; }

        //Controls the user interface for current statistic selection
        public StatisticSelectionOptions SupportedStatisticSelectionOption { get; set; }

        //Controls the available time periods that can be selected
        public DashboardTimePeriods SupportedTimePeriods { get; set; }
 
        //Sets the default statistics for the header
        public List<int> DefaultStatistics { get; set; }

        //Contains the pane object
        public DashboardPane DashboardPane { get; set; }

        /// <summary>
        /// Pane definition edited by the header.
        /// </summary>
        public DashboardPaneDefinition PaneDefinition { get; set; }

        /// <summary>
        /// True if the pane definition has been updated
        /// </summary>
        public bool PaneDefinitionUpdated { get; set; }

        /// <summary>
        /// True if the pane was refreshed due to user changes (pane type, time frame changes, etc.)
        /// </summary>
        public bool PaneRefreshed { get; set; }

        /// <summary>
        /// List of supervisor hunt groups
        /// </summary>
        public HuntGroupCollection SupervisorHuntGroups { get; set; }

        /// <summary>
        /// Collection of supervisor system agents
        /// </summary>
        public AgentCollection SystemAgents { get; set; }

        /// <summary>
        /// Collection of available statistics for the user
        /// </summary>
        public StatisticsCollection Statistics { get; set; }

        /// <summary>
        /// True if the pane type has been updated
        /// </summary>
        public bool PaneTypeUpdated { get; set; }


        #endregion

        #region Events

        /// <summary>
        /// Shared by every list in the header; UpdateHeader works out which list actually changed
        /// by comparing each one with the current pane and definition.
        /// </summary>
        protected void List_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateHeader();
                // The OnClientClick scripts call cancelDashboardTimers(true) before the postback,
                // so this restarts them once the change is handled; the key includes this.ID so
                // each header registers its own script.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "scriptToRestartTimers", "restartDashboardTimers();", true);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Loads the header controls from the pane and its definition
        /// </summary>
        private void LoadContent(bool update)
        {
            //--------------------------------------
            // Pane Type
            TickListControl panelPaneType = PanelDynamic.FindControl(this.ID + "ListPaneType") as TickListControl;
            // The list is created only when it isn't found yet, so the PreRender pass, and any
            // pass after the control tree holds it, reuses the same instance with its posted
            // selection.
            if (panelPaneType == null)
            {
                panelPaneType = new TickListControl();
                panelPaneType.ID = this.ID + "ListPaneType";
                panelPaneType.AutoPostBack = true;
                // Before the postback, the click stops the dashboard timers and closes this list's
                // popup by its extender's BehaviorID.
                panelPaneType.OnClientClick = "cancelDashboardTimers(true);hideDashboardPopup('" + this.ID + "PopupExtenderPaneType');";
                panelPaneType.CssClass = "dashboardHeaderPanel";
                panelPaneType.RowStyleClass = "shortcutMenuContent";
                panelPaneType.TickImageUri = new Uri("~/Images/09_checkbox.png", UriKind.Relative);
                // Each item's text comes from the resource "DASHBOARD_PANE_TYPE_" plus the enum's
                // integer value, and its value is that integer, which UpdateHeader parses back
                // into a PaneType.
                panelPaneType.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_PANE_TYPE_" + ((int)PaneType.BarGraph).ToString()), ((int)PaneType.BarGraph).ToString()));
                panelPaneType.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_PANE_TYPE_" + ((int)PaneType.ClusterBarGraph).ToString()), ((int)PaneType.ClusterBarGraph).ToString()));
                panelPaneType.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_PANE_TYPE_" + ((int)PaneType.LineGraph).ToString()), ((int)PaneType.LineGraph).ToString()));
                panelPaneType.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_PANE_TYPE_" + ((int)PaneType.MultiLineGraph).ToString()), ((int)PaneType.MultiLineGraph).ToString()));
                panelPaneType.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_PANE_TYPE_" + ((int)PaneType.PieChart).ToString()), ((int)PaneType.PieChart).ToString()));
                panelPaneType.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_PANE_TYPE_" + ((int)PaneType.Grid).ToString()), ((int)PaneType.Grid).ToString()));
                panelPaneType.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_PANE_TYPE_" + ((int)PaneType.RestRooms).ToString()), ((int)PaneType.RestRooms).ToString()));
                panelPaneType.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_PANE_TYPE_" + ((int)PaneType.FillGaugeHorizontal).ToString()), ((int)PaneType.FillGaugeHorizontal).ToString()));
                // The list starts hidden and is only shown by its PopupControlExtender when the
                // pane-type image is clicked.
                panelPaneType.Attributes.Add("style", "display:none;");
                PanelDynamic.Controls.Add(panelPaneType);
            }
            
            PopupControlExtender titleNameTypeControl;
            // Created once per ID; the extender ties the ImagePaneType target to the list above
            // through PopupControlID.
            if (PanelDynamic.FindControl(this.ID + "PopupExtenderPaneType") == null)
            {
                titleNameTypeControl = new PopupControlExtender();
                titleNameTypeControl.EnableViewState = false;
                titleNameTypeControl.ID = this.ID + "PopupExtenderPaneType";
                titleNameTypeControl.TargetControlID = ImagePaneType.ID;
                titleNameTypeControl.PopupControlID = this.ID + "ListPaneType";
                titleNameTypeControl.Position = PopupControlPopupPosition.Bottom;
                titleNameTypeControl.OffsetX = 0;
                titleNameTypeControl.OffsetY = 10;
                // BehaviorID is set equal to the ID, which is the string the list's OnClientClick
                // passes to hideDashboardPopup.
                titleNameTypeControl.BehaviorID = titleNameTypeControl.ID;
                PanelDynamic.Controls.Add(titleNameTypeControl);
            }


            // LoadContent runs twice per request, and a delegate to the same method on the same
            // instance compares equal, so removing first keeps at most one subscription; without
            // it each change would call UpdateHeader twice.
            panelPaneType.SelectedIndexChanged -= new EventHandler(this.List_SelectedIndexChanged);
            LabelPaneType.Text = LocalizationHelper.GetStringResource("DASHBOARD_PANE_TYPE_" + ((int)(DashboardPane.Type)).ToString());
            // The selection is cleared and then set on the item whose value matches the pane's
            // type; if no item matches, nothing stays selected.
            panelPaneType.SelectedIndex = -1;
            TickListControl.TickListItem item = panelPaneType.Items.FindByValue(((int)(DashboardPane.Type)).ToString());
            if (item != null)
            {
                item.Selected = true;
            }

            panelPaneType.SelectedIndexChanged += new EventHandler(this.List_SelectedIndexChanged);
                            
            //--------------------------------------
            // Current Statistic (Z Axis)
            TickListControl panelCurrentStatistic = PanelDynamic.FindControl(this.ID + "ListCurrentStatistic") as TickListControl;
            if (panelCurrentStatistic == null)
            {
                panelCurrentStatistic = new TickListControl();
                panelCurrentStatistic.ID = this.ID + "ListCurrentStatistic";
                panelCurrentStatistic.AutoPostBack = true;
                panelCurrentStatistic.OnClientClick = "cancelDashboardTimers(true);hideDashboardPopup('" + this.ID + "PopupExtenderCurrentStatistic');";
                panelCurrentStatistic.CssClass = "dashboardHeaderPanel";
                panelCurrentStatistic.RowStyleClass = "shortcutMenuContent";
                panelCurrentStatistic.TickImageUri = new Uri("~/Images/09_checkbox.png", UriKind.Relative);
                panelCurrentStatistic.Attributes.Add("style", "display:none;");
                PanelDynamic.Controls.Add(panelCurrentStatistic);
            }
                
            PopupControlExtender titleNameCurrentStatistic;
            // The axis-slot selector only has choices under SINGLESELECTION or MULTISELECTION; any
            // other option falls to the else branch, which leaves a single fixed slot.
            if (StatisticSelectionOptions.SINGLESELECTION == SupportedStatisticSelectionOption ||
                StatisticSelectionOptions.MULTISELECTION == SupportedStatisticSelectionOption)  
            {
                panelCurrentStatistic.SelectedIndexChanged -= new EventHandler(this.List_SelectedIndexChanged);
                // Items are rebuilt on every pass with values 0, 1 and 2 that equal their
                // positions, so SelectedIndex and SelectedValue always name the same slot.
                panelCurrentStatistic.Items.Clear();
                panelCurrentStatistic.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_X_AXIS"), "0"));
                panelCurrentStatistic.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_Y_AXIS"), "1"));
                if (StatisticSelectionOptions.MULTISELECTION == SupportedStatisticSelectionOption)
                {
                    // Only MULTISELECTION gets the third slot, Z; SINGLESELECTION offers X and Y.
                    panelCurrentStatistic.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_Z_AXIS"), "2"));
                }

                if (PanelDynamic.FindControl(this.ID + "PopupExtenderCurrentStatistic") == null)
                {
                    titleNameCurrentStatistic = new PopupControlExtender();
                    titleNameCurrentStatistic.EnableViewState = false;
                    titleNameCurrentStatistic.ID = this.ID + "PopupExtenderCurrentStatistic";
                    titleNameCurrentStatistic.TargetControlID = ImageCurrentStatistic.ID;
                    titleNameCurrentStatistic.PopupControlID = this.ID + "ListCurrentStatistic";
                    titleNameCurrentStatistic.Position = PopupControlPopupPosition.Bottom;
                    titleNameCurrentStatistic.OffsetX = 0;
                    titleNameCurrentStatistic.OffsetY = 10;
                    titleNameCurrentStatistic.BehaviorID = titleNameCurrentStatistic.ID;
                    PanelDynamic.Controls.Add(titleNameCurrentStatistic);
                }

                // Slot 1 shows the Y label and slot 2 the Z label; any other value, including 0,
                // shows X.
                switch (PaneDefinition.CurrentStatistic)
                {
                    case 1:
                        LabelCurrentStatistic.Text = LocalizationHelper.GetStringResource("DASHBOARD_Y_AXIS");
                        break;
                    case 2:
                        LabelCurrentStatistic.Text = LocalizationHelper.GetStringResource("DASHBOARD_Z_AXIS");
                        break;
                    default:
                        LabelCurrentStatistic.Text = LocalizationHelper.GetStringResource("DASHBOARD_X_AXIS");
                        break;
                }

                // Setting the index to CurrentStatistic works because values equal positions:
                // CurrentStatistic 1 selects the Y item, whose value "1" UpdateHeader later parses
                // back.
                panelCurrentStatistic.SelectedIndex = PaneDefinition.CurrentStatistic;
                panelCurrentStatistic.SelectedIndexChanged += new EventHandler(this.List_SelectedIndexChanged);

                panelCurrentStatistic.Enabled = true;
            }
            else
            {
                // With a single X item at index 0, later code that reads this list's SelectedIndex
                // or SelectedValue (default statistics, single-queue lookup) uses slot 0; no
                // handler is attached again, so this list raises no update.
                panelCurrentStatistic.SelectedIndexChanged -= new EventHandler(this.List_SelectedIndexChanged);
                panelCurrentStatistic.Items.Clear();
                panelCurrentStatistic.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_X_AXIS"), "0"));
                panelCurrentStatistic.SelectedIndex = 0;
                panelCurrentStatistic.Enabled = false;
                ImageCurrentStatistic.Visible = false;
                LabelCurrentStatistic.Visible = false;
            }

            //--------------------------------------
            //Statistics
            TickListControl panelStatistics = PanelDynamic.FindControl(this.ID + "ListStatistics") as TickListControl;
            if (panelStatistics == null)
            {
                panelStatistics = new TickListControl();
                panelStatistics.CssClass = "dashboardHeaderPanel";
                panelStatistics.RowStyleClass = "shortcutMenuContent";
                panelStatistics.ID = this.ID + "ListStatistics";
                panelStatistics.TickImageUri = new Uri("~/Images/09_checkbox.png", UriKind.Relative);
                panelStatistics.AutoPostBack = true;
                panelStatistics.Attributes.Add("style", "display:none;");
                panelStatistics.OnClientClick = "cancelDashboardTimers(true);hideDashboardPopup('" + this.ID + "PopupExtenderStatistics');";
                PanelDynamic.Controls.Add(panelStatistics);
             }

            // The statistics list is rebuilt from Statistics on every pass, with each StatId as
            // the item value.
            panelStatistics.SelectedIndexChanged -= new EventHandler(this.List_SelectedIndexChanged);
            panelStatistics.Items.Clear();
            foreach (StatLookup t in Statistics)
            {
                // Line breaks written as "<br/>" in a name become spaces in the list text, while
                // LabelStatistic below gets the name unchanged.
                panelStatistics.Items.Add(new TickListControl.TickListItem(t.StatName.Replace("<br/>"," "), t.StatId.ToString()));
            }

            bool statSelected = false;
            // PaneDefinition.Statistics holds one statistic ID per axis slot; the guard skips
            // slots that have no entry, such as slot 2 when only two IDs are stored.
            if (PaneDefinition.Statistics.Count > PaneDefinition.CurrentStatistic)
            {
                int statId = PaneDefinition.Statistics[PaneDefinition.CurrentStatistic];
                // An ID of 0 counts as no statistic for this slot and sends the code to the
                // defaults below.
                if (statId != 0)
                {
                    StatLookup stat = Statistics.Find(statId);
                    if (stat != null)
                    {
                        LabelStatistic.Text = stat.StatName;
                    }

                    // The label is set from Statistics even when the list has no matching item,
                    // but in that case statSelected stays false and the default path below runs.
                    panelStatistics.SelectedIndex = -1;
                    item = panelStatistics.Items.FindByValue(statId.ToString());
                    if (item != null)
                    {
                        item.Selected = true;
                        statSelected = true;
                    }
                    
                    // The statistic icon, label and list are only usable when selection is allowed
                    // and the stored ID matched a list item.
                    if (StatisticSelectionOptions.NONE != SupportedStatisticSelectionOption && statSelected != false)
                     {
                        ImageStatistic.Visible = true;
                        LabelStatistic.Visible = true;
                        panelStatistics.Enabled = true;
                    }
                    else
                    {
                        ImageStatistic.Visible = false;
                        LabelStatistic.Visible = false;
                        panelStatistics.Enabled = false;
                    }

                    //If more than one statistic can be selected then show the current statistic selection.
                    if (StatisticSelectionOptions.SINGLESELECTION == SupportedStatisticSelectionOption ||
                        StatisticSelectionOptions.MULTISELECTION == SupportedStatisticSelectionOption)
                    {
                        ImageCurrentStatistic.Visible = true;
                        LabelCurrentStatistic.Visible = true;
                    }
                }
            }

            // Falls back to DefaultStatistics, indexed by the selected axis slot, when the
            // definition held no usable statistic for it.
            if (statSelected == false)
            {
                // For example, with DefaultStatistics [3, 7] and slot 1 selected, statistic 7 is
                // used; with slot 2 selected the count of 2 fails and the else branch below runs.
                if (DefaultStatistics.Count > panelCurrentStatistic.SelectedIndex)
                {
                    StatLookup stat = Statistics.Find(DefaultStatistics[panelCurrentStatistic.SelectedIndex]);
                    if (stat != null)
                    {
                        LabelStatistic.Text = stat.StatName;
                    }

                    panelStatistics.SelectedIndex = -1;
                    item = panelStatistics.Items.FindByValue(DefaultStatistics[panelCurrentStatistic.SelectedIndex].ToString());
                    if (item != null)
                    {
                        item.Selected = true;
                        statSelected = true;
                    }
                    else if (Statistics.Count > 0)
                    {
                        // The first statistic is selected so the list has a value, but
                        // statSelected stays false, so the block below hides and disables the
                        // statistic controls.
                        panelStatistics.SelectedIndex = 0;
                    }
                    else
                    {
                        // Reached only when there are no statistics at all; the exception ends
                        // LoadContent and is logged by the Load or PreRender handler.
                        throw (new ApplicationException("Unable to select dashboard header statistic"));
                    }
                    
                    if (StatisticSelectionOptions.NONE != SupportedStatisticSelectionOption && statSelected != false)
                    {
                        ImageStatistic.Visible = true;
                        LabelStatistic.Visible = true;
                        panelStatistics.Enabled = true;
                    }
                    else
                    {
                        ImageStatistic.Visible = false;
                        LabelStatistic.Visible = false;
                        panelStatistics.Enabled = false;
                    }

                    //If more than one statistic can be selected then show the current statistic selection.
                    if (StatisticSelectionOptions.SINGLESELECTION == SupportedStatisticSelectionOption ||
                        StatisticSelectionOptions.MULTISELECTION == SupportedStatisticSelectionOption)
                    {
                        ImageCurrentStatistic.Visible = true;
                        LabelCurrentStatistic.Visible = true;
                    }
                }
                else
                {
                    // No default exists for this slot: the first statistic is selected and the
                    // statistic and slot controls are hidden and disabled, with the slot list's
                    // handler removed so it cannot raise updates.
                    if (Statistics.Count > 0)
                    {
                        panelStatistics.SelectedIndex = 0;
                    }
                    else
                    {
                        throw (new ApplicationException("Unable to select dashboard header statistic"));
                    }
                    ImageStatistic.Visible = false;
                    LabelStatistic.Visible = false;
                    panelStatistics.Enabled = false;
                    ImageCurrentStatistic.Visible = false;
                    LabelCurrentStatistic.Visible = false;
                    panelCurrentStatistic.Enabled = false;
                    panelCurrentStatistic.SelectedIndexChanged -= new EventHandler(this.List_SelectedIndexChanged);
                }

            }

            // Every branch above sets ImageStatistic.Visible, so the handler is attached exactly
            // when the statistic controls are shown.
            if(ImageStatistic.Visible)
            {
                panelStatistics.SelectedIndexChanged += new EventHandler(this.List_SelectedIndexChanged);
            }

            // The popup for the statistics list is only created when a statistic was selected;
            // otherwise the icon it would target is hidden.
            if (statSelected)
            {
                if (PanelDynamic.FindControl(this.ID + "PopupExtenderStatistics") == null)
                {
                    titleNameCurrentStatistic = new PopupControlExtender();
                    titleNameCurrentStatistic.EnableViewState = false;
                    titleNameCurrentStatistic.ID = this.ID + "PopupExtenderStatistics";
                    titleNameCurrentStatistic.TargetControlID = ImageStatistic.ID;
                    titleNameCurrentStatistic.PopupControlID = this.ID + "ListStatistics";
                    titleNameCurrentStatistic.Position = PopupControlPopupPosition.Bottom;
                    titleNameCurrentStatistic.OffsetX = 0;
                    titleNameCurrentStatistic.OffsetY = 10;
                    titleNameCurrentStatistic.BehaviorID = titleNameCurrentStatistic.ID;
                    PanelDynamic.Controls.Add(titleNameCurrentStatistic);
                }
            }

            //----------------------------------------
            //Queue Selection dropdown
            TickListControl panelQueues = PanelDynamic.FindControl(this.ID + "ListQueues") as TickListControl;
            if (panelQueues == null)
            {
                panelQueues = new TickListControl();
                panelQueues.CssClass = "dashboardHeaderPanel";
                panelQueues.RowStyleClass = "shortcutMenuContent";
                panelQueues.ID = this.ID + "ListQueues";
                panelQueues.AutoPostBack = true;
                panelQueues.Attributes.Add("style", "display:none;");
                panelQueues.OnClientClick = "cancelDashboardTimers(true);";
                panelQueues.TickImageUri = new Uri("~/Images/09_checkbox.png", UriKind.Relative);
                PanelDynamic.Controls.Add(panelQueues);
            }

            // Every option other than SINGLEQUEUE makes the list multi-select, and its click does
            // not close the popup, so several queues can be ticked one after another; single mode
            // closes the popup on the first click.
            if (QueueSelectionOptions.SINGLEQUEUE != SupportedQueueSelectionOption)
            {
                panelQueues.MultipleSelect = true;
                panelQueues.OnClientClick = "cancelDashboardTimers(true);";
            }
            else
            {
                panelQueues.MultipleSelect = false;
                panelQueues.OnClientClick = "cancelDashboardTimers(true);hideDashboardPopup('" + this.ID + "PopupExtenderQueues');";
            }

            // Both events are removed because a multi-select list may report changes through
            // SelectedIndexesChanged; both are attached again further down when the queue controls
            // are shown.
            panelQueues.SelectedIndexChanged -= new EventHandler(this.List_SelectedIndexChanged);
            panelQueues.SelectedIndexesChanged -= new EventHandler(this.List_SelectedIndexChanged);

            // The queue list is bound again on every pass from SupervisorHuntGroups, showing Name
            // and carrying HuntGroupId as the value.
            panelQueues.DataSource = SupervisorHuntGroups;
            panelQueues.DataTextField = "Name";
            panelQueues.DataValueField = "HuntGroupId";
            panelQueues.DataBind();

            // Queue controls are shown only for SINGLEQUEUE or MULTIPLEQUEUES; any other option
            // hides and disables them.
            if ( QueueSelectionOptions.SINGLEQUEUE == SupportedQueueSelectionOption ||
                 QueueSelectionOptions.MULTIPLEQUEUES == SupportedQueueSelectionOption )
            {

                if (PanelDynamic.FindControl(this.ID + "PopupExtenderQueues") == null)
                {
                    titleNameCurrentStatistic = new PopupControlExtender();
                    titleNameCurrentStatistic.EnableViewState = false;
                    titleNameCurrentStatistic.ID = this.ID + "PopupExtenderQueues";
                    titleNameCurrentStatistic.TargetControlID = ImageQueue.ID;
                    titleNameCurrentStatistic.PopupControlID = this.ID + "ListQueues";
                    titleNameCurrentStatistic.Position = PopupControlPopupPosition.Bottom;
                    titleNameCurrentStatistic.OffsetX = 0;
                    titleNameCurrentStatistic.OffsetY = 10;
                    titleNameCurrentStatistic.BehaviorID = titleNameCurrentStatistic.ID;
                    PanelDynamic.Controls.Add(titleNameCurrentStatistic);
                }

                // The label is cleared first because the multi-queue path below appends names to
                // it.
                LabelQueue.Text = string.Empty;

                if(QueueSelectionOptions.SINGLEQUEUE == SupportedQueueSelectionOption)
                {
                    //get the index of the currently selected queue
                    if (!string.IsNullOrEmpty(panelCurrentStatistic.SelectedValue))
                    {
                        // In single-queue mode PaneDefinition.Queues holds one hunt-group ID per
                        // axis slot, and the slot list's value (0 to 2) indexes into it.
                        int selectedIndex = int.Parse(panelCurrentStatistic.SelectedValue);
                    
                        // If the definition has no queue for this slot, no item is selected and
                        // the label stays empty.
                        if (PaneDefinition.Queues.Count > selectedIndex)
                        {
                            int huntGroupId = PaneDefinition.Queues[selectedIndex];

                            panelQueues.SelectedIndex = -1;
                            item = panelQueues.Items.FindByValue(huntGroupId.ToString());
                            if (item != null)
                            {
                                item.Selected = true;
                                HuntGroup group = SupervisorHuntGroups.Find(huntGroupId);
                                if (group != null)
                                {
                                    LabelQueue.Text = group.Name;
                                }
                            }
                        }
                    }
                }
                else if(QueueSelectionOptions.MULTIPLEQUEUES == SupportedQueueSelectionOption)
                {
                    List<int> selectedQueues = new List<int>();
                    // Each hunt-group ID is handled once; a repeated ID in Queues is skipped, and
                    // selectedQueues records every ID after it is handled.
                    foreach (int huntGroupId in PaneDefinition.Queues)
                    {
                        if (!selectedQueues.Contains(huntGroupId))
                        {
                            item = panelQueues.Items.FindByValue(huntGroupId.ToString());
                            if (item != null)
                            {
                                item.Selected = true;
                                // The label lists names until it passes 20 characters, then ends
                                // with ", ..." once. For example, "Sales", then "Sales, Support"
                                // (14), then "Sales, Support, Billing" (23); the next name only
                                // adds ", ...", and later names are skipped by this check.
                                if (!LabelQueue.Text.EndsWith(", ..."))
                                {
                                    HuntGroup group = SupervisorHuntGroups.Find(huntGroupId);
                                    if (group != null)
                                    {
                                        if (string.IsNullOrEmpty(LabelQueue.Text))
                                        {
                                            LabelQueue.Text = group.Name;
                                        }
                                        else if (LabelQueue.Text.Length < 20)
                                        {
                                            LabelQueue.Text += ", " + group.Name;
                                        }
                                        else
                                        {
                                            LabelQueue.Text += ", ...";
                                        }
                                    }
                                }
                            }
                        }
                        selectedQueues.Add(huntGroupId);
                    }
                }

                // The queue controls become visible and enabled whether or not any queue matched,
                // so the user can still pick one.
                ImageQueue.Visible = true;
                LabelQueue.Visible = true;
                panelQueues.Enabled = true;
            }
            else
            {
                ImageQueue.Visible = false;
                LabelQueue.Visible = false;
                panelQueues.Enabled = false;
            }

            // Both change events are attached only while the queue controls are visible, matching
            // the branch above.
            if (ImageQueue.Visible)
            {
                panelQueues.SelectedIndexChanged += new EventHandler(this.List_SelectedIndexChanged);
                panelQueues.SelectedIndexesChanged += new EventHandler(this.List_SelectedIndexChanged);
            }

            //----------------------------------------
            //Time Period Dropdown
            TickListControl panelTimeFrames = PanelDynamic.FindControl(this.ID + "ListTimePeriods") as TickListControl;
            if (panelTimeFrames == null)
            {
                panelTimeFrames = new TickListControl();
                panelTimeFrames.ID = this.ID + "ListTimePeriods";
                panelTimeFrames.CssClass = "dashboardHeaderPanel";
                panelTimeFrames.RowStyleClass = "shortcutMenuContent";
                panelTimeFrames.TickImageUri = new Uri("~/Images/09_checkbox.png", UriKind.Relative);
                panelTimeFrames.AutoPostBack = true;
                panelTimeFrames.OnClientClick = "cancelDashboardTimers(true);hideDashboardPopup('" + this.ID + "PopupExtenderTimePeriods');";
                panelTimeFrames.Attributes.Add("style", "display:none;");
                PanelDynamic.Controls.Add(panelTimeFrames);
            }

            // The time-period list is rebuilt on every pass from the SupportedTimePeriods flags.
            panelTimeFrames.SelectedIndexChanged -= new EventHandler(this.List_SelectedIndexChanged);
            panelTimeFrames.Items.Clear();
            // Each period is a flag: the AND keeps only that period's bits, and the item is added
            // when they equal the flag, so periods appear in this fixed order whatever order the
            // flags were combined in.
            if ((int)DashboardTimePeriods.OneHour == ((int)SupportedTimePeriods & (int)DashboardTimePeriods.OneHour))
            {
                panelTimeFrames.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_TIME_PERIOD_0"), ((int)(DashboardTimePeriods.OneHour)).ToString()));
            }
            if ((int)DashboardTimePeriods.ThirtyMinutes == ((int)SupportedTimePeriods & (int)DashboardTimePeriods.ThirtyMinutes))
            {
                panelTimeFrames.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_TIME_PERIOD_1"), ((int)(DashboardTimePeriods.ThirtyMinutes)).ToString()));
            }
            if ((int)DashboardTimePeriods.ThreeHours == ((int)SupportedTimePeriods & (int)DashboardTimePeriods.ThreeHours))
            {
                panelTimeFrames.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_TIME_PERIOD_2"), ((int)(DashboardTimePeriods.ThreeHours)).ToString()));
            }
            if ((int)DashboardTimePeriods.EightHours == ((int)SupportedTimePeriods & (int)DashboardTimePeriods.EightHours))
            {
                panelTimeFrames.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_TIME_PERIOD_3"), ((int)(DashboardTimePeriods.EightHours)).ToString()));
            }
            if ((int)DashboardTimePeriods.TwelveHours == ((int)SupportedTimePeriods & (int)DashboardTimePeriods.TwelveHours))
            {
                panelTimeFrames.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_TIME_PERIOD_4"), ((int)(DashboardTimePeriods.TwelveHours)).ToString()));
            }
            if ((int)DashboardTimePeriods.TwentyFourHours == ((int)SupportedTimePeriods & (int)DashboardTimePeriods.TwentyFourHours))
            {
                panelTimeFrames.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_TIME_PERIOD_5"), ((int)(DashboardTimePeriods.TwentyFourHours)).ToString()));
            }
            if ((int)DashboardTimePeriods.SevenDays == ((int)SupportedTimePeriods & (int)DashboardTimePeriods.SevenDays))
            {
                panelTimeFrames.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_TIME_PERIOD_6"), ((int)(DashboardTimePeriods.SevenDays)).ToString()));
            }            
            if ((int)DashboardTimePeriods.ThirtyDays == ((int)SupportedTimePeriods & (int)DashboardTimePeriods.ThirtyDays))
            {
                panelTimeFrames.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_TIME_PERIOD_7"), ((int)(DashboardTimePeriods.ThirtyDays)).ToString()));
            }            
            if ((int)DashboardTimePeriods.OneYear == ((int)SupportedTimePeriods & (int)DashboardTimePeriods.OneYear))
            {
                panelTimeFrames.Items.Add(new TickListControl.TickListItem(LocalizationHelper.GetStringResource("DASHBOARD_TIME_PERIOD_8"), ((int)(DashboardTimePeriods.OneYear)).ToString()));
            }

            // With no supported period the list is empty, and the else branch hides and disables
            // the time-period controls.
            if (panelTimeFrames.Items.Count > 0)
            {
                if (PanelDynamic.FindControl(this.ID + "PopupExtenderTimePeriods") == null)
                {
                    titleNameTypeControl = new PopupControlExtender();
                    titleNameTypeControl.EnableViewState = false;
                    titleNameTypeControl.ID = this.ID + "PopupExtenderTimePeriods";
                    titleNameTypeControl.TargetControlID = ImageTimePeriod.ID;
                    titleNameTypeControl.PopupControlID = this.ID + "ListTimePeriods";
                    titleNameTypeControl.Position = PopupControlPopupPosition.Bottom;
                    titleNameTypeControl.OffsetX = 0;
                    titleNameTypeControl.OffsetY = 10;
                    titleNameTypeControl.BehaviorID = titleNameTypeControl.ID;
                    // The popup is only created when at least one period can be chosen.
                    PanelDynamic.Controls.Add(titleNameTypeControl);
                }

                // The switch has no default, so a period that matches none of the cases leaves
                // LabelTimePeriod with the text it already had.
                switch ((int)PaneDefinition.TimePeriod)
                {
                    case ((int)DashboardTimePeriods.OneHour):
                         LabelTimePeriod.Text = LocalizationHelper.GetStringResource("DASHBOARD_TIME_PERIOD_0");
                        break;
                    case ((int)DashboardTimePeriods.ThirtyMinutes):
                         LabelTimePeriod.Text = LocalizationHelper.GetStringResource("DASHBOARD_TIME_PERIOD_1");
                        break;
                    case ((int)DashboardTimePeriods.ThreeHours):
                        LabelTimePeriod.Text = LocalizationHelper.GetStringResource("DASHBOARD_TIME_PERIOD_2");
                        break;
                    case ((int)DashboardTimePeriods.EightHours):
                        LabelTimePeriod.Text = LocalizationHelper.GetStringResource("DASHBOARD_TIME_PERIOD_3");
                        break;
                    case ((int)DashboardTimePeriods.TwelveHours):
                        LabelTimePeriod.Text = LocalizationHelper.GetStringResource("DASHBOARD_TIME_PERIOD_4");
                        break;
                    case ((int)DashboardTimePeriods.TwentyFourHours):
                        LabelTimePeriod.Text = LocalizationHelper.GetStringResource("DASHBOARD_TIME_PERIOD_5");
                        break;
                    case ((int)DashboardTimePeriods.SevenDays):
                        LabelTimePeriod.Text = LocalizationHelper.GetStringResource("DASHBOARD_TIME_PERIOD_6");
                        break;
                    case ((int)DashboardTimePeriods.ThirtyDays):
                        LabelTimePeriod.Text = LocalizationHelper.GetStringResource("DASHBOARD_TIME_PERIOD_7");
                        break;
                    case ((int)DashboardTimePeriods.OneYear):
                        LabelTimePeriod.Text = LocalizationHelper.GetStringResource("DASHBOARD_TIME_PERIOD_8");
                        break;

                }
           
                // The selection is cleared and then set on the item matching the definition's
                // period.
                panelTimeFrames.SelectedIndex = -1;
                item = panelTimeFrames.Items.FindByValue(((int)PaneDefinition.TimePeriod).ToString());
                if (item != null)
                {
                    item.Selected = true;
                    ImageTimePeriod.Visible = true;
                    LabelTimePeriod.Visible = true;
                    panelTimeFrames.Enabled = true;
                }
                else if (panelTimeFrames.Items.Count > 0)
                {
                    // The stored period is not among the supported ones: the first supported
                    // period is selected, but the controls stay hidden and disabled, so no handler
                    // is attached below.
                    panelTimeFrames.SelectedIndex = 0;
                    ImageTimePeriod.Visible = false;
                    LabelTimePeriod.Visible = false;
                    panelTimeFrames.Enabled = false;
                }
                else
                {
                    throw (new ApplicationException("Unable to select dashboard header time period"));
                }

            }
            else
            {
                ImageTimePeriod.Visible = false;
                LabelTimePeriod.Visible = false;
                panelTimeFrames.Enabled = false;
            }

            // The handler is attached only when the time-period controls are visible, following
            // the same rule as the other lists.
            if (ImageTimePeriod.Visible)
            {
                panelTimeFrames.SelectedIndexChanged += new EventHandler(this.List_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Updates the pane definition based on the changes that were made.
        /// </summary>
        private void UpdateHeader()
        {
            // The checks below run in order (pane type, axis slot, statistic, queues, time
            // period), and each only runs while update is false, so one postback applies at most
            // one change.
            bool update = false;

            //Check if the Pane Type has changed
            TickListControl panelPaneType = PanelDynamic.FindControl(this.ID + "ListPaneType") as TickListControl;
            // An empty SelectedValue means nothing is ticked, and the pane type is then left as it
            // is.
            if (panelPaneType != null && !string.IsNullOrEmpty(panelPaneType.SelectedValue))
            {
                PaneType newType = (PaneType)int.Parse(panelPaneType.SelectedValue);

                if (newType != DashboardPane.Type)
                {
                    // A new type found in RealtimeDashboard.PaneTypes is refused; only types not
                    // in that collection are applied to the pane.
                    if (!RealtimeDashboard.PaneTypes.Contains(newType))
                    {
                        DashboardPane.Type = (PaneType)int.Parse(panelPaneType.SelectedValue);
                        update = true;
                        // PaneTypeUpdated lets the host see that the pane's type changed, in
                        // addition to the PaneDefinitionUpdated flag set when the definition is
                        // saved below.
                        PaneTypeUpdated = true;
                    }
                    else
                    {
                        // The handler is removed while the selection is reset to the pane's
                        // current type, and added again afterwards, so the list still has exactly
                        // one subscription.
                        panelPaneType.SelectedIndexChanged -= new EventHandler(this.List_SelectedIndexChanged);
                        panelPaneType.SelectedIndex = -1;
                        TickListControl.TickListItem item = panelPaneType.Items.FindByValue(((int)DashboardPane.Type).ToString());
                        if (item != null)
                        {
                            item.Selected = true;
                        }
                        panelPaneType.SelectedIndexChanged += new EventHandler(this.List_SelectedIndexChanged);
                    }
                }
            }

            if (!update)
            {
                //Check if the current statistic has changed.
                TickListControl panelCurrentStatistic = PanelDynamic.FindControl(this.ID + "ListCurrentStatistic") as TickListControl;
                if (panelCurrentStatistic != null && !string.IsNullOrEmpty(panelCurrentStatistic.SelectedValue))
                {
                    // The slot list's value (0, 1 or 2) is stored directly as CurrentStatistic.
                    int selectedIndex = int.Parse(panelCurrentStatistic.SelectedValue);
                    if (selectedIndex != PaneDefinition.CurrentStatistic)
                    {
                        PaneDefinition.CurrentStatistic = selectedIndex;
                        update = true;
                    }
                }
            }
            
            if (!update)
            {
                //Check if the selected statistic has changed
                TickListControl panelStatistics = PanelDynamic.FindControl(this.ID + "ListStatistics") as TickListControl;
                TickListControl panelCurrentStatistic = PanelDynamic.FindControl(this.ID + "ListCurrentStatistic") as TickListControl;
                if (panelStatistics != null && panelCurrentStatistic != null && 
                    !string.IsNullOrEmpty(panelStatistics.SelectedValue) && !string.IsNullOrEmpty(panelCurrentStatistic.SelectedValue))
                {
                    // The statistic is written into the slot that the slot list currently selects,
                    // parsed as a short from the statistics list's value.
                    int statIndex = int.Parse(panelCurrentStatistic.SelectedValue);
                    short selectedStat = short.Parse(panelStatistics.SelectedValue);
                    // A slot beyond the end of PaneDefinition.Statistics is never appended; the
                    // change is ignored unless the slot already has an entry.
                    if (PaneDefinition.Statistics.Count > statIndex && selectedStat != PaneDefinition.Statistics[statIndex])
                    {
                        PaneDefinition.Statistics[statIndex] = selectedStat;
                        update = true;
                    }
                }
            }

            if (!update)
            {
                TickListControl panelQueues = PanelDynamic.FindControl(this.ID + "ListQueues") as TickListControl;
                if (panelQueues != null)
                {
                    if (QueueSelectionOptions.MULTIPLEQUEUES == SupportedQueueSelectionOption)
                    {
                        // A change is detected both ways: a ticked queue missing from the
                        // definition, or a queue in the definition whose list item is no longer
                        // ticked.
                        bool queuesUpdated = false;
                        foreach (TickListControl.TickListItem item in panelQueues.Items)
                        {
                            if (item.Selected && !PaneDefinition.Queues.Contains(int.Parse(item.Value)))
                            {
                                queuesUpdated = true;
                            }
                        }

                        // Queues with no item in the bound list are not counted as changes here.
                        foreach (int queue in PaneDefinition.Queues)
                        {
                            TickListControl.TickListItem item = panelQueues.Items.FindByValue(queue.ToString());
                            if (item != null && !item.Selected)
                            {
                                queuesUpdated = true;
                            }
                        }

                        if (queuesUpdated)
                        {
                            // The queue list is rebuilt in list order from the ticked items,
                            // without duplicates. For example, Queues [4, 9] with items 4 and 12
                            // ticked becomes [4, 12]; a stored queue with no list item is dropped.
                            PaneDefinition.Queues.Clear();
                            foreach (TickListControl.TickListItem item in panelQueues.Items)
                            {
                                if (item.Selected && !PaneDefinition.Queues.Contains(int.Parse(item.Value)))
                                {
                                    PaneDefinition.Queues.Add(int.Parse(item.Value));
                                }
                            }
                            update = true;
                        }
                    }
                    else if (QueueSelectionOptions.SINGLEQUEUE == SupportedQueueSelectionOption)
                    {
                        TickListControl panelCurrentStatistic = PanelDynamic.FindControl(this.ID + "ListCurrentStatistic") as TickListControl;
                        if (panelCurrentStatistic != null && !string.IsNullOrEmpty(panelCurrentStatistic.SelectedValue))
                        {
                            int selectedIndex = int.Parse(panelCurrentStatistic.SelectedValue);
                            // Nothing is written when the definition has no queue for the selected
                            // slot or no queue is ticked.
                            if (PaneDefinition.Queues.Count > selectedIndex && !string.IsNullOrEmpty(panelQueues.SelectedValue))
                            {
                                int selectedQueue = int.Parse(panelQueues.SelectedValue);
                                if (selectedQueue != PaneDefinition.Queues[selectedIndex])
                                {
                                    // CurrentStatistic can be used as the index here because the
                                    // slot check above found no change, so it equals the slot
                                    // list's value read above.
                                    PaneDefinition.Queues[PaneDefinition.CurrentStatistic] = selectedQueue;
                                    update = true;
                                }
                            }
                        }
                    }
                }
            }

            if (!update)
            {
                //Check if the current time period has changed
                TickListControl panelTimePeriods = PanelDynamic.FindControl(this.ID + "ListTimePeriods") as TickListControl;
                if (panelTimePeriods != null && !string.IsNullOrEmpty(panelTimePeriods.SelectedValue))
                {
                    // The list value is the period's integer flag value, as written when the items
                    // were created in LoadContent.
                    DashboardTimePeriods newPeriod = (DashboardTimePeriods)int.Parse(panelTimePeriods.SelectedValue);
                    if (newPeriod != PaneDefinition.TimePeriod)
                    {
                        PaneDefinition.TimePeriod = newPeriod;
                        update = true;
                    }
                }
            }

           
            if (update)
            {
                // The edited definition is serialized back into the pane before
                // WebController.UpdateDashboardPane saves the pane; the PreRender pass of
                // LoadContent then draws the header from these updated objects.
                DashboardPane.PaneDefinition = DashboardDefinitionManager.Serialize( PaneDefinition );
                WebController.UpdateDashboardPane(DashboardPane);
                PaneDefinitionUpdated = true;
            }
        }
        #endregion
    }
}
