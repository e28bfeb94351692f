/*
 * Code-behind for a page that shows one diagnostic trace record. OnPreInit hooks Page_Load, which
 * first checks whether the signed-in user may view diagnostics and then fills captions from string
 * resources on every request. On the first request only (not a postback), it reads the traceId
 * query parameter, fetches that trace and adds one read-only row per extended property to a table.
 * The summary link returns to the diagnostic summary and keeps the advanced flag from the query
 * string.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Galdevia.SBCC.WebClient.BusinessLogic;
using AjaxControlToolkit;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Diagnostic Details.
    /// </summary>
    public partial class DiagnosticDetails : BasePage
    {
        #region Private Event Handler Methods

        /// <summary>
        /// Pre-initializing the page.
        /// </summary>
        /// <param name="e">EventArgs.</param>
        protected override void OnPreInit(EventArgs e)
        {
            // The base setup runs before Page_Load is subscribed, so Page_Load runs in the page's
            // Load phase.
            base.OnPreInit(e);
            Load += Page_Load;
        }

        /// <summary>
        /// Handle Page Load event.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">EventArgs.</param>
        protected void Page_Load(Object sender, EventArgs e)
        {
            try
            {
                // If we somehow get to this page by mistake we kick the user out (in the case of
                // a administrator who did not configure diagnostics)
                string diagnosticUserName = WebController.GetSystemSetting("DiagnosticAccount");
                // Both names are lowercased, so the match ignores case: a user signed in as
                // "DiagUser" passes when the setting reads "diaguser".
                if (!Page.User.Identity.Name.ToLower().Equals(diagnosticUserName.ToLower()))
                {
                    // A super admin gets through only when the DiagnosticAccount setting is empty.
                    // Any other user whose name does not match is sent home.
                    if ((SessionState.SelectedRole ==
                         Galdevia.SBCC.WebClient.ServiceAgents.managementService.UserRole.
                             SuperAdmin) &&
                        (string.IsNullOrEmpty(diagnosticUserName)))
                    {
                        // The user is a diagnostic administrator but diagnostics
                        // have not been configured.
                    }
                    else
                    {
                        WebController.Home();
                    }
                }

                // Captions are set on postbacks as well as on first load.
                SetUpLocalisedStrings();

                // Extended properties are loaded only on the first request, not on postbacks.
                if (!IsPostBack)
                {
                    this.LoadExtendedProperties();
                }
            }
            catch (Exception ex)
            {
                // The full exception text, including its stack trace, is logged before the error
                // is passed to WebController for reporting.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Summary link handler.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">EventArgs.</param>
        protected void LinkSummary_Click(object sender, EventArgs e)
        {
            bool advanced = false;
            // The flag depends only on whether an adv value is present in the query string, not on
            // what that value is.
            if (Request.QueryString["adv"] != null)
            {
                advanced = true;
            }
            WebController.RenderDiagnosticSummary(advanced);
        }

        #endregion Private Event Handler Methods


        #region Protected Property Handlers

        /// <summary>
        /// HelpPageID
        /// </summary>
        public override int HelpPageID
        {
            // Returns a fixed value in place of the base page's help page ID.
            get { return 12011; }
        }

        #endregion Protected Property Handlers

        #region Private Methods

        /// <summary>
        /// Setup the localised strings.
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            // Each caption below is a resource string followed by the SEPERATOR resource.
            LinkSummary.Text = LocalizationHelper.GetStringResource("LINK_1");
            // FindControl on a FormView searches only the template currently rendered. If a label
            // is not there, the lookup gives null and that caption is skipped.
            Label tmpCtrl = TraceDetailView.FindControl("LabelSource") as Label;
            if (tmpCtrl != null)
            {
                tmpCtrl.Text = LocalizationHelper.GetStringResource("SOURCE") +
                 LocalizationHelper.GetStringResource("SEPERATOR");
            }

            tmpCtrl = TraceDetailView.FindControl("LabelType") as Label;
            if (tmpCtrl != null)
            {
                tmpCtrl.Text = LocalizationHelper.GetStringResource("TYPE") +
                               LocalizationHelper.GetStringResource("SEPERATOR");
            }

            tmpCtrl = TraceDetailView.FindControl("LabelTimeStamp") as Label;
            if (tmpCtrl != null)
            {
                tmpCtrl.Text = LocalizationHelper.GetStringResource("TIME_STAMP") +
                               LocalizationHelper.GetStringResource("SEPERATOR");
            }

            tmpCtrl = TraceDetailView.FindControl("LabelUserName") as Label;
            if (tmpCtrl != null)
            {
                tmpCtrl.Text = LocalizationHelper.GetStringResource("USERNAME") +
                               LocalizationHelper.GetStringResource("SEPERATOR");
            }

            tmpCtrl = TraceDetailView.FindControl("LabelMachine") as Label;
            if (tmpCtrl != null)
            {
                tmpCtrl.Text = LocalizationHelper.GetStringResource("MACHINE") +
                               LocalizationHelper.GetStringResource("SEPERATOR");
            }

            tmpCtrl = TraceDetailView.FindControl("LabelProcess") as Label;
            if (tmpCtrl != null)
            {
                tmpCtrl.Text = LocalizationHelper.GetStringResource("PROCESS") +
                               LocalizationHelper.GetStringResource("SEPERATOR");
            }

            tmpCtrl = TraceDetailView.FindControl("LabelActivityName") as Label;
            if (tmpCtrl != null)
            {
                tmpCtrl.Text = LocalizationHelper.GetStringResource("ACTIVITY_NAME") +
                               LocalizationHelper.GetStringResource("SEPERATOR");
            }

            tmpCtrl = TraceDetailView.FindControl("LabelActivityID") as Label;
            if (tmpCtrl != null)
            {
                tmpCtrl.Text = LocalizationHelper.GetStringResource("ACTIVITY_ID") +
                               LocalizationHelper.GetStringResource("SEPERATOR");
            }

            // The basic-info and description panels are found inside TraceDetailView, while the
            // stack-trace panel is found inside TraceStackView.
            Panel basicInfoPanel = TraceDetailView.FindControl("PanelBasicInfo") as Panel;
            if (basicInfoPanel != null)
            {
                basicInfoPanel.GroupingText =
                    LocalizationHelper.GetStringResource("HEADER_TEXT_1");
            }

            Panel pnlDiagnosticStackTrace = TraceStackView.FindControl("PanelDiagnosticStackTrace") as Panel;
            if (pnlDiagnosticStackTrace != null)
            {
                pnlDiagnosticStackTrace.GroupingText =
                    LocalizationHelper.GetStringResource("HEADER_TEXT_7");
            }


            Panel pnlDiagnosticTraceDescription = TraceDetailView.FindControl("PanelDiagnosticTraceDescription") as Panel;
            if (pnlDiagnosticTraceDescription != null)
            {
                pnlDiagnosticTraceDescription.GroupingText =
                    LocalizationHelper.GetStringResource("HEADER_TEXT_8");
            }


            // These controls are page fields, so they are used directly without a null check.
            // PanelExtender1 toggles the extended-properties section, CollapsiblePanelExtender1
            // the detail section and CollapsiblePanelExtender2 the stack section.
            PanelExtendedProperties.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_2");
            PanelExtender1.CollapsedText =
                LocalizationHelper.GetStringResource("HEADER_TEXT_3");
            PanelExtender1.ExpandedText =
                LocalizationHelper.GetStringResource("HEADER_TEXT_4");


            CollapsiblePanelExtender1.CollapsedText =
                LocalizationHelper.GetStringResource("HEADER_TEXT_5");
            CollapsiblePanelExtender1.ExpandedText =
                LocalizationHelper.GetStringResource("HEADER_TEXT_6");


            CollapsiblePanelExtender2.CollapsedText =
                LocalizationHelper.GetStringResource("HEADER_TEXT_99");
            CollapsiblePanelExtender2.ExpandedText =
                LocalizationHelper.GetStringResource("HEADER_TEXT_100");
        }

        /// <summary>
        /// Load the extended properties if any.
        /// </summary>
        void LoadExtendedProperties()
        {
            // If traceId is missing or empty, nothing here runs, and both extended panels keep the
            // visibility set in markup.
            string traceIdSTr = Request.QueryString["traceId"];
            if (!string.IsNullOrEmpty(traceIdSTr))
            {
                long traceId;
                try
                {
                    // A value that is not a whole number, such as "abc", or that is too large for
                    // a long throws. The catch then hides both panels and uses -1 as a marker.
                    traceId = long.Parse(traceIdSTr);
                }
                catch
                {
                    this.traceExtendedHeaderPanel.Visible = false;
                    this.traceExtendedDetailPanel.Visible = false;
                    traceId = -1;
                }
                // The marker value -1 skips the fetch. A query string that literally says
                // traceId=-1 also skips it, but then the panels are not hidden.
                if (-1 != traceId)
                {
                    List<Galdevia.SBCC.Diagnostics.Trace> traces =
                        TracePresentationManager.GetTrace(traceId);
                    if ((traces != null) &&
                        (traces.Count > 0))
                    {
                        // Only the first trace in the returned list is used.
                        IDictionary<string, string> extendedProperties = traces[0].ExtendedProperties;
                        if (extendedProperties != null)
                        {
                            // The panels become visible only once at least one key exists. With an
                            // empty, non-null dictionary the loop never runs and the markup
                            // visibility stays as it is.
                            foreach (string key in extendedProperties.Keys)
                            {
                                AddControlsInTable(key, extendedProperties[key]);
                                this.traceExtendedHeaderPanel.Visible = true;
                                this.traceExtendedDetailPanel.Visible = true;
                            }
                        }
                        else
                        {
                            this.traceExtendedHeaderPanel.Visible = false;
                            this.traceExtendedDetailPanel.Visible = false;
                        }
                    }
                    else
                    {
                        this.traceExtendedHeaderPanel.Visible = false;
                        this.traceExtendedDetailPanel.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Adding controls in the table.
        /// </summary>
        /// <param name="key">String.</param>
        /// <param name="value">Value.</param>
        private void AddControlsInTable(string key, string value)
        {
            TableRow row = new TableRow();
            TableCell lblCell = new TableCell();
            TableCell txtBoxCell = new TableCell();
            // The widths split the row so the label cell takes 25% and the value cell takes 75%.
            txtBoxCell.Width = Unit.Percentage(75);
            lblCell.Width = Unit.Percentage(25);
            row.Cells.Add(lblCell);
            row.Cells.Add(txtBoxCell);
            // The row is attached to the table first, and the label and text box are added into
            // its cells afterwards.
            this.exPropertiesTable.Rows.Add(row);

            Label lblControl = new Label();
            // IDs are built from the key. For key "Host" this gives "HostLabel" and
            // "HostValueTexbox", and the label shows "Host: ". Dictionary keys are unique, so the
            // IDs do not collide within this table.
            lblControl.ID = key + "Label";
            lblControl.Text = key + ": ";
            lblCell.Controls.Add(lblControl);

            TextBox txtControl = new TextBox();
            // The value can be read and selected but not edited.
            txtControl.ReadOnly = true;
            txtControl.ID = key + "ValueTexbox";
            txtControl.Text = value;
            txtControl.Width = Unit.Percentage(100);
            // A tab index of -1 takes the text box out of the keyboard tab order.
            txtControl.TabIndex = -1;
            txtBoxCell.Controls.Add(txtControl);
        }
        #endregion
    }
}
