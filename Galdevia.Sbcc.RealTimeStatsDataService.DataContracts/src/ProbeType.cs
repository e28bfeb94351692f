/*
 * Lists the probe kinds, numbered 1 to 6. The four unmarked names alias 1, 2, 3 and 5, and
 * SwitchRegistration has no alias.
 */
using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract()]
    public enum ProbeType
    {
        [EnumMember]
        Licence = 1,
        [EnumMember]
        LicenceConsume = 2,
        [EnumMember]
        LicenceRelease = 3,
        [EnumMember]
        Networking = 4,
        [EnumMember]
        EndpointList = 5,
        [EnumMember]
        SwitchRegistration = 6,
        CanDataAnalyzerStillFunction = Licence,
        AcquiringLicence = LicenceConsume,
        ReleasingLicence = LicenceRelease,
        RequestSwitchConnections = EndpointList
    }


}
