/*
 * Builds the server controls for the header cells of the main statistics grid and for the data
 * rows of the agent grid, while those rows are created. CreateHeaderRowMain turns each header cell
 * into a layout table. The table holds a drag handle, a chevron link that opens a popup menu, an
 * optional sort arrow, an edit-column modal around a loaded StatisticConfiguration control, and an
 * optional hover tooltip. GetStatisticViewConfiguration counts the alarm and threshold flags
 * across the view's statistics, and its result is passed to every configuration control.
 * CreateDataRowAgent fills agent rows with value labels, adding a marker popup where a statistic
 * supports extended information. Extenders find their targets through IDs built from this.ID plus
 * column, row or statistic numbers.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Services;
using Microsoft.Practices.EnterpriseLibrary.Caching;
using Microsoft.Practices.EnterpriseLibrary.Caching.Expirations;
using System.Configuration.Provider;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class StatisticViewer : System.Web.UI.UserControl
    {
        /// <summary>
        /// Column 0 is skipped because the loop starts at 1. Every other cell is expected to hold a
        /// LinkButton as its first control. Its Text is the column label, and its CommandArgument
        /// is the statistic ID, which is parsed as Int16 and compared with sortExpression. A cell
        /// with no controls, a non-link first control or an unknown statistic ID only gets a logged
        /// warning.
        /// </summary>
        private void CreateHeaderRowMain(GridViewRowEventArgs e, string sortExpression, SortDirection sortDirection)
        {
            // Computed once per header row and shared by the configuration control of every
            // column.
            StatisticConfiguration.ViewConfiguration viewConfiguration = GetStatisticViewConfiguration();
            // With 5 cells, columns 1 through 4 are processed.
            for (int columnCounter = 1; columnCounter < e.Row.Cells.Count; columnCounter++)
            {
                TableCell cell = e.Row.Cells[columnCounter];
                cell.VerticalAlign = VerticalAlign.Top;
                if (cell.HasControls())
                {
                    LinkButton link = cell.Controls[0] as LinkButton;
                    if (link != null)
                    {
                        string linkLabel = link.Text;
                        // Column 3, for example, gets the ID "MainHeaderGridCell3".
                        cell.ID = "MainHeaderGridCell" + columnCounter.ToString();
                        // The label is read into linkLabel before the link is removed, so the
                        // chevron can take over its text. The layout table later inserted at index
                        // 0 takes the link's place.
                        cell.Controls.RemoveAt(0);

                        // Add drag handle object in upper left corner of header cell for grid column drag and re-sorting
                        RolloverImage dragHandle = new RolloverImage();
                        dragHandle.ImageAlign = ImageAlign.Left;
                        dragHandle.ImageUrl = "~/images/drag_handle_dim.gif";
                        dragHandle.RolloverImageUrl = "~/images/drag_handle.gif";
                        // Every generated ID carries this.ID and the column number, so several
                        // viewer instances and columns on one page don't clash.
                        dragHandle.ID = this.ID + "MainGridViewImageDragHandleColumn" + columnCounter.ToString();

                        // Add column config chevron button that invokes popup menu
                        LinkButton chevron = new LinkButton();
                        chevron.CssClass = "link_text5";
                        // Returning false stops the postback; the popup extender handles the click
                        // on the client.
                        chevron.OnClientClick = "return false;";
                        chevron.ID = this.ID + "MainGridViewImageChevronColumn" + columnCounter.ToString();
                        // When the label is empty the chevron keeps its default text.
                        if (!linkLabel.Equals(string.Empty))
                        {
                            chevron.Text = linkLabel;
                        }

                        // Add column config popup extender
                        AjaxControlToolkit.PopupControlExtender chevronExtender = new AjaxControlToolkit.PopupControlExtender();
                        chevronExtender.TargetControlID = chevron.ID;
                        chevronExtender.Position = AjaxControlToolkit.PopupControlPopupPosition.Bottom;
                        chevronExtender.OffsetX = 0;
                        chevronExtender.OffsetY = 0;
                        chevronExtender.ID = this.ID + "MainGridViewPopupChevronExtender" + columnCounter.ToString();
                        // BehaviorID is set equal to ID so client script such as
                        // hidePopup(chevronExtender.ID), passed to the chevron panel below, can
                        // find the behavior under that same string.
                        chevronExtender.BehaviorID = chevronExtender.ID;

                        // Add column config modal
                        AjaxControlToolkit.ModalPopupExtender editColumnExtender = new AjaxControlToolkit.ModalPopupExtender();
                        // This ID is also used as the modal's BehaviorID, which is what hideModal
                        // in the cancel script and the animation extender refer to.
                        editColumnExtender.ID = this.ID + "MainGridViewPopupEditColumnExtender" + columnCounter.ToString();

                        // Each column gets its own configuration control instance, and its update
                        // and error events are routed back to this viewer's handlers.
                        StatisticConfiguration statisticConfigurationControl = (StatisticConfiguration)LoadControl("~/Supervisor/RealtimeReports/StatisticConfiguration.ascx");
                        statisticConfigurationControl.ID = this.ID + "MainGridViewStatisticConfigurationControl" + columnCounter.ToString();
                        statisticConfigurationControl.StatisticConfigurationUpdated += StatisticConfigurationMainUpdated; 
                        statisticConfigurationControl.StatisticConfigurationError += StatisticConfigurationError;
                        // Int16.Parse throws if CommandArgument is not a valid 16-bit number.
                        statisticConfigurationControl.StatisticID = Int16.Parse(link.CommandArgument);
                        statisticConfigurationControl.ColumnIndex = columnCounter;
                        statisticConfigurationControl.ViewID = m_viewId;
                        statisticConfigurationControl.HuntGroupID = SelectedHuntGroupId;
                        statisticConfigurationControl.ViewComponent = RealtimeViewComponent.ViewComponent.HUNTGROUP;
                        // On cancel, the script restarts the timers and hides this column's modal.
                        // It then re-enables tooltips for both grids, passing each grid's column
                        // count, and returns false to stop a postback. It undoes the
                        // configure-click script below, which cancels the timers and disables
                        // those tooltips.
                        statisticConfigurationControl.CancelClientScript = "restartTimers(); hideModal('" + editColumnExtender.ID + "'); enableTooltips('" + this.ID + "MainGridViewPopupHelpColumnExtender','" + MainGridView.Columns.Count.ToString() + "',true); enableTooltips('" + this.ID + "AgentGridViewPopupHelpColumnExtender','" + AgentGridView.Columns.Count.ToString() + "',true); return false;";
                        statisticConfigurationControl.ViewConfig = viewConfiguration;

                        // The hunt group statistics list is loaded the first time it is needed and
                        // reused for later columns and later rows.
                        if (m_queueStatistics == null)
                        {
                            m_queueStatistics = WebController.ListAllHuntGroupStatistics(true, 0);
                        }

                        // A null result means the statistic ID is not in the list; that case only
                        // logs "Invalid statistic Id".
                        StatLookup statlookup = m_queueStatistics.Find(statisticConfigurationControl.StatisticID);

                        if (statlookup != null)
                        {                      
                            // The sort entry is enabled only when realtime statistics and sorting
                            // are both on. The remove and configure entries both depend on
                            // m_permitAdminister. The script arguments cancel the timers and
                            // disable tooltips before the configure modal opens, open context help
                            // for this statistic's HelpId, and hide the chevron popup through the
                            // extender's BehaviorID.
                            Panel panelChevron = RealtimeViewerPopups.CreateChevronColumnPanel(this.ID + m_mainGridIdPrefix,
                                                                                               columnCounter,
                                                                                               m_widthPopupMenuPanel,
                                                                                               m_realtimeStatistics && m_sortingEnabled,
                                                                                               LinkMainChevronSort_Click,
                                                                                               m_permitAdminister,
                                                                                               LinkMainChevronColumnRemove_Click,
                                                                                               m_permitAdminister,
                                                                                               m_linkChevronConfigurePrefix,
                                                                                               "cancelTimers(true);" +
                                                                                               "enableTooltips('" + this.ID + "MainGridViewPopupHelpColumnExtender','" + MainGridView.Columns.Count.ToString() + "',false);" +
                                                                                               "enableTooltips('" + this.ID + "AgentGridViewPopupHelpColumnExtender','" + AgentGridView.Columns.Count.ToString() + "',false);" +
                                                                                               "return false;",
                                                                                               "showContextHelp(" + statlookup.HelpId.ToString() + ");return false;",
                                                                                               "cancelTimers(true);",
                                                                                               "hidePopup('" + chevronExtender.ID + "');");
                            // Ties the chevron popup extender to the panel that the helper
                            // returned.
                            chevronExtender.PopupControlID = panelChevron.ID;

                            // Add primary layout control within cell
                            Table cellLayoutTable = new Table();
                            // The layout table has one row of two cells: a 1-pixel cell holding
                            // the drag handle, and a cell holding the chevron panel, its extender,
                            // the chevron link and any sort arrow.
                            cellLayoutTable.Width = Unit.Pixel(m_widthStatisticColumn);
                            cellLayoutTable.Height = Unit.Pixel(m_heightHeaderRow);
                            cellLayoutTable.CellPadding = 0;
                            cellLayoutTable.CellSpacing = 0;
                            TableRow cellLayoutRow = new TableRow();
                            cellLayoutRow.VerticalAlign = VerticalAlign.Top;
                            TableCell cellPrimaryLayout = new TableCell();
                            cellPrimaryLayout.VerticalAlign = VerticalAlign.Top;
                            cellPrimaryLayout.Controls.Add(dragHandle);
                            // A width of 1 pixel lets this cell shrink to the drag handle image,
                            // leaving the rest of the column to the second cell.
                            cellPrimaryLayout.Width = Unit.Pixel(1);
                            cellLayoutRow.Cells.Add(cellPrimaryLayout);

                            cellPrimaryLayout = new TableCell();
                            cellPrimaryLayout.VerticalAlign = VerticalAlign.Top;
                            cellPrimaryLayout.HorizontalAlign = HorizontalAlign.Left;
                            cellPrimaryLayout.Controls.Add(panelChevron);
                            cellPrimaryLayout.Controls.Add(chevronExtender);
                            cellPrimaryLayout.Controls.Add(chevron);
                            cellPrimaryLayout.Width = Unit.Pixel(m_widthStatisticColumn);
                            // Only the column whose statistic ID equals the current sort
                            // expression gets an arrow. Ascending gives "~/images/icon_up.gif" and
                            // anything else gives "~/images/icon_down.gif".
                            if (sortExpression == link.CommandArgument)
                            {
                                Image image = new Image();
                                image.ImageUrl = "~/images/icon_" + (sortDirection == SortDirection.Ascending ? "up" : "down") + ".gif";
                                image.ID = this.ID + "MainGridViewImageSortColumn" + columnCounter.ToString();
                                cellPrimaryLayout.Controls.Add(new LiteralControl("&nbsp;"));
                                cellPrimaryLayout.Controls.Add(image);
                            }
                            cellLayoutRow.Cells.Add(cellPrimaryLayout);
                            cellLayoutTable.Rows.Add(cellLayoutRow);
                            // Inserting at index 0 puts the layout table first, before the edit
                            // panel and the extenders appended after it.
                            cell.Controls.AddAt(0, cellLayoutTable);

                            // Create popup edit column modal panel
                            string heading = statlookup.StatName.Replace("<br/>", " ");
                            // The heading turns "<br/>" breaks in the statistic name into spaces,
                            // so "Calls<br/>Waiting" becomes "Calls Waiting". It serves as the
                            // modal title here and as the tooltip caption below.
                            Panel panelEditColumn = RealtimeViewerPopups.CreateEditColumnPanel(this.ID + m_mainGridIdPrefix, columnCounter, heading, statisticConfigurationControl);
                            cell.Controls.Add(panelEditColumn);

                            // If configure link found, add modal popup
                            LinkButton linkEditor = panelChevron.FindControl(this.ID + "MainGridViewLinkChevronConfigure" + columnCounter.ToString()) as LinkButton;
                            // The configure link is found by the same ID pattern the chevron panel
                            // uses. If the panel contains no such link, no modal or animation is
                            // attached and a warning is logged.
                            if (linkEditor != null)
                            {
                                editColumnExtender.TargetControlID = linkEditor.ID;
                                editColumnExtender.PopupControlID = panelEditColumn.ID;
                                editColumnExtender.BackgroundCssClass = "modalBackground";
                                editColumnExtender.BehaviorID = editColumnExtender.ID;
                                // The drag handle ID is built from the grid prefix,
                                // RealtimeViewerPopups.PanelEditColumnPrefix and the column
                                // number, so it must match the naming CreateEditColumnPanel uses.
                                editColumnExtender.PopupDragHandleControlID = this.ID + m_mainGridIdPrefix + RealtimeViewerPopups.PanelEditColumnPrefix + columnCounter.ToString();
                                editColumnExtender.X = m_modalWindowPositionX;
                                editColumnExtender.Y = m_modalWindowPositionY;
                                cell.Controls.Add(editColumnExtender);

                                // The animation extender targets the edit panel and finds the
                                // modal through its BehaviorID, fading it in when shown and out
                                // when hidden (0.5 seconds at 20 frames per second).
                                MattBerseth.WebControls.AJAX.ModalPopupAnimationExtender.ModalPopupAnimationExtender mpae = new MattBerseth.WebControls.AJAX.ModalPopupAnimationExtender.ModalPopupAnimationExtender();
                                mpae.ModalPopupBehaviorID = editColumnExtender.ID;    // BehaviorID of popup extender
                                mpae.TargetControlID = panelEditColumn.ID;
                                mpae.Animations = "<OnShown><FadeIn Duration=\"0.5\" Fps=\"20\" /></OnShown>" +
                                                  "<OnHidden><FadeOut Duration=\"0.5\" Fps=\"20\" /></OnHidden>";
                                cell.Controls.Add(mpae);
                            }
                            else
                            {
                                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Grid cell configure link not found");
                            }

                            // Add tooltip if help available
                            if (m_contextHelpEnabled && m_tooltipsEnabled)
                            {
                                // A tooltip is only added when context help and tooltips are both
                                // enabled.
                                string helpText = null;

                                // Check for help file
                                if (!string.IsNullOrEmpty(statlookup.HelpFile))
                                {
                                    // Server.MapPath("~") gives the application's physical root,
                                    // from which the help file named by the statistic is loaded.
                                    string rootPath = Server.MapPath("~");
                                    helpText = ContextHelpManager.LoadHelpFile(rootPath, statlookup.HelpFile, null, false);
                                }

                                // If help description not loaded, use default text 
                                if (string.IsNullOrEmpty(helpText))
                                {
                                    // The localized default text is used when the statistic names
                                    // no help file or when loading it yields null or an empty
                                    // string.
                                    helpText = LocalizationHelper.GetStringResource("INFO_MESSAGE_11");
                                }

                                // The help text and the heading are both passed through
                                // JavaScriptStringEncode so that quotes or line breaks in them
                                // cannot end the single-quoted script literals. The other overlib
                                // arguments set the delay, width, CSS class, left placement and
                                // offsets.
                                cell.Attributes["onmouseover"] = "return overlib('"+HttpUtility.JavaScriptStringEncode(helpText)+"', DELAY, " + RealtimeViewer.DelayPopupHelpMs + ", WIDTH, " + m_widthPopupHelpPanel +
                                                                 ", FGCLASS, 'tooltipHelpPopup', LEFT, CELLPAD, 0, CAPTION, '"+HttpUtility.JavaScriptStringEncode(heading)+"', OFFSETX, " + 5 + ", OFFSETY, " + m_helpPopupVerticalMargin + ");";
                                // Leaving the cell closes the tooltip via nd with 500.
                                cell.Attributes["onmouseout"] = "return nd(500);";
                            }
                        }
                        else
                        {
                            LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Invalid statistic Id");
                        }
                    }
                    else
                    {
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Grid cell link control not found");
                    }
                }
                else
                {
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Grid cell controls not found");
                }
            }
        }

        /// <summary>
        /// Fetches the statistics in the current view and marks a flag as shared only when more
        /// than one statistic carries it. With two ASA-threshold statistics,
        /// SharedQueueASAThreshold is true. With one ASA and one GOS statistic, the separate ASA
        /// and GOS flags stay false, but SharedQueueASAGOSThreshold is true because 1 + 1 &gt; 1.
        /// Each call runs two statistics queries, one for the hunt group component and one for the
        /// agent component.
        /// </summary>
        private StatisticConfiguration.ViewConfiguration GetStatisticViewConfiguration()
        {
            StatisticConfiguration.ViewConfiguration viewConfiguration = new StatisticConfiguration.ViewConfiguration();
            int countHuntAlarmsInUse = 0;
            int countASAThresholdsInUse = 0;
            int countGOSThresholdsInUse = 0;
            int countTalkThresholdsInUse = 0;

            // The hunt group component supplies the four queue-level flags.
            StatisticsCollection statistics = WebController.GetStatisticsInView(m_viewId, RealtimeViewComponent.ViewComponent.HUNTGROUP, false);
            foreach (StatLookup statlookup in statistics)
            {
                if (statlookup.HasStateAlarms)
                {
                    ++countHuntAlarmsInUse;
                }

                if (statlookup.HasASAThreshold)
                {
                    ++countASAThresholdsInUse;
                }

                if (statlookup.HasGOSThreshold)
                {
                    ++countGOSThresholdsInUse;
                }

                if (statlookup.HasTalkThresholds)
                {
                    ++countTalkThresholdsInUse;
                }
            }

            // With zero or one statistic using state alarms, the flag is false.
            if (countHuntAlarmsInUse > 1)
            {
                viewConfiguration.SharedQueueStateAlarms = true;
            }
            else
            {
                viewConfiguration.SharedQueueStateAlarms = false;
            }

            if (countASAThresholdsInUse > 1)
            {
                viewConfiguration.SharedQueueASAThreshold = true;
            }
            else
            {
                viewConfiguration.SharedQueueASAThreshold = false;
            }

            if (countGOSThresholdsInUse > 1)
            {
                viewConfiguration.SharedQueueGOSThreshold = true;
            }
            else
            {
                viewConfiguration.SharedQueueGOSThreshold = false;
            }

            if (countTalkThresholdsInUse > 1)
            {
                viewConfiguration.SharedQueueTalkThresholds = true;
            }
            else
            {
                viewConfiguration.SharedQueueTalkThresholds = false;
            }

            // Counts ASA and GOS together, so this can be true while neither of those two flags
            // is.
            if (countASAThresholdsInUse + countGOSThresholdsInUse > 1)
            {
                viewConfiguration.SharedQueueASAGOSThreshold = true;
            }
            else
            {
                viewConfiguration.SharedQueueASAGOSThreshold = false;
            }

            // The counter is reset and reused for the agent component's state alarms.
            countHuntAlarmsInUse = 0;

            // Only state alarms are counted for the agent component; its other threshold flags are
            // not looked at.
            statistics = WebController.GetStatisticsInView(m_viewId, RealtimeViewComponent.ViewComponent.AGENT, false);
            foreach (StatLookup statlookup in statistics)
            {
                if (statlookup.HasStateAlarms)
                {
                    ++countHuntAlarmsInUse;
                }
            }

            if (countHuntAlarmsInUse > 1)
            {
                viewConfiguration.SharedAgentStateAlarms = true;
            }
            else
            {
                viewConfiguration.SharedAgentStateAlarms = false;
            }

            return viewConfiguration;
        }
 
        /// <summary>
        /// Rebuilds one agent grid data row. Cell 0 becomes a layout table holding an empty label
        /// whose ID carries the row index. Each later cell is matched to a statistic by position:
        /// column n uses statistic n - 1 in the agent component list. A missing cell, control or
        /// statistic gets a logged warning instead.
        /// </summary>
        private void CreateDataRowAgent(GridViewRowEventArgs e)
        {
            if (e.Row.Cells.Count > 0)
            {
                TableCell cellPrimary = e.Row.Cells[0];
                cellPrimary.CssClass = "gridRowHeader1";
                cellPrimary.HorizontalAlign = HorizontalAlign.Center;
                if (cellPrimary.HasControls())
                {
                    // Only the first existing control is removed; the new layout table is then
                    // inserted at index 0.
                    cellPrimary.Controls.RemoveAt(0);

                    // Add primary layout table
                    Table cellLayoutTable = new Table();
                    cellLayoutTable.Width = Unit.Pixel(m_widthHeadingColumn);
                    cellLayoutTable.Height = Unit.Pixel(m_heightStatisticRow);
                    cellLayoutTable.CellPadding = 0;
                    cellLayoutTable.CellSpacing = 0;
                    TableRow cellLayoutRow = new TableRow();
                    TableCell cellPrimaryLayout = new TableCell();
                    cellPrimaryLayout.VerticalAlign = VerticalAlign.Top;
                    cellPrimaryLayout.HorizontalAlign = HorizontalAlign.Center;
                    cellPrimaryLayout.Width = Unit.Pixel(m_widthHeadingColumn);
                    Label info = new Label();
                    // The label gets no text here; row 2, for example, gives an ID ending in
                    // "AgentGridViewLabelValue2".
                    info.ID = this.ID + "AgentGridViewLabelValue" + e.Row.RowIndex.ToString();
                    cellPrimaryLayout.Controls.AddAt(0, info);
                    cellLayoutRow.Cells.Add(cellPrimaryLayout);
                    cellLayoutTable.Rows.Add(cellLayoutRow);
                    cellPrimary.Controls.AddAt(0, cellLayoutTable);

                    // Add each cell's content that have formatters to support more details as needed
                    for (int columnCounter = 1; columnCounter < e.Row.Cells.Count; columnCounter++)
                    {
                        cellPrimary = e.Row.Cells[columnCounter];
                        if (cellPrimary.HasControls())
                        {
                            // The agent statistics list is fetched again for each cell that has
                            // controls.
                            StatisticsCollection statCollection = WebController.GetStatisticsInView(m_viewId, RealtimeViewComponent.ViewComponent.AGENT, false);
                            // Column n needs at least n statistics; for example, column 4 requires
                            // Count > 3. Otherwise a warning is logged and the cell keeps its
                            // controls.
                            if (statCollection.Count > columnCounter - 1)
                            {
                                cellPrimary.Controls.RemoveAt(0);

                                // Add cell content 
                                if (m_realtimeStatistics)
                                {
                                    // Cell values are created only in realtime mode. Without it,
                                    // the cell's first control is still removed and nothing is
                                    // added in its place.
                                    Label cellValue = new Label();
                                    // The ID combines the column and row numbers, so column 2 of
                                    // row 5 ends in "AgentGridViewLabelCellValue2_5".
                                    cellValue.ID = this.ID + "AgentGridViewLabelCellValue" + columnCounter.ToString() + "_" + e.Row.RowIndex.ToString();
                                    cellValue.Height = Unit.Percentage(100);
                                    cellValue.Width = Unit.Percentage(100);

                                    // add marker formatter as needed for statistic
                                    bool useMarkerFormatter = statCollection[columnCounter - 1].HasExtendedInformation && (SelectedHuntGroupId != 0 || ((int)statCollection[columnCounter - 1].StatGroup & 128) == 128);
                                    if (useMarkerFormatter)
                                    {
                                        // Create marker display containing table with marker div element containing cell value label
                                        cellLayoutTable = new Table();
                                        cellLayoutTable.Width = Unit.Percentage(100);
                                        cellLayoutTable.Height = Unit.Percentage(100);
                                        cellLayoutTable.CellPadding = 0;
                                        cellLayoutTable.CellSpacing = 0;
                                        cellLayoutRow = new TableRow();
                                        cellPrimaryLayout = new TableCell();
                                        cellPrimaryLayout.Width = Unit.Percentage(100);
                                        cellPrimaryLayout.Height = Unit.Percentage(100);
                                        cellLayoutRow.Cells.Add(cellPrimaryLayout);

                                        HtmlGenericControl cellParent = new HtmlGenericControl("div");
                                        cellParent.Attributes.Add("class", "relative");
                                        // A click on the wrapper div is passed to the first child
                                        // node of the div's first child, if both exist. The value
                                        // label is added to the div first, so that is where the
                                        // click goes, and returning false suppresses the default
                                        // action.
                                        cellParent.Attributes.Add("onClick", "if (this.childNodes.length > 0) " +
                                                                                      "{" +
                                                                                        "if (this.childNodes[0].childNodes.length > 0) " +
                                                                                        "{" +
                                                                                            "clickElement(this.childNodes[0].childNodes[0], false, true); " +
                                                                                        "}" +
                                                                                      "}" +
                                                                                      "return false;");
                                        cellParent.Controls.Add(cellValue);
                                        cellPrimaryLayout.Controls.Add(cellParent);
                                        // Marker controls are named by statistic ID and row number
                                        // rather than by column number.
                                        int statId = statCollection[columnCounter - 1].StatId;
                                        AjaxControlToolkit.PopupControlExtender peCell = new AjaxControlToolkit.PopupControlExtender();
                                        peCell.ID = this.ID + "AgentGridViewPopupCellExtender" + statId.ToString() + "_" + e.Row.RowIndex.ToString();
                                        peCell.BehaviorID = peCell.ID;
                                        Panel panelMarker;
                                        // CreatePopupPanel returns the outer popup panel that the
                                        // extender shows and, through the out parameter, the inner
                                        // panel that receives the info label.
                                        Panel panelPopupMarker = RealtimeViewerPopups.CreatePopupPanel(this.ID + m_agentGridIdPrefix, statId, e.Row.RowIndex, "_", m_widthAgentPopupMarkerPanel, m_heightAgentPopupMarkerPanel, m_markerPopupInnerMargin, out panelMarker);
                                        cellPrimaryLayout.Controls.Add(panelPopupMarker);
                                        Label infoCell = new Label();
                                        infoCell.ID = this.ID + "AgentGridViewLabelInfoValue" + statId.ToString() + "_" + e.Row.RowIndex.ToString();
                                        panelMarker.Controls.Add(infoCell);
                                        Image imageCell = new Image();
                                        imageCell.ImageUrl = "~/images/corner_dim.gif";
                                        imageCell.ID = this.ID + "AgentGridViewImageCell" + statId.ToString() + "_" + e.Row.RowIndex.ToString();
                                        // Popups whose info text is shorter than the minimum
                                        // threshold are hidden as soon as they open, so markers
                                        // with little content show nothing.
                                        // The client ids are read at pre-render: the row joins the grid only
                                        // after RowCreated, so ids read here would lack the grid and row prefix.
                                        imageCell.PreRender += delegate
                                        {
                                            // If the minimum threshold were 5, an info label whose
                                            // inner HTML is "abc" (length 3) would get its popup
                                            // panel hidden as soon as it is shown. The element
                                            // variables are set to null after use.
                                            imageCell.Attributes["onmouseover"] = "showPopup('" + peCell.ID + "'); var cellElt=$get('" + infoCell.ClientID + "'); if (cellElt) { if (cellElt.innerHTML.length < " + m_markerContentMinimumThreshold.ToString() + ") { var panelElt=$get('" + panelPopupMarker.ClientID + "'); if (panelElt) { panelElt.style.display='none'; panelElt=null; }; }; cellElt=null; }";
                                        };
                                        // The mouse-out handler can be set at once because it uses
                                        // only peCell.ID, which is also the extender's BehaviorID,
                                        // and not a ClientID.
                                        imageCell.Attributes["onmouseout"] = "hidePopup('" + peCell.ID + "');";
                                        HtmlGenericControl divWrapper = new HtmlGenericControl("div");
                                        divWrapper.Controls.Add(imageCell);
                                        divWrapper.Attributes.Add("class", "marker_info");
                                        cellParent.Controls.Add(divWrapper);
                                        peCell.TargetControlID = imageCell.ID;
                                        peCell.PopupControlID = panelPopupMarker.ID;
                                        peCell.Position = AjaxControlToolkit.PopupControlPopupPosition.Right;
                                        // The popup is placed to the right of the image. A
                                        // negative offset equal to the popup's own width moves it
                                        // back left, so a 200-pixel panel is moved left by 200
                                        // pixels.
                                        peCell.OffsetX = -m_widthAgentPopupMarkerPanel;
                                        peCell.OffsetY = m_markerPopupVerticalMargin;
                                        // The extender goes straight into the grid cell, ahead of
                                        // the layout table that is appended after it.
                                        cellPrimary.Controls.Add(peCell);

                                        cellLayoutTable.Rows.Add(cellLayoutRow);
                                        cellPrimary.Controls.Add(cellLayoutTable);
                                    }
                                    else
                                    {
                                        // Without a marker, the value label is placed directly in
                                        // the grid cell.
                                        cellPrimary.Controls.Add(cellValue);
                                    }
                                }
                            }
                            else
                            {
                                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Statistic column not found in view");
                            }
                        }
                        else
                        {
                            LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Inner column grid cell controls not found");
                        }
                    }
                }
                else
                {
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "First column grid cell controls not found");
                }
            }
            else
            {
                // A row with no cells gets only this warning and is otherwise left as it is.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Grid row cells not found");
            }
        }
    }
}
