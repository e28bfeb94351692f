namespace Galdevia.Sbcc.Connectors
{
    /// <summary>
    /// Defines a set of Key extension action operations
    /// </summary>
    public enum ExtensionActionEnumeration
    {
        /// <summary>
        /// Indicates an unknown type of action.
        /// </summary>
        Unknown,

        /// <summary>
        /// This enumeration will trigger a RESET EXTENSION operation
        /// </summary>
        ResetExtension,

        /// <summary>
        /// This enumeration will trigger a LOGON operation
        /// </summary>
        Logon,

        /// <summary>
        /// This enumeration will trigger a LOGOFF operation
        /// </summary>
        LogOff,

        /// <summary>
        /// This enumeration will trigger a MAKECALL operation
        /// </summary>
        MakeCall,

        /// <summary>
        /// This enumeration will trigger a BUSYNOTAVAILABLE operation
        /// </summary>
        BusyNotAvailable,

        /// <summary>
        /// This enumeration will trigger a BUSYNOTAVAILABLE ON operation
        /// </summary>
        BusyNotAvailableOn,

        /// <summary>
        /// This enumeration will trigger a BUSYNOTAVAILABLE OFF operation
        /// </summary>
        BusyNotAvailableOff,

        /// <summary>
        /// This enumeration will trigger a BUSYNOTAVAILABLE REASON operation
        /// </summary>
        BusyNotAvailableReason,

        /// <summary>
        /// This enumeration will trigger a AFTERCALLWORK operation
        /// </summary>
        AfterCallWork,

        /// <summary>
        /// This enumeration will trigger a AFTERCALLWORK ON operation
        /// </summary>
        AfterCallWorkOn,

        /// <summary>
        /// This enumeration will trigger a AFTERCALLWORK OFF operation
        /// </summary>
        AfterCallWorkOff,
        Record,
        ClearEm,
        SendMessageToExtension,
        ForceLogOut,
        Viewon,
        Vtrack,
    }
}
