/*
 * Manages report database connections whose server process id is recorded so that process can
 * later be ended, plus two maintenance calls. A static constructor builds two shared managers once
 * per application domain: one from "CallData ConnectionString" that creates connections and reads
 * their process id, and one from "Historical ConnectionString" used by KillProcess and
 * ClearDatabaseCache. Each nested ReportDataConnection owns one connection, created and opened by
 * OpenConnection, which retries until the process id is above the minimum or the retries run out.
 * KillProcess takes a process id of the kind ProcessId exposes.
 */
namespace Galdevia.SBCC.Services.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;

    using Core;

    using Galdevia.SBCC.DataAccess;

    using Diagnostics;

    /// <summary>
    /// Report data connection data access object.
    /// </summary>
    public class ReportDataConnectionDataAccessObject
    {
        /// <summary>
        /// The minimum process id number
        /// </summary>
        private const short m_minimumProcessId = 50;

        /// <summary>
        /// The invalid process id.
        /// </summary>
        private const short m_invalidProcessId = -1;

        /// <summary>
        /// The database manager for generating a new database connection
        /// </summary>
        private static readonly DatabaseAccessBlockManager m_callDatabaseMgr;

        /// <summary>
        /// The database manager of the manager database
        /// </summary>
        private static readonly DatabaseAccessBlockManager m_managerDatabaseMgr;

        /// <summary>
        /// Initializes static members of the <see cref="ReportDataConnectionDataAccessObject"/> class.
        /// </summary>
        static ReportDataConnectionDataAccessObject()
        {
            // create the database block manager which all connections should depend upon
            try
            {
                // If either manager fails to build, the exception is logged and rethrown from the
                // static constructor, which leaves the type unusable: any later access throws
                // TypeInitializationException.
                m_callDatabaseMgr = new DatabaseAccessBlockManager("CallData ConnectionString");
                m_managerDatabaseMgr = new DatabaseAccessBlockManager("Historical ConnectionString");
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Report data connection.
        /// </summary>
        public class ReportDataConnection
        {
            /// <summary>
            /// The unique id of the Data Access connection
            /// </summary>
            private readonly Guid m_id;

            /// <summary>
            /// The database connection being managed
            /// </summary>
            private DbConnection m_connection;

            /// <summary>
            /// The SQL process id of the database connection
            /// </summary>
            private short m_processId = ReportDataConnectionDataAccessObject.m_invalidProcessId;

            /// <summary>
            /// Initializes a new instance of the <see cref="ReportDataConnection"/> class.
            /// </summary>
            public ReportDataConnection()
            {
                // The Guid is fixed at construction and identifies this wrapper independently of
                // the database process id, which stays at -1 until OpenConnection reads a valid
                // one.
                this.m_id = Guid.NewGuid();
            }

            /// <summary>
            /// Gets the unique id of the connection.
            /// </summary>
            public Guid ID
            {
                get
                {
                    return this.m_id;
                }
            }

            /// <summary>
            /// Gets the database connection being managed.
            /// </summary>
            public DbConnection Connection
            {
                get
                {
                    // Null until the first OpenConnection call, and set back to null when
                    // OpenConnection gives up after a database error.
                    return this.m_connection;
                }
            }

            /// <summary>
            /// Gets the database process id.
            /// </summary>
            public short ProcessId
            {
                get
                {
                    // Holds -1 until a process id above 50 has been read, and is reset to -1 when
                    // OpenConnection fails.
                    return this.m_processId;
                }
            }

            /// <summary>
            /// Opens the Data Access Layer's connection to the database.
            /// </summary>
            /// <param name="retryCount">The retry count.</param>
            public void OpenConnection(int retryCount)
            {
                // The connection is created only once and reused by later calls; only the final
                // database failure path below discards it.
                if (this.m_connection == null)
                {
                    // create a new database connection
                    this.m_connection = ReportDataConnectionDataAccessObject.m_callDatabaseMgr.CreateConnection();
                }

                // open the connection
                ConnectionState state = this.m_connection.State;
                // Only a Closed or Broken connection is opened; one that is already Open, or in
                // any other state, is used as it is.
                if (ConnectionState.Closed.Equals(state) || ConnectionState.Broken.Equals(state))
                {
                    this.m_connection.Open();
                }

                // attempt to get the process id number of the connection; if Exception is thrown close and open new one
                do
                {
                    // With retryCount = 2 and an id of 50 or less every time, the query runs three
                    // times (retryCount goes 2 to 1, 1 to 0, 0 to -1) and the method returns
                    // normally with ProcessId still -1; with a DbException every time it also runs
                    // three times, reopening between tries, and the third failure is thrown.
                    try
                    {
                        // get the process id of this connection which is used to kill the process at the database
                        // maintain a low profile when trying to kill those processes. Only kill if okay
                        using (DbCommand command = ReportDataConnectionDataAccessObject.m_callDatabaseMgr.GetStoredProcCommand("spGetProcessId", this.m_connection))
                        {
                            // The scalar is unboxed straight to short, so spGetProcessId must
                            // return a 16-bit value; because this is a do-while, the query runs at
                            // least once per call even when a valid id is already held.
                            short processId = (short)ReportDataConnectionDataAccessObject.m_callDatabaseMgr.ExecuteScalar(command);
                            // The comparison is strict: 50 is rejected and 51 is accepted.
                            if (processId > ReportDataConnectionDataAccessObject.m_minimumProcessId)
                            {
                                this.m_processId = processId;
                            }
                            else
                            {
                                // invalid database user process was created
                                LoggingManager.Instance.AddEntry(
                                    System.Diagnostics.TraceEventType.Warning,
                                    "SQL connection with invalid user process was created");
                                // A low id costs one retry; the same open connection is queried
                                // again without being closed or reopened.
                                retryCount--;
                            }
                        }
                    }
                    catch (DbException eDB)
                    {
                        // unable to open a valid connection
                        // go ahead and retry it if specified
                        if (retryCount > 0 && this.m_connection != null)
                        {
                            // Only DbException is handled; any other exception leaves the method
                            // with the connection in whatever state it had, and this retry branch
                            // also requires a non-null connection.
                            LoggingManager.Instance.AddEntry(
                                System.Diagnostics.TraceEventType.Warning,
                                "SQL connection failed - retrying",
                                "Exception",
                                eDB.ToString());

                            // close the database connection for a new connection
                            state = this.m_connection.State;
                            // Closing before reopening makes the next query run on a freshly
                            // opened connection rather than on the one that failed.
                            if (!ConnectionState.Closed.Equals(state))
                            {
                                this.m_connection.Close();
                            }

                            state = this.m_connection.State;
                            if (ConnectionState.Closed.Equals(state) || ConnectionState.Broken.Equals(state))
                            {
                                this.m_connection.Open();
                            }

                            retryCount--;
                        }
                        else
                        {
                            // bad news! throw exception because we've reported at the caller that it has not been able to open a valid connection
                            LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, eDB.ToString());
                            // When retries are exhausted, the connection is closed and dropped so
                            // the next OpenConnection call creates a new one, and the process id
                            // is reset so no stale id survives the failure.
                            if (this.m_connection != null)
                            {
                                state = this.m_connection.State;
                                if (ConnectionState.Closed != state)
                                {
                                    this.m_connection.Close();
                                }

                                this.m_connection = null;
                            }

                            this.m_processId = ReportDataConnectionDataAccessObject.m_invalidProcessId;
                            // The bare throw hands the original DbException to the caller after
                            // the cleanup above.
                            throw;
                        }
                    }
                }
                while (ReportDataConnectionDataAccessObject.m_invalidProcessId == this.m_processId && retryCount >= 0);
            }
        }

        /// <summary>
        /// Kills the database SQL process id.
        /// </summary>
        /// <param name="processId">The SQL process id to kill at the database.</param>
        public static void KillProcess(int processId)
        {
            try
            {
                // The argument is an int but is declared as an Int16 parameter, matching the short
                // type of ReportDataConnection.ProcessId.
                DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
                                                       {
                                                           new DatabaseSPParameter(
                                                               "processId", DbType.Int16, ParameterDirection.Input, processId)
                                                       };
                // Kills run through the historical manager, not the call-data manager that created
                // the connection.
                m_managerDatabaseMgr.ExecuteNonQuery("spKillProcessId", parameters);
            }
            catch (Exception eDB)
            {
                // Every failure is swallowed and logged only as a warning together with the
                // process id, so the caller cannot tell whether the kill took effect.
                LoggingManager.Instance.AddEntry(
                    System.Diagnostics.TraceEventType.Warning,
                    "SQL connection with specified process ID was already closed, Exception=" + eDB.ToString(),
                    "ProcessId",
                    processId);
            }
        }

        /// <summary>
        /// Clears the database cache.
        /// </summary>
        public static void ClearDatabaseCache()
        {
            try
            {
                // The procedure takes no parameters, so null is passed in place of a parameter
                // array.
                m_managerDatabaseMgr.ExecuteNonQuery("spClearCache", null);
            }
            catch (Exception ex)
            {
                // Unlike KillProcess, a failure here is logged as an error and rethrown to the
                // caller.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
        }
    }
}
