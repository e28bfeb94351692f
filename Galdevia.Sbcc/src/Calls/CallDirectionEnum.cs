namespace Galdevia.Sbcc.Calls
{
    /// <summary>
    /// Enumeration for Call Direction.
    /// </summary>
    public enum CallDirection
    {
        /// <summary>
        /// Incoming call.
        /// </summary>
        IncomingCall = 2,

        /// <summary>
        /// Outgoing call.
        /// </summary>
        OutgoingCall = 1,

        /// <summary>
        /// Internal call.
        /// </summary>
        InternalCall = 3,

        /// <summary>
        /// Unknown call direction.
        /// </summary>
        UnknownCallDirection = 0,
        Inbound = IncomingCall,
        Outbound = OutgoingCall,
        Internal = InternalCall,
        Unknown = UnknownCallDirection,
        Outgoing = OutgoingCall,
        Incoming = IncomingCall,
        UnKnown = UnknownCallDirection,
        Local = 4,
        AgentToTrunk = 5,
        Both = 6,
    }

    /// <summary>
    /// Enumeration of Call Direction support.
    /// </summary>
    public enum CallDirectionSupport
    {
        /// <summary>
        /// Existing call direction retained.
        /// </summary>
        CallDirectionRetained = 0,

        /// <summary>
        /// New call direction applied.
        /// </summary>
        CallDirectionApplied = 1,

        /// <summary>
        /// Call direction changed from outgoing to incoming.
        /// </summary>
        CallDirectionChangeFromOutgoingToIncoming = 2,

        /// <summary>
        /// Unknown call direction change.
        /// </summary>
        CallDirectionUnknown = 3,
        SupportedFullCall,
        Unknown,
        Pending,
        Updated,
        NoChange,
        Supported,
    }
}
