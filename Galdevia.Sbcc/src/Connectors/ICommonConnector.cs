using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Licences;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.Sessions;
using System;
using System.Net;

namespace Galdevia.Sbcc.Connectors
{
    /// <summary>
    /// Contract for one switch connection. It covers connecting, replay, pausing, device actions
    /// and forwarding real-time statistics.
    /// </summary>
    public interface ICommonConnector
    {
        /// <summary>
        /// The name of the switch held against this connector.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// The database unique identifier of the switch
        /// </summary>
        int SwitchIdentifier { get; set; }

        /// <summary>
        /// The IP Address of the switch controlled by this connector instance
        /// </summary>
        string IpAddress { get; set; }

        /// <summary>
        /// The date and time the device connected
        /// </summary>
        DateTime ConnectionTime { get; set; }

        /// <summary>
        /// The date time of the last message reception.
        /// </summary>
        DateTime LastMessageTime { get; }
        
        /// <summary>
        /// The unique MAC address of the switch controlled by this connector instance
        /// </summary>
        string MacAddress { get; set; }

        /// <summary>
        /// The current firmware version of the switch controlled by this connector instance
        /// </summary>
        string FirmwareVersion { get; set; }

        /// <summary>
        /// This determines which type of COMMON SBCC XML connector is being accessed.
        /// This is purely used to instantiate the correct object when the connector is being
        /// processed in the database.        
        /// </summary>
        CommonConnectorEnumeration ConnectionType { get; }

        /// <summary>
        /// Returns or sets an index (used by database)
        /// </summary>
        int Id { get; set; }

        /// <summary>
        /// True once InitialiseConnectionManager has linked a data connector manager to this
        /// connector.
        /// </summary>
        bool IsDataConnectorManagerInitialised { get; }

        /// <summary>
        /// Flag determining if this connector is being modified or not.
        /// </summary>
        bool IsModifying { get; set; }

        /// <summary>
        /// A variable indicating the state of the connector.
        /// </summary>
        ConnectorStatus Status { get; }

        /// <summary>
        /// This method forms the link between the connector and the database
        /// </summary>
        /// <param name="pump">The database engine object</param>
        void InitialiseDataPump(IBaseDataPump pump);

        /// <summary>
        /// This method forms the link between a common connector and the SBCC Client data connector manager.
        /// </summary>
        /// <param name="manager">The data connector manager</param>
        void InitialiseConnectionManager(IDataConnectorManager manager);

        /// <summary>
        /// This method is used to initiate a physical network connection between the connector and its associated switch.
        /// </summary>
        /// <returns>Returns true if the connection operation was successful, false otherwise</returns>
        bool InitializeConnection(bool merge);

        /// <summary>
        /// Opens a session to the switch at the given address under the given name. Returns false
        /// if the session cannot be started.
        /// </summary>
        bool StartSession(string ipAddress, string switchName);

        /// <summary>
        /// This method is used when the server is operating in replay mode in order to step forward in time from the
        /// current position
        /// </summary>
        /// <param name="millisecondIncrement">The time increment in milliseconds to be used when stepping forward</param>
        /// <returns>Returns true if the operation was successful, false otherwise</returns>
        bool RunTo(int millisecondIncrement);

        /// <summary>
        /// This method is used to commence or resume a recorded session using the currently loaded connector to
        /// deliver the recorded data to the data analysis engine
        /// </summary>
        /// <returns>Returns true if the replay operation was successful, false otherwise</returns>
        bool Replay();

        /// <summary>
        /// This method is used when the server is operating in replay mode to determine the status of the replay operation,
        /// whether it's ongoing, completed or an error has occurred.
        /// </summary>
        /// <returns>The value -1 to indicate a replay failure or the value greater than 0 to indicate the percentage complete.  100 indicates end of a replay</returns>
        int ReplayState();

