/*
 * Defines five maintenance task kinds that the scheduler controller can build: database backup,
 * index rebuild, statistics update, IIS reset and realtime statistics reset. Each one only
 * supplies the constant values that ScheduledTaskBase puts into a ScheduleTask. All five point at
 * the same SBCCMaintTasks.exe in the CCRMaintenanceTasks folder under the web application root, so
 * the task name and description are the only values that tell them apart. None overrides
 * CreateTask, so, unlike the report and wallboard tasks, they pass a task id of zero through to
 * the scheduler on creation.
 */
using System.Web;
using Galdevia.SBCC.WebClient.ServiceAgents;


namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    using Galdevia.SBCC.WebClient.ServiceAgents.printerDiscoveryService;

    /// <summary>
    /// Built by the controller for TaskType.BackupDatabase.
    /// </summary>
    internal class BackupDatabaseScheduledTask : ScheduledTaskBase
    {
        /// <summary>
        /// A folder under the web application root; GetExecutablePath combines it with the
        /// executable name and throws if that file is absent.
        /// </summary>
        private const string m_taskFolder = "CCRMaintenanceTasks";
        private const string m_taskApplicationName = "SBCCMaintTasks.exe";
        /// <summary>
        /// Sent as TaskName with every create, delete, verify and delete-all request.
        /// </summary>
        private const string m_taskName = "SBCCBackupDatabaseTask";
        private const string m_taskDecription = "Galdevia IPOCCR Scheduled Database Backup";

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
    /// Built for TaskType.ReindexDatabase.
    /// </summary>
    internal class RebuildDatabaseIndexesTask : ScheduledTaskBase
    {
        private const string m_taskFolder = "CCRMaintenanceTasks";
        private const string m_taskApplicationName = "SBCCMaintTasks.exe";
        private const string m_taskName = "SBCCRebuildIndexesTask";
        private const string m_taskDecription = "Galdevia IPOCCR Scheduled Database Rebuild Indexes";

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
    /// Built for TaskType.ResetWebServices.
    /// </summary>
    internal class ResetIISScheduledTask : ScheduledTaskBase
    {
        private const string m_taskFolder = "CCRMaintenanceTasks";
        private const string m_taskApplicationName = "SBCCMaintTasks.exe";
        private const string m_taskName = "SBCCResetIISTask";
        private const string m_taskDecription = "Galdevia IPOCCR Scheduled IIS Reset";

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
    /// Built for TaskType.ResetRealtimeStatistics.
    /// </summary>
    internal class ResetStatisticsScheduledTask : ScheduledTaskBase
    {
        private const string m_taskFolder = "CCRMaintenanceTasks";
        private const string m_taskApplicationName = "SBCCMaintTasks.exe";
        private const string m_taskName = "SBCCResetStatsTask";
        private const string m_taskDecription = "Galdevia IPOCCR Scheduled Realtime Statistics Reset";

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
    /// Built for TaskType.UpdateStatisticsDatabase; its constants differ from the other four only
    /// in name and description.
    /// </summary>
    internal class UpdateDatabaseStatisticsTask : ScheduledTaskBase
    {
        private const string m_taskFolder = "CCRMaintenanceTasks";
        private const string m_taskApplicationName = "SBCCMaintTasks.exe";
        private const string m_taskName = "SBCCUpdateDatabaseStatisticsTask";
        private const string m_taskDecription = "Galdevia IPOCCR Scheduled Database Update Statistics";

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
