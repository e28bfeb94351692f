/*
 * Builds the client-side polling for a realtime statistics widget and the header cells of its
 * agent grid. Each polled section adds a hidden label and an AJAX DynamicPopulateExtender to a
 * dynamic panel. It then registers a startup script that repeatedly asks the extender's service
 * method for new text, splits the label's returned innerHTML on '____' and passes each row to page
 * functions named populate_<prefix>... through eval. Three setups share this pattern: main grid
 * values per statistic, agent row headings, and agent values per statistic. Each script has the
 * expected row count written into it, and a reply with any other row count is ignored. The header
 * builder replaces each templated agent header link with a table that holds a drag handle, a
 * chevron menu, an optional configure modal, a sort icon and a hover help tooltip.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Diagnostics;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.WebClient.Controls;
using System.Web.Caching;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using Microsoft.Win32;
using AjaxControlToolkit;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using System.Data.SqlClient;
using Galdevia.SBCC.WebClient.DashboardHelper;
using System.ServiceModel;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Drawing;
using ModalPopupAnimationExtender = MattBerseth.WebControls.AJAX.ModalPopupAnimationExtender;
using Table = System.Web.UI.WebControls.Table;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// This widget presents a realtime statistic report
    /// </summary>
    public partial class StatisticViewer : System.Web.UI.UserControl
    {
        #region Private methods

        /// <summary>
        /// Create the dynamic populate extender for the statistic information and attach it to the base named label control
        /// </summary>
        /// <param name="statisticId"></param>
        private void SetupDynamicUpdateMainInfo(int statisticId, int rowCount)
        {
            // create and add the container label control to the panel
            Label label = new Label();
            // The ID combines the control ID and the statistic ID, so each statistic of each
            // widget instance gets its own label. The extender targets the label by this server
            // ID, while the script reaches it through its ClientID.
            label.ID = this.ID + "MainGridViewLabelInfoValue" + statisticId;
            label.CssClass = "hidden";
            // The client script rewrites the label's content on every poll, so view state for it
            // would carry nothing useful.
            label.EnableViewState = false;

            // add key to label
            RealtimeViewPopulation.ExtendedValuesKey key = new RealtimeViewPopulation.ExtendedValuesKey();
            // The key ties each request to this user, view, main grid registration, selected hunt
            // group, main sort statistic and statistic. The agent info setup fills the same key
            // type with the agent registration and agent sort statistic instead.
            key.UserId = m_userId;
            key.ViewId = m_viewId;
            key.RegistrationId = MainRegistrationId;
            key.SelectedHuntGroupId = SelectedHuntGroupId;
            key.SortStatisticId = MainSortStatisticId;
            key.StatisticId = statisticId;
            // Marks the request as belonging to the contact statistics group. The agent setups use
            // AGENT_STATISTICS with otherwise similar keys.
            key.Target = Sbcc.RealTimeStatsDataService.DataContracts.StatGroup.CONTACT_STATISTICS;
            // The trailing underscore separates the key from the random number the client appends
            // to each request, so successive polls for the same statistic never send an identical
            // context key.
            string keyString = RealtimeViewPopulation.CreateExtendedValuesKey(key) + "_";

            // add dynamic extender to update the label
            AjaxControlToolkit.DynamicPopulateExtender dpe = new DynamicPopulateExtender();
            dpe.ID = this.ID + "MainGridViewDynamicPopulateExtenderInfo" + statisticId;
            // Setting BehaviorID equal to the ID lets the script find the client behaviour with
            // $find(dpe.ID) without knowing any naming container prefix.
            dpe.BehaviorID = dpe.ID;
            // With caching off and a random suffix on the key, every poll fetches fresh values
            // instead of reusing an earlier response.
            dpe.CacheDynamicResults = false;
            dpe.ContextKey = keyString;
            // The main and agent info extenders share this service method and service path, so
            // only the context key tells the service which grid and statistic is wanted.
            dpe.ServiceMethod = m_dynamicCellExtendedInfoMethodName;
            dpe.ServicePath = Global.DynamicAnonymousPage;
            dpe.ClearContentsDuringUpdate = false; // clear contents would blank the HTML contents
            dpe.TargetControlID = label.ID;

            // add controls to dynamic update panel
            PanelDynamicMain.Controls.Add(label);
            // Both controls are added to the panel before the script below reads label.ClientID,
            // so the client id includes the panel's naming container and matches the rendered
            // element.
            PanelDynamicMain.Controls.Add(dpe);

            // add script to populate label with contents
            string populateValueFnName1 = this.ID + "_MainGridView_DynamicPopulateExtenderInfo_" + statisticId + "_";
            // uniqueId and populateValueFnName1 are built into every client variable and function
            // name, which gives each statistic of each widget instance its own globals. Two setups
            // with the same control ID and statistic ID would overwrite each other's functions.
            string uniqueId = this.ID;
            // The script waits RealtimeMarkerInfoManager.InitialDelayMs, then starts a setInterval
            // at UpdateIntervalMs and records it with addClientTimer, unless a timer of that name
            // is already registered and its restart flag is not false. On each tick the populate
            // function returns at once while a request is pending. Otherwise it finds and caches
            // the extender behaviour and attaches the render function to its populated event only
            // on the first call. It then sets the pending flag and requests the context key plus a
            // random integer from 0 to 99999; for example, 'k_' becomes 'k_48213'.
            string script = "window.setTimeout('setupmaininfo" + statisticId + "_" + uniqueId + "()', " + RealtimeMarkerInfoManager.InitialDelayMs + ");" +
                                                  "var m_mainInfoLabel_" + populateValueFnName1 + " = null;" +
                                                  "var m_mainInfoPopulateBeh_" + populateValueFnName1 + " = null;" +
                                                  "var m_mainInfoRenderFn_" + populateValueFnName1 + " = null;" +
                                                  "var m_mainInfoRenderPending_" + populateValueFnName1 + " = false;" +
                                                  "function setupmaininfo" + statisticId + "_" + uniqueId + "()" +
                                                  "{ " +
                                                    "if ((null == findClientTimer('populatemaininfo" + statisticId + "_" + uniqueId + "')) || (false == findClientTimer('populatemaininfo" + statisticId + "_" + uniqueId + "').restart)) " +
                                                    "{ " +
                                                        "var handle = window.setInterval('populatemaininfo" + statisticId + "_" + uniqueId + "()', " + RealtimeMarkerInfoManager.UpdateIntervalMs + ");" +
                                                        "addClientTimer('populatemaininfo" + statisticId + "_" + uniqueId + "', handle, " + RealtimeMarkerInfoManager.UpdateIntervalMs + ");" +
                                                    "}" +
                                                  "}" +
                                                  "function populatemaininfo" + statisticId + "_" + uniqueId + "()" +
                                                  "{" +
                                                    "if (true == m_mainInfoRenderPending_" + populateValueFnName1 + ")" +
                                                        "return;" +
                                                    "if (null == m_mainInfoPopulateBeh_" + populateValueFnName1 + ")" +
                                                        "m_mainInfoPopulateBeh_" + populateValueFnName1 + " = $find('" + dpe.ID + "');  " +
                                                    "var element = m_mainInfoPopulateBeh_" + populateValueFnName1 + ";" +
                                                    "if (element)" +
                                                    "{" +
                                                        "var rand = Math.floor(100000*Math.random()); " +
                                                        "if (null == m_mainInfoRenderFn_" + populateValueFnName1 + ")" +
                                                        "{" +
                                                            "m_mainInfoRenderFn_" + populateValueFnName1 + " = rendermaininfo" + statisticId + "_" + uniqueId + ";" +
                                                            "element.add_populated(m_mainInfoRenderFn_" + populateValueFnName1 + "); " +
                                                        "}" +
                                                        "m_mainInfoRenderPending_" + populateValueFnName1 + " = true;" +
                                                        "element.populate('" + dpe.ContextKey + "' + rand);" +
                                                        "element = null;" + 
                                                    "}" +
                                                  "}" +
                                                  "function rendermaininfo" + statisticId + "_" + uniqueId + "()" +
                                                  "{" +
                                                        "m_mainInfoRenderPending_" + populateValueFnName1 + " = false;" +
                                                        "if (null == m_mainInfoLabel_" + populateValueFnName1 + ")" +
                                                            "m_mainInfoLabel_" + populateValueFnName1 + " = $get('" + label.ClientID + "');" +
                                                        "var label=m_mainInfoLabel_" + populateValueFnName1 + ";" +
                                                        "if (label)" +
                                                        "{                                                            " +
                                                            "var rowsHtml = label.innerHTML;" +
                                                            "if (rowsHtml)" +
                                                            "{   " +
                                                                "if (validatePoll(rowsHtml))" +
                                                                "{" +
                                                                    "var rows = rowsHtml.split('____'); " +
                                                                    "if (rows.length == " + rowCount + ")" +
                                                                    "{" +
                                                                        "for (var row=0; row<rows.length; row++)" +
                                                                        "{" +
                                                                            "var cellHtml = rows[row];" +
                                                                            "if (cellHtml)" +
                                                                            "{" +
                                                                                "var populateFunction = 'populate_" + populateValueFnName1 + "' + row + '(\"' + cellHtml + '\")'; " +
                                                                                "eval(populateFunction); " +
                                                                                "populateFunction = null;" +
                                                                                "cellHtml = null;" +
                                                                            "}" +
                                                                        "}" +
                                                                    "}" +
                                                                    "rows = null;" +
                                                                "}" +
                                                                "rowsHtml = null;" +
                                                            "}" +
                                                            "label = null;" +
                                                        "}" +
                                                    "}";

            // Each reply fires the render function, which clears the pending flag so the next tick
            // may poll again. It reads the label's innerHTML and, only when validatePoll accepts
            // it, splits the text on '____'. Rows are applied only when their count equals
            // rowCount: with rowCount 3, 'a____b____c' calls populate_<prefix>0, 1 and 2 with 'a',
            // 'b' and 'c', while a two-row reply changes nothing. Empty rows are skipped, and each
            // cell's text is placed between double quotes as it is. The registration key includes
            // the statistic ID, so each statistic gets its own script.
            ScriptManager.RegisterStartupScript(
                this.Page,
                this.GetType(),
                this.ID + "scriptToDynamicallyPopulateMainInfo" + statisticId,
                script,
                true);

        }

        /// <summary>
        /// Create the dynamic populate extender for hunt group headings and attach it to the base named label control
        /// </summary>
        private void SetupDynamicUpdateAgentRowHeadings(int rowCount)
        {
            // create and add the container label control to the panel
            Label label = new Label();
            // One label serves all agent row headings, so unlike the per-statistic labels its ID
            // carries no statistic ID.
            label.ID = this.ID + "AgentGridViewLabelValue";
            label.CssClass = "hidden";
            label.EnableViewState = false;

            // add key to label
            RealtimeViewPopulation.RowHeadingsKey key = new RealtimeViewPopulation.RowHeadingsKey();
            // The headings key carries only the view, the selected hunt group and the agent
            // target. It holds no user, registration or sort statistic.
            key.ViewId = m_viewId;
            key.SelectedHuntGroupId = SelectedHuntGroupId;
            key.Target = Sbcc.RealTimeStatsDataService.DataContracts.StatGroup.AGENT_STATISTICS;
            string keyString = RealtimeViewPopulation.CreateRowHeadingsKey(key) + "_";

            // add dynamic extender to update the label
            AjaxControlToolkit.DynamicPopulateExtender dpe = new DynamicPopulateExtender();
            dpe.ID = this.ID + "AgentGridViewDynamicPopulateExtenderHuntGroup";
            dpe.BehaviorID = dpe.ID;
            dpe.CacheDynamicResults = false;
            dpe.ContextKey = keyString;
            // Headings use their own service method, while the two info setups share
            // m_dynamicCellExtendedInfoMethodName. All three use the same service path.
            dpe.ServiceMethod = m_dynamicRowHeadingMethodName;
            dpe.ServicePath = Global.DynamicAnonymousPage;
            dpe.ClearContentsDuringUpdate = false; // clear contents would blank the HTML contents
            dpe.TargetControlID = label.ID;

            // add controls to dynamic update panel
            PanelDynamicAgents.Controls.Add(label);
            PanelDynamicAgents.Controls.Add(dpe);

            // add script to populate label with contents
            string populateValueFnName1 = this.ID + "_AgentGridView_DynamicPopulateExtenderHuntGroup";
            string uniqueId = this.ID; // must be unique for each instance
            // The generated showAgentControl function acts only when the clicked span has a child
            // node. It marks that child with the gridRowSelected class and calls
            // cancelTimers(true) so polling stops while the modal is open. It then passes the
            // heading text to setControlAgent, using textContent when that is non-empty and
            // innerText otherwise, and shows the modal whose ID is this widget's ID plus
            // AgentGridViewPopupEditRowExtender.
            string oncellClick = string.Empty;

            // Only users permitted to control agents get clickable headings. Otherwise oncellClick
            // stays empty and the render loop gets no wrapping statement.
            if (m_permitControlAgent)
            {
                // This JavaScript fragment is inserted into the render loop. It wraps each
                // heading's HTML in a pointer-cursor span whose click calls this instance's
                // showAgentControl, and the wrapped text is escaped afterwards.
                oncellClick = "cellHtml = '<span style=\"cursor:pointer;\" onClick=\"showAgentControl_" + uniqueId + "(this);\">' + cellHtml + '</span>';";
            }

            // Unlike the info scripts, this one has no initial delay. When the startup script
            // runs, it creates an interval at RealtimeStatisticsManager.Instance.UpdateIntervalMs
            // under the same restart-flag condition. The populate function follows the same
            // pattern of pending flag, cached behaviour and a single populated handler.
            // m_initialagentrows starts at 1 so the first valid reply is drawn whatever its change
            // marker. It drops to 0 only after a reply whose row count matched rowCount.
            string script = "if ((null == findClientTimer('populateagentrowheadings_" + uniqueId + "')) || (false == findClientTimer('populateagentrowheadings_" + uniqueId + "').restart)) " +
                           "{ " +
                             "var handle = window.setInterval('populateagentrowheadings_" + uniqueId + "()', " + RealtimeStatisticsManager.Instance.UpdateIntervalMs + ");" +
                             "addClientTimer('populateagentrowheadings_" + uniqueId + "', handle, " + RealtimeStatisticsManager.Instance.UpdateIntervalMs + ");" +
                           "}" +
                           "var m_initialagentrows_" + uniqueId + " = 1; " +
                           "var m_agentRowLabel_" + uniqueId + " = null;" +
                           "var m_agentRowPopulateBeh_" + uniqueId + " = null;" +
                           "var m_agentRowRenderFn_" + uniqueId + " = null;" +
                           "var m_agentRowRenderPending_" + uniqueId + " = false;" +
                           "function populateagentrowheadings_" + uniqueId + "()" +
                           "{ " +
                             "if (true == m_agentRowRenderPending_" + uniqueId + ")" +
                                 "return;" +
                             "if (null == m_agentRowPopulateBeh_" + uniqueId + ")" +
                                 "m_agentRowPopulateBeh_" + uniqueId + " = $find('" + dpe.ID + "');  " +
                             "var element = m_agentRowPopulateBeh_" + uniqueId + ";" +
                             "if (element)" +
                             "{" +
                                 "var rand = Math.floor(100000*Math.random()); " +
                                 "if (null == m_agentRowRenderFn_" + uniqueId + ")" +
                                 "{" +
                                     "m_agentRowRenderFn_" + uniqueId + " = renderagentrowheadings_" + uniqueId + "; " +
                                     "element.add_populated(m_agentRowRenderFn_" + uniqueId + "); " +
                                 "}" +
                                 "m_agentRowRenderPending_" + uniqueId + " = true;" +                                
                                 "element.populate('" + dpe.ContextKey + "' + rand);" +
                                 "element = null;" +
                             "}" +
                            "}" +
                            "function renderagentrowheadings_" + uniqueId + "()" +
                            "{" +
                             "m_agentRowRenderPending_" + uniqueId + " = false;" +
                             "if (null == m_agentRowLabel_" + uniqueId + ")" +
                                 "m_agentRowLabel_" + uniqueId + " = $get('" + label.ClientID + "');" +
                             "var label=m_agentRowLabel_" + uniqueId + ";" +
                             "if (label)" +
                             "{" +                                  
                                    "var rowsHtml = label.innerHTML;" +
                                    "if (rowsHtml)" +
                                    "{   " +
                                        "if (validatePoll(rowsHtml))" +
                                        "{  " +
                                            "var modified = rowsHtml.charAt(0);" +
                                            "if (1 == modified || 1 == m_initialagentrows_" + uniqueId + ") " +
                                            "{ " +
                                                "rowsHtml = rowsHtml.substring(1);" +
                                                "var rows = rowsHtml.split('____');" +
                                                "if (rows.length == " + rowCount + ")" +
                                                "{  " +
                                                    "for (var row=0; row<rows.length; row++)" +
                                                    "{" +
                                                        "var cellHtml = rows[row];" +
                                                        "if (cellHtml)" +
                                                        "{  " +
                                                        oncellClick +
                                                        "    var populateFunction = 'populate_" + populateValueFnName1 + "(\"' + escape(cellHtml) + '\"," + "'+row+'" + ")'; " +
                                                            "eval(populateFunction);" +
                                                            "populateFunction = null;" +
                                                            "cellHtml = null;" +
                                                        "}" +
                                                    "}" +
                                                    "m_initialagentrows_" + uniqueId + " = 0; " +
                                                "}" +
                                                "rows = null;"+
                                            "}" +
                                            "rowsHtml = null;" +
                                        "}" +

                                    "}" +
                                    "label = null;" +
                                "}" +
                            "}" +
                            "function showAgentControl_" + uniqueId + "(cellElt)" +
                            "{  " +
                                 "if (cellElt.childNodes.length>0)" +
                                 "{  " +
                                 "   cellElt.childNodes[0].className='gridRowSelected'; " +
                                 "   cancelTimers(true); " +
                                 "   if (cellElt.textContent)" +
                                 "      setControlAgent(cellElt.textContent, cellElt.childNodes[0]); " +
                                 "   else" +
                                 "      setControlAgent(cellElt.innerText, cellElt.childNodes[0]); " +
                                 "   showModal('" + this.ID + "AgentGridViewPopupEditRowExtender');" +
                                 "}" +
                            "}";

            // The render function treats the first character of the reply as a change marker,
            // compared loosely with the number 1. When that marker is '1', or no headings have
            // been drawn yet, the marker is dropped and the rest is split on '____'. With rowCount
            // 2, '1Ann____Bob' draws Ann in row 0 and Bob in row 1, while a later '0Ann____Bob' is
            // ignored. Each row is passed, escaped, to one shared populate function, with the row
            // index as its second argument.
            ScriptManager.RegisterStartupScript(
                this.Page,
                this.GetType(),
                this.ID + "scriptToDynamicallyPopulateAgentRowHeadings",
                script,
                true);
        }

        /// <summary>
        /// Create the dynamic update extender for the agent information section of the page
        /// </summary>
        /// <param name="statisticId"></param>
        private void SetupDynamicUpdateAgentInfo(int statisticId, int rowCount, int columnCount)
        {
            // create and add the container label control to the panel
            Label label = new Label();
            // One label per agent statistic. The AgentGridView part of its ID keeps it apart from
            // the main grid label built for the same statistic ID.
            label.ID = this.ID + "AgentGridViewLabelInfoValue" + statisticId;
            label.CssClass = "hidden";
            label.EnableViewState = false;

            // add key to label
            RealtimeViewPopulation.ExtendedValuesKey key = new RealtimeViewPopulation.ExtendedValuesKey();
            key.UserId = m_userId;
            key.ViewId = m_viewId;
            // This is the same key layout as the main grid, but it uses the agent registration and
            // agent sort statistic, so each grid's values are requested with their own
            // registration and sort setting.
            key.RegistrationId = AgentRegistrationId;
            key.SelectedHuntGroupId = SelectedHuntGroupId;
            key.SortStatisticId = AgentSortStatisticId;
            key.StatisticId = statisticId;
            key.Target = Sbcc.RealTimeStatsDataService.DataContracts.StatGroup.AGENT_STATISTICS;
            string keyString = RealtimeViewPopulation.CreateExtendedValuesKey(key) + "_";

            // add dynamic extender to update the label
            AjaxControlToolkit.DynamicPopulateExtender dpe = new DynamicPopulateExtender();
            dpe.ID = this.ID + "AgentGridViewDynamicPopulateExtenderInfo" + statisticId;
            dpe.BehaviorID = dpe.ID;
            dpe.CacheDynamicResults = false;
            dpe.ContextKey = keyString;
            dpe.ServiceMethod = m_dynamicCellExtendedInfoMethodName;
            dpe.ServicePath = Global.DynamicAnonymousPage;
            dpe.ClearContentsDuringUpdate = false; // clear contents would blank the HTML contents
            dpe.TargetControlID = label.ID;

            // add controls to dynamic update panel
            PanelDynamicAgents.Controls.Add(label);
            PanelDynamicAgents.Controls.Add(dpe);

            // The populate function is called to render the agent headers. Horizontal cursor keys are used to scroll the
            // agent table and this can cause more than one header row to be rendered at one time.
            // Since the agent statistic values are also rendered by the single populate function a limit must be applied to the
            // number of agent data results that are rendered for each header row to avoid 'blobbing out'
            double renderLimit = Math.Floor((double)(m_agentRenderLimit * m_agentRenderStatisticCount) / columnCount);
            string agentRenderLimit = renderLimit.ToString();

            // add script to populate label with contents
            string populateValueFnName1 = this.ID + "_AgentGridView_DynamicPopulateExtenderInfo_" + statisticId + "_";
            string uniqueId = this.ID;
            // This script uses the same delayed start, pending flag and single populated handler
            // as the main info script, with RealtimeMarkerInfoManager timings and the
            // populateagentinfo and renderagentinfo names.
            string script = "window.setTimeout('setupagentinfo" + statisticId + "_" + uniqueId + "()', " + RealtimeMarkerInfoManager.InitialDelayMs + ");" +
                                                  "var m_agentInfoLabel_" + populateValueFnName1 + " = null;" +
                                                  "var m_agentInfoPopulateBeh_" + populateValueFnName1 + " = null;" +
                                                  "var m_agentInfoRenderFn_" + populateValueFnName1 + " = null;" +
                                                  "var m_agentInfoRenderPending_" + populateValueFnName1 + " = false;" +
                                                  "function setupagentinfo" + statisticId + "_" + uniqueId + "()" +
                                                  "{ " +
                                                    "if ((null == findClientTimer('populateagentinfo" + statisticId + "_" + uniqueId + "')) || (false == findClientTimer('populateagentinfo" + statisticId + "_" + uniqueId + "').restart)) " +
                                                    "{ " +
                                                        "var handle = window.setInterval('populateagentinfo" + statisticId + "_" + uniqueId + "()', " + RealtimeMarkerInfoManager.UpdateIntervalMs + ");" +
                                                        "addClientTimer('populateagentinfo" + statisticId + "_" + uniqueId + "', handle, " + RealtimeMarkerInfoManager.UpdateIntervalMs + ");" +
                                                    "}" +
                                                  "}" +
                                                  "function populateagentinfo" + statisticId + "_" + uniqueId + "()" +
                                                  "{" +
                                                    "if (true == m_agentInfoRenderPending_" + populateValueFnName1 + ")" +
                                                        "return;" +
                                                    "if (null == m_agentInfoPopulateBeh_" + populateValueFnName1 + ")" +
                                                        "m_agentInfoPopulateBeh_" + populateValueFnName1 + " = $find('" + dpe.ID + "');  " +
                                                    "var element = m_agentInfoPopulateBeh_" + populateValueFnName1 + ";" +
                                                    "if (element)" +
                                                    "{" +
                                                        "var rand = Math.floor(100000*Math.random()); " +
                                                        "if (null == m_agentInfoRenderFn_" + populateValueFnName1 + ")" +
                                                        "{" +
                                                            "m_agentInfoRenderFn_" + populateValueFnName1 + " = renderagentinfo" + statisticId + "_" + uniqueId + ";" +
                                                            "element.add_populated(m_agentInfoRenderFn_" + populateValueFnName1 + "); " +
                                                        "}" +
                                                        "m_agentInfoRenderPending_" + populateValueFnName1 + " = true;" +
                                                        "element.populate('" + dpe.ContextKey + "' + rand);" +
                                                        "element = null;" +
                                                    "}" +
                                                  "}" +
                                                  "function renderagentinfo" + statisticId + "_" + uniqueId + "()" +
                                                  "{" +
                                                        "m_agentInfoRenderPending_" + populateValueFnName1 + " = false;" +
                                                        "if (null == m_agentInfoLabel_" + populateValueFnName1 + ")" +
                                                            "m_agentInfoLabel_" + populateValueFnName1 + " = $get('" + label.ClientID + "');" +
                                                        "var label=m_agentInfoLabel_" + populateValueFnName1 + ";" +
                                                        "if (label)" +
                                                        "{" +
                                                            "var rowsHtml = label.innerHTML;" +
                                                            "if (rowsHtml)" +
                                                            "{" +
                                                                "if (validatePoll(rowsHtml))" +
                                                                "{" +
                                                                    "var rows = rowsHtml.split('____');" +
                                                                    "if (rows.length == " + rowCount.ToString() + ")" +
                                                                    "{" +
                                                                        "var agentsRendered = Math.min(rows.length," + agentRenderLimit + ");" +                                                                
                                                                        "for (var row=0; row<agentsRendered; row++)" +
                                                                        "{" +
                                                                            "var cellHtml = rows[row];" +
                                                                            "if (cellHtml)" +
                                                                            "{" +
                                                                                "var populateFunction = 'populate_" + populateValueFnName1 + "' + row + '(\"' + cellHtml + '\")'; " +
                                                                                "eval(populateFunction);" +
                                                                                "populateFunction = null;" +
                                                                                "cellHtml = null;" +
                                                                            "}" +
                                                                        "}" +
                                                                    "}" +
                                                                    "rows = null;" +
                                                                "}" +
                                                                "rowsHtml = null;" +
                                                            "}" +
                                                            "label = null;" +
                                                         "}" +
                                                  "}";

            // Its render step differs from the main info one only in the loop. After the row count
            // check, it applies just min(rows.length, renderLimit) rows, so this script never
            // touches rows past the limit. The registration key includes the statistic ID, so each
            // agent statistic registers its own script.
            ScriptManager.RegisterStartupScript(
                this.Page,
                this.GetType(),
                this.ID + "scriptToDynamicallyPopulateAgentInfo" + statisticId,
                script,
                true);
        }

        /// <summary>
        /// Create the header row for the agent gridview
        /// </summary>
        /// <param name="e"></param>
        /// <param name="sortExpression"></param>
        /// <param name="sortDirection"></param>
        private void CreateHeaderRowAgent(GridViewRowEventArgs e, string sortExpression, SortDirection sortDirection)
        {
            #region Get view configuration
            // The view configuration is read once and given to the configuration control of every
            // column.
            StatisticConfiguration.ViewConfiguration viewConfig = GetStatisticViewConfiguration();
            #endregion

            // Agent gridview uses an asynchronous callback to update the gridview - use hard coded string constants to reference template controls
            for (int column = 1; column < e.Row.Cells.Count; column++) // 'column' is the grid column or statistic number - (skip first column used for horizontal scrolling)
            {
                // Each data header cell should hold, as its first control, the LinkButton from the
                // column template. Its Text is the hint and its CommandArgument is the statistic
                // ID.
                TableCell tableCell = e.Row.Cells[column];

                // set up header cells - allow header cells to expand
                tableCell.VerticalAlign = VerticalAlign.Top;

                if (tableCell.HasControls())
                {
                    // A cell whose first control is not a LinkButton keeps its template content
                    // and only gets the top alignment and a logged warning.
                    LinkButton controlLink = tableCell.Controls[0] as LinkButton;
                    if (controlLink != null)
                    {
                        // The hint text is copied before the link is removed, because the rebuilt
                        // chevron link displays it.
                        string hintText = controlLink.Text; // remember hint text

                        // clear the control template
                        tableCell.ID = "AgentHeaderGridCell" + column;

                        // The template link is removed before the new controls are built. If the
                        // statistic lookup below fails, the cell is left without it.
                        tableCell.Controls.RemoveAt(0);

                        // drag by hint handle
                        RolloverImage dragHandle = new RolloverImage();
                        // The drag handle switches from the dim image to the full one on rollover,
                        // and its ID is unique per widget and column.
                        dragHandle.ImageAlign = ImageAlign.Left;
                        dragHandle.ImageUrl = "~/images/drag_handle_dim.gif";
                        dragHandle.RolloverImageUrl = "~/images/drag_handle.gif";
                        dragHandle.ID = this.ID + "AgentGridViewImageDragHandleColumn" + column;

                        LinkButton chevronLink = new LinkButton();
                        chevronLink.CssClass = "link_text5";
                        // The chevron link only anchors the popup menu; returning false stops a
                        // click from posting back.
                        chevronLink.OnClientClick = "return false;";
                        chevronLink.ID = this.ID + "AgentGridViewImageChevronColumn" + column;

                        // text ahead of chevron icon
                        if (!hintText.Equals(string.Empty))
                        {
                            // An empty hint leaves the link with no text of its own.
                            chevronLink.Text = hintText;
                        }

                        // chevron popup
                        AjaxControlToolkit.PopupControlExtender popupControlExtenderChevron = new AjaxControlToolkit.PopupControlExtender();
                        // The menu opens directly below the link with no offset. Its
                        // PopupControlID is set only after the menu panel exists.
                        popupControlExtenderChevron.TargetControlID = chevronLink.ID;

                        popupControlExtenderChevron.Position = AjaxControlToolkit.PopupControlPopupPosition.Bottom; // pop up at bottom
                        popupControlExtenderChevron.OffsetX = 0; // none
                        popupControlExtenderChevron.OffsetY = 0; // none
                        popupControlExtenderChevron.ID = this.ID + "AgentGridViewPopupChevronExtender" + column;
                        popupControlExtenderChevron.BehaviorID = popupControlExtenderChevron.ID;

                        // statistic configuration popup
                        AjaxControlToolkit.ModalPopupExtender modalPopupExtenderConfigure = new AjaxControlToolkit.ModalPopupExtender();
                        // The configure modal is created for every column, but it is added to the
                        // cell only when the chevron menu contains a configure link.
                        modalPopupExtenderConfigure.ID = this.ID + "AgentGridViewPopupEditColumnExtender" + column;

                        // configuration control
                        StatisticConfiguration statisticConfiguration = (StatisticConfiguration)LoadControl("~/Supervisor/RealtimeReports/StatisticConfiguration.ascx");

                        statisticConfiguration.ID = this.ID + "AgentGridViewStatisticConfigurationControl" + column;
                        // Both events are wired for each column. The control also receives its
                        // statistic, column index, view, hunt group and the agent component, so an
                        // update or error can be traced back to this column.
                        statisticConfiguration.StatisticConfigurationUpdated += new StatisticConfiguration.StatisticConfigurationUpdatedEventHandler(StatisticConfigurationAgentUpdated);
                        statisticConfiguration.StatisticConfigurationError += new StatisticConfiguration.StatisticConfigurationErrorEventHandler(StatisticConfigurationError);
                        // short.Parse throws when the CommandArgument is empty, non-numeric or
                        // outside the Int16 range.
                        statisticConfiguration.StatisticID = short.Parse(controlLink.CommandArgument);
                        statisticConfiguration.ColumnIndex = column;
                        statisticConfiguration.ViewID = m_viewId;
                        statisticConfiguration.HuntGroupID = SelectedHuntGroupId;
                        statisticConfiguration.ViewComponent = RealtimeViewComponent.ViewComponent.AGENT_STATISTICS;
                        // Cancelling the dialog restarts the polling timers, hides this column's
                        // modal and turns the help tooltips of both grids back on. This reverses
                        // what the chevron configure script does before the dialog opens.
                        statisticConfiguration.CancelClientScript = "restartTimers(); hideModal('" + modalPopupExtenderConfigure.ID + "'); enableTooltips('" + this.ID + "MainGridViewPopupHelpColumnExtender','" + MainGridView.Columns.Count + "',true); enableTooltips('" + this.ID + "AgentGridViewPopupHelpColumnExtender','" + AgentGridView.Columns.Count + "',true); return false;";
                        statisticConfiguration.ViewConfig = viewConfig;

                        // load agent statistics if not already loaded - agent statistics change infrequently
                        if (m_agentStatistics == null)
                        {
                            // The list is loaded the first time any column needs it and reused for
                            // the other columns built by this instance.
                            m_agentStatistics = WebController.ListAllAgentStatistics(true);
                        }

                        // get statistic details
                        Galdevia.SBCC.WebClient.ServiceAgents.managementService.StatLookup statLookup = m_agentStatistics.Find(statisticConfiguration.StatisticID);

                        // When the statistic ID is not in the list, the cell keeps only its top
                        // alignment and a warning is logged.
                        if (statLookup != null)
                        {
                            // Sorting is offered in the menu only when statistics are realtime and
                            // sorting is enabled, and removing or configuring a column needs the
                            // administer permission. The configure script stops timers and hides
                            // tooltips on both grids while the dialog is open.
                            string id = this.ID + m_agentGridIdPrefix;

                            // chevron popup panel
                            Panel panelChevron = RealtimeViewerPopups.CreateChevronColumnPanel(
                                                                        id,
                                                                        column,
                                                                        m_widthPopupMenuPanel,
                                                                        m_realtimeStatistics && m_sortingEnabled,
                                                                        new EventHandler(LinkAgentChevronSort_Click),
                                                                        m_permitAdminister,
                                                                        new EventHandler(LinkAgentChevronColumnRemove_Click),
                                                                        m_permitAdminister,
                                                                        m_linkChevronConfigurePrefix,
                                                                        "cancelTimers(true);enableTooltips('" + this.ID + "MainGridViewPopupHelpColumnExtender','" + MainGridView.Columns.Count + "',false);enableTooltips('" + this.ID + "AgentGridViewPopupHelpColumnExtender','" + AgentGridView.Columns.Count + "',false);return false;",
                                                                        "showContextHelp(" + statLookup.HelpId + ");return false;",
                                                                        "cancelTimers(true);",
                                                                        "hidePopup('" + popupControlExtenderChevron.ID + "');");

                            // Binding the popup to the returned menu panel makes the chevron link
                            // open that panel.
                            popupControlExtenderChevron.PopupControlID = panelChevron.ID;

                            // header cell panel - though simulate a similar look to the controls table though their are no controls
                            Table table = new Table();
                            // The inner table takes the configured column width and header height,
                            // with no padding or spacing, so header cells line up with the
                            // statistic columns.
                            table.Width = Unit.Pixel(m_widthStatisticColumn);
                            table.Height = Unit.Pixel(m_heightHeaderRow);
                            table.CellPadding = 0;
                            table.CellSpacing = 0;

                            TableRow trow = new TableRow();
                            trow.VerticalAlign = VerticalAlign.Top;

                            TableCell tcell = new TableCell();
                            tcell.VerticalAlign = VerticalAlign.Top;
                            tcell.Controls.Add(dragHandle); // add drag handle column
                            // The first cell holds only the drag handle and is 1 pixel wide, so
                            // the second cell takes the rest of the width.
                            tcell.Width = Unit.Pixel(1);

                            trow.Cells.Add(tcell);

                            tcell = new TableCell();
                            tcell.VerticalAlign = VerticalAlign.Top;
                            tcell.HorizontalAlign = HorizontalAlign.Left;
                            tcell.Controls.Add(panelChevron);
                            tcell.Controls.Add(popupControlExtenderChevron);
                            tcell.Controls.Add(chevronLink);
                            tcell.Width = Unit.Pixel(m_widthStatisticColumn);

                            // Only the column whose statistic ID equals the sort expression shows
                            // an icon: icon_up.gif for ascending and icon_down.gif for any other
                            // direction.
                            if (sortExpression == controlLink.CommandArgument) // column being sorted
                            {
                                // render sort direction icon
                                System.Web.UI.WebControls.Image sortImage = new System.Web.UI.WebControls.Image();
                                sortImage.ImageUrl = "~/images/icon_" + ((sortDirection == SortDirection.Ascending) ? "up" : "down") + ".gif";
                                sortImage.ID = this.ID + "AgentGridViewImageSortColumn" + column;
                                tcell.Controls.Add(new LiteralControl("&nbsp;"));
                                tcell.Controls.Add(sortImage);
                            }

                            trow.Cells.Add(tcell);

                            table.Rows.Add(trow);

                            // add panel to header cell
                            tableCell.Controls.AddAt(0, table); // add to first location

                            // context help
                            string statisticName = statLookup.StatName.Replace("<br/>", " ");

                            // edit column popup panel
                            Panel panelEditColumn = RealtimeViewerPopups.CreateEditColumnPanel(this.ID + m_agentGridIdPrefix, column, statisticName, statisticConfiguration);
                            // The edit column panel uses the statistic name, with each <br/>
                            // replaced by a space, as its title and hosts the configuration
                            // control.
                            tableCell.Controls.Add(panelEditColumn);

                            // popup if configure link exists (based on privileges)
                            LinkButton linkConfigure = panelChevron.FindControl(this.ID + "AgentGridViewLinkChevronConfigure" + column) as LinkButton;
                            // The configure link exists only when the chevron menu created it,
                            // which depends on the permission flags passed above. Without it, no
                            // modal or animation is attached.
                            if (linkConfigure != null)
                            {
                                modalPopupExtenderConfigure.TargetControlID = linkConfigure.ID;
                                modalPopupExtenderConfigure.PopupControlID = panelEditColumn.ID;
                                modalPopupExtenderConfigure.BackgroundCssClass = "modalBackground";
                                modalPopupExtenderConfigure.BehaviorID = modalPopupExtenderConfigure.ID;
                                // The modal's drag handle ID combines the widget and grid prefix
                                // with RealtimeViewerPopups.PanelEditColumnPrefix and the column
                                // number.
                                modalPopupExtenderConfigure.PopupDragHandleControlID = this.ID + m_agentGridIdPrefix + RealtimeViewerPopups.PanelEditColumnPrefix + column;
                                modalPopupExtenderConfigure.X = m_modalWindowPositionX;
                                modalPopupExtenderConfigure.Y = m_modalWindowPositionY;

                                tableCell.Controls.Add(modalPopupExtenderConfigure); // column config extender

                                // animation - configure popup
                                ModalPopupAnimationExtender.ModalPopupAnimationExtender popupControlExtenderPopupAnimation = new ModalPopupAnimationExtender.ModalPopupAnimationExtender();
                                popupControlExtenderPopupAnimation.ModalPopupBehaviorID = modalPopupExtenderConfigure.ID;
                                popupControlExtenderPopupAnimation.TargetControlID = panelEditColumn.ID;
                                // The panel fades in and out over half a second at 20 frames per
                                // second. The animation finds the modal through the BehaviorID,
                                // which is set equal to the extender ID.
                                popupControlExtenderPopupAnimation.Animations = "<OnShown><FadeIn Duration=\"0.5\" Fps=\"20\" /></OnShown><OnHidden><FadeOut Duration=\"0.5\" Fps=\"20\" /></OnHidden>";

                                tableCell.Controls.Add(popupControlExtenderPopupAnimation);
                            }
                            else
                            {
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Grid cell configure link not found");
                            }

                            // context help
                            if (m_contextHelpEnabled)
                            {
                                // Tooltips are attached only when both context help and tooltips
                                // are enabled.
                                if (m_tooltipsEnabled)
                                {
                                    string FilePath = null;

                                    // load statistic HTML from file
                                    if (!string.IsNullOrEmpty(statLookup.HelpFile))
                                    {
                                        string rootPath = Server.MapPath("~");
                                        // Whatever LoadHelpFile returns for the application root
                                        // becomes the tooltip body. A null or empty result falls
                                        // back to the localized no-help message.
                                        FilePath = ContextHelpManager.LoadHelpFile(rootPath, statLookup.HelpFile, null, false);
                                    }

                                    if (string.IsNullOrEmpty(FilePath))
                                        FilePath = LocalizationHelper.GetStringResource("INFO_MESSAGE_11"); // no statistic help available

                                    // Both the help HTML and the caption go through
                                    // JavaScriptStringEncode, so quotes or line breaks in them
                                    // cannot break the quoted overlib arguments. The popup uses
                                    // the configured delay, width, help class and vertical margin,
                                    // with a horizontal offset of 5.
                                    tableCell.Attributes["onmouseover"] = "return overlib('" + HttpUtility.JavaScriptStringEncode(FilePath) + "', DELAY, " + RealtimeViewer.DelayPopupHelpMs + ", WIDTH, " + m_widthPopupHelpPanel + ", FGCLASS, 'tooltipHelpPopup', LEFT, CELLPAD, 0, CAPTION, '" + HttpUtility.JavaScriptStringEncode(statisticName) + "', OFFSETX, " + 5 + ", OFFSETY, " + m_helpPopupVerticalMargin + ");";
                                    // Moving the pointer out of the cell calls nd(500) to dismiss
                                    // the tooltip.
                                    tableCell.Attributes["onmouseout"] = "return nd(500);";
                                }
                            }
                        }
                        else
                        {
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Invalid statistic Id");
                        }
                    }
                    else
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Grid cell link control not found");
                    }
                }
                else
                {
                    // A header cell with no controls at all only gets the top alignment and a
                    // logged warning.
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Grid cell controls not found");
                }
            }
        }
        #endregion
    }
}
