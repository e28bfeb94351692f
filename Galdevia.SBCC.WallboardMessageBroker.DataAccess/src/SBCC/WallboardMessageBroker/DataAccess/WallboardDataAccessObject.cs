/*
 * Reads and writes wallboard definitions, wallboard users, wallboard locks and scheduled wallboard
 * messages, each operation being one stored procedure call on a single shared
 * DatabaseAccessBlockManager. Read methods open a reader, turn each row into an entity through the
 * private Load helpers and return a list or a single object. Write methods build typed, sized
 * input parameters and call ExecuteNonQuery or ExecuteScalar. Locking works by stored expiry
 * times: WallboardKeepAlive writes the local time plus a span, IsWallboardLocked compares the
 * stored time with the local clock, and GetAllUnlockedWallboards hands a cutoff time to the
 * database. The database manager is the only state, and no call depends on another having run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Galdevia.SBCC.Core;
using Galdevia.SBCC.DataAccess;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;

using Galdevia.SBCC.Security;

namespace Galdevia.SBCC.WallboardMessageBroker.DataAccess
{
	public class WallboardDataAccessObject
	{

		/// <summary>
		/// The one database handle every method uses. It is created once in the constructor and is
		/// readonly, so all calls on an instance go through the same connection setting.
		/// </summary>
		private readonly DatabaseAccessBlockManager database;

		public WallboardDataAccessObject()
		{
			// Every stored procedure in this class runs against the store named here, so changing
			// this name redirects all of them at once.
			database = new DatabaseAccessBlockManager("CallData ConnectionString");
		}

		/// <summary>
		/// Gets a list of all Wallboards defined
		/// </summary>
		/// <returns>List of Wallboards.</returns>
		public List<WallboardDefinition> ListAllWallboards()
		{
			var Wallboard = new List<WallboardDefinition>();
			// No parameters are passed. Each row becomes a WallboardDefinition through
			// LoadWallboard, and an empty result set gives an empty list rather than null.
			using (var reader = database.ExecuteReader("[spManagementServiceGetAllWallboards]", null)) 
			{
				while (reader.Read())
				{
					Wallboard.Add(LoadWallboard(reader));
				}
			}
			return Wallboard;
		}

		/// <summary>
		/// Gets a list of all wallboards users defined
		/// </summary>
		/// <returns>List of UserBase.</returns>
		public List<UserBase> ListAllWallboardUsers()
		{
			var wallboardUsers = new List<UserBase>();
			// Each row is mapped by LoadWallboardUser, which also turns the integer Roles column
			// into a UserRole. No rows gives an empty list.
			using (var reader = database.ExecuteReader("[spManagementServiceGetAllWallboardUsers]", null))
			{
				while (reader.Read())
				{
					wallboardUsers.Add(LoadWallboardUser(reader));
				}
			}
			return wallboardUsers;
		}

		/// <summary>
		/// Get a list of all Wallboards that are currently unlocked.
		/// </summary>
		/// <param name="lockTime">The soonest time that a Wallboard can have its lock expires and still be considered to be free</param>
		/// <returns>List of unlocked Wallboards</returns>
		public List<WallboardDefinition> GetAllUnlockedWallboards(DateTime lockTime)
		{
			var wallboards = new List<WallboardDefinition>();
			var parameters = new[]
								 {
									new DatabaseSPParameter("currentTime", DbType.DateTime, ParameterDirection.Input, lockTime)
								 };
			// lockTime is sent as the currentTime parameter; deciding which wallboards count as
			// unlocked happens inside the procedure, not in this method.
			using (var reader = database.ExecuteReader("[spManagementServiceGetAllWallboardsUnlocked]", parameters))
			{
				while (reader.Read())
				{
					var wallboardDefinition = LoadWallboard(reader);
					// LoadWallboard never sets Available, so this is the only place in the class
					// that marks a wallboard as free; wallboards from other methods keep the
					// type's default.
					wallboardDefinition.Available = true;
					wallboards.Add(wallboardDefinition);
				}
			}
			return wallboards;
		}

		/// <summary>
		/// Get a list of all Wallboards that are assigned to the specified Supervisor.
		/// </summary>
		/// <param name="userId">The supervisor to get the wallboards for</param>
		/// <returns>List of Wallboards</returns>
		public List<WallboardDefinition> GetWallboardsForSupervisor(int userId)
		{
			var wallboards = new List<WallboardDefinition>();
			var parameters = new[]
								 {
									new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId)
								 };
			// Filtering by supervisor happens in the procedure; this method only maps the rows it
			// gets back.
			using (var reader = database.ExecuteReader("[spManagementServiceGetWallboardsSupervisor]", parameters))
			{
				while (reader.Read())
				{
					wallboards.Add(LoadWallboard(reader));
				}
			}
			return wallboards;
		}

		/// <summary>
		/// Get the definition of a specified wallboard
		/// </summary>
		/// <param name="wallboardId">The Wallboard ID</param>
		/// <returns>The Wallboard</returns>
		public WallboardDefinition GetWallboardDefinition(int wallboardId)
		{
			// If the procedure returns no row, the caller gets this default WallboardDefinition
			// rather than null. If it returns several, each pass of the loop overwrites the last,
			// so the final row wins.
			var wallboard = new WallboardDefinition();
			var parameters = new[]
								 {
									new DatabaseSPParameter("wallboardId", DbType.Int32, ParameterDirection.Input, wallboardId)
								 };
			using (var reader = database.ExecuteReader("spManagementServiceGetWallboard", parameters))
			{
				while (reader.Read())
				{
					wallboard = LoadWallboard(reader);
				}
			}
			return wallboard;
		}

		/// <summary>
		/// Update an existing Wallboard definition
		/// </summary>
		/// <param name="wallboardDefinition">The Wallboard</param>
		public void UpdateWallboardDefinition(WallboardDefinition wallboardDefinition, bool updateXMLDefinition)
		{
			// Checked before the parameter array is built, because that array reads properties of
			// the definition.
			if (wallboardDefinition == null)
			{
				throw new ArgumentNullException("wallboardDefinition",
												"Wallboard definition object cannot be null");
			}
			// The name is sent with size 50. updateXMLDefinition goes through as the
			// updateDefinition flag beside the Definition text, and the procedure decides what to
			// do with it.
			var parameters = new[]
								 {
									new DatabaseSPParameter("wallboardID", DbType.Int32, ParameterDirection.Input, wallboardDefinition.WallboardId),
									new DatabaseSPParameter("wallboardName", DbType.String, ParameterDirection.Input, 50, wallboardDefinition.WallboardName),
									new DatabaseSPParameter("userID", DbType.Int32, ParameterDirection.Input, wallboardDefinition.UserId),
									new DatabaseSPParameter("viewID", DbType.Int32, ParameterDirection.Input, wallboardDefinition.ViewId),
									new DatabaseSPParameter("wallboardDefinition", DbType.String, ParameterDirection.Input, wallboardDefinition.Definition),
									new DatabaseSPParameter("updateDefinition", DbType.Boolean, ParameterDirection.Input, updateXMLDefinition)
								 };
			database.ExecuteNonQuery("[spManagementServiceUpdateWallboard]", parameters);
		}

		/// <summary>
		/// Create a wallboard definition
		/// </summary>
		/// <param name="wallboardDefinition">The Wallboard</param>
		/// <returns>A Wallboard object, which is the newly created definition</returns>
		public WallboardDefinition CreateWallboardDefinition(WallboardDefinition wallboardDefinition)
		{
			if (wallboardDefinition == null)
			{
				throw new ArgumentNullException("wallboardDefinition",
												"Wallboard definition object cannot be null");
			}
			// No WallboardID is sent; the new id comes back as the scalar result of the procedure.
			var parameters = new[]
								 {
									new DatabaseSPParameter("wallboardName", DbType.String, ParameterDirection.Input, 50, wallboardDefinition.WallboardName),
									new DatabaseSPParameter("userID", DbType.Int32, ParameterDirection.Input, wallboardDefinition.UserId),
									new DatabaseSPParameter("viewID", DbType.Int32, ParameterDirection.Input, wallboardDefinition.ViewId),
									new DatabaseSPParameter("wallboardDefinition", DbType.String, ParameterDirection.Input, wallboardDefinition.Definition),
								 };
			// The id is written into the object passed in, and that same object is returned, so
			// the caller's instance changes too. A null scalar would become 0 through
			// Convert.ToInt32.
			wallboardDefinition.WallboardId = Convert.ToInt32(database.ExecuteScalar("[spManagementServiceCreateWallboard]", parameters));
			return wallboardDefinition;
		}

		/// <summary>
		/// Create a wallboard user
		/// </summary>
		/// <param name="wallboardUser">The user object</param>
		/// <param name="maxWallboardUsers">The maximum number of wallboard users allowed to be in the wallboard system</param>
		/// <returns>Number of wallboard users in the system based on the user being added createUser</returns>
		public int CreateWallboardUser(WallboardUser wallboardUser, int maxWallboardUsers)
		{
			if (wallboardUser == null)
			{
				throw new ArgumentNullException("wallboardUser", "Wallboard user object cannot be null");
			}
			// The user limit goes to the procedure as maxNumberOf, so any check against it happens
			// there. The password is turned back into a plain string from the SecureString and
			// sent with size 50.
			var parameters = new[]
								 {
									new DatabaseSPParameter("maxNumberOf", DbType.Int32, ParameterDirection.Input, maxWallboardUsers),
									new DatabaseSPParameter("username", DbType.String, ParameterDirection.Input, 50, wallboardUser.Username),
									new DatabaseSPParameter("password", DbType.String, ParameterDirection.Input, 50, SecurityCommon.RecoverSecureString(wallboardUser.SecurePassword))
								 };
			// The count comes straight from the procedure; this method does not compare it with
			// maxWallboardUsers itself.
			var numberOfUsers =
				Convert.ToInt32(
					database.ExecuteScalar("[spManagementServiceCreateWallboardUser]", parameters));
			return numberOfUsers;
		}

		/// <summary>
		/// Delete a wallboard user
		/// </summary>
		/// <param name="userId">The user to delete</param>
		public void DeleteWallboardUser(int userId)
		{
			var parameters = new[]
								 {
									new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId)
								 };
			database.ExecuteNonQuery("spManagementServiceDestroyWallboardUser", parameters);
		}

		/// <summary>
		/// Does the database have any wallboard users defined
		/// </summary>
		/// <returns>True if there are wallboard users in the database, else false</returns>
		public bool DoesWallboardUserExist()
		{
			// Any count above zero means true. A null scalar converts to 0 and so gives false.
			var result =
				Convert.ToInt32(database.ExecuteScalar("[spManagementServiceVerifyWallboardUser]", null));
			if (result > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Is the specified Wallboard locked
		/// </summary>
		/// <param name="wallboardId">The Wallboard ID</param>
		/// <returns>True if the wallboard is locked, else false</returns>
		public bool IsWallboardLocked(int wallboardId)
		{
			var parameters = new[]
								 {
									new DatabaseSPParameter("wallboardID", DbType.Int32, ParameterDirection.Input, wallboardId)
								 };
			// The lock is stored as an expiry time rather than a flag.
			var result = database.ExecuteScalar("[spManagementServiceGetWallboardLock]", parameters);
			// A missing or DBNull value fails the DateTime type test, so a wallboard that has
			// never been locked reads as unlocked.
			if (result != null && result is DateTime)
			{
				var lockTime = (DateTime)result;
				// Compared with this machine's local clock, the same clock WallboardKeepAlive
				// uses. Example: a keep-alive at 10:00 with a 2 minute span stores 10:02, so this
				// returns true at 10:01 and false at 10:03.
				return lockTime > DateTime.Now;
			}
			return false;
		}

		/// <summary>
		/// Keep alive the wallboard lock
		/// </summary>
		public void WallboardKeepAlive(int wallboardId, TimeSpan lockTime)
		{
			// The expiry is computed here, not in the database. Each call pushes it forward to now
			// plus lockTime, so it must be repeated within lockTime to hold the lock.
			var parameters = new[]
								 {
									new DatabaseSPParameter("wallboardID", DbType.Int32, ParameterDirection.Input, wallboardId),
									new DatabaseSPParameter("wallboardLockTime", DbType.DateTime, ParameterDirection.Input, DateTime.Now + lockTime)
								 };
			database.ExecuteNonQuery("[spManagementServiceSetWallboardLock]", parameters);
		}

		/// <summary>
		/// Add a sigle wallboard message definition
		/// </summary>
		public int WallboardMessageAdd(WallboardMessage message)
		{
		    // The message must not be null, since its properties are read while the array is
		    // built. Strings are capped at 50, 100 and 10 characters, the schedule numbers are
		    // sent as Int16, and MessageColour has no size. MonthlyDayOfMonth is sent one higher:
		    // a value of 4 is stored as 5.
		    var parameters = new[]
		                         {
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
                                     // The procedure's scalar result is converted to int and
                                     // returned unchanged.
                                     int returnValue =
                                         Convert.ToInt32(
                                             database.ExecuteScalar("spWallBoardMessageAddMessage", parameters));
		    return returnValue;
		}

		/// <summary>
		/// Update a sigle wallboard message definition
		/// </summary>
		public void WallboardMessageUpdate(WallboardMessage message)
		{
			// Same parameter set as WallboardMessageAdd, with WallboardMessageId in front to pick
			// the row to change. The same +1 is applied to MonthlyDayOfMonth.
			var parameters = new[]
								 {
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
			// Runs through ExecuteScalar, but the result is discarded.
			database.ExecuteScalar("spWallBoardMessageUpdateMessage", parameters);
		}

		/// <summary>
		/// Retrieve a single wallboard message
		/// </summary>
		public WallboardMessage WallboardMessageGet(int messageId)
		{
			// As with GetWallboardDefinition, a default message is returned when no row comes
			// back, and the last row wins when there are several.
			var wallboardMessage = new WallboardMessage();

			var parameters = new[]
								 {
									new DatabaseSPParameter("wallboardMessageId", DbType.Int32, ParameterDirection.Input, messageId)
								 };
			using (var reader = database.ExecuteReader("spWallBoardMessageGetMessage", parameters))
			{
				while (reader.Read())
				{
					wallboardMessage = LoadWallboardMessage(reader);
				}
			}
			return wallboardMessage;
		}

		/// <summary>
		/// Retrieves all wallboard messages for all wallboards
		/// </summary>
		public List<WallboardMessage> WallboardMessageGetAll()
		{
			var wallboardMessages = new List<WallboardMessage>();
			// Reuses the single-message procedure with id 0 and, unlike WallboardMessageGet, keeps
			// every row returned. Which rows an id of 0 selects is decided by the procedure.
			var parameters = new[]
								 {
									new DatabaseSPParameter("wallboardMessageId", DbType.Int32, ParameterDirection.Input, 0)
								 };
			using (var reader = database.ExecuteReader("spWallBoardMessageGetMessage", parameters))
			{
				while (reader.Read())
				{
					wallboardMessages.Add(LoadWallboardMessage(reader));
				}
			}
			return wallboardMessages;
		}

		/// <summary>
		/// Get the Current Wallboard Messages for all the Wallboards in the system
		/// </summary>
		public List<WallboardMessage> WallboardMessageGetCurrentMessages(int wallboardId)
		{
			var wallboardMessages = new List<WallboardMessage>();
			var parameters = new[]
								 {
									new DatabaseSPParameter("@wallboardId", DbType.Int32, ParameterDirection.Input, wallboardId)
								 };
			// Rows are chosen by the procedure for the given wallboard id; each is mapped with
			// LoadWallboardMessage, so ServerTime is stamped per row.
			using (var reader = database.ExecuteReader("spWallBoardMessageGetCurrentMessages", parameters))
			{
				while (reader.Read())
				{
					wallboardMessages.Add(LoadWallboardMessage(reader));
				}
			}
			return wallboardMessages;
		}

		/// <summary>
		/// Deletes a sigle wallboard message specified by messageId
		/// </summary>
		public void WallboardMessageDelete(int messageId)
		{
			var parameters = new[]
								 {
									new DatabaseSPParameter("wallboardMessageId", DbType.Int32, ParameterDirection.Input, messageId)
								 };
			// Removes one message by id; the result of the call is not read.
			database.ExecuteNonQuery("spWallboardMessageDeleteMessage", parameters);
		}

		/// <summary>
		/// Every column goes through DatabaseAccessUtility.GetValue and is then cast to its target
		/// type. Each wallboard procedure read with this helper must return all six columns under
		/// these names. Available is left at its default.
		/// </summary>
		private static WallboardDefinition LoadWallboard(IDataRecord reader)
		{
			return new WallboardDefinition
					   {
						   WallboardId = (int) DatabaseAccessUtility.GetValue(typeof (int), reader["WallboardID"]),
						   WallboardName =
							   (string) DatabaseAccessUtility.GetValue(typeof (string), reader["WallboardName"]),
						   UserId = (int) DatabaseAccessUtility.GetValue(typeof(int), reader["UserID"]),
						   ViewId = (int) DatabaseAccessUtility.GetValue(typeof (int), reader["ViewID"]),
						   Definition =
							   (string) DatabaseAccessUtility.GetValue(typeof (string), reader["WallboardDefinition"]),
						   CreateDate = (DateTime) DatabaseAccessUtility.GetValue(typeof(DateTime), reader["CreateDate"])
					   };
		}

		/// <summary>
		/// Roles is read as an int and then formatted as text for ParseEnum.Parse; for example a
		/// stored 2 is parsed from "2".
		/// </summary>
		private static UserBase LoadWallboardUser(IDataRecord reader)
		{
			return new UserBase
					   {
						   UserId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["UserID"]),
						   Username = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Username"]),
						   UserRole = ParseEnum.Parse<UserRole>(((int)DatabaseAccessUtility.GetValue(typeof(int), reader["Roles"])).ToString())
			       };
		}

		/// <summary>
		/// Small-integer columns are asked for as short and unboxed as short before being widened
		/// to int, because a boxed short can only be unboxed as short. ServerTime is not a column;
		/// it is the local time at the moment the row is read. MonthlyDayOfMonth is copied as
		/// stored, with no offset applied.
		/// </summary>
		private static WallboardMessage LoadWallboardMessage(IDataReader reader)
		{
			var wallboardMessage = new WallboardMessage
									   {
										   WallboardMessageId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["WallboardMessageID"]),
                                           WallboardName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["WallboardName"]),
										   WallboardDefinitionId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["WallboardDefinitionID"]),
										   WallboardTaskName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["WallboardTaskName"]),
										   WallboardMessageText = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["WallboardMessage"]),
										   Frequency = (int)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["Frequency"]),
										   StartTime = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["StartTime"]),
										   EndTime = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["EndTime"]),
										   ExpiryDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["ExpiryDate"]),
										   WeeklyDayOfWeek = (int)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["WeeklyDayOfWeek"]),
										   MonthlyOption = (int)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["MonthlyOption"]),
										   MonthlyDayOfMonth = (int)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["MonthlyDayOfMonth"]),
										   MonthlyOccurence = (int)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["MonthlyOccurence"]),
										   MonthlyDayOfWeek = (int)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["MonthlyDayOfWeek"]),
										   UserId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["UserId"]),
										   LastModifiedDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["LastModifiedDate"]),
										   ServerTime = DateTime.Now,
                                           MessageColour = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["MessageColour"])
									   };
			return wallboardMessage;
		}
	}
}
