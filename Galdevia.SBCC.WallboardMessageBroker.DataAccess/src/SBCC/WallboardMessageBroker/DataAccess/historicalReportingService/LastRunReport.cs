namespace Galdevia.SBCC.WallboardMessageBroker.DataAccess.historicalReportingService {
    
    // Client-side types of the historical reporting contract that the generated files beside this one
    // name but do not hold. Only LastRunReport is filled in by a caller (the broker's run status); the
    // others carry no member that any caller reads or sets.
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public class LastRunReport {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int UserID { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ReportName { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime LastRunDate { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ScheduledReportType ReportScheduleType { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ScheduledReportSuccessCode SuccessCode { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public MaintenanceType TaskType { get; set; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public class ReportParameterBase : GraphReportBase {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public class ReportSavedParameters : ReportParameterBase {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public class MaintenanceTask {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public class MultiValueParameter {
    }
    
    /// <remarks/>
    public class ReportList : System.Data.DataSet {
    }
    
    /// <remarks/>
    public class ReportParameters : System.Data.DataSet {
    }
}
