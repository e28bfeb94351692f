/*
 * Wraps three stored-procedure calls for the database monitor: a size check that may archive data
 * and reports a reserved percentage, an index rebuild or reorganise, and a lookup of the
 * configured maximum database size. A static constructor reads the command timeout once from app
 * settings. Each instance then builds its DatabaseAccessBlockManager from the executable's
 * connection string using that timeout. Every call traces a failure to the background trace source
 * and rethrows it, so callers still receive the original exception.
 */
using System;
using System.Diagnostics;

using System.Data;
using System.Data.SqlClient;
using System.Configuration;

using Galdevia.SBCC.Core;
using Galdevia.SBCC.DataAccess;
using Galdevia.Sbcc.RTHelpers.Utilities;

namespace Galdevia.Sbcc.DatabaseMonitor
{
    internal class DatabaseMonitorDataAccess
    {
        #region const

        private const string PROCEDURE_NAME_MONITOR_SIZE = "spDatabaseMonitorMain";
        private const string PROCEDURE_PARAMETER_WARNING_CAPACITY = "warningCapacityPercentage";
        private const string PROCEDURE_PARAMETER_ARCHIVE_CAPACITY = "archiveCapacityPercentage";
        private const string PROCEDURE_PARAMETER_ARCHIVE_OLDEST = "archiveOldestPercentage";
        private const string PROCEDURE_PARAMETER_MAXIMUM_SIZE_MB = "maximumDatabaseSizeMB";
        private const string PROCEDURE_PARAMETER_DEBUG = "debugMode";
        private const string PROCEDURE_PARAMETER_PERCENTAGE_FULL = "percentageReserved";

        private const string PROCEDURE_NAME_REBUILD_INDEXES = "spDatabaseMonitorRebuildIndexes";
        private const string PROCEDURE_PARAMETER_REBUILD_TYPE = "rebuildType";

        private const string SYSTEM_PARAMETER_MAXIMUM_DATABASE_SIZE_MB = "MaximumDatabaseSizeMB";

        /// <summary>
        /// Two hours, kept whenever the app setting is missing or cannot be parsed.
        /// </summary>
        private const int DEFAULT_TIMEOUT_SECS = 7200;

        #endregion
        #region consts

        /// <summary>
        /// RebuildIndexes sends the numeric values of these members to the procedure, not their
        /// names.
        /// </summary>
        internal enum IndexRebuildType
        {
            Reorganize = 1,
            Rebuild = 2
        };

        #endregion

        private readonly DatabaseAccessBlockManager m_database;

        private static readonly int m_timeoutSecs;

        #region static house keeping

        /// <summary>
        /// Runs once, before the first instance is created. The default is assigned before the try
        /// block, so if int.Parse throws on a malformed setting, the error is only traced and the
        /// timeout stays at 7200.
        /// </summary>
        static DatabaseMonitorDataAccess()
        {
            m_timeoutSecs = DEFAULT_TIMEOUT_SECS;
            try
            {
                if ( ConfigurationManager.AppSettings[ DatabaseMonitorDefinitions.DatabaseTimeoutSecsSettingName ] != null )
                {
                    m_timeoutSecs = int.Parse( ConfigurationManager.AppSettings[ DatabaseMonitorDefinitions.DatabaseTimeoutSecsSettingName ] );
                }
            }
            catch ( Exception e )
            {
                RealtimeUtilities.BackGroundTraceSource.TraceEvent( TraceEventType.Error, (int)RealtimeTraceIds.DatabaseMonitorTimeoutCannotReadConfigParameter, e.Message );
            }
        }

        #endregion

        internal DatabaseMonitorDataAccess()
        {
            try
            {
                // A missing connection-string entry makes the indexer return null, so reading
                // ConnectionString throws. That exception is traced and rethrown, which means no
                // instance ever exists without a database manager.
                Configuration config = ConfigurationManager.OpenExeConfiguration( ConfigurationUserLevel.None );
                string connectionString = config.ConnectionStrings.ConnectionStrings[ DatabaseMonitorDefinitions.DatabaseConnectionStringSettingName ].ConnectionString;
                m_database = new DatabaseAccessBlockManager( connectionString, true, true, m_timeoutSecs );
            }
            catch ( Exception e )
            {
                RealtimeUtilities.BackGroundTraceSource.TraceEvent( TraceEventType.Error, (int)RealtimeTraceIds.DatabaseMonitorFailedToCreateDataAccess, e.Message );
                throw;
            }
        }

