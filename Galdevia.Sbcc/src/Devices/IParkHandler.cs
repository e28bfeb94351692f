using Galdevia.Sbcc.Notification;

namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    ///   Park IHandler is the definition of a class to hold the list of parks. This class
    ///   will typically serve as a caching definition to improve the speed of lookups.
    /// </summary>
    public interface IParkHandler
    {
        /// <summary>
        /// Count and the indexer give positional access to the cached park notifications.
        /// </summary>
        int Count { get; }
        IParkNotification ParkNotifications(int i);
        /// <summary>
        /// Returns the identifier for a park slot; AddParkSlot registers a new slot and returns its
        /// identifier.
        /// </summary>
        string RetrieveParkIdentifier(int switchIdentifier, string parkSlot);
        string AddParkSlot(int switchIdentifier, string parkSlot);
    }
}
