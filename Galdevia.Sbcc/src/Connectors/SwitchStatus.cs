namespace Galdevia.Sbcc.Connectors
{
    /// <summary>
    /// This enum defines the set of VALID switch statuses
    /// </summary>
    public enum SwitchStatus
    {
        /// <summary>
        /// Invalid entry.
        /// </summary>
        None,
        /// <summary>
        /// The switch is fully active.
        /// </summary>
        Active,
        /// <summary>
        /// The switch is disabled.
        /// </summary>
        Disabled,
        /// <summary>
        /// The switch is a SCN peer and is probably already configured by an associated SCN Host.
        /// </summary>
        SCNReference,
        /// <summary>
        /// The switch is pending.
        /// </summary>
        Pending,
        New,
        Merged,
        Deleted,
        Unmerged,
        Online,
        Ok,
    }
}
