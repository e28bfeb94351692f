/*
 * Builds the server controls and client scripts that let the statistic viewer refresh its grids in
 * place: a modal agent-control popup, a deselect script for the main grid's agent links, and
 * hidden labels paired with AjaxControlToolkit DynamicPopulateExtenders. Each polling script
 * follows one cycle: a populate function requests fresh content with a randomized context key, the
 * extender's populated event fires a render function, and that function validates the label's
 * innerHTML, splits it on underscore separators and hands each row to a populate_ function called
 * through eval. Every client global and function name is suffixed with the control's ID, so
 * several viewers can share a page. Row and column counts from the bound data are written into the
 * scripts as literals, so replies of a different shape are skipped, and the cell scripts then call
 * showRefreshMessage.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.Controls;
using AjaxControlToolkit;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.Diagnostics;
using System.Diagnostics;
using MattBerseth.WebControls.AJAX;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
public partial class StatisticViewer : UserControl
{ 
    /// <summary>
    /// Adds the agent-control popup to PanelDynamicAgents: a ControlAgentFunctions user control
    /// inside an edit-row panel, a hidden dummy button, a ModalPopupExtender and a fade animation
    /// extender. Nothing at all is added when the hunt group lookup returns null, and that includes
    /// the system entry with ID 0, whose popup exists only if the lookup also returns a record for
    /// 0.
    /// </summary>
    private void RenderControlAgentPanel()
    {
        // The found record is read only for its Name when the ID is nonzero, but a null result
        // still suppresses the whole panel.
        var huntgroup = WebController.ListAllHuntGroups(true).Find(SelectedHuntGroupId);

        if (huntgroup != null)
        {
            var agentsEditGridViewModalPopupExtender = new ModalPopupExtender();
            // The extender's ID also becomes its BehaviorID below, which is the string the cancel
            // script passes to hideModal and the animation extender uses as ModalPopupBehaviorID;
            // both read this property, so changing the ID here moves all three together.
            agentsEditGridViewModalPopupExtender.ID = ID + m_agentGridIdPrefix
                + m_popupEditRowExtenderPrefix;

            // LoadControl is used instead of new so the .ascx markup is parsed and the control's
            // child controls exist; the cast throws InvalidCastException if the loaded control is
            // not a ControlAgentFunctions.
            var controlAgentFunctions = (ControlAgentFunctions)this.LoadControl(@"~/Supervisor/RealtimeReports/ControlAgentFunctions.ascx");
            controlAgentFunctions.ID = "ControlAgentFunctions";
            controlAgentFunctions.HuntGroupId = SelectedHuntGroupId;

            // ID 0 is treated as the system hunt group: the name comes from the localized SYSTEM
            // resource instead of the record, and IsSystemHuntGroup is set on the control.
            if (SelectedHuntGroupId != 0)
            {
                controlAgentFunctions.HuntGroupName = huntgroup.Name;
            }
            else
            {
                controlAgentFunctions.IsSystemHuntGroup = true;
                controlAgentFunctions.HuntGroupName = LocalizationHelper.GetStringResource(@"SYSTEM");
            }

            // Cancel script: calls the page's client helpers unsetControlAgent and restartTimers,
            // closes this popup through hideModal with the extender's behavior ID, and ends with
            // return false so a click handler running it stops before the default action, such as
            // a postback.
            controlAgentFunctions.CancelClientScript = @"unsetControlAgent(); restartTimers(); hideModal('"
                + agentsEditGridViewModalPopupExtender.ID + "');return false;";
            controlAgentFunctions.ModalBehaviourId = agentsEditGridViewModalPopupExtender.ID;
            
            // The panel's ID is derived from the base ID + m_agentGridIdPrefix; the drag handle ID
            // set further down extends that same base with
            // RealtimeViewerPopups.PanelEditRowPrefix.
            var agentsEditGridViewPanelEditRow = RealtimeViewerPopups.CreateEditRowPanel(ID
                + m_agentGridIdPrefix, controlAgentFunctions);

            PanelDynamicAgents.Controls.Add(agentsEditGridViewPanelEditRow);

            // ModalPopupExtender needs a TargetControlID; this button is hidden through the hidden
            // CSS class and serves only as that target, so no visible element opens the popup by
            // being clicked.
            Button agentsEditGridViewPanelEditRowDummyButton = new Button();

            agentsEditGridViewPanelEditRowDummyButton.CssClass
                = @"hidden";
            agentsEditGridViewPanelEditRowDummyButton.ID = ID + m_agentGridIdPrefix
                + @"Dummy1";

            // Panel and dummy button are added before the extender, keeping all three in
            // PanelDynamicAgents, the naming container where TargetControlID and PopupControlID
            // are resolved by their server IDs.
            PanelDynamicAgents.Controls.Add(agentsEditGridViewPanelEditRowDummyButton);

            agentsEditGridViewModalPopupExtender.TargetControlID
                = agentsEditGridViewPanelEditRowDummyButton.ID;
            agentsEditGridViewModalPopupExtender.PopupControlID
                = agentsEditGridViewPanelEditRow.ID;
            // The popup uses the modalBackground CSS class for the page overlay behind it.
            agentsEditGridViewModalPopupExtender.BackgroundCssClass = @"modalBackground";
            agentsEditGridViewModalPopupExtender.BehaviorID = agentsEditGridViewModalPopupExtender.ID;
            // Drag handle ID: the same base string passed to CreateEditRowPanel followed by
            // RealtimeViewerPopups.PanelEditRowPrefix.
            agentsEditGridViewModalPopupExtender.PopupDragHandleControlID = ID + m_agentGridIdPrefix
                + RealtimeViewerPopups.PanelEditRowPrefix;
            // Explicit X and Y place the popup at fixed coordinates instead of the extender's
            // default centering.
            agentsEditGridViewModalPopupExtender.X = m_modalWindowPositionX;
            agentsEditGridViewModalPopupExtender.Y = m_modalWindowPositionY;

            PanelDynamicAgents.Controls.Add(agentsEditGridViewModalPopupExtender);

            // Animation extender from the MattBerseth library, added after the modal extender
            // whose behavior it attaches to.
            MattBerseth.WebControls.AJAX.ModalPopupAnimationExtender.ModalPopupAnimationExtender
                agentsEditGridViewModalPopupAnimationExtender
                = new MattBerseth.WebControls.AJAX.ModalPopupAnimationExtender.ModalPopupAnimationExtender();

            // ModalPopupBehaviorID links the animation to the modal popup through the BehaviorID
            // set above, and its target is the popup panel itself.
            agentsEditGridViewModalPopupAnimationExtender.ModalPopupBehaviorID
                = agentsEditGridViewModalPopupExtender.ID;
            agentsEditGridViewModalPopupAnimationExtender.TargetControlID
                = agentsEditGridViewPanelEditRow.ID;
            // Fades the panel in over 0.5 seconds at 20 frames per second when the popup is shown,
            // and out the same way when it is hidden.
            agentsEditGridViewModalPopupAnimationExtender.Animations
                = @"<OnShown><FadeIn Duration=""0.5"" Fps=""20"" /></OnShown>"
                + @"<OnHidden><FadeOut Duration=""0.5"" Fps=""20"" /></OnHidden>";

            PanelDynamicAgents.Controls.Add(agentsEditGridViewModalPopupAnimationExtender);   
        }
    }

    /// <summary>
    /// Sets up polling for the main grid's statistic cells: a hidden label receives each server
    /// reply through a DynamicPopulateExtender, and a startup script requests the reply every
    /// UpdateIntervalMs and writes the values into grid cells. bindTable supplies only the expected
    /// shape, as its row count and its column count minus one. Nothing is created when
    /// MainRegistrationId is null or empty, and in that case the scroll reset functions below are
    /// not registered either.
    /// </summary>
    private void SetupDynamicUpdateMainCells(DataTable bindTable)
    {
        if (string.IsNullOrEmpty(MainRegistrationId) == false)
        {
            // The label is a hidden buffer that the extender fills for the script to parse; view
            // state is off, so its server-side text is not carried across postbacks.
            var mainCell = new Label();
            mainCell.ID = ID + "MainGridViewLabelCellValue";
            mainCell.CssClass = @"hidden";
            mainCell.EnableViewState = false;
            // The key fields select the data the service returns: registration, user, view, the
            // MAIN_GRID component and the MAS target.
            var mainKey = new RealtimeViewPopulation.CellValuesKey();
            mainKey.RegistrationId = MainRegistrationId;
            mainKey.UserId = m_userId;
            mainKey.ViewId = m_viewId;
            mainKey.ViewComponent = RealtimeViewComponent.ViewComponent.MAIN_GRID;
            mainKey.Target = StatGroup.MAS;
            // The main grid's key always carries -2 here, whereas the agent grid's key passes the
            // viewer's SelectedHuntGroupId.
            mainKey.SelectedHuntGroupId = -2;

            // A sort statistic ID of 0 means no sort: the key gets 0 and SortStatisticDirection
            // keeps whatever value the new key holds by default.
            if (0 != MainSortStatisticId)
            {
                mainKey.SortStatisticId = MainSortStatisticId;
                mainKey.SortStatisticDirection = MainSortDirection;
            }
            else
            {
                mainKey.SortStatisticId = 0;
            }
            // With modification detection on, replies can carry a leading flag of 0 for unchanged
            // data, which the render script then skips after the initial pass.
            mainKey.ModificationDetection = m_modificationDetectionEnabled;
            // IndicateLoggedOff is the inverse of m_showLoggedOffAgents: it is true exactly when
            // logged-off agents are not shown.
            mainKey.IndicateLoggedOff = (m_showLoggedOffAgents == false);
            // The key object is kept in m_mainContextKey; the serialized form gets a trailing
            // underscore, which the client script follows with a random number.
            m_mainContextKey = mainKey;
            // For a serialized key K the ContextKey is K_, and each poll sends K_ plus
            // Math.floor(100000*Math.random()), for example K_48213, so consecutive requests for
            // the same view are not identical.
            string mainContextKey = RealtimeViewPopulation.CreateCellValuesKey(mainKey) + "_";

            DynamicPopulateExtender mainDynamicPopulateExtender
                = new DynamicPopulateExtender();
            mainDynamicPopulateExtender.ID = ID + 
                "MainGridViewDynamicPopulateExtenderCell";
            // BehaviorID equals the server ID so the script below can $find the behavior with the
            // same string it embeds.
            mainDynamicPopulateExtender.BehaviorID = mainDynamicPopulateExtender.ID;
            // Results are not cached, the service method and path come from
            // m_dynamicCellValuesMethodName and Global.DynamicAnonymousPage, and
            // ClearContentsDuringUpdate false keeps the label's last reply in place while a new
            // call runs.
            mainDynamicPopulateExtender.CacheDynamicResults = false;
            mainDynamicPopulateExtender.ContextKey = mainContextKey;
            mainDynamicPopulateExtender.ServiceMethod = m_dynamicCellValuesMethodName;
            mainDynamicPopulateExtender.ServicePath = Global.DynamicAnonymousPage;
            mainDynamicPopulateExtender.ClearContentsDuringUpdate = false;
            // TargetControlID is the label's server ID, so the label and the extender have to end
            // up in the same naming container, which the two Add calls below ensure.
            mainDynamicPopulateExtender.TargetControlID = mainCell.ID;
   

            // The label must be part of the page before its ClientID is read into the script, so
            // the ID in the $get call matches the rendered element.
            PanelDynamicMain.Controls.Add(mainCell);
            PanelDynamicMain.Controls.Add(mainDynamicPopulateExtender);

            // Suffix of the client function populate_ + this string, which the script calls
            // through eval with each row's cells and index; it has to exist in the page by the
            // time the first reply is rendered, or eval throws.
            string populateExtenderId
                = ID + @"_MainGridView_DynamicPopulateExtenderCell";

            // viewerId suffixes every client name below, for example populatemaincells_Viewer1 and
            // m_initialmain_Viewer1, so two viewers on one page keep separate timers, flags and
            // caches.
            string viewerId = ID;

            // A repeating interval is created and registered through addClientTimer unless a timer
            // of this name already exists with restart set to true, and a one-off timeout fires
            // the first poll after InitialPopulateDelayMs. populatemaincells returns while a reply
            // is pending, caches the behavior, attaches rendermaincells to its populated event on
            // first use, then calls populate. rendermaincells clears the pending flag, checks
            // validatePoll, and renders only when the first character is 1 or on the initial pass;
            // eval sees the loop's local cells and row variables by name.
            string populateMainScript
                = "if ((null == findClientTimer('populatemaincells_" + viewerId + "')) || (false == findClientTimer('populatemaincells_" + viewerId + "').restart)) " +
                                                      "{ " +
                                                      "var handle = window.setInterval('populatemaincells_" + viewerId + "()', " + RealtimeStatisticsManager.Instance.UpdateIntervalMs.ToString() + ");" +
                                                      "addClientTimer('populatemaincells_" + viewerId + "', handle, " + RealtimeStatisticsManager.Instance.UpdateIntervalMs.ToString() +");" +
                                                      "}" +
                                                      "window.setTimeout('populatemaincells_" + viewerId + "()', " + RealtimeViewer.InitialPopulateDelayMs.ToString() + "); "+
                                                        "var m_initialmain_" + viewerId + " = 1;\r\n" +
                                                        "var m_mainCellLabel_" + viewerId + " = null;\r\n" +
                                                        "var m_mainPopulateBeh_" + viewerId + " = null;\r\n" +
                                                        "var m_mainRenderFn_" + viewerId + " = null;\r\n" +
                                                        "var m_mainRenderPending_" + viewerId + " = false;\r\n" +
                                                        "function populatemaincells_" + viewerId + "()\r\n" +
                                                        "{\r\n" +
                                                        "if (true == m_mainRenderPending_" + viewerId + ")\r\n" +
                                                            "return;\r\n" +

                                                        "if (null == m_mainPopulateBeh_" + viewerId + ")\r\n" +
                                                            "m_mainPopulateBeh_" + viewerId + " = $find('" +
                                                            mainDynamicPopulateExtender.ID + "');  \r\n"+
                                                        "var element = m_mainPopulateBeh_" + viewerId + ";\r\n"+
                                                        "if (element)\r\n"+
                                                        "{\r\n" +
                                                            "var rand = Math.floor("+100000+"*Math.random()); \r\n"+
                                                            "if (null == m_mainRenderFn_" + viewerId + ")\r\n" +
                                                            "{\r\n" +
                                                                "m_mainRenderFn_" + viewerId + " = " +
                                                                            "rendermaincells_" + viewerId + "; \r\n" +
                                                                "element.add_populated(m_mainRenderFn_" + viewerId + "); \r\n"+
                                                            "}\r\n"+ 
                                                            "m_mainRenderPending_" + viewerId + "=true; \r\n" +
                                                            "element.populate('" +
                                                            mainDynamicPopulateExtender.ContextKey + "' + rand);\r\n" +
                                                            "element = null;\r\n"+
                                                        "}\r\n" +
                                                      "}\r\n" +
                                                      "function rendermaincells_" + viewerId + "()\r\n" +
                                                      "{  \r\n" +
                                                            "m_mainRenderPending_" + viewerId + "=false; \r\n"+
                                                            "if (null == m_mainCellLabel_" + viewerId + ")\r\n" +
                                                                "m_mainCellLabel_" + viewerId + " = $get('" +
                                                                mainCell.ClientID + "'); \r\n" +
                                                            "var label=m_mainCellLabel_" + viewerId + ";\r\n" +
                                                            "if (label)\r\n" +
                                                            "{   \r\n" +
                                                                "var rowsHtml = label.innerHTML;\r\n"+
                                                                "if (rowsHtml)\r\n" +
                                                                "{  \r\n" +
                                                                    "if (validatePoll(rowsHtml))\r\n" +
                                                                    "{\r\n" +
                                                                        "var modified = rowsHtml.charAt(0);\r\n" +
                                                                        "if (1 == modified || 1 == m_initialmain_" +
                                                                        viewerId + ") \r\n" +
                                                                        "{\r\n" +
                                                                            "rowsHtml = rowsHtml.substring(1);\r\n" +
                                                                            "var rows = rowsHtml.split('____');\r\n" +
                                                                            "if (rows.length == " +
                                                                            bindTable.Rows.Count.ToString() + ")\r\n" +
                                                                            "{\r\n" +
                                                                                "for (var row=0; row<rows.length; row++)\r\n" +
                                                                                "{\r\n" +
                                                                                    "var cellsHtml = rows[row];\r\n" +
                                                                                    "if (cellsHtml)\r\n" +
                                                                                    "{\r\n" +
                                                                                        "var cells = cellsHtml.split('__');\r\n" +
                                                                                        "if (cells.length == " +
                                                                                        (bindTable.Columns.Count - 1).ToString() + ")\r\n" +
                                                                                        "{\r\n" +
                                                                                            "var populateFunction = 'populate_"
                                                                                            + populateExtenderId + "(cells, row)'; \r\n" +
                                                                                            "eval(populateFunction);\r\n" +
                                                                                            "populateFunction = null;\r\n" +
                                                                                        "} \r\n" +
                                                                                        "else\r\n" +
                                                                                        "{\r\n" +
                                                                                            "if (0 == m_initialmain_" + viewerId + ")\r\n" +
                                                                                            "{\r\n" +
                                                                                                "showRefreshMessage();\r\n" +
                                                                                            "}\r\n" +
                                                                                        "}\r\n" +
                                                                                        "cellsHtml = null;\r\n" +
                                                                                    "}\r\n" +
                                                                                "}\r\n" +
                                                                                "m_initialmain_" + viewerId + " = 0; \r\n" +
                                                                            "} \r\n" +
                                                                            "else\r\n" +
                                                                            "{\r\n" +
                                                                                "if (0 == m_initialmain_" + viewerId + ")\r\n" +
                                                                                "{\r\n" +
                                                                                    "showRefreshMessage();\r\n" +
                                                                                "}\r\n" +
                                                                            "}\r\n" +
                                                                            "rows = null;\r\n" +
                                                                        "}\r\n" +
                                                                    "}\r\n" +
                                                                    "rowsHtml = null;\r\n" +
                                                                "}\r\n" +
                                                                "label = null; \r\n" +
                                                            "};\r\n" +
                                                        "};";

            // Registered as a startup script with script tags added, keyed by the viewer ID. An
            // accepted reply for a bindTable of 2 rows and 4 columns is 1a__b__c____d__e__f:
            // dropping the flag and splitting on four underscores gives two rows, each splitting
            // on two underscores into three cells. On a row count mismatch m_initialmain_ stays 1,
            // so the next reply is rendered even if its flag is 0.
            ScriptManager.RegisterStartupScript(Page, this.GetType(),
            ID + "scriptToDynamicallyPopulateMain", populateMainScript, true);

            // scrollMainViewer_ and scrollAgentViewer_ set the initial flags back to 1, so the
            // next reply for that grid is rendered in full whatever its modified flag; each
            // assignment sits in try/catch so any error there is swallowed.
            var resetViewerScript = @"function scrollMainViewer_" + viewerId +
                                                @"() 
                                                {
                                                    try { m_initialmain_" + viewerId +
                                                        @" = 1; } catch(e) {}
                                                }          
                                                function scrollAgentViewer_" + viewerId +
                                                @"() 
                                                {
                                                    try { m_initialagents_" + viewerId +
                                                        @" = 1; } catch(e) {}
                                                }";

            // Registered as a client script block under its own key. The functions only read the
            // flags when called, so the block can appear in the page before the startup scripts
            // that declare those flags.
            ScriptManager.RegisterClientScriptBlock(Page, this.GetType(),
                ID + @"scriptToResetOnScroll", resetViewerScript, true);
        }
    }

    /// <summary>
    /// Builds deselectMain_ + ID, a client function that sets the class name of each main grid
    /// row's agent link to gridRowHeader1. For every row it walks a fixed control path: cell 0,
    /// that cell's first control as a Table, the table's first row, its third cell, and that cell's
    /// first control as a LinkButton. Each missing level logs a warning through LoggingManager and
    /// contributes nothing for that row; a first control that is not a Table gets the "not valid"
    /// warning, while a non-LinkButton in the third cell is skipped without a log entry.
    /// </summary>
    private void WriteMainToAgentLinks()
    {
        string innerID = this.ID;

        // The function body opens here and declares elt, which each found link reuses; with no
        // rows the function only declares elt.
        string script = @"function deselectMain_" + innerID + @"()
                                            {
                                                var elt;";

        // Rows reflects the grid's current binding; with no bound rows the loop adds nothing and
        // the function does nothing when called.
        for (int rowIndex = 0; rowIndex < MainGridView.Rows.Count; rowIndex++)
        {
            if (MainGridView.Rows[rowIndex].Cells.Count > 0)
            {
                TableCell tableCell = MainGridView.Rows[rowIndex].Cells[0];

                if (tableCell.Controls.Count > 0)
                {
                    Table tableCellTable = tableCell.Controls[0] as Table;

                    if (null != tableCellTable)
                    {
                        if (tableCellTable.Rows.Count > 0)
                        {
                            TableRow tableRow = tableCellTable.Rows[0];

                            // The link is expected in the third cell, index 2, so a row with two
                            // or fewer cells is logged and skipped.
                            if (tableRow.Cells.Count > 2)
                            {
                                if (tableRow.Cells[2].Controls.Count > 0)
                                {
                                    LinkButton agentLink
                                        = (tableRow.Cells[2].Controls[0]
                                        as LinkButton);

                                    if (null != agentLink)
                                    {
                                        // Each found link adds a lookup by ClientID; the if (elt)
                                        // guard lets the function skip links that are not in the
                                        // rendered page, and elt is cleared after use.
                                        script = script + @"elt=$get('" + agentLink.ClientID + @"');
                                                                      if (elt) { elt.className = 'gridRowHeader1'; elt=null; }";
                                    }
                                }
                                else
                                {
                                    LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                                        "Grid cell table cell controls not found");
                                }
                            }
                            else
                            {
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                                    "Grid cell table row controls not found");
                            }
                        }
                        else
                        {
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                                "Grid cell table row controls not found");
                        }
                    }
                    else
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                            "Grid cell table controls not valid");
                    }
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                        "Grid cell table controls not found");
                }
            }
            else
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                    "Grid cell row controls not found");
            }
        }

        // Closes the function body opened in the first string; the whole text is registered once
        // per viewer ID as a startup script.
        script = script + "}";

        ScriptManager.RegisterStartupScript(Page, this.GetType(),
              ID + "scriptToDeselectMain", script, true);

    }

    /// <summary>
    /// Counterpart of SetupDynamicUpdateMainCells for the agent grid, gated on AgentRegistrationId,
    /// with the same hidden label, key, extender and reply format. It adds incremental rendering,
    /// where each reply renders a growing leading block of rows chunk by chunk, and a per-row
    /// visibility flag that shows or hides rows through a separate client function. Unlike the main
    /// setup it registers no scroll reset functions.
    /// </summary>
    private void SetupDynamicUpdateAgentCells(DataTable bindTable)
    {
        if (string.IsNullOrEmpty(AgentRegistrationId) == false)
        {
            var agentCell = new Label();
            agentCell.ID = ID + "AgentGridViewLabelCellValue";
            agentCell.CssClass = @"hidden";
            agentCell.EnableViewState = false;
            var agentKey = new RealtimeViewPopulation.CellValuesKey();
            agentKey.RegistrationId = AgentRegistrationId;
            agentKey.UserId = m_userId;
            agentKey.ViewId = m_viewId;
            // AGENT_GRID and the AGENT target select agent statistics instead of the main grid's
            // MAS data.
            agentKey.ViewComponent = RealtimeViewComponent.ViewComponent.AGENT_GRID;
            agentKey.Target = StatGroup.AGENT;
            // The key carries the viewer's SelectedHuntGroupId, where the main grid's key uses -2.
            agentKey.SelectedHuntGroupId = SelectedHuntGroupId;

            // Same sort rule as the main grid: a statistic ID of 0 leaves the key unsorted, with
            // the default direction.
            if (0 != AgentSortStatisticId)
            {
                agentKey.SortStatisticId = AgentSortStatisticId;
                agentKey.SortStatisticDirection = AgentSortDirection;
            }
            else
            {
                agentKey.SortStatisticId = 0;
            }

            agentKey.ModificationDetection = m_modificationDetectionEnabled;
            agentKey.IndicateLoggedOff = (m_showLoggedOffAgents == false);
            // The key object is kept in m_agentContextKey, and the string form gets the same
            // trailing underscore ahead of the client's random suffix.
            m_agentContextKey = agentKey;
            string agentContextKey
                = RealtimeViewPopulation.CreateCellValuesKey(agentKey) + "_";

            // Configured like the main cell extender except for its ID, ContextKey and
            // TargetControlID, so it posts to the same service method and path.
            DynamicPopulateExtender agentDynamicPopulateExtender
                = new DynamicPopulateExtender();
            agentDynamicPopulateExtender.ID = ID + 
                "AgentGridViewDynamicPopulateExtenderCell";
            agentDynamicPopulateExtender.BehaviorID = agentDynamicPopulateExtender.ID;
            agentDynamicPopulateExtender.CacheDynamicResults = false;
            agentDynamicPopulateExtender.ContextKey = agentContextKey;
            agentDynamicPopulateExtender.ServiceMethod = m_dynamicCellValuesMethodName;
            agentDynamicPopulateExtender.ServicePath = Global.DynamicAnonymousPage;
            agentDynamicPopulateExtender.ClearContentsDuringUpdate = false;
            agentDynamicPopulateExtender.TargetControlID = agentCell.ID;

            // Added to PanelDynamicAgents, the same panel that holds the agent-control popup, so
            // the label's ClientID resolves before it goes into the script.
            PanelDynamicAgents.Controls.Add(agentCell);
            PanelDynamicAgents.Controls.Add(agentDynamicPopulateExtender);

            // Client function names: populate_ + populateExtenderId fills a row's cells and
            // visibility_ + visibilityExtenderId shows or hides a row; both are called through
            // eval with the loop's local variables and must exist when a reply is rendered.
            string populateExtenderId
                = ID + @"_AgentGridView_DynamicPopulateExtenderCell";

            string visibilityExtenderId
                = ID + @"_AgentGridView_DynamicVisibilityRowExtender";


            string agentPopulateScript;

            // Rows rendered per reply, scaled so the cells per step stay near
            // m_agentRenderChunkSize times m_agentRenderStatisticCount: with a chunk size of 20, a
            // statistic count of 10 and a table of 6 columns (5 statistic columns), chunk is
            // floor(20 × 10 / 5) = 40 rows. Fewer columns give more rows per step.
            double chunk
               = System.Math.Floor((double)(m_agentRenderChunkSize * 
                    ((double)m_agentRenderStatisticCount / (bindTable.Columns.Count - 1))));
                    
            string agentRenderChunkSize 
                = chunk.ToString();

            // Upper bound on rendered rows, scaled the same way: a render limit of 150 with 10
            // statistics and 5 statistic columns gives floor(150 × 10 / 5) = 300.
            double limit 
               = System.Math.Floor((double)(m_agentRenderLimit * 
                   m_agentRenderStatisticCount / (double)(bindTable.Columns.Count - 1)));

            string agentRenderLimit 
                = limit.ToString();

            // As in the main script, viewerId keeps this viewer's globals and functions apart from
            // any other viewer's.
            string viewerId = ID;

            // Polling and timer logic match the main cells script, with two added globals:
            // m_agentsRendered_ counts the leading rows to render and m_agentRowShown_ holds each
            // row's last visibility flag, starting at '0'. On a reply with the expected row count
            // the counter starts at min(rows, chunk, limit), then grows by chunk per reply, still
            // capped by rows and limit; with 100 rows, chunk 40 and limit 300 it goes 40, 80, 100.
            // Each row splits on three underscores into cell text and flag, for example
            // 12__7__3___1, and the visibility function runs only when the flag changes.
            agentPopulateScript
                = "if ((null == findClientTimer('populateagentcells_" + viewerId + "')) || (false == findClientTimer('populateagentcells_" + viewerId + "').restart)) " +
                                                      "{ " +
                                                      "var handle = window.setInterval('populateagentcells_" + viewerId + "()', " + RealtimeStatisticsManager.Instance.UpdateIntervalMs.ToString() + ");" +
                                                      "addClientTimer('populateagentcells_" + viewerId + "', handle, " + RealtimeStatisticsManager.Instance.UpdateIntervalMs.ToString() + ");" +
                                                      "}" +
                                                      "window.setTimeout('populateagentcells_" + viewerId + "()', " + RealtimeViewer.InitialPopulateDelayMs.ToString() + "); "+
                                                      "var m_initialagents_" + viewerId + " = 1; \r\n" +
                                                      "var m_agentCellLabel_" + viewerId + " = null;\r\n" +
                                                      "var m_agentPopulateBeh_" + viewerId + " = null;\r\n" +
                                                      "var m_agentRenderFn_" + viewerId + " = null;\r\n" +
                                                      "var m_agentRenderPending_" + viewerId + " = false;\r\n" +
                                                      "var m_agentsRendered_" + viewerId + " = 0;\r\n" +
                                                      "var m_agentRowShown_" + viewerId + " = new Array();\r\n" +
                                                      "function populateagentcells_" + viewerId + "()\r\n" +
                                                      "{\r\n" +
                                                        "if (true == m_agentRenderPending_" + viewerId + ")\r\n" +
                                                            "return;\r\n" +
                                                        "if (null == m_agentPopulateBeh_" + viewerId + ")\r\n" +
                                                            "m_agentPopulateBeh_" + viewerId + " = $find('"+
                                                            agentDynamicPopulateExtender.ID + "');  \r\n" +
                                                        "var element = m_agentPopulateBeh_" + viewerId + ";\r\n" +
                                                        "if (element)\r\n" +
                                                        "{\r\n" +
                                                            "var rand = Math.floor(" + 100000 + "*Math.random()); \r\n" +
                                                            "if (null == m_agentRenderFn_" + viewerId + ")\r\n" +
                                                            "{\r\n" +
                                                                "m_agentRenderFn_" + viewerId + " = renderagentcells_" +
                                                                viewerId + ";\r\n" +
                                                                "element.add_populated(m_agentRenderFn_" + viewerId + ");\r\n" +
                                                            "}\r\n" +
                                                            "m_agentRenderPending_" + viewerId + "=true; \r\n" +
                                                            "element.populate('" +
                                                            agentDynamicPopulateExtender.ContextKey + "' + rand);\r\n" +
                                                            "element = null;\r\n" +
                                                        "}\r\n" +
                                                      "}\r\n" +
                                                      "function renderagentcells_" + viewerId + "()\r\n" +
                                                      "{   \r\n" +
                                                            "m_agentRenderPending_" + viewerId + "=false; \r\n" +
                                                            "if (null == m_agentCellLabel_" + viewerId + ")\r\n" +
                                                                "m_agentCellLabel_" + viewerId + " = $get('" + agentCell.ClientID + "');\r\n" +
                                                            "var label=m_agentCellLabel_" + viewerId + ";\r\n" +
                                                            "if (label)\r\n" +
                                                            "{\r\n" +
                                                                "var rowsHtml = label.innerHTML;\r\n" +
                                                                "if (rowsHtml)\r\n" +
                                                                "{  \r\n" +
                                                                    "if (validatePoll(rowsHtml))\r\n" +
                                                                    "{\r\n" +
                                                                        "var modified = rowsHtml.charAt(0);\r\n" +
                                                                        "if (1 == modified || 1 == m_initialagents_" + viewerId + ") \r\n" +
                                                                        "{\r\n" +
                                                                            "rowsHtml = rowsHtml.substring(1);\r\n" +
                                                                            "var rows = rowsHtml.split('____');\r\n" +
                                                                            "if (rows.length == " + bindTable.Rows.Count.ToString() + ")\r\n" +
                                                                            "{\r\n" +
                                                                                "if (0 == m_agentsRendered_" + viewerId + ")\r\n" +
                                                                                    "m_agentsRendered_" + viewerId + " = Math.min(Math.min(rows.length, " +
                                                                                        agentRenderChunkSize + "),"+ 
                                                                                        agentRenderLimit +");\r\n" +
                                                                                "else if (m_agentsRendered_" + viewerId + " != rows.length)\r\n" +
                                                                                    "m_agentsRendered_" + viewerId + " = Math.min(Math.min(rows.length, m_agentsRendered_" + viewerId + " + " + 
                                                                                    agentRenderChunkSize + "),"+ 
                                                                                    agentRenderLimit +");\r\n" +
                                                                                "for (var row=0; row<m_agentsRendered_" + viewerId + "; row++)\r\n" +
                                                                                "{\r\n" +
                                                                                    "var cellsHtml = rows[row];\r\n" +
                                                                                    "if (cellsHtml)\r\n" +
                                                                                    "{\r\n" +
                                                                                        "var state = cellsHtml.split('___'); \r\n" +
                                                                                        "if (2 == state.length)\r\n" +
                                                                                        "{\r\n" +
                                                                                            "var rowHtml = state[0];\r\n"+
                                                                                            "var rowVisible = state[1];\r\n"+
                                                                                            "if (rowHtml && rowVisible)\r\n" +
                                                                                            "{\r\n" +
                                                                                                "if (null == m_agentRowShown_" + viewerId + "[row])\r\n" +
                                                                                                    "m_agentRowShown_" + viewerId + "[row]='0';\r\n" +
                                                                                                "if (rowVisible != m_agentRowShown_" + viewerId + "[row])\r\n" +
                                                                                                "{ \r\n" +
                                                                                                    "m_agentRowShown_" + viewerId + "[row] = rowVisible;\r\n" +
                                                                                                    "var visibilityFunction = 'visibility_" + visibilityExtenderId + "(row, rowVisible)'; \r\n" +
                                                                                                    "eval(visibilityFunction);\r\n" +
                                                                                                    "visibilityFunction = null;\r\n" +
                                                                                                "}\r\n" +
                                                                                                "if (1 == rowVisible)\r\n"+
                                                                                                "{\r\n"+
                                                                                                    "var cells = rowHtml.split('__');\r\n" +
                                                                                                        "if (cells.length == " + 
                                                                                                        (bindTable.Columns.Count - 1).ToString() + ")\r\n" +
                                                                                                        "{\r\n" +
                                                                                                            "var populateFunction = 'populate_" + 
                                                                                                            populateExtenderId + "(cells, row)'; \r\n" +
                                                                                                            "eval(populateFunction);\r\n" +
                                                                                                            "populateFunction = null;\r\n" +
                                                                                                        "} \r\n" +
                                                                                                        "else\r\n" +
                                                                                                        "{\r\n" +
                                                                                                            "if (0 == m_initialagents_" + viewerId + ")\r\n" +
                                                                                                            "{\r\n" +
                                                                                                                "showRefreshMessage();\r\n" +
                                                                                                            "}\r\n" +
                                                                                                        "} \r\n" +
                                                                                                "}\r\n" +
                                                                                                "else\r\n" +
                                                                                                "{\r\n" +
                                                                                                    "m_agentsRendered_" + viewerId + " = Math.min(rows.length, m_agentsRendered_" + viewerId + " + 1); \r\n" +
                                                                                                "}\r\n" +
                                                                                                "rowHtml = null; \r\n" +
                                                                                                "rowVisible = null;\r\n" +
                                                                                            "}\r\n" +
                                                                                        "}\r\n" +
                                                                                        "cellsHtml = null;\r\n" +
                                                                                    "}\r\n" +
                                                                                "}\r\n" +
                                                                                "if (m_agentsRendered_" + viewerId + " == rows.length)\r\n" +
                                                                                "{\r\n" +
                                                                                    "m_initialagents_" + viewerId + " = 0;\r\n" +
                                                                                "}\r\n" +
                                                                            "} \r\n" +
                                                                            "else\r\n" +
                                                                            "{\r\n" +
                                                                                "if (0 == m_initialagents_" + viewerId + ")\r\n" +
                                                                                "{\r\n" +
                                                                                    "showRefreshMessage();\r\n" +
                                                                                "}\r\n" +
                                                                            "}\r\n" +
                                                                            "rows = null;\r\n" +
                                                                        "}\r\n" +
                                                                    "}\r\n" +
                                                                    "rowsHtml = null;\r\n" +
                                                                "}\r\n" +
                                                                "label = null;\r\n" +
                                                            "}            \r\n" +
                                                      "}";

            // A row whose flag is not 1 is not populated and adds one to the counter, capped at
            // the row count but not the limit, so hidden rows extend the loop instead of using up
            // the chunk. m_initialagents_ drops to 0 only once the counter equals the row count;
            // while a limit keeps it lower, every valid reply is rendered regardless of its
            // modified flag. Registered as a startup script keyed by the viewer ID.
            ScriptManager.RegisterStartupScript(Page, this.GetType(),
                ID + "scriptToDynamicallyPopulateAgent", agentPopulateScript, true);
        }
    }

    /// <summary>
    /// Sets up polling for the main grid's row headings with the same hidden-label and extender
    /// pattern, served by m_dynamicRowHeadingMethodName and keyed by view, selected hunt group and
    /// MAS target. It has no registration check, takes rowCount directly, and schedules no initial
    /// timeout, so the first fetch waits for the interval timer.
    /// </summary>
    private void SetupDynamicUpdateMainRowHeadings(int rowCount)
    {
        var mainRowHeading = new Label();
        mainRowHeading.ID = ID + "MainGridViewLabelValue";
        mainRowHeading.CssClass = @"hidden";
        mainRowHeading.EnableViewState = false;
        // A RowHeadingsKey carries the viewer's SelectedHuntGroupId, unlike the main cell key's
        // fixed -2.
        var rowKey = new RealtimeViewPopulation.RowHeadingsKey();
        rowKey.ViewId = m_viewId;
        rowKey.SelectedHuntGroupId = SelectedHuntGroupId;
        rowKey.Target = StatGroup.MAS;
        // Same trailing underscore convention as the cell keys: the script appends a random number
        // after it for each request.
        string mainContextKeyRow = RealtimeViewPopulation.CreateRowHeadingsKey(rowKey) + "_";

        DynamicPopulateExtender mainHeadingDynamicPopulateExtender
            = new DynamicPopulateExtender();
        // The server ID doubles as the BehaviorID, which the script below embeds in its $find
        // call.
        mainHeadingDynamicPopulateExtender.ID
            = ID + "MainGridViewDynamicPopulateExtenderHuntGroup";
        mainHeadingDynamicPopulateExtender.BehaviorID
            = mainHeadingDynamicPopulateExtender.ID;
        mainHeadingDynamicPopulateExtender.CacheDynamicResults = false;
        mainHeadingDynamicPopulateExtender.ContextKey = mainContextKeyRow;
        mainHeadingDynamicPopulateExtender.ServiceMethod = m_dynamicRowHeadingMethodName;
        mainHeadingDynamicPopulateExtender.ServicePath = Global.DynamicAnonymousPage;
        mainHeadingDynamicPopulateExtender.ClearContentsDuringUpdate = false;
        mainHeadingDynamicPopulateExtender.TargetControlID = mainRowHeading.ID;

        // Added to PanelDynamicMain with the main cell label, so the label's ClientID is final
        // when it is written into the script.
        PanelDynamicMain.Controls.Add(mainRowHeading);
        PanelDynamicMain.Controls.Add(mainHeadingDynamicPopulateExtender);

        // Suffix of the client function populate_ + this string that receives one heading and its
        // row index through eval.
        string populateRowExtenderId
            = ID + @"_MainGridView_DynamicPopulateExtenderHuntGroup";

        string viewerId = ID;

        // Each row is a single heading string. When a reply has exactly rowCount rows, each
        // heading goes through escape() into a double-quoted literal in the eval'd call, so quotes
        // cannot end the literal early: A "B" in row 2 becomes populate_X("A%20%22B%22",2) for
        // suffix X. A row count mismatch neither renders nor calls showRefreshMessage, and
        // m_initialmainrows_ stays 1 until a matching reply arrives; the scroll reset functions
        // only touch the cell flags.
        string populateMainScript = "if ((null == findClientTimer('populatemainrowheadings_" + viewerId + "')) || (false == findClientTimer('populatemainrowheadings_" + viewerId + "').restart)) " +
                                                  "{ " +
                                                  "var handle = window.setInterval('populatemainrowheadings_" + viewerId + "()', " + RealtimeStatisticsManager.Instance.UpdateIntervalMs.ToString() + ");" +
                                                  "addClientTimer('populatemainrowheadings_" + viewerId + "', handle, " + RealtimeStatisticsManager.Instance.UpdateIntervalMs.ToString() + ");" +
                                                  "}" +
                                                  "var m_initialmainrows_" + viewerId + " = 1;\r\n" +
                                                  "var m_mainRowLabel_" + viewerId + " = null;\r\n" +
                                                  "var m_mainRowPopulateBeh_" + viewerId + " = null;\r\n" +
                                                  "var m_mainRowRenderFn_" + viewerId + " = null;\r\n" +
                                                  "var m_mainRowRenderPending_" + viewerId + " = false;\r\n" +
                                                  "function populatemainrowheadings_" + viewerId + "()\r\n" +
                                                  "{\r\n" +
                                                    "if (true == m_mainRowRenderPending_" + viewerId + ")\r\n" +
                                                       "return;\r\n" +
                                                    "if (null == m_mainRowPopulateBeh_" + viewerId + ")\r\n" +
                                                        "m_mainRowPopulateBeh_" + viewerId + " = $find('" +
                                                        mainHeadingDynamicPopulateExtender.ID + "');  \r\n" +
                                                    "var element = m_mainRowPopulateBeh_" + viewerId + ";\r\n" +
                                                    "if (element)\r\n" +
                                                    "{\r\n" +
                                                        "var rand = Math.floor("+100000+"*Math.random()); \r\n" +
                                                        "if (null == m_mainRowRenderFn_" + viewerId + ")\r\n" +
                                                        "{\r\n" +
                                                            "m_mainRowRenderFn_" + viewerId + " = rendermainrowheadings_" + viewerId + "; \r\n" +
                                                            "element.add_populated(m_mainRowRenderFn_" + viewerId + "); \r\n" +
                                                        "}\r\n" +
                                                        "m_mainRowRenderPending_" + viewerId + " = true;\r\n" +
                                                        "element.populate('" +
                                                        mainHeadingDynamicPopulateExtender.ContextKey + "' + rand);\r\n" +
                                                        "element = null;\r\n" +
                                                      "}\r\n" +
                                                    "}\r\n" +
                                                    "function rendermainrowheadings_" + viewerId + "()\r\n" +
                                                    "{\r\n" +
                                                        "m_mainRowRenderPending_" + viewerId + " = false;\r\n" +
                                                        "if (null == m_mainRowLabel_" + viewerId + ")\r\n" +
                                                            "m_mainRowLabel_" + viewerId + " = $get('" +
                                                            mainRowHeading.ClientID + "');\r\n" +
                                                        "var label=m_mainRowLabel_" + viewerId + ";\r\n" +
                                                        "if (label)\r\n" +
                                                        "{\r\n" +
                                                            "var rowsHtml = label.innerHTML;\r\n"+
                                                            "if (rowsHtml)\r\n" +
                                                            "{\r\n" +
                                                                "if (validatePoll(rowsHtml))\r\n" +
                                                                "{\r\n" +
                                                                    "var modified = rowsHtml.charAt(0);\r\n" +
                                                                    "if (1 == modified || 1 == m_initialmainrows_" +
                                                                    viewerId + ") \r\n" +
                                                                    "{\r\n" +
                                                                        "rowsHtml = rowsHtml.substring(1);\r\n" +
                                                                        "var rows = rowsHtml.split('____');\r\n" +
                                                                        "if (rows.length == " +
                                                                        rowCount.ToString() + ")\r\n" +
                                                                        "{\r\n" +
                                                                            "for (var row=0; row<rows.length; row++)\r\n" +
                                                                            "{\r\n" +
                                                                                "var cellHtml = rows[row];\r\n" +
                                                                                "if (cellHtml)\r\n" +
                                                                                "{\r\n" +
                                                                                    "var populateFunction = 'populate_"
                                                                                    + populateRowExtenderId + "(\"' + escape(cellHtml) + '\",'+row+')'; \r\n" +
                                                                                    "eval(populateFunction);\r\n" +
                                                                                    "populateFunction = null;\r\n" +
                                                                                    "cellHtml = null;\r\n" +
                                                                                "}\r\n" +
                                                                            "}\r\n" +
                                                                            "m_initialmainrows_" + viewerId + " = 0; \r\n" +
                                                                        "}\r\n" +
                                                                        "rows = null;\r\n" +
                                                                    "}\r\n" +
                                                                "}\r\n" +
                                                                "rowsHtml = null;\r\n" +
                                                            "}\r\n" +
                                                            "label = null;\r\n" +
                                                        "}\r\n" +
                                                    "}";
                                                                            
        // Registered as a startup script under its own key, so it sits alongside the cell scripts
        // for the same viewer.
        ScriptManager.RegisterStartupScript(Page, this.GetType(),
            ID + "scriptToDynamicallyPopulateMainRowHeadings", populateMainScript, true);
    }
}
}
