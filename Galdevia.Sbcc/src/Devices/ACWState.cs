namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    /// This enumeration defines whether after call work is active or not on a hosted user agent.
    /// </summary>
    public enum ACWState
    {
        /// <summary>
        /// The after call work state is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// The agent is active in after call work mode.
        /// </summary>
        AgentWorkingAfterCall = 1,

        /// <summary>
        /// The agent is not active in after call work mode.
        /// </summary>
        AgentNotWorkingAfterCall = 2,
        ACW_OFF,
    }
}
