/*
 * Lets one executable run as a Windows service, run as a windowed application, or install and
 * uninstall itself, depending on its command-line switches. RunService reads the arguments in two
 * passes: the first looks for the silent flag, and the second acts on the app, install, uninstall
 * and help switches. If none of those returns early, it either passes the object to
 * ServiceBase.Run or opens FormServiceApplication and calls OnStart itself. Installation builds
 * the type held in ServiceInstallerType by reflection and stores its state in a
 * DictionaryApplicationData named after ServiceName. InstallService sets _silent, and
 * MessageBoxShow reads it to decide whether to show anything.
 */
using System;
using System.Configuration.Install;
using System.Reflection;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;


namespace Galdevia.Sbcc.DataAnalyser
{
    public class ServiceExecutable : ServiceBase
   {
        #region Construction

        /// <summary>
        /// The true argument makes any call to this constructor a compile error. It only chains to
        /// the named constructor with a placeholder name.
        /// </summary>
        [ Obsolete ( "Use ServiceExecutable( string serviceName ) constructor", true) ]
        public ServiceExecutable() 
            : this ("UnknownDataAnalyserService")
        {
        }

        private bool _silent = false;

        public ServiceExecutable(string serviceName)
        {
            ServiceName = serviceName;
            // When a debugger is attached, the default becomes the windowed mode, so a debugging
            // session opens the form instead of registering with the service control manager.
            m_asService = !Debugger.IsAttached;
        }

        /// <summary>
        /// The constructor always overwrites this initializer.
        /// </summary>
        private bool m_asService = true;

        /// <summary>
        /// Can be set before RunService is called; the app switch also clears it there.
        /// </summary>
        public bool RunAsService
        {
            get { return m_asService;}
            set { m_asService = value; }
        }

        #endregion

        #region Service Installation

        // Service installion
        private Type m_serviceInstallerType = null;

        /// <summary>
        /// The type needs a public parameterless constructor and must derive from Installer. If
        /// either is missing, the reflection call or the cast throws, and InstallService's catch
        /// reports the error.
        /// </summary>
        public Type ServiceInstallerType
        {
            get { return m_serviceInstallerType; }
            set { m_serviceInstallerType = value; }
        }
        #endregion

        /// <summary>
        /// The main entry point for the process
        /// </summary>
        public void RunService( string[] args )
        {
            // A separate pass means the silent switch counts wherever it appears, so "/install
            // /silent" still installs without message boxes.
            bool silent = false;

            if (args != null)
            {
                foreach (string arg in args)
                {
                    switch (arg.ToLower())
                    {
                        case "/silent":
                        case "-silent":
                            silent = true;
                            break;
                    }
                }

                // The first install, uninstall or help switch returns at once, and any arguments
                // after it are ignored. The app switch only clears the flag and the loop
                // continues, so "/app /install" installs instead of launching. Unrecognised
                // arguments are skipped.
                foreach (string arg in args)
                {
                    switch (arg.ToLower())
                    {
                        //
                        // This is the main difference between a Windows service and a standard app.  The operating system will
                        // start a process with no arguments.
                        //
                        case "/app":
                        case "-app":
                            m_asService = false;
                            break;

                        case "/install":
                        case "-install":
                            InstallService(true, silent);
                            return;

                        case "/uninstall":
                        case "-uninstall":
                            InstallService(false, silent);
                            return;

                        case "/help":
                        case "-help":
                        case "/h":
                        case "-h":
                        case "/?":
                        case "-?":
                            PrintHelp();
                            return;
                    }
                }
            }

            // With null arguments, the mode chosen in the constructor decides.
            if (m_asService)
            {
                ServiceBase.Run(this);
            }
            else
            {
                // We need to launch the service as an application instead

                StartAsApp(args);
            }
        }


        #region Run as App

        private FormServiceApplication _dialog = null;

        internal FormServiceApplication Dialog
        {
            get { return _dialog; }
        }

        /// <summary>
        /// Application.Run blocks until the form closes. OnStop is called only when the form closed
        /// with DialogResult.OK.
        /// </summary>
        protected void StartAsApp(string[] args)
        {
            // Start the service
            _dialog = new FormServiceApplication(this);
            _dialog.Show();
            OnStart(args);

            Application.Run(_dialog);

            if (_dialog.DialogResult == DialogResult.OK)
            {
                OnStop();
            }

            Application.Exit();
        }

