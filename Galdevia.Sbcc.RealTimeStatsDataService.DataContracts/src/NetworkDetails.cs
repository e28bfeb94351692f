/*
 * Carries details of a call passed between switches. These are the sending and receiving switch,
 * the original agent, call and trunk, the numbers, peer id and a reason, plus the full CallList,
 * whose ends travel inside its EndList.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts {
  #region NetworkDetails

  [DataContract]
  public class NetworkDetails {
    #region Parameters

    [DataMember]
    public CallList CallListData;
    [DataMember]
    public string CLI;
    [DataMember]
    public string DDI;
    [DataMember]
    public Guid InitiatingEndDatabaseCallIdentifier;
    [DataMember]
    public int OriginalAgentId;
    [DataMember]
    public int OriginalCallId;
    [DataMember]
    public int OriginalTrunkId;
    [DataMember]
    public int ReceivingSwitch;
    [DataMember]
    public string SCNPeerId;
    [DataMember]
    public int SendingSwitch;
    #endregion

    [DataMember]
    public ReasonForNetworkInformation Reason;
  }

  #endregion NetworkDetails
}
