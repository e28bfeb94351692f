// Client types of the historical reporting service that the generated interface names and no file held:
// the typed DataSets (ReportList typed as the pages read it; ReportParameters the service's own from 018) and the
// GetReportFileContent message contract.
namespace Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService {

    /// <summary>
    /// The client's typed form of the service's ReportList DataSet (018): the standard reports, the user's saved
    /// parameter sets and the scheduled ones, with the tables and columns of the service's.
    /// </summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ReportList")]
    public class ReportList : System.Data.DataSet {

        /// <summary>
        /// The three table fields are readonly and set once in the constructor, so StandardReports,
        /// SavedReports and ScheduledReports always return the same table objects that sit in
        /// Tables.
        /// </summary>
        private readonly StandardReportsDataTable tableStandardReports;
        private readonly SavedReportsDataTable tableSavedReports;
        private readonly ScheduledReportsDataTable tableScheduledReports;

        /// <summary>
        /// Builds the whole schema in code. It sets the dataset name and XML namespace, then
        /// creates and adds the three typed tables in a fixed order, so they are Tables[0], [1] and
        /// [2]. The primary key is set last, once StandardReports already has its ReportID column,
        /// and FindByReportID depends on that key.
        /// </summary>
        public ReportList() {
            DataSetName = "ReportList";
            // DataSet.Namespace is the XML namespace that ReadXml and WriteXml use for the
            // dataset's elements. XML read into this dataset has to carry this exact string to map
            // onto these tables.
            Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ReportList.xsd";
            tableStandardReports = new StandardReportsDataTable();
            Tables.Add(tableStandardReports);
            tableSavedReports = new SavedReportsDataTable();
            Tables.Add(tableSavedReports);
            tableScheduledReports = new ScheduledReportsDataTable();
            Tables.Add(tableScheduledReports);
            // Only StandardReports gets a key. Making ReportID the primary key makes it unique and
            // non-null, so adding a second row with the same ReportID throws a
            // ConstraintException. Rows.Find works on this table and no other.
            tableStandardReports.PrimaryKey = new System.Data.DataColumn[] { tableStandardReports.Columns["ReportID"] };
        }

        /// <summary>
        /// These typed accessors return the fields, so callers can skip the name lookups and casts
        /// that Tables["StandardReports"] would need.
        /// </summary>
        public StandardReportsDataTable StandardReports { get { return tableStandardReports; } }
        public SavedReportsDataTable SavedReports { get { return tableSavedReports; } }
        public ScheduledReportsDataTable ScheduledReports { get { return tableScheduledReports; } }

