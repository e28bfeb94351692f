using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;

using Galdevia.SBCC.Core;
using System.Data.Common;
using System.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Galdevia.SBCC.DataAccess
{
    /// <summary>
    /// SBC Services Database Access Block custom factory.
    /// </summary>
    public sealed class DatabaseAccessBlockManager
    {
        #region member decalarations
        /// <summary>
        /// Name of a configured connection string; read only when m_useCustomDB is false, where it
        /// is passed to DatabaseFactory.CreateDatabase on every call.
        /// </summary>
        private string m_dbConnectionStringName;
        /// <summary>
        /// When true, every catch block rethrows without writing to LoggingManager; the exception
        /// still reaches the caller either way.
        /// </summary>
        private bool m_suppressLogging;
        /// <summary>
        /// Zero means "leave the command's own timeout alone"; every command builder skips the
        /// assignment when this is 0, so no zero timeout is ever set from here.
        /// </summary>
        private int m_commandTimeout;
        //This was added to work wtih Provider WS DB
        private readonly bool m_useCustomDB;
        /// <summary>
        /// Raw connection string used to build m_cachedsqlDb on first use when m_useCustomDB is
        /// true; it is never re-read after that object exists.
        /// </summary>
        private readonly string m_customConnectionString;
        /// <summary>
        /// Used by CreateDatabase on the custom path; CreateConnection(string) builds its own
        /// database object and leaves this field alone.
        /// </summary>
        private SqlDatabase m_cachedsqlDb;
        #endregion

        #region overloaded constructors
        /// <summary>
        /// Default constructor(no connection string)
        /// </summary>
        public DatabaseAccessBlockManager()
        {
            //Incomplete initialization
            ConnectionStringName = String.Empty;
        }

        /// <summary>
        /// Parametized constructor(no connection string, custom logging suppression)
        /// </summary>
        /// <param name="suppressExceptionLogging"></param>
        public DatabaseAccessBlockManager(bool suppressExceptionLogging)
        {
            //Incomplete initialization
            ConnectionStringName    = String.Empty;
            // Only logging changes here; CommandTimeout stays 0, so commands keep their default
            // timeout.
            SuppressExceptionLogging= suppressExceptionLogging;
        }

        /// <summary>
        /// Parametized constructor(no connection string, customm command timeout)
        /// </summary>
        /// <param name="commandTimeout"></param>
        public DatabaseAccessBlockManager(int commandTimeout)
        {
            //Incomplete initialization
            ConnectionStringName = String.Empty;
            // ConnectionStringName is empty here, so DatabaseFactory.CreateDatabase receives an
            // empty name on each database call.
            CommandTimeout = commandTimeout;
        }

        /// <summary>
        /// Parametized constructor(no connection string, custom logging suppression and command timeout)
        /// </summary>
        /// <param name="suppressExceptionLogging"></param>
        /// <param name="commandTimeout"></param>
        public DatabaseAccessBlockManager(bool suppressExceptionLogging, int commandTimeout)
        {
            //Incomplete initialization
            ConnectionStringName = String.Empty;
            // Both settings are applied, but the connection string name is still empty.
            SuppressExceptionLogging = suppressExceptionLogging;
            // A nonzero value is later copied onto every command built by this instance.
            CommandTimeout = commandTimeout;
        }
        #endregion

        #region overloaded constructors
        /// <summary>
        /// Parametized constructor for specifying object execution and connection string.
        /// </summary>
        /// <param name="connectionStringName">Database connection string name specified in configuration file. Can be empty string.</param>
        public DatabaseAccessBlockManager(string connectionStringName)
        {
            //Everything is setup
            ConnectionStringName    = connectionStringName;
        }

        /// <summary>
        /// Parametized constructor for specifying custom execution and connection string.
        /// </summary>
        /// <param name="connectionStringName">Database connection string name specified in configuration file. Can be empty string.</param>
        /// <param name="suppressExceptionLogging">Suppress exception logging</param>
        public DatabaseAccessBlockManager(string connectionStringName,bool suppressExceptionLogging)
        {
            //Everything is setup
            ConnectionStringName = connectionStringName;
            // CommandTimeout stays 0, so command timeouts are left as the provider sets them.
            SuppressExceptionLogging = suppressExceptionLogging;
        }

        /// <summary>
        /// Parametized constructor for specifying custom execution and connection string.
        /// </summary>
        /// <param name="connectionStringName">Database connection string name specified in configuration file. Can be empty string.</param>
        /// <param name="commandTimeout">Set custom command timeout.</param>
        public DatabaseAccessBlockManager(string connectionStringName, int commandTimeout)
        {
            //Everything is setup
            ConnectionStringName = connectionStringName;
            // Logging stays enabled because m_suppressLogging keeps its default of false.
            CommandTimeout = commandTimeout;
        }

        /// <summary>
        /// Parametized constructor for specifying custom execution and connection string.
        /// </summary>
        /// <param name="connectionStringName">Database connection string name specified in configuration file. Can be empty string.</param>
        /// <param name="suppressExceptionLogging">Suppress exception logging</param>
        /// <param name="commandTimeout">Set custom command timeout.</param>
        public DatabaseAccessBlockManager(string connectionStringName, bool suppressExceptionLogging, int commandTimeout)
        {
            //Everything is setup
            ConnectionStringName = connectionStringName;
            // This overload sets all three settings; m_useCustomDB stays false, so the named
            // configuration entry is used.
            SuppressExceptionLogging = suppressExceptionLogging;
            // Applied to commands only when nonzero.
            CommandTimeout = commandTimeout;
        }

        /// <summary>
        /// Parametized constructor for specifying custom execution and connection string.
        /// </summary>
        /// <param name="connectionString">Database connection string.</param>
        /// <param name="useCustomFactory">Should use custom factory.</param>
        /// <param name="suppressExceptionLogging">Suppress exception logging</param>
        /// <param name="commandTimeout">Set custom command timeout.</param>
        public DatabaseAccessBlockManager(string connectionString,bool useCustomFactory,bool suppressExceptionLogging, int commandTimeout)
        {
            //Everything is setup
            m_customConnectionString = connectionString;
            // ConnectionStringName is never set on this path; it is unused anyway once
            // m_useCustomDB is true.
            SuppressExceptionLogging = suppressExceptionLogging;
            CommandTimeout = commandTimeout;
            // m_useCustomDB is readonly, so an instance never switches between configured and
            // custom databases after construction.
            m_useCustomDB = useCustomFactory;
        }

        #endregion

        #region public properties
        /// <summary>
        /// Database connection string name specified in configuration file. Can be empty string.
        /// </summary>
        public string ConnectionStringName 
        {
            get 
            {
                return m_dbConnectionStringName;
            }
            set 
            {
                m_dbConnectionStringName = value;
            }
        }

        /// <summary>
        /// Suppress exception logging?
        /// </summary>
        public bool SuppressExceptionLogging 
        {
            get 
            {
                return m_suppressLogging;
            }
            set 
            {
                m_suppressLogging = value;
            }
        }

        /// <summary>
        /// Command timeout for DB command.
        /// </summary>
        public int CommandTimeout 
        {
            get 
            {
                return m_commandTimeout;
            }
            set 
            {
                m_commandTimeout = value;
            }
        }
        #endregion

        #region public methods
        #region connection methods
        /// <summary>
        /// Create/opens a database connection.
        /// </summary>
        /// <returns>Database connection.</returns>
        public DbConnection CreateConnection()
        {
            // Exceptions from database creation and connection creation share one catch, so both
            // get logged the same way.
            DbConnection connection;
            try
            {
                // On the configured path this builds a new Database on each call; on the custom
                // path it reuses m_cachedsqlDb.
                Database db = CreateDatabase();
                connection = db.CreateConnection();
            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }
                // A bare throw keeps the original stack trace; the same pattern appears in every
                // catch in this class.
                throw;
            }
            return connection;
        }

        /// <summary>
        /// Opens a connection to an explicit connection string that is not taken from
        /// configuration.
        /// </summary>
        public DbConnection CreateConnection(string explicitConnectionString)
        {
            try
            {
                // A local database object is used, so m_cachedsqlDb and later CreateDatabase
                // calls are not affected by explicitConnectionString.
                SqlDatabase explicitDb = new SqlDatabase(explicitConnectionString);
                return explicitDb.CreateConnection();
            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Get stored proc command.
        /// </summary>
        /// <param name="name">Name of the stored procedure.</param>
        /// <returns>SPROC database command.</returns>
        public DbCommand GetStoredProcCommand(string name)
        {
            DbCommand command;

            try
            {
                //Parameter validation
                if (String.IsNullOrEmpty(name))
                {
                    // Empty names are rejected with ArgumentNullException too, not
                    // ArgumentException, and this is logged like any other failure.
                    throw new ArgumentNullException("name", "Database command name be non-null and non-empty");
                }

                //Get the database
                Database db = CreateDatabase();
                // The command gets no connection here; the Database object attaches one when it
                // executes the command.
                command = db.GetStoredProcCommand(name);

                //Update command timeout
                if (m_commandTimeout != 0)
                {
                    command.CommandTimeout = m_commandTimeout;
                }
            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }
                throw;
            }
            return command;
        }

        /// <summary>
        /// Get stored proc command.
        /// </summary>
        /// <param name="name">Name of the stored procedure.</param>
        /// <param name="connection">Associated database connection.</param>
        /// <returns>SPROC database command.</returns>
        public DbCommand GetStoredProcCommand(string name, DbConnection connection)
        {
            DbCommand command;
            try
            {
                //Parameter validation
                if (connection == null)
                {
                    // Connection is checked before name, so when both are bad the reported
                    // parameter is "connection".
                    throw new ArgumentNullException("connection", "Database connection must be non-null");
                }
                if (String.IsNullOrEmpty(name))
                {
                    throw new ArgumentNullException("name", "Database command name be non-null and non-empty");
                }

                // The command is tied to the caller's connection, and the caller owns opening and
                // closing it.
                command = connection.CreateCommand();
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = name;

                //Update command timeout
                if (m_commandTimeout != 0)
                {
                    command.CommandTimeout = m_commandTimeout;
                }
            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }
                throw;
            }

            return command;
        }

        /// <summary>
        /// Add in input parameter.
        /// </summary>
        /// <param name="command">Database command.</param>
        /// <param name="name">Parameter name.</param>
        /// <param name="type">Parameter type.</param>
        public void AddInParameter(DbCommand command, string name, DbType type)
        {
            try
            {
                //Parameter validation
                if (command == null)
                {
                    throw new ArgumentNullException("command", "Database command must be non-null");
                }
                if (String.IsNullOrEmpty(name))
                {
                    throw new ArgumentNullException("name", "Database command name be non-null and non-empty");
                }

                // The Database object is used only for its provider-specific parameter handling;
                // the command is not run.
                Database db = CreateDatabase();
                db.AddInParameter(command, name, type);
            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }
                throw;
            }
        }

        /// <summary>
        /// Add in input parameter.
        /// </summary>
        /// <param name="command">Database command.</param>
        /// <param name="name">Parameter name.</param>
        /// <param name="type">Parameter type.</param>
        /// <param name="value">Parameter value.</param>
        public void AddInParameter(DbCommand command, string name, DbType type, object value)
        {
            try
            {
                //Parameter validation
                if (command == null)
                {
                    throw new ArgumentNullException("command", "Database command must be non-null");
                }
                if (String.IsNullOrEmpty(name))
                {
                    throw new ArgumentNullException("name", "Database command name be non-null and non-empty");
                }

                Database db = CreateDatabase();
                // The value is stored as given; callers must pass DBNull.Value themselves if they
                // want SQL NULL.
                db.AddInParameter(command, name, type, value);
            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }
                throw;
            }
        }

        /// <summary>
        /// Add out parameter.
        /// </summary>
        /// <param name="command">Database command.</param>
        /// <param name="name">Parameter name.</param>
        /// <param name="type">Parameter type.</param>
        /// <param name="size">Parameter size.</param>
        public void AddOutParameter(DbCommand command, string name, DbType type, Int32 size)
        {
            try
            {
                //Parameter validation
                if (command == null)
                {
                    throw new ArgumentNullException("command", "Database command must be non-null");
                }
                if (String.IsNullOrEmpty(name))
                {
                    throw new ArgumentNullException("name", "Database command name be non-null and non-empty");
                }

                Database db = CreateDatabase();
                // size matters for variable-length types such as strings; a value too small can
                // truncate the returned output.
                db.AddOutParameter(command, name, type, size);
            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }
                throw;
            }
        }

        /// <summary>
        /// Get value of parameter.
        /// </summary>
        /// <param name="command">Database command.</param>
        /// <param name="name">Parameter name.</param>
        /// <returns>Value of parameter name.</returns>
        public object GetParameterValue(DbCommand command, string name)
        {
            object value;
            try
            {
                //Parameter validation
                if (command == null)
                {
                    throw new ArgumentNullException("command", "Database command must be non-null");
                }
                if (String.IsNullOrEmpty(name))
                {
                    throw new ArgumentNullException("name", "Database command name be non-null and non-empty");
                }

                Database db = CreateDatabase();
                // Read only after execution to get output or return values; with a reader open,
                // the values may not be set until the reader is closed.
                value = db.GetParameterValue(command, name);
            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }
                throw;
            }
            return value;
        }

        /// <summary>
        /// Set value of parameter.
        /// </summary>
        /// <param name="command">Database command.</param>
        /// <param name="name">Parameter name.</param>
        /// <param name="value">Parameter value.</param>
        public void SetParameterValue(DbCommand command, string name, Object value)
        {
            try
            {
                //Parameter validation
                if (command == null)
                {
                    throw new ArgumentNullException("command", "Database command must be non-null");
                }
                if (String.IsNullOrEmpty(name))
                {
                    throw new ArgumentNullException("name", "Database command name be non-null and non-empty");
                }

                Database db = CreateDatabase();
                // Throws if no parameter with this name was added to the command beforehand.
                db.SetParameterValue(command, name, value);
            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }
                throw;
            }
        }

        /// <summary>
        /// Execute scalar SPROC.
        /// </summary>
        /// <param name="name">Name of the stored procedure.</param>
        /// <param name="parameters">Name value pairs for parameters. Can be null.</param>
        /// <returns>Scalar value for SPROC execution.</returns>
        public object ExecuteScalar(string name, DatabaseSPParameter[] parameters)
        {
            object scalarValue;
            try
            {
                //Parameter validation
                if (String.IsNullOrEmpty(name))
                {
                    throw new ArgumentNullException("name", "Database command name be non-null and non-empty");
                }

                Database db = CreateDatabase();
                // The name is used as-is as the procedure name, with no schema or quoting added.
                string commandText = name;

                DbCommand command = db.GetStoredProcCommand(commandText);

                //Update command timeout
                if (m_commandTimeout != 0)
                {
                    // The timeout must be set before execution; once ExecuteScalar starts,
                    // changing it has no effect on the running call.
                    command.CommandTimeout = m_commandTimeout;
                }

                //Add parameters
                AddParameters(db, command, parameters);
                // Parameters must be added before execution, and output values read after it; this
                // ordering is required.
                scalarValue = db.ExecuteScalar(command);

                //Update parameters.
                UpdateParameters(db, command, parameters);
            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }
                throw;
            }
            return scalarValue;
        }

        /// <summary>
        /// Execute scalar SPROC with/without transaction support.
        /// </summary>
        /// <param name="command">SPROC command.</param>
        /// <param name="transaction">Transaction type. Can be null.</param>
        /// <returns>Scalar value returned by SPROC execution.</returns>
        public object ExecuteScalar(DbCommand command, DbTransaction transaction)
        {
            object scalarValue;
            try
            {
                //Parameter validation
                if (command == null)
                {
                    throw new ArgumentNullException("command", "Database command must be non-null");
                }

                Database db = CreateDatabase();
                // A null transaction makes the Database object manage its own connection; a
                // non-null one runs on the transaction's connection.
                scalarValue = db.ExecuteScalar(command, transaction);
            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }
                throw;
            }
            return scalarValue;
        }

        /// <summary>
        /// Execute scalar SPROC with/without transaction support.
        /// </summary>
        /// <param name="command">SPROC command.</param>
        /// <returns>Scalar value returned by SPROC execution.</returns>
        public object ExecuteScalar(DbCommand command)
        {
            object scalarValue;
            try
            {
                //Parameter validation
                if (command == null)
                {
                    throw new ArgumentNullException("command", "Database command must be non-null");
                }

                Database db = CreateDatabase();
                // Any command timeout must already be set by the caller; this overload does not
                // apply m_commandTimeout.
                scalarValue = db.ExecuteScalar(command);
            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }
                throw;
            }
            return scalarValue;
        }

        /// <summary>
        /// Runs a caller-built command and returns an open reader; the caller must close it to
        /// release the connection.
        /// </summary>
        public IDataReader ExecuteReader(System.Data.Common.DbCommand dbCommand)
        {
            IDataReader dataReader = null;
            try
            {
                //Parameter validation
                if (dbCommand == null)
                {
                    throw new ArgumentNullException("dbCommand", "Database command be non-null");
                }

                Database db = CreateDatabase();

                // The timeout is not applied here; dbCommand keeps whatever the caller set.
                dataReader = db.ExecuteReader(dbCommand);
            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }

                // dataReader is assigned only by the last statement in the try, so when this catch
                // runs it is still null and the close branch is skipped.
                if (dataReader != null)
                {
                    //Close the reader
                    dataReader.Close();
                }

                throw;
            }

            return dataReader;
        }

        /// <summary>
        /// Checked name sproc and return Boolean reader.
        /// </summary>
        /// <param name="name">Name of the stored procedure.</param>
        /// <param name="parameters">Name value pairs for parameters. Can be null.</param>
        /// <returns>Boolean IDatareader. Must be closed.</returns>
        public IDataReader ExecuteReader(string name, DatabaseSPParameter[] parameters)
        {
            // The returned reader keeps its connection open until the caller closes it.
            IDataReader dataReader = null;
            try
            {
                //Parameter validation
                if (String.IsNullOrEmpty(name))
                {
                    throw new ArgumentNullException("name", "Database command name be non-null and non-empty");
                }

                Database db = CreateDatabase();
                string commandText = name;

                DbCommand command = db.GetStoredProcCommand(commandText);

                //Update command timeout
                if (m_commandTimeout != 0)
                {
                    command.CommandTimeout = m_commandTimeout;
                }

                AddParameters(db, command, parameters);
                // Output and return values are usually not available until the reader is closed,
                // so the values copied back at the next step can be null or stale.
                dataReader = db.ExecuteReader(command);
                // When this throws, the reader is already open; the catch closes it before
                // rethrowing so the connection is not leaked.
                UpdateParameters(db, command, parameters);

            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }

                if (dataReader != null)
                {
                    //Close the reader
                    dataReader.Close();
                }

                throw;
            }

            return dataReader;
        }

        /// <summary>
        /// Execute reader for query. 
        /// </summary>
        /// <param name="query">SQL statement to execute.</param>
        /// <returns>Boolean IDatareader. Must be closed.</returns>
        public IDataReader ExecuteReader(string query)
        {
            IDataReader dataReader = null;
            try
            {
                //Parameter validation
                if (String.IsNullOrEmpty(query))
                {
                    throw new ArgumentNullException("query", "Database command query be non-null and non-empty");
                }

                Database db = CreateDatabase(); 
                // The query text runs as-is; any values put into it by string concatenation are
                // not parameterized.
                DbCommand command = db.GetSqlStringCommand(query);

                //Update command timeout
                if (m_commandTimeout != 0)
                {
                    command.CommandTimeout = m_commandTimeout;
                }

                dataReader = db.ExecuteReader(command);
            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }

                if (dataReader != null)
                {
                    //Close the reader
                    dataReader.Close();
                }

                throw;
            }

            return dataReader;
        }

        /// <summary>
        /// Execute dataset SPROC.
        /// </summary>
        /// <param name="name">Name of the stored procedure.</param>
        /// <param name="parameters">Name value pairs for parameters. Can be null.</param>
        /// <returns>DataSet object for SPROC execution.</returns>
        public DataSet ExecuteDataSet(string name, DatabaseSPParameter[] parameters)
        {
            DataSet resultSet;
            try
            {
                //Parameter validation
                if (String.IsNullOrEmpty(name))
                {
                    throw new ArgumentNullException("name", "Database command name be non-null and non-empty");
                }

                Database db = CreateDatabase();
                string commandText = name;

                DbCommand command = db.GetStoredProcCommand(commandText);

                //Update command timeout
                if (m_commandTimeout != 0)
                {
                    command.CommandTimeout = m_commandTimeout;
                }

                AddParameters(db, command, parameters);
                // The DataSet is fully read before UpdateParameters runs, so output values are
                // available at that point.
                resultSet = db.ExecuteDataSet(command);
                UpdateParameters(db, command, parameters);
            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }
                throw;
            }

            return resultSet;
        }

        /// <summary>
        /// Execute dataset SPROC.
        /// </summary>
        /// <param name="command">Database command.</param>
        /// <param name="parameters">Name value pairs for parameters. Can be null.</param>
        /// <returns>DataSet object for SPROC execution.</returns>
        public DataSet ExecuteDataSet(DbCommand command, DatabaseSPParameter[] parameters)
        {
            DataSet resultSet;
            try
            {
                //Parameter validation
                if (command == null)
                {
                    throw new ArgumentNullException("command", "Database command must be non-null");
                }

                Database db = CreateDatabase();
                // Parameters are added to a caller-supplied command; calling this twice with the
                // same command adds duplicate parameters.
                AddParameters(db, command, parameters);
                // m_commandTimeout is not applied on this overload; the command keeps its own
                // timeout.
                resultSet = db.ExecuteDataSet(command);
                UpdateParameters(db, command, parameters);
            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }
                throw;
            }

            return resultSet;
        }

        /// <summary>
        /// Execute dataset for query. 
        /// </summary>
        /// <param name="query">SQL query string.</param>
        /// <returns>DataSet object for SPROC execution.</returns>
        public DataSet ExecuteDataSet(string query)
        {
            DataSet resultSet;
            try
            {
                //Parameter validation
                if (String.IsNullOrEmpty(query))
                {
                    throw new ArgumentNullException("query", "Database command query be non-null and non-empty");
                }

                Database db = CreateDatabase();
                DbCommand command = db.GetSqlStringCommand(query);

                //Update command timeout
                if (m_commandTimeout != 0)
                {
                    command.CommandTimeout = m_commandTimeout;
                }

                // One DataTable per result set the query returns.
                resultSet = db.ExecuteDataSet(command);
            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }

                throw;
            }

            return resultSet;
        }

        /// <summary>
        /// Execute non query SPROC with name value pair.
        /// </summary>
        /// <param name="name">Name of the stored procedure.</param>
        /// <param name="parameters">Name value pairs for parameters. Can be null.</param>
        public void ExecuteNonQuery(string name, DatabaseSPParameter[] parameters)
        {
            try
            {
                //Parameter validation
                if (String.IsNullOrEmpty(name))
                {
                    throw new ArgumentNullException("name", "Database command name be non-null and non-empty");
                }

                Database db = CreateDatabase();
                string commandText = name;

                DbCommand command = db.GetStoredProcCommand(commandText);

                //Update command timeout
                if (m_commandTimeout != 0)
                {
                    command.CommandTimeout = m_commandTimeout;
                }

                AddParameters(db, command, parameters);
                // The affected-row count is dropped here; only output parameters reach the caller
                // through UpdateParameters.
                db.ExecuteNonQuery(command);
                UpdateParameters(db, command, parameters);
            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }
                throw;
            }
        }

        /// <summary>
        /// Execute non query SPROC with/without transaction support.
        /// </summary>
        /// <param name="command">SPROC command.</param>
        /// <param name="transaction">Transaction type. Can be null.</param>
        public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
        {
            int returnCode;
            try
            {
                //Parameter validation
                if (command == null)
                {
                    throw new ArgumentNullException("command", "Database command must be non-null");
                }

                Database db = CreateDatabase();
                // Returns the affected-row count; SET NOCOUNT ON in the procedure makes it -1.
                returnCode = db.ExecuteNonQuery(command, transaction);
            }
            catch (Exception ex)
            {
                if (m_suppressLogging == false)
                {
                    //Log the error
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }
                throw;
            }

            return returnCode;
        }

        #endregion
        #region internal methods
        /// <summary>
        /// Create custom Database object instance.
        /// </summary>
        /// <returns>Database instance.</returns>
        /// <remarks>Currently used custom Database instances are SqlDatabase.</remarks>
        private Database CreateDatabase()
        {
            Database db;

           
            // Custom path: one SqlDatabase built lazily and then reused for the life of this
            // instance.
            if (m_useCustomDB == true)
            {
                if (m_cachedsqlDb == null)
                {
                    // Built on first use, so a bad connection string surfaces at the first
                    // database call and not in the constructor.
                    m_cachedsqlDb = new SqlDatabase(m_customConnectionString);
                    db = m_cachedsqlDb;
                }
                else
                {
                    db = m_cachedsqlDb;
                }

                
            }
            else
            {
                // A new Database object from configuration on every call; with an empty name the
                // factory uses its configured default or throws.
                db = DatabaseFactory.CreateDatabase(m_dbConnectionStringName);
            }

            //Return database object
            return db;
        }

        /// <summary>
        /// Add parameters to the command based on the type of parameter.
        /// </summary>
        /// <param name="dbCommand">Database command to add parameters.</param>
        /// <param name="parameters">List of name value pairs with type of parameter and parameter value.</param>
        private static void AddParameters(Database database, DbCommand dbCommand, IEnumerable<DatabaseSPParameter> parameters)
        {
            //Passed in some parameters for updation
            if ((parameters != null) && (database != null))
            {
                //Iterating over name value pairs add parameters to command
                foreach (DatabaseSPParameter parameter in parameters)
                {
                    // Each direction maps to a different Database helper; Output uses Size, Input
                    // and InputOutput send Value.
                    switch (parameter.Direction)
                    {
                        case ParameterDirection.Input:
                            database.AddInParameter(dbCommand, parameter.Name, parameter.Type, parameter.Value);
                            break;
                        case ParameterDirection.InputOutput:
                            // The null argument is the source column, which is unused outside
                            // DataSet updates.
                            database.AddParameter(dbCommand, parameter.Name, parameter.Type, ParameterDirection.InputOutput, null, DataRowVersion.Default, parameter.Value);
                            break;
                        case ParameterDirection.Output:
                            database.AddOutParameter(dbCommand, parameter.Name, parameter.Type, parameter.Size);
                            break;
                        case ParameterDirection.ReturnValue:
                            // ReturnValue is added by name like the others, so Name must be unique
                            // among the parameters.
                            database.AddParameter(dbCommand, parameter.Name, parameter.Type, ParameterDirection.ReturnValue, null, DataRowVersion.Default, parameter.Value);
                            break;
                        default:
                            // Thrown at the first unknown direction, so parameters added before it
                            // stay on the command.
                            throw new ApplicationException("Unhandled parameter direction supplied to database access manager");
                    }
                }//foreach
            }//if
        }

        /// <summary>
        /// Update parameter values based on the type.
        /// </summary>
        /// <param name="dbCommand">Database command.</param>
        /// <param name="parameters">Name value pairs for parameters.</param>
        private static void UpdateParameters(Database database, DbCommand dbCommand, DatabaseSPParameter[] parameters)
        {
            //Passed in some parameters for updation
            if ((parameters != null) && (database != null))
            {
                // Values are written back into the caller's array in place; that is how output
                // results reach the caller.
                for(int param = 0; param < parameters.Length; param++)
                {
                    // only values that can be updated.
                    switch (parameters[param].Direction)
                    {
                        // InputOutput is not in this list, so its Value keeps the input even when
                        // the procedure changes it.
                        case ParameterDirection.Output:
                        case ParameterDirection.ReturnValue:
                            // SQL NULL comes back as DBNull.Value; DatabaseAccessUtility.GetValue
                            // can map that to a default value.
                            parameters[param].Value = database.GetParameterValue(dbCommand, parameters[param].Name);
                            break;
                        default:
                            break;
                    }
                }//for
            }//if
        }
        #endregion
    }
}
