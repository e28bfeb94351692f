/*
 * Holds one saved parameter set: the shared run settings from ReportParameterBase plus ids, names,
 * run dates, thresholds and a ScheduledReport with the scheduling details.
 * ParameterDataAccessObject fills it from a data row and binds its properties back when updating.
 */
using System;

namespace Galdevia.CCR.CustomReporting.DataAccess
{
	/// <summary>
	/// Summary description for ReportSavedParameters.
	/// </summary>
    public class ReportSavedParameters : ReportParameterBase
	{
		#region Private variables
		private int	reportParameterId;
		private int	reportId; 
		private	int	userId;
		/// <summary>
		/// String fields given string.Empty start as empty rather than null, so an object with no
		/// matching row still has usable names. reportLanguage has no initializer and stays null
		/// until set.
		/// </summary>
		private string savedReportName = string.Empty;
		private	ReportSchedule reportSchedule;
		private	string targetValue = string.Empty;
        /// <summary>
        /// Nullable, so an absent run date can be told apart from a real date.
        /// </summary>
        private DateTime? lastRunDate;
        private DateTime? nextRunDate;
		private	DateTime lastModifiedDate;
        private string supervisorName = string.Empty;
        private string reportLanguage;
		private	int asaThreshold;
        private int lostCallThreshold;
        private string customReportName = string.Empty;

        private int originalUserId;
        private bool includeCurrentDay = false;

		//create a scheduledReport object.
		public ScheduledReport scheduledReportProperties;

	    /// <summary>
	    /// Creating the ScheduledReport here lets the loader and update code dereference
	    /// scheduledReportProperties without a null check, as long as no caller assigns null to the
	    /// public field.
	    /// </summary>
	    public ReportSavedParameters()
	    {
            scheduledReportProperties = new ScheduledReport();
	    }
		
        #endregion Private variables

		#region Properties

		public int ReportParameterId
		{
			set{reportParameterId = value;}
			get{return reportParameterId;}
		}

		public int ReportId 
		{
			set{reportId = value;}
			get{return reportId;}
		}

        public string SavedReportName
		{
			set{savedReportName = value;}
			get{return savedReportName;}
		}

        public ReportSchedule ReportSchedule
        {
            set { reportSchedule = value; }
            get { return reportSchedule; }
        }

		public DateTime? LastRunDate
		{
			set
			{
				// DateTime.MinValue, which GetValue returns for a null date column, is stored as
				// null. Any other value, including null, is stored as given.
				if (value == DateTime.MinValue)
					lastRunDate = null;
				else
					lastRunDate = value;
			}
			get
			{
                return lastRunDate;
			}
		}

        public DateTime? NextRunDate
		{
			set
			{
                if (value == DateTime.MinValue)
					nextRunDate = null;
				else
					nextRunDate = value;
			}
			get
			{
                return nextRunDate;
			}
		}

		public DateTime LastModifiedDate
		{
			set{lastModifiedDate = value;}
			get{return lastModifiedDate;}
		}

		public int UserId
		{
			set{userId = value;}
			get{return userId;}
		}

		public string TargetValue
		{
			set{targetValue = value;}
			get{return targetValue;}
		}

        public string ReportLanguage
        {
            set { reportLanguage = value; }
            get { return reportLanguage; }
        }

        public string SupervisorName
        {
            set{ supervisorName = value; }
            get{ return supervisorName; }
        }

        public int ASAThreshold
        {
            set { asaThreshold = value; }
            get { return asaThreshold; }
        }

        public int LostCallThreshold
        {
            set { lostCallThreshold = value; }
            get { return lostCallThreshold; }
        }

        /// <summary>
        /// Filled from the MinTalkThreshold and MaxTalkThreshold columns and bound back to
        /// parameters of those names.
        /// </summary>
        public int MinTalkTime { get; set; }
        public int MaxTalkTime { get; set; }
        public string CustomReportName
        {
            set { customReportName = value; }
            get { return customReportName; }
        }

        public int OriginalUserId
		{
			set{originalUserId = value;}
			get{return originalUserId;}
		}

        public bool IncludeCurrentDay
        {
            set { includeCurrentDay = value; }
            get { return includeCurrentDay; }
        }

        #endregion Properties
	}
}