        /// <summary>
        /// A DataTable named StandardReports whose rows are all StandardReportsRow. Implementing
        /// IEnumerable of that row type lets foreach and LINQ see typed rows with no casts at the
        /// call site.
        /// </summary>
        public class StandardReportsDataTable : System.Data.DataTable, System.Collections.Generic.IEnumerable<StandardReportsRow> {
            /// <summary>
            /// The columns are added by name, and the row accessors read and write them by the same
            /// strings. Renaming a column on one side only would fail at run time with an
            /// ArgumentException, not at compile time.
            /// </summary>
            public StandardReportsDataTable() : base("StandardReports") {
                Columns.Add("ReportID", typeof(int));
                Columns.Add("ReportTitle", typeof(string));
            }
            /// <summary>
            /// Counts every row in Rows, including rows marked Deleted that have not yet been
            /// accepted.
            /// </summary>
            public int Count { get { return Rows.Count; } }
            /// <summary>
            /// The cast succeeds because every row in this table is built by NewRowFromBuilder. An
            /// index outside 0 to Count-1 throws IndexOutOfRangeException from DataRowCollection.
            /// </summary>
            public StandardReportsRow this[int index] { get { return (StandardReportsRow)Rows[index]; } }
            /// <summary>
            /// Returns a detached row that has this table's columns, with every column DBNull
            /// because none has a default value. The row joins the table only when passed to
            /// Rows.Add, since the table has no add helper of its own.
            /// </summary>
            public StandardReportsRow NewStandardReportsRow() { return (StandardReportsRow)NewRow(); }
            /// <summary>
            /// Uses the primary key that the ReportList constructor sets and returns null when no
            /// row has that ReportID. A StandardReportsDataTable built on its own, outside a
            /// ReportList, has no key, and this call then throws MissingPrimaryKeyException.
            /// </summary>
            public StandardReportsRow FindByReportID(int reportID) { return (StandardReportsRow)Rows.Find(reportID); }
            /// <summary>
            /// Rows.Remove takes the row out of the collection at once, not marked as Deleted.
            /// After this the row no longer shows up in GetChanges.
            /// </summary>
            public void RemoveStandardReportsRow(StandardReportsRow row) { Rows.Remove(row); }
            /// <summary>
            /// DataTable uses this type when it builds row arrays, for example in Select, so those
            /// arrays hold StandardReportsRow instances.
            /// </summary>
            protected override System.Type GetRowType() { return typeof(StandardReportsRow); }
            /// <summary>
            /// DataTable calls this hook from NewRow and whenever it loads rows, so every row in
            /// the table is a StandardReportsRow. That is why the casts in the indexer,
            /// NewStandardReportsRow and the enumerator succeed.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) { return new StandardReportsRow(builder); }
            /// <summary>
            /// Clone and Copy create the new table through CreateInstance, so a copy is again a
            /// StandardReportsDataTable rather than a plain DataTable.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() { return new StandardReportsDataTable(); }
            /// <summary>
            /// Walks Rows lazily with yield and casts each row as it is reached. Nothing is copied,
            /// so the enumeration shows the table as it stands while being iterated.
            /// </summary>
            public System.Collections.Generic.IEnumerator<StandardReportsRow> GetEnumerator() { foreach (System.Data.DataRow row in Rows) yield return (StandardReportsRow)row; }
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        /// <summary>
        /// The constructor is internal, so rows come only from the table's row builder, through
        /// NewRow or loading, and never from a direct new.
        /// </summary>
        public class StandardReportsRow : System.Data.DataRow {
            internal StandardReportsRow(System.Data.DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// The getter casts the raw value. When the column holds DBNull, as it does on a fresh
            /// row, the cast throws InvalidCastException, so callers check IsReportIDNull first.
            /// </summary>
            public int ReportID { get { return (int)this["ReportID"]; } set { this["ReportID"] = value; } }
            public bool IsReportIDNull() { return IsNull("ReportID"); }
            /// <summary>
            /// Writes DBNull into ReportID. On a row attached to a ReportList's StandardReports
            /// table this breaks the primary key's non-null rule and throws NoNullAllowedException.
            /// </summary>
            public void SetReportIDNull() { this["ReportID"] = System.DBNull.Value; }
            public string ReportTitle { get { return (string)this["ReportTitle"]; } set { this["ReportTitle"] = value; } }
            public bool IsReportTitleNull() { return IsNull("ReportTitle"); }
            public void SetReportTitleNull() { this["ReportTitle"] = System.DBNull.Value; }
        }

