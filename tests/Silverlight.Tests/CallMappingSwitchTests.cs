using System;
using System.Linq;
using System.Threading;
using Galdevia.SBCC.CallMapping.BusinessLogic;
using Galdevia.SBCC.Foundation.ServiceAgents.managementService;
using Galdevia.SBCC.Security;
using Xunit;
using Switch = Galdevia.SBCC.Foundation.ServiceAgents.managementService.Switch;

// The classes that start the real-time service (078) and management site (024) on the area's ports run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Silverlight.Tests
{
    /// <summary>
    /// The call map's switch jobs through 003's ManagementServiceManager, as the application calls it: listing the
    /// switches to place on the map (MainPage.Execute with SwitchLocations) and saving a switch pin moved on the map, for
    /// a browser session the web client signed on and a switch row made for the test.
    /// </summary>
    public class CallMappingSwitchTests : IClassFixture<RealtimeServiceFixture>, IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=sbcc;Username=sbcc;Password=sbcc;Enlist=false";
        private readonly RealtimeServiceFixture m_fixture;
        private readonly string m_session = "slm-" + Guid.NewGuid().ToString("N");
        private readonly string m_switchName = "slm-switch-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly int m_switchId;

        public CallMappingSwitchTests(RealtimeServiceFixture fixture)
        {
            m_fixture = fixture;
            m_switchId = Convert.ToInt32(Scalar("INSERT INTO tblSwitch (IP, Name) VALUES ('127.0.0.1', @p0) RETURNING SwitchID", m_switchName));

            // The web client signs the browser session on (GetLoginRoles) before it starts the call map with it.
            UserNameSecurityData data = new UserNameSecurityData();
            data.Identity = new UserIdentity(m_fixture.Username, "pw-" + m_fixture.Username);
            data.BrowserSessionId = m_session;
            ManagementServiceClient webClient = ProxyFactory.CreateProxy<ManagementServiceClient, ManagementService>(RealtimeServiceFixture.ManagementAddress, data);
            GetLoginRolesCompletedEventArgs roles = null;
            for (int attempt = 0; attempt < 10 && (roles == null || roles.Error is InvalidOperationException); attempt++)
            {
                if (attempt > 0) Thread.Sleep(1000);
                ManualResetEvent signedOn = new ManualResetEvent(false);
                webClient.GetLoginRolesCompleted += (sender, e) => { roles = e; signedOn.Set(); };
                webClient.GetLoginRolesAsync();
                signedOn.WaitOne(TimeSpan.FromSeconds(60));
            }
        }

        public void Dispose()
        {
            // Deleted, not marked destroyed: the real-time service would offer a kept row to DataAnalysers.
            Scalar("DELETE FROM tblSwitch WHERE SwitchID = @p0", m_switchId);
        }

        private static object Scalar(string sql, params object[] values)
        {
            using (Npgsql.NpgsqlConnection connection = new Npgsql.NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                using (Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand(sql, connection))
                {
                    for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("p" + i, values[i]);
                    return command.ExecuteScalar();
                }
            }
        }

        private T Call<T>(Action<ManagementServiceManager, EventHandler<T>> call) where T : System.ComponentModel.AsyncCompletedEventArgs
        {
            T result = null;
            ManagementServiceManager manager = new ManagementServiceManager(RealtimeServiceFixture.ManagementAddress,
                m_fixture.Username, "pw-" + m_fixture.Username, m_session);
            // A call made while Mono's channel is still opening fails with InvalidOperationException: ask again.
            for (int attempt = 0; attempt < 10 && (result == null || result.Error is InvalidOperationException); attempt++)
            {
                if (attempt > 0) Thread.Sleep(1000);
                ManualResetEvent done = new ManualResetEvent(false);
                call(manager, (sender, e) => { result = e; done.Set(); });
                Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)), "no answer from the management service");
            }
            Assert.Null(result.Error);
            return result;
        }

        [Fact]
        public void CallMapListsTheSwitchesToPlace()
        {
            ListAllSwitchesCompletedEventArgs switches = Call<ListAllSwitchesCompletedEventArgs>((manager, handler) => manager.ListAllSwitches(handler));

            Switch mine = switches.Result.Switch.Single(s => s.SwitchId == m_switchId);
            Assert.Equal(m_switchName, mine.Name);
        }

        [Fact]
        public void SwitchMovedOnTheMapKeepsItsNewLocation()
        {
            Switch moved = new Switch { SwitchId = m_switchId, LocationLatitude = 51.5, LocationLongitude = -0.12,
                LocationPublic = true, LocationDescription = "London office" };
            Call<System.ComponentModel.AsyncCompletedEventArgs>((manager, handler) => manager.UpdateSwitchLocation(moved, handler));

            Assert.Equal(51.5, Convert.ToDouble(Scalar("SELECT LocationLatitude FROM tblSwitch WHERE SwitchID = @p0", m_switchId)));
            Assert.Equal(-0.12, Convert.ToDouble(Scalar("SELECT LocationLongitude FROM tblSwitch WHERE SwitchID = @p0", m_switchId)));
            Assert.Equal("London office", Scalar("SELECT LocationDescription FROM tblSwitch WHERE SwitchID = @p0", m_switchId));
        }
    }
}
