/*
 * Creates, checks and removes Windows scheduled tasks for ScheduleTask entities, choosing at
 * construction between the Task Scheduler 2.0 COM API (OS major version 6 or later) and the older
 * NonVistaTaskScheduler wrapper. Each public method dispatches on that flag to a private static
 * implementation for the matching API. Both sides name a task as TaskName, underscore, TaskID, and
 * pass TaskName and TaskID as the executable's two arguments, so creation, lookup and deletion
 * agree only while those fields stay unchanged. On the newer API every task lives in one dedicated
 * folder under the root, which GetScheduledTaskFolder creates on first use. Trigger times come
 * from an hour:minute StartTime string parsed by the two time helpers.
 */
using System;
using System.Globalization;
using System.Collections.Specialized;
using Galdevia.SBCC.Services;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using NonVistaTaskScheduler;
using VistaTaskScheduler;
using System.Configuration;
using System.Security;
using System.Security.Principal;
using System.IO;

namespace Galdevia.SBCC.SBCCWindowsTaskScheduler
{
    /// <summary>
    /// Instances hold only the platform flag, and each operation opens its own scheduler
    /// connection, so calls share no other state.
    /// </summary>
    public class WindowsTaskScheduler
    {
        #region Constants and Read-only Fields

        /// <summary>
        /// Folder under the Task Scheduler root that holds the tasks created on OS version 6 and
        /// later; GetScheduledTaskFolder creates it when missing and DeleteScheduledTaskFolder
        /// removes it.
        /// </summary>
        private const string m_longhornAndVistaTasksSBCCFolderName = "IPOCCR Scheduled Tasks";
        /// <summary>
        /// Joins TaskName and TaskID into the registered task name, for example TaskName Scan and
        /// TaskID 42 give Scan_42; each lookup and delete rebuilds the name the same way.
        /// </summary>
        private const string m_taskNameIDSeparator = @"_";
        /// <summary>
        /// Joins TaskName and TaskID into the command line, so the executable receives them as two
        /// separate arguments, for example Scan 42.
        /// </summary>
        private const string m_taskParametersSeparator = @" ";
        /// <summary>
        /// Written to Settings.Priority on the newer API; the older path sets
        /// ProcessPriorityClass.Normal instead.
        /// </summary>
        private const int VISTA_PRIORITY_BELOW_NORMAL = 7;
        /// <summary>
        /// Set once in the constructor and never changed, so an instance uses the same API for
        /// every call.
        /// </summary>
        private readonly bool m_serverIsLongHornOrVista;

        #endregion

        #region Constructors

        public WindowsTaskScheduler()
        {
            // Win32NT with major version 6 or higher selects the Task Scheduler 2.0 path; a lower
            // NT version leaves the flag false and uses the older wrapper.
            OperatingSystem os = Environment.OSVersion;
            if (os.Platform == PlatformID.Win32NT)
            {
                if (os.Version.Major >= 6)
                {
                    m_serverIsLongHornOrVista = true;
                }
            }
            else
            {
                // Any non-NT platform fails construction, so an instance cannot exist without a
                // chosen API.
                throw (new ApplicationException("Invalid Win32 platform encountered"));
            }
        }

        #endregion

        #region Enums

        /// <summary>
        /// Values are compared with the integer ScheduleTask.Frequency codes; Daily is pinned to 1,
        /// so Weekly is 2, Monthly 3 and Unscheduled 4.
        /// </summary>
        public enum TriggerFrequencies
        {
            Daily = 1,
            Weekly,
            Monthly,
            Unscheduled
        }

