/*
 * Wraps the stored-procedure calls that read, create, update and delete saved report parameter
 * sets, fetch the report, target, group and filter lookup data, and record last-run reports, all
 * through one DatabaseAccessBlockManager created per instance. Each public method builds a
 * DatabaseSPParameter array whose names and types must match the procedure, runs it, and returns
 * nothing, an output parameter value, a DataSet or an entity. Saving and updating flatten a
 * ReportSavedParameters entity into parameters. They send nulls for fields that apply only to
 * automatic schedules or to particular report kinds, and pack the graph flags into one
 * comma-separated string. The private LoadSavedReportParameters reverses that mapping under the
 * same conditions when it reads a row, so the conditions and the graph flag order must stay
 * identical across the three methods for a saved set to round-trip.
 */
namespace Galdevia.SBCC.Services.HistoricalReportingService.DataAccess
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using Galdevia.SBCC.DataAccess;
    using Galdevia.SBCC.Services.BusinessLogic.Entities;
    using Galdevia.SBCC.Core;
    using Galdevia.SBCC.Diagnostics;

    /// <summary>
    /// Object used to encapsulate the SP calls responsible for loading, saving, updating and deleting report parameters.
    /// </summary>
    public sealed class ParameterDataAccessObject
    {
        /// <summary>Reference to the database utility object. This object will be used to execute
        /// SP's against the database.</summary>
        private readonly DatabaseAccessBlockManager database;

        /// <summary>
        /// Object Constructor
        /// </summary>
        public ParameterDataAccessObject()
        {
            // Every method on this instance runs its procedures through this one manager, built
            // from the fixed connection name; a second ParameterDataAccessObject builds its own
            // manager rather than sharing this one.
            this.database = new DatabaseAccessBlockManager("CallData ConnectionString");
        }        
                
        /// <summary>
        ///     Main method responsible for loading a saved report parameter set.
        /// </summary>
        /// <param name="reportParameterId">
        ///     Report parameter id.          
        /// </param>
        /// <param name="userId">
        ///     Current user id.
        /// </param>
        /// <returns>
        ///     Saved report parameter entity.
        /// </returns>
        public ReportSavedParameters LoadSavedParameterSet(int reportParameterId, int userId)
        {
            // Starts as an empty entity, so a procedure that returns no rows yields this default
            // object rather than null; callers cannot tell "not found" from an empty set by a null
            // check.
            ReportSavedParameters reportParameterList = new ReportSavedParameters();
            // The parameter names and Int32 types must match the declarations of
            // spGetSavedReportParameters; the user id is sent alongside the set id for the
            // procedure to use.
            DatabaseSPParameter[] dbParam = new DatabaseSPParameter[2]
            {
                new DatabaseSPParameter("reportParameterId", DbType.Int32, ParameterDirection.Input, reportParameterId),
                new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId)
            };
            
            // The using block disposes the reader, and with it the open result, even if mapping a
            // row throws.
            using (IDataReader reader = this.database.ExecuteReader("spGetSavedReportParameters", dbParam))
            {
                // Each row read replaces the previous entity, so if the procedure returns several
                // rows only the last one is kept; for example, two rows for ids 7 and 9 leave the
                // entity for 9.
                while (reader.Read())
                {
                    // All column-to-property mapping, including the schedule- and
                    // report-kind-dependent columns, lives in LoadSavedReportParameters below.
                    reportParameterList = LoadSavedReportParameters(reader);
                }
            }

            return reportParameterList;
        }             

        /// <summary>
        /// Gets the dataset of report parameters.
        /// </summary>
        /// <param name="reportId">Indicates the type of report</param>
        /// <returns>Returns parameter dataset.</returns>
        public ReportParameters LoadStandardParameterDataset(int reportId)
        {
            // This entity supplies the target table names used below, and the procedure's result
            // tables are merged into it.
            ReportParameters reportParameterList = new ReportParameters();
            // A start entry is written before the call and a completion entry after it; if the
            // procedure or the table renaming throws, only the start entry is logged.
            EventLogger.Log(EventLogger.EventLogSource.SBCCDataAccess, EventLogEntryType.Information,
                EventLogger.EventLogCategory.DataAccessLayer, (int)EventLogEntryID.SuccessSPStarted);
            
            // create objects and addd parameter to pass spName and parameter
            DatabaseSPParameter[] dbParam = new DatabaseSPParameter[]
            {                
                new DatabaseSPParameter("reportId", DbType.Int32, ParameterDirection.Input, reportId)
            };

            // The procedure is expected to return at least four result sets in this fixed order:
            // reports, targets, groups, filters; fewer tables make the indexing below throw.
            DataSet dataSet = this.database.ExecuteDataSet("spGetReportParameters", dbParam);          

            // Renaming each result table to the name of the matching table in the entity lets
            // Merge pair the tables by name instead of adding them as new, unrelated tables;
            // swapping any two of these lines would load data into the wrong table.
            dataSet.Tables[0].TableName = reportParameterList.Reports.TableName;
            dataSet.Tables[1].TableName = reportParameterList.ReportTargets.TableName;
            dataSet.Tables[2].TableName = reportParameterList.ReportGroups.TableName;
            dataSet.Tables[3].TableName = reportParameterList.ReportFilters.TableName;

            // Merge copies the renamed tables' rows into the entity's own tables, so the returned
            // object carries the lookup data in its typed tables.
            reportParameterList.Merge(dataSet);

            // The completion entry uses the application lifecycle category and passes two event
            // ids, unlike the start entry, which uses the data access layer category and one id.
            EventLogger.Log(EventLogger.EventLogSource.SBCCDataAccess, EventLogEntryType.Information,
                EventLogger.EventLogCategory.ApplicationLifecycle,
                (int)EventLogEntryID.SuccessSPComplete, (int)EventLogEntryID.SuccessAppStarted);
            // The same merged entity is returned; nothing is cached between calls, so each call
            // runs the procedure again.
            return reportParameterList;
        }

        /// <summary>
        /// Gets the report parameters.
        /// </summary>
        /// <param name="reportId">The report id.</param>
        /// <returns>Returns DataSet containing report parameter</returns>
        public DataSet GetReportParameters(int reportId)
        {
            // The parameter is named reportID here, matching what spGetStandardReportParameters
            // expects; names are per procedure, so they are not interchangeable with the reportId
            // used above.
            DatabaseSPParameter[] dbParam = new DatabaseSPParameter[]
            {
                new DatabaseSPParameter("reportID", DbType.Int32, ParameterDirection.Input, reportId)
            };

            // Unlike LoadStandardParameterDataset, the DataSet is returned raw, with whatever
            // table names and order the procedure produces, and with no logging.
            DataSet reportParameterDataSet = this.database.ExecuteDataSet("spGetStandardReportParameters", dbParam);

            return reportParameterDataSet;
        }

        /// <summary>
        ///     Method responsible for saving newly saved report parameter sets.
        /// </summary>
        /// <param name="saveReportParamObject">
        ///     A report parameter object.
        /// </param>
        /// <returns>
        ///     The id of the saved report parameter set.
        /// </returns>
        public int SaveReportParameters(ReportSavedParameters saveReportParamObject)
        {
            // Slots are filled by index rather than in declaration order; every one of the 34
            // slots, 0 to 33, is assigned on each path through the method, with slot 32 as the
            // output and slot 33 as includeCurrentDay, so adding a parameter means growing the
            // array and filling the new slot in every branch.
            DatabaseSPParameter[] dbParam = new DatabaseSPParameter[34];
            dbParam[0] = new DatabaseSPParameter("baseReportId", DbType.Int32, ParameterDirection.Input, saveReportParamObject.ReportId);
            dbParam[1] = new DatabaseSPParameter("savedReportName", DbType.String, ParameterDirection.Input, saveReportParamObject.SavedReportName);
            dbParam[2] = new DatabaseSPParameter("lastRunDate", DbType.DateTime, ParameterDirection.Input, saveReportParamObject.LastRunDate);
            dbParam[3] = new DatabaseSPParameter("nextRundate", DbType.DateTime, ParameterDirection.Input, saveReportParamObject.NextRunDate);
            dbParam[4] = new DatabaseSPParameter("lastModifiedDate", DbType.DateTime, ParameterDirection.Input, saveReportParamObject.LastModifiedDate);
            
            // For automatically scheduled reports the stored start and end dates are both set to
            // today, and the entity's own StartDate and EndDate are ignored; the period fields
            // below describe the range for such reports instead.
            if (saveReportParamObject.ReportSchedule == ReportSchedule.Automatic)
            {
                dbParam[5] = new DatabaseSPParameter("startDate", DbType.DateTime, ParameterDirection.Input, DateTime.Today);
                dbParam[6] = new DatabaseSPParameter("endDate", DbType.DateTime, ParameterDirection.Input, DateTime.Today);
            }
            else
            {
                // Manual and other non-automatic schedules keep the dates chosen on the entity.
                dbParam[5] = new DatabaseSPParameter("startDate", DbType.DateTime, ParameterDirection.Input, saveReportParamObject.StartDate);
                dbParam[6] = new DatabaseSPParameter("endDate", DbType.DateTime, ParameterDirection.Input, saveReportParamObject.EndDate);
            }  
            // Start and end times are passed as strings, exactly as held on the entity, with no
            // parsing here.
            dbParam[7] = new DatabaseSPParameter("startTime", DbType.String, ParameterDirection.Input, saveReportParamObject.StartTime);
            dbParam[8] = new DatabaseSPParameter("endTime", DbType.String, ParameterDirection.Input, saveReportParamObject.EndTime);
            dbParam[9] = new DatabaseSPParameter("targetId", DbType.Int32, ParameterDirection.Input, saveReportParamObject.Target);
            dbParam[10] = new DatabaseSPParameter("groupId", DbType.Int32, ParameterDirection.Input, saveReportParamObject.Group);
            dbParam[11] = new DatabaseSPParameter("filterId", DbType.Int32, ParameterDirection.Input, saveReportParamObject.Filter);
            dbParam[12] = new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, saveReportParamObject.UserId);
            // The schedule enum is passed as the boxed enum value under DbType.Int32; its numeric
            // value is what the procedure stores and what LoadSavedReportParameters later reads
            // back as a short.
            dbParam[13] = new DatabaseSPParameter("reportSchedule", DbType.Int32, ParameterDirection.Input, saveReportParamObject.ReportSchedule);
            dbParam[14] = new DatabaseSPParameter("includeInternal", DbType.Boolean, ParameterDirection.Input, saveReportParamObject.IncludeInternal);
            dbParam[15] = new DatabaseSPParameter("includeSaturdays", DbType.Boolean, ParameterDirection.Input, saveReportParamObject.IncludeSaturdays);
            dbParam[16] = new DatabaseSPParameter("includeSundays", DbType.Boolean, ParameterDirection.Input, saveReportParamObject.IncludeSundays);
            dbParam[17] = new DatabaseSPParameter("targetValue", DbType.String, ParameterDirection.Input, saveReportParamObject.TargetValue);
            dbParam[18] = new DatabaseSPParameter("reportLanguage", DbType.String, ParameterDirection.Input, saveReportParamObject.ReportLanguage);
            // The scheduled-report properties are read only for automatic schedules, so
            // scheduledReportProperties is touched only in that branch; for other schedules every
            // one of these columns, including includeCurrentDay in slot 33, is sent as null.
            if (saveReportParamObject.ReportSchedule == ReportSchedule.Automatic)
            {
                dbParam[19] = new DatabaseSPParameter("reportPeriod", DbType.Int32, ParameterDirection.Input, saveReportParamObject.scheduledReportProperties.ReportPeriod);
                dbParam[20] = new DatabaseSPParameter("reportPeriodCount", DbType.Int32, ParameterDirection.Input, saveReportParamObject.scheduledReportProperties.ReportPeriodCount);
                dbParam[21] = new DatabaseSPParameter("printerName", DbType.String, ParameterDirection.Input, saveReportParamObject.scheduledReportProperties.PrinterName);
                dbParam[22] = new DatabaseSPParameter("printNoOfCopies", DbType.Int32, ParameterDirection.Input, saveReportParamObject.scheduledReportProperties.PrintNoOfCopies);
                dbParam[23] = new DatabaseSPParameter("emailList", DbType.String, ParameterDirection.Input, saveReportParamObject.scheduledReportProperties.EmailList);
                dbParam[24] = new DatabaseSPParameter("exportFormat", DbType.Int32, ParameterDirection.Input, saveReportParamObject.scheduledReportProperties.ExportFormat);
                dbParam[33] = new DatabaseSPParameter("includeCurrentDay", DbType.Boolean, ParameterDirection.Input, saveReportParamObject.scheduledReportProperties.IncludeCurrentDay);
            }
            else
            {
                // Null values here let the procedure store empty scheduling columns for
                // non-automatic sets, which is why LoadSavedReportParameters reads them only for
                // automatic ones.
                dbParam[19] = new DatabaseSPParameter("reportPeriod", DbType.Int32, ParameterDirection.Input, null);
                dbParam[20] = new DatabaseSPParameter("reportPeriodCount", DbType.Int32, ParameterDirection.Input, null);
                dbParam[21] = new DatabaseSPParameter("printerName", DbType.String, ParameterDirection.Input, null);
                dbParam[22] = new DatabaseSPParameter("printNoOfCopies", DbType.Int32, ParameterDirection.Input, null);
                dbParam[23] = new DatabaseSPParameter("emailList", DbType.String, ParameterDirection.Input, null);
                dbParam[24] = new DatabaseSPParameter("exportFormat", DbType.Int32, ParameterDirection.Input, null);
                dbParam[33] = new DatabaseSPParameter("includeCurrentDay", DbType.Boolean, ParameterDirection.Input, null);
            }

            // Non-graph reports store an empty string, not null, for the graph options.
            string graphReportOption = string.Empty;

            // Only the graph report packs its nine bar-graph flags; the order here is the order
            // LoadSavedReportParameters decodes by position, so the two must change together.
            if (saveReportParamObject.ReportId == (int)Reports.GraphReport)
            {
                // Convert.ToInt16 turns each flag into 1 or 0, so with flags true, false, true,
                // false, false, true, true, false, true the stored string is "1,0,1,0,0,1,1,0,1";
                // the first value uses ToString and the rest are appended with a leading comma.
                graphReportOption = Convert.ToInt16(saveReportParamObject.CsrBusyBarGraph).ToString();
                graphReportOption += "," + Convert.ToInt16(saveReportParamObject.AsaBarGraph);
                graphReportOption += "," + Convert.ToInt16(saveReportParamObject.GosBarGraph);
                graphReportOption += "," + Convert.ToInt16(saveReportParamObject.LostCallsBarGraph);
                graphReportOption += "," + Convert.ToInt16(saveReportParamObject.TrunkCapacityBarGraph);
                graphReportOption += "," + Convert.ToInt16(saveReportParamObject.CallsWaitingBarGraph);
                graphReportOption += "," + Convert.ToInt16(saveReportParamObject.CsrAvailabilityBarGraph);
                graphReportOption += "," + Convert.ToInt16(saveReportParamObject.AbandonCallsBarGraph);
                graphReportOption += "," + Convert.ToInt16(saveReportParamObject.AnsweredCallsBarGraph);
            }

            // Slot 25 is filled on every path, with either the packed flags or the empty string.
            dbParam[25] = new DatabaseSPParameter("graphReportOptions", DbType.String, ParameterDirection.Input, graphReportOption);

            // store thresholds only for the reports that use them
            if (saveReportParamObject.ReportId == (int)Reports.GraphReport ||
                saveReportParamObject.ReportId == (int)Reports.QueueDetailReport ||
                saveReportParamObject.ReportId == (int)Reports.CallDetailReport ||
                saveReportParamObject.ReportId == (int)Reports.Summary)
            {
                // The answer-speed and lost-call thresholds are stored for the graph, queue
                // detail, call detail and summary reports; every other report kind sends null, and
                // the loader reads these columns back only for the same four kinds.
                dbParam[26] = new DatabaseSPParameter("asaThreshold", DbType.Int32, ParameterDirection.Input, (saveReportParamObject.ASAThreshold));
                dbParam[27] = new DatabaseSPParameter("lostCallThreshold", DbType.Int32, ParameterDirection.Input, (saveReportParamObject.LostCallThreshold));
            }
            else
            {
                dbParam[26] = new DatabaseSPParameter("asaThreshold", DbType.Int32, ParameterDirection.Input, null);
                dbParam[27] = new DatabaseSPParameter("lostCallThreshold", DbType.Int32, ParameterDirection.Input, null);
            }

            // Talk-time thresholds apply to just two report kinds, a subset of the four above.
            if (saveReportParamObject.ReportId == (int)Reports.CallDetailReport || saveReportParamObject.ReportId == (int)Reports.Summary)
            {
                // The entity's MinTalkTime and MaxTalkTime map to the MinTalkThreshold and
                // MaxTalkThreshold parameters; LoadSavedReportParameters maps the same column
                // names back.
                dbParam[28] = new DatabaseSPParameter("MinTalkThreshold", DbType.Int32, ParameterDirection.Input, (saveReportParamObject.MinTalkTime));
                dbParam[29] = new DatabaseSPParameter("MaxTalkThreshold", DbType.Int32, ParameterDirection.Input, (saveReportParamObject.MaxTalkTime));
            }
            else
            {
                dbParam[28] = new DatabaseSPParameter("MinTalkThreshold", DbType.Int32, ParameterDirection.Input, null);
                dbParam[29] = new DatabaseSPParameter("MaxTalkThreshold", DbType.Int32, ParameterDirection.Input, null);
            }

            // The custom name and original user id are sent whatever the report kind or schedule.
            dbParam[30] = new DatabaseSPParameter("customReportName", DbType.String, ParameterDirection.Input, saveReportParamObject.CustomReportName);
            // The original user id is sent only on save; the update call below has no matching
            // parameter, so an update cannot change it.
            dbParam[31] = new DatabaseSPParameter("originalUserId", DbType.Int32, ParameterDirection.Input, saveReportParamObject.OriginalUserId);
            // output parameter
            dbParam[32] = new DatabaseSPParameter("reportParameterId", DbType.Int32, ParameterDirection.Output, 0);
            // ExecuteNonQuery runs the insert; the output value is only available after this call
            // returns.
            this.database.ExecuteNonQuery("spSaveReportParameters", dbParam);

            // The new id is read from slot 32 and converted to int, so a caller can pass it
            // straight to LoadSavedParameterSet or DeleteSavedReport.
            return Convert.ToInt32(dbParam[32].Value);
        }

        /// <summary>
        /// Responsible for updating report paramater.
        /// </summary>
        /// <param name="updateReportParamObject">An object containing report parameters.</param>
        public void UpdateReportParameters(ReportSavedParameters updateReportParamObject)
        {
            // The update uses 33 slots instead of 34 because there is no output id and no
            // originalUserId, and the indexes are shifted by one from the save layout, since
            // reportParameterId takes slot 0; slots 0 to 32 are all filled on every path.
            DatabaseSPParameter[] dbParam = new DatabaseSPParameter[33];
            // The existing set's id identifies which row the procedure updates; the remaining
            // values replace the stored ones.
            dbParam[0] = new DatabaseSPParameter("reportParameterId", DbType.Int32, ParameterDirection.Input, updateReportParamObject.ReportParameterId);
            dbParam[1] = new DatabaseSPParameter("baseReportId", DbType.Int32, ParameterDirection.Input, updateReportParamObject.ReportId);
            dbParam[2] = new DatabaseSPParameter("savedReportName", DbType.String, ParameterDirection.Input, updateReportParamObject.SavedReportName);
            dbParam[3] = new DatabaseSPParameter("lastRunDate", DbType.DateTime, ParameterDirection.Input, updateReportParamObject.LastRunDate);
            dbParam[4] = new DatabaseSPParameter("nextRundate", DbType.DateTime, ParameterDirection.Input, updateReportParamObject.NextRunDate);
            dbParam[5] = new DatabaseSPParameter("lastModifiedDate", DbType.DateTime, ParameterDirection.Input, updateReportParamObject.LastModifiedDate);
            // Same rule as on save: automatic schedules store today's date as both start and end
            // date.
            if (updateReportParamObject.ReportSchedule == ReportSchedule.Automatic)
            {
                dbParam[6] = new DatabaseSPParameter("startDate", DbType.DateTime, ParameterDirection.Input, DateTime.Today);
                dbParam[7] = new DatabaseSPParameter("endDate", DbType.DateTime, ParameterDirection.Input, DateTime.Today);
            }
            else
            {
                dbParam[6] = new DatabaseSPParameter("startDate", DbType.DateTime, ParameterDirection.Input, updateReportParamObject.StartDate);
                dbParam[7] = new DatabaseSPParameter("endDate", DbType.DateTime, ParameterDirection.Input, updateReportParamObject.EndDate);
            }
            dbParam[8] = new DatabaseSPParameter("startTime", DbType.String, ParameterDirection.Input, updateReportParamObject.StartTime);
            dbParam[9] = new DatabaseSPParameter("endTime", DbType.String, ParameterDirection.Input, updateReportParamObject.EndTime);
            dbParam[10] = new DatabaseSPParameter("targetId", DbType.Int32, ParameterDirection.Input, updateReportParamObject.Target);
            dbParam[11] = new DatabaseSPParameter("groupId", DbType.Int32, ParameterDirection.Input, updateReportParamObject.Group);
            dbParam[12] = new DatabaseSPParameter("filterId", DbType.Int32, ParameterDirection.Input, updateReportParamObject.Filter);
            dbParam[13] = new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, updateReportParamObject.UserId);
            dbParam[14] = new DatabaseSPParameter("reportSchedule", DbType.Int32, ParameterDirection.Input, updateReportParamObject.ReportSchedule);
            dbParam[15] = new DatabaseSPParameter("includeInternal", DbType.Boolean, ParameterDirection.Input, updateReportParamObject.IncludeInternal);
            dbParam[16] = new DatabaseSPParameter("includeSaturdays", DbType.Boolean, ParameterDirection.Input, updateReportParamObject.IncludeSaturdays);
            dbParam[17] = new DatabaseSPParameter("includeSundays", DbType.Boolean, ParameterDirection.Input, updateReportParamObject.IncludeSundays);
            dbParam[18] = new DatabaseSPParameter("targetValue", DbType.String, ParameterDirection.Input, updateReportParamObject.TargetValue);
            dbParam[19] = new DatabaseSPParameter("reportLanguage", DbType.String, ParameterDirection.Input, updateReportParamObject.ReportLanguage);

            // The graph options are packed in the same nine-flag order and format as on save, so a
            // set written by either method loads the same way.
            string graphReportOption = string.Empty;
            if (updateReportParamObject.ReportId == (int)Reports.GraphReport)
            {
                graphReportOption = Convert.ToInt16(updateReportParamObject.CsrBusyBarGraph).ToString();
                graphReportOption += "," + Convert.ToInt16(updateReportParamObject.AsaBarGraph);
                graphReportOption += "," + Convert.ToInt16(updateReportParamObject.GosBarGraph);
                graphReportOption += "," + Convert.ToInt16(updateReportParamObject.LostCallsBarGraph);
                graphReportOption += "," + Convert.ToInt16(updateReportParamObject.TrunkCapacityBarGraph);
                graphReportOption += "," + Convert.ToInt16(updateReportParamObject.CallsWaitingBarGraph);
                graphReportOption += "," + Convert.ToInt16(updateReportParamObject.CsrAvailabilityBarGraph);
                graphReportOption += "," + Convert.ToInt16(updateReportParamObject.AbandonCallsBarGraph);
                graphReportOption += "," + Convert.ToInt16(updateReportParamObject.AnsweredCallsBarGraph);
            }

            dbParam[20] = new DatabaseSPParameter("graphReportOptions", DbType.String, ParameterDirection.Input, graphReportOption);

            // store thresholds only for the reports that use them
            if (updateReportParamObject.ReportId == (int)Reports.GraphReport ||
                updateReportParamObject.ReportId == (int)Reports.QueueDetailReport ||
                updateReportParamObject.ReportId == (int)Reports.CallDetailReport ||
                updateReportParamObject.ReportId == (int)Reports.Summary)
            {
                dbParam[21] = new DatabaseSPParameter("asaThreshold", DbType.Int32, ParameterDirection.Input, (updateReportParamObject.ASAThreshold));
                dbParam[22] = new DatabaseSPParameter("lostCallThreshold", DbType.Int32, ParameterDirection.Input, (updateReportParamObject.LostCallThreshold));
            }
            else
            {
                dbParam[21] = new DatabaseSPParameter("asaThreshold", DbType.Int32, ParameterDirection.Input, null);
                dbParam[22] = new DatabaseSPParameter("lostCallThreshold", DbType.Int32, ParameterDirection.Input, null);
            }

            // Scheduling properties again apply only to automatic schedules; here the period,
            // period count and export format are declared as Int16.
            if (updateReportParamObject.ReportSchedule == ReportSchedule.Automatic)
            {
                dbParam[23] = new DatabaseSPParameter("reportPeriod", DbType.Int16, ParameterDirection.Input, updateReportParamObject.scheduledReportProperties.ReportPeriod);
                dbParam[24] = new DatabaseSPParameter("reportPeriodCount", DbType.Int16, ParameterDirection.Input, updateReportParamObject.scheduledReportProperties.ReportPeriodCount);
                dbParam[25] = new DatabaseSPParameter("printerName", DbType.String, ParameterDirection.Input, updateReportParamObject.scheduledReportProperties.PrinterName);
                dbParam[26] = new DatabaseSPParameter("printNoOfCopies", DbType.Int32, ParameterDirection.Input, updateReportParamObject.scheduledReportProperties.PrintNoOfCopies);
                dbParam[27] = new DatabaseSPParameter("emailList", DbType.String, ParameterDirection.Input, updateReportParamObject.scheduledReportProperties.EmailList);
                dbParam[28] = new DatabaseSPParameter("exportFormat", DbType.Int16, ParameterDirection.Input, updateReportParamObject.scheduledReportProperties.ExportFormat);
                // includeCurrentDay takes slot 32, the last slot, and is filled in both branches.
                dbParam[32] = new DatabaseSPParameter("includeCurrentDay", DbType.Boolean, ParameterDirection.Input, updateReportParamObject.scheduledReportProperties.IncludeCurrentDay);
            }
            else
            {
                // Nulls clear the scheduling columns when a set is no longer automatic.
                dbParam[23] = new DatabaseSPParameter("reportPeriod", DbType.Int16, ParameterDirection.Input, null);
                dbParam[24] = new DatabaseSPParameter("reportPeriodCount", DbType.Int16, ParameterDirection.Input, null);
                dbParam[25] = new DatabaseSPParameter("printerName", DbType.String, ParameterDirection.Input, null);
                dbParam[26] = new DatabaseSPParameter("printNoOfCopies", DbType.Int32, ParameterDirection.Input, null);
                dbParam[27] = new DatabaseSPParameter("emailList", DbType.String, ParameterDirection.Input, null);
                dbParam[28] = new DatabaseSPParameter("exportFormat", DbType.Int16, ParameterDirection.Input, null);
                dbParam[32] = new DatabaseSPParameter("includeCurrentDay", DbType.Boolean, ParameterDirection.Input, null);
            }

            // Talk-time thresholds are kept only for the call detail and summary reports, as on
            // save.
            if (updateReportParamObject.ReportId == (int)Reports.CallDetailReport || updateReportParamObject.ReportId == (int)Reports.Summary)
            {
                dbParam[29] = new DatabaseSPParameter("MinTalkThreshold", DbType.Int32, ParameterDirection.Input, (updateReportParamObject.MinTalkTime));
                dbParam[30] = new DatabaseSPParameter("MaxTalkThreshold", DbType.Int32, ParameterDirection.Input, (updateReportParamObject.MaxTalkTime));
            }
            else
            {
                dbParam[29] = new DatabaseSPParameter("MinTalkThreshold", DbType.Int32, ParameterDirection.Input, null);
                dbParam[30] = new DatabaseSPParameter("MaxTalkThreshold", DbType.Int32, ParameterDirection.Input, null);
            }

            // The custom report name is sent for every report kind.
            dbParam[31] = new DatabaseSPParameter("customReportName", DbType.String, ParameterDirection.Input, updateReportParamObject.CustomReportName);
            // No output parameter is read, so the method gives no sign of whether a row matched
            // the id; any failure surfaces only as an exception from the manager.
            this.database.ExecuteNonQuery("spUpdateReportParameters", dbParam);
        }

        /// <summary>
        /// Responsible for adding the last run report.
        /// </summary>
        /// <param name="lastRunReport">An object containing last report parameters.</param>
        public void AddLastRunReports(LastRunReport lastRunReport)
        {
            // Enum fields are cast explicitly to short or int so the boxed values match the
            // declared Int16 and Int32 parameter types.
            DatabaseSPParameter[] dbParam = new DatabaseSPParameter[]
            {
                new DatabaseSPParameter("reportName", DbType.String, ParameterDirection.Input, lastRunReport.ReportName),
                new DatabaseSPParameter("lastRunDate", DbType.DateTime, ParameterDirection.Input, lastRunReport.LastRunDate),
                new DatabaseSPParameter("reportScheduleType", DbType.Int16, ParameterDirection.Input, (short)lastRunReport.ReportScheduleType),                
                new DatabaseSPParameter("successCode", DbType.Int16, ParameterDirection.Input, (short)lastRunReport.SuccessCode),
                new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, lastRunReport.UserID),
                new DatabaseSPParameter("scheduledTaskTypeID", DbType.Int32, ParameterDirection.Input, (int)lastRunReport.TaskType)
            };

            // Each call adds one last-run record through the procedure; nothing is returned to the
            // caller.
            this.database.ExecuteNonQuery("spSaveLastRunReport", dbParam);
        }

        /// <summary>
        ///     Method responsible for the saved report paramater deletion.
        /// </summary>
        /// <param name="reportParameterId">
        ///     An integer value specifing the saved report parameter Id.
        /// </param>
        /// <param name="userId">
        ///     An integer value specifying the user account id that has saved the parameter.
        /// </param>
        /// <returns>
        ///     The scheduled report id returned by the stored procedure.
        /// </returns>
        public int DeleteSavedReport(int reportParameterId, int userId)
        {                             
            // The third slot is an output parameter that the procedure fills with a scheduled
            // report id, starting at 0.
            DatabaseSPParameter[] dbParam = new DatabaseSPParameter[3]
            {
                new DatabaseSPParameter("reportParameterId", DbType.Int32, ParameterDirection.Input, reportParameterId),
                new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId),
                new DatabaseSPParameter("scheduleReportId", DbType.Int32, ParameterDirection.Output, 0)
            };

            // The procedure receives both the set id and the user id, so the ownership rule for
            // deletion is applied by the procedure, not here.
            this.database.ExecuteNonQuery("spDeleteSavedReport", dbParam);

            // The scheduled report id is read from the output slot after execution and returned so
            // the caller can act on the schedule tied to the deleted set.
            return Convert.ToInt32(dbParam[2].Value);
        }

        /// <summary>
        ///     Responsible for loading all the saved report parameters for all report types.
        /// </summary>
        /// <param name="reader">
        ///     Data reader object.
        /// </param>
        /// <returns>'ReportSavedParameters' entity object.</returns>
        private static ReportSavedParameters LoadSavedReportParameters(IDataRecord reader)
        {
            // Builds a fresh entity per row; only the current row of the reader is read, and the
            // caller owns advancing it.
            ReportSavedParameters reportParametersobject = new ReportSavedParameters();
            // Each value goes through DatabaseAccessUtility.GetValue with the target type and is
            // then unboxed, so the boxed type it returns must match the cast exactly, or the cast
            // throws InvalidCastException.
            reportParametersobject.ReportParameterId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["ReportParameterId"]);
            reportParametersobject.UserId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["UserId"]);
            // BaseReportId is unboxed as a short and then assigned to ReportId, which the later
            // comparisons check against the Reports enum values cast to int.
            reportParametersobject.ReportId = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["BaseReportId"]);
            reportParametersobject.SavedReportName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["SavedReportName"]);
            // The schedule is unboxed as a short first and then converted to the enum, since an
            // enum cannot be unboxed directly from a boxed short.
            reportParametersobject.ReportSchedule = (ReportSchedule)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["ReportSchedule"]);
            reportParametersobject.Filter = (ReportFilters)DatabaseAccessUtility.GetValue(typeof(int), reader["FilterId"]);
            reportParametersobject.Target = (ReportTargets)DatabaseAccessUtility.GetValue(typeof(int), reader["TargetId"]);
            reportParametersobject.Group = (ReportGroups)DatabaseAccessUtility.GetValue(typeof(int), reader["GroupId"]);
            reportParametersobject.StartDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["StartDate"]);
            reportParametersobject.EndDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["EndDate"]);
            reportParametersobject.StartTime = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["StartTime"]);
            reportParametersobject.EndTime = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["EndTime"]);
            reportParametersobject.LastModifiedDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["LastModifiedDate"]);
            // The nullable casts accept a null result from GetValue for these two dates, which a
            // plain DateTime cast, as used for StartDate and EndDate, would not.
            reportParametersobject.NextRunDate = (DateTime?)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["NextRunDate"]);
            reportParametersobject.LastRunDate = (DateTime?)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["LastRunDate"]);
            reportParametersobject.IncludeInternal = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["IncludeInternal"]);
            reportParametersobject.IncludeSaturdays = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["IncludeSaturdays"]);
            reportParametersobject.IncludeSundays = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["IncludeSundays"]);
            reportParametersobject.TargetValue = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["TargetValue"]);
            reportParametersobject.CustomReportName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["CustomReportName"]);
            // trimming string so that Japanese Office version dropdown shows correct option in the saved parameter dialog.
            string lang = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["ReportLanguage"]);
            // Trim is called on the value directly, so this assumes the ReportLanguage column
            // yields a non-null string.
            reportParametersobject.ReportLanguage = lang.Trim();

            // Scheduling columns are read only for automatic sets, matching the save and update
            // methods that write nulls for every other schedule; for other sets
            // scheduledReportProperties keeps its defaults.
            if (reportParametersobject.ReportSchedule == ReportSchedule.Automatic)
            {
                reportParametersobject.scheduledReportProperties.IncludeCurrentDay = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["IncludeCurrentDay"]);
                reportParametersobject.scheduledReportProperties.ReportPeriod = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["ReportPeriod"]);
                // The period count and export format are unboxed as short and then widened to int
                // for the entity.
                reportParametersobject.scheduledReportProperties.ReportPeriodCount = (int)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["ReportPeriodCount"]);
                reportParametersobject.scheduledReportProperties.PrinterName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["PrinterName"]);
                reportParametersobject.scheduledReportProperties.EmailList = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["EmailList"]);
                reportParametersobject.scheduledReportProperties.ExportFormat = (int)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["ExportFormat"]);
                // A database NULL reaches the reader as DBNull, whose string form is empty, so a
                // NULL copy count skips the assignment and leaves the property at its default
                // instead of failing the short unbox.
                if (reader["PrintNoOfCopies"].ToString() != string.Empty)
                {
                    reportParametersobject.scheduledReportProperties.PrintNoOfCopies = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["PrintNoOfCopies"]);
                }
                // The scheduled report id is read only here; the save and update methods never
                // send it.
                reportParametersobject.scheduledReportProperties.ScheduledReportID = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["ScheduledReportID"]);
            }

            // Graph flags are decoded only for the graph report, the only kind for which they are
            // packed.
            if (reportParametersobject.ReportId == (int)Reports.GraphReport)
            {
                string graphOptions = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["GraphReportOptions"]);
                // Splitting on commas gives one entry per flag in the order they were packed;
                // "1,0,1" yields three entries.
                var graphOption = graphOptions.Split(',');
                // The counter is the position in the split array and selects which flag the
                // current entry sets.
                int count = 0;
                foreach (string option in graphOption)
                {
                    switch (count)
                    {
                        case 0:
                            // Each entry is parsed as a short and then turned into a bool, so "0"
                            // gives false and any other number gives true; an entry that is not a
                            // number makes Convert.ToInt16 throw.
                            reportParametersobject.CsrBusyBarGraph = Convert.ToBoolean(Convert.ToInt16(option));
                            break;
                        case 1:
                            reportParametersobject.AsaBarGraph = Convert.ToBoolean(Convert.ToInt16(option));
                            break;
                        case 2:
                            reportParametersobject.GosBarGraph = Convert.ToBoolean(Convert.ToInt16(option));
                            break;
                        case 3:
                            reportParametersobject.LostCallsBarGraph = Convert.ToBoolean(Convert.ToInt16(option));
                            break;
                        case 4:
                            reportParametersobject.TrunkCapacityBarGraph = Convert.ToBoolean(Convert.ToInt16(option));
                            break;
                        case 5:
                            reportParametersobject.CallsWaitingBarGraph = Convert.ToBoolean(Convert.ToInt16(option));
                            break;
                        case 6:
                            reportParametersobject.CsrAvailabilityBarGraph = Convert.ToBoolean(Convert.ToInt16(option));
                            break;
                        case 7:
                            reportParametersobject.AbandonCallsBarGraph = Convert.ToBoolean(Convert.ToInt16(option));
                            break;
                        case 8:
                            reportParametersobject.AnsweredCallsBarGraph = Convert.ToBoolean(Convert.ToInt16(option));
                            break;
                        // Entries past the ninth are ignored, and if there are fewer than nine,
                        // the later flags keep their default values; with "1,0,1" only the first
                        // three flags are set.
                        default:
                            break;
                    }
                    // The counter advances for every entry, including ignored ones, so positions
                    // never shift.
                    count++;
                }
            }

            // thresholds are stored only for the reports that use them
            if (reportParametersobject.ReportId == (int)Reports.GraphReport ||
                reportParametersobject.ReportId == (int)Reports.QueueDetailReport ||
                reportParametersobject.ReportId == (int)Reports.CallDetailReport ||
                reportParametersobject.ReportId == (int)Reports.Summary)
            {
                // Thresholds are read only for the four report kinds that save them; other kinds
                // leave these properties at their defaults.
                reportParametersobject.ASAThreshold = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["ASAThreshold"]);
                reportParametersobject.LostCallThreshold = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["LostCallThreshold"]);
            }

            if (reportParametersobject.ReportId == (int)Reports.CallDetailReport || reportParametersobject.ReportId == (int)Reports.Summary)
            {
                // The two talk-time columns are read for the call detail and summary reports; the
                // order of these two assignments does not matter.
                reportParametersobject.MaxTalkTime = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["MaxTalkThreshold"]);
                reportParametersobject.MinTalkTime = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["MinTalkThreshold"]);
            }

            // The entity is returned to LoadSavedParameterSet, which keeps the result from the
            // last row read.
            return reportParametersobject;
        }
    }
}
