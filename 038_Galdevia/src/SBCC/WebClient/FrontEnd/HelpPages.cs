namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Context help page numbers (Help/&lt;culture&gt;/help.htm?&lt;number&gt;) of the pages that name theirs
    /// instead of returning the number itself; numbers not taken by any other page.
    /// </summary>
    public enum HelpPages
    {
        LogoffPrevious = 12003,
        ForgotPassword = 12005,
        Diagnostics = 12012
    }
}
