using System;

namespace Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService
{
    /// <summary>
    /// Class representing scheduled report configuration .
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ScheduledReport : object, System.ComponentModel.INotifyPropertyChanged
    {
        private int scheduledReportIDField;

        private int userIDField;

        private int reportParamaterIDField;

        private string savedReportNameField;

        private string startTimeField;

        private short reportPeriodField;

        private int reportPeriodCountField;

        private bool includeCurrentDayField;

        private int frequencyField;

        private int weeklyDayOfWeekField;

        private int monthlyOptionField;

        private int monthlyDayOfMonthField;

        private int monthlyOccurenceField;

        private int monthlyDayOfWeekField;

        private string printerNameField;

        private short printNoOfCopiesField;

        private string emailListField;

        private int exportFormatField;

        private bool dailyIncludesWeekendField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int ScheduledReportID
        {
            get
            {
                return this.scheduledReportIDField;
            }
            set
            {
                this.scheduledReportIDField = value;
                this.RaisePropertyChanged("ScheduledReportID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int UserID
        {
            get
            {
                return this.userIDField;
            }
            set
            {
                this.userIDField = value;
                this.RaisePropertyChanged("UserID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int ReportParamaterID
        {
            get
            {
                return this.reportParamaterIDField;
            }
            set
            {
                this.reportParamaterIDField = value;
                this.RaisePropertyChanged("ReportParamaterID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string SavedReportName
        {
            get
            {
                return this.savedReportNameField;
            }
            set
            {
                this.savedReportNameField = value;
                this.RaisePropertyChanged("SavedReportName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string StartTime
        {
            get
            {
                return this.startTimeField;
            }
            set
            {
                this.startTimeField = value;
                this.RaisePropertyChanged("StartTime");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public short ReportPeriod
        {
            get
            {
                return this.reportPeriodField;
            }
            set
            {
                this.reportPeriodField = value;
                this.RaisePropertyChanged("ReportPeriod");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int ReportPeriodCount
        {
            get
            {
                return this.reportPeriodCountField;
            }
            set
            {
                this.reportPeriodCountField = value;
                this.RaisePropertyChanged("ReportPeriodCount");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool IncludeCurrentDay
        {
            get
            {
                return this.includeCurrentDayField;
            }
            set
            {
                this.includeCurrentDayField = value;
                this.RaisePropertyChanged("IncludeCurrentDay");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int Frequency
        {
            get
            {
                return this.frequencyField;
            }
            set
            {
                this.frequencyField = value;
                this.RaisePropertyChanged("Frequency");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int WeeklyDayOfWeek
        {
            get
            {
                return this.weeklyDayOfWeekField;
            }
            set
            {
                this.weeklyDayOfWeekField = value;
                this.RaisePropertyChanged("WeeklyDayOfWeek");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int MonthlyOption
        {
            get
            {
                return this.monthlyOptionField;
            }
            set
            {
                this.monthlyOptionField = value;
                this.RaisePropertyChanged("MonthlyOption");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int MonthlyDayOfMonth
        {
            get
            {
                return this.monthlyDayOfMonthField;
            }
            set
            {
                this.monthlyDayOfMonthField = value;
                this.RaisePropertyChanged("MonthlyDayOfMonth");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public int MonthlyOccurence
        {
            get
            {
                return this.monthlyOccurenceField;
            }
            set
            {
                this.monthlyOccurenceField = value;
                this.RaisePropertyChanged("MonthlyOccurence");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public int MonthlyDayOfWeek
        {
            get
            {
                return this.monthlyDayOfWeekField;
            }
            set
            {
                this.monthlyDayOfWeekField = value;
                this.RaisePropertyChanged("MonthlyDayOfWeek");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string PrinterName
        {
            get
            {
                return this.printerNameField;
            }
            set
            {
                this.printerNameField = value;
                this.RaisePropertyChanged("PrinterName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public short PrintNoOfCopies
        {
            get
            {
                return this.printNoOfCopiesField;
            }
            set
            {
                this.printNoOfCopiesField = value;
                this.RaisePropertyChanged("PrintNoOfCopies");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string EmailList
        {
            get
            {
                return this.emailListField;
            }
            set
            {
                this.emailListField = value;
                this.RaisePropertyChanged("EmailList");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public int ExportFormat
        {
            get
            {
                return this.exportFormatField;
            }
            set
            {
                this.exportFormatField = value;
                this.RaisePropertyChanged("ExportFormat");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool DailyIncludesWeekend
        {
            get
            {
                return this.dailyIncludesWeekendField;
            }
            set
            {
                this.dailyIncludesWeekendField = value;
                this.RaisePropertyChanged("DailyIncludesWeekend");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Store the information about graph.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReportSavedParameters))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CLIParameters))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReportParameterBase))]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GraphReportBase : object, System.ComponentModel.INotifyPropertyChanged
    {
        
        private bool csrBusyBarGraphField;
        
        private bool asaBarGraphField;
        
        private bool gosBarGraphField;
        
        private bool lostCallsBarGraphField;

        private bool trunkCapacityBarGraphField;

        private bool callsWaitingBarGraphField;
        
        private bool csrAvailabilityBarGraphField;

        private bool abandonCallsBarGraphField;

        private bool answeredCallsBarGraphField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool CsrBusyBarGraph {
            get {
                return this.csrBusyBarGraphField;
            }
            set {
                this.csrBusyBarGraphField = value;
                this.RaisePropertyChanged("CsrBusyBarGraph");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool AsaBarGraph {
            get {
                return this.asaBarGraphField;
            }
            set {
                this.asaBarGraphField = value;
                this.RaisePropertyChanged("AsaBarGraph");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool GosBarGraph {
            get {
                return this.gosBarGraphField;
            }
            set {
                this.gosBarGraphField = value;
                this.RaisePropertyChanged("GosBarGraph");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool LostCallsBarGraph {
            get {
                return this.lostCallsBarGraphField;
            }
            set {
                this.lostCallsBarGraphField = value;
                this.RaisePropertyChanged("LostCallsBarGraph");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public bool TrunkCapacityBarGraph
        {
            get
            {
                return this.trunkCapacityBarGraphField;
            }
            set
            {
                this.trunkCapacityBarGraphField = value;
                this.RaisePropertyChanged("TrunkCapacityBarGraph");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public bool CallsWaitingBarGraph
        {
            get
            {
                return this.callsWaitingBarGraphField;
            }
            set
            {
                this.callsWaitingBarGraphField = value;
                this.RaisePropertyChanged("CallsWaitingBarGraph");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public bool CsrAvailabilityBarGraph
        {
            get
            {
                return this.csrAvailabilityBarGraphField;
            }
            set
            {
                this.csrAvailabilityBarGraphField = value;
                this.RaisePropertyChanged("CsrAvailabilityBarGraph");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public bool AbandonCallsBarGraph
        {
            get
            {
                return this.abandonCallsBarGraphField;
            }
            set
            {
                this.abandonCallsBarGraphField = value;
                this.RaisePropertyChanged("AbandonCallsBarGraph");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public bool AnsweredCallsBarGraph
        {
            get
            {
                return this.answeredCallsBarGraphField;
            }
            set
            {
                this.answeredCallsBarGraphField = value;
                this.RaisePropertyChanged("AnsweredCallsBarGraph");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Store the report parameter base which includes the all the parameters.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReportSavedParameters))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CLIParameters))]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ReportParameterBase : GraphReportBase
    {
        
        private ReportTargets targetField;
        
        private ReportFilters filterField;
        
        private ReportGroups groupField;
        
        private bool includeInternalField;
        
        private string startTimeField;
        
        private string endTimeField;
        
        private System.DateTime startDateField;
        
        private System.DateTime endDateField;
        
        private bool includeSaturdaysField;
        
        private bool includeSundaysField;
        
        private int minTalkTimeField;
        
        private int maxTalkTimeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ReportTargets Target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
                this.RaisePropertyChanged("Target");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ReportFilters Filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
                this.RaisePropertyChanged("Filter");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ReportGroups Group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
                this.RaisePropertyChanged("Group");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool IncludeInternal {
            get {
                return this.includeInternalField;
            }
            set {
                this.includeInternalField = value;
                this.RaisePropertyChanged("IncludeInternal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
                this.RaisePropertyChanged("StartTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
                this.RaisePropertyChanged("EndTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
                this.RaisePropertyChanged("StartDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
                this.RaisePropertyChanged("EndDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool IncludeSaturdays {
            get {
                return this.includeSaturdaysField;
            }
            set {
                this.includeSaturdaysField = value;
                this.RaisePropertyChanged("IncludeSaturdays");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool IncludeSundays {
            get {
                return this.includeSundaysField;
            }
            set {
                this.includeSundaysField = value;
                this.RaisePropertyChanged("IncludeSundays");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int MinTalkTime {
            get {
                return this.minTalkTimeField;
            }
            set {
                this.minTalkTimeField = value;
                this.RaisePropertyChanged("MinTalkTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int MaxTalkTime {
            get {
                return this.maxTalkTimeField;
            }
            set {
                this.maxTalkTimeField = value;
                this.RaisePropertyChanged("MaxTalkTime");
            }
        }
    }
    
    /// <summary>
    /// Class stores the CLI parameter details
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CLIParameters : ReportParameterBase
    {
        
        private bool ignoreDuplicatesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool IgnoreDuplicates {
            get {
                return this.ignoreDuplicatesField;
            }
            set {
                this.ignoreDuplicatesField = value;
                this.RaisePropertyChanged("IgnoreDuplicates");
            }
        }
    }

    /// <summary>
    /// Store the saved configuration details.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ReportSavedParameters : ReportParameterBase {
        
        private ScheduledReport scheduledReportPropertiesField;
        
        private int reportParameterIdField;
        
        private int reportIdField;
        
        private string savedReportNameField;
        
        private ReportSchedule reportScheduleField;
        
        private System.Nullable<System.DateTime> lastRunDateField;
        
        private System.Nullable<System.DateTime> nextRunDateField;
        
        private System.DateTime lastModifiedDateField;
        
        private int userIdField;
        
        private string targetValueField;
        
        private string reportLanguageField;

        private string supervisorNameField;

        private int aSAThresholdField;

        private int lostCallThresholdField;

        private string customReportNameField;
        
        private int originalUserIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ScheduledReport scheduledReportProperties {
            get {
                return this.scheduledReportPropertiesField;
            }
            set {
                this.scheduledReportPropertiesField = value;
                this.RaisePropertyChanged("scheduledReportProperties");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int ReportParameterId {
            get {
                return this.reportParameterIdField;
            }
            set {
                this.reportParameterIdField = value;
                this.RaisePropertyChanged("ReportParameterId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int ReportId {
            get {
                return this.reportIdField;
            }
            set {
                this.reportIdField = value;
                this.RaisePropertyChanged("ReportId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string SavedReportName {
            get {
                return this.savedReportNameField;
            }
            set {
                this.savedReportNameField = value;
                this.RaisePropertyChanged("SavedReportName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ReportSchedule ReportSchedule {
            get {
                return this.reportScheduleField;
            }
            set {
                this.reportScheduleField = value;
                this.RaisePropertyChanged("ReportSchedule");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<System.DateTime> LastRunDate {
            get {
                return this.lastRunDateField;
            }
            set {
                this.lastRunDateField = value;
                this.RaisePropertyChanged("LastRunDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<System.DateTime> NextRunDate {
            get {
                return this.nextRunDateField;
            }
            set {
                this.nextRunDateField = value;
                this.RaisePropertyChanged("NextRunDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime LastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
                this.RaisePropertyChanged("LastModifiedDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
                this.RaisePropertyChanged("UserId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string TargetValue {
            get {
                return this.targetValueField;
            }
            set {
                this.targetValueField = value;
                this.RaisePropertyChanged("TargetValue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string ReportLanguage {
            get {
                return this.reportLanguageField;
            }
            set {
                this.reportLanguageField = value;
                this.RaisePropertyChanged("ReportLanguage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string SupervisorName {
            get {
                return this.supervisorNameField;
            }
            set {
                this.supervisorNameField = value;
                this.RaisePropertyChanged("SupervisorName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public int ASAThreshold {
            get {
                return this.aSAThresholdField;
            }
            set {
                this.aSAThresholdField = value;
                this.RaisePropertyChanged("ASAThreshold");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public int LostCallThreshold {
            get {
                return this.lostCallThresholdField;
            }
            set {
                this.lostCallThresholdField = value;
                this.RaisePropertyChanged("LostCallThreshold");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string CustomReportName {
            get {
                return this.customReportNameField;
            }
            set {
                this.customReportNameField = value;
                this.RaisePropertyChanged("CustomReportName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public int OriginalUserId {
            get {
                return this.originalUserIdField;
            }
            set {
                this.originalUserIdField = value;
                this.RaisePropertyChanged("OriginalUserId");
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ReportTargetFilter : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ReportFilters filterField;
        
        private ReportTargets targetField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ReportFilters Filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
                this.RaisePropertyChanged("Filter");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ReportTargets Target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
                this.RaisePropertyChanged("Target");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
