/*
 * Gives the reason attached to network information. Values run from 0 to 20 with no gaps and no
 * aliases, so each value has exactly one name and Enum.ToString returns that name.
 */
using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract()]
    public enum ReasonForNetworkInformation
    {
        /// <summary>
        /// Unknown is 0, the value an unset field holds, and it is marked EnumMember so it can be
        /// serialized.
        /// </summary>
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Initiating = 1,
        [EnumMember]
        ClearingRefused = 2,
        [EnumMember]
        ClearingLost = 3,
        [EnumMember]
        Additional = 4,
        [EnumMember]
        DistHGAlerting = 5,
        [EnumMember]
        CallConnected = 6,
        [EnumMember]
        CallForwardedNetwork = 7,
        [EnumMember]
        CallIdUpdate = 8,
        [EnumMember]
        CallInitiated = 9,
        [EnumMember]
        CallReceived = 10,
        [EnumMember]
        CallReleased = 11,
        [EnumMember]
        NotApplicable = 12,
        [EnumMember]
        PCERAbandoned = 13,
        [EnumMember]
        PeerInformationUpdate = 14,
        [EnumMember]
        ProbableSCNNetwork = 15,
        [EnumMember]
        RevertedToTelephone = 16,
        [EnumMember]
        SCNCallInbound = 17,
        [EnumMember]
        SCNCallRelinquished = 18,
        [EnumMember]
        SCNEventProcessing = 19,
        [EnumMember]
        SCNPostInbound = 20
    }
}
