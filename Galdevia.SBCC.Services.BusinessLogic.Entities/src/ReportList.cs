/*
 * Builds an in-memory data set of three report tables with fixed schemas, which are filled
 * elsewhere and read through the three table properties. The constructor creates every table, so
 * the properties are never null.
 */
using System;
using System.Data;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Typed DataSet of the reports a user may run: the standard reports, the user's saved
    /// parameter sets and the scheduled ones (the three result sets of spListReports).
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ReportList")]
    public class ReportList : DataSet
    {
        private readonly DataTable standardReports;
        private readonly DataTable savedReports;
        private readonly DataTable scheduledReports;

        public ReportList()
        {
            // DataSetName and Namespace set the root element name and the XML namespace used when
            // the set is written or read as XML.
            DataSetName = "ReportList";
            Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ReportList.xsd";
            standardReports = ReportParameters.AddTable(this, "StandardReports", "ReportID", typeof(int), "ReportTitle", typeof(string));
            // Only the standard reports table gets a key. Adding a second row with the same
            // ReportID throws ConstraintException, while the other two tables accept duplicate
            // rows.
            standardReports.PrimaryKey = new DataColumn[] { standardReports.Columns["ReportID"] };
            savedReports = ReportParameters.AddTable(this, "SavedReports", "ReportParameterId", typeof(int), "ReportID", typeof(int),
                "SavedReportName", typeof(string), "CustomReportName", typeof(string), "LastModifiedDate", typeof(DateTime));
            // StartTime is held as text, not as a time, so any parsing or ordering of it is left
            // to whoever reads the row.
            scheduledReports = ReportParameters.AddTable(this, "ScheduledReports", "ScheduledReportID", typeof(int), "ReportParamaterID", typeof(int),
                "SavedReportName", typeof(string), "CustomReportName", typeof(string), "StartTime", typeof(string), "Frequency", typeof(int),
                "DailyIncludesWeekend", typeof(bool), "WeeklyDayOfWeek", typeof(int), "MonthlyOption", typeof(int), "MonthlyDayOfMonth", typeof(int),
                "MonthlyOccurence", typeof(int), "MonthlyDayOfWeek", typeof(int), "LastModifiedDate", typeof(DateTime));
        }

        public DataTable StandardReports { get { return standardReports; } }
        public DataTable SavedReports { get { return savedReports; } }
        public DataTable ScheduledReports { get { return scheduledReports; } }
    }
}
