/*
 * Runs the wallboard's client code against live services. A shared fixture starts the real-time
 * statistics service as a Mono process, serves a copy of the management service site rewired to
 * that service, and adds a throwaway user to PostgreSQL. The test class reuses this one fixture
 * for all its tests and disposes it once at the end. The tests sign on and fetch the statistic
 * list, poll statistics and check that each answer reaches only its own handler, and drive a cell
 * through StatisticUpdateManager to a page thread. WallboardRuleTests uses no services and checks
 * league-table ordering and scheduled message windows in memory.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Galdevia.SBCC.Foundation.ServiceAgents.managementService;
using Galdevia.SBCC.Foundation.ServiceAgents.realtimeService;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Xunit;
using DA = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using IRealTimeStatServiceInterface = Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface.IRealTimeStatServiceInterface;

namespace Silverlight.Tests
{
    /// <summary>
    /// The real-time statistics service (078) on this area's port, as the wallboard reaches it.
    /// </summary>
    public sealed class RealtimeServiceFixture : IDisposable
    {
        /// <summary>
        /// The service is started on this address, and the copied management site's web.config is
        /// rewritten to point at it, so the wallboard's polls and the management service reach the
        /// same process.
        /// </summary>
        public const string ServiceAddress = "http://localhost:9951/GaldeviaSbccRTSvc/Service";
        /// <summary>
        /// Served by scripts/site.sh on port 9953 from the copied site folder; the first test signs
        /// on here.
        /// </summary>
        public const string ManagementAddress = "http://127.0.0.1:9953/ManagementService.asmx";
        // Not enlisted: a WCF client of an earlier test can leave an ambient transaction on the thread, and a row written
        // inside it would stay invisible to the services.
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=sbcc;Username=sbcc;Password=sbcc;Enlist=false";
        /// <summary>
        /// The service process started by the constructor; the fixture owns it and kills it in
        /// Dispose.
        /// </summary>
        private readonly Process m_process;
        /// <summary>
        /// The folder holding Galdevia.sln; the script and the project folders are resolved from
        /// it.
        /// </summary>
        private readonly string m_root;
        /// <summary>
        /// Fixed per port, so a folder left by an earlier run is deleted and rebuilt by the
        /// constructor.
        /// </summary>
        private readonly string m_site = Path.Combine(Path.GetTempPath(), "silverlight-tests-site-9953");

        /// <summary>A super administrator made for these tests (destroyed at the end).</summary>
        public readonly string Username = "slt-" + Guid.NewGuid().ToString("N").Substring(0, 12);

        public RealtimeServiceFixture()
        {
            // Walks up from the test output folder until a folder holds Galdevia.sln.
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Galdevia.sln"))) dir = dir.Parent;
            m_root = dir.FullName;
            string exe = Path.Combine(dir.FullName, "Galdevia.Sbcc.RealTimeStatsDataService", "bin", "Galdevia.Sbcc.RealTimeStatsDataService.exe");
            // The service takes its SOAP address and a management address as /name:value arguments
            // and is run under mono.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" /address:" + ServiceAddress
                + " /management:http://localhost:9951/GaldeviaSbccRTSvc/Management");
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            // MONO_IOMAP=all asks Mono to match file paths without regard to case or slash
            // direction.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            m_process = Process.Start(start);
            // Lines before the Press Enter prompt are discarded; the prompt is taken as the sign
            // that the service is up.
            while (!m_process.StandardOutput.ReadLine().Contains("Press Enter"))
            {
            }
            // Its output is read on, so that it never waits on a full pipe.
            new Thread(() => { while (m_process.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();

            // The management service site (024), pointed at this real-time service.
            if (Directory.Exists(m_site)) Directory.Delete(m_site, true);
            // The management service's web folder in the solution; its top-level files and its bin
            // folder are copied into the site folder.
            string web = Path.Combine(m_root, "Galdevia.SBCC.Services.ManagementService", "web");
            Directory.CreateDirectory(Path.Combine(m_site, "bin"));
            foreach (string file in Directory.GetFiles(web)) File.Copy(file, Path.Combine(m_site, Path.GetFileName(file)));
            foreach (string file in Directory.GetFiles(Path.Combine(web, "bin"))) File.Copy(file, Path.Combine(m_site, "bin", Path.GetFileName(file)));
            string config = Path.Combine(m_site, "web.config");
            // Only the real-time service address inside web.config is replaced; the rest of the
            // config stays as it is in the solution.
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://localhost:8135/GaldeviaSbccRTSvc/Service", ServiceAddress));
            // An empty suffix starts the site; Dispose passes " stop" to the same script.
            Site("");
            // @p0 fills both Username and FullName; the password is "pw-" plus the username, which
            // the tests rebuild when they sign on.
            Sql("INSERT INTO tblUser (Username, Password, Roles, FullName, EmailID) VALUES (@p0, @p1, 4, @p0, 'slt@example.test')", Username, "pw-" + Username);
        }

        /// <summary>
        /// Runs scripts/site.sh from the solution root with the site folder, the port and an
        /// optional " stop" suffix, and waits only for the script itself to exit.
        /// </summary>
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

        /// <summary>
        /// Tears down in reverse order: the user is marked destroyed rather than deleted (and only
        /// if not already destroyed), the site is stopped, and then the service is killed.
        /// </summary>
        public void Dispose()
        {
            Sql("UPDATE tblUser SET DestroyDate = localtimestamp WHERE Username = @p0 AND DestroyDate IS NULL", Username);
            Site(" stop");
            m_process.Kill();
            m_process.WaitForExit(); // the next class's fixture starts the service again on the same port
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
            // The same browser session id is used to sign on and by the manager below, so the
            // management service finds the signed-on session when asked for the statistic list.
            string session = "slt-" + Guid.NewGuid().ToString("N");
            // The web client signs the session on (GetLoginRoles) before it starts the wallboard with it.
            UserNameSecurityData data = new UserNameSecurityData();
            data.Identity = new UserIdentity(m_fixture.Username, "pw-" + m_fixture.Username);
            data.BrowserSessionId = session;
            // The proxy carries the user's credentials and the session id with each call.
            ManagementServiceClient webClient = ProxyFactory.CreateProxy<ManagementServiceClient, ManagementService>(RealtimeServiceFixture.ManagementAddress, data);
            GetLoginRolesCompletedEventArgs roles = null;
            // Up to 10 tries one second apart, repeated only while the answer is an
            // InvalidOperationException; a result or any other error ends the loop and is checked
            // below.
            for (int attempt = 0; attempt < 10 && (roles == null || roles.Error is InvalidOperationException); attempt++)
            {
                if (attempt > 0) Thread.Sleep(1000);
                ManualResetEvent signedOn = new ManualResetEvent(false);
                webClient.GetLoginRolesCompleted += (sender, e) => { roles = e; signedOn.Set(); };
                webClient.GetLoginRolesAsync();
                // Each try may wait up to 60 seconds; a try with no answer at all fails the test
                // at once rather than retrying.
                Assert.True(signedOn.WaitOne(TimeSpan.FromSeconds(60)), "no answer to GetLoginRoles");
            }
            Assert.Null(roles.Error);
            Assert.Equal(UserRole.SuperAdmin, roles.Result.LicensedUserRole);

            GetStatLookupCompletedEventArgs statistics = null;
            // The manager is built from the same user, password and session as the sign-on above.
            using (ManagementServiceManager manager = new ManagementServiceManager(RealtimeServiceFixture.ManagementAddress,
                m_fixture.Username, "pw-" + m_fixture.Username, session))
            {
                // A call made while Mono's channel is still opening fails with InvalidOperationException: ask again,
                // as for the real-time polls below.
                for (int attempt = 0; attempt < 10 && (statistics == null || statistics.Error is InvalidOperationException); attempt++)
                {
                    if (attempt > 0) Thread.Sleep(1000);
                    ManualResetEvent done = new ManualResetEvent(false);
                    manager.GetAllStatistics((sender, e) => { statistics = e; done.Set(); });
                    Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)), "no answer to GetStatLookup");
                }
            }

            Assert.Null(statistics.Error);
            // Statistic id 1 must occur exactly once in the list; Single throws on none or on
            // several.
            StatLookup asa = statistics.Result.Single(s => s.StatId == 1);
            Assert.Equal("DB1_AVERAGE_ANS_TIME", asa.StatName);
        }

        [Fact]
        public void WallboardPollsStatisticsFromTheRealtimeService()
        {
            // Holds the last answer of the retry loop; it is checked after the manager is
            // disposed.
            RequestStatsCompletedEventArgs completed = null;
            using (RealtimeServiceManager manager = new RealtimeServiceManager(RealtimeServiceFixture.ServiceAddress))
            {
                // One request: statistic 2 on incoming calls for hunt group target 95101.
                ObservableCollection<StatRequest> requests = new ObservableCollection<StatRequest>
                {
                    new StatRequest { statid = 2, StatGroupId = Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.StatGroup.Huntgroup, CallType = CallStatType.Incoming, targetID = 95101 }
                };
                // The wallboard polls on a timer; a poll made while the channel is still opening fails under Mono's
                // WCF and the next poll is answered.
                DateTime deadline = DateTime.Now.AddSeconds(30);
                // Polls until an answer is not an Opening error or 30 seconds pass; an answer with
                // any other error also ends the loop and fails the check below.
                do
                {
                    ManualResetEvent done = new ManualResetEvent(false);
                    manager.RequestStats(requests, (sender, e) => { completed = e; done.Set(); });
                    Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)), "no answer to RequestStats");
                    if (completed.Error == null || !completed.Error.Message.Contains("Opening")) break;
                    Thread.Sleep(200);
                }
                while (DateTime.Now < deadline);

                // Each poll is answered to its own handler only (a handler of an earlier poll, e.g. another view's, gets
                // no later result).
                int firstAnswers = 0;
                RequestStatsCompletedEventArgs second = null;
                ManualResetEvent firstDone = new ManualResetEvent(false), secondDone = new ManualResetEvent(false);
                // The first handler only counts its calls; waiting for it before the second poll
                // keeps the two answers from overlapping.
                manager.RequestStats(requests, (sender, e) => { Interlocked.Increment(ref firstAnswers); firstDone.Set(); });
                Assert.True(firstDone.WaitOne(TimeSpan.FromSeconds(30)), "no answer to the first poll");
                manager.RequestStats(requests, (sender, e) => { second = e; secondDone.Set(); });
                Assert.True(secondDone.WaitOne(TimeSpan.FromSeconds(30)), "no answer to the second poll");
                Assert.Null(second.Error);
                // Checked after the second answer has arrived: a count of 2 would mean the second
                // result also reached the first poll's handler.
                Assert.Equal(1, firstAnswers);
            }

            Assert.Null(completed.Error);
            // One result per request, echoing the target, statistic and group that were asked for.
            StatResult result = completed.Result.Single();
            Assert.Equal(95101, result.targetId);
            Assert.Equal(2, result.statid);
            Assert.Equal(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.StatGroup.Huntgroup, result.StatGroupId);
        }

        /// <summary>
        /// The page of the wallboard as the update manager sees it: the statistics handler, called on the page's thread.
        /// </summary>
        private sealed class Page : IStatisticsUpdate
        {
            /// <summary>
            /// The updates the page kept, in arrival order; the test blocks on them with TryTake.
            /// </summary>
            public readonly BlockingCollection<Dictionary<QueueStatisticCell, StatisticUpdateManager.StatisticValue>> Updates =
                new BlockingCollection<Dictionary<QueueStatisticCell, StatisticUpdateManager.StatisticValue>>();
            /// <summary>
            /// Set on the UI thread by the test before the update manager starts.
            /// </summary>
            public System.Windows.Threading.Dispatcher Dispatcher;

            /// <summary>
            /// Values are kept only when updated is true (null and false are skipped) and the call
            /// runs on the dispatcher's thread; completedEvent is set on every call, kept or not,
            /// so whoever waits on it is released.
            /// </summary>
            public void UpdateStatistics(Dictionary<QueueStatisticCell, StatisticUpdateManager.StatisticValue> values, bool? updated,
                bool modified, ManualResetEvent completedEvent)
            {
                // Only the page's own thread may show the values.
                if (updated == true && Dispatcher.CheckAccess()) Updates.Add(values);
                completedEvent.Set();
            }
        }

        [Fact]
        public void WallboardCellGetsItsStatisticFromTheRealtimeServiceThroughTheUpdateManager()
        {
            // callsWaiting is the statistic id; it is named DB1_CALLS_WAITING in the lookup passed
            // to Start.
            const int switchId = 95200, queueId = 95201, callsWaiting = 13, viewId = 95209;
            // What a DataAnalyser reports to the service: a switch with a hunt group.
            ChannelFactory<IRealTimeStatServiceInterface> factory =
                new ChannelFactory<IRealTimeStatServiceInterface>(new BasicHttpBinding(), RealtimeServiceFixture.ServiceAddress);
            // The test acts as the analyser and sends the switch and hunt group straight to the
            // service over a basic HTTP channel before anything asks for the statistic.
            IRealTimeStatServiceInterface analyser = factory.CreateChannel();
            analyser.AddSwitchUnit(new DA.SwitchUnit { SwitchID = switchId, Name = "switch" + switchId, IP = "127.0.0.1", Status = DA.SwitchConfigurationStatus.Active, CreateDate = DateTime.Now });
            analyser.AddHG(new DA.HG { HGID = queueId, SwitchID = switchId, Name = "queue" + queueId, Extension = "300", CreateDate = DateTime.Now });

            // The page, made on its UI thread.
            Page page = new Page();
            System.Windows.DependencyObject pageElement = null;
            ManualResetEvent pageReady = new ManualResetEvent(false);
            // The dispatcher and the DependencyObject are both made on this thread, so CheckAccess
            // is true only for calls marshalled onto it; Dispatcher.Run keeps the thread pumping
            // until InvokeShutdown.
            Thread uiThread = new Thread(() =>
            {
                page.Dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
                pageElement = new System.Windows.DependencyObject();
                pageReady.Set();
                System.Windows.Threading.Dispatcher.Run();
            });
            uiThread.IsBackground = true;
            uiThread.Start();
            // Waits until Dispatcher and pageElement are set before the update manager is given
            // them.
            pageReady.WaitOne();

            // External call scope on the queue created above, in the view that is passed to Start.
            QueueStatisticCell cell = new QueueStatisticCell { QueueId = queueId, StatisticId = callsWaiting, ViewId = viewId, CallScope = CallScope.External };
            using (RealtimeServiceManager realtime = new RealtimeServiceManager(RealtimeServiceFixture.ServiceAddress))
            {
                // A static setting that applies to the whole update manager; it is set before
                // Start so that updates come about once a second.
                StatisticUpdateManager.UpdateIntervalSeconds = 1;
                // The element ties the handler to the UI thread made above.
                StatisticUpdateManager.SetUpdateHandler(pageElement, page);
                // Start receives the single statistic lookup, empty lists for everything else, the
                // view id, and the real-time manager to poll through.
                StatisticUpdateManager.Start(new List<StatLookup> { new StatLookup { StatId = callsWaiting, StatName = "DB1_CALLS_WAITING" } }, new List<StatLookup>(),
                    new List<Galdevia.SBCC.Foundation.ServiceAgents.managementService.HuntGroupState>(), new List<HuntGroup>(), viewId, 1, realtime,
                    new List<CSR>(), new List<Activity>(), new List<CSR>());
                StatisticUpdateManager.AddStatistic(cell);
                try
                {
                    // The service answers a statistic's first request with 0 and keeps it computed from then on; a call
                    // queued on the hunt group after that shows in the cell's value.
                    Dictionary<QueueStatisticCell, StatisticUpdateManager.StatisticValue> values;
                    Assert.True(page.Updates.TryTake(out values, TimeSpan.FromSeconds(30)), "no update");
                    Assert.Equal(0, values[cell].NumericValue);

                    // An inbound call created 10 seconds ago, with one end record that puts it in
                    // the Queuing state on the hunt group, first queued and queued since its
                    // creation time.
                    DA.CallList call = new DA.CallList { CallListUID = Guid.NewGuid(), CallID = 952001, SwitchID = switchId, CategoryID = (short)DA.CallSourceEnum.InBound,
                        CLI = "0123456789", CreateDate = DateTime.Now.AddSeconds(-10) };
                    call.EndList = new List<DA.CallEnd> { new DA.CallEnd { CallEndUID = Guid.NewGuid(), CallListUID = call.CallListUID, CallID = call.CallID,
                        SwitchID = switchId, CategoryID = call.CategoryID, HGID = queueId, OriginalHGID = queueId, IsHGCall = true,
                        StateID = (short)DA.CallStateEnum.Queuing, CallCreateDate = call.CreateDate, CreateDate = DateTime.Now, StateCreateDate = DateTime.Now,
                        IsNew = true, FirstQueued = true, Queued = true, QueueStartTime = call.CreateDate } };
                    analyser.AddCall(call);

                    StatisticUpdateManager.StatisticValue value = values[cell];
                    DateTime deadline = DateTime.Now.AddSeconds(30);
                    // Keeps reading updates until the cell shows 1 or the 30-second deadline
                    // passes; each TryTake waits only for the time left.
                    while (value.NumericValue != 1 && page.Updates.TryTake(out values, deadline - DateTime.Now))
                    {
                        value = values[cell];
                    }
                    Assert.Equal(StatisticUpdateManager.StatisticValueType.Numeric, value.Type);
                    Assert.Equal(1, value.NumericValue);
                }
                finally
                {
                    // Runs even when an assert fails: the cell is removed and the manager is
                    // stopped before the UI thread is shut down, and then the channel is aborted.
                    StatisticUpdateManager.RemoveStatistic(cell);
                    StatisticUpdateManager.Stop();
                    page.Dispatcher.InvokeShutdown();
                    factory.Abort();
                }
            }
        }
    }
}

namespace Silverlight.Tests
{
    /// <summary>
    /// Rule checks of the wallboard business logic that need no running service.
    /// </summary>
    public class WallboardRuleTests
    {
        /// <summary>
        /// Builds an agent whose statistic holds the given number; the last argument is 0 for every
        /// agent here.
        /// </summary>
        private static RankedAgent Ranked(string username, float value)
        {
            StatisticUpdateManager.StatisticValue statistic = new StatisticUpdateManager.StatisticValue();
            statistic.SetNumericValue(value, false, false);
            return new RankedAgent(username, statistic, 0);
        }

        [Fact]
        public void LeagueTableRanksAgentsByValueThenByName()
        {
            List<RankedAgent> agents = new List<RankedAgent> { Ranked("carol", 2), Ranked("bob", 5), Ranked("alice", 2) };
            StatisticUpdateManager.StatisticValue noValue = new StatisticUpdateManager.StatisticValue();
            // aaron gets a StatisticValue that was never set to a number.
            agents.Add(new RankedAgent("aaron", noValue, 0));

            // An agent without a number is placed by name only.
            agents.Sort(RankedAgent.GreatestFirstComparison);
            // Greatest first: aaron, who has no number, comes first by name; bob's 5 comes next;
            // alice and carol tie at 2 and go by name in ascending order.
            Assert.Equal(new[] { "aaron", "bob", "alice", "carol" }, agents.Select(a => a.Username));
            agents.Sort(RankedAgent.LeastFirstComparison);
            // Least first is the exact reverse, so the tie at 2 now runs carol before alice, and
            // aaron ends last.
            Assert.Equal(new[] { "carol", "alice", "bob", "aaron" }, agents.Select(a => a.Username));
        }

        [Fact]
        public void ScheduledMessageOverMidnightIsDueUntilItsEnd()
        {
            // The window from 22:00 to 06:00 crosses midnight; the expiry date is a week ahead, so
            // it decides none of the cases below.
            Galdevia.SBCC.Foundation.ServiceAgents.messageBrokerService.WallboardMessage message =
                new Galdevia.SBCC.Foundation.ServiceAgents.messageBrokerService.WallboardMessage
                { frequency = 1, startTime = "22:00", endTime = "06:00", expiryDate = DateTime.Today.AddDays(7) };
            // 23:00 lies after the start and 01:00 before the end, so both are due; 12:00 lies
            // between the end and the start, so it is not.
            message.serverTime = DateTime.Today.AddHours(23);
            Assert.True(WallboardMessageHandler.IsValidMessage(message));
            message.serverTime = DateTime.Today.AddHours(1);
            Assert.True(WallboardMessageHandler.IsValidMessage(message));
            message.serverTime = DateTime.Today.AddHours(12);
            Assert.False(WallboardMessageHandler.IsValidMessage(message));
        }
    }
}
