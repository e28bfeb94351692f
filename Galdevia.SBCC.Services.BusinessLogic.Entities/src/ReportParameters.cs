using System;
using System.Data;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Typed DataSet of the parameters a standard report offers: the report, its targets, groups
    /// and filters (the four result sets of spGetReportParameters).
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ReportParameters")]
    public class ReportParameters : DataSet
    {
        private readonly DataTable reports;
        private readonly DataTable reportTargets;
        private readonly DataTable reportGroups;
        private readonly DataTable reportFilters;

        public ReportParameters()
        {
            DataSetName = "ReportParameters";
            Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ReportParameters.xsd";
            reports = AddTable(this, "Reports", "ReportID", typeof(int), "ReportTitle", typeof(string));
            reportTargets = AddTable(this, "ReportTargets", "TargetID", typeof(int), "TargetName", typeof(string));
            reportGroups = AddTable(this, "ReportGroups", "GroupID", typeof(int), "GroupName", typeof(string));
            reportFilters = AddTable(this, "ReportFilters", "FilterID", typeof(int), "FilterName", typeof(string));
        }

        public DataTable Reports { get { return reports; } }
        public DataTable ReportTargets { get { return reportTargets; } }
        public DataTable ReportGroups { get { return reportGroups; } }
        public DataTable ReportFilters { get { return reportFilters; } }

        /// <summary>
        /// Adds a table with the given (name, type) column pairs to a data set.
        /// </summary>
        internal static DataTable AddTable(DataSet dataSet, string tableName, params object[] columns)
        {
            DataTable table = dataSet.Tables.Add(tableName);
            for (int i = 0; i + 1 < columns.Length; i += 2)
            {
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
            return table;
        }
    }
}
