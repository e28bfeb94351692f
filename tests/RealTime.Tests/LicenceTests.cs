/*
 * Checks licence decisions through the shared service client in two cases: with no DataAnalyser
 * registered, and with one whose licence host does not answer.
 */
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Xunit;

namespace RealTime.Tests
{
    /// <summary>
    /// Role licences come from a registered DataAnalyser; with none registered the service gives its
    /// own answer.
    /// </summary>
    public class LicenceTests : IClassFixture<LicenceServiceFixture>
    {
        private readonly ServiceProcess _service;

        public LicenceTests(LicenceServiceFixture fixture)
        {
            _service = fixture.Service;
        }

        [Fact]
        public void WithoutDataAnalyserOnlyTheCentreSupervisorGetsALicence()
        {
            // A null answer counts as an empty list; the asserts below depend on nothing being
            // registered, which the other test's finally restores.
            Assert.Empty(_service.Client.GetDataAnalyzerRegistrations() ?? new DataAnalyzerRegistration[0]);

            Assert.False(_service.Client.ConsumeLicence(0, (int)AccessRole.Supervisor, "session-93051", "supervisor93051"));
            Assert.False(_service.Client.ConsumeLicence(0, (int)AccessRole.CSR, "session-93052", "csr93052"));
            // Of the three roles, only CentreSupervisor is granted a licence.
            Assert.True(_service.Client.ConsumeLicence(0, (int)AccessRole.CentreSupervisor, "session-93053", "admin93053"));
            Assert.Equal(0, _service.Client.LicenceCount(0, (int)AccessRole.Supervisor));
            // No Supervisor licences are in use or available.
            Assert.Equal(0, _service.Client.LicenceTotal(0, (int)AccessRole.Supervisor));
            // Releasing the CentreSupervisor licence that was just granted returns false.
            Assert.False(_service.Client.ReleaseLicence(0, (int)AccessRole.CentreSupervisor, "session-93053", "admin93053", false, false));
        }

        [Fact]
        public void ADataAnalyserThatCannotBeReachedGrantsNoLicence()
        {
            DataAnalyzerRegistration registration = new DataAnalyzerRegistration();
            registration.uniqueID = System.Guid.NewGuid();
            registration.daInstanceName = "da93054";
            // The host is on a port where none of these fixtures starts a service, so licence
            // requests to it fail.
            registration.licenceHost = "http://localhost:9399/NoDataAnalyser/Licences";
            _service.Client.RegisterDataAnalyzer(registration);
            try
            {
                Assert.False(_service.Client.ConsumeLicence(0, (int)AccessRole.Supervisor, "session-93054", "supervisor93054"));
                Assert.Equal(0, _service.Client.LicenceCount(0, (int)AccessRole.Supervisor));
            }
            finally
            {
                // The registration is removed inside finally, so the next test on this shared
                // service again sees none.
                Assert.True(_service.Client.UnRegisterDataAnalyzerInstance(registration.uniqueID));
            }
        }
    }
}
