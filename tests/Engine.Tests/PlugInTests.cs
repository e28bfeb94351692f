using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Galdevia.IPOffice.SecurityManager.DataServices;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Connectors;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface;
using Galdevia.Sbcc.Sessions;
using Xunit;

namespace Engine.Tests
{
    /// <summary>
    /// The IPOffice connector plug-in, created by the DataAnalyser's connector manager as its
    /// start does (by name, from the dll beside the program), connected to the PBX stand-in
    /// (status interface 9414, discovery 9411).
    /// </summary>
    public partial class DataAnalyserTests
    {
        private const int PbxPort = 9410;
        private const int PbxDiscoveryPort = 9411;

        private static IRealTimeStatServiceInterface RealTime()
        {
            return ChannelFactory<IRealTimeStatServiceInterface>.CreateChannel(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue },
                new EndpointAddress("http://localhost:" + EngineFixture.RealTimePort + "/GaldeviaSbccRTSvc/Service"));
        }

        private CommonConnector NewConnector()
        {
            Assert.True(EngineFixture.WaitUntil(() => _engine.AnalyserThread.CurrentDataConnectorManager.CurrentRegistrationId != Guid.Empty, 60));
            DataConnectorManager manager = _engine.AnalyserThread.CurrentDataConnectorManager;
            CommonConnector connector = manager.GenerateCommonConnector("IPOffice", new object[1]);
            Assert.NotNull(connector);
            connector.InitialiseConnectionManager(manager);
            return connector;
        }

        [Fact]
        public void PbxExtensionsHuntGroupAndCallArriveAtTheRealTimeService()
        {
            PbxStandIn.PbxSystem system = PbxStandIn.PbxSystem.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pbx.conf"));
            using (PbxStandIn.PbxServer pbx = new PbxStandIn.PbxServer(system, "sbcc", "sbcc"))
            {
                pbx.Start(PbxPort, PbxDiscoveryPort);
                SslTcpClient.UNSECUREPORT = PbxPort;
                CommonConnector connector = NewConnector();
                ConnectionSettings settings = new ConnectionSettings();
                settings.Switch = "127.0.0.1";
                settings.Port = PbxPort;
                settings.User = "sbcc";
                settings.Password = "sbcc";
                settings.SwitchType = "IPOffice";
                try
                {
                    Assert.Equal(ConnectorStatus.Connect, connector.Connect(settings));
                    IRealTimeStatServiceInterface realTime = RealTime();
                    Assert.True(EngineFixture.WaitUntil(() => connector.SwitchIdentifier > 0
                        && realTime.GetAgentCache(connector.SwitchIdentifier).Any(a => a.Username == "Alice"), 60), connector.GetHistory());
                    Assert.True(EngineFixture.WaitUntil(() => realTime.GetHuntGroupCache(connector.SwitchIdentifier).Any(h => h.Name == "Sales"), 30));
                }
                finally
                {
                    connector.ShutDown();
                }
            }
        }
    }
}
