namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Context help page numbers (Help/&lt;culture&gt;/help.htm?&lt;number&gt;) of the pages that name theirs
    /// instead of returning the number itself; numbers not taken by any other page (HistoricalReporting is the
    /// HistoricalReports page's own topic).
    /// </summary>
    public enum HelpPages
    {
        Anonymous_LogOn = 12002,
        LogoffPrevious = 12003,
        ForgotPassword = 12005,
        Diagnostics = 12012,
        HistoricalReporting = 12016,
        CustomReporting = 12022,
        CustomReportViewer = 12023
    }
}
