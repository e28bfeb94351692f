/*
 * Holds the schedule of one saved parameter set: its start time, recurrence and report period, and
 * where output goes by printer, e-mail or export format. Its recurrence fields share names and int
 * types with ScheduleTask's. Its ID, name, time and recurrence fields match columns of
 * ReportList's ScheduledReports table.
 */
namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Schedule settings of a saved report parameter set.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class ScheduledReport
    {
        #region Private variables
        private int _scheduledReportID;
        private int _userID;
        private int _reportParamaterID;
        private string _savedReportName;
        /// <summary>
        /// StartTime is text and is not parsed or checked here.
        /// </summary>
        private string _startTime;
        /// <summary>
        /// ReportPeriod and PrintNoOfCopies are short, so values above 32767 do not fit, and no
        /// range is checked here.
        /// </summary>
        private short _reportPeriod;
        private int _reportPeriodCount;
        private bool _includeCurrentDay;
        /// <summary>
        /// All int settings start at 0 until set, and 0 is not among the ScheduleTask.TaskFrequency
        /// values.
        /// </summary>
        private int _frequency;
        private int _weeklyDayOfWeek;
        private int _monthlyOption;
        private int _monthlyDayOfMonth;
        private int _monthlyOccurence;
        private int _monthlyDayOfWeek;
        private string _printerName;
        private short _printNoOfCopies;
        /// <summary>
        /// EmailList is a single string; any separator between addresses is up to whoever fills and
        /// reads it.
        /// </summary>
        private string _emailList;
        /// <summary>
        /// ExportFormat is a bare int, and nothing in this class maps it to a format.
        /// </summary>
        private int _exportFormat;
        private bool _dailyIncludesWeekend;
        #endregion

        #region Public properties
        public int ScheduledReportID { get { return _scheduledReportID; } set { _scheduledReportID = value; } }
        public int UserID { get { return _userID; } set { _userID = value; } }
        public int ReportParamaterID { get { return _reportParamaterID; } set { _reportParamaterID = value; } }
        public string SavedReportName { get { return _savedReportName; } set { _savedReportName = value; } }
        public string StartTime { get { return _startTime; } set { _startTime = value; } }
        public short ReportPeriod { get { return _reportPeriod; } set { _reportPeriod = value; } }
        public int ReportPeriodCount { get { return _reportPeriodCount; } set { _reportPeriodCount = value; } }
        public bool IncludeCurrentDay { get { return _includeCurrentDay; } set { _includeCurrentDay = value; } }
        public int Frequency { get { return _frequency; } set { _frequency = value; } }
        public int WeeklyDayOfWeek { get { return _weeklyDayOfWeek; } set { _weeklyDayOfWeek = value; } }
        public int MonthlyOption { get { return _monthlyOption; } set { _monthlyOption = value; } }
        public int MonthlyDayOfMonth { get { return _monthlyDayOfMonth; } set { _monthlyDayOfMonth = value; } }
        public int MonthlyOccurence { get { return _monthlyOccurence; } set { _monthlyOccurence = value; } }
        public int MonthlyDayOfWeek { get { return _monthlyDayOfWeek; } set { _monthlyDayOfWeek = value; } }
        public string PrinterName { get { return _printerName; } set { _printerName = value; } }
        public short PrintNoOfCopies { get { return _printNoOfCopies; } set { _printNoOfCopies = value; } }
        public string EmailList { get { return _emailList; } set { _emailList = value; } }
        public int ExportFormat { get { return _exportFormat; } set { _exportFormat = value; } }
        public bool DailyIncludesWeekend { get { return _dailyIncludesWeekend; } set { _dailyIncludesWeekend = value; } }
        #endregion
    }
}
