using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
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
    /// start does (by name, from the dll beside the program).
    /// </summary>
    public partial class DataAnalyserTests
    {
        private static IRealTimeStatServiceInterface RealTime()
        {
            // MaxReceivedMessageSize is raised to int.MaxValue so that large cache replies are not
            // refused by WCF's default size limit of 65536 bytes.
            return ChannelFactory<IRealTimeStatServiceInterface>.CreateChannel(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue },
                new EndpointAddress("http://localhost:" + EngineFixture.RealTimePort + "/GaldeviaSbccRTSvc/Service"));
        }

        private CommonConnector NewConnector()
        {
            // Guid.Empty means the manager has not registered yet, so the test fails here instead
            // of creating a connector before registration.
            Assert.True(EngineFixture.WaitUntil(() => _engine.AnalyserThread.CurrentDataConnectorManager.CurrentRegistrationId != Guid.Empty, 60));
            DataConnectorManager manager = _engine.AnalyserThread.CurrentDataConnectorManager;
            // new object[1] passes a single null element as the construction arguments for the
            // connector created by the name "IPOffice".
            CommonConnector connector = manager.GenerateCommonConnector("IPOffice", new object[1]);
            Assert.NotNull(connector);
            connector.InitialiseConnectionManager(manager);
            return connector;
        }

        /// <summary>Writes a status (snapshot) file of the stand-in's system through the data package's ConfigFile.</summary>
        internal static void WriteStatusFile(string file)
        {
            // The system is loaded from the pbx.conf that sits in the test output folder.
            PbxStandIn.PbxSystem system = PbxStandIn.PbxSystem.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pbx.conf"));
            // The body is built as a message type StartOfData, a Cardinal 1, the structured field
            // values of the whole system tree, and an EndOfBlock. Pad runs last, before the bits
            // are turned into bytes.
            data.BitArray bits = new data.BitArray();
            PbxStandIn.Messages.Type(bits, PbxStandIn.Messages.StartOfData);
            new data.basictypes.Cardinal(1).encode(bits);
            PbxStandIn.Messages.Write(bits, PbxStandIn.Messages.StructuredFieldValues, new int[0], system.Root);
            PbxStandIn.Messages.Type(bits, PbxStandIn.Messages.EndOfBlock);
            PbxStandIn.Messages.Pad(bits);
            // FileMode.Create overwrites any file already at this path, so repeated runs start
            // from an empty file.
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
                // The header must be set on the ConfigFile before the two header writes below. The
                // record header, the snapshot header, the body and close then follow in that
                // order.
                cf.setSsHeader(header);
                cf.writeSnapshotRecordHeader(true);
                cf.writeSnapshotHeader();
                cf.write(bits.toByteArray());
                cf.close();
            }
        }

        [Fact]
        public void StatusFileReplaysThroughThePlugIn()
        {
            string file = Path.Combine(_engine.Directory, "standin.slo");
            WriteStatusFile(file);

            CommonConnector connector = NewConnector();
            ConnectionSettings settings = new ConnectionSettings();
            settings.Switch = "0.0.0.0";
            settings.User = file;
            settings.FileName = file;
            try
            {
                Assert.Equal(ConnectorStatus.Connect, connector.Connect(settings));
                IRealTimeStatServiceInterface realTime = RealTime();
                Assert.True(EngineFixture.WaitUntil(() => realTime.GetSwitchCache().Any(s => s.Name == "PBX-STANDIN"), 60),
                    connector.SwitchIdentifier + " " + string.Join(",", realTime.GetSwitchCache().Select(s => s.SwitchID + ":" + s.Name)));
                // The snapshot must reach SnapShotComplete, and the connector must then report
                // IsOnline false, because a replayed file gives no live session.
                Assert.True(EngineFixture.WaitUntil(() => connector.Status == ConnectorStatus.SnapShotComplete, 30), connector.Status.ToString());
                Assert.False(connector.IsOnline());
            }
            finally
            {
                // ShutDown runs in finally, so the connector is stopped even when an assertion
                // fails.
                connector.ShutDown();
            }
        }

        [Fact]
        public void EachConnectorKeepsItsOwnModifyingAndConnectingState()
        {
            CommonConnector first = NewConnector();
            CommonConnector second = NewConnector();
            try
            {
                // Both flags are set only on first, and second is read after each one to prove
                // that the state is per instance.
                first.IsModifying = true;
                Assert.False(second.IsModifying);
                first.SetConnecting(true);
                Assert.True(first.GetConnecting());
                Assert.False(second.GetConnecting());
            }
            finally
            {
                // The flags are cleared before ShutDown, so first ends in the same state as
                // second.
                first.SetConnecting(false);
                first.IsModifying = false;
                first.ShutDown();
                second.ShutDown();
            }
        }

        [Fact]
        public void AShutDownConnectorCanStillBeModified()
        {
            CommonConnector connector = NewConnector();
            // ShutDown comes first. ModifyCurrentSwitch with switch identifier -1 must still run
            // and report CouldNotFindSCN when nothing answers.
            connector.ShutDown();
            ConnectionSettings settings = new ConnectionSettings();
            // A documentation address: no switch answers there.
            settings.Switch = "192.0.2.1";
            settings.User = "sbcc";
            settings.Password = "sbcc";
            Assert.Equal(ConnectorStatus.CouldNotFindSCN, connector.ModifyCurrentSwitch(-1, settings));
        }
    }
}
