using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.Licences
{
    /// <summary>
    /// Hands network details of a switch on to the connection manager (run asynchronously by the
    /// licence service).
    /// </summary>
    public delegate void ProcessNetworkDetails(int switchIdentifier, NetworkDetails networkDetails);
}
