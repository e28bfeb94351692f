namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    /// This enumeration defines whether do not disturb is active or not on a hosted user agent.
    /// </summary>
    public enum DoNotDisturbState
    {
        /// <summary>
        /// The do not disturb state is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// The agent has turned do not disturb on.
        /// </summary>
        DoNotDisturbOn = 1,

        /// <summary>
        /// The agent has turned do not disturb off.
        /// </summary>
        DoNotDisturbOff = 2,
        ON,
        DO_NOT_DISTURB_ON = DoNotDisturbOn,
        DO_NOT_DISTURB_OFF = DoNotDisturbOff,
    }
}
