/*
 * Business layer for wallboards. Most calls pass straight through to a WallboardDataAccessObject
 * created per instance. The class adds a cap on wallboard users, read once from configuration and
 * shared by all instances, and a per-instance lock time from configuration used for keep-alives.
 * It also translates negative result codes from user creation into CreateWallboardUserResult
 * values. Before deleting, it checks that the target really is a wallboard user.
 */
using System.Collections.Generic;
using System.Configuration;
using Galdevia.SBCC.Services.BusinessLogic;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.DataAccess;
using Galdevia.SBCC.Services.ServiceContracts;
using Galdevia.SBCC.Services.ManagementService.DataAccess;
using System;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;

namespace Galdevia.SBCC.Services.ManagementService.BusinessLogic
{
    public class WallboardBusinessObject
    {
        #region Constants
        /// <summary>
        /// The 30-second default lock time is replaced in the instance constructor when the
        /// WallboardLockTimeSecs setting is present.
        /// </summary>
        private const int DEFAULT_LOCKTIME_SECS = 30;
        private readonly int m_lockTimeSecs = DEFAULT_LOCKTIME_SECS;
        private const int DEFAULT_MAX_WALLBOARD_USERS = 30;
        private const string APP_SETTING_KEY_MAX_WALLBOARD_USERS = "A8EA6ED3-8BCE-425d-905E-664B74319C7D";
        /// <summary>
        /// Static, so the limit is read once per AppDomain and every instance applies the same cap.
        /// </summary>
        private static readonly int m_maxWallboardUsers;
        #endregion
        #region Private member data

        private readonly WallboardDataAccessObject wallboardDao;
        #endregion

        /// <summary>
        /// A missing or empty setting keeps the default of 30. A non-numeric value makes
        /// Convert.ToInt32 throw inside the type initializer, so the first use of the class fails
        /// with a TypeInitializationException.
        /// </summary>
        static WallboardBusinessObject()
        {
            m_maxWallboardUsers = DEFAULT_MAX_WALLBOARD_USERS;
            if (!String.IsNullOrEmpty(ConfigurationManager.AppSettings[APP_SETTING_KEY_MAX_WALLBOARD_USERS]))
            {
                m_maxWallboardUsers = Convert.ToInt32(ConfigurationManager.AppSettings[APP_SETTING_KEY_MAX_WALLBOARD_USERS]);
            }
        }

        public WallboardBusinessObject()
        {
            wallboardDao = new WallboardDataAccessObject();
            // Only a null check guards the setting here, so a present but non-numeric value makes
            // the constructor throw.
            if (ConfigurationManager.AppSettings["WallboardLockTimeSecs"] != null)
            {
                 m_lockTimeSecs = Convert.ToInt32(ConfigurationManager.AppSettings["WallboardLockTimeSecs"]);
            }
        }

        public List<WallboardDefinition> ListAllWallboards(bool populateLoggedIn)
        {
            var definitions = wallboardDao.ListAllWallboards();
            // The cap fails the whole call rather than truncating the list. With a limit of 30,
            // exactly 30 definitions pass and 31 throw.
            if (definitions.Count > m_maxWallboardUsers)
            {
                throw new ApplicationException("Too many wallboard users exist");
            }

            if (populateLoggedIn)
            {
                // Each licensed sign-on with the Wallboard role marks the first definition whose
                // UserId matches as logged in. Definitions with no matching sign-on keep the
                // LoggedIn value the data layer returned.
                var signOnDao = new SignOnDataAccessObject();
                var signOnList = signOnDao.GetAllLicensedUsersByRole(UserRole.Wallboard);
                foreach (var signOn in signOnList)
                {
                    var uid = signOn.UserId;
                    var def = definitions.Find(current => (current.UserId == uid));
                    if (def != null)
                    {
                        def.LoggedIn = true;
                    }
                }
            }
            return definitions;
        }

        public List<UserBase> ListAllWallboardUsers()
        {
            var users = wallboardDao.ListAllWallboardUsers();
            // This is the same cap as in ListAllWallboards, and DeleteWallboardUser inherits it
            // because it lists users through this method.
            if (users.Count > m_maxWallboardUsers)
            {
                throw new ApplicationException("Too many wallboard users exist");
            }
            return users;
        }

        public UserBase GetWallboardUserByUniqueID(string uniqueID)
        {
            // The Guid constructor throws on a null or badly formatted string, so the data layer
            // is never reached with invalid input.
            var guid = new Guid(uniqueID);
            return wallboardDao.GetWallboardUserByUniqueID(guid);
        }

        public List<WallboardDefinition> GetWallboardsForSupervisor(int userId)
        {
            return wallboardDao.GetWallboardsForSupervisor(userId);
        }

        public WallboardDefinition GetWallboardDefinition(int wallboardId)
        {
            return wallboardDao.GetWallboardDefinition(wallboardId);
        }

