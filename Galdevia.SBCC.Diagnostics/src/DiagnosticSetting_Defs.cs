namespace Galdevia.SBCC.Diagnostics
{
    /// <summary>
    /// Connection string definitions
    /// </summary>
    public static class ConnectionStringDefinitions
    {
        /// <summary>
        /// This is the name under which the tracing database connection string is looked up, and it
        /// must match the configured entry exactly, including the space.
        /// </summary>
        public const string TracingDatabaseConnectionStringName = "Tracing ConnectionString";
    }

    /// <summary>
    /// Tracing definitions limited per enterpise library configuration
    /// This is to eliminate the need for storing the config settings in the app.config
    /// and take advantage of better configuration management and storage using SQL and GenericDatabase.
    /// </summary>
    public static class DiagnosticSettingDefinitions
    {
        /// <summary>
        /// These are the keys of the stored diagnostic settings, so renaming one stops its stored
        /// value from being found.
        /// </summary>
        public const string TracingEnabledSettingName = "DiagnosticEnabled";
        public const string TracingCategorySettingName = "DiagnosticCategory";
        public const string TracingDebugBreakWarningErrorSettingName = "DiagnosticDebugBreakWarningError";
        public const string TracingDebugBreakErrorOnlySettingName = "DiagnosticDebugBreakErrorOnly";
        public const string ExceptionHandlingEnabledSettingName = "DiagnosticExceptionHandlingEnabled";
    }
}
