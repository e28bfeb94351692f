/*
 * Hosts the data analyser as a Windows service. The constructors read command-line switches
 * (/offline, /port:n, /donotinitialise), settle a startup folder and start a one-minute
 * housekeeping timer that reloads settings when the executable's .config file changes. OnStart
 * builds a DataAnalyserThread, opens two WCF BasicHttp hosts on localhost (management and
 * licensing) that both wrap that thread, and then runs the thread's ThreadProc in the background.
 * Most public methods pass extension, hunt group, licence and switch actions and status queries to
 * the thread's current DataConnectorManager. They return false, empty lists, null or -1 when the
 * thread or manager is absent. OnStop tears everything down in order: the timer first, then the
 * hosts, then the thread.
 */
#region Using Directives
using System;
using System.IO;
using System.Net;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceProcess;
using System.Timers;
using System.Threading;
using System.Windows.Forms;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Connectors;
using Galdevia.Sbcc.Licences;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.Support;
using Galdevia.Sbcc.Sessions;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Encoders;
using System.Collections.ObjectModel;
#endregion

namespace Galdevia.Sbcc.DataAnalyser
{
    /// <summary>
    /// The main code performing the service functions
    /// </summary>
	[CLSCompliant(false)]
    public class DataAnalyserService : ServiceExecutable, IDataAnalyserService
    {

        /// <summary>
        /// Refer to IDataAnalyserService
        /// </summary>
        public static bool Offline
        {
            // Backed by the static _offline field, which only InitialiseDefaults sets to true,
            // when a command-line argument starts with /offline or -offline; nothing in this class
            // sets it back to false.
            get { return _offline; }
        }

        #region Private Datum

        public const string SERVICE_DISPLAY_NAME = "Galdevia IP OFFICE CUSTOMER CALL REPORTER Data Analyser Service";
        public const string SERVICE_DESCRIPTION = "The Galdevia IP OFFICE CUSTOMER CALL REPORTER Data Analyser Service enables connection services to networked switching devices";

        /// <summary>
        /// Only assigned to ExitCode in InitialiseDefaults; the hosts listen on ports taken from
        /// settings or from /port.
        /// </summary>
        public const int DEFAULT_WEB_SERVICE_PORT = 8127;
        public const string MANAGEMENT_SERVICE_NAME = "DataAnalyserMonitoringService";
        /// <summary>
        /// Final path segment of the licence URI built in OnStart, on the licence port from
        /// settings rather than the management port.
        /// </summary>
        public const string LICENCE_SERVICE_NAME = "LicenceService";

        /// <summary>
        /// Background thread running DataAnalyserThread.ThreadProc; OnStart creates it only when
        /// doNotInitialise is false, and OnStop aborts it and clears the field.
        /// </summary>
        private Thread m_serviceThread;
        /// <summary>
        /// Nearly every public method reaches settings and connectors through this; it is null
        /// before OnStart and after OnStop, which is why each caller checks it first.
        /// </summary>
        private DataAnalyserThread _analyserThread = null;

        /// <summary>
        /// Set by a /donotinitialise argument; OnStart still creates the analyser thread object and
        /// opens both web hosts, but never starts ThreadProc.
        /// </summary>
        private bool doNotInitialise = false;

        private ThreadStart _analyserThreadStart = null;
        private AutoResetEvent m_done = new AutoResetEvent(false);

        private ManualResetEvent m_running = new ManualResetEvent(true);

        /// <summary>
        /// Host returned by OpenHost for the licence contract; OnStop closes it and sets it to
        /// null.
        /// </summary>
        private ServiceHost _endpointLicenceReference = null;
        /// <summary>
        /// Host returned by OpenHost for the management contract; OnStop closes it before disposing
        /// the service object it dispatches to.
        /// </summary>
        private ServiceHost _endpointReference = null;

        /// <summary>
        /// Singleton behind the licence host; ModifySwitchFromDataAnalyser also calls it directly,
        /// so that method needs OnStart to have run.
        /// </summary>
        private LicencingService _webLicenceService = null;
        private DataAnalyserWebService _webManagementService = null;
        /// <summary>
        /// Built in OnStart and also passed into the analyser thread, so the thread knows where its
        /// own services listen.
        /// </summary>
        private Uri _webManagementAddress = null;
        private Uri _webLicenceAddress = null;
        private Uri _webManagementAddressMex = null;
        private Uri _webLicenceAddressMex = null;
        /// <summary>
        /// -1 means no /port argument. OnStart only uses values above zero. int.TryParse writes 0
        /// when parsing fails, so a bad /port value also leaves the settings port in use.
        /// </summary>
        private int _requestedPort = -1;
        /// <summary>
        /// Folder passed to the analyser thread and used to write restart.bat. InitialiseDefaults
        /// resolves it and Method(string) can replace it before OnStart.
        /// </summary>
        private string _startupPath = string.Empty;

        static TimeSpan _timeout = TimeSpan.FromMilliseconds(120000);

        private bool intimer = false;

        /// <summary>
        /// One-shot timer (AutoReset false). serviceHouseKeeping restarts it in its finally block,
        /// so two housekeeping passes never overlap.
        /// </summary>
        private System.Timers.Timer houseKeepingTimer = null;
        /// <summary>
        /// Last write time seen on the config file. MinValue means it has not been seen yet, so the
        /// first sighting is only recorded and does not trigger a reload.
        /// </summary>
        private DateTime _lastUpdateTime = DateTime.MinValue;

        /// <summary>
        /// Static reference to the most recently constructed instance, assigned in
        /// InitialiseDefaults.
        /// </summary>
        public static DataAnalyserService currentService = null;

        bool _disposed = false;

        /// <summary>
        /// Last pair-count line that GetMemory returned. It is shared by every caller and lets
        /// GetMemory leave out values that have not changed.
        /// </summary>
        private string _previousPairCount = string.Empty;

        #endregion

        #region Initialisation

