/*
 * Binds one row of the agent statistics grid by emitting client-side JavaScript that later
 * rewrites the row in the browser, and adds helpers that reset per-session sort targets and report
 * errors. For the first row only, DataBindDataRowAgents registers a row-heading populate function
 * (when an agent sort statistic is set) and a cell populate function paired with a row visibility
 * function. Both derive every other row's element ids from the first row's ClientIDs. When
 * real-time statistics are on, each statistics cell is matched to the view's statistic at its
 * position minus one, and cells with extended information get their own function that sets a
 * marker image and fills a popup. Generated functions cache looked-up DOM elements in script-level
 * variables named from the control ID and prefixes, and failed lookups are logged as warnings
 * rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.WebClient.Controls;
using SortColumnInfo = Galdevia.SBCC.WebClient.Controls.RealtimeViewerPopups.SortColumnInfo;

using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;
using static Galdevia.SBCC.WebClient.BusinessLogic.RealtimeViewComponent;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// This control displays real time statistics that corresponding to a specific view. 
    /// </summary>
    public partial class StatisticViewer : System.Web.UI.UserControl
    {
        #region private properties

        /// <summary>
        /// Rendering switches for the viewer, each starting as true.
        /// </summary>
        private bool m_renderStatistics = true;
        private bool m_renderMainStatistics = true;
        private bool m_renderAgentStatistics = true;
        private bool m_renderGridControls = true;

        #endregion 

        #region events


        #endregion

        #region Collected Data Dynamic Population

        #region Agents
        /// <summary>
        /// Called per grid row during data binding; cell 0 holds the row heading and cells 1..n
        /// hold statistics, so the script for row 0 must be registered before the browser receives
        /// data for any later row.
        /// </summary>
        private void DataBindDataRowAgents(GridViewRowEventArgs e)
        {
            // has this control been compromised by missing configuration
            if (e.Row.Cells.Count > 0)
            {
                // get a reference to the first cell
                TableCell tableCell = e.Row.Cells[0];

                // how many controls are in the cell
                if (tableCell.HasControls())
                {
                    // this will only occur one time for each row
                    // it is for populating the gateway controller title
                    if (0 == e.Row.RowIndex)
                    {
                        // The heading script is only emitted when an agent sort statistic is
                        // chosen; with an id of 0 the heading cells get no client-side updater.
                        if (0 != AgentSortStatisticId)
                        {
                            // Find the row's component.
                            Label rowLabel = (tableCell.FindControl(ID + "AgentGridViewLabelValue" + e.Row.RowIndex.ToString()) as Label);
                            // The label id ends in the row index, so for row 0 its ClientID
                            // contains 'LabelValue0', which the script below relies on to build
                            // the ids of other rows.
                            if (null != rowLabel)
                            {
                                /* write the javascript to dynamically update the row of this table */
                                string uniqueId = this.ID + "_" + m_agentGridIdPrefix + "_" + m_dynamicPopulateHuntGroupExtenderPrefix;
                                // The generated function rewrites row 0's ClientID for the
                                // requested row and caches the element per row. For row 3,
                                // 'LabelValue0' becomes 'LabelValue3' and '_ctl02_' becomes
                                // '_ctl05_'; for row 10 it becomes '_ctl12_', since the row < 8
                                // test zero-pads only single-digit container numbers. The html
                                // argument is unescaped and then HTML-decoded before being
                                // assigned to innerHTML.
                                string cellUpdatePopulate =
                                    (@"
                                                              var m_populateCell_" + uniqueId + @" = new Array();
                                                              function populate_" + uniqueId + @"(html, row)
                                                              { 
                                                                if (null == m_populateCell_" + uniqueId + @"[row])
                                                                {
                                                                    var rowElementName = '" + rowLabel.ClientID + @"';
                                                                    rowElementName=rowElementName.replace('LabelValue0','LabelValue' + row);  
                                                                    if (row<8)
                                                                        rowElementName=rowElementName.replace('_ctl02_','_ctl0' + (row+2) + '_');                                      
                                                                    else
                                                                        rowElementName=rowElementName.replace('_ctl02_','_ctl' + (row+2) + '_');   
      
                                                                    m_populateCell_" + uniqueId + @"[row] = $get(rowElementName);  
                                                                }
                                                                var element = m_populateCell_" + uniqueId + @"[row];
                                                                if (element)
                                                                {
                                                                    element.innerHTML = HtmlDecode(unescape(html));

                                                                    element = null;
                                                                }
                                                              }");

                                // The key includes the control ID and row index; a key registered
                                // twice for the same type is emitted only once by ScriptManager,
                                // so the function is defined once per page.
                                ScriptManager.RegisterClientScriptBlock(Page, GetType(), this.ID + "scriptToDynamicallyPopulateHuntGroupAgents" +
                                                                        e.Row.RowIndex.ToString(), cellUpdatePopulate, true);
                            }
                            else
                            {
                                // Without the label the heading updater is not written, and the
                                // grid still renders but its headings stay static.
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                                                                 @"Unable to find dynamic extender for row heading");
                            }
                        }
                    }
                }
                else
                {
                    // Logged but not fatal: the statistics cells below are still processed even
                    // when the heading cell has no child controls.
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                                                     @"Grid cell controls not found");
                }

                // populate row cells
                for (int i = 1; i < e.Row.Cells.Count; i++)
                {
                    // get a reference to the current cell
                    tableCell = e.Row.Cells[i];
                    // Row 0's ClientID, captured here, is the anchor the visibility function uses
                    // to reach sibling rows.
                    TableRow gridViewRow = e.Row;

                    // When logged-off agents are hidden, the whole row starts with an inline
                    // display:none; the visibility function below can show it again by clearing
                    // display.
                    if (false == m_showLoggedOffAgents)
                    {
                        // This runs once per statistics cell, so the same style attribute is added
                        // to the row for every cell index.
                        gridViewRow.Attributes.Add("style", "display:none;");
                    }

                    // Everything that wires cells to live updates, including the
                    // extended-information popups, is skipped when real-time statistics are off.
                    if (m_realtimeStatistics)
                    {
                        // is this the first row in the agent grid (static agents only)
                        if (0 == e.Row.RowIndex &&
                            1 == i)
                        {
                            /* write the javascript to dynamically update the row of this table */
                            Label label = (tableCell.FindControl(ID + "AgentGridViewLabelCellValue" + i.ToString() + "_" + e.Row.RowIndex.ToString()) as Label);

                            // get the row component
                            Label rowLabel = label;
                            // The label is cell 1 of row 0, whose id ends in 'LabelCellValue1_0';
                            // the generated script rewrites that suffix to address every other row
                            // and column.
                            if (null != rowLabel)
                            {
                                // Names the cell populate function; its JavaScript identifiers are
                                // built from this string, so it must stay unique per control and
                                // must not contain characters invalid in a JavaScript name.
                                string uniqueId = this.ID + "_" + m_agentGridIdPrefix + "_" +
                                                  m_dynamicPopulateCellExtenderPrefix;
                                // Separate name for the row visibility function emitted in the
                                // same script block.
                                string uniqueIdRvis = this.ID + "_" + m_agentGridIdPrefix + "_" +
                                                       m_dynamicVisibilityRowExtenderPrefix;

                                // write the highlighting code for system statistics
                                var highlightJavascriptCommand = string.Empty;
                                // Both highlight fragments stay empty unless highlighting is on,
                                // in which case they are spliced before and after the innerHTML
                                // assignment and rely on the populate function's variables
                                // element, row, current and textContentFn.
                                var highlightJavascriptCommand2 = string.Empty;
                                // Both flags must be true for changed values to be coloured.
                                if ((true == m_highlightEnabled) && (true == m_highlightingEnabled))
                                {
                                    // Runs before the cell is overwritten and records its old text
                                    // in current. The first element seen in a call decides once
                                    // whether textContent or innerText is read; an element whose
                                    // textContent is empty falls back to innerText.
                                    highlightJavascriptCommand = @"if (null==textContentFn)
                                                            {
                                                                if (element.textContent)
                                                                    textContentFn=true;
                                                                else
                                                                    textContentFn=false;
                                                            }
                                                            if (true==textContentFn)
                                                                current=element.textContent;
                                                            else
                                                                current=element.innerText;";
                                    // Runs after the cell is overwritten and only touches cells
                                    // whose background is empty or one of the listed colours, each
                                    // compared in both hex and RGB form to match whichever form
                                    // the browser reports. A numeric value without ':' that
                                    // differs from the previous text gets '#BBBBFF'. On the next
                                    // unchanged update it steps to '#DDDDFF', and on the following
                                    // one to the row stripe colour ('#FFFCF4' for even rows,
                                    // '#D7D7D7' for odd). Texts of one character, 'unavailable'
                                    // text and italic cells are left alone.
                                    highlightJavascriptCommand2 =
                                        @"var bground=element.style.backgroundColor.toUpperCase();
                                                            if (bground=='#D7D7D7' || bground=='#FFFCF4' || bground=='#BBBBFF' || bground=='#DDDDFF' || bground=='RGB(215, 215, 215)' || bground=='RGB(255, 252, 244)' || bground=='RGB(187, 187, 255)' || bground=='RGB(221, 221, 255)' || bground=='')
                                                            {
                                                                var replace;
                                                                if (true==textContentFn)
                                                                    replace=element.textContent; 
                                                                else
                                                                    replace=element.innerText; 
                                                                if (null != current && current.length > 1 && replace.length > 1)
                                                                {
                                                                    if (-1==current.indexOf('unavailable') && -1==replace.indexOf('unavailable') && false==isNaN(replace) && -1==replace.indexOf(':') && element.style.fontStyle!='italic')
                                                                    {
                                                                        if (replace != current)
                                                                        {   
                                                                            element.style.backgroundColor='#BBBBFF'; 
                                                                        }
                                                                        else
                                                                        { 
                                                                            var backColor; var backColorHex;
                                                                            if (0==row%2) 
                                                                            {
                                                                                backColor = '#FFFCF4';
                                                                                backColorHex = 'RGB(255, 252, 244)'; 
                                                                            }
                                                                            else
                                                                            {
                                                                                backColor = '#D7D7D7';
                                                                                backColorHex = 'RGB(215, 215, 215)'; 
                                                                            }
                                                                            if (bground=='#BBBBFF' || bground=='RGB(187, 187, 255)')
                                                                            {
                                                                                element.style.backgroundColor='#DDDDFF';
                                                                            }
                                                                            else if (bground!=backColor && bground!=backColorHex)
                                                                            {
                                                                                element.style.backgroundColor=backColor; 
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }";
                                }

                                // populate(cells, row) treats cells as a 1-based column list
                                // (cells[col-1] feeds column col) and skips empty entries. It
                                // builds the row id once per call by replacing the first '_0' in
                                // row 0's ClientID and the '_ctl02_' container part as above, then
                                // swaps 'LabelCellValue1_' for the column. For row 2, column 3
                                // this yields a '..._ctl04_...LabelCellValue3_2' id. Found
                                // elements are cached per row and column, and a cached null is
                                // looked up again on the next call. visibility(row, visible) takes
                                // the parent of row 0's element and toggles its child node at
                                // index row + 1, shown only when visible is 1.
                                string cellUpdatePopulate =
                                    (@"
                                                                      var m_populateCell_" + uniqueId + @" = new Array(); 
                                                                      function populate_" + uniqueId + @"(cells, row)
                                                                      {
                                                                        if (null == m_populateCell_" + uniqueId + @"[row])
                                                                            m_populateCell_" + uniqueId + @"[row] = new Array();

                                                                        var textContentFn=null;
                                                                        var rowElementName = null;
                                                                        for (var col=1; col<=cells.length; col++)
                                                                        {
                                                                            var html = cells[col-1];
                                                                            if (html)
                                                                            {
                                                                                if (null == m_populateCell_" + uniqueId + @"[row][col])
                                                                                {
                                                                                    if (!rowElementName)
                                                                                    {
                                                                                        rowElementName = '" + rowLabel.ClientID + @"';
                                                                                        rowElementName=rowElementName.replace('_0','_' + row);  
                                                                                        if (row<8)
                                                                                            rowElementName=rowElementName.replace('_ctl02_','_ctl0' + (row+2) + '_');                                      
                                                                                        else
                                                                                            rowElementName=rowElementName.replace('_ctl02_','_ctl' + (row+2) + '_');         
                                                                                    }

                                                                                    var elementName = rowElementName;
                                                                                    elementName=elementName.replace('LabelCellValue1_','LabelCellValue' + col.toString() + '_');                               

                                                                                    m_populateCell_" + uniqueId + @"[row][col] = $get(elementName); 
                                                                                }
                                                                                var element = m_populateCell_" + uniqueId + @"[row][col];
                                                                                if (element)
                                                                                {
                                                                                    var current;
                                                                                    " + highlightJavascriptCommand + @"

                                                                                    element.innerHTML = HtmlDecode(html);

                                                                                    " + highlightJavascriptCommand2 + @"

                                                                                    element = null;
                                                                                }
                                                                            }
                                                                        }
                                                                      }
                                                                      function visibility_" + uniqueIdRvis + @"(row, visible)
                                                                      {
                                                                        var elementName = '" + gridViewRow.ClientID + @"'; 
                                                                        var element=$get(elementName);
                                                                        if (element)
                                                                        {
                                                                            if (element.parentNode && element.parentNode.childNodes.length > row+1)
                                                                            {
                                                                                var rowElement = element.parentNode.childNodes[row+1];
                                                                                if (rowElement)
                                                                                {  
                                                                                    if (1 == visible)
                                                                                        rowElement.style.display='';
                                                                                    else    
                                                                                        rowElement.style.display='none';
                                                                                    rowElement = null;
                                                                                }
                                                                            }
                                                                            element = null;
                                                                        }   
                                                                      }
                                                                      ");

                                // Registered only while binding row 0, so one cell updater and one
                                // visibility function exist per control.
                                ScriptManager.RegisterClientScriptBlock(Page, GetType(), this.ID + "scriptToDynamicallyPopulateAgent" + e.Row.RowIndex.ToString(), cellUpdatePopulate, true);
                            }
                            else
                            {
                                // Without cell 1's label no cell updater is registered, so the
                                // cells of this grid are not refreshed on the client.
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                                                                 @"Unable to find dynamic extender for row heading");
                            }
                        }

                        // get the statistics identifiers that correspond to the specified view index
                        List<StatLookup> statisticsInViewList = WebController.GetStatisticsInView(m_viewId, ViewComponent.Grid, false);

                        // confirm that the column exists
                        if (statisticsInViewList.Count > i - 1)
                        {
                            // do we have extended information to display in the popup
                            // with every row
                            bool hasExtendedInformation = (statisticsInViewList[i - 1].HasExtendedInformation &&
                                                           ((0 != SelectedHuntGroupId) ||
                                                           (ServiceAgents.managementService.StatGroup.Gateway == (statisticsInViewList[i - 1].StatGroup & ServiceAgents.managementService.StatGroup.Gateway))));

                            // A statistic has a popup only if it carries extended information and
                            // either a hunt group is selected (nonzero id) or its StatGroup flags
                            // include Gateway.
                            if (hasExtendedInformation)
                            {
                                // get the statId of this stat
                                int statId = statisticsInViewList[i - 1].StatId;

                                // get a reference to the label
                                Label label2 = (tableCell.FindControl(this.ID + "AgentGridViewLabelInfoValue" + statId.ToString() + "_" + e.Row.RowIndex.ToString()) as Label);
                                // The label, panel and marker image ids all end in statistic id
                                // and row index, so each cell of each row has its own popup
                                // controls.
                                Panel panel = (tableCell.FindControl(this.ID + m_agentGridIdPrefix + RealtimeViewerPopups.PanelPopupPrefix + statId.ToString() + "_" + e.Row.RowIndex.ToString()) as Panel);
                                // The fully qualified type avoids a clash with other Image types.
                                System.Web.UI.WebControls.Image markerImage = (tableCell.FindControl(this.ID + "AgentGridViewImageCell" + statId.ToString() + "_" + e.Row.RowIndex.ToString()) as System.Web.UI.WebControls.Image);
                                // Must match the BehaviorID given to the popup extender so $find
                                // in the script can locate it; invariant culture keeps the numbers
                                // free of locale formatting.
                                string popupBehaviourId = String.Format(CultureInfo.InvariantCulture, "{0}AgentGridViewPopupCellExtender{1}_{2}", this.ID, statId, e.Row.RowIndex);

                                // All three controls are needed; if any is missing the cell simply
                                // gets no extended-information updater and nothing is logged.
                                if ((null != label2) && (null != panel) && (null != markerImage))
                                {
                                    // Includes statistic id and row index, so unlike the shared
                                    // cell updater this emits one function per cell.
                                    string uniqueId = this.ID + "_" + m_agentGridIdPrefix + "_" +
                                                      m_dynamicPopulateExtendedInfoExtenderPrefix + "_" +
                                                      statId.ToString() +
                                                      "_" +
                                                      e.Row.RowIndex.ToString();

                                    // populate(html) sets the marker image to the lit URL when
                                    // html is longer than m_markerContentMinimumThreshold
                                    // characters and to the dim URL otherwise. For example, with a
                                    // threshold of 10, a 25-character payload lights the marker.
                                    // The label and panel are only updated while the popup
                                    // extender reports _popupVisible, and the panel is hidden when
                                    // the content is at or below the threshold. Elements and the
                                    // behaviour are cached after the first successful lookup.
                                    var cellUpdatePopulate =
                                        (@"
                                                                      var m_populateCell_" + uniqueId + @" = null;
                                                                      var m_populatePanel_" + uniqueId + @" = null;                                                                   
                                                                      var m_populateBeh_" + uniqueId + @" = null;                                                                   
                                                                      var m_populateImage_" + uniqueId + @" = null;                                                                   
                                                                      function populate_" + uniqueId + @"(html)
                                                                      {
                                                                        if (null == m_populateImage_" + uniqueId + @")
                                                                            m_populateImage_" + uniqueId + @" = $get('" + markerImage.ClientID + @"');
                                                                        var image = m_populateImage_" + uniqueId + @";
                                                                        if (image)
                                                                        {
                                                                            if (html.length > " + m_markerContentMinimumThreshold + @")
                                                                            {
                                                                                image.src = '" + m_markerImageLitUrl + @"';
                                                                            }
                                                                            else
                                                                            {
                                                                                image.src = '" + m_markerImageDimUrl + @"';
                                                                            }
                                                                            
                                                                            image = null;
                                                                        } 
                                                                  
                                                                        if (null == m_populateBeh_" + uniqueId + @")
                                                                            m_populateBeh_" + uniqueId + @" = $find('" + popupBehaviourId + @"');  
                                                                        var extender = m_populateBeh_" + uniqueId + @"
                                                                        if (extender)
                                                                        {
                                                                            if (extender._popupVisible)
                                                                            {
                                                                                if (null == m_populateCell_" + uniqueId + @")
                                                                                    m_populateCell_" + uniqueId + @" = $get('" + label2.ClientID + @"');  
                                                                                var element = m_populateCell_" + uniqueId + @";
                                                                                if (element)
                                                                                {
                                                                                    element.innerHTML = HtmlDecode(html);

                                                                                    element = null;
                                                                                } 
       
                                                                                if (null == m_populatePanel_" + uniqueId + @")
                                                                                    m_populatePanel_" + uniqueId + @" = $get('" + panel.ClientID + @"');
                                                                                element = m_populatePanel_" + uniqueId + @";
                                                                                if (element)
                                                                                {
                                                                                    if (html.length > " + m_markerContentMinimumThreshold + @")
                                                                                    {
                                                                                        element.style.display = 'block';
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        element.style.display = 'none';
                                                                                    }                                                                                        

                                                                                    element = null;
                                                                                }
                                                                            } 
 
                                                                            extender=null;
                                                                        }
                                                                      }");

                                    // Keyed per statistic and row, so rebinding the same cell
                                    // during one request does not emit its function twice.
                                    ScriptManager.RegisterClientScriptBlock(Page, GetType(), this.ID + "scriptToDynamicallyPopulateInfoAgent" + statId.ToString() + "_" + e.Row.RowIndex.ToString(), cellUpdatePopulate, true);
                                }
                            }
                        }
                        else
                        {
                            // More cells than statistics in the view means the column has no
                            // statistic to bind; the cell is left without updaters.
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                                                             @"Statistic column not found in view");
                        }
                    }
                }
            }
            else
            {
                // A row with no cells gets neither heading nor cell scripts.
                LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                                                 @"Grid row cells not found");
            }
        }

        /// <summary>
        /// Clear target settings for all static hunt groups
        /// </summary>
        /// <param name="huntGroupsCount"></param>
        private static void ClearDynamicMainTargets(int huntGroupsCount)
        {
            // Indices run 0..huntGroupsCount-1, so a count of zero or less clears nothing but
            // still resets the update count below.
            for (int i = 0; i < huntGroupsCount; i++)
            {
                // Each hunt group position's sorted value target is set to -2 in session state.
                SessionState.SetSortedValueTarget(i, StatGroup.HuntGroup, -2);
            }

            // needed to clear the cache
            SessionState.SetStatisticsUpdateCount(StatGroup.HuntGroup, 0);
        }

        /// <summary>
        /// Clear target settings for all static agents
        /// </summary>
        /// <param name="agentsCount"></param>
        private static void ClearDynamicAgentTargets(int agentsCount)
        {
            // Same pattern as ClearDynamicMainTargets but for the Agent group; a count of zero or
            // less only resets the update count.
            for (int i = 0; i < agentsCount; i++)
            {
                // Each agent position's sorted value target is set to -2 in session state.
                SessionState.SetSortedValueTarget(i, StatGroup.Agent, -2);
            }

            // needed to clear the cache
            SessionState.SetStatisticsUpdateCount(StatGroup.Agent, 0);
        }
        #endregion
        #endregion

        #region static helper methods

        /// <summary>
        /// Raises the configuration-updated event with this control as sender.
        /// </summary>
        private void OnStatisticConfigurationUpdated(StatisticConfiguration.StatisticConfigurationUpdatedEventArgs eventArgs)
        {
            // With no subscribers the delegate is null, so the event is skipped.
            if (null != m_statisticConfigurationUpdated)
            {
                m_statisticConfigurationUpdated(this, eventArgs);
            }
        }

        /// <summary>
        /// Shows the message in the failure label and logs it at Information level, not as an
        /// error.
        /// </summary>
        private void ShowError(string message)
        {
            LabelFailure.Text = message;
            // The failure panel is refreshed explicitly so the message appears on partial
            // postbacks.
            UpdatePanelFailure.Update();
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "StatisticViewer operation error", message);
        }

        /// <summary>
        /// Empties the failure label and refreshes its panel so a previous error message
        /// disappears.
        /// </summary>
        private void ClearError()
        {
            LabelFailure.Text = string.Empty;
            UpdatePanelFailure.Update();
        }

        /// <summary>
        /// Passes the exception to the hosting page's error reporting.
        /// </summary>
        private void ReportControlError(Exception ex)
        {
            BasePage basePage = this.Page as BasePage;
            // When the control sits on a page that is not a BasePage, the exception is not
            // reported anywhere by this method.
            if (null != basePage)
            {
                basePage.ReportError(ex);
            }
        }
        #endregion
    }
}
