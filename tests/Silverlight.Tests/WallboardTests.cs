using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Galdevia.SBCC.Foundation.ServiceAgents.realtimeService;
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
        private readonly Process m_process;

        public RealtimeServiceFixture()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Galdevia.sln"))) dir = dir.Parent;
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
        }

        public void Dispose()
        {
            m_process.Kill();
            m_process.Dispose();
        }
    }

    /// <summary>
    /// The wallboard's statistics polling (030 RealtimeServiceManager through the 011 proxy) against the service.
    /// </summary>
    public class WallboardTests : IClassFixture<RealtimeServiceFixture>
    {
        [Fact]
        public void WallboardPollsStatisticsFromTheRealtimeService()
        {
            RequestStatsCompletedEventArgs completed = null;
            using (RealtimeServiceManager manager = new RealtimeServiceManager(RealtimeServiceFixture.ServiceAddress))
            {
                ObservableCollection<StatRequest> requests = new ObservableCollection<StatRequest>
                {
                    new StatRequest { statid = 2, StatGroupId = StatGroup.Huntgroup, CallType = CallStatType.Incoming, targetID = 95101 }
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
            Assert.Equal(StatGroup.Huntgroup, result.StatGroupId);
        }
    }
}
