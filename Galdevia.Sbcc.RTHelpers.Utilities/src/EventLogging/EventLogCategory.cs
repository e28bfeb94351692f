namespace Galdevia.Sbcc.EventLogging
{
    /// <summary>
    /// The category of an event log entry of the data analyser, also kept as the last recorded
    /// link state of the real-time service and of each switch (SBCCErrorIdentifiers), so that a
    /// run of equal states writes one entry. Unknown is the state before anything was recorded.
    /// </summary>
    public enum EventLogCategory
    {
        Unknown = 0,
        informational,
        Connected,
        NotConnected,
        Recovered,
        Failed,
        Error,
        IPOFailure,
        IPOIncompatible,
        COMMUNICATIONS,
        DATACONNECTORS,
        DataAnalyser_Generic,
        DataAnalyser_ServiceNotAvailable,
        RequiredRestart,
        ServiceNotStopped
    }

    /// <summary>
    /// Why the data analyser stopped last, so that a repeated reason writes one event log entry.
    /// </summary>
    public enum StoppingCategory
    {
        Orderly = 0,
        ConstantReconnects,
        NonSpecificError,
        ServiceNotAccessible,
        RequiredRestart
    }
}