        /// <summary>
        /// This method stops the current replay process.
        /// </summary>
        /// <returns>The return code is true if all went well, false otherwise</returns>
        bool StopReplay();

        /// <summary>
        /// This method is used to populate the data analyser database with the State of the switch initially before
        /// any changes are applied as a result of events from the real-time network.
        /// </summary>
        /// <returns>The return code returns true if the population was successful, false otherwise</returns>
        bool PopulateInitialInformation(bool merge);

        /// <summary>
        /// This method is used to determine whether the connector is associated with an ONLINE server or not.
        /// </summary>
        /// <returns>The return code is true if the connector is associated with an online server, false otherwise</returns>
        bool IsOnline();

        /// <summary>
        /// This method is used to determine whether or not the connector is free to be associated with a different
        /// session.
        /// </summary>
        /// <returns>The code code is true if the connector is free to immediately start a new session, false otherwise</returns>
        bool IsAvailable();

        /// <summary>
        /// This method is used to determine whether or not the connector is free to be disassociated with a different
        /// session.
        /// </summary>
        /// <returns>The return code is true if the connector has a connection, false otherwise</returns>
        bool HasConnected();

        /// <summary>
        /// This method returns a string that contains history of events for the connector
        /// </summary>
        /// <returns>The history of events of the connector</returns>
        string GetHistory();

        /// <summary>
        /// This method adds a value to the list of events for the connector.
        /// </summary>
        /// <param name="value">The value to be added</param>
        void AddHistory(string value);

        /// <summary>
        /// This method is used to determine whether or not the connector has failed during the connection process.
        /// </summary>
        /// <returns>The return code is true if the connector has failed, false otherwise</returns>
        bool HasFailed();

        /// <summary>
        /// This method is used to determine whether or not authorisation was acheived during the connection process.
        /// </summary>
        /// <returns>The return code is true if authentication was acheived, false otherwise</returns>
        bool Authenticated();

        /// <summary>
        /// This method is used to determine whether or not a configuration has been received from the switch during the
        /// connection process.
        /// </summary>
        /// <returns>The return code is true if a configuration has been received, false otherwise</returns>
        bool HasReceivedConfiguration();

        /// <summary>
        /// This method is used to determine whether or not a request for subscribing to update information has been
        /// requested towards the switch during the connection process.
        /// </summary>
        /// <returns>The return code is true if the requests have been made, false otherwise</returns>
        bool HasRequestedUpdates();

        /// <summary>
        /// This method shuts down the connector and initiates a disconnection from the switch
        /// </summary>
        bool ShutDown();

        /// <summary>
        /// Indicates whether this connector is paused or not.
        /// </summary>
        bool Paused { get;}

        /// <summary>
        /// This method is used to pause the connector.  This is used to synchronize
        /// scenarios where the associated switch model changes due to modifying,
        /// disconnection, or in an error scenario.
        /// </summary>
        /// <returns>Returns true upon successful pause operation, false otherwise</returns>
        bool Pause();

        /// <summary>
        /// This method is used to resume paused connectors where appropriate.
        /// </summary>
        /// <returns>Returns true upon successful resume operation, false otherwise</returns>
        bool Resume();

        /// <summary>
        /// This method is used to extract the current switch data in a format appropriate to sending to the server.
        /// </summary>
        /// <param name="merge">Whether or not this connector is operating in merge mode</param>
        /// <param name="eventTime">The event time associated with the extraction of the data</param>
        /// <returns>The return code is true if the operation was successful, false otherwise</returns>
        bool ExtractSwitchData(bool merge, DateTime eventTime);

        /// <summary>
        /// This method is used to determine whether the initialisation of the connector is complete or not.
        /// </summary>
        /// <param name="merge">Whether or not this connector is operating in merge mode</param>
        /// <returns>The return code is true if the initialisation was successful, false otherwise</returns>
        bool InitialisationComplete(bool merge);

