using System.Windows;
using System.Windows.Controls;
using Galdevia.SBCC.Foundation;

namespace Galdevia.SBCC.CallMapping.BusinessLogic {
    /// <summary>
    /// Common tools, variables or functions used to support the development or supportability of the application
    /// </summary>
    public static class DebugTools {

        #region Constants

        /// <summary>
        /// Storage application name for the Call Mapper server.
        /// </summary>
        public const string STORAGE_APPLICATION_NAME = "CCRCallMappingApplication_";

        #endregion


        #region Public Static Variables
        
        /// <summary>
        /// Use historical demo data instead of live data
        /// </summary>
        public static bool HISTORICAL_DEMO_MODE = false;

        /// <summary>
        /// Set to true to report to the DOM only
        /// </summary>
        public static bool REPORT_DOM_ONLY = true;

        #endregion

    }
}
