/*
 * Sealed record holding the user id, report name, last run time, schedule type, success code and
 * task type. Each sits in an underscore-prefixed field behind a one-line property with no
 * validation.
 */
namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Represents a scheduled report that has been run
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public sealed class LastRunReport
    {
        #region Private variables

        private int _userID;
        private string _reportName;
        private System.DateTime _lastRunDate;
        /// <summary>
        /// These three fields hold their type's default until they are assigned, and no setter
        /// checks what is stored.
        /// </summary>
        private ScheduledReportType _reportScheduleType;
        private ScheduledReportSuccessCode _successCode;
        private MaintenanceType _taskType;
        #endregion

        #region Public properties

        public int UserID { get { return _userID; } set { _userID = value; } }

        public string ReportName { get { return _reportName; } set { _reportName = value; } }
        public System.DateTime LastRunDate { get { return _lastRunDate; } set { _lastRunDate = value; } }
        public ScheduledReportType ReportScheduleType { get { return _reportScheduleType; } set { _reportScheduleType = value; } }
        public ScheduledReportSuccessCode SuccessCode { get { return _successCode; } set { _successCode = value; } }
        public MaintenanceType TaskType { get { return _taskType; } set { _taskType = value; } }
        #endregion
    }
}
