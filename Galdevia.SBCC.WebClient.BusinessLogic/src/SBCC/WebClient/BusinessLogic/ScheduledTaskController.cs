/*
 * Public entry point for managing scheduled tasks. Each method turns a TaskType into a new
 * ScheduledTaskBase subclass through the private CreateTask(TaskType) factory and calls the
 * matching operation on it. Every public method logs any exception through LoggingManager,
 * including those from its own argument checks, and then rethrows it. ScheduleProperties carries
 * the schedule settings from callers, and CreateTask copies them field by field into a
 * ScheduleTask before the task adds the executable, name, description and id.
 */
using System;
using System.Windows;
using Galdevia.SBCC.WebClient.ServiceAgents;
using System.Web;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents.printerDiscoveryService;
using System.Diagnostics;


namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public static class ScheduledTaskController
    {
        /// <summary>
        /// The values are explicit, and DeleteAllTasks() visits them in ascending order.
        /// </summary>
        public enum TaskType
        {
            /// <summary>
            /// HistoricalReport is also the factory's fallback, so an undefined value such as
            /// (TaskType)99 is handled as a historical report task.
            /// </summary>
            HistoricalReport = 1,
            ResetRealtimeStatistics = 2,
            ResetWebServices = 3,
            ReindexDatabase = 4,
            BackupDatabase = 5,
            UpdateStatisticsDatabase = 6,
            WallboardMessage = 7,
            CustomReport = 8,
        }

        /// <summary>
        /// A plain carrier with no validation; every value reaches the scheduler unchanged.
        /// </summary>
        public class ScheduleProperties
        {
            /// <summary>
            /// The start time is a string whose format is not checked here.
            /// </summary>
            private string _startTime;
            private int _frequency;
            private int _weeklyDayOfWeek;
            private int _monthlyOption;
            private int _monthlyDayOfMonth;
            private int _monthlyOccurence;
            private int _monthlyDayOfWeek;


            public string StartTime
            {
                get { return _startTime; }
                set { _startTime = value; }
            }

            public int Frequency
            {
                get { return _frequency; }
                set { _frequency = value; }
            }

            public int WeeklyDayOfWeek
            {
                get { return _weeklyDayOfWeek; }
                set { _weeklyDayOfWeek = value; }
            }

            public int MonthlyOption
            {
                get { return _monthlyOption; }
                set { _monthlyOption = value; }
            }

            public int MonthlyDayOfMonth
            {
                get { return _monthlyDayOfMonth; }
                set { _monthlyDayOfMonth = value; }
            }

            public int MonthlyOccurence
            {
                get { return _monthlyOccurence; }
                set { _monthlyOccurence = value; }
            }

            public int MonthlyDayOfWeek
            {
                get { return _monthlyDayOfWeek; }
                set { _monthlyDayOfWeek = value; }
            }
        }


        /// <summary>
        /// This method does not reject a zero taskId itself. Only the report and wallboard task
        /// classes do, so maintenance tasks are created with whatever id is given.
        /// </summary>
        public static void CreateTask(TaskType taskType, ScheduleProperties taskProperties, int taskId)
        {
            try
            {
                if (taskProperties == null)
                    throw new ArgumentNullException("taskProperties", "Task definition must not be null");

                ScheduleTask taskDefinition = new ScheduleTask();
                taskDefinition.Frequency = taskProperties.Frequency;
                taskDefinition.MonthlyDayOfMonth = taskProperties.MonthlyDayOfMonth;
                taskDefinition.MonthlyDayOfWeek = taskProperties.MonthlyDayOfWeek;
                taskDefinition.MonthlyOccurence = taskProperties.MonthlyOccurence;
                taskDefinition.MonthlyOption = taskProperties.MonthlyOption;
                taskDefinition.StartTime = taskProperties.StartTime;
                taskDefinition.WeeklyDayOfWeek = taskProperties.WeeklyDayOfWeek;

                // The one-argument call binds to the private factory overload, not to this method.
                ScheduledTaskBase task = CreateTask(taskType);
                task.CreateTask(taskDefinition, taskId);
            }

            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        public static void DeleteTask(TaskType taskType, int taskId)
        {
            try
            {
                // The throw sits inside the try, so a zero id is logged before the exception
                // reaches the caller.
                if (taskId == 0)
                    throw new ArgumentException("Task Id must be non-zero", "taskId");

                ScheduledTaskBase task = CreateTask(taskType);
                task.DeleteTask(taskType, taskId);
            }

            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Returns the scheduler's answer for the task with this id; failures are logged and
        /// rethrown rather than reported as false.
        /// </summary>
        public static bool VerifyTask(TaskType taskType, int taskId)
        {
            try
            {
                if (taskId == 0)
                    throw new ArgumentException("Task Id must be non-zero", "taskId");

                ScheduledTaskBase task = CreateTask(taskType);
                return task.VerifyTask(taskType, taskId);
            }

            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        public static void DeleteAllTasks(TaskType taskType)
        {
            try
            {
                ScheduledTaskBase task = CreateTask(taskType);
                task.DeleteAllTasks(taskType);
            }

            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Walks all eight task types in value order. The first failure, such as a missing
        /// executable, stops the loop, so later types keep their tasks.
        /// </summary>
        public static void DeleteAllTasks()
        {
            try
            {
                foreach (TaskType taskType in Enum.GetValues(typeof(TaskType)))
                {
                    ScheduledTaskBase task = CreateTask(taskType);
                    task.DeleteAllTasks(taskType);
                }
            }

            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Returns a new instance on every call; the task classes hold no state beyond constants.
        /// </summary>
        private static ScheduledTaskBase CreateTask(TaskType type)
        {
            ScheduledTaskBase task;

            switch (type)
            {
                case TaskType.ResetRealtimeStatistics:
                    task = new ResetStatisticsScheduledTask();
                    break;

                case TaskType.ResetWebServices:
                    task = new ResetIISScheduledTask();
                    break;

                case TaskType.ReindexDatabase:
                    task = new RebuildDatabaseIndexesTask();
                    break;

                case TaskType.BackupDatabase:
                    task = new BackupDatabaseScheduledTask();
                    break;

                case TaskType.UpdateStatisticsDatabase:
                    task = new UpdateDatabaseStatisticsTask();
                    break;

                case TaskType.WallboardMessage:
                    task = new WallboardMessageScheduledTask();
                    break;

                case TaskType.CustomReport:
                    task = new CustomReportScheduledTask();
                    break;

                case TaskType.HistoricalReport:
                default:
                    task = new HistoricalReportScheduledTask();
                    break;
            }

            return task;
        }
    }
}
