using System;
using System.Collections.ObjectModel;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.State;

namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    ///   IUserHandler is the definition of a class to hold the list of users. This class
    ///   will typically serve as a caching definition to improve the speed of lookups.
    /// </summary>
    public interface IUserHandler
    {
        /// <summary>
        /// Signature matches IDeviceHandler.AddUser, which passes additions through to this cache.
        /// </summary>
        string AddUser( int switchIdentifier, DateTime eventTime,
            string name, string extension, UserAgentState agent, object userData, bool force);
        /// <summary>
        /// Count covers users; HuntGroupCount is held separately.
        /// </summary>
        int Count { get; }
        int HuntGroupCount { get; }
        IBaseDataPump CurrentDataPump { get; }
        /// <summary>
        /// A single lookup returns the identifier, state, database id, update condition and current
        /// hunt group id, so callers make one call instead of several.
        /// </summary>
        bool GetUserState(int switchIdentifier,
                                 string Name, out string identifier, out UserState state,
                                 out int id, out StateCondition condition, out int hgid);
        bool GetHuntGroupState(int switchIdentifier,
                                      string Name, out string identifier, out UserState state,
                                      out int id);
        /// <summary>
        /// Returns the user id as a string here, whereas IDeviceHandler.GetUserId returns it as an
        /// int.
        /// </summary>
        bool GetUserId(int switchIdentifier, string Name, out string value);
        bool GetActivity(int switchIdentifier, string Name, out int value);
        /// <summary>
        /// allowNonHuntGroup widens the lookup to groups that are not agent hunt groups.
        /// </summary>
        bool GetHuntGroupIdByName(int switchIdentifier, string huntgroupName, 
            bool allowNonHuntGroup, out int hgid);
        /// <summary>
        /// These lookups take string identifiers and return the matching name or extension.
        /// </summary>
        string GetHuntGroupNameByIdentifier(string hgid);
        string GetHuntGroupExtensionByIdentifier(string hgid);

        string GetUserNameByIdentifier(string userid);

        /// <summary>
        ///   Agent ID, AGENTID, cannot be set as it is a static property.
        /// </summary>
        /// <param name="switchIdentifier"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool SetActivity(int switchIdentifier, string name, int value);
        /// <summary>
        /// Identifiers for one switch; the All variants cover every switch.
        /// </summary>
        Collection<int> ReturnUserIdentifiers(int switchIdentifier);
        Collection<int> ReturnAllUserIdentifiers();
        IUserNotification GetUserByIdentifier(int identifier);
        Collection<int> ReturnHuntGroupIdentifiers(int switchIdentifier);
        Collection<int> ReturnAllHuntGroupIdentifiers();
        IHuntgroupNotification GetHuntGroupByIdentifier(int identifier);
        /// <summary>
        /// Existence checks by switch and name, without fetching the object.
        /// </summary>
        bool UserExists(Int32 switchIdentifier, string name);
        bool HuntGroupExists(Int32 switchIdentifier, string name);
        /// <summary>
        /// Pushes the agent's current status from the given notification.
        /// </summary>
        bool UpdateAgentStatus(IUserNotification agentToUpdate);
    }
}
