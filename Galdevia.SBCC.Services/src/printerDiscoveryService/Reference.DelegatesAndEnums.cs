namespace Galdevia.SBCC.Services.printerDiscoveryService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Microsoft.Web.Services3;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void CreateSchedulerTaskCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void DeleteAllSchedulerTasksCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void DeleteSchedulerTaskCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void FindPrintersCompletedEventHandler(object sender, FindPrintersCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetEventLogCompletedEventHandler(object sender, GetEventLogCompletedEventArgs e);
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public enum ProcessPriorityClass {
        
        /// <remarks/>
        Normal,
        
        /// <remarks/>
        Idle,
        
        /// <remarks/>
        High,
        
        /// <remarks/>
        RealTime,
        
        /// <remarks/>
        BelowNormal,
        
        /// <remarks/>
        AboveNormal,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void RestartServiceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void SetProcessPriorityCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public enum SystemServiceType {
        
        /// <remarks/>
        DA,
        
        /// <remarks/>
        RTCE,
        
        /// <remarks/>
        Management,
        
        /// <remarks/>
        Historical,
        
        /// <remarks/>
        Client,
        
        /// <remarks/>
        ReportScheduler,
        
        /// <remarks/>
        PrinterDiscovery,
        
        /// <remarks/>
        IPO,
        
        /// <remarks/>
        Database,
        
        /// <remarks/>
        DBMonitor,
        
        /// <remarks/>
        Null,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void VerifySchedulerTaskCompletedEventHandler(object sender, VerifySchedulerTaskCompletedEventArgs e);
}