        /// <summary>
        /// This method is used to determine whether the connector supports the IUserHandler interface or not.
        /// </summary>
        /// <returns>The return code is true if the hosted switch supports the IUserHandler interface.</returns>
        bool SupportsIUserHandler();

        /// <summary>
        /// Raised with raw event text. SBCC XML, CSTA XML and data-pump notifications each have
        /// their own event.
        /// </summary>
        event SBCCXMLEvent eSBCCXMLEvent;
        event CSTAXMLEvent eCSTAXMLEvent;
        event DataPumpNotification eDataPumpEvent;

        /// <summary>
        /// This method raises an event for extraction of the switch data for a common connector
        /// </summary>
        /// <param name="data">The data to be processed</param>
        /// <returns>The return code is true if all went well, false otherwise</returns>
        bool DecodeData(object data);

        /// <summary>
        /// This method is used to send a request to the server for a given user to change state from the SBCC_CLIENT perspective.
        /// This can be useful in VIRTUAL mode to ensure that the switch state model relfects the requested state.
        /// </summary>
        /// <param name="name">The short name of the agent being requested to change state to the default</param>
        /// <param name="requestState">The state to reset the extension to if it exists</param>
        bool ResetCurrentState(string name, UserAgentState requestState);

        /// <summary>
        /// This method is used to perform a user action on the switch.
        /// </summary>
        /// <param name="action">The action to be executed on the switch model - this relates directly to the SBCC_CLIENT operations</param>
        /// <param name="user">The IUserHandler associated with the operation (this MUST be of Type IUserHandler)</param>
        /// <returns>The return code is true if all went well, false otherwise</returns>
        object PerformExtensionAction(ExtensionActionEnumeration action, object user);

        /// <summary>
        /// This method is used to perform a user action on the switch.
        /// </summary>
        /// <param name="action">The action to be executed on the switch model - this relates directly to the SBCC_CLIENT operations</param>
        /// <param name="user">The IUserHandler associated with the operation (this MUST be of Type IUserHandler)</param>
        /// <param name="additionalData">Additional information on the request</param>
        /// <returns>The return code is true if all went well, false otherwise</returns>
        object PerformExtensionAction(ExtensionActionEnumeration action, object user, object additionalData);
      
        /// <summary>
        /// This method is used to perform a hunt group action.
        /// </summary>
        /// <param name="action">The action to be executed on the switch model - this relates directly to the SBCC_CLIENT hunt group action operations</param>
        /// <param name="huntGroup">The hunt group object (this MUST be of Type IHuntGroupHandler)</param>
        /// <returns>The return code is true if all went well, false otherwise</returns>
        object PerformHuntGroupAction(HuntGroupActionEnumeration action, object huntGroup);

        /// <summary>
        /// This method is used to perform a hunt group action.
        /// </summary>
        /// <param name="action">The action to be executed on the switch model - this relates directly to the SBCC_CLIENT hunt group action operations</param>
        /// <param name="huntGroup">The hunt group object (this MUST be of Type IHuntGroupHandler)</param>
        /// <param name="additionalData">Additional data to be applied to the hunt group operation</param>
        /// <returns>The return code is true if all went well, false otherwise</returns>
        object PerformHuntGroupAction(HuntGroupActionEnumeration action, object huntGroup, object additionalData);

        /// <summary>
        /// Licence action operation
        /// </summary>
        /// <param name="licenceType">The type of licence being changed</param>
        /// <param name="action">The action being performed</param>
        /// <param name="identifier">The controlling type of non-build device (IP Address string)</param>
        /// <param name="name">The Name of the switch being requested</param>
        /// <param name="licenceIndex">Index of the licence to be changed</param>
        /// <returns>The return code is true if all went well, false otherwise</returns>
        object PerformLicenceAction(LicenceType licenceType, LicenceActionEnumeration action, string identifier, string name, ref int licenceIndex);

