namespace Galdevia.SBCC.WebClient.ServiceAgents.printerDiscoveryService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    ///<remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum ProcessPriorityClass : int {
        
        Normal = 0,
        
        Idle = 1,
        
        High = 2,
        
        RealTime = 3,
        
        BelowNormal = 4,
        
        AboveNormal = 5,
    }
    
    ///<remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum SystemServiceType : int {
        
        DA = 0,
        
        RTCE = 1,
        
        Management = 2,
        
        Historical = 3,
        
        Client = 4,
        
        ReportScheduler = 5,
        
        PrinterDiscovery = 6,
        
        IPO = 7,
        
        Database = 8,
        
        DBMonitor = 9,
        
        Null = 10,
        
        // names of the web client's event log parser (035 EventLogParser): the service's values under its
        // event-source names, and the sources that have no service value here
        DataAnalyserService = DA,
        RealtimeCalculationService = RTCE,
        CCRManagementService = Management,
        HistoricalReportingService = Historical,
        CCRClient = Client,
        ReportSchedulerTask = ReportScheduler,
        ReportSchedulerService = ReportScheduler,
        Unknown = Null,
        EG2Service = 11,
        WebTimerService = 12,
        WebRealTimeAdminService = 13,
        WebManagementService = 14,
        WebHistoricalReportingService = 15,
        CallPilotPrinterDiscoveryService = 16,
        CSTAIntegrationService = 17,
        WebRealTimeStatsService = 18,
        WallboardMessageBroker = 19,
        DMAService = 20,
        DataPreProcessor = 21,
        DataManager = 22,
        Communication = 23,
    }
    
    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CreateSchedulerTaskCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void DeleteAllSchedulerTasksCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void DeleteSchedulerTaskCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void FindPrintersCompletedEventHandler(object sender, FindPrintersCompletedEventArgs e);
    
    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetEventLogCompletedEventHandler(object sender, GetEventLogCompletedEventArgs e);
    
    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void RestartServiceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetProcessPriorityCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void VerifySchedulerTaskCompletedEventHandler(object sender, VerifySchedulerTaskCompletedEventArgs e);
}
