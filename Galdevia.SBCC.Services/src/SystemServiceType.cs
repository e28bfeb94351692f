namespace Galdevia.SBCC.Services
{
    /// <summary>
    /// All the types of service this system might have.
    /// </summary>
    public enum SystemServiceType
    {
        /// <summary>
        /// Member names match the proxy's SystemServiceType, since XML serialization carries enum
        /// values by name.
        /// </summary>
        DA
      , RTCE
      , Management  
      , Historical
      , Client 
      , ReportScheduler
      , PrinterDiscovery
      , IPO
      , Database
      , DBMonitor
      , Null
    } 
}
