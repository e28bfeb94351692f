/*
 * Passes scheduler requests for report schedules, last-run reports and maintenance tasks straight
 * to one SchedulerDataAccessObject, adding only error logging around them. Every method calls the
 * matching data access method with its arguments unchanged and returns its result as is. Any
 * exception is written to the LoggingManager at Error level with its full text and then rethrown,
 * so callers still see the failure. The object holds no state except the data access object made
 * in its constructor.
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
    /// Business object for the report schedules, the last run reports and the maintenance tasks
    /// </summary>
    public class SchedulerBusinessObject
    {
        /// <summary>
        /// Made once per business object and used by every method; it is the only state the object
        /// holds.
        /// </summary>
        private readonly SchedulerDataAccessObject m_schedulerDAO;

        public SchedulerBusinessObject()
        {
            // Each SchedulerBusinessObject builds its own data access object, so instances never
            // share one.
            m_schedulerDAO = new SchedulerDataAccessObject();
        }

        public List<ScheduledReport> GetScheduledReports(int userId)
        {
            try
            {
                return m_schedulerDAO.GetScheduledReports(userId);
            }
            catch (Exception ex)
            {
                // ex.ToString() logs the exception type, message, inner exceptions and stack
                // trace, not just the message.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                // The bare throw keeps the original stack trace, so the caller gets the same
                // exception after it has been logged and never a default result.
                throw;
            }
        }

        public void UpdateScheduleProperties(ScheduledReport scheduledReport)
        {
            try
            {
                m_schedulerDAO.UpdateScheduleProperties(scheduledReport);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        public ScheduledReport GetScheduleProperties(int scheduledReportId)
        {
            try
            {
                return m_schedulerDAO.GetScheduleProperties(scheduledReportId);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        public List<LastRunReport> GetLastRunReports(int userId)
        {
            try
            {
                return m_schedulerDAO.GetLastRunReports(userId);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Takes no user id, so unlike GetLastRunReports it passes no user filter to the data
        /// access.
        /// </summary>
        public List<LastRunReport> GetAllLastRunTasks()
        {
            try
            {
                return m_schedulerDAO.GetAllLastRunTasks();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        public List<MaintenanceTask> GetMaintenanceTasks()
        {
            try
            {
                return m_schedulerDAO.GetMaintenanceTasks();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Returns whatever int the data access returns, unchanged.
        /// </summary>
        public int SetMaintenanceProperties(MaintenanceTask maintenanceTask)
        {
            try
            {
                return m_schedulerDAO.SetMaintenanceProperties(maintenanceTask);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        public MaintenanceTask GetMaintenanceProperties(int taskId)
        {
            try
            {
                return m_schedulerDAO.GetMaintenanceProperties(taskId);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        public void DeleteMaintenance(int taskId)
        {
            try
            {
                m_schedulerDAO.DeleteMaintenance(taskId);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }
    }
}