        /// <summary>
        /// SavedReports has no primary key and so no Find method. Finding a saved set by
        /// ReportParameterId or ReportID means scanning the rows.
        /// </summary>
        public class SavedReportsDataTable : System.Data.DataTable, System.Collections.Generic.IEnumerable<SavedReportsRow> {
            public SavedReportsDataTable() : base("SavedReports") {
                Columns.Add("ReportParameterId", typeof(int));
                Columns.Add("ReportID", typeof(int));
                Columns.Add("SavedReportName", typeof(string));
                Columns.Add("CustomReportName", typeof(string));
                // LastModifiedDate is a DateTime column, so whatever is stored is converted to
                // DateTime on assignment, and a value that cannot be converted throws.
                Columns.Add("LastModifiedDate", typeof(System.DateTime));
            }
            public int Count { get { return Rows.Count; } }
            public SavedReportsRow this[int index] { get { return (SavedReportsRow)Rows[index]; } }
            /// <summary>
            /// Same pattern as NewStandardReportsRow: the row is detached and all-DBNull until it
            /// goes to Rows.Add.
            /// </summary>
            public SavedReportsRow NewSavedReportsRow() { return (SavedReportsRow)NewRow(); }
            protected override System.Type GetRowType() { return typeof(SavedReportsRow); }
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) { return new SavedReportsRow(builder); }
            protected override System.Data.DataTable CreateInstance() { return new SavedReportsDataTable(); }
            public System.Collections.Generic.IEnumerator<SavedReportsRow> GetEnumerator() { foreach (System.Data.DataRow row in Rows) yield return (SavedReportsRow)row; }
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        /// <summary>
        /// Row accessors follow the same rule as StandardReportsRow: each getter throws
        /// InvalidCastException on DBNull, so test with the matching Is...Null method before
        /// reading.
        /// </summary>
        public class SavedReportsRow : System.Data.DataRow {
            internal SavedReportsRow(System.Data.DataRowBuilder builder) : base(builder) { }
            public int ReportParameterId { get { return (int)this["ReportParameterId"]; } set { this["ReportParameterId"] = value; } }
            public bool IsReportParameterIdNull() { return IsNull("ReportParameterId"); }
            public void SetReportParameterIdNull() { this["ReportParameterId"] = System.DBNull.Value; }
            public int ReportID { get { return (int)this["ReportID"]; } set { this["ReportID"] = value; } }
            public bool IsReportIDNull() { return IsNull("ReportID"); }
            public void SetReportIDNull() { this["ReportID"] = System.DBNull.Value; }
            public string SavedReportName { get { return (string)this["SavedReportName"]; } set { this["SavedReportName"] = value; } }
            public bool IsSavedReportNameNull() { return IsNull("SavedReportName"); }
            public void SetSavedReportNameNull() { this["SavedReportName"] = System.DBNull.Value; }
            public string CustomReportName { get { return (string)this["CustomReportName"]; } set { this["CustomReportName"] = value; } }
            public bool IsCustomReportNameNull() { return IsNull("CustomReportName"); }
            public void SetCustomReportNameNull() { this["CustomReportName"] = System.DBNull.Value; }
            /// <summary>
            /// A stored DateTime comes back unchanged, and the column sets no particular
            /// DateTimeKind.
            /// </summary>
            public System.DateTime LastModifiedDate { get { return (System.DateTime)this["LastModifiedDate"]; } set { this["LastModifiedDate"] = value; } }
            public bool IsLastModifiedDateNull() { return IsNull("LastModifiedDate"); }
            public void SetLastModifiedDateNull() { this["LastModifiedDate"] = System.DBNull.Value; }
        }