        /// <summary>
        /// Create the Data Analyser Service
        /// </summary>
        public DataAnalyserService() : 
            base(DataAnalyserName.SERVICE_NAME)
		{
            // Raises the priority of the whole process, not just one thread, to AboveNormal as
            // soon as the object is built.
            Process.GetCurrentProcess().PriorityClass = System.Diagnostics.ProcessPriorityClass.AboveNormal;
			
			// This is for testing devices only, it is useful on occasion to have the console, rather than the 
			// service.
			if (!RunAsService)
			{
                // Runs only outside the service control manager. The modal box blocks construction
                // until someone dismisses it.
                MessageBox.Show("Start up...");
			}
			else
			{
			}

            // Both constructors end here, so all common setup lives in InitialiseDefaults; the
            // string[] constructor parses its own switches first.
            InitialiseDefaults();
		}

        private void Application_ThreadException(Object sender,
                                                ThreadExceptionEventArgs e) 
        {

            // Display a message to the user for the exception.
            MessageBox.Show(e.Exception.Message);
        }
        #region private void InitialiseDefaults()
        /// <summary>
        /// Called exactly once per instance from a constructor. It sets the static currentService
        /// and _offline, the startup folder, the service capabilities and the housekeeping timer.
        /// </summary>
        private void InitialiseDefaults()
        {
            // Sets the capability flags and ServiceName. CanPauseAndContinue and CanShutdown are
            // set again below with the same values.
            InitializeComponent();

            // The last instance constructed wins; an earlier instance's reference is overwritten.
            currentService = this;

            string[] cmdArgs = Environment.GetCommandLineArgs();
            // cmdArgs[0] is the executable path, so its folder is used. For example,
            // C:\App\svc.exe gives C:\App, kept only if that directory exists.
            if (cmdArgs.Length > 0)
            {
                string path = Path.GetDirectoryName(cmdArgs[0]);
                if (!string.IsNullOrEmpty(path))
                {
                    if ( Directory.Exists(path))
                    {
                        _startupPath = path;
                    }
                }
            }

            // Scans every argument, including the executable path itself. The match is a
            // case-insensitive prefix, so -OFFLINE and /offlineMode both turn offline on.
            foreach (string arg in cmdArgs)
            {
                if ((arg.StartsWith("/offline", StringComparison.InvariantCultureIgnoreCase)) ||
                    (arg.StartsWith("-offline", StringComparison.InvariantCultureIgnoreCase)))
                {
                    _offline = true;
                }
            }

            // Fallback order: the executable's folder, then Application.StartupPath, then the
            // current directory.
            if (string.IsNullOrEmpty(_startupPath))
            {
                if (!string.IsNullOrEmpty(Application.StartupPath))
                {
                    _startupPath = Application.StartupPath;
                }
                else
                {
                    _startupPath = Environment.CurrentDirectory;
                }
            }
            



            CanPauseAndContinue = true;
            CanShutdown = true;

            ServiceInstallerType = typeof(DataAnalyserServiceInstaller); 


			ExitCode = DEFAULT_WEB_SERVICE_PORT;

            houseKeepingTimer = new System.Timers.Timer();
            // 60000 ms. The first check runs one minute after construction, and each later check
            // runs one minute after the previous pass finishes.
            houseKeepingTimer.Interval = 60000;
            houseKeepingTimer.Elapsed += new ElapsedEventHandler(serviceHouseKeeping);
            houseKeepingTimer.AutoReset = false;
            houseKeepingTimer.Start();
        }
        #endregion

        #region private void serviceHouseKeeping(object sender, ElapsedEventArgs e)
        /// <summary>
        /// Raised on a thread-pool thread by System.Timers.Timer. It reloads the trace and analyser
        /// settings when the executable's .config file has a new write time.
        /// </summary>
        private void serviceHouseKeeping(object sender, ElapsedEventArgs e)
        {
            // OnStop sets the timer to null, so a callback that arrives after teardown does
            // nothing.
            if (houseKeepingTimer != null)
            {
                try
                {
                    // Stopped for the duration of the pass and restarted in finally, so a slow
                    // reload cannot overlap the next tick.
                    houseKeepingTimer.Stop();

                    string[] cmdArgs = Environment.GetCommandLineArgs();
                    string filename = string.Empty;
                    if (cmdArgs.Length > 0)
                    {
                        filename = cmdArgs[0];
                    }

                    // Probes <executable path>.config, for example C:\App\svc.exe.config. If the
                    // file is missing, nothing changes and no reload happens.
                    string configProbeFileName = filename + ".config";
                    bool reloadSettings = false;
                    if (File.Exists(configProbeFileName))
                    {
                        DateTime lastModifiedTime = File.GetLastWriteTime(configProbeFileName);
                        // Trace: the first pass sees T0 while the stored value is MinValue, so it
                        // only records T0. A later pass that sees T1, which differs from T0, sets
                        // reloadSettings and records T1.
                        if (!_lastUpdateTime.Equals(lastModifiedTime))
                        {
                            if (!_lastUpdateTime.Equals(DateTime.MinValue))
                            {
                                reloadSettings = true;
                            }

                            _lastUpdateTime = lastModifiedTime;
                        }
                    }

                    if (reloadSettings)
                    {
                        // The trace logger is refreshed before the analyser settings are reopened,
                        // so logging reflects the new file while the settings load.
                        TraceLogger.Refresh();
                        _analyserThread.CurrentSettings.ReopenSettings();
                    }

                    if (!intimer)
                    {
                        intimer = true;
                    }

                    intimer = false;
                }
                finally
                {
                    // Runs even if the reload throws, so checking continues every minute.
                    houseKeepingTimer.Start();
                }
            }
        }
        #endregion

        /// <parameter name="args">The array parameters supplied by the start calledited by system services</parameter>
		#region public DataAnalyserService(string[] args)
		public DataAnalyserService(string[] args) :
            base(DataAnalyserName.SERVICE_NAME)
		{
            // Parses this constructor's own arguments before InitialiseDefaults runs. Only /port:n
            // and /donotinitialise are recognised here; /offline is read from the process command
            // line.
            string[] paramValues;
			foreach (string val in args)
			{
				if (val.StartsWith("/port", true, System.Globalization.CultureInfo.InvariantCulture))
				{
					// Splitting on ':' turns "/port:9000" into ["/port","9000"] and stores 9000.
					// "/port" with no value leaves _requestedPort at -1.
					paramValues = val.Split(':');
					if (paramValues.Length > 1)
					{
						int.TryParse(paramValues[1], out _requestedPort);
					}
				}
                else if (val.StartsWith("/donotinitialise", true, System.Globalization.CultureInfo.InvariantCulture))
                {
                    // Prefix match, case-insensitive, like /port.
                    doNotInitialise = true;
                }
			}

            InitialiseDefaults(); 
		}
        #endregion
        #endregion

