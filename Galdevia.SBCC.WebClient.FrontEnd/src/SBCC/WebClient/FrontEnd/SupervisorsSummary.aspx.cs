/*
 * Lists supervisor and wallboard accounts in one grid that can be sorted, paged and filtered, and
 * lets the user delete, modify, open views for or copy each account. Every request rebuilds the
 * grid columns and rebinds the grid from fresh lists. Sort column, sort direction, account filter
 * and the id of a pending delete or copy are kept in ViewState so they survive postbacks. Delete
 * and copy take two steps: a row command stores the target id and opens a modal popup, then that
 * popup's OK handler reads the id back, acts on it and resets it to 0. Both account kinds are
 * wrapped in DisplaySupervisor rows, and the row handlers read cells by the fixed column positions
 * set in SetUpGridColumns.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WebClient;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class SupervisorsSummary : PersistentStateBasePage
    {
        #region Data Objects
        /// <summary>
        /// ViewState keys for the page's persisted state; each private property below reads and
        /// writes exactly one of them.
        /// </summary>
        const string m_sortExpressionStateKey = "SupervisorsGridView_SortExpression";
        const string m_sortDirectionStateKey = "SupervisorsGridView_SortDirection";
        /// <summary>
        /// Used when no sort has been stored yet; it must match one of the sort expression cases in
        /// PopulateGrid.
        /// </summary>
        const string m_defaultSortExpression = "Username";
        const SortDirection m_defaultSortDirection = SortDirection.Ascending;
        /// <summary>
        /// The delete and copy ids live under separate keys, and each handler that sets one resets
        /// the other to m_invalidUserId, so at most one popup action is pending at a time.
        /// </summary>
        const string m_rowDeleteUserIdStateKey = "RowDeletingUserId";
        const string m_rowCopyUserIdStateKey = "RowCopyUserId";
        const string m_currentAccountFilterStateKey = "CurrentAccountFilter";

        /// <summary>
        /// Sentinel meaning no row is pending; the DeleteUserId and CopyUserId getters return it
        /// when nothing is stored, and the OK handlers treat it as a deleted account.
        /// </summary>
        const int m_invalidUserId = 0;

        /// <summary>
        /// Limits on how many accounts may exist before the matching create menu item is hidden;
        /// Page_Load may replace them from app settings on every request.
        /// </summary>
        int m_maxSupervisors = 30;
        int m_maxWallboards = 30;

        const int m_defaultMaxSupervisors = 30;
        const int m_defaultMaxWallboards = 30;

        /// <summary>
        /// Set in Page_Init and read in PopulateGrid to show or hide the two create menu items;
        /// PopulateGrid null-checks them in case Page_Init failed and only logged the error.
        /// </summary>
        LinkButton m_createButton;
        LinkButton m_wallboardUserButton;

        #endregion

        #region Event Handlers

        /// <summary>
        /// Initialize the Page, build the PageHeader Menu items
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Attaching the handlers in PreInit makes them run for this page's Init and Load, so
            // Page_Init creates the menu buttons before Page_Load calls PopulateGrid, which
            // toggles them.
            this.Init += new System.EventHandler(Page_Init);
            this.Load += new System.EventHandler(Page_Load);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // Errors are logged and reported instead of thrown, a pattern every handler on this
            // page repeats.
            try
            {
                // create the menu items
                m_createButton = AddSubMenuItem(LocalizationHelper.GetStringResource("HEADER_TEXT_66"),
                    new System.EventHandler(this.ButtonCreateSupervisor_Click));

                // Both menu items route their clicks to the create handlers below; the returned
                // buttons are kept so PopulateGrid can hide them at the limits.
                m_wallboardUserButton = AddSubMenuItem(LocalizationHelper.GetStringResource("HEADER_TEXT_103"),
                    new System.EventHandler(this.ButtonCreateWallboardUser_Click));

            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Labels and validator texts are reassigned on every load, so any handler that
                // runs later, such as the Copy command, can overwrite them for that response.
                SetUpLocalisedStrings();

                // Password Policy
                PasswordPolicy passwordPolicy = new PasswordPolicy();
                // Feeds the same policy values to the client-side strength indicator that
                // ButtonCopyOK_Click later enforces on the server with DoesPasswordConform.
                PasswordStrengthCtrl.PreferredPasswordLength = passwordPolicy.MinimumLength; 
                PasswordStrengthCtrl.MinimumNumericCharacters = passwordPolicy.MinimumNumerics;
                PasswordStrengthCtrl.MinimumSymbolCharacters = passwordPolicy.MinimumSymbols;
                PasswordStrengthCtrl.RequiresUpperAndLowerCaseCharacters = passwordPolicy.RequireMixedCase;
                PasswordStrengthCtrl.MinimumLowerCaseCharacters = passwordPolicy.MinimumLowerCase;
                PasswordStrengthCtrl.MinimumUpperCaseCharacters = passwordPolicy.MinimumUpperCase;

                // An app setting, when present, overrides the supervisor limit; int.Parse throws
                // on a non-numeric value, which drops into the catch below and skips the grid
                // binding for this request.
                if (ConfigurationManager.AppSettings["A8EA6ED3-8BCE-425d-905E-664B74319C7D"] != null)
                {
                    m_maxSupervisors = int.Parse(ConfigurationManager.AppSettings["A8EA6ED3-8BCE-425d-905E-664B74319C7D"]);
                }
                if (ConfigurationManager.AppSettings["5C71D31B-16ED-4f92-94F2-67B24961C21E"] != null)
                {
                    m_maxWallboards = int.Parse(ConfigurationManager.AppSettings["5C71D31B-16ED-4f92-94F2-67B24961C21E"]);
                }

                // Columns are cleared and rebuilt on every request, so the column indexes used by
                // the row handlers stay fixed regardless of postback state.
                SetUpGridColumns();
                // The dropdown is filled only on the first request; on postbacks its items and
                // selection come back from ViewState, and filling it again would duplicate the
                // entries.
                if (!IsPostBack)
                {
                    PopulateFilterAccountsDropdown();
                }
                // The grid is rebound on every load, including postbacks, using the sort and
                // filter stored in ViewState; event handlers that change that state bind it again
                // afterwards.
                PopulateGrid();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void SupervisorsGridView_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            // add a border to each cell
            foreach (TableCell tc in e.Row.Cells)
            {
                // Runs for every row type, header and footer included, so all cells get the same
                // inline border.
                tc.Attributes.Add("style", "border: 1px solid #999999;");
            }

            // format the row if this is a wallboard (i.e. empty self-administer column)
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Column index 7 is the self-administer column (DisplaySelfAdministrateViews),
                // which is empty only for wallboard rows; an empty BoundField renders as "&nbsp;",
                // so both forms must be tested. Adding or reordering columns in SetUpGridColumns
                // moves this index.
                if (e.Row.Cells[7].Text == string.Empty || e.Row.Cells[7].Text == "&nbsp;")
                {
                    // Cells 11 and 12 hold the Views and Copy buttons, so wallboard rows cannot
                    // open supervisor views or be copied; Modify (cell 10) stays enabled because
                    // RowCommand routes wallboards to their own details page.
                    e.Row.Cells[11].Enabled = false;
                    e.Row.Cells[12].Enabled = false;
                }
                else
                {
                    // Enabled is set explicitly in both branches so a row never keeps the other
                    // account kind's state.
                    e.Row.Cells[11].Enabled = true;
                    e.Row.Cells[12].Enabled = true;
                }
            }
        }

        protected void SupervisorsGridView_PageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            try
            {
                e.Cancel = false;
                // The grid's data source is not kept between requests, so the new page index only
                // takes effect once PopulateGrid binds again.
                this.SupervisorsGridView.PageIndex = e.NewPageIndex;
                this.PopulateGrid();
                // Clearing the selection keeps a highlighted row from landing on an unrelated
                // account on the new page.
                this.SupervisorsGridView.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void SupervisorsGridView_Sorting(Object sender, GridViewSortEventArgs e)
        {
            try
            {
                // Clicking the current sort column flips its direction, and clicking any other
                // column starts ascending; for example, Username ascending clicked again gives
                // Username descending, while clicking FullName then gives FullName ascending.
                if (e.SortExpression == this.SortExpression)
                {
                    if (this.SortDirection == SortDirection.Ascending)
                    {
                        e.SortDirection = SortDirection.Descending;
                    }
                    else
                    {
                        e.SortDirection = SortDirection.Ascending;
                    }
                }
                else
                {
                    e.SortDirection = SortDirection.Ascending;
                }

                // The choice is stored before binding so that RowCreated, which runs during the
                // bind, draws the arrow for the new column and direction.
                this.SortExpression = e.SortExpression;
                this.SortDirection = e.SortDirection;
                // Sorting returns to the first page, because the old page index would show an
                // arbitrary slice of the reordered list.
                this.SupervisorsGridView.PageIndex = 0;
                this.SupervisorsGridView.SelectedIndex = -1;

                // The event values are passed directly, though they match what the properties just
                // stored.
                this.PopulateGrid(e.SortExpression, e.SortDirection);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void SupervisorsGridView_RowCreated(Object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    // Read once before the loop, since every header cell is tested against the
                    // same stored sort.
                    string sortExpression = this.SortExpression;
                    SortDirection sortDirection = this.SortDirection;

                    foreach (TableCell tableCell in e.Row.Cells)
                    {
                        if (tableCell.HasControls())
                        {
                            // In a sortable header, the first control of a sortable column is its
                            // sort LinkButton, whose CommandArgument holds that column's
                            // SortExpression; columns without one, such as the blank delete
                            // header, have no LinkButton and are skipped.
                            LinkButton linkButton = tableCell.Controls[0] as LinkButton;

                            if (linkButton != null)
                            {
                                Image img = new Image();

                                // The image is built for every sortable cell but added only to the
                                // cell whose sort expression matches the stored one, so just one
                                // arrow appears.
                                if (sortDirection == SortDirection.Ascending)
                                {
                                    img.ImageUrl = "~/images/icon_" + "up" + ".gif";
                                }
                                else
                                {
                                    img.ImageUrl = "~/images/icon_" + "down" + ".gif";
                                }

                                if (sortExpression == linkButton.CommandArgument)
                                {
                                    tableCell.Controls.Add(new LiteralControl("&nbsp;"));
                                    tableCell.Controls.Add(img);
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void SupervisorsGridView_RowDeleting(Object sender, GridViewDeleteEventArgs e)
        {
            // Cancelling keeps the GridView from running a delete itself; the real delete happens
            // only in ButtonConfirmOK_Click after the user confirms.
            e.Cancel = true;  //Prevent the row from actually being deleted

            try
            {
                // Selecting the row matters beyond highlighting: ButtonConfirmOK_Click reads the
                // account type from the selected row to choose between supervisor and wallboard
                // deletion.
                this.SupervisorsGridView.SelectedIndex = e.RowIndex;

                if (this.SupervisorsGridView.Rows[e.RowIndex].Cells.Count > 0)
                {
                    DataKey key = this.SupervisorsGridView.DataKeys[e.RowIndex];
                    if (key != null)
                    {
                        ScriptManager sMgr = ScriptManager.GetCurrent(this);
                        if (sMgr != null)
                        {
                            sMgr.SetFocus(ButtonConfirmOK);
                        }

                        this.PopUpConfirmDelete.Show();
                        // The row's data key is parsed as the user id to delete; the copy id is
                        // cleared so only the delete is pending.
                        this.DeleteUserId = Int32.Parse(key.Value.ToString());
                        this.CopyUserId = m_invalidUserId;
                        // Cell 2 is the Username column, shown in the confirmation popup.
                        this.LabelDeleteSupervisorName.Text = this.SupervisorsGridView.Rows[e.RowIndex].Cells[2].Text.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void SupervisorsGridView_RowCommand(Object sender, GridViewCommandEventArgs e)
        {
            try
            {
                if (e.CommandName == "Modify")
                {
                    // For a ButtonField, CommandArgument carries the clicked row's index on the
                    // current page, which is also the index into DataKeys and Rows.
                    this.SupervisorsGridView.SelectedIndex = int.Parse(e.CommandArgument.ToString());

                    DataKey key = this.SupervisorsGridView.DataKeys[SupervisorsGridView.SelectedIndex];
                    if (key != null)
                    {
                        int id = Int32.Parse(key.Value.ToString());

                        // Cell 1 holds the AccountType enum name bound from DisplaySupervisor, so
                        // comparing against the enum's ToString picks the details page to open;
                        // any other text is reported as a deleted account.
                        if (AccountType.Supervisor.ToString() == this.SupervisorsGridView.Rows[SupervisorsGridView.SelectedIndex].Cells[1].Text)
                        {
                            WebController.RenderSupervisorDetails(id, this);
                        }
                        else if (AccountType.Wallboard.ToString() == this.SupervisorsGridView.Rows[SupervisorsGridView.SelectedIndex].Cells[1].Text)
                        {
                            WebController.RenderWallboardDetails(id, this);
                        }
                        else
                        {
                            this.FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_45");
                            LoggingManager.Instance.AddEntry(TraceEventType.Information, "SupervisorSummary failed", "Reason", "Account has been deleted");
                        }

                        // Rebinding refreshes the list in case the account set changed since the
                        // page was rendered.
                        this.PopulateGrid();
                    }
                }
                else if (e.CommandName == "Views")
                {
                    this.SupervisorsGridView.SelectedIndex = int.Parse(e.CommandArgument.ToString());

                    DataKey key = this.SupervisorsGridView.DataKeys[SupervisorsGridView.SelectedIndex];
                    if (key != null)
                    {
                        string uIdText = key.Value.ToString();
                        // Only supervisors reach this branch in normal use, because RowDataBound
                        // disables the Views cell on wallboard rows.
                        WebController.RenderSupervisorFirstView(Int32.Parse(uIdText), this);
                    }
                }
                else if (e.CommandName == "Copy")
                {
                    this.SupervisorsGridView.SelectedIndex = int.Parse(e.CommandArgument.ToString());

                    if (this.SupervisorsGridView.Rows[SupervisorsGridView.SelectedIndex].Cells.Count > 0)
                    {
                        DataKey key = this.SupervisorsGridView.DataKeys[SupervisorsGridView.SelectedIndex];
                        if (key != null)
                        {
                            // Stores the source account's id for ButtonCopyOK_Click and clears any
                            // pending delete id.
                            this.CopyUserId = Int32.Parse(key.Value.ToString());
                            this.DeleteUserId = m_invalidUserId;
                            // Replaces the plain header set by SetUpLocalisedStrings with header
                            // plus the source username from cell 2; the tooltip repeats it in
                            // full.
                            this.LabelCopySupervisor.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_22")
                                + " - " + this.SupervisorsGridView.Rows[SupervisorsGridView.SelectedIndex].Cells[2].Text;
                            this.LabelCopySupervisor.ToolTip = LabelCopySupervisor.Text;
                            // The fields are emptied so values typed for an earlier copy do not
                            // carry over into this popup.
                            this.TextBoxCopyName.Text = string.Empty;
                            this.TextBoxEmail.Text = string.Empty;
                            this.TextBoxFullName.Text = string.Empty;

                            ScriptManager sMgr = ScriptManager.GetCurrent(this);
                            if (sMgr != null)
                            {
                                // Focus goes to the new-name box when a ScriptManager is on the
                                // page; GetCurrent returns null otherwise.
                                sMgr.SetFocus(TextBoxCopyName);
                            }
                            this.PopUpCopySupervisor.Show();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // If it is a thread abort exception then we don't have to log it as this is
                // as part of .net framework (Response.Redirect uses this method)
                if (!(ex is ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                }

                WebController.ReportError(ex);
            }
        }

        protected void ButtonCreateSupervisor_Click(Object sender, System.EventArgs e)
        {
            try
            {
                WebController.RenderCreateSupervisor(this);
            }
            catch (Exception ex)
            {
                // If it is a thread abort exception then we don't have to log it as this is
                // as part of .net framework (Response.Redirect uses this method)
                if (!(ex is ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                }
                WebController.ReportError(ex);
            }
        }

        protected void ButtonCreateWallboardUser_Click(Object sender, System.EventArgs e)
        {
            try
            {
                WebController.RenderCreateWallboardUser(this);
            }
            catch (Exception ex)
            {
                // If it is a thread abort exception then we don't have to log it as this is
                // as part of .net framework (Response.Redirect uses this method)
                if (!(ex is ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                }
                WebController.ReportError(ex);
            }
        }

        protected void ButtonCopyOK_Click(Object sender, EventArgs e)
        {
            try
            {
                PasswordPolicy passwordPolicy = new PasswordPolicy();
                // The server applies the password policy here, whatever the client-side strength
                // indicator showed.
                if (passwordPolicy.DoesPasswordConform(Password.Text))
                {
                    // Rejects a name with leading or trailing whitespace: " bob" trimmed is "bob",
                    // which differs from the input, so the invalid-username message is shown.
                    if (this.TextBoxCopyName.Text.Trim().Equals(TextBoxCopyName.Text))
                    {
                        int suId = this.CopyUserId;

                        // A zero id means no copy is pending, which is reported the same way as a
                        // deleted account.
                        if (suId != m_invalidUserId)
                        {
                            Supervisor supervisor = WebController.GetSupervisor(suId);
                            // A null result means the source account no longer exists.
                            if (supervisor != null)
                            {
                                // The new account is built on a deep clone, so the instance
                                // returned by GetSupervisor is left unchanged while username,
                                // hashed password, email and full name are replaced.
                                supervisor = ObjectContractSerializer<Supervisor>.DeepClone(supervisor);
                                supervisor.Username = TextBoxCopyName.Text;
                                supervisor.Password = VerifyDataManager.HashData(Password.Text);
                                supervisor.Email = TextBoxEmail.Text;
                                supervisor.FullName = TextBoxFullName.Text;

                                // The new account gets the same hunt group ids and view names as
                                // the source; templateIds stays empty.
                                List<int> huntGroupIds = new List<int>();
                                List<int> templateIds = new List<int>();

                                // get the details of the huntgroups assigned to the supervisor that is being copied                                
                                var hgs = WebController.GetHuntGroupsForSupervisor(suId, false);

                                foreach (HuntGroup hg in hgs)
                                {
                                    huntGroupIds.Add(hg.HuntGroupId);
                                }

                                // get the details of the views assigned to the supervisor that is being copied
                                List<string> viewNames = new List<string>();

                                SupervisorViewsCollection views = WebController.GetViewsForSupervisor(suId);

                                // Views may come back null, in which case the copy simply has no
                                // views.
                                if (views != null)
                                {
                                    foreach (SupervisorView view in views)
                                    {
                                        viewNames.Add(view.Name);
                                    }
                                }

                                string errorMessage;
                                // On failure the error text returned by CreateSupervisor is shown
                                // as is; on success the grid is rebound so the new account
                                // appears.
                                if (WebController.CreateSupervisor(supervisor, templateIds, huntGroupIds, viewNames, out errorMessage))
                                {
                                    this.PopulateGrid();
                                }
                                else
                                {
                                    FailureText.Text = errorMessage;
                                }
                                // The hash held on the clone is passed to SecureClearString and
                                // the reference dropped, whether or not creation succeeded.
                                SecurityCommon.SecureClearString(supervisor.Password);
                                supervisor.Password = null;
                            }
                            else
                            {
                                this.FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_45");
                                LoggingManager.Instance.AddEntry(TraceEventType.Information, "SupervisorSummary failed", "Reason", "Account has been deleted");
                            }

                            // The pending copy id is reset after any attempt, so a second click on
                            // OK reports a deleted account instead of copying again.
                            this.CopyUserId = m_invalidUserId;
                        }
                        else
                        {
                            this.FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_45");
                            LoggingManager.Instance.AddEntry(TraceEventType.Information, "SupervisorSummary failed", "Reason", "Account has been deleted");
                        }
                    }
                    else
                    {
                        this.FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_51");
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "SupervisorSummary failed", "Username", TextBoxCopyName.Text, "Reason", "Invalid username");
                    }
                }
                else
                {
                    // The policy's ToString text is appended to the error so the user sees the
                    // rules the password broke.
                    FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_9") + passwordPolicy.ToString();
                    LoggingManager.Instance.AddEntry(TraceEventType.Information, "SupervisorSummary failed", "Username", TextBoxCopyName.Text, "Reason", "Invalid new password");
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void ButtonConfirmOK_Click(Object sender, EventArgs e)
        {
            try
            {
                int userId = this.DeleteUserId;
                if (userId != m_invalidUserId)
                {
                    // Uses the row selected in RowDeleting; cell 1 holds the account type name,
                    // which picks the delete call for that account kind.
                    if (AccountType.Supervisor.ToString() == this.SupervisorsGridView.Rows[SupervisorsGridView.SelectedIndex].Cells[1].Text)
                    {
                        WebController.DeleteSupervisor(userId);
                    }
                    else if (AccountType.Wallboard.ToString() == this.SupervisorsGridView.Rows[SupervisorsGridView.SelectedIndex].Cells[1].Text)
                    {
                        WebController.DeleteWallboardUser(userId);
                    }
                    else
                    {
                        this.FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_45");
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "SupervisorSummary failed", "Reason", "Account has been deleted");
                    }

                    // Rebinding shows the list without the deleted account, after which the
                    // selection and pending id are reset so a repeated click cannot delete again.
                    this.PopulateGrid();

                    this.SupervisorsGridView.SelectedIndex = -1;
                    this.DeleteUserId = m_invalidUserId;
                }
                else
                {
                    this.FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_45");
                    LoggingManager.Instance.AddEntry(TraceEventType.Information, "SupervisorSummary failed", "Reason", "Account has been deleted");
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void DDLFilterTasks_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The dropdown index is cast straight to the enum, so item order must match
                // AccountFilter: index 2, for example, becomes Wallboards.
                this.CurrentAccountFilter = (AccountFilter)DDLFilterTasks.SelectedIndex;
                // Filtering changes the row count, so paging and selection restart from the top.
                this.SupervisorsGridView.PageIndex = 0;
                this.SupervisorsGridView.SelectedIndex = -1;
                this.PopulateGrid();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        #endregion

        #region Public Properties

        public override int HelpPageID
        {
            get
            {
                return 1038;
            }
        }

        #endregion

        #region Private Properties

        private string SortExpression
        {
            get
            {
                // Falls back to Username when nothing is stored, which is the case on the first
                // request.
                if (ViewState[m_sortExpressionStateKey] != null)
                {
                    return (ViewState[m_sortExpressionStateKey].ToString());
                }
                else
                {
                    return m_defaultSortExpression;
                }
            }
            set
            {
                ViewState[m_sortExpressionStateKey] = value;
            }
        }

        private SortDirection SortDirection
        {
            get
            {
                if (ViewState[m_sortDirectionStateKey] != null)
                {
                    // Stored as the enum's integer value and parsed back; with nothing stored it
                    // defaults to ascending.
                    return ((SortDirection)(Int32.Parse(ViewState[m_sortDirectionStateKey].ToString())));
                }
                else
                {
                    return m_defaultSortDirection;
                }
            }
            set
            {
                ViewState[m_sortDirectionStateKey] = (Int32)value;
            }
        }

        private int DeleteUserId
        {
            get
            {
                // Stored as a string and parsed back; with nothing stored it returns
                // m_invalidUserId, meaning no delete is pending.
                if (ViewState[m_rowDeleteUserIdStateKey] != null)
                {
                    return Int32.Parse(ViewState[m_rowDeleteUserIdStateKey].ToString());
                }
                else
                {
                    return m_invalidUserId;
                }
            }
            set
            {
                ViewState[m_rowDeleteUserIdStateKey] = value.ToString();
            }
        }

        private int CopyUserId
        {
            get
            {
                // Same storage scheme as DeleteUserId; 0 means no copy is pending.
                if (ViewState[m_rowCopyUserIdStateKey] != null)
                {
                    return Int32.Parse(ViewState[m_rowCopyUserIdStateKey].ToString());
                }
                else
                {
                    return m_invalidUserId;
                }
            }
            set
            {
                ViewState[m_rowCopyUserIdStateKey] = value.ToString();
            }
        }

        private AccountFilter CurrentAccountFilter
        {
            get
            {
                if (ViewState[m_currentAccountFilterStateKey] != null)
                {
                    // Stored as the enum name and parsed back by name; defaults to All, matching
                    // the dropdown's initial selection.
                    return ((AccountFilter)Enum.Parse(typeof(AccountFilter), ViewState[m_currentAccountFilterStateKey].ToString()));
                }
                else
                {
                    return AccountFilter.All;
                }
            }
            set
            {
                ViewState[m_currentAccountFilterStateKey] = value.ToString();
            }
        }

        #endregion

        #region Public Classes and Enums

        /// <summary>
        /// The enum names are what the type column shows and what RowCommand and
        /// ButtonConfirmOK_Click compare cell text against, so renaming a member changes that
        /// matching.
        /// </summary>
        public enum AccountType
        {
            Supervisor,
            Wallboard
        }

        public enum AccountFilter
        {
            All,         // do not change the order of these filter options
            Supervisors, // as they are used in the drop-down on this page
            Wallboards
        }

        /// <summary>
        /// One row type for the grid that holds either account kind, flattening booleans into
        /// localized display strings so every column binds and sorts as text.
        /// </summary>
        public class DisplaySupervisor : Supervisor
        {
            public AccountType m_accountType;
            private string m_selfAdministrateViews;
            private string m_resetStatistics;
            private string m_loggedIn;
            private string m_ForceAgentState;

            public DisplaySupervisor(Supervisor supervisor) : base()
            {
                // The base parameterless constructor runs first, then the shown fields are copied
                // from the source supervisor.
                this.AccountType = AccountType.Supervisor;

                this.UserId = supervisor.UserId;
                this.Username = supervisor.Username;
                this.FullName = supervisor.FullName;
                this.Extension = supervisor.Extension;
                this.CreateDate = supervisor.CreateDate;

                // Each boolean is mapped to a localized true or false string; these strings are
                // what the grid shows and what PopulateGrid sorts on.
                if (supervisor.ForceAgentState == true)
                {
                    this.DisplayForceAgentState = LocalizationHelper.GetStringResource("SELF_ADMIN_TRUE");
                }
                else
                {
                    this.DisplayForceAgentState = LocalizationHelper.GetStringResource("SELF_ADMIN_FALSE");
                }

                if (supervisor.SelfAdministrateViews == true)
                {
                    this.DisplaySelfAdministrateViews = LocalizationHelper.GetStringResource("SELF_ADMIN_TRUE");
                }
                else
                {
                    this.DisplaySelfAdministrateViews = LocalizationHelper.GetStringResource("SELF_ADMIN_FALSE");
                }
                if (supervisor.ResetStatistics == true)
                {
                    this.DisplayResetStatistics = LocalizationHelper.GetStringResource("SELF_ADMIN_TRUE");
                }
                else
                {
                    this.DisplayResetStatistics = LocalizationHelper.GetStringResource("SELF_ADMIN_FALSE");
                }
                if (supervisor.LoggedIn == true)
                {
                    this.DisplayLoggedIn = LocalizationHelper.GetStringResource("LOGGED_IN_TRUE");
                }
                else
                {
                    this.DisplayLoggedIn = LocalizationHelper.GetStringResource("LOGGED_IN_FALSE");
                }

            }

            /// <summary>
            /// Wallboards have no full name, extension, self-administer or reset-statistics value,
            /// so those are set empty; the empty self-administer text is what RowDataBound uses to
            /// spot wallboard rows.
            /// </summary>
            public DisplaySupervisor(WallboardDefinition wallboard)
            {
                this.AccountType = AccountType.Wallboard;

                this.UserId = wallboard.UserId;
                // The wallboard's name fills the Username column so both kinds sort together by
                // name.
                this.Username = wallboard.WallboardName;
                this.FullName = string.Empty;
                this.Extension = string.Empty;
                this.CreateDate = wallboard.CreateDate;
                this.DisplaySelfAdministrateViews = string.Empty;
                // DisplayForceAgentState is not assigned here, so it stays null for wallboard
                // rows.
                this.DisplayResetStatistics = string.Empty;

                if (wallboard.LoggedIn == true)
                {
                    this.DisplayLoggedIn = LocalizationHelper.GetStringResource("LOGGED_IN_TRUE");
                }
                else
                {
                    this.DisplayLoggedIn = LocalizationHelper.GetStringResource("LOGGED_IN_FALSE");
                }
            }


            public AccountType AccountType
            {
                set { m_accountType = value; }
                get { return m_accountType; }
            }

            public string DisplaySelfAdministrateViews
            {
                set { m_selfAdministrateViews = value; }
                get { return m_selfAdministrateViews; }
            }
            public string DisplayResetStatistics
            {
                set { m_resetStatistics = value; }
                get { return m_resetStatistics; }
            }
            public string DisplayLoggedIn
            {
                set { m_loggedIn = value; }
                get { return m_loggedIn; }
            }
            public string DisplayForceAgentState
            {
                set { m_ForceAgentState = value; }
                get { return m_ForceAgentState; }
            }

        }

        #endregion

        #region Private Methods

        private void SetUpLocalisedStrings()
        {
            // Sets localized text for the grid, both popups and their validators;
            // LabelCopySupervisor is later overwritten per row by the Copy command.
            this.SupervisorsGridView.EmptyDataText = LocalizationHelper.GetStringResource("INFO_MESSAGE_12");
            this.LabelConfirmDelete.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_21");
            this.LabelDeleteSupervisor1.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_2");
            this.LabelDeleteSupervisor2.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_3");
            this.LabelCopySupervisor.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_22");
            this.LabelName.Text = LocalizationHelper.GetStringResource("NAME") + LocalizationHelper.GetStringResource("SEPERATOR");
            this.LabelPassword.Text = LocalizationHelper.GetStringResource("PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
            this.LabelConfirmPassword.Text = LocalizationHelper.GetStringResource("CONFIRM_PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
            this.LabelEmail.Text = LocalizationHelper.GetStringResource("EMAIL_ADDRESS") + LocalizationHelper.GetStringResource("SEPERATOR");
            this.ButtonCopyOK.Text = LocalizationHelper.GetStringResource("OK");
            this.ButtonCopyCancel.Text = LocalizationHelper.GetStringResource("CANCEL");
            this.ButtonConfirmOK.Text = LocalizationHelper.GetStringResource("OK");
            this.ButtonConfirmCancel.Text = LocalizationHelper.GetStringResource("CANCEL");
            this.TextBoxWatermarkExtender3.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_10");
            this.TextBoxWatermarkExtender4.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_2");
            this.RequiredFieldValidator8.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_15");
            this.PasswordRequired.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_10");
            this.ConfirmPasswordRequired.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_29");
            this.CompareValidator1.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_16");
            this.EmailRequired.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_2");
            this.EmailExpressionValidator.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_3");
            // The email pattern comes from Global, so the validator's rule is shared with the rest
            // of the site rather than held as a resource.
            this.EmailExpressionValidator.ValidationExpression = Global.EmailRegularExpression;
            this.Summary.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");

            this.PanelSupervisors.GroupingText = LocalizationHelper.GetStringResource("SUPERVISOR_ACCOUNTS");
            this.LabelFullName.Text = LocalizationHelper.GetStringResource("FULL_NAME") + LocalizationHelper.GetStringResource("SEPERATOR");
            this.TextBoxWatermarkExtender1.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_6");
            this.RequiredFieldValidator3.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_9");
            this.LabelFilter.Text = LocalizationHelper.GetStringResource("FILTER") + LocalizationHelper.GetStringResource("SEPERATOR") + " ";
        }

        /// <summary>
        /// Create the grid layout
        /// </summary>
        private void SetUpGridColumns()
        {
            // Clearing first keeps repeated calls on postbacks from appending duplicate columns;
            // the order that follows fixes the indexes used elsewhere: 1 type, 2 username, 7
            // self-administer, 10 Modify, 11 Views, 12 Copy.
            this.SupervisorsGridView.Columns.Clear();
            // ************** Column 1 ****************
            ButtonField buttonField = new ButtonField();
            buttonField.ButtonType = ButtonType.Image;
            buttonField.ImageUrl = "~/Images/delete-small.gif";
            // The "Delete" command name makes the GridView raise RowDeleting, which this page
            // cancels and turns into a confirmation popup.
            buttonField.CommandName = "Delete";
            buttonField.HeaderText = string.Empty;
            buttonField.ItemStyle.Width = Unit.Pixel(1);
            this.SupervisorsGridView.Columns.Add(buttonField);
            // ************** Column 2 ****************
            BoundField typeField = new BoundField();
            typeField.DataField = "AccountType";
            // Each SortExpression here must equal a case in PopulateGrid's comparer; an unmatched
            // value reaches the default case and reports an error.
            typeField.SortExpression = "AccountType";
            typeField.HeaderText = LocalizationHelper.GetStringResource("TYPE");
            this.SupervisorsGridView.Columns.Add(typeField);
            // ************** Column 3 ****************
            LimitedBoundField boundField = new LimitedBoundField();
            boundField.DataField = "Username";
            boundField.SortExpression = "Username";
            boundField.CharacterLimit = 32; // Username can only be 32 chars
            boundField.HeaderText = LocalizationHelper.GetStringResource("USERNAME");
            this.SupervisorsGridView.Columns.Add(boundField);
            // ************** Column 4 ****************
            LimitedBoundField boundField2 = new LimitedBoundField();
            boundField2.DataField = "Extension";
            boundField2.SortExpression = "Extension";
            boundField2.CharacterLimit = 12; // Extension can only be 12 chars
            boundField2.HeaderText = LocalizationHelper.GetStringResource("EXTENSION");
            this.SupervisorsGridView.Columns.Add(boundField2);
            // ************** Column 5 ****************
            LimitedBoundField boundField3 = new LimitedBoundField();
            boundField3.DataField = "FullName";
            boundField3.SortExpression = "FullName";
            boundField3.CharacterLimit = 32; // FullName can only be 32 chars
            boundField3.HeaderText = LocalizationHelper.GetStringResource("FULL_NAME");
            this.SupervisorsGridView.Columns.Add(boundField3);
            // ************** Column 6 ****************
            BoundField boundField4 = new BoundField();
            boundField4.DataField = "CreateDate";
            boundField4.SortExpression = "CreateDate";
            boundField4.HeaderText = LocalizationHelper.GetStringResource("CREATED");
            this.SupervisorsGridView.Columns.Add(boundField4);
            // ************** Column 7 ****************
            BoundField boundField5 = new BoundField();
            boundField5.DataField = "DisplayLoggedIn";
            boundField5.SortExpression = "DisplayLoggedIn";
            boundField5.HeaderText = LocalizationHelper.GetStringResource("LOGGED_IN");
            this.SupervisorsGridView.Columns.Add(boundField5);
            // ************** Column 8 ****************
            BoundField boundField6 = new BoundField();
            boundField6.DataField = "DisplaySelfAdministrateViews";
            boundField6.SortExpression = "DisplaySelfAdministrateViews";
            boundField6.HeaderText = LocalizationHelper.GetStringResource("SELF_ADMINISTER");
            this.SupervisorsGridView.Columns.Add(boundField6);
            // ************** Column 9 ****************
            BoundField boundField7 = new BoundField();
            boundField7.DataField = "DisplayResetStatistics";
            boundField7.SortExpression = "DisplayResetStatistics";
            boundField7.HeaderText = LocalizationHelper.GetStringResource("RESET_STATISTICS");
            this.SupervisorsGridView.Columns.Add(boundField7);
            // ************** Column 10 ****************
            BoundField boundField8 = new BoundField();
            boundField8.DataField = "DisplayForceAgentState";
            boundField8.SortExpression = "DisplayForceAgentState";
            boundField8.HeaderText = LocalizationHelper.GetStringResource("FORCE_AGENTSTATE");
            this.SupervisorsGridView.Columns.Add(boundField8);
            // ************** Column 11 ****************
            ButtonField buttonField2 = new ButtonField();
            buttonField2.ButtonType = ButtonType.Link;
            buttonField2.Text = LocalizationHelper.GetStringResource("MODIFY");
            // The command names Modify, Views and Copy are the values RowCommand switches on.
            buttonField2.CommandName = "Modify";
            buttonField2.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
            buttonField2.HeaderText = LocalizationHelper.GetStringResource("MODIFY");
            this.SupervisorsGridView.Columns.Add(buttonField2);
            // ************** Column 12 ****************
            ButtonField buttonField3 = new ButtonField();
            buttonField3.ButtonType = ButtonType.Link;
            buttonField3.Text = LocalizationHelper.GetStringResource("VIEWS");
            buttonField3.CommandName = "Views";
            buttonField3.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
            buttonField3.HeaderText = LocalizationHelper.GetStringResource("VIEWS");
            this.SupervisorsGridView.Columns.Add(buttonField3);
            // ************** Column 13 ****************
            ButtonField buttonField4 = new ButtonField();
            buttonField4.ButtonType = ButtonType.Link;
            buttonField4.Text = LocalizationHelper.GetStringResource("COPY");
            buttonField4.CommandName = "Copy";
            buttonField4.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
            buttonField4.HeaderText = LocalizationHelper.GetStringResource("COPY");
            this.SupervisorsGridView.Columns.Add(buttonField4);
        }

        private void PopulateFilterAccountsDropdown()
        {
            // Items are added in the AccountFilter order, because
            // DDLFilterTasks_SelectedIndexChanged casts the selected index directly to that enum.
            this.DDLFilterTasks.Items.Add(LocalizationHelper.GetStringResource("HEADER_TEXT_117")); // All
            this.DDLFilterTasks.Items.Add(LocalizationHelper.GetStringResource("HEADER_TEXT_118")); // Supervisors
            this.DDLFilterTasks.Items.Add(LocalizationHelper.GetStringResource("HEADER_TEXT_119")); // Wallboards
            this.DDLFilterTasks.SelectedIndex = (int)AccountFilter.All; // _do_ _not_ move
        }

        private void PopulateGrid()
        {
            // Binds with the sort stored in ViewState, for callers that do not change it.
            this.PopulateGrid(this.SortExpression, this.SortDirection);
        }

        private void PopulateGrid(string sortExpression, SortDirection sortDirection)
        {
            List<DisplaySupervisor> records = new List<DisplaySupervisor>();
            // Both lists are always fetched, even when the filter hides one kind, because their
            // full counts decide whether the create menu items are shown.
            List<Supervisor> sups = WebController.ListAllSupervisors(true);
            List<WallboardDefinition> wallboards = WebController.ListAllWallboards(true, true, true);

            // All adds both kinds, Supervisors only the first loop and Wallboards only the second;
            // supervisors are added before wallboards.
            if ((int)this.CurrentAccountFilter == (int)AccountFilter.All || this.CurrentAccountFilter == AccountFilter.Supervisors)
            {
                foreach (Supervisor supervisor in sups)
                {
                    DisplaySupervisor record = new DisplaySupervisor(supervisor);
                    records.Add(record);
                }
            }

            if ((int)this.CurrentAccountFilter == (int)AccountFilter.All || this.CurrentAccountFilter == AccountFilter.Wallboards)
            {
                foreach (WallboardDefinition wallboard in wallboards)
                {
                    DisplaySupervisor record = new DisplaySupervisor(wallboard);
                    records.Add(record);
                }
            }

            // The comparer is created once and shared by every comparison in the sort.
            NaturalSortComparer naturalSort = new NaturalSortComparer();
            records.Sort(delegate(DisplaySupervisor r1, DisplaySupervisor r2)
            {
                try
                {
                    // Descending order is produced by swapping the two rows before comparing, so
                    // every case below only needs to be written for ascending.
                    if (sortDirection == SortDirection.Descending)
                    {
                        DisplaySupervisor tempRec = r1;
                        r1 = r2;
                        r2 = tempRec;
                    }

                    switch (sortExpression)
                    {
                        // For example, sorting CreateDate descending compares r2's date with r1's,
                        // so the newest account comes first.
                        case "UserId": if (r1.UserId < r2.UserId) { return (-1); } else if (r1.UserId > r2.UserId) { return (1); } else { return (0); }
                        // Text columns compare case-insensitively; the display columns sort by
                        // their localized strings, not by the underlying booleans.
                        case "AccountType": return string.Compare(r1.AccountType.ToString(), r2.AccountType.ToString(), true);
                        case "Username": return naturalSort.Compare(r1.Username, r2.Username, true);
                        case "FullName": return naturalSort.Compare(r1.FullName, r2.FullName, true);
                        case "Extension": return naturalSort.Compare(r1.Extension, r2.Extension, true);
                        case "CreateDate": return DateTime.Compare(r1.CreateDate, r2.CreateDate);
                        case "DisplaySelfAdministrateViews": return string.Compare(r1.DisplaySelfAdministrateViews, r2.DisplaySelfAdministrateViews, true);
                        case "DisplayResetStatistics": return string.Compare(r1.DisplayResetStatistics, r2.DisplayResetStatistics, true);
                        case "DisplayLoggedIn": return string.Compare(r1.DisplayLoggedIn, r2.DisplayLoggedIn, true);
                        case "DisplayForceAgentState": return string.Compare(r1.DisplayForceAgentState, r2.DisplayForceAgentState, true);
                        // An unknown sort expression reports an error and treats every pair as
                        // equal, leaving no defined order.
                        default:
                            // It won't get to here unless there's been a programming error
                            WebController.ReportError("Invalid sort expression passed from supervisors results grid");
                            return 0;
                    }

                }
                catch (Exception ex)
                {
                    // An exception inside a comparison is logged and the pair treated as equal, so
                    // the sort always completes.
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    return 0;
                }
            });

            // Binding here raises RowCreated and RowDataBound for each row, which add the sort
            // arrow and set the button states.
            this.SupervisorsGridView.DataSource = records;
            this.SupervisorsGridView.DataBind();

            if (m_createButton != null)
            {
                // The create item is hidden once the supervisor count reaches the limit; with a
                // limit of 30, 29 supervisors shows it and 30 hides it.
                if (sups.Count >= m_maxSupervisors)
                {
                    HideShowSubMenuItem(m_createButton, false);
                }
                else
                {
                    HideShowSubMenuItem(m_createButton, true);
                }
            }

            if (m_wallboardUserButton != null)
            {
                // The wallboard item follows the same rule, using the total wallboard count
                // whatever the current filter.
                if (wallboards.Count >= m_maxWallboards)
                {
                    HideShowSubMenuItem(m_wallboardUserButton, false);
                }
                else
                {
                    HideShowSubMenuItem(m_wallboardUserButton, true);
                }
            }
        }

        #endregion
    }
}
