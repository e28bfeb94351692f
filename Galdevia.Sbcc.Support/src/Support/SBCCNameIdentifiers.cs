namespace Galdevia.Sbcc.Support
{
    /// <summary>
    /// A class that holds identification names for certain fixed requests such as non-agent.
    /// </summary>
    public static class SBCCNameIdentifiers
    {

        #region Constants

        #region Event Log names

        /// <summary>
        /// Read from resources once, when the type is initialised.
        /// </summary>
        public static string SBCCNameStringNonAgent = Properties.Resources.NonAgent;

        public static string SBCCNameStringNonHuntGroup = Properties.Resources.NonHuntGroup;

        #endregion Event Log names


        #endregion Constants

    }
}
