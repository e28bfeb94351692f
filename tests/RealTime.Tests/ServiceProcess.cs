/*
 * Runs the statistics service as a child process under Mono and hands tests a client channel to
 * it. The constructor starts the program with its service and management addresses. It then keeps
 * calling GetServerTimeReference, replacing Client after each failure, until the service answers,
 * so a new instance is returned only once the service is ready. Dispose aborts the channel factory
 * and kills the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.Threading;
using System.Xml;
using Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface;

namespace RealTime.Tests
{
    /// <summary>
    /// Starts the real-time statistics service program on a port of this area (9300-9399) and gives a
    /// channel to it, made as its clients make theirs (BasicHttp, the rebuilt contract).
    /// </summary>
    public sealed class ServiceProcess : IDisposable
    {
        private readonly Process _process;
        private readonly ChannelFactory<IRealTimeStatServiceInterface> _factory;

        // Mono's listener closes a kept-alive connection after 15 s idle; the client lets its own go first.
        static ServiceProcess()
        {
            ServicePointManager.MaxServicePointIdleTime = 10000;
        }

        public ServiceProcess(int port)
        {
            BaseAddress = "http://localhost:" + port + "/";
            ServiceAddress = BaseAddress + "GaldeviaSbccRTSvc/Service";
            // The exe is looked for in the program's bin folder below the directory that holds
            // Galdevia.sln.
            string exe = Path.Combine(FindRoot(), "Galdevia.Sbcc.RealTimeStatsDataService", "bin", "Galdevia.Sbcc.RealTimeStatsDataService.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" /address:" + ServiceAddress
                + " /management:" + BaseAddress + "GaldeviaSbccRTSvc/Management");
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            // Lets Mono match file paths case-insensitively and with either path separator.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            _process = Process.Start(start);
            // The output is read in the background and dropped, so the child does not block on a
            // full output pipe.
            _process.OutputDataReceived += (sender, e) => { };
            _process.BeginOutputReadLine();

            BasicHttpBinding binding = new BasicHttpBinding();
            // Raised limits stop large replies from being refused under the default size and
            // reader quotas.
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
            _factory = new ChannelFactory<IRealTimeStatServiceInterface>(binding, new EndpointAddress(ServiceAddress));
            Client = _factory.CreateChannel();

            DateTime deadline = DateTime.Now.AddSeconds(60);
            while (true)
            {
                try
                {
                    Client.GetServerTimeReference();
                    break;
                }
                catch (Exception)
                {
                    // Gives up after 60 seconds, or at once if the process has already exited;
                    // otherwise it tries again every 500 ms.
                    if (DateTime.Now > deadline || _process.HasExited) throw new InvalidOperationException("The service did not start on " + ServiceAddress);
                    Thread.Sleep(500);
                    // A fresh channel is made for each try, because a channel that failed may be
                    // faulted and unusable.
                    Client = _factory.CreateChannel();
                }
            }
        }

        public string BaseAddress { get; private set; }
        public string ServiceAddress { get; private set; }
        public IRealTimeStatServiceInterface Client { get; private set; }

        private static string FindRoot()
        {
            // Walks up from the test's base directory to the first folder that contains
            // Galdevia.sln.
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Galdevia.sln"))) dir = dir.Parent;
            if (dir == null) throw new InvalidOperationException("Galdevia.sln not found above " + AppDomain.CurrentDomain.BaseDirectory);
            return dir.FullName;
        }

        public void Dispose()
        {
            // Errors while aborting are ignored, so the process is still killed.
            try { _factory.Abort(); } catch (Exception) { }
            try
            {
                // HasExited or Kill throws InvalidOperationException when the process is already
                // gone; the catch below ignores that case.
                if (!_process.HasExited)
                {
                    _process.Kill();
                    _process.WaitForExit();
                }
            }
            catch (InvalidOperationException) { }
            _process.Dispose();
        }
    }
}
