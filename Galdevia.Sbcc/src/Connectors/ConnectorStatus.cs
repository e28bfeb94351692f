/*
 * Lists the states a connector reports through ICommonConnector.Status and returns from Connect,
 * Disconnect and ModifyCurrentSwitch. Values count up from None at 0 in declaration order, so
 * inserting a member shifts the number of every later one.
 */
namespace Galdevia.Sbcc.Connectors
{
    /// <summary>
    /// Defines the status of a connector.
    /// </summary>
    public enum ConnectorStatus
    {
        None,
        Initializing,
        Initialized,
        Connecting,
        Connected,
        Reconnecting,
        FailureSwitchNotFound,
        FailureValidationFailed,
        FailureIncompatibleVersion,
        FailureInvalidOperation,
        Disconnected,
        Shutdown,
        Validated,
        ConfigLoaded,
        Running,
        Paused,
        Incompatible,
        FailedConnection,
        IncompatibleVersion,
        ConnectionFailed,
        InvalidCredentials,
        IPOLicenceFull,
        DisconnectSuccess,
        ModifySwitchRequired,
        Disconnect,
        Connect,
        ModificationUnchanged,
        NotConnected,
        SnapShotComplete,
        RetrySleep,
        IncompatibleSwitch,
        CouldNotConnectOnAsynTCPStream,
        CouldNotFindSCN,
        Initialise,
        ReplayingFile,
        /// <summary>
        /// SHUTDOWN is an alias holding the same value as Shutdown, so the two compare equal, and a
        /// switch statement with a case label for each will not compile.
        /// </summary>
        SHUTDOWN = Shutdown,
        // a connector answers Connect when it has connected (047 DataAnalyserThread asks for OK)
        OK = Connect,
    }
}
