/*
 * Creates, updates, checks and loads the super administrator account in the CallData database
 * through stored procedures. Every method writes a request event to the event log before its call
 * and a response event after it. The create and update methods check their argument for null
 * before logging. CreateSuperAdmin is the only method that sends a username and password, and
 * GetSuperAdmin reads back the first row of its procedure.
 */
namespace Galdevia.SBCC.Services.ManagementService.DataAccess
{
	using Galdevia.SBCC.Core;
	using Galdevia.SBCC.DataAccess;
	using Galdevia.SBCC.Diagnostics;
	using Galdevia.SBCC.Security;
	using Galdevia.SBCC.Services.BusinessLogic.Entities;
	using System;
	using System.Data;
	using System.Diagnostics;

	public sealed class SuperAdminDataAccessObject
	{
		private readonly DatabaseAccessBlockManager database = new DatabaseAccessBlockManager("CallData ConnectionString");

		public int CreateSuperAdmin(SuperAdmin admin)
		{
			if (admin == null)
				throw new ArgumentNullException("admin", "Admin object cannot be null");

			EventLogger.Log(EventLogger.EventLogSource.BLTier, EventLogEntryType.Information, EventLogger.EventLogCategory.SQL_Request, 3005);
			var parameters = new DatabaseSPParameter[] {
				new DatabaseSPParameter("username", DbType.String, ParameterDirection.Input, 50, admin.Username),
				new DatabaseSPParameter("password", DbType.String, ParameterDirection.Input, 50, SecurityCommon.RecoverSecureString(admin.SecurePassword)),
				new DatabaseSPParameter("roles", DbType.Int32, ParameterDirection.Input, admin.UserRole),
				new DatabaseSPParameter("fullName", DbType.String, ParameterDirection.Input, 60, admin.FullName),
				new DatabaseSPParameter("emailID", DbType.String, ParameterDirection.Input, 50, admin.Email),
				new DatabaseSPParameter("extension", DbType.String, ParameterDirection.Input, 32, admin.Extension)
			};
			// Convert.ToInt32 accepts any convertible scalar, e.g. a decimal 5 becomes 5, and
			// turns a null result into 0.
			var id = Convert.ToInt32(database.ExecuteScalar("[spManagementServiceCreateSuperAdmin]", parameters));
			EventLogger.Log(EventLogger.EventLogSource.BLTier, EventLogEntryType.Information, EventLogger.EventLogCategory.SQL_Response, 1005, 1000);
			return id;
		}

		/// <summary>
		/// Sends the id and the profile fields only; username and password are not among the
		/// parameters.
		/// </summary>
		public int UpdateSuperAdmin(SuperAdmin admin)
		{
			if (admin == null)
				throw new ArgumentNullException("admin", "Admin object cannot be null");

			EventLogger.Log(EventLogger.EventLogSource.BLTier, EventLogEntryType.Information, EventLogger.EventLogCategory.SQL_Request, 3005);
			var parameters = new DatabaseSPParameter[] {
				new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, admin.UserId),
				new DatabaseSPParameter("roles", DbType.Int32, ParameterDirection.Input, admin.UserRole),
				new DatabaseSPParameter("fullName", DbType.String, ParameterDirection.Input, 60, admin.FullName),
				new DatabaseSPParameter("emailID", DbType.String, ParameterDirection.Input, 50, admin.Email),
				new DatabaseSPParameter("extension", DbType.String, ParameterDirection.Input, 32, admin.Extension)
			};
			var id = Convert.ToInt32(database.ExecuteScalar("[spManagementServiceUpdateSuperAdmin]", parameters));
            EventLogger.Log(EventLogger.EventLogSource.BLTier, EventLogEntryType.Information, EventLogger.EventLogCategory.SQL_Response, 1005, 1000);
			return id;
		}

		public bool DoesSuperAdminExist()
		{
            EventLogger.Log(EventLogger.EventLogSource.BLTier, EventLogEntryType.Information, EventLogger.EventLogCategory.SQL_Request, 3005);
			// Maps to true only when the result is above zero; 0, a negative number or a null
			// result (converted to 0) gives false.
			var result = Convert.ToInt32(database.ExecuteScalar("spManagementServiceVerifySuperAdmin", null));
            EventLogger.Log(EventLogger.EventLogSource.BLTier, EventLogEntryType.Information, EventLogger.EventLogCategory.SQL_Response, 1005, 1000);
			if (result > 0)
				return true;
			else
				return false;
		}

		public SuperAdmin GetSuperAdmin()
		{
			var admin = new SuperAdmin();

            EventLogger.Log(EventLogger.EventLogSource.BLTier, EventLogEntryType.Information, EventLogger.EventLogCategory.SQL_Request, 3005);
			using (var reader = database.ExecuteReader("spManagementServiceGetSuperAdmin", null))
			{
				// Only the first row is read; if there is none, the newly built SuperAdmin is
				// returned with its fields unset rather than null.
				if (reader.Read())
				{
					admin.UserId = (int)DatabaseAccessUtility.GetValue(Type.GetType("System.Int32"), reader["UserId"]);
					admin.Username = (string)DatabaseAccessUtility.GetValue(Type.GetType("System.String"), reader["Username"]);
					admin.UserRole = Core.ParseEnum.Parse<UserRole>(((int)DatabaseAccessUtility.GetValue(Type.GetType("System.Int32"), reader["Roles"])).ToString());
					admin.FullName = (string)DatabaseAccessUtility.GetValue(Type.GetType("System.String"), reader["Fullname"]);
					admin.Email = (string)DatabaseAccessUtility.GetValue(Type.GetType("System.String"), reader["EmailId"]);
					admin.Extension = (string)DatabaseAccessUtility.GetValue(Type.GetType("System.String"), reader["Extension"]);
				}
			}
            EventLogger.Log(EventLogger.EventLogSource.BLTier, EventLogEntryType.Information, EventLogger.EventLogCategory.SQL_Response, 1005, 1000);
			return admin;
		}
	}
}
