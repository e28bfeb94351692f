namespace Galdevia.Sbcc.State
{
    /// <summary>
    /// Enumeration that defines whether or not the mobile call is in effect.
    /// </summary>
    public enum MobileState
    {
        /// <summary>
        /// Unknown is zero, the default.
        /// </summary>
        Unknown,
        NotOnMobileCall,
        ClearedMobileCall,
        /// <summary>
        /// Members used with CurrentMobileState and CurrentMobileCallId.
        /// </summary>
        OnMobileCall,
        MobileEndedResponded,
        MobileMediaResponded,
        MobileIdle,
        LTC,
        Idle,
        MobileCall,
        PendingMerge,
    }
}
