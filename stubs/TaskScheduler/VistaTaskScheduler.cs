// Stand-in for the Task Scheduler 2.0 interop (namespace VistaTaskScheduler) that 063 WindowsTaskScheduler
// calls: a folder tree of registered task definitions kept in the process.
using System;
using System.Collections;
using System.Collections.Generic;

namespace VistaTaskScheduler
{
    public enum _TASK_RUNLEVEL { TASK_RUNLEVEL_LUA = 0, TASK_RUNLEVEL_HIGHEST = 1 }
    public enum _TASK_TRIGGER_TYPE2 { TASK_TRIGGER_DAILY = 2, TASK_TRIGGER_WEEKLY = 3, TASK_TRIGGER_MONTHLY = 4, TASK_TRIGGER_MONTHLYDOW = 5 }
    public enum _TASK_ACTION_TYPE { TASK_ACTION_EXEC = 0 }
    public enum _TASK_CREATION { TASK_CREATE = 2, TASK_UPDATE = 4, TASK_CREATE_OR_UPDATE = 6 }
    public enum _TASK_LOGON_TYPE { TASK_LOGON_PASSWORD = 1, TASK_LOGON_INTERACTIVE_TOKEN = 3 }
    public enum _TASK_ENUM_FLAGS { TASK_ENUM_HIDDEN = 1 }

    public interface ITrigger { string Id { get; set; } string StartBoundary { get; set; } }
    public interface IDailyTrigger : ITrigger { short DaysInterval { get; set; } }
    public interface IWeeklyTrigger : ITrigger { short DaysOfWeek { get; set; } short WeeksInterval { get; set; } }
    public interface IMonthlyTrigger : ITrigger { int DaysOfMonth { get; set; } short MonthsOfYear { get; set; } }
    public interface IMonthlyDOWTrigger : ITrigger { short DaysOfWeek { get; set; } short WeeksOfMonth { get; set; } short MonthsOfYear { get; set; } }
    public interface IAction { string Id { get; set; } }
    public interface IExecAction : IAction { string Path { get; set; } string Arguments { get; set; } }

    internal class TriggerData : IDailyTrigger, IWeeklyTrigger, IMonthlyTrigger, IMonthlyDOWTrigger
    {
        public _TASK_TRIGGER_TYPE2 Type;
        public string Id { get; set; }
        public string StartBoundary { get; set; }
        public short DaysInterval { get; set; }
        public short DaysOfWeek { get; set; }
        public short WeeksInterval { get; set; }
        public int DaysOfMonth { get; set; }
        public short WeeksOfMonth { get; set; }
        public short MonthsOfYear { get; set; }
    }

    internal class ExecActionData : IExecAction
    {
        public string Id { get; set; }
        public string Path { get; set; }
        public string Arguments { get; set; }
    }

    public class ITriggerCollection : List<ITrigger>
    {
        /// <summary>
        /// Returns one object that implements every trigger interface, whatever type is asked for.
        /// A cast to another trigger type therefore succeeds here, while the real service gives a
        /// trigger of the requested type only.
        /// </summary>
        public ITrigger Create(_TASK_TRIGGER_TYPE2 type) { TriggerData trigger = new TriggerData { Type = type }; Add(trigger); return trigger; }
    }

    public class IActionCollection : List<IAction>
    {
        public IAction Create(_TASK_ACTION_TYPE type) { ExecActionData action = new ExecActionData(); Add(action); return action; }
    }

    public class IRegistrationInfo { public string Author { get; set; } public string Description { get; set; } }

    public class ITaskSettings
    {
        public bool WakeToRun { get; set; }
        public bool Enabled { get; set; }
        public bool Hidden { get; set; }
        public bool AllowDemandStart { get; set; }
        public int Priority { get; set; }
        public string ExecutionTimeLimit { get; set; }
    }

    public class IPrincipal { public _TASK_RUNLEVEL RunLevel { get; set; } }

    public class ITaskDefinition
    {
        public ITaskDefinition()
        {
            RegistrationInfo = new IRegistrationInfo();
            Settings = new ITaskSettings();
            Principal = new IPrincipal();
            Triggers = new ITriggerCollection();
            Actions = new IActionCollection();
        }
        public IRegistrationInfo RegistrationInfo { get; private set; }
        public ITaskSettings Settings { get; private set; }
        public IPrincipal Principal { get; private set; }
        public ITriggerCollection Triggers { get; private set; }
        public IActionCollection Actions { get; private set; }
    }

