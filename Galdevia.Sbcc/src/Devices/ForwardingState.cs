namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    /// This enumeration defines whether forwarding is active or not on a hosted user agent.
    /// </summary>
    public enum ForwardingState
    {
        /// <summary>
        /// The forwarding state is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// The agent has turned forwarding on.
        /// </summary>
        ForwardingOn = 1,

        /// <summary>
        /// The agent has turned forwarding off.
        /// </summary>
        ForwardingOff = 2
    }
}
