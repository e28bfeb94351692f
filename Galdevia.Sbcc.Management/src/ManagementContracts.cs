/*
 * Declares the WCF data shapes and the service contract for reading and adjusting an Sbcc server's
 * management state. Each class is a flat set of public fields marked with DataMember, and only
 * those fields are serialized. The interface's operations are request-reply calls that return
 * lists of these objects, or plain strings and integers.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Collections.Generic;
using Galdevia.Sbcc.State;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Devices;

namespace Galdevia.Sbcc.Management
{
  /// <summary>
  /// Has no data members, so it serializes as an empty element.
  /// </summary>
  [DataContract()]
  public class ISbccManagementDataContract
  {
  }

  /// <summary>
  /// One entry returned by CurrentIdentifiers. Its fields are public so that the serializer and
  /// callers can set them directly.
  /// </summary>
  [DataContract()]
  public class LicenceIdentifier
  {
    [DataMember]
    public int Count;
    [DataMember]
    public string SessionIdentifier;
    [DataMember]
    public int Role;
    [DataMember]
    public int SwitchIdentifier;
    [DataMember]
    public string Name;
    [DataMember]
    public DateTime Acquired;
  }

  [DataContract()]
  public class DeviceIdentifier
  {
    [DataMember]
    public string Name;
    [DataMember]
    public string Extension;
    /// <summary>
    /// Enum-typed members such as this one are sent by member name, so both ends need matching enum
    /// definitions.
    /// </summary>
    [DataMember]
    public DeviceType DeviceIdentifierType;
    [DataMember]
    public int Identifier;
    [DataMember]
    public int SwitchIdentifier;
    [DataMember]
    public UserState State;
    [DataMember]
    public int StateHGId;
    [DataMember]
    public string MemberName;
    [DataMember]
    public int MemberIdentifier;
    [DataMember]
    public bool MemberActive;
  }

  [DataContract()]
  public class CallIdentifier
  {
    /// <summary>
    /// One entry returned by CurrentCalls, with separate state, type and timing fields for the
    /// initiator side and the receiver side of the call.
    /// </summary>
    [DataMember]
    public int CallId;
    [DataMember]
    public DateTime CreateDate;
    /// <summary>
    /// DateTime is a value type, so this field always carries a value, even before it is set, when
    /// it holds DateTime.MinValue.
    /// </summary>
    [DataMember]
    public DateTime DestroyDate;
    [DataMember]
    public string Cli;
    [DataMember]
    public string Ddi;
    [DataMember]
    public string NumberDialled;
    [DataMember]
    public CallDirection Direction;
    [DataMember]
    public string Initiator;
    [DataMember]
    public NotificationType InitiatorType;
    [DataMember]
    public CallState InitiatorState;
    /// <summary>
    /// TimeSpan values are written as XML duration strings.
    /// </summary>
    [DataMember]
    public TimeSpan InitiatorDuration;
    [DataMember]
    public DateTime InitiatorStateCreateDate;
    [DataMember]
    public string Receiver;
    [DataMember]
    public NotificationType ReceiverType;
    [DataMember]
    public CallState ReceiverState;
    [DataMember]
    public TimeSpan ReceiverDuration;
    [DataMember]
    public DateTime ReceiverStateCreateDate;
    [DataMember]
    public string HuntGroup;
    [DataMember]
    public bool Answered;
    [DataMember]
    public bool Lost;
  }

  [DataContract()]
  public class ConnectionIdentifier
  {
    /// <summary>
    /// One entry returned by CurrentConnections, with one flag for each connection stage.
    /// </summary>
    [DataMember]
    public string Name;
    [DataMember]
    public int SwitchIdentifier;
    [DataMember]
    public string IPAddress;
    [DataMember]
    public bool HasConnected;
    [DataMember]
    public bool HasFailed;
    [DataMember]
    public bool LinkUp;
    [DataMember]
    public bool HasAuthenticated;
    [DataMember]
    public bool Connected;
    [DataMember]
    public bool ReceivedConfiguration;
    [DataMember]
    public bool RequestedUpdates;
    [DataMember]
    public bool Established;
    [DataMember]
    public DateTime LastConnectionTime;
    /// <summary>
    /// The whole history is carried as a single string, not as a list.
    /// </summary>
    [DataMember]
    public string ConnectionHistory;
  }


  /// <summary>
  /// The WCF service contract for Sbcc management actions.
  /// </summary>
  [ServiceContract(Namespace = "http://www.contracts.example/sbcc/management")]
  public interface ISbccManagementContract
  {
    /// <summary>
    /// Each list is serialized in full as a single reply message.
    /// </summary>
    [OperationContract]
    List<LicenceIdentifier> CurrentIdentifiers();

    [OperationContract]
    List<DeviceIdentifier> CurrentDevices();

    [OperationContract]
    List<CallIdentifier> CurrentCalls();

    [OperationContract]
    List<ConnectionIdentifier> CurrentConnections();

    [OperationContract]
    String CurrentState();

    [OperationContract]
    Int32 DatabaseState();

    [OperationContract]
    String DatabaseSettings();

    /// <summary>
    /// The settings go in and come back as plain strings, so their format is not part of this
    /// contract.
    /// </summary>
    [OperationContract]
    String UpdateDatabaseSettings(string databaseSettings);

    [OperationContract]
    String SwitchSettings();

    [OperationContract]
    String LicencingServiceAddress();

    [OperationContract]
    String RealTimeServiceAddress();
  }
}
