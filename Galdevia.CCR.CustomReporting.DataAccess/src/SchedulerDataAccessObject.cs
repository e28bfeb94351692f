/*
 * Reads one scheduled report's settings from the call database. GetScheduleProperties runs the
 * spGetScheduleProperties stored procedure with the report id, and LoadSchedule copies the columns
 * of a returned row into a new ScheduledReport. The Database handle is created once in the
 * constructor from the named connection string and is reused by every call on the instance.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Galdevia.CCR.CustomReporting.DataAccess
{
    /// <summary>
    /// This class contains the methods used to read scheduled reports.
    /// </summary>
    public class SchedulerDataAccessObject
    {
        /// <summary>
        /// Name of the connection entry looked up in configuration; the supervisor and setting
        /// readers use the same name, so they all reach the same database.
        /// </summary>
        private const string MAIN_CONNECTION_STRING_NAME = "CallData ConnectionString";
        private readonly Database m_database;


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <remarks>
        /// Sets the <see cref="Database"/> object to the call database.
        /// </remarks>
        public SchedulerDataAccessObject()
        {
            // Resolved once per instance, so every query made through this object uses the same
            // configured Database.
            m_database = DatabaseFactory.CreateDatabase(MAIN_CONNECTION_STRING_NAME);
        }

        
        /// <summary>
        /// Returns null when the procedure yields no rows, so callers must check the result before
        /// using it.
        /// </summary>
        public ScheduledReport GetScheduleProperties(int scheduledReportId)
        {
            ScheduledReport report = null;
            DbCommand dbCommand = m_database.GetStoredProcCommand("spGetScheduleProperties");
            // The parameter must be added before ExecuteReader runs the command, and its name must
            // match the procedure's parameter.
            m_database.AddInParameter(dbCommand, "scheduledReportId", DbType.Int32, scheduledReportId);

            // The using block disposes the reader even if mapping a row throws.
            using (IDataReader dataReader = m_database.ExecuteReader(dbCommand))
            {
                // Each row overwrites report, so if several rows come back the last one is
                // returned.
                while (dataReader.Read())
                {
                    report = LoadSchedule(dataReader);
                }
            }
            
            return report;
        }


        /// <summary>
        /// Method used to map the database columns (via an <see cref="IDataRecord"/> instance) to the 
        /// data transfer object
        /// </summary>
        /// <param name="reader">Data record from reader</param>
        /// <returns>Populated transfer object</returns>
        private static ScheduledReport LoadSchedule(IDataRecord reader)
        {
            ScheduledReport report = new ScheduledReport();

            // Each value is unboxed with the exact type that is also passed to GetValue; if a
            // column comes back as a different boxed type, such as an int where short is expected,
            // the cast throws InvalidCastException.
            report.ScheduledReportID = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["ScheduledReportID"]);
            report.UserID = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["UserID"]);
            report.Frequency = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["Frequency"]);
            report.ReportPeriod = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["ReportPeriod"]);
            report.ReportPeriodCount = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["ReportPeriodCount"]);
            report.StartTime = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["StartTime"]);
            report.PrinterName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["PrinterName"]);
            report.EmailList = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["EmailList"]);
            report.ExportFormat = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["ExportFormat"]);
            report.PrintNoOfCopies = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["PrintNoOfCopies"]);
            report.WeeklyDayOfWeek = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["WeeklyDayOfWeek"]);
            report.MonthlyOption = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["MonthlyOption"]);
            report.MonthlyDayOfMonth = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["MonthlyDayOfMonth"]);
            report.MonthlyOccurence = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["MonthlyOccurence"]);
            report.MonthlyDayOfWeek = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["MonthlyDayOfWeek"]);
            // The column name ReportParameterId differs from the property name ReportParamaterID,
            // so a rename on either side must keep this mapping in step.
            report.ReportParamaterID = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["ReportParameterId"]);
            report.SavedReportName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["SavedReportName"]);
            report.DailyIncludesWeekend = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["DailyIncludesWeekend"]);            
            
            return report;
        }
    }
}
