namespace Galdevia.Sbcc.DataAnalyser
{
    /// <summary>
    /// Simplification of identifiers for use across components
    /// </summary>
    public static class DataAnalyserName
    {
        #region Constants

        /// <summary>
        /// The name of the service
        /// </summary>
        public static string SERVICE_NAME = "AvSBCCDataAnalyser";

        #endregion Constants

    }
}
