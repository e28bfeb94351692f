/*
 * Reads and writes report schedules, last-run records and maintenance tasks by calling named
 * stored procedures through one DatabaseAccessBlockManager created in the constructor. Each read
 * method builds a DatabaseSPParameter array, or passes null when the procedure takes no input. It
 * then opens a reader and maps every row into an entity, either inline or through the static
 * LoadSchedule and LoadMaintenance helpers. Write methods build the same kind of parameter array
 * from an entity's properties and call ExecuteNonQuery or ExecuteScalar. The only state kept
 * between calls is the database manager, so the public methods need no particular call order.
 */
namespace Galdevia.SBCC.Services.HistoricalReportingService.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;

    using Galdevia.SBCC.Core;
    using Galdevia.SBCC.DataAccess;
    using Galdevia.SBCC.Services.BusinessLogic.Entities;

    using Galdevia.SBCC.Diagnostics;

    /// <summary>
    /// Represents Data Access Object used to acces the CallData Db.
    /// </summary>
    public sealed class SchedulerDataAccessObject
    {
        /// <summary>
        /// Shared by every public method; it is assigned once in the constructor and never
        /// replaced, so all procedures in this class run against the same configured database.
        /// </summary>
        private readonly DatabaseAccessBlockManager database;

        public SchedulerDataAccessObject()
        {
            // The string passed here is the only database setting this class supplies. How it is
            // resolved into a connection is left to DatabaseAccessBlockManager.
            this.database = new DatabaseAccessBlockManager("CallData ConnectionString");
        }

        /// <summary>
        /// Returns one ScheduledReport per row of spGetScheduledReports for the given user, or an
        /// empty list when the procedure yields no rows. The list is never null.
        /// </summary>
        public List<ScheduledReport> GetScheduledReports(int userId)
        {
            List<ScheduledReport> reports = new List<ScheduledReport>();
            DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
                                                   {
                                                       new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId)
                                                   };
            // The using block disposes the reader even when a column lookup or cast inside the
            // loop throws, so an exception leaves no open reader behind.
            using (IDataReader reader = this.database.ExecuteReader("spGetScheduledReports", parameters))
            {
                while (reader.Read())
                {
                    // Fills only the listing fields. UserID, printer, email, export and period
                    // fields keep whatever default ScheduledReport gives them, unlike
                    // LoadSchedule, which reads them all. Each (int) cast unboxes, so GetValue
                    // must hand back a boxed int exactly. A boxed short would make the cast throw
                    // InvalidCastException rather than widen.
                    var report = new ScheduledReport
                    {
                        ScheduledReportID = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["ScheduledReportID"]),
                        SavedReportName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["SavedReportName"]),
                        Frequency = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["Frequency"]),
                        StartTime = (string)DatabaseAccessUtility.GetValue(typeof (string), reader["StartTime"]),
                        WeeklyDayOfWeek = (int)DatabaseAccessUtility.GetValue(typeof (int), reader["WeeklyDayOfWeek"]),
                        MonthlyOption = (int)DatabaseAccessUtility.GetValue(typeof (int), reader["MonthlyOption"]),
                        MonthlyDayOfMonth = (int)DatabaseAccessUtility.GetValue(typeof (int), reader["MonthlyDayOfMonth"]),
                        MonthlyOccurence = (int)DatabaseAccessUtility.GetValue(typeof (int), reader["MonthlyOccurence"]),
                        MonthlyDayOfWeek = (int)DatabaseAccessUtility.GetValue(typeof (int), reader["MonthlyDayOfWeek"]),
                        DailyIncludesWeekend = (bool)DatabaseAccessUtility.GetValue(typeof (bool), reader["DailyIncludesWeekend"])
                    };
                    reports.Add(report);
                }
            }
            return reports;
        }

        /// <summary>
        /// Updates schedule properties of given sechedulerObject
        /// </summary>
        /// <param name="schedulerObject">Destination schedulerObject</param>
        public void UpdateScheduleProperties(ScheduledReport schedulerObject)
        {
            // Parameter names must match those declared by spUpdateScheduleProperties. Most
            // integer properties are sent as DbType.Int16, while ScheduledReportID and UserID go
            // as Int32. SavedReportName and ReportParamaterID are not passed, so this call cannot
            // change them.
            DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
                                                   {
                                                       new DatabaseSPParameter("scheduledReportID", DbType.Int32, ParameterDirection.Input, schedulerObject.ScheduledReportID),
                                                       new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, schedulerObject.UserID),
                                                       new DatabaseSPParameter("frequency", DbType.Int16, ParameterDirection.Input, schedulerObject.Frequency),
                                                       new DatabaseSPParameter("reportPeriod", DbType.Int16, ParameterDirection.Input, schedulerObject.ReportPeriod),
                                                       new DatabaseSPParameter("reportPeriodCount", DbType.Int16, ParameterDirection.Input, schedulerObject.ReportPeriodCount),
                                                       new DatabaseSPParameter("startTime", DbType.String, ParameterDirection.Input, schedulerObject.StartTime),
                                                       new DatabaseSPParameter("printerName", DbType.String, ParameterDirection.Input, schedulerObject.PrinterName),
                                                       new DatabaseSPParameter("emailList", DbType.String, ParameterDirection.Input, schedulerObject.EmailList),
                                                       new DatabaseSPParameter("exportFormat", DbType.Int16, ParameterDirection.Input, schedulerObject.ExportFormat),
                                                       new DatabaseSPParameter("printNoOfCopies", DbType.Int16, ParameterDirection.Input, schedulerObject.PrintNoOfCopies),
                                                       new DatabaseSPParameter("weeklyDayOfWeek", DbType.Int16, ParameterDirection.Input, schedulerObject.WeeklyDayOfWeek),
                                                       new DatabaseSPParameter("monthlyOption", DbType.Int16, ParameterDirection.Input, schedulerObject.MonthlyOption),
                                                       new DatabaseSPParameter("monthlyDayOfMonth", DbType.Int16, ParameterDirection.Input, schedulerObject.MonthlyDayOfMonth),
                                                       new DatabaseSPParameter("monthlyOccurence", DbType.Int16, ParameterDirection.Input, schedulerObject.MonthlyOccurence),
                                                       new DatabaseSPParameter("monthlyDayOfWeek", DbType.Int16, ParameterDirection.Input, schedulerObject.MonthlyDayOfWeek),
                                                       new DatabaseSPParameter("dailyIncludesWeekend", DbType.Boolean, ParameterDirection.Input, schedulerObject.DailyIncludesWeekend)
                                                   };
            // Any result or affected-row count from the procedure is discarded; the method reports
            // nothing back to the caller.
            this.database.ExecuteNonQuery("spUpdateScheduleProperties", parameters);
        }

        /// <summary>
        /// Read Schedule Properties of specified ScheduledReportId from in the database
        /// </summary>
        /// <param name="scheduledReportId">
        /// id to map a scheduled job 
        /// </param>
        public ScheduledReport GetScheduleProperties(int scheduledReportId)
        {
            // Stays null when spGetScheduleProperties returns no row, so callers must handle a
            // null result for an unknown id.
            ScheduledReport obj = null;
            // Paired with the End entry logged after the reader closes. The numeric arguments are
            // passed through to EventLogger unchanged.
            EventLogger.Log(EventLogger.EventLogSource.DataAccess, EventLogEntryType.Information, EventLogger.EventLogCategory.Start, 3004);
            DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
                                                   {
                                                       new DatabaseSPParameter("scheduledReportId", DbType.Int32, ParameterDirection.Input, scheduledReportId)
                                                   };
            using (IDataReader reader = this.database.ExecuteReader("spGetScheduleProperties", parameters))
            {
                // Every row overwrites obj, so the last row wins. If the procedure returned rows
                // for ids 5 and 6, only the entity built from the second row would be returned.
                while (reader.Read())
                {
                    // Mapping goes through LoadSchedule, which reads the full column set,
                    // including UserID and ReportParameterId, so the result carries every field
                    // that UpdateScheduleProperties writes back.
                    obj = LoadSchedule(reader);
                }
            }

            EventLogger.Log(EventLogger.EventLogSource.DataAccess, EventLogEntryType.Information, EventLogger.EventLogCategory.End, 1004, 1000);
            return obj;
        }

        /// <summary>
        /// Gets a List of last run report of the specified user
        /// </summary>
        /// <param name="userId">Specifies the user id</param>
        /// <returns>List<LastRunReport></returns>
        public List<LastRunReport> GetLastRunReports(int userId)
        {
            // Returns an empty list, never null, when the user has no last-run rows.
            List<LastRunReport> lastRunReports = new List<LastRunReport>();
            DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
                                                   {
                                                       new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, 
                                                       userId)
                                                   };
            // The using block disposes the reader even if mapping a row throws part-way through
            // the loop.
            using (IDataReader reader = this.database.ExecuteReader("spGetLastRunReports", parameters))
            {
                while (reader.Read())
                {
                    // The three enum fields are unboxed as short and then converted to their enum
                    // types. A stored value of 2 becomes the enum member whose value is 2, and a
                    // number with no matching member is still accepted as an unnamed enum value.
                    // UserID is not read here, because the caller already filtered by user.
                    var report = new LastRunReport
                                     {
                                         ReportName =
                                             (string)DatabaseAccessUtility.GetValue(typeof (string), reader["ReportName"]),
                                         LastRunDate =
                                             (DateTime)
                                             DatabaseAccessUtility.GetValue(typeof (DateTime), reader["LastRunDate"]),
                                         ReportScheduleType =
                                             (ScheduledReportType)
                                             ((short)DatabaseAccessUtility.GetValue(typeof (short), reader["ReportScheduleType"])),
                                         SuccessCode =
                                             (ScheduledReportSuccessCode)
                                             ((short)DatabaseAccessUtility.GetValue(typeof (short), reader["SuccessCode"])),
                                        TaskType =
                                            (MaintenanceType)
                                            ((short)DatabaseAccessUtility.GetValue(typeof(short), reader["ScheduledTaskTypeID"])),
                                     };
                    lastRunReports.Add(report);
                }
            }
            return lastRunReports;
        }

        /// <summary>
        /// Gets a List of all last run report
        /// </summary>
        /// <returns>List<LastRunReport></returns>
        public List<LastRunReport> GetAllLastRunTasks()
        {
            List<LastRunReport> lastRunReports = new List<LastRunReport>();
            // spGetAllLastRunTasks takes no input, so null is passed instead of a parameter array.
            // The rows cover all users, not one.
            using (IDataReader reader = this.database.ExecuteReader("spGetAllLastRunTasks", null))
            {
                while (reader.Read())
                {
                    // Same mapping as GetLastRunReports plus UserID, which is needed here because
                    // the rows are not filtered by user. The UserID column must unbox as a plain
                    // int.
                    var report = new LastRunReport
                    {
                        ReportName =
                            (string)DatabaseAccessUtility.GetValue(typeof(string), reader["ReportName"]),
                        LastRunDate =
                            (DateTime)
                            DatabaseAccessUtility.GetValue(typeof(DateTime), reader["LastRunDate"]),
                        ReportScheduleType =
                            (ScheduledReportType)
                            ((short)DatabaseAccessUtility.GetValue(typeof(short), reader["ReportScheduleType"])),
                        SuccessCode =
                            (ScheduledReportSuccessCode)
                            ((short)DatabaseAccessUtility.GetValue(typeof(short), reader["SuccessCode"])),
                        UserID =
                            (int)DatabaseAccessUtility.GetValue(typeof(int),reader["UserID"]),
                        TaskType =
                            (MaintenanceType)
                            ((short)DatabaseAccessUtility.GetValue(typeof(short), reader["ScheduledTaskTypeID"])),
                    };
                    lastRunReports.Add(report);
                }
            }
            return lastRunReports;
        }

        #region Maintenance Scheduler

        /// <summary>
        /// Gets all Maintenance Tasks
        /// </summary>
        /// <returns>List of MaintenanceTask</returns>
        public List<MaintenanceTask> GetMaintenanceTasks()
        {
            List<MaintenanceTask> maintenanceTasks = new List<MaintenanceTask>();
            // Null is passed because spGetMaintenanceTasks takes no parameters. An empty result
            // gives an empty list.
            using (IDataReader reader = this.database.ExecuteReader("spGetMaintenanceTasks", null))
            {
                while (reader.Read())
                {
                    // Each row is mapped by LoadMaintenance, so this list and
                    // GetMaintenanceProperties produce identically shaped MaintenanceTask objects.
                    MaintenanceTask maintenanceTask = LoadMaintenance(reader);
                    maintenanceTasks.Add(maintenanceTask);
                }
            }
            return maintenanceTasks;
        }

        /// <summary>
        /// Sets the maintenance properties.
        /// </summary>
        /// <param name="maintenanceTask">
        /// The maintenance task.
        /// </param>
        public int SetMaintenanceProperties(MaintenanceTask maintenanceTask)
        {
            // TaskType is cast to int and sent as Int32, while LoadMaintenance reads the same
            // column back as a short. LastModifiedUserId and LastModifiedTime are sent exactly as
            // set on the task, so the caller is responsible for filling them before the call.
            DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
                                                   {
                                                       new DatabaseSPParameter("scheduledTaskID", DbType.Int32, ParameterDirection.Input, maintenanceTask.TaskID),
                                                       new DatabaseSPParameter("scheduledTaskTypeID", DbType.Int32, ParameterDirection.Input, (int)maintenanceTask.TaskType),
                                                       new DatabaseSPParameter("frequency", DbType.Int16, ParameterDirection.Input, maintenanceTask.Frequency),
                                                       new DatabaseSPParameter("startTime", DbType.String, ParameterDirection.Input, maintenanceTask.StartTime),
                                                       new DatabaseSPParameter("weeklyDayOfWeek", DbType.Int16, ParameterDirection.Input, maintenanceTask.WeeklyDayOfWeek),
                                                       new DatabaseSPParameter("monthlyOption", DbType.Int16, ParameterDirection.Input, maintenanceTask.MonthlyOption),
                                                       new DatabaseSPParameter("monthlyDayOfMonth", DbType.Int16, ParameterDirection.Input, maintenanceTask.MonthlyDayOfMonth),
                                                       new DatabaseSPParameter("monthlyOccurence", DbType.Int16, ParameterDirection.Input, maintenanceTask.MonthlyOccurence),
                                                       new DatabaseSPParameter("monthlyDayOfWeek", DbType.Int16, ParameterDirection.Input, maintenanceTask.MonthlyDayOfWeek),
                                                       new DatabaseSPParameter("lastModifiedUserId", DbType.Int32, ParameterDirection.Input, maintenanceTask.LastModifiedUserId),
                                                       new DatabaseSPParameter("lastModifiedTime", DbType.DateTime, ParameterDirection.Input, maintenanceTask.LastModifiedTime)
                                                   };

            // ExecuteScalar returns the first column of the first row the procedure selects, and
            // that value is what this method returns. Convert.ToInt32 turns a null reference into
            // 0 but throws InvalidCastException for DBNull. A boxed decimal 1 becomes 1.
            var rowAffected = Convert.ToInt32(database.ExecuteScalar("spUpdateMaintenanceProperties", parameters));
            return rowAffected;
        }

        /// <summary>
        /// Read the Maintenance Properties for the specified taskId from the database
        /// </summary>
        /// <param name="taskId">Id to map a scheduled job</param>
        /// <returns>MaintenanceTask instance</returns>
        public MaintenanceTask GetMaintenanceProperties(int taskId)
        {
            // Remains null when no row matches taskId, which callers must check for.
            MaintenanceTask maintenanceTask = null;
            // Logged with the same arguments as in GetScheduleProperties, so the two lookups
            // produce matching Start and End event entries.
            EventLogger.Log(EventLogger.EventLogSource.DataAccess, EventLogEntryType.Information, EventLogger.EventLogCategory.Start, 3004);
            DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
                                                   {
                                                       new DatabaseSPParameter("scheduledTaskId", DbType.Int32, ParameterDirection.Input, taskId)
                                                   };
            using (IDataReader reader = this.database.ExecuteReader("spGetMaintenanceProperties", parameters))
            {
                // Like GetScheduleProperties, each row replaces the previous result, so with
                // several rows only the last one is returned.
                while (reader.Read())
                {
                    maintenanceTask = LoadMaintenance(reader);
                }
            }

            EventLogger.Log(EventLogger.EventLogSource.DataAccess, EventLogEntryType.Information, EventLogger.EventLogCategory.End, 1004, 1000);
            return maintenanceTask;
        }

        /// <summary>
        /// Deletes Maintenance Task on the specified taskId
        /// </summary>
        /// <param name="taskId">Id to map a scheduled job</param>
        public void DeleteMaintenance(int taskId)
        {
            // The parameter is named scheduledTaskId, the same name used for the read in
            // GetMaintenanceProperties.
            DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
                                                   {
                                                       new DatabaseSPParameter("scheduledTaskId", DbType.Int32, ParameterDirection.Input, taskId)
                                                   };
            // Nothing is returned, so a caller cannot tell from this method whether a row was
            // actually removed.
            this.database.ExecuteNonQuery("spDeleteMaintenance", parameters);
        }

        #endregion

        /// <summary>
        /// Loads ScheduledReport Object from IDataReader Object
        /// </summary>
        /// <param name="reader">
        /// IDataReader Instance
        /// </param>
        /// <returns>
        /// ScheduledReport instance
        /// </returns>
        private static ScheduledReport LoadSchedule(IDataRecord reader)
        {
            // Builds the complete schedule from one row. Most numeric columns are unboxed as short
            // and then widened with (int)(short); a stored short 3 becomes int 3. The ID columns
            // are unboxed directly as int. The ReportParameterId column feeds the
            // ReportParamaterID property. Any column missing from the result set makes the reader
            // indexer throw, so spGetScheduleProperties must return every column named here.
            var report = new ScheduledReport
                             {
                                 ScheduledReportID = (int)DatabaseAccessUtility.GetValue(typeof (int), reader["ScheduledReportID"]),
                                 UserID = (int)DatabaseAccessUtility.GetValue(typeof (int), reader["UserID"]),
                                 Frequency = (int)(short)DatabaseAccessUtility.GetValue(typeof (short), reader["Frequency"]),
                                 ReportPeriod = (short)DatabaseAccessUtility.GetValue(typeof (short), reader["ReportPeriod"]),
                                 ReportPeriodCount = (int)(short)DatabaseAccessUtility.GetValue(typeof (short), reader["ReportPeriodCount"]),
                                 StartTime = (string)DatabaseAccessUtility.GetValue(typeof (string), reader["StartTime"]),
                                 PrinterName = (string)DatabaseAccessUtility.GetValue(typeof (string), reader["PrinterName"]),
                                 EmailList = (string)DatabaseAccessUtility.GetValue(typeof (string), reader["EmailList"]),
                                 ExportFormat = (int)(short)DatabaseAccessUtility.GetValue(typeof (short), reader["ExportFormat"]),
                                 PrintNoOfCopies = (short)DatabaseAccessUtility.GetValue(typeof (short), reader["PrintNoOfCopies"]),
                                 WeeklyDayOfWeek = (int)(short)DatabaseAccessUtility.GetValue(typeof (short), reader["WeeklyDayOfWeek"]),
                                 MonthlyOption = (int)(short)DatabaseAccessUtility.GetValue(typeof (short), reader["MonthlyOption"]),
                                 MonthlyDayOfMonth = (int)(short)DatabaseAccessUtility.GetValue(typeof (short), reader["MonthlyDayOfMonth"]),
                                 MonthlyOccurence = (int)(short)DatabaseAccessUtility.GetValue(typeof (short), reader["MonthlyOccurence"]),
                                 MonthlyDayOfWeek = (int)(short)DatabaseAccessUtility.GetValue(typeof (short), reader["MonthlyDayOfWeek"]),
                                 ReportParamaterID = (int)DatabaseAccessUtility.GetValue(typeof (int), reader["ReportParameterId"]),
                                 SavedReportName = (string)DatabaseAccessUtility.GetValue(typeof (string), reader["SavedReportName"]),
                                 DailyIncludesWeekend = (bool)DatabaseAccessUtility.GetValue(typeof (bool), reader["DailyIncludesWeekend"])
                             };
            // The returned object is newly built for each row, so callers of GetScheduleProperties
            // can modify it without affecting other results.
            return report;
        }

        #region Maintenance Methods

        /// <summary>
        /// Shared row mapper for GetMaintenanceTasks and GetMaintenanceProperties. It takes
        /// IDataRecord, so it reads the current row only and never advances the reader. Its
        /// caller's loop controls movement.
        /// </summary>
        private static MaintenanceTask LoadMaintenance(IDataRecord reader)
        {
            // Core schedule fields are always read. TaskType is unboxed as short and then
            // converted to MaintenanceType, and numeric columns use the same (int)(short) widening
            // as LoadSchedule.
            MaintenanceTask task = new MaintenanceTask
            {
                TaskID = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["ScheduledTaskID"]),
                TaskType = (MaintenanceType)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["ScheduledTaskTypeID"]),
                Frequency = (int)(short) DatabaseAccessUtility.GetValue(typeof(short), reader["Frequency"]),
                StartTime = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["StartTime"]),
                WeeklyDayOfWeek = (int)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["WeeklyDayOfWeek"]),
                MonthlyOption = (int)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["MonthlyOption"]),
                MonthlyDayOfMonth = (int)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["MonthlyDayOfMonth"]),
                MonthlyOccurence = (int)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["MonthlyOccurence"]),
                MonthlyDayOfWeek = (int)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["MonthlyDayOfWeek"])
            };

            // The audit fields are assigned only when the indexer returns a non-null object. When
            // skipped, LastModifiedUserId keeps the value MaintenanceTask starts with. The column
            // must still exist in the row, since the indexer itself is evaluated.
            if(reader["LastModifiedUserId"] != null)
            {
               task.LastModifiedUserId  = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["LastModifiedUserId"]);
            }

            // Same rule for LastModifiedTime: it is assigned only when the indexer yields a
            // non-null object, and the value must unbox as DateTime.
            if (reader["LastModifiedTime"] != null)
            {
                task.LastModifiedTime = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["LastModifiedTime"]);
            }

            // The task is a new instance per row. The audit fields are only set when the checks
            // above allow it.
            return task;
        }

        #endregion
    }
}
