using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Galdevia.SBCC.Foundation.ServiceAgents.managementService;
using Galdevia.SBCC.Foundation.ServiceAgents.realtimeService;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Xunit;

namespace Silverlight.Tests
{
    /// <summary>
    /// The real-time statistics service (078) on this area's port, as the wallboard reaches it.
    /// </summary>
    public sealed class RealtimeServiceFixture : IDisposable
    {
        public const string ServiceAddress = "http://localhost:9951/GaldeviaSbccRTSvc/Service";
        public const string ManagementAddress = "http://127.0.0.1:9953/ManagementService.asmx";
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=sbcc;Username=sbcc;Password=sbcc";
        private readonly Process m_process;
        private readonly string m_root;
        private readonly string m_site = Path.Combine(Path.GetTempPath(), "silverlight-tests-site-9953");

        /// <summary>A super administrator made for these tests (destroyed at the end).</summary>
        public readonly string Username = "slt-" + Guid.NewGuid().ToString("N").Substring(0, 12);

        public RealtimeServiceFixture()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Galdevia.sln"))) dir = dir.Parent;
            m_root = dir.FullName;
            string exe = Path.Combine(dir.FullName, "078_GaldeviaSbccRealTimeStatsDataSer", "bin", "Galdevia.Sbcc.RealTimeStatsDataService.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" /address:" + ServiceAddress
                + " /management:http://localhost:9951/GaldeviaSbccRTSvc/Management");
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            m_process = Process.Start(start);
            while (!m_process.StandardOutput.ReadLine().Contains("Press Enter"))
            {
            }

            // The management service site (024), pointed at this real-time service.
            if (Directory.Exists(m_site)) Directory.Delete(m_site, true);
            string web = Path.Combine(m_root, "024_GaldeviaSBCCServicesManagementSe", "web");
            Directory.CreateDirectory(Path.Combine(m_site, "bin"));
            foreach (string file in Directory.GetFiles(web)) File.Copy(file, Path.Combine(m_site, Path.GetFileName(file)));
            foreach (string file in Directory.GetFiles(Path.Combine(web, "bin"))) File.Copy(file, Path.Combine(m_site, "bin", Path.GetFileName(file)));
            string config = Path.Combine(m_site, "web.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://localhost:8135/GaldeviaSbccRTSvc/Service", ServiceAddress));
            Site("");
            Sql("INSERT INTO tblUser (Username, Password, Roles, FullName, EmailID) VALUES (@p0, @p1, 4, @p0, 'slt@example.test')", Username, "pw-" + Username);
        }

        private void Site(string stop)
        {
            ProcessStartInfo start = new ProcessStartInfo("bash", "scripts/site.sh \"" + m_site + "\" 9953" + stop);
            start.WorkingDirectory = m_root;
            start.UseShellExecute = false;
            using (Process site = Process.Start(start))
            {
                site.WaitForExit();
            }
        }

        private static void Sql(string sql, params object[] values)
        {
            using (Npgsql.NpgsqlConnection connection = new Npgsql.NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                using (Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand(sql, connection))
                {
                    for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("p" + i, values[i]);
                    command.ExecuteNonQuery();
                }
            }
        }

        public void Dispose()
        {
            Sql("UPDATE tblUser SET DestroyDate = localtimestamp WHERE Username = @p0 AND DestroyDate IS NULL", Username);
            Site(" stop");
            m_process.Kill();
            m_process.Dispose();
        }
    }

    /// <summary>
    /// The wallboard's statistics polling (030 RealtimeServiceManager through the 011 proxy) against the service.
    /// </summary>
    public class WallboardTests : IClassFixture<RealtimeServiceFixture>
    {
        private readonly RealtimeServiceFixture m_fixture;

        public WallboardTests(RealtimeServiceFixture fixture)
        {
            m_fixture = fixture;
        }

        [Fact]
        public void WallboardReadsTheStatisticListFromTheManagementServiceOfTheSignedOnSession()
        {
            string session = "slt-" + Guid.NewGuid().ToString("N");
            // The web client signs the session on (GetLoginRoles) before it starts the wallboard with it.
            UserNameSecurityData data = new UserNameSecurityData();
            data.Identity = new UserIdentity(m_fixture.Username, "pw-" + m_fixture.Username);
            data.BrowserSessionId = session;
            ManagementServiceClient webClient = ProxyFactory.CreateProxy<ManagementServiceClient, ManagementService>(RealtimeServiceFixture.ManagementAddress, data);
            ManualResetEvent signedOn = new ManualResetEvent(false);
            GetLoginRolesCompletedEventArgs roles = null;
            webClient.GetLoginRolesCompleted += (sender, e) => { roles = e; signedOn.Set(); };
            webClient.GetLoginRolesAsync();
            Assert.True(signedOn.WaitOne(TimeSpan.FromSeconds(60)), "no answer to GetLoginRoles");
            Assert.Null(roles.Error);
            Assert.Equal(UserRole.SuperAdmin, roles.Result.LicensedUserRole);

            GetStatLookupCompletedEventArgs statistics = null;
            using (ManagementServiceManager manager = new ManagementServiceManager(RealtimeServiceFixture.ManagementAddress,
                m_fixture.Username, "pw-" + m_fixture.Username, session))
            {
                // A call made while Mono's channel is still opening fails with InvalidOperationException: ask again,
                // as for the real-time polls below.
                for (int attempt = 0; attempt < 3 && (statistics == null || statistics.Error is InvalidOperationException); attempt++)
                {
                    ManualResetEvent done = new ManualResetEvent(false);
                    manager.GetAllStatistics((sender, e) => { statistics = e; done.Set(); });
                    Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)), "no answer to GetStatLookup");
                }
            }

            Assert.Null(statistics.Error);
            StatLookup asa = statistics.Result.Single(s => s.StatId == 1);
            Assert.Equal("ASA", asa.StatName);
        }

        [Fact]
        public void WallboardPollsStatisticsFromTheRealtimeService()
        {
            RequestStatsCompletedEventArgs completed = null;
            using (RealtimeServiceManager manager = new RealtimeServiceManager(RealtimeServiceFixture.ServiceAddress))
            {
                ObservableCollection<StatRequest> requests = new ObservableCollection<StatRequest>
                {
                    new StatRequest { statid = 2, StatGroupId = Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.StatGroup.Huntgroup, CallType = CallStatType.Incoming, targetID = 95101 }
                };
                // The wallboard polls on a timer; a poll made while the channel is still opening fails under Mono's
                // WCF and the next poll is answered.
                DateTime deadline = DateTime.Now.AddSeconds(30);
                do
                {
                    ManualResetEvent done = new ManualResetEvent(false);
                    manager.RequestStats(requests, (sender, e) => { completed = e; done.Set(); });
                    Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)), "no answer to RequestStats");
                    if (completed.Error == null || !completed.Error.Message.Contains("Opening")) break;
                    Thread.Sleep(200);
                }
                while (DateTime.Now < deadline);
            }

            Assert.Null(completed.Error);
            StatResult result = completed.Result.Single();
            Assert.Equal(95101, result.targetId);
            Assert.Equal(2, result.statid);
            Assert.Equal(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.StatGroup.Huntgroup, result.StatGroupId);
        }
    }
}
