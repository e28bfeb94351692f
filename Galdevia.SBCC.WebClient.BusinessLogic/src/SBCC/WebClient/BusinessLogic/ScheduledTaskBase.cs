/*
 * Base for every scheduled task kind. Subclasses supply the executable folder and name, the task
 * name and the description. Each operation here builds a ScheduleTask, fills those values through
 * SetupTaskProperties, sets the id where one applies and passes the task to PrinterServiceManager.
 * The executable path comes from HttpContext.Current, so these methods need a current web request.
 */
using System;
using System.IO;
using System.Web;
using Galdevia.SBCC.WebClient.ServiceAgents;


namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    using Galdevia.SBCC.WebClient.ServiceAgents.printerDiscoveryService;

    internal abstract class ScheduledTaskBase
    {
        internal abstract string ExecutableName { get; }
        internal abstract string ExecutableFolder { get; }
        internal abstract string Name { get; }
        internal abstract string Description { get; }


        internal virtual void DeleteTask(ScheduledTaskController.TaskType taskType, int taskId)
        {
            ScheduleTask taskDefinition = new ScheduleTask();
            SetupTaskProperties(taskDefinition);
            taskDefinition.TaskID = taskId;

            PrinterServiceManager.DeleteSchedulerTask(taskDefinition);
        }

        /// <summary>
        /// TaskID is left at its default, so the request carries only the executable, name and
        /// description.
        /// </summary>
        internal virtual void DeleteAllTasks(ScheduledTaskController.TaskType taskType)
        {
            ScheduleTask taskDefinition = new ScheduleTask();
            SetupTaskProperties(taskDefinition);

            PrinterServiceManager.DeleteAllSchedulerTasks(taskDefinition);
        }

        internal virtual bool VerifyTask(ScheduledTaskController.TaskType taskType, int taskId)
        {
            ScheduleTask taskDefinition = new ScheduleTask();
            SetupTaskProperties(taskDefinition);
            taskDefinition.TaskID = taskId;

            return PrinterServiceManager.VerifySchedulerTask(taskDefinition);
        }

        /// <summary>
        /// The caller's definition already holds the schedule fields; this method overwrites the
        /// executable, name, description and id.
        /// </summary>
        internal virtual void CreateTask(ScheduleTask taskDefinition, int taskId)
        {
            SetupTaskProperties(taskDefinition);
            taskDefinition.TaskID = taskId;

            PrinterServiceManager.CreateSchedulerTask(taskDefinition);
        }

        /// <summary>
        /// For the historical report task, the path is the site root plus CCRReportSchedulerTask
        /// plus Galdevia.SBCC.ReportSchedulerTask.exe. A missing file throws before any request is
        /// sent.
        /// </summary>
        private string GetExecutablePath()
        {
            string applicationFolder = HttpContext.Current.Server.MapPath("~");
            applicationFolder = Path.Combine(applicationFolder, ExecutableFolder);
            applicationFolder = Path.Combine(applicationFolder, ExecutableName);

            if (!File.Exists(applicationFolder))
                throw new ApplicationException("Task executable does not exist");

            return applicationFolder;
        }

        private void SetupTaskProperties(ScheduleTask taskDefinition)
        {
            taskDefinition.TaskExecutable = GetExecutablePath();
            taskDefinition.TaskName = Name;
            taskDefinition.TaskDescription = Description;
        }
    }
}