        internal double ArchiveDatabase( int warningCapacityPercentage, int archiveCapacityPercentage, int archiveOldestPercentage, double maximumDatabaseSizeMB, bool debugMode )
        {
            double percentageReserved;
            try
            {
                // Six parameters are built in the order below; the output parameter's index 5 is
                // reused after the call to read the result.
                DatabaseSPParameter[] spParams = new DatabaseSPParameter[6];
                spParams[ 0 ] = new DatabaseSPParameter( PROCEDURE_PARAMETER_WARNING_CAPACITY, DbType.Int16, ParameterDirection.Input, warningCapacityPercentage );
                spParams[ 1 ] = new DatabaseSPParameter( PROCEDURE_PARAMETER_ARCHIVE_CAPACITY, DbType.Int16, ParameterDirection.Input, archiveCapacityPercentage );
                spParams[ 2 ] = new DatabaseSPParameter( PROCEDURE_PARAMETER_ARCHIVE_OLDEST, DbType.Int16, ParameterDirection.Input, archiveOldestPercentage );
                spParams[ 3 ] = new DatabaseSPParameter( PROCEDURE_PARAMETER_MAXIMUM_SIZE_MB, DbType.Double, ParameterDirection.Input, maximumDatabaseSizeMB );
                spParams[ 4 ] = new DatabaseSPParameter( PROCEDURE_PARAMETER_DEBUG, DbType.Boolean, ParameterDirection.Input, debugMode );
                // Seeded with zero only to give the output parameter a value; the procedure's
                // result replaces it during ExecuteNonQuery.
                spParams[ 5 ] = new DatabaseSPParameter( PROCEDURE_PARAMETER_PERCENTAGE_FULL, DbType.Double, ParameterDirection.Output, 0.0f );

                m_database.ExecuteNonQuery( PROCEDURE_NAME_MONITOR_SIZE, spParams );
                // This unboxing cast succeeds only if the returned value is a boxed double. A
                // DBNull or any other type throws InvalidCastException, which the catch below
                // traces and rethrows.
                percentageReserved = (double)spParams[ 5 ].Value;
            }
            catch ( Exception e )
            {
                RealtimeUtilities.BackGroundTraceSource.TraceEvent( TraceEventType.Error, (int)RealtimeTraceIds.DatabaseMonitorFailedToArchiveDatabase, e.Message );
                throw;
            }
            return percentageReserved;
        }

        internal void RebuildIndexes( IndexRebuildType rebuildType )
        {
            try
            {
                DatabaseSPParameter[] spParams = new DatabaseSPParameter[1];
                // The enum is cast to int, so Reorganize sends 1 and Rebuild sends 2.
                spParams[ 0 ] = new DatabaseSPParameter( PROCEDURE_PARAMETER_REBUILD_TYPE, DbType.Int16, ParameterDirection.Input, (int)rebuildType );

                m_database.ExecuteNonQuery( PROCEDURE_NAME_REBUILD_INDEXES, spParams );
            }
            catch ( Exception e )
            {
                RealtimeUtilities.BackGroundTraceSource.TraceEvent( TraceEventType.Error, (int)RealtimeTraceIds.DatabaseMonitorFailedToReindexDatabase, e.Message );
                throw;
            }
        }

        internal string GetMaximumDatabaseSize()
        {
            try
            {
                //  get new maximum database size from database
                DatabaseSPParameter[] spParams = new DatabaseSPParameter[ 1 ];
                // The setting is looked up by the fixed name MaximumDatabaseSizeMB through the
                // management service's generic system-setting procedure.
                spParams[ 0 ] = new DatabaseSPParameter( "name", DbType.String, ParameterDirection.Input, SYSTEM_PARAMETER_MAXIMUM_DATABASE_SIZE_MB );

                // The as-cast returns null instead of throwing when the scalar is not a string.
                // Callers must therefore handle null and convert the text to a number themselves.
                return m_database.ExecuteScalar( "spManagementServiceGetSystemSetting", spParams ) as String;

            }
            catch ( Exception e )
            {
                // Only the message is traced; the rethrow below preserves the original exception
                // and its stack trace for the caller.
                RealtimeUtilities.BackGroundTraceSource.TraceEvent( TraceEventType.Error, (int)RealtimeTraceIds.DatabaseMonitorCannotGetMaximumDatabaseSize, e.Message );
                throw;
            }
        }
    }
}
