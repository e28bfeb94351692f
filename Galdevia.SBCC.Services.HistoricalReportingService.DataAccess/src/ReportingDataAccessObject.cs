/*
 * Runs the reporting stored procedures of a historical call-data service and turns their results
 * into report entities, strings or DataSets. Each instance owns a DatabaseAccessBlockManager built
 * from the "CallData ConnectionString" setting. Its command timeout comes from a static value read
 * once from the WebMethodTimeoutSecs app setting. The saved-report list, report details,
 * supervisor name and CLI list are read on that instance connection through data readers. The
 * report-data methods instead borrow a DbConnection from ReportDataConnectionManager by connection
 * id and priority, register the built command with that manager, and only then fill a DataSet.
 * Each stored-procedure call except the saved-report list and the call-data delete is first
 * written to the verbose log with its parameter values.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Diagnostics;

using Galdevia.SBCC.Core;
using Galdevia.SBCC.DataAccess;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services.BusinessLogic;
using Galdevia.SBCC.Services.BusinessLogic.Entities;


namespace Galdevia.SBCC.Services.HistoricalReportingService.DataAccess
{

public sealed class ReportingDataAccessObject
{
	/// <summary>
	/// Fallback command timeout of 3600 seconds, one hour, used when the WebMethodTimeoutSecs
	/// setting is absent.
	/// </summary>
	private const int defaultMethodTimeoutSecs = 3600;

	/// <summary>
	/// Per-instance database manager used directly by the lookup methods and ClearDatabaseCalls;
	/// the report-data methods use it only to build and execute commands against the connection
	/// they borrow from ReportDataConnectionManager.
	/// </summary>
	private readonly DatabaseAccessBlockManager database;
		
	/// <summary>
	/// Timeout shared by all instances; set once by the static constructor and applied to each new
	/// database manager.
	/// </summary>
	private static readonly int methodTimeoutSecs;

	#region Constructors
	/// <summary>
	/// Runs once before the class is first used. A setting of "600" gives a 600-second timeout, and
	/// no setting keeps 3600. A present but non-integer value makes int.Parse throw; the error is
	/// logged and rethrown. Because it escapes a static constructor, the runtime wraps it in
	/// TypeInitializationException and the type stays unusable for the life of the application
	/// domain.
	/// </summary>
	static ReportingDataAccessObject()
	{
		methodTimeoutSecs = defaultMethodTimeoutSecs;
		try
		{
			if (ConfigurationManager.AppSettings["WebMethodTimeoutSecs"] != null)
			{
				methodTimeoutSecs = int.Parse(ConfigurationManager.AppSettings["WebMethodTimeoutSecs"]);
			}
		}
		catch (Exception ex)
		{
			LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
			throw;
		}
	}
	/// <summary>
	/// Builds the database manager from the named connection string. Any failure is logged and
	/// rethrown, so no half-built instance is returned.
	/// </summary>
	public ReportingDataAccessObject()
	{
		try
		{
			database = new DatabaseAccessBlockManager("CallData ConnectionString");
			// A configured value of 0 skips the assignment, leaving CommandTimeout as the manager
			// itself sets it; negative values are passed through unchanged.
			if (methodTimeoutSecs != 0)
			{
				database.CommandTimeout = methodTimeoutSecs;
			}
		}
		catch (Exception ex)
		{
			LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
			throw;
		}
	}
	#endregion Constructors

	#region Methods

	/// <summary>
	/// Maps every row of spGetAllReports through LoadReport, in reader order. No rows gives an
	/// empty list, not null, and the using block disposes the reader even if a row fails to map.
	/// </summary>
	public List<ReportSavedParameters> ListAllReports()
	{
		List<ReportSavedParameters> list = new List<ReportSavedParameters>();
		using (IDataReader reader = database.ExecuteReader("spGetAllReports", null))
		{
			while (reader.Read())
			{
				list.Add(LoadReport(reader));
			}
		}
		return list;
	}

	/// <summary>
	/// Runs spGetReportInfo for one report id. The loop overwrites item on each row, so with
	/// several rows the last one wins, and with none the method returns null.
	/// </summary>
	public Report GetReportDetails(int reportId)
	{
		Report item = null;
		DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
				{
					new DatabaseSPParameter("reportId", DbType.Int32, ParameterDirection.Input, reportId)
				};
		TraceDatabaseExecute("spGetReportInfo", parameters);
		using (IDataReader reader = database.ExecuteReader("spGetReportInfo", parameters))
		{
			while (reader.Read())
			{
				item = LoadReportDetails(reader);
			}
		}
		return item;
	}

	/// <summary>
	/// Shared shape of the report-data methods that follow: borrow a connection for connectionId at
	/// the given priority, bind the saved report parameters, log them, build the stored-procedure
	/// command on that connection, register it with ReportDataConnectionManager, then fill and
	/// return a DataSet. This one runs spCallDetailReport with target, filter, Calls flag, weekend
	/// flags, time range and supervisor id.
	/// </summary>
	public DataSet GetCallDetailReportData(ReportSavedParameters reportParametersObject, Guid connectionId, int priority)
	{
		// Enum.GetName turns the enum values into member names, so the procedures receive names as
		// text rather than numbers. A value that is not a defined member yields null.
		string target = Enum.GetName(typeof(ReportTargets), reportParametersObject.Target);
		string filter = Enum.GetName(typeof(ReportFilters), reportParametersObject.Filter);
		
		// A null connection means the manager gave none for this id and priority. The method then
		// returns null without running anything, so callers must handle a null DataSet.
		DbConnection conn = ReportDataConnectionManager.GetConnection(connectionId, priority);
		if (conn == null)
		{
			return null;
		}
		// The procedure's Calls parameter carries IncludeInternal. FromDate and ToDate combine
		// each date with its time string through SetDateTime and are clamped to the current time.
		// StartTime and EndTime are also sent on their own as the time text with any dots turned
		// into colons by SetTime.
		DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
			{
				new DatabaseSPParameter("Target", DbType.String, ParameterDirection.Input, target),
				new DatabaseSPParameter("TargetValue", DbType.String, ParameterDirection.Input, reportParametersObject.TargetValue),
				new DatabaseSPParameter("Filter", DbType.String, ParameterDirection.Input, filter),
                new DatabaseSPParameter("Calls", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeInternal),
				new DatabaseSPParameter("IncludeSaturday", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeSaturdays),
				new DatabaseSPParameter("IncludeSunday", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeSundays),
				new DatabaseSPParameter("FromDate", DbType.DateTime, ParameterDirection.Input, SetDateTime(reportParametersObject.StartDate, reportParametersObject.StartTime, true)),
				new DatabaseSPParameter("ToDate", DbType.DateTime, ParameterDirection.Input, SetDateTime(reportParametersObject.EndDate, reportParametersObject.EndTime, true)),
				new DatabaseSPParameter("StartTime", DbType.String, ParameterDirection.Input, SetTime(reportParametersObject.StartTime)),
				new DatabaseSPParameter("EndTime", DbType.String, ParameterDirection.Input, SetTime(reportParametersObject.EndTime)),
				new DatabaseSPParameter("SupervisorId", DbType.Int32, ParameterDirection.Input, reportParametersObject.UserId)
			};
		TraceDatabaseExecute("spCallDetailReport", parameters);
        // The command is built on the borrowed connection, not the instance's default one. It is
        // handed to ReportDataConnectionManager under the same connectionId before it runs, since
        // ExecuteDataSet only returns once the data set is filled.
        DbCommand command = database.GetStoredProcCommand("spCallDetailReport", conn);
        ReportDataConnectionManager.AddCommand(connectionId, command);
		// The parameters are bound here from the same array traced just above, so the log entry
		// shows the values that were sent.
		DataSet ds = database.ExecuteDataSet(command, parameters);
		return ds;
	}
	/// <summary>
	/// Runs spCallSummaryReport. Unlike the other report methods, Target is passed as the property
	/// value itself rather than through Enum.GetName, and there is no Filter. It adds GroupBy plus
	/// the ASA and lost-call thresholds as integers.
	/// </summary>
	public DataSet GetCallSummaryData(ReportSavedParameters reportParametersObject, Guid connectionId, int priority)
	{
		DbConnection conn = ReportDataConnectionManager.GetConnection(connectionId, priority);
		if (conn == null)
		{
			return null;
		}
		DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
			{
				new DatabaseSPParameter("Target", DbType.String, ParameterDirection.Input, reportParametersObject.Target),
				new DatabaseSPParameter("TargetValue", DbType.String, ParameterDirection.Input, reportParametersObject.TargetValue),
				new DatabaseSPParameter("Calls", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeInternal),
				new DatabaseSPParameter("IncludeSaturday", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeSaturdays),
				new DatabaseSPParameter("IncludeSunday", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeSundays),
				new DatabaseSPParameter("FromDate", DbType.DateTime, ParameterDirection.Input, SetDateTime(reportParametersObject.StartDate, reportParametersObject.StartTime, true)),
				new DatabaseSPParameter("ToDate", DbType.DateTime, ParameterDirection.Input, SetDateTime(reportParametersObject.EndDate, reportParametersObject.EndTime, true)),
				new DatabaseSPParameter("StartTime", DbType.String, ParameterDirection.Input, SetTime(reportParametersObject.StartTime)),
				new DatabaseSPParameter("EndTime", DbType.String, ParameterDirection.Input, SetTime(reportParametersObject.EndTime)),
				new DatabaseSPParameter("SupervisorId", DbType.Int32, ParameterDirection.Input, reportParametersObject.UserId),
				new DatabaseSPParameter("GroupBy", DbType.String, ParameterDirection.Input, reportParametersObject.Group),
				new DatabaseSPParameter("asaThreshold", DbType.Int32, ParameterDirection.Input, reportParametersObject.ASAThreshold),
				new DatabaseSPParameter("lostCallThreshold", DbType.Int32, ParameterDirection.Input, reportParametersObject.LostCallThreshold)	
			};
		TraceDatabaseExecute("spCallSummaryReport", parameters);
        DbCommand command = database.GetStoredProcCommand("spCallSummaryReport", conn);
        ReportDataConnectionManager.AddCommand(connectionId, command);
		DataSet ds = database.ExecuteDataSet(command, parameters);
		return ds;
	}

	/// <summary>
	/// Runs spAgentSummaryReport with the target name, weekend flags, date and time range and
	/// supervisor id; it takes no Calls flag, filter or grouping.
	/// </summary>
	public DataSet GetCustomerServiceSummaryData(ReportSavedParameters reportParametersObject, Guid connectionId, int priority)
	{
		string target = Enum.GetName(typeof(ReportTargets), reportParametersObject.Target);
		DbConnection conn = ReportDataConnectionManager.GetConnection(connectionId, priority);
		if (conn == null)
		{
			return null;
		}
		DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
			{
				new DatabaseSPParameter("Target", DbType.String, ParameterDirection.Input, target),
				new DatabaseSPParameter("TargetValue", DbType.String, ParameterDirection.Input, reportParametersObject.TargetValue),
				new DatabaseSPParameter("IncludeSaturday", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeSaturdays),
				new DatabaseSPParameter("IncludeSunday", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeSundays),
				new DatabaseSPParameter("FromDate", DbType.DateTime, ParameterDirection.Input, SetDateTime(reportParametersObject.StartDate, reportParametersObject.StartTime, true)),
				new DatabaseSPParameter("ToDate", DbType.DateTime, ParameterDirection.Input, SetDateTime(reportParametersObject.EndDate, reportParametersObject.EndTime, true)),
				new DatabaseSPParameter("StartTime", DbType.String, ParameterDirection.Input, SetTime(reportParametersObject.StartTime)),
				new DatabaseSPParameter("EndTime", DbType.String, ParameterDirection.Input, SetTime(reportParametersObject.EndTime)),
				new DatabaseSPParameter("SupervisorId", DbType.Int32, ParameterDirection.Input, reportParametersObject.UserId)
			};
		TraceDatabaseExecute("spAgentSummaryReport", parameters);
        DbCommand command = database.GetStoredProcCommand("spAgentSummaryReport", conn);
        ReportDataConnectionManager.AddCommand(connectionId, command);
		DataSet ds = database.ExecuteDataSet(command, parameters);
		return ds;
	}
	/// <summary>
	/// Runs spGraphReport with the target name, Calls flag, weekend flags and time range, plus one
	/// boolean per graph (CSR busy, ASA, GOS, lost calls, trunk capacity, calls waiting, CSR
	/// availability, abandoned and answered calls). It sends no supervisor id.
	/// </summary>
	public DataSet GetGraphReportData(ReportSavedParameters reportParametersObject, Guid connectionId, int priority)
	{
		string target = Enum.GetName(typeof(ReportTargets), reportParametersObject.Target);
		DbConnection conn = ReportDataConnectionManager.GetConnection(connectionId, priority);
		if (conn == null)
		{
			return null;
		}
		DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
			{
				new DatabaseSPParameter("Target", DbType.String, ParameterDirection.Input, target),
				new DatabaseSPParameter("TargetValue", DbType.String, ParameterDirection.Input, reportParametersObject.TargetValue),
				new DatabaseSPParameter("Calls", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeInternal),
				new DatabaseSPParameter("IncludeSaturday", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeSaturdays),
				new DatabaseSPParameter("IncludeSunday", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeSundays),
				new DatabaseSPParameter("FromDate", DbType.DateTime, ParameterDirection.Input, SetDateTime(reportParametersObject.StartDate, reportParametersObject.StartTime, true)),
				new DatabaseSPParameter("ToDate", DbType.DateTime, ParameterDirection.Input, SetDateTime(reportParametersObject.EndDate, reportParametersObject.EndTime, true)),
				new DatabaseSPParameter("StartTime", DbType.String, ParameterDirection.Input, SetTime(reportParametersObject.StartTime)),
				new DatabaseSPParameter("EndTime", DbType.String, ParameterDirection.Input, SetTime(reportParametersObject.EndTime)),
				new DatabaseSPParameter("CSRBusyBarGraph", DbType.Boolean, ParameterDirection.Input, reportParametersObject.CsrBusyBarGraph),
				new DatabaseSPParameter("ASABarGraph", DbType.Boolean, ParameterDirection.Input, reportParametersObject.AsaBarGraph),
				new DatabaseSPParameter("GOSBarGraph", DbType.Boolean, ParameterDirection.Input, reportParametersObject.GosBarGraph),
				new DatabaseSPParameter("LostCallsBarGraph", DbType.Boolean, ParameterDirection.Input, reportParametersObject.LostCallsBarGraph),
				new DatabaseSPParameter("TrunkCapacityBarGraph", DbType.Boolean, ParameterDirection.Input, reportParametersObject.TrunkCapacityBarGraph),
				new DatabaseSPParameter("CallsWaitingBarGraph", DbType.Boolean, ParameterDirection.Input, reportParametersObject.CallsWaitingBarGraph),
				new DatabaseSPParameter("CsrAvailabilityBarGraph", DbType.Boolean, ParameterDirection.Input, reportParametersObject.CsrAvailabilityBarGraph),				
				new DatabaseSPParameter("AbandonCallsBarGraph", DbType.Boolean, ParameterDirection.Input, reportParametersObject.AbandonCallsBarGraph),
				new DatabaseSPParameter("AnsweredCallsBarGraph", DbType.Boolean, ParameterDirection.Input, reportParametersObject.AnsweredCallsBarGraph)
			};
		TraceDatabaseExecute("spGraphReport", parameters);
        DbCommand command = database.GetStoredProcCommand("spGraphReport", conn);
        ReportDataConnectionManager.AddCommand(connectionId, command);
		DataSet ds = database.ExecuteDataSet(command, parameters);
		return ds;
	}
	/// <summary>
	/// Runs spAlarmReport with the same parameter set as the agent summary: target name, weekend
	/// flags, date and time range and supervisor id, with no Calls flag.
	/// </summary>
	public DataSet GetAlarmReportData(ReportSavedParameters reportParametersObject, Guid connectionId, int priority)
	{
		string target = Enum.GetName(typeof(ReportTargets), reportParametersObject.Target);
		DbConnection conn = ReportDataConnectionManager.GetConnection(connectionId, priority);
		if (conn == null)
		{
			return null;
		}
		DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
			{
				new DatabaseSPParameter("Target", DbType.String, ParameterDirection.Input, target),
				new DatabaseSPParameter("TargetValue", DbType.String, ParameterDirection.Input, reportParametersObject.TargetValue),
				new DatabaseSPParameter("IncludeSaturday", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeSaturdays),
				new DatabaseSPParameter("IncludeSunday", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeSundays),
				new DatabaseSPParameter("FromDate", DbType.DateTime, ParameterDirection.Input, SetDateTime(reportParametersObject.StartDate, reportParametersObject.StartTime, true)),
				new DatabaseSPParameter("ToDate", DbType.DateTime, ParameterDirection.Input, SetDateTime(reportParametersObject.EndDate, reportParametersObject.EndTime, true)),
				new DatabaseSPParameter("StartTime", DbType.String, ParameterDirection.Input, SetTime(reportParametersObject.StartTime)),
				new DatabaseSPParameter("EndTime", DbType.String, ParameterDirection.Input, SetTime(reportParametersObject.EndTime)),
				new DatabaseSPParameter("SupervisorId", DbType.Int32, ParameterDirection.Input, reportParametersObject.UserId)
			};
		TraceDatabaseExecute("spAlarmReport", parameters);
        DbCommand command = database.GetStoredProcCommand("spAlarmReport", conn);
        ReportDataConnectionManager.AddCommand(connectionId, command);
		DataSet ds = database.ExecuteDataSet(command, parameters);
		return ds;
	}
	/// <summary>
	/// Runs spTraceReport with the target name, Calls flag, weekend flags and date and time range;
	/// it sends no supervisor id.
	/// </summary>
	public DataSet GetTraceReportData(ReportSavedParameters reportParametersObject, Guid connectionId, int priority)
	{
		string target = Enum.GetName(typeof(ReportTargets), reportParametersObject.Target);
		DbConnection conn = ReportDataConnectionManager.GetConnection(connectionId, priority);
		if (conn == null)
		{
			return null;
		}
		DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
			{
				new DatabaseSPParameter("Target", DbType.String, ParameterDirection.Input, target),
				new DatabaseSPParameter("TargetValue", DbType.String, ParameterDirection.Input, reportParametersObject.TargetValue),
                new DatabaseSPParameter("Calls", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeInternal),
				new DatabaseSPParameter("IncludeSaturday", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeSaturdays),
				new DatabaseSPParameter("IncludeSunday", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeSundays),
				new DatabaseSPParameter("FromDate", DbType.DateTime, ParameterDirection.Input, SetDateTime(reportParametersObject.StartDate, reportParametersObject.StartTime, true)),
				new DatabaseSPParameter("ToDate", DbType.DateTime, ParameterDirection.Input, SetDateTime(reportParametersObject.EndDate, reportParametersObject.EndTime, true)),
				new DatabaseSPParameter("StartTime", DbType.String, ParameterDirection.Input, SetTime(reportParametersObject.StartTime)),
				new DatabaseSPParameter("EndTime", DbType.String, ParameterDirection.Input, SetTime(reportParametersObject.EndTime))
			};
		TraceDatabaseExecute("spTraceReport", parameters);
        DbCommand command = database.GetStoredProcCommand("spTraceReport", conn);
        ReportDataConnectionManager.AddCommand(connectionId, command);
		DataSet ds = database.ExecuteDataSet(command, parameters);
		return ds;
	}
	/// <summary>
	/// Runs spVoicemailReport with exactly the parameters of the trace report: target name, Calls
	/// flag, weekend flags, date range and time strings, and no supervisor id.
	/// </summary>
	public DataSet GetVoicemailReportData(ReportSavedParameters reportParametersObject, Guid connectionId, int priority)
	{
		string target = Enum.GetName(typeof(ReportTargets), reportParametersObject.Target);
		DbConnection conn = ReportDataConnectionManager.GetConnection(connectionId, priority);
		if (conn == null)
		{
			return null;
		}
		DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
			{
				new DatabaseSPParameter("Target", DbType.String, ParameterDirection.Input, target),
				new DatabaseSPParameter("TargetValue", DbType.String, ParameterDirection.Input, reportParametersObject.TargetValue),
				new DatabaseSPParameter("Calls", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeInternal),
				new DatabaseSPParameter("IncludeSaturday", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeSaturdays),
				new DatabaseSPParameter("IncludeSunday", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeSundays),
				new DatabaseSPParameter("FromDate", DbType.DateTime, ParameterDirection.Input, SetDateTime(reportParametersObject.StartDate, reportParametersObject.StartTime, true)),
				new DatabaseSPParameter("ToDate", DbType.DateTime, ParameterDirection.Input, SetDateTime(reportParametersObject.EndDate, reportParametersObject.EndTime, true)),
				new DatabaseSPParameter("StartTime", DbType.String, ParameterDirection.Input, SetTime(reportParametersObject.StartTime)),
				new DatabaseSPParameter("EndTime", DbType.String, ParameterDirection.Input, SetTime(reportParametersObject.EndTime))
			};
		TraceDatabaseExecute("spVoicemailReport", parameters);
		DbCommand command = database.GetStoredProcCommand("spVoicemailReport", conn);
        ReportDataConnectionManager.AddCommand(connectionId, command);
		DataSet ds = database.ExecuteDataSet(command, parameters);
		return ds;
	}
	/// <summary>
	/// Runs spAgentTimeCardReport, the widest parameter set here. It sends target and filter names,
	/// GroupBy, weekend flags, date and time range, ASA and lost-call thresholds, and minimum and
	/// maximum talk times. It has neither a Calls flag nor a supervisor id.
	/// </summary>
	public DataSet GetAgentTimeCardReportData(ReportSavedParameters reportParametersObject, Guid connectionId, int priority)
	{
		string target = Enum.GetName(typeof(ReportTargets), reportParametersObject.Target);
		string filter = Enum.GetName(typeof(ReportFilters), reportParametersObject.Filter);
		DbConnection conn = ReportDataConnectionManager.GetConnection(connectionId, priority);
		if (conn == null)
		{
			return null;
		}
		DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
			{
				new DatabaseSPParameter("Target", DbType.String, ParameterDirection.Input, target),
				new DatabaseSPParameter("TargetValue", DbType.String, ParameterDirection.Input, reportParametersObject.TargetValue),
				new DatabaseSPParameter("Filter", DbType.String, ParameterDirection.Input, filter),
				new DatabaseSPParameter("GroupBy", DbType.String, ParameterDirection.Input, reportParametersObject.Group),
				new DatabaseSPParameter("IncludeSaturday", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeSaturdays),
				new DatabaseSPParameter("IncludeSunday", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IncludeSundays),
				new DatabaseSPParameter("FromDate", DbType.DateTime, ParameterDirection.Input, SetDateTime(reportParametersObject.StartDate, reportParametersObject.StartTime, true)),
				new DatabaseSPParameter("ToDate", DbType.DateTime, ParameterDirection.Input, SetDateTime(reportParametersObject.EndDate, reportParametersObject.EndTime, true)),
				new DatabaseSPParameter("StartTime", DbType.String, ParameterDirection.Input, SetTime(reportParametersObject.StartTime)),
				new DatabaseSPParameter("EndTime", DbType.String, ParameterDirection.Input, SetTime(reportParametersObject.EndTime)),
                new DatabaseSPParameter("ASAThreshold", DbType.Int32, ParameterDirection.Input, reportParametersObject.ASAThreshold),
                new DatabaseSPParameter("LostCallThreshold", DbType.Int32, ParameterDirection.Input, reportParametersObject.LostCallThreshold),
                new DatabaseSPParameter("MinTalkTime", DbType.Int32, ParameterDirection.Input, reportParametersObject.MinTalkTime),
                new DatabaseSPParameter("MaxtalkTime", DbType.Int32, ParameterDirection.Input, reportParametersObject.MaxTalkTime)
			};
		TraceDatabaseExecute("spAgentTimeCardReport", parameters);
        DbCommand command = database.GetStoredProcCommand("spAgentTimeCardReport", conn);
        ReportDataConnectionManager.AddCommand(connectionId, command);
		DataSet ds = database.ExecuteDataSet(command, parameters);
		return ds;
	}
	/// <summary>
	/// Reads the Fullname column from spManagementServiceGetSupervisor on the instance connection.
	/// The loop keeps the last row's value, and with no rows the empty string set here is returned.
	/// </summary>
	public string GetSupervisorName(int userId)
	{
		string supervisorName = string.Empty;
		DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
			{
				new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId)
			};
		TraceDatabaseExecute("spManagementServiceGetSupervisor", parameters);
		using (IDataReader reader = database.ExecuteReader("spManagementServiceGetSupervisor", parameters))
		{
			while (reader.Read())
			{
				supervisorName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Fullname"]);
			}
		}
		return supervisorName;
	}
	/// <summary>
	/// Runs spGetCLIs and builds one CLI per row from the CLI and SwitchID columns. The dates are
	/// passed unchanged, without SetDateTime clamping, along with IgnoreDuplicates. Any failure,
	/// including a mapping error, is logged and rethrown, and rows read before it are dropped with
	/// the list.
	/// </summary>
	public List<CLI> GetCLIs(CLIParameters reportParametersObject)
	{
		List<CLI> cLIs = new List<CLI>();
		try
		{
			DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
				{
					new DatabaseSPParameter("FromDate", DbType.DateTime, ParameterDirection.Input, reportParametersObject.StartDate),
					new DatabaseSPParameter("ToDate", DbType.DateTime, ParameterDirection.Input, reportParametersObject.EndDate),
					new DatabaseSPParameter("IgnoreDuplicates", DbType.Boolean, ParameterDirection.Input, reportParametersObject.IgnoreDuplicates)
				};
			TraceDatabaseExecute("spGetCLIs", parameters);
			using (IDataReader reader = database.ExecuteReader("spGetCLIs", parameters))
			{
				while (reader.Read())
				{
					CLI cli = new CLI();
					cli.Number = DatabaseAccessUtility.GetValue(typeof(string), reader["CLI"]) as string;
					cli.SwitchID = (int) DatabaseAccessUtility.GetValue(typeof(int), reader["SwitchID"]);
					cLIs.Add(cli);
				}
			}
		}
		catch (Exception ex)
		{
			LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
			throw;
		}
		return cLIs;
	}

	#endregion Methods

	#region Controller processes
	/// <summary>
	/// Delegates to the static ReportDataConnectionManager, so it acts on state shared by all
	/// instances rather than on this object. Errors are logged and rethrown.
	/// </summary>
	public void ClearDatabaseCache()
	{
		try
		{
			ReportDataConnectionManager.ClearDatabaseCache();
		}
		catch (Exception ex)
		{
			LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
			throw;
		}
	}
	/// <summary>
	/// Runs spDatabaseMonitorDeleteCallData with no parameters on the instance connection, not a
	/// borrowed one, and without the verbose trace the other procedure calls get. Errors are logged
	/// and rethrown.
	/// </summary>
	public void ClearDatabaseCalls()
	{
		try
		{
			database.ExecuteNonQuery("spDatabaseMonitorDeleteCallData", null);
		}
		catch (Exception ex)
		{
			LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
			throw;
		}
	}
	#endregion

	/// <summary>
	/// Loads the saved report details.
	/// </summary>
	/// <param name="reader">The data record to read from.</param>
	/// <returns>The saved report entity.</returns>
	private static ReportSavedParameters LoadReport(IDataRecord reader)
	{
		// Only the name and the three dates are filled. Other saved-report settings, such as
		// target or time range, are left as the entity's defaults on this path.
		return new ReportSavedParameters
					{
						SavedReportName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["SavedReportName"]),
						LastRunDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["LastRunDate"]),
						NextRunDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["NextRunDate"]),
						LastModifiedDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["LastModifiedDate"])
					};
	}
	/// <summary>
	/// Maps one spGetReportInfo row. ReportID is requested as Int16 and unboxed as Int16, so the
	/// value GetValue returns must be exactly that type for the cast to succeed.
	/// </summary>
	private static Report LoadReportDetails(IDataRecord reader)
	{
		return new Report
					{
						ReportId = (Int16)DatabaseAccessUtility.GetValue(typeof(Int16), reader["ReportID"]),
						ReportTitle = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["ReportTitle"]),
						ReportKey = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["ReportKey"]),
						ReportTemplateName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["ReportTemplateName"])
					};
	}

	/// <summary>
	/// Adds the hours and minutes of a time string to a date, then, when ensureNoRunOver is set,
	/// clamps the result to the current local time. Every call in this class passes true.
	/// </summary>
	public static DateTime SetDateTime(DateTime startDate, string startTime, bool ensureNoRunOver)
	{
		// startDate is taken as is, so any time already on it is added to, not replaced: a date at
		// 09:00 with "08:30" becomes 17:30.
		DateTime startDateTime = startDate;
		StringCollection values = new StringCollection();
		// Colon form first: "08:30" splits into two parts. Parts beyond the second, such as
		// seconds in "08:30:15", are ignored.
		values.AddRange(startTime.Split(':'));
		if (values.Count >= 2)
		{
			// Hours past 23 roll into the next day: "25:00" adds one day and one hour.
			startDateTime = startDateTime.AddHours(Convert.ToInt32(values[0]));
			startDateTime = startDateTime.AddMinutes(Convert.ToInt32(values[1]));
		}
		else
		{
			// Dot form as fallback. "8.15" has no colon, so the first split gives one part and
			// this split gives 8 and 15. A string with neither separator, or an empty one, leaves
			// the date unchanged. Non-numeric parts make Convert.ToInt32 throw FormatException,
			// and a null time string throws at Split.
			values.Clear();
			values.AddRange(startTime.Split('.'));
			if (values.Count >= 2)
			{
				startDateTime = startDateTime.AddHours(Convert.ToInt32(values[0]));
				startDateTime = startDateTime.AddMinutes(Convert.ToInt32(values[1]));
			}
		}

		// Ensure we don't go over our time period
		if (ensureNoRunOver && startDateTime > DateTime.Now)
		{
			// The comparison uses DateTime.Now, so a range ending later today is cut off at the
			// moment the report runs. A start time in the future is also moved to now, which can
			// make FromDate and ToDate equal.
			startDateTime = DateTime.Now;
		}

		return startDateTime;
	}

	/// <summary>
	/// Turns a dotted time such as "8.15" into "8:15", so the procedures receive colon-separated
	/// text; colon input passes through unchanged.
	/// </summary>
	private static string SetTime(string startTime)
	{
		return startTime.Replace('.', ':');
	}

	#region Tracing

	/// <summary>
	/// Collects each named parameter's value into a dictionary keyed by name and logs it at Verbose
	/// with the procedure name. Parameters with null or empty names are skipped. Two parameters
	/// with the same name would make Dictionary.Add throw ArgumentException before the procedure
	/// runs. A null array logs just the name.
	/// </summary>
	private static void TraceDatabaseExecute(string name, DatabaseSPParameter[] parameters)
	{
		Dictionary<string, Object> data = new Dictionary<string, object>();
		if (parameters != null)
		{
			for (int loop = 0; loop < parameters.Length; loop++)
			{
				if (!string.IsNullOrEmpty(parameters[loop].Name))
				{
					data.Add(parameters[loop].Name, parameters[loop].Value);
				}			
			}
		}
		LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Database Execute " + name, data);
	}

	#endregion
}

}
