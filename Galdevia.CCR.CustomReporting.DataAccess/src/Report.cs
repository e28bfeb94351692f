/*
 * Holds the identity and display details of one report: its id, title, key and template name. The
 * class is marked Serializable.
 */
using System;

namespace Galdevia.CCR.CustomReporting.DataAccess
{
	/// <summary>
	/// Summary description for Report.
	/// </summary>
	[Serializable]
	public class Report
	{
        #region Private variables
        /// <summary>
        /// A short here, whereas ReportSavedParameters stores ReportId as an int.
        /// </summary>
        private	short	reportId;
		private string	reportTitle;
		private	string	reportKey;
		private string reportTemplateName;
        #endregion Private variables

        #region Public Methods
        public short ReportId
		{
			set{reportId = value;}
			get{return reportId;}
		}

		public string ReportTitle
		{
			set{reportTitle = value;}
			get{return reportTitle;}
		}

		public string ReportKey
		{
			set{reportKey = value;}
			get{return reportKey;}
		}

		public string ReportTemplateName
		{
			set{reportTemplateName = value;}
			get{return reportTemplateName;}
		}
        #endregion Public Methods
	}
}
