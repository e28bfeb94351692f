namespace Galdevia.Sbcc.Connectors
{
    /// <summary>
    /// Defines a set of Key Switch action operations
    /// </summary>
    public enum SwitchActionEnumeration
    {
        /// <summary>
        /// Indicates an unknown action.
        /// </summary>
        Unknown,

        /// <summary>
        /// This enumeration will initiate an action to print the correct table sizes for Core services to use.
        /// </summary>
        DatabaseSize,
        EndCurrentInquiry,
    }
}
