// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Data.Database (Data Access
// Application Block), with the members this code calls. SQL Server can't be had here: the commands go
// through Npgsql to PostgreSQL. A stored procedure "spName" runs as `SELECT * FROM spName("p" := $1, ...)`:
// the function name unquoted (PostgreSQL folds it to lower case), each parameter under its name with one
// leading '@' stripped, and square brackets dropped from the name ("[spName]"). Output parameters are not
// sent; they and a ReturnValue parameter are read back from the first result row (Output by column name,
// ReturnValue from the first column). Enum values go as their number (as their name for string types), and
// bool values as 0/1 for integer types, other values to the
// parameter's type (text, boolean, integer, double, numeric), as SQL Server converted them. ExecuteDataSet of a function that
// returns refcursors (PostgreSQL's form of several result sets) fetches each cursor as one table. A SQL
// text that is only a procedure name runs that procedure, as on SQL Server.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Npgsql;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>
    /// Every Execute method sets Output and ReturnValue parameters to DBNull and then goes through
    /// Run. Run uses the transaction's connection, an already open connection on the command, or a
    /// new connection it opens and closes around the call. ExecuteReader opens its own connection
    /// instead and leaves closing it to the reader. After execution, ReadBack copies Output
    /// parameters from the first row by column name and a ReturnValue from that row's first column.
    /// </summary>
    public abstract class Database
    {
        private readonly string m_connectionString;

        protected Database(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
                throw new ArgumentException("The connection string must be non-null and non-empty", "connectionString");
            m_connectionString = connectionString;
        }

        public string ConnectionString
        {
            get { return m_connectionString; }
        }

        /// <summary>A new, closed connection to this database.</summary>
        public virtual DbConnection CreateConnection()
        {
            return new NpgsqlConnection(m_connectionString);
        }

        public DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            if (string.IsNullOrEmpty(storedProcedureName))
                throw new ArgumentException("The stored procedure name must be non-null and non-empty", "storedProcedureName");
            return new NpgsqlCommand { CommandType = CommandType.StoredProcedure, CommandText = storedProcedureName.Replace("[", string.Empty).Replace("]", string.Empty) };
        }

        /// <summary>
        /// A text that is only a procedure name ("spName", "[dbo].[spName]") runs that procedure, as SQL Server runs
        /// such a batch.
        /// </summary>
        public DbCommand GetSqlStringCommand(string query)
        {
            if (string.IsNullOrEmpty(query))
                throw new ArgumentException("The query must be non-null and non-empty", "query");
            if (Regex.IsMatch(query, @"^\s*[\w\[\].]+\s*$"))
                return GetStoredProcCommand(query.Trim());
            return new NpgsqlCommand { CommandType = CommandType.Text, CommandText = query };
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType)
        {
            AddParameter(command, name, dbType, ParameterDirection.Input, null, DataRowVersion.Default, null);
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            AddParameter(command, name, dbType, ParameterDirection.Input, null, DataRowVersion.Default, value);
        }

        public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
        {
            DbParameter parameter = NewParameter(command, name, dbType, ParameterDirection.Output, null, DataRowVersion.Default, DBNull.Value);
            parameter.Size = size;
        }

        public void AddParameter(DbCommand command, string name, DbType dbType, ParameterDirection direction, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            NewParameter(command, name, dbType, direction, sourceColumn, sourceVersion, value);
        }

        private static DbParameter NewParameter(DbCommand command, string name, DbType dbType, ParameterDirection direction, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            if (command == null) throw new ArgumentNullException("command");
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = TrimName(name);
            parameter.DbType = dbType;
            parameter.Direction = direction;
            parameter.SourceColumn = sourceColumn ?? string.Empty;
            parameter.SourceVersion = sourceVersion;
            parameter.Value = ToProviderValue(dbType, value);
            command.Parameters.Add(parameter);
            return parameter;
        }

        public object GetParameterValue(DbCommand command, string name)
        {
            if (command == null) throw new ArgumentNullException("command");
            return command.Parameters[TrimName(name)].Value;
        }

        public void SetParameterValue(DbCommand command, string parameterName, object value)
        {
            if (command == null) throw new ArgumentNullException("command");
            DbParameter parameter = command.Parameters[TrimName(parameterName)];
            parameter.Value = ToProviderValue(parameter.DbType, value);
        }

        public object ExecuteScalar(DbCommand command)
        {
            return ExecuteScalar(command, null);
        }

        public object ExecuteScalar(DbCommand command, DbTransaction transaction)
        {
            object result = null;
            Run(command, transaction, delegate(DbCommand c)
            {
                using (DbDataReader reader = c.ExecuteReader())
                {
                    if (reader.Read() && reader.FieldCount > 0)
                    {
                        result = reader.GetValue(0);
                        ReadBack(c, reader);
                    }
                }
            });
            return result;
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            return ExecuteNonQuery(command, null);
        }

        public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
        {
            int affected = -1;
            Run(command, transaction, delegate(DbCommand c)
            {
                if (c.CommandType == CommandType.StoredProcedure)
                {
                    using (DbDataReader reader = c.ExecuteReader())
                    {
                        if (reader.Read())
                            ReadBack(c, reader);
                        while (reader.NextResult()) { }
                        affected = reader.RecordsAffected;
                    }
                }
                else
                {
                    affected = c.ExecuteNonQuery();
                }
            });
            return affected;
        }

        /// <summary>
        /// The reader owns the connection it opened (closed with the reader); a command on the caller's
        /// open connection keeps that connection. Npgsql fills the output parameters from the first row.
        /// </summary>
        public IDataReader ExecuteReader(DbCommand command)
        {
            if (command == null) throw new ArgumentNullException("command");
            PrepareParameters(command);
            bool ownConnection = command.Connection == null || command.Connection.State != ConnectionState.Open;
            if (ownConnection)
            {
                command.Connection = CreateConnection();
                command.Connection.Open();
            }
            try
            {
                return command.ExecuteReader(ownConnection ? CommandBehavior.CloseConnection : CommandBehavior.Default);
            }
            catch
            {
                if (ownConnection) command.Connection.Close();
                throw;
            }
        }

        public DataSet ExecuteDataSet(DbCommand command)
        {
            DataSet dataSet = new DataSet();
            dataSet.Locale = System.Globalization.CultureInfo.InvariantCulture;
            Run(command, null, delegate(DbCommand c)
            {
                // Refcursors live only inside a transaction: one is opened here unless the caller's is used.
                DbTransaction transaction = c.Transaction == null ? c.Connection.BeginTransaction() : null;
                try
                {
                    List<string> cursors = new List<string>();
                    using (DbDataReader reader = c.ExecuteReader())
                    {
                        if (reader.FieldCount == 1 && reader.GetDataTypeName(0) == "refcursor")
                        {
                            while (reader.Read()) cursors.Add(reader.GetString(0));
                        }
                        else
                        {
                            dataSet.Load(reader, LoadOption.OverwriteChanges, TableNames());
                        }
                    }
                    for (int i = 0; i < cursors.Count; i++)
                    {
                        using (DbCommand fetch = c.Connection.CreateCommand())
                        {
                            fetch.CommandText = "FETCH ALL FROM \"" + cursors[i].Replace("\"", "\"\"") + "\"";
                            using (DbDataReader reader = fetch.ExecuteReader())
                            {
                                DataTable table = new DataTable(TableNames()[i]);
                                table.Load(reader);
                                dataSet.Tables.Add(table);
                            }
                        }
                    }
                    for (int i = dataSet.Tables.Count - 1; i >= 0; i--)
                        if (dataSet.Tables[i].Columns.Count == 0) dataSet.Tables.RemoveAt(i);
                    if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0) ReadBack(c, dataSet.Tables[0].Rows[0]);
                    if (transaction != null) transaction.Commit();
                }
                finally
                {
                    if (transaction != null) transaction.Dispose();
                }
            });
            return dataSet;
        }

        #region helpers

        private void Run(DbCommand command, DbTransaction transaction, Action<DbCommand> action)
        {
            if (command == null) throw new ArgumentNullException("command");
            PrepareParameters(command);
            if (transaction != null)
            {
                command.Connection = transaction.Connection;
                command.Transaction = transaction;
                action(command);
                return;
            }
            if (command.Connection != null && command.Connection.State == ConnectionState.Open)
            {
                action(command);
                return;
            }
            using (DbConnection connection = CreateConnection())
            {
                connection.Open();
                command.Connection = connection;
                try
                {
                    action(command);
                }
                finally
                {
                    command.Connection = null;
                }
            }
        }

        private static string[] TableNames()
        {
            string[] names = new string[32];
            for (int i = 0; i < names.Length; i++) names[i] = i == 0 ? "Table" : "Table" + i;
            return names;
        }

        private static object ToProviderValue(DbType dbType, object value)
        {
            if (value == null) return DBNull.Value;
            if (value is Enum)
            {
                if (dbType == DbType.String || dbType == DbType.AnsiString || dbType == DbType.StringFixedLength || dbType == DbType.AnsiStringFixedLength)
                    return value.ToString();
                value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
            }
            if (value is bool && (dbType == DbType.Byte || dbType == DbType.Int16 || dbType == DbType.Int32 || dbType == DbType.Int64))
                value = (bool)value ? 1 : 0;
            if (value == DBNull.Value || !(value is IConvertible)) return value;
            switch (dbType)
            {
                case DbType.String:
                case DbType.AnsiString:
                case DbType.StringFixedLength:
                case DbType.AnsiStringFixedLength:
                    return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                case DbType.Boolean:
                    return Convert.ToBoolean(value, System.Globalization.CultureInfo.InvariantCulture);
                case DbType.Byte:
                case DbType.Int16:
                    return Convert.ToInt16(value);
                case DbType.Int32:
                    return Convert.ToInt32(value);
                case DbType.Int64:
                    return Convert.ToInt64(value);
                case DbType.Double:
                    return Convert.ToDouble(value);
                case DbType.Decimal:
                    return Convert.ToDecimal(value);
                default:
                    return value;
            }
        }

        private static string TrimName(string name)
        {
            if (name != null && name.StartsWith("@", StringComparison.Ordinal)) return name.Substring(1);
            return name;
        }

        /// <summary>Output and ReturnValue parameters are not arguments of the PostgreSQL function.</summary>
        private static void PrepareParameters(DbCommand command)
        {
            foreach (DbParameter parameter in command.Parameters)
            {
                if (parameter.Direction == ParameterDirection.Output || parameter.Direction == ParameterDirection.ReturnValue)
                    parameter.Value = DBNull.Value;
            }
        }

        internal static void ReadBack(DbCommand command, IDataRecord record)
        {
            foreach (DbParameter parameter in command.Parameters)
            {
                if (parameter.Direction == ParameterDirection.Input) continue;
                if (parameter.Direction == ParameterDirection.ReturnValue)
                {
                    if (record.FieldCount > 0) parameter.Value = record.GetValue(0);
                    continue;
                }
                for (int i = 0; i < record.FieldCount; i++)
                {
                    if (string.Equals(record.GetName(i), parameter.ParameterName, StringComparison.OrdinalIgnoreCase))
                    {
                        parameter.Value = record.GetValue(i);
                        break;
                    }
                }
            }
        }

        private static void ReadBack(DbCommand command, DataRow row)
        {
            foreach (DbParameter parameter in command.Parameters)
            {
                if (parameter.Direction == ParameterDirection.Input) continue;
                if (parameter.Direction == ParameterDirection.ReturnValue)
                {
                    if (row.Table.Columns.Count > 0) parameter.Value = row[0];
                    continue;
                }
                if (row.Table.Columns.Contains(parameter.ParameterName))
                    parameter.Value = row[parameter.ParameterName];
            }
        }

        #endregion
    }
}
