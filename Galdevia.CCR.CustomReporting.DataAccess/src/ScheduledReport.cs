/*
 * Holds the scheduling, printing, email and export settings of one saved report, reached through
 * ReportSavedParameters.scheduledReportProperties. ParameterDataAccessObject reads and writes only
 * some of these fields, and only when the schedule is automatic; the others keep their defaults
 * here.
 */
namespace Galdevia.CCR.CustomReporting.DataAccess
{
	/// <summary>
	/// Summary description for ScheduledReport.
	/// </summary>
	public class ScheduledReport
	{
		#region Private Variables
		/// <summary>
		/// Read from the ScheduledReportID column only for automatic schedules, and not sent back
		/// by the update.
		/// </summary>
		private int _scheduledReportID;
		private int _userID;
		private int _reportParamaterID;
		private string _savedReportName;
		private string _startTime;
		/// <summary>
		/// ReportPeriod is a short while ReportPeriodCount is an int, though the loader reads both
		/// columns as short and the update binds both as Int16.
		/// </summary>
		private short _reportPeriod;
		private int	_reportPeriodCount;
		private int _frequency;
		private int _weeklyDayOfWeek;
		private int _monthlyOption;
		private int	_monthlyDayOfMonth;
		private int _monthlyOccurence;
		private int	_monthlyDayOfWeek;
		private string _printerName;
		/// <summary>
		/// Loaded by unboxing a short, and left at 0 when the copy-count column is null.
		/// </summary>
		private short _printNoOfCopies;
		private string _emailList;
		/// <summary>
		/// Stored as int, but read from a short column and bound as Int16.
		/// </summary>
		private int	_exportFormat;
		private bool _dailyIncludesWeekend;
        /// <summary>
        /// The loader and the update use this flag, not the IncludeCurrentDay property on
        /// ReportSavedParameters.
        /// </summary>
        private bool _includeCurrentDay;
		#endregion Private Variables

		#region Properties
		public int ScheduledReportID
		{
			set{_scheduledReportID = value;}
			get{return _scheduledReportID;}
		}

		public int UserID
		{
			set{_userID = value;}
			get{return _userID;}
		}

		public int ReportParamaterID
		{
			set{_reportParamaterID = value;}
			get{return _reportParamaterID;}
		}

		public string SavedReportName
		{
			set{_savedReportName = value;}
			get{return _savedReportName;}
		}

		public string StartTime
		{
			set{_startTime = value;}
			get{return _startTime;}
		}

		public short ReportPeriod
		{
			set{_reportPeriod = value;}
			get{return _reportPeriod;}
		}

		public int ReportPeriodCount
		{
			set{_reportPeriodCount = value;}
			get{return _reportPeriodCount;}
		}

		public int Frequency
		{
			set{_frequency = value;}
			get{return _frequency;}
		}

		public int WeeklyDayOfWeek
		{
			set{_weeklyDayOfWeek = value;}
			get{return _weeklyDayOfWeek;}
		}

		public int MonthlyOption
		{
			set{_monthlyOption = value;}
			get{return _monthlyOption;}
		}

		public int MonthlyDayOfMonth
		{
			set{_monthlyDayOfMonth = value;}
			get{return _monthlyDayOfMonth;}
		}

		public int MonthlyOccurence
		{
			set{_monthlyOccurence =value;}
			get{return _monthlyOccurence;}
		}
		public int MonthlyDayOfWeek
		{
			set{_monthlyDayOfWeek = value;}
			get{return _monthlyDayOfWeek;}
		}

		public string PrinterName
		{
			set{_printerName = value;}
			get{return _printerName;}
		}

		public short PrintNoOfCopies
		{
			set{_printNoOfCopies = value;}
			get{return _printNoOfCopies;}
		}

		public string EmailList
		{
			set{_emailList = value;}
			get{return _emailList;}
		}

		public int ExportFormat
		{
			set{_exportFormat = value;}
			get{return _exportFormat;}
		}

		public bool DailyIncludesWeekend
		{
			set{_dailyIncludesWeekend = value;}
			get{return _dailyIncludesWeekend;}
		}

        public bool IncludeCurrentDay
        {
            set { _includeCurrentDay = value; }
            get { return _includeCurrentDay; }
        }

		#endregion Properties

	}
}
