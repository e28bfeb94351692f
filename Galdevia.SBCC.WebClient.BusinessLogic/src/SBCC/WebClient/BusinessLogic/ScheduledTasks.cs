/*
 * Defines the three task kinds that each run their own executable from their own folder under the
 * web application root: custom reports, historical reports and wallboard messages. Each overrides
 * CreateTask only to reject a zero id before the base class resolves the executable and sends the
 * request. As a result, a zero id fails even when the executable is missing or no web request is
 * current. Deleting and verifying rely on the controller's own zero check instead.
 */
using System;
using System.Web;
using Galdevia.SBCC.WebClient.ServiceAgents;


namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    using Galdevia.SBCC.WebClient.ServiceAgents.printerDiscoveryService;

    /// <summary>
    /// Built for TaskType.CustomReport.
    /// </summary>
    internal class CustomReportScheduledTask : ScheduledTaskBase
    {
        private const string m_taskFolder = "CCRCustomReportSchedulerTask";
        private const string m_taskApplicationName = "CCRCustomReportSchedulerTask.exe";
        private const string m_taskName = "SBCCCustomReportSchedulerTask";
        private const string m_taskDecription = "Galdevia IPOCCR Scheduled Custom Report";

        /// <summary>
        /// Zero is refused before base.CreateTask runs, and the controller logs and rethrows the
        /// ArgumentException.
        /// </summary>
        internal override void CreateTask(ScheduleTask taskDefinition, int taskId)
        {
            if (taskId == 0)
                throw new ArgumentException("Invalid scheduled report Id", "taskId");

            base.CreateTask(taskDefinition, taskId);
        }

        internal override string ExecutableName
        {
            get { return m_taskApplicationName; }
        }

        internal override string ExecutableFolder
        {
            get { return m_taskFolder; }
        }

        internal override string Name
        {
            get { return m_taskName; }
        }

        internal override string Description
        {
            get { return m_taskDecription; }
        }
    }


    /// <summary>
    /// Built for TaskType.HistoricalReport and for any undefined TaskType value.
    /// </summary>
    internal class HistoricalReportScheduledTask : ScheduledTaskBase
    {
        private const string m_taskFolder = "CCRReportSchedulerTask";
        /// <summary>
        /// GetExecutablePath requires this file to exist inside the CCRReportSchedulerTask folder.
        /// </summary>
        private const string m_taskApplicationName = "Galdevia.SBCC.ReportSchedulerTask.exe";
        private const string m_taskName = "SBCCReportSchedulerTask";
        private const string m_taskDecription = "Galdevia IPOCCR Scheduled Historical Report";

        internal override void CreateTask(ScheduleTask taskDefinition, int taskId)
        {
            if (taskId == 0)
                throw new ArgumentException("Invalid scheduled report Id", "taskId");

            base.CreateTask(taskDefinition, taskId);
        }

        internal override string ExecutableName
        {
            get { return m_taskApplicationName; }
        }

        internal override string ExecutableFolder
        {
            get { return m_taskFolder; }
        }

        internal override string Name
        {
            get { return m_taskName; }
        }

        internal override string Description
        {
            get { return m_taskDecription; }
        }
    }


    /// <summary>
    /// Built for TaskType.WallboardMessage; its id check reports a wallboard message id rather than
    /// a report id.
    /// </summary>
    internal class WallboardMessageScheduledTask : ScheduledTaskBase
    {
        private const string m_taskFolder = "CCRWallboardMessageTaskScheduler";
        private const string m_taskApplicationName = "SBCCWallboardMessageTaskScheduler.exe";
        private const string m_taskName = "CCRWallboardMessage";
        private const string m_taskDecription = "Galdevia IPOCCR Scheduled Wallboard Message";

        /// <summary>
        /// Same zero check as the report tasks, applied before the base class touches the
        /// executable path.
        /// </summary>
        internal override void CreateTask(ScheduleTask taskDefinition, int taskId)
        {
            if (taskId == 0)
                throw new ArgumentException("Invalid scheduled wallboard message Id", "taskId");

            base.CreateTask(taskDefinition, taskId);
        }

        internal override string ExecutableName
        {
            get { return m_taskApplicationName; }
        }

        internal override string ExecutableFolder
        {
            get { return m_taskFolder; }
        }

        internal override string Name
        {
            get { return m_taskName; }
        }

        internal override string Description
        {
            get { return m_taskDecription; }
        }
    }
}
