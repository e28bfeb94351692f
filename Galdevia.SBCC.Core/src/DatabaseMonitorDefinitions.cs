namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// Defines constants and static definitions used by the database monitor.
    /// </summary>
    public static class DatabaseMonitorDefinitions
    {
        /// <summary>
        /// The setting name used to store the amount of time the logging database monitor pauses
        /// between runs - checking to see if the monitors inner activity needs to be run again.
        /// </summary>
        public static string MonitorTimeSettingName = @"MonitorTime";

        /// <summary>
        /// The setting name used to store the logging database migration capacity warning percentage.
        /// </summary>
        public static string WarningCapacityPercentageSettingName = @"MonitorWarningCapacityPercentage";

        /// <summary>
        /// The setting name used to store the logging database migration capacity archive percentage.
        /// </summary>
        public static string ArchiveCapacityPercentageSettingName = @"MonitorArchiveCapacityPercentage";

        /// <summary>
        /// The setting name used to store the oldest percentage value for records to archive.
        /// </summary>
        public static string ArchiveOldestPercentageSettingName = @"MonitorArchiveOldestPercentage";

        /// <summary>
        /// The setting name used to store the debug mode to run migrations under.
        /// </summary>
        public static string DebugModeSettingName = @"MonitorDebugMode";

        /// <summary>
        /// The setting name used to store the call data database connection string. 
        /// </summary>
        public static string DatabaseConnectionStringSettingName = @"CallData ConnectionString";

        /// <summary>
        /// The setting name used to store the maximo rebuild indexes percentage.
        /// </summary>
        public static string RebuildIndexesPercentageSettingName = @"MonitorRebuildIndexesPercentage";
        
        /// <summary>
        /// The setting name used to store the type of the rebuild flag.
        /// </summary>
        public static string RebuildIndexesTypeSettingName = @"MonitorRebuildIndexesType";

        /// <summary>
        /// The setting name used to store the rebuild indexes enabled value.
        /// </summary>
        public static string RebuildIndexesEnabledSettingName = @"MonitorRebuildIndexesEnabled";

        /// <summary>
        /// The setting name used to store the number of seconds a connection to the database
        /// will wait during query operations.
        /// </summary>
        public static string DatabaseTimeoutSecsSettingName = @"MonitorDatabaseTimeoutSecs";
    }
}
