using System;
using System.ServiceModel;
using Galdevia.Sbcc.Licences;
using Galdevia.Sbcc.Management;
using Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface;
using Xunit;

namespace Engine.Tests
{
    public class DataAnalyserTests : IClassFixture<EngineFixture>
    {
        private readonly EngineFixture _engine;

        public DataAnalyserTests(EngineFixture engine)
        {
            _engine = engine;
        }

        [Fact]
        public void StartRegistersWithTheRealTimeService()
        {
            Guid registration = Guid.Empty;
            Assert.True(EngineFixture.WaitUntil(() => (registration = _engine.AnalyserThread.CurrentDataConnectorManager.CurrentRegistrationId) != Guid.Empty, 60));

            BasicHttpBinding binding = new BasicHttpBinding();
            IRealTimeStatServiceInterface realTime = ChannelFactory<IRealTimeStatServiceInterface>.CreateChannel(binding,
                new EndpointAddress("http://localhost:" + EngineFixture.RealTimePort + "/GaldeviaSbccRTSvc/Service"));
            // The service knows the registration: only a registered analyser can be unregistered.
            Assert.True(realTime.UnRegisterDataAnalyzerInstance(registration));
            Assert.False(realTime.UnRegisterDataAnalyzerInstance(registration));
        }

        [Fact]
        public void ManagementServiceAnswersStatusCalls()
        {
            ISbccManagementContract management = EngineFixture.Channel<ISbccManagementContract>(EngineFixture.ManagementPort, "DataAnalyserMonitoringService");
            Assert.True(EngineFixture.WaitUntil(() => management.DatabaseState() == 1, 60));
            Assert.Equal("http://localhost:" + EngineFixture.LicencePort + "/DataAnalyserService/LicenceService", management.LicencingServiceAddress());
            Assert.Contains("GaldeviaSbccRTSvc/Service", management.RealTimeServiceAddress());
            Assert.False(string.IsNullOrEmpty(management.CurrentState()));
        }

        [Fact]
        public void LicenceRequestIsRefusedWithoutAGrantingSwitch()
        {
            ISbccLicenceContract licences = EngineFixture.Channel<ISbccLicenceContract>(EngineFixture.LicencePort, "LicenceService");
            int index = 0;
            Assert.False(licences.AcquireLicence((int)LicenceType.Supervisor, ref index));
        }
    }
}
