/*
 * Sealed schedule record for a maintenance task: an id, a task type, a start time held as a
 * string, a frequency, weekly and monthly scheduling fields, and who last changed it and when.
 * Every property is a one-line pass-through with no validation or cross-field checks.
 */
using System;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public sealed class MaintenanceTask
    {
        #region Private variables
	    
        private int _taskID;

        private MaintenanceType _taskType;

        /// <summary>
        /// Kept as a string and never parsed in this class, so its format is whatever the caller
        /// supplies.
        /// </summary>
        private string _startTime;

        private int _frequency;

        private int _weeklyDayOfWeek;

        /// <summary>
        /// The weekly field and the four monthly fields are separate ints with no range checks, and
        /// each reads 0 on an unset task. Which of them apply for a given frequency is not decided
        /// here.
        /// </summary>
        private int _monthlyOption;

        private int _monthlyDayOfMonth;

        private int _monthlyOccurence;

        private int _monthlyDayOfWeek;

        private int _lastModifiedUserId;

        private System.DateTime _lastModifiedTime;

	    #endregion

        #region Public properties

        public int TaskID { get { return _taskID; } set { _taskID = value; } }

        public MaintenanceType TaskType { get { return _taskType; } set { _taskType = value; } }

        public string StartTime { get { return _startTime; } set { _startTime = value; } }

        public int Frequency { get { return _frequency; } set { _frequency = value; } }

        public int WeeklyDayOfWeek { get { return _weeklyDayOfWeek; } set { _weeklyDayOfWeek = value; } }

        public int MonthlyOption { get { return _monthlyOption; } set { _monthlyOption = value; } }

        public int MonthlyDayOfMonth { get { return _monthlyDayOfMonth; } set { _monthlyDayOfMonth = value; } }

        public int MonthlyOccurence { get { return _monthlyOccurence; } set { _monthlyOccurence = value; } }

        public int MonthlyDayOfWeek { get { return _monthlyDayOfWeek; } set { _monthlyDayOfWeek = value; } }

        public int LastModifiedUserId { get { return _lastModifiedUserId; } set { _lastModifiedUserId = value; } }

        public System.DateTime LastModifiedTime { get { return _lastModifiedTime; } set { _lastModifiedTime = value; } }

        #endregion
    }
}