		#region void serviceHost_Faulted(object o, EventArgs e)
		/// <summary>
		/// Attached to both hosts by OpenHost. It records an Error event so loss of a host shows in
		/// the event log; the host is not reopened here.
		/// </summary>
		void serviceHost_Faulted(object o, EventArgs e)
		{
			// This is necessary in order to intercept the software to alert it to possible
			// partial or full loss of function.
			EventLogger.WriteToEventLog(0, 
				"Service Host has faulted", Environment.MachineName, 
				EventLogEntryType.Error, (int) 0, 
				EventLogCategory.ServiceNotStopped, 
				string.Empty);

		}

		/// <summary>
		/// Attached to both hosts by OpenHost. It only writes a Warning event, and the message is
		/// otherwise dropped.
		/// </summary>
		void serviceHost_UnknownMessageReceived(object sender, UnknownMessageReceivedEventArgs e)
		{
			// This is necessary in order to intercept the software to alert it to possible
			// partial or full loss of function.

			EventLogger.WriteToEventLog(0, 
				"Unknown Message Received", Environment.MachineName, 
				EventLogEntryType.Warning, (int) 0, 
				EventLogCategory.ServiceNotStopped, 
				string.Empty);
		}
		#endregion

		#region private void RequestAdditionalStartupTime()
		/// <summary>
		/// Asks the service control manager for one more second of start time. It is skipped
		/// outside the SCM, and any exception is logged so startup goes on.
		/// </summary>
		private void RequestAdditionalStartupTime()
		{
			try
			{
				if (RunAsService)
				{
					RequestAdditionalTime(1000);
				}
			}
			catch (Exception ex)
			{
				TraceLogger.LogException(ex);
			}
		}
		#endregion