        /// <summary>
        /// Invoke runs the close on the dialog's UI thread, so this can be called from a worker
        /// thread.
        /// </summary>
        protected void StopApp()
        {
            if (_dialog != null)
            {
                _dialog.Invoke(new ClosingDelegate(CloseActiveApplicationInstance));
            }
        }

        private delegate void ClosingDelegate();

        private void CloseActiveApplicationInstance()
        {
            if (_dialog != null)
            {
                _dialog.Close();
            }
        }

        #endregion

        /// <summary>
        /// Checks every installed service for an exact, case-sensitive match on ServiceName.
        /// </summary>
        public bool IsServiceInstalled()
        {
            ServiceController[] services = ServiceController.GetServices();

            foreach (ServiceController sc in services)
            {
                if (sc.ServiceName == ServiceName)
                {
                    return true;                 
                }
            }
            return false;
        }

        #region Bridges to service side ...

        /// <summary>
        /// These let the form, which cannot call the protected ServiceBase handlers, trigger pause,
        /// continue and shutdown.
        /// </summary>
        internal void FireOnPause()
        {
            OnPause();
        }

        internal void FireOnContinue()
        {
            OnContinue();
        }

        internal void FireOnShutdown()
        {
            OnShutdown();
        }

        #endregion

        #region Service Installation

        private void MessageBoxShow(string value)
        {
            if (_silent == false)
            {
                MessageBox.Show(value);
            }
        }
        
        /// <summary>
        /// ExitCode becomes -1 only when no installer type is set or an exception is caught. The
        /// "already installed" and "not installed" outcomes leave it unchanged.
        /// </summary>
        protected virtual void InstallService(bool doInstall, bool silent)
        {
            try
            {
                _silent = silent;

                if (m_serviceInstallerType != null)
                {
                    ConstructorInfo ci = m_serviceInstallerType.GetConstructor(new Type[] { });
                    Installer si = (Installer)ci.Invoke(new object[] { });

                    if (si != null)
                    {
                        InstallContext ic = new InstallContext();

                        si.Context = ic;
                        // Points the installer at the assembly that defines the installer type.
                        si.Context.Parameters["assemblypath"] = si.GetType().Assembly.Location;

                        // The state store is keyed by service name, so a service named "Foo" uses
                        // "FooInstallInfo".
                        DictionaryApplicationData<string, object> idic = new DictionaryApplicationData<string, object>(ServiceName + "InstallInfo");

                        if (doInstall == true)
                        {
                            if (IsServiceInstalled() == false)
                            {
                                // Clearing first stops stale state from an earlier install
                                // reaching Install. Saving afterwards keeps whatever the installer
                                // wrote so that Uninstall can read it later.
                                idic.Clear();
                                si.Install(idic);

                                idic.Save();

                                MessageBoxShow("Service installed sucessfully.");
                            }
                            else
                            {
                                MessageBoxShow("The Service is already installed.");
                            }
                        }
                        else
                        {
                            if (IsServiceInstalled() == true)
                            {
                                // Uninstall gets the saved state, and then the file behind it is
                                // removed.
                                si.Uninstall(idic);

                                File.Delete(idic.Filename);
                                MessageBoxShow("Service uninstalled sucessfully.");
                            }
                            else
                            {
                                MessageBoxShow("The Service is not installed.");
                            }
                        }
                    }
                    else
                    {
                        MessageBoxShow("Could not construct the installer class.");
                    }
                }
                else
                {
                    ExitCode = -1;
                    MessageBoxShow("There is no service installer type registered.");
                }
            }
            catch (Exception e)
            {
                ExitCode = -1;
                MessageBoxShow("Error durning operation: " + e.Message);
            }
        }

        #endregion

        protected virtual void PrintHelp()
        {
            string usage =
                "Usage: {0} [options]\n\n" +
                "Options:\n\n" + 
                "/app - Launches the service as a windows application.\n\n" + 
                "/install - Installs the Windows service.\n\n" + 
                "/uninstall - Uninstalls the Windows service.\n\n" +
                "/? | /help - Shows this help text for command line options.";

            // The entry assembly's file name, taken from its CodeBase, fills the {0} in the usage
            // text.
            string file = Path.GetFileName(Assembly.GetEntryAssembly().CodeBase);

            MessageBoxShow(string.Format(usage, file));
        }
    }
}
