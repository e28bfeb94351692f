namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// What the pages do with a browser script error (appSettings DiagnosticReportClientScriptErrorMode, the five
    /// choices of the diagnostic settings page, 0 to 4): hide it, trace it, break into the debugger, show it, log it.
    /// </summary>
    public enum ClientScriptErrorHandling
    {
        none = 0,
        trace = 1,
        debug = 2,
        message = 3,
        console = 4
    }
}
