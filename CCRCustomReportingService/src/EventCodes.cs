// Event ids that the service's trace entries carry, by the part of the service that writes them.

namespace CCRCustomReportingService
{
    /// <summary>
    /// Event ids of the rendering page's trace entries.
    /// </summary>
    public enum EventIds
    {
        RenderReport = 1000,
        RenderReportCreateEntityConnectionError,
        RenderReportCustomReportError,
        RenderReportCustomReportWarning,
        RenderReportDeleteRenderedReportsException,
        RenderReportEmailClickException,
        RenderReportEmailRenderError,
        RenderReportEmailRenderWarn,
        RenderReportExportCustomReportException,
        RenderReportHandleExceptionClearDatabaseException,
        RenderReportPageEmailDoneException,
        RenderReportPageEmailDoneUnitException,
        RenderReportPageEmailDoneUnitSecurityWarning,
        RenderReportPageEmailDoneUnitSupervisorWarning,
        RenderReportPageLoadException,
        RenderReportPageLoadLastRunReportException,
        RenderReportPageLoadLastRunReportException2,
        RenderReportPageLoadSupervisorWarning
    }
}

namespace Galdevia.CCR.CustomReporting
{
    /// <summary>
    /// Event ids of the application's own trace entries.
    /// </summary>
    public static class LogEvent
    {
        public enum Code
        {
            APP_START_EXCEPTION = 100,
            APP_BEGIN_REQUEST_EXCEPTION,
            APP_ERROR,
            APP_ERROR_EXCEPTION,
            APP_ERROR_HTTP_UNHANDLED,
            APP_UNHANDLED_ERROR,
            APP_END_EXCEPTION
        }
    }
}

namespace Galdevia.CCR.CustomReporting.Logging
{
    /// <summary>
    /// Event ids of the report data queries' trace entries.
    /// </summary>
    public enum ReportingEventCode
    {
        ReportException = 600,
        ReportMappingException,
        ReportUnmappedProperties,
        DatabaseQueryTime,
        CallStateQueryException,
        AgentComplexFieldsException,
        QueueComplexFieldsException
    }
}
