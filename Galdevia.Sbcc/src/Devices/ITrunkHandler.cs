using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.State;

namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    ///   ITrunkHandler is the definition of a class to hold the list of trunks. This class
    ///   will typically serve as a caching definition to improve the speed of lookups.
    /// </summary>
    public interface ITrunkHandler
    {
        /// <summary>
        /// Count covers all trunks; the group and channel counts split that total.
        /// </summary>
        int Count { get; }
        int TrunkGroupCount { get; }
        int TrunkChannelCount { get; }
        int TrunkGroupIdentifier { get; }

        /// <summary>
        /// Each indexed accessor pairs with the switch identifier accessor at the same index.
        /// </summary>
        string TrunkGroup(int i);
        int TrunkGroupSwitchIdentifier(int i);
        string TrunkChannel(int i);
        int TrunkChannelSwitchIdentifier(int i);
        string Trunk(int i);

        /// <summary>
        /// Returns false when no match is found. The out identifier, state and id are only
        /// meaningful on success.
        /// </summary>
        bool GetTrunkGroupState(int switchIdentifier, string name, out string identifier, out UserState state, out int id);
        bool GetTrunkChannelState(int switchIdentifier, string name, out string identifier, out UserState state, out int id);
        /// <summary>
        /// Returns the trunk notification at the given position.
        /// </summary>
        ITrunkNotification TrunkNotifications(int i);
    }
}
