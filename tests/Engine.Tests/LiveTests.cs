using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface;
using Xunit;

namespace Engine.Tests
{
    /// <summary>
    /// The live path, each program from its own start: the real-time service (9420), a switch added to it
    /// as the management site adds one, the PBX stand-in, and the DataAnalyser program (/app, management
    /// 9421, licence 9422) run from a copy of its folder with its own UserOptions.xml. The DataAnalyser
    /// reaches every switch on port 50804 (068 SwitchMaintenanceHandler sets it, no setting changes it), so
    /// the stand-in's status interface is 127.0.0.1:50808; its discovery answers on 9423 (WhoIs2Port).
    /// </summary>
    public sealed class LiveFixture : IDisposable
    {
        public const int RealTimePort = 9420, ManagementPort = 9421, LicencePort = 9422, WhoIsPort = 9423;
        public const int SwitchId = 94200;
        private const int StatusInterfacePort = 50808;

        private readonly Process _realTime, _pbx;
        private readonly string _directory, _analyserPid;
        public readonly IRealTimeStatServiceInterface RealTime;

        public LiveFixture()
        {
            CheckStatusInterfacePortFree();
            string root = EngineFixture.FindRoot();
            DeleteRows(SwitchId);
            _directory = Path.Combine(Path.GetTempPath(), "engine-live-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_directory);
            string eventLog = Run("bash", "\"" + Path.Combine(root, "scripts", "eventlog.sh") + "\" \"" + Path.Combine(_directory, "eventlog") + "\"").Trim();

            string rtBase = "http://localhost:" + RealTimePort + "/GaldeviaSbccRTSvc/";
            _realTime = Start("mono", "\"" + Path.Combine(root, "Galdevia.Sbcc.RealTimeStatsDataService", "bin", "Galdevia.Sbcc.RealTimeStatsDataService.exe") +
                "\" /address:" + rtBase + "Service /management:" + rtBase + "Management", eventLog);
            RealTime = ChannelFactory<IRealTimeStatServiceInterface>.CreateChannel(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue },
                new EndpointAddress(rtBase + "Service"));
            if (!EngineFixture.WaitUntil(() => RealTime.GetCacheStatus().currentCacheStatus == CacheStatus.CacheInitiated, 90))
                throw new InvalidOperationException("the real-time service did not start on " + RealTimePort);
            SwitchUnit unit = new SwitchUnit();
            unit.SwitchID = SwitchId;
            unit.Name = "live" + SwitchId;
            unit.IP = "127.0.0.1";
            unit.Status = SwitchConfigurationStatus.Active;
            unit.CreateDate = DateTime.Now;
            unit.SSIUserName = "sbcc";
            unit.SSIPassword = "sbcc";
            RealTime.AddSwitchUnit(unit);

            _pbx = Start("mono", "\"" + Path.Combine(root, "stubs", "PbxStandIn", "bin", "PbxStandIn.exe") + "\" /port:50804 /user:sbcc /password:sbcc /whois:" + WhoIsPort, null);

            string bin = CopyDataAnalyser(root, _directory, RealTimePort, LicencePort, ManagementPort, WhoIsPort);
            _analyserPid = Path.Combine(_directory, "analyser.pid");
            Start("xvfb-run", "-a bash -c 'echo $$ > \"" + _analyserPid + "\"; cd \"" + bin + "\"; exec mono Galdevia.Sbcc.DataAnalyser.exe /app'", eventLog);
        }

        /// <summary>A PBX stand-in started by hand would take the DataAnalyser's connection.</summary>
        internal static void CheckStatusInterfacePortFree()
        {
            using (TcpClient probe = new TcpClient())
            {
                bool busy = true;
                try { probe.Connect("127.0.0.1", StatusInterfacePort); } catch (SocketException) { busy = false; }
                if (busy) throw new InvalidOperationException("port " + StatusInterfacePort + " is in use: stop the PBX stand-in running there");
            }
        }

        /// <summary>
        /// Copies the DataAnalyser's folder into directory/DataAnalyser with its own UserOptions.xml (the real-time
        /// service on localhost:realTimePort, its own licence and management ports) and WhoIs2Port; answers the folder.
        /// </summary>
        internal static string CopyDataAnalyser(string root, string directory, int realTimePort, int licencePort, int managementPort, int whoIsPort)
        {
            string bin = Path.Combine(directory, "DataAnalyser");
            Directory.CreateDirectory(bin);
            foreach (string file in Directory.GetFiles(Path.Combine(root, "Galdevia.Sbcc.DataAnalyser", "bin")))
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
            File.WriteAllText(Path.Combine(bin, "UserOptions.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><ConfigurationSettings>" +
                "<DataSourceType>RTCE3</DataSourceType><DataSource>localhost</DataSource><Catalogue>" + realTimePort + "</Catalogue>" +
                "<ServiceName>GaldeviaSbccRTSvc/Service</ServiceName><LicenceServicePort>" + licencePort + "</LicenceServicePort>" +
                "<ManagementServicePort>" + managementPort + "</ManagementServicePort><AllowWhoIs2>true</AllowWhoIs2></ConfigurationSettings>");
            string config = Path.Combine(bin, "Galdevia.Sbcc.DataAnalyser.exe.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("\"WhoIs2Port\" value=\"50794\"", "\"WhoIs2Port\" value=\"" + whoIsPort + "\""));
            return bin;
        }

