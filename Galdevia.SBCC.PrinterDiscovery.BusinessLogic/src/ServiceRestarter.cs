/*
 * Restarts one of three Windows services, chosen by a SystemServiceType value, on a given machine
 * through ServiceController. A running or paused service is stopped and awaited for up to five
 * minutes before it is started again, while a service in any other state goes straight to Start.
 * Any other enum value throws ApplicationException.
 */
using System;
using System.ServiceProcess;
using Services=Galdevia.SBCC.Services;

namespace Galdevia.SBCC.PrinterDiscovery.BusinessLogic
{
    public class ServiceRestarter
    {
        private static readonly TimeSpan m_restartServiceTimeout = TimeSpan.FromMinutes(5);
        
        private readonly Services.SystemServiceType m_service;
        private readonly string m_machineName;

        public ServiceRestarter(Services.SystemServiceType service, string machineName)
        {
            m_service = service;
            m_machineName = machineName;
        }

        public void Restart()
        {
            ServiceController sc = null;
                                    
            switch (m_service)
            {
                case Services.SystemServiceType.DA:
                    sc = new ServiceController("NorraTixDataAnalyser", m_machineName);
                    break;

                case Services.SystemServiceType.RTCE:
                    sc = new ServiceController("NorraTixRTSvc", m_machineName);
                    break;

                case Services.SystemServiceType.DBMonitor:
                    sc = new ServiceController("NorraTixDbMtrSvc", m_machineName);
                    break;
            }

            if (sc != null)
            {
                using (sc)
                {
                    if (sc.Status == ServiceControllerStatus.Running || sc.Status == ServiceControllerStatus.Paused)
                    {
                        sc.Stop();
                        // WaitForStatus throws System.ServiceProcess.TimeoutException if the
                        // service has not stopped within five minutes, and Start is then never
                        // reached.
                        sc.WaitForStatus(ServiceControllerStatus.Stopped, m_restartServiceTimeout);
                    }

                    // Refresh drops the status cached during the checks above, so the controller
                    // reflects the stopped state before Start is issued.
                    sc.Refresh();
                    sc.Start();
                }
            }
            else
            {
                throw new ApplicationException("Invalid service specified");
            }            
        }
    }
}
