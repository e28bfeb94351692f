/*
 * Holds one record of a report run, which AddLastRunReports passes field by field to a stored
 * procedure.
 */
using System;

namespace Galdevia.CCR.CustomReporting.DataAccess
{
	/// <summary>
	/// Summary description for LastRunReport.
	/// </summary>
	public class LastRunReport
	{
		#region Private Variables
		private int	_userID;
		private string _reportName;
		private DateTime _lastRunDate;
		/// <summary>
		/// Sent to the database cast to short, while TaskType is cast to int and SuccessCode is
		/// passed as the enum value with an Int16 parameter type.
		/// </summary>
		private ScheduledReportType	_reportScheduleType;
		private ScheduledReportSuccessCode _successCode;
		private MaintenanceType _taskType;
		#endregion Private Variables

		#region Properties
		public int UserID
		{
			set{_userID = value;}
			get{return _userID;}
		}

		public string ReportName
		{
			set{_reportName = value;}
			get{return _reportName;}
		}

		public DateTime LastRunDate
		{
			set{_lastRunDate = value;}
			get{return _lastRunDate;}
		}

		public ScheduledReportType ReportScheduleType
		{
			set{_reportScheduleType = value;}
			get{return _reportScheduleType;}
		}

		public ScheduledReportSuccessCode SuccessCode
		{
			set{_successCode = value;}
			get{return _successCode;}
		}

		public MaintenanceType TaskType
		{
			set{_taskType = value;}
			get{return _taskType;}
		}
		#endregion Properties

	}
}
