using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace SBCCRealtimeAlarmKeepAlive
{
    /// <summary>
    /// RunInstaller(true) lets InstallUtil find and run this installer.
    /// </summary>
    [RunInstaller(true)]
    public class AlarmKeepAliveServiceInstaller : Installer
    {
        public AlarmKeepAliveServiceInstaller()
        {
            // Registers the service for automatic start under LocalSystem. Windows starts RPCSS
            // before it because of the dependency set below.
            ServiceProcessInstaller serviceProcessInstaller = new ServiceProcessInstaller();
            ServiceInstaller serviceInstaller = new ServiceInstaller();

            // Service will run under system account
            serviceProcessInstaller.Account = ServiceAccount.LocalSystem;

            // Service will run under system account
            serviceProcessInstaller.Username = null;
            // Username and password are ignored for the LocalSystem account.
            serviceProcessInstaller.Password = null;

            // Service is started automatically
            serviceInstaller.StartType = ServiceStartMode.Automatic;

            // Name Service and how it will be listed in Service Control Manager
            serviceInstaller.ServiceName = Properties.Resources.SERVICE_NAME;

            // Display name will be listed as in Service Control Manager
            serviceInstaller.DisplayName = Properties.Resources.SERVICE_DISPLAY_NAME;

            // Service description
            serviceInstaller.Description = Properties.Resources.SERVICE_DESCRIPTION;

            // Service depends on RPCSS service
            serviceInstaller.ServicesDependedOn = new string[] { "RPCSS" };

            // Add to installers 
            Installers.AddRange(new Installer[] { serviceProcessInstaller, serviceInstaller });
        }
    }
}
