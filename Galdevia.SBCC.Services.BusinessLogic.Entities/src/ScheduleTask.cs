/*
 * Carries what is needed to register one scheduled task: the executable, a name, a numeric ID and
 * a description, plus the start time and recurrence fields. It only stores values; nothing here
 * validates them or contacts the scheduler.
 */
namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// A task for the Windows Task Scheduler: the executable is started with the task name and ID.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class ScheduleTask
    {
        /// <summary>
        /// Frequency values, as ScheduleFrequency.
        /// </summary>
        public enum TaskFrequency
        {
            /// <summary>
            /// Numbering starts at 1, so Weekly is 2, Monthly is 3 and Unscheduled is 4. A
            /// Frequency left at its default of 0 matches none of them.
            /// </summary>
            Daily = 1,
            Weekly,
            Monthly,
            Unscheduled
        }

        /// <summary>
        /// MonthlyOccurence values: the week of the month, zero-based.
        /// </summary>
        public enum MonthlyWeekOfMonth
        {
            /// <summary>
            /// First is 0 and Fifth is 4, so each value is one less than the ordinal week.
            /// </summary>
            First = 0,
            Second,
            Third,
            Fourth,
            Fifth
        }

        #region Private variables
        private string _taskName;
        private string _taskExecutable;
        private int _taskID;
        private string _taskDescription;
        /// <summary>
        /// The start time is a string that is passed through as set, with no parsing.
        /// </summary>
        private string _startTime;
        private int _frequency;
        private int _weeklyDayOfWeek;
        private int _monthlyOption;
        private int _monthlyDayOfMonth;
        private int _monthlyOccurence;
        private int _monthlyDayOfWeek;
        #endregion

        #region Public properties
        public string TaskName { get { return _taskName; } set { _taskName = value; } }
        public string TaskExecutable { get { return _taskExecutable; } set { _taskExecutable = value; } }
        public int TaskID { get { return _taskID; } set { _taskID = value; } }
        public string TaskDescription { get { return _taskDescription; } set { _taskDescription = value; } }
        public string StartTime { get { return _startTime; } set { _startTime = value; } }
        /// <summary>
        /// Frequency and MonthlyOccurence are plain ints, so TaskFrequency or MonthlyWeekOfMonth
        /// values are cast to store them; for example, (int)TaskFrequency.Monthly gives 3.
        /// </summary>
        public int Frequency { get { return _frequency; } set { _frequency = value; } }
        public int WeeklyDayOfWeek { get { return _weeklyDayOfWeek; } set { _weeklyDayOfWeek = value; } }
        public int MonthlyOption { get { return _monthlyOption; } set { _monthlyOption = value; } }
        public int MonthlyDayOfMonth { get { return _monthlyDayOfMonth; } set { _monthlyDayOfMonth = value; } }
        public int MonthlyOccurence { get { return _monthlyOccurence; } set { _monthlyOccurence = value; } }
        public int MonthlyDayOfWeek { get { return _monthlyDayOfWeek; } set { _monthlyDayOfWeek = value; } }
        #endregion
    }
}
