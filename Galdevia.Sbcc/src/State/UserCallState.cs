namespace Galdevia.Sbcc.State
{
    /// <summary>
    /// Numeric values are the exchanged codes, so existing members must keep their numbers; zero
    /// means the state is not known.
    /// </summary>
    public enum UserCallState
    {
        Unknown = 0,
        Presented = 1,
        Connected = 2,
        ReConnected = 3,
        Holding = 4,
        Clearing = 5,
        Dialled = 6,
        TransferCompleting = 7,
        /// <summary>
        /// Names the RTCE objects use for the same codes; Invalid marks a placeholder.
        /// </summary>
        Alerting = Presented,
        Held = Holding,
        Cleared = Clearing,
        Invalid = -1
    }
}
