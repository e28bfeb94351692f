/*
 * Wraps the parameter data access object so that loading, saving, updating and deleting saved
 * report parameters, reading a report's standard parameters and recording a last-run report all
 * pass through one layer. That layer logs any failure at Error level and rethrows it unchanged.
 * Each instance creates its own data access object in the constructor and uses it for every call.
 * Only recording a last-run report is retried: database exceptions there get up to three attempts
 * with a random pause between them. Every other method makes a single attempt.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Threading;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.HistoricalReportingService.DataAccess;

namespace Galdevia.SBCC.Services.HistoricalReportingService.BusinessLogic
{
    /// <summary>
    /// Business object for the parameters module
    /// </summary>
    public class ParameterBusinessObject
    {
        /// <summary>
        /// The number of delay in ms between
        /// retries in case a database failure
        /// occures
        /// </summary>
        private const int m_retryDelayMs = 5000;

        /// <summary>
        /// The number of retries
        /// </summary>
        private const int m_retries = 3;

        /// <summary>
        /// Data access object for the parameter module
        /// </summary>
        private readonly ParameterDataAccessObject m_parameterDAO;

        /// <summary>
        /// Constructor for parameter business object
        /// </summary>
        public ParameterBusinessObject()
        {
            // Created once per instance and never replaced, so every method of this object talks
            // to the same data access object.
            m_parameterDAO = new ParameterDataAccessObject();
        }

        /// <summary>
        /// Loads the saved parameter set from the database.
        /// </summary>
        /// <param name="reportParameterId">The report's parameter id to load</param>
        /// <param name="userId">The user id used to verify that the parameterset is owned by the user otherwise the object will return null</param>
        /// <returns>The loaded params object</returns>
        public ReportSavedParameters LoadSavedParameterSet(Int32 reportParameterId, int userId)
        {
            try
            {
                return m_parameterDAO.LoadSavedParameterSet(reportParameterId, userId);
            }
            catch (Exception ex)
            {
                // Logging and then rethrowing with a bare throw keeps the original exception and
                // stack trace for the caller. The same log-and-rethrow pattern is used by every
                // method in this class.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Retrieves a standard parameter dataset for a report
        /// </summary>
        /// <param name="reportId">The report identifier</param>
        /// <returns>The parameter dataset</returns>
        public ReportParameters LoadStandardParameterDataset(int reportId)
        {
            try
            {
                return m_parameterDAO.LoadStandardParameterDataset(reportId);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Retrieves the report parameters.
        /// </summary>
        /// <returns>Returns the report parameters</returns>
        public DataSet GetReportParameters(int reportId)
        {
            try
            {
                return m_parameterDAO.GetReportParameters(reportId);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Saves the report parameters.
        /// </summary>
        /// <param name="saveReportParamObject">Save report param object.</param>
        public int SaveReportParameters(ReportSavedParameters saveReportParamObject)
        {
            try
            {
                // The integer returned comes straight from the data access object; this layer does
                // not inspect or change it.
                return m_parameterDAO.SaveReportParameters(saveReportParamObject);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Updates the report parameters.
        /// </summary>
        /// <param name="updateReportParamObject">Update report param object.</param>
        public void UpdateReportParameters(ReportSavedParameters updateReportParamObject)
        {
            try
            {
                m_parameterDAO.UpdateReportParameters(updateReportParamObject);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Adds the last run reports.
        /// </summary>
        /// <param name="lastRunReport">The last run report.</param>
        public void AddLastRunReports(LastRunReport lastRunReport)
        {
            try
            {
                // Counts the attempts left, starting at m_retries (3). For example, three
                // DbExceptions in a row drop the count to 2 and then 1, each followed by a pause;
                // the third drops it to 0 and is rethrown.
                int attemptCount = m_retries;
                while (attemptCount > 0)
                {
                    try
                    {
                        m_parameterDAO.AddLastRunReports(lastRunReport);
                        // Zeroing the counter is what ends the loop after a successful insert;
                        // without it the same last-run entry would be added again.
                        attemptCount = 0;
                    }
                    catch (DbException ex)
                    {
                        // Only DbException is retried. Any other exception skips this handler and
                        // goes straight to the outer one, so it gets no retry. Each failed attempt
                        // is logged as a warning.
                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString());
                        attemptCount--;
                        if (attemptCount > 0)
                        {
                            // Wait a random time before retrying
                            int delay = (int)(new Random().NextDouble() * m_retryDelayMs);
                            // A new Random yields a delay from 0 up to just under m_retryDelayMs,
                            // and the calling thread blocks for that long. In the worst case three
                            // failures cost about two pauses, just under 10 seconds.
                            Thread.Sleep(delay);
                        }
                        else
                        {
                            // After the last attempt the DbException propagates, so a final
                            // failure is logged twice: once as a warning above and once as an
                            // error by the outer handler.
                            throw;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Deletes the saved report.
        /// </summary>
        /// <param name="reportParameterId">Report parameter id.</param>
        /// <returns></returns>
        public int DeleteSavedReport(Int32 reportParameterId, int userId)
        {
            try
            {
                // The user id is passed along with the parameter id, so the data access layer
                // receives the caller's identity for the delete just as it does for loading.
                return m_parameterDAO.DeleteSavedReport(reportParameterId, userId);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }
    }
}