        /// <summary>
        /// Holds the scheduling fields for each scheduled report. There is no primary key or Find
        /// here either, so rows are located by scanning.
        /// </summary>
        public class ScheduledReportsDataTable : System.Data.DataTable, System.Collections.Generic.IEnumerable<ScheduledReportsRow> {
            public ScheduledReportsDataTable() : base("ScheduledReports") {
                Columns.Add("ScheduledReportID", typeof(int));
                // This column is named ReportParamaterID, and ScheduledReportsRow uses the same
                // string, while SavedReports uses ReportParameterId. Code that links the two
                // tables has to use each name exactly as written.
                Columns.Add("ReportParamaterID", typeof(int));
                Columns.Add("SavedReportName", typeof(string));
                Columns.Add("CustomReportName", typeof(string));
                // StartTime is kept as a string, so the table does no time parsing or range check
                // on it.
                Columns.Add("StartTime", typeof(string));
                // Frequency and the Weekly and Monthly columns are plain ints. The table puts no
                // range or enum on them, so any int is accepted.
                Columns.Add("Frequency", typeof(int));
                // DailyIncludesWeekend is a bool column. It stays DBNull until it is set, and
                // reading it earlier throws.
                Columns.Add("DailyIncludesWeekend", typeof(bool));
                Columns.Add("WeeklyDayOfWeek", typeof(int));
                Columns.Add("MonthlyOption", typeof(int));
                Columns.Add("MonthlyDayOfMonth", typeof(int));
                Columns.Add("MonthlyOccurence", typeof(int));
                Columns.Add("MonthlyDayOfWeek", typeof(int));
                Columns.Add("LastModifiedDate", typeof(System.DateTime));
            }
            public int Count { get { return Rows.Count; } }
            public ScheduledReportsRow this[int index] { get { return (ScheduledReportsRow)Rows[index]; } }
            public ScheduledReportsRow NewScheduledReportsRow() { return (ScheduledReportsRow)NewRow(); }
            protected override System.Type GetRowType() { return typeof(ScheduledReportsRow); }
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) { return new ScheduledReportsRow(builder); }
            protected override System.Data.DataTable CreateInstance() { return new ScheduledReportsDataTable(); }
            public System.Collections.Generic.IEnumerator<ScheduledReportsRow> GetEnumerator() { foreach (System.Data.DataRow row in Rows) yield return (ScheduledReportsRow)row; }
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        public class ScheduledReportsRow : System.Data.DataRow {
            /// <summary>
            /// Every property reads and writes its column by the same string that
            /// ScheduledReportsDataTable used when it added the column.
            /// </summary>
            internal ScheduledReportsRow(System.Data.DataRowBuilder builder) : base(builder) { }
            public int ScheduledReportID { get { return (int)this["ScheduledReportID"]; } set { this["ScheduledReportID"] = value; } }
            public bool IsScheduledReportIDNull() { return IsNull("ScheduledReportID"); }
            public void SetScheduledReportIDNull() { this["ScheduledReportID"] = System.DBNull.Value; }
            public int ReportParamaterID { get { return (int)this["ReportParamaterID"]; } set { this["ReportParamaterID"] = value; } }
            public bool IsReportParamaterIDNull() { return IsNull("ReportParamaterID"); }
            public void SetReportParamaterIDNull() { this["ReportParamaterID"] = System.DBNull.Value; }
            public string SavedReportName { get { return (string)this["SavedReportName"]; } set { this["SavedReportName"] = value; } }
            public bool IsSavedReportNameNull() { return IsNull("SavedReportName"); }
            public void SetSavedReportNameNull() { this["SavedReportName"] = System.DBNull.Value; }
            public string CustomReportName { get { return (string)this["CustomReportName"]; } set { this["CustomReportName"] = value; } }
            public bool IsCustomReportNameNull() { return IsNull("CustomReportName"); }
            public void SetCustomReportNameNull() { this["CustomReportName"] = System.DBNull.Value; }
            /// <summary>
            /// StartTime returns whatever string was stored, so callers that need a time have to
            /// parse it themselves.
            /// </summary>
            public string StartTime { get { return (string)this["StartTime"]; } set { this["StartTime"] = value; } }
            public bool IsStartTimeNull() { return IsNull("StartTime"); }
            public void SetStartTimeNull() { this["StartTime"] = System.DBNull.Value; }
            public int Frequency { get { return (int)this["Frequency"]; } set { this["Frequency"] = value; } }
            public bool IsFrequencyNull() { return IsNull("Frequency"); }
            public void SetFrequencyNull() { this["Frequency"] = System.DBNull.Value; }
            /// <summary>
            /// The bool cast throws InvalidCastException when the column is DBNull, for example on
            /// a row where the schedule never set this field.
            /// </summary>
            public bool DailyIncludesWeekend { get { return (bool)this["DailyIncludesWeekend"]; } set { this["DailyIncludesWeekend"] = value; } }
            public bool IsDailyIncludesWeekendNull() { return IsNull("DailyIncludesWeekend"); }
            public void SetDailyIncludesWeekendNull() { this["DailyIncludesWeekend"] = System.DBNull.Value; }
            public int WeeklyDayOfWeek { get { return (int)this["WeeklyDayOfWeek"]; } set { this["WeeklyDayOfWeek"] = value; } }
            public bool IsWeeklyDayOfWeekNull() { return IsNull("WeeklyDayOfWeek"); }
            public void SetWeeklyDayOfWeekNull() { this["WeeklyDayOfWeek"] = System.DBNull.Value; }
            public int MonthlyOption { get { return (int)this["MonthlyOption"]; } set { this["MonthlyOption"] = value; } }
            public bool IsMonthlyOptionNull() { return IsNull("MonthlyOption"); }
            public void SetMonthlyOptionNull() { this["MonthlyOption"] = System.DBNull.Value; }
            public int MonthlyDayOfMonth { get { return (int)this["MonthlyDayOfMonth"]; } set { this["MonthlyDayOfMonth"] = value; } }
            public bool IsMonthlyDayOfMonthNull() { return IsNull("MonthlyDayOfMonth"); }
            public void SetMonthlyDayOfMonthNull() { this["MonthlyDayOfMonth"] = System.DBNull.Value; }
            public int MonthlyOccurence { get { return (int)this["MonthlyOccurence"]; } set { this["MonthlyOccurence"] = value; } }
            public bool IsMonthlyOccurenceNull() { return IsNull("MonthlyOccurence"); }
            public void SetMonthlyOccurenceNull() { this["MonthlyOccurence"] = System.DBNull.Value; }
            public int MonthlyDayOfWeek { get { return (int)this["MonthlyDayOfWeek"]; } set { this["MonthlyDayOfWeek"] = value; } }
            public bool IsMonthlyDayOfWeekNull() { return IsNull("MonthlyDayOfWeek"); }
            public void SetMonthlyDayOfWeekNull() { this["MonthlyDayOfWeek"] = System.DBNull.Value; }
            public System.DateTime LastModifiedDate { get { return (System.DateTime)this["LastModifiedDate"]; } set { this["LastModifiedDate"] = value; } }
            public bool IsLastModifiedDateNull() { return IsNull("LastModifiedDate"); }
            public void SetLastModifiedDateNull() { this["LastModifiedDate"] = System.DBNull.Value; }
        }

    }

