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

        private static PbxStandIn.PbxServer StartPbx(out PbxStandIn.PbxSystem system)
        {
            system = PbxStandIn.PbxSystem.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pbx.conf"));
            PbxStandIn.PbxServer pbx = new PbxStandIn.PbxServer(system, "sbcc", "sbcc");
            pbx.Start(PbxPort, PbxDiscoveryPort);
            SslTcpClient.UNSECUREPORT = PbxPort;
            return pbx;
        }

        [Fact]
        public void PbxSwitchArrivesThroughThePlugIn()
        {
            PbxStandIn.PbxSystem system;
            using (PbxStandIn.PbxServer pbx = StartPbx(out system))
            {
                CommonConnector connector = NewConnector();
                ConnectionSettings settings = new ConnectionSettings();
                settings.Switch = "127.0.0.1";
                settings.Port = PbxPort;
                settings.User = "sbcc";
                settings.Password = "sbcc";
                try
                {
                    Assert.Equal(ConnectorStatus.Connect, connector.Connect(settings));
                    IRealTimeStatServiceInterface realTime = RealTime();
                    Assert.True(EngineFixture.WaitUntil(() => connector.SwitchIdentifier > 0 && connector.IsOnline()
                        && realTime.GetSwitchCache().Any(s => s.Name == "PBX-STANDIN"), 60), connector.GetHistory());

                }
                finally
                {
                    connector.ShutDown();
                }
            }
        }

        [Fact]
        public void StatusFileReplaysThroughThePlugIn()
        {
            // A status (snapshot) file of the stand-in's system, written through the data package's ConfigFile.
            string file = Path.Combine(_engine.Directory, "standin.slo");
            PbxStandIn.PbxSystem system = PbxStandIn.PbxSystem.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pbx.conf"));
            data.BitArray bits = new data.BitArray();
            PbxStandIn.Messages.Type(bits, PbxStandIn.Messages.StartOfData);
            new data.basictypes.Cardinal(1).encode(bits);
            PbxStandIn.Messages.Write(bits, PbxStandIn.Messages.StructuredFieldValues, new int[0], system.Root);
            PbxStandIn.Messages.Type(bits, PbxStandIn.Messages.EndOfBlock);
            PbxStandIn.Messages.Pad(bits);
            using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.ReadWrite))
            {
                util.ConfigFile cf = new util.ConfigFile(fs, "rw");
                util.SnapShotHeader header = new util.SnapShotHeader();
                header.setIServiceInterfaceVersion(14);
                header.setCapabilities(data.ByteBuffer.wrap(new sbyte[] { 1 }));
                header.setStrAppName("Engine.Tests");
                header.setStrAppVer("1");
                header.setStrClientIP("127.0.0.1");
                header.setStrNameMachine("test");
                header.setStrNameUser("sbcc");
                cf.setSsHeader(header);
                cf.writeSnapshotRecordHeader(true);
                cf.writeSnapshotHeader();
                cf.write(bits.toByteArray());
                cf.close();
            }

            CommonConnector connector = NewConnector();
            ConnectionSettings settings = new ConnectionSettings();
            settings.Switch = "0.0.0.0";
            settings.User = file;
            settings.FileName = file;
            try
            {
                Assert.Equal(ConnectorStatus.Connect, connector.Connect(settings));
                IRealTimeStatServiceInterface realTime = RealTime();
                Assert.True(EngineFixture.WaitUntil(() => connector.SwitchIdentifier > 0
                    && realTime.GetSwitchCache().Any(s => s.Name == "PBX-STANDIN"), 60),
                    connector.SwitchIdentifier + " " + string.Join(",", realTime.GetSwitchCache().Select(s => s.SwitchID + ":" + s.Name)));
                Assert.True(EngineFixture.WaitUntil(() => connector.Status == ConnectorStatus.SnapShotComplete, 30), connector.Status.ToString());
                Assert.False(connector.IsOnline());
            }
            finally
            {
                connector.ShutDown();
            }
        }
    }
}