        /// <summary>
        /// This method is used to perform a switch operation.
        /// </summary>
        /// <param name="action">The action being performed</param>
        /// <returns>The return code is true if all went well, false otherwise</returns>
        object PerformSwitchAction(SwitchActionEnumeration action);

        /// <summary>
        /// This method is used to perform a switch operation.
        /// </summary>
        /// <param name="action">The action being performed</param>
        /// <param name="additionalData">The additional data for this action</param>
        /// <returns>The return code is true if all went well, false otherwise</returns>
        object PerformSwitchAction(SwitchActionEnumeration action, object additionalData);      

        /// <summary>
        /// This method is used to send NetworkDetails - real-time statistical information directly to the SBCC server.
        /// </summary>
        /// <param name="networkDetails">The NetworkDetails class - effectively a data contract between the server and the client.</param>
        /// <returns>The return code is true if all went well, false otherwise</returns>
        bool PerformNetworkAction(NetworkDetails networkDetails);

        /// <summary>
        /// This method is used to register the data to the data analyser.
        /// </summary>
        /// <returns>The return code is true if all went well, false otherwise</returns>
        bool RegisterDataAnalyser();

        /// <summary>
        /// This method is used to unregister the data analyser.
        /// </summary>
        /// <returns>The return code is true if all went well, false otherwise</returns>
        bool UnRegisterDataAnalyser();

        /// <summary>
        /// This method is used to send notification to the data analyser that this switch is available in the Real Time model.
        /// </summary>
        /// <returns>The return code is true if all went well, false otherwise</returns>
        bool NotifyRealTimeEngine();

        /// <summary>
        /// This method returns the switch associated with this connector.
        /// </summary>
        object GetSwitch();

        /// <summary>
        /// This method is used to update the GUI switch detail item to be connecting when the switch is actively connecting.
        /// </summary>
        void SetConnecting(bool bConnecting);

        /// <summary>
        /// This method is used to reconnect a device which has been disconnected.  This would occur after some
        /// erroneous scenario in the connection protocol.
        /// </summary>
        void Reconnect();

        /// <summary>
        /// This method determines whether this connector already represents the switch with the specified IP Address.
        /// </summary>
        bool Exists(IPAddress switchIPAddress);

        /// <summary>
        /// This method determines whether this connector is compatible with the provided connection settings.
        /// </summary>
        bool CanConnectWith(ConnectionSettings connection);

        /// <summary>
        /// This method determines whether the current switch model is compatible with the new switch model.
        /// </summary>
        bool IsCompatible(ConnectionSettings connection, SwitchVersion minimumCompatibleVersion);

        /// <summary>
        /// This method is used to modify a switch that is currently known to this SBCC Runtime.
        /// </summary>
        /// <param name="currentSwitchIdentifier">The identifier for the switch being changed - operation will fail with an INVALID OPERATION error if the switch id's do not match.</param>
        /// <param name="newSwitchConnectionSettings">The settings of the switch that will be changed</param>
        ConnectorStatus ModifyCurrentSwitch(int currentSwitchIdentifier, ConnectionSettings newSwitchConnectionSettings);

        /// <summary>
        /// This method is used to connect the switch to a real network device (physical connection).
        /// In this case the role of the client is REGULAR, which has the complication that the client will be
        /// should allow for failed role operations that mean that a reconnect request expects a certain role
        /// from its controlling switch.
        /// </summary>
        /// <param name="connectionDetails">The details of the connection information</param>
        /// <returns>The state of the connection operation</returns>
        ConnectorStatus Connect(ConnectionSettings connectionDetails);

        /// <summary>
        /// Disconnect from the controlling switch platform
        /// </summary>
        /// <returns>The state of the disconnect operation</returns>
        ConnectorStatus Disconnect();

        /// <summary>
        /// Starts and stops the connector's own reconnection attempts. These run separately from
        /// Reconnect, which is a single attempt.
        /// </summary>
        void StartRetryingConnection();

        void StopRetryingConnection();
    }
}
