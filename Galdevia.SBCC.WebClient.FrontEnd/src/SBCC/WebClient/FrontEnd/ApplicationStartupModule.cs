namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Names the application's started marker: Global.SignalApplicationStarted creates a named mutex
    /// with this type's full name once the site has started.
    /// </summary>
    public static class ApplicationStartupModule
    {
    }
}
