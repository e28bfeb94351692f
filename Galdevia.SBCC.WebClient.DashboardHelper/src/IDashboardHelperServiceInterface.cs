/*
 * Defines the WCF service contract with three operations: two render calls, each taking its own
 * parameter contract and returning a string, and a parameterless Shutdown.
 */
using System;
using System.ServiceModel;
using System.Web;

namespace Galdevia.SBCC.WebClient.DashboardHelper
{
    /// <summary>
    /// The explicit Name and Namespace fix the contract's wire identity, so clients depend on these
    /// values and not on the interface name.
    /// </summary>
    [ServiceContract(Name = "GaldeviaSbccDBHContract", Namespace = "http://Galdevia.SBCC.WebClient.BusinessLogic/2010/05")]
    public interface IDashboardHelperServiceInterface
    {
        [OperationContract]
        String RenderAlarms3DCube(AlarmsCubeParameters cubeParameters);

        [OperationContract]
        String RenderStatistics3DCube(StatisticsCubeParameters cubeParameters);

        [OperationContract]
        void Shutdown();
    }
}
