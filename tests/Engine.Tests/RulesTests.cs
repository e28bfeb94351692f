/*
 * These unit tests run in-process without the live services. They cover loading and defaults of
 * UserOptions.xml, splitting a real-time service URL, choosing a data pump by type name, mapping
 * switch status, and identifier reuse in the park and ARS handlers. They also cover switch
 * maintenance with a stub connector, trunk identifiers taken from a data pump, and two private
 * IPOffice connector checks. Non-public constructors and methods are reached through reflection.
 */
using System;
using System.IO;
using System.Reflection;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Connectors;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.Rtce.Objects;
using Xunit;

namespace Engine.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// Root climbs parent folders from the test output folder until it finds the one holding
        /// Galdevia.sln.
        /// </summary>
        private static string Root()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Galdevia.sln"))) dir = dir.Parent;
            return dir.FullName;
        }

        [Fact]
        public void ShippedUserOptionsPointAtThisMachine()
        {
            // The shipped file is expected to name RTCE3 on localhost with management port 8128
            // and licence port 8130.
            ConfigurationSettings settings = ConfigurationSettings.OpenSettings(Path.Combine(Root(), "Galdevia.Sbcc.DataAnalyser", "UserOptions.xml"));
            Assert.True(settings.Initialised);
            Assert.Equal("RTCE3", settings.DataSourceType);
            Assert.Equal("localhost", settings.DataSource);
            Assert.Equal(8128, settings.ManagementServicePort);
            Assert.Equal(8130, settings.LicenceServicePort);
        }

        [Fact]
        public void MissingUserOptionsGiveTheDefaults()
        {
            // A fresh GUID folder never exists, so OpenSettings gets a missing file. It must still
            // report Initialised and give RTCE3 and port 8128 as defaults.
            ConfigurationSettings settings = ConfigurationSettings.OpenSettings(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "UserOptions.xml"));
            Assert.True(settings.Initialised);
            Assert.Equal("RTCE3", settings.DataSourceType);
            Assert.Equal(8128, settings.ManagementServicePort);
        }

        [Fact]
        public void SavedDataDumpReconnectionAndValuesHoldingListedWordsAreLoadedAsSaved()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            // The file has no XML declaration and only two elements. The test expects both values
            // back exactly as written, with the boolean read as false.
            File.WriteAllText(file, "<ConfigurationSettings><UserId>callcentre</UserId><AllowDataDumpReconnection>false</AllowDataDumpReconnection></ConfigurationSettings>");
            try
            {
                ConfigurationSettings settings = ConfigurationSettings.OpenSettings(file);
                Assert.Equal("callcentre", settings.UserId);
                Assert.False(settings.AllowDataDumpReconnection);
            }
            finally
            {
                // The temporary file is deleted in finally, even when an assertion fails.
                File.Delete(file);
            }
        }

        [Fact]
        public void RealTimeServiceUrlWithANumericAddressGivesItsHostPortAndPath()
        {
            ConfigurationSettings settings = new ConfigurationSettings();
            // The URL is split into three parts: the host goes to DataSource, the port becomes the
            // string "8135" in Catalogue, and the path after the port, without its leading slash,
            // becomes "GaldeviaSbccRTSvc/Service" in ServiceName.
            Assert.True(settings.AddRTCEUrl("http://127.0.0.1:8135/GaldeviaSbccRTSvc/Service"));
            Assert.Equal("127.0.0.1", settings.DataSource);
            Assert.Equal("8135", settings.Catalogue);
            Assert.Equal("GaldeviaSbccRTSvc/Service", settings.ServiceName);
        }

        [Fact]
        public void OnlyTheRtce3TypeGivesADataPump()
        {
            ConfigurationSettings settings = new ConfigurationSettings();
            // The lower-case "rtce3" yields a RealTimeCalculationDataPump. Any other type name,
            // such as "SqlServer", yields null rather than an exception.
            Assert.IsType<RealTimeCalculationDataPump>(BaseDataPump.GenerateDataPump("rtce3", null, "127.0.0.1", settings, null));
            Assert.Null(BaseDataPump.GenerateDataPump("SqlServer", null, "127.0.0.1", settings, null));
        }

        [Fact]
        public void OnlyAnScnPeerIsMappedAsARemoteSwitch()
        {
            Switch peer = new Switch();
            peer.IsSCNPeer = true;
            // A Switch with IsSCNPeer set maps to Remote_Switch, while a default Switch maps to
            // CONFIGURED.
            Assert.Equal(SwitchConfigurationStatus.Remote_Switch, RTCEObjectMapper.MapSwitchObject(peer).Status);
            Assert.Equal(SwitchConfigurationStatus.CONFIGURED, RTCEObjectMapper.MapSwitchObject(new Switch()).Status);
        }

        [Fact]
        public void ParkAndArsSlotsAddedAfterOneSwitchIsResetTakeNoIdentifierStillHeld()
        {
            Galdevia.Sbcc.Devices.ParkHandler park = new Galdevia.Sbcc.Devices.ParkHandler(null);
            Galdevia.Sbcc.Devices.ARSHandler ars = new Galdevia.Sbcc.Devices.ARSHandler(null);
            // Names come from Count at each add. If Count grows by one per add, the loop gives
            // switch 1 PARK-0 and PARK-2 and gives switch 2 PARK-1, and the ARS slots follow the
            // same pattern.
            foreach (int sw in new[] { 1, 2, 1 }) { park.AddPark(sw, "PARK-" + park.Count); ars.AddARS(sw, "ARS-" + ars.Count); }
            park.Reset(1);
            ars.Reset(1);
            // After Reset(1) clears switch 1, a new slot on switch 1 must not be given the
            // identifier still held by switch 2's slot PARK-1. The same holds for ARS-1.
            Assert.NotEqual(park.RetrieveParkIdentifier(2, "PARK-1"), park.AddPark(1, "PARK-3"));
            Assert.NotEqual(ars.RetrieveARSIdentifier(2, "ARS-1"), ars.AddARS(1, "ARS-3"));
        }

        private sealed class ConnectingConnector : CommonConnector
        {
            /// <summary>
            /// Retrying is set only if StartRetryingConnection is called. Connect and
            /// ModifyCurrentSwitch both always return Connect, so the handler sees a successful
            /// connection.
            /// </summary>
            public bool Retrying;
            public ConnectingConnector() : base(null) { }
            public override ConnectorStatus Connect(ConnectionSettings connectionDetails) { return ConnectorStatus.Connect; }
            public override ConnectorStatus ModifyCurrentSwitch(int switchIdentifier, ConnectionSettings settings) { return ConnectorStatus.Connect; }
            public override void StartRetryingConnection() { Retrying = true; }
        }

        [Fact]
        public void ASwitchTheConnectorConnectsIsAddedOrModifiedWithoutRetries()
        {
            ConnectingConnector connector = new ConnectingConnector();
            // The handler is the shared singleton. Adding a switch and modifying switch 1 must
            // both give Success without the handler asking the connector to retry.
            Galdevia.Sbcc.SwitchMaintenance.SwitchMaintenanceHandler handler = Galdevia.Sbcc.SwitchMaintenance.SwitchMaintenanceHandler.Instance;
            Assert.Equal(Galdevia.Sbcc.Licences.SwitchMaintenanceStatus.Success, handler.AddSwitch(connector, new ConnectionSettings()));
            Assert.Equal(Galdevia.Sbcc.Licences.SwitchMaintenanceStatus.Success, handler.ModifySwitch(1, connector, new ConnectionSettings()));
            Assert.False(connector.Retrying);
        }

        [Fact]
        public void ATrunkTheDataStoreKnowsIsAddedByItsIdentifier()
        {
            ConfigurationSettings settings = new ConfigurationSettings();
            settings.VirtualDataPump = true;
            IBaseDataPump pump = BaseDataPump.GenerateDataPump("rtce3", null, "127.0.0.1", settings, null);
            int id = -1;
            pump.AddTrunk(new Galdevia.Sbcc.Rtce.Objects.TrunkGroup { SwitchID = 1, Name = "Line 1" }, ref id);
            // DeviceHandler's constructor is not public, so Activator builds it around the pump.
            object devices = Activator.CreateInstance(typeof(Galdevia.Sbcc.Devices.DeviceHandler), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { pump }, null);
            Galdevia.Sbcc.Devices.TrunkHandler trunks = new Galdevia.Sbcc.Devices.TrunkHandler((Galdevia.Sbcc.Devices.IDeviceHandler)devices);
            Assert.Equal(id.ToString(), trunks.AddTrunk(1, 1, "Line 1", "1", false));
            Assert.Equal(id.ToString(), trunks.RetrieveTrunk(1, "Line 1").Identifier);
        }

        [Fact]
        public void AnOnlineSessionToADestinationThatIsNoAddressIsNotStarted()
        {
            // The overload with four string parameters is selected. It is given a host name rather
            // than a numeric address, and it must return false.
            MethodInfo start = typeof(Galdevia.Sbcc.IPOffice.IPOfficeDataConnector).GetMethod("StartOnLineSession", BindingFlags.NonPublic | BindingFlags.Instance,
                null, new[] { typeof(string), typeof(string), typeof(string), typeof(string) }, null);
            Assert.False((bool)start.Invoke(new Galdevia.Sbcc.IPOffice.IPOfficeDataConnector(null), new object[] { "pbx.example", "50804", "sbcc", "sbcc" }));
        }

        [Fact]
        public void ASwitchWithAHigherMajorAndALowerMinorVersionIsCompatible()
        {
            MethodInfo compatible = typeof(Galdevia.Sbcc.IPOffice.IPOfficeDataConnector).GetMethod("IsCompatibleIPOffice", BindingFlags.NonPublic | BindingFlags.Instance);
            Galdevia.IPOffice.WhoIs2.Model.LocatedIPOffice ipo = new Galdevia.IPOffice.WhoIs2.Model.LocatedIPOffice { Name = "PBX", Version = "10.0.4" };
            // The switch version is 9.1.0 and the located system is 10.0.4. The higher major
            // version (10 > 9) makes the pair compatible, even though its minor version is lower
            // (0 < 1).
            Assert.True((bool)compatible.Invoke(new Galdevia.Sbcc.IPOffice.IPOfficeDataConnector(null), new object[] { new SwitchVersion(9, 1, 0), ipo }));
        }
    }
}
