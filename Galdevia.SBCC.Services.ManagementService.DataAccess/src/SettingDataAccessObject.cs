/*
 * Reads and writes named system settings in the CallData database through stored procedures.
 * GetSystemSetting and SetSystemSetting pass a name, and for the setter a value, as string
 * parameters. GetSystemSettings reads every setting as name/value pairs, logging a request event
 * before the query and a response event after it.
 */
namespace Galdevia.SBCC.Services.ManagementService.DataAccess
{
	using Galdevia.SBCC.Core;
	using Galdevia.SBCC.DataAccess;
	using Galdevia.SBCC.Services.BusinessLogic.Entities;
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Diagnostics;
    using Galdevia.SBCC.Diagnostics;

	public class SettingDataAccessObject
	{
		private readonly DatabaseAccessBlockManager database = new DatabaseAccessBlockManager("CallData ConnectionString");

		public string GetSystemSetting(string name)
		{
			var parameters = new DatabaseSPParameter[] {
				new DatabaseSPParameter("name", DbType.String, ParameterDirection.Input, name)
			};
			// as string turns any non-string result into null, so callers must handle a null
			// value.
			var value = database.ExecuteScalar("spManagementServiceGetSystemSetting", parameters) as string;
			return value;
		}

		public void SetSystemSetting(string name, string value)
		{
			var parameters = new DatabaseSPParameter[] {
				new DatabaseSPParameter("name", DbType.String, ParameterDirection.Input, name),
				new DatabaseSPParameter("value", DbType.String, ParameterDirection.Input, value)
			};
			database.ExecuteNonQuery("spManagementServiceSetSystemSetting", parameters);
		}

		public List<SystemSetting> GetSystemSettings()
		{
            EventLogger.Log(EventLogger.EventLogSource.BLTier, EventLogEntryType.Information, EventLogger.EventLogCategory.SQL_Request, 3005);
			List<SystemSetting> settings = new List<SystemSetting>();

			using (var reader = database.ExecuteReader("spManagementServiceGetAllSystemSettings", null))
			{
				while (reader.Read())
				{
					var systemSetting = new SystemSetting();
					// Uses as string rather than a cast, so a non-string value becomes null
					// instead of throwing.
					systemSetting.SettingName = DatabaseAccessUtility.GetValue(Type.GetType("System.String"), reader["SettingName"]) as string;
					systemSetting.SettingValue = DatabaseAccessUtility.GetValue(Type.GetType("System.String"), reader["SettingValue"]) as string;
					settings.Add(systemSetting);
				}
			}
            // The response event is written only when the read completes; an exception from the
            // query skips it.
            EventLogger.Log(EventLogger.EventLogSource.BLTier, EventLogEntryType.Information, EventLogger.EventLogCategory.SQL_Response, 1005, 1000);

			return settings;
		}
	}
}