        public void UpdateWallboardDefinition(WallboardDefinition wallboardDefinition, bool updateXMLDefinition)
        {
            if (wallboardDefinition == null)
            {
                throw new ArgumentNullException("wallboardDefinition", "Wallboard definition object cannot be null");
            }

            wallboardDao.UpdateWallboardDefinition(wallboardDefinition, updateXMLDefinition);
        }

        public WallboardDefinition CreateWallboardDefinition(WallboardDefinition wallboardDefinition)
        {
            if (wallboardDefinition == null)
            {
                throw new ArgumentNullException("wallboardDefinition", "Wallboard definition object cannot be null");
            }
            return wallboardDao.CreateWallboardDefinition(wallboardDefinition);
        }

        public WallboardUserResponse CreateWallboardUser(WallboardUser wallboardUser)
        {
            if (wallboardUser == null)
            {
                throw new ArgumentNullException("wallboardUser", "Wallboard user object cannot be null");
            }

            var ret = new WallboardUserResponse();

            // The role is forced to Wallboard whatever the caller set, before the user is stored.
            wallboardUser.UserRole = UserRole.Wallboard;
            // The data layer receives the user limit and returns either the new user id or a
            // negative failure code.
            ret.WallboardUserId = wallboardDao.CreateWallboardUser(wallboardUser, m_maxWallboardUsers);
            ret.CreateWallboardUserResponse = CreateWallboardUserResult.Success;

            // Codes -1 to -5 map to specific results. For example, -2 becomes UsernameInUse, while
            // a real id keeps the Success set just above.
            if (ret.WallboardUserId == -1)
                ret.CreateWallboardUserResponse = CreateWallboardUserResult.TooManySupervisors;
            else if (ret.WallboardUserId == -2)
                ret.CreateWallboardUserResponse = CreateWallboardUserResult.UsernameInUse;
            else if (ret.WallboardUserId == -3)
                ret.CreateWallboardUserResponse = CreateWallboardUserResult.AssignmentsInvalid;
            else if (ret.WallboardUserId == -4)
                ret.CreateWallboardUserResponse = CreateWallboardUserResult.TooManyLicenses;
            else if (ret.WallboardUserId == -5)
                ret.CreateWallboardUserResponse = CreateWallboardUserResult.SupervisorLessThanFive;

            return ret;
        }

        public bool DoesWallboardUserExist()
        {
            return wallboardDao.DoesWallboardUserExist();
        }

        public void DeleteWallboardUser(WallboardUser wallboardUser)
        {
            if (wallboardUser == null)
            {
                throw new ArgumentNullException("wallboardUser", "Wallboard user object cannot be null");
            }

            bool userFound = false;
            // Users are matched on UserId only. The role test uses a bitwise AND, so a user whose
            // role flags include Wallboard alongside others still qualifies.
            var list = ListAllWallboardUsers();
            foreach (var user in list)
            {
                if (user.UserId == wallboardUser.UserId)
                {
                    userFound = true;
                    if ((user.UserRole & UserRole.Wallboard) == UserRole.Wallboard)
                    {
                        // The wallboard record is removed first, then the account through
                        // AuthenticationBusinessObject. The break stops the loop after the first
                        // matching user.
                        wallboardDao.DeleteWallboardUser(user.UserId);
                        AuthenticationBusinessObject.DeleteUser(user);
                        break;
                    }
                    else
                    {
                        throw new ApplicationException("Specified user is not a wallboard user");
                    }
                }
            }

            // A missing user and a user without the Wallboard role both produce the same message.
            if (!userFound)
            {
                throw new ApplicationException("Specified user is not a wallboard user");
            }
        }

        public bool IsWallboardLocked(int wallboardId)
        {
            return wallboardDao.IsWallboardLocked(wallboardId);
        }

        public void WallboardKeepAlive(int wallboardId)
        {
            // The configured seconds become a TimeSpan for the data layer. With the default, each
            // keep-alive passes 30 seconds.
            wallboardDao.WallboardKeepAlive(wallboardId, TimeSpan.FromSeconds(m_lockTimeSecs));
        }

        #region Wallboard Message Methods

        /// <summary>
        /// The message methods below pass their arguments to the data layer without checks or
        /// translation and return its results unchanged.
        /// </summary>
        public int WallboardMessageAdd(WallboardMessage messagingTask)
        {
            return wallboardDao.WallboardMessageAdd(messagingTask);
        }

        public void WallboardMessageUpdate(WallboardMessage message)
        {
            wallboardDao.WallboardMessageUpdate(message);
        }

        public WallboardMessage WallboardMessageGet(int taskId)
        {
            return wallboardDao.WallboardMessageGet(taskId);
        }

        public List<WallboardMessage> WallboardMessageGetAll()
        {
            return wallboardDao.WallboardMessageGetAll();
        }

        public void WallboardMessageDelete(int messageId)
        {
            wallboardDao.WallboardMessageDelete(messageId);
        }

        #endregion Wallboard Message Methods
    }
}
