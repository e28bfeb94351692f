namespace Galdevia.SBCC.Services
{
    /// <summary>
    /// These are the strings used to refer to the historical data service application settings in the configuration file.
    /// </summary>
    public static class HistoricalConfigurationDefinitions
    {
        /// <summary>
        /// How long (in seconds) may a web method run before it times out?
        /// </summary>
        public const string WebMethodTimeoutSecsSettingKey = "WebMethodTimeoutSecs";
        /// <summary>
        /// How many connections to specified applications Report Databases are maintained?
        /// </summary>
        public const string MaximumReportDataConnectionsSettingKey = "MaximumReportDataConnections";
        /// <summary>
        /// How long should a report connection remain active?
        /// </summary>
        public const string ConnectionLifetimeMsSettingKey = "ConnectionLifetimeMs";
        /// <summary>
        /// Can an application's priority be changed by SBCC Manager?
        /// </summary>
        public const string PriorityChangeEnabledSettingKey = "PriorityChangeEnabled";
        /// <summary>
        /// Where all reports are stored
        /// </summary>
        public const string TemporaryReportsFolderPathSettingKey = "TemporaryReportsFolderPath";
        /// <summary>
        /// Is KILL Report allowed?
        /// </summary>
        public const string KillEnabledSettingKey = "EnableGaldeviaSBCCManager";
        /// <summary>
        /// How long to wait for the Report Database to cancel a query before abandoning it.
        /// </summary>
        public const string CancellationTimeoutMsSettingKey = "CancellationTimeoutMs";
        /// <summary>
        /// How long to wait for connections to fail after a disruption such as a RESUME administration command or a KILL REPORT command.
        /// </summary>
        public const string ResumeKillDelayMsSettingKey = "ResumeKillDelayMs";
        /// <summary>
        /// How many times should we retry mid-report connection failures after an administration action such as RESUME?
        /// </summary>
        public const string PostKillConnectionRetrySettingKey = "PostKillConnectionRetries";
    }
}
