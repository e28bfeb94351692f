// Stand-in for the Task Scheduler 1.0 interop (namespace NonVistaTaskScheduler) that 063 WindowsTaskScheduler
// calls. Tasks are kept as "<name>.job" files (application, parameters, triggers) in the folder named by the
// TaskSchedulerFolder setting (default: Tasks under the system temporary folder); nothing runs them.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Security;

namespace NonVistaTaskScheduler
{
    [Flags]
    public enum TaskFlags { Hidden = 0x200, RunOnlyIfLoggedOn = 0x2000, SystemRequired = 0x1000 }

    [Flags]
    public enum DaysOfTheWeek : short { Sunday = 0x1, Monday = 0x2, Tuesday = 0x4, Wednesday = 0x8, Thursday = 0x10, Friday = 0x20, Saturday = 0x40 }

    public enum WhichWeek : short { FirstWeek = 1, SecondWeek = 2, ThirdWeek = 3, FourthWeek = 4, LastWeek = 5, FifthWeek = 5 }

    public abstract class Trigger
    {
        protected Trigger(short hour, short minutes) { Hour = hour; Minutes = minutes; }
        public short Hour { get; private set; }
        public short Minutes { get; private set; }
        public DateTime BeginDate { get; set; }
        public bool HasEndDate { get; set; }
        public override string ToString() { return GetType().Name + " " + Hour.ToString("00") + ":" + Minutes.ToString("00") + " " + Detail; }
        protected abstract string Detail { get; }
    }

    public class DailyTrigger : Trigger
    {
        private readonly short m_interval;
        public DailyTrigger(short hour, short minutes, short daysInterval) : base(hour, minutes) { m_interval = daysInterval; }
        protected override string Detail { get { return "every " + m_interval + " day(s)"; } }
    }

    public class WeeklyTrigger : Trigger
    {
        private readonly DaysOfTheWeek m_days;
        public WeeklyTrigger(short hour, short minutes, DaysOfTheWeek daysOfTheWeek) : base(hour, minutes) { m_days = daysOfTheWeek; }
        protected override string Detail { get { return m_days.ToString(); } }
    }

    public class MonthlyTrigger : Trigger
    {
        private readonly int[] m_days;
        public MonthlyTrigger(short hour, short minutes, int[] daysOfMonth) : base(hour, minutes) { m_days = daysOfMonth; }
        protected override string Detail { get { return "days " + string.Join(",", m_days); } }
    }

    public class MonthlyDOWTrigger : Trigger
    {
        private readonly DaysOfTheWeek m_days;
        private readonly WhichWeek m_week;
        public MonthlyDOWTrigger(short hour, short minutes, DaysOfTheWeek daysOfTheWeek, WhichWeek whichWeeks) : base(hour, minutes) { m_days = daysOfTheWeek; m_week = whichWeeks; }
        protected override string Detail { get { return m_week + " " + m_days; } }
    }

    public class Task
    {
        private readonly string m_path;
        internal Task(string path) { m_path = path; Triggers = new List<Trigger>(); }
        public string ApplicationName { get; set; }
        public string Parameters { get; set; }
        public string Comment { get; set; }
        public string Creator { get; set; }
        public bool MaxRunTimeLimited { get; set; }
        public ProcessPriorityClass Priority { get; set; }
        public TaskFlags Flags { get; set; }
        public string AccountName { get; private set; }
        public List<Trigger> Triggers { get; private set; }

        /// <summary>
        /// Both overloads drop the password: the library passes the account and password to Task
        /// Scheduler, while here only the name is kept and written by Save.
        /// </summary>
        public void SetAccountInformation(string accountName, SecureString password) { AccountName = accountName; }
        public void SetAccountInformation(string accountName, string password) { AccountName = accountName; }

        public void Save()
        {
            // Creator, MaxRunTimeLimited and each trigger's BeginDate and HasEndDate are not
            // written, so unlike a task the library saves, they are lost once the object goes.
            List<string> lines = new List<string> { "Application=" + ApplicationName, "Parameters=" + Parameters, "Comment=" + Comment,
                "Account=" + AccountName, "Flags=" + Flags, "Priority=" + Priority };
            foreach (Trigger trigger in Triggers)
            {
                lines.Add("Trigger=" + trigger);
            }
            File.WriteAllLines(m_path, lines.ToArray());
        }

        /// <summary>
        /// This is empty here; in the library, Close releases the task's underlying COM object.
        /// </summary>
        public void Close() { }
    }

    public class ScheduledTasks : IDisposable
    {
        private readonly string m_folder;

        public ScheduledTasks()
        {
            m_folder = ConfigurationManager.AppSettings["TaskSchedulerFolder"] ?? Path.Combine(Path.GetTempPath(), "Tasks");
            Directory.CreateDirectory(m_folder);
        }

        public Task CreateTask(string name)
        {
            string path = Path.Combine(m_folder, name + ".job");
            if (File.Exists(path))
            {
                throw new ArgumentException("The task already exists", "name");
            }
            return new Task(path);
        }

        public string[] GetTaskNames()
        {
            List<string> names = new List<string>();
            foreach (string path in Directory.GetFiles(m_folder, "*.job"))
            {
                names.Add(Path.GetFileName(path));
            }
            return names.ToArray();
        }

        public bool DeleteTask(string name)
        {
            string path = Path.Combine(m_folder, name.EndsWith(".job", StringComparison.OrdinalIgnoreCase) ? name : name + ".job");
            bool exists = File.Exists(path);
            File.Delete(path);
            return exists;
        }

        public void Dispose() { }
    }
}
