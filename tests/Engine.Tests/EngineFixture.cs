/*
 * Starts the real-time statistics service as a child mono process and the DataAnalyser service in
 * this process, and stops both when xUnit disposes the fixture. The constructor's order matters:
 * the real-time port must be open and its cache initiated before the analyser starts, and
 * UserOptions.xml must be in the temporary directory before Method is given that directory.
 * WaitUntil is the polling helper every engine test uses, and Channel builds clients for the
 * analyser's own endpoints.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using Galdevia.Sbcc.DataAnalyser;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface;

// The fixtures start the real-time service and DataAnalysers on one database: one test class at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Engine.Tests
{
    /// <summary>
    /// Starts the real-time statistics service program (port 9401) and the DataAnalyser service
    /// in this process, as its start does (OnStart through Method), with a UserOptions.xml that
    /// points it at that service and puts its management and licence services on 9402 and 9403.
    /// </summary>
    public sealed class EngineFixture : IDisposable
    {
        /// <summary>
        /// These fixed ports appear both in the real-time command line and in UserOptions.xml, so
        /// only one fixture can hold them at a time.
        /// </summary>
        public const int RealTimePort = 9401;
        public const int ManagementPort = 9402;
        public const int LicencePort = 9403;

        private readonly Process _realTime;
        public readonly DataAnalyserService Service;
        public readonly string Directory;

        public EngineFixture()
        {
            string root = FindRoot();
            string exe = Path.Combine(root, "Galdevia.Sbcc.RealTimeStatsDataService", "bin", "Galdevia.Sbcc.RealTimeStatsDataService.exe");
            string rtBase = "http://localhost:" + RealTimePort + "/GaldeviaSbccRTSvc/";
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" /address:" + rtBase + "Service /management:" + rtBase + "Management");
            start.UseShellExecute = false;
            // Output is redirected and read asynchronously by BeginOutputReadLine, so the child's
            // output pipe is kept drained and cannot fill up and block the child.
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            _realTime = Process.Start(start);
            _realTime.BeginOutputReadLine();
            WaitForPort(RealTimePort);
            // The port opens before the service has loaded its cache: the DataAnalyser starts once it has.
            IRealTimeStatServiceInterface realTime = ChannelFactory<IRealTimeStatServiceInterface>.CreateChannel(new BasicHttpBinding(),
                new EndpointAddress(rtBase + "Service"));
            WaitUntil(() => realTime.GetCacheStatus().currentCacheStatus == CacheStatus.CacheInitiated, 60);

            // A unique directory per fixture keeps its config and the files tests write apart from
            // other runs; Dispose deletes it.
            Directory = Path.Combine(Path.GetTempPath(), "engine-tests-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(Directory);
            // Catalogue carries the real-time port and ServiceName its path, which together point
            // the analyser at the child service started above.
            File.WriteAllText(Path.Combine(Directory, "UserOptions.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><ConfigurationSettings>" +
                "<DataSourceType>RTCE3</DataSourceType><DataSource>localhost</DataSource><Catalogue>" + RealTimePort + "</Catalogue>" +
                "<ServiceName>GaldeviaSbccRTSvc/Service</ServiceName><LicenceServicePort>" + LicencePort + "</LicenceServicePort>" +
                "<ManagementServicePort>" + ManagementPort + "</ManagementServicePort><AllowWhoIs2>false</AllowWhoIs2>" +
                "</ConfigurationSettings>");

            Service = new DataAnalyserService(new string[0]);
            Service.Method(Directory);
        }

        /// <summary>The analyser thread that OnStart created.</summary>
        public DataAnalyserThread AnalyserThread
        {
            // The private field is read by reflection on every access, so the property returns
            // whatever thread the service holds at that moment.
            get { return (DataAnalyserThread)typeof(DataAnalyserService).GetField("_analyserThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Service); }
        }

        public static T Channel<T>(int port, string name)
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            // The receive limit is raised to int.MaxValue so that large replies are not rejected
            // by the binding's default size limit.
            binding.MaxReceivedMessageSize = int.MaxValue;
            return ChannelFactory<T>.CreateChannel(binding, new EndpointAddress("http://localhost:" + port + "/DataAnalyserService/" + name));
        }

        /// <summary>
        /// Polls every half second until condition returns true or the deadline passes; an
        /// exception from condition counts as not yet, which covers services that still refuse
        /// connections. Example: seconds = 60 gives about 120 tries before false is returned.
        /// </summary>
        public static bool WaitUntil(Func<bool> condition, int seconds)
        {
            DateTime deadline = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < deadline)
            {
                try { if (condition()) return true; } catch (Exception) { }
                Thread.Sleep(500);
            }
            return false;
        }

        private static void WaitForPort(int port)
        {
            // Connect throws while nothing listens on the port, and WaitUntil treats that as
            // false.
            bool up = WaitUntil(() => { using (var c = new System.Net.Sockets.TcpClient()) { c.Connect("localhost", port); return true; } }, 60);
            if (!up) throw new InvalidOperationException("The real-time service did not start on " + port);
        }

        internal static string FindRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Galdevia.sln"))) dir = dir.Parent;
            if (dir == null) throw new InvalidOperationException("Galdevia.sln not found above " + AppDomain.CurrentDomain.BaseDirectory);
            return dir.FullName;
        }

        public void Dispose()
        {
            // Each step is wrapped on its own, so a failure stopping the service still lets the
            // child process be killed and the directory removed.
            try { Service.Stop(); } catch (Exception) { }
            try { if (!_realTime.HasExited) { _realTime.Kill(); _realTime.WaitForExit(5000); } } catch (Exception) { }
            try { System.IO.Directory.Delete(Directory, true); } catch (Exception) { }
        }
    }
}
