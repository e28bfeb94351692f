/*
 * Plain property holder for the settings shared by every report run, which ReportSavedParameters
 * extends with saved-set details.
 */
using System;

namespace Galdevia.CCR.CustomReporting.DataAccess
{
    /// <summary>
    /// Contains the basic set of parameter properties used for running
    /// a report.
    /// </summary>
    public class ReportParameterBase
    {
        #region Private Variables
        /// <summary>
        /// Target, Filter and Group are enums kept as ints in the database: the loader casts int
        /// columns to them and the update binds them as Int32.
        /// </summary>
        private	ReportTargets target;
        private	ReportFilters filter;
        private	ReportGroups group;
        private	bool includeInternal;
        /// <summary>
        /// Times of day are kept as strings and bound as strings, with no parsing in this class.
        /// </summary>
        private	string startTime;
        private	string endTime;
        /// <summary>
        /// When loaded from a null column a date is DateTime.MinValue. For automatic schedules,
        /// UpdateReportParameters binds today instead of these values.
        /// </summary>
        private	DateTime startDate;
        private	DateTime endDate;
        /// <summary>
        /// The weekend flags default to false, as does a null column when loaded.
        /// </summary>
        private	bool includeSaturdays;
        private	bool includeSundays;
        #endregion Private Variables

        #region Properties
        public ReportTargets Target
        {
            set{target = value;}
            get{return target;}
        }

        public ReportFilters Filter
        {
            set{filter = value;}
            get{return filter;}
        }

        public ReportGroups Group
        {
            set{group = value;}
            get{return group;}
        }

        public bool IncludeInternal
        {
            set{includeInternal = value;}
            get{return includeInternal;}
        }

        public string StartTime
        {
            set{startTime = value;}
            get{return startTime;}
        }

        public string EndTime
        {
            set{endTime = value;}
            get{return endTime;}
        }

        public DateTime StartDate
        {
            set{startDate = value;}
            get{return startDate;}
        }

        public DateTime EndDate
        {
            set{endDate = value;}
            get{return endDate;}
        }

        public bool IncludeSaturdays
        {
            set{includeSaturdays = value;}
            get{return includeSaturdays;}
        }

        public bool IncludeSundays
        {
            set{includeSundays = value;}
            get{return includeSundays;}
        }
        #endregion Properties
    }
}