        /// <summary>
        /// Compared with ScheduleTask.MonthlyOption: DayOfMonth (1) picks a fixed day of the month,
        /// and any other value falls through to the weekday-in-week form.
        /// </summary>
        public enum MonthlyFrequencyOption
        {
            DayOfMonth = 1,
            DayOfWeek,
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns at once for unscheduled tasks, then works out an optional run-as password from
        /// configuration and hands it to the API-specific creator. A null password means the task
        /// will run only while the current user is logged on.
        /// </summary>
        public void CreateWindowsSchedulerTask(ScheduleTask scheduledTask)
        {
            if (scheduledTask.Frequency == (int)ScheduleTask.TaskFrequency.Unscheduled)
            {
                return;
            }
            SecureString accountPassword = null;
            bool runIfLoggedOn = false;
            // The flag setting is optional; when present it must be text bool.Parse accepts,
            // otherwise a FormatException escapes before anything is created.
            if (ConfigurationManager.AppSettings[PrinterDiscoveryDefinitions.ScheduleRunIfLoggedOffSettingName] != null)
            {
                runIfLoggedOn = bool.Parse(ConfigurationManager.AppSettings[PrinterDiscoveryDefinitions.ScheduleRunIfLoggedOffSettingName]);
            }
            // The stored password is read only when the flag is true; an empty setting leaves the
            // password null.
            if (runIfLoggedOn && ConfigurationManager.AppSettings[PrinterDiscoveryDefinitions.AccountPasswordSettingName] != null)
            {
                string protectedPassword = ConfigurationManager.AppSettings[PrinterDiscoveryDefinitions.AccountPasswordSettingName];
                if (protectedPassword.Length > 0)
                {
                    // Any failure to unprotect or wrap the password is swallowed and becomes a
                    // null password, so creation still goes ahead in logged-on-only mode instead
                    // of failing.
                    try
                    {
                        string unprotectedPassword = SecureDataManager.Unprotect(protectedPassword);
                        accountPassword = SecurityCommon.CreateSecureString(unprotectedPassword);
                        // The plain-text copy is cleared as soon as the SecureString holds it.
                        SecurityCommon.SecureClearString(unprotectedPassword);
                    }
                    catch (Exception)
                    {
                        accountPassword = null;
                    }
                }
            }
            // Ownership of the SecureString passes to the creator, which disposes it, so it must
            // not be reused afterwards.
            if (m_serverIsLongHornOrVista)
            {
                CreateVistaSchedulerTask(scheduledTask, accountPassword);
            }
            else
            {
                CreateNonVistaSchedulerTask(scheduledTask, accountPassword);
            }
        }

        /// <summary>
        /// Removes only the task named TaskName_TaskID; nothing happens when no such task exists.
        /// </summary>
        public void DeleteWindowsSchedulerTask(ScheduleTask scheduledTask)
        {
            if (m_serverIsLongHornOrVista)
            {
                DeleteVistaSchedulerTask(scheduledTask);
            }
            else
            {
                DeleteNonVistaSchedulerTask(scheduledTask);
            }
        }

        /// <summary>
        /// Looks up the exact TaskName_TaskID name; on the newer API the lookup also creates the
        /// task folder if it is absent.
        /// </summary>
        public bool VerifyWindowsSchedulerTask(ScheduleTask scheduledTask)
        {
            bool taskExists = false;
            if (m_serverIsLongHornOrVista)
            {
                taskExists = VerifyVistaSchedulerTask(scheduledTask);
            }
            else
            {
                taskExists = VerifyNonVistaSchedulerTask(scheduledTask);
            }
            // The result is true when the task exists on whichever scheduler is in use.
            return taskExists;
        }

        /// <summary>
        /// Treats TaskName as a prefix, so every task for that name is removed whatever its ID; the
        /// match is case-sensitive, and a TaskName of Scan also removes a task named Scanner_3.
        /// </summary>
        public void DeleteAllWindowsSchedulerTasks(ScheduleTask scheduledTask)
        {
            if (m_serverIsLongHornOrVista)
            {
                DeleteAllVistaSchedulerTasks(scheduledTask);
            }
            else
            {
                DeleteAllNonVistaSchedulerTasks(scheduledTask);
            }
        }

        /// <summary>
        /// Same prefix delete with a caller-supplied prefix; an empty prefix matches every task the
        /// API enumerates, which on the newer API is every task in the dedicated folder.
        /// </summary>
        public void DeleteAllWindowsSchedulerTasksByName(string scheduledTaskNamePrefix)
        {
            if (m_serverIsLongHornOrVista)
            {
                DeleteAllVistaSchedulerTasks(scheduledTaskNamePrefix);
            }
            else
            {
                DeleteAllNonVistaSchedulerTasks(scheduledTaskNamePrefix);
            }
        }

