/*
 * Reads report-related lookup data from the database through stored procedures and turns each
 * result row into a business entity. Every query method builds its own input parameters, opens a
 * data reader, copies each row into a new object and returns the filled list. On a database error
 * it logs the full exception and rethrows it, so callers see the original failure. All queries
 * share one database manager created by the constructor. The list of report formats is built from
 * an enum and needs no database call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Galdevia.SBCC.DataAccess;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services.BusinessLogic.Entities;

namespace Galdevia.SBCC.Services.HistoricalReportingService.DataAccess
{
    public sealed class ReportTargetDataAccessObject
    {
        /// <summary>
        /// Created once per instance and shared by every query method below.
        /// </summary>
        private readonly DatabaseAccessBlockManager database;

        public ReportTargetDataAccessObject()
        {
            // The string names the connection this manager opens, so every query from this
            // instance goes to the same database.
            database = new DatabaseAccessBlockManager("CallData ConnectionString");
        }

        public List<MultiValueParameter> GetAllSupervisors(int userId)
        {
            List<MultiValueParameter> lstSupevisors = new List<MultiValueParameter>();
            // A query with no rows returns an empty list, never null.
            try
            {
                //Input parameter.
                Core.DatabaseSPParameter[] inputParameter = new Core.DatabaseSPParameter[1];
                inputParameter[0] = new Core.DatabaseSPParameter("UserId", DbType.Int32, ParameterDirection.Input, userId);
                
                // Execute the query.
                using (IDataReader reader = database.ExecuteReader("spGetAllSupervisors", inputParameter))
                {
                    while (reader.Read())
                    {
                        MultiValueParameter multiValueSupervisor = new MultiValueParameter();
                        multiValueSupervisor.Id = (int)DatabaseAccessUtility.GetValue(typeof(string), reader["Userid"]);
                        multiValueSupervisor.TargetValue =  (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Username"]);
                        lstSupevisors.Add(multiValueSupervisor);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                // The bare throw keeps the original stack trace after logging, so the error is
                // recorded here and still reaches the caller.
                throw;
            }
            return lstSupevisors;
        }

        public List<MultiValueParameter> GetTargetValues(ReportTargets target, int userId)
        {
            List<MultiValueParameter> lstTargetObjects = new List<MultiValueParameter>();
            try
            {
                //Input parameter.
                Core.DatabaseSPParameter[] inputParameter = new Core.DatabaseSPParameter[2];
                // The database numbers targets one higher than the ReportTargets enum: enum value
                // 0 is sent as Target 1 and value 2 as Target 3. GetTargetFilters subtracts the
                // same 1 when reading, so both directions must change together.
                inputParameter[0] = new Core.DatabaseSPParameter("Target", DbType.Int32, ParameterDirection.Input, Convert.ToInt32(target + 1));
                inputParameter[1] = new Core.DatabaseSPParameter("UserId", DbType.Int32, ParameterDirection.Input, userId);

                // Execute the query.
                using (IDataReader reader = database.ExecuteReader("spGetTargetList", inputParameter))
                {
                    while (reader.Read())
                    {
                        MultiValueParameter multiValueTarget = new MultiValueParameter();
                        // Only the name is read for each target value; Id keeps its default.
                        multiValueTarget.TargetValue = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["TargetName"]);
                        lstTargetObjects.Add(multiValueTarget);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
            return lstTargetObjects;
        }

        public List<MultiValueParameter> GetAllTargets()
        {
            List<MultiValueParameter> lstTargetObjects = new List<MultiValueParameter>();
            try
            {
                // Execute the query.
                using (IDataReader reader = database.ExecuteReader("spGetAllTargets"))
                {
                    while (reader.Read())
                    {
                        MultiValueParameter multiValueTarget = new MultiValueParameter();
                        multiValueTarget.Id = (int)DatabaseAccessUtility.GetValue(typeof(string), reader["TargetID"]);
                        multiValueTarget.TargetValue = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["TargetName"]);
                        lstTargetObjects.Add(multiValueTarget);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
            return lstTargetObjects;
        }

        public List<ReportTargetFilter> GetTargetFilters()
        {
            List<ReportTargetFilter> lstTargetFilters = new List<ReportTargetFilter>();
            try
            {
                // Execute the query.
                using (IDataReader reader = database.ExecuteReader("spGetTargetFilters"))
                {
                    while (reader.Read())
                    {
                        ReportTargetFilter objFilter = new ReportTargetFilter();
                        // Subtracts 1 to map the database's TargetID onto the enum: a TargetID of
                        // 3 becomes ReportTargets value 2. FilterID on the next line uses the same
                        // shift.
                        objFilter.Target = (ReportTargets)((int)DatabaseAccessUtility.GetValue(typeof(int), reader["TargetID"]) - 1);
                        objFilter.Filter = (ReportFilters)((int)DatabaseAccessUtility.GetValue(typeof(int), reader["FilterID"]) - 1);
                        lstTargetFilters.Add(objFilter);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
            return lstTargetFilters;
        }

        /// <summary>
        /// Lists the reports.
        /// </summary>
        /// <param name="userId">The user id.</param>
        public ReportList ListReports(int userId)
        {
            // Unlike the methods above, this one has no catch block, so failures reach the caller
            // without being logged here.
            ReportList reportList = new ReportList();
            Core.DatabaseSPParameter[] inputParameter = new Core.DatabaseSPParameter[1];
            inputParameter[0] = new Core.DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId);
            DataSet ds = database.ExecuteDataSet("spListReports", inputParameter);
            // The procedure must return at least three result sets in this order: standard, saved,
            // then scheduled reports. Indexing a missing table throws. Renaming each table lets
            // the merge put its rows into the matching table of reportList.
            ds.Tables[0].TableName = reportList.StandardReports.TableName;
            ds.Tables[1].TableName = reportList.SavedReports.TableName;
            ds.Tables[2].TableName = reportList.ScheduledReports.TableName;
            reportList.Merge(ds);
            return reportList;
        }


        /// <summary>
        /// Builds the list from enum names alone and never touches the database.
        /// </summary>
        public List<string> GetReportFormats()
        {
            List<string> formats = new List<string>();
            // Enum.GetNames returns names ordered by their underlying values, so the list follows
            // that order.
            foreach (string type in Enum.GetNames(typeof(ReportFormats)))
            {
                formats.Add(type);
            }
            return formats;
        }
    }
}
