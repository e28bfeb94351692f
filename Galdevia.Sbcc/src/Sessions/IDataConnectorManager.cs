using System;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Connectors;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Licences;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.Sessions
{
    /// <summary>
    ///   Interface definition for the connection to the servers and the data analysers.
    /// </summary>
    public interface IDataConnectorManager
    {
        #region Properties

        /// <summary>
        ///   The number of items in the array of universal connectors.
        /// </summary>
        Int32 Count { get; }

        /// <summary>
        ///   Retrieves the going epoch value to indicate whether device
        ///   identifiers are expected to change.
        /// </summary>
        Boolean WantEpochValues { get; }

        #endregion

        #region Public methods

        /// <summary>
        ///   Store information regarding the switch in the database.
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="switchname"></param>
        /// <param name="macaddress"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="mergeTime"></param>
        /// <param name="firmwareVersion"></param>
        /// <param name="switchIndentifier"></param>
        /// <returns></returns>
        Int32 AddSwitchToDatabase(String ipAddress, String switchname, String macaddress,
            String username, String password, DateTime mergeTime, String firmwareVersion,
            Int32 switchIndentifier);

        /// <summary>
        ///   Register for events regarding changes of state to devices.
        ///   The identifier parameter is a unique identifier for each
        ///   caller. The identifier should be stored as an instance
        ///   value within the class for registration.
        /// </summary>
        /// <param name="dataAnalyserIPAddress"></param>
        /// <param name="dataAnalyserName"></param>
        /// <param name="callbackAddress"></param>        
        /// <returns></returns>
        Guid RegisterDataAnalyser(String dataAnalyserIPAddress, String dataAnalyserName, 
            String callbackAddress);

        /// <summary>
        ///   Unregister for events regarding changes of state to the devices
        ///   from the registration of this event handler.
        /// </summary>
        /// <param name="registeredIdentifier"></param>
        /// <returns></returns>
        Boolean UnRegisterDataAnalyser(Guid registeredIdentifier);

        /// <summary>
        ///   Report information regarding discovery when the device handler
        ///   has completed the first leg of discovery. Subsenquent changes will be duly
        ///   reported in a thread context.
        /// </summary>
        /// <param name="switchIdentifier"></param>
        /// <param name="networkDetails"></param>
        /// <returns></returns>
        Boolean SendNetworkDetails(Int32 switchIdentifier, NetworkDetails networkDetails);

        /// <summary>
        ///   Perform  network action on the switch.
        /// </summary>
        /// <param name="networkDetails"></param>
        /// <returns></returns>
        Boolean PerformNetworkAction(NetworkDetails networkDetails);

        /// <summary>
        ///   Perform a data event (which maybe an indirect scn event notification
        ///   or a indirect action to be performed on the switch).
        /// </summary>
        /// <param name="IPAddress"></param>
        /// <param name="dataType"></param>
        /// <param name="anevent"></param>
        void DoEvents(String IPAddress, String dataType, Object anevent);

        /// <summary>
        ///   Retrieve the current device handler
        /// </summary>
        IDeviceHandler DeviceHandler { get; }

        /// <summary>
        ///    Retieve the current data pumper in use.
        /// </summary>
        IBaseDataPump DataPump { get; }

        /// <summary>
        ///   Add an object at the specified index to the array of connectors
        ///   supporting access to the connection to servers.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="connector"></param>
        /// <returns></returns>
        Int32 AddConnector(Int32 index, ICommonConnector connector);

        /// <summary>
        ///   Remove the connector supporting the access across the 
        ///   connection the server from the array of connectors.
        /// </summary>
        /// <param name="connector"></param>
        /// <returns></returns>
        Int32 RemoveConnector(ICommonConnector connector);

        /// <summary>
        ///   Retrieve the current configuration settings handler.
        /// </summary>
        IConfigurationSettings CurrentSettings { get; }

        /// <summary>
        ///   Retrieve the current licence settings handler.
        /// </summary>
        ILicenceHandler LicenceHandler { get; }

        /// <summary>
        /// Perform an extension specific action on the connectors (which
        /// will result in indirect actions being performed on the switch).
        /// </summary>
        /// <param name="switchIpAddress"></param>
        /// <param name="action"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        Object PerformExtensionAction(String switchIpAddress, ExtensionActionEnumeration action, Object user);

        /// <summary>
        /// Perform an extension specific action on the connectors (which
        /// will result in indirect actions being performed on the switch).
        /// </summary>
        /// <param name="switchIpAddress"></param>
        /// <param name="action"></param>
        /// <param name="user"></param>
        /// <param name="additionalData"></param>
        /// <returns></returns>
        Object PerformExtensionAction(String switchIpAddress, ExtensionActionEnumeration action,
            Object user, Object additionalData);
        
        /// <summary>
        /// Perform a hunt group specific action on the connectors (which will 
        /// result in indirect actions being performed on the switch).
        /// </summary>
        /// <param name="switchIpAddress"></param>
        /// <param name="action"></param>
        /// <param name="huntGroup"></param>
        /// <returns></returns>
        Object PerformHuntGroupAction(String switchIpAddress, HuntGroupActionEnumeration action,
            Object huntGroup);
        
        /// <summary>
        /// Perform a hunt group specific action on the connectors (which will 
        /// result in indirect actions being performed on the switch).
        /// </summary>
        /// <param name="switchIpAddress"></param>
        /// <param name="action"></param>
        /// <param name="huntGroup"></param>
        /// <param name="additionalData"></param>
        /// <returns></returns>
        Object PerformHuntGroupAction(String switchIpAddress, HuntGroupActionEnumeration action,
            Object huntGroup, Object additionalData);

        /// <summary>
        /// This function will support acquiring a licence.
        /// This function will support releasing a licence.
        /// This function will support releasing all licences.
        /// </summary>
        /// <param name="switchIpAddress"></param>
        /// <param name="identifier"></param>
        /// <param name="name"></param>
        /// <param name="action"></param>
        /// <param name="licenceType"></param>
        /// <param name="licenceIndex"></param>
        /// <returns></returns>
        Object PerformLicenceAction(String switchIpAddress, String identifier, String name,
            LicenceActionEnumeration action, LicenceType licenceType, ref Int32 licenceIndex);

        /// <summary>
        /// This function will support determining that there is a licence
        /// available at this time.
        /// This function will support determining the minimum number of avaialble licences
        /// to determine the status of reporting. 
        /// </summary>
        /// <param name="action"></param>
        /// <param name="licenceType"></param>
        /// <param name="licenceIndex"></param>
        /// <returns></returns>
        Object PerformLicenceAction( LicenceActionEnumeration action,
            LicenceType licenceType, ref Int32 licenceIndex );

        /// <summary>
        /// This function will support acquiring a licence , specifying a different username.
        /// This function will support determining that there is a licence
        /// available at this time.
        /// This function will support determining the minimum number of avaialble licences
        /// to determine the status of reporting. 
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="name"></param>
        /// <param name="action"></param>
        /// <param name="licenceType"></param>
        /// <param name="licenceIndex"></param>
        /// <returns></returns>
        Object PerformLicenceAction(String identifier, String name, LicenceActionEnumeration action, LicenceType licenceType, ref Int32 licenceIndex);

        /// <summary>
        ///   Perform a switch specific action on the connectors (which
        ///   will result in indirect actions being performed on the switch).
        /// </summary>
        /// <param name="switchIpAddress"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        Object PerformSwitchAction(String switchIpAddress, SwitchActionEnumeration action);

        /// <summary>
        ///   Perform a switch specific action on the connector (which
        ///   will result in indirect actions being performed on the switch).
        /// </summary>
        /// <param name="switchIpAddress"></param>
        /// <param name="action"></param>
        /// <param name="additionalData"></param>
        /// <returns></returns>
        Object PerformSwitchAction(String switchIpAddress, SwitchActionEnumeration action, 
            Object additionalData);

        /// <summary>
        ///   Reconnect any disconnected data analysers back to the server for
        ///   the switch.
        /// </summary>
        /// <returns></returns>
        Boolean ReconnectConnectors();

        /// <summary>
        ///   Reconnect session by creating new device handler and associated object.
        /// </summary>
        /// <param name="_connector"></param>
        /// <returns></returns>
        Boolean ReconnectSession(ICommonConnector _connector);

        /// <summary>
        ///   Reconnect any disconnected connectors to any servers, particularly the RTCE
        ///   server as the Acumen server is resilient to disconnections
        /// </summary>
        /// <returns></returns>
        Boolean ReconnectConnectorsToRTCE();

        /// <summary>
        ///   Send a message to RTCE to indicate that a set of reconnections to IP Office
        ///   have been performed and any notifications that were lost in the gap
        ///   should be refreshed.
        /// </summary>
        /// <remarks>
        ///   This is required since a feature 175 message is blocked when an IP Office
        ///   connection exists but then the licence data is not available. This causes
        ///   a PRI connection that is up but never refreshed. This is because the query
        ///   for the trunk status has failed but since the switch is restarted, the software
        ///   is informed of the fact that there has been the opportunity to process
        ///   notifications.
        /// </remarks>
        void SendReconnectionInformationToRTCE();

        /// <summary>
        /// return true if this host is available for any task
        /// </summary>
        /// <param name="switchIdentifier"></param>
        /// <returns></returns>
        bool HostAvailable(int switchIdentifier);

        /// <summary>
        ///   Determine whether the switch with the specified IP address
        ///   is available for any task.
        /// </summary>
        /// <param name="switchIPAddress"></param>
        /// <returns></returns>
        bool HostAvailable(System.Net.IPAddress switchIPAddress);

        /// <summary>
        ///   This function will perform a callback to acumen to retrieve the
        ///   IPAddress and port number of the RTCE connection. This
        ///   call is performed when mulitlple concurrent licensed are in
        ///   use and the server is configured in redundant mode.
        /// </summary>
        /// <returns></returns>
        String LicenceCallBack();

        /// <summary>
        ///   Determine whether the maximum number of reconnections has
        ///   been exceeded in which case no more attempts should be
        ///   made to continue reconnecting the connections.
        /// </summary>
        /// <param name="switchIpAddress"></param>
        /// <returns></returns>
        bool ReconnectCountExceeded(String switchIpAddress);

        /// <summary>
        ///   Retrieve the current registration identifier
        /// </summary>
        Guid CurrentRegistrationId { get; }

        /// <summary>
        ///   Destroy all of the device handler data prior to recreating the 
        ///   device handlers.
        /// </summary>
        /// <param name="switchIdentifier"></param>
        void ResetDeviceHandlers(Int32 switchIdentifier);

        /// <summary>
        /// Reset all of the data stored in the data pumper. This is only expected
        /// to be called in an exceptional circumstance e.g. where there has been a
        /// bad situation and there is a high level of uncertainty as to what known
        /// about what is happening within the switch.
        /// </summary>
        /// <param name="SwitchIdentifier"></param>
        void ResetDataPump(Int32 SwitchIdentifier);

        /// <summary>
        /// Update the registrations that are currently held by the data analysers.
        /// </summary>
        void UpdateDataAnalyserRegistrations();

        /// <summary>
        ///   Remove switch information from the database to mark that the 
        ///   version information for the connections to the switch are no
        ///   longer valid.
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="switchIndentifier"></param>
        /// <param name="destroyTime"></param>
        /// <returns></returns>
        bool RemoveSwitchFromDatabase(string ipAddress, Int32 switchIndentifier, DateTime destroyTime);

        /// <summary>
        ///   Update the switch information to indicate that a change has occurred
        /// </summary>
        /// <param name="switchID"></param>
        /// <param name="IPAddress"></param>
        /// <param name="name"></param>
        /// <param name="version"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        bool UpdateSwitchInformation(Int32 switchID, String IPAddress,
                                     String name, String version,
                                     SwitchStatus status);

        /// <summary>
        ///   Add an IP Office to the list of managed switches.
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="switchDetails"></param>
        void AddSwitchToManagedList( Int32 identifier, ConnectionSettings switchDetails );

        /// <summary>
        ///   Remove an IP Office from the list of managed switches.
        /// </summary>
        /// <param name="identifier"></param>
        void RemoveSwitchFromManagedList(Int32 identifier);

        /// <summary>
        ///   Retrieve the connection settings from the identifier.
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        ConnectionSettings GetSwitchConnectionSettingsFromId(Int32 identifier);

        /// <summary>
        ///   Determine whether the switch is a managed by indentifier.
        /// </summary>
        /// <param name="switchIdentifier"></param>
        /// <returns></returns>
        Boolean IsManagedSwitch(Int32 switchIdentifier);

        /// <summary>
        ///   Determine whether the switch is a managed by IP address.
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        Boolean IsManagedSwitch(String ipAddress);

        /// <summary>
        ///   Inform the clients of a data change in the status of the switch with the
        ///   specified IP address. Since the localhost may have the responsibility
        ///   of making updates for certain switches the localhost needs to inform
        ///   listeners of the status of the switch.
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="name"></param>
        Boolean InformListenersOfDisconnectionFromIPOffice(String ipAddress, String name);

        /// <summary>
        ///   Inform the clients of a data change in the status of the switch with the
        ///   specified IP address. Since the localhost may have the responsibility
        ///   of making updates for certain switches the localhost needs to inform
        ///   listeners of the status of the switch.
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="name"></param>
        Boolean InformListenersOfConnectionToIPOffice(String ipAddress, String name);

        #endregion Public methods
    }

    /// <summary>
    ///   Interface definitions to specific data analysers
    /// </summary>
    public interface IDataReceiverManager
    {
        #region Properties

        /// <summary>
        /// The device handler in use.
        /// </summary>
        IDeviceHandler DeviceHandler { get; }

        /// <summary>
        ///    Retieve the current data pumper in use.
        /// </summary>
        IBaseDataPump DataPump { get; }
        #endregion

        /// <summary>
        ///   Surface data to the open client to perform data updating.
        /// </summary>
        /// <param name="IPAddress"></param>
        /// <param name="dataType"></param>
        /// <param name="data"></param>
        void SurfaceData(string IPAddress, string dataType, object data);        
    }
}
