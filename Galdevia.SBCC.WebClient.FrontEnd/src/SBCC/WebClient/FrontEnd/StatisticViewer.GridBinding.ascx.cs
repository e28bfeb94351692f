/*
 * Registers per-agent real-time statistic requests, applies drag-and-drop edits to the viewer
 * layout, and builds the tables and columns for the main queue grid and the agent grid. A drop
 * arrives as one encoded id string. UpdateStatisticGrids parses it, saves the change through
 * WebController, re-registers the affected statistics and refreshes the matching update panel.
 * BindGridControls builds each grid's columns before its rows, binds them when grid rendering is
 * on, and only then sets up dynamic cell updates. Agent column updates are wired only when
 * AgentRegistrationId holds the id that RegisterAgentStatistics stores, so registration must come
 * before binding.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Principal;
using System.Data;
using System.Web;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.Diagnostics;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class StatisticViewer : System.Web.UI.UserControl
    {
        /// <summary>
        /// Starts real time statistics and alarms for the agent grid control
        /// </summary>
        private void RegisterAgentStatistics()
        {
            // Nothing is registered when real-time statistics are off or the selected hunt group
            // id is -2. In the -2 case UpdateStatisticGrids shows a message after an agent
            // statistic is added.
            if ((m_realtimeStatistics) && (SelectedHuntGroupId != -2))
            {
                // Unregister any existing viewer statistics
                if (!string.IsNullOrEmpty(AgentRegistrationId))
                {
                    // The previous registration is removed first, so the control holds at most one
                    // agent registration. new Guid throws a FormatException if the stored id is
                    // not a valid GUID string.
                    WebController.RemoveViewerStatistics(new Guid(AgentRegistrationId));
                    AgentRegistrationId = null;
                }

                // Build a list of agent stats
                Dictionary<int, CallStatType> callTypeMap = new Dictionary<int, CallStatType>();
                // A hunt group id of 0 selects every CSR, and any other id selects only that
                // group's members. BindAgentGridRows and BindGridControls use the same rule to
                // build the agent rows.
                AgentCollection agentObjects;
                if (SelectedHuntGroupId == 0)
                    agentObjects = WebController.ListAllCSRs();
                else
                    agentObjects = WebController.GetCSRsInHuntGroup(SelectedHuntGroupId);
                // Requests are built agent by agent, one per statistic in the view. For 10 agents
                // and 3 statistics this makes 30 requests, plus 10 presence requests when stat 5
                // is not among the 3.
                List<StatRequest> statRequests = new List<StatRequest>();
                List<StatLookup> statsInView = WebController.GetStatisticsInView(m_viewId, RealtimeViewComponent.ViewComponent.Agent, false);
                bool agentPresenceCheck;
                StatRequest agentPresenceRequest;
                foreach (CSR agent in agentObjects)
                {
                    // The flag is reset for each agent, so the presence request is added for every
                    // agent whose loop did not already include stat 5.
                    agentPresenceCheck = false;
                    foreach (StatLookup stat in statsInView)
                    {
                        StatRequest request = new StatRequest();
                        request.TargetId = agent.UserId;
                        request.StatGroupId = StatGroup.AGENT;
                        request.StatId = (short)stat.StatId;
                        // The selected hunt group id is sent as the parent of each agent target.
                        // When all agents are shown, that id is 0.
                        request.ParentId = SelectedHuntGroupId;
                        request.ViewId = m_viewId;
                        // The scope depends only on the view, component and stat id, so it is
                        // looked up once per statistic and reused for every later agent. With 10
                        // agents and 3 statistics, GetScope runs 3 times, not 30.
                        if (!callTypeMap.ContainsKey(stat.StatId))
                        {
                            CallStatType callType = StatisticConfiguration.GetScope(m_viewId, RealtimeViewComponent.ViewComponent.Agent, stat.StatId);
                            request.CallType = callType;

                            callTypeMap.Add(stat.StatId, callType);
                        }
                        else
                            request.CallType = callTypeMap[stat.StatId];

                        // Stat 5 is the id the extra per-agent request below uses. Finding it
                        // among the view's statistics means that request would duplicate one
                        // already built.
                        if (5 == stat.StatId) agentPresenceCheck = true;

                        statRequests.Add(request);
                    }

                    // Always request agent availability for tooltip
                    if (!agentPresenceCheck)
                    {
                        // Unlike the in-view requests, which copy the cached scope, this extra
                        // request leaves CallType unset.
                        agentPresenceRequest = new StatRequest();
                        agentPresenceRequest.TargetId = agent.UserId;
                        agentPresenceRequest.StatGroupId = StatGroup.AGENT;
                        agentPresenceRequest.StatId = (short)5;
                        agentPresenceRequest.ParentId = SelectedHuntGroupId;
                        agentPresenceRequest.ViewId = m_viewId;
                        statRequests.Add(agentPresenceRequest);
                    }
                }

                // Register the viewer and save the id
                if (statRequests.Count > 0)
                {
                    // With no agents nothing is registered, and AgentRegistrationId stays null
                    // because any old id was cleared above. The update interval comes from the
                    // shared RealtimeStatisticsManager instance.
                    RealtimeStatisticsManager.AddViewerStatisticsResponse response = WebController.AddViewerStatistics(statRequests, m_viewId, RealtimeViewComponent.ViewComponent.Agent, RealtimeStatisticsManager.Instance.UpdateIntervalMs);
                    // An empty GUID marks a failed registration. It is logged as a warning, the
                    // user sees an error, and the null id stops BindAgentGridColumns from wiring
                    // dynamic updates.
                    if (!Guid.Empty.Equals(response.RegistrationId))
                        AgentRegistrationId = response.RegistrationId.ToString();
                    else
                    {
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Realtime statistic grid registration failed for agents");
                        this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_27"));
                        AgentRegistrationId = null;
                    }
                }
            }
        }

        /// <summary>
        /// Updates a grid to show a drop
        /// </summary>
        /// <param name="itemType">Drop type</param>
        /// <param name="location">Location description for the drop</param>
        /// <returns>True when changes are made to the grids</returns>
        private bool UpdateStatisticGrids(string itemType, RealtimeViewer.DropLocation location)
        {
            // Only successful changes set this to true. Error paths, reorders that return -3, a
            // non-header agent drop and the subtotal drop all leave it false.
            bool changed = false;

            // A null or empty id throws an ApplicationException instead of showing an error, and
            // so do the malformed formats below, so the caller must handle it.
            if (string.IsNullOrEmpty(itemType))
                throw new ApplicationException("Unexpected dropped grid item format - 1");

            //
            // Extract type and item id from the item
            //
            int dropIndex = -1;
            // Total and subtotal drag sources carry no index or id. They keep -1 and an empty
            // string, skip parsing, and keep their full id as itemType for the comparisons below.
            string dropId = string.Empty;
            if ((itemType == m_dragDropTotalControlID) || (itemType == m_dragDropSubTotalControlID))
            {
                dropIndex = -1;
                dropId = string.Empty;
            }
            else
            {
                // Other ids have the form prefix_index_id and are split at their first two
                // underscores. For example, 'X_3_17' gives prefix 'X', index 3 and id '17'. A
                // prefix that itself contains an underscore would be split at the wrong place.
                int typeIdx = itemType.IndexOf("_");
                if (-1 == typeIdx)
                    throw new ApplicationException("Unexpected dropped grid item format - 2");

                string param = itemType.Substring(typeIdx + 1);
                // From here on, itemType holds only the prefix, which the branches below compare
                // with control ids.
                itemType = itemType.Substring(0, typeIdx);
                if ((itemType.Equals(MainGridView.ID)) || (itemType.Equals(AgentGridView.ID)))
                {
                    typeIdx = param.IndexOf("_");
                    if (-1 == typeIdx)
                        throw new ApplicationException("Unexpected dropped grid item format - 3");

                    dropId = param.Substring(typeIdx + 1);
                    param = param.Substring(0, typeIdx);
                    // int.Parse throws a FormatException for a non-numeric index. The later
                    // int.Parse(dropId) calls do the same for a non-numeric id part.
                    dropIndex = int.Parse(param);
                }
                else
                {
                    typeIdx = param.IndexOf("_");
                    if (-1 == typeIdx)
                        throw new ApplicationException("Unexpected dropped grid item format - 4");

                    dropId = param.Substring(typeIdx + 1);
                    param = param.Substring(0, typeIdx);
                    dropIndex = int.Parse(param);
                }
            }

            // A hunt group can only be added while MainSortStatisticId is 0. Otherwise
            // ERROR_MESSAGE_30 is shown and nothing is saved.
            if (itemType == m_dragDropHuntGroupsControlID)
            {
                if (MainSortStatisticId.Equals(0))
                {
                    //
                    // Add the selected hunt group to the viewer
                    //
                    HuntGroupCollection allHuntGroups = WebController.GetHuntGroupsInView(m_viewId);
                    // The index must be in range and its entry's id must equal the dropped id,
                    // both checked against the supervisor's hunt group list. Either mismatch shows
                    // ERROR_MESSAGE_29 and adds nothing.
                    HuntGroupCollection existingHuntGroups = WebController.GetHuntGroupsForSupervisor(m_userId, false);

                    if (existingHuntGroups.Count > dropIndex)
                    {
                        if (existingHuntGroups[dropIndex].HuntGroupId.Equals(int.Parse(dropId)))
                        {
                            int huntGroup = existingHuntGroups[dropIndex].HuntGroupId;

                            // determine if there are any extra row headings to take into account
                            int labelRows = 0;
                            // Total and subtotal rows take grid height too, so each enabled one
                            // adds 1 to labelRows. With both enabled, Create is told about 2 extra
                            // label rows. A missing view throws.
                            SupervisorView viewSettings = WebController.GetViewForSupervisor(m_userId, m_viewId);
                            if (viewSettings != null)
                            {
                                if (viewSettings.HasTotal)
                                    labelRows += 1;
                                if (viewSettings.HasSubTotal)
                                    labelRows += 1;
                            }
                            else
                                throw new ApplicationException("Supervisor view is invalid");

                            // Create turns the drop position within the grid's height into an
                            // insertion index among the view's hunt groups. A result of -1 shows
                            // ERROR_MESSAGE_28 and saves nothing.
                            int index = RealtimeViewHuntGroupAgent.Create(huntGroup, allHuntGroups, location.GridHeight, location.GridTop, location.DropHeight, m_heightHeaderRow, labelRows);
                            if (-1 != index)
                            {
                                // The sort order is computed from the view's groups at the
                                // insertion index. Group and order are saved before statistics are
                                // re-registered, so the new registration covers the added group.
                                int sortOrder = RealtimeViewOrdering.GetSortOrder(allHuntGroups, index);
                                WebController.AddHuntGroupToView(m_viewId, huntGroup, sortOrder, index);

                                RegisterMainStatistics();
                                changed = true;
                                UpdatePanelViewerMain.Update();

                                // Cached hunt group targets in session state are cleared only
                                // after a successful add.
                                SessionState.ClearRealtimeTargets(StatGroup.HUNT_GROUP);
                            }
                            else
                                this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_28"));
                        }
                        else
                            this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_29"));
                    }
                    else
                        this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_29"));
                }
                else
                    this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_30"));
            }
            else if (itemType == m_dragDropHuntGroupStatisticsControlID)
            {
                //
                // Add the selected main queue statistic to the viewer
                //
                StatisticsCollection existingStatistics = WebController.GetStatisticsInView(m_viewId, RealtimeViewComponent.ViewComponent.Main, false);

                // The full hunt group statistic list is sorted ascending, and dropIndex is read as
                // an index into this sorted list. The StatId check then confirms the entry matches
                // the dropped id.
                StatisticsCollection allStatistics = WebController.ListAllHuntGroupStatistics(true, 0);
                allStatistics.Sort(SortDirection.Ascending);

                if (allStatistics.Count > dropIndex)
                {
                    if (allStatistics[dropIndex].StatId.Equals(int.Parse(dropId)))
                    {
                        int statId = allStatistics[dropIndex].StatId;
                        // Create turns the horizontal drop position into a column index among the
                        // existing statistics, given the heading column width. -1 and -2 show
                        // different messages, and any other negative result shows nothing.
                        int index = RealtimeViewStatistic.Create(statId, existingStatistics, location.GridWidth, location.GridLeft, location.DropWidth, m_widthHeadingColumn);

                        if (index >= 0)
                        {
                            // The sort order is computed before saving, from the existing
                            // statistics around the chosen column index.
                            int sortOrder = RealtimeViewOrdering.GetSortOrder(existingStatistics, index);
                            WebController.AddStatisticToView(m_viewId, RealtimeViewComponent.ViewComponent.Main, statId, sortOrder, index);

                            RegisterMainStatistics();
                            changed = true;
                            UpdatePanelViewerMain.Update();
                        }
                        else
                        {
                            if ((-1 == index))
                                this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_31"));
                            else if ((-2 == index))
                                this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_32"));
                        }
                    }
                    else
                        this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_33"));
                }
                else
                    this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_33"));
            }
            else if (itemType == m_dragDropAgentStatisticsControlID)
            {
                //
                // Add the selected agent statistic to the viewer
                //
                StatisticsCollection existingStatistics = WebController.GetStatisticsInView(m_viewId, RealtimeViewComponent.ViewComponent.Agent, false);

                // This follows the same flow as the hunt group statistic drop, but uses the agent
                // statistic list and the Agent view component.
                StatisticsCollection allStatistics = WebController.ListAllAgentStatistics(true);
                allStatistics.Sort(SortDirection.Ascending);

                if (allStatistics.Count > dropIndex)
                {
                    if (allStatistics[dropIndex].StatId.Equals(int.Parse(dropId)))
                    {
                        int statId = allStatistics[dropIndex].StatId;
                        int index = RealtimeViewStatistic.Create(statId, existingStatistics, location.GridWidth, location.GridLeft, location.DropWidth, m_widthHeadingColumn);
                        if (index >= 0)
                        {
                            int sortOrder = RealtimeViewOrdering.GetSortOrder(existingStatistics, index);
                            WebController.AddStatisticToView(m_viewId, RealtimeViewComponent.ViewComponent.Agent, statId, sortOrder, index);

                            // Agent statistics are re-registered so the new column is requested.
                            // When the selected hunt group id is -2, RegisterAgentStatistics
                            // registers nothing, so the column is saved but ERROR_MESSAGE_85 is
                            // shown.
                            RegisterAgentStatistics();
                            changed = true;
                            if (SelectedHuntGroupId == -2)
                            {
                                ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_85"));
                            }
                            UpdatePanelViewerAgents.Update();
                        }
                        else
                        {
                            if (-1 == index)
                                this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_34"));
                            else if (-2 == index)
                                this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_35"));
                        }
                    }
                    else
                        this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_36"));
                }
                else
                    this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_36"));
            }
            else if (itemType == MainGridView.ID)
            {
                // On the main grid, an id of 0 marks a statistic column, and the index counts the
                // heading column. dropIndex - 1 is therefore the statistic's position: index 3 is
                // position 2, the third statistic. Any other id marks a hunt group row.
                if (int.Parse(dropId).Equals(0))
                {
                    //
                    // Dropping a statistic onto the main queue grid - reorder the statistic within the viewer
                    //
                    StatisticsCollection existingStatistics = WebController.GetStatisticsInView(m_viewId, RealtimeViewComponent.ViewComponent.Main, false);

                    if (existingStatistics.Count > (dropIndex - 1))
                    {
                        // Reorder returns the new position. -3 is treated as no change: nothing is
                        // saved, no error is shown, and changed stays false.
                        int newPosition = RealtimeViewStatistic.Reorder(dropIndex - 1, existingStatistics, location.GridWidth, location.GridLeft, location.DropWidth, m_widthHeadingColumn);
                        if (-3 != newPosition)
                        {
                            int statId = existingStatistics[dropIndex - 1].StatId;
                            int sortOrder = RealtimeViewOrdering.GetSortOrder(existingStatistics, newPosition);
                            // The old position (dropIndex - 1) and the new position are both
                            // passed, together with the sort order computed for the new position.
                            WebController.UpdateStatisticInView(m_viewId, RealtimeViewComponent.ViewComponent.Main, statId, sortOrder, dropIndex - 1, newPosition);

                            RegisterMainStatistics();
                            changed = true;
                            UpdatePanelViewerMain.Update();
                        }
                    }
                    else
                    {
                        this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_33"));
                    }
                }
                else
                {
                    //
                    // Dropping a hunt group onto the main queue grid - reorder the hunt group within the viewer
                    //
                    if (MainSortStatisticId.Equals(0))
                    {
                        // Here the index counts hunt group rows directly, with no heading offset.
                        // It is checked against the groups in the view, not the supervisor's list
                        // used when adding.
                        HuntGroupCollection existingHuntGroups = WebController.GetHuntGroupsInView(m_viewId);

                        if (existingHuntGroups.Count > dropIndex)
                        {
                            // Unlike Create, Reorder is not given the number of total and subtotal
                            // label rows.
                            int newPosition = RealtimeViewHuntGroupAgent.Reorder(dropIndex, existingHuntGroups, location.GridHeight, location.GridTop, location.DropHeight, m_heightHeaderRow);

                            if (-3 != newPosition)
                            {
                                int huntGroup = existingHuntGroups[dropIndex].HuntGroupId;
                                int sortOrder = RealtimeViewOrdering.GetSortOrder(existingHuntGroups, newPosition);
                                WebController.UpdateHuntGroupInView(m_viewId, huntGroup, sortOrder, dropIndex, newPosition);

                                RegisterMainStatistics();
                                changed = true;
                                UpdatePanelViewerMain.Update();
                            }
                        }
                        else
                        {
                            // An index outside the view's hunt groups shows the same message as a
                            // failed add.
                            this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_29"));
                        }
                    }
                    else
                    {
                        // cannot move hunt groups around - only add new ones
                        this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_37"));
                    }
                }
            }
            else if (itemType == AgentGridView.ID)
            {
                // Only statistic columns (id 0) can be reordered on the agent grid. A drop with
                // any other id only logs a warning and changes nothing.
                if (int.Parse(dropId).Equals(0))
                {
                    StatisticsCollection existingStatistics = WebController.GetStatisticsInView(m_viewId, RealtimeViewComponent.ViewComponent.Agent, false);

                    // The same heading-column offset as the main grid applies, so dropIndex - 1 is
                    // the statistic's position among the agent statistics.
                    if (existingStatistics.Count > (dropIndex - 1))
                    {
                        int newPosition = RealtimeViewStatistic.Reorder(dropIndex - 1, existingStatistics, location.GridWidth, location.GridLeft, location.DropWidth, m_widthHeadingColumn);

                        if (-3 != newPosition)
                        {
                            int statId = existingStatistics[dropIndex - 1].StatId;
                            int sortOrder = RealtimeViewOrdering.GetSortOrder(existingStatistics, newPosition);
                            WebController.UpdateStatisticInView(m_viewId, RealtimeViewComponent.ViewComponent.Agent, statId, sortOrder, dropIndex - 1, newPosition);

                            RegisterAgentStatistics();
                            changed = true;
                            UpdatePanelViewerAgents.Update();
                        }
                    }
                    else
                    {
                        this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_36"));
                    }
                }
                else
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Invalid agent grid item type");
            }
            else if (itemType == m_dragDropTotalControlID)
            {
                // The total row can only be switched on here, and only while no statistic sort is
                // active. A second total drop shows ERROR_MESSAGE_38 instead of saving again.
                if (MainSortStatisticId.Equals(0))
                {
                    SupervisorView view = WebController.GetViewForSupervisor(m_userId, m_viewId);

                    if (view != null)
                    {
                        if (!view.HasTotal)
                        {
                            // The view object read from WebController is changed and written back
                            // whole through UpdateSupervisorView.
                            view.HasTotal = true;
                            WebController.UpdateSupervisorView(view);

                            // Main statistics are re-registered after the total row is enabled.
                            // The subtotal branch below skips this step.
                            RegisterMainStatistics();
                            changed = true;
                            UpdatePanelViewerMain.Update();
                        }
                        else
                        {
                            this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_38"));
                        }
                    }
                    else
                        throw new ApplicationException("Supervisor view is invalid");
                }
                else
                {
                    this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_39"));
                }
            }
            else if (itemType == m_dragDropSubTotalControlID)
            {
                // The subtotal follows the same rules as the total: it is refused during a
                // statistic sort and shows ERROR_MESSAGE_40 if already on.
                if (MainSortStatisticId.Equals(0))
                {
                    SupervisorView view = WebController.GetViewForSupervisor(m_userId, m_viewId);

                    if (view != null)
                    {
                        if (!view.HasSubTotal)
                        {
                            // The subtotal is saved and the main panel refreshed, but changed
                            // stays false, so the caller sees no change for this drop.
                            view.HasSubTotal = true;
                            WebController.UpdateSupervisorView(view);

                            // subtotal row changes should not alter status statistics - no re-register
                            UpdatePanelViewerMain.Update();
                        }
                        else
                        {
                            this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_40"));
                        }
                    }
                    else
                        throw new ApplicationException("Supervisor view is invalid");
                }
                else
                {
                    this.ShowError(LocalizationHelper.GetStringResource("ERROR_MESSAGE_39"));
                }   
            }

            // The result tells the caller whether statistics were re-registered and a panel
            // refreshed by a successful change.
            return changed;
        }

        /// <summary>
        /// Constructs the data table and its view to be rendered in the main queue statistics grid
        /// </summary>
        /// <param name="rowCount">Number of rows in the grid</param>
        /// <returns>Data table to render in the main queue grid</returns>
        private DataTable BindMainGridColumns(int rowCount)
        {
            //
            // Build the hunt group options
            // 
            List<StatLookup> statsInView = WebController.GetStatisticsInView(m_viewId, RealtimeViewComponent.ViewComponent.Main, true);
            // Clearing first means repeated calls replace the grid's columns instead of adding a
            // second set.
            MainGridView.Columns.Clear();

            // Grid columns and DataTable columns are added in the same order, heading first, so
            // column n of the grid matches column n of the table.
            DataTable dt = new DataTable();

            // Build the application grid first column in the first row
            ButtonField heading = new ButtonField();
            heading.ButtonType = ButtonType.Link;
            // The heading text is a localized resource, while the table column name stays the
            // fixed string 'Queues'.
            heading.HeaderText = LocalizationHelper.GetStringResource("QUEUES");
            // The columns bind no text field: the row creation replaces each cell's button, and
            // Mono's ButtonField binds its text into the cell's first control (then no button).
            // Statistic cells are filled by the dynamic update setup, not by table data.
            heading.ItemStyle.Width = Unit.Pixel(m_widthHeadingColumn);
            heading.HeaderStyle.Width = heading.ItemStyle.Width;
            MainGridView.Columns.Add(heading);
            dt.Columns.Add("Queues", typeof(string));

             // determine if there are any extra row headings to take into account
            SupervisorView defaultView = WebController.GetViewForSupervisor(m_userId, m_viewId);
            HuntGroupCollection huntGroups = WebController.GetHuntGroupsInView(m_viewId);
            
            // rowCount starts as the hunt group count. The subtotal row adds 1 only when there is
            // at least one hunt group, and the total row adds 1 unless the role is QUEUE_ANALYST.
            // For example, 4 groups with both rows enabled gives 6.
            if ((defaultView.HasSubTotal) && (huntGroups.Count > 0))
            rowCount += 1;
            if ((defaultView.HasTotal) && (SessionState.SelectedRole!= UserRole.QUEUE_ANALYST))
                rowCount += 1;
           
            // Add each statistic of the first row, setup dynamic updates
            foreach (StatLookup stat in statsInView)
            {
                ButtonField item = new ButtonField();
                item.ButtonType = ButtonType.Link;
                item.HeaderText = stat.StatName;
                // Each column's sort expression is its stat id as text, so the column can be
                // matched back to its statistic.
                item.SortExpression = stat.StatId.ToString();
                item.ItemStyle.Width = Unit.Pixel(m_widthStatisticColumn);
                item.HeaderStyle.Width = item.ItemStyle.Width;
                MainGridView.Columns.Add(item);
                // Table columns are named after statistic names, so two statistics with the same
                // name would make Columns.Add throw a DuplicateNameException.
                dt.Columns.Add(stat.StatName, typeof(string));

                // Setup the Dynamic update for values in this column
                if (stat.HasExtendedInformation && !string.IsNullOrEmpty(MainRegistrationId))
                    SetupDynamicUpdateMainInfo(stat.StatId, rowCount);
            }

            return dt;
        }

       

        /// <summary>
        /// Adds each hunt group as a row to the main queue statistics grid
        /// </summary>
        /// <param name="table">The data table for the main queue grid</param>
        /// <returns>Data table including the hunt group rows</returns>
        private DataTable BindMainGridRows(DataTable table)
        {
            //
            // Build the hunt group option rows
            //
            HuntGroupCollection huntGroups = WebController.GetHuntGroupsInView(m_viewId);
            // One row is added per hunt group, in view order. Only the first column, the group
            // name, is filled, so statistic cells stay empty in the table.
            foreach (HuntGroup huntGroup in huntGroups)
            {
                DataRow dr = table.NewRow();
                dr[0] = huntGroup.Name;
                table.Rows.Add(dr);                                                                                               
            }

            SupervisorView view = WebController.GetViewForSupervisor(m_userId, m_viewId);
            //
            // Add optional queue rows that summarize statistics
            //
            if (view != null)
            {
                // The subtotal row is added only after at least one group row. The total row
                // follows it when the system queue is permitted, so within this table the total
                // comes last.
                if (view.HasSubTotal && (table.Rows.Count > 0))
                {
                    DataRow dr = table.NewRow();
                    dr[0] = m_subTotalName;
                    table.Rows.Add(dr);
                }

                // Whether to add the total row depends on m_permitSystemQueue here, but on the
                // selected role in BindMainGridColumns.
                if (view.HasTotal && (m_permitSystemQueue))
                {
                    DataRow dr = table.NewRow();
                    dr[0] = m_totalName;
                    table.Rows.Add(dr);
                }
            }
            else
                throw new ApplicationException("Supervisor view is invalid");

            return table;
        }

        /// <summary>
        /// Constructs the data table and its view to be rendered in the agents statistics grid
        /// </summary>
        /// <param name="rowCount">Number of rows in the grid </param>
        /// <returns>Data table to be rendered in the agent statistics queue grid</returns>
        private DataTable BindAgentGridColumns(int rowCount)
        {
            //
            // Build the hunt group options
            // 
            List<StatLookup> statsInView = WebController.GetStatisticsInView(m_viewId, RealtimeViewComponent.ViewComponent.Agent, true);
            // As on the main grid, columns are cleared before rebuilding, and grid and table
            // columns are added in the same order.
            AgentGridView.Columns.Clear();

            DataTable dt = new DataTable();
            
            // Build the application grid first column in the first row
            ButtonField heading = new ButtonField();
            heading.ButtonType = ButtonType.Link;
            heading.HeaderText = LocalizationHelper.GetStringResource("AGENTS");
            heading.ItemStyle.Width = Unit.Pixel(m_widthHeadingColumn);
            heading.HeaderStyle.Width = heading.ItemStyle.Width;
            AgentGridView.Columns.Add(heading);
            // The table's first column is named 'Agents' and holds the agent names that
            // BindAgentGridRows writes.
            dt.Columns.Add("Agents", typeof(string));

            // Add each statistic header to the agent grid, set up dynamic updates as required
            foreach (StatLookup stat in statsInView)
            {
                ButtonField item = new ButtonField();
                item.ButtonType = ButtonType.Link;
                item.HeaderText = stat.StatName;
                item.SortExpression = stat.StatId.ToString();
                item.ItemStyle.Width = Unit.Pixel(m_widthStatisticColumn);
                item.HeaderStyle.Width = item.ItemStyle.Width;
                AgentGridView.Columns.Add(item);
                // Statistic names become table column names here too, so duplicate names would
                // make Columns.Add throw.
                dt.Columns.Add(stat.StatName, typeof(string));

                // Per-column updates are wired only after a successful agent registration has
                // stored an id.
                if (stat.HasExtendedInformation && !string.IsNullOrEmpty(AgentRegistrationId))
                {
                    // Setup the Dynamic update for values in this column
                    if ((SelectedHuntGroupId != 0) || (128 == ((int)stat.StatGroup & 128)))
                        SetupDynamicUpdateAgentInfo(stat.StatId, rowCount, statsInView.Count);
                }
            }

            return dt;
        }

        /// <summary>
        /// Adds each agent as a row to the data table
        /// </summary>
        /// <param name="table">The undecorated data table for the agent statistics queue grid</param>
        /// <returns>Base data table that will bound to the table</returns>
        private static DataTable BindAgentGridRows(DataTable table, int huntGroupId)
        {
            //
            // Add each agent
            //
            AgentCollection agents = null;
            // This uses the same rule as RegisterAgentStatistics: 0 means all CSRs. A -2 id gets
            // no special handling here, and BindGridControls skips this call in that case.
            if (huntGroupId == 0)
                agents = WebController.ListAllCSRs();
            else
                agents= WebController.GetCSRsInHuntGroup(huntGroupId);

            foreach (CSR agent in agents)
            {
                DataRow dr = table.NewRow();
                // Each row shows the agent's user name, and its statistic cells stay empty.
                dr[0] = agent.AgentUserName;
                table.Rows.Add(dr);  
            }

            return table;
        }

        /// <summary>
        /// Binds the multiple grids and the associated dynamic content controls
        /// </summary>
        private void BindGridControls()
        {
            // BindMainGridColumns creates the table that BindMainGridRows then fills, so the
            // columns must be built first.
            if (m_renderMainStatistics)
            {
                // Hunt group statistic grid headings
                HuntGroupCollection huntGroups = WebController.GetHuntGroupsInView(m_viewId);
                // This is the bare hunt group count; BindMainGridColumns adds the summary rows to
                // it.
                int rowCount = huntGroups.Count;

                 // Create the hunt group grid columns
                DataTable dt = this.BindMainGridColumns(rowCount);

                // Create the data row for the hunt group grid
                dt = this.BindMainGridRows(dt);

                // render the gridview controls
                if (m_renderGridControls)
                {
                    // DataBind runs only when grid rendering is on. The table is built either way,
                    // so the dynamic update setup below can still use it.
                    this.MainGridView.DataSource = dt;
                    this.MainGridView.DataBind();
                }

                // Setup the Dynamic update row heading for the hunt group grid
                if (m_realtimeStatistics)
                {
                    this.SetupDynamicUpdateMainCells(dt);
                    // Row headings get dynamic updates only when MainSortStatisticId is non-zero.
                    // They receive the bare group count, without summary rows.
                    if (!this.MainSortStatisticId.Equals(0))
                        this.SetupDynamicUpdateMainRowHeadings(huntGroups.Count);
                }

                // Main-to-agent links are written whenever main statistics are rendered, whether
                // or not real-time updates are on.
                this.WriteMainToAgentLinks();
            }

            // Agent statistic grid headings
            if (m_renderAgentStatistics)
            {
                // When the selected hunt group id is -2, this empty table is what gets bound, so
                // the agent grid gets no data rows.
                DataTable agentDt = new DataTable();
                if (SelectedHuntGroupId!= -2)
                {
                    AgentCollection agents = null;
                    if (SelectedHuntGroupId == 0)
                        agents = WebController.ListAllCSRs();
                    else
                        agents = WebController.GetCSRsInHuntGroup(SelectedHuntGroupId);
                    // rowCount comes from this fetch, while BindAgentGridRows fetches the agent
                    // list again. Both therefore depend on WebController returning the same
                    // agents.
                    int rowCount = agents.Count;

                    // Create the agent grid columns
                    agentDt = this.BindAgentGridColumns(rowCount);

                    // Create the data row for the agent grid
                    agentDt = StatisticViewer.BindAgentGridRows(agentDt, SelectedHuntGroupId);

                    // Setup the Dynamic update for agent cells and header elements
                    if (m_realtimeStatistics)
                    {
                        // Dynamic cell setup reads the finished table, so it runs after both
                        // columns and rows exist.
                        this.SetupDynamicUpdateAgentCells(agentDt);
                        if (this.AgentSortStatisticId != 0)
                            this.SetupDynamicUpdateAgentRowHeadings(rowCount);

                        // The agent panel is rendered only on the real-time path, and never when
                        // the hunt group id is -2.
                        RenderControlAgentPanel();
                    }
                }

                // render the gridview controls
                if (m_renderGridControls)
                {
                    // The agent table is bound here, after the real-time setup, and only when grid
                    // rendering is on.
                    this.AgentGridView.DataSource = agentDt;
                    this.AgentGridView.DataBind();
                }
            }
        }
    }
}
