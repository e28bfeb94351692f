using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text.RegularExpressions;
using Galdevia.Sbcc.Licences;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface;
using Xunit;

namespace Engine.Tests
{
    /// <summary>
    /// A switch added through the DataAnalyser and stored by the real-time service, its phone-system log-on stored
    /// with it, connected again after the service and the DataAnalyser restart. Both programs from their starts as in LiveTests (real-time service 9430; the
    /// DataAnalyser /app from a copy of its folder, management 9431, licence 9432, WhoIs2Port 9433), the PBX
    /// stand-in's status interface on 127.0.0.1:50808.
    /// </summary>
    public class RestartTests
    {
        private const int RealTimePort = 9430, ManagementPort = 9431, LicencePort = 9432, WhoIsPort = 9433;

        [Fact]
        public void AfterARestartTheDataAnalyserLogsInWithTheStoredLogOnAndAPlayedCallIsCounted()
        {
            using (TcpClient probe = new TcpClient())
            {
                bool busy = true;
                try { probe.Connect("127.0.0.1", 50808); } catch (SocketException) { busy = false; }
                Assert.False(busy, "port 50808 is in use: stop the PBX stand-in running there");
            }
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Galdevia.sln"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            string directory = Path.Combine(Path.GetTempPath(), "engine-restart-" + Guid.NewGuid().ToString("N"));
            string bin = Path.Combine(directory, "DataAnalyser");
            Directory.CreateDirectory(bin);
            string eventLog = LiveFixture.Run("bash", "\"" + Path.Combine(root, "scripts", "eventlog.sh") + "\" \"" + Path.Combine(directory, "eventlog") + "\"").Trim();
            foreach (string file in Directory.GetFiles(Path.Combine(root, "046_Galdevia", "bin")))
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
            File.WriteAllText(Path.Combine(bin, "UserOptions.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><ConfigurationSettings>" +
                "<DataSourceType>RTCE3</DataSourceType><DataSource>localhost</DataSource><Catalogue>" + RealTimePort + "</Catalogue>" +
                "<ServiceName>GaldeviaSbccRTSvc/Service</ServiceName><LicenceServicePort>" + LicencePort + "</LicenceServicePort>" +
                "<ManagementServicePort>" + ManagementPort + "</ManagementServicePort><AllowWhoIs2>true</AllowWhoIs2></ConfigurationSettings>");
            string config = Path.Combine(bin, "Galdevia.Sbcc.DataAnalyser.exe.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("\"WhoIs2Port\" value=\"50794\"", "\"WhoIs2Port\" value=\"" + WhoIsPort + "\""));
            string analyserPid = Path.Combine(directory, "analyser.pid");
            string rtBase = "http://localhost:" + RealTimePort + "/GaldeviaSbccRTSvc/";
            IRealTimeStatServiceInterface realTime = ChannelFactory<IRealTimeStatServiceInterface>.CreateChannel(
                new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, new EndpointAddress(rtBase + "Service"));
            List<Process> started = new List<Process>();
            int switchId = -1;
            try
            {
                Process pbx = LiveFixture.Start("mono", "\"" + Path.Combine(root, "stubs", "PbxStandIn", "bin", "PbxStandIn.exe") + "\" /port:50804 /user:sbcc /password:sbcc /whois:" + WhoIsPort, null);
                started.Add(pbx);
                for (int run = 0; run < 2; run++)
                {
                    Process service = LiveFixture.Start("mono", "\"" + Path.Combine(root, "078_GaldeviaSbccRealTimeStatsDataSer", "bin", "Galdevia.Sbcc.RealTimeStatsDataService.exe") +
                        "\" /address:" + rtBase + "Service /management:" + rtBase + "Management", eventLog);
                    started.Add(service);
                    Assert.True(EngineFixture.WaitUntil(() => realTime.GetCacheStatus().currentCacheStatus == CacheStatus.CacheInitiated, 90), "the real-time service did not start");
                    started.Add(LiveFixture.Start("xvfb-run", "-a bash -c 'echo $$ > \"" + analyserPid + "\"; cd \"" + bin + "\"; exec mono Galdevia.Sbcc.DataAnalyser.exe /app'", eventLog));
                    if (run == 0)
                    {
                        // Added as README adds it: the licence service's PerformSwitchMaintenanceTask. The DataAnalyser logs in,
                        // and the real-time service stores the switch it found (077 sends it without its log-on).
                        ISbccLicenceContract licence = ChannelFactory<ISbccLicenceContract>.CreateChannel(new BasicHttpBinding(),
                            new EndpointAddress("http://localhost:" + LicencePort + "/DataAnalyserService/LicenceService"));
                        SwitchMaintenanceRequest request = new SwitchMaintenanceRequest { ExistingSwitchDetails =
                            new SwitchConnectionDetails { switchID = -1, ipAddress = "127.0.0.1", serviceName = "sbcc", servicePassword = "sbcc" } };
                        Assert.True(EngineFixture.WaitUntil(() =>
                        {
                            try { return licence.PerformSwitchMaintenanceTask(SwitchMaintenanceTaskType.AddSwitch, request) != SwitchMaintenanceStatus.DataAnalyserUnavailable; }
                            catch (Exception) { return false; }
                        }, 120), "the DataAnalyser took no switch");
                        Assert.True(EngineFixture.WaitUntil(() => (switchId = realTime.GetSwitchCache().Where(s => s.Name == "PBX-STANDIN" && s.IP == "127.0.0.1")
                            .Select(s => s.SwitchID).FirstOrDefault()) > 0, 180), "the switch was not stored");
                        // Its log-on, stored as the web client's switch page stores it (management service, switch Active).
                        LiveFixture.Sql("SELECT spUpdateSwitchWithPendingStatus(" + switchId + ", '127.0.0.1', 'sbcc', 'sbcc', 0, 0, false, NULL);");
                    }
                    // Logged in, the DataAnalyser sends this service the agents' activities, and their agents and hunt group.
                    Assert.True(EngineFixture.WaitUntil(() => long.Parse(Regex.Match(realTime.GetQueueManagementCounters(false), @"Activities EnQueued = (\d+)").Groups[1].Value) > 0, 180),
                        "run " + run + ": the DataAnalyser did not log in to the switch");
                    Assert.True(EngineFixture.WaitUntil(() => realTime.GetHuntGroupCache(switchId).Any(h => h.Name == "Sales")
                        && realTime.GetAgentCache(switchId).Any(a => a.Username == "Alice" || a.ShortName == "Alice"), 120), "run " + run + ": the stand-in's system did not arrive");
                    if (run == 1)
                    {
                        int sales = realTime.GetHuntGroupCache(switchId).First(h => h.Name == "Sales").HGID;
                        List<StatRequest> answered = new List<StatRequest> { new StatRequest { StatId = 2, StatGroupId = StatGroup.Huntgroup, CallType = CallStatType.Incoming, TargetId = sales } };
                        realTime.RequestStats(answered);
                        pbx.StandardInput.WriteLine("call");
                        pbx.StandardInput.Flush();
                        Assert.True(EngineFixture.WaitUntil(() => realTime.RequestStats(answered).Any(r => r.StatID == 2 && r.StatValue == 1), 90), "the played call was not counted");
                    }
                    try { Process.GetProcessById(int.Parse(File.ReadAllText(analyserPid).Trim())).Kill(); } catch (Exception) { }
                    service.Kill();
                    service.WaitForExit(10000);
                }
            }
            finally
            {
                try { Process.GetProcessById(int.Parse(File.ReadAllText(analyserPid).Trim())).Kill(); } catch (Exception) { }
                foreach (Process process in started)
                    try { if (!process.HasExited) { process.Kill(); process.WaitForExit(5000); } } catch (Exception) { }
                try { Directory.Delete(directory, true); } catch (Exception) { }
                LiveFixture.Sql(("DELETE FROM tblAgentHGBridge WHERE HGID IN (SELECT HGID FROM tblHuntGroup WHERE SwitchID = {0});" +
                    "DELETE FROM tblHuntGroup WHERE SwitchID = {0}; DELETE FROM tblUser WHERE SwitchID = {0};" +
                    "DELETE FROM tblCallEnd WHERE SwitchID = {0}; DELETE FROM tblCallList WHERE SwitchID = {0}; DELETE FROM tblSwitch WHERE SwitchID = {0};").Replace("{0}", switchId.ToString()));
            }
        }
    }
}
