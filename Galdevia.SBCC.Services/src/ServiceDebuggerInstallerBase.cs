using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Reflection;
using System.ServiceProcess;
using System.Diagnostics;
using System.Configuration.Install;

namespace Galdevia.SBCC.Services
{
    /// <summary>
    /// Base class designed to facilitate debugging of services.
    /// </summary>
    /// <remarks>
    /// A user can start the service directly from within the IDE by calling
    /// TheClassInheretedFromThisBaseClass.RunService() in the application's Main.
    /// You can start the service as an application and install or uninstall the service with command line options.
    /// Options are shown in a message box.
    /// </remarks>
    public class ServiceDebuggerInstallerBase : ServiceBase
    {
        #region Private data and constructor.

        /// <summary>
        /// Set only by InstallService, so messages are suppressed for install and uninstall but
        /// still shown for help, debug runs and errors.
        /// </summary>
        bool m_silent;  // Indicates whether to suppress messages
        readonly string[] m_args;
        private bool m_asService = true;
        private Installer m_serviceInstaller;

        public ServiceDebuggerInstallerBase(string serviceName, string[] args)
            : base()
        {
            // Set the name of service.

            ServiceName = serviceName;
            ExitCode = 0; // Means no error or error reason.
            m_args = args;
            // Under a debugger the service runs interactively by default; the /app switch forces
            // the same thing without a debugger.
            m_asService = !Debugger.IsAttached;
        }

        #endregion

        #region Public properties.

        /// <summary>
        /// Get the instance of the service installer type whose initialize method is eventually called.
        /// </summary>
        public Installer ServiceInstaller
        {
            get
            {
                return m_serviceInstaller;
            }
            set
            {
                m_serviceInstaller = value;
            }
        }

        /// <summary>
        /// Returns whether the program is running as a service or not.
        /// </summary>
        public bool RunningAservice
        {
            get
            {
                return m_asService;
            }
        }
        #endregion

        #region Public methods.

        /// <summary>
        /// Runs the DotNetService as a service or in debug mode in the process that calls this.
        /// </summary>
        /// <remarks>
        /// This method must be called in the Main() method of the program that is the exe you wish to install or debug.
        /// </remarks>
        public void RunService()
        {
            try
            {
                bool lp_Silent = false;

                if (m_args != null)
                {
                    // Check to see if any the arguments has a silent command switch.

                    foreach (string p_Switch in m_args)
                    {
                        // Switches are matched without case, so /SILENT and /Silent also work.
                        switch (p_Switch.ToLower())
                        {
                            case "/silent":
                            case "-silent":
                                {
                                    lp_Silent = true;
                                    break;
                                }
                        }
                    }
                    // Check for any other commands.

                    foreach (string p_Switch in m_args)
                    {
                        switch (p_Switch.ToLower())
                        {
                            case "/app":
                            case "-app":
                            case "-a":
                            case "/a":
                                {
                                    m_asService = false;
                                    break;
                                }
                            case "/install":
                            case "-install":
                            case "-i":
                            case "/i":
                                {
                                    InstallService(true, lp_Silent);
                                    // Install, uninstall and help end the run at the first
                                    // matching switch; later switches are ignored and the service
                                    // is not started.
                                    return;
                                }
                            case "/uninstall":
                            case "-uninstall":
                            case "-u":
                            case "/u":
                                {
                                    InstallService(false, lp_Silent);
                                    return;
                                }
                            case "/help":
                            case "-help":
                            case "/h":
                            case "-h":
                            case "/?":
                            case "-?":
                                {
                                    DisplayUsage();
                                    return;
                                }
                        }
                    }
                }

                if (m_asService)
                {
                    ServiceBase[] ServicesToRun = new ServiceBase[1] { this };
                    // Blocks until the service control manager stops the service.
                    ServiceBase.Run(ServicesToRun);
                }
                else
                {
                    // OnStart receives the raw command line, including any switches handled above.
                    OnStart(m_args);

                    // Show the message box to keep the service 
                    // alive until a decision is made to shut it down.
                    
                    MessageBoxShow(string.Format("{0} Service Started...Click OK to Stop", ServiceName), MessageBoxIcon.Information);

                    // Application has unblocked, so assume user wants to stop service.

                    OnStop();
                }
            }
            catch(Exception exception)
            {
                if (!m_asService)
                {
                    MessageBoxShow("Exception during " + GetType().Name + ".RunService operation: " + exception.ToString(), MessageBoxIcon.Warning);
                }
                // The failure is recorded in ExitCode instead of rethrown, so the caller must read
                // ExitCode to detect it.
                ExitCode = -1;
            }
        }

