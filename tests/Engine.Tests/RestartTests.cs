/*
 * Runs the real-time service, the DataAnalyser and the PbxStandIn program as separate processes,
 * stores a switch, kills and restarts them, and checks that the analyser connects again from what
 * the database kept and that calls played on the PBX are counted. The constructor gives each test
 * its own temporary directory, event log, copied DataAnalyser folder and client channel. Every
 * process started is recorded in _started so that Dispose can kill it. StartWithTheStandInsSwitch
 * is the common setup: it adds the switch through the licence service and waits until the switch,
 * its agents and its hunt group reach the real-time service.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using Galdevia.Sbcc.Licences;
using Galdevia.Sbcc.Management;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface;
using Xunit;

namespace Engine.Tests
{
    /// <summary>
    /// Switches stored by the real-time service with their phone-system log-on, connected again after the service
    /// and the DataAnalyser restart. Both programs from their starts as in LiveTests (real-time service 9430; the
    /// DataAnalyser /app from a copy of its folder, management 9431, licence 9432, WhoIs2Port 9433), the PBX
    /// stand-in's status interface on 127.0.0.1:50808.
    /// </summary>
    public class RestartTests : IDisposable
    {
        /// <summary>
        /// These ports differ from EngineFixture's, so these processes do not collide with the
        /// in-process fixture's endpoints.
        /// </summary>
        private const int RealTimePort = 9430, ManagementPort = 9431, LicencePort = 9432, WhoIsPort = 9433;
        private readonly string _root, _directory, _bin, _eventLog, _analyserPid;
        private readonly string _rtBase = "http://localhost:" + RealTimePort + "/GaldeviaSbccRTSvc/";
        private readonly IRealTimeStatServiceInterface _realTime;
        private readonly List<Process> _started = new List<Process>();
        /// <summary>
        /// Holds -1 until a test learns the stored switch id; Dispose deletes rows by whatever
        /// value it holds.
        /// </summary>
        private int _switchId = -1;

        public RestartTests()
        {
            // The status-interface port is checked before any process is started.
            LiveFixture.CheckStatusInterfacePortFree();
            _root = EngineFixture.FindRoot();
            _directory = Path.Combine(Path.GetTempPath(), "engine-restart-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_directory);
            // The trimmed output of eventlog.sh is passed to every Start call; the part after its
            // first colon is a directory whose Application folder holds the log files read by the
            // PBX test.
            _eventLog = LiveFixture.Run("bash", "\"" + Path.Combine(_root, "scripts", "eventlog.sh") + "\" \"" + Path.Combine(_directory, "eventlog") + "\"").Trim();
            // Returns the bin folder of a DataAnalyser copy configured with this class's ports.
            _bin = LiveFixture.CopyDataAnalyser(_root, _directory, RealTimePort, LicencePort, ManagementPort, WhoIsPort);
            _analyserPid = Path.Combine(_directory, "analyser.pid");
            _realTime = ChannelFactory<IRealTimeStatServiceInterface>.CreateChannel(
                new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, new EndpointAddress(_rtBase + "Service"));
        }

        private Process StartRealTimeService()
        {
            Process service = LiveFixture.Start("mono", "\"" + Path.Combine(_root, "Galdevia.Sbcc.RealTimeStatsDataService", "bin", "Galdevia.Sbcc.RealTimeStatsDataService.exe") +
                "\" /address:" + _rtBase + "Service /management:" + _rtBase + "Management", _eventLog);
            _started.Add(service);
            // Up to 90 seconds are allowed because the cache finishes loading after the port has
            // opened.
            Assert.True(EngineFixture.WaitUntil(() => _realTime.GetCacheStatus().currentCacheStatus == CacheStatus.CacheInitiated, 90), "the real-time service did not start");
            return service;
        }

        private void StartDataAnalyser()
        {
            // The bash wrapper writes its own pid to analyser.pid and then execs mono, so that pid
            // becomes the analyser's; xvfb-run -a gives it a display on a free server number.
            _started.Add(LiveFixture.Start("xvfb-run", "-a bash -c 'echo $$ > \"" + _analyserPid + "\"; cd \"" + _bin + "\"; exec mono Galdevia.Sbcc.DataAnalyser.exe /app'", _eventLog));
        }

        private void StopBoth(Process service)
        {
            // Killing by the stored pid reaches the analyser itself rather than the xvfb-run
            // wrapper held in _started; a missing or unreadable pid file is ignored.
            try { Process.GetProcessById(int.Parse(File.ReadAllText(_analyserPid).Trim())).Kill(); } catch (Exception) { }
            service.Kill();
            service.WaitForExit(10000);
        }

        /// <summary>The DataAnalyser has sent this service the stand-in's agents' activities, agents and hunt group.</summary>
        private void AssertSystemArrives(string run)
        {
            // Groups[1] holds the digits after "Activities EnQueued = "; with no match it is an
            // empty string, long.Parse throws, and WaitUntil treats that as not yet.
            Assert.True(EngineFixture.WaitUntil(() => long.Parse(Regex.Match(_realTime.GetQueueManagementCounters(false), @"Activities EnQueued = (\d+)").Groups[1].Value) > 0, 180),
                run + ": the DataAnalyser sent nothing from the switch");
            Assert.True(EngineFixture.WaitUntil(() => _realTime.GetHuntGroupCache(_switchId).Any(h => h.Name == "Sales")
                && _realTime.GetAgentCache(_switchId).Any(a => a.Username == "Alice" || a.ShortName == "Alice"), 120), run + ": the stand-in's system did not arrive");
        }

        private Process StartStandIn()
        {
            Process pbx = LiveFixture.Start("mono", "\"" + Path.Combine(_root, "stubs", "PbxStandIn", "bin", "PbxStandIn.exe") + "\" /port:50804 /user:sbcc /password:sbcc /whois:" + WhoIsPort, null);
            // Recorded so that Dispose kills the PBX program even when the test fails before doing
            // so itself.
            _started.Add(pbx);
            return pbx;
        }

        /// <summary>The stand-in, the service and the DataAnalyser started; the stand-in's switch added as README adds it.</summary>
        private Process StartWithTheStandInsSwitch(out Process service)
        {
            Process pbx = StartStandIn();
            service = StartRealTimeService();
            StartDataAnalyser();
            // Added as README adds it: the licence service's PerformSwitchMaintenanceTask. The DataAnalyser logs in,
            // and the real-time service stores the switch it found (077 sends it without its log-on).
            ISbccLicenceContract licence = ChannelFactory<ISbccLicenceContract>.CreateChannel(new BasicHttpBinding(),
                new EndpointAddress("http://localhost:" + LicencePort + "/DataAnalyserService/LicenceService"));
            SwitchMaintenanceRequest request = new SwitchMaintenanceRequest { ExistingSwitchDetails =
                new SwitchConnectionDetails { switchID = -1, ipAddress = "127.0.0.1", serviceName = "sbcc", servicePassword = "sbcc" } };
            // Retried for up to 120 seconds, because until the analyser is up the call either
            // fails to connect or returns DataAnalyserUnavailable; any other status ends the wait.
            Assert.True(EngineFixture.WaitUntil(() =>
            {
                try { return licence.PerformSwitchMaintenanceTask(SwitchMaintenanceTaskType.AddSwitch, request) != SwitchMaintenanceStatus.DataAnalyserUnavailable; }
                catch (Exception) { return false; }
            }, 120), "the DataAnalyser took no switch");
            Assert.True(EngineFixture.WaitUntil(() => (_switchId = _realTime.GetSwitchCache().Where(s => s.Name == "PBX-STANDIN" && s.IP == "127.0.0.1")
                .Select(s => s.SwitchID).FirstOrDefault()) > 0, 180), "the switch was not stored");
            AssertSystemArrives("added");
            return pbx;
        }

        private List<StatRequest> SalesAnswered()
        {
            // First throws if there is no Sales hunt group; callers run this only after
            // AssertSystemArrives has seen it.
            int sales = _realTime.GetHuntGroupCache(_switchId).First(h => h.Name == "Sales").HGID;
            List<StatRequest> answered = new List<StatRequest> { new StatRequest { StatId = 2, StatGroupId = StatGroup.Huntgroup, CallType = CallStatType.Incoming, TargetId = sales } };
            // The request is sent once here, before any call is played; the tests then poll
            // RequestStats with the same list.
            _realTime.RequestStats(answered);
            return answered;
        }

        [Fact]
        public void AfterARestartTheDataAnalyserLogsInWithTheStoredLogOnAndAPlayedCallIsCounted()
        {
            Process service;
            Process pbx = StartWithTheStandInsSwitch(out service);
            // Its log-on, stored as the web client's switch page stores it (management service, switch Active).
            LiveFixture.Sql("SELECT spUpdateSwitchWithPendingStatus(:sw, '127.0.0.1', 'sbcc', 'sbcc', 0, 0, false, NULL);", _switchId);
            // Both programs stop together, so after the restart the analyser can learn the switch
            // only from what the database stored.
            StopBoth(service);

            StartRealTimeService();
            StartDataAnalyser();
            AssertSystemArrives("restarted");
            List<StatRequest> answered = SalesAnswered();
            // The PBX program reads commands from its redirected standard input; Flush sends the
            // "call" line at once.
            pbx.StandardInput.WriteLine("call");
            pbx.StandardInput.Flush();
            Assert.True(EngineFixture.WaitUntil(() => _realTime.RequestStats(answered).Any(r => r.StatID == 2 && r.StatValue == 1), 90), "the played call was not counted");
        }

        [Fact]
        public void WhenThePbxIsBackAfterAStopTheDataAnalyserLogsInAgainAndAPlayedCallIsCounted()
        {
            Process service;
            Process pbx = StartWithTheStandInsSwitch(out service);
            List<StatRequest> answered = SalesAnswered();
            pbx.StandardInput.WriteLine("call");
            pbx.StandardInput.Flush();
            Assert.True(EngineFixture.WaitUntil(() => _realTime.RequestStats(answered).Any(r => r.StatID == 2 && r.StatValue == 1), 90), "the played call was not counted");
            // The PBX goes away for 15 s (as it restarts): the DataAnalyser's service stays and keeps retrying.
            pbx.Kill();
            pbx.WaitForExit(10000);
            // The 15-second gap stands for the PBX restarting, and the CurrentState check shows
            // the analyser's service is still answering through it.
            System.Threading.Thread.Sleep(15000);
            ISbccManagementContract management = ChannelFactory<ISbccManagementContract>.CreateChannel(new BasicHttpBinding(),
                new EndpointAddress("http://localhost:" + ManagementPort + "/DataAnalyserService/DataAnalyserMonitoringService"));
            Assert.False(string.IsNullOrEmpty(management.CurrentState()));
            // Back, the DataAnalyser logs on again (its event log says the link recovered), and a call played then is counted.
            Func<int> recovered = () => Directory.GetFiles(Path.Combine(_eventLog.Substring(_eventLog.IndexOf(':') + 1), "Application"))
                .Count(f => File.ReadAllText(f).Contains("InstanceID: 1001"));
            int before = recovered();
            pbx = StartStandIn();
            Assert.True(EngineFixture.WaitUntil(() => recovered() > before, 120), "the link was not logged as recovered");
            pbx.StandardInput.WriteLine("call");
            pbx.StandardInput.Flush();
            // The second call brings the count to 2, showing that calls both before and after the
            // outage were counted.
            Assert.True(EngineFixture.WaitUntil(() => _realTime.RequestStats(answered).Any(r => r.StatID == 2 && r.StatValue == 2), 90), "no call counted after the PBX came back");
        }

        [Fact]
        public void AfterARestartAStoredStatusFileSwitchIsReplayedFromItsStoredLogOn()
        {
            // README's replay entry: address 0.0.0.0, its user the path of a status log.
            string file = Path.Combine(_directory, "standin.slo");
            DataAnalyserTests.WriteStatusFile(file);
            Process service = StartRealTimeService();
            SwitchUnit unit = new SwitchUnit { SwitchID = -1, Name = "replay" + Guid.NewGuid().ToString("N"), IP = "0.0.0.0",
                Status = SwitchConfigurationStatus.Active, CreateDate = DateTime.Now, SSIUserName = file, SSIPassword = "" };
            _switchId = _realTime.AddSwitchUnit(unit);
            Assert.True(_switchId > 0);
            // Only the service is killed here, so the analyser first meets the stored switch when
            // both start fresh.
            service.Kill();
            service.WaitForExit(10000);

            StartRealTimeService();
            StartDataAnalyser();
            // The DataAnalyser replays the file under the stored switch: its agents and hunt group arrive.
            Assert.True(EngineFixture.WaitUntil(() => _realTime.GetHuntGroupCache(_switchId).Any(h => h.Name == "Sales")
                && _realTime.GetAgentCache(_switchId).Any(a => a.Username == "Alice" || a.ShortName == "Alice"), 120), "the status file was not replayed");
        }

        public void Dispose()
        {
            // The analyser is killed by pid first, then every recorded process; each step ignores
            // its own failure so that the remaining cleanup still runs.
            try { Process.GetProcessById(int.Parse(File.ReadAllText(_analyserPid).Trim())).Kill(); } catch (Exception) { }
            foreach (Process process in _started)
                try { if (!process.HasExited) { process.Kill(); process.WaitForExit(5000); } } catch (Exception) { }
            try { Directory.Delete(_directory, true); } catch (Exception) { }
            // Rows tied to the switch are deleted through DeleteRows first, and then the tblSwitch
            // row itself.
            LiveFixture.DeleteRows(_switchId);
            LiveFixture.Sql("DELETE FROM tblSwitch WHERE SwitchID = :sw;", _switchId);
        }
    }
}