        /// <summary>
        /// Only the newer API has the dedicated folder, so on older systems this does nothing.
        /// </summary>
        public void DeleteAllWindowsSchedulerTasksFolder()
        {
            if (m_serverIsLongHornOrVista)
            {
                DeleteScheduledTaskFolder();
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Builds a task with the older wrapper: the executable and its two arguments, hidden and
        /// system-required flags and no run-time limit, then one trigger chosen by Frequency, then
        /// Save and Close. A Frequency outside Daily, Weekly and Monthly saves the task with no
        /// trigger.
        /// </summary>
        private static void CreateNonVistaSchedulerTask(ScheduleTask scheduledTask, SecureString accountPassword)
        {
            using (ScheduledTasks scheduledTasks = new ScheduledTasks())
            {
                // The delete and verify methods rebuild this same name with a .job suffix added.
                String taskName = scheduledTask.TaskName + m_taskNameIDSeparator + scheduledTask.TaskID.ToString();
                NonVistaTaskScheduler.Task t = scheduledTasks.CreateTask(taskName);
                t.ApplicationName = scheduledTask.TaskExecutable;
                t.Parameters = scheduledTask.TaskName + m_taskParametersSeparator + scheduledTask.TaskID.ToString();
                t.Comment = scheduledTask.TaskDescription;
                // Creator and Comment both carry the description.
                t.Creator = scheduledTask.TaskDescription;
                t.MaxRunTimeLimited = false;
                t.Priority = System.Diagnostics.ProcessPriorityClass.Normal;
                t.Flags = TaskFlags.Hidden | TaskFlags.SystemRequired;
                WindowsIdentity currentWinIdentity = WindowsIdentity.GetCurrent();
                if (currentWinIdentity != null)
                {
                    string currentAccountName = currentWinIdentity.Name;
                    // With a password the task runs under the current account whether or not the
                    // user is logged on; the using block disposes the caller's SecureString once
                    // it has been handed over.
                    if (accountPassword != null)
                    {
                        using (accountPassword)
                        {
                            t.SetAccountInformation(currentAccountName, accountPassword);
                        }
                    }
                    else
                    {
                        // With no password only the account name is set, and RunOnlyIfLoggedOn is
                        // added so the task runs in the user's session instead of needing stored
                        // credentials.
                        t.SetAccountInformation(currentAccountName, (string)null);
                        t.Flags |= TaskFlags.RunOnlyIfLoggedOn;
                    }
                    if (scheduledTask.Frequency == (int)TriggerFrequencies.Daily)
                    {
                        // A StartTime such as 14:30 gives hour 14 and minute 30; a string without
                        // exactly one colon throws before any trigger is added.
                        short startHour = GetHourFromTime(scheduledTask.StartTime);
                        short startMinute = GetMinutesFromTime(scheduledTask.StartTime);
                        DailyTrigger trigger = new DailyTrigger(startHour, startMinute, 1);
                        // BeginDate is now and there is no end date, so the trigger repeats with
                        // no end from its first run.
                        trigger.BeginDate = DateTime.Now;
                        trigger.HasEndDate = false;
                        t.Triggers.Add(trigger);
                    }
                    else if (scheduledTask.Frequency == (int)TriggerFrequencies.Weekly)
                    {
                        short startHour = GetHourFromTime(scheduledTask.StartTime);
                        short startMinute = GetMinutesFromTime(scheduledTask.StartTime);
                        // The stored day is a System.DayOfWeek number (Sunday 0 to Saturday 6),
                        // mapped to the wrapper's own day enum.
                        WeeklyTrigger trigger = new WeeklyTrigger(startHour, startMinute,
                                                                  GetWeeklyDayOfWeek(scheduledTask.WeeklyDayOfWeek));
                        trigger.BeginDate = DateTime.Now;
                        trigger.HasEndDate = false;
                        t.Triggers.Add(trigger);
                    }
                    else if (scheduledTask.Frequency == (int)TriggerFrequencies.Monthly)
                    {
                        short startHour = GetHourFromTime(scheduledTask.StartTime);
                        short startMinute = GetMinutesFromTime(scheduledTask.StartTime);
                        if (scheduledTask.MonthlyOption == (int)MonthlyFrequencyOption.DayOfMonth)
                        {
                            // MonthlyDayOfMonth is shifted up by one before use, so a stored 0
                            // schedules day 1 and 14 schedules day 15; the newer API applies the
                            // same shift.
                            int[] days = { scheduledTask.MonthlyDayOfMonth + 1 };
                            MonthlyTrigger trigger = new MonthlyTrigger(startHour, startMinute, days);
                            trigger.BeginDate = DateTime.Now;
                            trigger.HasEndDate = false;
                            t.Triggers.Add(trigger);
                        }
                        else
                        {
                            // Any MonthlyOption other than DayOfMonth gives the weekday-in-week
                            // form, such as the second Tuesday, combining the day mapping with the
                            // week-of-month mapping.
                            MonthlyDOWTrigger trigger = new MonthlyDOWTrigger(startHour, startMinute,
                                                    GetWeeklyDayOfWeek(scheduledTask.MonthlyDayOfWeek),
                                                    GetMonthlyWhichWeek(scheduledTask.MonthlyOccurence));
                            trigger.BeginDate = DateTime.Now;
                            trigger.HasEndDate = false;
                            t.Triggers.Add(trigger);
                        }
                    }
                    // The task is saved and closed inside the using block, before the
                    // ScheduledTasks instance is disposed.
                    t.Save();
                    t.Close();
                }
                else
                {
                    // Without a current Windows identity the task is never saved.
                    throw (new ApplicationException("Invalid Windows identity"));
                }
            }
        }

        /// <summary>
        /// Deletes the single task whose name matches case-insensitively, if it is present; names
        /// are compared with a .job suffix added, and the same suffixed name is passed to
        /// DeleteTask.
        /// </summary>
        private static void DeleteNonVistaSchedulerTask(ScheduleTask scheduledTask)
        {
            string taskName = scheduledTask.TaskName + m_taskNameIDSeparator + scheduledTask.TaskID.ToString() + ".job";
            using (ScheduledTasks scheduledTasks = new ScheduledTasks())
            {
                StringCollection scheduledTaskCollection = new StringCollection();
                scheduledTaskCollection.AddRange(scheduledTasks.GetTaskNames());
                foreach (string schTask in scheduledTaskCollection)
                {
                    if (String.Compare(taskName, schTask, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        scheduledTasks.DeleteTask(taskName);
                        // Only the first match is deleted.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same case-insensitive, .job-suffixed comparison as the delete, returning true
        /// on the first match and false when the list is empty or has no match.
        /// </summary>
        private static bool VerifyNonVistaSchedulerTask(ScheduleTask scheduledTask)
        {
            bool existOnNonWindows2008 = false;
            string taskName = scheduledTask.TaskName + m_taskNameIDSeparator + scheduledTask.TaskID.ToString() + ".job";
            using (ScheduledTasks scheduledTasks = new ScheduledTasks())
            {
                StringCollection scheduledTaskCollection = new StringCollection();
                scheduledTaskCollection.AddRange(scheduledTasks.GetTaskNames());
                foreach (string schTask in scheduledTaskCollection)
                {
                    if (String.Compare(taskName, schTask, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        existOnNonWindows2008 = true;
                        break;
                    }
                }
            }
            return existOnNonWindows2008;
        }

        /// <summary>
        /// Names are copied into a StringCollection first, so tasks are deleted while the loop
        /// walks the copy rather than the live list.
        /// </summary>
        private static void DeleteAllNonVistaSchedulerTasks(ScheduleTask scheduledTask)
        {
            using (ScheduledTasks scheduledTasks = new ScheduledTasks())
            {
                StringCollection scheduledTaskCollection = new StringCollection();
                scheduledTaskCollection.AddRange(scheduledTasks.GetTaskNames());
                foreach (string schTask in scheduledTaskCollection)
                {
                    // StartsWith here is case-sensitive and culture-sensitive, unlike the
                    // exact-name lookups above.
                    if (schTask.StartsWith(scheduledTask.TaskName))
                    {
                        scheduledTasks.DeleteTask(schTask);
                    }
                }
            }
        }

        /// <summary>
        /// Works like the overload above but takes the prefix directly; a null prefix makes
        /// StartsWith throw ArgumentNullException.
        /// </summary>
        private static void DeleteAllNonVistaSchedulerTasks(string scheduledTaskNamePrefix)
        {
            using (ScheduledTasks scheduledTasks = new ScheduledTasks())
            {
                StringCollection scheduledTaskCollection = new StringCollection();
                scheduledTaskCollection.AddRange(scheduledTasks.GetTaskNames());
                foreach (string schTask in scheduledTaskCollection)
                {
                    if (schTask.StartsWith(scheduledTaskNamePrefix))
                    {
                        scheduledTasks.DeleteTask(schTask);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a System.DayOfWeek number to the older wrapper's DaysOfTheWeek; any value outside 0
        /// to 6 becomes Sunday without an error.
        /// </summary>
        private static DaysOfTheWeek GetWeeklyDayOfWeek(int weeklyDayofWeek)
        {
            DaysOfTheWeek weeklyDayOfWeek = DaysOfTheWeek.Sunday;

            switch (weeklyDayofWeek)
            {
                case (int)DayOfWeek.Sunday:
                    {
                        weeklyDayOfWeek = DaysOfTheWeek.Sunday;
                        break;
                    }
                case (int)DayOfWeek.Monday:
                    {
                        weeklyDayOfWeek = DaysOfTheWeek.Monday;
                        break;
                    }
                case (int)DayOfWeek.Tuesday:
                    {
                        weeklyDayOfWeek = DaysOfTheWeek.Tuesday;
                        break;
                    }
                case (int)DayOfWeek.Wednesday:
                    {
                        weeklyDayOfWeek = DaysOfTheWeek.Wednesday;
                        break;
                    }
                case (int)DayOfWeek.Thursday:
                    {
                        weeklyDayOfWeek = DaysOfTheWeek.Thursday;
                        break;
                    }
                case (int)DayOfWeek.Friday:
                    {
                        weeklyDayOfWeek = DaysOfTheWeek.Friday;
                        break;
                    }
                case (int)DayOfWeek.Saturday:
                    {
                        weeklyDayOfWeek = DaysOfTheWeek.Saturday;
                        break;
                    }
            }
            return weeklyDayOfWeek;
        }

        /// <summary>
        /// Maps ScheduleTask.MonthlyWeekOfMonth values to the wrapper's WhichWeek; unknown values
        /// fall back to FirstWeek.
        /// </summary>
        private static WhichWeek GetMonthlyWhichWeek(int monthlyDayOfWeek)
        {
            WhichWeek monthlyWhenWeek = WhichWeek.FirstWeek;

            switch (monthlyDayOfWeek)
            {
                case (int)ScheduleTask.MonthlyWeekOfMonth.First:
                    {
                        monthlyWhenWeek = WhichWeek.FirstWeek;
                        break;
                    }
                case (int)ScheduleTask.MonthlyWeekOfMonth.Second:
                    {
                        monthlyWhenWeek = WhichWeek.SecondWeek;
                        break;
                    }
                case (int)ScheduleTask.MonthlyWeekOfMonth.Third:
                    {
                        monthlyWhenWeek = WhichWeek.ThirdWeek;
                        break;
                    }
                case (int)ScheduleTask.MonthlyWeekOfMonth.Fourth:
                    {
                        monthlyWhenWeek = WhichWeek.FourthWeek;
                        break;
                    }
                case (int)ScheduleTask.MonthlyWeekOfMonth.Fifth:
                    {
                        monthlyWhenWeek = WhichWeek.FifthWeek;
                        break;
                    }
            }
            return monthlyWhenWeek;
        }

        /// <summary>
        /// Builds and registers a Task Scheduler 2.0 definition: registration info and settings, at
        /// most one trigger chosen by Frequency, one exec action, then registration in the
        /// dedicated folder under the current account. A Frequency outside Daily, Weekly and
        /// Monthly registers the task with only its action.
        /// </summary>
        private static void CreateVistaSchedulerTask(ScheduleTask scheduledTask, SecureString accountPassword)
        {
            ITaskService taskService = new TaskSchedulerClass();
            // Null arguments connect to the local machine as the current user.
            taskService.Connect(null, null, null, null);
            // NewTask requires its flags argument to be 0.
            ITaskDefinition task = taskService.NewTask(0);

            task.RegistrationInfo.Author = scheduledTask.TaskDescription;
            task.RegistrationInfo.Description = scheduledTask.TaskDescription;
            task.Settings.WakeToRun = true;
            task.Settings.Enabled = true;
            // A plain enumeration skips hidden tasks, which is why every lookup below passes
            // TASK_ENUM_HIDDEN.
            task.Settings.Hidden = true;
            task.Settings.AllowDemandStart = true;
            task.Settings.Priority = VISTA_PRIORITY_BELOW_NORMAL;
            // PT0S is an ISO 8601 zero duration, which Task Scheduler 2.0 reads as no execution
            // time limit, matching MaxRunTimeLimited = false on the older path.
            task.Settings.ExecutionTimeLimit = "PT0S";
            // The task runs with the account's highest available privileges.
            task.Principal.RunLevel = _TASK_RUNLEVEL.TASK_RUNLEVEL_HIGHEST;
            DateTime today = DateTime.Today;
            // The start is today at the parsed hour and minute with seconds at zero; an hour above
            // 23 or a minute above 59 makes the DateTime constructor throw
            // ArgumentOutOfRangeException.
            DateTime startTime = new DateTime(today.Year, DateTime.Today.Month,
                                    DateTime.Today.Day,
                                    GetHourFromTime(scheduledTask.StartTime),
                                    GetMinutesFromTime(scheduledTask.StartTime), 0);
            string taskName = scheduledTask.TaskName + m_taskNameIDSeparator + scheduledTask.TaskID.ToString();

            switch (scheduledTask.Frequency)
            {
                case (int)TriggerFrequencies.Daily:
                    {
                        IDailyTrigger dailyTrigger = (IDailyTrigger)task.Triggers.Create(_TASK_TRIGGER_TYPE2.TASK_TRIGGER_DAILY);
                        dailyTrigger.Id = @"DailyTrigger";
                        // The boundary is formatted with the invariant culture and no offset, so
                        // 14:30 gives a string ending in T14:30:00, which the scheduler reads as
                        // local time.
                        dailyTrigger.StartBoundary = startTime.ToString(@"yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
                        dailyTrigger.DaysInterval = 1;
                        break;
                    }
                case (int)TriggerFrequencies.Weekly:
                    {
                        IWeeklyTrigger weeklyTrigger = (IWeeklyTrigger)task.Triggers.Create(_TASK_TRIGGER_TYPE2.TASK_TRIGGER_WEEKLY);
                        weeklyTrigger.Id = @"WeeklyTrigger";
                        weeklyTrigger.StartBoundary = startTime.ToString(@"yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
                        // DaysOfWeek is a bit mask, and GetVistaDayOfWeek sets one bit: Wednesday
                        // (3) gives 0x0008.
                        weeklyTrigger.DaysOfWeek = GetVistaDayOfWeek(scheduledTask.WeeklyDayOfWeek);
                        weeklyTrigger.WeeksInterval = 1;
                        break;
                    }
                case (int)TriggerFrequencies.Monthly:
                    {
                        if (scheduledTask.MonthlyOption == (int)MonthlyFrequencyOption.DayOfMonth)
                        {
                            IMonthlyTrigger monthlyTrigger = (IMonthlyTrigger)task.Triggers.Create(_TASK_TRIGGER_TYPE2.TASK_TRIGGER_MONTHLY);
                            monthlyTrigger.Id = @"MonthlyTrigger";
                            monthlyTrigger.StartBoundary = startTime.ToString(@"yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
                            // Uses the same +1 shift as the older path, then converts to a one-bit
                            // mask: stored 0 gives day 1 and mask 1, and stored 14 gives day 15
                            // and mask 16384.
                            monthlyTrigger.DaysOfMonth = GetVistaDaysOfMonth(scheduledTask.MonthlyDayOfMonth + 1);
                            monthlyTrigger.MonthsOfYear = GetVistaAllMonthsOfYear();
                        }
                        else
                        {
                            IMonthlyDOWTrigger monthlyDowTrigger = (IMonthlyDOWTrigger)task.Triggers.Create(_TASK_TRIGGER_TYPE2.TASK_TRIGGER_MONTHLYDOW);
                            monthlyDowTrigger.Id = @"MonthlyDOWTrigger";
                            monthlyDowTrigger.StartBoundary = startTime.ToString(@"yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
                            // Both masks carry one bit each, so the trigger fires on one weekday
                            // of one week; Second and Tuesday give 0x0002 and 0x0004.
                            monthlyDowTrigger.WeeksOfMonth = GetVistaWeeksOfMonth(scheduledTask.MonthlyOccurence);
                            monthlyDowTrigger.DaysOfWeek = GetVistaDayOfWeek(scheduledTask.MonthlyDayOfWeek);
                            // A day-of-week monthly trigger fires only in the months whose bits
                            // are set, so every month is selected here, as in the day-of-month
                            // trigger above.
                            monthlyDowTrigger.MonthsOfYear = GetVistaAllMonthsOfYear();
                        }
                        break;
                    }
            }
            // The executable is started with TaskName and TaskID as its two arguments, matching
            // the older path.
            IExecAction execAction = (IExecAction) task.Actions.Create(_TASK_ACTION_TYPE.TASK_ACTION_EXEC);
            execAction.Id = @"ExecuteAction";
            execAction.Path = scheduledTask.TaskExecutable;
            execAction.Arguments = scheduledTask.TaskName + m_taskParametersSeparator + scheduledTask.TaskID.ToString();
            // Gets or creates the dedicated folder; tasks are registered there, not in the root.
            ITaskFolder taskFolder = GetScheduledTaskFolder(taskService);
            WindowsIdentity currentWinIdentity = WindowsIdentity.GetCurrent();
            if (currentWinIdentity != null)
            {
                string currentAccountName = currentWinIdentity.Name;
                IRegisteredTask scheduledTaskOut;
                if (accountPassword != null)
                {
                    // The SecureString is disposed on leaving this block, and the recovered plain
                    // text is cleared once registration returns.
                    using (accountPassword)
                    {
                        string runPassword = SecurityCommon.RecoverSecureString(accountPassword);
                        // TASK_CREATE_OR_UPDATE overwrites an existing task of the same name, so
                        // re-creating a task replaces its trigger and action; TASK_LOGON_PASSWORD
                        // stores the credentials so the task runs whether or not the user is
                        // logged on.
                        scheduledTaskOut = taskFolder.RegisterTaskDefinition(taskName,
                        task, (int)_TASK_CREATION.TASK_CREATE_OR_UPDATE,
                        currentAccountName, runPassword, _TASK_LOGON_TYPE.TASK_LOGON_PASSWORD, null);
                        SecurityCommon.SecureClearString(runPassword);
                    }
                }
                else
                {
                    // Without a password the interactive token is used, so the task runs only
                    // while this user is logged on.
                    scheduledTaskOut = taskFolder.RegisterTaskDefinition(taskName,
                        task, (int)_TASK_CREATION.TASK_CREATE_OR_UPDATE,
                        currentAccountName, null, _TASK_LOGON_TYPE.TASK_LOGON_INTERACTIVE_TOKEN, null);
                }
                if (scheduledTaskOut == null)
                {
                    throw (new ApplicationException("Task could not be registered"));
                }
            }
            else
            {
                throw (new ApplicationException("Invalid Windows identity"));
            }
        }

        /// <summary>
        /// Deletes the exact TaskName_TaskID task from the dedicated folder when found; a missing
        /// task is a no-op, but the folder is created if absent.
        /// </summary>
        private static void DeleteVistaSchedulerTask(ScheduleTask scheduledTask)
        {
            ITaskService taskService = new TaskSchedulerClass();
            taskService.Connect(null, null, null, null);
            ITaskFolder taskFolder = GetScheduledTaskFolder(taskService);
            string taskName = scheduledTask.TaskName + m_taskNameIDSeparator + scheduledTask.TaskID.ToString();
            IRegisteredTask scheduledTaskOut = GetScheduledTask(taskFolder, taskName);
            if (scheduledTaskOut != null)
            {
                taskFolder.DeleteTask(taskName, 0);
            }
        }

        /// <summary>
        /// Returns true when the exact name is registered in the dedicated folder, counting hidden
        /// tasks too, since every task here is created hidden.
        /// </summary>
        private static bool VerifyVistaSchedulerTask(ScheduleTask scheduledTask)
        {
            bool existOnWindows2008 = false;
            ITaskService taskService = new TaskSchedulerClass();
            taskService.Connect(null, null, null, null);
            ITaskFolder taskFolder = GetScheduledTaskFolder(taskService);
            string taskName = scheduledTask.TaskName + m_taskNameIDSeparator + scheduledTask.TaskID.ToString();
            IRegisteredTask scheduledTaskOut = GetScheduledTask(taskFolder, taskName);
            if (scheduledTaskOut != null)
            {
                existOnWindows2008 = true;
            }
            return existOnWindows2008;
        }

        /// <summary>
        /// Case-sensitive prefix delete over the dedicated folder's tasks, hidden ones included;
        /// tasks elsewhere under the root are not touched.
        /// </summary>
        private static void DeleteAllVistaSchedulerTasks(ScheduleTask scheduledTask)
        {
            ITaskService taskService = new TaskSchedulerClass();
            taskService.Connect(null, null, null, null);
            ITaskFolder taskFolder = GetScheduledTaskFolder(taskService);
            foreach (IRegisteredTask schTask in taskFolder.GetTasks((int)_TASK_ENUM_FLAGS.TASK_ENUM_HIDDEN))
            {
                if (schTask.Name.StartsWith(scheduledTask.TaskName))
                {
                    taskFolder.DeleteTask(schTask.Name, 0);
                }
            }
        }

        /// <summary>
        /// Same prefix delete, with a prefix supplied by the caller.
        /// </summary>
        private static void DeleteAllVistaSchedulerTasks(string scheduledTaskNamePrefix)
        {
            ITaskService taskService = new TaskSchedulerClass();
            taskService.Connect(null, null, null, null);
            ITaskFolder taskFolder = GetScheduledTaskFolder(taskService);
            foreach (IRegisteredTask schTask in taskFolder.GetTasks((int)_TASK_ENUM_FLAGS.TASK_ENUM_HIDDEN))
            {
                if (schTask.Name.StartsWith(scheduledTaskNamePrefix))
                {
                    taskFolder.DeleteTask(schTask.Name, 0);
                }
            }
        }

        /// <summary>
        /// Linear search by exact, case-sensitive name, unlike the case-insensitive match on the
        /// older API; returns null when no task has that name.
        /// </summary>
        private static IRegisteredTask GetScheduledTask(ITaskFolder taskFolder, string taskName)
        {
            IRegisteredTask scheduledTaskReturn = null;
            // TASK_ENUM_HIDDEN is needed because every task is registered with Settings.Hidden
            // set, and a plain enumeration would miss them.
            foreach (IRegisteredTask schTask in taskFolder.GetTasks((int)_TASK_ENUM_FLAGS.TASK_ENUM_HIDDEN))
            {
                if (schTask.Name.Equals(taskName))
                {
                    scheduledTaskReturn = schTask;
                    break;
                }
            }
            return scheduledTaskReturn;
        }

        /// <summary>
        /// Looks for the dedicated folder among the root's direct subfolders by exact name and
        /// opens it, or creates it when absent, so every lookup through here can create the folder
        /// as a side effect.
        /// </summary>
        private static ITaskFolder GetScheduledTaskFolder(ITaskService taskSchedulerClass)
        {
            bool taskFolderExists = false;
            ITaskFolder taskSchedulerRootFolder = taskSchedulerClass.GetFolder(@"\");
            ITaskFolderCollection taskFolderCol = taskSchedulerRootFolder.GetFolders(0);
            foreach (ITaskFolder taskFolder in taskFolderCol)
            {
                if (taskFolder.Name.Equals(m_longhornAndVistaTasksSBCCFolderName))
                {
                    taskFolderExists = true;
                    break;
                }
            }
            ITaskFolder schedulerFolder;
            if (taskFolderExists)
            {
                schedulerFolder = taskSchedulerClass.GetFolder(@"\" + m_longhornAndVistaTasksSBCCFolderName);
            }
            else
            {
                schedulerFolder = taskSchedulerRootFolder.CreateFolder(m_longhornAndVistaTasksSBCCFolderName, null);
            }
            return schedulerFolder;
        }

        /// <summary>
        /// Removes the dedicated folder from the root. Because GetScheduledTaskFolder creates the
        /// folder when it is missing, a fresh folder is made first when none existed, then deleted.
        /// </summary>
        private static void DeleteScheduledTaskFolder()
        {
            ITaskService taskService = new TaskSchedulerClass();
            taskService.Connect(null, null, null, null);
            ITaskFolder schedulerFolder = GetScheduledTaskFolder(taskService);
            if (schedulerFolder != null)
            {
                ITaskFolder taskSchedulerRootFolder = taskService.GetFolder(@"\");
                taskSchedulerRootFolder.DeleteFolder(m_longhornAndVistaTasksSBCCFolderName, 0);
            }
        }

        /// <summary>
        /// Converts a 1-based day to a one-bit mask as 2 to the power of day minus 1: day 1 gives
        /// 1, and day 31 gives 1073741824. Day 0 gives 0.5, which rounds to 0, and day 32 gives
        /// 2^31, which Convert.ToInt32 rejects with OverflowException.
        /// </summary>
        private static int GetVistaDaysOfMonth(int dayofmonth)
        {
            int monthdays = Convert.ToInt32(Math.Pow(2, dayofmonth - 1));
            return monthdays;
        }

        /// <summary>
        /// 4095 is 0xFFF, the twelve low bits set, one per month.
        /// </summary>
        private static short GetVistaAllMonthsOfYear()
        {
            short months = 4095;
            return months;
        }

        /// <summary>
        /// Maps System.DayOfWeek numbers 0 to 6 to bits 0x0001 up to 0x0040; any other value
        /// returns 0, a mask with no day selected.
        /// </summary>
        private static short GetVistaDayOfWeek(int dayofWeek)
        {
            short daysofWeek = 0;

            switch (dayofWeek)
            {
                case (int)DayOfWeek.Sunday:
                    {
                        daysofWeek = 0x0001;
                        break;
                    }
                case (int)DayOfWeek.Monday:
                    {
                        daysofWeek = 0x0002;
                        break;
                    }
                case (int)DayOfWeek.Tuesday:
                    {
                        daysofWeek = 0x0004;
                        break;
                    }
                case (int)DayOfWeek.Wednesday:
                    {
                        daysofWeek = 0x0008;
                        break;
                    }
                case (int)DayOfWeek.Thursday:
                    {
                        daysofWeek = 0x0010;
                        break;
                    }
                case (int)DayOfWeek.Friday:
                    {
                        daysofWeek = 0x0020;
                        break;
                    }
                case (int)DayOfWeek.Saturday:
                    {
                        daysofWeek = 0x0040;
                        break;
                    }
            }
            return daysofWeek;
        }

        /// <summary>
        /// Maps First to Fifth onto bits 0x0001 to 0x0010; an unknown value returns 0, selecting no
        /// week.
        /// </summary>
        private static short GetVistaWeeksOfMonth(int weeksofMonth)
        {
            short weeksofMonthReturn = 0;

            switch (weeksofMonth)
            {
                case (int)ScheduleTask.MonthlyWeekOfMonth.First:
                    {
                        weeksofMonthReturn = 0x0001;
                        break;
                    }
                case (int)ScheduleTask.MonthlyWeekOfMonth.Second:
                    {
                        weeksofMonthReturn = 0x0002;
                        break;
                    }
                case (int)ScheduleTask.MonthlyWeekOfMonth.Third:
                    {
                        weeksofMonthReturn = 0x0004;
                        break;
                    }
                case (int)ScheduleTask.MonthlyWeekOfMonth.Fourth:
                    {
                        weeksofMonthReturn = 0x0008;
                        break;
                    }
                case (int)ScheduleTask.MonthlyWeekOfMonth.Fifth:
                    {
                        weeksofMonthReturn = 0x0010;
                        break;
                    }
            }
            return weeksofMonthReturn;
        }

        /// <summary>
        /// Splits on ':' and requires exactly two parts, returning the first as a short, so 09:15
        /// gives 9. Null input throws NullReferenceException, a value like 14:30:00 throws
        /// ApplicationException, and non-numeric text throws FormatException from Convert.ToInt16;
        /// the range is not checked here.
        /// </summary>
        private static short GetHourFromTime(string time)
        {
            StringCollection timePart = new StringCollection();
            timePart.AddRange(time.Split(new char[]{':'}));
            if (timePart.Count == 2)
            {
                return Convert.ToInt16(timePart[0]);
            }
            else
            {
                throw (new ApplicationException("Invalid time specified for schedule start hour"));
            }
        }

        /// <summary>
        /// Follows the same split and two-part rule as GetHourFromTime but returns the second part:
        /// 09:15 gives 15, and 7:5 gives 5.
        /// </summary>
        private static short GetMinutesFromTime(string time)
        {
            StringCollection timePart = new StringCollection();
            timePart.AddRange(time.Split(new char[] { ':' }));
            if (timePart.Count == 2)
            {
                return Convert.ToInt16(timePart[1]);
            }
            else
            {
                throw (new ApplicationException("Invalid time specified for schedule start minute"));
            }
        }

        #endregion
    }
}
