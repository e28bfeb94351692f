namespace CCRCustomReportingService
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    public partial class CCREntities
    {
        /// <summary>
        /// Runs spGetDatabasemonitorsetting: the database monitor's settings row.
        /// </summary>
        public ObjectResult<spGetDatabasemonitorsettingResult> spGetDatabasemonitorsetting()
        {
            return base.ExecuteFunction<spGetDatabasemonitorsettingResult>("spGetDatabasemonitorsetting");
        }

        /// <summary>
        /// The report contexts open their connection when they are created, so the session settings
        /// hold for every query; EF does not close a connection it did not create, so the context
        /// closes it here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            System.Data.Common.DbConnection connection = disposing ? this.Connection : null;
            base.Dispose(disposing);
            if (connection != null)
            {
                connection.Dispose();
            }
        }
    }

    /// <summary>
    /// The database monitor setting that the system data set reads: how many minutes a retriggered
    /// capacity alarm stays current.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="CCRModel", Name="spGetDatabasemonitorsettingResult")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class spGetDatabasemonitorsettingResult : ComplexObject
    {
        private Nullable<int> _WorkflowSolarWindsTimeGap;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> WorkflowSolarWindsTimeGap
        {
            get
            {
                return _WorkflowSolarWindsTimeGap;
            }
            set
            {
                ReportPropertyChanging("WorkflowSolarWindsTimeGap");
                _WorkflowSolarWindsTimeGap = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WorkflowSolarWindsTimeGap");
            }
        }
    }

    /// <summary>
    /// Whether the capacity alarm has been passed on to the monitoring workflow.
    /// </summary>
    public partial class tblDatabaseMonitorAlarm
    {
        private bool _LYNStatus;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool LYNStatus
        {
            get
            {
                return _LYNStatus;
            }
            set
            {
                ReportPropertyChanging("LYNStatus");
                _LYNStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LYNStatus");
            }
        }
    }
}
