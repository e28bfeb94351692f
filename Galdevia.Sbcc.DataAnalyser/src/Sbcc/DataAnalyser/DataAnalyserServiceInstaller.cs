/*
 * Registers the data analyser as a Windows service when an installation tool finds this class
 * through RunInstaller(true). The constructor first calls InitializeComponent, which creates a
 * process installer and a service installer and adds both to Installers. It then overwrites the
 * service name and sets the display text, description, dependency and LocalSystem account on those
 * same two objects. Because the constructor's assignments run after InitializeComponent, its
 * values are the ones used at install time.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.ServiceProcess;

namespace Galdevia.Sbcc.DataAnalyser
{
    /// <summary>
    /// This is the service Installer class for the Data Analyser
    /// also known as the Session Manager or possibly the Switch
    /// gateway.
    /// Manages the Windows Service Installation class.
    /// </summary>
    [RunInstaller(true)]
    public class DataAnalyserServiceInstaller : Installer
    {
        // Create one instance of each installer type needed to complete the install
        private ServiceProcessInstaller ProcessServiceInstaller;
        private ServiceInstaller WindowsServiceInstaller;

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Assembles installer -
        /// (via logic within the due process:
        /// find classes with <see cref="Installer"/> Class
        /// and then <see cref="RunInstallerAttribute"/> attribute passed as true to
        /// indicate that the service should be installed).
        /// Required by the <see cref="InstallUtil.exe"/>
        /// </summary>
        public DataAnalyserServiceInstaller()
        {
            // Must run before the assignments below because it creates both installer objects;
            // without it every following line would dereference a null field.
            this.InitializeComponent();
            // Replaces the literal service name that InitializeComponent assigned, so the service
            // is registered under DataAnalyserName.SERVICE_NAME.
            WindowsServiceInstaller.ServiceName = DataAnalyserName.SERVICE_NAME;
            WindowsServiceInstaller.DisplayName = "Galdevia IP OFFICE CUSTOMER CALL REPORTER Data Analyser Service";
            WindowsServiceInstaller.Description = "The Galdevia IP OFFICE CUSTOMER CALL REPORTER Data Analyser Service enables connection services to networked switching devices";
            // Recorded as a service dependency, so Windows starts RPCSS before this service and
            // will not start this service without it.
            WindowsServiceInstaller.ServicesDependedOn = new string[] { "RPCSS" };
            // Service will run under Local System context
            ProcessServiceInstaller.Account = ServiceAccount.LocalSystem;

            // Other Options, but cannot be preset as user must be notified via
            // <see cref="System.Windows.Forms.OpenFileDialog"/>:
            ProcessServiceInstaller.Username = null;
            // ServiceProcessInstaller reads these credentials only for a User account, so with
            // LocalSystem the nulls leave no account details stored.
            ProcessServiceInstaller.Password = null;
        }

        /// <summary>
        /// Clean up all disposable resources.
        /// </summary>
        /// <param name="disposing">Whether the disposal is non-managed or otherwise.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs, even when disposing is false, so the base Installer still gets its own
            // cleanup.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Graphical interface initialisation interface.
        /// </summary>
        private void InitializeComponent()
        {
            this.ProcessServiceInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.WindowsServiceInstaller = new System.ServiceProcess.ServiceInstaller();

            this.ProcessServiceInstaller.Password = null;
            this.ProcessServiceInstaller.Username = null;

            this.WindowsServiceInstaller.ServiceName = "AvSBCCDataAnalyser";

            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.ProcessServiceInstaller,
            this.WindowsServiceInstaller});
        }
    }
}
