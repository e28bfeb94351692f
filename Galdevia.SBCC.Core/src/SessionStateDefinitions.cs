namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// Defines constants and static definitions used by the application's session
    /// state implementation.
    /// </summary>
    public sealed class SessionStateDefinitions
    {
        /// <summary>
        /// The web configuration settings implementation setting name used to store 
        /// the type of session state provider to use.
        /// </summary>
        public const string SessionStateProviderTypeSettingName = @"SessionStateProviderType";
    }
}
