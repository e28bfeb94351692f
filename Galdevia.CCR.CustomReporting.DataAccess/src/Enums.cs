using System;

namespace Galdevia.CCR.CustomReporting.DataAccess
{
    /// <summary>
    /// This enumerated structure defines the supervisor roles.
    /// </summary>
    [Flags]
    public enum UserRole
    {
        /// <summary>
        /// The user does not have any permissions.
        /// </summary>
        None = 0,

        /// <summary>
        /// User can access real time statistics and historic reports.
        /// </summary>
        CSR = 1,

        /// <summary>
        /// User can access real time statistics, historic reports and manage other users.
        /// </summary>
        Supervisor = 2,

        /// <summary>
        /// User can access real time statistics, historic reports and manage users as well as system settings.
        /// </summary>
        SuperAdmin = 4,

        /// <summary>
        /// User can access wallboard, real time statistics and historic reports.
        /// </summary>
        Wallboard = 8
    }

    /// <summary>
    /// Enterprise Report Formats
    /// </summary>
    public enum ReportFormats
    {
        /// <summary>
        /// The values are ordinals that ScheduledReport.ExportFormat may hold as a short, so
        /// renumbering them would change the meaning of stored schedules.
        /// </summary>
        Pdf = 0,
        MsWord = 1,
        MsExcel = 2,
        RichText = 3,
        Crystal = 4
    }

    /// <summary>
    /// Enterprise Report Types
    /// </summary>
    public enum ReportTargets
    {
        HuntGroup = 0,
        View = 1,
        CSR = 2,
        DDI = 3,
        CLI = 4,
        AccountCode = 5,
        CallReference = 6,
        Voicemail = 7
    }

    /// <summary>
    /// Enterprise Report Groups
    /// </summary>
    public enum ReportGroups
    {
        Ungrouped = 0,
        Minute15 = 1,
        Minute30 = 2,
        Hour = 3,
        Day = 4,
        Week = 5,
        HuntGroup = 6,
        CSR = 7,
        CLI = 8,
        DDI = 9,
        AccountCode = 10
    }

    /// <summary>
    /// Enterprise Report Filters
    /// </summary>
    public enum ReportFilters
    {
        All = 0,
        Answered = 1,
        Refused = 2,
        OverflowedLost = 3,
        OverflowedAnswered = 4,
        Transferred = 5,
        LostCalls = 6,
        RoutedToVoiceMail = 7,
        Shifts = 8,
        Lunch = 9,
        Breaks = 10,
        TalkTime = 11,
        Performance = 12,
        Calls = 13
    }

    /// <summary>
    /// Enterprise Standard Reports
    /// </summary>
    public enum StandardReports
    {
        CustomReport = 0,
        CallDetailsReport = 1,
        CallSummaryReport = 2,
        CustomerServiceSummary = 3,
        TraceReport = 4,
        AlarmReport = 5,
        GraphReport = 6,
        VoicemailReport = 7,
        AgentTimecardReport = 8
    }

    /// <summary>
    /// Toggle for Manual of Automatic Reports
    /// </summary>
    public enum ReportSchedule
    {
        /// <summary>
        /// This has the same values as ScheduledReportType. Keep the two enums in step if either
        /// one changes.
        /// </summary>
        Manual =0,
        Automatic = 1
    }

    /// <summary>
    /// Enterprise Report Periods
    /// </summary>
    public enum ReportPeriods
    {
        /// <summary>
        /// The numbers here are values, not flags. Stored schedule frequencies would depend on
        /// them.
        /// </summary>
        Daily = 0,
        Weekly = 1,
        Monthly = 2
    }

    /// <summary>
    /// This enumerated structure defines the possible failures (and successful completion) of the 
    /// scheduled report task.
    /// </summary>
    [Flags]
    public enum ScheduledReportSuccessCode
    {
        /// <summary>
        /// Failures are combined as bits. For example, PrintFailed | EmailFailed equals 6. Success,
        /// which is 0, means no bit is set, so it should be tested by equality.
        /// </summary>
        Success = 0,
        ProcessingFailed = 1,
        PrintFailed = 2,
        EmailFailed = 4,
        ViewingFailed = 8,
        ViewingCancelled = 16,
        ProcessingTimeout = 32,
        ViewingTimeout = 64,
        InstantMessageFailed = 128,
        ScheduledMessageFailed = 256,

        // The names the custom report rendering page records its outcome under.
        CustomReportGenerationFailure = ViewingFailed,
        CustomReportCancelledFailure = ViewingCancelled,
        CustomReportInterruptedFailure = ViewingTimeout,

        // The names the custom report scheduler task records its outcome under.
        Failed = ProcessingFailed,
        Timeout = ProcessingTimeout
    }

    /// <summary>
    /// This enumerated structure defines the scheduled report types.
    /// </summary>
    public enum ScheduledReportType
    {
        Manual = 0,
        Automatic = 1,

        // A report rendered on request is recorded as a manual run.
        Ad_Hoc_Report = Manual,

        // A custom report run by the scheduler task.
        Custom = Automatic
    }

    /// <summary>
    /// Types of maintenance to perform when processing maintenance
    /// </summary>
    public enum MaintenanceType
    {
        /// <summary>
        /// Numbering starts at 1, so a default value of 0 is not any defined maintenance type.
        /// </summary>
        HistoricalReport = 1,
        ResetRealtimeStatistics = 2,
        ResetWebServices = 3,
        ReindexDatabase = 4,
        BackupDatabase = 5,
        UpdateStatisticsDatabase = 6,
        WallboardMessage = 7,
        CustomReports = 8,

        RenderReport = CustomReports,
        ExecuteCustomReportScheduler = CustomReports
    }
}
