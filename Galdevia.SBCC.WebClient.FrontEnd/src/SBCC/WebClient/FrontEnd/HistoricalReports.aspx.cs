using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Web.UI;
using System.Web.UI.WebControls;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// The standard historical reports page (~/Supervisor/HistoricalReports/HistoricalReports.aspx?baseReportIndex=n,
    /// linked from the master's report tabs): the supervisor picks a standard report and, with the master's
    /// report range and Generate button, runs it; the report opens through ReportPending and ReportViewer
    /// with its parameters kept in the session under "ReportParameter_" + its GUID, as ReportViewer.aspx reads them.
    /// </summary>
    public partial class HistoricalReports : BasePage
    {
        private const string m_sessionReportParameterKeyPrefix = "ReportParameter_";

        protected Label LabelReport;
        protected DropDownList DropDownReports;
        protected Label LabelFailure;

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            Load += Page_Load;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                LabelReport.Text = LocalizationHelper.GetStringResource("REPORT") + LocalizationHelper.GetStringResource("SEPERATOR");
                if (!IsPostBack)
                {
                    ReportList reports = WebController.ListReports(false);
                    if (null != reports)
                    {
                        foreach (ReportList.StandardReportsRow row in reports.StandardReports)
                        {
                            DropDownReports.Items.Add(new ListItem(row.ReportTitle, row.ReportID.ToString(CultureInfo.InvariantCulture)));
                        }
                    }
                    int index;
                    if (Int32.TryParse(Request.QueryString["baseReportIndex"], out index) && index >= 0 && index < DropDownReports.Items.Count)
                    {
                        DropDownReports.SelectedIndex = index;
                    }
                }

                // the master's Generate button runs the selected report
                if (null != Master)
                {
                    Button buttonGenerateOK = Master.FindControl("ButtonGenerateOK") as Button;
                    if (null != buttonGenerateOK)
                    {
                        buttonGenerateOK.Click += ButtonGenerateOK_Click;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void ButtonGenerateOK_Click(object sender, EventArgs e)
        {
            try
            {
                // the master's range validators (ValidationGroup ReportRange) show what is wrong with the dates
                if (!Page.IsValid)
                {
                    return;
                }
                if (null == DropDownReports.SelectedItem)
                {
                    LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_68");
                    return;
                }
                TextBox from = Master.FindControl("TextBoxReportRangeFromDate") as TextBox;
                TextBox to = Master.FindControl("TextBoxReportRangeToDate") as TextBox;

                ReportSavedParameters parameters = new ReportSavedParameters();
                parameters.ReportId = Int32.Parse(DropDownReports.SelectedValue, CultureInfo.InvariantCulture);
                parameters.SavedReportName = DropDownReports.SelectedItem.Text;
                parameters.UserId = SessionState.UserId;
                parameters.SupervisorName = User.Identity.Name;
                parameters.ReportLanguage = Thread.CurrentThread.CurrentUICulture.Name;
                parameters.StartDate = DateTime.Parse(from.Text);
                parameters.EndDate = DateTime.Parse(to.Text);
                // the whole days of the range (the data access adds the times to the dates)
                parameters.StartTime = "00:00";
                parameters.EndTime = "23:59";
                parameters.IncludeSaturdays = true;
                parameters.IncludeSundays = true;

                // the report's connection at the historical service; the viewer renders on it
                string reportGuid = WebController.InitializeReportFileContent();
                SessionStateManager.Set(m_sessionReportParameterKeyPrefix + reportGuid, parameters);
                Response.Redirect("ReportPending.aspx?ReportGUID=" + reportGuid, false);
            }
            catch (Exception ex)
            {
                if (!(ex is ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    WebController.ReportError(ex);
                }
            }
        }

        public override int HelpPageID
        {
            get { return 12016; }
        }
    }
}
