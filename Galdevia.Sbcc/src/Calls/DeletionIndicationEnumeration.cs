namespace Galdevia.Sbcc.Calls
{
    /// <summary>
    /// Enumeration of what is being deleted from a call.
    /// </summary>
    public enum DeletionIndicationEnumeration
    {
        /// <summary>
        /// Unknown deletion.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Deleting the initiating end.
        /// </summary>
        DeletingInitiatingEnd = 1,

        /// <summary>
        /// Deleting the receiving end.
        /// </summary>
        DeletingReceivingEnd = 2,

        /// <summary>
        /// Deleting the whole call.
        /// </summary>
        DeletingCall = 3,
        NotSet,
        RemoteControl,
        LocalControl,
    }
}
