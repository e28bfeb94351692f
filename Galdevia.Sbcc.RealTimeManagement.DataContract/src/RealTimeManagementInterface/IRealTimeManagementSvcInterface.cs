/*
 * Declares the service contract of the real-time management service; none of its operations sets
 * IsOneWay, so every caller waits for a reply or a fault.
 */
using System.ServiceModel;
using Galdevia.Sbcc.RealTimeManagement.DataContract;

namespace Galdevia.Sbcc.RealTimeManagement.RealTimeManagementInterface
{
    /// <summary>
    /// Service contract of the real-time management service: the nine operations its service class offers.
    /// </summary>
    [ServiceContract(Namespace = "http://services.example/Dalnorix/RealTimeManagement/2008/01")]
    public interface IRealTimeManagementSvcInterface
    {
        /// <summary>
        /// The contract sets no Name, so default actions come from the namespace, the interface
        /// name and each method name, and renaming either changes what clients must send.
        /// </summary>
        [OperationContract]
        CmdActionResponse InvokeCmdAction(CmdAction cmdAction);

        [OperationContract]
        ServerHealthQueueMonitor GetQueuePerfMonitor();

        [OperationContract]
        ServerSHealthMonitor GetStatsPerfMonitor();

        [OperationContract]
        ServerAHealthMonitor GetAlarmPerfMonitor();

        [OperationContract]
        StatIDNameCollection GetStatDatabaseID();

        [OperationContract]
        ProtectResult EncryptData(ProtectRequest dataItem);

        [OperationContract]
        CallWaitingSnapshot GetCallWaitingSnapshot(int callId);

        [OperationContract]
        StatisticsUsageAnalysis GetStatisticUsage(int statId);

        [OperationContract]
        ActiveCallSnapshot GetActiveCallsSnapshot();
    }
}
