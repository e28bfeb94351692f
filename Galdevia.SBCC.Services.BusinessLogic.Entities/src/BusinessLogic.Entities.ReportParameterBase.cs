/*
 * Collects the inputs for a report run: target, filter and grouping choices, an include-internal
 * flag, a date range, a time range held as strings, Saturday and Sunday flags, and talk-time
 * bounds. It extends GraphReportBase, so the bar-graph flags travel with every parameter set, and
 * CLIParameters extends it in turn.
 */
namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class ReportParameterBase : GraphReportBase
    {
        #region Private Variables

        private ReportTargets target;

        private ReportFilters filter;

        private ReportGroups group;

        private bool includeInternal;

        /// <summary>
        /// Start and end times stay as unparsed strings, kept apart from the DateTime dates, so
        /// combining the two is left to whoever reads them.
        /// </summary>
        private string startTime;

        private string endTime;

        /// <summary>
        /// Nothing here checks that StartDate comes before EndDate; dates that are never set read
        /// DateTime.MinValue.
        /// </summary>
        private System.DateTime startDate;

        private System.DateTime endDate;

        private bool includeSaturdays;

        private bool includeSundays;

        #endregion

        #region Public Properties
     
        public ReportTargets Target
        {
            get { return this.target; }
            set { this.target = value; }
        }

        public ReportFilters Filter
        {
            get { return this.filter; }
            set { this.filter = value; }
        }

        public ReportGroups Group
        {
            get { return this.group; }
            set { this.group = value; }
        }

        public bool IncludeInternal
        {
            get { return this.includeInternal; }
            set { this.includeInternal = value; }
        }

        public string StartTime
        {
            get { return this.startTime; }
            set { this.startTime = value; }
        }

        public string EndTime
        {
            get { return this.endTime; }
            set { this.endTime = value; }
        }

        public System.DateTime StartDate
        {
            get { return this.startDate; }
            set { this.startDate = value; }
        }

        public System.DateTime EndDate
        {
            get { return this.endDate; }
            set { this.endDate = value; }
        }

        public bool IncludeSaturdays
        {
            get { return this.includeSaturdays; }
            set { this.includeSaturdays = value; }
        }

        public bool IncludeSundays
        {
            get { return this.includeSundays; }
            set { this.includeSundays = value; }
        }

        /// <summary>
        /// MinTalkTime and MaxTalkTime are unchecked ints that default to 0, so an unset maximum of
        /// 0 looks the same as a deliberate 0.
        /// </summary>
        public int MinTalkTime
        {
            get;set;
        }

        public int MaxTalkTime
        {
            get;set;
        }

        #endregion
    }
}
