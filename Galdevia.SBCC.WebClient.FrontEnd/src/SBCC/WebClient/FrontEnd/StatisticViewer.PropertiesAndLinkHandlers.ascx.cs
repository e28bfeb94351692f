using System;
using System.Diagnostics;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Security.Cryptography;

using MattBerseth.WebControls.AJAX;
using AjaxControlToolkit; 

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.WebClient.BusinessLogic;
using static Galdevia.SBCC.WebClient.BusinessLogic.RealtimeViewComponent;
using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Represents the class responsible for realtime statistic display
    /// </summary>
    public partial class StatisticViewer : System.Web.UI.UserControl
    {
        /// <summary>
        /// Represents the delegate to use in connection with the StatisticConfigurationUpdated event
        /// </summary>
        /// <param name="sender">The originator of the event</param>
        /// <param name="e">The arguments that describe the event</param>
        public delegate void StatisticConfigurationUpdatedEventHandler(object sender, StatisticConfiguration.StatisticConfigurationUpdatedEventArgs e);

        /// <summary>
        /// This event is fired when the user completes modifications to the statistcis displayed in the control
        /// </summary>
        public event StatisticConfigurationUpdatedEventHandler StatisticConfigurationUpdated
        {
            add
            {
                m_statisticConfigurationUpdated += value;
            }
            remove
            {
                m_statisticConfigurationUpdated -= value;
            }
        }

        /// <summary>
        /// Gets or sets the user Id for the instantiated viewer
        /// </summary>
        public int UserId
        {
            get
            {
                return m_userId;
            }
            set
            {
                m_userId = value;
            }
        }

        /// <summary>
        /// Gets or sets the view Id for the instantiated viewer
        /// </summary>
        public int ViewId
        {
            get
            {
                return m_viewId;
            }
            set
            {
                m_viewId = value;
            }
        }

        /// <summary>
        /// Gets or sets the view index for the instantiated viewer.
        /// </summary>
        public int ViewIndex
        {
            get
            {
                return m_viewIndex;
            }
            set
            {
                m_viewIndex = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user is permitted to administer the view
        /// </summary>
        public bool PermitAdminister
        {
            get
            {
                return m_permitAdminister;
            }
            set
            {
                m_permitAdminister = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user is permitted to expand to show agents in an entity
        /// </summary>
        public bool PermitExpand
        {
            get
            {
                return m_permitExpand;
            }
            set
            {
                m_permitExpand = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user is permitted to control agents
        /// </summary>
        public bool PermitControlAgent
        {
            get
            {
                return m_permitControlAgent;
            }
            set
            {
                m_permitControlAgent = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user is permitted to show system queue statistic
        /// </summary>
        public bool PermitSystemQueue
        {
            get
            {
                return m_permitSystemQueue;
            }
            set
            {
                m_permitSystemQueue = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the realtime statistics capabilities are enabled
        /// </summary>
        public bool RealtimeStatistics
        {
            get
            {
                return m_realtimeStatistics;
            }
            set
            {
                m_realtimeStatistics = value;
            }
        }

          /// <summary>
        /// Gets or sets a value indicating whether tooltips are enabled
        /// </summary>
        public bool TooltipsEnabled
        {
            get
            {
                return m_tooltipsEnabled;
            }
            set
            {
                m_tooltipsEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether mouseover highlighting feature is enabled
        /// </summary>
        public bool HighlightingEnabled
        {
            get
            {
                return m_highlightingEnabled;
            }
            set
            {
                m_highlightingEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the sorting feature is enabled
        /// </summary>
        public bool SortingEnabled
        {
            get
            {
                return m_sortingEnabled;
            }
            set
            {
                m_sortingEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the data change detection is enabled
        /// </summary>
        public bool ModificationDetectionEnabled
        {
            get
            {
                return m_modificationDetectionEnabled;
            }
            set
            {
                m_modificationDetectionEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the logged off agents should be selected or not
        /// </summary>
        public bool ShowLoggedOffAgents
        {
            get
            {
                return m_showLoggedOffAgents;
            }
            set
            {
                m_showLoggedOffAgents = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the update panel should show progress to the user
        /// </summary>
        public bool UpdateProgressEnabled
        {
            get
            {
                return m_updateProgressEnabled;
            }
            set
            {
                m_updateProgressEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the draggable ID for the hunt groups control
        /// </summary>
        public String DragDropHuntGroupsControlID
        {
            get
            {
                return m_dragDropHuntGroupsControlID;
            }
            set
            {
                m_dragDropHuntGroupsControlID = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the drag-drop ID for the statistics in the hunt group interface
        /// </summary>
        public String DragDropHuntGroupStatisticsControlID
        {
            get
            {
                return m_dragDropHuntGroupStatisticsControlID;
            }
            set
            {
                m_dragDropHuntGroupStatisticsControlID = value;
            }
        }

         /// <summary>
        /// Gets or sets a value indicating the drag-drop target ID for the statistics in the agent interface
        /// </summary>
        public String DragDropAgentStatisticsControlID
        {
            get
            {
                return m_dragDropAgentStatisticsControlID;
            }
            set
            {
                m_dragDropAgentStatisticsControlID = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the draggable ID for the total rows
        /// </summary>
        public String DragDropTotalControlID
        {
            get
            {
                return m_dragDropTotalControlID;
            }
            set
            {
                m_dragDropTotalControlID = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the draggable ID for the sub total rows
        /// </summary>
        public String DragDropSubTotalControlID
        {
            get
            {
                return m_dragDropSubTotalControlID;
            }
            set
            {
                m_dragDropSubTotalControlID = value;
            }
        }

        /// <summary>
        /// Gets the HuntGroupId that is currently selected
        /// </summary>
        public int SelectedHuntGroupId
        {
            get
            {
                // ViewState holds the id as a string; 0 is returned when nothing was stored. 0
                // also marks the Total row and -1 the SubTotal row, so 0 does not always mean
                // "none".
                if (ViewState[m_mainSelectedHuntGroupIdStateKey] != null)
                {
                    return int.Parse(ViewState[m_mainSelectedHuntGroupIdStateKey].ToString());
                }
                return 0;
            }
            set
            {
                // The setter has side effects on session state, not only on ViewState. Each
                // assignment drops the pooled CSR targets and sets the new parent, including the
                // -2 "collapsed" value.
                ViewState[m_mainSelectedHuntGroupIdStateKey] = value.ToString();
                // The selection is saved for later loads only when expanding is permitted. Without
                // that permission the selection lasts only for the current page's ViewState.
                if (m_permitExpand)
                {
                    // If hunt group is expanded then save selection for future load
                    SessionState.SetSelectedQueueId(m_viewIndex, value);
                }
                // The targets are cleared before the new parent id is set, so agent targets left
                // from the old queue are never kept under the new parent.
                SessionState.ClearRealtimeTargets(StatGroup.Pooled_CSR);                
                SessionState.SetRealtimeParentId(StatGroup.Pooled_CSR, value);

            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the viewer should be forced to update
        /// </summary>
        public bool ForceUpdate { get; set; }

        /// <summary>
        /// Gets the client id of the main grid view of this statistic control
        /// </summary>
        public String MainGridViewClientID
        {
            get { return MainGridView.ClientID; }
        }

        /// <summary>
        /// Gets the client id of the agent grid view of this statistic control
        /// </summary>
        public String AgentGridViewClientID
        {
            get { return AgentGridView.ClientID; }
        }

        /// <summary>
        /// Gets or sets the statistics indentification for the current sort expression.  The default is 0.
        /// </summary>
        private int MainSortStatisticId
        {
            get
            {
                // With realtime statistics off, sorting is always reported as 0 (unsorted), even
                // if ViewState still holds a sort id. Row index translation then uses the plain
                // group order.
                if (!m_realtimeStatistics)
                {
                    return 0;
                }
                if (ViewState[m_mainStatisticsSortExpressionStateKey] != null)
                {
                    return int.Parse(ViewState[m_mainStatisticsSortExpressionStateKey].ToString());
                }
                return 0;
            }
            set
            {
                ViewState[m_mainStatisticsSortExpressionStateKey] = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the sort direction for the statistics column expression
        /// </summary>
        private SortDirection MainSortDirection
        {
            get
            {
                if (ViewState[m_mainStatisticsSortDirectionStateKey] != null)
                {
                    // The direction is stored as the int value of the enum and parsed back. A
                    // missing entry falls back to Ascending.
                    return (SortDirection)int.Parse(ViewState[m_mainStatisticsSortDirectionStateKey].ToString());
                }
                return SortDirection.Ascending;
            }
            set
            {
                ViewState[m_mainStatisticsSortDirectionStateKey] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the main grid statistics registration Id for the current statistic viewer.  This represents
        /// the GUID registered with the RealTime Ticker Server
        /// </summary>
        private String MainRegistrationId
        {
            get
            {
                if (ViewState[m_mainRegistrationIdStateKey] != null)
                {
                    return ViewState[m_mainRegistrationIdStateKey].ToString();
                }
                return String.Empty;
            }
            set
            {
                ViewState[m_mainRegistrationIdStateKey] = value;
            }
        }

        /// <summary>
        /// Gets or sets the agent grid statistics registration Id for the current statistic viewer.  This represents
        /// the GUID registered with the RealTime Ticker Server
        /// </summary>
        private String AgentRegistrationId
        {
            get
            {
                if (ViewState[m_agentRegistrationIdStateKey] != null)
                {
                    return ViewState[m_agentRegistrationIdStateKey].ToString();
                }
                return String.Empty;
            }
            set
            {
                ViewState[m_agentRegistrationIdStateKey] = value;
            }
        }

        /// <summary>
        /// Gets or sets the statistics indentification for the current sort expression.  The default is -1.
        /// </summary>
        private int AgentSortStatisticId
        {
            get
            {
                if (!m_realtimeStatistics)
                {
                    // This returns 0 rather than the -1 default when realtime is off. Code that
                    // tests AgentSortStatisticId != 0 therefore treats realtime-off as unsorted.
                    return 0;
                }
                if (ViewState[m_agentStatisticsSortExpressionStateKey] != null)
                {
                    return int.Parse(ViewState[m_agentStatisticsSortExpressionStateKey].ToString());
                }
                // The agent grid defaults to -1 when no sort was stored, unlike the main grid's 0.
                // Callers compare against both values, so keep the two defaults distinct.
                return -1;
            }
            set
            {
                ViewState[m_agentStatisticsSortExpressionStateKey] = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the sort direction for the statistics column expression
        /// </summary>
        private SortDirection AgentSortDirection
        {
            get
            {
                if (ViewState[m_agentStatisticsSortDirectionStateKey] != null)
                {
                    return (SortDirection)int.Parse(ViewState[m_agentStatisticsSortDirectionStateKey].ToString());
                }
                return SortDirection.Ascending;
            }
            set
            {
                ViewState[m_agentStatisticsSortDirectionStateKey] = (int)value;
            }
        }

        /// <summary>
        /// Handles the click event for the current statistic selection
        /// </summary>
        protected void LinkAgentChevronColumnRemove_Click(Object sender, EventArgs e)
        {
            try
            {
                LinkButton link = sender as LinkButton;
                if (link != null)
                {
                    // The column number is the tail of the link ID after the control ID, the agent
                    // grid prefix and the remove prefix. For example, an ID ending "...3" gives
                    // column 3. The number is 1-based, hence colIndex - 1 below.
                    int colIndex = int.Parse(link.ID.Substring(ID.Length + m_agentGridIdPrefix.Length + RealtimeViewerPopups.LinkChevronColumnRemovePrefix.Length));

                    List<StatLookup> statistics = WebController.GetStatisticsInView(ViewId, ViewComponent.ResourceCSR, false);

                    // This guards only the upper bound. colIndex is 1-based, so Count 4 accepts
                    // columns 1 to 4.
                    if (statistics.Count >= colIndex)
                    {
                        // Save the sort statistic Id if it was removed from the collection
                        int sortedStatId = statistics[colIndex - 1].StatId;

                        // Remove statistic from the view
                        WebController.RemoveStatisticFromView(ViewId, ViewComponent.ResourceCSR, sortedStatId, colIndex - 1);

                        // Check if current sort column is being removed. If so need to cancel timers and change back to default
                        // Mimic the logic on page load since AgentGridView still contains the last displayed statistics at this point
                        if (AgentSortStatisticId == sortedStatId)
                        {
                            // Need to get the number of rows originally in AgentGridView and then clean up the target arrays for the remaining rows
                            int rows;
                            // Row count follows the current selection: 0 (Total) shows all CSRs,
                            // and any other id shows that queue's CSRs. The count has to match
                            // what AgentGridView last rendered.
                            if (SelectedHuntGroupId == 0)
                            {
                                rows = WebController.ListAllCSRs().Count;
                            }
                            else
                            {
                                rows = WebController.GetCSRsInHuntGroup(SelectedHuntGroupId).Count;
                            }

                            // This must run before the sort id is reset, while the old row count
                            // still matches the targets held in session.
                            ClearDynamicAgentTargets(rows);

                            AgentSortStatisticId = -1; //default *

                            // Cancel the auto generated row heading timer to reset the row heading back to default
                            String clientId = ID;
                            String jsActionAgentRowTimer = "var timer = findClientTimer('populateagentrowheadings_"+clientId+"'); if (timer) cancelClientTimer(timer, false);";
                            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "scriptToCancelAgentRowTimer", jsActionAgentRowTimer, true);
                        }

                        // The agent statistics are registered again after the column change so the
                        // stream matches the new set of columns.
                        RegisterAgentStatistics();

                        // Keep main grid statistics the same
                        m_renderMainStatistics = false;

                        // Check if statistic that was removed had extended help information and clean up the timers if necessary
                        // Agent popup timers only exist if a queue is expanded or if the statistic being removed is in a view of all agents
                        if (statistics[colIndex - 1].HasExtendedInformation)
                        {
                            // Per-statistic info timers exist only when a queue is expanded, or
                            // when the statistic belongs to Any_CSR in the all-agents view. In
                            // every other case there is no timer to remove.
                            if (SelectedHuntGroupId != 0 || ((statistics[colIndex - 1].StatGroup & ServiceAgents.managementService.StatGroup.Any_CSR) == ServiceAgents.managementService.StatGroup.Any_CSR))
                            {
                                String clientId = ID;
                                String jsActionInfoTimer = "removeClientTimer('populateagentinfo" + sortedStatId.ToString() + "_" + clientId + "');";
                                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "scriptToCancelInfoTimer", jsActionInfoTimer, true);
                            }
                        }
                    }
                    else
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Column index is invalid");
                    }
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Link button object is invalid");
                }
            }
            catch (Exception exc)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exc.ToString());
                ReportControlError(exc);
            }
        }

        /// <summary>
        /// Handles the click event for the hunt group expand or collapse
        /// </summary>
        protected void LinkMainChevronRowRemove_Click(Object sender, EventArgs e)
        {
            try
            {
                LinkButton link = sender as LinkButton;
                if (link != null)
                {
                    // The row index is 0-based and taken from the link ID suffix. Indexes at or
                    // past groups.Count refer to the SubTotal and Total rows that follow the
                    // queues.
                    int rowIndex = int.Parse(link.ID.Substring(ID.Length + m_mainGridIdPrefix.Length + RealtimeViewerPopups.LinkChevronRowRemovePrefix.Length));

                    HuntGroupCollection groups = WebController.GetHuntGroupsInView(ViewId);
                    // -2 means "no queue hit". After this point it also separates a queue row from
                    // a total row.
                    int selectedHuntGroupId = -2;

                    // When the grid is sorted, the displayed row order differs from the view
                    // order. The sorted target list kept in session maps the row back to the queue
                    // id.
                    if(MainSortStatisticId != 0)
                    {
                        if (groups.Count > rowIndex)
                        {                            
                            selectedHuntGroupId = SessionState.GetSortedValueTarget(rowIndex, StatGroup.Pooled_Hunt_Group);
                        }
                    }
                    else if (groups.Count > rowIndex)
                    {
                        selectedHuntGroupId = groups[rowIndex].HuntGroupId;
                    }

                    SupervisorView supervisorView = WebController.GetViewForSupervisor(UserId, ViewId);
                    if (supervisorView != null)
                    {
                        if (selectedHuntGroupId != -2)
                        {
                            int groupIndex = groups.FindIndex(selectedHuntGroupId);

                            // Remove the queue from the view
                            if (groupIndex != -1)
                            {
                                WebController.RemoveHuntGroupFromView(ViewId, selectedHuntGroupId, groupIndex);
                            }
                            else
                            {
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Hunt group Id not found in view collection during remove");
                            }

                            // Re-register streaming statistics
                            RegisterMainStatistics();
                        }
                        else
                        {
                            // Remove the total or subtotal row                            
                            if (supervisorView.HasTotal && supervisorView.HasSubTotal)
                            {
                                // With both total rows shown, the first row after the queues is
                                // SubTotal (-1) and the next is Total (0). If there are no queues
                                // at all, the only match is Total.
                                if (rowIndex == groups.Count && groups.Count > 0)
                                {
                                    selectedHuntGroupId = -1;
                                }
                                else
                                {
                                    selectedHuntGroupId = 0;
                                }
                            }
                            else if (supervisorView.HasSubTotal)
                            {
                                selectedHuntGroupId = -1;
                            }
                            else if (supervisorView.HasTotal)
                            {
                                selectedHuntGroupId = 0;
                            }
                            else
                            {
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Supervisor view row is invalid");
                            }

                            // Remove the row from the view
                            if (selectedHuntGroupId == 0)
                            {
                                supervisorView.HasTotal = false;
                                WebController.UpdateSupervisorView(supervisorView);
                            }
                            else if (selectedHuntGroupId == -1)
                            {
                                supervisorView.HasSubTotal = false;
                                WebController.UpdateSupervisorView(supervisorView);
                            }
                        }

                        // Clear the selected hunt group if it is the one removed
                        if (selectedHuntGroupId == SelectedHuntGroupId)
                        {
                            // Removing the expanded queue or total row collapses the agent panel.
                            // -2 is the collapsed marker.
                            SelectedHuntGroupId = -2;
                            UpdatePanelViewerAgents.Update();
                        }

                        // Reset the session state tracking variable for added and removed statistics
                        SessionState.ClearRealtimeTargets(StatGroup.Pooled_Hunt_Group);
                    }
                    else
                    {
                        // This is caught below, logged and reported, like every other error in
                        // this handler.
                        throw new ApplicationException("Supervisor view is invalid");
                    }
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Link button object is invalid");
                }
            }
            catch (Exception exc)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exc.ToString());
                ReportControlError(exc);
            }
        }

        /// <summary>
        /// Handles the click event for the hunt group chevron selection
        /// </summary>
        protected void LinkMainSelect_Click(Object sender, EventArgs e)
        {
            try
            {
                // TextBoxSelectedItem carries the clicked row index from the client. An empty
                // value is logged and ignored.
                if (!String.IsNullOrEmpty(TextBoxSelectedItem.Text))
                {
                    int selectedIndex = int.Parse(TextBoxSelectedItem.Text);

                    HuntGroupCollection groups = WebController.GetHuntGroupsInView(ViewId);
                    int selectedHuntGroupId = -2;

                    if (groups.Count > selectedIndex)
                    {
                        // Translate the link that was selected from the index in the displayed values list to the actual underlying entity value
                        if (MainSortStatisticId != 0)
                        {
                            selectedHuntGroupId = SessionState.GetSortedValueTarget(selectedIndex, StatGroup.Pooled_Hunt_Group);
                        }
                        else
                        {
                            selectedHuntGroupId = groups[selectedIndex].HuntGroupId;
                        }
                    }
                    else
                    {
                        // Did not hit a hunt group but the Total row
                        SupervisorView supervisorView = WebController.GetViewForSupervisor(UserId, ViewId);
                        if (supervisorView != null)
                        {
                            if (supervisorView.HasTotal && supervisorView.HasSubTotal)
                            {
                                // The row mapping here is the same as in
                                // LinkMainChevronRowRemove_Click: -1 is SubTotal, 0 is Total, and
                                // queues sit at indexes below groups.Count.
                                if (selectedIndex == groups.Count && groups.Count > 0)
                                {
                                    selectedHuntGroupId = -1;
                                }
                                else
                                {
                                    selectedHuntGroupId = 0;
                                }
                            }
                            else if (supervisorView.HasSubTotal)
                            {
                                selectedHuntGroupId = -1;
                            }
                            else if (supervisorView.HasTotal)
                            {
                                selectedHuntGroupId = 0;
                            }
                            else
                            {
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Supervisor view row is invalid");
                            }
                        }
                        else
                        {
                            throw new ApplicationException("Supervisor view is invalid");
                        }
                    }

                    if (-2 != selectedHuntGroupId)
                    {
                        // Check if any timers need to be cancelled by looking through the currently displayed agent statistics
                        String clientId = ID;
                        // The previous selection's info timers are cancelled before the selection
                        // changes. The filter is the same as for a removed column.
                        if (-2 != SelectedHuntGroupId)
                        {
                            String jsActionInfoTimer = "";
                            List<StatLookup> statistics = WebController.GetStatisticsInView(ViewId, ViewComponent.ResourceCSR, false);                     
                            foreach (StatLookup stat in statistics)
                            {
                                if (stat.HasExtendedInformation)
                                {
                                    if (SelectedHuntGroupId != 0 || ((stat.StatGroup & ServiceAgents.managementService.StatGroup.Any_CSR) == ServiceAgents.managementService.StatGroup.Any_CSR))
                                    {
                                        jsActionInfoTimer += "removeClientTimer('populateagentinfo" + stat.StatId.ToString() + "_" + clientId + "'); "; 
                                    }
                                }
                            }

                            if (!String.IsNullOrEmpty(jsActionInfoTimer))
                            {
                                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "scriptToCancelAgentInfo", jsActionInfoTimer, true);
                            }
                        }                        
                        // Clicking the row that is already selected toggles it closed. Any other
                        // row switches the expanded queue.
                        if (!selectedHuntGroupId.ToString().Equals(SelectedHuntGroupId.ToString()))
                        {
                            SelectedHuntGroupId = selectedHuntGroupId;

                            // Need to get the number of rows originally in AgentGridView and then clean up the target arrays for the remaining rows
                            int rows;
                            // SelectedHuntGroupId already holds the new value at this point, so
                            // the row count and target cleanup use the new selection.
                            if (SelectedHuntGroupId == 0)
                            {
                                rows = WebController.ListAllCSRs().Count;
                            }
                            else
                            {
                                rows = WebController.GetCSRsInHuntGroup(SelectedHuntGroupId).Count;
                            }
                            ClearDynamicAgentTargets(rows);

                            // Re-register streaming statistics
                            RegisterAgentStatistics();                            
                        }
                        else
                        {
                            // Turn off streaming for agents as the groups are not expanded (selected is same as current)
                            SelectedHuntGroupId = -2;
                            // Collapsing ends the agent stream on the server and removes the
                            // stored id, so Close does not try to remove it a second time.
                            if (!String.IsNullOrEmpty(AgentRegistrationId))
                            {
                                WebController.RemoveViewerStatistics(new Guid(AgentRegistrationId));
                                AgentRegistrationId = null;
                            }

                            String jsActionAgentCellTimer = "var timer = findClientTimer('populateagentcells_" + clientId + "'); if (timer) cancelClientTimer(timer, false);";
                            // The row heading timer exists only for a sorted agent grid, so it is
                            // cancelled only in that case.
                            if (AgentSortStatisticId != 0)
                            {
                                jsActionAgentCellTimer += " timer = findClientTimer('populateagentrowheadings_" + clientId + "'); if (timer) cancelClientTimer(timer, false);";
                            }
                            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "scriptToCancelAgentCellTimer", jsActionAgentCellTimer, true);
                        }

                        // Initiate the AJAX timer event that will return the new ViewerAgents panel
                        UpdatePanelViewerAgents.Update();

                        // Keep main grid statistics the same
                        StatisticsCollection statConfig = WebController.GetStatisticsInView(ViewId, ViewComponent.Main, false);
                        // The main statistics are kept from re-rendering only when the main view
                        // has statistics configured.
                        if (statConfig.Count > 0)
                        {
                            m_renderMainStatistics = false;
                        }
                    }
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Selected item is invalid");
                }
            }
            catch (Exception exc)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exc.ToString());
                ReportControlError(exc);
            }
        }

        /// <summary>
        /// Handles the update event for the current statistic configuration
        /// </summary>
        /// <param name="sender">The originator of the event</param>
        /// <param name="e">The arguments for the event</param>
        protected void StatisticConfigurationMainUpdated(Object sender, StatisticConfiguration.StatisticConfigurationUpdatedEventArgs e)
        {
            try
            {
                // Close the specific modal popup for the statistic column                
                ModalPopupExtender extender = MainGridView.HeaderRow.FindControl(this.ID + "MainGridViewPopupEditColumnExtender" + e.Column.ToString()) as ModalPopupExtender;
                if (extender != null)
                {
                    // On close of the modal popup need to restart the data retrieval timer and ensure tooltips and mouseover events are set again
                    String jsActionHideModal = "hideModal('" + extender.ID + "'); ";
                    // The data timers were stopped while the modal was open, so they are restarted
                    // here. Tooltips are enabled again on both grids, using each grid's current
                    // column count.
                    jsActionHideModal += @"
                                                            restartTimers();
                                                            enableTooltips('" + this.ID + "MainGridViewPopupHelpColumnExtender','" + MainGridView.Columns.Count.ToString() + "',true);";
                    jsActionHideModal += @"
                                                            enableTooltips('" + this.ID + "AgentGridViewPopupHelpColumnExtender','" + AgentGridView.Columns.Count.ToString() + "',true);";
                    jsActionHideModal += @"
                                                           ";
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "scriptToDynamicallyHideModalMain", jsActionHideModal, true);
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Modal extender not found");
                }

                if (e.Updated)
                {
                    RegisterMainStatistics();

                    // Keep agent grid statistics the same
                    m_renderAgentStatistics = false;

                    // Update the grid control panels as needed
                    if (e.SharedUpdate)
                    {
                        UpdatePanelViewerMain.Update();
                    }
                    else
                    {
                        m_renderGridControls = false;
                    }
                }
                else
                {
                    // When nothing was updated, no statistics are rendered for this postback.
                    m_renderStatistics = false;
                }

                // Subscribers are notified in every case, including when nothing was updated.
                OnStatisticConfigurationUpdated(e);
            }
            catch (Exception exc)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exc.ToString());
                ReportControlError(exc);
            }
        }

        /// <summary>
        /// Handles the update event for the current statistic configuration
        /// </summary>
        /// <param name="sender">The originator of the event</param>
        /// <param name="e">The arguments for the event</param>
        protected void StatisticConfigurationAgentUpdated(Object sender, StatisticConfiguration.StatisticConfigurationUpdatedEventArgs e)
        {
            try
            {
                // Close the specific modal popup for the statistic column
                ModalPopupExtender extender = AgentGridView.HeaderRow.FindControl(this.ID + "AgentGridViewPopupEditColumnExtender" + e.Column.ToString()) as ModalPopupExtender;
                if (extender != null)
                {
                    // On close of the modal popup need to restart the data retrieval timer and ensure tooltips and mouseover events are set again
                    String jsActionHideModal = "hideModal('" + extender.ID + "')";
                    jsActionHideModal += @"
                                                            restartTimers();
                                                            enableTooltips('" + this.ID + "MainGridViewPopupHelpColumnExtender','" + MainGridView.Columns.Count.ToString() + "',true);";
                    jsActionHideModal += @"
                                                            enableTooltips('" + this.ID + "AgentGridViewPopupHelpColumnExtender','" + AgentGridView.Columns.Count.ToString() + "',true);";
                    jsActionHideModal += @"
                                                           ";
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "scriptToDynamicallyHideModalAgent", jsActionHideModal, true);
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Modal extender not found");
                }

                if (e.Updated)
                {
                    RegisterAgentStatistics();

                    // Keep main grid statistics the same
                    m_renderMainStatistics = false;

                    // Update the grid control panels as needed
                    if (e.SharedUpdate)
                    {
                        UpdatePanelViewerAgents.Update();
                    }
                    else
                    {
                        m_renderGridControls = false;
                    }
                }
                else
                {
                    m_renderStatistics = false;
                }

                OnStatisticConfigurationUpdated(e);
            }
            catch (Exception exc)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exc.ToString());
                ReportControlError(exc);
            }
        }

        /// <summary>
        /// Handles the error event for the current statistic configuration
        /// </summary>
        /// <param name="sender">The originator of the event</param>
        /// <param name="e">The arguments for the event</param>
        protected void StatisticConfigurationError(Object sender, EventArgs e)
        {
            try
            {
                m_renderStatistics = false;
            }
            catch (Exception exc)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exc.ToString());
                ReportControlError(exc);
            }
        }

        /// <summary>
        /// Handles the drag event for a statistic item from the view agent statistics list
        /// </summary>
        /// <param name="item">The string representation of the drop item based on table column name</param>
        /// <param name="location">The location where the drop is taking place in regards to the table (First or Last)</param>
        /// <returns>True if item is added to a drop box, otherwise False</returns>
        public bool HandleDragDrop(String item, RealtimeViewer.DropLocation location)
        {
            bool updated = false;
            try
            {
                updated = UpdateStatisticGrids(item, location);
            }
            catch (Exception exc)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exc.ToString());
                ReportControlError(exc);
            }
            return updated;
        }

        /// <summary>
        /// Deletes the server registration to ensure that memory is cleaned up when the control is closed
        /// </summary>
        public void Close()
        {
            try
            {
                // Registrations exist only when realtime statistics are on. With them off, nothing
                // is removed.
                if (m_realtimeStatistics)
                {
                    if (!String.IsNullOrEmpty(MainRegistrationId))
                    {
                        WebController.RemoveViewerStatistics(new Guid(MainRegistrationId));
                        // Clearing the id keeps a second Close or a later registration from
                        // removing the same Guid again.
                        MainRegistrationId = null;
                    }
                    if (!String.IsNullOrEmpty(AgentRegistrationId))
                    {
                        WebController.RemoveViewerStatistics(new Guid(AgentRegistrationId));
                        AgentRegistrationId = null;
                    }
                }
            }
            catch (Exception exc)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exc.ToString());
                ReportControlError(exc);
            }
        }

        /// <summary>
        /// Registers the main grid statistics for streaming
        /// </summary>
        private void RegisterMainStatistics()
        {
            // Check for permission to see realtime information and that there is something to show in the grid            
            if (m_realtimeStatistics)
            {
                // Clean up the previous registration if existed this is needed for the changes in hunt groups
                if (!String.IsNullOrEmpty(MainRegistrationId))
                {
                    // Each call replaces the previous server registration, so a queue change never
                    // leaves two streams registered for the main grid.
                    WebController.RemoveViewerStatistics(new Guid(MainRegistrationId));
                    MainRegistrationId = null;
                }

                // The call scope is looked up once per statistic id and reused across every queue
                // and the total row.
                Dictionary<int, CallStatType> scopes = new Dictionary<int, CallStatType>();
                List<StatRequest> requests = new List<StatRequest>();
                // Set the registration for the hunting group statistics
                HuntGroupCollection groups = WebController.GetHuntGroupsInView(ViewId);
                List<StatLookup> statsHuntGroups = WebController.GetStatisticsInView(ViewId, ViewComponent.Main, false);                
                // One request is made for each pair of queue and statistic. For example, 3 queues
                // and 4 statistics give 12 requests.
                foreach (HuntGroup huntGroup in groups)
                {
                    foreach (StatLookup stat in statsHuntGroups)
                    {
                        StatRequest request = new StatRequest();
                        request.TargetId = huntGroup.HuntGroupId;
                        request.StatGroupId = StatGroup.Pooled_Hunt_Group;
                        request.StatId = (short)stat.StatId;
                        request.ViewId = ViewId;

                        // Add or use the cached Call Stat Type if the stat Id has already been looked up
                        if (!scopes.ContainsKey(stat.StatId))
                        {
                            CallStatType scope = StatisticConfiguration.GetScope(ViewId, ViewComponent.Main, stat.StatId);
                            request.CallType = scope;
                            scopes.Add(stat.StatId, scope);
                        }
                        else
                        {
                            request.CallType = scopes[stat.StatId];
                        }
                        requests.Add(request);
                    }
                }

                // Check for supervisor view
                SupervisorView supervisorView = WebController.GetViewForSupervisor(UserId, ViewId);
                if (supervisorView != null)
                {
                    // Set the registration for the total statistics
                    if (supervisorView.HasTotal && m_permitSystemQueue)
                    {
                        foreach (StatLookup stat in statsHuntGroups)
                        {
                            StatRequest request = new StatRequest();
                            request.TargetId = 0;
                            request.StatGroupId = StatGroup.Pooled_Hunt_Group;
                            request.StatId = (short)stat.StatId;
                            request.ViewId = ViewId;

                            // Add or use the cached Call Stat Type if the stat Id has already been looked up
                            if (!scopes.ContainsKey(stat.StatId))
                            {
                                CallStatType scope = StatisticConfiguration.GetScope(ViewId, ViewComponent.Main, stat.StatId);
                                request.CallType = scope;
                                scopes.Add(stat.StatId, scope);
                            }
                            else
                            {
                                request.CallType = scopes[stat.StatId];
                            }
                            requests.Add(request);
                        }
                    }
                }
                
                // Register for streaming if needed
                if (requests.Count > 0)
                {
                    RealtimeStatisticsManager.AddViewerStatisticsResponse response =
                        WebController.AddViewerStatistics(requests, ViewId, ViewComponent.Main, RealtimeStatisticsManager.Instance.UpdateIntervalMs);
                    Guid guidEmpty = Guid.Empty;
                    // An empty Guid from the server means registration failed. The user sees an
                    // error and no id is stored.
                    if (!guidEmpty.Equals(response.RegistrationId))
                    {
                        MainRegistrationId = response.RegistrationId.ToString();
                    }
                    else
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Realtime statistic grid registration failed for queues");
                        ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_26"));
                        MainRegistrationId = null;
                    }
                }
            }
        }
    }
}
