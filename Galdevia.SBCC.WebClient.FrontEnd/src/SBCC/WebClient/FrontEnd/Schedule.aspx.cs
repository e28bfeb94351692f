/*
 * Runs the scheduling page, where supervisors review and edit scheduled reports, housekeeping
 * (maintenance) tasks and wallboard messages, and watch a grid of recently run tasks. On the first
 * request Page_Load builds the static dropdowns and both grids. After that, a grid click stores
 * the chosen task id and type in view state, a Select* method fills the shared daily, weekly and
 * monthly panels from the stored record, and the update button writes the edited schedule back
 * through WebController and then deletes and recreates the matching task through
 * ScheduledTaskController. View state carries the selection, sort order, filter and shown
 * frequency between postbacks. Per-request fields carry the administration right and whether the
 * postback only refreshed the last-run grid. Wallboard message text travels URI-encoded through
 * paired boxes: client script encodes it before each postback and decodes it after each render.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq.Expressions;
using System.Security.Principal;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class Schedule : BasePage
    {
        /// <summary>
        /// Filter choices for the scheduled tasks grid. DDLFilterTasks_SelectedIndexChanged casts
        /// the dropdown index straight to this enum, so the values must stay in the same order as
        /// the items added in PopulateFilterTasksDropdown.
        /// </summary>
        public enum TaskFilter : int
        {
            All = 0,
            Reports,
            Housekeepings,
            Messages
        }

        #region Private Constants
        /// <summary>
        /// View state keys for the page state that the private properties below keep across
        /// postbacks. Each key must be unique within this page's view state, or two properties
        /// would overwrite each other.
        /// </summary>
        private const string m_scheduledTasksSortExpressionStateKey = "ScheduledTasks_SortExpression";
        private const string m_scheduledTasksSortDirectionStateKey = "ScheduledTasks_SortDirection";
        private const string m_lastRunReportsSortExpressionStateKey = "LastRunReports_SortExpression";
        private const string m_lastRunReportsSortDirectionStateKey = "LastRunReports_SortDirection";
        private const string m_selectedTaskIdStateKey = "SelectedTaskId";
        private const string m_deleteTaskIdStateKey = "DeleteTaskId";
        private const string m_currentTaskViewStateKey = "CurrentTaskView";
        private const string m_currentScheduleFrequencyStateKey = "CurrentScheduleFrequency";
        private const string m_currentTaskFilterStateKey = "CurrentTaskFilter";
        /// <summary>
        /// Default sort columns. Each string is also the name of a DataTable column built in the
        /// Populate*GridView methods and the DataField and SortExpression of a bound column in
        /// SetUpGridColumns, so renaming one means changing all three places together.
        /// </summary>
        private const string m_scheduledReportsDefaultSortExpression = "Name";
        private const string m_lastRunReportsDefaultSortExpression = "LastRunDate";
        private const SortDirection m_scheduledReportsDefaultSortDirection = SortDirection.Ascending;
        private const SortDirection m_lastRunReportsDefaultSortDirection = SortDirection.Descending;
        /// <summary>
        /// Shift start time put into the start time boxes on first load.
        /// HistoricalReportingShiftStartTime in the application settings replaces it in the static
        /// constructor.
        /// </summary>
        private const string m_defaultStartTime = "09:00";
        /// <summary>
        /// Minutes added to the current time to prefill start times (five) and the end time (ten).
        /// At 10:57 they give 11:02 and 11:07.
        /// </summary>
        private const int m_defaultStartDelayMins = 5;
        private const int m_defaultEndDelayMins = 10;
        private const bool m_defaultWebFarmModeEnabled = false;
        /// <summary>
        /// Last-run grid refresh period in milliseconds, used unless SchedulerLastRunTasksUpdateMs
        /// is configured.
        /// </summary>
        private const int m_defaultLastRunIntervalMs = 30000;
        /// <summary>
        /// User id meaning no user. CreateDefaultTasks saves default tasks with it, and grid
        /// population skips the supervisor lookup for it, so the modified-by cells for those rows
        /// stay empty.
        /// </summary>
        private const int m_invalidUserId = 0;
        /// <summary>
        /// Separator between the localized type text and the numeric record id in the grid's ID
        /// key, for example the housekeeping type text, then '_', then 17. Handlers split the key
        /// on the first occurrence of this separator.
        /// </summary>
        private const string m_taskIdSeperator = "_";
        /// <summary>
        /// Daily start times for the two default maintenance tasks that CreateDefaultTasks creates.
        /// </summary>
        private const string m_defaultRebuildIndexesTime = "01:30";
        private const string m_defaultResetWebTime = "02:30";
        /// <summary>
        /// Six hex digit RGB colour used for new messages and whenever a stored colour string is
        /// not six characters long (see GetColor).
        /// </summary>
        private const string m_defaultMessageColour = "FFFFFF";
        /// <summary>
        /// Value of the first wallboard dropdown item, which stands for every wallboard.
        /// CreateMessagingScheduledTask expands it into one message per real wallboard and skips
        /// the item itself by this value.
        /// </summary>
        private const string m_instantMessageWallboardId = "0";
        #endregion
        #region Private Enums
        /// <summary>
        /// Kind of task shown in the properties panel. CurrentTaskView stores its name in view
        /// state, and the update, delete and population code switch on it to pick which service
        /// calls to make.
        /// </summary>
        private enum TaskType : int
        {
            Report = 0,
            Housekeeping,
            Message,
            CustomReport
        }

        #endregion
        #region Private Fields

        /// <summary>
        /// Set in Page_Load when the supervisor may self-administer. Page_Load runs before postback
        /// events and Render, so RowDataBound and Render read a value already decided for this
        /// request. The default false hides housekeeping delete buttons and housekeeping row
        /// clicks.
        /// </summary>
        private bool m_administerTasks;
        /// <summary>
        /// Per-request flag set by the last-run grid's timer, paging and sorting handlers.
        /// Page_PreRender reads it and skips registering decodeText for those refreshes.
        /// </summary>
        private bool m_lastRunUpdate;

        /// <summary>
        /// Read once per application domain in the static constructor. When true, the Select*
        /// methods skip checking for and recreating missing scheduler tasks.
        /// </summary>
        private static readonly bool m_webFarmModeEnabled;
        private static readonly string m_startTime;
        private static readonly int m_lastRunIntervalMs;

        #endregion

        #region Static Constructor

        /// <summary>
        /// Loads settings once for all requests. Defaults are assigned first, so a missing key
        /// leaves them in place. The keys are parsed in order inside one try block, so a value such
        /// as 'yes' for GlobalCacheWebFarmEnabled makes bool.Parse throw and leaves the start time
        /// and interval at their defaults even when those keys are set. The failure is logged and
        /// reported rather than rethrown, so the type still initialises.
        /// </summary>
        static Schedule()
        {
            m_webFarmModeEnabled = m_defaultWebFarmModeEnabled;
            m_startTime = m_defaultStartTime;
            m_lastRunIntervalMs = m_defaultLastRunIntervalMs;

            try
            {
                if (ConfigurationManager.AppSettings["GlobalCacheWebFarmEnabled"] != null)
                {
                    m_webFarmModeEnabled = bool.Parse(ConfigurationManager.AppSettings["GlobalCacheWebFarmEnabled"]);
                }

                if (ConfigurationManager.AppSettings["HistoricalReportingShiftStartTime"] != null)
                {
                    m_startTime = ConfigurationManager.AppSettings["HistoricalReportingShiftStartTime"];
                }

                if (ConfigurationManager.AppSettings["SchedulerLastRunTasksUpdateMs"] != null)
                {
                    m_lastRunIntervalMs = int.Parse(ConfigurationManager.AppSettings["SchedulerLastRunTasksUpdateMs"]);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        #endregion

        #region Private Properties

        #region Sort Properties

        /// <summary>
        /// Sort column for the scheduled tasks grid, kept in view state so it survives postbacks.
        /// It falls back to the name column until the user sorts.
        /// </summary>
        private string ScheduledTasksSortExpression
        {
            get
            {
                if (ViewState[m_scheduledTasksSortExpressionStateKey] != null)
                {
                    return ViewState[m_scheduledTasksSortExpressionStateKey].ToString();
                }
                else
                {
                    return m_scheduledReportsDefaultSortExpression;
                }
            }
            set
            {
                ViewState[m_scheduledTasksSortExpressionStateKey] = value;
            }
        }

        /// <summary>
        /// Sort direction stored in view state as the enum's integer and parsed back. It is
        /// ascending until the first sort.
        /// </summary>
        private SortDirection ScheduledTasksSortDirection
        {
            get
            {
                if (ViewState[m_scheduledTasksSortDirectionStateKey] != null)
                {
                    return (SortDirection)int.Parse(ViewState[m_scheduledTasksSortDirectionStateKey].ToString());
                }
                else
                {
                    return SortDirection.Ascending;
                }
            }
            set
            {
                ViewState[m_scheduledTasksSortDirectionStateKey] = (int)value;
            }
        }

        /// <summary>
        /// Sort column for the last-run grid. It falls back to the run date column, so the grid
        /// opens sorted by run date.
        /// </summary>
        private string LastRunReportsSortExpression
        {
            get
            {
                if (ViewState[m_lastRunReportsSortExpressionStateKey] != null)
                {
                    return ViewState[m_lastRunReportsSortExpressionStateKey].ToString();
                }
                else
                {
                    return m_lastRunReportsDefaultSortExpression;
                }
            }
            set
            {
                ViewState[m_lastRunReportsSortExpressionStateKey] = value;
            }
        }

        /// <summary>
        /// Together with the run date default, this makes the last-run grid show the newest runs
        /// first until the user sorts.
        /// </summary>
        private SortDirection LastRunReportsSortDirection
        {
            get
            {
                if (ViewState[m_lastRunReportsSortDirectionStateKey] != null)
                {
                    return (SortDirection)int.Parse(ViewState[m_lastRunReportsSortDirectionStateKey].ToString());
                }
                else
                {
                    return SortDirection.Descending;
                }
            }
            set
            {
                ViewState[m_lastRunReportsSortDirectionStateKey] = (int)value;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Id of the task whose schedule is shown in the properties panel, or -1 when none is
        /// selected or a new task is being added. btnUpdateScheduleProperty_OnClick treats -1 as
        /// create and any other value as update.
        /// </summary>
        private int SelectedTaskId
        {
            get
            {
                if (ViewState[m_selectedTaskIdStateKey] != null)
                {
                    return int.Parse(ViewState[m_selectedTaskIdStateKey].ToString());
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                ViewState[m_selectedTaskIdStateKey] = value;
            }
        }

        /// <summary>
        /// Id captured by RowDeleting for the confirmation popup and read by ButtonConfirmOK_Click,
        /// which resets it to -1 once the delete completes.
        /// </summary>
        private int DeleteTaskId
        {
            get
            {
                if (ViewState[m_deleteTaskIdStateKey] != null)
                {
                    return int.Parse(ViewState[m_deleteTaskIdStateKey].ToString());
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                ViewState[m_deleteTaskIdStateKey] = value;
            }
        }

        /// <summary>
        /// Stored as the enum name and parsed back with Enum.Parse. A new page starts on Report,
        /// which is also what PopulateScheduledTasksGridView tests when choosing between the custom
        /// and historical report lists.
        /// </summary>
        private TaskType CurrentTaskView
        {
            get
            {
                if (ViewState[m_currentTaskViewStateKey] != null)
                {
                    return (TaskType)Enum.Parse(typeof(TaskType), ViewState[m_currentTaskViewStateKey].ToString());
                }
                else
                {
                    return TaskType.Report;
                }
            }
            set
            {
                ViewState[m_currentTaskViewStateKey] = value.ToString();
            }
        }

        /// <summary>
        /// Dropdown index of the frequency last shown, not the frequency code. For DDLSchedule,
        /// indices 0 to 3 are daily, weekly, monthly and unscheduled. For DDLMessagingSchedule,
        /// index 0 is unscheduled and 1 to 3 are daily to monthly. The schedule change handlers use
        /// it to carry the start time over from the panel being left.
        /// </summary>
        private int CurrentScheduleFrequency
        {
            get
            {
                if (ViewState[m_currentScheduleFrequencyStateKey] != null)
                {
                    return int.Parse(ViewState[m_currentScheduleFrequencyStateKey].ToString());
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ViewState[m_currentScheduleFrequencyStateKey] = value;
            }
        }

        /// <summary>
        /// Grid filter kept as the enum name. It is All until the filter dropdown changes.
        /// </summary>
        private TaskFilter CurrentTaskFilter
        {
            get
            {
                if (ViewState[m_currentTaskFilterStateKey] != null)
                {
                    return (TaskFilter)Enum.Parse(typeof(TaskFilter), ViewState[m_currentTaskFilterStateKey].ToString());
                }
                else
                {
                    return TaskFilter.All;
                }
            }
            set
            {
                ViewState[m_currentTaskFilterStateKey] = value.ToString();
            }
        }

        #endregion
        #endregion

        #region Protected Overrides

        /// <summary>
        /// Attaching the handlers here, before the Init stage runs, is what makes Page_Init,
        /// Page_Load and Page_PreRender fire at all. Each request has a fresh page object, so each
        /// handler is attached once per request.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            Init += new EventHandler(Page_Init);
            Load += new EventHandler(Page_Load);
            PreRender += new EventHandler(Page_PreRender);
        }

        #endregion

        /// <summary>
        /// Swaps both ':' and '.' for the UI culture's time separator so stored 'HH:mm' text
        /// displays locally. With a '.' separator, '09:00' becomes '09.00'. GetScheduleObject turns
        /// '.' back into ':' before scheduling. A null time throws.
        /// </summary>
        public static string GetLocalizedTime(string time)
        {
            string timeSeperator = CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator;

            string localizedTime = time.Replace(":", timeSeperator);
            localizedTime = localizedTime.Replace(".", timeSeperator);

            return localizedTime;
        }

        /// <summary>
        /// Formats with the UI culture's short date pattern, the same pattern Page_Load gives the
        /// expiry calendar, so Convert.ToDateTime with CurrentUICulture can read the text back.
        /// </summary>
        public static string GetLocalizedDate(DateTime dateTime)
        {
            return dateTime.ToString(CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern);
        }

        #region Static Methods

        /// <summary>
        /// Creates the two default daily maintenance tasks: web service reset first, then database
        /// reindex. Each is stored as a record and then as a scheduler task. If the scheduler step
        /// fails, the record just stored is deleted (only when an id above zero came back) and the
        /// exception is rethrown, so the reindex task is never attempted after a reset failure.
        /// Both tasks carry the invalid user id, which leaves the grid's modified-by cells blank.
        /// </summary>
        public static void CreateDefaultTasks()
        {
            MaintenanceTask resetTask = new MaintenanceTask();
            try
            {
                resetTask.Frequency = 1; // Daily
                resetTask.StartTime = m_defaultResetWebTime;
                resetTask.TaskType = MaintenanceType.ResetWebServices;
                resetTask.LastModifiedUserId = m_invalidUserId;
                resetTask.LastModifiedTime = DateTime.Now;

                int taskId = WebController.SetMaintenanceProperties(resetTask, true); // Force to unscheduled, it will get rescheduled after the task is created.
                resetTask.TaskID = taskId;

                // resetTask.Frequency is still 1 here, so CreateWindowsMaintenanceSchedulerTask
                // does not return early and a scheduler task is requested, keyed by the id just
                // returned.
                CreateWindowsMaintenanceSchedulerTask(ScheduledTaskController.TaskType.ResetWebServices, resetTask);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                if (resetTask.TaskID > 0)
                {
                    WebController.DeleteMaintenance(resetTask.TaskID);
                }

                throw;
            }

            // Same steps as the reset task. A failure here deletes only the reindex record; the
            // reset task already created stays.
            MaintenanceTask rebuildIndexesTask = new MaintenanceTask();
            try
            {
                rebuildIndexesTask.Frequency = 1; // Daily
                rebuildIndexesTask.StartTime = m_defaultRebuildIndexesTime;
                rebuildIndexesTask.TaskType = MaintenanceType.ReindexDatabase;
                rebuildIndexesTask.LastModifiedUserId = m_invalidUserId;
                rebuildIndexesTask.LastModifiedTime = DateTime.Now;

                int taskId = WebController.SetMaintenanceProperties(rebuildIndexesTask, true); // Force to unscheduled, it will get rescheduled after the task is created.
                rebuildIndexesTask.TaskID = taskId;

                // The scheduler task type is chosen by name here rather than derived from
                // MaintenanceType, as the page's other paths do.
                CreateWindowsMaintenanceSchedulerTask(ScheduledTaskController.TaskType.ReindexDatabase, rebuildIndexesTask);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                if (rebuildIndexesTask.TaskID > 0)
                {
                    WebController.DeleteMaintenance(rebuildIndexesTask.TaskID);
                }

                throw;
            }
        }

        #endregion
        #region Event Handlers

        /// <summary>
        /// Makes the colour picker's button run encodeText before it posts back, so the message
        /// boxes are encoded as they are for every other postback source on the page.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {
                PickerColor.ColorButtonClientClick = "encodeText();";
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Runs on every request. Localized texts, the expiry calendar setup and the administration
        /// check are redone each time. The client scripts, grid columns, dropdown items and timer
        /// are set only on the first request. Any failure is logged and reported rather than
        /// thrown.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                SetUpLocalisedStrings();

                // Set the ValueToCompare property for the Expiry Date compare validator so the current date is used
                // This cant be done in the aspx file as this property gets evaluated when the page is parsed and
                // the current date will be evaluated then rather than at the time the page is rendered 
                CompareValidatorExpiryDateValue.ValueToCompare = DateTime.Today.AddDays(-1).ToShortDateString();
                // Ensure the date control displays the date in a format suitable for the current culture
                ceExpiryDate.Format = System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern;
                // Long date pattern without the weekday name. For example, 'dddd, MMMM d, yyyy'
                // becomes 'MMMM d, yyyy'. Both the comma form and the space form are stripped.
                ceExpiryDate.TodaysDateFormat = System.Globalization.CultureInfo.CurrentUICulture.
                    DateTimeFormat.LongDatePattern.Replace("dddd, ", "").Replace("dddd ", "");
                ceExpiryDate.DaysModeTitleFormat = System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.YearMonthPattern;
                // Sunday and Monday map by name. Other first days rely on System.DayOfWeek and
                // FirstDayOfWeek sharing the numbers 0 (Sunday) to 6 (Saturday).
                switch (System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek)
                {
                    case System.DayOfWeek.Sunday:
                        ceExpiryDate.FirstDayOfWeek = FirstDayOfWeek.Sunday;
                        break;
                    case System.DayOfWeek.Monday:
                        ceExpiryDate.FirstDayOfWeek = FirstDayOfWeek.Monday;
                        break;
                    default:
                        ceExpiryDate.FirstDayOfWeek = (FirstDayOfWeek)(int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
                        break;
                }

                // A missing supervisor record is logged as a warning and hides the add button.
                // m_administerTasks then stays false for this request.
                Supervisor supervisor = WebController.GetSupervisor();
                if (supervisor != null)
                {
                    if (!supervisor.SelfAdministrateViews)
                    {
                        btnAddTask.Visible = false;
                    }
                    else
                    {
                        m_administerTasks = true;
                    }
                }
                else
                {
                    btnAddTask.Visible = false;
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Supervisor account has been deleted");
                }
                // On the first request only: the client scripts, handler hookups, dynamic grid
                // columns, dropdown contents, grid bindings and timer.
                if (!IsPostBack)
                {
                    // encodeText copies each visible message box into its encoded twin with
                    // encodeURIComponent and clears the visible box, so only encoded text is
                    // posted; a disabled name box is skipped. decodeText does the reverse after
                    // rendering. Both find the boxes by the ClientIDs the server resolves here, so
                    // they follow any naming container changes.
                    string script = "function encodeText() { var mess = $get('" + txtMessage.ClientID + "'); \r\n" +
                                                             "var messEnc = $get('" + txtMessageEnc.ClientID + "'); \r\n" +
                                                             "var messName = $get('" + txtMessageName.ClientID + "'); \r\n" +
                                                             "var messNameEnc = $get('" + txtMessageNameEnc.ClientID + "'); \r\n" +
                                                             "if (mess && messEnc) \r\n" +
                                                             "{                                                               \r\n" +
                                                                "messEnc.value = encodeURIComponent(mess.value); \r\n" +
                                                                "mess.value = '';\r\n" +
                                                                "mess = null; \r\n" +
                                                                "messEnc = null;\r\n" +
                                                             "}\r\n" +
                                                             "if (messName && messNameEnc && (false == messName.disabled))\r\n" +
                                                             "{\r\n" +
                                                                "messNameEnc.value = encodeURIComponent(messName.value); \r\n" +
                                                                "messName.value = '';\r\n" +
                                                                "messName = null;\r\n" +
                                                                "messNameEnc = null;\r\n" +
                                                             "}\r\n" +
                                                             "return true;\r\n" +
                                                           "}\r\n" +
                                     "function decodeText() { var mess = $get('" + txtMessage.ClientID + "'); \r\n" +
                                                             "var messEnc = $get('" + txtMessageEnc.ClientID + "'); \r\n" +
                                                             "var messName = $get('" + txtMessageName.ClientID + "'); \r\n" +
                                                             "var messNameEnc = $get('" + txtMessageNameEnc.ClientID + "'); \r\n" +
                                                             "if (mess && messEnc) \r\n" +
                                                             "{                                                               \r\n" +
                                                                "mess.value = decodeURIComponent(messEnc.value); \r\n" +
                                                                "mess = null; \r\n" +
                                                                "messEnc = null;\r\n" +
                                                             "}\r\n" +
                                                             "if (messName && messNameEnc)\r\n" +
                                                             "{\r\n" +
                                                                "messName.value = decodeURIComponent(messNameEnc.value);\r\n" +
                                                                "messName = null;\r\n" +
                                                                "messNameEnc = null;\r\n" +
                                                             "}\r\n" +
                                                           "}";
                    // Keyed by the page type and ID, so a second registration in the same request
                    // is ignored. The final argument makes ScriptManager wrap the code in script
                    // tags.
                    ScriptManager.RegisterClientScriptBlock(this, GetType(), ID + "EncodeText", script, true);

                    // Every control here that posts back while message text may be on screen runs
                    // encodeText first. The colour picker is hooked in Page_Init.
                    btnUpdateScheduleProperty.OnClientClick = "encodeText();";
                    DDLMessagingSchedule.Attributes.Add("onChange", "encodeText();");
                    rbMonthlyTheDayofWeek.Attributes.Add("onClick", "encodeText();");
                    rbMonthlyThisDay.Attributes.Add("onClick", "encodeText();");

                    // Columns must exist before SetupScreen binds the grids, because each column's
                    // DataField names a column of the DataTables built there.
                    SetUpGridColumns();
                    SetupScreen(true);

                    // Starts polling the last-run grid. Each tick runs TimerLastRun_Tick.
                    TimerLastRun.Interval = m_lastRunIntervalMs;
                    TimerLastRun.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Registers decodeText to run once the page or partial update has loaded, refilling the
        /// visible message boxes from the encoded ones. It is skipped when the request only
        /// refreshed the last-run grid, as flagged by m_lastRunUpdate.
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            try
            {
                if (!m_lastRunUpdate)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), ID + "DecodeText", "decodeText();", true);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Fixed help topic id that BasePage reads for this page.
        /// </summary>
        public override int HelpPageID
        {
            get { return 12020; }
        }

        #endregion
        #region Grid Events

        #region ScheduledTasksGridView
        /// <summary>
        /// Opens the selected row's task in the properties panel. The type is read from the visible
        /// Type column and compared with the same localized strings used when the rows were built.
        /// CurrentTaskView is set before the Select method runs, because SelectReport and
        /// population read it. SelectedTaskId has already been set by the Select row command, which
        /// the grid raises before this event. Called with nulls after clearing the selection, where
        /// SelectedRow is null and nothing happens.
        /// </summary>
        protected void GridViewScheduledTasks_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (GridViewScheduledTasks.SelectedRow != null && GridViewScheduledTasks.SelectedRow.Cells.Count > 1)
                {
                    // Get the task type and ID from the grid view
                    string taskType = Server.HtmlDecode(GridViewScheduledTasks.SelectedRow.Cells[1].Text);
                    if (taskType == LocalizationHelper.GetStringResource("SCHEDULER_TASK_REPORT"))
                    {
                        CurrentTaskView = TaskType.Report;
                        SelectReport(ScheduledTaskController.TaskType.HistoricalReport);
                    }
                    else if (taskType == LocalizationHelper.GetStringResource("SCHEDULER_TASK_HOUSEKEEPING"))
                    {
                        CurrentTaskView = TaskType.Housekeeping;
                        SelectMaintenanceTask();
                    }
                    else if (taskType == LocalizationHelper.GetStringResource("SCHEDULER_TASK_MESSAGE"))
                    {
                        CurrentTaskView = TaskType.Message;
                        SelectMessagingTask();
                    }
                    else if (taskType == LocalizationHelper.GetStringResource("SCHEDULER_TASK_CUSTOMREPORT"))
                    {
                        CurrentTaskView = TaskType.CustomReport;
                        SelectReport(ScheduledTaskController.TaskType.CustomReport);
                    }
                    else
                    {
                        // Unrecognised type text is thrown and then handled by
                        // HandleScheduleFailure like any other failure.
                        throw new ApplicationException("Invalid scheduled task type");
                    }
                }
            }
            catch (Exception ex)
            {
                HandleScheduleFailure(ex);
            }
        }

        /// <summary>
        /// Rebinds the grid at the new page, then closes any open task and clears the stored id and
        /// row selection.
        /// </summary>
        protected void GridViewScheduledTasks_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                e.Cancel = false;
                GridViewScheduledTasks.PageIndex = e.NewPageIndex;
                PopulateScheduledTasksGridView(true);

                DisableAllControls();
                SelectedTaskId = -1;
                GridViewScheduledTasks.SelectedIndex = -1;
                this.GridViewScheduledTasks_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Runs once per bound row. Report and custom report rows lose their delete button but stay
        /// clickable. Message rows keep both. Housekeeping rows keep both only when
        /// m_administerTasks is set; otherwise the button is hidden and no hover styling is added.
        /// The delete button is the first control in cell 0, from the ButtonField added by
        /// SetUpGridColumns. Every row, header included, gets a grey border.
        /// </summary>
        protected void GridViewScheduledTasks_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // BoundField HTML-encodes its text, so decoding makes it comparable with the
                    // raw resource strings.
                    string taskType = Server.HtmlDecode(e.Row.Cells[1].Text);
                    // Ignore the admin check for Reports
                    if (e.Row.Cells.Count > 1 &&
                        taskType != LocalizationHelper.GetStringResource("SCHEDULER_TASK_REPORT") &&
                        taskType != LocalizationHelper.GetStringResource("SCHEDULER_TASK_CUSTOMREPORT"))
                    {
                        // Administration feature check
                        if (taskType != LocalizationHelper.GetStringResource("SCHEDULER_TASK_HOUSEKEEPING") || m_administerTasks)
                        {
                            if (e.Row.Cells[0].Controls.Count > 0)
                            {
                                e.Row.Cells[0].Controls[0].Visible = true;
                            }
                            e.Row.Attributes["onmouseover"] = "this.style.cursor='pointer';this.style.textDecoration='underline';";
                            e.Row.Attributes["onmouseout"] = "this.style.textDecoration='none';";
                        }
                        else
                        {
                            if (e.Row.Cells[0].Controls.Count > 0)
                            {
                                e.Row.Cells[0].Controls[0].Visible = false;
                            }
                        }
                    }
                    else
                    {
                        if (e.Row.Cells[0].Controls.Count > 0)
                        {
                            e.Row.Cells[0].Controls[0].Visible = false;
                        }
                        e.Row.Attributes["onmouseover"] = "this.style.cursor='pointer';this.style.textDecoration='underline';";
                        e.Row.Attributes["onmouseout"] = "this.style.textDecoration='none';";
                    }
                }

                // Apply borders
                foreach (TableCell cell in e.Row.Cells)
                {
                    cell.Attributes.Add("style", "border: 1px solid #999999;");
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Handles row commands before the GridView's own select and delete processing. Select
        /// takes the number after the first separator in the row's data key, so a key ending '_42'
        /// gives 42. It then shows the panel for SelectedIndexChanged to fill. Delete takes the
        /// text before the separator to set CurrentTaskView, which RowDeleting, raised next, uses
        /// to choose the confirmation text.
        /// </summary>
        protected void GridViewScheduledTasks_OnRowCommand(Object sender, GridViewCommandEventArgs e)
        {
            try
            {
                switch (e.CommandName)
                {
                    case "Select":
                        int rowIndex = Convert.ToInt32(e.CommandArgument);
                        // CommandArgument carries the row index within the current grid page,
                        // which indexes DataKeys directly.
                        DataKey key = GridViewScheduledTasks.DataKeys[rowIndex];
                        if (null != key)
                        {
                            string str = key.Value.ToString();
                            str = str.Substring(str.IndexOf(m_taskIdSeperator) + 1);
                            int id = int.Parse(str);

                            SelectedTaskId = id;

                            PanelScheduledProperties.Visible = true;
                            CollapsiblePanelExtenderScheduledProperties.Collapsed = false;
                            // ClientState 'false' keeps the panel expanded on the client as well
                            // as on the server side.
                            CollapsiblePanelExtenderScheduledProperties.ClientState = "false";
                            btnUpdateScheduleProperty.Enabled = true;
                            btnCancelScheduleProperty.Enabled = true;
                        }
                        break;
                    case "Delete":
                        int delIndex = Convert.ToInt32(e.CommandArgument);
                        DataKey delKey = GridViewScheduledTasks.DataKeys[delIndex];
                        if (null != delKey)
                        {
                            // Get the task type from the grid view
                            string taskType = delKey.Value.ToString();
                            taskType = taskType.Substring(0, taskType.IndexOf(m_taskIdSeperator));
                            if (taskType == LocalizationHelper.GetStringResource("SCHEDULER_TASK_REPORT"))
                            {
                                CurrentTaskView = TaskType.Report;
                            }
                            else if (taskType == LocalizationHelper.GetStringResource("SCHEDULER_TASK_HOUSEKEEPING"))
                            {
                                CurrentTaskView = TaskType.Housekeeping;
                            }
                            else if (taskType == LocalizationHelper.GetStringResource("SCHEDULER_TASK_MESSAGE"))
                            {
                                CurrentTaskView = TaskType.Message;
                            }
                            else
                            {
                                // Key prefixes other than report, housekeeping and message throw
                                // here and are logged and reported.
                                throw new ApplicationException("Invalid scheduled task type");
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Clicking the current sort column flips its direction; clicking another column starts
        /// ascending. For example, when sorted by Name ascending, a Name click sorts descending and
        /// a Type click sorts by Type ascending. The choice is stored before the open task is
        /// closed and the grid is rebound from page 0.
        /// </summary>
        protected void GridViewScheduledTasks_Sorting(Object sender, GridViewSortEventArgs e)
        {
            try
            {
                if (e.SortExpression == ScheduledTasksSortExpression)
                {
                    if (ScheduledTasksSortDirection == SortDirection.Ascending)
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

                ScheduledTasksSortExpression = e.SortExpression;
                ScheduledTasksSortDirection = e.SortDirection;

                DisableAllControls();
                SelectedTaskId = -1;
                GridViewScheduledTasks.SelectedIndex = -1;
                this.GridViewScheduledTasks_SelectedIndexChanged(null, null);

                GridViewScheduledTasks.PageIndex = 0;
                PopulateScheduledTasksGridView(true, e.SortExpression, e.SortDirection);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Adds an up or down arrow after the header link whose CommandArgument equals the stored
        /// sort expression. The GridView gives each header sort link its column's sort expression
        /// as argument. An image is built for every link but added only to the matching cell.
        /// </summary>
        protected void GridViewScheduledTasks_RowCreated(Object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    string sortExpression = ScheduledTasksSortExpression;
                    SortDirection sortDirection = ScheduledTasksSortDirection;

                    foreach (TableCell cell in e.Row.Cells)
                    {
                        if (cell.HasControls())
                        {
                            LinkButton headerLink = cell.Controls[0] as LinkButton;
                            if (headerLink != null)
                            {
                                System.Web.UI.WebControls.Image headerImage = new System.Web.UI.WebControls.Image();
                                headerImage.ImageUrl = "~/images/icon_" + ((sortDirection == SortDirection.Ascending) ? "up" : "down") + ".gif";
                                if (sortExpression == headerLink.CommandArgument)
                                {
                                    cell.Controls.Add(new LiteralControl("&nbsp;"));
                                    cell.Controls.Add(headerImage);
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

        /// <summary>
        /// Raised after the Delete row command has set CurrentTaskView. It stores the id for
        /// ButtonConfirmOK_Click and opens the confirmation popup with a type-specific warning and
        /// the task's display name; nothing is deleted here. Report rows fall through without a
        /// popup. For housekeeping the record is reloaded and its id compared, and an error label
        /// is shown instead of the popup when no matching record comes back.
        /// </summary>
        protected void GridViewScheduledTasks_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                int rowIndex = e.RowIndex;
                DataKey dataKey = GridViewScheduledTasks.DataKeys[rowIndex];

                if (null != dataKey)
                {
                    string key = dataKey.Value.ToString();
                    key = key.Substring(key.IndexOf(m_taskIdSeperator) + 1);
                    int id = int.Parse(key);

                    DeleteTaskId = id;

                    switch (CurrentTaskView)
                    {
                        case TaskType.Report:
                            break;
                        case TaskType.Housekeeping:
                            {
                                LabelDeleteTask1.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_17");

                                MaintenanceTask task = WebController.GetMaintenanceProperties(id);

                                // The check for task.TaskID == id makes sure that the table has not been edited without care
                                // and the task id has lost its link to the taskid in the scheduled task.
                                if (null != task && task.TaskID == id)
                                {
                                    // Maintenance names come from resources numbered one below the
                                    // MaintenanceType value, so type 3 reads MAINTENANCE_TASK_2.
                                    // PopulateScheduledTasksGridView,
                                    // PopulateLastRunReportsGridView and PopulateTaskTypeDropdown
                                    // use the same offset.
                                    int enumChange = ((int)task.TaskType) - 1;
                                    LabelDeleteTaskName.Text = LocalizationHelper.GetStringResource("MAINTENANCE_TASK_" + enumChange);

                                    System.Web.UI.ScriptManager scriptMan = System.Web.UI.ScriptManager.GetCurrent(this);
                                    if (null != scriptMan)
                                    {
                                        scriptMan.SetFocus(ButtonConfirmOK);
                                    }
                                    PopUpConfirmDelete.Show();
                                }
                                else
                                {
                                    LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_71");
                                }
                            }
                            break;
                        case TaskType.Message:
                            {
                                LabelDeleteTask1.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_19");

                                WallboardMessage message = WebController.WallboardMessageGet(id);

                                // Same display form as the grid's Name column for messages:
                                // wallboard name, separator resource, a space, then the task name.
                                LabelDeleteTaskName.Text = message.WallboardName + LocalizationHelper.GetStringResource("SEPERATOR") + " " + message.WallboardTaskName;

                                System.Web.UI.ScriptManager scriptMan = System.Web.UI.ScriptManager.GetCurrent(this);
                                if (null != scriptMan)
                                {
                                    scriptMan.SetFocus(ButtonConfirmOK);
                                }
                                PopUpConfirmDelete.Show();
                            }
                            break;
                        default:
                            throw new ApplicationException("Invalid scheduled task type");
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }
        #endregion
        #region SelectReport
        /// <summary>
        /// Loads the scheduled report list (custom or historical, by CurrentTaskView, from cache)
        /// and resets all time boxes. It then finds the row for SelectedTaskId and fills only the
        /// panel for its frequency: 1 daily, 2 weekly, 3 monthly, anything else unscheduled; the
        /// DDLSchedule index is frequency minus one. Outside web farm mode, a scheduled report
        /// whose scheduler task fails verification gets it recreated from a freshly loaded record.
        /// With an empty grid only the update and cancel buttons are disabled.
        /// </summary>
        protected void SelectReport(ScheduledTaskController.TaskType type)
        {
            try
            {
                if (GridViewScheduledTasks.Rows.Count > 0)
                {
                    ReportList.ScheduledReportsDataTable dataTable;
                    if (CurrentTaskView == TaskType.CustomReport)
                    {
                        dataTable = CustomReports.GetScheduledReportsList(true);
                    }
                    else
                    {
                        dataTable = HistoricalReports.GetScheduledReportsList(true);
                    }

                    if (null != dataTable)
                    {
                        // Sets every time box to now plus five minutes first. The matching
                        // frequency then overwrites its own box, so the other panels hold a fresh
                        // default if the user switches frequency.
                        SetCurrentStartTime();

                        int id = SelectedTaskId;
                        for (int i = 0; i < dataTable.Count; i++)
                        {
                            if (dataTable[i].ScheduledReportID == id)
                            {
                                // Each case shows exactly one of the four frequency panels and
                                // hides the other three, so only one set of schedule inputs is on
                                // screen.
                                switch (dataTable[i].Frequency)
                                {
                                    case 1:
                                        {
                                            // Selected period type = DAILY
                                            TextBoxDailyStartTime.Text = GetLocalizedTime(dataTable[i].StartTime);
                                            CheckBoxDailyWeekend.Checked = dataTable[i].DailyIncludesWeekend;
                                            DDLSchedule.SelectedIndex = 0;

                                            PanelDaily.Visible = true;
                                            CheckBoxDailyWeekend.Visible = true;
                                            PanelWeekly.Visible = false;
                                            PanelMonthly.Visible = false;
                                            PanelUnscheduled.Visible = false;
                                        }
                                        break;
                                    case 2:
                                        {
                                            // Selected period type = WEEKLY
                                            TextBoxWeeklyStartTime.Text = GetLocalizedTime(dataTable[i].StartTime);
                                            // Stored days are DayOfWeek numbers (0 Sunday);
                                            // SetDayOfWeek turns them into positions in the
                                            // culture-ordered list.
                                            SetDayOfWeek(drWeeklyDayOfWeek, dataTable[i].WeeklyDayOfWeek);
                                            DDLSchedule.SelectedIndex = 1;

                                            PanelDaily.Visible = false;
                                            PanelWeekly.Visible = true;
                                            PanelMonthly.Visible = false;
                                            PanelUnscheduled.Visible = false;
                                        }
                                        break;
                                    case 3:
                                        {
                                            // Selected period type = MONTHLY
                                            TextBoxMonthlyStartTime.Text = GetLocalizedTime(dataTable[i].StartTime);

                                            // MonthlyOption 1 is a fixed day of month, stored as
                                            // the dropdown index (0 for day 1, 30 for day 31). Any
                                            // other value is the nth weekday form, where
                                            // MonthlyOccurence indexes first, second, third,
                                            // fourth and last.
                                            if (dataTable[i].MonthlyOption == 1)
                                            {
                                                // Selected "This day"
                                                drMonthlyThisDay.SelectedIndex = dataTable[i].MonthlyDayOfMonth;
                                                rbMonthlyTheDayofWeek.Checked = false;
                                                rbMonthlyThisDay.Checked = true;
                                                // Called directly to set which monthly dropdowns are
                                                // enabled, because setting Checked from code raises
                                                // no CheckedChanged event.
                                                rbMonthlyThisDay_CheckedChanged(null, null);
                                            }
                                            else
                                            {
                                                // Selected "The" option
                                                drMonthlyTheDayofWeek.SelectedIndex = dataTable[i].MonthlyOccurence;
                                                SetDayOfWeek(drMonthlyDayofWeek, dataTable[i].MonthlyDayOfWeek);
                                                rbMonthlyThisDay.Checked = false;
                                                rbMonthlyTheDayofWeek.Checked = true;
                                                rbMonthlyTheDayofWeek_CheckedChanged(null, null);
                                            }
                                            DDLSchedule.SelectedIndex = 2;

                                            PanelDaily.Visible = false;
                                            PanelWeekly.Visible = false;
                                            PanelMonthly.Visible = true;
                                            PanelUnscheduled.Visible = false;
                                        }
                                        break;
                                    default:
                                        {
                                            DDLSchedule.SelectedIndex = 3;

                                            PanelDaily.Visible = false;
                                            PanelWeekly.Visible = false;
                                            PanelMonthly.Visible = false;
                                            PanelUnscheduled.Visible = true;
                                        }
                                        break;
                                }

                                // Records the index just chosen, so a later frequency change
                                // carries over the start time from the right box.
                                CurrentScheduleFrequency = DDLSchedule.SelectedIndex;
                                // In web farm mode the scheduler check is skipped. Otherwise only
                                // daily, weekly and monthly reports are checked, since unscheduled
                                // ones are never given a scheduler task.
                                if (!m_webFarmModeEnabled)
                                {
                                    if (dataTable[i].Frequency >= 1 && dataTable[i].Frequency <= 3)
                                    {
                                        if (!VerifyWindowsSchedulerTask(type, id))
                                        {
                                            // The report is loaded again as a ScheduledReport, the
                                            // type CreateWindowsReportSchedulerTask takes, and its
                                            // id is compared before recreating the task.
                                            ScheduledReport report = WebController.GetScheduleProperties(id);

                                            if ((null != report) && (report.ScheduledReportID == id))
                                            {
                                                CreateWindowsReportSchedulerTask(type, report);
                                            }
                                        }
                                    }
                                }

                                // Stops at the first row with the selected id.
                                break;
                            }
                        }
                    }

                    // The panel and buttons are shown even when no row matched the id; the boxes
                    // then keep the defaults set above.
                    PanelScheduledSettings.Visible = true;
                    PanelMessagingSettings.Visible = false;
                    PanelEndTime.Visible = false;
                    btnUpdateScheduleProperty.Enabled = true;
                    btnCancelScheduleProperty.Enabled = true;
                    btnAddTask.Enabled = true;
                    btnAddMessagingTask.Enabled = true;
                }
                else
                {
                    btnUpdateScheduleProperty.Enabled = false;
                    btnCancelScheduleProperty.Enabled = false;
                }
                // The maintenance type dropdown applies only to housekeeping tasks, so it is
                // hidden for reports in both branches.
                DDLTaskType.Visible = false;
            }
            catch (Exception ex)
            {
                HandleScheduleFailure(ex);
            }
        }
        #endregion
        #region SelectMaintenance
        /// <summary>
        /// Housekeeping version of SelectReport. It fills the panels from the maintenance task list
        /// in the same way, but without the weekend option. After the list match, the single record
        /// is reloaded to set the type dropdown (MaintenanceType minus one) and to derive the
        /// scheduler type (MaintenanceType plus one) for the existence check. Editing an existing
        /// task leaves its type fixed, because the dropdown is shown disabled.
        /// </summary>
        protected void SelectMaintenanceTask()
        {
            try
            {
                if (GridViewScheduledTasks.Rows.Count > 0)
                {
                    List<MaintenanceTask> list = WebController.GetMaintenanceTasks();
                    if (null != list)
                    {
                        SetCurrentStartTime();

                        int id = SelectedTaskId;
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (list[i].TaskID == id)
                            {
                                switch (list[i].Frequency)
                                {
                                    case 1:
                                        {
                                            // Selected period type = DAILY
                                            TextBoxDailyStartTime.Text = GetLocalizedTime(list[i].StartTime);
                                            DDLSchedule.SelectedIndex = 0;

                                            PanelDaily.Visible = true;
                                            // The include-weekends option is for reports only, so
                                            // it is hidden for housekeeping.
                                            CheckBoxDailyWeekend.Visible = false;
                                            PanelWeekly.Visible = false;
                                            PanelMonthly.Visible = false;
                                            PanelUnscheduled.Visible = false;
                                        }
                                        break;
                                    case 2:
                                        {
                                            // Selected period type = WEEKLY
                                            TextBoxWeeklyStartTime.Text = GetLocalizedTime(list[i].StartTime);
                                            SetDayOfWeek(drWeeklyDayOfWeek, list[i].WeeklyDayOfWeek);
                                            DDLSchedule.SelectedIndex = 1;

                                            PanelDaily.Visible = false;
                                            PanelWeekly.Visible = true;
                                            PanelMonthly.Visible = false;
                                            PanelUnscheduled.Visible = false;
                                        }
                                        break;
                                    case 3:
                                        {
                                            // Selected period type = MONTHLY
                                            TextBoxMonthlyStartTime.Text = GetLocalizedTime(list[i].StartTime);

                                            if (list[i].MonthlyOption == 1)
                                            {
                                                // Selected "This day"
                                                drMonthlyThisDay.SelectedIndex = list[i].MonthlyDayOfMonth;
                                                rbMonthlyTheDayofWeek.Checked = false;
                                                rbMonthlyThisDay.Checked = true;
                                                rbMonthlyThisDay_CheckedChanged(null, null);
                                            }
                                            else
                                            {
                                                // Selected "The" option
                                                drMonthlyTheDayofWeek.SelectedIndex = list[i].MonthlyOccurence;
                                                SetDayOfWeek(drMonthlyDayofWeek, list[i].MonthlyDayOfWeek);
                                                rbMonthlyThisDay.Checked = false;
                                                rbMonthlyTheDayofWeek.Checked = true;
                                                rbMonthlyTheDayofWeek_CheckedChanged(null, null);
                                            }
                                            DDLSchedule.SelectedIndex = 2;

                                            PanelDaily.Visible = false;
                                            PanelWeekly.Visible = false;
                                            PanelMonthly.Visible = true;
                                            PanelUnscheduled.Visible = false;
                                        }
                                        break;
                                    default:
                                        {
                                            DDLSchedule.SelectedIndex = 3;

                                            PanelDaily.Visible = false;
                                            PanelWeekly.Visible = false;
                                            PanelMonthly.Visible = false;
                                            PanelUnscheduled.Visible = true;
                                        }
                                        break;
                                }

                                CurrentScheduleFrequency = DDLSchedule.SelectedIndex;

                                MaintenanceTask task = WebController.GetMaintenanceProperties(id);
                                if ((null != task) && (task.TaskID == id))
                                {
                                    // The item order from PopulateTaskTypeDropdown puts
                                    // MaintenanceType t at index t - 1, so type 2 selects index 1.
                                    DDLTaskType.SelectedIndex = ((int)task.TaskType) - 1;

                                    if (!m_webFarmModeEnabled)
                                    {
                                        if ((list[i].Frequency >= 1) && (list[i].Frequency <= 3))
                                        {
                                            // Scheduler type is MaintenanceType + 1, the reverse
                                            // of the mapping in CreateMaintenanceScheduledTask;
                                            // type 2 gives scheduler type 3.
                                            ScheduledTaskController.TaskType type = (ScheduledTaskController.TaskType)(((int)task.TaskType) + 1);

                                            if (!VerifyWindowsSchedulerTask(type, id))
                                            {
                                                CreateWindowsMaintenanceSchedulerTask(type, task);
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        }
                    }

                    PanelScheduledSettings.Visible = true;
                    PanelMessagingSettings.Visible = false;
                    PanelEndTime.Visible = false;
                    btnUpdateScheduleProperty.Enabled = true;
                    btnCancelScheduleProperty.Enabled = true;
                    btnAddTask.Enabled = true;
                    btnAddMessagingTask.Enabled = true;
                    DDLTaskType.Visible = true;
                    // The type is shown but locked, so updates keep the scheduler type derived
                    // from the stored record.
                    DDLTaskType.Enabled = false;
                }
                else
                {
                    btnUpdateScheduleProperty.Enabled = false;
                    btnCancelScheduleProperty.Enabled = false;
                    DDLTaskType.Visible = false;
                }
            }
            catch (Exception ex)
            {
                HandleScheduleFailure(ex);
            }
        }
        #endregion
        #region SelectMessaging
        /// <summary>
        /// Loads the wallboard message for SelectedTaskId and fills the messaging panel.
        /// DDLMessagingSchedule indices equal the frequency codes 1 to 3, with 0 for unscheduled.
        /// The wallboard dropdown and name box are disabled for an existing message. Outside web
        /// farm mode, a missing scheduler task for a scheduled message is recreated. A null message
        /// leaves the boxes at their defaults, but the panel is still shown.
        /// </summary>
        protected void SelectMessagingTask()
        {
            try
            {
                if (GridViewScheduledTasks.Rows.Count > 0)
                {
                    WallboardMessage wallboardMessage = WebController.WallboardMessageGet(SelectedTaskId);
                    if (null != wallboardMessage)
                    {
                        SetCurrentStartTime();

                        // Encoded valued can only be set in in properties as if they are properties they do not work when set
                        // in te declaration, do this shere being as near to where it is used as possible. It also requires
                        // that these fields have EnableViewState="false" so that the state of what is typed in does not persist.
                        // As the encoded field is used for the client side script to encode the translated field for submissioon
                        // and the translated one is cleared client side prior to page submission the encoded field values are
                        // preserved in the view state unless it is disabled.
                        // All this is to ensure that the client side script and the current page state are consistent.
                        txtMessageNameEnc.Text = EncodeWallboardMessage(wallboardMessage.WallboardTaskName);
                        // Only the encoded boxes are filled here. decodeText, registered in
                        // Page_PreRender, copies them into the visible boxes on the client.
                        txtMessageEnc.Text = EncodeWallboardMessage(wallboardMessage.WallboardMessageText);
                        TextBoxExpiryDate.Text = GetLocalizedDate(wallboardMessage.ExpiryDate);
                        // An empty stored end time leaves the now plus ten minutes default set by
                        // SetCurrentStartTime.
                        if (!String.IsNullOrEmpty(wallboardMessage.EndTime))
                        {
                            TextBoxEndTime.Text = GetLocalizedTime(wallboardMessage.EndTime);
                        }
                        
                        // Selects by wallboard id, since the dropdown values are the WallboardId
                        // field bound in PopulateWallboardDropdown.
                        DDLWallboard.SelectedValue = wallboardMessage.WallboardDefinitionId.ToString();

                        // GetColor falls back to the default colour for any stored string not six
                        // characters long. The picker is then synced to the panel so both show the
                        // same colour.
                        PanelColor.BackColor = GetColor(wallboardMessage.MessageColour);
                        PickerColor.SelectedColor = PanelColor.BackColor;

                        switch (wallboardMessage.Frequency)
                        {
                            case 1:
                                {
                                    // Selected period type = DAILY
                                    TextBoxDailyStartTime.Text = GetLocalizedTime(wallboardMessage.StartTime);
                                    // For messaging the dropdown index equals the frequency code,
                                    // unlike DDLSchedule, which is offset by one.
                                    DDLMessagingSchedule.SelectedIndex = 1;

                                    PanelDaily.Visible = true;
                                    CheckBoxDailyWeekend.Visible = false;
                                    PanelWeekly.Visible = false;
                                    PanelMonthly.Visible = false;
                                    PanelUnscheduled.Visible = false;
                                }
                                break;
                            case 2:
                                {
                                    // Selected period type = WEEKLY
                                    TextBoxWeeklyStartTime.Text = GetLocalizedTime(wallboardMessage.StartTime);
                                    SetDayOfWeek(drWeeklyDayOfWeek, wallboardMessage.WeeklyDayOfWeek);
                                    DDLMessagingSchedule.SelectedIndex = 2;

                                    PanelDaily.Visible = false;
                                    PanelWeekly.Visible = true;
                                    PanelMonthly.Visible = false;
                                    PanelUnscheduled.Visible = false;
                                }
                                break;
                            case 3:
                                {
                                    // Selected period type = MONTHLY
                                    TextBoxMonthlyStartTime.Text = GetLocalizedTime(wallboardMessage.StartTime);
                                    if (wallboardMessage.MonthlyOption == 1)
                                    {
                                        // Selected "This day"
                                        drMonthlyThisDay.SelectedIndex = wallboardMessage.MonthlyDayOfMonth;
                                        rbMonthlyTheDayofWeek.Checked = false;
                                        rbMonthlyThisDay.Checked = true;
                                        rbMonthlyThisDay_CheckedChanged(null, null);
                                    }
                                    else
                                    {
                                        // Selected "The" option
                                        drMonthlyTheDayofWeek.SelectedIndex = wallboardMessage.MonthlyOccurence;
                                        SetDayOfWeek(drMonthlyDayofWeek, wallboardMessage.MonthlyDayOfWeek);
                                        rbMonthlyThisDay.Checked = false;
                                        rbMonthlyTheDayofWeek.Checked = true;
                                        rbMonthlyTheDayofWeek_CheckedChanged(null, null);
                                    }
                                    DDLMessagingSchedule.SelectedIndex = 3;

                                    PanelDaily.Visible = false;
                                    PanelWeekly.Visible = false;
                                    PanelMonthly.Visible = true;
                                    PanelUnscheduled.Visible = false;
                                }
                                break;
                            default:
                                {
                                    // Any frequency other than 1 to 3 selects index 0, the
                                    // unscheduled item, which comes first in this dropdown.
                                    DDLMessagingSchedule.SelectedIndex = 0;

                                    PanelDaily.Visible = false;
                                    PanelWeekly.Visible = false;
                                    PanelMonthly.Visible = false;
                                    PanelUnscheduled.Visible = true;
                                }
                                break;
                        }

                        CurrentScheduleFrequency = DDLMessagingSchedule.SelectedIndex;

                        if (!m_webFarmModeEnabled)
                        {
                            if ((wallboardMessage.Frequency >= 1) && (wallboardMessage.Frequency <= 3))
                            {
                                // Messages always use the WallboardMessage scheduler type, keyed
                                // by the message id.
                                if (!VerifyWindowsSchedulerTask(ScheduledTaskController.TaskType.WallboardMessage, SelectedTaskId))
                                {
                                    CreateWindowsWallboardMessageSchedulerTask(ScheduledTaskController.TaskType.WallboardMessage, wallboardMessage);
                                }
                            }
                        }
                    }

                    PanelScheduledSettings.Visible = false;
                    PanelMessagingSettings.Visible = true;
                    PanelEndTime.Visible = true;
                    DDLMessagingSchedule.Enabled = true;
                    // The wallboard cannot be changed while editing;
                    // UpdateWallboardMessageScheduledTask still reads DDLWallboard, which holds
                    // the stored wallboard.
                    DDLWallboard.Enabled = false;
                    txtMessageName.Enabled = false;
                    lblMessageSettingsLabel3.Visible = true;
                    txtMessageName.Visible = true;
                    btnUpdateScheduleProperty.Enabled = true;
                    btnCancelScheduleProperty.Enabled = true;
                    btnAddTask.Enabled = true;
                    btnAddMessagingTask.Enabled = true;
                }
                else
                {
                    btnUpdateScheduleProperty.Enabled = false;
                    btnCancelScheduleProperty.Enabled = false;
                    // With an empty grid only the buttons and type dropdown change; the messaging
                    // panel keeps its last visibility.
                    DDLTaskType.Visible = false;
                }
            }
            catch (Exception ex)
            {
                HandleScheduleFailure(ex);
            }
        }
        #endregion

        #region LastRunReportsGridView
        /// <summary>
        /// Rebinds the last-run grid at the new page and flags the request so Page_PreRender skips
        /// decodeText.
        /// </summary>
        protected void GridViewLastRunReports_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                e.Cancel = false;
                GridViewLastRunReports.PageIndex = e.NewPageIndex;
                PopulateLastRunReportsGridView();

                m_lastRunUpdate = true;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void GridViewLastRunReports_RowDataBound(Object sender, GridViewRowEventArgs e)
        {
            try
            {
                // Only apply borders
                foreach (TableCell cell in e.Row.Cells)
                {
                    cell.Attributes.Add("style", "border: 1px solid #999999;");
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Same toggle rule as the scheduled grid: the same column flips direction, a new column
        /// starts ascending. It rebinds from page 0 and flags the request as a last-run refresh.
        /// </summary>
        protected void GridViewLastRunReports_Sorting(Object sender, GridViewSortEventArgs e)
        {
            try
            {
                if (e.SortExpression == LastRunReportsSortExpression)
                {
                    if (LastRunReportsSortDirection == SortDirection.Ascending)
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

                LastRunReportsSortExpression = e.SortExpression;
                LastRunReportsSortDirection = e.SortDirection;

                GridViewLastRunReports.PageIndex = 0;
                GridViewLastRunReports.SelectedIndex = -1;
                PopulateLastRunReportsGridView(e.SortExpression, e.SortDirection);

                m_lastRunUpdate = true;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Same arrow logic as the scheduled grid's RowCreated, driven by the last-run sort
        /// properties.
        /// </summary>
        protected void GridViewLastRunReports_RowCreated(Object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    string sortExpression = LastRunReportsSortExpression;
                    SortDirection sortDirection = LastRunReportsSortDirection;

                    foreach (TableCell cell in e.Row.Cells)
                    {
                        if (cell.HasControls())
                        {
                            LinkButton headerLink = cell.Controls[0] as LinkButton;
                            if (headerLink != null)
                            {
                                System.Web.UI.WebControls.Image headerImage = new System.Web.UI.WebControls.Image();
                                headerImage.ImageUrl = "~/images/icon_" + ((sortDirection == SortDirection.Ascending) ? "up" : "down") + ".gif";
                                if (sortExpression == headerLink.CommandArgument)
                                {
                                    cell.Controls.Add(new LiteralControl("&nbsp;"));
                                    cell.Controls.Add(headerImage);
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
        #endregion

        #region DropDownLists
        /// <summary>
        /// Shows the panel for the new frequency and moves the start time typed under the previous
        /// one into it. CurrentScheduleFrequency is a DDLSchedule index, so adding one gives the
        /// frequency code; index 1 (weekly) reads the weekly box. Coming from unscheduled, the time
        /// is now plus five minutes as 'HH:mm'. The new item is matched by comparing SelectedValue
        /// with the localized resource text, because the items were added as text only.
        /// </summary>
        protected void DDLSchedule_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string startTime;
                switch (CurrentScheduleFrequency + 1)
                {
                    case 1:
                        {
                            startTime = TextBoxDailyStartTime.Text;
                        }
                        break;
                    case 2:
                        {
                            startTime = TextBoxWeeklyStartTime.Text;
                        }
                        break;
                    case 3:
                        {
                            startTime = TextBoxMonthlyStartTime.Text;
                        }
                        break;
                    default:
                        {
                            startTime = DateTime.Now.AddMinutes(m_defaultStartDelayMins).ToString("HH:mm");
                        }
                        break;
                }

                // Stored before the branches, so the next change reads the box of the frequency
                // chosen now.
                CurrentScheduleFrequency = DDLSchedule.SelectedIndex;

                if (DDLSchedule.SelectedValue == LocalizationHelper.GetStringResource("DAILY"))
                {
                    PanelWeekly.Visible = false;
                    PanelMonthly.Visible = false;
                    PanelUnscheduled.Visible = false;
                    PanelDaily.Visible = true;

                    // Only reports and custom reports offer the weekend option, and it is checked
                    // again each time daily is chosen.
                    if (CurrentTaskView == TaskType.Report)
                    {
                        CheckBoxDailyWeekend.Visible = true;
                        CheckBoxDailyWeekend.Checked = true;
                    }
                    else if (CurrentTaskView == TaskType.CustomReport)
                    {
                        CheckBoxDailyWeekend.Visible = true;
                        CheckBoxDailyWeekend.Checked = true;
                    }
                    else
                    {
                        CheckBoxDailyWeekend.Visible = false;
                    }

                    // The end time belongs to messages only, so it is hidden for every DDLSchedule
                    // choice.
                    PanelEndTime.Visible = false;
                    TextBoxDailyStartTime.Text = startTime;
                }
                else if (DDLSchedule.SelectedValue == LocalizationHelper.GetStringResource("WEEKLY"))
                {
                    PanelWeekly.Visible = true;
                    PanelMonthly.Visible = false;
                    PanelDaily.Visible = false;
                    PanelUnscheduled.Visible = false;

                    PanelEndTime.Visible = false;
                    TextBoxWeeklyStartTime.Text = startTime;
                }
                else if (DDLSchedule.SelectedValue == LocalizationHelper.GetStringResource("MONTHLY"))
                {
                    PanelWeekly.Visible = false;
                    PanelMonthly.Visible = true;
                    PanelDaily.Visible = false;
                    PanelUnscheduled.Visible = false;

                    PanelEndTime.Visible = false;
                    TextBoxMonthlyStartTime.Text = startTime;
                }
                else if (DDLSchedule.SelectedValue == LocalizationHelper.GetStringResource("UNSCHEDULED"))
                {
                    PanelWeekly.Visible = false;
                    PanelMonthly.Visible = false;
                    PanelDaily.Visible = false;
                    PanelUnscheduled.Visible = true;

                    PanelEndTime.Visible = false;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }


        /// <summary>
        /// Messaging version of the schedule change. CurrentScheduleFrequency here is a
        /// DDLMessagingSchedule index, which already equals the frequency code for daily, weekly
        /// and monthly, so no offset is added; index 0 (unscheduled) falls to the default time.
        /// Scheduled choices show the end time and an enabled name box. Unscheduled hides both, and
        /// encodeText then skips the disabled name box.
        /// </summary>
        protected void DDLMessagingSchedule_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string startTime;
                switch (CurrentScheduleFrequency)
                {
                    case 1:
                        {
                            startTime = TextBoxDailyStartTime.Text;
                        }
                        break;
                    case 2:
                        {
                            startTime = TextBoxWeeklyStartTime.Text;
                        }
                        break;
                    case 3:
                        {
                            startTime = TextBoxMonthlyStartTime.Text;
                        }
                        break;
                    default:
                        {
                            startTime = DateTime.Now.AddMinutes(m_defaultStartDelayMins).ToString("HH:mm");
                        }
                        break;
                }

                CurrentScheduleFrequency = DDLMessagingSchedule.SelectedIndex;

                if (DDLMessagingSchedule.SelectedValue == LocalizationHelper.GetStringResource("DAILY"))
                {
                    PanelWeekly.Visible = false;
                    PanelMonthly.Visible = false;
                    PanelUnscheduled.Visible = false;
                    PanelDaily.Visible = true;

                    // The weekend option applies to reports only and is always hidden for
                    // messages.
                    CheckBoxDailyWeekend.Visible = false;

                    PanelEndTime.Visible = true;
                    lblMessageSettingsLabel3.Visible = true;
                    txtMessageName.Visible = true;
                    txtMessageName.Enabled = true;
                    TextBoxDailyStartTime.Text = startTime;
                }
                else if (DDLMessagingSchedule.SelectedValue == LocalizationHelper.GetStringResource("WEEKLY"))
                {
                    PanelWeekly.Visible = true;
                    PanelMonthly.Visible = false;
                    PanelDaily.Visible = false;
                    PanelUnscheduled.Visible = false;

                    PanelEndTime.Visible = true;
                    lblMessageSettingsLabel3.Visible = true;
                    txtMessageName.Visible = true;
                    txtMessageName.Enabled = true;
                    TextBoxWeeklyStartTime.Text = startTime;
                }
                else if (DDLMessagingSchedule.SelectedValue == LocalizationHelper.GetStringResource("MONTHLY"))
                {
                    PanelWeekly.Visible = false;
                    PanelMonthly.Visible = true;
                    PanelDaily.Visible = false;
                    PanelUnscheduled.Visible = false;

                    PanelEndTime.Visible = true;
                    lblMessageSettingsLabel3.Visible = true;
                    txtMessageName.Visible = true;
                    txtMessageName.Enabled = true;
                    TextBoxMonthlyStartTime.Text = startTime;
                }
                else if (DDLMessagingSchedule.SelectedValue == LocalizationHelper.GetStringResource("MESSAGGING_UNSCHEDULED"))
                {
                    PanelWeekly.Visible = false;
                    PanelMonthly.Visible = false;
                    PanelDaily.Visible = false;
                    PanelUnscheduled.Visible = true;

                    // Unscheduled messages are sent at once as instant messages, so they have no
                    // end time or task name to enter.
                    PanelEndTime.Visible = false;
                    lblMessageSettingsLabel3.Visible = false;
                    txtMessageName.Visible = false;
                    txtMessageName.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }
        #endregion

        #region RadioButtons
        /// <summary>
        /// Fixed day of month: enables the day number list and disables the nth weekday lists. The
        /// Select* methods also call it directly after setting Checked.
        /// </summary>
        protected void rbMonthlyThisDay_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                drMonthlyTheDayofWeek.Enabled = false;
                drMonthlyDayofWeek.Enabled = false;
                drMonthlyThisDay.Enabled = true;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Nth weekday form: enables the occurrence and weekday lists and disables the day number
        /// list.
        /// </summary>
        protected void rbMonthlyTheDayofWeek_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                drMonthlyTheDayofWeek.Enabled = true;
                drMonthlyDayofWeek.Enabled = true;
                drMonthlyThisDay.Enabled = false;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }
        #endregion

        #region Buttons
        /// <summary>
        /// Prepares the properties panel for a new housekeeping task. SelectedTaskId -1 makes the
        /// update button create rather than update. The type dropdown is enabled, daily is
        /// preselected with default times, and both add buttons stay disabled until
        /// DisableAllControls enables them again.
        /// </summary>
        protected void btnAddTask_OnClick(object sender, EventArgs e)
        {
            try
            {
                CurrentTaskView = TaskType.Housekeeping;

                PanelScheduledProperties.Visible = true;

                CollapsiblePanelExtenderScheduledProperties.Collapsed = false;
                CollapsiblePanelExtenderScheduledProperties.ClientState = "false";

                PanelScheduledSettings.Visible = true;
                PanelMessagingSettings.Visible = false;
                PanelEndTime.Visible = false;
                DDLTaskType.Visible = true;
                DDLTaskType.Enabled = true;
                btnUpdateScheduleProperty.Visible = true;
                btnUpdateScheduleProperty.Enabled = true;
                btnCancelScheduleProperty.Visible = true;
                btnCancelScheduleProperty.Enabled = true;

                DDLSchedule.SelectedIndex = 0;
                // Index 0 is daily in DDLSchedule, so a later frequency change reads the daily
                // box.
                CurrentScheduleFrequency = 0;
                
                PanelDaily.Visible = true;
                CheckBoxDailyWeekend.Visible = false;
                PanelWeekly.Visible = false;
                PanelMonthly.Visible = false;
                PanelUnscheduled.Visible = false;

                SetCurrentStartTime();

                GridViewScheduledTasks.SelectedIndex = -1;
                SelectedTaskId = -1;
                btnAddTask.Enabled = false;
                btnAddMessagingTask.Enabled = false;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Prepares the panel for a new wallboard message. It clears the encoded text and expiry
        /// date, leaves both dropdowns without a selection, hides the name box, sets the default
        /// colour and disables both add buttons. SelectedTaskId -1 routes the update button to
        /// CreateMessagingScheduledTask.
        /// </summary>
        protected void btnAddMessagingTask_OnClick(object sender, EventArgs e)
        {
            try
            {
                CurrentTaskView = TaskType.Message;

                PanelScheduledProperties.Visible = true;

                CollapsiblePanelExtenderScheduledProperties.Collapsed = false;
                CollapsiblePanelExtenderScheduledProperties.ClientState = "false";

                PanelScheduledSettings.Visible = false;
                PanelMessagingSettings.Visible = true;
                PanelEndTime.Visible = false;
                DDLTaskType.Visible = true;
                DDLTaskType.Enabled = true;
                btnUpdateScheduleProperty.Visible = true;
                btnUpdateScheduleProperty.Enabled = true;
                btnCancelScheduleProperty.Visible = true;
                btnCancelScheduleProperty.Enabled = true;

                DDLMessagingSchedule.SelectedIndex = 0;
                CurrentScheduleFrequency = 0;

                PanelDaily.Visible = false;
                PanelWeekly.Visible = false;
                PanelMonthly.Visible = false;
                PanelUnscheduled.Visible = true;

                SetCurrentStartTime();

                GridViewScheduledTasks.SelectedIndex = -1;
                SelectedTaskId = -1;
                // Clearing the encoded boxes makes decodeText empty the visible message boxes
                // after rendering.
                txtMessageNameEnc.Text = "";
                txtMessageEnc.Text = "";
                TextBoxExpiryDate.Text = "";

                DDLMessagingSchedule.SelectedIndex = -1;
                DDLWallboard.SelectedIndex = -1;

                DDLMessagingSchedule.Enabled = true;
                DDLWallboard.Enabled = true;
                txtMessageName.Enabled = true;
                lblMessageSettingsLabel3.Visible = false;
                txtMessageName.Visible = false;
                txtMessageName.Enabled = false;

                PanelColor.BackColor = GetColor(m_defaultMessageColour);
                PickerColor.SelectedColor = PanelColor.BackColor;

                btnAddTask.Enabled = false;
                btnAddMessagingTask.Enabled = false;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Validators run first, and an invalid page returns without saving. A stored id updates
        /// the task of CurrentTaskView. With -1 a task is created; only housekeeping tasks and
        /// messages can be created here, and any other view throws into HandleScheduleFailure.
        /// </summary>
        protected void btnUpdateScheduleProperty_OnClick(object sender, EventArgs e)
        {
            try
            {

                if(!this.Page.IsValid)
                    return;

                int id = SelectedTaskId;
                TaskType type = CurrentTaskView;

                if (id != -1)
                {
                    switch (type)
                    {
                        case TaskType.Report:
                            UpdateReportScheduledTask(id);
                            break;
                        case TaskType.Housekeeping:
                            UpdateMaintenanceScheduledTask(id);
                            break;
                        case TaskType.Message:
                            UpdateWallboardMessageScheduledTask(id);
                            break;
                        case TaskType.CustomReport:
                            UpdateReportScheduledTask(id);
                            break;
                        default:
                            throw new ApplicationException("Invalid task type to update");
                    }
                }
                else
                {
                    switch (type)
                    {
                        case TaskType.Housekeeping:
                            CreateMaintenanceScheduledTask();
                            break;
                        case TaskType.Message:
                            CreateMessagingScheduledTask();
                            break;
                        default:
                            throw new ApplicationException("Invalid task type to create");
                    }
                }     
            }
            catch (Exception ex)
            {
                HandleScheduleFailure(ex);
            }
        }

        /// <summary>
        /// Discards the edits by resetting the page; nothing is written.
        /// </summary>
        protected void btnCancelScheduleProperty_OnClick(object sender, EventArgs e)
        {
            PageReset();
        }

        /// <summary>
        /// Performs the delete confirmed in the popup for DeleteTaskId. For housekeeping the record
        /// is loaded first, because its MaintenanceType gives the scheduler type (MaintenanceType
        /// plus one) and the record is gone after DeleteMaintenance. The database record is removed
        /// before the scheduler task. If the deleted task is open in the properties panel, the
        /// panel is closed. If a call throws, DeleteTaskId keeps its value.
        /// </summary>
        protected void ButtonConfirmOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                int id = DeleteTaskId;

                if (-1 != id)
                {
                    if (CurrentTaskView == TaskType.Housekeeping)
                    {
                        MaintenanceTask task = WebController.GetMaintenanceProperties(id);

                        // The check for task.TaskID == id makes sure that the table has not been edited without care
                        // and the task id ahs lost its link to the taskid in the scheduled task.
                        if (null != task && task.TaskID == id)
                        {
                            ScheduledTaskController.TaskType type = (ScheduledTaskController.TaskType)(((int)task.TaskType) + 1);
                            WebController.DeleteMaintenance(id);
                            DeleteWindowsSchedulerTask(type, id);
                        }
                        else
                        {
                            LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_71");
                        }

                        PopulateScheduledTasksGridView(true);

                        if ((-1 != SelectedTaskId) && (id == SelectedTaskId))
                        {
                            DisableAllControls();
                        }
                    }

                    // Messages are deleted without a prior lookup; their scheduler type is always
                    // WallboardMessage.
                    if (CurrentTaskView == TaskType.Message)
                    {
                        WebController.WallboardMessageDelete(id);
                        DeleteWindowsSchedulerTask(ScheduledTaskController.TaskType.WallboardMessage, id);

                        PopulateScheduledTasksGridView(true);

                        if ((-1 != SelectedTaskId) && (id == SelectedTaskId))
                        {
                            DisableAllControls();
                        }
                    }

                    // Cleared only after a completed delete, so the same id cannot be deleted
                    // twice by a repeated confirm.
                    DeleteTaskId = -1;
                }
            }
            catch (Exception ex)
            {
                HandleScheduleFailure(ex);
            }
        }

        #endregion

        /// <summary>
        /// Casts the dropdown index straight to TaskFilter, closes any open task, and rebinds from
        /// page 0, because the filtered list may have fewer pages.
        /// </summary>
        protected void DDLFilterTasks_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CurrentTaskFilter = (TaskFilter)this.DDLFilterTasks.SelectedIndex;

                DisableAllControls();
                SelectedTaskId = -1;
                GridViewScheduledTasks.SelectedIndex = -1;
                this.GridViewScheduledTasks_SelectedIndexChanged(null, null);

                GridViewScheduledTasks.PageIndex = 0;
                PopulateScheduledTasksGridView(true);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }
        /// <summary>
        /// Mirrors the picked colour on the preview panel. Create and update save the panel's
        /// BackColor, not the picker's value.
        /// </summary>
        protected void PickerColor_SelectedColorChanged(object obj, EventArgs e)
        {
            PanelColor.BackColor = PickerColor.SelectedColor;
        }

        /// <summary>
        /// Timer postback. It refreshes only the last-run grid and flags m_lastRunUpdate, and sets
        /// ResetInactivityTimer false for this request.
        /// </summary>
        protected void TimerLastRun_Tick(object sender, EventArgs e)
        {
            try
            {
                PopulateLastRunReportsGridView();
                m_lastRunUpdate = true;
                ResetInactivityTimer = false;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Makes each eligible data row clickable. Every cell after the first (the delete button
        /// cell) gets an onclick that posts 'Select$' plus the row index to the grid, which raises
        /// the same Select command a select button would. This has to happen in Render, because
        /// registering the postback for event validation is allowed only during rendering. Rows
        /// qualify when they have more than one cell and are not housekeeping, or always when
        /// m_administerTasks is set.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            try
            {
                foreach (GridViewRow gridViewRow in GridViewScheduledTasks.Rows)
                {
                    if (gridViewRow.RowType == DataControlRowType.DataRow)
                    {
                        // Cell 1 is the Type column added by SetUpGridColumns.
                        string taskType = Server.HtmlDecode(gridViewRow.Cells[1].Text);
                        // Administration feature check
                        if ((gridViewRow.Cells.Count > 1) && taskType != LocalizationHelper.GetStringResource("SCHEDULER_TASK_HOUSEKEEPING") || m_administerTasks)
                        {
                            bool first = true;
                            // Iterate over all current non-hidden (i.e. Editable) cells in the row
                            foreach (DataControlFieldCell cell in gridViewRow.Cells)
                            {
                                // Skips cell 0, so a click on the delete button does not also
                                // select the row.
                                if (first)
                                {
                                    first = false;
                                }
                                else
                                {
                                    cell.Attributes["onclick"] = ClientScript.GetPostBackClientHyperlink(GridViewScheduledTasks, "Select$" + gridViewRow.RowIndex, true);
                                }
                            }
                        }
                    }

                }
                base.Render(writer);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Called with true only on the first request, because the Populate* dropdown methods
        /// append items; PageReset passes false to rebind the grids alone. DisableAllControls runs
        /// first, so the properties panel starts hidden.
        /// </summary>
        private void SetupScreen(bool populateStaticData)
        {
            DisableAllControls();

            if (populateStaticData)
            {
                PopulateStartTime();
                PopulateDaysOfWeek();
                PopulateDaysOfMonth();
                PopulateMonthlyOptions();
                PopulateScheduleDropdown();
                PopulateTaskTypeDropdown();
                PopulateWallboardDropdown();
                this.PopulateFilterTasksDropdown();
            }

            PopulateScheduledTasksGridView(populateStaticData);
            PopulateLastRunReportsGridView();
        }

        #region Populate Controls
        /// <summary>
        /// Item text doubles as the value, so handlers compare SelectedValue with the same resource
        /// strings. The order fixes what each index means for CurrentScheduleFrequency: DDLSchedule
        /// puts unscheduled last and DDLMessagingSchedule puts it first.
        /// </summary>
        private void PopulateScheduleDropdown()
        {
            DDLSchedule.Items.Add(LocalizationHelper.GetStringResource("DAILY"));
            DDLSchedule.Items.Add(LocalizationHelper.GetStringResource("WEEKLY"));
            DDLSchedule.Items.Add(LocalizationHelper.GetStringResource("MONTHLY"));
            DDLSchedule.Items.Add(LocalizationHelper.GetStringResource("UNSCHEDULED"));
            DDLSchedule.SelectedIndex = -1;

            DDLMessagingSchedule.Items.Add(LocalizationHelper.GetStringResource("MESSAGGING_UNSCHEDULED"));
            DDLMessagingSchedule.Items.Add(LocalizationHelper.GetStringResource("DAILY"));
            DDLMessagingSchedule.Items.Add(LocalizationHelper.GetStringResource("WEEKLY"));
            DDLMessagingSchedule.Items.Add(LocalizationHelper.GetStringResource("MONTHLY"));
            DDLMessagingSchedule.SelectedIndex = -1;
        }

        /// <summary>
        /// Adds MAINTENANCE_TASK_0 upward while i + 3 &lt;= 7, so at most five items (i = 0 to 4),
        /// or fewer when ScheduledTaskController.TaskType has fewer than four names. Item index i
        /// is used as MaintenanceType i + 1 and as scheduler type i + 2.
        /// </summary>
        private void PopulateTaskTypeDropdown()
        {
            //magic numbers
            for (int i = 0; i <= System.Enum.GetNames(typeof(ScheduledTaskController.TaskType)).Length; i++)
            {
                if (i + 3 <= 7)
                {
                    DDLTaskType.Items.Add(LocalizationHelper.GetStringResource("MAINTENANCE_TASK_" + i));
                }
            }

            DDLTaskType.SelectedIndex = -1;
        }

        /// <summary>
        /// Binds wallboards by name and id from WebController.ListAllWallboards, then inserts the
        /// all-wallboards item at index 0 with value '0'. Choosing it makes
        /// CreateMessagingScheduledTask create one message per listed wallboard.
        /// </summary>
        private void PopulateWallboardDropdown()
        {
            // Create the collection of available wallboards
            WallboardDefinitionCollection wallBoards = WebController.ListAllWallboards(false, true, false);
            // Populate the dropdown    
            DDLWallboard.DataSource = wallBoards;
            DDLWallboard.DataTextField = "WallboardName";   
            DDLWallboard.DataValueField = "WallboardId";
            DDLWallboard.DataBind();

            System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem();
            item.Text = LocalizationHelper.GetStringResource("ALL_WALLBOARDS");
            item.Value = m_instantMessageWallboardId;

            DDLWallboard.Items.Insert(0, item);
            DDLWallboard.SelectedIndex = -1;
        }

        /// <summary>
        /// The order must match TaskFilter (All, Reports, Housekeepings, Messages), because the
        /// selected index is cast to it. Index 0 is selected, matching the All default of
        /// CurrentTaskFilter.
        /// </summary>
        private void PopulateFilterTasksDropdown()
        {
            DDLFilterTasks.Items.Add(LocalizationHelper.GetStringResource("HEADER_TEXT_116"));
            DDLFilterTasks.Items.Add(LocalizationHelper.GetStringResource("HEADER_TEXT_115"));
            DDLFilterTasks.Items.Add(LocalizationHelper.GetStringResource("HEADER_TEXT_101"));
            DDLFilterTasks.Items.Add(LocalizationHelper.GetStringResource("HEADER_TEXT_102"));
            DDLFilterTasks.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebinds using the sort stored in view state.
        /// </summary>
        private void PopulateScheduledTasksGridView(bool retrieveCache)
        {
            PopulateScheduledTasksGridView(retrieveCache, ScheduledTasksSortExpression, ScheduledTasksSortDirection);
        }

        /// <summary>
        /// Fetches reports (custom or historical, by CurrentTaskView), maintenance tasks and
        /// messages. If any source is null, nothing is bound and only the empty label shows.
        /// Otherwise it flattens them into one DataTable, filling columns by position (0 Type to 6
        /// ID) that SetUpGridColumns binds by name, and applies CurrentTaskFilter per source. It
        /// then sorts through the DataView with a string such as 'Name ASC'. The ID column holds
        /// the type text, '_' and the record id, which the row command handlers split.
        /// </summary>
        private void PopulateScheduledTasksGridView(bool retrieveCache, string sortExpression, SortDirection sortDirection)
        {
            ReportList.ScheduledReportsDataTable reportDataTable;
            if (CurrentTaskView == TaskType.CustomReport)
            {
                reportDataTable = CustomReports.GetScheduledReportsList(retrieveCache);
            }
            else
            {
                reportDataTable = HistoricalReports.GetScheduledReportsList(retrieveCache);
            }
            List<MaintenanceTask> maintenanceTasks = WebController.GetMaintenanceTasks();
            List<WallboardMessage> wallboardMessages = WebController.WallboardMessageGetAll();

            if ((null != reportDataTable) && (null != maintenanceTasks) && (null != wallboardMessages))
            {
                // Hardcoded values
                DataTable table = new DataTable();

                table.Columns.Add("Type", typeof(string));
                table.Columns.Add(m_scheduledReportsDefaultSortExpression, typeof(string));
                table.Columns.Add("ScheduledPeriod", typeof(string));
                table.Columns.Add("ScheduledDetails", typeof(string));
                table.Columns.Add("LastModifiedDetails", typeof(DateTime));
                table.Columns.Add("LastModifiedUsername", typeof(string));
                table.Columns.Add("ID", typeof(string));

                // The filter decides which sources add rows; the three lists are fetched whatever
                // the filter.
                if ((CurrentTaskFilter == TaskFilter.All) || (CurrentTaskFilter == TaskFilter.Reports))
                {
                    for (int k = 0; k < reportDataTable.Count; k++)
                    {
                        DataRow row = table.NewRow();

                        // Sql filters ensure these become mutually exclusive
                        if (!reportDataTable[k].IsCustomReportNameNull() && !String.IsNullOrEmpty(reportDataTable[k].CustomReportName))
                        {
                            row[0] = LocalizationHelper.GetStringResource("SCHEDULER_TASK_CUSTOMREPORT");
                        }
                        else
                        {
                            row[0] = LocalizationHelper.GetStringResource("SCHEDULER_TASK_REPORT");
                        }

                        row[1] = reportDataTable[k].SavedReportName;
                        string frequency = string.Empty;
                        string details = string.Empty;

                        // Frequency codes are 1 daily, 2 weekly, 3 monthly and 4 unscheduled; any
                        // other value leaves the period cell empty.
                        switch (reportDataTable[k].Frequency)
                        {
                            case 1: { frequency = LocalizationHelper.GetStringResource("DAILY"); break; }
                            case 2: { frequency = LocalizationHelper.GetStringResource("WEEKLY"); break; }
                            case 3: { frequency = LocalizationHelper.GetStringResource("MONTHLY"); break; }
                            case 4: { frequency = LocalizationHelper.GetStringResource("UNSCHEDULED"); break; }
                        }

                        // The details are built from INFO_MESSAGE_15, the day, INFO_MESSAGE_14 and
                        // the localized time, joined by spaces. Daily rows omit the day part and
                        // unscheduled rows get no details.
                        switch (reportDataTable[k].Frequency)
                        {
                            case 1: { details = LocalizationHelper.GetStringResource("INFO_MESSAGE_14") + " " + GetLocalizedTime(reportDataTable[k].StartTime); break; }
                            case 2:
                                {
                                    // WeeklyDayOfWeek is a DayOfWeek number, so GetDayOfWeekName
                                    // reads the culture's day name directly.
                                    string dayOfWeek = GetDayOfWeekName(reportDataTable[k].WeeklyDayOfWeek);
                                    details = LocalizationHelper.GetStringResource("INFO_MESSAGE_15") + " ";
                                    details += dayOfWeek + " " + LocalizationHelper.GetStringResource("INFO_MESSAGE_14") + " " + GetLocalizedTime(reportDataTable[k].StartTime);
                                    break;
                                }
                            case 3:
                                {
                                    // Option 1 shows the day number from the day-of-month list, so
                                    // a stored index of 4 shows '5'. Otherwise it shows the
                                    // occurrence text followed by the weekday.
                                    if (reportDataTable[k].MonthlyOption == 1)
                                    {
                                        details = LocalizationHelper.GetStringResource("INFO_MESSAGE_15") + " ";
                                        details += GetMonthlyDay(reportDataTable[k].MonthlyDayOfMonth).ToString() + " " + LocalizationHelper.GetStringResource("INFO_MESSAGE_14") + " " + GetLocalizedTime(reportDataTable[k].StartTime);
                                    }
                                    else
                                    {
                                        string day = GetDayOfWeekName(reportDataTable[k].MonthlyDayOfWeek);
                                        details = LocalizationHelper.GetStringResource("INFO_MESSAGE_15") + " ";
                                        details += GetMonthlyTheDay(reportDataTable[k].MonthlyOccurence);
                                        details += " " + day + " " + LocalizationHelper.GetStringResource("INFO_MESSAGE_14") + " " + GetLocalizedTime(reportDataTable[k].StartTime);
                                    }
                                    break;
                                }
                        }

                        row[2] = frequency;
                        row[3] = details;

                        row[4] = reportDataTable[k].LastModifiedDate;
                        row[5] = User.Identity.Name;
                        row[6] = LocalizationHelper.GetStringResource("SCHEDULER_TASK_REPORT") + "_" + reportDataTable[k].ScheduledReportID;

                        table.Rows.Add(row);
                    }
                }

                if ((CurrentTaskFilter == TaskFilter.All) || (CurrentTaskFilter == TaskFilter.Housekeepings))
                {
                    for (int k = 0; k < maintenanceTasks.Count; k++)
                    {
                        DataRow row = table.NewRow();

                        row[0] = LocalizationHelper.GetStringResource("SCHEDULER_TASK_HOUSEKEEPING");

                        int enumChange = ((int)maintenanceTasks[k].TaskType) - 1;
                        row[1] = LocalizationHelper.GetStringResource("MAINTENANCE_TASK_" + enumChange);
                        string frequency = string.Empty;
                        string details = string.Empty;
                        DateTime modifiedDate = DateTime.MinValue;
                        string modifiedUser = string.Empty;

                        switch (maintenanceTasks[k].Frequency)
                        {
                            case 1: { frequency = LocalizationHelper.GetStringResource("DAILY"); break; }
                            case 2: { frequency = LocalizationHelper.GetStringResource("WEEKLY"); break; }
                            case 3: { frequency = LocalizationHelper.GetStringResource("MONTHLY"); break; }
                            case 4: { frequency = LocalizationHelper.GetStringResource("UNSCHEDULED"); break; }
                        }

                        switch (maintenanceTasks[k].Frequency)
                        {
                            case 1: { details = LocalizationHelper.GetStringResource("INFO_MESSAGE_14") + " " + GetLocalizedTime(maintenanceTasks[k].StartTime); break; }
                            case 2:
                                {
                                    string dayOfWeek = GetDayOfWeekName(maintenanceTasks[k].WeeklyDayOfWeek);
                                    details = LocalizationHelper.GetStringResource("INFO_MESSAGE_15") + " ";
                                    details += dayOfWeek + " " + LocalizationHelper.GetStringResource("INFO_MESSAGE_14") + " " + GetLocalizedTime(maintenanceTasks[k].StartTime);
                                    break;
                                }
                            case 3:
                                {
                                    if (maintenanceTasks[k].MonthlyOption == 1)
                                    {
                                        details = LocalizationHelper.GetStringResource("INFO_MESSAGE_15") + " ";
                                        details += GetMonthlyDay(maintenanceTasks[k].MonthlyDayOfMonth).ToString() + " " + LocalizationHelper.GetStringResource("INFO_MESSAGE_14") + " " + GetLocalizedTime(maintenanceTasks[k].StartTime);
                                    }
                                    else
                                    {
                                        string day = GetDayOfWeekName(maintenanceTasks[k].MonthlyDayOfWeek);
                                        details = LocalizationHelper.GetStringResource("INFO_MESSAGE_15") + " ";
                                        details += GetMonthlyTheDay(maintenanceTasks[k].MonthlyOccurence);
                                        details += " " + day + " " + LocalizationHelper.GetStringResource("INFO_MESSAGE_14") + " " + GetLocalizedTime(maintenanceTasks[k].StartTime);
                                    }
                                    break;
                                }
                        }

                        // The modified date and user show only when both a real user id and a
                        // non-minimum time were stored. Default tasks from CreateDefaultTasks fail
                        // this test and show blanks. A supervisor lookup that returns null keeps
                        // the date but leaves the user blank.
                        if ((maintenanceTasks[k].LastModifiedUserId != m_invalidUserId) && (DateTime.MinValue != maintenanceTasks[k].LastModifiedTime))
                        {
                            modifiedDate = maintenanceTasks[k].LastModifiedTime;
                            Supervisor supervisor = WebController.GetSupervisor(maintenanceTasks[k].LastModifiedUserId);
                            if (null != supervisor)
                            {
                                modifiedUser = supervisor.Username;
                            }
                        }

                        row[2] = frequency;
                        row[3] = details;
                        // DBNull keeps the DateTime cell empty instead of showing the minimum
                        // date.
                        if (DateTime.MinValue != modifiedDate)
                        {
                            row[4] = modifiedDate;
                        }
                        else
                        {
                            row[4] = System.DBNull.Value;
                        }
                        row[5] = modifiedUser;
                        row[6] = LocalizationHelper.GetStringResource("SCHEDULER_TASK_HOUSEKEEPING") + "_" + maintenanceTasks[k].TaskID;

                        table.Rows.Add(row);
                    }
                }

                if ((CurrentTaskFilter == TaskFilter.All) || (CurrentTaskFilter == TaskFilter.Messages))
                {
                    for (int k = 0; k < wallboardMessages.Count; k++)
                    {
                        DataRow row = table.NewRow();
                        
                        row[0] = LocalizationHelper.GetStringResource("SCHEDULER_TASK_MESSAGE");
                        // Same name form as the delete popup, so a message reads the same in both
                        // places.
                        row[1] = wallboardMessages[k].WallboardName + LocalizationHelper.GetStringResource("SEPERATOR") + " " +
                                wallboardMessages[k].WallboardTaskName;

                        string frequency = string.Empty;
                        string details = string.Empty;

                        switch (wallboardMessages[k].Frequency)
                        {
                            case 1: { frequency = LocalizationHelper.GetStringResource("DAILY"); break; }
                            case 2: { frequency = LocalizationHelper.GetStringResource("WEEKLY"); break; }
                            case 3: { frequency = LocalizationHelper.GetStringResource("MONTHLY"); break; }
                            case 4: { frequency = LocalizationHelper.GetStringResource("MESSAGGING_UNSCHEDULED"); break; }
                        }

                        switch (wallboardMessages[k].Frequency)
                        {
                            case 1: { details = LocalizationHelper.GetStringResource("INFO_MESSAGE_14") + " " + GetLocalizedTime(wallboardMessages[k].StartTime); break; }
                            case 2:
                                {
                                    string dayOfWeek = GetDayOfWeekName(wallboardMessages[k].WeeklyDayOfWeek);
                                    details = LocalizationHelper.GetStringResource("INFO_MESSAGE_15") + " ";
                                    details += dayOfWeek + " " + LocalizationHelper.GetStringResource("INFO_MESSAGE_14") + " " + GetLocalizedTime(wallboardMessages[k].StartTime);
                                    break;
                                }
                            case 3:
                                {
                                    if (wallboardMessages[k].MonthlyOption == 1)
                                    {
                                        details = LocalizationHelper.GetStringResource("INFO_MESSAGE_15") + " ";
                                        details += GetMonthlyDay(wallboardMessages[k].MonthlyDayOfMonth).ToString() + " " + LocalizationHelper.GetStringResource("INFO_MESSAGE_14") + " " + GetLocalizedTime(wallboardMessages[k].StartTime);
                                    }
                                    else
                                    {
                                        string day = GetDayOfWeekName(wallboardMessages[k].MonthlyDayOfWeek);
                                        details = LocalizationHelper.GetStringResource("INFO_MESSAGE_15") + " ";
                                        details += GetMonthlyTheDay(wallboardMessages[k].MonthlyOccurence);
                                        details += " " + day + " " + LocalizationHelper.GetStringResource("INFO_MESSAGE_14") + " " + GetLocalizedTime(wallboardMessages[k].StartTime);
                                    }
                                    break;
                                }
                        }

                        // Expired messages (expiry before today) stay listed, with the expired
                        // note appended to their details.
                        if (wallboardMessages[k].ExpiryDate < DateTime.Today)
                        {
                            details += " " + LocalizationHelper.GetStringResource("SCHEDULED_EXPIRED_MESSAGE");
                        }

                        string modifiedUser = string.Empty;
                        // Looks up a supervisor for every message row; a null result leaves the
                        // user cell empty.
                        Supervisor supervisor = WebController.GetSupervisor(wallboardMessages[k].UserId);
                        if (null != supervisor)
                        {
                            modifiedUser = supervisor.Username;
                        }

                        row[2] = frequency;
                        row[3] = details;

                        if (wallboardMessages[k].LastModifiedDate != DateTime.MinValue)
                        {
                            row[4] = wallboardMessages[k].LastModifiedDate;
                        }
                        else
                        {
                            row[4] = System.DBNull.Value;
                        }
                        row[5] = modifiedUser;
                        row[6] = LocalizationHelper.GetStringResource("SCHEDULER_TASK_MESSAGE") + "_" + wallboardMessages[k].WallboardMessageId;

                        table.Rows.Add(row);
                    }
                }

                // The empty label shows whenever the filter leaves no rows, but the table is still
                // bound so the grid clears.
                if (table.Rows.Count > 0)
                {
                    lblEmpty3.Visible = false;
                }
                else
                {
                    lblEmpty3.Visible = true;

                }
                // Builds the DataView sort string, for example 'LastModifiedDetails DESC'. The
                // expression must name a column of this table.
                string sortstr = sortExpression + " ";
                if (SortDirection.Ascending == sortDirection)
                {
                    sortstr += "ASC";
                }
                else
                {
                    sortstr += "DESC";
                }

                table.DefaultView.Sort = sortstr;
                GridViewScheduledTasks.DataSource = table.DefaultView;
                GridViewScheduledTasks.DataBind();
            }
            else
            {
                lblEmpty3.Visible = true;
            }
        }

        private void PopulateLastRunReportsGridView()
        {
            PopulateLastRunReportsGridView(LastRunReportsSortExpression, LastRunReportsSortDirection);
        }

        /// <summary>
        /// Builds the last-run grid from WebController.GetAllLastRunTasks. Null entries are
        /// skipped. Manual saved reports and custom reports appear only for the user in
        /// SessionState; other entries appear for everyone. Each row gets a task name by type, the
        /// run date, a manual or automatic label, the result, failure reasons from the success code
        /// bits and the running supervisor's name. A null or empty list only shows the empty label,
        /// without rebinding the grid.
        /// </summary>
        private void PopulateLastRunReportsGridView(string sortExpression, SortDirection sortDirection)
        {
            List<LastRunReport> list = WebController.GetAllLastRunTasks();
            if (null != list && list.Count > 0)
            {
                // Hardcoded values
                DataTable table = new DataTable();
                table.Columns.Add("TaskName", typeof(string));
                table.Columns.Add(m_lastRunReportsDefaultSortExpression, typeof(DateTime));
                table.Columns.Add("ReportType", typeof(string));
                table.Columns.Add("Username", typeof(string));
                table.Columns.Add("Result", typeof(string));
                table.Columns.Add("Reason", typeof(string));

                for (int i = 0; i < list.Count; i++)
                {
                    if (null != list[i])
                    {
                        DataRow row = table.NewRow();

                        if (list[i].TaskType == MaintenanceType.SaveReport)
                        {
                            // Only display manually run reports within the last run tasks for the current supervisor
                            if (list[i].UserID != SessionState.UserId)
                            {
                                continue;
                            }
                            row["TaskName"] = LocalizationHelper.GetStringResource("REPORT") + LocalizationHelper.GetStringResource("SEPERATOR") + " " + list[i].ReportName;
                        }
                        else if (list[i].TaskType == MaintenanceType.EmailReport)
                        {
                            // Manual email reports get the unscheduled resource appended to their
                            // name.
                            if (list[i].ReportScheduleType == ScheduledReportType.Manual)
                            {
                                row["TaskName"] = list[i].ReportName + LocalizationHelper.GetStringResource("SEPERATOR") + " " + LocalizationHelper.GetStringResource("MESSAGGING_UNSCHEDULED");
                            }
                            else
                            {
                                row["TaskName"] = list[i].ReportName;
                            }
                        }
                        else if (list[i].TaskType == MaintenanceType.CustomReports)
                        {
                            // Only display manually run reports within the last run tasks for the current supervisor
                            if (list[i].UserID != SessionState.UserId)
                            {
                                continue;
                            }
                            row["TaskName"] = LocalizationHelper.GetStringResource("CUSTOM_REPORT") + LocalizationHelper.GetStringResource("SEPERATOR") + " " + list[i].ReportName;
                        }
                        else
                        {
                            // Any other task type is treated as maintenance and named with the
                            // same MaintenanceType minus one offset used elsewhere.
                            int enumChange = ((int)list[i].TaskType) - 1;
                            row["TaskName"] = LocalizationHelper.GetStringResource("MAINTENANCE_TASK_" + enumChange);
                        }

                        row[m_lastRunReportsDefaultSortExpression] = list[i].LastRunDate;

                        // Schedule types other than manual and automatic leave the type cell
                        // empty.
                        switch (list[i].ReportScheduleType)
                        {
                            case ScheduledReportType.Manual: { row["ReportType"] = LocalizationHelper.GetStringResource("MANUAL"); break; }
                            case ScheduledReportType.Automatic: { row["ReportType"] = LocalizationHelper.GetStringResource("AUTOMATIC"); break; }
                            default: { row["ReportType"] = string.Empty; break; }
                        }

                        // Reason text comes from the success code bits. The 512, 256 and 2 checks
                        // assign the text, so when several are set only the last checked (2)
                        // remains; 8, 4, 16, 32, 64 and 128 append to it. For example, code 2 | 8
                        // = 10 gives the processing failed text, a space, the email failed text
                        // and another space.
                        ScheduledReportSuccessCode success = list[i].SuccessCode;
                        if (512 == ((int)success & 512))
                        {
                            row["Reason"] = LocalizationHelper.GetStringResource("SCHEDULED_MESSAGE_FAILED") + " ";
                        }
                        if (256 == ((int)success & 256))
                        {
                            row["Reason"] = LocalizationHelper.GetStringResource("INSTANT_MESSAGE_FAILED") + " ";
                        }
                        if (2 == ((int)success & 2))
                        {
                            row["Reason"] = LocalizationHelper.GetStringResource("SCHEDULED_TASK_PROCESSING_FAILED") + " ";
                        }
                        if (8 == ((int)success & 8))
                        {
                            row["Reason"] = row["Reason"] + LocalizationHelper.GetStringResource("SCHEDULED_TASK_SENDING_EMAIL_FAILED") + " ";
                        }
                        if (4 == ((int)success & 4))
                        {
                            row["Reason"] = row["Reason"] + LocalizationHelper.GetStringResource("SCHEDULED_TASK_PRINTING_FAILED");
                        }
                        if (16 == ((int)success & 16))
                        {
                            row["Reason"] = row["Reason"] + LocalizationHelper.GetStringResource("VIEWING_REPORT_FAILED");
                        }
                        if (32 == ((int)success & 32))
                        {
                            row["Reason"] = row["Reason"] + LocalizationHelper.GetStringResource("VIEWING_REPORT_CANCELLED");
                        }
                        if (64 == ((int)success & 64))
                        {
                            row["Reason"] = row["Reason"] + LocalizationHelper.GetStringResource("SCHEDULED_TASK_PROCESSING_TIMEOUT");
                        }
                        if (128 == ((int)success & 128))
                        {
                            row["Reason"] = row["Reason"] + LocalizationHelper.GetStringResource("VIEWING_REPORT_TIMEOUT");
                        }

                        // The result is success only for the exact Success value; any other code,
                        // even one with no reason bits, shows failure.
                        if (ScheduledReportSuccessCode.Success == list[i].SuccessCode)
                        {
                            row["Result"] = LocalizationHelper.GetStringResource("SUCCESS");
                        }
                        else
                        {
                            row["Result"] = LocalizationHelper.GetStringResource("FAILURE");
                        }

                        // Rows with the invalid user id, or with no supervisor found, leave the
                        // username empty.
                        if (list[i].UserID != m_invalidUserId)
                        {
                            Supervisor supervisor = WebController.GetSupervisor(list[i].UserID);
                            if (null != supervisor)
                            {
                                row["Username"] = supervisor.Username;
                            }
                        }

                        table.Rows.Add(row);
                    }
                }

                string sortstr = sortExpression + " ";
                if (SortDirection.Ascending == sortDirection)
                {
                    sortstr += "ASC";
                }
                else
                {
                    sortstr += "DESC";
                }

                table.DefaultView.Sort = sortstr;
                GridViewLastRunReports.DataSource = table.DefaultView;
                GridViewLastRunReports.DataBind();
                lblEmpty2.Visible = false;
            }
            else
            {
                lblEmpty2.Visible = true;
            }
        }

        /// <summary>
        /// Fills all three start boxes with the configured shift start in local time format. The
        /// Select* and add methods replace these with now plus five minutes.
        /// </summary>
        private void PopulateStartTime()
        {
            TextBoxDailyStartTime.Text = GetLocalizedTime(m_startTime);
            TextBoxWeeklyStartTime.Text = GetLocalizedTime(m_startTime);
            TextBoxMonthlyStartTime.Text = GetLocalizedTime(m_startTime);
        }

        /// <summary>
        /// Lists weekday names starting at the culture's first day and wrapping round. With Monday
        /// first (1), the items are days[1] to days[6] and then days[0], that is Monday to Saturday
        /// followed by Sunday. SetDayOfWeek and GetDayOfWeek convert between these positions and
        /// DayOfWeek numbers.
        /// </summary>
        private void PopulateDaysOfWeek()
        {
            string[] days = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DayNames;

            // Days of week (order determined by first day of week)
            for (int i = ((int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek); i < days.Length; i++)
            {
                drWeeklyDayOfWeek.Items.Add(days[i]);
                drMonthlyDayofWeek.Items.Add(days[i]);
            }

            // Rolling wrap for 0 or more days (first day is always the last day in this case)
            for (int i = 0; i < ((int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek); i++)
            {
                drWeeklyDayOfWeek.Items.Add(days[i]);
                drMonthlyDayofWeek.Items.Add(days[i]);
            }
        }

        /// <summary>
        /// The index is a DayOfWeek number (0 Sunday), not a dropdown position; a value outside 0
        /// to 6 throws.
        /// </summary>
        private static string GetDayOfWeekName(int index)
        {
            return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DayNames[index];
        }

        /// <summary>
        /// Converts a stored DayOfWeek number to a position in a list built by PopulateDaysOfWeek.
        /// With Sunday first the number is unchanged. With Monday first, Sunday (0) goes to 6 and
        /// the others shift down one, so Wednesday (3) becomes position 2. Otherwise it is (index +
        /// 7 - first) % 7; with Saturday (6) first, Monday (1) is (1 + 7 - 6) % 7 = 2.
        /// </summary>
        private static void SetDayOfWeek(DropDownList control, int index)
        {
            switch (System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek)
            {
                case System.DayOfWeek.Sunday:
                    control.SelectedIndex = index;
                    break;
                case System.DayOfWeek.Monday:
                    if (index == 0)
                    {
                        control.SelectedIndex = 6;
                    }
                    else
                    {
                        control.SelectedIndex = index - 1;
                    }
                    break;
                default:
                    control.SelectedIndex = (index + 7 - (int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek) % 7;
                    break;
            }
        }

        /// <summary>
        /// Reverse of SetDayOfWeek. With Monday first, position 6 gives 0 (Sunday) and position 2
        /// gives 3. Otherwise it is (position + first) % 7, so with Saturday first position 2 gives
        /// 1 (Monday).
        /// </summary>
        private static int GetDayOfWeek(DropDownList control)
        {
            switch (System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek)
            {
                case System.DayOfWeek.Sunday:
                    return control.SelectedIndex;
                case System.DayOfWeek.Monday:
                    if (control.SelectedIndex < 6)
                    {
                        return control.SelectedIndex + 1;
                    }
                    else
                    {
                        return 0;
                    }
                default:
                    return (control.SelectedIndex + (int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek) % 7;
            }
        }

        /// <summary>
        /// Items '1' to '31'. The stored MonthlyDayOfMonth is the item index, so the day is index +
        /// 1.
        /// </summary>
        private void PopulateDaysOfMonth()
        {
            for (int i = 1; i < 32; i++)
            {
                drMonthlyThisDay.Items.Add(i.ToString());
            }

            drMonthlyThisDay.SelectedIndex = 0;
        }

        /// <summary>
        /// Occurrence indices 0 to 4 are first, second, third, fourth and last, stored as
        /// MonthlyOccurence. SetCurrentStartTime selects the last one by its resource text.
        /// </summary>
        private void PopulateMonthlyOptions()
        {
            drMonthlyTheDayofWeek.Items.Add(LocalizationHelper.GetStringResource("DAY_FIRST"));
            drMonthlyTheDayofWeek.Items.Add(LocalizationHelper.GetStringResource("DAY_SECOND"));
            drMonthlyTheDayofWeek.Items.Add(LocalizationHelper.GetStringResource("DAY_THIRD"));
            drMonthlyTheDayofWeek.Items.Add(LocalizationHelper.GetStringResource("DAY_FOURTH"));
            drMonthlyTheDayofWeek.Items.Add(LocalizationHelper.GetStringResource("DAY_LAST"));

            drMonthlyTheDayofWeek.SelectedIndex = 0;
        }
        #endregion

        /// <summary>
        /// Returns the page to its idle state: panels hidden, monthly radios unchecked with their
        /// lists disabled, update and cancel disabled, both add buttons enabled and no schedule
        /// selected. It leaves SelectedTaskId alone, so callers reset it themselves.
        /// </summary>
        private void DisableAllControls()
        {
            PanelScheduledProperties.Visible = false;
            PanelWeekly.Visible = false;
            PanelMonthly.Visible = false;
            PanelDaily.Visible = false;
            PanelUnscheduled.Visible = false;
            PanelMessagingSettings.Visible = false;
            PanelEndTime.Visible = false;

            rbMonthlyTheDayofWeek.Checked = false;
            rbMonthlyThisDay.Checked = false;
            drMonthlyTheDayofWeek.Enabled = false;
            drMonthlyDayofWeek.Enabled = false;
            drMonthlyThisDay.Enabled = false;

            btnUpdateScheduleProperty.Enabled = false;
            btnCancelScheduleProperty.Enabled = false;
            btnAddTask.Enabled = true;
            btnAddMessagingTask.Enabled = true;
            DDLTaskType.Visible = false;
            DDLSchedule.SelectedIndex = -1;

        }

        /// <summary>
        /// Clears the selection and stored id and empties the message and expiry boxes. It then
        /// rebinds both grids from fresh data without repopulating the dropdowns. The null binding
        /// drops the old rows before SetupScreen(false) binds the new table.
        /// </summary>
        private void PageReset()
        {
            DisableAllControls();
            GridViewScheduledTasks.SelectedIndex = -1;
            this.GridViewScheduledTasks_SelectedIndexChanged(null, null);
            GridViewScheduledTasks.DataSource = null;
            GridViewScheduledTasks.DataBind();
            SelectedTaskId = -1;
            TextBoxExpiryDate.Text = "";
            txtMessageNameEnc.Text = "";
            txtMessageEnc.Text = "";

            btnAddTask.Enabled = true;
            btnAddMessagingTask.Enabled = true;
            SetupScreen(false);
        }

        // This a db action and a scheduler action, it cannot be rolled back so the scheduler task
        // actions will be executed last to make the enclusive (or) action controlled properly.
        private void CreateMaintenanceScheduledTask()
        {
            // Builds a new maintenance task from the form. A start time is accepted only when it
            // has five characters or fewer, as 'HH:mm' does; longer text leaves Frequency and
            // StartTime unset on the new object. Weekdays are converted from list positions to
            // DayOfWeek numbers. The record is saved and its returned id assigned before the
            // scheduler task is created, because the scheduler task is keyed by that id.
            MaintenanceTask maintenaceTask = new MaintenanceTask();
            if (DDLSchedule.SelectedValue == LocalizationHelper.GetStringResource("DAILY"))
            {
                string startTime = TextBoxDailyStartTime.Text;
                if (startTime.Length <= 5)
                {
                    maintenaceTask.StartTime = TextBoxDailyStartTime.Text;
                    maintenaceTask.Frequency = 1;
                }
            }
            else if (DDLSchedule.SelectedValue == LocalizationHelper.GetStringResource("WEEKLY"))
            {
                string startTime = TextBoxWeeklyStartTime.Text;
                if (startTime.Length <= 5)
                {
                    maintenaceTask.Frequency = 2;
                    maintenaceTask.StartTime = startTime;
                    maintenaceTask.WeeklyDayOfWeek = GetDayOfWeek(drWeeklyDayOfWeek);
                }
            }
            else if (DDLSchedule.SelectedValue == LocalizationHelper.GetStringResource("MONTHLY"))
            {
                string startTime = TextBoxMonthlyStartTime.Text;
                if (startTime.Length <= 5)
                {
                    maintenaceTask.Frequency = 3;
                    maintenaceTask.StartTime = startTime;
                    if (rbMonthlyThisDay.Checked)
                    {
                        maintenaceTask.MonthlyOption = 1;
                        // The day-of-month index is stored as is, so day 15 is saved as 14.
                        maintenaceTask.MonthlyDayOfMonth = drMonthlyThisDay.SelectedIndex;
                    }
                    else
                    {
                        maintenaceTask.MonthlyOption = 2;
                        maintenaceTask.MonthlyOccurence = drMonthlyTheDayofWeek.SelectedIndex;
                        maintenaceTask.MonthlyDayOfWeek = GetDayOfWeek(drMonthlyDayofWeek);
                    }
                }
            }
            else if (DDLSchedule.SelectedValue == LocalizationHelper.GetStringResource("UNSCHEDULED"))
            {
                //Leave the start time as is, if this task is then reset it must have a start time to determine the frequency.
                maintenaceTask.StartTime = string.Empty;
                maintenaceTask.Frequency = 4;
            }

            // Type dropdown index i maps to scheduler type i + 2 and MaintenanceType i + 1; index
            // 0 gives scheduler type 2 and MaintenanceType 1.
            ScheduledTaskController.TaskType type = (ScheduledTaskController.TaskType)(DDLTaskType.SelectedIndex + 2);
            maintenaceTask.TaskType = (MaintenanceType)(((int)(type)) - 1);
            maintenaceTask.LastModifiedUserId = SessionState.UserId;
            maintenaceTask.LastModifiedTime = DateTime.Now;

            int taskId = WebController.SetMaintenanceProperties(maintenaceTask, false);
            maintenaceTask.TaskID = taskId;

            // For unscheduled (frequency 4) this returns without creating a scheduler task,
            // leaving only the database record.
            CreateWindowsMaintenanceSchedulerTask(type, maintenaceTask);

            PageReset();
        }

        /// <summary>
        /// Index 0 is the all-wallboards item. One message is created for each other item, and the
        /// all-wallboards item itself is skipped by its value '0'. Any other selection creates one
        /// message for the chosen wallboard id. The page is reset once, after all messages are
        /// created.
        /// </summary>
        private void CreateMessagingScheduledTask()
        {
            if (0 == DDLWallboard.SelectedIndex)
            {
                foreach (System.Web.UI.WebControls.ListItem item in DDLWallboard.Items)
                {
                    if (item.Value != m_instantMessageWallboardId)
                    {
                        CreateMessagingScheduledTask(Convert.ToInt32(item.Value));
                    }
                }
            }
            else
            {
                CreateMessagingScheduledTask(Convert.ToInt32(DDLWallboard.SelectedValue));
            }

            PageReset();
        }

        /// <summary>
        /// Builds a message for one wallboard from the form, decoding the name and text posted in
        /// the encoded boxes. For daily, weekly and monthly it parses the expiry date with the UI
        /// culture, saves the message and creates its scheduler task keyed by the returned id; a
        /// bad date throws to the caller's handler. Unscheduled instead sends an instant message at
        /// once, and nothing is stored or scheduled.
        /// </summary>
        private void CreateMessagingScheduledTask(int wallboardDefinitionId)
        {
            WallboardMessage wallboardMessage = new WallboardMessage();
            wallboardMessage.WallboardDefinitionId = wallboardDefinitionId;
            wallboardMessage.WallboardTaskName = DecodeWallboardMessage(txtMessageNameEnc.Text);
            wallboardMessage.WallboardMessageText = DecodeWallboardMessage(txtMessageEnc.Text);
            wallboardMessage.EndTime = TextBoxEndTime.Text;
            wallboardMessage.WallboardName = DDLWallboard.SelectedItem.Text;
            wallboardMessage.UserId = SessionState.UserId;
            // Saves the preview panel's colour as six hex digits, the same form GetColor reads
            // back.
            wallboardMessage.MessageColour = GetColorString(PanelColor.BackColor);
            
            if (DDLMessagingSchedule.SelectedValue == LocalizationHelper.GetStringResource("DAILY"))
            {
                string startTime = TextBoxDailyStartTime.Text;
                if (startTime.Length <= 5)
                {
                    wallboardMessage.StartTime = TextBoxDailyStartTime.Text;
                    wallboardMessage.Frequency = 1;
                    // Convert.ToDateTime uses the UI culture, matching the short date format the
                    // expiry calendar writes.
                    wallboardMessage.ExpiryDate = Convert.ToDateTime(TextBoxExpiryDate.Text, System.Globalization.CultureInfo.CurrentUICulture);
                }
            }
            else if (DDLMessagingSchedule.SelectedValue == LocalizationHelper.GetStringResource("WEEKLY"))
            {
                string startTime = TextBoxWeeklyStartTime.Text;
                if (startTime.Length <= 5)
                {
                    wallboardMessage.Frequency = 2;
                    wallboardMessage.StartTime = startTime;
                    wallboardMessage.WeeklyDayOfWeek = GetDayOfWeek(drWeeklyDayOfWeek);
                    wallboardMessage.ExpiryDate = Convert.ToDateTime(TextBoxExpiryDate.Text, System.Globalization.CultureInfo.CurrentUICulture);
                }
            }
            else if (DDLMessagingSchedule.SelectedValue == LocalizationHelper.GetStringResource("MONTHLY"))
            {
                string startTime = TextBoxMonthlyStartTime.Text;
                if (startTime.Length <= 5)
                {
                    wallboardMessage.Frequency = 3;
                    wallboardMessage.StartTime = startTime;
                    if (rbMonthlyThisDay.Checked)
                    {
                        wallboardMessage.MonthlyOption = 1;
                        wallboardMessage.MonthlyDayOfMonth = drMonthlyThisDay.SelectedIndex;
                        wallboardMessage.ExpiryDate = Convert.ToDateTime(TextBoxExpiryDate.Text, System.Globalization.CultureInfo.CurrentUICulture);
                    }
                    else
                    {
                        wallboardMessage.MonthlyOption = 2;
                        wallboardMessage.MonthlyOccurence = drMonthlyTheDayofWeek.SelectedIndex;
                        wallboardMessage.MonthlyDayOfWeek = GetDayOfWeek(drMonthlyDayofWeek);
                        wallboardMessage.ExpiryDate = Convert.ToDateTime(TextBoxExpiryDate.Text, System.Globalization.CultureInfo.CurrentUICulture);
                    }
                }
            }
            else if (DDLMessagingSchedule.SelectedValue == LocalizationHelper.GetStringResource("MESSAGGING_UNSCHEDULED"))
            {
                // Instant messages use the broker's WallboardMessage data contract, a different
                // type from the one saved for scheduled messages, so the fields are copied again.
                // The id is 0, the task name is fixed, and the message is handed to
                // WebController.SendInstantMessage.
                Galdevia.SBCC.WallboardMessageBroker.DataContracts.WallboardMessage message = new Galdevia.SBCC.WallboardMessageBroker.DataContracts.WallboardMessage();
                message.WallboardDefinitionId = wallboardDefinitionId;
                message.WallboardTaskName = DecodeWallboardMessage(txtMessageNameEnc.Text);
                message.WallboardMessageText = DecodeWallboardMessage(txtMessageEnc.Text);
                message.EndTime = TextBoxEndTime.Text;
                message.WallboardName = DDLWallboard.SelectedItem.Text;
                message.UserId = SessionState.UserId;
                message.MessageColour = GetColorString(PanelColor.BackColor);

                message.StartTime = string.Empty;
                message.Frequency = 4;
                message.WallboardMessageId = 0;
                message.WallboardTaskName = "Instant Message";

                WebController.SendInstantMessage(message);
                return;
            }

            // The returned id is set on the object before scheduling, because the scheduler task
            // is keyed by WallboardMessageId.
            int messageId = WebController.WallboardMessageAdd(wallboardMessage);
            wallboardMessage.WallboardMessageId = messageId;

            CreateWindowsWallboardMessageSchedulerTask(ScheduledTaskController.TaskType.WallboardMessage, wallboardMessage);
        }

        /// <summary>
        /// Reloads the stored task, checks its id, and applies the form's schedule with the same
        /// rules as CreateMaintenanceScheduledTask; the task type is not changed. After saving, the
        /// scheduler task is deleted and recreated so it matches the new schedule. For unscheduled
        /// the recreate returns early, leaving no scheduler task. A missing record or id mismatch
        /// changes nothing and does not reset the page.
        /// </summary>
        private void UpdateMaintenanceScheduledTask(int selectedScheduledTaskID)
        {
            MaintenanceTask mainTask = WebController.GetMaintenanceProperties(selectedScheduledTaskID);
            if ((null != mainTask) && (mainTask.TaskID == selectedScheduledTaskID))
            {
                if (DDLSchedule.SelectedValue == LocalizationHelper.GetStringResource("DAILY"))
                {
                    string startTime = TextBoxDailyStartTime.Text;
                    if (startTime.Length <= 5)
                    {
                        mainTask.StartTime = TextBoxDailyStartTime.Text;
                        mainTask.Frequency = 1;
                    }
                }
                else if (DDLSchedule.SelectedValue == LocalizationHelper.GetStringResource("WEEKLY"))
                {
                    string startTime = TextBoxWeeklyStartTime.Text;
                    if (startTime.Length <= 5)
                    {
                        mainTask.Frequency = 2;
                        mainTask.StartTime = startTime;
                        mainTask.WeeklyDayOfWeek = GetDayOfWeek(drWeeklyDayOfWeek);
                    }
                }
                else if (DDLSchedule.SelectedValue == LocalizationHelper.GetStringResource("MONTHLY"))
                {
                    string startTime = TextBoxMonthlyStartTime.Text;
                    if (startTime.Length <= 5)
                    {
                        mainTask.Frequency = 3;
                        mainTask.StartTime = startTime;
                        if (rbMonthlyThisDay.Checked)
                        {
                            mainTask.MonthlyOption = 1;
                            mainTask.MonthlyDayOfMonth = drMonthlyThisDay.SelectedIndex;
                        }
                        else
                        {
                            mainTask.MonthlyOption = 2;
                            mainTask.MonthlyOccurence = drMonthlyTheDayofWeek.SelectedIndex;
                            mainTask.MonthlyDayOfWeek = GetDayOfWeek(drMonthlyDayofWeek);
                        }
                    }
                }
                else if (DDLSchedule.SelectedValue == LocalizationHelper.GetStringResource("UNSCHEDULED"))
                {
                    //Leave the start time as is, if this task is then reset it must have a start time to determine the frequency.
                    mainTask.StartTime = string.Empty;
                    mainTask.Frequency = 4;
                }

                mainTask.LastModifiedUserId = SessionState.UserId;
                mainTask.LastModifiedTime = DateTime.Now;

                WebController.SetMaintenanceProperties(mainTask, false);

                // DDLTaskType still holds the index SelectMaintenanceTask set from the record, so
                // this gives the same scheduler type as MaintenanceType + 1.
                ScheduledTaskController.TaskType type = (ScheduledTaskController.TaskType)(DDLTaskType.SelectedIndex + 2);
                DeleteWindowsSchedulerTask(type, mainTask.TaskID);
                CreateWindowsMaintenanceSchedulerTask(type, mainTask);

                PageReset();
            }
        }

        /// <summary>
        /// Applies the form to the stored message: wallboard, decoded name and text, end time,
        /// expiry date and colour. For scheduled frequencies the message is saved, then its
        /// scheduler task is deleted and recreated. Choosing unscheduled instead sends an instant
        /// message to the message's wallboard through CreateMessagingScheduledTask and returns. In
        /// that case the stored message and its scheduler task stay as they were.
        /// </summary>
        private void UpdateWallboardMessageScheduledTask(int selectedWallboardMessageId)
        {
            WallboardMessage message = WebController.WallboardMessageGet(selectedWallboardMessageId);
            if ((null != message) && (selectedWallboardMessageId > 0))
            {
                message.WallboardMessageId = selectedWallboardMessageId;
                message.WallboardDefinitionId = Convert.ToInt32(DDLWallboard.SelectedValue);
                message.WallboardName = DDLWallboard.SelectedItem.Text;
                message.WallboardTaskName = DecodeWallboardMessage(txtMessageNameEnc.Text);
                message.WallboardMessageText = DecodeWallboardMessage(txtMessageEnc.Text);
                message.EndTime = TextBoxEndTime.Text;
                // The expiry date is parsed for every frequency here, so an empty or unparsable
                // date throws before anything is saved.
                message.ExpiryDate = Convert.ToDateTime(TextBoxExpiryDate.Text, System.Globalization.CultureInfo.CurrentUICulture);
                message.UserId = SessionState.UserId;
                message.MessageColour = GetColorString(PanelColor.BackColor);

                if (DDLMessagingSchedule.SelectedValue == LocalizationHelper.GetStringResource("DAILY"))
                {
                    string startTime = TextBoxDailyStartTime.Text;
                    if (startTime.Length <= 5)
                    {
                        message.StartTime = TextBoxDailyStartTime.Text;
                        message.Frequency = 1;
                    }
                }
                else if (DDLMessagingSchedule.SelectedValue == LocalizationHelper.GetStringResource("WEEKLY"))
                {
                    string startTime = TextBoxWeeklyStartTime.Text;
                    if (startTime.Length <= 5)
                    {
                        message.Frequency = 2;
                        message.StartTime = startTime;
                        message.WeeklyDayOfWeek = GetDayOfWeek(drWeeklyDayOfWeek);
                    }
                }
                else if (DDLMessagingSchedule.SelectedValue == LocalizationHelper.GetStringResource("MONTHLY"))
                {
                    string startTime = TextBoxMonthlyStartTime.Text;
                    if (startTime.Length <= 5)
                    {
                        message.Frequency = 3;
                        message.StartTime = startTime;
                        if (rbMonthlyThisDay.Checked)
                        {
                            message.MonthlyOption = 1;
                            message.MonthlyDayOfMonth = drMonthlyThisDay.SelectedIndex;
                        }
                        else
                        {
                            message.MonthlyOption = 2;
                            message.MonthlyOccurence = drMonthlyTheDayofWeek.SelectedIndex;
                            message.MonthlyDayOfWeek = GetDayOfWeek(drMonthlyDayofWeek);
                        }
                    }
                }
                else if (DDLMessagingSchedule.SelectedValue == LocalizationHelper.GetStringResource("MESSAGGING_UNSCHEDULED"))
                {
                    //Task is being scheduled as unscheduled i.e. saved but don't publish.
                    //Create a new Unscheduled message as you can't update frequency as only a type is passed into the scheduler.
                    CreateMessagingScheduledTask(message.WallboardDefinitionId);
                    PageReset();
                    return;
                }

                // Update first, then delete and recreate the scheduler task, so the new task is
                // built from the saved schedule values.
                WebController.WallboardMessageUpdate(message);
                DeleteWindowsSchedulerTask(ScheduledTaskController.TaskType.WallboardMessage, message.WallboardMessageId);
                CreateWindowsWallboardMessageSchedulerTask(ScheduledTaskController.TaskType.WallboardMessage, message);

                PageReset();
            }
        }

        /// <summary>
        /// Applies the form to the stored report schedule, including the weekend option for daily.
        /// It saves the schedule, replaces the scheduler task of the custom or historical kind
        /// chosen by CurrentTaskView, and finally stamps the report's saved parameter set. A
        /// missing record or id mismatch changes nothing and does not reset the page.
        /// </summary>
        private void UpdateReportScheduledTask(int selectedScheduledReportID)
        {
            ScheduledReport scheduledReport = WebController.GetScheduleProperties(selectedScheduledReportID);
            if ((null != scheduledReport) && (scheduledReport.ScheduledReportID == selectedScheduledReportID))
            {
                if (DDLSchedule.SelectedValue == LocalizationHelper.GetStringResource("DAILY"))
                {
                    string startTime = TextBoxDailyStartTime.Text;
                    if (startTime.Length <= 5)
                    {
                        scheduledReport.StartTime = TextBoxDailyStartTime.Text;
                        scheduledReport.Frequency = 1;
                        scheduledReport.DailyIncludesWeekend = CheckBoxDailyWeekend.Checked;
                    }
                }
                else if (DDLSchedule.SelectedValue == LocalizationHelper.GetStringResource("WEEKLY"))
                {
                    string startTime = TextBoxWeeklyStartTime.Text;
                    if (startTime.Length <= 5)
                    {
                        scheduledReport.Frequency = 2;
                        scheduledReport.StartTime = startTime;
                        scheduledReport.WeeklyDayOfWeek = GetDayOfWeek(drWeeklyDayOfWeek);
                    }
                }
                else if (DDLSchedule.SelectedValue == LocalizationHelper.GetStringResource("MONTHLY"))
                {
                    string startTime = TextBoxMonthlyStartTime.Text;
                    if (startTime.Length <= 5)
                    {
                        scheduledReport.Frequency = 3;
                        scheduledReport.StartTime = startTime;
                        if (rbMonthlyThisDay.Checked)
                        {
                            scheduledReport.MonthlyOption = 1;
                            scheduledReport.MonthlyDayOfMonth = drMonthlyThisDay.SelectedIndex;
                        }
                        else
                        {
                            scheduledReport.MonthlyOption = 2;
                            scheduledReport.MonthlyOccurence = drMonthlyTheDayofWeek.SelectedIndex;
                            scheduledReport.MonthlyDayOfWeek = GetDayOfWeek(drMonthlyDayofWeek);
                        }
                    }
                }
                else if (DDLSchedule.SelectedValue == LocalizationHelper.GetStringResource("UNSCHEDULED"))
                {
                    //Leave the start time as is, if this task is then reset it must have a start time to determine the frequency.
                    scheduledReport.StartTime = string.Empty;
                    scheduledReport.Frequency = 4;
                }

                WebController.UpdateScheduleProperties(scheduledReport);

                if (CurrentTaskView == TaskType.CustomReport)
                {
                    DeleteWindowsSchedulerTask(ScheduledTaskController.TaskType.CustomReport, scheduledReport.ScheduledReportID);
                    CreateWindowsReportSchedulerTask(ScheduledTaskController.TaskType.CustomReport, scheduledReport);
                }
                else
                {
                    DeleteWindowsSchedulerTask(ScheduledTaskController.TaskType.HistoricalReport, scheduledReport.ScheduledReportID);
                    CreateWindowsReportSchedulerTask(ScheduledTaskController.TaskType.HistoricalReport, scheduledReport);
                }
                

                // The parameter set is updated only when it loads with a non-zero ReportId. Dates
                // that hold the minimum value are set to null before saving, so they are written
                // as no date.
                ReportSavedParameters parameterSet = WebController.LoadSavedReportParameterSet(scheduledReport.ReportParamaterID);
                if (null != parameterSet && 0 != parameterSet.ReportId)
                {
                    // Force the schedule task to regenerate with the report
                    parameterSet.LastModifiedDate = DateTime.Now;
                    if (null != parameterSet.LastRunDate && parameterSet.LastRunDate == DateTime.MinValue)
                    {
                        parameterSet.LastRunDate = null;
                    }
                    if (null != parameterSet.NextRunDate && parameterSet.NextRunDate == DateTime.MinValue)
                    {
                        parameterSet.NextRunDate = null;
                    }

                    WebController.UpdateReportParameters(parameterSet);
                }

                PageReset();
            }
        }

        /// <summary>
        /// Frequency 4 (unscheduled) never gets a scheduler task. The update paths delete first and
        /// rely on this to leave no task behind. Scheduled reports are keyed by ScheduledReportID.
        /// </summary>
        private static void CreateWindowsReportSchedulerTask(ScheduledTaskController.TaskType type, ScheduledReport reportSchedule)
        {
            if (reportSchedule.Frequency == 4)
            {
                return;
            }

            ScheduledTaskController.ScheduleProperties scheduleObject = GetScheduleObject(reportSchedule);
            ScheduledTaskController.CreateTask(type, scheduleObject, reportSchedule.ScheduledReportID);
        }

        /// <summary>
        /// Same rule for maintenance tasks, keyed by TaskID.
        /// </summary>
        private static void CreateWindowsMaintenanceSchedulerTask(ScheduledTaskController.TaskType type, MaintenanceTask maintenanceTask)
        {
            if (maintenanceTask.Frequency == 4)
            {
                return;
            }
            
            ScheduledTaskController.ScheduleProperties scheduleObject = GetScheduleObject(maintenanceTask);
            ScheduledTaskController.CreateTask(type, scheduleObject, maintenanceTask.TaskID);
        }

        /// <summary>
        /// Same rule for wallboard messages, keyed by WallboardMessageId, so the id must be
        /// assigned before this call.
        /// </summary>
        private static void CreateWindowsWallboardMessageSchedulerTask(ScheduledTaskController.TaskType type, WallboardMessage message)
        {
            if (message.Frequency == 4)
            {
                return;
            }

            ScheduledTaskController.ScheduleProperties scheduleObject = GetScheduleObject(message);
            ScheduledTaskController.CreateTask(type, scheduleObject, message.WallboardMessageId);
        }

        /// <summary>
        /// A scheduler task is identified by its type together with the record id.
        /// </summary>
        private static void DeleteWindowsSchedulerTask(ScheduledTaskController.TaskType type, int scheduledTaskID)
        {
            ScheduledTaskController.DeleteTask(type, scheduledTaskID);
        }

        /// <summary>
        /// True when ScheduledTaskController finds the scheduler task for this type and id; the
        /// Select* methods recreate the task when it returns false.
        /// </summary>
        private static bool VerifyWindowsSchedulerTask(ScheduledTaskController.TaskType type, int scheduledTaskID)
        {
            return ScheduledTaskController.VerifyTask(type, scheduledTaskID);
        }

        /// <summary>
        /// A ServiceException of type NoResponse means the scheduler service could not be reached,
        /// so a fixed message asking for the service to be started is logged and reported instead
        /// of the exception. Any other exception is logged and reported in full. Nothing is
        /// rethrown, so the page still renders.
        /// </summary>
        private static void HandleScheduleFailure(Exception ex)
        {
            if (ex is ServiceException)
            {
                ServiceException sEx = ex as ServiceException;
                if (sEx.Type == ServiceException.ServiceExceptionType.NoResponse)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, "Scheduled task operation failed",
                        "Reason", "Unable to contact the IPOCCR Printer Discovery and Task Scheduler service. Please ensure the NT service is running on the Services applet accessed through Control Panel.");
                    WebController.ReportError("Unable to contact the IPOCCR Printer Discovery and Task Scheduler service. Please ensure the NT service is running on the Services applet accessed through Control Panel.");
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    WebController.ReportError(ex);
                }
            }
            else
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Builds both grids' columns in code, once, on the first request. In the scheduled grid,
        /// cell 0 is the delete image button (command 'Delete', handled by RowCommand and
        /// RowDeleting), cell 1 is Type, and the rest are Name, period, details, last modified,
        /// username and a hidden ID. Each DataField names a DataTable column from a
        /// Populate*GridView method. SortExpression equals it, which RowCreated compares to place
        /// the arrow.
        /// </summary>
        private void SetUpGridColumns()
        {
            ButtonField buttonField = new ButtonField();
            buttonField.ButtonType = ButtonType.Image;
            buttonField.ImageUrl = "~/Images/delete-small.gif";
            buttonField.CommandName = "Delete";
            buttonField.HeaderText = string.Empty;
            buttonField.ItemStyle.Width = Unit.Pixel(1);
            GridViewScheduledTasks.Columns.Add(buttonField);

            BoundField type = new BoundField();
            type.DataField = "Type";
            type.SortExpression = "Type";
            type.HeaderText = LocalizationHelper.GetStringResource("TYPE");
            GridViewScheduledTasks.Columns.Add(type);

            BoundField name = new Galdevia.SBCC.WebClient.Controls.LimitedBoundField();
            name.DataField = m_scheduledReportsDefaultSortExpression;
            name.SortExpression = m_scheduledReportsDefaultSortExpression;
            name.HeaderText = LocalizationHelper.GetStringResource("NAME");
            ((Galdevia.SBCC.WebClient.Controls.LimitedBoundField)name).CharacterLimit = 50;
            GridViewScheduledTasks.Columns.Add(name);

            BoundField period = new BoundField();
            period.DataField = "ScheduledPeriod";
            period.SortExpression = "ScheduledPeriod";
            period.HeaderText = LocalizationHelper.GetStringResource("SCHEDULED_FREQUENCY");
            GridViewScheduledTasks.Columns.Add(period);

            BoundField details = new BoundField();
            details.DataField = "ScheduledDetails";
            details.SortExpression = "ScheduledDetails";
            details.HeaderText = LocalizationHelper.GetStringResource("SCHEDULED_DETAILS");
            GridViewScheduledTasks.Columns.Add(details);

            BoundField lastModified = new BoundField();
            lastModified.DataField = "LastModifiedDetails";
            lastModified.SortExpression = "LastModifiedDetails";
            lastModified.HeaderText = LocalizationHelper.GetStringResource("LAST_MODIFIED");
            GridViewScheduledTasks.Columns.Add(lastModified);

            BoundField username = new BoundField();
            username.DataField = "LastModifiedUsername";
            username.SortExpression = "LastModifiedUsername";
            username.HeaderText = LocalizationHelper.GetStringResource("USERNAME");
            GridViewScheduledTasks.Columns.Add(username);

            BoundField id = new BoundField();
            id.DataField = "ID";
            id.SortExpression = "ID";
            id.HeaderText = LocalizationHelper.GetStringResource("ID");
            id.Visible = false;
            GridViewScheduledTasks.Columns.Add(id);

            // The last-run columns follow the same pattern, with the task name also limited to 50
            // characters.
            BoundField lastRunTaskName = new Galdevia.SBCC.WebClient.Controls.LimitedBoundField();
            lastRunTaskName.DataField = "TaskName";
            lastRunTaskName.SortExpression = "TaskName";
            lastRunTaskName.HeaderText = LocalizationHelper.GetStringResource("MAINTENANCE_TASK_NAME");
            ((Galdevia.SBCC.WebClient.Controls.LimitedBoundField)lastRunTaskName).CharacterLimit = 50;
            GridViewLastRunReports.Columns.Add(lastRunTaskName);

            BoundField lastRun = new BoundField();
            lastRun.DataField = m_lastRunReportsDefaultSortExpression;
            lastRun.SortExpression = m_lastRunReportsDefaultSortExpression;
            lastRun.HeaderText = LocalizationHelper.GetStringResource("LAST_RUN_DATE");
            GridViewLastRunReports.Columns.Add(lastRun);

            BoundField reportType = new BoundField();
            reportType.DataField = "ReportType";
            reportType.SortExpression = "ReportType";
            reportType.HeaderText = LocalizationHelper.GetStringResource("TYPE");
            GridViewLastRunReports.Columns.Add(reportType);

            BoundField lastRunUsername = new BoundField();
            lastRunUsername.DataField = "Username";
            lastRunUsername.SortExpression = "Username";
            lastRunUsername.HeaderText = LocalizationHelper.GetStringResource("USERNAME");
            GridViewLastRunReports.Columns.Add(lastRunUsername);

            BoundField reportResult = new BoundField();
            reportResult.DataField = "Result";
            reportResult.SortExpression = "Result";
            reportResult.HeaderText = LocalizationHelper.GetStringResource("RESULT");
            GridViewLastRunReports.Columns.Add(reportResult);

            BoundField reportReason = new BoundField();
            reportReason.DataField = "Reason";
            reportReason.SortExpression = "Reason";
            reportReason.HeaderText = LocalizationHelper.GetStringResource("REASON");
            GridViewLastRunReports.Columns.Add(reportReason);
        }

        /// <summary>
        /// Sets all visible texts from resources on every load, so they follow the current UI
        /// culture.
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            // Buttons
            btnUpdateScheduleProperty.Text = LocalizationHelper.GetStringResource("UPDATE");
            btnCancelScheduleProperty.Text = LocalizationHelper.GetStringResource("CANCEL");
            btnAddTask.Text = LocalizationHelper.GetStringResource("MAINTENANCE_TASK_ADD");
            btnAddMessagingTask.Text = LocalizationHelper.GetStringResource("MESSAGING_TASK_ADD");

            // Labels
            lblDailyStartTime.Text = LocalizationHelper.GetStringResource("START_TIME") + LocalizationHelper.GetStringResource("SEPERATOR");
            lblEndTime.Text = LocalizationHelper.GetStringResource("END_TIME") + LocalizationHelper.GetStringResource("SEPERATOR");
            lblWeeklyStartTime.Text = LocalizationHelper.GetStringResource("START_TIME") + LocalizationHelper.GetStringResource("SEPERATOR");
            lblMonthlyStartTime.Text = LocalizationHelper.GetStringResource("START_TIME") + LocalizationHelper.GetStringResource("SEPERATOR");
            lblWeeklyDayOfWeek.Text = LocalizationHelper.GetStringResource("DAY_OF_WEEK") + LocalizationHelper.GetStringResource("SEPERATOR");
            lblMonthlyThisDay.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_50");
            lblMonthlyTheDayofWeek.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_51");
            lblEmpty.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_19");

            lblEmpty2.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_20");
            lblEmpty3.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_17");

            lblMessageSettingsLabel1.Text = LocalizationHelper.GetStringResource("LABEL_MESSAGINGSETTINGS_1");
            lblMessageSettingsLabel2.Text = LocalizationHelper.GetStringResource("LABEL_MESSAGINGSETTINGS_2");
            lblMessageSettingsLabel3.Text = LocalizationHelper.GetStringResource("LABEL_MESSAGINGSETTINGS_3");
            lblMessageSettingsLabel4.Text = LocalizationHelper.GetStringResource("LABEL_MESSAGINGSETTINGS_4");
            lblExpiryDate.Text = LocalizationHelper.GetStringResource("LABEL_MESSAGINGSETTINGS_5") + LocalizationHelper.GetStringResource("SEPERATOR");

            // Labels - Group boxes
            PanelScheduledProperties.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_46");
            PanelLastRunReports.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_53");
            PanelScheduledReports.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_54");

            // Validation
            MaskedEditValidatorDailyStartTime.EmptyValueMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_34");
            MaskedEditValidatorDailyStartTime.InvalidValueMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_36");
            MaskedEditValidatorWeeklyStartTime.EmptyValueMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_34");
            MaskedEditValidatorWeeklyStartTime.InvalidValueMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_36");
            MaskedEditValidatorMonthlyStartTime.EmptyValueMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_34");
            MaskedEditValidatorMonthlyStartTime.InvalidValueMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_36");

            // Popups
            LabelConfirmDelete.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_21");
            LabelDeleteTask2.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_3");
            ButtonConfirmOK.Text = LocalizationHelper.GetStringResource("OK");
            ButtonConfirmCancel.Text = LocalizationHelper.GetStringResource("CANCEL");

            // Collapsible panel
            CollapsiblePanelExtender1.CollapsedText = LocalizationHelper.GetStringResource("HEADER_TEXT_105");
            CollapsiblePanelExtender1.ExpandedText = LocalizationHelper.GetStringResource("HEADER_TEXT_106");
            CollapsiblePanelExtenderScheduledProperties.CollapsedText = LocalizationHelper.GetStringResource("HEADER_TEXT_111");
            CollapsiblePanelExtenderScheduledProperties.ExpandedText = LocalizationHelper.GetStringResource("HEADER_TEXT_112");
            CollapsiblePanelExtender5.CollapsedText = LocalizationHelper.GetStringResource("HEADER_TEXT_113");
            CollapsiblePanelExtender5.ExpandedText = LocalizationHelper.GetStringResource("HEADER_TEXT_114");

            LabelFilter.Text = LocalizationHelper.GetStringResource("FILTER") + LocalizationHelper.GetStringResource("SEPERATOR") + " ";

            // Messages tab
            Summary.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");
            reqExpiryDate.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_42");
            MaskedEditValidatorEndTime.EmptyValueMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_43");
            MaskedEditValidatorEndTime.InvalidValueMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_44");
            CompareValidatorExpiryDateType.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_42");
            CompareValidatorExpiryDateValue.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_45");
            CheckBoxDailyWeekend.Text = LocalizationHelper.GetStringResource("INCLUDE_WEEKENDS");
        }

        /// <summary>
        /// Text of the day-of-month item at the index, so 4 gives '5'. An index outside the list
        /// gives an empty string.
        /// </summary>
        private string GetMonthlyDay(int index)
        {
            string day = string.Empty;
            if ((index >= 0) && (index < drMonthlyThisDay.Items.Count))
            {
                day = drMonthlyThisDay.Items[index].Text;
            }

            return day;
        }

        /// <summary>
        /// Text of the occurrence item at the index, so 4 gives the last-occurrence text. An index
        /// outside the list gives an empty string.
        /// </summary>
        private string GetMonthlyTheDay(int index)
        {
            string day = string.Empty;
            if ((index >= 0) && (index < drMonthlyTheDayofWeek.Items.Count))
            {
                day = drMonthlyTheDayofWeek.Items[index].Text;
            }

            return day;
        }

        /// <summary>
        /// Copies the schedule fields for ScheduledTaskController. In StartTime, '.' becomes ':',
        /// because a time typed or displayed in a culture with a '.' separator, such as '14.30',
        /// must reach the scheduler as '14:30'. The other two overloads do the same for maintenance
        /// tasks and messages.
        /// </summary>
        private static ScheduledTaskController.ScheduleProperties GetScheduleObject(ScheduledReport scheduledReport)
        {
            ScheduledTaskController.ScheduleProperties scheduleObject = new ScheduledTaskController.ScheduleProperties();
            scheduleObject.Frequency = scheduledReport.Frequency;
            scheduleObject.MonthlyDayOfMonth = scheduledReport.MonthlyDayOfMonth;
            scheduleObject.MonthlyDayOfWeek = scheduledReport.MonthlyDayOfWeek;
            scheduleObject.MonthlyOccurence = scheduledReport.MonthlyOccurence;
            scheduleObject.MonthlyOption = scheduledReport.MonthlyOption;
            scheduleObject.StartTime = scheduledReport.StartTime.Replace('.',':');
            scheduleObject.WeeklyDayOfWeek = scheduledReport.WeeklyDayOfWeek;

            return scheduleObject;
        }

        private static ScheduledTaskController.ScheduleProperties GetScheduleObject(MaintenanceTask maintenanceTask)
        {
            ScheduledTaskController.ScheduleProperties scheduleObject = new ScheduledTaskController.ScheduleProperties();
            scheduleObject.Frequency = maintenanceTask.Frequency;
            scheduleObject.MonthlyDayOfMonth = maintenanceTask.MonthlyDayOfMonth;
            scheduleObject.MonthlyDayOfWeek = maintenanceTask.MonthlyDayOfWeek;
            scheduleObject.MonthlyOccurence = maintenanceTask.MonthlyOccurence;
            scheduleObject.MonthlyOption = maintenanceTask.MonthlyOption;
            scheduleObject.StartTime = maintenanceTask.StartTime.Replace('.',':');
            scheduleObject.WeeklyDayOfWeek = maintenanceTask.WeeklyDayOfWeek;

            return scheduleObject;
        }

        private static ScheduledTaskController.ScheduleProperties GetScheduleObject(WallboardMessage message)
        {
            ScheduledTaskController.ScheduleProperties scheduleObject = new ScheduledTaskController.ScheduleProperties();
            scheduleObject.Frequency = message.Frequency;
            scheduleObject.MonthlyDayOfMonth = message.MonthlyDayOfMonth;
            scheduleObject.MonthlyDayOfWeek = message.MonthlyDayOfWeek;
            scheduleObject.MonthlyOccurence = message.MonthlyOccurence;
            scheduleObject.MonthlyOption = message.MonthlyOption;
            scheduleObject.StartTime = message.StartTime.Replace('.', ':');
            scheduleObject.WeeklyDayOfWeek = message.WeeklyDayOfWeek;

            return scheduleObject;
        }

        /// <summary>
        /// Prefills the start times with now plus five minutes and the end time with now plus ten,
        /// as 'HH:mm'; at 23:58 the start becomes '00:03', keeping only the time. It also
        /// preselects DayNames[5] (the culture's Friday) in both weekday lists, day '31' and the
        /// last occurrence. Selecting a value missing from a list throws, which is logged and
        /// reported here, so the caller continues.
        /// </summary>
        private void SetCurrentStartTime()
        {
            try
            {
                TextBoxDailyStartTime.Text = System.DateTime.Now.AddMinutes(m_defaultStartDelayMins).ToString("HH:mm");
                TextBoxEndTime.Text = System.DateTime.Now.AddMinutes(m_defaultEndDelayMins).ToString("HH:mm");
                TextBoxWeeklyStartTime.Text = System.DateTime.Now.AddMinutes(m_defaultStartDelayMins).ToString("HH:mm");
                TextBoxMonthlyStartTime.Text = System.DateTime.Now.AddMinutes(m_defaultStartDelayMins).ToString("HH:mm");

                // The lists are empty until first-load population, so the preselection is skipped
                // when there are no items.
                if (drWeeklyDayOfWeek.Items.Count > 0)
                {
                    drWeeklyDayOfWeek.SelectedValue = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DayNames[5];
                }

                if (drMonthlyThisDay.Items.Count > 0)
                {
                    drMonthlyThisDay.SelectedValue = "31";
                }

                if (drMonthlyDayofWeek.Items.Count > 0)
                {
                    drMonthlyDayofWeek.SelectedValue = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DayNames[5];
                }

                if (drMonthlyTheDayofWeek.Items.Count > 0)
                {
                    drMonthlyTheDayofWeek.SelectedValue = LocalizationHelper.GetStringResource("DAY_LAST");
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// URL-encodes text for the encoded boxes, which decodeText reads with decodeURIComponent.
        /// UrlEncode writes spaces as '+', which decodeURIComponent would leave as '+', so they are
        /// turned back into spaces; a literal '+' is already '%2b'. For example, 'a b+c' becomes 'a
        /// b%2bc' and decodes to 'a b+c'. A null result from UrlEncode gives an empty string.
        /// </summary>
        private string EncodeWallboardMessage(string message)
        {
            // Escape special character
            string encodedMessage = Server.UrlEncode(message);
            if (encodedMessage != null)
            {
                return encodedMessage.Replace("+", @" ");
            }
            return string.Empty;
        }
        
        /// <summary>
        /// Reverses the client's encodeURIComponent on the posted text, turning '%20' and the other
        /// escapes back into the original characters.
        /// </summary>
        private string DecodeWallboardMessage(string message)
        {
            // Unescape special character
            return Server.UrlDecode(message);
        }

        /// <summary>
        /// Parses six hex digits as RGB pairs, so '1E90FF' gives 30, 144 and 255. Null, empty or
        /// other lengths fall back to the default colour. Six characters that are not hex make
        /// int.Parse throw.
        /// </summary>
        private static Color GetColor(string hexValue)
        {
            if (!string.IsNullOrEmpty(hexValue) && hexValue.Length == 6)
            {
                int r = int.Parse(hexValue.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                int g = int.Parse(hexValue.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                int b = int.Parse(hexValue.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);

                return Color.FromArgb(r, g, b);
            }
            else
            {
                return GetColor(m_defaultMessageColour);
            }
        }

        /// <summary>
        /// Writes each channel as two uppercase hex digits, the reverse of GetColor: 30, 144 and
        /// 255 give '1E90FF'. Alpha is dropped.
        /// </summary>
        private static string GetColorString(Color color)
        {
            return BitConverter.ToString(new byte[] { color.R }) + BitConverter.ToString(new byte[] { color.G }) + BitConverter.ToString(new byte[] { color.B });
        }

        #endregion
    }
}
