/*
 * Binds one row of the main statistics grid. It first works out which hunt group or summary row
 * the grid row stands for, then wires client-side script into controls already placed in the row.
 * The first cell gets a drag handle and a click handler on the queue name link. Row 0 can also
 * register the client functions that later rewrite heading and value cells in every row, deriving
 * those cells' client IDs from row 0's. The remaining cells, when realtime statistics are on, get
 * pop-up update functions for each statistic that has extended information. Scripts go through
 * ScriptManager under keys built from the control ID, row index and statistic ID, so a repeat
 * registration with the same key is dropped, and most missing controls are logged as warnings
 * rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.WebClient.Controls;
using static Galdevia.SBCC.WebClient.BusinessLogic.RealtimeViewComponent;


namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class StatisticViewer : System.Web.UI.UserControl
    {
        /// <summary>
        /// Called once per data row while the main grid binds. It reads page state (m_viewId,
        /// m_userId, the permission flags, MainSortStatisticId, SelectedHuntGroupId) and only adds
        /// behaviour to controls that must already exist in the row's cells. It changes nothing
        /// server-side apart from CssClass and OnClientClick.
        /// </summary>
        private void DataBindDataRowMain(GridViewRowEventArgs e)
        {
            // Reused for cell 0 first and then for each remaining cell in the loop further down.
            TableCell cell;
                        
            // A row with no cells skips all binding and logs a single warning.
            if (e.Row.Cells.Count > 0)
            {
                // Stays null unless the administer branch below finds the inner controls table.
                // The selected-row highlight branch later depends on that, so without administer
                // permission no row is highlighted on first display.
                TableRow tableRow = null;

                // Cell 0 holds the row heading: an inner table of controls with the drag image,
                // the queue name link and the heading value label.
                cell = e.Row.Cells[0];

                //  Add move handle for grid row if edit permitted

                if (cell.HasControls())
                {
                    // Grid rows map by index onto the view's hunt groups. Any rows after the last
                    // hunt group are summary rows whose kind depends on the supervisor view's
                    // total settings.
                    HuntGroupCollection huntGroups = WebController.GetHuntGroupsInView(m_viewId);

                    // -2 marks a row that could not be resolved, -1 a row that is treated as not
                    // valid for editing or expansion, and 0 a summary row. Any other value is a
                    // real hunt group id.
                    int huntGroupId = -2; // Bad

                    // Any failure in the lookup is caught below, including the exception thrown
                    // when the user has no such supervisor view. huntGroupId then keeps whatever
                    // it held, normally -2.
                    try
                    {
                        // Example: with 3 hunt groups, rows 0 to 2 take ids from the collection
                        // and rows 3 and up fall to the summary logic.
                        if (huntGroups.Count > e.Row.RowIndex)                        
                            huntGroupId = huntGroups[e.Row.RowIndex].HuntGroupId;
                        else                                                            
                        {
                            // Out of range for hunt groups - Check if total row can be disabled
                            
                            SupervisorView sv = WebController.GetViewForSupervisor(m_userId, m_viewId);

                            // A null view means the view does not belong to this supervisor. That
                            // is thrown so the catch below logs it, leaving the id at -2.
                            if (null != sv)
                            {
                                // With both flags set, the first row after the hunt groups gets -1
                                // and any later row gets 0. With 3 groups, row 3 becomes -1 and
                                // row 4 becomes 0. When there are no hunt groups at all, row 0
                                // becomes 0 rather than -1.
                                if (sv.HasTotal && sv.HasSubTotal)
                                {
                                    // The Count > 0 guard means an empty hunt group list never
                                    // produces a -1 row here.
                                    if (e.Row.RowIndex == huntGroups.Count && huntGroups.Count > 0)
                                        huntGroupId = -1; // Not valid
                                    else
                                        huntGroupId = 0; // QOS
                                }
                                else if (sv.HasSubTotal)
                                    huntGroupId = -1; // Not valid
                                else if (sv.HasTotal)
                                    huntGroupId = 0; // QOS
                                else
                                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Supervisor view row is invalid");
                            }
                            else
                                // Invalid view as not supervisors
                                throw new ApplicationException("Supervisor view is invalid");
                        }
                    }
                    catch (Exception)
                    {
                        // The exception is swallowed, so binding continues with the id unresolved
                        // (-2). Rows that cannot be resolved still get the expand click script
                        // below.
                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to find hunt group for data binding");
                    }

                    // Rows marked -1 get neither drag handles nor a clickable queue name. The -2
                    // and 0 rows still pass through here.
                    if (-1 != huntGroupId)
                    {
                        // Add edit controls to enable drag drop listing under triggered behaviour

                        if (m_permitAdminister)
                        {
                            // Expects the first control of cell 0 to be a Table whose first row
                            // carries the drag image in its first cell and the queue name link in
                            // its third.
                            Table controlsTable = cell.Controls[0] as Table;

                            if (null != controlsTable)
                            {
                                if (controlsTable.Rows.Count > 0)
                                {
                                    tableRow = controlsTable.Rows[0];

                                    // Summary rows (id 0) are not draggable. They skip both the
                                    // handle and the warning, because the else branch is guarded
                                    // by the same id test.
                                    if (tableRow.Cells.Count > 0 && 0 != huntGroupId)
                                    {
                                        if (tableRow.Cells[0].Controls.Count > 0)
                                        {
                                            RolloverImage gridCellImage = tableRow.Cells[0].Controls[0] as RolloverImage;

                                            if (null != gridCellImage)
                                            {
                                                // The client ID is baked into the script because the
                                                // server ID differs from the rendered element id.
                                                string gridCellImageClientId = gridCellImage.ClientID;

                                                //  Add drag/drop behaviour (delegate to listeners where behaviour added
                                                //  so extenders hiever above rollover controls

                                                var gridCellCallbackScript = "Sys.Application.add_init(function () {\r\n"
                                                                             +
                                                "var element=$get('" + gridCellImageClientId +
                                                                                         "'); if (element) { var existingBehaviour = Sys.UI.Behavior.getBehaviors(element); if (0 == existingBehaviour.length) $create(DragDropNamespace.DraggableItemBehavior, {\"dataitem\": \"" +
                                                                                                 MainGridView.ID + "_" +
                                                                                                 e.Row.RowIndex.ToString() +
                                                                                                 "_1\"}, null, null, element); element = null; }\r\n" +
                                                "});";

                                                // Registered as a startup script so it runs inside
                                                // Sys.Application init once the element exists. The
                                                // script only creates the DraggableItemBehavior when
                                                // the element has no behaviours yet, so a repeated
                                                // run does not attach a second one. The dataitem
                                                // value is the grid ID, row index and "_1". For
                                                // example, row 2 of a grid with ID "MainGridView"
                                                // gives "MainGridView_2_1".
                                                ScriptManager.RegisterStartupScript(Page, GetType(),
                                                                                    ID + "startupMainRowHandles" +
                                                                                    e.Row.RowIndex.ToString(),
                                                                                    gridCellCallbackScript, true);
                                            }
                                            else
                                                LoggingManager.Instance.AddEntry(TraceEventType.Warning,"Grid cell image control not found");
                                        }
                                        else
                                                LoggingManager.Instance.AddEntry(TraceEventType.Warning,"Grid cell table cell controls not found");
                                    }
                                    else if (0 != huntGroupId)
                                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Grid cell table row controls not found");
                                }
                                else
                                        LoggingManager.Instance.AddEntry(TraceEventType.Warning,"Grid cell table row not found");
                            }
                            else
                                    LoggingManager.Instance.AddEntry(TraceEventType.Warning,"Grid cell table controls not found");
                        }

                        // Add expand controls to enable expanded hunt group clicking

                        LinkButton queueName = cell.FindControl(ID + m_mainGridIdPrefix + m_linkQueueNamePrefix + e.Row.RowIndex.ToString())
                                               as LinkButton;

                        // The link is looked up by a generated server ID made from the control ID,
                        // the grid prefix, the link prefix and the row index. That ID has to match
                        // the one used when the row's controls were created.
                        if (null != queueName)
                        {
                            // Without expand permission the link is kept but made inert by a
                            // script that only returns false, so no postback happens.
                            if (m_permitExpand)
                            {
                                // The client script first calls deselectMain_<ID>() to clear the
                                // current selection. It then marks this link with gridRowSelected
                                // unless that class was already on it, so a second click toggles
                                // the selection off. It writes the row index into the hidden
                                // selection textbox, then evaluates the postback reference for
                                // LinkMainSelect so the server sees the choice. The final return
                                // false stops the link's own navigation.
                                queueName.OnClientClick = @"var select=true;
                                                          var elt=$get('" + queueName.ClientID + @"');
                                                          if (elt)
                                                          { 
                                                            if (elt.className=='gridRowSelected')
                                                                select=false;
                                                            deselectMain_" + ID + @"();
                                                            if (select) 
                                                                elt.className='gridRowSelected'; 
                                                            elt = null;
                                                            var clientId = '" + TextBoxSelectedItem.ClientID + @"'; 
                                                            var client = $get(clientId); 
                                                            if (client) 
                                                            {
                                                                client.value = '" + e.Row.RowIndex.ToString() + @"'; 
                                                                client = null;
                                                            }var postbackScript = """ + Page.ClientScript.GetPostBackEventReference(LinkMainSelect, string.Empty) + @""";eval(postbackScript); 
                                                          }
                                                          return false;";
                            }
                            // Disable click operation
                            else
                                queueName.OnClientClick = "return false;";
                        }
                    }

                    // Check for first row and change in wallboard sort column header value

                    if (0 == e.Row.RowIndex && 0 != MainSortStatisticId && 0 != huntGroupId && -1 != huntGroupId)
                    {
                        // Row 0 only runs this when a sort statistic is set and the row is a real
                        // (or unresolved) hunt group, not a 0 or -1 summary row. Its heading
                        // label's client ID becomes the template for every other row's heading.
                        Label valueCellControl = cell.FindControl(ID + m_mainGridIdPrefix + m_dynamicRowHeadingValuePrefix + e.Row.RowIndex.ToString()) as Label;

                        if (null != valueCellControl)
                        {
                            // The name includes the control ID, so several viewers on one page
                            // each get their own global array and function.
                            string dynamicPopulateExtenderName = ID + "_" + m_mainGridIdPrefix + "_DynamicPopulateExtenderHuntGroup";

                            // Defines populate_<name>(html, row). It builds a row's label id from
                            // row 0's by swapping LabelValue0 for LabelValue<row> and _ctl02_ for
                            // _ctl<row+2>_, zero padded to two digits below row 8. For example,
                            // row 3 gives _ctl05_ and row 10 gives _ctl12_. Lookups are cached per
                            // row in the array. The html is unescaped and then decoded before it
                            // replaces the label's content.
                            var scriptToDynamicallyPopulate = @"
                                                              var m_populateCell_" + dynamicPopulateExtenderName + @" = new Array();
                                                              function populate_" + dynamicPopulateExtenderName + @"(html, row)
                                                              {
                                                                if (null == m_populateCell_" + dynamicPopulateExtenderName + @"[row])
                                                                {
                                                                    var rowElementName = '" + valueCellControl.ClientID + @"';
                                                                    rowElementName=rowElementName.replace('LabelValue0','LabelValue' + row);  
                                                                    if (row<8)
                                                                        rowElementName=rowElementName.replace('_ctl02_','_ctl0' + (row+2) + '_');                                      
                                                                    else
                                                                        rowElementName=rowElementName.replace('_ctl02_','_ctl' + (row+2) + '_');   
      
                                                                    m_populateCell_" + dynamicPopulateExtenderName + @"[row] = $get(rowElementName);  
                                                                }
                                                                var element = m_populateCell_" + dynamicPopulateExtenderName + @"[row];
                                                                if (element)
                                                                {
                                                                    element.innerHTML = HtmlDecode(unescape(html));

                                                                    element = null;
                                                                }
                                                              }";

                            // A client script block rather than a startup script, so the function
                            // is defined before anything on the page calls it.
                            ScriptManager.RegisterClientScriptBlock(Page, GetType(), ID + "scriptToDynamicallyPopulateHuntGroupMain" + e.Row.RowIndex.ToString(),
                                                                    scriptToDynamicallyPopulate, true);
                        }   
                        else
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning,"Unable to find dynamic extender for row heading");
                    }
                    // Handle highlight of selected row on intial display
                    else if (null != tableRow)
                    {
                        // Reached for rows that did not register the heading script: rows other
                        // than 0, or row 0 without a sort statistic or with a summary id. It needs
                        // the inner controls row found in the administer branch.
                        if (tableRow.Cells.Count > 2)
                        {
                            if (tableRow.Cells[2].Controls.Count > 0)
                            {
                                // The queue name link is expected as the first control in the
                                // third cell of the inner controls row.
                                LinkButton queueName = tableRow.Cells[2].Controls[0]
                                                       as LinkButton;

                                if (null != queueName)
                                {
                                    // Initial highlighting happens only when some selection exists
                                    // (not -2). It also requires either no sort statistic, or a
                                    // summary row, because with a sort column the row order can
                                    // change under the selection.
                                    if (-2 != SelectedHuntGroupId && (0 == MainSortStatisticId || -1 == huntGroupId || 0 == huntGroupId))
                                    {
                                        if (-2 != huntGroupId)
                                        {
                                            // Comparing the string forms gives the same result as
                                            // comparing the two ids as numbers. A selected id of 0
                                            // therefore highlights the summary row.
                                            if (SelectedHuntGroupId.ToString().Equals(huntGroupId.ToString()))
                                            {
                                                queueName.CssClass = "gridRowSelected";
                                            }
                                        }
                                        else
                                            LoggingManager.Instance.AddEntry(TraceEventType.Warning,"Unable to find Hunt group Id for grid row");
                                    }
                                }
                                else
                                    LoggingManager.Instance.AddEntry(TraceEventType.Warning,"Grid cell link control not found");
                            }
                            else
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning,"Grid cell table cell controls not found");
                        }
                        else
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning,"Grid cell table row controls not found");
                    }
                }
                else
                     LoggingManager.Instance.AddEntry(TraceEventType.Warning,"Grid cell controls not found");

                // Databind the hints after other things are setup

                for (int index = 1; index < e.Row.Cells.Count; index++)
                {
                    // Data cells start at index 1, and cell index n maps onto statistic n-1 of the
                    // view below.
                    cell = e.Row.Cells[index];

                    // All work on data cells depends on realtime statistics being on. Otherwise
                    // these cells are left exactly as rendered.
                    if (m_realtimeStatistics)
                    {
                        //  Check for first row and change in wallboard sort column
                        //  header value which needs to be synced with the handler above

                        if (0 == e.Row.RowIndex && 1 == index)
                        {
                            // Row 0, column 1 supplies the template client ID from which every
                            // other data cell's id is derived on the client.
                            Label valueCellControl =
                                cell.FindControl(ID + m_mainGridIdPrefix + m_dynamicCellValuePrefix + index.ToString() + "_" +
                                                 e.Row.RowIndex.ToString())
                                as Label;

                            if (null != valueCellControl)
                            {
                                // Shared by every row and column, so a single client function
                                // fills the whole grid body.
                                string dynamicPopulateExtenderName = ID + "_" + m_mainGridIdPrefix + "_DynamicPopulateExtenderCell";
                                // Both fragments stay empty unless highlighting is on, in which
                                // case the generated function only replaces each cell's content.
                                string highlightScriptText = string.Empty;
                                string highlightScriptTail = string.Empty;

                                // Add definition to highlight row if conditions match
                                if (m_highlightEnabled && m_highlightingEnabled)
                                {
                                    // Spliced in before the content is replaced. It records the
                                    // cell's current text, so the tail can tell whether the value
                                    // changed. It decides on the first element it reaches whether
                                    // to read textContent or innerText, and the choice is reset on
                                    // each populate call.
                                    highlightScriptText = @"if (null==textContentFn)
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

                                    // Only acts on cells whose background is empty or one of the
                                    // four known colours; each colour is checked in both hex and
                                    // rgb() spelling because the style value may come back in
                                    // either form. It also only acts when both old and new text
                                    // are longer than one character, neither contains
                                    // 'unavailable', and the new text is numeric, has no ':' and
                                    // is not italic. A change paints the cell #BBBBFF. An
                                    // unchanged value steps that colour to #DDDDFF and then back
                                    // to the row colour, #FFFCF4 for even rows and #D7D7D7 for odd
                                    // ones. For example, a value going 12, 15, 15, 15 shows
                                    // #BBBBFF, then #DDDDFF, then the row colour.
                                    highlightScriptTail = @"var bground=element.style.backgroundColor.toUpperCase();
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

                                // Defines populate_<name>(cells, row), where cells is a 1-based
                                // column list and empty entries leave that cell untouched. The
                                // row's id is derived once per call from row 0's by replacing the
                                // first '_0' with '_<row>' and adjusting the _ctlNN_ part as for
                                // headings. Each column then swaps LabelCellValue1_ for
                                // LabelCellValue<col>_. Elements are cached in a two-level array
                                // indexed by row and column.
                                var scriptToDynamicallyPopulate = @"
                                                                      var m_populateCell_" + dynamicPopulateExtenderName + @" = new Array(); 
                                                                      function populate_" + dynamicPopulateExtenderName + @"(cells, row)
                                                                      {
                                                                        if (null == m_populateCell_" + dynamicPopulateExtenderName + @"[row])
                                                                            m_populateCell_" + dynamicPopulateExtenderName + @"[row] = new Array();

                                                                        var textContentFn=null;
                                                                        var rowElementName = null;
                                                                        for (var col=1; col<=cells.length; col++)
                                                                        {
                                                                            var html = cells[col-1];
                                                                            if (html)
                                                                            {
                                                                                if (null == m_populateCell_" + dynamicPopulateExtenderName + @"[row][col])
                                                                                {
                                                                                    if (!rowElementName)
                                                                                    {
                                                                                        rowElementName = '" + valueCellControl.ClientID + @"';
                                                                                        rowElementName=rowElementName.replace('_0','_' + row);  
                                                                                        if (row<8)
                                                                                            rowElementName=rowElementName.replace('_ctl02_','_ctl0' + (row+2) + '_');                                      
                                                                                        else
                                                                                            rowElementName=rowElementName.replace('_ctl02_','_ctl' + (row+2) + '_');         
                                                                                    }

                                                                                    var elementName = rowElementName;
                                                                                    elementName=elementName.replace('LabelCellValue1_','LabelCellValue' + col.toString() + '_');                               

                                                                                    m_populateCell_" + dynamicPopulateExtenderName + @"[row][col] = $get(elementName); 
                                                                                }
                                                                                var element = m_populateCell_" + dynamicPopulateExtenderName + @"[row][col];
                                                                                if (element)
                                                                                {
                                                                                    var current;
                                                                                    " + highlightScriptText + @"

                                                                                    element.innerHTML = HtmlDecode(html);

                                                                                    " + highlightScriptTail + @"

                                                                                    element = null;
                                                                                }
                                                                            }
                                                                        }
                                                                      }";

                                // Registered once, from row 0, as a script block, so the function
                                // exists before any update calls it.
                                ScriptManager.RegisterClientScriptBlock(Page, GetType(), ID + "scriptToDynamicallyPopulateMain" + e.Row.RowIndex.ToString(),
                                                                        scriptToDynamicallyPopulate, true);
                            }
                            else
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning,"Unable to find dynamic extender for row heading");
                        }

                        // Fetched again for every data cell of every row. The list order has to
                        // match the grid's column order for the index - 1 mapping to hold.
                        List<StatLookup> stats = WebController.GetStatisticsInView(m_viewId, ViewComponent.ViewComponentMain,
                                                                                   false);

                        //  Check if the statistic has extended information to retrieve (leading to extended cell processing)

                        if (stats.Count > index - 1)
                        {
                            // Only statistics flagged with extended information get the pop-up
                            // marker wiring. Other cells need nothing more here.
                            bool extendedInfo = stats[index - 1].HasExtendedInformation;

                            if (extendedInfo)
                            {
                                // Retrieve html page extension for information pop-up  

                                int statId = stats[index - 1].StatId;

                                // The pop-up label, panel, marker image and extender all share a
                                // suffix of statistic id and row index. Each cell therefore has
                                // its own set, even when one statistic appears in every row.
                                Label infoCellControl =
                                    cell.FindControl(ID + m_mainGridIdPrefix + m_dynamicInfoPrefix + statId.ToString() + "_" +
                                                     e.Row.RowIndex.ToString())
                                    as Label;

                                // The panel name uses the popup prefix shared with
                                // RealtimeViewerPopups, so it must agree with how that class names
                                // the panels it creates.
                                Panel panelControl =
                                    cell.FindControl(ID + m_mainGridIdPrefix + RealtimeViewerPopups.PanelPopupPrefix + statId.ToString() + "_" +
                                                     e.Row.RowIndex.ToString())
                                    as Panel;

                                // Need to retrieve the rich presentation URL cell for visualisation

                                Image imageCellControl = cell.FindControl(ID + "MainGridViewImageCell" + statId.ToString() + "_" +
                                                                          e.Row.RowIndex.ToString()) as Image;

                                // Used as a plain string in $find on the client, so it has to
                                // equal the id the popup extender registers under.
                                var extenderControl = ID + m_mainGridIdPrefix + m_popupMarkerCellExtenderPrefix + statId.ToString() + "_" +
                                                                               e.Row.RowIndex.ToString();

                                // If any of the three controls is missing, the cell gets no update
                                // function and no warning is logged.
                                if (null != infoCellControl && null != panelControl && null != imageCellControl)
                                {
                                    // Unique per control, statistic and row, because every cell
                                    // keeps its own cached elements and function.
                                    string dynamicPopulateExtenderName = ID + "_" + m_mainGridIdPrefix + "_DynamicPopulateExtenderInfo_" + statId.ToString()
                                                                                                        + "_" + e.Row.RowIndex.ToString();

                                    // Defines populate_<name>(html). It first always switches the
                                    // marker image to the lit URL when html is longer than
                                    // m_markerContentMinimumThreshold, and to the dim URL
                                    // otherwise. Only while the extender's popup is visible does
                                    // it write the decoded html into the info label and show or
                                    // hide the panel using the same length test. For example, with
                                    // a threshold of 10, html of length 25 lights the marker and
                                    // shows the panel. Each element lookup is cached, but one that
                                    // returned null is retried on the next call.
                                    var scriptToDynamicallyPopulate = @"
                                                                      var m_populateCell_" + dynamicPopulateExtenderName + @" = null;
                                                                      var m_populatePanel_" + dynamicPopulateExtenderName + @" = null;
                                                                      var m_populateBeh_" + dynamicPopulateExtenderName + @" = null;                                                                  
                                                                      var m_populateImage_" + dynamicPopulateExtenderName + @" = null;                                                                  
                                                                      function populate_" + dynamicPopulateExtenderName + @"(html)
                                                                      { 
                                                                        if (null == m_populateImage_" + dynamicPopulateExtenderName + @")
                                                                            m_populateImage_" + dynamicPopulateExtenderName + @" = $get('" + imageCellControl.ClientID + @"'); 
                                                                        var image = m_populateImage_" + dynamicPopulateExtenderName + @";
                                                                        if (image)
                                                                        {
                                                                            if (html.length > " + m_markerContentMinimumThreshold.ToString() + @")
                                                                            {
                                                                                image.src = '"+m_markerImageLitUrl+@"';
                                                                            }
                                                                            else
                                                                            {
                                                                                image.src = '" + m_markerImageDimUrl + @"';
                                                                            }
                                                                            
                                                                            image = null;
                                                                        } 
                                                                  
                                                                        if (null == m_populateBeh_" + dynamicPopulateExtenderName + @")
                                                                            m_populateBeh_" + dynamicPopulateExtenderName + @" = $find('" + extenderControl + @"');  
                                                                        var extender = m_populateBeh_" + dynamicPopulateExtenderName + @"
                                                                        if (extender)
                                                                        {
                                                                            if (extender._popupVisible)
                                                                            {
                                                                                if (null == m_populateCell_" + dynamicPopulateExtenderName + @")
                                                                                    m_populateCell_" + dynamicPopulateExtenderName + @" = $get('" + infoCellControl.ClientID + @"');  
                                                                                var element = m_populateCell_" + dynamicPopulateExtenderName + @";
                                                                                if (element)
                                                                                {
                                                                                    element.innerHTML = HtmlDecode(html);

                                                                                    element = null;
                                                                                } 
       
                                                                                if (null == m_populatePanel_" + dynamicPopulateExtenderName + @")
                                                                                    m_populatePanel_" + dynamicPopulateExtenderName + @" = $get('" + panelControl.ClientID + @"');
                                                                                element = m_populatePanel_" + dynamicPopulateExtenderName + @";
                                                                                if (element)
                                                                                {
                                                                                    if (html.length > " + m_markerContentMinimumThreshold.ToString() + @")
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
                                                                      }";

                                    // The key includes statistic id and row, so each cell
                                    // registers its own block in the page.
                                    ScriptManager.RegisterClientScriptBlock(Page, GetType(),
                                                                            ID + "scriptToDynamicallyPopulateInfoMain" + statId.ToString() + "_" +
                                                                            e.Row.RowIndex.ToString(),
                                                                            scriptToDynamicallyPopulate, true);
                                }
                            }
                        }
                        else
                             LoggingManager.Instance.AddEntry(TraceEventType.Warning,"Statistic column not found in view");
                    }
                }
            }
            else
                LoggingManager.Instance.AddEntry(TraceEventType.Warning,"Grid row cells not found");
        }
    }
}