    public class IRegisteredTask
    {
        internal IRegisteredTask(string name, ITaskDefinition definition, string userId) { Name = name; Definition = definition; UserId = userId; }
        public string Name { get; private set; }
        public ITaskDefinition Definition { get; private set; }
        public string UserId { get; private set; }
    }

    public class ITaskFolderCollection : List<ITaskFolder> { }

    public class ITaskFolder
    {
        private readonly Dictionary<string, ITaskFolder> m_folders = new Dictionary<string, ITaskFolder>();
        private readonly Dictionary<string, IRegisteredTask> m_tasks = new Dictionary<string, IRegisteredTask>();

        internal ITaskFolder(string name) { Name = name; }
        public string Name { get; private set; }

        internal ITaskFolder Find(string name)
        {
            lock (m_folders)
            {
                ITaskFolder folder;
                if (!m_folders.TryGetValue(name, out folder))
                {
                    throw new ArgumentException("The folder does not exist: " + name);
                }
                return folder;
            }
        }

        public ITaskFolderCollection GetFolders(int flags)
        {
            lock (m_folders) { ITaskFolderCollection result = new ITaskFolderCollection(); result.AddRange(m_folders.Values); return result; }
        }

        public ITaskFolder CreateFolder(string name, object sddl)
        {
            // The whole name becomes one child key, so a name with backslashes makes a single
            // folder that GetFolder cannot reach. The real CreateFolder builds the whole folder
            // tree for such a path.
            lock (m_folders) { ITaskFolder folder = new ITaskFolder(name); m_folders.Add(name, folder); return folder; }
        }

        public void DeleteFolder(string name, int flags)
        {
            lock (m_folders) { m_folders.Remove(name); }
        }

        /// <summary>
        /// Hidden tasks are listed only with TASK_ENUM_HIDDEN.
        /// </summary>
        public IEnumerable GetTasks(int flags)
        {
            lock (m_tasks)
            {
                List<IRegisteredTask> result = new List<IRegisteredTask>();
                foreach (IRegisteredTask task in m_tasks.Values)
                {
                    if (!task.Definition.Settings.Hidden || (flags & (int)_TASK_ENUM_FLAGS.TASK_ENUM_HIDDEN) != 0)
                    {
                        result.Add(task);
                    }
                }
                return result;
            }
        }

        public IRegisteredTask RegisterTaskDefinition(string path, ITaskDefinition definition, int flags, object userId, object password, _TASK_LOGON_TYPE logonType, object sddl)
        {
            lock (m_tasks)
            {
                // Only the TASK_UPDATE bit is checked, so TASK_UPDATE alone on a new path creates
                // the task here; the real service fails. The password, logon type and sddl are
                // ignored.
                if (m_tasks.ContainsKey(path) && (flags & (int)_TASK_CREATION.TASK_UPDATE) == 0)
                {
                    throw new ArgumentException("The task already exists: " + path);
                }
                IRegisteredTask task = new IRegisteredTask(path, definition, userId as string);
                m_tasks[path] = task;
                return task;
            }
        }

        public void DeleteTask(string name, int flags)
        {
            lock (m_tasks) { m_tasks.Remove(name); }
        }
    }

    public interface ITaskService
    {
        void Connect(object serverName, object user, object domain, object password);
        ITaskFolder GetFolder(string path);
        ITaskDefinition NewTask(uint flags);
    }

    public class TaskSchedulerClass : ITaskService
    {
        /// <summary>
        /// This root is static, so every TaskSchedulerClass shares one tree that lasts only as long
        /// as the process. The real service keeps registered tasks on the computer.
        /// </summary>
        private static readonly ITaskFolder m_root = new ITaskFolder(@"\");
        private bool m_connected;

        /// <summary>
        /// Ignores the server, user, domain and password and never fails, unlike the real Connect.
        /// </summary>
        public void Connect(object serverName, object user, object domain, object password) { m_connected = true; }

        public ITaskFolder GetFolder(string path)
        {
            if (!m_connected)
            {
                throw new InvalidOperationException("Not connected");
            }
            ITaskFolder folder = m_root;
            foreach (string part in path.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                folder = folder.Find(part);
            }
            return folder;
        }

        public ITaskDefinition NewTask(uint flags) { return new ITaskDefinition(); }
    }
}
