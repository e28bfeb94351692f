namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// Defines constants and static definitions used by the realtime viewer.
    /// </summary>
    public class RealtimeViewerDefinitions
    {
        #region Constants
        /// <summary>
        /// The web configuration settings implementation setting name used to store 
        /// the initial populate delay specified in milliseconds when first rendering the page.
        /// </summary>
        public const string ViewerInitialPopulateDelayMsSettingName = @"ViewerInitialPopulateDelayMs";

        /// <summary>
        /// The web configuration settings implementation setting name used to store 
        /// a boolean value that tells whether to allow clips when the data rows are too
        /// long for the grid's display width.
        /// </summary>
        public const string ViewerStatisticFormatterSettingName = @"ViewerStatisticFormatter";

        /// <summary>
        /// The web configuration settings implementation setting name used to store 
        /// a boolean value that tells whether to round data row entries when the data rows are 
        /// too long for the grid's display width.
        /// </summary>
        public const string ViewerStatisticRoundingSettingName = @"ViewerStatisticRounding";
        #endregion
    }
}