        /// <summary>The calls, agents (with their activities) and hunt group the real-time service stored for the switch.</summary>
        internal static void DeleteRows(int switchId)
        {
            Sql("DELETE FROM tblAgentHGBridge WHERE HGID IN (SELECT HGID FROM tblHuntGroup WHERE SwitchID = :sw);" +
                "DELETE FROM tblHuntGroup WHERE SwitchID = :sw; DELETE FROM tblAgentActivity WHERE AgentID IN (SELECT UserId FROM tblUser WHERE SwitchID = :sw);" +
                "DELETE FROM tblUser WHERE SwitchID = :sw;" +
                "DELETE FROM tblCallEnd WHERE SwitchID = :sw; DELETE FROM tblCallList WHERE SwitchID = :sw;", switchId);
        }

        /// <summary>Runs SQL with :sw set to the switch (the test's by default) and answers what psql prints (unaligned, tuples only).</summary>
        public static string Sql(string sql, int switchId = SwitchId)
        {
            ProcessStartInfo info = new ProcessStartInfo("psql", "-h 127.0.0.1 -U sbcc sbcc -q -tA -v sw=" + switchId)
                { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            info.EnvironmentVariables["PGPASSWORD"] = "sbcc";
            using (Process psql = Process.Start(info))
            {
                psql.StandardInput.WriteLine(sql);
                psql.StandardInput.Close();
                string output = psql.StandardOutput.ReadToEnd();
                psql.WaitForExit(30000);
                return output.Trim();
            }
        }

        /// <summary>Plays a call on the stand-in (a line "call" on its input).</summary>
        public void PlayCall()
        {
            _pbx.StandardInput.WriteLine("call");
            _pbx.StandardInput.Flush();
        }

        internal static Process Start(string program, string arguments, string eventLog)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            if (eventLog != null) info.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = eventLog.Substring(eventLog.IndexOf('=') + 1);
            Process process = Process.Start(info);
            process.OutputDataReceived += delegate { };
            process.BeginOutputReadLine();
            return process;
        }

        internal static string Run(string program, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        public void Dispose()
        {
            try { Process.GetProcessById(int.Parse(File.ReadAllText(_analyserPid).Trim())).Kill(); } catch (Exception) { }
            foreach (Process process in new[] { _pbx, _realTime })
                try { if (!process.HasExited) { process.Kill(); process.WaitForExit(5000); } } catch (Exception) { }
            try { Directory.Delete(_directory, true); } catch (Exception) { }
            DeleteRows(SwitchId);
        }
    }

    public class LiveTests : IClassFixture<LiveFixture>
    {
        private readonly LiveFixture _live;

        public LiveTests(LiveFixture live)
        {
            _live = live;
        }

        private SwitchUnit Switch()
        {
            return _live.RealTime.GetSwitchCache().FirstOrDefault(s => s.SwitchID == LiveFixture.SwitchId);
        }

        [Fact]
        public void TheStandInsSwitchExtensionsAndHuntGroupArriveAtTheRealTimeService()
        {
            // The DataAnalyser connects to the stand-in and names the switch as the PBX does.
            Assert.True(EngineFixture.WaitUntil(() => Switch().Name == "PBX-STANDIN", 120), "switch: " + Switch()?.Name);
            // Hunt-group members are agents (AddAgent), the group is an agent group (AddHG).
            Assert.True(EngineFixture.WaitUntil(() => _live.RealTime.GetAgentCache(LiveFixture.SwitchId).Count(a => a.ShortName == "Alice" || a.ShortName == "Bob") == 2, 60),
                "agents: " + string.Join(",", _live.RealTime.GetAgentCache(LiveFixture.SwitchId).Select(a => a.AgentID + ":" + a.ShortName)));
            Assert.True(EngineFixture.WaitUntil(() => _live.RealTime.GetHuntGroupCache(LiveFixture.SwitchId).Any(h => h.Name == "Sales"), 60),
                "hunt groups: " + string.Join(",", _live.RealTime.GetHuntGroupCache(LiveFixture.SwitchId).Select(h => h.HGID + ":" + h.Name)));
            // Carol is no agent on the stand-in.
            Assert.DoesNotContain(_live.RealTime.GetAgentCache(LiveFixture.SwitchId), a => a.ShortName == "Carol");
        }

        private long CallListsQueued()
        {
            // The service's own queue counters: "CallList EnQueued = n ..." counts AddCall and UpdateCall.
            string counters = _live.RealTime.GetQueueManagementCounters(false);
            return long.Parse(System.Text.RegularExpressions.Regex.Match(counters, @"CallList EnQueued = (\d+)").Groups[1].Value);
        }

