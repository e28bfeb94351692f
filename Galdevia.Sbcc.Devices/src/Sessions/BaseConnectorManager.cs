/*
 * Sets out the full contract for a manager that holds a set of connectors to switches and ties
 * them to a data pump, a device handler, a licence handler and configuration settings. Every
 * member except CurrentRegistrationId is abstract, so all behaviour, state and call order come
 * from subclasses. Members address a switch in three ways: by IP address string, by IPAddress
 * object or by integer identifier. The operations cover database records for switches,
 * data-analyser registration, connector storage by index, actions on switches, extensions, hunt
 * groups and licences, reconnection, and a list of managed switches.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.NetworkInformation;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Licences;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.Database;

namespace Galdevia.Sbcc.Sessions
{
	public abstract class BaseConnectorManager : IDataConnectorManager
	{

      public abstract int Count{get;}
      public abstract bool WantEpochValues {get;}
      public abstract int AddSwitchToDatabase(string IPAddress, string switch_name, string mac_address, 
                                          string user_name, string password, DateTime mergeTime, 
                                          string firmwareVersion,int switchIdentifier);
      public abstract Guid RegisterDataAnalyser(string dataAnalyserIPAddress, string dataAnalyserName, string callbackAddress);
      /// <summary>
      /// This is the only member with a body, so unless a subclass overrides it, it always returns
      /// Guid.Empty.
      /// </summary>
      public virtual Guid CurrentRegistrationId{get {return Guid.Empty;}}
      public abstract bool UnRegisterDataAnalyser(Guid registeredIdentifier);
      public abstract bool SendNetworkDetails(int switchIdentifier, NetworkDetails networkDetails);
      public abstract bool InitialisationComplete();
      public abstract void DoEvents(string IPAddress, string dataType, object anevent);
      public abstract IDeviceHandler DeviceHandler{get;}
      public abstract IBaseDataPump DataPump{get;}
      public abstract ILicenceHandler LicenceHandler{get;}
      /// <summary>
      /// Connectors are kept by position. AddConnector takes a target index, RemoveConnector takes
      /// the connector itself, and the indexer reads or replaces by index. Subclasses define what
      /// the int results mean.
      /// </summary>
      public abstract int AddConnector(int index, Connectors.ICommonConnector connector);
      public abstract int RemoveConnector(Connectors.ICommonConnector connector);
      public abstract Connectors.ICommonConnector this[int index]{get; set;}
      public abstract IConfigurationSettings CurrentSettings{get;}
      public abstract bool ExecuteCommand(string switchIpAddress, string commandAction);
      /// <summary>
      /// Each action pair differs only by an extra untyped additionalData argument. The targets,
      /// payloads and results are plain object, so callers must cast.
      /// </summary>
      public abstract object PerformExtensionAction(string switchIpAddress, Connectors.ExtensionActionEnumeration action,object user);
      public abstract object PerformExtensionAction(string switchIpAddress, Connectors.ExtensionActionEnumeration action,object user, object additionalData);
      public abstract object PerformHuntGroupAction(string switchIpAddress,  Connectors.HuntGroupActionEnumeration action,object huntGroup);
      public abstract object PerformHuntGroupAction(string switchIpAddress,  Connectors.HuntGroupActionEnumeration action,object huntGroup, object additionalData);
      public abstract bool   PerformNetworkAction(NetworkDetails networkDetails);
      /// <summary>
      /// licenceIndex is passed by ref, so an implementation can hand an index back to the caller
      /// along with the object result. The overloads differ in whether a switch address and an
      /// identifier and name are supplied.
      /// </summary>
      public abstract object PerformLicenceAction(LicenceActionEnumeration action, LicenceType licenceType, ref int licenceIndex);
      public abstract object PerformLicenceAction(string switchIpAddress, string identifier, string name, LicenceActionEnumeration action, LicenceType licenceType, ref int licenceIndex);
      public abstract object PerformLicenceAction(string identifier, string name, LicenceActionEnumeration action, LicenceType licenceType, ref int licenceIndex);
      public abstract object PerformSwitchAction(string switchIpAddress, Connectors.SwitchActionEnumeration action);
      public abstract object PerformSwitchAction(string switchIpAddress, Connectors.SwitchActionEnumeration action, object additionalData);
      /// <summary>
      /// The enumerator is non-generic, so each item comes back as object and needs a cast.
      /// </summary>
      public abstract IEnumerator GetEnumerator();
      public abstract bool ReconnectConnectors();
      public abstract bool ReconnectSession(Connectors.ICommonConnector _connector);
      public abstract bool ReconnectConnectorsToRTCE();
      public abstract bool HostAvailable(int switchIdentifier);
      /// <summary>
      /// Unlike most members here, this overload takes an IPAddress object rather than a string.
      /// </summary>
      public abstract bool HostAvailable(IPAddress switchIpAddress);
      public abstract string LicenceCallBack();
      public abstract void SendReconnectionInformationToRTCE();
      public abstract bool ReconnectCountExceeded(string switchIpAddress);
      public abstract void ResetDeviceHandlers(int switchIdentifier);
      public abstract void ResetDataPump(int SwitchIdentifier);
      public abstract void UpdateDataAnalyserRegistrations();
      public abstract bool RemoveSwitchFromDatabase(string ipAddress, int switchIndentifier, DateTime destroyTime);
      public abstract bool UpdateSwitchInformation(int switchID, string IPAddress, string name, String version, Connectors.SwitchStatus status);
      /// <summary>
      /// The managed list is keyed by integer identifier, but IsManagedSwitch also accepts an IP
      /// address string, so implementations must resolve either key.
      /// </summary>
      public abstract void AddSwitchToManagedList(int identifier, ConnectionSettings switchDetails);
      public abstract void RemoveSwitchFromManagedList(int identifier);
      public abstract ConnectionSettings GetSwitchConnectionSettingsFromId(int identifier);
      public abstract bool IsManagedSwitch(int switchIdentifier);
      public abstract bool IsManagedSwitch(string ipAddress);
      public abstract bool InformListenersOfConnectionToIPOffice(string ipAddress, string name);
      public abstract bool InformListenersOfDisconnectionFromIPOffice(string ipAddress, string name);
	}
}
