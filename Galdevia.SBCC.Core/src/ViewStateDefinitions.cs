namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// Defines the constants and static definitions that pertain to view state encoding.
    /// </summary>
    public sealed class ViewStateDefinitions
    {
        /// <summary>
        /// The web configuration settings implementation setting name used to store a 
        /// boolean that signifies whether to enable view state encoding.
        /// </summary>
        public const string ViewStateOnServerEnabledSettingName = @"ViewStateOnServerEnabled";

        /// <summary>
        /// The web configuration settings implementation setting name used to store a 
        /// boolean that signifies whether to enable view state compression.
        /// </summary>
        public const string ViewStateCompressionEnabledSettingName = @"ViewStateCompressionEnabled";
    }
}
