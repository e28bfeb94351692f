/*
 * Reads and writes wallboard definitions, wallboard users, wallboard locks and scheduled wallboard
 * messages by calling stored procedures through one DatabaseAccessBlockManager. Query methods open
 * a reader, map each row with one of three private static loaders, and return a list, a single
 * object or a default. Write methods build a typed parameter array and call ExecuteNonQuery or
 * ExecuteScalar, taking new IDs from the scalar result. Locking is time based: WallboardKeepAlive
 * stores an expiry of now plus a span, and IsWallboardLocked compares that expiry with the current
 * local time. Message day-of-month values are shifted by one on write and back on read, so they
 * round-trip unchanged.
 */
namespace Galdevia.SBCC.Services.ManagementService.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    using Galdevia.SBCC.Core;
    using Galdevia.SBCC.DataAccess;
    using Galdevia.SBCC.Services.BusinessLogic.Entities;
    using Galdevia.SBCC.Security;
    using Galdevia.SBCC.WallboardMessageBroker.DataContracts;

    /// <summary>
    /// Data access object for wallboard data; it holds no state beyond the database manager, so
    /// each call is independent of earlier calls.
    /// </summary>
    public class WallboardDataAccessObject
    {
        /// <summary>
        /// Shared by every method; created once per instance from the named connection string and
        /// never replaced.
        /// </summary>
        private readonly DatabaseAccessBlockManager database;

        /// <summary>
        /// Binds the instance to the connection string entry named "CallData ConnectionString";
        /// that name must match the configuration key exactly.
        /// </summary>
        public WallboardDataAccessObject()
        {
            this.database = new DatabaseAccessBlockManager("CallData ConnectionString");
        }

        /// <summary>
        /// Returns every wallboard row mapped by LoadWallboard, in the order the procedure yields
        /// them; an empty result gives an empty list, never null. The using block disposes the
        /// reader even if mapping a row throws.
        /// </summary>
        public List<WallboardDefinition> ListAllWallboards()
        {
            List<WallboardDefinition> wallboards = new List<WallboardDefinition>();
            using (IDataReader reader = this.database.ExecuteReader("[spManagementServiceGetAllWallboards]", null))
            {
                while (reader.Read())
                {
                    wallboards.Add(LoadWallboard(reader));
                }
            }

            return wallboards;
        }

        /// <summary>
        /// Maps each row with LoadWallboardUser; returns an empty list when the procedure yields no
        /// rows.
        /// </summary>
        public List<UserBase> ListAllWallboardUsers()
        {
            List<UserBase> wallboards = new List<UserBase>();
            using (IDataReader reader = this.database.ExecuteReader("[spManagementServiceGetAllWallboardUsers]", null))
            {
                while (reader.Read())
                {
                    wallboards.Add(LoadWallboardUser(reader));
                }
            }

            return wallboards;
        }

        /// <summary>
        /// Looks up one user by GUID. Only the first row is mapped because the loop breaks after
        /// it, and null is returned when no row matches, so callers must check for null.
        /// </summary>
        public UserBase GetWallboardUserByUniqueID(Guid guid)
        {
            UserBase wallboard = null;
            DatabaseSPParameter[] parameters = new DatabaseSPParameter[] {
                new DatabaseSPParameter("uniqueID", DbType.Guid, ParameterDirection.Input, guid),
            };

            using (IDataReader reader = this.database.ExecuteReader("[spManagementServiceGetWallboardByUniqueID]", parameters))
            {
                while (reader.Read())
                {
                    wallboard = LoadWallboardUser(reader);
                    break;
                }
            }

            return wallboard;
        }

        /// <summary>
        /// lockTime is sent as the procedure's currentTime parameter, so callers pass the moment
        /// against which lock expiries are judged, not a lock duration.
        /// </summary>
        public List<WallboardDefinition> GetAllUnlockedWallboards(DateTime lockTime)
        {
            List<WallboardDefinition> wallboards = new List<WallboardDefinition>();

            DatabaseSPParameter[] parameters = new DatabaseSPParameter[] {
                new DatabaseSPParameter("currentTime", DbType.DateTime, ParameterDirection.Input, lockTime)
            };
            
            using (IDataReader reader = this.database.ExecuteReader("[spManagementServiceGetAllWallboardsUnlocked]", parameters))
            {
                while (reader.Read())
                {
                    WallboardDefinition wallboard = LoadWallboard(reader);
                    // Every row from this procedure is marked available here, because
                    // LoadWallboard does not read an availability column.
                    wallboard.Available = true;
                    wallboards.Add(wallboard);
                }
            }

            return wallboards;
        }

        /// <summary>
        /// Returns the wallboards the procedure associates with the given user ID, or an empty list
        /// when there are none.
        /// </summary>
        public List<WallboardDefinition> GetWallboardsForSupervisor(int userId)
        {
            List<WallboardDefinition> wallboards = new List<WallboardDefinition>();

            DatabaseSPParameter[] parameters = new DatabaseSPParameter[] {
                new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId)
            };

            using (IDataReader reader = this.database.ExecuteReader("[spManagementServiceGetWallboardsSupervisor]", parameters))
            {
                while (reader.Read())
                {
                    wallboards.Add(LoadWallboard(reader));
                }
            }

            return wallboards;
        }

        /// <summary>
        /// Unlike GetWallboardUserByUniqueID, a missing ID yields a freshly constructed
        /// WallboardDefinition rather than null, so callers cannot detect "not found" by a null
        /// check.
        /// </summary>
        public WallboardDefinition GetWallboardDefinition(int wallboardId)
        {
            WallboardDefinition wallboard = new WallboardDefinition();

            DatabaseSPParameter[] parameters = new DatabaseSPParameter[] {
                new DatabaseSPParameter("wallboardId", DbType.Int32, ParameterDirection.Input, wallboardId)
            };

            using (IDataReader reader = this.database.ExecuteReader("spManagementServiceGetWallboard", parameters))
            {
                // Every row is mapped and the last one wins; with a single matching row this is
                // simply that row.
                while (reader.Read())
                {
                    wallboard = LoadWallboard(reader);
                }
            }

            return wallboard;
        }

        /// <summary>
        /// Sends all editable fields, including the Definition text, on every call;
        /// updateXMLDefinition is passed as the updateDefinition flag so the procedure can decide
        /// whether to apply that text. WallboardId selects the row to update. A null definition
        /// throws ArgumentNullException before any database work.
        /// </summary>
        public void UpdateWallboardDefinition(
            WallboardDefinition wallboardDefinition, bool updateXMLDefinition)
        {
            if (wallboardDefinition == null)
            {
                throw new ArgumentNullException("wallboardDefinition", "Wallboard definition object cannot be null");
            }

            // The name parameter is sized to 50 characters; Definition is given no size.
            DatabaseSPParameter[] parameters = new DatabaseSPParameter[] {
                new DatabaseSPParameter("wallboardID", DbType.Int32, ParameterDirection.Input, wallboardDefinition.WallboardId),
                new DatabaseSPParameter("wallboardName", DbType.String, ParameterDirection.Input, 50, wallboardDefinition.WallboardName),
                new DatabaseSPParameter("userID", DbType.Int32, ParameterDirection.Input, wallboardDefinition.UserId),
                new DatabaseSPParameter("viewID", DbType.Int32, ParameterDirection.Input, wallboardDefinition.ViewId),                 
                new DatabaseSPParameter("wallboardDefinition", DbType.String, ParameterDirection.Input, wallboardDefinition.Definition), 
                new DatabaseSPParameter("updateDefinition", DbType.Boolean, ParameterDirection.Input, updateXMLDefinition)
            };

            this.database.ExecuteNonQuery("[spManagementServiceUpdateWallboard]", parameters);
        }

        /// <summary>
        /// Inserts a new wallboard from the name, user, view and definition text; any WallboardId
        /// already on the object is not sent. The procedure's scalar is converted to int and
        /// written into WallboardId on the same instance, which is then returned, so the caller's
        /// object is modified in place.
        /// </summary>
        public WallboardDefinition CreateWallboardDefinition(WallboardDefinition wallboardDefinition)
        {
            if (wallboardDefinition == null)
            {
                throw new ArgumentNullException("wallboardDefinition", "Wallboard definition object cannot be null");
            }

            DatabaseSPParameter[] parameters = new DatabaseSPParameter[] {
                new DatabaseSPParameter("wallboardName", DbType.String, ParameterDirection.Input, 50, wallboardDefinition.WallboardName),
                new DatabaseSPParameter("userID", DbType.Int32, ParameterDirection.Input, wallboardDefinition.UserId),
                new DatabaseSPParameter("viewID", DbType.Int32, ParameterDirection.Input, wallboardDefinition.ViewId),
                new DatabaseSPParameter("wallboardDefinition", DbType.String, ParameterDirection.Input, wallboardDefinition.Definition)
            };
            
            // Convert.ToInt32 turns a null scalar into 0, so a procedure that returns nothing
            // leaves WallboardId as 0.
            wallboardDefinition.WallboardId = Convert.ToInt32(
                    this.database.ExecuteScalar("[spManagementServiceCreateWallboard]", parameters));

            return wallboardDefinition;
        }

        /// <summary>
        /// Creates a user and returns the ID from the procedure's scalar result. maxWallboardUsers
        /// is passed through as maxNumberOf for the procedure to apply; this method does no
        /// counting of its own. A null user throws ArgumentNullException.
        /// </summary>
        public int CreateWallboardUser(WallboardUser wallboardUser, int maxWallboardUsers)
        {
            if (wallboardUser == null)
            {
                throw new ArgumentNullException("wallboardUser", "Wallboard user object cannot be null");
            }

            // The password is taken from SecurePassword through SecurityCommon.RecoverSecureString
            // and sent as a string parameter sized to 50 characters, as is the username.
            DatabaseSPParameter[] parameters = new DatabaseSPParameter[] {
                new DatabaseSPParameter("maxNumberOf", DbType.Int32, ParameterDirection.Input, maxWallboardUsers),
                new DatabaseSPParameter("username", DbType.String, ParameterDirection.Input, 50, wallboardUser.Username),
                new DatabaseSPParameter("password", DbType.String, ParameterDirection.Input, 50, SecurityCommon.RecoverSecureString(wallboardUser.SecurePassword))
            };

            int userId = Convert.ToInt32(
                    this.database.ExecuteScalar("[spManagementServiceCreateWallboardUser]", parameters));
            return userId;
        }

        /// <summary>
        /// Removes the user with the given ID through a non-query; nothing is returned, so the
        /// caller gets no sign of whether a row existed.
        /// </summary>
        public void DeleteWallboardUser(int userId)
        {
            DatabaseSPParameter[] parameters = new DatabaseSPParameter[] {
                new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId)
            };

            this.database.ExecuteNonQuery("spManagementServiceDestroyWallboardUser", parameters);
        }

        /// <summary>
        /// Asks the verify procedure for a user ID and reports true only for a positive value. For
        /// example, a scalar of 7 returns true, a scalar of 0 or a negative value returns false,
        /// and a null scalar converts to 0 and also returns false.
        /// </summary>
        public bool DoesWallboardUserExist()
        {
            int userId = Convert.ToInt32(
                    this.database.ExecuteScalar("[spManagementServiceVerifyWallboardUser]", null));
            if (userId > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the stored lock expiry for a wallboard and reports it locked only while that
        /// expiry lies in the future.
        /// </summary>
        public bool IsWallboardLocked(int wallboardId)
        {
            DatabaseSPParameter[] parameters = new DatabaseSPParameter[] {
                new DatabaseSPParameter("wallboardID", DbType.Int32, ParameterDirection.Input, wallboardId)
            };

            object retval = this.database.ExecuteScalar("[spManagementServiceGetWallboardLock]", parameters);
            // Any result that is not a DateTime, including null or a database null, counts as
            // unlocked.
            if (retval != null && retval is DateTime)
            {
                DateTime lockTime = (DateTime)retval;

                // The expiry is compared with local DateTime.Now, matching the local time
                // WallboardKeepAlive writes. For example, an expiry of 10:00:30 checked at
                // 10:00:10 returns true, and at 10:00:30 or later returns false.
                if (lockTime > DateTime.Now)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Extends the wallboard's lock to the current local time plus lockTime; a 30-second span
        /// at 10:00:00 stores 10:00:30. Callers must repeat this before the expiry passes, or
        /// IsWallboardLocked starts reporting the wallboard unlocked. A zero or negative span
        /// stores an expiry that is already not in the future.
        /// </summary>
        public void WallboardKeepAlive(int wallboardId, TimeSpan lockTime)
        {
            DatabaseSPParameter[] parameters = new DatabaseSPParameter[] {
                new DatabaseSPParameter("wallboardID", DbType.Int32, ParameterDirection.Input, wallboardId),
                new DatabaseSPParameter("wallboardLockTime", DbType.DateTime, ParameterDirection.Input, DateTime.Now + lockTime)
            };

            this.database.ExecuteNonQuery("[spManagementServiceSetWallboardLock]", parameters); 
        }

        /// <summary>
        /// Inserts a scheduled message and returns the new message ID from the scalar result. Text
        /// fields are sized: task name 50, message 100, and start and end times 10 characters each;
        /// schedule fields are sent as Int16. message must not be null, because its properties are
        /// read without a check.
        /// </summary>
        public int WallboardMessageAdd(WallboardMessage message)
        {
            // MonthlyDayOfMonth is stored one higher than the in-memory value, so 0 is written as
            // 1 and 14 as 15; LoadWallboardMessage subtracts the one again when reading.
            DatabaseSPParameter[] parameters = new DatabaseSPParameter[] {
                new DatabaseSPParameter("WallboardDefinitionID", DbType.Int32, ParameterDirection.Input, message.WallboardDefinitionId),
                new DatabaseSPParameter("WallboardTaskName", DbType.String, ParameterDirection.Input, 50, message.WallboardTaskName),
                new DatabaseSPParameter("WallboardMessage", DbType.String, ParameterDirection.Input, 100, message.WallboardMessageText),
                new DatabaseSPParameter("Frequency", DbType.Int16, ParameterDirection.Input, message.Frequency),
                new DatabaseSPParameter("StartTime", DbType.String, ParameterDirection.Input, 10, message.StartTime),
                new DatabaseSPParameter("EndTime", DbType.String, ParameterDirection.Input, 10, message.EndTime),
                new DatabaseSPParameter("ExpiryDate", DbType.DateTime, ParameterDirection.Input, message.ExpiryDate),
                new DatabaseSPParameter("WeeklyDayOfWeek", DbType.Int16, ParameterDirection.Input, message.WeeklyDayOfWeek),
                new DatabaseSPParameter("MonthlyOption", DbType.Int16, ParameterDirection.Input, message.MonthlyOption),
                new DatabaseSPParameter("MonthlyDayOfMonth", DbType.Int16, ParameterDirection.Input, message.MonthlyDayOfMonth + 1),
                new DatabaseSPParameter("MonthlyOccurence", DbType.Int16, ParameterDirection.Input, message.MonthlyOccurence),
                new DatabaseSPParameter("MonthlyDayOfWeek", DbType.Int16, ParameterDirection.Input, message.MonthlyDayOfWeek),
                new DatabaseSPParameter("UserId", DbType.Int32, ParameterDirection.Input, message.UserId),
                new DatabaseSPParameter("MessageColour", DbType.String, ParameterDirection.Input, message.MessageColour)
            };

            int messageId = Convert.ToInt32( this.database.ExecuteScalar("spWallBoardMessageAddMessage", parameters));
            return messageId;
        }

        /// <summary>
        /// Uses the same parameter set as WallboardMessageAdd plus WallboardMessageId, which
        /// selects the row. The day-of-month shift is applied the same way, so updated and added
        /// rows read back alike. The scalar result of the call is not used.
        /// </summary>
        public void WallboardMessageUpdate(WallboardMessage message)
        {
            DatabaseSPParameter[] parameters = new DatabaseSPParameter[] {
                new DatabaseSPParameter("WallboardMessageId", DbType.Int32, ParameterDirection.Input, message.WallboardMessageId),
                new DatabaseSPParameter("WallboardDefinitionID", DbType.Int32, ParameterDirection.Input, message.WallboardDefinitionId),
                new DatabaseSPParameter("WallboardTaskName", DbType.String, ParameterDirection.Input, 50, message.WallboardTaskName),
                new DatabaseSPParameter("WallboardMessage", DbType.String, ParameterDirection.Input, 100, message.WallboardMessageText),
                new DatabaseSPParameter("Frequency", DbType.Int16, ParameterDirection.Input, message.Frequency),
                new DatabaseSPParameter("StartTime", DbType.String, ParameterDirection.Input, 10, message.StartTime),
                new DatabaseSPParameter("EndTime", DbType.String, ParameterDirection.Input, 10, message.EndTime),
                new DatabaseSPParameter("ExpiryDate", DbType.DateTime, ParameterDirection.Input, message.ExpiryDate),
                new DatabaseSPParameter("WeeklyDayOfWeek", DbType.Int16, ParameterDirection.Input, message.WeeklyDayOfWeek),
                new DatabaseSPParameter("MonthlyOption", DbType.Int16, ParameterDirection.Input, message.MonthlyOption),
                new DatabaseSPParameter("MonthlyDayOfMonth", DbType.Int16, ParameterDirection.Input, message.MonthlyDayOfMonth + 1),
                new DatabaseSPParameter("MonthlyOccurence", DbType.Int16, ParameterDirection.Input, message.MonthlyOccurence),
                new DatabaseSPParameter("MonthlyDayOfWeek", DbType.Int16, ParameterDirection.Input, message.MonthlyDayOfWeek),
                new DatabaseSPParameter("UserId", DbType.Int32, ParameterDirection.Input, message.UserId),
                new DatabaseSPParameter("MessageColour", DbType.String, ParameterDirection.Input, message.MessageColour)
            };

            this.database.ExecuteScalar("spWallBoardMessageUpdateMessage", parameters);
        }

        /// <summary>
        /// A missing ID yields a new default WallboardMessage rather than null; if several rows
        /// come back, the last one is returned.
        /// </summary>
        public WallboardMessage WallboardMessageGet(int messageId)
        {
            WallboardMessage wallboardMessage = new WallboardMessage();

            DatabaseSPParameter[] parameters = new DatabaseSPParameter[] {
                new DatabaseSPParameter("wallboardMessageId", DbType.Int32, ParameterDirection.Input, messageId)
            };

            using(IDataReader reader = this.database.ExecuteReader("spWallBoardMessageGetMessage", parameters))
            {
                while (reader.Read())
                {
                    wallboardMessage = LoadWallboardMessage(reader);
                }
            }

            return wallboardMessage;
        }

        /// <summary>
        /// Calls the same procedure as WallboardMessageGet, with ID 0, and collects every row into
        /// a list.
        /// </summary>
        public List<WallboardMessage> WallboardMessageGetAll()
        {
            List<WallboardMessage> wallboardMessages = new List<WallboardMessage>();

            DatabaseSPParameter[] parameters = new DatabaseSPParameter[] {
                new DatabaseSPParameter("wallboardMessageId", DbType.Int32, ParameterDirection.Input, 0) //pass 0 to force retrieve allow messages
            };

            using(IDataReader reader = this.database.ExecuteReader("spWallBoardMessageGetMessage", parameters))
            {
                while (reader.Read())
                {
                    wallboardMessages.Add(LoadWallboardMessage(reader));
                }
            }

            return wallboardMessages;
        }

        /// <summary>
        /// Returns the messages the procedure selects as current for one wallboard; each row goes
        /// through the same loader, so ServerTime is stamped at read time.
        /// </summary>
        public List<WallboardMessage> WallboardMessageGetCurrentMessages(int wallboardId)
        {
            List<WallboardMessage> wallboardMessages = new List<WallboardMessage>();

            DatabaseSPParameter[] parameters = new DatabaseSPParameter[] {
                new DatabaseSPParameter("@wallboardId", DbType.Int32, ParameterDirection.Input, wallboardId)
            };

            using(IDataReader reader = this.database.ExecuteReader("spWallBoardMessageGetCurrentMessages", parameters))
            {
                while (reader.Read())
                {
                    wallboardMessages.Add(LoadWallboardMessage(reader));
                }
            }

            return wallboardMessages;
        }

        /// <summary>
        /// Deletes one message by ID through a non-query; no result is returned.
        /// </summary>
        public void WallboardMessageDelete(int messageId)
        {
            DatabaseSPParameter[] parameters = new DatabaseSPParameter[] {
                new DatabaseSPParameter("wallboardMessageId", DbType.Int32, ParameterDirection.Input, messageId)
            };

            this.database.ExecuteNonQuery("spWallboardMessageDeleteMessage", parameters); 
        }

        /// <summary>
        /// Maps the current row into a new WallboardDefinition. Available is left at its default,
        /// which is why GetAllUnlockedWallboards sets it afterwards. Each column goes through
        /// DatabaseAccessUtility.GetValue with its target type before the cast, and every procedure
        /// whose rows this loader reads must return all the named columns.
        /// </summary>
        private static WallboardDefinition LoadWallboard(IDataRecord reader)
        {
            WallboardDefinition wallboard = new WallboardDefinition();
            wallboard.WallboardId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["WallboardID"]);
            wallboard.WallboardName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["WallboardName"]);
            wallboard.UserId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["UserID"]);
            wallboard.ViewId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["ViewID"]);
            wallboard.Definition = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["WallboardDefinition"]);
            wallboard.CreateDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["CreateDate"]);
            wallboard.UniqueID = (Guid)DatabaseAccessUtility.GetValue(typeof(Guid), reader["UniqueID"]);
            return wallboard;
        }

        /// <summary>
        /// Maps a user row; the PasswordHash column is copied into Password as stored.
        /// </summary>
        private static UserBase LoadWallboardUser(IDataRecord reader)
        {
            UserBase user = new UserBase();

            user.UserId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["UserID"]);
            user.Username = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Username"]);
            // The integer Roles column is turned into its decimal string and then parsed as a
            // UserRole; a stored 2 becomes "2" before ParseEnum.Parse is applied.
            user.UserRole = (UserRole)ParseEnum.Parse<UserRole>(((int)DatabaseAccessUtility.GetValue(typeof(int), reader["Roles"])).ToString());
            user.Password = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["PasswordHash"]);

            return user;
        }

        /// <summary>
        /// Maps one message row and reverses the day-of-month shift applied on write.
        /// </summary>
        private static WallboardMessage LoadWallboardMessage(IDataReader reader)
        {
            WallboardMessage message = new WallboardMessage();
            message.WallboardMessageId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["WallboardMessageID"]);
            message.WallboardName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["WallboardName"]);
            message.WallboardDefinitionId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["WallboardDefinitionID"]);
            message.WallboardTaskName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["WallboardTaskName"]);
            message.WallboardMessageText = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["WallboardMessage"]);
            message.Frequency = (Int16)DatabaseAccessUtility.GetValue(typeof(Int16), reader["Frequency"]);
            message.StartTime = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["StartTime"]);
            message.EndTime = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["EndTime"]);
            message.ExpiryDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["ExpiryDate"]);
            message.WeeklyDayOfWeek = (Int16)DatabaseAccessUtility.GetValue(typeof(Int16), reader["WeeklyDayOfWeek"]);
            message.MonthlyOption = (Int16)DatabaseAccessUtility.GetValue(typeof(Int16), reader["MonthlyOption"]);
            // Subtracts one from the stored value, so a stored 15 becomes 14, matching what
            // WallboardMessageAdd or WallboardMessageUpdate was given.
            message.MonthlyDayOfMonth = (Int16)((Int16)DatabaseAccessUtility.GetValue(typeof(Int16), reader["MonthlyDayOfMonth"]) - 1);
            message.MonthlyOccurence = (Int16)DatabaseAccessUtility.GetValue(typeof(Int16), reader["MonthlyOccurence"]);
            message.MonthlyDayOfWeek = (Int16)DatabaseAccessUtility.GetValue(typeof(Int16), reader["MonthlyDayOfWeek"]);
            message.UserId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["UserId"]);
            message.LastModifiedDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["LastModifiedDate"]);
            // Not read from the database: it records the service's local clock at the moment the
            // row was mapped.
            message.ServerTime = DateTime.Now;
            message.MessageColour = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["MessageColour"]);
            return message;
        }

    }
}