        [Fact]
        public void APlayedCallArrivesAtTheRealTimeServiceAsAddCallAndUpdateCall()
        {
            Assert.True(EngineFixture.WaitUntil(() => _live.RealTime.GetHuntGroupCache(LiveFixture.SwitchId).Any(h => h.Name == "Sales")
                && _live.RealTime.GetAgentCache(LiveFixture.SwitchId).Any(a => a.Username == "Alice"), 180), "the stand-in's system did not arrive");
            long queued = CallListsQueued();
            int sales = _live.RealTime.GetHuntGroupCache(LiveFixture.SwitchId).First(h => h.Name == "Sales").HGID;
            // Sales' answered (2) and calls waiting (13) for incoming calls: the call comes in on the stand-in's trunk.
            List<StatRequest> stats = new List<StatRequest>();
            foreach (short statId in new short[] { 2, 13 })
                stats.Add(new StatRequest { StatId = statId, StatGroupId = StatGroup.Huntgroup, CallType = CallStatType.Incoming, TargetId = sales });
            _live.RealTime.RequestStats(stats);
            _live.PlayCall();
            // The trunk call queued on Sales and ringing Alice is added (the service stores it), its clearing updates it.
            Assert.True(EngineFixture.WaitUntil(() => LiveFixture.Sql("SELECT count(*) FROM tblCallList WHERE SwitchID = :sw AND CLI = '01234567890' AND NumberDialled = '300';") == "1", 60),
                "no call stored; counters: " + _live.RealTime.GetQueueManagementCounters(true));
            Assert.True(EngineFixture.WaitUntil(() => CallListsQueued() >= queued + 2, 60), _live.RealTime.GetQueueManagementCounters(true));
            // The hunt group's statistics count it: answered once Alice takes it, no longer waiting.
            string seen = "";
            Func<int, bool> answered = calls => EngineFixture.WaitUntil(() =>
            {
                List<StatResult> results = _live.RealTime.RequestStats(stats);
                seen = string.Join(",", results.Select(r => r.StatID + "=" + r.StatValue));
                return results.Any(r => r.StatID == 2 && r.StatValue == calls) && results.Any(r => r.StatID == 13 && r.StatValue == 0);
            }, 60);
            Assert.True(answered(1), "Sales statistics: " + seen);
            // Once cleared, the call updates its own row and stores its ends: it shows once in the historical Call
            // Details report, on Sales, answered by Alice, queued two steps of 2 s and talking one, within a second.
            string stored = "";
            Assert.True(EngineFixture.WaitUntil(() => (stored = LiveFixture.Sql("SELECT count(*), count(c.DestroyDate), (SELECT string_agg(" +
                "concat_ws(':', r.\"AgentName\", r.\"QueueSeconds\", r.\"TalkSeconds\"), ',') FROM spCallDetailReport('HuntGroup', 'Sales', " +
                "'Answered', true, true, true, localtimestamp - interval '1 hour', localtimestamp, '', '', NULL) r " +
                "WHERE r.\"CallListID\" = min(c.CallListID)) FROM tblCallList c WHERE c.SwitchID = :sw;")).StartsWith("1|1|Alice:"), 60), "stored: " + stored);
            string[] seconds = stored.Split(':');
            Assert.InRange(int.Parse(seconds[1]), 3, 5);
            Assert.InRange(int.Parse(seconds[2]), 1, 3);
            // A second call on the same connection is answered too, not cleared by the connector while it rings.
            _live.PlayCall();
            Assert.True(answered(2), "Sales statistics after a second call: " + seen);
        }

        [Fact]
        public void ACallAnsweredByAliceMovesSalesTalkInBoundByTheTalkPlayed()
        {
            Assert.True(EngineFixture.WaitUntil(() => _live.RealTime.GetHuntGroupCache(LiveFixture.SwitchId).Any(h => h.Name == "Sales")
                && _live.RealTime.GetAgentCache(LiveFixture.SwitchId).Any(a => a.Username == "Alice"), 180), "the stand-in's system did not arrive");
            int sales = _live.RealTime.GetHuntGroupCache(LiveFixture.SwitchId).First(h => h.Name == "Sales").HGID;
            // Talk_InBound (38) of Sales for incoming calls; Alice talks one step of the stand-in (2 s).
            List<StatRequest> talk = new List<StatRequest> { new StatRequest { StatId = 38, StatGroupId = StatGroup.Huntgroup, CallType = CallStatType.Incoming, TargetId = sales } };
            // Read once the value has settled: the talk is counted when a call ends (an earlier test's call may still be on).
            Func<float> settled = () =>
            {
                float value;
                do { value = _live.RealTime.RequestStats(talk).Single().StatValue; System.Threading.Thread.Sleep(5000); }
                while (_live.RealTime.RequestStats(talk).Single().StatValue != value);
                return value;
            };
            float before = settled();
            _live.PlayCall();
            EngineFixture.WaitUntil(() => _live.RealTime.RequestStats(talk).Single().StatValue > before, 60);
            float after = settled();
            Assert.InRange(after - before, 1f, 3f);
        }
    }
}
