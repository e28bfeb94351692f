/*
 * Declares the completion callbacks and argument types for the asynchronous calls of a printer
 * discovery service proxy, plus the service-type enumeration its contract serializes. Each
 * operation has its own handler delegate. Operations that return data pass a derived argument
 * class that holds the raw result array. The others reuse AsyncCompletedEventArgs unchanged.
 * Error, cancellation flag and user state always travel through the base class constructor.
 */
namespace SBCCWallboardMessageTaskScheduler {
    
    // Completion delegates, event arguments and the service enumeration of the PrinterDiscoveryService proxy.
    
    public delegate void FindPrintersCompletedEventHandler(object sender, FindPrintersCompletedEventArgs e);
    
    /// <summary>
    /// Operations without a return value, like this one, reuse AsyncCompletedEventArgs directly, so
    /// their handlers see only error, cancellation and user state.
    /// </summary>
    public delegate void CreateSchedulerTaskCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void DeleteSchedulerTaskCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void VerifySchedulerTaskCompletedEventHandler(object sender, VerifySchedulerTaskCompletedEventArgs e);
    
    public delegate void DeleteAllSchedulerTasksCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void SetProcessPriorityCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetEventLogCompletedEventHandler(object sender, GetEventLogCompletedEventArgs e);
    
    public delegate void RestartServiceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public class FindPrintersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the result array exactly as passed in; the constructor is internal, so only code
        /// in this assembly can create these arguments.
        /// </summary>
        private object[] results;
        
        internal FindPrintersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    public class VerifySchedulerTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal VerifySchedulerTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    public class GetEventLogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetEventLogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public enum SystemServiceType {
        /// <summary>
        /// The first member has the underlying value 0, so default(SystemServiceType) and an unset
        /// field mean DA, not Null.
        /// </summary>
        DA,
        RTCE,
        Management,
        Historical,
        Client,
        ReportScheduler,
        PrinterDiscovery,
        IPO,
        Database,
        DBMonitor,
        Null,
    }
}
