/*
 * Reads monitoring alarms and two version strings from the CallData database. GetMonitoringAlarms
 * maps each row of its procedure into a MonitorAlarm, while each version method returns a single
 * scalar.
 */
namespace Galdevia.SBCC.Services.ManagementService.DataAccess
{
	using Galdevia.SBCC.DataAccess;
	using Galdevia.SBCC.Services.BusinessLogic.Entities;
	using System;
	using System.Collections.Generic;
	using System.Data;

	public class MonitoringDataAccessObject
	{
		private readonly DatabaseAccessBlockManager database = new DatabaseAccessBlockManager("CallData ConnectionString");

		public List<MonitorAlarm> GetMonitoringAlarms()
		{
			List<MonitorAlarm> alarms = new List<MonitorAlarm>();

			using (var reader = database.ExecuteReader("spManagementServiceGetMonitoringAlarms", null))
			{
				while (reader.Read())
				{
					var monitorAlarm = new MonitorAlarm();
					monitorAlarm.AlarmId = (int)DatabaseAccessUtility.GetValue(Type.GetType("System.Int32"), reader["AlarmID"]);
					// Each cast unboxes, so CreateDate, CapacityPercentage and the two flags must
					// come back exactly as DateTime, Double and Boolean.
					monitorAlarm.CreateDate = (DateTime)DatabaseAccessUtility.GetValue(Type.GetType("System.DateTime"), reader["CreateDate"]);
					monitorAlarm.CapacityPercentage = (double)DatabaseAccessUtility.GetValue(Type.GetType("System.Double"), reader["CapacityPercentage"]);
					monitorAlarm.Archived = (bool)DatabaseAccessUtility.GetValue(Type.GetType("System.Boolean"), reader["Archived"]);
					monitorAlarm.Monitored = (bool)DatabaseAccessUtility.GetValue(Type.GetType("System.Boolean"), reader["Monitored"]);

					alarms.Add(monitorAlarm);
				}
			}

			return alarms;
		}

		public string GetSchemaVersion()
		{
			// as string gives null instead of throwing when the scalar is missing or not a string;
			// GetDatabaseVersion below does the same.
			string value = database.ExecuteScalar("spManagementServiceGetSchemaVersion", null) as string;
			return value;
		}

		public string GetDatabaseVersion()
		{
			string value = database.ExecuteScalar("spManagementServiceGetDatabaseVersion", null) as string;
			return value;
		}
	}
}
