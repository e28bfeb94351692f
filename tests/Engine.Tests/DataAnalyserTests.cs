/*
 * Runs the DataAnalyser inside the shared EngineFixture and checks it only through its WCF
 * endpoints: its registration with the real-time statistics service, the switches that service
 * hands back, and the management and licence services the analyser hosts. Startup is asynchronous,
 * so every test that needs the analyser first waits up to 60 seconds for the connector manager to
 * hold a non-empty registration id. The class is partial, and the plug-in tests share this fixture
 * and field.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.Licences;
using Galdevia.Sbcc.Management;
using Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface;
using Xunit;

namespace Engine.Tests
{
    public partial class DataAnalyserTests : IClassFixture<EngineFixture>
    {
        /// <summary>
        /// xUnit creates this fixture once for the class and passes the same instance to every test
        /// instance.
        /// </summary>
        private readonly EngineFixture _engine;

        public DataAnalyserTests(EngineFixture engine)
        {
            _engine = engine;
        }

        [Fact]
        public void StartRegistersWithTheRealTimeService()
        {
            Guid registration = Guid.Empty;
            // The assignment inside the lambda keeps the last polled id, so when the wait ends it
            // holds the registration to unregister.
            Assert.True(EngineFixture.WaitUntil(() => (registration = _engine.AnalyserThread.CurrentDataConnectorManager.CurrentRegistrationId) != Guid.Empty, 60));

            BasicHttpBinding binding = new BasicHttpBinding();
            IRealTimeStatServiceInterface realTime = ChannelFactory<IRealTimeStatServiceInterface>.CreateChannel(binding,
                new EndpointAddress("http://localhost:" + EngineFixture.RealTimePort + "/GaldeviaSbccRTSvc/Service"));
            // The service knows the registration: only a registered analyser can be unregistered.
            Assert.True(realTime.UnRegisterDataAnalyzerInstance(registration));
            // A second unregister of the same id returns false, which shows the first call really
            // removed it.
            Assert.False(realTime.UnRegisterDataAnalyzerInstance(registration));
        }

        [Fact]
        public void StartReceivesItsSwitchFromTheRealTimeService()
        {
            Assert.True(EngineFixture.WaitUntil(() => _engine.AnalyserThread.CurrentDataConnectorManager.CurrentRegistrationId != Guid.Empty, 60));
            IRealTimeStatServiceInterface realTime = ChannelFactory<IRealTimeStatServiceInterface>.CreateChannel(new BasicHttpBinding(),
                new EndpointAddress("http://localhost:" + EngineFixture.RealTimePort + "/GaldeviaSbccRTSvc/Service"));
            SwitchUnit unit = new SwitchUnit();
            unit.SwitchID = 94010;
            unit.Name = "engine" + unit.SwitchID;
            unit.IP = "127.0.0.1";
            unit.Status = SwitchConfigurationStatus.Active;
            unit.CreateDate = DateTime.Now;
            // The switch goes into the real-time service first so that the analyser's switch query
            // finds it; the finally block removes it even when an assertion fails, because the
            // service is shared by later tests.
            realTime.AddSwitchUnit(unit);
            try
            {
                // The analyser asks for its switches; the service answers on the analyser's licence service.
                Collection<ConnectionSettings> switches = _engine.AnalyserThread.UpdateSwitchesToCurrentSettings();
                Assert.NotNull(switches);
                // The analyser maps the unit's id onto SwitchId and its IP onto the Switch field.
                Assert.Contains(switches, s => s.SwitchId == unit.SwitchID && s.Switch == "127.0.0.1");
            }
            finally
            {
                realTime.RemoveSwitch(unit);
            }
        }

        [Fact]
        public void ManagementServiceAnswersStatusCalls()
        {
            ISbccManagementContract management = EngineFixture.Channel<ISbccManagementContract>(EngineFixture.ManagementPort, "DataAnalyserMonitoringService");
            // The management service may answer before the database state reaches 1, so it is
            // polled rather than read once.
            Assert.True(EngineFixture.WaitUntil(() => management.DatabaseState() == 1, 60));
            // The expected address is built from LicencePort, the same value the fixture wrote
            // into UserOptions.xml.
            Assert.Equal("http://localhost:" + EngineFixture.LicencePort + "/DataAnalyserService/LicenceService", management.LicencingServiceAddress());
            Assert.Contains("GaldeviaSbccRTSvc/Service", management.RealTimeServiceAddress());
            Assert.False(string.IsNullOrEmpty(management.CurrentState()));
        }

        [Fact]
        public void LicenceRequestIsRefusedWithoutAGrantingSwitch()
        {
            ISbccLicenceContract licences = EngineFixture.Channel<ISbccLicenceContract>(EngineFixture.LicencePort, "LicenceService");
            int index = 0;
            // With no switch granting licences, AcquireLicence returns false; index is passed by
            // ref only because the contract requires it.
            Assert.False(licences.AcquireLicence((int)LicenceType.Supervisor, ref index));
        }

        [Fact]
        public void ModifyToAnAddressThatIsNeitherIPNorFileIsRefused()
        {
            ISbccLicenceContract licences = EngineFixture.Channel<ISbccLicenceContract>(EngineFixture.LicencePort, "LicenceService");
            SwitchMaintenanceRequest request = new SwitchMaintenanceRequest { ExistingSwitchDetails =
                new SwitchConnectionDetails { switchID = 94020, ipAddress = "no-such-switch", serviceName = "sbcc", servicePassword = "sbcc" } };
            // An address that is neither an IP nor a file path cannot be reached, and the service
            // reports UnknownFailure rather than throwing.
            Assert.Equal(SwitchMaintenanceStatus.UnknownFailure, licences.PerformSwitchMaintenanceTask(SwitchMaintenanceTaskType.ModifySwitch, request));
        }
    }
}
