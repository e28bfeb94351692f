/*
 * Wraps a database access manager to read stat, stat group and category lookups, supervisor views
 * and alarm definitions, and to write alarms, alarm thresholds and alarm trigger and clear records
 * through stored procedures. InitDataConnection has to run first: it builds the manager from the
 * "CallData ConnectionString" entry in the executable's configuration and opens a connection. The
 * read-only properties expose details of that connection, and isConnected later reports on the
 * same connection. Every query and command after that goes through the manager field, which is
 * null until InitDataConnection runs. When a call fails, its message is stored in LastException;
 * InitDataConnection, isConnected and AddAlarmDetails swallow the exception and return a fallback
 * value, the three lookup readers neither catch nor record, and most other methods record the
 * message and rethrow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galdevia.SBCC.DataAccess;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Data;
using Galdevia.SBCC.Core;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.Diagnostics;
using System.Configuration;

namespace Galdevia.Sbcc.RealTimeStatsEngine.DataTier
{
    /// <summary>
    /// Holds one manager and one connection per instance; calling InitDataConnection again replaces
    /// both, so every later call on the instance uses the new pair.
    /// </summary>
    public class DataAccessorClient
    {
        /// <summary>
        /// Created only in InitDataConnection and used by every read and write method; until that
        /// method has run it is null, so any query made earlier throws NullReferenceException.
        /// </summary>
        private DatabaseAccessBlockManager daMgr;
        /// <summary>
        /// Created from the manager and opened in InitDataConnection, inspected by isConnected, and
        /// closed and disposed only when InitDataConnection runs again.
        /// </summary>
        private System.Data.Common.DbConnection connection;

        #region Public properties

        string _lastException; // exception from the last call
        /// <summary>
        /// Holds only the Message text of the latest caught exception; it is written solely in
        /// catch blocks and never cleared, so a later successful call leaves the old message in
        /// place.
        /// </summary>
        public string LastException
        {
            get { return _lastException; }
        }
        string _connectionDetail; // details about connection
        /// <summary>
        /// Connection string as the connection reports it right after Open; it is set only when
        /// Open succeeds, so a failed re-initialisation keeps the previous value.
        /// </summary>
        public string ConnectionDetail
        {
            get { return _connectionDetail; }
        }
        int _connectionTimeOut;
        /// <summary>
        /// The connection's ConnectionTimeout in seconds, captured after a successful Open; it
        /// stays zero until an Open has succeeded.
        /// </summary>
        public int ConnectionTimeOut
        {
            get { return _connectionTimeOut; }
        }
        string _serverVersion;
        /// <summary>
        /// Server version string captured after Open; null until the first successful Open.
        /// </summary>
        public string ServerVersion
        {
            get { return _serverVersion; }
        }

        #endregion
 
        /// <summary>
        /// Does no setup; the instance cannot query anything until InitDataConnection has been
        /// called.
        /// </summary>
        public DataAccessorClient()
        {
        }
        //Checks if connected to database
        //Returns true if it is connected to the Database in Active state
        public bool isConnected()
        {
            // The false default covers a null connection (before InitDataConnection) and
            // in-between states such as Connecting, Executing or Fetching, which return false
            // without logging.
            bool connected = false;
            try
            {
                if (connection != null)
                {
                    if (connection.State == ConnectionState.Open)
                    {
                        connected = true;
                    }
                    else if (connection.State == ConnectionState.Broken || connection.State == ConnectionState.Closed)
                    {
                        // Broken and Closed are logged as an error on every call that finds them,
                        // so a caller polling after a lost connection writes one entry per poll;
                        // the method still returns false, and reconnecting is left to the caller
                        // through InitDataConnection.
                        EventLogger.Log(EventLogger.EventLogSource.DataTier, EventLogEntryType.Error, EventLogger.EventLogCategory.FileSystem, 2003, 
                            string.Concat("Connection to database lost, state=", connection.State.ToString()));
                    }
                }
            }
            catch (Exception ex) { _lastException = ex.Message; }
            // Any exception while reading the state is swallowed into LastException, and the
            // result is reported as not connected.
            return connected;
        }
        //Initializes the Database connection
        //Returns true if connection to Database is successful
        public bool InitDataConnection()
        {
            // False is the result on every failure path; the three catch blocks below differ only
            // in the exception type they match, and each stores the message.
            bool success = false;
            try
            {
                // close connection if already open
                if (null != daMgr) 
                {
                    // The old connection is closed and disposed before the manager is replaced, so
                    // repeated calls do not leave earlier connections open; when no manager was
                    // ever created there is nothing to release.
                    if (null != connection)
                    {
                        connection.Close();
                        connection.Dispose();
                        connection = null;
                    }
                    // Cleared first so that, if a later step throws before the new manager is
                    // assigned, queries fail with NullReferenceException instead of running
                    // through the discarded manager.
                    daMgr = null;
                }

                string connectionString = "";
                System.Configuration.Configuration appConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // OpenExeConfiguration with ConfigurationUserLevel.None reads the running
                // executable's own config file; if the named entry is missing, the indexer returns
                // null, the .ConnectionString access throws, and the general catch turns that into
                // a false result.
                connectionString = appConfig.ConnectionStrings.ConnectionStrings["CallData ConnectionString"].ConnectionString;
                // The manager is assigned before Open, so when Open then fails, daMgr still holds
                // this new manager and the query methods will try to use it.
                daMgr = new Galdevia.SBCC.DataAccess.DatabaseAccessBlockManager(connectionString, true, true, 60);
                connection = daMgr.CreateConnection();
                connection.Open();
                // These three values are read only after Open returns; an exception from Open
                // skips them, and they keep whatever values they had before.
                _connectionDetail = connection.ConnectionString;
                _connectionTimeOut = connection.ConnectionTimeout;
                _serverVersion = connection.ServerVersion;
                // The state is checked after Open instead of assuming success, so a connection
                // that has not reached the Open state returns false without any exception.
                if (connection.State == ConnectionState.Open)
                {
                    success = true;
                }
            }
            catch (System.TypeInitializationException dbEx) { success = false; _lastException = dbEx.Message; }
            catch (SqlException sqlEx) { success = false; _lastException = sqlEx.Message; }
            catch (Exception ex) { success = false; _lastException = ex.Message; }
            // On false, LastException holds the reason.
            return success;
        }
        //Reads the stats lookup data from database
        public Dictionary<short, string> FillStatLookup()
        {
            // Maps StatID to StatName for every row of spGetStatLookup. There is no try block, so
            // a failing query or a repeated StatID (Dictionary.Add throws ArgumentException on a
            // duplicate key) reaches the caller without updating LastException.
            Dictionary<short, string> stats = new Dictionary<short, string>();
            // The null argument means the procedure is called with no parameters.
            IDataReader reader = daMgr.ExecuteReader("spGetStatLookup", null);
            // The using block disposes the reader even when converting a row throws partway
            // through the loop.
            using (reader)
            {
                while (reader.Read())
                {
                    // GetValue returns object, and the cast unboxes it straight to short, so it
                    // succeeds only if the returned object is a boxed short.
                    short key = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["StatID"]);
                    string value = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["StatName"]);
                    stats.Add(key, value);
                }
            }
            return stats;
        }
        //Reads the StatGroup Lookup data from database
        public Dictionary<short, string> FillStatgroupLookup()
        {
            // Same pattern as FillStatLookup, keyed by StatGroupID with StatGroupName as the
            // value; a repeated id throws from Add.
            Dictionary<short, string> statGroups = new Dictionary<short, string>();
            IDataReader reader = daMgr.ExecuteReader("spGetStatGroupLookup", null);
            using (reader)
            {
                while (reader.Read())
                {
                    short key = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["StatGroupID"]);
                    string value = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["StatGroupName"]);
                    statGroups.Add(key, value);
                }
            }
            return statGroups;
        }
        //reads the Category stats lookup from the database
        public Dictionary<short, string> FillCategoryLookup()
        {
            // Same pattern again for spGetCategoryLookup, mapping CategoryID to the Category
            // column.
            Dictionary<short, string> stats = new Dictionary<short, string>();
            IDataReader reader = daMgr.ExecuteReader("spGetCategoryLookup", null);
            using (reader)
            {
                while (reader.Read())
                {
                    short key = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["CategoryID"]);
                    string value = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Category"]);
                    stats.Add(key, value);
                }
            }
            return stats;
        }
        //Reads the SupervisorsView from the database
        //Returns a Dictionary of SupervisorViews object against supervisor id
        public Dictionary<int, Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.SupervisorViews> GetSupervisorsViews()
        {
            // Works in two phases: the outer loop first reads every supervisor row into the
            // dictionary, then each kept supervisor gets one spManagementServiceGetSupervisorViews
            // call that fills its views. The inner calls start only after the outer rows are all
            // read, while the outer reader is still open inside its using block.
            Dictionary<int, Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.SupervisorViews> supervisors = new Dictionary<int, Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.SupervisorViews>();
            using (IDataReader reader = daMgr.ExecuteReader("spManagementServiceGetAllSupervisors", null))
            {
                while (reader.Read())
                {
                    // The id is read as a short and then converted to int. Convert.ToInt32 accepts
                    // whichever boxed numeric type GetValue returns. The same applies to ViewId below.
                    int supervisorId = Convert.ToInt32(DatabaseAccessUtility.GetValue(typeof(short), reader["UserId"]));
                    string supervisorName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Username"]);
                    string fullName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["FullName"]);
                    Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.SupervisorViews supervisor = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.SupervisorViews();
                    supervisor.SupervisorId = supervisorId;
                    supervisor.SupervisorName = supervisorName;
                    supervisor.SupervisorFullName = fullName;
                    // the supervisor can only have one list of views, so in the event of a duplicate supervisor value in the database
                    // therefore the first supervisor with a new unique id and the list of views is added to the dictionary and not the second
                    if (!supervisors.ContainsKey(supervisorId)) // prevent duplicates stopping us doing the inner select
                    {
                        // Example: rows with UserId 4, 7, 4 give two entries; the second row with
                        // id 4 is dropped, so that supervisor's names come from the first row.
                        supervisors.Add(supervisorId, supervisor);
                    }
                }

                // Inner select for the views of each supervisor
                try
                {
                    // The loop changes supervisors only through AddView and never adds or removes
                    // dictionary entries, so enumerating supervisors.Values while it fills views
                    // does not invalidate the enumeration.
                    foreach (Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.SupervisorViews supervisor in supervisors.Values)
                    {
                        List<DatabaseSPParameter> parameters = new List<DatabaseSPParameter>();
                        // Sent as Int32 because SupervisorId is an int, even though it was read
                        // through a short-typed GetValue.
                        parameters.Add(new DatabaseSPParameter("@supervisorId", DbType.Int32, ParameterDirection.Input, supervisor.SupervisorId));
                        using (IDataReader innerReader = daMgr.ExecuteReader("spManagementServiceGetSupervisorViews", parameters.ToArray()))
                        {
                            while (innerReader.Read())
                            {
                                int viewid = Convert.ToInt32(DatabaseAccessUtility.GetValue(typeof(short), innerReader["ViewId"]));
                                string viewName = (string)DatabaseAccessUtility.GetValue(typeof(string), innerReader["Name"]);
                                // EnableAlarms is unboxed directly to bool, so the cast succeeds
                                // only if GetValue returns a boxed bool.
                                bool enableAlarms = (bool)DatabaseAccessUtility.GetValue(typeof(bool), innerReader["EnableAlarms"]);                                
                                supervisor.AddView(viewid, viewName,enableAlarms);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only failures in this inner phase are recorded in LastException before
                    // rethrowing; a failure in the outer read propagates without being recorded.
                    _lastException = ex.Message;
                    throw;
                }
            }
            // A supervisor whose view query returns no rows is still in the result, because
            // AddView is simply never called for it.
            return supervisors;
        }
        //Helper method to save information when an alarm is fired
        //Also saves information about the corresponding Call Ids and reason desciption which triggered the alarm
        public int AddAlarmDetails(int alarmId, float cautionLevel, float criticalLevel, float currentLevel, Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AlarmStatus alarmStatus, string targetName, int CallId, string ReasonDesc)
        {
            // -1 is the failure result. Unlike most writers here, this method swallows the
            // exception, so callers have to test for -1 and read LastException.
            int alarmDetailID = -1;
            try
            {
                List<DatabaseSPParameter> parameters = new List<DatabaseSPParameter>();
                parameters.Add(new DatabaseSPParameter("@alarmID", DbType.Int32, ParameterDirection.Input, alarmId));
                parameters.Add(new DatabaseSPParameter("@targetName", DbType.String, ParameterDirection.Input, targetName));
                parameters.Add(new DatabaseSPParameter("@cautionValue", DbType.Double, ParameterDirection.Input, cautionLevel));
                parameters.Add(new DatabaseSPParameter("@criticalValue", DbType.Double, ParameterDirection.Input, criticalLevel));
                parameters.Add(new DatabaseSPParameter("@triggerValue", DbType.Double, ParameterDirection.Input, currentLevel));
                parameters.Add(new DatabaseSPParameter("@triggerStatus", DbType.Int16, ParameterDirection.Input, (short)alarmStatus));
                // The trigger time is the local clock of this process at the moment of the call.
                parameters.Add(new DatabaseSPParameter("@triggerDate", DbType.Date, ParameterDirection.Input, DateTime.Now));
                // This output parameter is read back by position after the call, so its place in
                // the list matters.
                parameters.Add(new DatabaseSPParameter("@alarmDetailID", DbType.Int32, ParameterDirection.Output, 5));
                parameters.Add(new DatabaseSPParameter("@callId", DbType.Int32, ParameterDirection.Input, CallId));
                //if reason is null then save the default Call Id Reason desc
                if (ReasonDesc != null)
                    parameters.Add(new DatabaseSPParameter("@reasonValue", DbType.String, ParameterDirection.Input, ReasonDesc));
                else
                    parameters.Add(new DatabaseSPParameter("@reasonValue", DbType.String, ParameterDirection.Input, DBNull.Value));

                // The array is kept so that its parameters can be read after execution.
                // @alarmDetailID is at index 7, after the seven inputs alarmID, targetName,
                // cautionValue, criticalValue, triggerValue, triggerStatus and triggerDate;
                // inserting or reordering any parameter before it requires changing the index
                // below.
                DatabaseSPParameter[] parametersArray = parameters.ToArray();
                daMgr.ExecuteNonQuery("spAddAlarmDetails", parametersArray);
                // The value is unboxed to int, so a non-int output throws inside the try, and the
                // method then returns -1.
                alarmDetailID = (int)parametersArray[7].Value;
            }
            catch (Exception ex)
            {
                _lastException = ex.Message;
            }
            return alarmDetailID;
        }
        //Helper method to save information when an alarm is cleared
        //Also saves information about the corresponding Call Ids and reason desciption which cleared the alarm
        public void UpdateAlarmDetails(int alarmDetailId, float clearLevel,bool isManuallyReset, int CallId, string ReasonDesc)
        {
            // Unlike AddAlarmDetails, this method records failures and rethrows them.
            try
            {
                List<DatabaseSPParameter> parameters = new List<DatabaseSPParameter>();
                parameters.Add(new DatabaseSPParameter("@alarmDetailsID", DbType.Int32, ParameterDirection.Input, alarmDetailId));
                parameters.Add(new DatabaseSPParameter("@clearValue", DbType.Double, ParameterDirection.Input, clearLevel));
                // The clear time is the local clock of this process at the moment of the call.
                parameters.Add(new DatabaseSPParameter("@clearDate", DbType.Date, ParameterDirection.Input, DateTime.Now));
                parameters.Add(new DatabaseSPParameter("@isManullyReset", DbType.Boolean, ParameterDirection.Input, isManuallyReset));
                parameters.Add(new DatabaseSPParameter("@callId", DbType.Int32, ParameterDirection.Input, CallId));
                //if reason is null then save the default Call Id Reason desc
                if (ReasonDesc != null)
                    parameters.Add(new DatabaseSPParameter("@reasonValue", DbType.String, ParameterDirection.Input, ReasonDesc));
                else
                    parameters.Add(new DatabaseSPParameter("@reasonValue", DbType.String, ParameterDirection.Input, DBNull.Value));
                // There are no output parameters here, so the array is passed directly without
                // keeping a reference.
                daMgr.ExecuteNonQuery("spUpdateAlarmDetails", parameters.ToArray());
            }
            catch (Exception ex)
            {
                _lastException = ex.Message;
                throw;
            }
        }
        //Helper method to insert the alarm which has been added by the supervisor to the database
        //Returns the newly created alarm id
        public int AddAlarm(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AddAlarmRequest alarmDef)
        {
            try
            {
                List<DatabaseSPParameter> parameters = new List<DatabaseSPParameter>();
                parameters.Add(new DatabaseSPParameter("@StatID", DbType.Int16, ParameterDirection.Input, alarmDef.StatID));
                parameters.Add(new DatabaseSPParameter("@StatGroupID", DbType.Int16, ParameterDirection.Input, alarmDef.StatGroupID));
                parameters.Add(new DatabaseSPParameter("@ViewID", DbType.Int32, ParameterDirection.Input, alarmDef.ViewID));
                // The behaviour enum is narrowed to short to match the Int16 @AlarmType parameter.
                parameters.Add(new DatabaseSPParameter("@AlarmType", DbType.Int16, ParameterDirection.Input, (short)alarmDef.alarmBehaviour));
                // The float levels widen to double for DbType.Double, so a level such as 0.1f is
                // sent as about 0.100000001 rather than exactly 0.1.
                parameters.Add(new DatabaseSPParameter("@CautionLevel", DbType.Double, ParameterDirection.Input, alarmDef.cautionLevel));
                parameters.Add(new DatabaseSPParameter("@CriticalLevel", DbType.Double, ParameterDirection.Input, alarmDef.criticalLevel));
                // In the two time-in-state branches, TimeInState must be non-null; a null there
                // throws NullReferenceException, which the catch records and rethrows.
                if (alarmDef.alarmBehaviour == Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AlarmBehaviour.TimeInAgentState)
                {
                    parameters.Add(new DatabaseSPParameter("@EntityState", DbType.Int32, ParameterDirection.Input, alarmDef.TimeInState.agentState));
                    parameters.Add(new DatabaseSPParameter("@AgentID", DbType.Int32, ParameterDirection.Input, alarmDef.TimeInState.agentID));
                    parameters.Add(new DatabaseSPParameter("@HuntGroupID", DbType.Int32, ParameterDirection.Input, alarmDef.TimeInState.huntGroupID));
                }
                else if (alarmDef.alarmBehaviour == Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AlarmBehaviour.TimeInHuntGroupState)
                {
                    // This branch sends huntGroupState as @EntityState, while the agent branch
                    // sends agentState, so the meaning of @EntityState depends on @AlarmType.
                    parameters.Add(new DatabaseSPParameter("@EntityState", DbType.Int32, ParameterDirection.Input, alarmDef.TimeInState.huntGroupState));
                    parameters.Add(new DatabaseSPParameter("@HuntGroupID", DbType.Int32, ParameterDirection.Input, alarmDef.TimeInState.huntGroupID));
                    parameters.Add(new DatabaseSPParameter("@AgentID", DbType.Int32, ParameterDirection.Input, alarmDef.TimeInState.agentID));
                }
                else 
                {
                    // Every other behaviour sends all three entity columns as database nulls.
                    parameters.Add(new DatabaseSPParameter("@EntityState", DbType.Int32, ParameterDirection.Input, DBNull.Value));
                    parameters.Add(new DatabaseSPParameter("@AgentID", DbType.Int32, ParameterDirection.Input, DBNull.Value));
                    parameters.Add(new DatabaseSPParameter("@HuntGroupID", DbType.Int32, ParameterDirection.Input, DBNull.Value));
                }
                parameters.Add(new DatabaseSPParameter("@AlarmID", DbType.Int32, ParameterDirection.Output, 9));
                parameters.Add(new DatabaseSPParameter("@Result", DbType.Int32, ParameterDirection.Output, 9));
                // The array is kept so that the output parameter can be read after ExecuteNonQuery
                // returns.
                DatabaseSPParameter[] parametersArray = parameters.ToArray();
                daMgr.ExecuteNonQuery("spAddAlarm", parametersArray);
                // Every branch above adds exactly three parameters, so the six fixed inputs plus
                // three branch ones put @AlarmID at 9 and @Result at 10: the new (or updated) alarm's id.
                return (int)parametersArray[9].Value;
            }
            catch (Exception ex)
            {
                _lastException = ex.Message;
                throw;
            }
        }
        //Reads all the alarms from the database except for the AgentState(6) and HuntGroupState(12) alarms
        public List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AddAlarmRequest> FillMasterAlarms()
        {
            // Reads spGetAlarms row by row into AddAlarmRequest objects and then filters them.
            // Each column is unboxed to its exact type; the levels come from double columns
            // through (float)(double), so they narrow to float precision.
            List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AddAlarmRequest> alarms = new List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AddAlarmRequest>();
            try
            {
                IDataReader reader = daMgr.ExecuteReader("spGetAlarms", null);
                using (reader)
                {
                    while (reader.Read())
                    {
                        Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AddAlarmRequest alarm = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AddAlarmRequest();
                        alarm.alarmId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["AlarmID"]);
                        alarm.StatID = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["StatID"]);
                        // StatGroupID and Type are read as short and then cast to their enum
                        // types; C# enum casts do not validate, so a stored value with no matching
                        // member is kept as a bare number.
                        alarm.StatGroupID = (Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["StatGroupID"]);
                        alarm.ViewID = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["ViewID"]);
                        alarm.criticalLevel = (float)(double)DatabaseAccessUtility.GetValue(typeof(double), reader["CriticalLevel"]);
                        alarm.cautionLevel = (float)(double)DatabaseAccessUtility.GetValue(typeof(double), reader["CautionLevel"]);
                        alarm.alarmBehaviour = (Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AlarmBehaviour)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["Type"]);
                         // Example: a row with StatID 6 is read in full, including its state, and
                         // is then not added; a row with StatID 3 is added whether or not its
                         // StateID is null.
                         int ordinal = 0;
                         ordinal = reader.GetOrdinal("StateID"); //checks if row has the column "stateID"
                    // TimeInState is allocated for every alarm, so consumers never find it null,
                    // even for alarms that are not time-in-state; its fields keep their defaults
                    // when StateID is null.
                    alarm.TimeInState = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.TimeInStateAlarm();
                    // Only rows with a non-null StateID fill the state fields. The state value
                    // goes into agentState or huntGroupState according to the behaviour and leaves
                    // the other at its default, while agentID and huntGroupID are read only on
                    // these rows.
                    if (ordinal != -1 && !reader.IsDBNull(ordinal))
                    {
                        if (alarm.alarmBehaviour == Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AlarmBehaviour.TimeInAgentState)
                            alarm.TimeInState.agentState = (AgentStateDatabaseEnum)DatabaseAccessUtility.GetValue(typeof(int), reader["StateID"]);
                        else if (alarm.alarmBehaviour == Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AlarmBehaviour.TimeInHuntGroupState)
                            alarm.TimeInState.huntGroupState = (HGStateDatabaseEnum)DatabaseAccessUtility.GetValue(typeof(int), reader["StateID"]);
                        // These two ids are read for every behaviour whenever StateID is present,
                        // including behaviours that set neither state field.
                        alarm.TimeInState.agentID = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["AgentID"]);
                        alarm.TimeInState.huntGroupID = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["HuntGroupID"]);
                    }
                    // used to filter out the stat 6 and stat 12 alarms
                    if (ordinal != -1 && alarm.StatID != 6 && alarm.StatID != 12) 
                       
                        alarms.Add(alarm);
                }
            }
        }
            catch (Exception ex)
            {
                // The partly built list is discarded, and the exception is rethrown after its
                // message is stored.
                _lastException = ex.Message;
                throw;
            }
            return alarms;
        }
        //Reads all the alarms from the database including the AgentState(6) and HuntGroupState(12) alarms
        // Used to load the alarms while allocation of Alarm instance
        public List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AddAlarmRequest> FillAllMasterAlarms()
        {
            // Uses the same row mapping as FillMasterAlarms but without the StatID filter; a
            // change to the column mapping has to be made in both methods for them to return
            // alarms in the same shape.
            List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AddAlarmRequest> alarms = new List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AddAlarmRequest>();
            try
            {
                IDataReader reader = daMgr.ExecuteReader("spGetAlarms", null);
                using (reader)
                {
                    while (reader.Read())
                    {
                        Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AddAlarmRequest alarm = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AddAlarmRequest();
                        alarm.alarmId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["AlarmID"]);
                        alarm.StatID = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["StatID"]);
                        alarm.StatGroupID = (Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["StatGroupID"]);
                        alarm.ViewID = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["ViewID"]);
                        alarm.criticalLevel = (float)(double)DatabaseAccessUtility.GetValue(typeof(double), reader["CriticalLevel"]);
                        alarm.cautionLevel = (float)(double)DatabaseAccessUtility.GetValue(typeof(double), reader["CautionLevel"]);
                        alarm.alarmBehaviour = (Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AlarmBehaviour)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["Type"]);
                        int ordinal = 0;
                        ordinal = reader.GetOrdinal("StateID"); //checks if row has the column "stateID"
                        alarm.TimeInState = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.TimeInStateAlarm();
                        if (ordinal != -1 && !reader.IsDBNull(ordinal))
                        {
                            if (alarm.alarmBehaviour == Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AlarmBehaviour.TimeInAgentState)
                                alarm.TimeInState.agentState = (AgentStateDatabaseEnum)DatabaseAccessUtility.GetValue(typeof(int), reader["StateID"]);
                            else if (alarm.alarmBehaviour == Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AlarmBehaviour.TimeInHuntGroupState)
                                alarm.TimeInState.huntGroupState = (HGStateDatabaseEnum)DatabaseAccessUtility.GetValue(typeof(int), reader["StateID"]);
                            alarm.TimeInState.agentID = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["AgentID"]);
                            alarm.TimeInState.huntGroupID = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["HuntGroupID"]);
                        }
                        // Every row is added, including those with StatID 6 and 12.
                        alarms.Add(alarm);
                    }
                }
            }
            catch (Exception ex)
            {
                _lastException = ex.Message;
                throw;
            }
            return alarms;
        }
        //Helper method to delete the alarms. Deletes all the alarms with the same statId,statGroupId and viewId
        public void DeleteAlarm(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.DeleteAlarmRequest alarmRequest)
        {
            try
            {
                List<DatabaseSPParameter> parameters = new List<DatabaseSPParameter>();
                parameters.Add(new DatabaseSPParameter("@StatID", DbType.Int16, ParameterDirection.Input, alarmRequest.StatID));
                parameters.Add(new DatabaseSPParameter("@StatGroupID", DbType.Int16, ParameterDirection.Input, alarmRequest.StatGroupID));
                parameters.Add(new DatabaseSPParameter("@ViewID", DbType.Int32, ParameterDirection.Input, alarmRequest.ViewID));
                // The result of ExecuteNonQuery is not used, so a request that matches no alarm
                // completes without error.
                daMgr.ExecuteNonQuery("spDeleteAlarm", parameters.ToArray());
            }
            catch (Exception ex)
            {
                _lastException = ex.Message;
                throw;
            }
        }
        //Helper method to delete the alarms by Id. Deletes the alarm with the supplied alarmId
        public void DeleteAlarmById(int alarmId)
        {
            try
            {
                List<DatabaseSPParameter> parameters = new List<DatabaseSPParameter>();
                parameters.Add(new DatabaseSPParameter("@alarmID", DbType.Int32, ParameterDirection.Input, alarmId));
                // An id that matches no alarm is not reported as an error here; only an exception
                // from the call is recorded and rethrown.
                daMgr.ExecuteNonQuery("spDeleteAlarmById", parameters.ToArray());
            }
            catch (Exception ex)
            {
                _lastException = ex.Message;
                throw;
            }
        }
        //Updates the thresholds for the alarm with the supplied alarmId
        public void UpdateAlarmThresholds(int alarmID, float cautionLevel, float criticalLevel)
        {
            try
            {
                List<DatabaseSPParameter> parameters = new List<DatabaseSPParameter>();
                parameters.Add(new DatabaseSPParameter("@alarmID", DbType.Int32, ParameterDirection.Input, alarmID));
                // The thresholds widen from float to double for the Double parameters, as in
                // AddAlarm.
                parameters.Add(new DatabaseSPParameter("@cautionValue", DbType.Double, ParameterDirection.Input, cautionLevel));
                parameters.Add(new DatabaseSPParameter("@criticalValue", DbType.Double, ParameterDirection.Input, criticalLevel));
                daMgr.ExecuteNonQuery("spUpdateAlarmThresholds", parameters.ToArray());
            }
            catch (Exception ex)
            {
                _lastException = ex.Message;
                throw;
            }
        }
    }
}
