using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.DataAccess;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;


namespace SBCCMaintTasks
{
    /// <summary>
    /// Runs one stored procedure that either rebuilds indexes or only refreshes statistics,
    /// depending on the flag.
    /// </summary>
    static class RebuildIndexes
    {
        /// <summary>
        /// Calls stored procedure to rebuild indexes of call history related tables
        /// </summary>
        internal static void Rebuild(bool updateStatisticsOnly)
        {
            try
            {
                // default value in case it is corrupted in the config file at the time
                int timeOutSecsValue = DEFAULT_TIMEOUT_SECS; 
                // Only an absent setting falls back to 7200 s (two hours). A present but
                // non-numeric value makes int.Parse throw, and the task fails.
                if (ConfigurationManager.AppSettings[DatabaseMonitorDefinitions.DatabaseTimeoutSecsSettingName] != null)
                {
                    timeOutSecsValue = int.Parse(ConfigurationManager.AppSettings[DatabaseMonitorDefinitions.DatabaseTimeoutSecsSettingName]);
                }

                // execute rebuild
                DatabaseAccessBlockManager dataBaseAccessMngr = new DatabaseAccessBlockManager(DatabaseMonitorDefinitions.DatabaseConnectionStringSettingName);
                dataBaseAccessMngr.CommandTimeout = timeOutSecsValue;
                ExecuteRebuild(dataBaseAccessMngr, updateStatisticsOnly);
            }
            catch (Exception e)
            {
                Program.WriteEventLogEntry("RebuildIndexes task failed, Exception:" + e.ToString(), EventLogEntryType.Error);
                // Rethrown so that Program reports the task as a failure.
                throw;
            }
        }

        /// <summary>
        /// constants for Rebuild database method
        /// </summary>
        const string PROCEDURE_PARAMETER_REBUILD_TYPE = "@rebuildType";
        const string PROCEDURE_NAME_REBUILD_INDEXES = "spDatabaseMonitorRebuildIndexes";
        const int DEFAULT_TIMEOUT_SECS = 7200;

        /// <summary>
        /// Method to execute database procedure to rebuild indexes
        /// </summary>
        /// <param name="database">database access manager</param>
        /// <param name="updateStatisticsOnly">true to only update statistics</param>
        private static void ExecuteRebuild(DatabaseAccessBlockManager database, bool updateStatisticsOnly)
        {
            IndexRebuildType rebuildType;

            if (updateStatisticsOnly)
            {
                rebuildType = IndexRebuildType.StatisticsOnly;
            }
            else
            {
                rebuildType = IndexRebuildType.Rebuild;
            }

            DatabaseSPParameter[] databaseParameters = new DatabaseSPParameter[1];
            // The procedure receives the enum value as an Int16: 2 for a rebuild, 3 for statistics
            // only.
            databaseParameters[0] = new DatabaseSPParameter(PROCEDURE_PARAMETER_REBUILD_TYPE, DbType.Int16, ParameterDirection.Input, (int)rebuildType);

            // execute stored procedure
            database.ExecuteNonQuery(PROCEDURE_NAME_REBUILD_INDEXES, databaseParameters);
        }
        /// <summary>
        /// Enumeration specifying index rebuild type
        /// </summary>
        private enum IndexRebuildType : int { Rebuild = 2, StatisticsOnly = 3 }


    }
}
