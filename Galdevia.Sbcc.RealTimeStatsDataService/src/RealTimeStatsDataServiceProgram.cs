/*
 * Reads the two endpoint addresses from appSettings, lets command-line switches override them,
 * then starts the engine, the database monitor and two self-hosted WCF services. It then runs
 * until Enter is pressed or, with no console input, until the process is ended. Start creates the
 * engine first because both services are handed that same instance through
 * SetRealtimeEngineInstance. Stop, also reached through Dispose at the end of the using block in
 * Main, shuts down in reverse order: hosts first, then the monitor, then the engine, so no request
 * arrives at an engine that has already stopped.
 */
using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Xml;
using Galdevia.Sbcc.DatabaseMonitor;
using Galdevia.Sbcc.RealTimeManagement.RealTimeManagementInterface;
using Galdevia.Sbcc.RealTimeManagement.Service;
using Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface;
using Galdevia.Sbcc.RealTimeStatsEngine;

namespace Galdevia.Sbcc.RealTimeStatsDataService.Engine
{
    /// <summary>
    /// Start of the real-time statistics service: it starts the statistics engine and the database
    /// monitor, and self-hosts the statistics service (BasicHttp, with the cross domain policy at the
    /// root of its port) and the management service. Runs as a console program until Enter is pressed.
    /// Addresses come from the appSettings RealTimeStatServiceAddress and RealTimeManagementServiceAddress,
    /// or from the switches /address:url and /management:url.
    /// </summary>
    public sealed class RealTimeStatsDataServiceProgram : IDisposable
    {
        public const string DefaultServiceAddress = "http://localhost:8135/GaldeviaSbccRTSvc/Service";
        public const string DefaultManagementAddress = "http://localhost:8135/GaldeviaSbccRTSvc/Management";

        private RealTimeStatsEngineHost _engine;
        private DatabaseMonitorBusinessLogic _databaseMonitor;
        private ServiceHost _statServiceHost;
        private ServiceHost _managementServiceHost;

        public static int Main(string[] args)
        {
            // An absent or empty setting falls back to the default, so a blank appSettings value
            // never produces an empty address.
            string serviceAddress = Setting("RealTimeStatServiceAddress", DefaultServiceAddress);
            string managementAddress = Setting("RealTimeManagementServiceAddress", DefaultManagementAddress);
            foreach (string arg in args)
            {
                if (arg.StartsWith("/address:", StringComparison.OrdinalIgnoreCase)) serviceAddress = arg.Substring(9);
                else if (arg.StartsWith("/management:", StringComparison.OrdinalIgnoreCase)) managementAddress = arg.Substring(12);
            }

            // The using block makes Dispose call Stop even when Start throws partway, and Stop
            // skips any part that was never created.
            using (RealTimeStatsDataServiceProgram program = new RealTimeStatsDataServiceProgram())
            {
                program.Start(serviceAddress, managementAddress);
                Console.WriteLine("Real-time statistics service listening on " + serviceAddress);
                Console.WriteLine("Real-time management service listening on " + managementAddress);
                Console.WriteLine("Press Enter to stop.");
                // ReadLine returns null at end of input, as when standard input is redirected or
                // closed, so without this sleep the program would stop at once.
                if (Console.ReadLine() == null)
                {
                    // No console input (started in the background): run until the process is ended.
                    Thread.Sleep(Timeout.Infinite);
                }
            }
            return 0;
        }

        private static string Setting(string name, string defaultValue)
        {
            string value = ConfigurationManager.AppSettings[name];
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        public RealTimeStatsEngineHost Engine
        {
            get { return _engine; }
        }

        /// <summary>
        /// Starts the parts in dependency order: engine, database monitor, statistics host, then
        /// management host. If any step throws, the earlier parts stay running until Stop runs from
        /// Dispose.
        /// </summary>
        public void Start(string serviceAddress, string managementAddress)
        {
            _engine = new RealTimeStatsEngineHost();
            _engine.Start();

            _databaseMonitor = new DatabaseMonitorBusinessLogic();
            _databaseMonitor.StartMonitorThread();

            RealTimeStatService statService = new RealTimeStatService();
            statService.SetRealtimeEngineInstance(_engine);
            Uri serviceUri = new Uri(serviceAddress);
            // Passing an object rather than a type makes WCF serve every call to this host from
            // this one statService and its engine reference.
            _statServiceHost = new ServiceHost(statService, serviceUri);
            // An empty relative address places the SOAP endpoint at serviceUri itself.
            _statServiceHost.AddServiceEndpoint(typeof(IRealTimeStatServiceInterface), CreateBinding(), string.Empty);
            ServiceEndpoint policyEndpoint = _statServiceHost.AddServiceEndpoint(typeof(ICrossDomainPolicyRetriever),
                new WebHttpBinding(), new Uri(serviceUri, "/"));
            policyEndpoint.Behaviors.Add(new WebHttpBehavior());
            _statServiceHost.Open();

            RealTimeManagementService managementService = new RealTimeManagementService();
            managementService.SetRealtimeEngineInstance(_engine);
            _managementServiceHost = new ServiceHost(managementService, new Uri(managementAddress));
            _managementServiceHost.AddServiceEndpoint(typeof(IRealTimeManagementSvcInterface), CreateBinding(), string.Empty);
            _managementServiceHost.Open();
        }

        /// <summary>
        /// The same limits as the service's clients set on their side, so the large cache lists pass.
        /// </summary>
        private static BasicHttpBinding CreateBinding()
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            // Raising these limits to their maximum lifts the default 64 KB message cap, and
            // XmlDictionaryReaderQuotas.Max lifts the limits on string length, array length and
            // depth.
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferSize = int.MaxValue;
            binding.MaxBufferPoolSize = int.MaxValue;
            binding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
            return binding;
        }

        /// <summary>
        /// Each member is set to null after shutdown, so a second call, such as Dispose after an
        /// explicit Stop, does nothing.
        /// </summary>
        public void Stop()
        {
            CloseHost(_managementServiceHost);
            _managementServiceHost = null;
            CloseHost(_statServiceHost);
            _statServiceHost = null;
            if (_databaseMonitor != null)
            {
                _databaseMonitor.Dispose();
                _databaseMonitor = null;
            }
            if (_engine != null)
            {
                _engine.Stop();
                _engine = null;
            }
        }

        /// <summary>
        /// Close waits for calls in progress. If it throws, for example on a faulted host, Abort
        /// tears the host down at once, so Stop still goes on to the monitor and the engine.
        /// </summary>
        private static void CloseHost(ServiceHost host)
        {
            if (host == null) return;
            try
            {
                host.Close();
            }
            catch (Exception)
            {
                host.Abort();
            }
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
