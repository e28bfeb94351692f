namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    ///   IReasonList is the definition of a class to hold the list of reasons for application. This class
    ///   will typically serve as a caching definition to improve the speed of lookups.
    /// </summary>
    public interface IReasonList
    {
        /// <summary>
        /// Reasons are keyed by switch and index, so the same index can hold a different text on
        /// each switch.
        /// </summary>
        string Reason(int switchIdentifier, int index);
        void SetReason(int switchIdentifier, int index, string value);
        /// <summary>
        /// Count of all cached reasons.
        /// </summary>
        int Count { get; }
    }
}
