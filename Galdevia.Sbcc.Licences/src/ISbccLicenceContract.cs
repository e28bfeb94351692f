using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.Licences
{
    /// <summary>
    /// The namespace is part of the SOAP contract seen by clients, so changing it breaks every
    /// existing caller even if nothing else changes.
    /// </summary>
    [ServiceContract(Namespace = "http://www.licensing.example/sbcc/licencing")]
    public interface ISbccLicenceContract
    {
        /// <summary>
        /// Attempt to acquire a license.
        /// </summary>
        /// <param name="roleType">The type of service being requested.</param>
        /// <param name="licenceIndex">
        /// Returns the index where the licence was acquired for a requested service (role).
        /// </param>
        /// <returns>
        /// True on success, false on failure.
        /// </returns>        
        [OperationContract(Name = "AcquireLicence")]
        bool AcquireLicence(int roleType, ref int licenceIndex);

        /// <summary>
        /// Attempt to acquire a license, checking for duplicates, and only supported on latest nodes.
        /// </summary>
        /// <param name="switchIdentifer">The identifier of switch in use.</param>
        /// <param name="roleType">The type of service being requested.</param>
        /// <param name="sessionIdentifier">The session identifier of the call or registration.</param>
        /// <param name="name">The extension or hunt group.</param>
        /// <param name="licenceIndex">
        /// Returns the index where the licence was acquired for a requested service (role).
        /// </param>
        /// <returns>
        /// True on success, false on failure.
        /// </returns>        
        [OperationContract(Name = "AcquireIdentifiedLicence")]
        bool AcquireIdentifiedLicence(int switchIdentifer, int roleType, string sessionIdentifier, string name, ref int licenceIndex);

        /// <summary>
        /// Provides a client with the number of available licences of the given role type.
        /// </summary>
        /// <param name="roleType">The type of service defined in the LicenceData class.</param>
        /// <returns>The available and total licence counts.</returns>
        [OperationContract(Name = "LicenceCount")]
        LicenceCountData LicenceCount(int roleType);

        /// <summary>
        /// Signals the free up of a licence of the given service (role).
        /// </summary>
        /// <param name="roleType">The type of service being decremented.</param>
        /// <param name="licenceIndex">
        /// Returns the index where the licence of a given service (role) was released.
        /// </param>
        /// <returns>
        /// True on success, false on failure.
        /// </returns>        
        [OperationContract(Name = "ReleaseLicence")]
        bool ReleaseLicence(int roleType, ref int licenceIndex);

        /// <summary>
        /// Signals the decrement of a licence count that matches the license to the session identifier.
        /// </summary>
        /// <param name="switchIdentifier">The identifier of switch in use.</param>
        /// <param name="roleType">The type of service being released.</param>
        /// <param name="sessionIdentifier">The session identifier of the call or registration.</param>
        /// <param name="name">The extension or hunt group.</param>
        /// <param name="forceRelease">If true the licence holds no information on the name and session id.</param>
        /// <returns>True on success, false on failure.</returns>
        [OperationContract(Name = "ReleaseIdentifiedLicence")]
        bool ReleaseIdentifiedLicence(int switchIdentifier, int roleType, string sessionIdentifier, string name, bool forceRelease, ref int licenceIndex);

        /// <summary>
        /// Sends the media server network details.
        /// </summary>
        /// <param name="switchIdentifer">The identifier of switch in use.</param>
        /// <param name="networkDetails">The media server network details for provisional purposes.</param>
        /// <returns>True on success, false on failure.</returns>
        [OperationContract(Name = "SendNetworkDetails")]
        bool SendNetworkDetails(int switchIdentifer, NetworkDetails networkDetails);

        /// <summary>
        /// Receives the media server network details.
        /// </summary>
        /// <param name="networkDetails">The media server network details for provisional purposes.</param>
        /// <returns>True on success, false on failure.</returns>
        [OperationContract(Name = "RecieveNetworkDetails")]
        bool RecieveNetworkDetails(NetworkDetails networkDetails);

        /// <summary>
        /// Obtains the management interface from the licence server.
        /// </summary>
        /// <returns>The management interface.</returns>
        [OperationContract(Name = "ManagementServiceAddress")]
        string ManagementServiceAddress();

        /// <summary>
        /// Performs provised tasks on a specific switch.
        /// </summary>
        /// <remarks>
        /// The intention of this method is to provide the ability to provision a switch
        /// and its related data. If switch maintenance is not provisioned, 
        /// future media servers are not provisioned either.
        /// </remarks>
        /// <param name="taskType">The type of action the server should perform.</param>
        /// <param name="requestObject">The request data. Expecting currently an IP + Port.</param>
        /// <returns>Returns SwitchMaintenanceStatus.</returns>
        [OperationContract(Name = "PerformSwitchMaintenanceTask")]
        SwitchMaintenanceStatus PerformSwitchMaintenanceTask(SwitchMaintenanceTaskType taskType, SwitchMaintenanceRequest requestObject);

        /// <summary>
        /// Sets the switch connection list to the current list of servers.
        /// </summary>
        [OperationContract(Name = "SetSwitchConnectionList", IsOneWay = true)]
        void SetSwitchConnectionList(List<SwitchConnectionDetails> ipOfficeEndPointList);

        /// <summary>
        /// Probe for status based on probe type.
        /// </summary>
        [OperationContract(Name = "ProbeStatus", IsOneWay = true)]
        void ProbeStatus(ProbeType probeType);
    }

    /// <summary>
    /// Returned by LicenceCount for one role type. Both counts travel as plain ints with no rule in
    /// the contract that Available stays within Total, so callers should not assume it.
    /// </summary>
    [DataContract]
    public class LicenceCountData
    {
        /// <summary>
        /// Without an explicit Order, DataContractSerializer writes members alphabetically, so
        /// Available goes before Total whatever the field order here.
        /// </summary>
        [DataMember]
        public int Available;
        [DataMember]
        public int Total;
    }

    /// <summary>
    /// Members are exchanged by their EnumMember name, not their numeric value. Renaming a member
    /// breaks the wire contract. A peer built before a newly added member fails to deserialize that
    /// value.
    /// </summary>
    [CLSCompliant(true)]
    [DataContract]
    public enum SwitchMaintenanceStatus
    {
        /// <summary>
        /// Only SwitchMaintenanceSuccess reports success. Every other member is a distinct failure
        /// the caller may act on.
        /// </summary>
        [EnumMember]
        SwitchIncompatible,
        [EnumMember]
        SwitchValidationFailed,
        [EnumMember]
        SwitchUnknownError,
        [EnumMember]
        SwitchCapacityReached,
        [EnumMember]
        SwitchUnavailable,
        [EnumMember]
        SwitchMaintenanceFailure,
        /// <summary>
        /// This is last in declaration order, so its underlying value is 6. The value is not what
        /// crosses the wire, because the member name is sent.
        /// </summary>
        [EnumMember]
        SwitchMaintenanceSuccess,
        [EnumMember]
        Unknown,
        [EnumMember]
        Success,
        [EnumMember]
        Failed,
        [EnumMember]
        IncompatibleVersion,
        [EnumMember]
        InvalidCredentials,
        [EnumMember]
        SwitchNotFound,
        [EnumMember]
        DataAnalyserUnavailable,
        [EnumMember]
        InvalidSwitchCapacityViolation,
        [EnumMember]
        NonRemovableSelectedSwitch,
        [EnumMember]
        UnknownFailure
    }

    /// <summary>
    /// This tells PerformSwitchMaintenanceTask which action to take on the switch described by the
    /// request. As with the status enum, members are sent by name, so renaming one breaks older
    /// peers.
    /// </summary>
    [CLSCompliant(true)]
    [DataContract]
    public enum SwitchMaintenanceTaskType
    {
        /// <summary>
        /// Add is the default value 0, so an uninitialised SwitchMaintenanceTaskType in local code
        /// means Add.
        /// </summary>
        [EnumMember]
        Add,
        [EnumMember]
        Remove,
        [EnumMember]
        Modify,
        AddSwitch = Add,
        RemoveSwitch = Remove,
        ModifySwitch = Modify
    }

    /// <summary>
    /// The CLS compliance is declared false here, while the enums above declare true, so this type
    /// cannot be relied on from languages limited to the CLS.
    /// </summary>
    [CLSCompliant(false)]
    [DataContract]
    public class SwitchMaintenanceRequest
    {
        /// <summary>
        /// This holds the details of the switch as currently known. It is paired with
        /// NewSwitchDetails so one request can describe a change from an old switch to a new one.
        /// </summary>
        [DataMember]
        public SwitchConnectionDetails ExistingSwitchDetails;
        /// <summary>
        /// The operation's remarks expect an IP and port. Neither member is marked IsRequired, so
        /// either may arrive null, and the receiver must cope with that for each task type.
        /// </summary>
        [DataMember]
        public SwitchConnectionDetails NewSwitchDetails;
    }
}