    /// <summary>
    /// SerializableAttribute is not inherited, so it is declared again on this subclass. XmlRoot
    /// makes XmlSerializer write the root element as ReportParameters. The class adds no members,
    /// so its content is exactly that of the base entity.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRoot("ReportParameters")]
    public class ReportParameters : Galdevia.SBCC.Services.BusinessLogic.Entities.ReportParameters {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetReportFileContent", WrapperNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsWrapped=true)]
    public partial class GetReportFileContentRequest {
        /// <summary>
        /// The message is wrapped, so the three members travel inside a GetReportFileContent
        /// element in the contract namespace, in Order 0, 1, 2.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ReportSavedParameters reportParameterObject;
        /// <summary>
        /// connectionId is sent as written, and it comes second after reportParameterObject.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=1)]
        public string connectionId;
        /// <summary>
        /// priority is an int, so it is always present in the body. A value of 0 is sent as 0, not
        /// left out.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=2)]
        public int priority;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetReportFileContentResponse", WrapperNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsWrapped=true)]
    public partial class GetReportFileContentResponse {
        /// <summary>
        /// When the body is handled by XmlSerializer, DataType base64Binary makes the returned file
        /// bytes travel as base64 text inside the GetReportFileContentResult element, which sits in
        /// a GetReportFileContentResponse wrapper.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetReportFileContentResult;
    }
}
