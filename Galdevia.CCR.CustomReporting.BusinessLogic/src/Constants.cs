using System;
using System.Collections.Generic;
using System.Collections;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// Static helper class defining the names used to query system data
    /// </summary>
    public static class SystemSettingNames
    {
		#region System Setting names

		/// <summary>
		/// the name of the SMTP host server
		/// </summary>
		public const string SMTPHost = "SMTPHost"; // nvarchar(50),

		/// <summary>
		/// the port on SMTPHost used to host the SMTP service
		/// </summary>
		public const string SMTPPort = "SMTPPort"; // nvarchar(50),

		/// <summary>
		/// the email originator name used by CMSnmpMail
		/// </summary>
		public const string SMTPOriginatorName = "SMTPOriginatorName"; // nvarchar(50),

		/// <summary>
		/// the email originator email used by CMSnmpMail
		/// </summary>
		public const string SMTPOriginatorEmail = "SMTPOriginatorEmail"; // nvarchar(50),

		/// <summary>
		/// the username used when sending SMTP email
		/// </summary>
		public const string SMTPUsername = "SMTPUsername"; // nvarchar(50),

		/// <summary>
		/// the password used when sending SMTP email
		/// </summary>
		public const string SMTPPassword = "SMTPPassword"; // nvarchar(50),

		/// <summary>
		/// email address used by CMSnmpMail as the originator of diagnostic emails
		/// </summary>
		public const string DiagnosticAccount = "DiagnosticAccount"; // nvarchar(100),

		/// <summary>
		/// time in minutes that user sessions are kept alive for
		/// </summary>
		public const string SessionTimeoutMins = "SessionTimeoutMins"; // nvarchar(50),

		/// <summary>
		/// flag to enable real-time diagnostic email monitoring of RTCE status changes to email address DiagnosticAccount
		/// </summary>
		public const string DiagnosticEnabled_RTCE = "DiagnosticEnabled_RTCE"; // nvarchar(1),

		/// <summary>
		/// flag to enable real-time diagnostic email monitoring of DA status changes to email address DiagnosticAccount
		/// </summary>
		public const string DiagnosticEnabled_DA = "DiagnosticEnabled_DA"; // nvarchar(1),

		/// <summary>
		/// the maximum size of custom reporting database (in MB)
		/// </summary>
		public const string MaximumDatabaseSizeMB = "MaximumDatabaseSizeMB"; // nvarchar(50),

		/// <summary>
		/// Boolean flag determining whether the first character of the Cli displayed in the console is visible or not
		/// </summary>
		public const string AgentDDIPrivacyFirst = "AgentDDIPrivacyFirst"; // nvarchar(1),

		/// <summary>
		/// Boolean flag determining whether the last two characters of the Cli displayed in the console are visible or not
		/// </summary>
		public const string AgentDDIPrivacyLast = "AgentDDIPrivacyLast"; // nvarchar(1),

		/// <summary>
		/// The host name of the CSTA service
		/// </summary>
		public const string CSTAHostname = "CSTAHostName";  // nvarchar(50)

		/// <summary>
		/// The port of the CSTA service
		/// </summary>
		public const string CSTAPort = "CSTAPort";  // nvarchar(50)

		/// <summary>
		/// The username of the CSTA service
		/// </summary>
		public const string CSTAUsername = "CSTAUserName";  // nvarchar(50)

		/// <summary>
		/// The password of the CSTA Username
		/// </summary>
		public const string CSTAUserPassword = "CSTAUserPassword";  // nvarchar(50)

		/// <summary>
		/// Holds the home country code used by Np1 to display a mapped call
		/// </summary>
		public const string CallMappingHomeCountryCode = "CallMappingHomeCountryCode";

		/// <summary>
		/// Holds the home area code used by Np1 to display a mapped call
		/// </summary>
		public const string CallMappingHomeAreaCode = "CallMappingHomeAreaCode";

		/// <summary>
		/// The initial Latitude the map will center over
		/// </summary>
		public const string CallMappingInitialCentreLatitude = "CallMappingInitialCentreLatitude";

		/// <summary>
		/// The initial Longitude the map will center over
		/// </summary>
		public const string CallMappingInitialCentreLongitude = "CallMappingInitialCentreLongitude";

		/// <summary>
		/// The initial Zoom level applied to the map
		/// </summary>
		public const string CallMappingInitialZoomLevel = "CallMappingInitialZoomLevel";

		/// <summary>
		/// The Trunk prefix to mark the Ani number as being external
		/// </summary>
		public const string CallMappingTrunkPrefix = "CallMappingTrunkPrefix";

		/// <summary>
		/// The International Prefix to mark the Ani number as being international
		/// </summary>
		public const string CallMappingInternationalPrefix = "CallMappingInternationalPrefix";

        /// <summary>
        /// ReportingDatabase maximum size
        /// </summary>
        public const string ReportingMaximumSize = "ReportingMaximumSize";

		#endregion
	}

    /// <summary>
    /// Static helper class defining the names used to query system data
    /// </summary>
    public static class ConnectionStringDefinitions
    {
        /// <summary>
        /// The name of the connection string used to access the reader transactional database (e.g. Np1CRS_RDR)
        /// </summary>
        public const string ReaderConnectionStringName = "Reader ConnectionString";
        
    }

    /// <summary>
    /// Static helper class defining the names used to query system data
    /// </summary>
    public static class ScheduledTaskDefintions
    {
        /// <summary>
        /// Scheduled Task Setting Names
        /// </summary>

        public const string TempFilesStoragePathSettingName = "TempFilesStoragePath";
        public const string DeleteTempFilesSettingName = "DeleteTempFiles";
        public const string CustomReportingMethodTimeoutMsSettingName = "CustomReportingMethodTimeoutMs";
        public const string CustomReportsFolderPathSettingName = "CustomReportsFolderPath";
    }

    /// <summary>
    /// Static helper class defining the names used to configure rendering
    /// </summary>
    public static class RenderingDefinitions
    {
        public const string RENDERING_PARAMETER_GENERATE_KEY = "ReportKey";
        public const string RENDERING_PARAMETER_LANGUAGE = "ReportLanguage";
        public const string RENDERING_NEW_FRAME = "ReportNewFrame";
    }

    public static class ConfigurationDefinitions
    {
        /// <summary>
        /// Configuration Name Constants
        /// </summary>

        public const string WebMethodTimeoutMinsSettingName = "WebMethodTimeoutMins";
        public const string DatabaseCommandTimeoutMinsSettingName = "DatabaseCommandTimeoutMins";
        public const string CacheMaximumSizeMBSettingName = "CacheMaximumSizeMB";
        public const string DebugModeComplexDataAccessSettingName = "DebugModeComplexDataAccess";
        public const string AllowNullStandardParametersSettingName = "AllowNullStandardParameters";
        public const string StatisticsCacheTimeToLiveMinutesSettingName = "StatisticsCacheTimeToLiveMinutes";
        public const string EmailValidationRegularExpressionSettingName = "EmailValidationRegularExpression";
        public const string AutomaticExportEnabledSettingName = "AutomaticExportEnabled";
        public const string MaxReportDataConnectionsSettingName = "MaxReportDataConnections";
        public const string HideNonQueueAgentSettingName = "HideNonQueueAgent";
        public const string TimeSpanFormatSettingName = "TimeSpanFormat";
        public const string TimeSpanDaysFormatSettingName = "TimeSpanDaysFormat";
        public const string DateTimeFormatSettingName = "DateTimeFormat";
        public const string NumericFormatSettingName = "NumericFormat";
        public const string PreviewModeOnlySettingName = "PreviewModeOnly";
        public const string DatabaseTypeSettingName = "DatabaseType";
        public const string GarbageCollectEnabledSettingName = "GarbageCollectEnabled";
    }

    public static class DiagnosticDefinitions
    {
        /// <summary>
        /// Diagnostics Setting Names
        /// </summary>

        public const string DiagnosticReportClientScriptErrorModeSettingName = "DiagnosticReportClientScriptErrorMode";
        public const string DiagnosticShutdownReasonEnabledSettingName = "DiagnosticShutdownReasonEnabled";
    }

    /// <summary>
    /// Service EndpointContract Name Definitions
    /// </summary>
    public static class ServiceEndpointDefinitions
    {
        /// <summary>
        /// AnonymousPolicyName
        /// </summary>
        public const string AnonymousPolicyName = "anonymousPolicy";

        /// <summary>
        /// CustomReportingWebServiceAddress
        /// </summary>
        public const string CustomReportingWebServiceAddressSettingName = "CustomReportingWebServiceAddress";        
    }

    [Flags]
    public enum StatisticGroups
    {
        None             = 0x00000000,
        CallQueueTime    = 0x00000002,
        CallHeldTime     = 0x00000004,
        CallDuration     = 0x00000008,
        CallOverflow     = 0x00000010,
        CallTransfer     = 0x00000020,
        QueueBasic       = 0x00000040,
        AgentBasic       = 0x00000080,
        SystemBasic      = 0x00000100,
        QueueTimes       = 0x00000200,
        AgentTimes       = 0x00000400,
        SystemTimes      = 0x00000800,
        Voicemail        = 0x00001000,
        QueueThresholdDependent = 0x00002000,
        AgentThresholdDependent = 0x00004000,
        SystemThresholdDependent = 0x00008000,
        CallAnsweredDuration = 0x00010000,
        CallDerived      = 0x00020000,
        AgentTimecard          = 0x00040000,
        SystemTimecard         = 0x00080000,
        QueueIntervals   = 0x00100000,
        AgentIntervals         = 0x00200000,
        SystemIntervals        = 0x00400000,
        AgentOutgoing = 0x00800000,
        SystemOutgoing = 0x01000000,
        SystemInformation = 0x02000000,
        ThresholdAdvisor = 0x04000000,
        ThresholdService = 0x08000000,
        ThresholdSkillProfile = 0x10000000,
        ExceptionalThresholdsExternalCall = 0x20000000,
        ExceptionalThresholdsInternalCall = 0x40000000,

        All              = QueueBasic + AgentBasic + SystemBasic + QueueTimes + AgentTimes + SystemTimes + Voicemail + CallQueueTime + CallHeldTime + CallDuration + CallOverflow + CallTransfer + QueueThresholdDependent + AgentThresholdDependent + SystemThresholdDependent + CallAnsweredDuration + CallDerived + AgentTimecard + SystemTimecard + QueueIntervals + AgentIntervals + SystemIntervals + AgentOutgoing + SystemOutgoing + SystemInformation
    }

    [Flags]
    public enum TargetTypes
    {
        All = 0x00000000,
        Agent = 0x00000001,
        Queue = 0x00000002,
        DDI = 0x00000004,
        CLI = 0x00000008,
        AccountCode = 0x00000010,
        CallReference = 0x00000020,
        StatisticName = 0x00000040,
    }

        public enum ReportExportFormats
    {
        PDF = 0,
        WORD = 1,
        EXCEL = 2,
        IMAGE = 3,

        // The renderer names that the service and the scheduler task use.
        Pdf = PDF,
        Word = WORD,
        Excel = EXCEL,
        TIFF = IMAGE
    }

    public enum DataSets
    { 
        Agents = 0,
        AgentStates = 1,
        Alarms = 2,
        Calls = 3,
        Queues = 4,
        System = 5,
        SystemDowntimes = 6,
        Voicemail = 7,
        VoicemailTags = 8,
        ABANDONED_CALL = 9,
        ACW = 10,
        AgentLoginExternal = 11,
        AgentLoginInternal = 12,
        AgentSkillSummary = 13,
        AgentStatistics = 14,
        AllAgentsStatistics = 15,
        AllDevicesStatistics = 16,
        CALL = 17,
        CallCenterDataSet = 18,
        HistoricalRunLengths = 19,
        InboundExternal = 20,
        InboundInternal = 21,
        QueueRealTime = 22,
        RECORDINGS_REPORT = 23,
        ServiceLoginExternal = 24,
        ServiceLoginInternal = 25,
        WorkLoadSummary = 26,

        // The names that the service (DataSet suffix) and the scheduler task (singular) use.
        AgentsDataSet = Agents, StatesDataSet = AgentStates, AlarmsDataSet = Alarms, CallsDataSet = Calls,
        QueuesDataSet = Queues, SystemDataSet = System, SystemDowntimesDataSet = SystemDowntimes,
        VoicemailDataSet = Voicemail, VoicemailTagsDataSet = VoicemailTags,
        Agent = Agents, AgentState = AgentStates, Alarm = Alarms, Call = Calls, Queue = Queues,
        CustomSystem = System, Downtime = SystemDowntimes, VoicemailTag = VoicemailTags
    }

    public static class ViewStateDefinitions
    {
        /// <summary>
        /// ViewState Setting Names
        /// </summary>

        public const string ViewStateOnServerEnabledSettingName = "ViewStateOnServerEnabled";
        public const string ViewStateCompressionEnabledSettingName = "ViewStateCompressionEnabled";
    }
}
