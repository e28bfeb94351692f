namespace Galdevia.Sbcc.Connectors
{
    /// <summary>
    /// Defines a set of Key HuntGroup action operations
    /// </summary>
    public enum HuntGroupActionEnumeration
    {
        /// <summary>
        /// Indicates an unknown action.
        /// </summary>
        Unknown,

        /// <summary>
        /// This enumeration will trigger a HUNT GROUP TOGGLEMEMBERSHIP operation
        /// </summary>
        ToggleMembership,
        LeaveQueue,
    }
}
