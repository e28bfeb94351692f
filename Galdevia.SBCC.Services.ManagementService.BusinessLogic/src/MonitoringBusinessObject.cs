/*
 * Reads monitoring alarms and the schema and database version strings through one
 * MonitoringDataAccessObject created by the constructor, returning each result unchanged.
 */
using System.Collections.Generic;

using Galdevia.SBCC.Services.ManagementService.DataAccess;
using Galdevia.SBCC.Services.BusinessLogic.Entities;

namespace Galdevia.SBCC.Services.ManagementService.BusinessLogic
{
    public class MonitoringBusinessObject
    {
        private readonly MonitoringDataAccessObject monitoringDao;

        public MonitoringBusinessObject()
        {
            this.monitoringDao = new MonitoringDataAccessObject();
        }

        public List<MonitorAlarm> GetMonitoringAlarms()
        {
            return this.monitoringDao.GetMonitoringAlarms();
        }

        /// <summary>
        /// Version values come back as plain strings, with no parsing or comparison in this layer.
        /// </summary>
        public string GetSchemaVersion()
        {
            return this.monitoringDao.GetSchemaVersion();
        }

        public string GetDatabaseVersion()
        {
            return this.monitoringDao.GetDatabaseVersion();
        }
    }
}
