namespace Galdevia.SBCC.WallboardMessageBroker.DataAccess.historicalReportingService {
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public class ScheduledReport : object, System.ComponentModel.INotifyPropertyChanged {
        private int scheduledReportIDField;
        private int userIDField;
        private int reportParamaterIDField;
        private string savedReportNameField;
        private string startTimeField;
        private short reportPeriodField;
        private int reportPeriodCountField;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int ScheduledReportID {
            get {
                return this.scheduledReportIDField;
            }
            set {
                this.scheduledReportIDField = value;
                this.RaisePropertyChanged("ScheduledReportID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
                this.RaisePropertyChanged("UserID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int ReportParamaterID {
            get {
                return this.reportParamaterIDField;
            }
            set {
                this.reportParamaterIDField = value;
                this.RaisePropertyChanged("ReportParamaterID");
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
        public short ReportPeriod {
            get {
                return this.reportPeriodField;
            }
            set {
                this.reportPeriodField = value;
                this.RaisePropertyChanged("ReportPeriod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int ReportPeriodCount {
            get {
                return this.reportPeriodCountField;
            }
            set {
                this.reportPeriodCountField = value;
                this.RaisePropertyChanged("ReportPeriodCount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int Frequency {
            get {
                return this.frequencyField;
            }
            set {
                this.frequencyField = value;
                this.RaisePropertyChanged("Frequency");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int WeeklyDayOfWeek {
            get {
                return this.weeklyDayOfWeekField;
            }
            set {
                this.weeklyDayOfWeekField = value;
                this.RaisePropertyChanged("WeeklyDayOfWeek");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int MonthlyOption {
            get {
                return this.monthlyOptionField;
            }
            set {
                this.monthlyOptionField = value;
                this.RaisePropertyChanged("MonthlyOption");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int MonthlyDayOfMonth {
            get {
                return this.monthlyDayOfMonthField;
            }
            set {
                this.monthlyDayOfMonthField = value;
                this.RaisePropertyChanged("MonthlyDayOfMonth");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int MonthlyOccurence {
            get {
                return this.monthlyOccurenceField;
            }
            set {
                this.monthlyOccurenceField = value;
                this.RaisePropertyChanged("MonthlyOccurence");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public int MonthlyDayOfWeek {
            get {
                return this.monthlyDayOfWeekField;
            }
            set {
                this.monthlyDayOfWeekField = value;
                this.RaisePropertyChanged("MonthlyDayOfWeek");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string PrinterName {
            get {
                return this.printerNameField;
            }
            set {
                this.printerNameField = value;
                this.RaisePropertyChanged("PrinterName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public short PrintNoOfCopies {
            get {
                return this.printNoOfCopiesField;
            }
            set {
                this.printNoOfCopiesField = value;
                this.RaisePropertyChanged("PrintNoOfCopies");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string EmailList {
            get {
                return this.emailListField;
            }
            set {
                this.emailListField = value;
                this.RaisePropertyChanged("EmailList");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public int ExportFormat {
            get {
                return this.exportFormatField;
            }
            set {
                this.exportFormatField = value;
                this.RaisePropertyChanged("ExportFormat");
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

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReportParameterBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReportSavedParameters))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public class GraphReportBase : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool TrunkCapacityBarGraph {
            get {
                return this.trunkCapacityBarGraphField;
            }
            set {
                this.trunkCapacityBarGraphField = value;
                this.RaisePropertyChanged("TrunkCapacityBarGraph");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool CallsWaitingBarGraph {
            get {
                return this.callsWaitingBarGraphField;
            }
            set {
                this.callsWaitingBarGraphField = value;
                this.RaisePropertyChanged("CallsWaitingBarGraph");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool CsrAvailabilityBarGraph {
            get {
                return this.csrAvailabilityBarGraphField;
            }
            set {
                this.csrAvailabilityBarGraphField = value;
                this.RaisePropertyChanged("CsrAvailabilityBarGraph");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool AbandonCallsBarGraph {
            get {
                return this.abandonCallsBarGraphField;
            }
            set {
                this.abandonCallsBarGraphField = value;
                this.RaisePropertyChanged("AbandonCallsBarGraph");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool AnsweredCallsBarGraph {
            get {
                return this.answeredCallsBarGraphField;
            }
            set {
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
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public class ReportTargetFilter : object, System.ComponentModel.INotifyPropertyChanged {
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
