/*
 * Wraps a list of data analyzer registrations together with a long request sequence number in one
 * serialized message.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts {
  #region DataAnalyzerRegistratons

  [DataContract]
  public class DataAnalyzerRegistratons {
    #region Parameters

    [DataMember]
    public List<DataAnalyzerRegistration> daRegistrationList;
    [DataMember]
    public long requestSequenceNumber;

    #endregion Parameters
  }

  #endregion
}