        /// <summary>
        /// Returns the settings' string form, or an empty string before OnStart, after OnStop, or
        /// when no thread exists.
        /// </summary>
        public string RetrieveCurrentSettings()
        {
            if (_analyserThread != null)
            {
                return _analyserThread.CurrentSettings.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Ignored when there is no analyser thread; the XML is handed to the thread unchanged.
        /// </summary>
        public void ExtractSettingsFromXml(string installationParameters)
        {
            if (_analyserThread != null)
            {
                _analyserThread.ExtractSettingsFromXml(installationParameters);
            }
        }

		#region OnPowerEvent(PowerBroadcastStatus powerStatus)
		/// <summary>
		/// Define what happens to the service when power changes.  There are no formal requirements 
		/// for us to do anything here.
		/// </summary>
		protected override bool OnPowerEvent(PowerBroadcastStatus powerStatus)
		{
            // Do nothing!

            switch (powerStatus)
            {
                case PowerBroadcastStatus.BatteryLow:
                    break;
                case PowerBroadcastStatus.OemEvent:
                    break;
                case PowerBroadcastStatus.PowerStatusChange:
                    break;
                case PowerBroadcastStatus.QuerySuspend:
                    break;
                case PowerBroadcastStatus.QuerySuspendFailed:
                    break;
                case PowerBroadcastStatus.ResumeAutomatic:
                    break;
                case PowerBroadcastStatus.ResumeCritical:
                    break;
                case PowerBroadcastStatus.ResumeSuspend:
                    break;
                case PowerBroadcastStatus.Suspend:
                    break;
            }

			// Returning true accepts every power event, including QuerySuspend, so the service
			// never vetoes a suspend.
			return true;
		}
		#endregion

		#region protected override void OnSessionChange(SessionChangeDescription changeDescription)
		/// <summary>
		/// Session change events are enabled by InitializeComponent and then ignored here.
		/// </summary>
		protected override void OnSessionChange(SessionChangeDescription changeDescription)
		{
		}
		#endregion

        #region ~DataAnalyserService()
        /// <summary>
        /// The finalizer runs the full public Dispose path, which includes OnStop.
        /// </summary>
        ~DataAnalyserService()
        {
            Dispose();

        }
        #endregion

        #region public void Dispose()
        /// <summary>
		/// This method will free the memory used by this component
		/// </summary>
		public void Dispose()
		{
            if (!_disposed)
            {
                // OnStop runs first, so the timer, hosts and thread are gone before the base class
                // releases its own resources.
                OnStop();
                base.Dispose();
            }
        }
        #endregion

		/// <summary>
		/// Method to indicate that the service is to shut down
		/// </summary>
		protected override void OnShutdown()
		{
			// System shutdown uses the same teardown as a normal stop, including the possible
			// ReconnectionExceededException.
			OnStop();
		}

		#region public void Cleanup()
		/// <summary>
		/// Used to clean up operation during test.
		/// </summary>
		public void Cleanup()
		{
			// An attached debugger is the only sign used to tell test runs from real runs.
			bool runningInTestHarness = Debugger.IsAttached;
			
			// Stop the service
			OnStop();

			// Start another instance of the same thing
			if (runningInTestHarness)
			{
				// Testing only, should not be part of the shipped product
				StopApp();
			}
			else
			{
				// Outside the debugger, the service writes and launches a batch file that stops
				// and restarts it through the service control manager.
				RestartDataAnalyser();
			}
		}
		#endregion

        /// <summary>
        /// Instance accessor for the same static flag that the Offline property exposes.
        /// </summary>
        public bool OfflineMode()
        {
            return _offline;
        }

		#region protected override void OnStart(string[] args)
		/// <summary>
		/// Creates the analyser thread for this host, opens the management and licence services
		/// on the ports of UserOptions.xml (the management port can be given with /port:n) and
		/// starts the thread, which connects to the real-time service and the switches.
		/// </summary>
		protected override void OnStart(string[] args)
		{
			// Runs first so the service control manager grants extra time before the slow work of
			// building the thread and opening hosts.
			RequestAdditionalStartupTime();

			// The thread gets this service, the machine's current IP address and the startup
			// folder; its CurrentSettings supplies both ports used below.
			_analyserThread = new DataAnalyserThread(this, DNSHelper.ReturnCurrentIPAddress(), _startupPath);

			// Example: a settings port of 8127 with /port:9000 gives 9000; without /port, or with
			// /port:0, it stays 8127.
			int managementPort = _analyserThread.CurrentSettings.ManagementServicePort;
			if (_requestedPort > 0)
			{
				managementPort = _requestedPort;
			}
			// Both URIs use localhost and differ only in port and final segment.
			_webManagementAddress = new Uri(string.Format("http://localhost:{0}/DataAnalyserService/{1}", managementPort, MANAGEMENT_SERVICE_NAME));
			_webLicenceAddress = new Uri(string.Format("http://localhost:{0}/DataAnalyserService/{1}", _analyserThread.CurrentSettings.LicenceServicePort, LICENCE_SERVICE_NAME));
			// The addresses are given to the thread, and the licence URI is also stored as the
			// settings' LicenceCallBack, before either host opens.
			_analyserThread.ManagementServiceAddress = _webManagementAddress.ToString();
			_analyserThread.LicencingServiceAddress = _webLicenceAddress.ToString();
			_analyserThread.CurrentSettings.LicenceCallBack = _webLicenceAddress.ToString();

			_webManagementService = new DataAnalyserWebService(_analyserThread);
			// Both hosts open before the thread starts. If Open throws, OnStart ends before any
			// analyser thread runs.
			_endpointReference = OpenHost(_webManagementService, typeof(Galdevia.Sbcc.Management.ISbccManagementContract), _webManagementAddress);

			_webLicenceService = new LicencingService(_analyserThread);
			_endpointLicenceReference = OpenHost(_webLicenceService, typeof(ISbccLicenceContract), _webLicenceAddress);

			if (!doNotInitialise)
			{
				// IsBackground stops this thread from keeping the process alive once the service's
				// foreground work ends.
				_analyserThreadStart = new ThreadStart(_analyserThread.ThreadProc);
				m_serviceThread = new Thread(_analyserThreadStart);
				m_serviceThread.IsBackground = true;
				m_serviceThread.Start();
			}
		}

		/// <summary>
		/// Passing an instance to ServiceHost makes WCF send every call to that one object. The
		/// endpoint sits at the base address because the relative address is empty.
		/// </summary>
		private ServiceHost OpenHost(object singleton, Type contract, Uri address)
		{
			ServiceHost host = new ServiceHost(singleton, address);
			BasicHttpBinding binding = new BasicHttpBinding();
			// Lifts BasicHttpBinding's default 65536-byte receive limit to Int32.MaxValue so large
			// messages are accepted.
			binding.MaxReceivedMessageSize = Int32.MaxValue;
			host.AddServiceEndpoint(contract, binding, "");
			host.Faulted += new EventHandler(serviceHost_Faulted);
			// Handlers are attached before Open so faults during or after opening are logged.
			host.UnknownMessageReceived += new EventHandler<UnknownMessageReceivedEventArgs>(serviceHost_UnknownMessageReceived);
			host.Open();
			return host;
		}
		#endregion

		#region protected override void OnStop()
		/// <summary>
		/// This does the work of finishing the data and stopping the service.
		/// </summary>
		protected override void OnStop()
		{
            // Set when the thread reports too many reconnection attempts; checked only after all
            // teardown.
            bool recoveryFailure = false;

            // SBCCErrorIdentifiers.lastStoppingCategory is static. Once it is RequiredRestart,
            // later OnStop calls from Dispose, OnShutdown or Cleanup do not log the stop event
            // again.
            if (SBCCErrorIdentifiers.lastStoppingCategory != StoppingCategory.RequiredRestart)
            {
                EventLogger.WriteToEventLog(0, String.Format(SBCCErrorIdentifiers.SBCCErrorStringDataAnalyserStopped, Environment.MachineName), Environment.MachineName, EventLogEntryType.Error, SBCCErrorIdentifiers.SBCCErrorDataAnalyserStopped, EventLogCategory.RequiredRestart, string.Empty);
                SBCCErrorIdentifiers.lastStoppingCategory = StoppingCategory.RequiredRestart;
            }

            // The timer goes first so no housekeeping pass can reach an analyser thread that is
            // being disposed.
            if (houseKeepingTimer != null)
            {
                houseKeepingTimer.Stop();
                houseKeepingTimer.Elapsed -= new ElapsedEventHandler(serviceHouseKeeping);
                houseKeepingTimer.Dispose();
                houseKeepingTimer = null;
            }

            // Each host is closed before its service object is released, so no request is
            // dispatched into a disposed object.
            if (_webManagementService != null)
            {
                if (_endpointReference != null)
                {
                    _endpointReference.Close();
                    _endpointReference = null;
                }

                _webManagementService.Dispose();
                _webManagementService = null;
            }

            if (_webLicenceService != null)
            {
                if (_endpointLicenceReference != null)
                {
                    _endpointLicenceReference.Close();
                    _endpointLicenceReference = null;
                }

                // The licence service object is only dropped; unlike the management service, it is
                // not disposed.
                _webLicenceService = null;
            }

            if (_analyserThread != null)
            {
                // Read before Dispose, because the thread reference is cleared straight
                // afterwards.
                if (_analyserThread.ReconnectionExceeded)
                {
                    recoveryFailure = true;
                }

                // The terminating flag is set before Dispose, so ThreadProc can see it when it
                // next checks.
                _analyserThread.ThreadTerminating = true;
                _analyserThread.Dispose();
                _analyserThread = null;
            }

			// Indicate that the service thread is to stop
            _analyserThreadStart = null;

            if (m_serviceThread != null)
            {
                try
                {
                    // Forcibly ends ThreadProc; any exception from Abort is swallowed so teardown
                    // always finishes.
                    m_serviceThread.Abort();
                }
                catch
                {
                }

                m_serviceThread = null;
            }

            if (recoveryFailure)
            {
                // Thrown only after every resource has been released, so the caller still receives
                // the failure and no hosts or threads are left behind.
                throw new ReconnectionExceededException("Data Analyser : Exceeded Recovery Attempts");
            }
		}
		#endregion

		#region OnContinue control method
		/// <summary>
		/// Method to indicate that the service is to continue after it was paused
		/// </summary>
		protected override void OnContinue()
		{
            // Does nothing before OnStart or after OnStop; otherwise the thread decides what
            // resuming means.
            if (_analyserThread != null)
            {
                _analyserThread.Resume();
            }
        }
		#endregion

		#region OnCustomCommand control method
		/// <summary>
		/// Command 1 is accepted without action, and every other custom command code is ignored the
		/// same way.
		/// </summary>
		protected override void OnCustomCommand(int command)
		{
			switch (command)
			{
                case 1:	
                    break;
			}
		}
		#endregion

		#region OnPause control method
		/// <summary>
		/// Method to indicate that the service is to pause
		/// </summary>
		protected override void OnPause()
		{
            // Does nothing without an analyser thread; the web hosts stay open while paused.
            if (_analyserThread != null)
            {
                _analyserThread.Pause();
            }
        }
		#endregion

		#region public void Method()
		/// <summary>
		/// This method performs the start up requirements in order to be treated as a service
		/// 
		/// Refer to IDataAnalyserService for details.
		/// </summary>
		public void Method()
		{
			// OnStart never reads its args, so an array holding a single null is enough.
			string[] args = new string[1];
            OnStart(args);
        }
		#endregion

		#region public void Method()
		/// <summary>
		/// This method performs the start up requirements in order to be treated as a service
		/// 
		/// Refer to IDataAnalyserService for details.
		/// </summary>
		public void Method(string value)
		{
			string[] args = new string[] {value};
            // The startup folder is replaced before OnStart, so the analyser thread is built with
            // this folder.
            _startupPath = value;
            OnStart(args);
        }
		#endregion

		#region IDataAnalyserService:  Extension Specific
		/// <summary>
		/// Refer to IDataAnalyserService.PerformExtensionAction for details
		/// </summary>
		public object PerformExtensionAction(string switchIpAddress, ExtensionActionEnumeration action, object user)
		{
			// Handle the lack of a data analyser in offline mode.
			if (_analyserThread != null)
			{
                // The manager is read once into a local, so the null check and the call use the
                // same instance.
                DataConnectorManager manager =  _analyserThread.CurrentDataConnectorManager;
                if (manager != null)
                {
                    return manager.PerformExtensionAction(switchIpAddress,
																action,
																user);
				}
			}

			// A boxed false is returned when there is no thread or manager, for example in offline
			// mode or before OnStart.
			return false;
		}
        #endregion

        #region IDataAnalyserService:  Extension Specific
        /// <summary>
        /// Refer to IDataAnalyserService.PerformExtensionAction for details
        /// </summary>
        public object PerformExtensionAction(string switchIpAddress, ExtensionActionEnumeration action, object user, object additionalData)
        {
            // Handle the lack of a data analyser in offline mode.
            if (_analyserThread != null)
            {
                // Same path as the three-argument overload, with additionalData passed through
                // unchanged.
                DataConnectorManager manager = _analyserThread.CurrentDataConnectorManager;
                if (manager != null)
                {
                    return manager.PerformExtensionAction(switchIpAddress,
                                                                action,
                                                                user,
                                                                additionalData);
                }
            }

            // A boxed false is returned when there is no thread or manager.
            return false;
        }
        #endregion

		#region IDataAnalyserService:  Hunt Group Specific
		/// <summary>
		/// Refer to IDataAnalyserService.PerformHuntGroupAction for details
		/// </summary>
		public object PerformHuntGroupAction(string switchIpAddress, HuntGroupActionEnumeration action, object huntGroup)
		{
			// Handle the lack of a data analyser in offline mode.
			if (_analyserThread != null)
			{
                // The manager is read once into a local for both the check and the call.
                DataConnectorManager manager = _analyserThread.CurrentDataConnectorManager;
				if (manager != null)
                {
                    return manager.PerformHuntGroupAction(switchIpAddress,
																action,
																huntGroup);
				}
			}

			// A boxed false is returned when there is no thread or manager.
			return false;
		}
        #endregion

        #region IDataAnalyserService:  Hunt Group Specific
        /// <summary>
        /// Refer to IDataAnalyserService.PerformHuntGroupAction for details
        /// </summary>
        public object PerformHuntGroupAction(string switchIpAddress, HuntGroupActionEnumeration action, object huntGroup, object additionalData)
        {
            // Handle the lack of a data analyser in offline mode.
            if (_analyserThread != null)
            {
                // Same path as the three-argument overload, with additionalData passed through.
                DataConnectorManager manager = _analyserThread.CurrentDataConnectorManager;
                if (manager != null)
                {
                    return manager.PerformHuntGroupAction(switchIpAddress,
                                                                action,
                                                                huntGroup,
                                                                additionalData);
                }
            }

            // A boxed false is returned when there is no thread or manager.
            return false;
        }
		#endregion

        #region IDataAnalyserService:  Licence Management
		/// <summary>
		/// Refer to IDataAnalyserService.PerformLicenceAction
		/// </summary>
        public object PerformLicenceAction(string switchIpAddress, LicenceActionEnumeration action, LicenceType licenceType, ref int licenceIndex)
        {
			// Handle the lack of a data analyser in offline mode.
			if (_analyserThread != null)
			{
                DataConnectorManager manager = _analyserThread.CurrentDataConnectorManager;
				if (manager != null)
				{
                    // Empty strings fill the two parameters after the switch address. licenceIndex
                    // is passed by reference so the manager can update it, and it is left
                    // untouched on the false path.
                    return manager.PerformLicenceAction(switchIpAddress,
																string.Empty,
																string.Empty,
																action,
																licenceType,
																ref licenceIndex);
				}
			}

			return false;
        }
        #endregion

        #region IDataAnalyserService:  Switch Specific
        /// <summary>
        /// Refer to IDataAnalyserService.PerformSwitchAction for details
        /// </summary>
        public object PerformSwitchAction(string switchIpAddress, SwitchActionEnumeration action)
        {
			// Handle the lack of a data analyser in offline mode.
			if (_analyserThread != null)
			{
                // The manager is read once into a local for both the check and the call.
                DataConnectorManager manager = _analyserThread.CurrentDataConnectorManager;
                if (manager != null)
				{
                    return manager.PerformSwitchAction(switchIpAddress,
																action);
				}
			}

			// A boxed false is returned when there is no thread or manager.
			return false;
        }
        #endregion

        #region IDataAnalyserService:  Switch Specific
        /// <summary>
        /// Refer to IDataAnalyserService.PerformSwitchAction for details
        /// </summary>
        public object PerformSwitchAction(string switchIpAddress, SwitchActionEnumeration action, object additionalData)
        {
            // Handle the lack of a data analyser in offline mode.
            if (_analyserThread != null)
            {
                // Same as the two-argument overload, with additionalData passed through.
                DataConnectorManager manager = _analyserThread.CurrentDataConnectorManager;
                if (manager != null)
                {
                    return manager.PerformSwitchAction(switchIpAddress,
                                                                action,
                                                                additionalData);
                }
            }

            // A boxed false is returned when there is no thread or manager.
            return false;
        }
        #endregion

		#region IDataAnalyserService:  GetRTCEStatus
		/// <summary>
		/// Refer to IDataAnalyserService.GetRTCEStatus for details
		/// </summary>
		public bool GetRTCEStatus()
		{
			try
			{
				if (_analyserThread != null)
				{
                    // True only when a thread exists and reports Connected; any exception is
                    // logged and gives false.
                    return _analyserThread.DatabaseConnectionState == DatabaseConnectionState.Connected;
				}
			}
			catch (Exception ex)
			{
				TraceLogger.LogException(ex);
			}

			return false;
		}
		#endregion

        #region IDataAnalyserService:  GetSwitches
        /// <summary>
        /// Refer to IDataAnalyserService.GetSwitches for details
        /// </summary>
        public ArrayList GetSwitches()
        {
            try
            {
                if (_analyserThread != null)
                {
                    // Each entry is one comma-joined string of eleven fields in fixed order: IP,
                    // name, online, available, identifier, file name, user name, password, status,
                    // last message time, replay state.
                    ArrayList switches = new ArrayList();
                    if (_analyserThread.CurrentDataConnectorManager != null)
                    {
                        foreach (CommonConnector cc in _analyserThread.CurrentDataConnectorManager)
                        {
                            if (cc != null)
                            {
                                int connectionID = cc.SwitchIdentifier;
                                string online = "false";
                                // Stays "unknown" while the connector is offline; availability is
                                // only asked for once the connector is online.
                                string available = "unknown";
                                if (cc.IsOnline())
                                {
                                    online = "true";

                                    // Change the isAvailable to represent
                                    // the actual availability, if we are online.
                                    if (cc.IsAvailable())
                                    {
                                        available = "true";
                                    }
                                    else
                                    {
                                        available = "false";
                                    }
                                }

                                string lastMessageTime = string.Empty;
                                // MinValue means no message has arrived, which leaves the field
                                // empty. Otherwise "G" gives the general date and long time in the
                                // current culture.
                                if (cc.LastMessageTime != DateTime.MinValue)
                                {
                                    lastMessageTime = cc.LastMessageTime.ToString("G");
                                }

                                switches.Add(cc.IpAddress + "," + 
                                    cc.Name + "," +
                                    online + "," +
                                    available + "," + 
                                    connectionID.ToString() + "," +
                                    cc.FileName + "," +
                                    cc.UserName + "," +
                                    cc.Password + "," +
                                    cc.Status.ToString() + "," + 
                                    lastMessageTime + "," +
                                    cc.ReplayState().ToString());
                            }
                        }
                    }

                    // An empty list means there is no manager. Null is returned only when there is
                    // no thread or an exception was logged.
                    return switches;
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Linear search for the first connector with a matching SwitchIdentifier. Returns that
        /// connector's RunTo result, or false when none matches or an exception is logged.
        /// </summary>
        public bool RunTo(int aconnectionID, int millisecondIncrement)
        {
            try
            {
                if (_analyserThread != null)
                {
                    if (_analyserThread.CurrentDataConnectorManager != null)
                    {
                        foreach (CommonConnector cc in _analyserThread.CurrentDataConnectorManager)
                        {
                            if (cc != null && cc.SwitchIdentifier == aconnectionID)
                            {
                                return cc.RunTo(millisecondIncrement);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }

            return false;
        }


        /// <summary>
        /// Same search as RunTo; returns the matching connector's Replay result, or false when none
        /// matches.
        /// </summary>
        public bool Replay(int aconnectionID)
        {
            try
            {
                if (_analyserThread != null)
                {
                    if (_analyserThread.CurrentDataConnectorManager != null)
                    {
                        foreach (CommonConnector cc in _analyserThread.CurrentDataConnectorManager)
                        {
                            if (cc != null && cc.SwitchIdentifier == aconnectionID)
                            {
                                return cc.Replay();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }

            return false;
        }


        /// <summary>
        /// Same search; -1 means no matching connector, no thread or manager, or an exception.
        /// </summary>
        public int ReplayState(int aconnectionID)
        {
            try
            {
                if (_analyserThread != null)
                {
                    if (_analyserThread.CurrentDataConnectorManager != null)
                    {
                        foreach (CommonConnector cc in _analyserThread.CurrentDataConnectorManager)
                        {
                            if (cc != null && cc.SwitchIdentifier == aconnectionID)
                            {
                                return cc.ReplayState();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }

            return -1;
        }


        /// <summary>
        /// Same search; false when no connector matches or an exception is logged.
        /// </summary>
        public bool StopReplay(int aconnectionID)
        {
            try
            {
                if (_analyserThread != null)
                {
                    if (_analyserThread.CurrentDataConnectorManager != null)
                    {
                        foreach (CommonConnector cc in _analyserThread.CurrentDataConnectorManager)
                        {
                            if (cc != null && cc.SwitchIdentifier == aconnectionID)
                            {
                                return cc.StopReplay();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }

            return false;
        }

        #region IDataAnalyserService:  GetMemory
        /// <summary>
        /// Refer to IDataAnalyserService.GetMemory for details
        /// </summary>
        public List<string> GetMemory()
        {
            // The pair count is read statically, so it does not need the analyser thread.
            List<string> memoryList = new List<string>();


            try
            {
                // Show the memory information only when it changes
                string pairCount = "pair count : " + SwitchCallIdentifierPair.pairCount();
                // Only a changed value is returned. Two calls with no change in between give one
                // line and then an empty list, because _previousPairCount is shared by all
                // callers.
                if (!pairCount.Equals(_previousPairCount))
                {
                    memoryList.Add(pairCount);
                    _previousPairCount = pairCount;
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }

            return memoryList;
        }
        #endregion

        #region IDataAnalyserService:  GetUsers
        /// <summary>
        /// Refer to IDataAnalyserService.GetUsers for details
        /// </summary>
        public List<string> GetUsers()
        {
            List<string> userList = new List<string>();

            try
            {
                if (_analyserThread != null)
                {
                    if (_analyserThread.CurrentDataConnectorManager != null)
                    {
                        if (_analyserThread.CurrentDataConnectorManager.CurrentDeviceHandler != null)
                        {
                            // Covers users on every switch; the list order follows the identifier
                            // collection and is not sorted.
                            Collection<int> users = _analyserThread.CurrentDataConnectorManager.CurrentDeviceHandler.UserHandler.ReturnAllUserIdentifiers();
                            foreach (int unique in users)
                            {
                                IUserNotification commonUser = _analyserThread.CurrentDataConnectorManager.CurrentDeviceHandler.UserHandler.GetUserByIdentifier(unique);
                                userList.Add(commonUser.Name);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }

            return userList;
        }
        #endregion

        #region IDataAnalyserService:  GetUsers
        /// <summary>
        /// Refer to IDataAnalyserService.GetUsers for details
        /// </summary>
        public List<string> GetUsers(string switchName, string switchIPAddress, bool additionalInfo)
        {
            List<string> userList = new List<string>();

            try
            {
                if (_analyserThread != null)
                {
                    if (_analyserThread.CurrentDataConnectorManager != null)
                    {
                        // The switch identifier is found from the IP address, and only users on
                        // that switch are listed.
                        int switchIdentifier = _analyserThread.CurrentDataConnectorManager.CurrentDataPump.RetrieveSwitchIdentifier(switchIPAddress);
                        if (_analyserThread.CurrentDataConnectorManager.CurrentDeviceHandler != null)
                        {
                            Collection<int> users = _analyserThread.CurrentDataConnectorManager.CurrentDeviceHandler.UserHandler.ReturnUserIdentifiers(switchIdentifier);
                            foreach (int unique in users)
                            {
                                IUserNotification commonUser = _analyserThread.CurrentDataConnectorManager.CurrentDeviceHandler.UserHandler.GetUserByIdentifier(unique);
                                if (commonUser != null)
                                {
                                    string userInfo = commonUser.Name;
                                    if (additionalInfo)
                                    {
                                        userInfo += ", " + commonUser.Extension;
                                        if (!string.IsNullOrEmpty(commonUser.IPAddress))
                                        {
                                            string ipAddress = commonUser.IPAddress;
                                            userInfo += "[" + ipAddress + "]";

                                        }
                                        userInfo += ", " + commonUser.State.ToString();
                                        TimeSpan time = DateTime.Now.Subtract(commonUser.StateTime);
                                        // Milliseconds are dropped, so 5 min 12.734 s is shown as
                                        // 00:05:12. Spans of a day or more show as d.hh:mm:ss.
                                        TimeSpan inState = new TimeSpan(time.Days, time.Hours, time.Minutes, time.Seconds, 0);
                                        userInfo += ", " + inState.ToString();
                                        userInfo += ", " + commonUser.IsAgent.ToString();
                                    }

                                    userList.Add(userInfo);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }

            // Sorted before returning even after an exception, so a partial list still comes back
            // in order.
            userList.Sort();
            return userList;
        }
        #endregion

        #region IDataAnalyserService:  GetHuntGroups
        /// <summary>
        /// Refer to IDataAnalyserService.GetHuntGroups for details
        /// </summary>
        public List<string> GetHuntGroups()
        {
            List<string> groupList = new List<string>();

            try
            {
                if (_analyserThread != null)
                {
                    if (_analyserThread.CurrentDataConnectorManager != null)
                    {
                        if (_analyserThread.CurrentDataConnectorManager.CurrentDeviceHandler != null)
                        {
                            // Covers hunt groups on every switch, in identifier order.
                            Collection<int> groups = _analyserThread.CurrentDataConnectorManager.CurrentDeviceHandler.UserHandler.ReturnAllHuntGroupIdentifiers();
                            foreach (int unique in groups)
                            {
                                IHuntgroupNotification commonGroup = _analyserThread.CurrentDataConnectorManager.CurrentDeviceHandler.UserHandler.GetHuntGroupByIdentifier(unique);
                                groupList.Add(commonGroup.Name);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }

            return groupList;
        }
        #endregion

        #region IDataAnalyserService:  GetHuntGroups
        /// <summary>
        /// Refer to IDataAnalyserService.GetHuntGroups for details
        /// </summary>
        public List<string> GetHuntGroups(string switchName, string switchIPAddress)
        {
            List<string> groupList = new List<string>();

            try
            {
                if (_analyserThread != null)
                {
                    if (_analyserThread.CurrentDataConnectorManager != null)
                    {
                        // The switch is resolved from its IP address as in GetUsers, and only that
                        // switch's hunt groups are listed.
                        int switchIdentifier = _analyserThread.CurrentDataConnectorManager.CurrentDataPump.RetrieveSwitchIdentifier(switchIPAddress);
                        if (_analyserThread.CurrentDataConnectorManager.CurrentDeviceHandler != null)
                        {
                            Collection<int> groups = _analyserThread.CurrentDataConnectorManager.CurrentDeviceHandler.UserHandler.ReturnHuntGroupIdentifiers(switchIdentifier);
                            foreach (int unique in groups)
                            {
                                IHuntgroupNotification commonGroup = _analyserThread.CurrentDataConnectorManager.CurrentDeviceHandler.UserHandler.GetHuntGroupByIdentifier(unique);
                                groupList.Add(commonGroup.Name);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }

            return groupList;
        }
        #endregion

        #region IDataAnalyserService:  GetCalls
        /// <summary>
        /// Refer to IDataAnalyserService.GetCalls for details
        /// </summary>
        public List<string> GetCalls(bool includeDestroyed)
        {
            // Always returns an empty list.
            List<string> callList = new List<string>();

            return callList;
        }
        #endregion

        #region IDataAnalyserService:  GetCalls
        /// <summary>
        /// Refer to IDataAnalyserService.GetCalls for details
        /// </summary>
        public List<string> GetCalls(string switchName, string switchIPAddress, bool includeDestroyed)
        {
            if (_analyserThread != null)
            {
                if (_analyserThread.CurrentDataConnectorManager != null)
                {
                    int switchIdentifier = -1;
                    // The identifier stays -1 when there is no data pump, and the manager is then
                    // asked with -1.
                    if (_analyserThread.CurrentDataConnectorManager.CurrentDataPump != null)
                    {
                       switchIdentifier = _analyserThread.CurrentDataConnectorManager.CurrentDataPump.RetrieveSwitchIdentifier(switchIPAddress);
                    }

                    // Unlike its sibling queries, this call has no try/catch, so exceptions from
                    // the manager reach the caller.
                    return _analyserThread.CurrentDataConnectorManager.GetCalls(switchIdentifier, includeDestroyed);
                }
            }

            return new List<string>();
        }
        #endregion

        #region IDataAnalyserService:  GetHuntGroupMemberships
        /// <summary>
        /// Refer to IDataAnalyserService.GetHuntGroupMemberships for details
        /// </summary>
        public List<string> GetHuntGroupMemberships()
        {
            List<string> membershipList = new List<string>();

            try
            {
                if (_analyserThread != null)
                {
                    if (_analyserThread.CurrentDataConnectorManager != null)
                    {
                        if (_analyserThread.CurrentDataConnectorManager.CurrentDeviceHandler != null)
                        {
                            if (_analyserThread.CurrentDataConnectorManager.CurrentDeviceHandler.UserHandler != null)
                            {
                                IUserHandler userHandler = _analyserThread.CurrentDataConnectorManager.CurrentDeviceHandler.UserHandler;
                                Collection<int> huntGroups = userHandler.ReturnAllHuntGroupIdentifiers();
                                foreach (int unique in huntGroups)
                                {
                                    IHuntgroupNotification commonGroup = userHandler.GetHuntGroupByIdentifier(unique);
                                    Collection<MembershipData> memberList = _analyserThread.CurrentDataConnectorManager.CurrentDeviceHandler.GetHuntGroupAgentList(commonGroup.SwitchIdentifier, commonGroup.GetIdentifier());
                                    string users = string.Empty;
                                    foreach (MembershipData member in memberList)
                                    {
                                        // Member names are joined with " ," so three members give
                                        // "Sales: A ,B ,C", and a group with no members gives
                                        // "Sales: ".
                                        string userName = userHandler.GetUserNameByIdentifier(member.AgentId.ToString());
                                        if (string.IsNullOrEmpty(users))
                                        {
                                            users += userName;
                                        }
                                        else
                                        {
                                            users += " ," + userName;
                                        }
                                    }

                                    membershipList.Add(commonGroup.Name + ": " + users);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }

            return membershipList;
        }
        #endregion

		#region public void ModifySwitchFromDataAnalyser
		/// <summary>
		/// Refer to IDataAnalyserService.ModifySwitchFromDataAnalyser
		/// </summary>
		public void ModifySwitchFromDataAnalyser(int existingSwitchIdentifier, string newIPAddress, string userName, string userPassword)
		{
			// Builds a Modify request for an existing switch with its new address and credentials,
			// and sends it straight to the licence service object rather than through a web call.
			SwitchMaintenanceRequest request = new SwitchMaintenanceRequest();
			SwitchConnectionDetails currentData = new SwitchConnectionDetails();
			currentData.switchID = existingSwitchIdentifier;
			currentData.ipAddress = newIPAddress;
			currentData.serviceName = userName;
			currentData.servicePassword = userPassword;

			request.ExistingSwitchDetails = currentData;
			SwitchMaintenanceStatus result = _webLicenceService.PerformSwitchMaintenanceTask(SwitchMaintenanceTaskType.Modify, request);
		}
		#endregion

        #region RestartDataAnalyser()
        private void RestartDataAnalyser()
        {
            // Create a batch file with the required commands
            string executableName = @"restart.bat";
            // restart.bat is written in the startup folder and overwritten on every restart.
            string executablePath = Path.Combine(_startupPath, executableName);

            StreamWriter file = new StreamWriter(executablePath);

            // Stops and then starts the service by name. The batch file runs in its own process,
            // so it can start the service again after this one has stopped.
            file.WriteLine(string.Format("net stop {0}", DataAnalyserName.SERVICE_NAME));
            file.WriteLine(string.Format("net start {0}", DataAnalyserName.SERVICE_NAME));

            file.Close();

            // Without the shell and with no window, the batch file runs hidden. Start does not
            // wait for it to finish.
            ProcessStartInfo processInfo = new ProcessStartInfo(executablePath);
            processInfo.UseShellExecute = false;
            processInfo.CreateNoWindow = true;

            Process process = new Process();
            process.StartInfo = processInfo;
            process.Start();
        }
        #endregion

        #region #region	InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanHandlePowerEvent = true;
            this.CanHandleSessionChangeEvent = true;
            this.CanPauseAndContinue = true;
            this.CanShutdown = true;
            this.ServiceName = "Data Analyser Service";
        }
        #endregion

        #region protected override void Dispose(bool disposing)
        /// <summary>
        /// Dispose method override to manage external dispose calls.
        /// </summary>
        /// <param name="disposing">indicates if managed object dispose is required</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class is always disposed, whatever the value of disposing.
            base.Dispose(disposing);
        }
#endregion


        private IContainer components = null;
        /// <summary>
        /// Static, so every instance and the static Offline property share one flag.
        /// </summary>
        private static bool _offline = false;
    }
}
