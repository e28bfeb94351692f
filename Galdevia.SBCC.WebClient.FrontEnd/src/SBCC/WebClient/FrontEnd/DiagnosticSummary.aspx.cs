/*
 * Shows diagnostic trace entries in a sortable grid to the account named by the DiagnosticAccount
 * system setting, or to a SuperAdmin when that setting is empty. Page_Load checks access and
 * applies localised strings on every request. On the first request only, it also builds the grid
 * columns and shows or hides the advanced filter panel, depending on whether the "adv"
 * query-string key is present. The same key is read again by the row-selection and navigation
 * handlers, so the chosen mode carries over to the details, archive and settings pages. The export
 * buttons query the traces again with the current filter controls and write each one back through
 * LoggingManager under a "XMLFile" or "FlatFile" category.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web.UI;
using System.Web.UI.WebControls;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Core;

using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.WebClient.BusinessLogic;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class DiagnosticSummary : PersistentStateBasePage
    {
        /// <summary>
        /// Holds the sort column and direction in one string, used by UpdateButton_Click and
        /// ExportToFile. It contains a space, so SimpleTraceGrid_RowCreated splits it into
        /// "TimeStamp" and "DESC" and draws a down arrow on the time stamp column.
        /// </summary>
        private const string sortExpressionTag = "TimeStamp DESC";

        #region Page Event Handlers

        /// <summary>
        /// Allow themes to be dynamically assigned
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Page_Load is attached to the Load event here by hand, so it runs for every request
            // once pre-initialisation has finished.
            this.Load += new System.EventHandler(Page_Load);
        }

        /// <summary>
        /// Gates access, localises the page and, on first load only, configures the grid and the
        /// advanced panel; any exception is logged at Error level and passed to ReportError.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                //only show page if current user is diagnostic user or administration user with no diagnostic account defined
                string diagnosticUser = WebController.GetSystemSetting("DiagnosticAccount");

                // Both names are lower-cased, so the match ignores case; "Diag" and "diag" are
                // treated as the same account.
                if (!(this.Page.User.Identity.Name.ToLower().Equals(diagnosticUser.ToLower())))
                {
                    // A user who is not the diagnostic account stays only as a SuperAdmin, and
                    // only when no diagnostic account is configured; every other user is sent to
                    // the home page.
                    if (!(SessionState.SelectedRole == UserRole.SuperAdmin && String.IsNullOrEmpty(diagnosticUser)))
                    {
                        WebController.Home();
                    }
                }

                // Runs on postbacks too, so the labels are set again on every request rather than
                // only on the first one.
                SetUpLocalisedStrings();

                if (!IsPostBack)
                {
                    // The columns are added on the first request only, because the grid restores
                    // its column collection from view state on postback; adding them again would
                    // duplicate them.
                    SetUpGridColumns();
                    TracePresentationManager.InvalidateCache();


                    // Only the presence of "adv" matters, not its value: "?adv=0" still opens the
                    // advanced view.
                    if (Request.QueryString["adv"] != null)
                    {
                        PanelAdvanced.Visible = true;
                        AdvancedScreenDivider.Visible = true;
                        LinkButtonBasic.Visible = true;
                        LinkButtonAdvanced.Visible = false;
                    }
                    else
                    {
                        PanelAdvanced.Visible = false;
                        AdvancedScreenDivider.Visible = false;
                        LinkButtonBasic.Visible = false;
                        LinkButtonAdvanced.Visible = true;
                    }
                }

                // The sub-menu entries are added on every request, postbacks included.
                AddSubMenuItem(LocalizationHelper.GetStringResource("SETTINGS"), this.LinkButtonSettings_Click);
                AddSubMenuItem(LocalizationHelper.GetStringResource("ARCHIVE"), this.LinkButtonArchive_Click);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        #endregion Page Event Handlers

        #region Grid Event Handlers

        /// <summary>
        /// Handles the SelectedIndexChanged event of the SimpleTraceGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void SimpleTraceGrid_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (SimpleTraceGrid.SelectedDataKey != null)
                {
                    // The selected row's data key must hold a boxed long. Any other type makes
                    // this cast throw, and the catch block below reports it.
                    long traceId = (long) SimpleTraceGrid.SelectedDataKey.Value;

                    // Mode comes from the query string, so the details page opens in the same
                    // basic or advanced view.
                    bool isAdvanced = false;
                    if (Request.QueryString["adv"] != null)
                    {
                        isAdvanced = true;
                    }
                    WebController.RenderDiagnosticDetails(traceId, isAdvanced, this);
                }
            }
            catch (Exception ex)
            {
                // A ThreadAbortException, as raised when ASP.NET ends a request mid-handler, is
                // not logged but is still passed to ReportError.
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                }
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Fires for every row type, header included, so each cell of every row gets the same grey
        /// border.
        /// </summary>
        protected void SimpleTraceGridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            //Add border to all cell in row
            foreach (TableCell c in e.Row.Cells)
            {
                c.Attributes.Add("style", "border: 1px solid #999999;");
            }


        }

        /// <summary>
        /// When the header row is created, finds the current sort column and direction and appends
        /// an arrow image to that column's header link.
        /// </summary>
        protected void SimpleTraceGrid_RowCreated(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    // The sort expression holds either a column name and a direction separated by
                    // a space, as set by UpdateButton_Click, or just the column name after a
                    // header click.
                    string sortExpression = SimpleTraceGrid.SortExpression;

                    string gridSortBy;
                    SortDirection gridSortDir;
                    

                    // Example: for "TimeStamp DESC" the space is at index 9, giving gridSortBy
                    // "TimeStamp" and suffix "DESC". Any suffix other than exactly "ASC" counts as
                    // descending.
                    int iIndex = sortExpression.IndexOf(" ");
                    if (-1 != iIndex)
                    {
                        gridSortBy = sortExpression.Substring(0, sortExpression.IndexOf(" "));
                        string s = sortExpression.Substring(sortExpression.IndexOf(" ") + 1);
                        if (s.Equals("ASC"))
                            gridSortDir = SortDirection.Ascending;
                        else
                            gridSortDir = SortDirection.Descending;
                    }
                    else
                    {
                        // With no space, the direction is taken from the grid's own SortDirection
                        // instead.
                        gridSortBy = sortExpression;
                        gridSortDir = SimpleTraceGrid.SortDirection;
                    }

                    //Add an image to the gridview header if the column is our sorted column
                    foreach (TableCell tc in e.Row.Cells)
                    {
                        if (tc.HasControls())
                        {
                            //Cast to a LinkButton - it could be something else!
                            if (tc.Controls[0] is LinkButton lnkBtn)
                            {
                                Image img = new Image();
                                // Builds "~/images/icon_up.gif" or "~/images/icon_down.gif" from
                                // the resolved direction.
                                img.ImageUrl = "~/images/icon_" +
                                (gridSortDir == SortDirection.Ascending ? "up" : "down") + ".gif";

                                // A sortable header link carries its column's SortExpression as
                                // CommandArgument, so only the column whose expression equals
                                // gridSortBy gets the arrow.
                                if (gridSortBy == lnkBtn.CommandArgument)
                                {
                                    tc.Controls.Add(new LiteralControl("&nbsp;"));
                                    tc.Controls.Add(img);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exc.ToString());
                WebController.ReportError(exc);
            }
        }

        /// <summary>
        /// Initiate the sort of results
        /// </summary>
        /// <param name="sender">The object that initiated the event</param>
        /// <param name="e">Arguments sent with this event</param>
        protected void UpdateButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing Ascending leaves the expression as written, so "TimeStamp DESC" is the
                // sort the grid applies. Sorting also rebinds the grid, which picks up the current
                // filter values.
                SimpleTraceGrid.Sort(sortExpressionTag, SortDirection.Ascending);
            }
            catch (Exception exc)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exc.ToString());
                WebController.ReportError(exc);
            }
        }

        #endregion Grid Event Handlers

        #region Link Button Callbacks

        /// <summary>
        /// Redirects the user to the basic Diagnostic Summary page
        /// </summary>
        /// <param name="sender">Ignored</param>
        /// <param name="e">Ignored</param>
        protected void LinkButtonBasic_Click(object sender, EventArgs e)
        {
            // False selects the basic view of this page.
            WebController.RenderDiagnosticSummary(false);
        }

        /// <summary>
        /// Redirects the user to the advanced Diagnostic Summary page
        /// </summary>
        /// <param name="sender">Ignored</param>
        /// <param name="e">Ignored</param>
        protected void LinkButtonAdvanced_Click(object sender, EventArgs e)
        {
            // True selects the advanced view of this page.
            WebController.RenderDiagnosticSummary(true);
        }

        /// <summary>
        /// Redirects the user to the Archive page
        /// </summary>
        /// <param name="sender">Ignored</param>
        /// <param name="e">Ignored</param>
        protected void LinkButtonArchive_Click(object sender, EventArgs e)
        {
            bool isAdvanced = false;
            // Keeps the current mode when moving to the archive page, using the same presence test
            // on "adv".
            if (Request.QueryString["adv"] != null)
            {
                isAdvanced = true;
            }
            WebController.RenderDiagnosticArchive(isAdvanced, this);
        }

        /// <summary>
        /// Redirects the user to the Diagnostic Settings page
        /// </summary>
        /// <param name="sender">Ignored</param>
        /// <param name="e">Ignored</param>
        protected void LinkButtonSettings_Click(object sender, EventArgs e)
        {
            bool isAdvanced = false;
            // Keeps the current mode when moving to the settings page.
            if (Request.QueryString["adv"] != null)
            {
                isAdvanced = true;
            }
            WebController.RenderDiagnosticSettings(isAdvanced, this);
        }

        #endregion Link Button Callbacks

        #region Button Callbacks

        /// <summary>
        /// Exports the filtered traces with the "XMLFile" category. Failures are logged at Critical
        /// level, not Error as in the other handlers.
        /// </summary>
        protected void ButtonExportXML_Click(object sender, EventArgs e)
        {
            try
            {
                this.ExportToFile("XMLFile");
            }
            catch (Exception exc)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, exc.ToString());
                WebController.ReportError(exc);
            }
        }

        /// <summary>
        /// Same as the XML export, but the entries are written with the "FlatFile" category.
        /// </summary>
        protected void ButtonExport_Click(object sender, EventArgs e)
        {
            try
            {
                this.ExportToFile("FlatFile");
            }
            catch (Exception exc)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, exc.ToString());
                WebController.ReportError(exc);
            }
        }

        #endregion Button Callbacks

        #region Properties

        public override int HelpPageID
        {
            // Fixed help topic number for this page, supplied to the base page through the
            // override.
            get { return 12013; }
        }

        #endregion Properties

        #region Helper Routines

        /// <summary>
        /// Add column definitions to the Trace view results
        /// </summary>
        private void SetUpGridColumns()
        {
            // Add the type column
            BoundField typeColumn = new BoundField();
            // DataField and SortExpression share a name, so the header link's CommandArgument
            // matches gridSortBy in SimpleTraceGrid_RowCreated.
            typeColumn.DataField = "Category";
            typeColumn.SortExpression = "Category";
            typeColumn.ItemStyle.Wrap = true;
            typeColumn.HeaderText = LocalizationHelper.GetStringResource("TYPE");
            SimpleTraceGrid.Columns.Add(typeColumn);

            // Add the source column
            BoundField sourceColumn = new BoundField();
            sourceColumn.DataField = "Source";
            sourceColumn.SortExpression = "Source";
            sourceColumn.ItemStyle.Wrap = true;
            sourceColumn.HeaderText = LocalizationHelper.GetStringResource("SOURCE");
            SimpleTraceGrid.Columns.Add(sourceColumn);

            // Add the machine column
            BoundField machineColumn = new BoundField();
            machineColumn.DataField = "MachineName";
            machineColumn.SortExpression = "MachineName";
            machineColumn.ItemStyle.Wrap = true;
            machineColumn.HeaderText = LocalizationHelper.GetStringResource("MACHINE");
            SimpleTraceGrid.Columns.Add(machineColumn);

            // Add the user column
            BoundField usernameColumn = new BoundField();
            usernameColumn.DataField = "Username";
            usernameColumn.SortExpression = "Username";
            usernameColumn.ItemStyle.Wrap = true;
            usernameColumn.HeaderText = LocalizationHelper.GetStringResource("USERNAME");
            SimpleTraceGrid.Columns.Add(usernameColumn);

            // Add the time stamp column
            BoundField messageTimeColumn = new BoundField();
            // "TimeStamp" is the column named in sortExpressionTag, so this column shows the arrow
            // after an update or on the default sort.
            messageTimeColumn.DataField = "TimeStamp";
            messageTimeColumn.SortExpression = "TimeStamp";
            messageTimeColumn.ItemStyle.Wrap = true;
            messageTimeColumn.HeaderText = LocalizationHelper.GetStringResource("TIME_STAMP");
            SimpleTraceGrid.Columns.Add(messageTimeColumn);

            // Add the description column, clickable for details
            ButtonField buttonColumn = new ButtonField();
            // The "Select" command makes a click on the description select the row, which raises
            // SimpleTraceGrid_SelectedIndexChanged and opens the details page.
            buttonColumn.ButtonType = ButtonType.Link;
            buttonColumn.DataTextField = "Description";
            buttonColumn.CommandName = "Select";
            buttonColumn.ItemStyle.Wrap = true;
            buttonColumn.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
            buttonColumn.HeaderText = LocalizationHelper.GetStringResource("DESCRIPTION");
            SimpleTraceGrid.Columns.Add(buttonColumn);
        }

        /// <summary>
        /// Set up various labels with localised strings
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            //Static Strings
            LinkButtonAdvanced.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_67");
            LinkButtonBasic.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_68");

            LabelInstructionsHeader.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_15");
            TextBoxInformation.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_4");

            critCheckBox.Text = LocalizationHelper.GetStringResource("CRITICAL_ERRORS");
            errCheckBox.Text = LocalizationHelper.GetStringResource("ALL_ERRORS");
            warCheckBox.Text = LocalizationHelper.GetStringResource("WARNINGS");
            infoCheckBox.Text = LocalizationHelper.GetStringResource("INFORMATION");
            verbCheckBox.Text = LocalizationHelper.GetStringResource("VERBOSE_INFORMATION");

            // Each field label is its own resource followed by the shared SEPERATOR resource.
            LabelSourceName.Text = LocalizationHelper.GetStringResource("SOURCE") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelQuantity.Text = LocalizationHelper.GetStringResource("QUANTITY") + LocalizationHelper.GetStringResource("SEPERATOR");

            LabelMachine.Text = LocalizationHelper.GetStringResource("MACHINE") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelActivityName.Text = LocalizationHelper.GetStringResource("ACTIVITY_NAME") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelSearch.Text = LocalizationHelper.GetStringResource("SEARCH") + LocalizationHelper.GetStringResource("SEPERATOR");

            UpdateButton.Text = LocalizationHelper.GetStringResource("UPDATE");

            PanelDiagnosticTraceConfiguration.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_16");
            PanelDiagnosticTraceEntries.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_17");

            TextBoxWatermarkExtender1.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_9");

            // Shown in place of rows when the data source returns no traces.
            SimpleTraceGrid.EmptyDataText = LocalizationHelper.GetStringResource("INFO_MESSAGE_5");

        }

        /// <summary>
        /// Writes every trace matching the current filters back into the log under the given
        /// category; the placeholder entry is skipped.
        /// </summary>
        private void ExportToFile(string traceCategory)
        {
            // Uses the same filter controls and sort as the grid. int.Parse throws a
            // FormatException on empty or non-numeric quantity text, and the calling button
            // handler reports it.
            System.Collections.IEnumerable traceList = TracePresentationManager.GetTraces(
                                   traceSourceList.SelectedValue,
                                   verbCheckBox.Checked,
                                   infoCheckBox.Checked,
                                   critCheckBox.Checked,
                                   errCheckBox.Checked,
                                   warCheckBox.Checked,
                                   machineNameList.SelectedValue,
                                   activityNameList.SelectedValue,
                                   int.Parse(TextBoxQuantity.Text),
                                   TextBoxSearch.Text,
                                   sortExpressionTag);

            // A null result exports nothing.
            if (traceList != null)
            {
                // This localised text is compared with each trace's Category so that the
                // placeholder entry is not written out.
                string diagnosticInfo = LocalizationHelper.GetStringResource("INFO_MESSAGE_13");
                foreach (Galdevia.SBCC.Diagnostics.Trace trace in traceList)
                {

                    // The 'No Summary Entries Available' trace should be filtered out!
                    if (!trace.Category.Equals(diagnosticInfo))
                    {
                        // The trace's Category text becomes the TraceEventType level of the
                        // written entry.
                        TraceEventType level = ParseEnum.Parse<TraceEventType>(trace.Category);
                        IDictionary<string, string> extendedTraceData = trace.ExtendedProperties;
                        // Stays null when the trace has no extended properties, and null is then
                        // passed on to ForceAddEntry.
                        Dictionary<string, object> ed = null;
                        if (null != extendedTraceData)
                        {
                            // The values are copied into a new dictionary because a Dictionary of
                            // strings is not assignable to the Dictionary of objects that
                            // ForceAddEntry takes.
                            ed = new Dictionary<string, object>();
                            foreach (KeyValuePair<string, string> pair in extendedTraceData)
                            {
                                // The source is itself a dictionary, so its keys are unique and
                                // Add will not throw on a duplicate.
                                ed.Add(pair.Key, pair.Value);
                            }
                        }

                        // Use a custom category for XMLFile and FlatFile
                        LoggingManager.Instance.ForceAddEntry(
                                                     level,
                                                     trace.Description,
                                                     ed,
                                                     string.Empty, // links
                                                     new string[0], // keyWords
                                                     traceCategory, // catType
                                                     trace.TraceSource,
                                                     DateTime.Parse(trace.TraceDateTime),
                                                     trace.UserName,
                                                     trace.MachineName);
                    }
                }
            }

        }

        #endregion Helper Routines

    }

}
