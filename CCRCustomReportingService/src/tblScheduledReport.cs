/*
 * Declares the Entity Framework entity classes of the CCRModel model for scheduled reports:
 * tblScheduledReport with its scheduling, delivery and export fields, and two lookup entities that
 * each pair a short key with a required name. Every scalar setter runs the same sequence: a
 * partial Changing hook, ReportPropertyChanging, SetValidValue into the backing field,
 * ReportPropertyChanged, then a partial Changed hook, so the change tracker and PropertyChanged
 * listeners see each assignment. Navigation members go through the RelationshipManager by
 * association name and target role, and each lookup's tblScheduledReports collection names the
 * same association as the matching reference on tblScheduledReport, from the opposite role. Each
 * static factory sets exactly the properties mapped as non-nullable.
 */
namespace CCRCustomReportingService {
    using System;
    using System.Data.Objects.DataClasses;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblScheduledReport")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class tblScheduledReport : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new tblScheduledReport object.
        /// </summary>
        /// <param name="scheduledReportID">Initial value of the ScheduledReportID property.</param>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="reportPeriod">Initial value of the ReportPeriod property.</param>
        /// <param name="reportPeriodCount">Initial value of the ReportPeriodCount property.</param>
        /// <param name="exportFormat">Initial value of the ExportFormat property.</param>
        /// <param name="weeklyDayOfWeek">Initial value of the WeeklyDayOfWeek property.</param>
        /// <param name="monthlyOption">Initial value of the MonthlyOption property.</param>
        /// <param name="monthlyDayOfMonth">Initial value of the MonthlyDayOfMonth property.</param>
        /// <param name="monthlyOccurence">Initial value of the MonthlyOccurence property.</param>
        /// <param name="monthlyDayOfWeek">Initial value of the MonthlyDayOfWeek property.</param>
        /// <param name="reportParameterId">Initial value of the ReportParameterId property.</param>
        /// <param name="dailyIncludesWeekend">Initial value of the DailyIncludesWeekend property.</param>
        public static tblScheduledReport CreatetblScheduledReport(global::System.Int32 scheduledReportID, global::System.Int32 userID, global::System.Int16 reportPeriod, global::System.Int16 reportPeriodCount, global::System.Int16 exportFormat, global::System.Int16 weeklyDayOfWeek, global::System.Int16 monthlyOption, global::System.Int16 monthlyDayOfMonth, global::System.Int16 monthlyOccurence, global::System.Int16 monthlyDayOfWeek, global::System.Int32 reportParameterId, global::System.Boolean dailyIncludesWeekend) {
            // The new entity is not attached to any context, and its fields start at the CLR
            // defaults (0, false, null) until the assignments below run.
            tblScheduledReport tblScheduledReport = new tblScheduledReport();
            // Assigning through the property rather than the field fires the hooks and
            // notifications; because the key setter skips equal values, passing 0 matches the
            // default field and fires nothing, while passing 5 runs the full sequence.
            tblScheduledReport.ScheduledReportID = scheduledReportID;
            // UserID, ReportPeriod, ExportFormat and ReportParameterId are set only as raw
            // numbers; the tblUser, period, format and parameter navigation references stay unset,
            // and this class has no code that derives one from the other.
            tblScheduledReport.UserID = userID;
            tblScheduledReport.ReportPeriod = reportPeriod;
            tblScheduledReport.ReportPeriodCount = reportPeriodCount;
            tblScheduledReport.ExportFormat = exportFormat;
            // All weekly and monthly scheduling fields are required, so a caller has to supply a
            // value for each of them whichever ReportPeriod is chosen; the factory applies no
            // defaults of its own.
            tblScheduledReport.WeeklyDayOfWeek = weeklyDayOfWeek;
            tblScheduledReport.MonthlyOption = monthlyOption;
            tblScheduledReport.MonthlyDayOfMonth = monthlyDayOfMonth;
            tblScheduledReport.MonthlyOccurence = monthlyOccurence;
            tblScheduledReport.MonthlyDayOfWeek = monthlyDayOfWeek;
            tblScheduledReport.ReportParameterId = reportParameterId;
            tblScheduledReport.DailyIncludesWeekend = dailyIncludesWeekend;
            // The nullable members Frequency, StartTime, PrinterName, EmailList, PrintNoOfCopies
            // and IncludeCurrentDay are not parameters and stay null on the returned entity until
            // set separately.
            return tblScheduledReport;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ScheduledReportID {
            // EntityKeyProperty=true makes this value the entity key, which the object context
            // uses to identify the row an attached instance stands for.
            get {
                return this._ScheduledReportID;
            }
            set {
                // Only the key setters in this document check for an unchanged value, so
                // reassigning the same ID, as the factory does with 0 on a new object, neither
                // calls the hooks nor reports a change.
                if (this._ScheduledReportID != value) {
                    // The partial hook runs before anything is reported or stored, so an
                    // implementation that throws leaves both the field and the change tracker
                    // untouched; with no implementation the compiler removes the call.
                    this.ScheduledReportIDChanging(value);
                    // The string names the mapped property, so it has to be renamed together with
                    // the property, the attribute mapping and the matching ReportPropertyChanged
                    // call.
                    this.ReportPropertyChanging("ScheduledReportID");
                    // For a value type SetValidValue returns its argument as is, so any Int32,
                    // including 0 and negative numbers, is stored without a range check.
                    this._ScheduledReportID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Reported only after the field holds the new value, so PropertyChanged
                    // handlers that read ScheduledReportID already see the updated ID.
                    this.ReportPropertyChanged("ScheduledReportID");
                    this.ScheduledReportIDChanged();
                }
            }
        }
        /// <summary>
        /// Writing this field directly would bypass the hooks and change tracking, so code in
        /// partial class files should assign through the property.
        /// </summary>
        private global::System.Int32 _ScheduledReportID;
        /// <summary>
        /// A companion partial class may implement these hooks to validate or react to a key
        /// change; declarations without a body cost nothing at run time.
        /// </summary>
        partial void ScheduledReportIDChanging(global::System.Int32 value);
        partial void ScheduledReportIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 UserID {
            get {
                return this._UserID;
            }
            set {
                // Unlike the key setter there is no equality check here: every assignment, even of
                // the current value, runs both hooks and both notifications.
                this.UserIDChanging(value);
                this.ReportPropertyChanging("UserID");
                this._UserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UserID");
                this.UserIDChanged();
            }
        }
        /// <summary>
        /// Holds the user number as a plain Int32; it is independent of the tblUser navigation
        /// property further down in this class.
        /// </summary>
        private global::System.Int32 _UserID;
        partial void UserIDChanging(global::System.Int32 value);
        partial void UserIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> Frequency {
            // Nullable Int16, so null means no value; the factory never assigns it, which leaves a
            // newly created entity reading null here.
            get {
                return this._Frequency;
            }
            set {
                this.FrequencyChanging(value);
                this.ReportPropertyChanging("Frequency");
                // The Nullable overload of SetValidValue passes null through unchanged, and any
                // Int16 from -32768 to 32767 is stored without a range check.
                this._Frequency = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Frequency");
                this.FrequencyChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _Frequency;
        partial void FrequencyChanging(global::System.Nullable<global::System.Int16> value);
        partial void FrequencyChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 ReportPeriod {
            // Required Int16 that this class keeps separately from the
            // tblScheduledReportPeriodLookup navigation reference; no code here keeps the two in
            // step.
            get {
                return this._ReportPeriod;
            }
            set {
                this.ReportPeriodChanging(value);
                this.ReportPropertyChanging("ReportPeriod");
                this._ReportPeriod = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ReportPeriod");
                this.ReportPeriodChanged();
            }
        }
        private global::System.Int16 _ReportPeriod;
        partial void ReportPeriodChanging(global::System.Int16 value);
        partial void ReportPeriodChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 ReportPeriodCount {
            // No sign or range check happens in this setter, so any value from -32768 to 32767,
            // including 0, is stored exactly as assigned.
            get {
                return this._ReportPeriodCount;
            }
            set {
                this.ReportPeriodCountChanging(value);
                this.ReportPropertyChanging("ReportPeriodCount");
                this._ReportPeriodCount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ReportPeriodCount");
                this.ReportPeriodCountChanged();
            }
        }
        private global::System.Int16 _ReportPeriodCount;
        partial void ReportPeriodCountChanging(global::System.Int16 value);
        partial void ReportPeriodCountChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String StartTime {
            // Kept as a string rather than a time type, so the setter does not parse or check a
            // time format; whatever text is assigned is stored.
            get {
                return this._StartTime;
            }
            set {
                this.StartTimeChanging(value);
                this.ReportPropertyChanging("StartTime");
                // The second argument true marks the column nullable, so null is accepted and
                // stored instead of raising an exception.
                this._StartTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("StartTime");
                this.StartTimeChanged();
            }
        }
        private global::System.String _StartTime;
        partial void StartTimeChanging(global::System.String value);
        partial void StartTimeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String PrinterName {
            // Nullable string; the setter stores the given text or null as is and does not check
            // it against any list of printers.
            get {
                return this._PrinterName;
            }
            set {
                this.PrinterNameChanging(value);
                this.ReportPropertyChanging("PrinterName");
                this._PrinterName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PrinterName");
                this.PrinterNameChanged();
            }
        }
        private global::System.String _PrinterName;
        partial void PrinterNameChanging(global::System.String value);
        partial void PrinterNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String EmailList {
            // One string for the whole list; this class neither splits it into parts nor validates
            // any of its entries.
            get {
                return this._EmailList;
            }
            set {
                this.EmailListChanging(value);
                this.ReportPropertyChanging("EmailList");
                // As with the other nullable strings, passing true lets SetValidValue accept null,
                // so clearing the list is a plain null assignment.
                this._EmailList = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("EmailList");
                this.EmailListChanged();
            }
        }
        private global::System.String _EmailList;
        partial void EmailListChanging(global::System.String value);
        partial void EmailListChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 ExportFormat {
            // Required Int16 kept separately from the tblScheduledReportFormatLookup reference,
            // whose key is also an Int16; nothing in this class copies one into the other.
            get {
                return this._ExportFormat;
            }
            set {
                this.ExportFormatChanging(value);
                this.ReportPropertyChanging("ExportFormat");
                this._ExportFormat = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ExportFormat");
                this.ExportFormatChanged();
            }
        }
        private global::System.Int16 _ExportFormat;
        partial void ExportFormatChanging(global::System.Int16 value);
        partial void ExportFormatChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> PrintNoOfCopies {
            // Nullable Int16, so null and 0 are distinct stored values, and the setter rejects
            // neither a zero nor a negative count.
            get {
                return this._PrintNoOfCopies;
            }
            set {
                this.PrintNoOfCopiesChanging(value);
                this.ReportPropertyChanging("PrintNoOfCopies");
                this._PrintNoOfCopies = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PrintNoOfCopies");
                this.PrintNoOfCopiesChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _PrintNoOfCopies;
        partial void PrintNoOfCopiesChanging(global::System.Nullable<global::System.Int16> value);
        partial void PrintNoOfCopiesChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 WeeklyDayOfWeek {
            // Stored as a raw Int16 rather than System.DayOfWeek; no conversion or bounds check
            // happens here, so any assigned number is kept as it is.
            get {
                return this._WeeklyDayOfWeek;
            }
            set {
                this.WeeklyDayOfWeekChanging(value);
                this.ReportPropertyChanging("WeeklyDayOfWeek");
                this._WeeklyDayOfWeek = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WeeklyDayOfWeek");
                this.WeeklyDayOfWeekChanged();
            }
        }
        private global::System.Int16 _WeeklyDayOfWeek;
        partial void WeeklyDayOfWeekChanging(global::System.Int16 value);
        partial void WeeklyDayOfWeekChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 MonthlyOption {
            // Required Int16 with no set of allowed values enforced in this class; how it selects
            // between the monthly fields is left to the code that reads it.
            get {
                return this._MonthlyOption;
            }
            set {
                this.MonthlyOptionChanging(value);
                this.ReportPropertyChanging("MonthlyOption");
                this._MonthlyOption = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MonthlyOption");
                this.MonthlyOptionChanged();
            }
        }
        private global::System.Int16 _MonthlyOption;
        partial void MonthlyOptionChanging(global::System.Int16 value);
        partial void MonthlyOptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 MonthlyDayOfMonth {
            // No check against month length happens here: 0 or 31 is stored unchanged, leaving any
            // interpretation to the code that reads the value.
            get {
                return this._MonthlyDayOfMonth;
            }
            set {
                this.MonthlyDayOfMonthChanging(value);
                this.ReportPropertyChanging("MonthlyDayOfMonth");
                this._MonthlyDayOfMonth = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MonthlyDayOfMonth");
                this.MonthlyDayOfMonthChanged();
            }
        }
        private global::System.Int16 _MonthlyDayOfMonth;
        partial void MonthlyDayOfMonthChanging(global::System.Int16 value);
        partial void MonthlyDayOfMonthChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 MonthlyOccurence {
            // The property name, the strings passed to ReportPropertyChanging and
            // ReportPropertyChanged, and the hook names all use this spelling, so they have to
            // change together with the mapping.
            get {
                return this._MonthlyOccurence;
            }
            set {
                this.MonthlyOccurenceChanging(value);
                this.ReportPropertyChanging("MonthlyOccurence");
                this._MonthlyOccurence = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MonthlyOccurence");
                this.MonthlyOccurenceChanged();
            }
        }
        private global::System.Int16 _MonthlyOccurence;
        partial void MonthlyOccurenceChanging(global::System.Int16 value);
        partial void MonthlyOccurenceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 MonthlyDayOfWeek {
            // Like WeeklyDayOfWeek this is a raw Int16 with no conversion, and it is stored even
            // when the monthly fields are not in use.
            get {
                return this._MonthlyDayOfWeek;
            }
            set {
                this.MonthlyDayOfWeekChanging(value);
                this.ReportPropertyChanging("MonthlyDayOfWeek");
                this._MonthlyDayOfWeek = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MonthlyDayOfWeek");
                this.MonthlyDayOfWeekChanged();
            }
        }
        private global::System.Int16 _MonthlyDayOfWeek;
        partial void MonthlyDayOfWeekChanging(global::System.Int16 value);
        partial void MonthlyDayOfWeekChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 ReportParameterId {
            // Required Int32 that this class holds apart from the tblReportParameter navigation
            // property, which reads the FK_tblScheduledReport_tblReportParameters association
            // instead of this number.
            get {
                return this._ReportParameterId;
            }
            set {
                this.ReportParameterIdChanging(value);
                this.ReportPropertyChanging("ReportParameterId");
                this._ReportParameterId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ReportParameterId");
                this.ReportParameterIdChanged();
            }
        }
        private global::System.Int32 _ReportParameterId;
        partial void ReportParameterIdChanging(global::System.Int32 value);
        partial void ReportParameterIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean DailyIncludesWeekend {
            // Required Boolean; an entity built with new instead of the factory starts at false
            // here until it is set.
            get {
                return this._DailyIncludesWeekend;
            }
            set {
                this.DailyIncludesWeekendChanging(value);
                this.ReportPropertyChanging("DailyIncludesWeekend");
                this._DailyIncludesWeekend = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DailyIncludesWeekend");
                this.DailyIncludesWeekendChanged();
            }
        }
        private global::System.Boolean _DailyIncludesWeekend;
        partial void DailyIncludesWeekendChanging(global::System.Boolean value);
        partial void DailyIncludesWeekendChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Boolean> IncludeCurrentDay {
            // Nullable Boolean with three states, true, false and null for unset, so code reading
            // it has to handle null as well as the two flag values.
            get {
                return this._IncludeCurrentDay;
            }
            set {
                this.IncludeCurrentDayChanging(value);
                this.ReportPropertyChanging("IncludeCurrentDay");
                this._IncludeCurrentDay = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IncludeCurrentDay");
                this.IncludeCurrentDayChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _IncludeCurrentDay;
        partial void IncludeCurrentDayChanging(global::System.Nullable<global::System.Boolean> value);
        partial void IncludeCurrentDayChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblScheduledReport_tblReportParameters", "tblReportParameter")]
        [global::System.Xml.Serialization.SoapIgnore()]
        public tblReportParameter tblReportParameter {
            // Reads Value of the EntityReference for FK_tblScheduledReport_tblReportParameters; it
            // is null when no related entity is held in the reference, so callers may need
            // tblReportParameterReference.Load() first. XmlIgnore and SoapIgnore keep XML
            // serialization from following the link.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblReportParameter>("CCRModel.FK_tblScheduledReport_tblReportParameters", "tblReportParameter").Value;
            }
            // Assigning sets the relationship through the same EntityReference, so the
            // relationship manager updates the other end as well; assigning null removes the
            // relationship.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblReportParameter>("CCRModel.FK_tblScheduledReport_tblReportParameters", "tblReportParameter").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblReportParameter> tblReportParameterReference {
            get {
                // Returns the EntityReference holder itself, for calls such as Load or for
                // checking IsLoaded and EntityKey; Browsable(false) hides it from property grids.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblReportParameter>("CCRModel.FK_tblScheduledReport_tblReportParameters", "tblReportParameter");
            }
            set {
                // Null is ignored; a non-null reference is passed to InitializeRelatedReference,
                // which attaches a reference that was built elsewhere, such as by deserialization,
                // to this entity.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblReportParameter>("CCRModel.FK_tblScheduledReport_tblReportParameters", "tblReportParameter", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblScheduledReport_tblScheduledReportFormatLookup", "tblScheduledReportFormatLookup")]
        [global::System.Xml.Serialization.XmlIgnore()]
        public tblScheduledReportFormatLookup tblScheduledReportFormatLookup {
            // Uses the same association name as tblScheduledReportFormatLookup.tblScheduledReports
            // with the opposite role, so setting either end changes the same relationship.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblScheduledReportFormatLookup>("CCRModel.FK_tblScheduledReport_tblScheduledReportFormatLookup", "tblScheduledReportFormatLookup").Value;
            }
            // Setting this to a lookup entity also places this report in that lookup's
            // tblScheduledReports collection through the shared association.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblScheduledReportFormatLookup>("CCRModel.FK_tblScheduledReport_tblScheduledReportFormatLookup", "tblScheduledReportFormatLookup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblScheduledReportFormatLookup> tblScheduledReportFormatLookupReference {
            get {
                // Getter and setter of the entity property and this property pass the same
                // association and role strings; a mismatch in either string would address a
                // different relationship.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblScheduledReportFormatLookup>("CCRModel.FK_tblScheduledReport_tblScheduledReportFormatLookup", "tblScheduledReportFormatLookup");
            }
            set {
                // Because of the null check, assigning null here cannot clear the relationship;
                // assigning null to tblScheduledReportFormatLookup does that.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblScheduledReportFormatLookup>("CCRModel.FK_tblScheduledReport_tblScheduledReportFormatLookup", "tblScheduledReportFormatLookup", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblScheduledReport_tblScheduledReportPeriodLookup", "tblScheduledReportPeriodLookup")]
        [global::System.Xml.Serialization.XmlIgnore()]
        public tblScheduledReportPeriodLookup tblScheduledReportPeriodLookup {
            get {
                // The last argument is the target role, which selects the period lookup end of
                // FK_tblScheduledReport_tblScheduledReportPeriodLookup as the entity returned.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblScheduledReportPeriodLookup>("CCRModel.FK_tblScheduledReport_tblScheduledReportPeriodLookup", "tblScheduledReportPeriodLookup").Value;
            }
            // Assignment goes through EntityReference.Value, just as for the format lookup, and
            // does not write the ReportPeriod scalar defined in this class.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblScheduledReportPeriodLookup>("CCRModel.FK_tblScheduledReport_tblScheduledReportPeriodLookup", "tblScheduledReportPeriodLookup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblScheduledReportPeriodLookup> tblScheduledReportPeriodLookupReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblScheduledReportPeriodLookup>("CCRModel.FK_tblScheduledReport_tblScheduledReportPeriodLookup", "tblScheduledReportPeriodLookup");
            }
            set {
                // A null value is ignored here, and a non-null one is handed to
                // InitializeRelatedReference for this association and role.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblScheduledReportPeriodLookup>("CCRModel.FK_tblScheduledReport_tblScheduledReportPeriodLookup", "tblScheduledReportPeriodLookup", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblScheduledReport_tblUsers", "tblUser")]
        [global::System.Xml.Serialization.XmlIgnore()]
        public tblUser tblUser {
            get {
                // The tblUser role of FK_tblScheduledReport_tblUsers is read through the
                // RelationshipManager, separately from the UserID number stored in this entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblScheduledReport_tblUsers", "tblUser").Value;
            }
            // Assigning a user relates this report to it through the relationship manager;
            // assigning null removes the relationship.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblScheduledReport_tblUsers", "tblUser").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblUser> tblUserReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblScheduledReport_tblUsers", "tblUser");
            }
            set {
                // As with the other reference properties, null is skipped, so this setter can only
                // initialize the reference and never clears it.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblUser>("CCRModel.FK_tblScheduledReport_tblUsers", "tblUser", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblScheduledReportFormatLookup")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class tblScheduledReportFormatLookup : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new tblScheduledReportFormatLookup object.
        /// </summary>
        /// <param name="reportExportFormatId">Initial value of the ReportExportFormatId property.</param>
        /// <param name="reportExportFormatName">Initial value of the ReportExportFormatName property.</param>
        public static tblScheduledReportFormatLookup CreatetblScheduledReportFormatLookup(global::System.Int16 reportExportFormatId, global::System.String reportExportFormatName) {
            // Both values are required; a null name makes the ReportExportFormatName setter throw
            // because it passes isNullable false to SetValidValue.
            tblScheduledReportFormatLookup tblScheduledReportFormatLookup = new tblScheduledReportFormatLookup();
            tblScheduledReportFormatLookup.ReportExportFormatId = reportExportFormatId;
            tblScheduledReportFormatLookup.ReportExportFormatName = reportExportFormatName;
            return tblScheduledReportFormatLookup;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 ReportExportFormatId {
            // Int16 key of the format lookup, compared by the equality guard below before any hook
            // or notification runs.
            get {
                return this._ReportExportFormatId;
            }
            set {
                // Skipping an unchanged value means the factory call with 0 on a fresh object
                // stores nothing and fires neither hook.
                if (this._ReportExportFormatId != value) {
                    this.ReportExportFormatIdChanging(value);
                    this.ReportPropertyChanging("ReportExportFormatId");
                    this._ReportExportFormatId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ReportExportFormatId");
                    this.ReportExportFormatIdChanged();
                }
            }
        }
        private global::System.Int16 _ReportExportFormatId;
        partial void ReportExportFormatIdChanging(global::System.Int16 value);
        partial void ReportExportFormatIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String ReportExportFormatName {
            get {
                return this._ReportExportFormatName;
            }
            set {
                this.ReportExportFormatNameChanging(value);
                this.ReportPropertyChanging("ReportExportFormatName");
                // false marks the name non-nullable, so null throws here; the Changing hook and
                // ReportPropertyChanging have already run by then, while the field keeps its old
                // value and ReportPropertyChanged is not reached.
                this._ReportExportFormatName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ReportExportFormatName");
                this.ReportExportFormatNameChanged();
            }
        }
        private global::System.String _ReportExportFormatName;
        partial void ReportExportFormatNameChanging(global::System.String value);
        partial void ReportExportFormatNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblScheduledReport_tblScheduledReportFormatLookup", "tblScheduledReport")]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<tblScheduledReport> tblScheduledReports {
            get {
                // Returns the EntityCollection of scheduled reports on the other end of
                // FK_tblScheduledReport_tblScheduledReportFormatLookup; adding a report to it
                // relates that report to this format.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblScheduledReport>("CCRModel.FK_tblScheduledReport_tblScheduledReportFormatLookup", "tblScheduledReport");
            }
            set {
                // Null is ignored; a non-null collection goes to InitializeRelatedCollection,
                // which attaches a prebuilt collection, for example from deserialization.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblScheduledReport>("CCRModel.FK_tblScheduledReport_tblScheduledReportFormatLookup", "tblScheduledReport", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblScheduledReportPeriodLookup")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class tblScheduledReportPeriodLookup : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new tblScheduledReportPeriodLookup object.
        /// </summary>
        /// <param name="reportPeriodId">Initial value of the ReportPeriodId property.</param>
        /// <param name="reportPeriodName">Initial value of the ReportPeriodName property.</param>
        public static tblScheduledReportPeriodLookup CreatetblScheduledReportPeriodLookup(global::System.Int16 reportPeriodId, global::System.String reportPeriodName) {
            // As with the format lookup, the factory only fills in the required key and name and
            // leaves the tblScheduledReports collection empty.
            tblScheduledReportPeriodLookup tblScheduledReportPeriodLookup = new tblScheduledReportPeriodLookup();
            tblScheduledReportPeriodLookup.ReportPeriodId = reportPeriodId;
            tblScheduledReportPeriodLookup.ReportPeriodName = reportPeriodName;
            return tblScheduledReportPeriodLookup;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 ReportPeriodId {
            get {
                return this._ReportPeriodId;
            }
            set {
                // Equality guard on the key: assigning the current ReportPeriodId does nothing,
                // while a different value runs the hooks and both notifications.
                if (this._ReportPeriodId != value) {
                    this.ReportPeriodIdChanging(value);
                    this.ReportPropertyChanging("ReportPeriodId");
                    this._ReportPeriodId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ReportPeriodId");
                    this.ReportPeriodIdChanged();
                }
            }
        }
        private global::System.Int16 _ReportPeriodId;
        partial void ReportPeriodIdChanging(global::System.Int16 value);
        partial void ReportPeriodIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String ReportPeriodName {
            get {
                return this._ReportPeriodName;
            }
            set {
                this.ReportPeriodNameChanging(value);
                this.ReportPropertyChanging("ReportPeriodName");
                // Passing false makes a null name throw instead of being stored; an empty string
                // is not null, so it passes this check.
                this._ReportPeriodName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ReportPeriodName");
                this.ReportPeriodNameChanged();
            }
        }
        private global::System.String _ReportPeriodName;
        partial void ReportPeriodNameChanging(global::System.String value);
        partial void ReportPeriodNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblScheduledReport_tblScheduledReportPeriodLookup", "tblScheduledReport")]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<tblScheduledReport> tblScheduledReports {
            get {
                // Collection end of the period association; it names the same association as
                // tblScheduledReport.tblScheduledReportPeriodLookup, so changes on either side
                // show on the other.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblScheduledReport>("CCRModel.FK_tblScheduledReport_tblScheduledReportPeriodLookup", "tblScheduledReport");
            }
            set {
                // A null assignment leaves the existing collection in place instead of clearing
                // it.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblScheduledReport>("CCRModel.FK_tblScheduledReport_tblScheduledReportPeriodLookup", "tblScheduledReport", value);
                }
            }
        }
    }
}
