/*
 * Runs a WCF service over basic HTTP as a long-lived desktop process. Main applies optional
 * logging settings, starts an optional one-shot recycle timer and an optional repeating collection
 * timer, then builds a ServiceHost around one DashboardHelperService instance with raised size and
 * concurrency limits and opens it. The main thread then blocks on a shared AutoResetEvent. When
 * the recycle timer fires, its handler launches a fresh copy of the executable and sets that
 * event, so Main stops the timers and closes the host. Startup failures inside the try are written
 * to the trace log and the event log, and shown in a message box.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Xml;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.DashboardHelper;

namespace SBCCDashboardHelper
{
    /// <summary>
    /// Main owns the whole startup and shutdown sequence, and the only state it shares with the
    /// other methods is the shutdown event.
    /// </summary>
    internal static class Program
    {
        #region Constants        

        /// <summary>
        /// Default used when RecycleIntervalMs is absent; 3600000 ms is 60 × 60 × 1000, one hour. A
        /// configured value of 0 or less turns recycling off.
        /// </summary>
        private const int RECYCLE_INTERVAL_MS = 3600000; // 1 hour in milliseconds
        /// <summary>
        /// With this default of 0, no collection timer is created unless GarbageCollectIntervalMs
        /// gives a positive value.
        /// </summary>
        private const int GARBAGE_INTERVAL_MS = 0;       // disabled

        #endregion Constants

        #region Member Variables

        /// <summary>
        /// Shared by Main, RecycleTimer_Elapsed and the service instance. It is auto-reset, so one
        /// Set releases the single WaitOne in Main.
        /// </summary>
        private static AutoResetEvent m_shutdownEvent;

        #endregion Member Variables

        [STAThread]
        static void Main()
        {
            // Subscribed first so that later failures on any thread get logged; the handler only
            // logs and does not stop the runtime from ending the process.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // Created before any timer starts, so RecycleTimer_Elapsed always finds it non-null.
            m_shutdownEvent = new AutoResetEvent(false);

            // Set the logging configuration manager based on the app.config settings.
            if (ConfigurationManager.AppSettings["DiagnosticEnabled"] != null)
            {
                // Boolean.Parse accepts only "true" or "false", ignoring case. These parses run
                // outside the try below, so other text throws up to the unhandled-exception
                // handler.
                LoggingManager.Instance.EnableTracing = Boolean.Parse(ConfigurationManager.AppSettings["DiagnosticEnabled"]);
            }
            if (ConfigurationManager.AppSettings["DiagnosticCategory"] != null)
            {
                LoggingManager.Instance.TraceSourceCategoryKey = ConfigurationManager.AppSettings["DiagnosticCategory"];
            }
            if (ConfigurationManager.AppSettings["DiagnosticDebugBreakWarningError"] != null)
            {
                LoggingManager.Instance.DebugBreakWarningError = Boolean.Parse(ConfigurationManager.AppSettings["DiagnosticDebugBreakWarningError"]);
            }
            if (ConfigurationManager.AppSettings["DiagnosticDebugBreakErrorOnly"] != null)
            {
                LoggingManager.Instance.DebugBreakErrorOnly = Boolean.Parse(ConfigurationManager.AppSettings["DiagnosticDebugBreakErrorOnly"]);
            }

            // Every step from here, including setting parses and host Open, reports its failure
            // through the catch block, after which Main returns and the process exits.
            try
            {                
                // Nicely recycle after a given interval
                System.Timers.Timer recycleTimer = null;
                int recycleIntervalInMs = RECYCLE_INTERVAL_MS;
                if (ConfigurationManager.AppSettings["RecycleIntervalMs"] != null)
                {
                    // Int32.Parse throws on non-numeric text, and the catch below handles that.
                    recycleIntervalInMs = Int32.Parse(ConfigurationManager.AppSettings["RecycleIntervalMs"]);
                }
                if (recycleIntervalInMs > 0)
                {
                    recycleTimer = new System.Timers.Timer();
                    recycleTimer.Elapsed += new System.Timers.ElapsedEventHandler(RecycleTimer_Elapsed);
                    recycleTimer.Interval = recycleIntervalInMs;
                    // Fires only once, because a recycle replaces the whole process instead of
                    // rearming the timer.
                    recycleTimer.AutoReset = false;
                    recycleTimer.Start();
                }

                // Call normal garbage collection since we are not auto GC
                System.Timers.Timer cleanTimer = null;
                int garbageIntervalInMs = GARBAGE_INTERVAL_MS;
                if (ConfigurationManager.AppSettings["GarbageCollectIntervalMs"] != null)
                {
                    garbageIntervalInMs = Int32.Parse(ConfigurationManager.AppSettings["GarbageCollectIntervalMs"]);
                }
                if (garbageIntervalInMs > 0)
                {
                    cleanTimer = new System.Timers.Timer();
                    cleanTimer.Elapsed += new System.Timers.ElapsedEventHandler(CleanTimer_Elapsed);
                    cleanTimer.Interval = garbageIntervalInMs;
                    // Repeats every interval until the timer is disposed during shutdown.
                    cleanTimer.AutoReset = true;
                    cleanTimer.Start();
                }

                // Add a little delay for the system to settle down before major activity                
                Thread.Sleep(5000);

                // Getting the configuration information for the hosting
                string bindingAddress = ConfigurationManager.AppSettings[DashboardHelperDefinitions.HTTPBindingAddressSettingName];
                string bindingPort = ConfigurationManager.AppSettings[DashboardHelperDefinitions.HTTPBindingPortNumberSettingName];
                string endPoint = "http://" + bindingAddress + ":" + bindingPort;

                // WCF requires a service type passed as an instance to be marked single-instance;
                // otherwise Open throws.
                DashboardHelperService dbhService = new DashboardHelperService(m_shutdownEvent);

                Uri baseAddress = new Uri(endPoint + "/GaldeviaSbccDBH");
                ServiceHost serviceHost = new ServiceHost(dbhService, baseAddress);
                // The metadata address is a sibling path, not under the base address.
                Uri mexAddress = new Uri(endPoint + "/GaldeviaSbccDBHMex");

                // Wired before Open so the Opening and Opened events are seen. Only Faulted and
                // UnknownMessageReceived do any work.
                serviceHost.Opening += serviceHost_Opening;
                serviceHost.Opened += serviceHost_Opened;
                serviceHost.Faulted += serviceHost_Faulted;
                serviceHost.UnknownMessageReceived += serviceHost_UnknownMessageReceived;
                serviceHost.Closing += serviceHost_Closing;
                serviceHost.Closed += serviceHost_Closed;

                // Create binding for the web service
                System.ServiceModel.BasicHttpBinding serviceBinding = new BasicHttpBinding();
                serviceBinding.Namespace = endPoint + "/GaldeviaSbccDBH/GaldeviaSbccDBHBinding";
                serviceBinding.Name = "GaldeviaSbccDBHBinding";
                serviceBinding.MaxReceivedMessageSize = Int32.MaxValue;
                // In buffered transfer mode MaxBufferSize must equal MaxReceivedMessageSize, so
                // both are set to Int32.MaxValue.
                serviceBinding.MaxBufferSize = Int32.MaxValue;
                serviceBinding.MaxBufferPoolSize = Int32.MaxValue;

                // Set contract max limits to avoid connection failure problems
                ServiceThrottlingBehavior throttle = serviceHost.Description.Behaviors.Find<ServiceThrottlingBehavior>();
                // Find returns null when configuration supplied no throttling behavior. Both
                // branches end with the same three limits.
                if (throttle != null)
                {
                    throttle.MaxConcurrentCalls = Int32.MaxValue;
                    throttle.MaxConcurrentInstances = Int32.MaxValue;
                    throttle.MaxConcurrentSessions = Int32.MaxValue;
                }
                else
                {
                    throttle = new ServiceThrottlingBehavior();
                    throttle.MaxConcurrentCalls = Int32.MaxValue;
                    throttle.MaxConcurrentInstances = Int32.MaxValue;
                    throttle.MaxConcurrentSessions = Int32.MaxValue;
                    serviceHost.Description.Behaviors.Add(throttle);
                }

                // Set the reading max limit so the returned dataset is not truncated
                XmlDictionaryReaderQuotas maxQuotaSize = XmlDictionaryReaderQuotas.Max;
                serviceBinding.ReaderQuotas = maxQuotaSize;

                // Add the service endpoint
                serviceHost.AddServiceEndpoint(typeof(IDashboardHelperServiceInterface).FullName, serviceBinding, "Service");
                
                // Add endpoint to enable meta data client stub proxy generation
                ServiceMetadataBehavior serviceBehavior = serviceHost.Description.Behaviors.Find<ServiceMetadataBehavior>();
                // When a metadata behavior already exists, only HTTP GET is switched on. The mex
                // endpoint over WSHttpBinding is added only when this code creates the behavior
                // itself.
                if (serviceBehavior != null)
                {
                    serviceBehavior.HttpGetEnabled = true;
                    serviceBehavior.HttpGetUrl = mexAddress;
                }
                else
                {
                    serviceBehavior = new ServiceMetadataBehavior();
                    serviceBehavior.HttpGetEnabled = true;
                    serviceBehavior.HttpGetUrl = mexAddress;
                    serviceHost.Description.Behaviors.Add(serviceBehavior);
                    serviceHost.AddServiceEndpoint(typeof(IMetadataExchange), new WSHttpBinding(), mexAddress);
                }

                ServiceDebugBehavior serviceDebug = serviceHost.Description.Behaviors.Find<ServiceDebugBehavior>();
                if (serviceDebug != null)
                {
                    // Clients then receive server exception details inside the faults they get
                    // back.
                    serviceDebug.IncludeExceptionDetailInFaults = true;
                }
                else
                {
                    serviceDebug = new ServiceDebugBehavior();
                    serviceDebug.IncludeExceptionDetailInFaults = true;
                    serviceHost.Description.Behaviors.Add(serviceDebug);
                }

                // Set the serialization max quota
                foreach (System.ServiceModel.Description.ServiceEndpoint point in serviceHost.Description.Endpoints)
                {
                    foreach (OperationDescription operation in point.Contract.Operations)
                    {
                        DataContractSerializerOperationBehavior serializerBehavior = operation.Behaviors.Find<DataContractSerializerOperationBehavior>();
                        if (serializerBehavior != null)
                        {
                            serializerBehavior.MaxItemsInObjectGraph = Int32.MaxValue;
                        }
                    }
                }

                // Open the host
                serviceHost.Open();
                
                // Blocks until the event is set, either by the recycle handler or by the service
                // instance that was given it.
                m_shutdownEvent.WaitOne();
                m_shutdownEvent.Close();
                m_shutdownEvent.Dispose();

                // The timers are stopped before the host closes, so no further elapsed callbacks
                // start during shutdown.
                if (recycleTimer != null)
                {
                    recycleTimer.Stop();
                    recycleTimer.Dispose();
                }

                if (cleanTimer != null)
                {
                    cleanTimer.Stop();
                    cleanTimer.Dispose();
                }

                // Close is graceful: it lets in-flight calls finish, up to the host's close
                // timeout.
                serviceHost.Close();
            }
            catch (Exception ex)
            {
                // The failure is recorded three ways: to the trace log, to the event log, and in a
                // blocking message box that keeps the process alive until someone dismisses it.
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                EventLogger.LogNonResource(EventLogger.EventLogSource.GaldeviaSbccDBH, EventLogEntryType.Error, ex.ToString());
                MessageBox.Show(ex.ToString(), "Galdevia IPOCCR - CCRDashboardHelper", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);

            }
        }

        /// <summary>
        /// Polls in 5-second steps while OperationContext.Current is non-null. It then starts a new
        /// process before signalling, so the replacement is already starting while this one shuts
        /// down.
        /// </summary>
        private static void RecycleTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Make sure no operations are underway
            while (System.ServiceModel.OperationContext.Current != null)
            {
                Thread.Sleep(5000);
            }

            // Relaunches the same executable with no command-line arguments.
            Process.Start(Application.ExecutablePath);

            if (m_shutdownEvent != null)
            {
                m_shutdownEvent.Set();
            }
        }

        /// <summary>
        /// Collect, run pending finalizers, then collect again so that objects released by those
        /// finalizers are reclaimed in the same tick.
        /// </summary>
        private static void CleanTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        #region Service Host Event Handlers

        private static void serviceHost_Closed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Logs only a fixed warning; the message itself is not recorded.
        /// </summary>
        private static void serviceHost_UnknownMessageReceived(object sender, System.ServiceModel.UnknownMessageReceivedEventArgs e)
        {
            EventLogger.LogNonResource(EventLogger.EventLogSource.GaldeviaSbccDBH, EventLogEntryType.Warning, "Unknown Message Received");
        }

        private static void serviceHost_Closing(object sender, EventArgs e)
        {
        }

        private static void serviceHost_Faulted(object sender, EventArgs e)
        {
            // Logging is the only reaction. The host is not recreated, and Main keeps waiting on
            // the shutdown event.
            EventLogger.LogNonResource(EventLogger.EventLogSource.GaldeviaSbccDBH, EventLogEntryType.Error, "Service Host has faulted");
        }

        private static void serviceHost_Opened(object sender, EventArgs e)
        {
        }

        private static void serviceHost_Opening(object sender, EventArgs e)
        {
        }

        #endregion Service Host Event Handlers

        #region Application Event Handlers

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Only logs the exception object's text to both logs.
            LoggingManager.Instance.AddEntry(TraceEventType.Critical, e.ExceptionObject.ToString());
            EventLogger.LogNonResource(EventLogger.EventLogSource.GaldeviaSbccDBH, EventLogEntryType.Error, e.ExceptionObject.ToString());
        }

        #endregion Application Event Handlers
    }
}
