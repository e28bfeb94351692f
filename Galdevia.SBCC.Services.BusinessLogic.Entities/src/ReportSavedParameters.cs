/*
 * Holds one saved report parameter set as plain properties, adding to ReportParameterBase the
 * owner, names, thresholds, run dates and schedule. The only logic is that the run dates map
 * DateTime.MinValue to null, and the constructor always supplies a schedule settings object.
 */
using System;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// A report parameter set saved by a user, with its schedule properties.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class ReportSavedParameters : ReportParameterBase
    {
        #region Private variables
        private int reportParameterId;
        private int reportId;
        /// <summary>
        /// The saved name, target value and supervisor name start empty, while reportLanguage and
        /// customReportName start null, so readers must allow for null on those two.
        /// </summary>
        private string savedReportName = string.Empty;
        /// <summary>
        /// reportSchedule is not created by the constructor and stays null until assigned, unlike
        /// scheduledReportProperties.
        /// </summary>
        private ReportSchedule reportSchedule;
        private DateTime? lastRunDate;
        private DateTime? nextRunDate;
        private DateTime lastModifiedDate;
        private int userId;
        private string targetValue = string.Empty;
        private string reportLanguage;
        private string supervisorName = string.Empty;
        private int asaThreshold;
        private int lostCallThreshold;
        private string customReportName;
        private int originalUserId;

        /// <summary>
        /// The schedule settings; read by the data access only for automatic (scheduled) sets.
        /// </summary>
        public ScheduledReport scheduledReportProperties;
        #endregion

        public ReportSavedParameters()
        {
            // Created up front so the public field can be read without a null check; assigning
            // null to it later removes that guarantee.
            scheduledReportProperties = new ScheduledReport();
        }

        #region Public properties
        public int ReportParameterId { get { return reportParameterId; } set { reportParameterId = value; } }
        public int ReportId { get { return reportId; } set { reportId = value; } }
        public string SavedReportName { get { return savedReportName; } set { savedReportName = value; } }
        public ReportSchedule ReportSchedule { get { return reportSchedule; } set { reportSchedule = value; } }
        /// <summary>
        /// DateTime.MinValue (a null column) is stored as null.
        /// </summary>
        public DateTime? LastRunDate { get { return lastRunDate; } set { lastRunDate = value == DateTime.MinValue ? null : value; } }
        /// <summary>
        /// Assigning DateTime.MinValue here reads back as null, and a real date is kept. Null stays
        /// null, because null never equals MinValue.
        /// </summary>
        public DateTime? NextRunDate { get { return nextRunDate; } set { nextRunDate = value == DateTime.MinValue ? null : value; } }
        /// <summary>
        /// LastModifiedDate is not nullable, so it gets no such mapping, and an unset value reads
        /// as DateTime.MinValue.
        /// </summary>
        public DateTime LastModifiedDate { get { return lastModifiedDate; } set { lastModifiedDate = value; } }
        public int UserId { get { return userId; } set { userId = value; } }
        public string TargetValue { get { return targetValue; } set { targetValue = value; } }
        public string ReportLanguage { get { return reportLanguage; } set { reportLanguage = value; } }
        public string SupervisorName { get { return supervisorName; } set { supervisorName = value; } }
        public int ASAThreshold { get { return asaThreshold; } set { asaThreshold = value; } }
        public int LostCallThreshold { get { return lostCallThreshold; } set { lostCallThreshold = value; } }
        public string CustomReportName { get { return customReportName; } set { customReportName = value; } }
        public int OriginalUserId { get { return originalUserId; } set { originalUserId = value; } }
        #endregion
    }
}
