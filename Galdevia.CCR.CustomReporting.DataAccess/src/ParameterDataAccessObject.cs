/*
 * Reads and writes saved report parameter sets and last-run records through stored procedures on
 * the database named by one configured connection string. LoadSavedParameterSet runs the lookup
 * procedure and hands each returned row to LoadSavedReportParameters. That method maps columns
 * onto a ReportSavedParameters object, using DatabaseAccessUtility.GetValue to replace nulls with
 * defaults. UpdateReportParameters does the reverse, binding every property as an input parameter,
 * and AddLastRunReports logs one run. In both directions the schedule type decides whether the
 * scheduled-report fields are read or written.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Galdevia.CCR.CustomReporting.DataAccess
{
	/// <summary>
	/// Contains the data access functions for the report manager.
	/// </summary>
	public class ParameterDataAccessObject
	{
	    /// <summary>
	    /// Name of the connection string entry that the Enterprise Library DatabaseFactory looks
	    /// up.
	    /// </summary>
	    private	const string		MAIN_CONNECTION_STRING_NAME = "CallData ConnectionString";
		/// <summary>
		/// Created once per instance and shared by every method. Each call builds its own command
		/// from it.
		/// </summary>
		private	readonly Database	m_database;

	    /// <summary>
	    /// The constructor for the ParameterDataAccessObject.
	    /// </summary>
	    public ParameterDataAccessObject()
		{
			// Resolving the connection here means a missing configuration entry surfaces when the
			// object is created, not on the first query.
			m_database = DatabaseFactory.CreateDatabase(MAIN_CONNECTION_STRING_NAME);
		}

		#region method LoadSavedParameterSet
		/// <summary>
		///  Loads a set of parameters specified by a parameterId.
		///  Only one row should be returned from the database if 
		///  the input is relevant. If not, we just don't populate
		///  the Set and return it as an empty object.
		/// </summary>
		/// <returns></returns>
		/// <param name="reportParameterId">
		///					The Id of the saved parameter set to load.
		///				</param>
		/// <param name="userId">
		///					The Id of the user the parameter set belongs to.
		///				</param>
		public ReportSavedParameters LoadSavedParameterSet(int reportParameterId,int userId)
		{
            // Starting from an empty object means a call with no matching row returns defaults,
            // such as a zero id and empty names, instead of null.
            ReportSavedParameters Set = new ReportSavedParameters();

			DbCommand dbCommand = m_database.GetStoredProcCommand("spGetSavedReportParameters");
			m_database.AddInParameter(dbCommand, "reportParameterId", DbType.Int32, reportParameterId);
			m_database.AddInParameter(dbCommand, "userId", DbType.Int32, userId);
            // The using block closes the reader even if mapping a row throws.
            using (IDataReader reader = m_database.ExecuteReader(dbCommand))
			{
				// Each row replaces Set, so if the procedure returns several rows only the last
				// one is kept.
				while (reader.Read())
				{
                    Set = LoadSavedReportParameters(reader);	
				}
			}				
			
			return Set;
		}
		#endregion method LoadSavedParameterSet

        #region method UpdateReportParameters
        /// <summary>
        /// This method is called to update the existing retport parameter using the
        /// last_modified_date field
        /// </summary>
        /// <param name="updateReportParamObject">Current Report Parameter Property object</param>
        public void UpdateReportParameters(ReportSavedParameters updateReportParamObject)
        {
            DbCommand dbCommand = m_database.GetStoredProcCommand("spUpdateReportParameters");
            m_database.AddInParameter(dbCommand, "reportParameterId", DbType.Int32, updateReportParamObject.ReportParameterId);
            m_database.AddInParameter(dbCommand, "baseReportId", DbType.Int32, updateReportParamObject.ReportId);
            m_database.AddInParameter(dbCommand, "savedReportName", DbType.String, updateReportParamObject.SavedReportName);
            // LastRunDate and NextRunDate are nullable, and their setters store null when given
            // DateTime.MinValue, so a run date that was never set is bound with a null value.
            m_database.AddInParameter(dbCommand, "lastRunDate", DbType.DateTime, updateReportParamObject.LastRunDate);
            m_database.AddInParameter(dbCommand, "nextRundate", DbType.DateTime, updateReportParamObject.NextRunDate);
            m_database.AddInParameter(dbCommand, "lastModifiedDate", DbType.DateTime, updateReportParamObject.LastModifiedDate);
            //Overload the start date as the current day for automatic schedules(no point in running more than once and overloading the DBs)
            if (updateReportParamObject.ReportSchedule == ReportSchedule.Automatic)
            {
                // For an automatic schedule the stored StartDate and EndDate are ignored and both
                // are bound as today at midnight. For example, an update made during the afternoon
                // of any day stores that day's 00:00 for both.
                m_database.AddInParameter(dbCommand, "startDate", DbType.DateTime, System.DateTime.Today);
                m_database.AddInParameter(dbCommand, "endDate", DbType.DateTime, System.DateTime.Today);
            }
            else
            {
                // Any other schedule keeps the dates held on the object.
                m_database.AddInParameter(dbCommand, "startDate", DbType.DateTime, updateReportParamObject.StartDate);
                m_database.AddInParameter(dbCommand, "endDate", DbType.DateTime, updateReportParamObject.EndDate);
            }
            m_database.AddInParameter(dbCommand, "startTime", DbType.String, updateReportParamObject.StartTime);
            m_database.AddInParameter(dbCommand, "endTime", DbType.String, updateReportParamObject.EndTime);
            // Target, Group and Filter are enum properties bound as Int32, which matches how the
            // loader reads them back as int before casting to the enums.
            m_database.AddInParameter(dbCommand, "targetId", DbType.Int32, updateReportParamObject.Target);
            m_database.AddInParameter(dbCommand, "groupId", DbType.Int32, updateReportParamObject.Group);
            m_database.AddInParameter(dbCommand, "filterId", DbType.Int32, updateReportParamObject.Filter);
            m_database.AddInParameter(dbCommand, "userId", DbType.Int32, updateReportParamObject.UserId);
            m_database.AddInParameter(dbCommand, "reportSchedule", DbType.Int32, updateReportParamObject.ReportSchedule);
            m_database.AddInParameter(dbCommand, "includeInternal", DbType.Boolean, updateReportParamObject.IncludeInternal);
            m_database.AddInParameter(dbCommand, "includeSaturdays", DbType.Boolean, updateReportParamObject.IncludeSaturdays);
            m_database.AddInParameter(dbCommand, "includeSundays", DbType.Boolean, updateReportParamObject.IncludeSundays);
            m_database.AddInParameter(dbCommand, "targetValue", DbType.String, updateReportParamObject.TargetValue);
            m_database.AddInParameter(dbCommand, "reportLanguage", DbType.String, updateReportParamObject.ReportLanguage);
            //Populate this field with blank because the old web manager UI stored colors per parameter
            string graphReportOptions = string.Empty;
            // Always empty, because nothing on ReportSavedParameters feeds this parameter.
            m_database.AddInParameter(dbCommand, "graphReportOptions", DbType.String, graphReportOptions);
            m_database.AddInParameter(dbCommand, "asaThreshold", DbType.Int32, updateReportParamObject.ASAThreshold);
            m_database.AddInParameter(dbCommand, "lostCallThreshold", DbType.Int32, updateReportParamObject.LostCallThreshold);
            //Only Populate the Scheduled Values if the scheduled report is automatic else create Nulls
            if (updateReportParamObject.ReportSchedule == ReportSchedule.Automatic)
            {
                // Schedule details come from scheduledReportProperties. The ReportSavedParameters
                // constructor always creates it, so it is not null unless a caller replaced it.
                m_database.AddInParameter(dbCommand, "reportPeriod", DbType.Int16, updateReportParamObject.scheduledReportProperties.ReportPeriod);
                m_database.AddInParameter(dbCommand, "reportPeriodCount", DbType.Int16, updateReportParamObject.scheduledReportProperties.ReportPeriodCount);
                m_database.AddInParameter(dbCommand, "printerName", DbType.String, updateReportParamObject.scheduledReportProperties.PrinterName);
                m_database.AddInParameter(dbCommand, "printNoOfCopies", DbType.Int32, updateReportParamObject.scheduledReportProperties.PrintNoOfCopies);
                m_database.AddInParameter(dbCommand, "emailList", DbType.String, updateReportParamObject.scheduledReportProperties.EmailList);
                m_database.AddInParameter(dbCommand, "exportFormat", DbType.Int16, updateReportParamObject.scheduledReportProperties.ExportFormat);
                m_database.AddInParameter(dbCommand, "includeCurrentDay", DbType.Boolean, updateReportParamObject.scheduledReportProperties.IncludeCurrentDay);
            }
            else
            {
                // For any schedule other than automatic, every scheduled-report parameter is bound
                // with a null value, whatever scheduledReportProperties holds.
                m_database.AddInParameter(dbCommand, "reportPeriod", DbType.Int16, null);
                m_database.AddInParameter(dbCommand, "reportPeriodCount", DbType.Int16, null);
                m_database.AddInParameter(dbCommand, "printerName", DbType.String, null);
                m_database.AddInParameter(dbCommand, "printNoOfCopies", DbType.Int32, null);
                m_database.AddInParameter(dbCommand, "emailList", DbType.String, null);
                m_database.AddInParameter(dbCommand, "exportFormat", DbType.Int16, null);
                m_database.AddInParameter(dbCommand, "includeCurrentDay", DbType.Boolean, null);
            }
            // The threshold parameters carry the MinTalkTime and MaxTalkTime properties. The
            // loader maps the MinTalkThreshold and MaxTalkThreshold columns back to the same
            // properties.
            m_database.AddInParameter(dbCommand, "MinTalkThreshold", DbType.Int32, updateReportParamObject.MinTalkTime);
            m_database.AddInParameter(dbCommand, "MaxTalkThreshold", DbType.Int32, updateReportParamObject.MaxTalkTime);
            m_database.AddInParameter(dbCommand, "customReportName", DbType.String, updateReportParamObject.CustomReportName);

            // The procedure's result is not read; success is signalled only by the absence of an
            // exception.
            m_database.ExecuteNonQuery(dbCommand);
        }
        #endregion method UpdateReportParameters

        #region method AddReports
        /// <summary>
        /// Records one run of a report by passing the fields of a LastRunReport to the
        /// spSaveLastRunReport procedure; nothing is read back.
        /// </summary>
        public void AddLastRunReports(LastRunReport lastRunReport)
        {
            DbCommand dbCommand = m_database.GetStoredProcCommand("spSaveLastRunReport");
            m_database.AddInParameter(dbCommand, "reportName", DbType.String, lastRunReport.ReportName);
            m_database.AddInParameter(dbCommand, "lastRunDate", DbType.DateTime, lastRunReport.LastRunDate);
            // The enum values are cast to the numeric widths the parameters declare: short for the
            // schedule type and int for the task type.
            m_database.AddInParameter(dbCommand, "reportScheduleType", DbType.Int16, (short)lastRunReport.ReportScheduleType);
            m_database.AddInParameter(dbCommand, "successCode", DbType.Int16, lastRunReport.SuccessCode);
            m_database.AddInParameter(dbCommand, "userId", DbType.Int32, lastRunReport.UserID);
            m_database.AddInParameter(dbCommand, "scheduledTaskTypeID", DbType.Int32, (int)lastRunReport.TaskType);
            m_database.ExecuteNonQuery(dbCommand);
        }
        #endregion method AddReports

		#region private static method LoadParameter
		/// <summary>
		/// Populates the given ReportParameter with data from the read data.
		/// Assumes the data has already been read into the command in the
		/// proper order.
		/// </summary>
		/// <param name="reader">The data reader containing the ReportParameter data.</param>
		/// <returns>A populated ReportParameter.</returns>
        private static ReportSavedParameters LoadSavedReportParameters(IDataRecord reader)
		{
            // Maps one data record onto a new ReportSavedParameters. Every column is passed
            // through GetValue, so a null becomes that type's default before the cast.
            ReportSavedParameters ReportSavedParameterObject = new ReportSavedParameters();
            // Each cast unboxes, so the boxed column type must match exactly: an Int32 value for
            // (int) and an Int16 value for (short). Otherwise an InvalidCastException is thrown.
            ReportSavedParameterObject.ReportParameterId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["ReportParameterId"]);
            ReportSavedParameterObject.UserId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["UserId"]);
            // BaseReportId is unboxed as short and then widened to the int ReportId property.
            ReportSavedParameterObject.ReportId = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["BaseReportId"]);
            ReportSavedParameterObject.SavedReportName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["SavedReportName"]);
            // The schedule is read as short and cast to the enum. It must be set before the
            // Automatic check further down, which decides whether the scheduled columns are read.
            ReportSavedParameterObject.ReportSchedule = (ReportSchedule)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["ReportSchedule"]);
            ReportSavedParameterObject.Filter = (ReportFilters)(int)DatabaseAccessUtility.GetValue(typeof(int), reader["FilterId"]);
            ReportSavedParameterObject.Target = (ReportTargets)(int)DatabaseAccessUtility.GetValue(typeof(int), reader["TargetId"]);
            ReportSavedParameterObject.Group = (ReportGroups)(int)DatabaseAccessUtility.GetValue(typeof(int), reader["GroupId"]);
            // A null date column becomes DateTime.MinValue, and StartDate and EndDate keep that
            // value as is.
            ReportSavedParameterObject.StartDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["StartDate"]);
            ReportSavedParameterObject.EndDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["EndDate"]);
            ReportSavedParameterObject.StartTime = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["StartTime"]);
            ReportSavedParameterObject.EndTime = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["EndTime"]);
            ReportSavedParameterObject.LastModifiedDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["LastModifiedDate"]);
            // For NextRunDate and LastRunDate, the property setters turn the MinValue from a null
            // column back into null.
            ReportSavedParameterObject.NextRunDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["NextRunDate"]);
            ReportSavedParameterObject.LastRunDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["LastRunDate"]);
            // A null flag column reads as false.
            ReportSavedParameterObject.IncludeInternal = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["IncludeInternal"]);
            ReportSavedParameterObject.IncludeSaturdays = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["IncludeSaturdays"]);
            ReportSavedParameterObject.IncludeSundays = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["IncludeSundays"]);
            ReportSavedParameterObject.TargetValue = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["TargetValue"]);
            ReportSavedParameterObject.CustomReportName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["CustomReportName"]);
            //This Code is used for trimming the result set of values like 'en        ' and converting it to 'en-US' or 'en'.
            string languageString = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["ReportLanguage"]);
            // GetValue maps a null language column to an empty string, so Trim always receives a
            // string rather than null.
            ReportSavedParameterObject.ReportLanguage = languageString.Trim();

            //The following parameters need to be populated only if the report is Automatic.

            if (ReportSavedParameterObject.ReportSchedule == ReportSchedule.Automatic)
            {
                // Only automatic schedules read these columns. For any other schedule,
                // scheduledReportProperties keeps the defaults from its constructor, such as zero
                // counts and a null printer name and email list.
                ReportSavedParameterObject.scheduledReportProperties.ReportPeriod = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["ReportPeriod"]);
                // ReportPeriodCount is unboxed as short and widened into the int property.
                ReportSavedParameterObject.scheduledReportProperties.ReportPeriodCount = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["ReportPeriodCount"]);
                ReportSavedParameterObject.scheduledReportProperties.PrinterName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["PrinterName"]);
                ReportSavedParameterObject.scheduledReportProperties.EmailList = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["EmailList"]);
                // ExportFormat is likewise read as short and stored in an int property.
                ReportSavedParameterObject.scheduledReportProperties.ExportFormat = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["ExportFormat"]);
                // A DBNull column's ToString is an empty string, so a null copy count skips the
                // assignment and leaves PrintNoOfCopies at its default of 0.
                if(reader["PrintNoOfCopies"].ToString()!=string.Empty)
                {
                    ReportSavedParameterObject.scheduledReportProperties.PrintNoOfCopies = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["PrintNoOfCopies"]);
                }
                // ScheduledReportID is filled only here, on the automatic branch.
                ReportSavedParameterObject.scheduledReportProperties.ScheduledReportID = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["ScheduledReportID"]);
                ReportSavedParameterObject.scheduledReportProperties.IncludeCurrentDay = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["IncludeCurrentDay"]);
            }
            // populate the thresholds
            ReportSavedParameterObject.ASAThreshold = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["ASAThreshold"]);
            // The threshold columns are read for every schedule, and a null threshold becomes 0.
            ReportSavedParameterObject.LostCallThreshold = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["LostCallThreshold"]);
            ReportSavedParameterObject.MaxTalkTime = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["MaxTalkThreshold"]);
            ReportSavedParameterObject.MinTalkTime = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["MinTalkThreshold"]);

			return ReportSavedParameterObject;
		}
		#endregion private static method LoadParameter
	}
}
