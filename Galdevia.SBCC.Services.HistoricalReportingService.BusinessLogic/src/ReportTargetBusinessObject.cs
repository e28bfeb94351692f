/*
 * Gives the historical reporting layer its report targets, filters, formats and per-user report
 * lists by handing each request to a ReportTargetDataAccessObject. Every method follows one
 * pattern: call the data access object, and on any exception log the full exception text at Error
 * level and rethrow it, so callers still get the original failure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.HistoricalReportingService.DataAccess;

namespace Galdevia.SBCC.Services.HistoricalReportingService.BusinessLogic
{
    /// <summary>
    /// Business object for the report list, the report targets, their filters and the report formats
    /// </summary>
    public class ReportTargetBusinessObject
    {
        /// <summary>
        /// Each business object creates its own data access object in the constructor and uses it
        /// for every call.
        /// </summary>
        private readonly ReportTargetDataAccessObject m_reportTargetDAO;

        public ReportTargetBusinessObject()
        {
            m_reportTargetDAO = new ReportTargetDataAccessObject();
        }

        public List<MultiValueParameter> GetAllSupervisors(int userId)
        {
            try
            {
                // The user id is passed on as given; this method does no checking of it.
                return m_reportTargetDAO.GetAllSupervisors(userId);
            }
            catch (Exception ex)
            {
                // ex.ToString() logs the exception type, message and stack trace, not just the
                // message.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                // A bare throw rethrows the same exception and keeps its original stack trace.
                throw;
            }
        }

        public List<MultiValueParameter> GetTargetValues(ReportTargets target, int userId)
        {
            try
            {
                // Target and user id reach the data access object unvalidated.
                return m_reportTargetDAO.GetTargetValues(target, userId);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        public List<MultiValueParameter> GetAllTargets()
        {
            try
            {
                return m_reportTargetDAO.GetAllTargets();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        public List<ReportTargetFilter> GetTargetFilters()
        {
            try
            {
                return m_reportTargetDAO.GetTargetFilters();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        public ReportList ListReports(int userId)
        {
            try
            {
                // The report list comes back as the data access object built it, with no further
                // processing here.
                return m_reportTargetDAO.ListReports(userId);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        public List<string> GetReportFormats()
        {
            try
            {
                // A failure here is logged at this layer before it reaches the caller.
                return m_reportTargetDAO.GetReportFormats();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }
    }
}
