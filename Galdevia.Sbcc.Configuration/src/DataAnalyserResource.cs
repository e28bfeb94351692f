namespace Galdevia.Sbcc.Configuration
{
    /// <summary>
    /// Status texts the DataAnalyser's management service reports.
    /// </summary>
    public static class DataAnalyserResource
    {
        public static string dataAnalyserPaused { get { return "Data Analyser paused"; } }
        public static string dataAnalyserUnvailable { get { return "Data Analyser unavailable"; } }
    }
}
