/*
 * Describes a registered data analyzer instance: its name, addresses, licence host, registration
 * time, switch and the switches it manages. A second, smaller message carries only an instance
 * uniqueID and a managed switch list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts {
  #region DataAnalyzerRegistration

  [DataContract]
  public class DataAnalyzerRegistration {
    #region Parameters

    [DataMember]
    public string daInstanceName;
    [DataMember]
    public string ipAdresss;
    [DataMember]
    public string licenceHost;
    [DataMember]
    public DateTime registrationTime;
    [DataMember]
    public int switchIdentifier;
    [DataMember]
    public string switchIpAdresss;
    [DataMember]
    public Guid uniqueID;
    [DataMember]
    public List<SwitchConnectionDetails> managedSwitchList;

    #endregion Parameters
  }

  #endregion DataAnalyzerRegistration

  #region DASwitchRegistrationListUpdate

  /// <summary>
  /// Shares the uniqueID and managedSwitchList members with DataAnalyzerRegistration but none of
  /// its other fields.
  /// </summary>
  [DataContract]
  public class DASwitchRegistrationListUpdate {
    #region Parameters
    [DataMember]
    public Guid uniqueID;
    [DataMember]
    public List<SwitchConnectionDetails> managedSwitchList;
    #endregion Parameters
  }

  #endregion DASwitchRegistrationListUpdate
}
