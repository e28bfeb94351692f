/*
 * Builds the layout of rows in the statistic grids from a grid row's event arguments.
 * CreateDataRowMain swaps the link buttons in each cell of a main grid row for nested controls.
 * The first column gets a drag handle or filler, an edit icon with a chevron popup, and the queue
 * name, SYSTEM or TOTAL text. Statistic columns get a value label, and statistics with extended
 * information also get a hover marker with a detail popup. Whether a row is a data, subtotal or
 * total row is worked out from its index, the view's hunt groups and the supervisor view's total
 * flags. The two header binders run only for users allowed to administer, and each emits one
 * client init script that makes every header column's grip draggable.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Galdevia.SBCC.Diagnostics;
using AjaxControlToolkit;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using managementService = Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using System.Data.SqlClient;
using System.Web.Configuration;
using MattBerseth.WebControls.AJAX;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Control for displaying one or more statistics in a view simulating an excel spreadsheet
    /// </summary>
    public partial class StatisticViewer : UserControl
    {
        /// <summary>
        /// Prepares a row on main queue grid - this includes linking the popups
        /// for the queue name and the statistic markers.
        /// This also includes setting handlers to drag up/down icon for rearranging the rows and the
        /// edit icon for showing the edit popup chevron
        /// </summary>
        /// <param name="e">The grid row event args associated with the row that was just DataBound</param>
        private void CreateDataRowMain(GridViewRowEventArgs e)
        {
            // A row with no cells is only logged. Every later step indexes into e.Row.Cells.
            if (e.Row.Cells.Count > 0)
            {
                // Cell 0 is the queue heading column. Cells 1 and up hold statistics and are
                // handled in the loop further down.
                TableCell queueColumn = e.Row.Cells[0];
                //Queue colum - add heading row layout override header
                queueColumn.CssClass = "gridRowHeader1";
                if (queueColumn.HasControls())
                {
                    // The first control is expected to be a LinkButton whose CommandArgument
                    // carries the row index. Any other control type skips the whole row rewrite
                    // and logs a warning.
                    LinkButton queueLink = queueColumn.Controls[0] as LinkButton;
                    // From here the cell's original link is discarded. Everything shown in the
                    // cell is rebuilt below, and each new control gets a fresh ID.
                    if (queueLink != null)
                    {
                        //Remove the link button for the heading cell along with the Id
                        queueColumn.Controls.RemoveAt(0);
                        //If there are no queues, disregard showing total and subtotal
                        HuntGroupCollection huntGroups = WebController.GetHuntGroupsInView(m_viewId);
                        //Determine if this is a subtotal or total row - no handles are available in these cases
                        bool isTotal = false, isSubTotal = false;
                        // Both flags start false. A row counts as a plain data row unless the
                        // checks below prove it is a subtotal or total row.
                        int rowIndex;
                        // Any failure in this block is caught and logged, and the row is then
                        // drawn as a normal data row. That covers a non-numeric CommandArgument
                        // and the ApplicationException for a missing supervisor view.
                        try
                        {
                            // int.Parse throws on text that is not a whole number. The catch below
                            // absorbs it.
                            rowIndex = int.Parse(queueLink.CommandArgument);
                            // Indexes below huntGroups.Count are ordinary queue rows. Only indexes
                            // at or past the count can be summary rows.
                            if (rowIndex >= huntGroups.Count)
                            {
                                //If there are zero queues, also not access to the total or subtotal controls
                                managementService.SupervisorView viewElt = WebController.GetViewForSupervisor(m_userId, m_viewId);
                                // The supervisor view's HasTotal and HasSubTotal flags say which
                                // summary rows follow the hunt group rows.
                                if (viewElt != null)
                                {
                                    // With both summaries and 3 hunt groups, index 3 is the
                                    // subtotal and index 4 is the total. With 0 hunt groups, index
                                    // 0 fails the Count > 0 test and becomes the total.
                                    if (viewElt.HasTotal && viewElt.HasSubTotal)
                                    {
                                        //If the id goes past the hunt groups, this must be either the subtotal or total row
                                        //First row is subtotal, second row is total - except when there <1 hunt groups
                                        if (rowIndex == huntGroups.Count && huntGroups.Count > 0)
                                        {
                                            // The first index past the hunt groups is the subtotal
                                            // row when both summary rows are shown.
                                            isSubTotal = true;
                                        }
                                        else
                                        {
                                            // Reached for the second summary row, or when there
                                            // are no hunt groups. In that case the single summary
                                            // row is the total.
                                            isTotal = true;
                                        }
                                    }
                                    else if (viewElt.HasSubTotal)
                                    {
                                        // With only a subtotal, every index at or past the hunt
                                        // group count is marked as subtotal.
                                        isSubTotal = true;
                                    }
                                    else if (viewElt.HasTotal)
                                    {
                                        // With only a total, every index at or past the hunt group
                                        // count is marked as total.
                                        isTotal = true;
                                    }
                                    else
                                    {
                                        // The index is past the hunt groups but the view has
                                        // neither summary row. This is logged, and the row keeps
                                        // both flags false.
                                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Supervisor view row is invalid");
                                    }
                                }
                                else
                                {
                                    // This throw is caught by the handler just below, so it ends
                                    // up as a logged warning, not a page error.
                                    throw new ApplicationException("Supervisor view is invalid");
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // After this, isTotal and isSubTotal keep whatever values they had
                            // when the exception was raised.
                            LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Unable to find hunt group for data row");
                        }
                        //General grid cell table
                        Table tempTable = new Table();
                        // The inner table takes the heading column width and the statistic row
                        // height, so the three parts line up with the grid.
                        tempTable.Width = Unit.Pixel(m_widthHeadingColumn);
                        tempTable.Height = Unit.Pixel(m_heightStatisticRow);
                        // Zero padding and spacing keep the three parts flush, so the pixel widths
                        // below add up exactly.
                        tempTable.CellPadding = 0;
                        tempTable.CellSpacing = 0;
                        // A single row of three cells: drag handle, edit icon, then the name or
                        // value.
                        TableRow tempTableRow = new TableRow();
                        TableCell tempCell;
                        //Part 1 of 3
                        tempCell = new TableCell();
                        // Top-left alignment in all three parts keeps the icons and text on the
                        // same top edge.
                        tempCell.VerticalAlign = VerticalAlign.Top;
                        tempCell.HorizontalAlign = HorizontalAlign.Left;
                        // The 1-pixel width lets the cell shrink to fit its image.
                        tempCell.Width = Unit.Pixel(1);
                        // Only data rows get a drag handle. Subtotal and total rows get a filler
                        // image so their text stays aligned with the rows above.
                        if (!isSubTotal && !isTotal)
                        {
                            //drag drop handle
                            RolloverImage rolloverImage = new RolloverImage();
                            // The dim image shows normally and the bright one on rollover.
                            rolloverImage.ImageUrl = "~/images/drag_handle_dim.gif";
                            rolloverImage.RolloverImageUrl = "~/images/drag_handle.gif";
                            // The ID is built from this control's ID, a fixed token and the grid
                            // row index, so it is unique per row within the control.
                            rolloverImage.ID = this.ID + "MainGridViewImageDragHandleRow" + e.Row.RowIndex.ToString();
                            tempCell.Controls.Add(rolloverImage);
                        }
                        else
                        {
                            //filler image
                            Image image = new Image();
                            // The filler keeps the first part the same width as on data rows that
                            // show a handle.
                            image.ImageUrl = "~/images/drag_handle_filler.gif";
                            tempCell.Controls.Add(image);
                        }
                        // Each part's cell is added in order. Rendering follows insertion order,
                        // so handle, edit icon and name appear left to right.
                        tempTableRow.Cells.Add(tempCell);
                        //Part 2 of 3
                        tempCell = new TableCell();
                        tempCell.VerticalAlign = VerticalAlign.Top;
                        tempCell.HorizontalAlign = HorizontalAlign.Left;
                        // The edit cell width comes from m_markerPopupVerticalMargin.
                        tempCell.Width = Unit.Pixel(m_markerPopupVerticalMargin);
                        // The edit icon is the target of the chevron popup below, so its ID has to
                        // be set before TargetControlID copies it.
                        RolloverImage rolloverImageEdit = new RolloverImage();
                        rolloverImageEdit.ImageUrl = "~/images/icon_round_button_small_dim.gif";
                        rolloverImageEdit.RolloverImageUrl = "~/images/icon_round_button_small.gif";
                        rolloverImageEdit.ID = this.ID + "MainGridViewImageEditRow" + e.Row.RowIndex.ToString();
                        //Add popup extender for edit chevron - operating on rollover image edit popup
                        PopupControlExtender popupExtenderChevron = new PopupControlExtender();
                        popupExtenderChevron.TargetControlID = rolloverImageEdit.ID;
                        // The chevron menu opens directly under the edit icon, with no offset.
                        popupExtenderChevron.Position = PopupControlPopupPosition.Bottom;
                        popupExtenderChevron.OffsetX = 0;
                        popupExtenderChevron.OffsetY = 0;
                        popupExtenderChevron.ID = this.ID + "MainGridViewPopupChevronRowExtender" + e.Row.RowIndex.ToString();
                        // BehaviorID is made equal to the extender ID because the client scripts
                        // pass that same string to hidePopup and showPopup.
                        popupExtenderChevron.BehaviorID = popupExtenderChevron.ID;
                        //Create and add chevron popup panel
                        Panel markerPanelForChevron = RealtimeViewerPopups.CreateChevronRowPanel(this.ID + StatisticViewer.m_mainGridIdPrefix, e.Row.RowIndex,
                                                                                                            StatisticViewer.m_widthPopupMenuPanel,
                                                                                                            m_permitAdminister,
                                                                                                            LinkMainChevronRowRemove_Click,
                                                                                                            "hidePopup('" + popupExtenderChevron.ID + "');");
                        // The panel is made by CreateChevronRowPanel, which is given the row
                        // index, the admin permission, the remove handler and a hidePopup call for
                        // this extender. This line ties the extender to that panel through the
                        // panel's ID.
                        popupExtenderChevron.PopupControlID = markerPanelForChevron.ID;
                        tempCell.Controls.Add(rolloverImageEdit);
                        tempTableRow.Cells.Add(tempCell);
                        //Part 3 of 3
                        tempCell = new TableCell();
                        tempCell.VerticalAlign = VerticalAlign.Top;
                        tempCell.HorizontalAlign = HorizontalAlign.Left;
                        // The third part takes the rest of the heading column width after
                        // m_markerPopupInnerMargin is taken off.
                        tempCell.Width = Unit.Pixel(m_widthHeadingColumn - m_markerPopupInnerMargin);
                        // The row's name is shown when MainSortStatisticId is 0, and always on
                        // subtotal and total rows. Otherwise this part holds a value label.
                        if (MainSortStatisticId == 0 || isSubTotal || isTotal)
                        {
                            if (isTotal)
                            {
                                // The total row's name is a clickable link, styled like the
                                // subtotal but with the localized SYSTEM text.
                                LinkButton queueLinkSystem = new LinkButton();
                                queueLinkSystem.CssClass = "gridTotals";
                                // The text comes from the localized resources, not from the row's
                                // data.
                                queueLinkSystem.Text = LocalizationHelper.GetStringResource("SYSTEM");
                                //Restore the Id
                                queueLinkSystem.ID = this.ID + "MainGridViewQueueName" + e.Row.RowIndex.ToString();
                                tempCell.Controls.Add(queueLinkSystem);
                            }
                            else if (isSubTotal)
                            {
                                // The subtotal row gets a plain label, so its name cannot be
                                // clicked.
                                Label statLabelTotal = new Label();
                                statLabelTotal.CssClass = "gridTotals";
                                // The subtotal text is the localized TOTAL resource.
                                statLabelTotal.Text = LocalizationHelper.GetStringResource("TOTAL");
                                //Restore the Id
                                statLabelTotal.ID = this.ID + "MainGridViewQueueName" + e.Row.RowIndex.ToString();
                                tempCell.Controls.Add(statLabelTotal);
                            }
                            else
                            {
                                // Ordinary queue rows get a new link styled as a queue name, in
                                // place of the one removed above.
                                LinkButton queueLinkNormal = new LinkButton();
                                queueLinkNormal.CssClass = "gridQueues";
                                //Restore the Id
                                queueLinkNormal.ID = this.ID + "MainGridViewQueueName" + e.Row.RowIndex.ToString();
                                //Update the text from underlying data (when using a template field, the header and footer are part of the binding collection - so the data doesnt correspond
                                //to the actual index inside the grid view and thus doesnt show properly) - therefore need to update in the standard BoundField case
                                DataRowView rowView = (DataRowView)e.Row.DataItem;
                                // DataItem can be null, for example when the row is rebuilt
                                // without data binding. The link text is then left empty.
                                if (rowView != null)
                                {
                                    //Assume first column keyed to queue
                                    queueLinkNormal.Text = rowView.Row.ItemArray[0].ToString();
                                }
                                // The new link goes into the third part whether or not its text
                                // was set.
                                tempCell.Controls.Add(queueLinkNormal);
                            }
                        }
                        else
                        {
                            // When the grid is sorted by a statistic, the third part holds an
                            // empty label. This code never sets its text.
                            Label statLabelValue = new Label();
                            //Restore the Id
                            statLabelValue.ID = this.ID + "MainGridViewLabelValue" + e.Row.RowIndex.ToString();
                            // The value label is added to the same cell that receives the chevron
                            // panel and extender just below.
                            tempCell.Controls.Add(statLabelValue);
                        }
                        // The chevron panel and its extender go after the name or value, in the
                        // third part, on every row kind.
                        tempCell.Controls.Add(markerPanelForChevron);
                        tempCell.Controls.Add(popupExtenderChevron);
                        tempTableRow.Cells.Add(tempCell);
                        // The inner table replaces the removed link as the only content of the
                        // heading cell.
                        tempTable.Rows.Add(tempTableRow);
                        queueColumn.Controls.Add(tempTable);
                        //Other cells - row specific header area
                        for (int cellIndex = 1; cellIndex < e.Row.Cells.Count; cellIndex++)
                        {
                            // queueColumn is reused here to mean the current statistic cell, not
                            // the heading column.
                            queueColumn = e.Row.Cells[cellIndex];
                            if (queueColumn.HasControls())
                            {
                                // The statistic list is fetched again for each column. Cell n
                                // matches statsList[n - 1], because cell 0 is the queue column.
                                List<managementService.StatLookup> statsList = WebController.GetStatisticsInView(m_viewId, RealtimeViewComponent.ViewComponent.HuntGroup, false);
                                // With 3 statistics, cells 1 to 3 map to list entries 0 to 2. A
                                // fourth cell with controls is only logged.
                                if (statsList.Count > cellIndex - 1)
                                {
                                    //Remove the link button for the cell along with the Id
                                    queueColumn.Controls.RemoveAt(0);
                                    // When m_realtimeStatistics is false, the original control has
                                    // already been removed and nothing is added, so the cell stays
                                    // empty.
                                    if (m_realtimeStatistics)
                                    {
                                        Label statLabelValue = new Label();
                                        //Restore the Id
                                        statLabelValue.ID = this.ID + "MainGridViewLabelCellValue" + cellIndex.ToString() + "_" + e.Row.RowIndex.ToString();
                                        // The label is stretched to fill the whole cell.
                                        statLabelValue.Height = Unit.Percentage(100);
                                        statLabelValue.Width = Unit.Percentage(100);
                                        // Only statistics flagged with extended information get
                                        // the wrapper table and hover marker. The others get the
                                        // bare label.
                                        bool hasExtenedInformation = statsList[cellIndex - 1].HasExtendedInformation;
                                        if (hasExtenedInformation)
                                        {
                                            //General grid cell table
                                            tempTable = new Table();
                                            // This inner table fills the grid cell so the marker
                                            // can be placed inside the cell area.
                                            tempTable.Width = Unit.Percentage(100);
                                            tempTable.Height = Unit.Percentage(100);
                                            tempTable.CellPadding = 0;
                                            tempTable.CellSpacing = 0;
                                            tempTableRow = new TableRow();
                                            tempCell = new TableCell();
                                            tempCell.Width = Unit.Percentage(100);
                                            tempCell.Height = Unit.Percentage(100);
                                            tempTableRow.Cells.Add(tempCell);
                                            HtmlGenericControl div = null;
                                            // Subtotal rows get no click wrapper and no marker.
                                            // For them the label sits straight in the table cell.
                                            if (!isSubTotal)
                                            {
                                                div = new HtmlGenericControl("div");
                                                div.Attributes.Add("class", "relative");
                                                // A click on the div is passed on to the first node
                                                // inside the div's first child, which is the value
                                                // label added next. Returning false cancels the
                                                // click's default action.
                                                div.Attributes.Add("onClick", "if (this.childNodes.length > 0) \r\n" +
                                                                                              "                                                                                              {\r\n" +
                                                                                              "                                                                                                if (this.childNodes[0].childNodes.length > 0) \r\n" +
                                                                                              "                                                                                                {\r\n" +
                                                                                              "                                                                                                    clickElement(this.childNodes[0].childNodes[0], false, true); \r\n" +
                                                                                              "                                                                                                }\r\n" +
                                                                                              "                                                                                              }\r\n" +
                                                                                              "                                                                                              return false;");
                                                // The label must be the div's first child, because
                                                // the onClick script reaches it through
                                                // childNodes[0].
                                                div.Controls.Add(statLabelValue);
                                                tempCell.Controls.Add(div);
                                            }
                                            else
                                            {
                                                // On subtotal rows the value label is the table
                                                // cell's only content.
                                                tempCell.Controls.Add(statLabelValue);
                                            }
                                            //No marker info for subtotal row - only for data and total rows
                                            if (!isSubTotal)
                                            {
                                                //Create popup marker display for each main grid cell
                                                int statisticId = statsList[cellIndex - 1].StatId;
                                                // Each marker popup is identified by statistic ID
                                                // and row index, so a statistic's popup is unique
                                                // per row.
                                                PopupControlExtender popupExtender = new PopupControlExtender();
                                                popupExtender.ID = this.ID + "MainGridViewPopupCellExtender" + statisticId.ToString() + "_" + e.Row.RowIndex.ToString();
                                                popupExtender.BehaviorID = popupExtender.ID;
                                                Panel dependentPanel;
                                                // CreatePopupPanel returns the outer panel shown by
                                                // the extender and, through dependentPanel, the
                                                // inner panel that receives the info label.
                                                Panel markerPanel = RealtimeViewerPopups.CreatePopupPanel(this.ID + StatisticViewer.m_mainGridIdPrefix, statisticId, e.Row.RowIndex, "_",
                                                                                                                          m_widthQueuePopupMarkerPanel, m_heightQueuePopupMarkerPanel, m_markerPopupInnerMargin, out dependentPanel);
                                                tempCell.Controls.Add(markerPanel);
                                                Label statLabelInfo = new Label();
                                                //Restore the Id
                                                statLabelInfo.ID = this.ID + "MainGridViewLabelInfoValue" + statisticId.ToString() + "_" + e.Row.RowIndex.ToString();
                                                // The info label sits inside the popup, and its HTML
                                                // length decides in the browser whether the popup
                                                // stays open.
                                                dependentPanel.Controls.Add(statLabelInfo);
                                                Image image = new Image();
                                                // The dim corner image is the hover target that
                                                // opens the marker popup.
                                                image.ImageUrl = "~/images/corner_dim.gif";
                                                //Restore the Id
                                                image.ID = this.ID + "MainGridViewImageCell" + statisticId.ToString() + "_" + e.Row.RowIndex.ToString();
                                                // On hover the popup is shown. If the info label's
                                                // HTML is shorter than
                                                // m_markerContentMinimumThreshold, the panel is
                                                // hidden again, so cells with little or no detail
                                                // show no popup.
                                                // The client ids are read at pre-render: the row joins the grid only
                                                // after RowCreated, so ids read here would lack the grid and row prefix.
                                                image.PreRender += delegate
                                                {
                                                    // showPopup runs first, and the panel is hidden only
                                                    // if the info text is short. For example, with a
                                                    // threshold of 10, an info label whose HTML is "n/a"
                                                    // (length 3) gets its panel hidden straight away.
                                                    image.Attributes["onmouseover"] =
                                                        "showPopup('" + popupExtender.ID + "'); " +
                                                        //Only close popup when cell doesn't have 'no data'
                                                        "var cellElt=$get('" + statLabelInfo.ClientID + "'); " +
                                                        "if (cellElt) { " +
                                                            "if (cellElt.innerHTML.length < " + StatisticViewer.m_markerContentMinimumThreshold.ToString() + ") { " +
                                                                "var panelElt=$get('" + markerPanel.ClientID + "'); " +
                                                                "if (panelElt) { " +
                                                                    "panelElt.style.display='none'; " +
                                                                    "panelElt=null; " +
                                                                "}; " +
                                                            "}; " +
                                                            "cellElt=null; " +
                                                        "}";
                                                };
                                                // Leaving the corner image closes the popup through
                                                // the same BehaviorID that showPopup used.
                                                image.Attributes["onmouseout"] = "hidePopup('" + popupExtender.ID + "');";
                                                // The marker_info div wraps the corner image so it
                                                // can be styled and placed apart from the value
                                                // label.
                                                HtmlGenericControl div2 = new HtmlGenericControl("div");
                                                div2.Controls.Add(image);
                                                div2.Attributes.Add("class", "marker_info");
                                                // div2 is appended after the value label, so the
                                                // label stays the div's first child for the onClick
                                                // script. div is never null here, because this
                                                // branch runs only when the row is not a subtotal.
                                                div.Controls.Add(div2);
                                                // Setting the target to the image's ID ties the
                                                // popup to hovering the corner image.
                                                popupExtender.TargetControlID = image.ID;
                                                popupExtender.PopupControlID = markerPanel.ID;
                                                popupExtender.Position = PopupControlPopupPosition.Right;
                                                // Position Right puts the panel at the image's right
                                                // edge. Shifting it left by the panel's own width
                                                // pulls it back over the cell.
                                                popupExtender.OffsetX = -StatisticViewer.m_widthQueuePopupMarkerPanel;
                                                popupExtender.OffsetY = StatisticViewer.m_markerPopupVerticalMargin;
                                                // The extender goes straight into the grid cell,
                                                // beside the table that holds the panel and image.
                                                queueColumn.Controls.Add(popupExtender);
                                            }
                                            tempTable.Rows.Add(tempTableRow);
                                            // The table goes in after any extender, so it follows
                                            // the extender in the cell's control list.
                                            queueColumn.Controls.Add(tempTable);
                                        }
                                        else
                                        {
                                            // Statistics without extended information show only
                                            // the stretched value label.
                                            queueColumn.Controls.Add(statLabelValue);
                                        }
                                    }
                                }
                                else
                                {
                                    // A statistic cell beyond the view's statistic list keeps its
                                    // original control.
                                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Statistic column not found in view");
                                }
                            }
                            else
                            {
                                // A statistic cell with no controls is left as it is.
                                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Inner column grid cell controls not found");
                            }
                        }
                    }
                    else
                    {
                        // The first cell's control was not a LinkButton, so no cell in the row is
                        // rebuilt.
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "First column grid cell link control not found");
                    }
                }
                else
                {
                    // A first cell with no controls skips the rebuild for the whole row.
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "First column grid cell controls not found");
                }
            }
            else
            {
                // Reached only when the row has no cells at all.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Grid row cells not found");
            }
        }

        /// <summary>
        /// Associates management header row cells for row drag drop
        /// </summary>
        /// <param name="e">The grid row event args associated with the row that was just DataBound</param>
        private void DataBindHeaderRowMain(GridViewRowEventArgs e)
        {
            // Drag setup is only emitted for users allowed to administer. Other users get no
            // script, so the header columns cannot be dragged.
            if (m_permitAdminister)
            {
                // All columns share one init function, so a single startup script sets up every
                // grip once the client application starts.
                string header = "Sys.Application.add_init(function () { ";
                // The loop starts at 1, skipping the queue heading column, which has no grip.
                for (int cellIndex = 1; cellIndex < e.Row.Cells.Count; cellIndex++)
                {
                    TableCell groupCell = e.Row.Cells[cellIndex];
                    if (groupCell.HasControls())
                    {
                        // Each header cell is expected to hold a Table first, with its grip
                        // control as the first control of the first cell of its first row.
                        Table groupTable = groupCell.Controls[0] as Table;
                        if (groupTable != null)
                        {
                            if (groupTable.Rows.Count > 0)
                            {
                                if (groupTable.Rows[0].Cells.Count > 0)
                                {
                                    if (groupTable.Rows[0].Cells[0].Controls.Count > 0)
                                    {
                                        // The grip's client ID is inserted as text into the
                                        // script, and $get uses it to find the element in the
                                        // browser.
                                        string gripControlId = groupTable.Rows[0].Cells[0].Controls[0].ClientID;
                                        // The getBehaviors check attaches the draggable behavior
                                        // only if the element has none yet. Setting element to
                                        // null drops the reference afterwards.
                                        string item = "var element=$get('" + gripControlId + "'); " +
                                                      "if (element) { " +
                                                      "var existingBehaviour = Sys.UI.Behavior.getBehaviors(element); " +
                                                      "if (0 == existingBehaviour.length) " +
                                                      "$create(DragDropNamespace.DraggableItemBehavior, {\"dataitem\": \"" + this.MainGridView.ID + "_" + cellIndex.ToString() + "_0\"}, null, null, element); element = null; }";
                                        // The script for each found grip is added to the init
                                        // function body in column order.
                                        header+=item;
                                    }
                                    else
                                    {
                                        // A header table cell with no controls gets no drag
                                        // behavior, and the loop moves on.
                                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Grid cell icon controls not found");
                                    }
                                }
                                else
                                {
                                    // A header table row with no cells is skipped for that column
                                    // only.
                                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Grid cell table cell controls not found");
                                }
                            }
                            else
                            {
                                // A header table with no rows is logged, and that column gets no
                                // drag behavior.
                                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Grid cell table row controls not found"); 
                            }
                        }
                        else
                        {
                            // A first header control that is not a Table is logged and skipped.
                            LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Grid cell table controls not found");
                        }
                    }
                    else
                    {
                        // A header cell with no controls is logged, and the loop goes on to the
                        // next column.
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Grid cell controls not found");
                    }
                }
                // The closing brace and parenthesis end the function passed to add_init. The
                // script is closed even when no grip was found.
                header += "});";
                // The key is this control's ID plus a fixed suffix, so each control instance
                // registers its own script. The true argument makes ScriptManager add the script
                // tags.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "startupMainColumnHandles", header, true);
            }
        }

        /// <summary>
        /// Associates management header row cells for row drag drop
        /// </summary>
        /// <param name="e">The grid row event args associated with the row that was just DataBound</param>
        private void DataBindHeaderRowAgents(GridViewRowEventArgs e)
        {
            // This mirrors the main header binder, but for the agent grid: the data items name
            // AgentGridView and the script key has a different suffix.
            if (m_permitAdminister)
            {
                // Like the main grid, one add_init function holds the drag setup for every agent
                // header column.
                string header = "Sys.Application.add_init(function () { ";
                // The first agent header column is skipped, as in the main grid.
                for (int cellIndex = 1; cellIndex < e.Row.Cells.Count; cellIndex++)
                {
                    TableCell groupCell = e.Row.Cells[cellIndex];
                    if (groupCell.HasControls())
                    {
                        // The agent header cell must lead with a Table holding the grip in its
                        // first cell of its first row.
                        Table groupTable = groupCell.Controls[0] as Table;
                        if (groupTable != null)
                        {
                            if (groupTable.Rows.Count > 0)
                            {
                                if (groupTable.Rows[0].Cells.Count > 0)
                                {
                                    if (groupTable.Rows[0].Cells[0].Controls.Count > 0)
                                    {
                                        // The grip's client ID is read here and put into the agent
                                        // grid's script as text.
                                        string gripControlId = groupTable.Rows[0].Cells[0].Controls[0].ClientID;
                                        // Each agent grip is made draggable only if it has no
                                        // behavior yet. The data item uses the agent grid's ID and
                                        // the column index.
                                        string item = "var element=$get('" + gripControlId + "'); " +
                                                      "if (element) { " +
                                                      "var existingBehaviour = Sys.UI.Behavior.getBehaviors(element); " +
                                                      "if (0 == existingBehaviour.length) " +
                                                      "$create(DragDropNamespace.DraggableItemBehavior, {\"dataitem\": \"" + this.AgentGridView.ID + "_" + cellIndex.ToString() + "_0\"}, null, null, element); element = null; }";
                                        // The script for each found grip is added to the agent
                                        // init function body.
                                        header += item;
                                    }
                                    else
                                    {
                                        // A header table cell with no controls leaves that agent
                                        // column without drag behavior.
                                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Grid cell icon controls not found");
                                    }
                                }
                                else
                                {
                                    // A header table row with no cells is logged for that agent
                                    // column.
                                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Grid cell table cell controls not found");
                                }
                            }
                            else
                            {
                                // A header table with no rows is logged, and the agent column is
                                // skipped.
                                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Grid cell table row controls not found");
                            }
                        }
                        else
                        {
                            // A first header control that is not a Table is logged and skipped for
                            // the agent grid.
                            LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Grid cell table controls not found");
                        }
                    }
                    else
                    {
                        // An agent header cell with no controls is logged.
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Grid cell controls not found");
                    }
                }
                // The agent init function is closed whether or not any grip was found.
                header += "});";
                // The key differs from the main grid's, so both scripts can be registered for the
                // same control instance.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "startupAgentColumnHandles", header, true);
            }
        }
    };
}
