/*
 * Takes a full backup of the database named by the configured connection string, using SQL Server
 * Management Objects over that same connection. If the connection string setting is absent, it
 * only logs and returns normally, so the caller still records the task as a success. Any other
 * failure is written to the event log and rethrown so the caller can report the task as failed.
 */
using System;
using System.Data.SqlClient;
using System.Configuration;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using System.Diagnostics;
using Microsoft.SqlServer.Management;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;


namespace SBCCMaintTasks
{
    static class BackupDatabase
    {
        /// <summary>
        /// Performs database backup to file, only performed if a connection string for the
        /// database is present in the configuration
        /// </summary>
        internal static void Backup()
        {
            // Declared outside the try block so the finally block can still reach the connection
            // after an exception.
            SqlConnection connection = null;
            try
            {
                if (ConfigurationManager.ConnectionStrings[DatabaseMonitorDefinitions.DatabaseConnectionStringSettingName] != null)
                {
                    // create connection
                    string connStr = ConfigurationManager.ConnectionStrings[DatabaseMonitorDefinitions.DatabaseConnectionStringSettingName].
                        ConnectionString;

                    // The using block disposes the connection even when the backup throws.
                    connection = new SqlConnection(connStr);
                    using (connection)
                    {
                        connection.Open();                        
                        // Read after Open, so the backup targets whichever database the connection
                        // string selects.
                        string databaseName = connection.Database;

                        // get server
                        ServerConnection conn = new ServerConnection(connection);
                        // The Server object wraps the already open connection instead of opening a
                        // second one.
                        Server server = new Server(conn);

                        // create backup device
                        Backup backup = new Backup();
                        backup.Action = BackupActionType.Database;
                        backup.Database = databaseName;
                        // The description is the database name, the fixed text and the local time
                        // in the machine's culture format, for example "Calls Database Backup at "
                        // followed by the time.
                        backup.BackupSetDescription = databaseName + DATABASE_BACKUP_SET_DESCRIPTION + DateTime.Now.ToString();
                        backup.BackupSetName = databaseName;
                        backup.LogTruncation = BackupTruncateLogType.TruncateOnly;
                        // False gives a full backup rather than a differential one.
                        backup.Incremental = false;

                        // Gives names such as "Calls dd-MM-yy HH-mm.bak", so two runs within the
                        // same minute produce the same file name; the name has no folder, and the
                        // SQL Server instance resolves it on the server side.
                        string backupFileName = databaseName + " " + DateTime.Now.ToString("dd-MM-yy HH-mm") + DATABASE_BACKUP_FILE_EXTENSION;
                        BackupDeviceItem backupDeviceItem = new BackupDeviceItem(backupFileName, DeviceType.File);

                        // add device
                        backup.Devices.Add(backupDeviceItem);

                        // perform backup
                        backup.SqlBackup(server);

                        // close connection
                        connection.Close();
                    }
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, "BackupDatabase task could not locate call data connection string");
                    Program.WriteEventLogEntry("BackupDatabase task could not locate call data connection string", EventLogEntryType.Warning);
                }
            }
            catch (Exception e)
            {
                // Logged here and rethrown so Program.Main can catch it and report a failure.
                Program.WriteEventLogEntry("BackupDatabase task failed, Exception:" + e.ToString(), EventLogEntryType.Error);
                throw;
            }
            finally
            {
                // Closes only a connection that is still open.
                if ((connection != null) && (connection.State != System.Data.ConnectionState.Closed))
                {
                    connection.Close();
                }
            }
        }

        #region Private Data members

        /// <summary>
        /// constant string for database backup file extension
        /// </summary>
        private const string DATABASE_BACKUP_FILE_EXTENSION = ".bak";

        /// <summary>
        /// constant string for database backup set description
        /// </summary>
        private const string DATABASE_BACKUP_SET_DESCRIPTION = " Database Backup at ";
        #endregion
    }
}