        /// <summary>
        /// Indicates whether the serivce is already installed on the machine or not.
        /// </summary>
        /// <returns></returns>
        public bool IsServiceInstalled()
        {
            ServiceController[] lp_ServiceList = ServiceController.GetServices();
            foreach (ServiceController lp_Service in lp_ServiceList)
            {
                if (lp_Service.ServiceName == ServiceName)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Protected methods.

        protected virtual void InstallService(bool doInstall, bool silent)
        {
            try
            {
                m_silent = silent;
                if (m_serviceInstaller != null)
                {
                    // Checked before building the installer so that installing twice or
                    // uninstalling a missing service is reported with its own exit code.
                    bool lp_serviceIsInstalled = IsServiceInstalled();

                    // Pass the service install to the InstallService which installs the service.

                    TransactedInstaller ti = new TransactedInstaller();
                    ti.Installers.Add(m_serviceInstaller);
                    // Tells the installer to register the executable that is running now as the
                    // service binary.
                    string lp_path = String.Format("/assemblypath={0}", Assembly.GetEntryAssembly().Location);
                    string[] p_bits = { lp_path };
                    InstallContext lp_context = new InstallContext(string.Empty, p_bits);
                    ti.Context = lp_context;

                    if (doInstall)
                    {
                        if (!lp_serviceIsInstalled)
                        {
                            // TransactedInstaller rolls back every step of the install if any one
                            // step fails.
                            ti.Install(new Hashtable());
                            MessageBoxShow(ServiceName + " Service installed sucessfully.", MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBoxShow("The " + ServiceName + " Service is already installed.", MessageBoxIcon.Warning);
                            ExitCode = -2;
                        }
                    }
                    else
                    {
                        if (lp_serviceIsInstalled)
                        {
                            ti.Uninstall(null);
                            MessageBoxShow("Service " + ServiceName + "uninstalled sucessfully.", MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBoxShow("The " + ServiceName + "Service is not installed.", MessageBoxIcon.Warning);
                            ExitCode = -3;
                        }
                    }
                }
                else
                {
                    MessageBoxShow("There is no service installer type registered.", MessageBoxIcon.Warning);
                    // Exit codes used here: -2 already installed, -3 not installed, -4 no
                    // installer set, -5 exception.
                    ExitCode = -4;
                }
            }
            catch (Exception exception)
            {
                MessageBoxShow("Exception during " + GetType().Name + ".InstallService operation: " + exception.ToString(), MessageBoxIcon.Warning);
                ExitCode = -5;
                // Unlike RunService, this rethrows; when called from RunService that catch then
                // sets ExitCode to -1, replacing the -5 set here.
                throw;
            }
        }

        protected virtual void DisplayUsage()
        {
            string lpStr_filename = Path.GetFileName(Assembly.GetEntryAssembly().Location);

            // Lists only the slash forms of the switches, although the dash forms, /h and /silent
            // are accepted as well.
            MessageBoxShow(String.Format("Usage: {0} [options]\n\nOptions:\n\n/app | /a - Launches the service as a windows application.\n\n/install | /i - Installs the Windows service.\n\n/uninstall | /u - Uninstalls the Windows service.\n\n/? | /help - Shows this help text for command line options.", lpStr_filename), MessageBoxIcon.Information);
        }

        /// <summary>
        /// If we're in <see cref="m_silent"/> mode we do not show any message boxes.
        /// </summary>
        /// <param name="value">Message string.</param>
        /// <param name="icon">Message box icon.</param>
        protected void MessageBoxShow(string value, MessageBoxIcon icon)
        {
            if (!m_silent)
                MessageBox.Show(value, ServiceName, MessageBoxButtons.OK, icon,MessageBoxDefaultButton.Button1);
        }

        #endregion
    }
}
