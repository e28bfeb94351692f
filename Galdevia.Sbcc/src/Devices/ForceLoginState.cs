namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    /// This enumeration defines whether forced login is active or not on a hosted user agent.
    /// </summary>
    public enum ForceLoginState
    {
        /// <summary>
        /// The forced login state is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// The agent has forced their login.
        /// </summary>
        ForceLogin = 1,

        /// <summary>
        /// The agent has not forced their login.
        /// </summary>
        DonotForceLogin = 2,
        USE_AUTH_ID,
        BLANK,
    }
}
